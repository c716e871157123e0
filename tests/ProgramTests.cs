/*
 * Runs FrmMain the way the program starts. The constructor writes config.ini beside the
 * executable, naming the test database's folder and a log file, resets the form's static process
 * state and shows a new form. Tests act through the form's controls, through private members
 * reached by reflection, and through the drawing control's page and window events; actions queued
 * on the test database answer the dialogs the program opens. AddProcess stores a group with one
 * process and reloads the shared static tree, and selecting that node opens the map that the tests
 * change, save, build, export and import.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Office.Interop.Visio;
using Application = System.Windows.Forms.Application;
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;
using PD2015.Repository;
using Xunit;

namespace PD2015.Tests
{
    /// <summary>
    /// The main form as the program starts it (config.ini next to the program, pointing at a fresh
    /// database), driven through its own tree, buttons and drawing-control events.
    /// </summary>
    public class ProgramTests : IDisposable
    {
        private readonly TestDatabase database = new TestDatabase();
        private readonly FrmMain main;
        private readonly string logFile;

        public ProgramTests()
        {
            logFile = Path.Combine(database.Folder, "build.log");
            // Written before FrmMain is constructed, since the form takes its settings when it
            // starts; SERVER points at the test database's folder.
            File.WriteAllText(Path.Combine(Application.StartupPath, "config.ini"),
                $"SERVER={database.Folder}\nUSER=pd\nPASSWORD=pd\nDATABASE=PD2015\nLOGFILE={logFile}\n");
            // These fields are static and would otherwise carry the previous test's open process
            // into the new form.
            FrmMain.current_process = "";
            FrmMain.current_processId = 0;
            FrmMain.current_node = null;
            main = new FrmMain();
            main.Show();
        }

        public void Dispose()
        {
            // The log file named by config.ini is kept in a static field; it goes with the database.
            typeof(FrmMain).GetField("logfile", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, "");
            main.Dispose();
            database.Dispose();
        }

        private object Field(string name) =>
            typeof(FrmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);

        /// <summary>
        /// The overload is chosen by the runtime types of the arguments, so every argument must be
        /// non-null.
        /// </summary>
        private object Call(string method, params object[] arguments) =>
            typeof(FrmMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, arguments.Select(a => a.GetType()).ToArray(), null)
                .Invoke(main, arguments);

        private Page MapPage => ((AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl)Field("axDrawingControl1")).Document.Pages[1];

        private bool MapButtonsEnabled => ((Button)Field("btnSave")).Enabled;

        /// <summary>
        /// Searches depth first: a direct child of type T that matches wins, otherwise each child's
        /// subtree is searched in turn. A null match accepts the first control of that type, and
        /// null comes back when nothing is found.
        /// </summary>
        private static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control =>
            parent.Controls.OfType<T>().FirstOrDefault(c => match == null || match(c))
            ?? parent.Controls.Cast<Control>().Select(c => Find(c, match)).FirstOrDefault(c => c != null);

        /// <summary>Clicks the dialog's button of that text; a dialog without one is closed.</summary>
        private static Action<Form> Click(string text) => dialog =>
        {
            Button button = Find<Button>(dialog, b => b.Text == text);
            if (button != null) button.PerformClick(); else dialog.Close();
        };

        /// <summary>Stores a group with one process whose map is the blank map, and reloads the tree.</summary>
        private TreeNode AddProcess(int status = 0)
        {
            FrmNewProcess.addProcess = "Sales";
            int groupId = FrmMain.Create_New_Process_Group_SQL("Sales");
            // Status is the second argument; a status of 1 makes the node read as online, as the
            // theory below shows.
            int processId = ProcessRepository.CreateNewProcess("Orders", status, 0, 1, groupId.ToString(), Guid.NewGuid(), new byte[0]);
            ProcessFieldsRepository.SaveProcessFields(new List<ProcessField> { new ProcessField { Name = "Amount", Alias = "Amount", Index = 1, Type = ProcessFieldsType.Number } }, processId);
            // The static tree is cleared so that LoadTreeView rebuilds it from this database
            // alone; the returned node sits under root and group.
            FrmMain.treeView1.Nodes.Clear();
            FrmMain.LoadTreeView();
            return FrmMain.treeView1.Nodes[0].Nodes[0].Nodes[0];
        }

        private static void SetQueueDbName(Shape queue, string dbName)
        {
            // SetTaskShapeObject puts the shape's model in CurrentModel, and SetModel is called
            // after DbName is changed on it.
            DataStore.Instance.SetTaskShapeObject(queue);
            ((Queue)DataStore.Instance.CurrentModel).DbName = dbName;
            DataStore.Instance.SetModel();
        }

        [Fact]
        public void SelectedProcessOpensItsMapWhoseShapesAndBranchesAreSetUpAndSaved()
        {
            TreeNode node = AddProcess();
            // Selecting the node loads the process into DataStore, opens its map and enables the
            // map buttons.
            FrmMain.treeView1.SelectedNode = node;

            Assert.True(MapButtonsEnabled);
            Window window = ((AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl)Field("axDrawingControl1")).Window;
            double openedZoom = window.Zoom;
            ((Button)Field("btnZoomPlus")).PerformClick();
            Assert.True(window.Zoom > openedZoom);
            Assert.Equal("Orders", DataStore.Instance.CurrentProcessName);
            Assert.Equal("Amount", Assert.Single(DataStore.Instance.CurrentProcessFields).Name);

            Page page = MapPage;
            Shape queue = page.Drop("Queue", 2, 7);
            Shape decision = page.Drop("Decision", 4, 7);
            Shape stop = page.Drop("Stop", 6, 7);
            page.Connect(queue, decision);
            // Connect returns the connector; the decision-to-stop one is the branch whose label is
            // edited below.
            Shape branch = page.Connect(decision, stop);
            Assert.Equal(("Queue", "Decision"), (queue.Text, decision.Text));
            // Dropping a decision puts its tracking description into Data1.
            Assert.Contains("<Description>Decision Tracking</Description>", decision.Data1);
            Assert.Equal("", branch.Text);

            // A right-click on the queue opens its task dialog; OK stores the buttons in Data1.
            database.DialogActions.Enqueue(dialog =>
            {
                // The queued action runs on the task dialog: it sets the queue's buttons through
                // DataStore and presses OK.
                DataStore.Instance.UpdateQueueButtons(new List<string> { "Approve", "Reject" });
                Click("OK")(dialog);
            });
            typeof(Window).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(((AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl)Field("axDrawingControl1")).Window, new object[] { (int)VisKeyButtonFlags.visMouseRight, 2.0, 7.0 });
            // The right-button mouse-up at 2, 7, the queue's drop point, has opened and closed the
            // dialog; the buttons are read back from the queue's Data1.
            Assert.Equal(new[] { "Approve", "Reject" }, XmlHelper.TryGetQueueModelFromSerializedString(queue.Data1).Buttons);

            // Editing the branch's text offers the queue's buttons as its label.
            var offered = new List<string>();
            database.DialogActions.Enqueue(dialog =>
            {
                var list = Find<ListBox>(dialog);
                offered.AddRange(list.Items.Cast<string>());
                // The Reject picked in the list becomes the branch's text once the edit handler
                // returns.
                list.SelectedItem = "Reject";
            });
            typeof(Page).GetMethod("OnBeforeShapeTextEdit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, new object[] { branch });
            Assert.Equal(new[] { "Approve", "Reject" }, offered);
            Assert.Equal("Reject", branch.Text);

            Assert.True((bool)Call("SaveProcessMap"));
            ((Button)Field("btnClose")).PerformClick();
            Assert.False(MapButtonsEnabled);
            // Closing empties the page and disables the map buttons again.
            Assert.Equal(0, MapPage.Shapes.Cast<Shape>().Count());

            FrmMain.treeView1.SelectedNode = node;
            // Three dropped shapes and two connectors come back from the stored map, with the
            // branch under its old ID and label.
            Assert.Equal(5, MapPage.Shapes.Cast<Shape>().Count());
            Assert.Equal("Reject", MapPage.Shapes.ItemFromID[branch.ID].Text);
        }

        [Theory]
        [InlineData("Cancel", true, new[] { "Orders  - v1. OnLine" })]
        [InlineData("Save as a new version", true, new[] { "Orders  - v2", "Orders  - v1. OnLine" })]
        [InlineData("Replace the existing process", false, new[] { "Orders  - v1" })]
        public void SavingAnOnlineProcessFollowsTheChoiceMade(string choice, bool firstStaysOnline, string[] tree)
        {
            // Status 1 stores the process online, so saving it asks how to save.
            TreeNode node = AddProcess(status: 1);
            FrmMain.treeView1.SelectedNode = node;
            int firstId = FrmMain.current_processId;
            Shape queue = MapPage.Drop("Queue", 1, 1);
            SetQueueDbName(queue, "OrdersQ");
            // An event named like the queue's DbName, with one work item reference, gives the
            // queue a count to show.
            int eventId = database.Scalar("Insert into ATEventDefinition (ProcessID, EventName, EventTypeID) Values (@id, 'OrdersQ', 2); SELECT SCOPE_IDENTITY()", ("@id", firstId));
            database.Scalar("Insert into ATWorkItemReference (WorkItemId, EventId) Values (1, @eventId); SELECT 1", ("@eventId", eventId));
            // ShowWorkItemCounts appends the count to the queue's text, and the save must not
            // store that text in the map.
            Call("ShowWorkItemCounts");
            Assert.Equal("Queue\n\rWorkItems - 1", queue.Text);

            // The first dialog gets the choice; the second is answered Yes where it has such a
            // button, and is closed otherwise.
            database.DialogActions.Enqueue(Click(choice));
            database.DialogActions.Enqueue(Click("Yes"));
            // With Cancel the save returns false and stores nothing, so the blank map stays empty;
            // either other choice stores the map.
            Assert.Equal(choice != "Cancel", (bool)Call("SaveProcessMap"));

            // Cancel leaves v1 online; a new version adds v2 and opens it while v1 stays online;
            // Replace keeps v1 and takes it offline.
            Assert.Equal(tree, node.Parent.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(firstStaysOnline ? 1 : 0, database.Scalar("Select Status From ATProcessDefinition Where ProcessId = @id", ("@id", firstId)));
            int openId = FrmMain.current_processId;
            Assert.Equal(choice == "Save as a new version", openId != firstId);
            byte[] map = (byte[])PDRepository.LoadRecordSet("Select Map From ATProcessDefinition Where ProcessId = @id", new Dictionary<string, object> { { "@id", openId } }).Tables[0].Rows[0]["Map"];
            Assert.Equal(choice != "Cancel", map.Length > 0);
            // For Cancel the map is empty and this holds trivially; otherwise the stored map
            // carries no work item count.
            Assert.DoesNotContain("WorkItems", Encoding.UTF8.GetString(map));
        }

        [Fact]
        public void BuildWritesTheEventsPutsTheProcessOnlineAndLogsItsSteps()
        {
            TreeNode node = AddProcess();
            FrmMain.treeView1.SelectedNode = node;
            Page page = MapPage;
            Shape start = page.Drop("Start", 1, 7), queue = page.Drop("Queue", 3, 7), stop = page.Drop("Stop", 5, 7);
            page.Connect(start, queue);
            page.Connect(queue, stop);
            // The queue is given a DbName, which the build writes to ATQueue.
            SetQueueDbName(queue, "OrdersQ");

            ((Button)Field("btnBuild")).PerformClick();

            Assert.Equal("Orders  - v1. OnLine", node.Text);
            Assert.Equal(1, database.Scalar("Select Status From ATProcessDefinition Where ProcessId = @id", ("@id", FrmMain.current_processId)));
            // Three event rows are written for this three-shape map.
            Assert.Equal(3, database.Scalar("Select count(1) From ATEventDefinition Where ProcessId = @id", ("@id", FrmMain.current_processId)));
            Assert.Equal(1, database.Scalar("Select count(1) From ATQueue Where Queue = 'OrdersQ'"));
            // The log file is the one named in config.ini.
            Assert.Contains("Build of process successful.", File.ReadAllText(logFile));
        }

        [Fact]
        public void ExportedProcessImportsBackWithItsMapAndFields()
        {
            TreeNode node = AddProcess();
            FrmMain.treeView1.SelectedNode = node;
            MapPage.Drop("Start", 1, 1);
            // An ampersand in the initial value must come through the export and import unchanged.
            DataStore.Instance.CurrentProcessFields[0].InitialValue = "Smith & Sons";
            Call("SaveProcessMap");
            // Only one process exists, so the first row holds the map just saved.
            byte[] map = (byte[])PDRepository.LoadRecordSet("Select Map From ATProcessDefinition").Tables[0].Rows[0][0];
            ((Button)Field("btnClose")).PerformClick();

            string exportFolder = Path.Combine(database.Folder, "export");
            Assert.True((bool)Call("Export_Process", Path.Combine(exportFolder, "Sales"), node));
            // If no process is current after closing, id 1 is deleted, the only process stored
            // here.
            ProcessRepository.Delete_Process_Using_ProcessID(FrmMain.current_processId == 0 ? 1 : FrmMain.current_processId, true);
            Assert.Equal(0, database.Scalar("Select count(1) From ATProcessDefinition"));

            // The export root holds group folders, each listed with its process folders.
            FrmImport.importFolder = exportFolder;
            using (var import = new FrmImport(ProcessImportLevel.ProcessGroup, null))
            {
                import.Show();
                // Each list entry is a CheckBox: the group row first, then its process folder.
                var rows = Find<ListBox>(import).Items.OfType<CheckBox>().ToList();
                Assert.Equal(new[] { "Sales", "Orders  - v1" }, rows.Select(r => r.Text));
                // Checking the group row imports the process folder under it.
                rows[0].Checked = true;
                Find<Button>(import, b => b.Text == "Import").PerformClick();
            }

            var imported = PDRepository.LoadRecordSet("Select ProcessId, ProcessVersion, Map From ATProcessDefinition Where ProcessName = 'Orders'").Tables[0].Rows[0];
            Assert.Equal(map, (byte[])imported["Map"]);
            ProcessField field = Assert.Single(ProcessFieldsRepository.GetProcessFieldsByProcessId(Convert.ToInt32(imported["ProcessId"])));
            Assert.Equal(("Amount", "Smith & Sons"), (field.Name, field.InitialValue));

            // A process folder named with one space before "- v" and without its map file: the
            // stored process is found and offered for replacing, and the failed import keeps it.
            string groupFolder = Path.Combine(exportFolder, "Sales");
            // Renaming with a single space before "- v" and deleting the map file leaves a folder
            // whose name differs from the stored process's and which holds no map.
            Directory.Move(Path.Combine(groupFolder, "Orders  - v1"), Path.Combine(groupFolder, "Orders - v1"));
            File.Delete(Path.Combine(groupFolder, "Orders - v1", "Orders  - v1.vsdx"));
            var shown = new List<string>();
            // The first dialog is recorded and answered Yes; the second is only recorded.
            database.DialogActions.Enqueue(dialog => { shown.Add(dialog.Text); Click("Yes")(dialog); });
            database.DialogActions.Enqueue(dialog => shown.Add(dialog.Text));
            FrmImport.importFolder = groupFolder;
            using (var import = new FrmImport(ProcessImportLevel.Process, "Sales"))
            {
                import.Show();
                Find<ListBox>(import).Items.OfType<CheckBox>().Single(r => r.Text == "Orders - v1").Checked = true;
                Find<Button>(import, b => b.Text == "Import").PerformClick();
            }

            Assert.Equal("Replace Process?", shown.First());
            var maps = PDRepository.LoadRecordSet("Select Map From ATProcessDefinition").Tables[0].Rows;
            Assert.Equal(1, maps.Count);
            // The failed import leaves the one stored process and its map as they were.
            Assert.Equal(map, (byte[])maps[0]["Map"]);
        }
    }
}
