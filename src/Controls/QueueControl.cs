/*
 * Binds a text box and a check box to the Queue held as the data store's current model, filling
 * both from it at construction and writing each edit straight back.
 */
using PD2015.Constants;
using PD2015.Models;
using System;
using System.Windows.Forms;
using PD2015.Helpers;

namespace PD2015.Controls
{
    public partial class QueueControl : UserControl
    {
        public Queue QueueData { get; private set; }

        private readonly DataStore dataStore = DataStore.Instance;

        public QueueControl()
        {
            // Read before InitializeComponent, because the assignments below raise handlers wired
            // there, and those handlers write into QueueData.
            QueueData = (Queue)dataStore.CurrentModel;

            InitializeComponent();
            QueueNameTextBox.Text = QueueData.DbName;
            SignableCheckBox.Checked = QueueData.Signable;

            QueueNameTextBox.MaxLength = ShapeLimits.QueueNameMaxLength;
        }

        private void QueueNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // MaxLength limits typing only, not text set in code, so longer text is cut to the
            // limit and the caret is moved to the end.
            if (this.QueueNameTextBox.Text.Length > ShapeLimits.QueueNameMaxLength)
            {
                this.QueueNameTextBox.Text = this.QueueNameTextBox.Text.Substring(0, ShapeLimits.QueueNameMaxLength);
                this.QueueNameTextBox.SelectionStart = this.QueueNameTextBox.Text.Length;
            }
            QueueData.DbName = QueueNameTextBox.Text;
        }

        private void SignableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            QueueData.Signable = SignableCheckBox.Checked;
        }
    }
}
