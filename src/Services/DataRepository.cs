using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using PD2015.Helpers;
using PD2015.Models.DatabaseModel;
using PD2015.Enums;

namespace PD2015.Services
{
    /// <summary>
    /// Provides methods for retrieving data from the database.
    /// </summary>
    public static class DataRepository
    {
        /// <summary>
        /// The connection string is read once, when the class is first used, so a later change to
        /// DataStore.Instance.ConnectionString is not seen by this class.
        /// </summary>
        private static readonly string ConnectionString = DataStore.Instance.ConnectionString;

        /// <summary>
        /// Retrieves a list of ATConnection records filtered by connection type.
        /// </summary>
        /// <param name="connectionType">
        /// The type of connection to filter by. If null, the method will return all connections.
        /// </param>
        /// <returns>
        /// A list of ATConnection objects matching the specified criteria, or an empty list if no records found.
        /// </returns>
        /// <exception cref="SqlException">Thrown when an error occurs during database access.</exception>
        /// <exception cref="System.Exception">Thrown when an unexpected error occurs.</exception>
        /// <example>
        /// <code>
        /// // Get email connections
        /// var emailConnections = DataRepository.GetConnections(ATConnectionType.Email);
        /// 
        /// // Get directory connections
        /// var directoryConnections = DataRepository.GetConnections(ATConnectionType.Directory);
        /// 
        /// // Get all connections
        /// var allConnections = DataRepository.GetConnections();
        /// </code>
        /// </example>
        public static List<ATConnection> GetConnections(ATConnectionType? connectionType = null)
        {
            var sqlQuery = @"SELECT [Id], [Name], [Type], [DefaultFrom], [DefaultReplyTo], [Description] FROM ATConnection";

            // Add type filter if specified
            if (connectionType.HasValue)
            {
                // The filter is appended only when a type is given, so a null argument returns
                // every row of ATConnection.
                sqlQuery += " WHERE Type = @connectionType";
            }

            using (var conn = new SqlConnection(ConnectionString))
            {
                conn.Open();
                using (var cmd = new SqlCommand(sqlQuery, conn))
                {
                    // Add parameter if filtering
                    if (connectionType.HasValue)
                    {
                        // The enum is sent as its underlying int because the Type column is
                        // compared as an integer; the same cast is reversed when the row is read
                        // back.
                        cmd.Parameters.AddWithValue("@connectionType", (int)connectionType.Value);
                    }

                    using (var reader = cmd.ExecuteReader())
                    {
                        var connections = new List<ATConnection>();
                        while (reader.Read())
                        {
                            // Id, Name and Type are read without a null check, so a NULL in any of
                            // them throws; only the last three columns may be NULL and map to
                            // null.
                            var connection = new ATConnection
                            {
                                Id = reader.GetInt32(0),
                                Name = reader.GetString(1),
                                Type = (ATConnectionType)reader.GetInt32(2),
                                DefaultFrom = reader.IsDBNull(3) ? null : reader.GetString(3),
                                DefaultReplyTo = reader.IsDBNull(4) ? null : reader.GetString(4),
                                DefaultDescription = reader.IsDBNull(5) ? null : reader.GetString(5)
                            };
                            connections.Add(connection);
                        }
                        // An empty table yields an empty list, never null.
                        return connections;
                    }
                }
            }
        }
    }
}
