using System;
using System.Windows.Forms;
using PD2015.Helpers;
using PD2015.Models;

namespace PD2015.Controls
{
    public partial class DbControl : UserControl
    {
        private DataStore DataStore => DataStore.Instance;

        private readonly DbControlModel _dbControlModel;

        public DbControl()
        {
            _dbControlModel = (DbControlModel)DataStore.CurrentModel;

            InitializeComponent();
            DbServerTextBox.Text = _dbControlModel.Server;
            DbUserTextBox.Text = _dbControlModel.User;
            DbPasswordTextBox.Text = _dbControlModel.Password;
            DbDatabaseTextBox.Text = _dbControlModel.DataBase;
            DbSqlCommandTextBox.Text = _dbControlModel.SqlCommand;
            ValidateModel();
        }

        private void DbServerTextBox_TextChanged(object sender, EventArgs e)
        {
            _dbControlModel.Server = DbServerTextBox.Text;
            ValidateModel();
        }

        private void DbUserTextBox_TextChanged(object sender, EventArgs e)
        {
            _dbControlModel.User = DbUserTextBox.Text;
        }

        private void DbPasswordTextBox_TextChanged(object sender, EventArgs e)
        {
            _dbControlModel.Password = DbPasswordTextBox.Text;
        }

        private void DbDatabaseTextBox_TextChanged(object sender, EventArgs e)
        {
            _dbControlModel.DataBase = DbDatabaseTextBox.Text;
            ValidateModel();
        }

        private void DbSqlCommandTextBox_TextChanged(object sender, EventArgs e)
        {
            _dbControlModel.SqlCommand = DbSqlCommandTextBox.Text;
            ValidateModel();
        }

        private void ValidateModel()
        {
            // A command needs a server and a database to run on; the login may be left empty.
            _dbControlModel.Isvalid = !string.IsNullOrWhiteSpace(_dbControlModel.Server) &&
                                      !string.IsNullOrWhiteSpace(_dbControlModel.DataBase) &&
                                      !string.IsNullOrWhiteSpace(_dbControlModel.SqlCommand);
        }
    }
}
