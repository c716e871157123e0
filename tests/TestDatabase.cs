using System;
using System.Collections.Generic;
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
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "PD2015.Tests", Guid.NewGuid().ToString("N"));
        private readonly Timer messageCloser = new Timer { Interval = 200 };
        private readonly HashSet<Form> answered = new HashSet<Form>();

        /// <summary>What is done with the next dialogs the program shows, in order.</summary>
        public readonly Queue<Action<Form>> DialogActions = new Queue<Action<Form>>();

        public TestDatabase()
        {
            Directory.CreateDirectory(Folder);
            ConnectionString = $"Data Source={Folder};User ID=pd;Password=pd;Initial Catalog=PD2015;";
            SqlScript.Apply(ConnectionString, File.ReadAllText(Path.Combine(TestPaths.RepoRoot, "src", "Database", "schema.sql")));
            FrmMain.db_DataConnStr = ConnectionString;
            DataStore.Instance.SetConnectionString(ConnectionString);

            // Only the topmost dialog is answered: the next queued action runs on it once, and a
            // dialog with no action left, or still open after its action, is closed.
            messageCloser.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (dialog == null)
                    return;
                if (answered.Add(dialog) && DialogActions.Count > 0)
                    DialogActions.Dequeue()(dialog);
                else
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
            Directory.Delete(Folder, true);
        }
    }
}
