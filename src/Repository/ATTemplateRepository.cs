/*
 * Reads the templates of one process and one template type from ATTemplates and returns them as a
 * list of objects holding only Id and Name.
 */
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models.DatabaseModel;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace PD2015.Repository
{
    internal class ATTemplateRepository
    {
        private readonly string _connectionString;
        public ATTemplateRepository()
        {
            // The connection string is copied once here, so an instance keeps using that value
            // even if DataStore later holds a different one.
            _connectionString = DataStore.Instance.ConnectionString;
        }

        internal List<ATTemplate> GetATTemplates(int processId, ATTemplateType templateType)
        {
            var TemplateList = new List<ATTemplate>();

            using (var catalogDbConn = new SqlConnection(_connectionString))
            using (var cmd = new SqlCommand("SELECT Id, Name FROM [dbo].[ATTemplates] WHERE ProcessId = @processId AND TemplateTypeId = @templateTypeId", catalogDbConn))
            {
                catalogDbConn.Open();

                cmd.Parameters.AddWithValue("@processId", processId);
                // The enum is sent as its integer value so it can be compared with TemplateTypeId.
                cmd.Parameters.AddWithValue("@templateTypeId", (int)templateType);

                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        TemplateList.Add(new ATTemplate { Id = reader.GetInt32(0), Name = reader.GetString(1) });
                    }
                }
            }

            // The list is empty when no row matches; database errors are not caught here and reach
            // the caller.
            return TemplateList;
        }
    }
}
