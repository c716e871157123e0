/*
 * Tests the tabs that edit ordered template lists, against a fresh database holding three
 * templates (A, B, C) of each of four types for process 4. There is also one export template for
 * process 5. xUnit builds a new instance per test, so every test gets its own database and
 * template set. After editing, SetModel stores the model in the shape. The private writer of
 * FrmMain for that list then runs by reflection on a FrmMain whose constructor never ran, and the
 * written rows are read back.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using AxMicrosoft.Office.Interop.VisOcx;
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models.DatabaseModel;
using PD2015.Repository;
using Xunit;

namespace PD2015.Tests
{
    /// <summary>
    /// The Trigger, Export and Convert tabs of the task dialog and the custom-tracking list of its
    /// Tracking tab: each edits an ordered list of the process's templates of one type. The list is
    /// edited through the tab, stored in the shape as OK stores it, and written by Build's writer
    /// for that list.
    /// </summary>
    public class TemplateListTests : IDisposable
    {
        private const int ProcessId = 4;
        /// <summary>
        /// The field initializer runs before the constructor body, so the database and connection
        /// string exist before any template is inserted.
        /// </summary>
        private readonly TestDatabase database = new TestDatabase();

        public TemplateListTests()
        {
            // The process id is set in both places the program keeps it.
            FrmMain.current_processId = ProcessId;
            DataStore.Instance.SetCurrentProcessId(ProcessId);
            foreach (var type in new[] { ATTemplateType.Trigger, ATTemplateType.DocumentExport, ATTemplateType.DocumentConversion, ATTemplateType.Tracking })
            {
                foreach (var name in new[] { "A", "B", "C" })
                    AddTemplate($"{type} {name}", ProcessId, type);
            }
            // This template belongs to another process and must never reach the export combo.
            AddTemplate("Other process", ProcessId + 1, ATTemplateType.DocumentExport);
        }

        public void Dispose() => database.Dispose();

        private void AddTemplate(string name, int processId, ATTemplateType type) =>
            database.Scalar("INSERT INTO ATTemplates (Name, ProcessId, TemplateTypeId) VALUES (@name, @processId, @type)",
                ("@name", name), ("@processId", processId), ("@type", (int)type));

        private static T Find<T>(Control editor, string name) where T : Control =>
            (T)editor.Controls.Find(name, true).Single();

        /// <summary>
        /// Opens the tab's editor for a new task shape of the given master, as the task dialog
        /// does.
        /// </summary>
        private static Control OpenTab(string master, ATTemplateType type)
        {
            DataStore.Instance.SetTaskShapeObject(new AxDrawingControl().Document.Pages[1].Drop(master, 2, 2));
            // The DocumentConversion type falls through to the Convert editor. The casts give the
            // conditional operator one common type.
            return type == ATTemplateType.Trigger ? ControlFactory.CreateTriggerControl()
                : type == ATTemplateType.DocumentExport ? (Control)ControlFactory.CreateExportControl()
                : type == ATTemplateType.Tracking ? (Control)ControlFactory.CreateTrackingControl()
                : ControlFactory.CreateConvertControl();
        }

        [Theory]
        [InlineData("Export", ATTemplateType.Trigger, "ATEventTriggerTemplate", "WriteTriggerDefinition")]
        [InlineData("Export", ATTemplateType.DocumentExport, "ATExportEvent", "WriteExportData")]
        [InlineData("Convert", ATTemplateType.DocumentConversion, "ATConvertEvent", "WriteConvertData")]
        [InlineData("Queue", ATTemplateType.Tracking, "(SELECT x.*, d.EventId FROM ATTrackingDefinitionTemplates x JOIN ATTrackingDefinition d ON d.Id = x.TrackingDefinitionId)", "WriteTrackingDefinition")]
        public void AddedReorderedAndDeletedTemplatesAreStoredAndBuilt(string master, ATTemplateType type, string table, string writer)
        {
            var editor = OpenTab(master, type);
            var combo = Find<ComboBox>(editor, "TemplateComboBox");
            var description = Find<TextBox>(editor, "DescriptionTextBox");
            var add = Find<Button>(editor, "AddOrUpdateButton");
            var grid = Find<DataGridView>(editor, "TemplateDataGridView");
            Find<CheckBox>(editor, "EnabledCheckBox").Checked = true;

            // Only this process's templates of the tab's type are offered, and each only once.
            Assert.Equal(new[] { $"{type} A", $"{type} B", $"{type} C" }, combo.Items.Cast<ATTemplate>().Select(t => t.Name));
            // Each add takes the combo's first remaining template. This pairs A with "first", B
            // with "second" and C with "third", after which the combo is empty.
            foreach (var text in new[] { "first", "second", "third" })
            {
                description.Text = text;
                add.PerformClick();
            }
            Assert.Empty(combo.Items);

            // The first row moves to the middle, then the last row is deleted.
            grid.Rows[0].Selected = true;
            // Giving row 0 (A) order 2 and clicking the button updates that row rather than adding
            // one. The order becomes B, A, C. Deleting row 2 then removes C and offers it in the
            // combo again, which leaves B at 1 and A at 2.
            Find<NumericUpDown>(editor, "OrderNumericUpDown").Value = 2;
            add.PerformClick();
            grid.Rows[2].Selected = true;
            Find<Button>(editor, "DeleteButton").PerformClick();
            Assert.Equal(new[] { $"{type} C" }, combo.Items.Cast<ATTemplate>().Select(t => t.Name));
            Assert.True(DataStore.Instance.CurrentModel.Isvalid);

            // OK stores the model in the shape; Build writes the list of that shape.
            DataStore.Instance.SetModel();
            var shape = DataStore.Instance.TaskShapeObject;
            // The event is named after the shape, and its id is the key that the written rows
            // carry. SCOPE_IDENTITY returns a decimal, which Scalar converts to int.
            int eventId = database.Scalar("INSERT INTO ATEventDefinition (ProcessID, EventName, EventTypeID) VALUES (@processId, @name, 1); SELECT SCOPE_IDENTITY()",
                ("@processId", ProcessId), ("@name", shape.Name));
            // Creating FrmMain this way runs no constructor and builds no window. SuppressFinalize
            // stops the finalizer from running on the half-built object.
            var build = (FrmMain)FormatterServices.GetUninitializedObject(typeof(FrmMain));
            GC.SuppressFinalize(build);
            using (var connection = new SqlConnection(database.ConnectionString))
            {
                connection.Open();
                // The only state given to the bare form is the command that the writer runs its
                // SQL through, bound to this open test connection.
                typeof(FrmMain).GetField("SQLGlobalCommand", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(build, connection.CreateCommand());
                var model = XmlHelper.TryGetEventModelFromSerializedString(shape.Data1);
                // The writers take different arguments. Trigger takes the event id and trigger
                // info. Tracking takes the event id, process id, shape name and tracking info.
                // Export and Convert take the shape name and the shape.
                var arguments = type == ATTemplateType.Trigger ? new object[] { eventId, model.TriggerInfo }
                    : type == ATTemplateType.Tracking ? new object[] { eventId, ProcessId, shape.Name, model.TrackingInfo }
                    : new object[] { shape.Name, shape };
                Assert.True((bool)typeof(FrmMain).GetMethod(writer, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(build, arguments));
            }

            // For tracking, the table is a subquery that adds EventId from the definition row, so
            // the same query serves all four types.
            var rows = PDRepository.LoadRecordSet($"SELECT e.[Order], t.Name, e.Description FROM {table} e JOIN ATTemplates t ON t.Id = e.TemplateId WHERE e.EventId = @eventId ORDER BY e.[Order]",
                new Dictionary<string, object> { { "@eventId", eventId } }).Tables[0].Select();
            // The rows match the traced order: 1 B second, then 2 A first.
            Assert.Equal(new[] { $"1 {type} B second", $"2 {type} A first" }, rows.Select(r => $"{r[0]} {r[1]} {r[2]}"));
        }

        [Fact]
        public void TriggerTemplatesAreAddedOnlyWhileTheTriggerIsEnabled()
        {
            var editor = OpenTab("Queue", ATTemplateType.Trigger);
            var trigger = DataStore.Instance.CurrentModel.TriggerInfo;
            var enabled = Find<CheckBox>(editor, "EnabledCheckBox");
            // A new trigger tab starts disabled.
            Assert.False(enabled.Checked);

            Find<TextBox>(editor, "DescriptionTextBox").Text = "first";
            Find<Button>(editor, "AddOrUpdateButton").PerformClick();
            // Adding while disabled stores nothing.
            Assert.Empty(trigger.TriggerItems);

            enabled.Checked = true;
            // The description is still "first", and the add now stores the combo's first template,
            // Trigger A, and enables the trigger.
            Find<Button>(editor, "AddOrUpdateButton").PerformClick();
            Assert.True(trigger.Enabled);
            Assert.Equal("Trigger A", trigger.TriggerItems.Single().TemplateName);
        }
    }
}
