using System;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using PD2015.Constants;
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;
using PD2015.Models.DatabaseModel;
using PD2015.Services;

namespace PD2015.Controls
{
    public partial class MailControl : UserControl
    {
        private DataStore DataStore => DataStore.Instance;

        private readonly MailModel _mailModel;

        public MailControl()
        {
            _mailModel = (MailModel)DataStore.CurrentModel;

            InitializeComponent();
            SetupControlUi();

            // Wired after the stored server is selected, so opening the task keeps its From and
            // Reply To; only a new choice fills them from the connection.
            MailServerComboBox.SelectedIndexChanged += MailServerComboBox_SelectedIndexChanged;
        }

        private void SetupControlUi()
        {
            MailFromTextBox.MaxLength = ShapeLimits.MailLimit;
            MailReplyToTextBox.MaxLength = ShapeLimits.MailLimit;
            MailSubjectTextBox.MaxLength = ShapeLimits.MailLimit;
            MailRecipientsTextBox.MaxLength = ShapeLimits.MailRecipientLimit;
            MailCcTextBox.MaxLength = ShapeLimits.MailRecipientLimit;
            MailBccTextBox.MaxLength = ShapeLimits.MailRecipientLimit;

            if (!string.IsNullOrEmpty(DataStore.ConnectionString))
            {
                var connections = DataRepository.GetConnections(ATConnectionType.EmailConnection);
                MailServerComboBox.Items.AddRange(connections.ToArray<object>());
                MailServerComboBox.SelectedItem = connections.Find(connection => connection.Id == _mailModel.ServerId);
            }
            MailServerDescriptionLabel.Text = _mailModel.Description;

            MailPriorityComboBox.Items.AddRange(Enum.GetNames(typeof(MailPriority)));
            MailPriorityComboBox.SelectedItem = _mailModel.Priority.ToString();

            MailEnabledCheckBox.Checked = _mailModel.Enabled;
            MailFromTextBox.Text = _mailModel.From;
            MailReplyToTextBox.Text = _mailModel.ReplyTo;
            MailSubjectTextBox.Text = _mailModel.Subject;
            MailRecipientsTextBox.Text = string.Join(",", _mailModel.Recipients ?? new string[0]);
            MailCcTextBox.Text = string.Join(",", _mailModel.CC ?? new string[0]);
            MailBccTextBox.Text = string.Join(",", _mailModel.BCC ?? new string[0]);
            MailMessageTextBox.Text = _mailModel.Message;

            ValidateModel();
        }

        private void MailServerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!(MailServerComboBox.SelectedItem is ATConnection connection)) return;

            _mailModel.ServerId = connection.Id;
            _mailModel.ServerName = connection.Name;
            _mailModel.Description = connection.DefaultDescription;
            MailServerDescriptionLabel.Text = connection.DefaultDescription;
            // The boxes write From and ReplyTo into the model.
            MailFromTextBox.Text = connection.DefaultFrom;
            MailReplyToTextBox.Text = connection.DefaultReplyTo;
        }

        private void MailEnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            _mailModel.Enabled = MailEnabledCheckBox.Checked;
        }

        private void MailPriorityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MailPriorityComboBox.SelectedItem == null) return;
            _mailModel.Priority = (MailPriority)Enum.Parse(typeof(MailPriority), MailPriorityComboBox.SelectedItem.ToString());
        }

        private void MailFromTextBox_TextChanged(object sender, EventArgs e)
        {
            _mailModel.From = MailFromTextBox.Text;
        }

        private void MailReplyToTextBox_TextChanged(object sender, EventArgs e)
        {
            _mailModel.ReplyTo = MailReplyToTextBox.Text;
        }

        private void MailSubjectTextBox_TextChanged(object sender, EventArgs e)
        {
            _mailModel.Subject = MailSubjectTextBox.Text;
        }

        private void MailRecipientsTextBox_TextChanged(object sender, EventArgs e)
        {
            _mailModel.Recipients = SplitAddresses(MailRecipientsTextBox.Text);
            ValidateModel();
        }

        private void MailCcTextBox_TextChanged(object sender, EventArgs e)
        {
            _mailModel.CC = SplitAddresses(MailCcTextBox.Text);
        }

        private void MailBccTextBox_TextChanged(object sender, EventArgs e)
        {
            _mailModel.BCC = SplitAddresses(MailBccTextBox.Text);
        }

        private void MailMessageTextBox_TextChanged(object sender, EventArgs e)
        {
            _mailModel.Message = MailMessageTextBox.Text;
            ValidateModel();
        }

        /// <summary>
        /// Addresses are typed separated by commas or semicolons; blanks between them are dropped.
        /// </summary>
        private static string[] SplitAddresses(string text)
        {
            return text.Split(',', ';')
                .Select(address => address.Trim())
                .Where(address => address.Length > 0)
                .ToArray();
        }

        private void ValidateModel()
        {
            // The same rule Validate applies to a Mail task.
            _mailModel.Isvalid = FrmMain.HasValidMailData(_mailModel);
        }
    }
}
