using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PD2015.Helpers;

namespace PD2015.Tests
{
    /// <summary>
    /// A fresh database made from src/Database/schema.sql in a folder of its own, which the program
    /// is pointed at (FrmMain.db_DataConnStr and DataStore) until it is disposed. A message box the
    /// program shows on an error meanwhile is closed again, so the test fails instead of waiting.
    /// </summary>
    internal sealed class TestDatabase : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "PD2015.Tests", Guid.NewGuid().ToString("N"));
        private readonly Timer messageCloser = new Timer { Interval = 200 };

        public TestDatabase()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "src", "Database", "schema.sql")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));

            Directory.CreateDirectory(folder);
            ConnectionString = $"Data Source={folder};User ID=pd;Password=pd;Initial Catalog=PD2015;";
            SqlScript.Apply(ConnectionString, File.ReadAllText(Path.Combine(root, "src", "Database", "schema.sql")));
            FrmMain.db_DataConnStr = ConnectionString;
            DataStore.Instance.SetConnectionString(ConnectionString);

            messageCloser.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    dialog.Close();
            };
            messageCloser.Start();
        }

        public string ConnectionString { get; }

        /// <summary>Runs one parameterised statement and returns its first value as an int.</summary>
        public int Scalar(string sql, params (string Name, object Value)[] parameters)
        {
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                connection.Open();
                foreach (var (name, value) in parameters)
                    command.Parameters.AddWithValue(name, value);
                return Convert.ToInt32(command.ExecuteScalar());
            }
        }

        public void Dispose()
        {
            messageCloser.Dispose();
            Directory.Delete(folder, true);
        }
    }
}
