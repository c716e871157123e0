/*
 * Runs any SQL text, with optional named parameters, and returns every result set as a DataSet;
 * errors are shown in a message box and never thrown to the caller.
 */
using PD2015.Helpers;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PD2015.Repository
{
    public static class PDRepository
    { 
        /// <summary>
        /// Captured once when the class is first used; its ConnectionString is read on each call.
        /// </summary>
        private static DataStore dataStore = DataStore.Instance;

        public static DataSet LoadRecordSet(string sqlStatement, Dictionary<string, object> parameters = null)
        {
            try
            {
                using (var conn = new SqlConnection(dataStore.ConnectionString))
                {
                    conn.Open();

                    using (var cmd = new SqlCommand(sqlStatement, conn))
                    {
                        if (parameters != null && parameters.Count > 0)
                        {
                            foreach (var param in parameters)
                            {
                                // Each key is used as given as the parameter name, so keys must
                                // match the placeholders in the SQL text, such as @processId.
                                cmd.Parameters.AddWithValue(param.Key, param.Value);
                            }
                        }

                        var adapter = new SqlDataAdapter(cmd);
                        var ds = new DataSet();
                        adapter.Fill(ds);

                        conn.Close();
                        return ds;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred in LoadRecordSet: " + ex.Message);
                // On failure the caller gets a DataSet with no tables at all.
                return new DataSet();
            }
        }     
    }
}
