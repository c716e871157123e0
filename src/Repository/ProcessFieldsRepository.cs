using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace PD2015.Repository
{
    /// <summary>
    /// Repository class for managing process fields in the ATFieldDefinition table.
    /// </summary>
    public static class ProcessFieldsRepository
    {
        /// <summary>
        /// Gets the data store instance.
        /// </summary>
        private static DataStore DataStore => DataStore.Instance;

        /// <summary>
        /// Retrieves process fields for a specific process ID.
        /// </summary>
        /// <param name="processId">The ID of the process to retrieve fields for.</param>
        /// <returns>A list of ProcessField objects associated with the specified process ID.</returns>
        internal static List<ProcessField> GetProcessFieldsByProcessId(int processId)
        {           
            // Rows named Decision are left out of the list, and the order follows FieldID.
            using (SqlConnection conn = new SqlConnection(DataStore.ConnectionString))
            using (SqlCommand command = new SqlCommand("Select FieldID, [Index], FieldName, Alias, DataType, InitialValue, Display from ATFieldDefinition WHERE ProcessID = @processId And FieldName <> 'Decision' Order by FieldID", conn))
            {
                // Add the parameter
                command.Parameters.AddWithValue("@processId", processId);

                conn.Open();

                using (SqlDataReader reader = command.ExecuteReader())
                {
                    var list = new List<ProcessField>();
                    while (reader.Read())
                    {
                        var processField = new ProcessField
                        {
                            Id = Convert.ToInt32(reader["FieldID"]),
                            Index = reader["Index"] != DBNull.Value ? Convert.ToInt32(reader["Index"]) : (int?)null,
                            Name = reader["FieldName"].ToString(),
                            Alias = reader["Alias"].ToString(),
                            Type = (ProcessFieldsType)Enum.Parse(typeof(ProcessFieldsType), reader["DataType"].ToString()),
                            InitialValue = reader["InitialValue"].ToString(),
                            Display = Convert.ToBoolean(reader["Display"])
                        };

                        list.Add(processField);
                    }
                    return list;
                }
            }            
        }

        /// <summary>
        /// Brings the stored field rows of one process into line with the given list in one
        /// transaction: matching names are updated, new names inserted and names no longer present
        /// deleted.
        /// </summary>
        internal static void SaveProcessFields(List<ProcessField> processFields, int processId)
        {
            using (var conn = new SqlConnection(DataStore.ConnectionString))
            {
                conn.Open();

                using (var transaction = conn.BeginTransaction())
                {
                    try
                    {                        
                        // Retrieve existing field names from the database.
                        // Names are compared without regard to case, as the database compares them.
                        var existingFieldNames = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                        using (var selectCmd = new SqlCommand("SELECT FieldName FROM ATFieldDefinition WHERE ProcessID = @processId", conn, transaction))
                        {
                            selectCmd.Parameters.AddWithValue("@processId", processId);
                            using (var reader = selectCmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    // Rows are matched by FieldName, so renaming a field in the
                                    // list is stored as an insert of the new name plus a delete of
                                    // the old one; a change of case only is stored as an update.
                                    existingFieldNames.Add(reader.GetString(0));
                                }
                            }
                        }

                        // Process insert or update for each field in the grid.
                        foreach (var field in processFields)
                        {
                            if (existingFieldNames.Contains(field.Name))
                            {
                                // Record exists; update it.
                                using (var updateCmd = new SqlCommand(
                                    "UPDATE ATFieldDefinition " +
                                    "SET FieldName = @FieldName, [Index] = @Index, Alias = @Alias, DataType = @DataType, InitialValue = @InitialValue, Display = @Display " +
                                    "WHERE ProcessID = @ProcessID AND FieldName = @FieldName", conn, transaction))
                                {
                                    updateCmd.Parameters.AddWithValue("@Index", field.Index ?? (object)DBNull.Value);
                                    updateCmd.Parameters.AddWithValue("@Alias", field.Alias);
                                    // The type is stored as a byte, so ProcessFieldsType values
                                    // must fit in 0 to 255.
                                    updateCmd.Parameters.AddWithValue("@DataType", (byte)field.Type);
                                    updateCmd.Parameters.AddWithValue("@InitialValue", field.InitialValue ?? (object)DBNull.Value);
                                    updateCmd.Parameters.AddWithValue("@Display", field.Display);
                                    updateCmd.Parameters.AddWithValue("@ProcessID", processId);
                                    updateCmd.Parameters.AddWithValue("@FieldName", field.Name);
                                    updateCmd.ExecuteNonQuery();
                                }
                            }
                            else
                            {
                                // New record; insert it.
                                using (var insertCmd = new SqlCommand(@"
                                    INSERT INTO ATFieldDefinition (ProcessID, [Index], FieldName, Alias, DataType, InitialValue, Display)
                                    VALUES (@ProcessID, @Index, @FieldName, @Alias, @DataType, @InitialValue, @Display)", conn, transaction))
                                {
                                    insertCmd.Parameters.AddWithValue("@ProcessID", processId);
                                    insertCmd.Parameters.AddWithValue("@Index", field.Index ?? (object)DBNull.Value);
                                    insertCmd.Parameters.AddWithValue("@FieldName", field.Name);
                                    insertCmd.Parameters.AddWithValue("@Alias", field.Alias);
                                    insertCmd.Parameters.AddWithValue("@DataType", (byte)field.Type);
                                    insertCmd.Parameters.AddWithValue("@InitialValue", field.InitialValue ?? (object)DBNull.Value);
                                    insertCmd.Parameters.AddWithValue("@Display", field.Display);
                                    insertCmd.ExecuteNonQuery();
                                }
                            }
                        }

                        // Delete records in the database that are no longer present in the grid.
                        // The Decision row is never in the list, which is read without it, so it stays.
                        var currentFieldNames = new HashSet<string>(processFields.ConvertAll(f => f.Name), StringComparer.OrdinalIgnoreCase);
                        foreach (var dbFieldName in existingFieldNames)
                        {
                            if (!currentFieldNames.Contains(dbFieldName) && !dbFieldName.Equals("Decision", StringComparison.OrdinalIgnoreCase))
                            {
                                using (var deleteCmd = new SqlCommand(
                                    "DELETE FROM ATFieldDefinition WHERE ProcessID = @ProcessID AND FieldName = @FieldName", conn, transaction))
                                {
                                    deleteCmd.Parameters.AddWithValue("@ProcessID", processId);
                                    deleteCmd.Parameters.AddWithValue("@FieldName", dbFieldName);
                                    deleteCmd.ExecuteNonQuery();
                                }
                            }
                        }

                        // Commit the transaction.
                        transaction.Commit();
                    }
                    catch (Exception)
                    {
                        // Roll back on error.
                        transaction.Rollback();
                        // Any failure undoes every insert, update and delete made above, then the
                        // exception is passed on to the caller.
                        throw;
                    }
                }
            }
        }
    }
}
