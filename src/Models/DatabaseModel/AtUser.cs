/*
 * Holds a user's login name and display name, and loads the Type 1 rows of ATUser sorted by
 * UserName. ToString shows DisplayName in list controls.
 */
using PD2015.Enums;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Text;

namespace PD2015.Models.DatabaseModel
{
    internal class AtUser
    {
        public string UserName { get; set; }
        public string DisplayName { get; set; }

        public override string ToString()
        {
            return this.DisplayName;
        }

        /// <summary>
        /// Opens its own connection. On any exception it shows a message box and returns whatever
        /// was read so far, possibly an empty list, instead of throwing.
        /// </summary>
        public static List<AtUser> GetAllATUsers(string connectionString)
        {
            List<AtUser> users = new List<AtUser>();

            try
            {
                using SqlConnection connection = new SqlConnection(connectionString);
                connection.Open();
                SqlCommand command = new SqlCommand("SELECT [UserName], [DisplayName] FROM [dbo].[ATUser] WHERE [Type] = 1 ORDER BY [UserName]", connection);
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // GetString throws on a NULL column, and that exception lands in the catch
                        // below, cutting the list short.
                        users.Add(new AtUser { UserName = reader.GetString(0), DisplayName = reader.GetString(1) });
                    }
                }
                connection.Close();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("An error occurred retrieving users: " + ex.Message);
            }

            return users;
        }
    }
}
