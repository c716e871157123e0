/*
 * Drives the task dialog and the tab editors that ControlFactory builds, by finding their controls
 * by name and setting values as a user would. Results are checked on the model in
 * DataStore.Instance.CurrentModel, or on the XML that OK leaves in shape.Data1, which is read back
 * with XmlHelper. Dialog tests first hand the shape to DataStore and only then create FormTask.
 * The tests that need the database wrap themselves in a TestDatabase. The editor-only tests set
 * CurrentModel before calling the factory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using AxMicrosoft.Office.Interop.VisOcx;
using PD2015.Helpers;
using PD2015.Models;
using Xunit;

namespace PD2015.Tests
{
    /// <summary>
    /// The Mail, Code and DB tabs of the task dialog: a task shape is opened in FormTask, edited and
    /// stored with OK, then opened again; the rules of each tab are checked on the editor that
    /// ControlFactory builds from the current model in DataStore.
    /// </summary>
    public class TaskEditorTests
    {
        /// <summary>
        /// Searches all nested children. Single throws on no match or several matches, so a renamed
        /// or duplicated control fails the test instead of passing it by accident.
        /// </summary>
        private static T Box<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        private static FormTask OpenTask(Microsoft.Office.Interop.Visio.Shape shape)
        {
            // The shape goes into the store before the form is created, so the form opens on this
            // shape.
            DataStore.Instance.SetTaskShapeObject(shape);
            var form = new FormTask();
            // Show, not ShowDialog, so the call returns and the test can keep driving the form.
            form.Show();
            return form;
        }

        [Fact]
        public void MailTaskTakesTheServerDefaultsAndIsStoredByOk()
        {
            using (var database = new TestDatabase())
            {
                // A second connection of type 2 is added, so that the list check below shows it is
                // not offered. Only "Local mail" appears.
                database.Scalar("INSERT INTO ATConnection (Name, [Type]) VALUES (@name, 2); SELECT 1", ("@name", "Reports"));
                // Visio page collections start at 1. The master is dropped at page coordinates 2,
                // 2.
                var shape = new AxDrawingControl().Document.Pages[1].Drop("Mail", 2, 2);
                shape.Text = "Notify";

                using (var form = OpenTask(shape))
                {
                    var ok = Box<Button>(form, "OkButton");
                    var server = Box<ComboBox>(form, "MailServerComboBox");
                    // A fresh mail task is incomplete, so OK starts off.
                    Assert.False(ok.Enabled);
                    Assert.Equal(new[] { "Local mail" }, server.Items.Cast<object>().Select(item => item.ToString()));

                    // Choosing the server fills the From box and the description label from that
                    // server's stored values.
                    server.SelectedIndex = 0;
                    Assert.Equal("pd2015@localhost", Box<TextBox>(form, "MailFromTextBox").Text);
                    Assert.Equal("SMTP on this machine", Box<Label>(form, "MailServerDescriptionLabel").Text);

                    Box<TextBox>(form, "MailFromTextBox").Text = "orders@example.com";
                    Box<TextBox>(form, "MailRecipientsTextBox").Text = "sales@example.com";
                    Box<TextBox>(form, "MailMessageTextBox").Text = "New order";
                    // From, recipients and message together are what turn OK on here.
                    Assert.True(ok.Enabled);
                    // OK serialises the model into shape.Data1, which is read back below.
                    ok.PerformClick();
                }

                var stored = XmlHelper.TryGetMailModelFromSerializedString(shape.Data1);
                // The stored ServerId must be the database id of the chosen connection, not a
                // combo index.
                Assert.Equal(database.Scalar("SELECT Id FROM ATConnection WHERE Name = @name", ("@name", "Local mail")), stored.ServerId);
                Assert.Equal("Local mail", stored.ServerName);
                Assert.Equal("SMTP on this machine", stored.Description);

                // Reopening the same shape reloads every box from Data1. OK is on at once because
                // the stored model is already complete.
                using (var form = OpenTask(shape))
                {
                    Assert.Equal("Local mail", Box<ComboBox>(form, "MailServerComboBox").Text);
                    Assert.Equal("orders@example.com", Box<TextBox>(form, "MailFromTextBox").Text);
                    Assert.Equal("sales@example.com", Box<TextBox>(form, "MailRecipientsTextBox").Text);
                    Assert.Equal("New order", Box<TextBox>(form, "MailMessageTextBox").Text);
                    Assert.True(Box<Button>(form, "OkButton").Enabled);
                }
            }
        }

        /// <summary>
        /// The boxes are given in pairs of name and text; a Code tab keeps OK off until the last one
        /// is filled.
        /// </summary>
        [Theory]
        [InlineData("Code", "CodeArgsTextBox", "--quiet", "CodeNameTextBox", "Notify", "CodePathTextBox", "/opt/notify/notify.exe")]
        [InlineData("SQL", "DbUserTextBox", "sa", "DbPasswordTextBox", "secret", "DbServerTextBox", "dbhost",
            "DbDatabaseTextBox", "Orders", "DbSqlCommandTextBox", "UPDATE Orders SET Done = 1")]
        public void TaskTabIsStoredByOkOnceItIsComplete(string master, params string[] boxes)
        {
            // Only the side effects are needed: the connection string and the closing of any
            // dialog the form shows.
            using (new TestDatabase())
            {
                var shape = new AxDrawingControl().Document.Pages[1].Drop(master, 2, 2);
                shape.Text = "Step";

                using (var form = OpenTask(shape))
                {
                    var ok = Box<Button>(form, "OkButton");
                    // Before each box is filled, the Code case expects OK off and the SQL case
                    // expects it on. With three Code boxes the checks run at i = 0, 2 and 4, all
                    // expecting false, and OK turns on only after the path box is filled. The SQL
                    // tab's OK never depends on these five boxes.
                    for (int i = 0; i < boxes.Length; i += 2)
                    {
                        Assert.Equal(master == "SQL", ok.Enabled);
                        Box<TextBox>(form, boxes[i]).Text = boxes[i + 1];
                    }
                    Assert.True(ok.Enabled);
                    ok.PerformClick();
                }

                using (var form = OpenTask(shape))
                {
                    for (int i = 0; i < boxes.Length; i += 2)
                        Assert.Equal(boxes[i + 1], Box<TextBox>(form, boxes[i]).Text);
                    Assert.True(Box<Button>(form, "OkButton").Enabled);
                }
            }
        }

        [Fact]
        public void MailEditorWritesEveryBoxIntoTheModel()
        {
            // This editor is built with no connection string set in the store.
            DataStore.Instance.SetConnectionString(null);
            var model = new MailModel { Priority = MailPriority.Low };
            DataStore.Instance.CurrentModel = model;
            var editor = ControlFactory.CreateMailControl();
            // The combo shows the model's priority when the editor is created, by the enum name
            // "Low".
            Assert.Equal("Low", Box<ComboBox>(editor, "MailPriorityComboBox").SelectedItem);

            Box<CheckBox>(editor, "MailEnabledCheckBox").Checked = true;
            Box<ComboBox>(editor, "MailPriorityComboBox").SelectedItem = "High";
            Box<TextBox>(editor, "MailReplyToTextBox").Text = "help@example.com";
            Box<TextBox>(editor, "MailSubjectTextBox").Text = "Order shipped";
            // Recipients are separated by ';' and CC by ','. The expected arrays have no
            // surrounding spaces, so both separators are accepted and the spaces are dropped.
            Box<TextBox>(editor, "MailRecipientsTextBox").Text = "a@example.com; b@example.org";
            Box<TextBox>(editor, "MailCcTextBox").Text = "boss@example.com, audit@example.com";
            Box<TextBox>(editor, "MailBccTextBox").Text = "archive@example.com";

            // Every box writes to the model as it changes; no OK click is involved.
            Assert.True(model.Enabled);
            Assert.Equal(MailPriority.High, model.Priority);
            Assert.Equal("help@example.com", model.ReplyTo);
            Assert.Equal("Order shipped", model.Subject);
            Assert.Equal(new[] { "a@example.com", "b@example.org" }, model.Recipients);
            Assert.Equal(new[] { "boss@example.com", "audit@example.com" }, model.CC);
            Assert.Equal(new[] { "archive@example.com" }, model.BCC);
        }

        /// <summary>
        /// Each case breaks one rule: an unparseable address among the recipients, no recipients at
        /// all, or a message of only whitespace.
        /// </summary>
        [Theory]
        [InlineData("a@example.com, not an address", "Hello")]
        [InlineData("", "Hello")]
        [InlineData("a@example.com", " ")]
        public void MailNeedsAddressedRecipientsAndAMessage(string recipients, string message)
        {
            DataStore.Instance.SetConnectionString(null);
            var model = new MailModel { Recipients = new[] { "a@example.com" }, Message = "Hi" };
            DataStore.Instance.CurrentModel = model;
            var editor = ControlFactory.CreateMailControl();
            // The starting model is valid, so the false result below comes from the edit alone.
            Assert.True(model.Isvalid);

            Box<TextBox>(editor, "MailRecipientsTextBox").Text = recipients;
            Box<TextBox>(editor, "MailMessageTextBox").Text = message;

            Assert.False(model.Isvalid);
        }

        [Theory]
        [InlineData("CodeNameTextBox")]
        [InlineData("CodePathTextBox")]
        public void CodeNeedsANameAndAPath(string emptied)
        {
            var model = new CodeModel { CodeName = "Notify", CodePath = "/opt/notify.exe" };
            DataStore.Instance.CurrentModel = model;
            var editor = ControlFactory.CreateCodeControl();
            Assert.True(model.Isvalid);

            // A single space counts as empty, so emptying either box invalidates the model.
            Box<TextBox>(editor, emptied).Text = " ";

            Assert.False(model.Isvalid);
        }

        /// <summary>
        /// A text value typed, then another type chosen and Text chosen again: the box still shows
        /// the text, and the Rule and Set Data tabs store it.
        /// </summary>
        [Fact]
        public void TextShownAgainAfterATypeChangeIsTheValueStored()
        {
            // For both editors, the text is typed, then the type is switched away from Text and
            // back.
            var rule = new RuleModel();
            DataStore.Instance.CurrentModel = rule;
            Control editor = ControlFactory.CreateRuleControl();
            var type = Box<ComboBox>(editor, "cboxRuleType2");
            type.SelectedItem = "Text";
            Box<TextBox>(editor, "value2TextBox").Text = "Approved";
            type.SelectedItem = "Work Item Attribute";
            type.SelectedItem = "Text";
            Assert.Equal("Approved", rule.SetRuleValue2);

            // Data starts as an empty list, so Single below proves that the add created exactly
            // one row.
            var setData = new SetDataModel { Data = new List<SetDataModelRow>() };
            DataStore.Instance.CurrentModel = setData;
            editor = ControlFactory.CreateSetDataControl();
            type = Box<ComboBox>(editor, "cboxDataTypeFrom");
            type.SelectedItem = "Text";
            Box<TextBox>(editor, "tbFromText").Text = "Approved";
            type.SelectedItem = "Work Item Attribute";
            type.SelectedItem = "Text";
            // The target side is set to the first work item attribute, which gives the add button
            // a complete row to store.
            Box<ComboBox>(editor, "cboxDataTypeTo").SelectedItem = "Work Item Attribute";
            Box<ComboBox>(editor, "cboxNameTo").SelectedIndex = 0;
            Box<Button>(editor, "btnSetDataAdd").PerformClick();
            Assert.Equal("Approved", setData.Data.Single().FromTypeValue);
        }
    }
}
