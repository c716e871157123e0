using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Linq; // For LINQ operations

namespace PD2015.Models
{


    /// <summary>
    /// Represents a system variable associated with a user in the database.
    /// </summary>
    internal class UserSystemVariable
    {
        /// <summary>
        /// Gets or sets the unique identifier for the system variable.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the name of the system variable.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Returns a string representation of the system variable.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Retrieves all system variables from the ATUserSystemVariable table.
        /// </summary>
        /// <param name="connectionString">The connection string for the database.</param>
        /// <returns>A list of UserSystemVariable objects.</returns>
        public static List<UserSystemVariable> GetAllATUserSystemVariables(string connectionString)
        {
            var variables = new List<UserSystemVariable>();

            try
            {
                using (var conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    using (var cmd = new SqlCommand("SELECT Id, Name FROM [dbo].[ATUserSystemVariable] ORDER BY Id", conn))
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // A NULL Name makes GetString throw; the error is then shown and the
                            // variables read so far are returned.
                            variables.Add(new UserSystemVariable
                            {
                                Id = reader.GetInt32(0),
                                Name = reader.GetString(1)
                            });
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are shown to the user and not rethrown, so a failure returns an empty or
                // partial list instead of an exception.
                MessageBox.Show("An error occurred retrieving user system variables: " + ex.Message);
            }

            return variables;
        }
    }
}
