/*
 * Mirrors the current DbControlModel from the shared DataStore into five text boxes. Each edit is
 * copied straight back into the matching model property, with no validation or change to the text.
 */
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
            // The cast needs the current model to be a DbControlModel when the control is created.
            _dbControlModel = (DbControlModel)DataStore.CurrentModel;

            InitializeComponent();
            // InitializeComponent has attached the TextChanged handlers, so these assignments can
            // already raise them and write the same values back to the model.
            DbServerTextBox.Text = _dbControlModel.Server;
            DbUserTextBox.Text = _dbControlModel.User;
            // The designer masks this box on screen only; the model receives the text unchanged.
            DbPasswordTextBox.Text = _dbControlModel.Password;
            DbDatabaseTextBox.Text = _dbControlModel.DataBase;
            DbSqlCommandTextBox.Text = _dbControlModel.SqlCommand;
        }

        private void DbServerTextBox_TextChanged(object sender, EventArgs e)
        {
            _dbControlModel.Server = DbServerTextBox.Text;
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
        }

        private void DbSqlCommandTextBox_TextChanged(object sender, EventArgs e)
        {
            _dbControlModel.SqlCommand = DbSqlCommandTextBox.Text;
        }
    }
}
