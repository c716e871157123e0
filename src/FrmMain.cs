/*
 * Runs the designer's main window. At construction it reads config.ini, builds and tests a SQL
 * Server connection string, and fills the tree with process groups and their versioned processes.
 * Picking a process writes its stored map bytes to a temp .vsdx, opens it in the Visio drawing
 * control and hooks page and window events. The static current_* fields and the shared DataStore
 * record which process is open, and most tree actions refuse while one is open. Save writes the
 * drawing back as bytes, along with field and code rows, and Validate walks page 1's shapes
 * checking connections and name uniqueness. Build chains Save, Validate and then one transaction,
 * carried by SQLGlobalCommand through every Write helper, that turns shapes and connectors into
 * event rows and marks the process online.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Interop.Visio;
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;
using PD2015.Models.ImportModel;
using PD2015.Repository;
using Application = System.Windows.Forms.Application;
using Visio = Microsoft.Office.Interop.Visio;

namespace PD2015
{
    public partial class FrmMain : Form
    {
        #region Variables
        /// <summary>
        /// Built by CheckDB from the config values. The static helpers below, such as
        /// GetRecordValue, ExecuteSql and ExportFolderFields, each open their own connection with
        /// it, so their statements are never part of the build transaction.
        /// </summary>
        public static string db_DataConnStr = "";
        /// <summary>
        /// Filled by LoadConfigIni from the SERVER, USER, PASSWORD and DATABASE lines. If any of
        /// them stays empty, CheckDB refuses to start.
        /// </summary>
        private string db_Server = "",
            db_Username = "",
            db_Password = "",
            db_Database = "";
        /// <summary>
        /// Path taken from the LOGFILE line. While it is empty, WriteToLog writes nothing.
        /// </summary>
        private static string logfile = "";
        /// <summary>
        /// Shared instance holding the open process's id, name, fields and page, plus the
        /// right-clicked shape. This form updates it as maps open and close and before FormTask is
        /// shown.
        /// </summary>
        private DataStore dataStore = DataStore.Instance;

        /// <summary>
        /// Created once and reused for every save. The user's pick comes back through the static
        /// FrmSave.returnSaveChoice, not through the result of ShowDialog.
        /// </summary>
        public static FrmSave SaveForm = new FrmSave();
        /// <summary>
        /// Reused for connector labels and for the tree's right-click menus. Its inputs and the
        /// chosen option travel through its static fields.
        /// </summary>
        FrmDecisionChoice DecisionChoiceForm = new FrmDecisionChoice();
        /// <summary>
        /// Reused for adding and renaming groups and processes. Callers reset the static
        /// FrmNewProcess.addProcess to empty before each show, so an empty value afterwards means
        /// no name came back.
        /// </summary>
        FrmNewProcess NewProcessForm = new FrmNewProcess();

        /// <summary>
        /// Window and page of the open drawing, both set by OpenMap.
        /// </summary>
        private Window _visioWindow;
        private Visio.Page _visioPage;
        /// <summary>
        /// The exact delegate instances attached in OpenMap are kept here so that
        /// CloseCurrentProcessMap can detach those same instances.
        /// </summary>
        private EPage_ShapeAddedEventHandler _shapeAddedEventHandler;
        private Window clickedWindow;
        private EWindow_MouseUpEventHandler showClickedShapesOnMouseUp_EventHandler;
        /// <summary>
        /// Empty while no process is open. LoadMap, Create_New_Process, Import_Process_Files and
        /// the tree handlers test it to refuse opening a second process.
        /// </summary>
        public static string current_process = "";
        /// <summary>
        /// Id of the open process row; 0 when none is open.
        /// </summary>
        public static int current_processId = 0;
        /// <summary>
        /// Tree node of the open process. It is used to put the selection back when the user clicks
        /// another node while a process is open.
        /// </summary>
        public static TreeNode current_node = null;
        /// <summary>
        /// Version number as text, parsed from the node, for example "3".
        /// </summary>
        private string current_version = "";
        /// <summary>
        /// "1" for an online process and "0" otherwise, as read from the Status column. Save, Build
        /// and ShowWorkItemCounts branch on it.
        /// </summary>
        private string current_status = "";
        /// <summary>
        /// Names seen so far in one Validate_Map run, one list per task type. Validate_Map replaces
        /// them at the start of each run and ValidateShape adds to them, so a name repeated within
        /// the map is reported.
        /// </summary>
        private List<string> queListCounterList;
        private List<string> inboxListCounterList;
        private List<string> decisionCounterList;
        private List<string> codeCounterList;
        private List<string> timerCounterList;
        private List<string> ruleCounterList;
        private List<string> setDataCounterList;
        /// <summary>
        /// Live only during btnBuild_Click. Every Build helper runs its SQL through this one
        /// command, so all the inserts share the transaction and roll back together. Helpers clear
        /// its Parameters between statements because the command object is reused.
        /// </summary>
        private SqlCommand SQLGlobalCommand;
        private SqlTransaction SQLTransaction;
        /// <summary>
        /// Event id of the shape a connector leads to. UpWriteAndSetNextEventId sets it and the
        /// UpWriteTask call that follows it in BuildMapWriteDBs reads it, so the two calls must
        /// stay in that order.
        /// </summary>
        int nextEventID;
        /// <summary>
        /// Template for the tracking data given to newly added shapes. shapeAddedToPageEventHandler
        /// replaces "Default Tracking" with the shape's base name, for example "Queue Tracking".
        /// </summary>
        private string defaultTracking = "<Tracking><Enable>1</Enable><Description>Default Tracking</Description><Message></Message></Tracking>";
        #endregion

        #region MyApp
        /// <summary>
        /// All startup work runs from here, and MyApp can end the process before the form is ever
        /// shown.
        /// </summary>
        public FrmMain()
        {
            InitializeComponent();
            MyApp();
        }

        /// <summary>
        /// Startup runs in a fixed order, config file, database check, tree load, because each step
        /// needs the one before it. Any failure ends the process with exit code 1 after a message.
        /// </summary>
        public void MyApp()
        {
            // config.ini must sit in the folder of the executable.
            string gsINIFile = Application.StartupPath + "\\config.ini";
            if (!File.Exists(gsINIFile))
            {
                MessageBox.Show($"Cannot find config.ini file: {gsINIFile}");
                Environment.Exit(1);
            }

            this.Text = $"Process Designer  v{Application.ProductVersion}";

            // LoadConfigIni fills the database fields that CheckDB then turns into db_DataConnStr.
            LoadConfigIni(gsINIFile);

            if (!CheckDB())
            {
                Environment.Exit(1);
            }

            if (LoadTreeView() == false)
            {
                Environment.Exit(1);
            }
            // No process is open at startup, so every map-dependent button starts disabled.
            // Opening a map (OpenMap) re-enables them.
            btnBuild.Enabled = false;
            btnClose.Enabled = false;
            btnSave.Enabled = false;
            btnValidate.Enabled = false;
            btnGrid.Enabled = false;
            btnZoomMinus.Enabled = false;
            btnZoomPlus.Enabled = false;
        }

        /// <summary>
        /// Unloads the drawing and returns the form to its no-process state. DataStore is reset to
        /// id 0, no name and no fields. The Visio event handlers stored by OpenMap are detached, so
        /// the next OpenMap starts with only its own. The current_* fields are cleared, which lets
        /// another process be opened.
        /// </summary>
        private void CloseCurrentProcessMap()
        {
            // An empty Src unloads the document shown in the control.
            axDrawingControl1.Src = "";
            dataStore.SetCurrentProcessId(0);
            dataStore.SetCurrentProcessName(String.Empty);
            dataStore.SetCurrentProcessFields(new List<ProcessField>());
            if (clickedWindow != null)
            {
                clickedWindow.MouseUp -= showClickedShapesOnMouseUp_EventHandler;
            }
            if (_visioPage != null)
            {
                _visioPage.ShapeAdded -= _shapeAddedEventHandler;
                _visioPage.BeforeShapeTextEdit -= shapeBeforeShapeTextEditEventHandler;
            }

            // The handler is detached while the selection is cleared, so this change does not run
            // treeView1_AfterSelect and try to open a map.
            treeView1.AfterSelect -= new TreeViewEventHandler(treeView1_AfterSelect);
            treeView1.SelectedNode = null;
            treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);

            // panelMap has the same location and size as the drawing control, so showing it hides
            // the empty control.
            panelMap.Visible = true;

            current_process = "";
            current_processId = 0;
            current_version = "";
            current_status = "";
            current_node = null;
            btnBuild.Enabled = false;
            btnClose.Enabled = false;
            btnSave.Enabled = false;
            btnValidate.Enabled = false;
            btnGrid.Enabled = false;
            btnZoomMinus.Enabled = false;
            btnZoomPlus.Enabled = false;
        }
        #endregion

        #region Save
        /// <summary>
        /// The result only matters when Build calls SaveProcessMap, so it is ignored here.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveProcessMap();
        }

        /// <summary>
        /// Stores the open drawing in ATProcessDefinition.Map and rewrites its field and code rows.
        /// An offline process saves straight away. An online one first asks whether to cancel, save
        /// as a new version or replace the existing process. Returns false when nothing was stored,
        /// which makes Build stop. Answering No to the replace prompt returns true without storing
        /// anything.
        /// </summary>
        private bool SaveProcessMap()
        {
            try
            {
                // With no visible drawing control there is nothing to store.
                if (!axDrawingControl1.Visible)
                {
                    return false;
                }
                // Reset first so that a dialog closed without a pick reads as "" and is handled
                // like Cancel.
                FrmSave.returnSaveChoice = "";
                string sqlText = "";
                if (current_status == "1")// Process is online
                {
                    SaveForm.Text = $"Save Online Process   {current_process} - v{current_version}";
                    SaveForm.ShowDialog();

                    // Cancel and an empty choice both leave the map and the database untouched.
                    if (FrmSave.returnSaveChoice == "Cancel" || FrmSave.returnSaveChoice == "")
                    {
                        treeView1.Focus();
                        return false;
                    }

                    else if (FrmSave.returnSaveChoice == "Save as a new version")
                    {
                        // The work-item count suffixes are removed first, so the copy stores the
                        // plain task names. The return skips the database save of this map,
                        // because the copy already stored it.
                        RemoveTaskCounts();
                        Create_Copy_For_New_Process(treeView1.SelectedNode);
                        return true; // No need to save shapes again since we saved the copy process.
                    }

                    else if (FrmSave.returnSaveChoice == "Replace the existing process")
                    {
                        // The work items of this process are counted only to tell the user how
                        // many the replace will delete.
                        sqlText =
                            $"SELECT WorkItemID from ATWorkItem where ProcessID = '{current_processId}'";
                        DataSet workItemSet = PDRepository.LoadRecordSet(sqlText);
                        if (MessageBox.Show($"There are {workItemSet.Tables[0].Rows.Count} workItems that will be deleted.\n\rAre you sure you want to delete the process?", "Delete Process?", MessageBoxButtons.YesNo) !=
                            DialogResult.Yes)
                        {
                            return true;
                        }

                        else if (ProcessRepository.Delete_Process_Using_ProcessID(current_processId, false))
                        {
                            // After a successful deletion the node keeps the "Name  - vN" format
                            // that LoadTreeView uses, without ". OnLine". The process becomes
                            // offline in memory and the work-item counts are stripped from shape
                            // texts. Control then falls through to the map save below.
                            treeView1.SelectedNode.Text = $"{current_process}  - v{current_version}";
                            current_status = "0";
                            RemoveTaskCounts();
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                // save map
                Visio.Document visDrawing = axDrawingControl1.Document;
                // The control's document is written to one fixed temp file and read back as bytes,
                // so each save overwrites that file.
                String tempFile = $"{Application.StartupPath}\\VisioFiles\\Visio Temp Maps\\Drawing.vsdx";
                visDrawing.SaveAs(tempFile);

                // The whole temp file is read into one byte array for the Map column.
                FileStream fs = new FileStream(tempFile, FileMode.OpenOrCreate, FileAccess.Read);
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, Convert.ToInt32(fs.Length));
                fs.Close();

                // Only the Map column of this process row changes here. The bytes go in as a
                // binary parameter.
                string myConString = $"Update ATProcessDefinition Set Map = @imageBytes Where ProcessId = {current_processId}";
                using SqlConnection myConnection = new SqlConnection();
                myConnection.ConnectionString = db_DataConnStr;
                myConnection.Open();
                SqlCommand myCommand2 = new SqlCommand(myConString, myConnection);
                SqlParameter p = myCommand2.CreateParameter();
                p.ParameterName = "imageBytes";
                p.DbType = DbType.Binary;
                p.Value = data;

                myCommand2.Parameters.Add(p);
                myCommand2.ExecuteNonQuery();
                myConnection.Close();

                // An offline process never shows the dialog, so its choice stays "" and the
                // default branch runs: existing field and code rows are deleted and then written
                // again from the current state. The replace choice writes them without those
                // deletes.
                switch (FrmSave.returnSaveChoice)
                {
                    case "Save as a new version":
                        break;
                    case "Replace the existing process":
                        SaveFields();
                        SaveCodeTasks();
                        break;
                    default:
                        // must delete and replace
                        ExecuteSql($"Delete ATFieldDefinition WHERE ProcessId = {current_processId}");
                        SaveFields();
                        ExecuteSql($"Delete ATCode WHERE ProcessId = {current_processId}");
                        SaveCodeTasks();
                        break;
                }
                // Focus goes back to the tree, and Validate is offered once the map is stored.
                treeView1.Focus();
                btnValidate.Visible = true;
                MessageBox.Show("Process map saved.");
                btnValidate.Enabled = true;
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in SaveProcessMap: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// processId 0 means the open process. Create_Copy_For_New_Process passes the copy's id, so
        /// the same in-memory fields are stored under the new row. Failures are shown and returned
        /// as false instead of being thrown.
        /// </summary>
        private bool SaveFields(int processId = 0)
        {
            processId = processId == 0 ? current_processId : processId;
            try
            {
                ProcessFieldsRepository.SaveProcessFields(dataStore.CurrentProcessFields, processId);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in SaveFields: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Inserts one ATCode row for each shape whose name contains "Code", taken from that
        /// shape's Data1 XML. These rows carry EventId 1. BuildMap later deletes every ATCode row
        /// of the process, and WriteCodeData writes them again with the real event id. Each insert
        /// runs on its own connection through ExecuteSql, which reports its own failures.
        /// </summary>
        private bool SaveCodeTasks()
        {
            try
            {
                // Only page 1 of the drawing is read, as in the other shape walks of this form.
                foreach (Visio.Shape currentShape in axDrawingControl1.Document.Pages[1].Shapes)
                {
                    if (currentShape.Name.Contains("Code"))
                    {
                        // Data1 holds the code task's XML. Its name, path and arguments become
                        // parameters, while the process id is written into the SQL text.
                        CodeModel codeModel = XmlHelper.GetCodeModelFromXml(currentShape.Data1);

                        var myConString =
                            $"Insert into ATCode (EventId, ProcessId, CodeName, CodePath, CodeArgs) Values ( 1, '{current_processId}', @codeName, @codePath, @codeArgs)"; // eventId
                        
                        Dictionary<string, object> parameters = new Dictionary<string, object>
                        {
                            {"@codeName", codeModel.CodeName},
                            {"@codePath", codeModel.CodePath},
                            {"@codeArgs", codeModel.CodeArgs}
                        };
                        ExecuteSql(myConString, parameters);
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in SaveCodeTasks: {ex.Message}");

                return false;
            }
        }
        #endregion

        #region Validate
        /// <summary>
        /// The result is ignored here; Build calls Validate_Map itself.
        /// </summary>
        private void btnValidate_Click(object sender, EventArgs e)
        {
            Validate_Map();
        }

        /// <summary>
        /// Validates in stages: reset the per-type name lists, reject a map whose shapes all lack
        /// text, check that task names are unique across the page, then validate each shape and
        /// count Start and Stop. The text and uniqueness checks return false at the first problem.
        /// The last stage keeps counting, reports each error on its own and ends with a summary.
        /// Returns true only when no error was found.
        /// </summary>
        private bool Validate_Map()
        {
            int errorCount = 0;

            // New lists each run, so names from an earlier run are not taken as duplicates.
            queListCounterList = new List<string>();
            inboxListCounterList = new List<string>();
            decisionCounterList = new List<string>();
            codeCounterList = new List<string>();
            timerCounterList = new List<string>();
            ruleCounterList = new List<string>();
            setDataCounterList = new List<string>();


            try
            {
                if (!axDrawingControl1.Visible)
                {
                    return false;
                }

                // Every check in this method reads page 1 only.
                var pageShapes = axDrawingControl1.Document.Pages[1].Shapes;
                int startCount = 0;
                bool stopExist = false;

                // Stays true only if every shape on the page has empty text. Such a map is treated
                // as broken and validation stops.
                var emptyTaskNames = true;
                foreach (Shape s in pageShapes)
                {
                    if (s.Text != "")
                    {
                        emptyTaskNames = false; //only link tasks are empty
                    }
                }

                if (emptyTaskNames)
                {
                    MessageBox.Show("An error occured with the map.\r\nTasks do not have a map names. The program needs to be restarted.");
                    return false;
                }

                // Every shape except links contributes one name: a Queue shape gives its queue
                // DbName, a User shape its InboxName, and any other shape its trimmed text.
                // Example: two Queue shapes labelled "Intake" and "Review" that both have DbName
                // "Q1" are reported as duplicates.
                var namesSet = new HashSet<string>();

                foreach (Shape s in pageShapes)
                {
                    if (!s.Name.Contains("Link"))
                    {
                        string name2Use = s.Text.Trim();

                        if (s.Name.Contains("Queue"))
                        {
                            Queue queueModel = XmlHelper.TryGetQueueModelFromSerializedString(s.Data1);
                            // A Queue whose model cannot be read, or whose DbName is blank, stops
                            // validation at once.
                            if (string.IsNullOrWhiteSpace(queueModel?.DbName))
                            {
                                MessageBox.Show($"Queue for: '{name2Use}' has an empty db name.");
                                return false;
                            }

                            name2Use = queueModel.DbName;
                        }

                        if (s.Name.Contains("User"))
                        {
                            InboxModel inboxModel = XmlHelper.TryGetInboxModelFromSerializedString(s.Data1);
                            if (string.IsNullOrWhiteSpace(inboxModel?.InboxName))
                            {
                                MessageBox.Show($"Queue for: '{name2Use}' has an empty db name.");
                                return false;
                            }

                            name2Use = inboxModel.InboxName;
                        }

                        if (!namesSet.Add(name2Use))
                        {
                            MessageBox.Show($"Duplicate shape text found: '{s.Name}' '{name2Use}'. Each event's names must be unique.");
                            return false;
                        }
                    }
                }

                // Each shape is logged. Links without text are skipped. Start shapes are counted
                // and any Stop is noted before ValidateShape applies the per-type rules.
                foreach (Shape currentShape in pageShapes)
                {
                    WriteToLog($" Connector type: {currentShape.Type}");
                    WriteToLog($" Shape name: {currentShape.Name}");
                    WriteToLog($" Shape text name: {currentShape.Text}");
                    // Links that carry a label are still passed on, so ValidateShape can check
                    // that both of their ends are glued.
                    if (currentShape.Name.Contains("Link") && currentShape.Text == "")
                        continue;
                    if (currentShape.Name.Contains("Start"))
                    {
                        startCount += 1;
                    }
                    if (currentShape.Name.Contains("Stop"))
                    {
                        stopExist = true;
                    }
                    ValidateShape(currentShape, ref errorCount);
                }

                // Exactly one Start and at least one Stop are required. Each breach adds one
                // error.
                if (startCount == 0)
                {
                    MessageBox.Show("There is no Start task with a Map Name.");
                    errorCount += 1;
                }

                if (startCount > 1)
                {
                    MessageBox.Show("Only one start task is allowed.");
                    errorCount += 1;
                }

                if (!stopExist)
                {
                    MessageBox.Show("There is no Stop task with a Map Name.");
                    errorCount += 1;
                }

                // The summary is always shown, so an error-free run ends with a count of 0.
                MessageBox.Show($"Done validating. {errorCount} errors found.");
                if (errorCount > 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in Validate_Map: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Checks one shape and adds one to errorCount for each problem, with a message for each. A
        /// link needs both ends glued. Other shapes are checked against the nodes connected into
        /// and out of them, then against type-specific rules chosen by substrings of the shape
        /// name, so one name can match several blocks. An unexpected exception counts as one more
        /// error instead of propagating.
        /// </summary>
        private void ValidateShape(Shape currentShape, ref int errorCount)
        {
            try
            {
                // Connects.Count is 2 only when both ends of the connector are glued to shapes.
                if (currentShape.Name.Contains("Link"))
                {
                    if (currentShape.Connects.Count != 2)
                    {
                        MessageBox.Show($"The connection {currentShape.Text} must have a incoming and outgoing task.");
                        errorCount += 1;
                    }

                    return;
                }

                // Ids of the shapes reached through incoming and outgoing connectors. The rules
                // below use them: Start has no incoming, everything else at least one; Stop has no
                // outgoing, everything else at least one; only Decision, Rule and Timer may lead
                // to more than one shape.
                int[] incoming = (int[])currentShape.ConnectedShapes(VisConnectedShapesFlags.visConnectedShapesIncomingNodes, "");
                int[] outgoing = (int[])currentShape.ConnectedShapes(VisConnectedShapesFlags.visConnectedShapesOutgoingNodes, "");

                if (currentShape.Name.Contains("Start") && incoming.Length >= 1)
                {
                    MessageBox.Show("Cannot connect to Start.");
                    errorCount += 1;
                }
                if (!currentShape.Name.Contains("Start") && incoming.Length == 0)
                {
                    MessageBox.Show($"{currentShape.Name} must have an incoming connection.");
                    errorCount += 1;
                }
                if (currentShape.Name.Contains("Stop") && outgoing.Length != 0)
                {
                    MessageBox.Show("Stop cannot connect to a task.");
                    errorCount += 1;
                }
                if (!currentShape.Name.Contains("Stop") && outgoing.Length == 0)
                {
                    MessageBox.Show($"{currentShape.Text} must connect to a task.");
                    errorCount += 1;
                }
                if (!currentShape.Name.Contains("Decision") && !currentShape.Name.Contains("Rule") && !currentShape.Name.Contains("Timer") && outgoing.Length > 1)
                {
                    MessageBox.Show($"{currentShape.Text} must connect only to one task.");
                    errorCount += 1;
                }
                // A queue name must not already have an ATQueue row for this process, nor repeat
                // within this run. GetRecordValue returns "" on failure, which is not "0", so a
                // failed lookup is also reported as a used name.
                if (currentShape.Name.Contains("Queue"))
                {
                    Queue queue = XmlHelper.TryGetQueueModelFromSerializedString(currentShape.Data1);
                    if (queue == null)
                    {
                        MessageBox.Show($"{currentShape.Text} must have a configured queue.");
                        errorCount += 1;
                    }

                    if (queue.DbName.Trim() == "")
                    {
                        MessageBox.Show($"{currentShape.Text} must have a Queue database name.");
                        errorCount += 1;
                    }

                    string chkQueue =
                        "Select count(1) as recCnt from ATQueue Where Queue = @queueName AND ProcessID = @processId";
                    Dictionary<string, string> param = new Dictionary<string, string>
                    {
                        {"@queueName", queue.DbName},
                        {"@processId", current_processId.ToString()}
                    };
                    if (GetRecordValue(chkQueue, "recCnt", param) != "0" ||
                        queListCounterList.Contains(queue.DbName))
                    {
                        MessageBox.Show($"{currentShape.Text} has the queue name of {queue.DbName} that is already used.");
                        errorCount += 1;
                    }

                    queListCounterList.Add(queue.DbName);
                }
                // Same rules as the Queue block, applied to the inbox name of a User shape.
                if (currentShape.Name.Contains("User"))
                {
                    InboxModel inbox = XmlHelper.TryGetInboxModelFromSerializedString(currentShape.Data1);
                    if (inbox == null)
                    {
                        MessageBox.Show($"{currentShape.Text} must have a configured inbox.");
                        errorCount += 1;
                    }
                    if (inbox?.InboxName?.Trim() == "")
                    {
                        MessageBox.Show($"{currentShape.Text} must have a Inbox database name.");
                        errorCount += 1;
                    }

                    Dictionary<string, string> param = new Dictionary<string, string>
                    {
                        {"@inboxName", inbox?.InboxName},
                        {"@processId", current_processId.ToString() }
                    };

                    string usrQueue = "Select count(1) as recCnt from ATQueue Where Queue = @inboxName AND ProcessID = @processId";
                    if (GetRecordValue(usrQueue, "recCnt", param) != "0" ||
                        inboxListCounterList.Contains(inbox.InboxName))
                    {
                        MessageBox.Show($"{currentShape.Text} has the inbox name of {inbox.InboxName} that is already used.");
                        errorCount += 1;
                    }

                    inboxListCounterList.Add(inbox?.InboxName);
                }
                // A decision needs a unique text. Each of its outgoing connectors needs a label
                // that is unique among its connectors and is one of the buttons of the shape that
                // feeds the decision. Example: fed by a User shape with buttons Approve and
                // Reject, connectors Approve and Reject pass, while a second Approve or a Maybe is
                // reported.
                if (currentShape.Name.Contains("Decision"))
                {
                    string myText = currentShape.Text;

                    if (string.IsNullOrEmpty(myText))
                    {
                        MessageBox.Show("Decision must have a text name.");
                        errorCount += 1;
                    }

                    if (decisionCounterList.Contains(myText))
                    {
                        MessageBox.Show($"{currentShape.Text} has the decision name of {myText} that is already used.");
                        errorCount += 1;
                    }

                    // The text is recorded even when it was empty or a duplicate, so later
                    // decisions are compared against it too.
                    decisionCounterList.Add(myText);

                    if (incoming.Length != 0 && outgoing.Length != 0)
                    {
                        var pageShapes = axDrawingControl1.Document.Pages[1].Shapes;

                        // Only the first incoming shape supplies the buttons.
                        Visio.Shape fromShape = pageShapes.ItemFromID[incoming[0]];
                        WriteToLog($"Incoming shape: {fromShape.Name}");

                        // Buttons are read first from generic XML in Data1. When that gives none,
                        // they come from the User or Queue model of the feeding shape.
                        List<string> buttonList = XmlHelper.GetButtonsFromXml(fromShape.Data1);
                        if (buttonList.Count == 0)
                        {
                            if (fromShape.Name.Contains("User"))
                            {
                                buttonList = XmlHelper.TryGetInboxModelFromSerializedString(fromShape.Data1).Buttons;
                            }
                            else if (fromShape.Name.Contains("Queue"))
                            {
                                buttonList = XmlHelper.TryGetQueueModelFromSerializedString(fromShape.Data1).Buttons;
                            }
                        }

                        // Labels accepted so far for this decision, joined with commas.
                        string connectorTextList = "";

                        foreach (int outItem in outgoing)
                        {
                            fromShape = pageShapes.ItemFromID[outItem];
                            WriteToLog($"Incoming shape: {fromShape.Name}");

                            // The connector whose text is checked is the 1D shape glued between
                            // the decision and this target; the first one found is used.
                            int[] connectorArray = (int[])currentShape.GluedShapes(VisGluedShapesFlags.visGluedShapesOutgoing1D, "", fromShape);
                            Visio.Shape connectedShape = pageShapes.ItemFromID[connectorArray[0]];

                            // Each failed check skips the remaining checks for that connector, so
                            // each connector is reported at most once.
                            if (connectedShape.Text.Trim() == "")
                            {
                                MessageBox.Show($"{connectedShape.Text} connector must have an assigned decision name between the {currentShape.Text} and {fromShape.Text} tasks.");
                                errorCount += 1;
                                continue;
                            }

                            if (connectorTextList.IndexOf(connectedShape.Text) > -1)
                            {
                                MessageBox.Show($"{connectedShape.Text} decision name cannot be used more than once between the {currentShape.Text} and {fromShape.Text} tasks.");
                                errorCount += 1;
                                continue;
                            }

                            if (buttonList.IndexOf(connectedShape.Text) == -1)
                            {
                                MessageBox.Show($"{connectedShape.Text} is not a valid decision name between the {currentShape.Text} and {fromShape.Text} tasks.");
                                errorCount += 1;
                                continue;
                            }

                            connectorTextList += $"{connectedShape.Text},";
                        }
                    }
                }

                // A timer needs a text that no other timer in this run uses.
                if (currentShape.Name.Contains("Timer"))
                {
                    string text = currentShape.Text;
                    TimerModel timer = XmlHelper.GetTimerModelFromXml(currentShape.Data1);

                    if (string.IsNullOrEmpty(text))
                    {
                        MessageBox.Show("Timer task must have a text name.");
                        errorCount += 1;
                    }

                    if (timerCounterList.Contains(text))
                    {
                        MessageBox.Show($"{currentShape.Text} has the timer name of {text} that is already used.");
                        errorCount += 1;
                    }

                    timerCounterList.Add(text);
                }
                // A rule needs a unique text and exactly two outgoing routes, labelled True and
                // False once each. With True plus True, the second is reported, and any other
                // label is reported as invalid.
                if (currentShape.Name.Contains("Rule"))
                {
                    string myText = currentShape.Text;

                    if (string.IsNullOrEmpty(myText))
                    {
                        MessageBox.Show("Rule task must have a text name.");
                        errorCount += 1;
                    }

                    if (ruleCounterList.Contains(myText))
                    {
                        MessageBox.Show($"{currentShape.Text} has the decision name of {myText} that is already used.");
                        errorCount += 1;
                    }

                    ruleCounterList.Add(myText);

                    if (outgoing.Length != 2)
                    {
                        MessageBox.Show($"{currentShape.Text} must have a True and False decision route.");
                        errorCount += 1;
                    }

                    // The connector labels are checked only when the rule has an incoming
                    // connection.
                    if (incoming.Length != 0)
                    {
                        var pageShapes = axDrawingControl1.Document.Pages[1].Shapes;

                        Visio.Shape fromShape = pageShapes.ItemFromID[incoming[0]];

                        string connectorTextList = "";

                        foreach (int outItem in outgoing)
                        {
                            fromShape = pageShapes.ItemFromID[outItem];
                            WriteToLog($"Incoming shape: {fromShape.Name}");

                            int[] connectorArray = (int[])currentShape.GluedShapes(VisGluedShapesFlags.visGluedShapesOutgoing1D, "", fromShape);
                            Visio.Shape connectedShape = pageShapes.ItemFromID[connectorArray[0]];

                            WriteToLog($"Connector: {connectedShape.Name}");

                            // The if-else chain reports at most one problem per connector.
                            if (connectedShape.Text.Trim() == "")
                            {
                                MessageBox.Show($"{connectedShape.Text} connector must have an assigned rule name between the {currentShape.Text} and {fromShape.Text} tasks.");
                                errorCount += 1;
                            }
                            else if (connectorTextList.IndexOf(connectedShape.Text) > -1)
                            {
                                MessageBox.Show($"{connectedShape.Text} rule name cannot be used more than once between the {currentShape.Text} and {fromShape.Text} tasks.");
                                errorCount += 1;
                            }
                            else if (connectedShape.Text == "True" || connectedShape.Text == "False")
                            {
                                connectorTextList += $"{connectedShape.Text},";
                            }
                            else
                            {
                                MessageBox.Show($"{connectedShape.Text} is not a valid decision name between the {currentShape.Text} and {fromShape.Text} tasks.");
                                errorCount += 1;
                            }
                        }
                    }
                }

                // Set Data shapes need a unique, non-empty text.
                if (currentShape.Name.Contains("Set Data"))
                {
                    string text = currentShape.Text;

                    if (string.IsNullOrEmpty(text))
                    {
                        MessageBox.Show("SetData task must have a text name.");
                        errorCount += 1;
                    }
                    if (setDataCounterList.Contains(text))
                    {
                        MessageBox.Show($"{currentShape.Text} has the decision name of {text} that is already used.");
                        errorCount += 1;
                    }
                    setDataCounterList.Add(text);
                }

                // A code task needs a name and a path, the path must exist on this machine, and
                // the name must be unused. Save writes one ATCode row per Code shape before Build
                // validates, so one stored row with the name is expected and only a count above
                // one is reported.
                if (currentShape.Name.Contains("Code"))
                {
                    CodeModel codeModel = XmlHelper.GetCodeModelFromXml(currentShape.Data1);

                    if (string.IsNullOrEmpty(codeModel.CodeName) || string.IsNullOrEmpty(codeModel.CodePath))
                    {
                        MessageBox.Show($"{currentShape.Text} must have a code name and a code path.");
                        errorCount += 1;
                    }
                    if (!File.Exists(codeModel.CodePath))
                    {
                        MessageBox.Show($"{currentShape.Text} code path {codeModel.CodePath} does not exist.");
                        errorCount += 1;
                    }
                    if (Convert.ToInt32(GetRecordValue($"Select count(1) as recCnt from ATCode Where codeName = @codeName AND ProcessID = {current_processId}", "recCnt",
                            new Dictionary<string, string>
                            {
                                {"@codeName", codeModel.CodeName ?? ""}
                            })) > 1 ||
                        codeCounterList.Contains(codeModel.CodeName))
                    {
                        MessageBox.Show($"{currentShape.Text} has the code name of {codeModel.CodeName} that is already used.");
                        errorCount += 1;
                    }

                    codeCounterList.Add(codeModel.CodeName);
                }

                // A mail task needs a text, plus recipients and a message that pass
                // HasValidMailData. Every ATConnection row of Type 1 must have a connection
                // string, user name, password and default sender, and each empty column of each
                // row is one error. When no such row exists, no connection error is raised.
                if (currentShape.Name.Contains("Mail"))
                {
                    if (string.IsNullOrEmpty(currentShape.Text))
                    {
                        MessageBox.Show("Mail task must have a text name.");
                        errorCount += 1;
                    }

                    MailModel model = XmlHelper.TryGetMailModelFromSerializedString(currentShape.Data1);

                    if (!HasValidMailData(model))
                    {
                        MessageBox.Show($"{currentShape.Text} must have a valid data.");
                        errorCount += 1;
                    }

                    string sqlText = "SELECT ConnectionString, UserName, Password, DefaultFrom from ATConnection WHERE type = 1";
                    DataSet rstmail = PDRepository.LoadRecordSet(sqlText);
                    foreach (DataRow row in rstmail.Tables[0].Rows)
                    {
                        if (string.IsNullOrEmpty(row[0].ToString()))
                        {
                            MessageBox.Show($"{currentShape.Text} must have a Mail Connection configured with iAdmin.");
                            errorCount += 1;
                        }

                        if (string.IsNullOrEmpty(row[1].ToString()))
                        {
                            MessageBox.Show($"{currentShape.Text} must have a User Name configured with iAdmin.");
                            errorCount += 1;
                        }

                        if (string.IsNullOrEmpty(row[2].ToString()))
                        {
                            MessageBox.Show($"{currentShape.Text} must have a Password configured with iAdmin.");
                            errorCount += 1;
                        }

                        if (string.IsNullOrEmpty(row[3].ToString()))
                        {
                            MessageBox.Show($"{currentShape.Text} must have a DefaultFrom configured with iAdmin.");
                            errorCount += 1;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                errorCount += 1;
                MessageBox.Show($"An unexpected error occurred in ValidateShape: {ex.Message}");
            }
        }

        /// <summary>
        /// A Mail task needs at least one recipient, each one an address, and a message. The Mail
        /// tab of the task dialog applies the same rule.
        /// </summary>
        internal static bool HasValidMailData(MailModel model)
        {
            var emailPattern = "^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\\.[a-zA-Z]{2,}$";
            // A null or empty recipient array fails, as does any blank or non-matching entry;
            // every recipient must pass.
            bool hasValidRecipients = model.Recipients != null && model.Recipients.Length > 0 && model.Recipients.All(r => !string.IsNullOrWhiteSpace(r) && Regex.IsMatch(r, emailPattern));
            bool hasValidMessage = !string.IsNullOrWhiteSpace(model.Message);
            return hasValidRecipients && hasValidMessage;
        }

        /// <summary>
        /// For an online process, appends "\n\rWorkItems - N" to the text of each counted shape, so
        /// the map shows how many work items sit at each step. Offline processes return at once
        /// with nothing added. Queue, User and Stop shapes count the work item references whose
        /// event carries the shape's database name. Timer shapes are counted in one of two ways,
        /// depending on whether an 'Expired' event exists for them. SaveProcessMap strips these
        /// suffixes through RemoveTaskCounts before it stores an online process.
        /// </summary>
        private bool ShowWorkItemCounts()
        {
            try
            {
                if (current_status == "0")
                {
                    return true;
                }

                if (!axDrawingControl1.Visible)
                {
                    return false;
                }

                foreach (Visio.Shape currentShape in axDrawingControl1.Document.Pages[1].Shapes)
                {
                    if (currentShape.Text == "")
                        continue;   // skip connectors

                    // Name used to find the event rows: the queue DbName, the inbox name, or the
                    // plain text.
                    string currentShapeTextToUse;
                    if (currentShape.Name.Contains("Queue"))
                    {
                        currentShapeTextToUse = XmlHelper.TryGetQueueModelFromSerializedString(currentShape.Data1).DbName;
                    }
                    else if (currentShape.Name.Contains("User"))
                    {
                        currentShapeTextToUse = XmlHelper.TryGetInboxModelFromSerializedString(currentShape.Data1).InboxName;
                    }
                    else
                    {
                        currentShapeTextToUse = currentShape.Text;
                    }

                    if (currentShape.Name.Contains("Queue") ||
                        currentShape.Name.Contains("User") ||
                        currentShape.Name.Contains("Stop"))
                    {
                        // Example: a Queue with DbName "Intake" and three matching reference rows
                        // gets "\n\rWorkItems - 3" appended.
                        string queSQL = $"Select count(1) as recCnt from ATWorkItemReference wir " +
                            $"join ATEventDefinition ed on wir.eventId = ed.eventId " +
                            $"Where ed.ProcessId = '{current_processId}' And ed.EventName = @currentShapeTextToUse";

                        Dictionary<string, string> param = new Dictionary<string, string>
                        {
                            {"@currentShapeTextToUse", currentShapeTextToUse}
                        };

                        string work_stepCount = GetRecordValue(queSQL, "recCnt", param);
                        // The suffix stays part of the shape text until RemoveTaskCounts cuts it
                        // off.
                        currentShape.Text += $"\n\rWorkItems - {work_stepCount}";
                    }
                    if (currentShape.Name.Contains("Timer"))
                    {
                        string timerCnt = GetRecordValue($"Select count(1) as recCnt from ATEventDefinition Where ProcessId = '{current_processId}' And EventName = @currentShapeTextToUse And Action = 'Expired'",
                            "recCnt",
                            new Dictionary<string, string>
                            {
                                {"@currentShapeTextToUse", currentShapeTextToUse}
                            });

                        // When the timer has no 'Expired' event, the references with serverRequest
                        // 2 on its event are counted.
                        if (timerCnt == "0")
                        {
                            string work_stepCount = GetRecordValue($"Select count(1) as recCnt from ATWorkItemReference wir join ATEventDefinition ed on wir.eventId = ed.eventId\r\n" +
                                                                   $"                               Where wir.serverRequest = 2 And ed.ProcessId = N'{current_processId}' And ed.EventName = @currentShapeTextToUse",
                                "recCnt",
                                new Dictionary<string, string>
                                {
                                    {"@currentShapeTextToUse", currentShapeTextToUse}
                                });

                            currentShape.Text += $"\n\rWorkItems - {work_stepCount}";
                        }
                        else
                        {
                            // When an 'Expired' event exists, the count covers references sitting
                            // at the timer's next event while pending on its expired event, so
                            // those two ids are looked up first.
                            string nextEventId = GetRecordValue($"Select nextEventId\r\n" +
                                                                $"                                     from ATEventDefinition\r\n" +
                                                                $"                                     Where ProcessId = {current_processId} And EventName = @currentShapeTextToUse And Action <> 'Expired'",
                                "nextEventId",
                                new Dictionary<string, string>
                                {
                                    {"@currentShapeTextToUse", currentShapeTextToUse}
                                });

                            string timeoutEventId = GetRecordValue($"Select EventId\r\n" +
                                                                   $"                                    from ATEventDefinition\r\n" +
                                                                   $"                                    Where ProcessId = {current_processId} And EventName = @currentShapeTextToUse And Action = 'Expired'",
                                "EventId",
                                new Dictionary<string, string>
                                {
                                    {"@currentShapeTextToUse", currentShapeTextToUse}
                                });

                            string work_stepCount = GetRecordValue($"Select count(1) as recCnt\r\n" +
                                                                   $"                                    from ATWorkItemReference\r\n" +
                                                                   $"                                    Where eventId = @nextEventId And PendEventId = @timeoutEventId",
                                "recCnt",
                                new Dictionary<string, string>
                                {
                                    {"@nextEventId", nextEventId},
                                    {"@timeoutEventId", timeoutEventId}
                                });

                            currentShape.Text += $"\n\rWorkItems - {work_stepCount}";
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in ShowWorkItemCounts: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Undoes ShowWorkItemCounts on Queue, Stop, User and Timer shapes. Each text is cut just
        /// before the "\n\r" that precedes "WorkItems -". Example: in "Review\n\rWorkItems - 4" the
        /// marker is at index 8, so Substring(0, 6) leaves "Review". Texts without the marker are
        /// left as they are.
        /// </summary>
        private bool RemoveTaskCounts()
        {
            try
            {
                if (!axDrawingControl1.Visible)
                {
                    return false;
                }

                foreach (Visio.Shape currentShape in axDrawingControl1.Document.Pages[1].Shapes)
                {
                    if (currentShape.Text != "")
                    {
                        if (currentShape.Name.Contains("Queue") ||
                            currentShape.Name.Contains("Stop") ||
                            currentShape.Name.Contains("User") ||
                            currentShape.Name.Contains("Timer"))
                        {
                            if (currentShape.Text.Contains("WorkItems -"))
                            {
                                currentShape.Text = currentShape.Text.Substring(0, currentShape.Text.IndexOf(@"WorkItems -") - 2);
                            }
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in RemoveTaskCounts: {ex.Message}");
                return false;
            }
        }
        #endregion

        #region Build
        /// <summary>
        /// Builds the open offline process. It saves the map, validates it, then, inside one
        /// transaction, writes every task and connection, copies the process template and sets
        /// Status to 1. Online processes are refused, with advice to save a new version or replace
        /// the existing one. Save runs on its own connections before the transaction opens, so a
        /// build that fails later still leaves the saved map behind.
        /// </summary>
        private void btnBuild_Click(object sender, EventArgs e)
        {
            if (current_status == "1")
            {
                MessageBox.Show("Process is currently Online. \r\n \r\nA new version can be created to make changes that can be built to replace the original process.  Or the current version can be replaced with a revised version. \r\n \r\nTo make a copy or revise the current version press the 'Save' button for options.");
                return;
            }
            WriteToLog($"");
            WriteToLog("Starting build of process -------------------------");
            WriteToLog($" current_process: {current_process}");
            WriteToLog($" current_processId: {current_processId}");
            MessageBox.Show("Starting build of process.");
            // A failed save ends the build; the save has already shown why.
            if (!SaveProcessMap())
            {
                return;
            }
            WriteToLog($"");
            WriteToLog("Beginning validation of process map.");

            if (!Validate_Map())
            {
                MessageBox.Show("Build cannot execute with validation errors.");
                WriteToLog("Build cannot execute with validation errors.");
                return;
            }

            // One connection carries the whole build. SQLGlobalCommand and SQLTransaction are
            // bound to it, so every Write helper joins the same transaction.
            using (SqlConnection sqlCnn = new SqlConnection(db_DataConnStr))
            {
                try
                {
                    // Cleared first, so a failed Open leaves no earlier build's transaction to roll back.
                    SQLTransaction = null;
                    // A failed Open lands in the catch below with SQLTransaction still null.
                    sqlCnn.Open();
                    SQLGlobalCommand = sqlCnn.CreateCommand();
                    SQLTransaction = sqlCnn.BeginTransaction("BuildTransaction");
                    SQLGlobalCommand.Connection = sqlCnn;
                    SQLGlobalCommand.Transaction = SQLTransaction;

                    // BuildMap and its helpers report their own errors, so a false result only
                    // needs the rollback.
                    if (!BuildMap())
                    {
                        SQLTransaction.Rollback();
                        sqlCnn.Close();
                        sqlCnn.Dispose();
                        return;
                    }

                    // The object ids of the ATDocumentCabinet row with CabinetID 1 and of this
                    // process are read as text and turned into Guids for the template copy. A
                    // missing row throws, and the catch rolls back.
                    SQLGlobalCommand.CommandText = $"Select ObjectId from ATDocumentCabinet where CabinetID = 1";
                    string docCabinetId = SQLGlobalCommand.ExecuteScalar().ToString();
                    SQLGlobalCommand.CommandText = $"Select ObjectId from ATProcessDefinition where ProcessID = {current_processId}";
                    string processObjectId = SQLGlobalCommand.ExecuteScalar().ToString();

                    // The extension loads the shared command with the template insert, and the
                    // next line runs it inside the transaction.
                    SQLGlobalCommand.GetInsertProcessTemplateCommand(new Guid(processObjectId), new Guid(docCabinetId));// copy the template to the document cabinet
                    SQLGlobalCommand.ExecuteNonQuery();

                    // Update process display and for onLine
                    string sqlText = $"Update ATProcessDefinition set Status = 1 where ProcessId = {current_processId}";
                    // Status 1 is what LoadTreeView shows as ". OnLine" and what makes Save ask
                    // before changing the process.
                    SQLGlobalCommand.CommandText = sqlText;
                    SQLGlobalCommand.ExecuteNonQuery();

                    // Commit runs only after the template copy and the status change, so either
                    // all build rows appear or none do.
                    SQLTransaction.Commit();
                    // The process is marked online, in memory and in the tree, only once the build
                    // is committed.
                    current_status = "1";
                    // The tree text gains ". OnLine", just as LoadTreeView would show it after a
                    // restart.
                    treeView1.SelectedNode.Text = $"{current_process}  - v{current_version}. OnLine";
                    sqlCnn.Close();
                    sqlCnn.Dispose();
                    WriteToLog("Build of process successful.");

                    MessageBox.Show("Build of process successful.");
                    return;
                }
                catch (Exception ex)
                {
                    // Any exception, whether from the shared command or from the lookups above,
                    // ends here and undoes the whole transaction.
                    string message = $"Error. {ex.Message}";

                    SQLTransaction?.Rollback();
                    sqlCnn.Close();
                    sqlCnn.Dispose();
                    WriteToLog($"Error. {ex.Message}");
                    MessageBox.Show(message);
                    return;
                }
            }
        }

        /// <summary>
        /// Writes the event graph inside the build transaction. Existing ATCode rows of the process
        /// are deleted first, so the rows Save inserted with EventId 1 are replaced by the rows
        /// WriteCodeData writes. Every shape then goes through BuildMapTask in page order, and the
        /// first failure stops the walk and returns false.
        /// </summary>
        private bool BuildMap()
        {
            try
            {
                if (!axDrawingControl1.Visible)
                {
                    return false;
                }

                var pageShapes = axDrawingControl1.Document.Pages[1].Shapes;

                WriteToLog($"Beginning writing of tasks. ");

                string dltText = $"Delete ATCode WHERE processID = {current_processId}";
                SQLGlobalCommand.CommandText = dltText;
                SQLGlobalCommand.ExecuteNonQuery();

                // Create record for each task and update temp code for each task.
                foreach (Visio.Shape currentShape in pageShapes)
                {
                    // Page order decides which visit first creates a shape's event row; later
                    // visits update its NextEventID instead.
                    if (!BuildMapTask(currentShape)) { return false; }
                }
                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in BuildMap: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in BuildMap: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Turns one shape into database rows. Link shapes are skipped because their labels are
        /// read from the shapes they join. A Stop only gets its own event row, which points at
        /// event 0. Every other shape first gets one row per outgoing target through
        /// BuildMapWriteDBs, then its type-specific rows through ProcessComplexTask.
        /// ProcessComplexTask runs last because its helpers look up the event ids those rows
        /// create.
        /// </summary>
        private bool BuildMapTask(Visio.Shape currentShape)
        {
            try
            {
                if (currentShape.Name.Contains("Link"))
                {
                    return true;
                }

                WriteToLog("");
                WriteToLog($"CurrentTask: {currentShape.Name}");
                WriteToLog($"CurrentTask Shape text name: {currentShape.Text}");


                if (currentShape.Name.Contains("Stop"))
                {
                    // A Stop passes its untrimmed text and no action.
                    return UpWriteTask(currentShape.Text, "", currentShape.Name, currentShape);
                }
                else
                {
                    var pageShapes = axDrawingControl1.Document.Pages[1].Shapes;
                    // Each outgoing node gets one call, so a shape with two targets writes two
                    // edges.
                    int[] outgoing = (int[])currentShape.ConnectedShapes(VisConnectedShapesFlags.visConnectedShapesOutgoingNodes, "");

                    for (int i = 0; i < outgoing.Length; i++)
                    {
                        Visio.Shape connectedShape = pageShapes.ItemFromID[outgoing[i]];
                        WriteToLog($"ConnectedShape text name: {connectedShape.Text}");
                        if (!BuildMapWriteDBs(currentShape, connectedShape))
                        {
                            return false;
                        }
                    }
                }
                return ProcessComplexTask(currentShape);
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in BuildMapTask: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in BuildMapTask: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Picks at most one writer, by the first matching substring of the shape name in the order
        /// tested here, so a name containing two keywords gets only the first one's writer. Names
        /// matching none, such as Start or Decision, write nothing more here. The Queue and User
        /// writers look their event up by database name; the others use the trimmed text passed in
        /// as eventName.
        /// </summary>
        private bool ProcessComplexTask(Visio.Shape currentShape)
        {
            string eventName = currentShape.Text.Trim();

            if (currentShape.Name.Contains("Set Data"))
            {
                if (!WriteSetDataData(eventName, currentShape))
                {
                    return false;
                }
            }
            else if (currentShape.Name.Contains("Timer"))
            {
                if (!WriteTimerData(eventName, currentShape))
                {
                    return false;
                }
            }
            else if (currentShape.Name.Contains("Rule"))
            {
                if (!WriteRuleData(eventName, currentShape))
                {
                    return false;
                }
            }
            else if (currentShape.Name.Contains("Queue"))
            {
                if (!WriteQueueData(currentShape))
                {
                    return false;
                }
            }
            else if (currentShape.Name.Contains("User"))
            {
                if (!WriteUserData(currentShape))
                {
                    return false;
                }
            }
            else if (currentShape.Name.Contains("Code"))
            {
                if (!WriteCodeData(eventName, currentShape))
                {
                    return false;
                }
            }
            else if (currentShape.Name.Contains("Mail"))
            {
                if (!WriteMailData(eventName, currentShape))
                {
                    return false;
                }
            }
            else if (currentShape.Name.Contains("Export"))
            {
                if (!WriteExportData(eventName, currentShape))
                {
                    return false;
                }
            }
            else if (currentShape.Name.Contains("Convert"))
            {
                if (!WriteConvertData(eventName, currentShape))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes one edge of the graph. It makes sure the target shape has an event row and keeps
        /// its id in nextEventID, then writes or updates the current shape's row so that it points
        /// at the target. Both shapes are keyed by the same names Validate_Map checks: the queue
        /// DbName, the inbox name or the trimmed text. Only Decision, Rule and Timer rows carry an
        /// action, the label of the connector between the two shapes, so each labelled branch
        /// becomes a row of its own.
        /// </summary>
        private bool BuildMapWriteDBs(Visio.Shape currentShape, Visio.Shape connectedShape)
        {
            try
            {
                var pageShapes = axDrawingControl1.Document.Pages[1].Shapes;
                WriteToLog($"");
                WriteToLog($"currentShape: {currentShape.Name}");
                WriteToLog($"currentShape Shape text name: {currentShape.Text}");
                WriteToLog($"ConnectedShape: {connectedShape.Name}");
                WriteToLog($"Connected Shape text name: {connectedShape.Text}");

                string connectedTaskNameInDb;

                if (connectedShape.Name.Contains("Queue"))
                {
                    connectedTaskNameInDb = XmlHelper.TryGetQueueModelFromSerializedString(connectedShape.Data1).DbName;
                }
                else if (connectedShape.Name.Contains("User"))
                {
                    connectedTaskNameInDb = XmlHelper.TryGetInboxModelFromSerializedString(connectedShape.Data1).InboxName;
                }
                else
                {
                    connectedTaskNameInDb = connectedShape.Text.Trim();
                }

                string currentTaskNameInDb;
                if (currentShape.Name.Contains("Queue"))
                {
                    currentTaskNameInDb = XmlHelper.TryGetQueueModelFromSerializedString(currentShape.Data1).DbName;
                }
                else if (currentShape.Name.Contains("User"))
                {
                    currentTaskNameInDb = XmlHelper.TryGetInboxModelFromSerializedString(currentShape.Data1).InboxName;
                }
                else
                {
                    currentTaskNameInDb = currentShape.Text.Trim();
                }

                // Must run before UpWriteTask, which reads the nextEventID this call sets.
                if (!UpWriteAndSetNextEventId(connectedTaskNameInDb, connectedShape))
                {
                    return false;
                }

                string eventAction = "";
                // Example: a Decision "Approve?" with connector Yes to shape X and connector No to
                // shape Y yields two rows named "Approve?": action Yes pointing at X's event and
                // action No pointing at Y's.
                if (currentShape.Name.Contains("Decision") || currentShape.Name.Contains("Rule") || currentShape.Name.Contains("Timer"))
                {
                    int[] linkArray = (int[])currentShape.GluedShapes(VisGluedShapesFlags.visGluedShapesOutgoing1D, "", connectedShape);
                    Visio.Shape linkShape = pageShapes.ItemFromID[linkArray[0]];
                    WriteToLog($"Connector text: {linkShape.Text}");
                    eventAction = linkShape.Text;
                }
                else
                {
                    eventAction = "";
                }

                if (!UpWriteTask(currentTaskNameInDb, eventAction, currentShape.Name, currentShape))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in BuildMapWriteDBs: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in BuildMapWriteDBs: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Adds the ATTimer row for a timer's event, storing its time value and unit as text. A
        /// Data1 that yields no model writes nothing and still returns true. If the event cannot be
        /// found, the int cast of a null scalar throws and the method returns false.
        /// </summary>
        private bool WriteTimerData(string eventName, Visio.Shape currentShape)
        {
            try
            {
                // The shared command may still hold parameters from an earlier helper, so they are
                // cleared first.
                SQLGlobalCommand.Parameters.Clear();
                var timer = XmlHelper.GetTimerModelFromXml(currentShape.Data1);

                if (timer != null)
                {
                    string timerEventName = currentShape.Text.Trim();

                    // The extension loads the shared command with the event-id lookup that
                    // ExecuteScalar then runs.
                    SQLGlobalCommand.GetEventIdByEventNameAndProcessIdSqlCommand(eventName, current_processId);
                    int eventId = (int)SQLGlobalCommand.ExecuteScalar();

                    string myText = $"Insert into ATTimer (EventId, ProcessId, TimeValue, ValueType)\r\n" +
                                    $"                           Values ({eventId}, '{current_processId}', @timeValue, @timeUnit)";


                    WriteToLog(myText);
                    SQLGlobalCommand.Parameters.Clear();
                    SQLGlobalCommand.CommandText = myText;
                    SQLGlobalCommand.Parameters.AddWithValue("@timeValue", $"{timer.TimeValue}");
                    SQLGlobalCommand.Parameters.AddWithValue("@timeUnit", $"{timer.TimeUnit}");
                    SQLGlobalCommand.ExecuteNonQuery();
                    SQLGlobalCommand.Parameters.Clear();
                }

                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in WriteTimerData: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in WriteTimerData: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Adds the ATRule row for a rule's event: both operands with their types, plus the
        /// comparison. A rule event has one row per True or False branch, and ExecuteScalar takes
        /// the first row returned. When Data1 yields no model, nothing is written.
        /// </summary>
        private bool WriteRuleData(string eventName, Visio.Shape currentShape)
        {
            try
            {
                SQLGlobalCommand.Parameters.Clear();
                string ruleEventName = currentShape.Text.Trim();

                RuleModel rule = XmlHelper.GetRuleModelFromXml(currentShape.Data1);

                if (rule != null)
                {
                    string queText = @"Select EventID
                              from ATEventDefinition
                              where EventName = @eventName and processId = @processId";
                    SQLGlobalCommand.CommandText = queText;
                    SQLGlobalCommand.Parameters.AddWithValue("@eventName", eventName);
                    SQLGlobalCommand.Parameters.AddWithValue("@processId", current_processId);
                    int eventId = (int)SQLGlobalCommand.ExecuteScalar();
                    SQLGlobalCommand.Parameters.Clear();


                    string myTextWR =
                        @"Insert into ATRule (EventId, ProcessId, EventName, Type1, Value1, Compare, Type2, Value2)
                       Values (@eventId, @processId, @setRuleName, @ruleType1, @ruleValue1, @ruleCompare, @ruleType2, @ruleValue2)";
                    SQLGlobalCommand.CommandText = myTextWR;
                    SQLGlobalCommand.Parameters.AddWithValue("@eventId", eventId);
                    SQLGlobalCommand.Parameters.AddWithValue("@processId", current_processId);
                    SQLGlobalCommand.Parameters.AddWithValue("@setRuleName", ruleEventName);
                    SQLGlobalCommand.Parameters.AddWithValue("@ruleType1", rule.SetRuleType1);
                    SQLGlobalCommand.Parameters.AddWithValue("@ruleValue1", rule.SetRuleValue1);
                    SQLGlobalCommand.Parameters.AddWithValue("@ruleCompare", rule.Compare);
                    SQLGlobalCommand.Parameters.AddWithValue("@ruleType2", rule.SetRuleType2);
                    SQLGlobalCommand.Parameters.AddWithValue("@ruleValue2", rule.SetRuleValue2);

                    WriteToLog(myTextWR);
                    SQLGlobalCommand.ExecuteNonQuery();
                    SQLGlobalCommand.Parameters.Clear();

                }

                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in WriteRuleData: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in WriteRuleData: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Adds one ATSetData row per assignment in the shape's model. Each row names the target
        /// type and variable and the source type and value, all under the event id looked up once
        /// before the loop.
        /// </summary>
        private bool WriteSetDataData(string eventName, Visio.Shape currentShape)
        {
            try
            {
                SQLGlobalCommand.Parameters.Clear();
                SetDataModel setData = XmlHelper.GetSetDataModelFromXml(currentShape.Data1);

                if (setData != null)
                {
                    string setDataEventName = currentShape.Text.Trim();
                    string queText = @"Select EventID from ATEventDefinition where EventName = @eventName and processId = @processId";
                    SQLGlobalCommand.CommandText = queText;
                    SQLGlobalCommand.Parameters.AddWithValue("@eventName", eventName);
                    SQLGlobalCommand.Parameters.AddWithValue("@processId", current_processId);
                    int eventId = (int)SQLGlobalCommand.ExecuteScalar();
                    SQLGlobalCommand.Parameters.Clear();

                    foreach (var data in setData.Data)
                    {
                        var myTextWSD =
                            @"Insert into ATSetData (EventId, ProcessId, EventName, ToType, Variable, FromType, Value)
                            Values (@eventId, @processId, @setDataName, @toType, @variable, @fromType, @value)";

                        WriteToLog(myTextWSD);

                        SQLGlobalCommand.CommandText = myTextWSD;
                        SQLGlobalCommand.Parameters.AddWithValue("@eventId", eventId);
                        SQLGlobalCommand.Parameters.AddWithValue("@processId", current_processId);
                        SQLGlobalCommand.Parameters.AddWithValue("@setDataName", setDataEventName);
                        SQLGlobalCommand.Parameters.AddWithValue("@toType", data.ToType);
                        SQLGlobalCommand.Parameters.AddWithValue("@variable", data.ToTypeValue);
                        SQLGlobalCommand.Parameters.AddWithValue("@fromType", data.FromType);
                        SQLGlobalCommand.Parameters.AddWithValue("@value", data.FromTypeValue);
                        SQLGlobalCommand.ExecuteNonQuery();
                        SQLGlobalCommand.Parameters.Clear();
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in WriteSetDataData: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in WriteSetDataData: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Writes the ATQueue row for the queue's event, keyed by DbName, then one button row per
        /// button with its list position. Example: buttons Approve and Reject get positions 0 and
        /// 1, both linked to the new queue id.
        /// </summary>
        private bool WriteQueueData(Visio.Shape currentShape)
        {
            try
            {
                Queue queue= XmlHelper.TryGetQueueModelFromSerializedString(currentShape.Data1);

                // BuildMapWriteDBs named the queue's event by its DbName, so the lookup uses the
                // same name.
                SQLGlobalCommand.GetEventIdByEventNameAndProcessIdSqlCommand(queue.DbName, current_processId);
                int eventId = (int)SQLGlobalCommand.ExecuteScalar();

                SQLGlobalCommand.InsertQueueDataCommand(queue, eventId, current_processId);
                // The insert command returns the new queue id as its scalar.
                int queueId = Convert.ToInt32(SQLGlobalCommand.ExecuteScalar());

                for (int i = 0; i < queue.Buttons.Count; i++)
                {
                    SQLGlobalCommand.GetInsertButtonCommand(queue.Buttons[i], i, queueId, eventId);
                    SQLGlobalCommand.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in WriteQueueData: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in WriteQueueData: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Writes the inbox row, then the row binding the inbox to its event with the assignment
        /// type and value, then one button row per button. The order matters because the later rows
        /// need the inbox id.
        /// </summary>
        private bool WriteUserData(Visio.Shape currentShape)
        {
            try
            {
                InboxModel inbox = XmlHelper.TryGetInboxModelFromSerializedString(currentShape.Data1);

                // The event was named by the inbox name in BuildMapWriteDBs, so the lookup uses
                // that name.
                SQLGlobalCommand.GetEventIdByEventNameAndProcessIdSqlCommand(inbox.InboxName, current_processId);
                int eventId = (int)SQLGlobalCommand.ExecuteScalar();

                SQLGlobalCommand.InsertInboxDataCommand(inbox.InboxName, inbox.InboxAlias, eventId, current_processId);
                int inboxId = Convert.ToInt32(SQLGlobalCommand.ExecuteScalar());

                SQLGlobalCommand.InsertInboxEventDataCommand(inbox.AssignmentValue, eventId, inboxId, inbox.AssignmentType);
                SQLGlobalCommand.ExecuteNonQuery();

                for (int i = 0; i < inbox.Buttons.Count; i++)
                {
                    SQLGlobalCommand.GetInsertButtonCommand(inbox.Buttons[i], i, inboxId, eventId);
                    SQLGlobalCommand.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in WriteUserData: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in WriteUserData: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Inserts the ATCode row with the real event id, replacing the EventId 1 rows that
        /// BuildMap deleted.
        /// </summary>
        private bool WriteCodeData(string eventName, Visio.Shape currentShape)
        {
            try
            {
                SQLGlobalCommand.GetEventIdByEventNameAndProcessIdSqlCommand(eventName, current_processId);
                int eventId = (int)SQLGlobalCommand.ExecuteScalar();
                var codeModel = XmlHelper.GetCodeModelFromXml(currentShape.Data1);

                string codesql = @"Insert into ATCode (EventId, ProcessId, CodeName, CodePath, CodeArgs) Values (@eventId, @processId, @codeName, @codePath, @codeArgs)";

                WriteToLog(codesql);
                SQLGlobalCommand.CommandText = codesql;
                SQLGlobalCommand.Parameters.Clear();
                SQLGlobalCommand.Parameters.AddWithValue("@eventId", eventId);
                SQLGlobalCommand.Parameters.AddWithValue("@processId", current_processId);
                SQLGlobalCommand.Parameters.AddWithValue("@codeName", codeModel.CodeName);
                SQLGlobalCommand.Parameters.AddWithValue("@codePath", codeModel.CodePath);
                SQLGlobalCommand.Parameters.AddWithValue("@codeArgs", codeModel.CodeArgs);
                SQLGlobalCommand.ExecuteNonQuery();
                SQLGlobalCommand.Parameters.Clear();
                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in WriteCodeData: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in WriteCodeData: {ex.Message}");
                return false;
            }
        }
        
        /// <summary>
        /// Adds the mail row for the event. A ServerId of 0 takes the first ATConnection row of
        /// Type 0. If no such row exists, Convert.ToInt32 of the null scalar gives 0, so the id
        /// stays 0.
        /// </summary>
        private bool WriteMailData(string eventName, Visio.Shape currentShape)
        {
            try
            {
                SQLGlobalCommand.GetEventIdByEventNameAndProcessIdSqlCommand(eventName, current_processId);
                int eventId = (int)SQLGlobalCommand.ExecuteScalar();

                var mailModel = XmlHelper.TryGetMailModelFromSerializedString(currentShape.Data1);

                if (mailModel.ServerId == 0)//default
                {
                    string defaultServer = "SELECT TOP 1 [Id] FROM [ATConnection] where Type = 0";
                    SQLGlobalCommand.CommandText = defaultServer;
                    mailModel.ServerId = Convert.ToInt32(SQLGlobalCommand.ExecuteScalar());
                }

                SQLGlobalCommand.GetInsertMailDataCommand(eventId, current_processId, mailModel);
                SQLGlobalCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in WriteMailData: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in WriteMailData: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// One export row per entry of the model's ExportEvents, all under the same event id.
        /// </summary>
        private bool WriteExportData(string eventName, Visio.Shape currentShape)
        {
            try
            {
                SQLGlobalCommand.GetEventIdByEventNameAndProcessIdSqlCommand(eventName, current_processId);
                int eventId = (int)SQLGlobalCommand.ExecuteScalar();
                var exportModel = XmlHelper.TryGetExportModelFromSerializedString(currentShape.Data1);
                foreach (var item in exportModel.ExportEvents)
                {
                    SQLGlobalCommand.GetInsertExportDataCommand(eventId, item);
                    SQLGlobalCommand.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in WriteExportData: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in WriteExportData: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// One convert row per entry of ConvertEvents, all under the same event id.
        /// </summary>
        private bool WriteConvertData(string eventName, Visio.Shape currentShape)
        {
            try
            {
                SQLGlobalCommand.GetEventIdByEventNameAndProcessIdSqlCommand(eventName, current_processId);
                int eventId = (int)SQLGlobalCommand.ExecuteScalar();

                var convertModel = XmlHelper.TryGetConvertModelFromSerializedString(currentShape.Data1);
                foreach (var item in convertModel.ConvertEvents)
                {
                    SQLGlobalCommand.GetInsertConvertDataCommand(eventId, item);
                    SQLGlobalCommand.ExecuteNonQuery();
                }

                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in WriteConvertData: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in WriteConvertData: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Makes sure the connector's target has an event row and leaves its id in nextEventID. A
        /// missing row is inserted with NextEventID 0 and an empty action, and gets its tracking
        /// and trigger definitions. An existing row is only read. Example: shape B reached as a
        /// target gets NextEventID 0 here; when BuildMapTask later visits B itself, UpWriteTask
        /// finds that row and updates its NextEventID.
        /// </summary>
        private bool UpWriteAndSetNextEventId(string connectedTaskNameInDb, Visio.Shape connectedShape)
        {
            string connectedShapeName = connectedShape.Name;

            string actionMessage = "";
            // GetEventType clears the command's parameters, so it must run before any parameters
            // are added.
            ATEventType eventTypeId = GetEventType(connectedShapeName);

            try
            {
                // The name parameter added here serves both the insert and the select below, and
                // is cleared at the end.
                var chkText = $"Select count(1) from ATEventDefinition where EventName = @connectedTaskNameInDb and processId = {current_processId}";
                SQLGlobalCommand.CommandText = chkText;
                SQLGlobalCommand.Parameters.AddWithValue("@connectedTaskNameInDb", connectedTaskNameInDb);

                var count = (int)SQLGlobalCommand.ExecuteScalar();
                if (count == 0)
                {
                    // SCOPE_IDENTITY returns the id of the row this batch just inserted.
                    var myText =
                        $"\r\n                        INSERT INTO ATEventDefinition (ProcessID, EventName, EventTypeId, NextEventID, Action, ProcessAtServer)\r\n                        VALUES ({current_processId}, @connectedTaskNameInDb, {(int)eventTypeId}, {0}, '{actionMessage}', 0);\r\n                        SELECT SCOPE_IDENTITY() AS NewEventId;";
                    WriteToLog($"");
                    WriteToLog(myText);
                    SQLGlobalCommand.CommandText = myText;

                    // The new id becomes nextEventID for the UpWriteTask call that follows.
                    int eventId = Convert.ToInt32(SQLGlobalCommand.ExecuteScalar());
                    nextEventID = eventId;

                    ATEventType shapeEventType = dataStore.DefineEventType(connectedShape.Name);
                    EventModel eventModel = dataStore.GetModel(shapeEventType, connectedShape);

                    if (!WriteTrackingDefinition(nextEventID, current_processId, connectedTaskNameInDb, eventModel.TrackingInfo))
                    {
                        return false;
                    }

                    if (!WriteTriggerDefinition(nextEventID, eventModel.TriggerInfo))
                    {
                        return false;
                    }
                }
                else
                {
                    nextEventID = 0;
                    var queText = $"Select EventID from ATEventDefinition where EventName = @connectedTaskNameInDb and processId = {current_processId}";
                    WriteToLog($"");
                    WriteToLog(queText);
                    SQLGlobalCommand.CommandText = queText;
                    nextEventID = (int)SQLGlobalCommand.ExecuteScalar();
                }

                SQLGlobalCommand.Parameters.Clear();
                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in UpWriteAndSetNextEventId: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in UpWriteAndSetNextEventId: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Writes the current shape's row, keyed by name, process and action. The row is inserted
        /// when missing; otherwise only its NextEventID is updated. The next id is the nextEventID
        /// just set by UpWriteAndSetNextEventId, except for a Stop, which always points at 0.
        /// Tracking and trigger definitions are written only for a newly inserted row without an
        /// action, so labelled branch rows get none of their own.
        /// </summary>
        private bool UpWriteTask(string currentShapeText, string action, string currentShapeName, Visio.Shape currentShape)
        {
            ATEventType eventTypeId = GetEventType(currentShapeName);
            int nextEventIDToUse = nextEventID;
            try
            {
                SQLGlobalCommand.Parameters.Clear();
                if (currentShapeName.Contains("Stop"))
                {
                    nextEventIDToUse = 0;
                }

                string chkText = "Select count(1) from ATEventDefinition where EventName = @eventName and processId = @processId and Action = @action";
                SQLGlobalCommand.CommandText = chkText;
                SQLGlobalCommand.Parameters.AddWithValue("@eventName", currentShapeText);
                SQLGlobalCommand.Parameters.AddWithValue("@processId", current_processId);
                SQLGlobalCommand.Parameters.AddWithValue("@action", action);

                var count = (int)SQLGlobalCommand.ExecuteScalar();
                if (count == 0)
                {

                    string myText =
                        "Insert into ATEventDefinition (ProcessID, EventName, EventTypeID, NextEventID, Action, ProcessAtServer)\r\n                        Values (@processId, @eventName, @eventTypeId, @nextEventId, @action, @processAtServer);\r\n                        SELECT SCOPE_IDENTITY() AS NewEventId;";
                    WriteToLog($"");
                    WriteToLog(myText);
                    SQLGlobalCommand.CommandText = myText;
                    SQLGlobalCommand.Parameters.Clear();
                    SQLGlobalCommand.Parameters.AddWithValue("@processId", current_processId);
                    SQLGlobalCommand.Parameters.AddWithValue("@eventName", currentShapeText);
                    SQLGlobalCommand.Parameters.AddWithValue("@eventTypeId", (int)eventTypeId);
                    SQLGlobalCommand.Parameters.AddWithValue("@nextEventId", nextEventIDToUse);
                    SQLGlobalCommand.Parameters.AddWithValue("@action", action);
                    SQLGlobalCommand.Parameters.AddWithValue("@processAtServer", 0);

                    var eventIdResult = SQLGlobalCommand.ExecuteScalar();
                    // A null or DBNull identity becomes 0, which skips the tracking and trigger
                    // writes.
                    int eventId = eventIdResult != DBNull.Value && eventIdResult != null ? Convert.ToInt32(eventIdResult) : 0;

                    if (string.IsNullOrEmpty(action))
                    {
                        ATEventType shapeEventType = dataStore.DefineEventType(currentShape.Name);
                        EventModel eventModel = dataStore.GetModel(shapeEventType, currentShape);

                        if (eventId > 0 && !WriteTrackingDefinition(eventId, current_processId, currentShapeText, eventModel.TrackingInfo))
                        {
                            return false;
                        }

                        if (eventId > 0 && !WriteTriggerDefinition(eventId, eventModel.TriggerInfo))
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    // On an existing row only NextEventID changes; the event type and the tracking
                    // and trigger rows stay as first written.
                    string updText = "Update ATEventDefinition Set NextEventId = @nextEventId Where EventName = @eventName and processId = @processId and Action = @action";
                    WriteToLog("");
                    WriteToLog(updText);
                    SQLGlobalCommand.CommandText = updText;
                    SQLGlobalCommand.Parameters.Clear();
                    SQLGlobalCommand.Parameters.AddWithValue("@nextEventId", nextEventIDToUse);
                    SQLGlobalCommand.Parameters.AddWithValue("@eventName", currentShapeText);
                    SQLGlobalCommand.Parameters.AddWithValue("@processId", current_processId);
                    SQLGlobalCommand.Parameters.AddWithValue("@action", action);
                    SQLGlobalCommand.ExecuteNonQuery();
                }

                SQLGlobalCommand.Parameters.Clear();
                return true;
            }
            catch (System.Exception ex)
            {
                WriteToLog($"An unexpected error occurred in UpWriteTask: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in UpWriteTask: {ex.Message}");
                SQLGlobalCommand.Parameters.Clear();
                return false;
            }
        }

        /// <summary>
        /// Maps a shape name to its ATEventType by the part before the first period, matched
        /// against ATEventType.Description. Example: "Queue.12" is searched as "Queue", while a
        /// period at index 0 or 1 leaves the name uncut. A returned id that does not parse leaves
        /// the enum's default value; no row at all throws on ToString and yields Unknown. The
        /// method clears the shared command's parameters.
        /// </summary>
        private ATEventType GetEventType(string eventName)
        {
            try
            {
                int periodIndex = eventName.IndexOf(".");
                if (periodIndex > 1)
                {
                    eventName = eventName.Substring(0, periodIndex);
                }

                SQLGlobalCommand.CommandText = "Select Top (1) Id from ATEventType where Description = @eventName";
                SQLGlobalCommand.Parameters.Clear();
                SQLGlobalCommand.Parameters.AddWithValue("@eventName", eventName);

                ATEventType myReturn;
                Enum.TryParse(SQLGlobalCommand.ExecuteScalar().ToString(), out myReturn);

                return myReturn;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in GetEventType: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in GetEventType: {ex.Message}");

                return ATEventType.Unknown;
            }
        }

        /// <summary>
        /// Inserts the event's tracking definition and reads back its id, which the template rows
        /// then reference.
        /// </summary>
        private bool WriteTrackingDefinition(int eventId, int processId, string eventName, Tracking trackingModel)
        {
            try
            {
                SQLGlobalCommand.GetInsertTrackingDefinitionCommand(processId, eventId, eventName, trackingModel);
                // The insert command returns the new tracking definition id as its scalar.
                int trackingDefinitionId = Convert.ToInt32(SQLGlobalCommand.ExecuteScalar());
                SQLGlobalCommand.Parameters.Clear();

                // Template rows are added only when custom tracking is on and has events.
                if (trackingModel.CustomTrackingEnabled && trackingModel.CustomTrackingEvents.Count > 0)
                {
                    SQLGlobalCommand.InsertTrackingDefinitionTemplates(trackingDefinitionId, trackingModel.CustomTrackingEvents);
                }

                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in WriteTrackingDefinition: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in WriteTrackingDefinition: {ex.Message}");
                SQLGlobalCommand.Parameters.Clear();

                return false;
            }
        }

        /// <summary>
        /// Writes trigger connections only when a trigger model exists, is enabled and has items;
        /// otherwise it returns true without writing anything.
        /// </summary>
        private bool WriteTriggerDefinition(int eventId, Trigger triggerModel)
        {
            try
            {
                SQLGlobalCommand.Parameters.Clear();

                if (triggerModel != null && triggerModel.Enabled && triggerModel.TriggerItems.Count > 0)
                {
                    SQLGlobalCommand.InsertTriggerTemplateEventConnection(triggerModel.Enabled, eventId,
                        triggerModel.TriggerItems);
                }
                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An unexpected error occurred in WriteTriggerDefinition: {ex.Message}");
                MessageBox.Show($"An unexpected error occurred in WriteTriggerDefinition: {ex.Message}");
                SQLGlobalCommand.Parameters.Clear();
                return false;
            }
        }
        #endregion

        #region UI
        /// <summary>
        /// The map panel, the drawing control and the tree follow the window size: width less 300
        /// and height less 110. Example: a 1200 by 800 window gives a 900 by 690 map and a tree 690
        /// high.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            try
            {
                panelMap.Width = this.Width - 300;
                panelMap.Height = this.Height - 110;
                axDrawingControl1.Width = this.Width - 300;
                axDrawingControl1.Height = this.Height - 110;
                treeView1.Height = this.Height - 110;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in FormMain_Resize: {ex.Message}");
            }
        }

        /// <summary>
        /// Toggles the grid between -1 and 0. Any value other than -1 is switched to -1.
        /// </summary>
        private void btnGrid_Click(object sender, EventArgs e)
        {
            if (axDrawingControl1.Visible)
            {
                var window = axDrawingControl1.Window;
                if (window.ShowGrid == -1)
                {
                    window.ShowGrid = 0;
                }
                else
                {
                    window.ShowGrid = -1;
                }
            }
        }
        #endregion

        #region Visio Control

        /// <summary>
        /// Returns the shapes that overlap the point within the tolerance, using
        /// Page.SpatialSearch. An error is shown and then rethrown to the caller.
        /// </summary>
        private static Visio.Selection GetMouseClickShapes(Visio.Page clickPage, double clickXLocation, double clickYLocation, double tolerance)
        {
            const short spatialSearchFlags = 4;
            Visio.Selection returnedShapesCollection = null;

            try
            {
                returnedShapesCollection = clickPage.SpatialSearch[clickXLocation, clickYLocation, (short)VisSpatialRelationCodes.visSpatialOverlap, tolerance, spatialSearchFlags];
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }

            return returnedShapesCollection;
        }

        /// <summary>
        /// On release of the right button, the first shape under the pointer is stored in DataStore
        /// and FormTask opens modally for it. Other buttons and clicks on empty space do nothing.
        /// Errors are shown and then rethrown.
        /// </summary>
        private void showClickedShapes_MouseUpEvent(int button, int keyButtonState, double clickXLocation, double clickYLocation, ref bool cancelProcessing)
        {
            double tolerance = 0.0001;
            Visio.Selection returnedShapesCollection = null;
            StringBuilder tempStringBuilder = new StringBuilder();

            try
            {
                if (button == (int)Visio.VisKeyButtonFlags.visMouseRight)
                {
                    returnedShapesCollection = GetMouseClickShapes(clickedWindow.PageAsObj, clickXLocation, clickYLocation, tolerance);

                    if (returnedShapesCollection != null && returnedShapesCollection.Count > 0)
                    {
                        // Selection items are numbered from 1, so this is the first shape found.
                        Visio.Shape clickedShape = (Visio.Shape)returnedShapesCollection[1];
                        dataStore.SetTaskShapeObject(clickedShape);
                        FormTask f = new FormTask();
                        f.ShowDialog();
                    }
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Shapes whose Type is not visTypeShape get their name as text, and default tracking XML
        /// in Data1 titled with the name up to its first period. Example: "Queue.7" gets the text
        /// "Queue.7" and the tracking description "Queue Tracking". Shapes of type visTypeShape are
        /// left alone.
        /// </summary>
        private void shapeAddedToPageEventHandler(Visio.Shape addedShape)
        {
            try
            {

                if (addedShape.Type != (short)Visio.VisShapeTypes.visTypeShape)
                {
                    addedShape.Text = addedShape.Name;
                    string dText = addedShape.Text;
                    if (dText.IndexOf(".") > 0)
                    {
                        dText = dText.Substring(0, dText.IndexOf("."));
                    }

                    addedShape.Data1 = defaultTracking.Replace("Default Tracking", $"{dText} Tracking");
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Runs before a shape's text is edited. It checks that the shape is glued at both ends and
        /// that the shape at Connects[1] has a name starting with Decision, Rule or Timer. If so,
        /// the label is chosen through FrmDecisionChoice, which gets the page, the shape and the
        /// type through static fields. Otherwise normal text editing goes ahead.
        /// </summary>
        void shapeBeforeShapeTextEditEventHandler(Visio.Shape shape)
        {
            try
            {
                string decType = "";

                if (shape.Type != (short)Visio.VisShapeTypes.visTypeShape) { return; }

                if (shape.Connects.Count != 2) { return; }

                var secondConnectShape = shape.Connects[1].ToSheet;

                // IndexOf returning 0 means the name starts with that word.
                if (secondConnectShape.Name.IndexOf("Decision") == 0)
                {
                    decType = "Decision";
                }
                else if (secondConnectShape.Name.IndexOf("Rule") == 0)
                {
                    decType = "Rule";
                }
                else if (secondConnectShape.Name.IndexOf("Timer") == 0)
                {
                    decType = "Timer";
                }
                else
                {
                    return;
                }

                // The dialog reads these static fields, so they are set before ShowDialog.
                FrmDecisionChoice.visioPage = axDrawingControl1.Document.Pages[1];
                FrmDecisionChoice.shape = shape;
                FrmDecisionChoice.decisionType = decType;

                DecisionChoiceForm.ShowDialog();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Returns the text between the first &lt;searchStr&gt; and the first &lt;/searchStr&gt;.
        /// Empty input or a missing opening tag gives "". Example: for "&lt;A&gt;x&lt;/A&gt;" and
        /// "A", the value starts at index 3 and the closing tag at index 4, giving the 1-character
        /// "x".
        /// </summary>
        public static string GetXmlVal(string xmlString, string searchStr)
        {
            if (xmlString == "") { return ""; }

            int StartIndex = xmlString.IndexOf("<" + searchStr + ">");
            if (StartIndex == -1) { return ""; }

            int endIndex = xmlString.IndexOf("</" + searchStr + ">") - (StartIndex + searchStr.Length + 2);
            return xmlString.Substring(StartIndex + searchStr.Length + 2, endIndex);
        }

        /// <summary>
        /// Reads KEY=value lines and keeps the five known keys. Blank lines, lines without "=" or
        /// starting with it, and unknown keys are ignored, and a later line overwrites an earlier
        /// one. The value starts right after the key and its "=": "SERVER=db01" gives "db01", while
        /// "SERVER = db01" has the key "SERVER " and is ignored.
        /// </summary>
        private void LoadConfigIni(string configPath)
        {
            TextReader iniTextReader = new StreamReader(configPath);
            string readStg = iniTextReader.ReadLine();

            while (!(readStg == null))
            {
                int eqIndex = 0;

                if (readStg != "")
                {
                    eqIndex = readStg.IndexOf("=");

                    if (eqIndex >= 1)
                    {
                        string myKey = readStg.Substring(0, eqIndex);

                        if (myKey == "SERVER")
                            db_Server = readStg.Substring(7);
                        if (myKey == "USER")
                            db_Username = readStg.Substring(5);

                        if (myKey == "PASSWORD")
                            db_Password = readStg.Substring(9);

                        if (myKey == "DATABASE")
                            db_Database = readStg.Substring(9);

                        if (myKey == "LOGFILE")
                            logfile = readStg.Substring(8);
                    }
                }

                readStg = iniTextReader.ReadLine();
            }

            iniTextReader.Close();
        }

        /// <summary>
        /// Requires all four database settings, builds a SQL Server login connection string from
        /// them, checks that it opens, and only then hands it to DataStore. Returns false after a
        /// message when a value is missing or the connection fails.
        /// </summary>
        private Boolean CheckDB()
        {
            if (!string.IsNullOrEmpty(db_Database) && !string.IsNullOrEmpty(db_Password) && !string.IsNullOrEmpty(db_Server) && !string.IsNullOrEmpty(db_Username))
            {
                db_DataConnStr = $"Data Source={db_Server};User ID={db_Username};Password={db_Password};Initial Catalog={db_Database};";
                if (!TestDBconn())
                {
                    MessageBox.Show("Database connection failed.");
                    return false;
                }
            }
            else
            {
                MessageBox.Show("Database connection data missing in config.ini file.");
                return false;
            }
            dataStore.SetConnectionString(db_DataConnStr);
            return true;
        }

        /// <summary>
        /// Opens and closes one connection to check that the string works, and shows the
        /// exception's message on failure.
        /// </summary>
        private Boolean TestDBconn()
        {
            SqlConnection configConnection = new SqlConnection();

            try
            {
                configConnection.ConnectionString = db_DataConnStr;
                configConnection.Open();
                configConnection.Close();
                return true;
            }
            catch (Exception ex)
            {
                if (configConnection != null)
                {
                    configConnection.Dispose();
                }

                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs a query on its own connection, outside any build transaction, and returns the named
        /// column of the first row as text. An empty result or a missing column returns "". Any
        /// other error also returns "" after a message. Callers that int.Parse the value throw on
        /// that "" and fall into their own catch. Every parameter value is added as a string.
        /// </summary>
        public static string GetRecordValue(string sqlStatement, string columnName, Dictionary<string, string> parameters = null)
        {
            try
            {
                using SqlConnection configConnection = new SqlConnection();
                configConnection.ConnectionString = db_DataConnStr;
                configConnection.Open();
                SqlCommand configCommand = new SqlCommand(sqlStatement, configConnection);
                if (parameters != null && parameters.Count > 0)
                {
                    foreach (KeyValuePair<string, string> param in parameters)
                    {
                        configCommand.Parameters.AddWithValue(param.Key, param.Value);
                    }
                }
                SqlDataAdapter configAdapter = new SqlDataAdapter(configCommand);
                DataSet configRecs = new DataSet();
                configAdapter.Fill(configRecs);
                configConnection.Close();
                try
                {
                    return configRecs.Tables[0].Rows[0][columnName].ToString();
                }
                catch
                {
                    return "";
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("An error occurred in GetRecordValue: " + ex.Message);
                return "";
            }
        }

        /// <summary>
        /// Runs one statement on its own connection, outside any build transaction. On failure it
        /// shows the error and returns false instead of throwing.
        /// </summary>
        public static bool ExecuteSql(string sqlStatement, Dictionary<string, object> parameters = null)
        {
            try
            {
                using (SqlConnection configConnection = new SqlConnection(db_DataConnStr))
                {
                    configConnection.ConnectionString = db_DataConnStr;
                    configConnection.Open();
                    SqlCommand configCommand = new SqlCommand(sqlStatement, configConnection);

                    if (parameters != null && parameters.Count > 0)
                    {
                        foreach (KeyValuePair<string, object> param in parameters)
                        {
                            configCommand.Parameters.AddWithValue(param.Key, param.Value);
                        }
                    }

                    configCommand.ExecuteNonQuery();

                    return true;
                }
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("An error occurred in ExecuteSql: " + ex.Message);
                return false;
            }
        }
        #endregion

        #region Open Process Map
        /// <summary>
        /// Fills the tree. The root is "Process Groups", with one node per group except 'Process
        /// Templates', sorted by name, and under each group one node per process, sorted by name.
        /// Process nodes read "Name  - vN", with ". OnLine" added when Status is "1", and each gets
        /// a single "Fields" child; ProcessNameAndVersion and the tree handlers depend on that
        /// layout. pgCnt and pCnt index the nodes just appended, so they assume those nodes were
        /// added in this same order.
        /// </summary>
        public static bool LoadTreeView()
        {
            try
            {
                treeView1.Nodes.Add("Process Groups");

                // Add process group to treeView1
                String sqlText = "SELECT ProcessGroup, ProcessGroupID from ATProcessGroup where ProcessGroup <> 'Process Templates' order by ProcessGroup asc";
                // The group id read here is written into each process query that follows.
                DataSet processGroupSet = PDRepository.LoadRecordSet(sqlText);
                int pgCnt = 0;
                foreach (DataRow row in processGroupSet.Tables[0].Rows)
                {
                    string pgText = row[0].ToString();
                    treeView1.Nodes[0].Nodes.Add(pgText);// Add processgroup node
                    string pgID = row[1].ToString();

                    // Add processes of process group
                    String sqlText2 = "SELECT ProcessName, Status, ProcessVersion from ATProcessDefinition where ProcessGroupID = " + pgID + " order by ProcessName asc";
                    DataSet processSet = PDRepository.LoadRecordSet(sqlText2);

                    int pCnt = 0;
                    foreach (DataRow processRow in processSet.Tables[0].Rows)
                    {
                        string prcText = processRow[0].ToString();
                        string procVer = processRow[2].ToString();
                        if (processRow[1].ToString() == "1")
                        {
                            prcText = $"{prcText}  - v{procVer}. OnLine";
                        }
                        else
                        {
                            prcText = $"{prcText}  - v{procVer}";
                        }

                        treeView1.Nodes[0].Nodes[pgCnt].Nodes.Add(prcText);// Add process node to each PG
                        treeView1.Nodes[0].Nodes[pgCnt].Nodes[pCnt].Nodes.Add("Fields");
                        pCnt += 1;
                    }
                    pgCnt += 1;
                }
                treeView1.Nodes[0].Expand();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error occurred in LoadTreeView: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Splits a process node's text into name and version. Example: "Invoice  - v3. OnLine"
        /// gives the name "Invoice" (the text before " - ", trimmed) and the version "3" (the text
        /// after " - v", up to the first period). Text without " - " makes Substring throw, and
        /// callers catch that.
        /// </summary>
        private static (string Name, string Version) ProcessNameAndVersion(string nodeText)
        {
            string processT = nodeText.Substring(0, nodeText.IndexOf(@" - ")).Trim();
            string versionT = nodeText.Substring(nodeText.IndexOf(@" - v") + 4);
            if (versionT.Contains(@"."))
            {
                versionT = versionT.Substring(0, versionT.IndexOf(@".")).Trim();
            }
            return (processT, versionT);
        }

        /// <summary>
        /// Opens the process whose tree text is "Name  - vN" or "Name  - vN. OnLine" in the
        /// drawing control. While another process is open the selection goes back to it.
        /// </summary>
        private void LoadMap(string nodeText)
        {
            try
            {
                var (processT, versionT) = ProcessNameAndVersion(nodeText);
                // A second click on the open process does nothing. Any other process is refused,
                // and the selection returns to current_node with the handler detached so it does
                // not run again.
                if (current_process != "")
                {
                    if (current_process == processT && current_version == versionT)
                    {
                        return;
                    }
                    treeView1.AfterSelect -= new TreeViewEventHandler(treeView1_AfterSelect);
                    treeView1.SelectedNode = current_node;
                    treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
                    MessageBox.Show("You must first close the current process.");
                    return;
                }

                // The first row matching the name and version supplies the id, status and stored
                // map bytes. With no match, Rows[0] throws and the catch reports it.
                DataSet rstp = PDRepository.LoadRecordSet("SELECT ProcessId, Status, Map from ATProcessDefinition Where ProcessName = @processName AND ProcessVersion = @processVersion",
                    new Dictionary<string, object>
                    {
                        { "@processName", processT },
                        { "@processVersion", versionT }
                    });
                DataRow row = rstp.Tables[0].Rows[0];
                current_process = processT;
                current_processId = Convert.ToInt32(row["ProcessId"]);
                current_version = versionT;
                current_status = row["Status"].ToString();
                // When the Fields child was clicked, the process node above it is kept instead.
                current_node = treeView1.SelectedNode;
                if (current_node.Text == "Fields")
                {
                    current_node = current_node.Parent;
                }

                // Each process gets its own temp file, named by its id and written fresh from the
                // stored bytes.
                String mapFile = $"{Application.StartupPath}\\VisioFiles\\Visio Temp Maps\\Map{current_processId}.vsdx";
                using (MemoryStream ms = new MemoryStream((byte[])row["Map"]))
                {
                    SaveMemoryStream(ms, mapFile);
                }
                OpenMap(mapFile, ProcessFieldsRepository.GetProcessFieldsByProcessId(current_processId));
                // Runs after OpenMap because it writes counts into the shapes of the loaded
                // drawing.
                ShowWorkItemCounts();
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in LoadMap: {ex.Message}");
            }
        }

        /// <summary>
        /// Opens the blank map of the process that Create_New_Process has just stored.
        /// </summary>
        private void StartNewMap()
        {
            OpenMap($"{Application.StartupPath}\\VisioFiles\\NewMap.vsdx", new List<ProcessField>());
        }

        /// <summary>
        /// Loads a map file into the control and makes it the open process. The current_* fields
        /// must be set first, because they are copied into DataStore here. The handlers are kept in
        /// fields so CloseCurrentProcessMap can detach them, and hiding panelMap reveals the
        /// control. The zoom applied is the form-wide zoomSet, so it carries over from one map to
        /// the next.
        /// </summary>
        private void OpenMap(string mapFile, List<ProcessField> fields)
        {
            axDrawingControl1.Src = mapFile;
            _visioWindow = axDrawingControl1.Window;
            _visioWindow.Zoom = zoomSet;
            _visioPage = axDrawingControl1.Document.Pages[1];

            dataStore.SetCurrentProcessId(current_processId);
            dataStore.SetCurrentProcessName(current_process);
            dataStore.SetCurrentProcessFields(fields);
            dataStore.CurrentPage = _visioPage;

            _shapeAddedEventHandler = new EPage_ShapeAddedEventHandler(shapeAddedToPageEventHandler);
            _visioPage.ShapeAdded += _shapeAddedEventHandler;
            _visioPage.BeforeShapeTextEdit += shapeBeforeShapeTextEditEventHandler;
            clickedWindow = _visioWindow;
            showClickedShapesOnMouseUp_EventHandler = new EWindow_MouseUpEventHandler(showClickedShapes_MouseUpEvent);
            clickedWindow.MouseUp += showClickedShapesOnMouseUp_EventHandler;

            panelMap.Visible = false;
            btnBuild.Enabled = true;
            btnClose.Enabled = true;
            btnSave.Enabled = true;
            btnValidate.Enabled = true;
            btnGrid.Enabled = true;
            btnZoomMinus.Enabled = true;
            btnZoomPlus.Enabled = true;
        }

        /// <summary>
        /// Reacts to a change of selection. A Fields node opens its process when none is open,
        /// refuses a different process, and then shows FormFields with the process node selected.
        /// The root or a group node sends the selection back to the open process. A process node is
        /// opened through LoadMap. Each programmatic reselect detaches this handler around the
        /// change so it does not run again.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode selectedNode = treeView1.SelectedNode;
                // An import reloads the tree under the click that started it, so the click's own
                // selection can end on no node.
                if (selectedNode == null) return;
                if (selectedNode.Text == "Fields")
                {
                    // Open process map.
                    TreeNode selectedProcessNode = selectedNode.Parent;
                    if (current_process == "")
                    {
                        LoadMap(selectedProcessNode.Text); // Call open process
                    }
                    else
                    {
                        var (processT, versionT) = ProcessNameAndVersion(selectedProcessNode.Text);
                        if (current_process != processT || current_version != versionT)
                        {
                            treeView1.AfterSelect -= new TreeViewEventHandler(treeView1_AfterSelect);
                            treeView1.SelectedNode = current_node;
                            treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
                            MessageBox.Show("You must first close the current process.");
                            return;
                        }
                    }

                    var processName = selectedProcessNode.Text;
                    var groupName = selectedProcessNode.Parent.Text;

                    // Moving the selection to the process node means a later click on Fields is
                    // again a change of selection and runs this handler.
                    treeView1.AfterSelect -= new TreeViewEventHandler(treeView1_AfterSelect);
                    treeView1.SelectedNode = selectedProcessNode;
                    treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);

                    // FormFields opens modally once the open process matches the clicked one.
                    FormFields fieldForm = new FormFields();
                    fieldForm.ShowDialog();
                }
                else if (selectedNode.Text == "Process Groups" && current_process != "")
                {
                    treeView1.AfterSelect -= new TreeViewEventHandler(treeView1_AfterSelect);
                    treeView1.SelectedNode = current_node;
                    treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
                }
                else if (selectedNode.Parent != null)
                {
                    if (selectedNode.Parent.Text == "Process Groups" && current_process != "")
                    {
                        treeView1.AfterSelect -= new TreeViewEventHandler(treeView1_AfterSelect);
                        treeView1.SelectedNode = current_node;
                        treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
                    }

                    else if (selectedNode.Nodes.Count > 0 && selectedNode.Nodes[0].Text == "Fields")
                    {
                        // Only process nodes have "Fields" as their first child, so this test
                        // finds them.
                        LoadMap(selectedNode.Text);// Call open process
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Error occurred in treeView1_AfterSelect: {ex.Message}");
            }
        }

        /// <summary>
        /// A right-click opens a menu through the shared FrmDecisionChoice, and decisionType tells
        /// it which tree level was clicked. The root offers a new or imported group. A group offers
        /// a new or imported process and renaming, deleting or exporting the group. A process
        /// offers rename, delete and export. The choice comes back in the static decisionChoice,
        /// reset before each show, so a closed dialog runs nothing. Fields nodes are ignored.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Select the clicked node
            try
            {
                if (e.Button != MouseButtons.Right)
                {
                    return;
                }

                // A right-click does not change the selection, so the clicked node is found from
                // the pointer position.
                TreeNode myNode = treeView1.GetNodeAt(e.Location);

                if (myNode.Text == "Fields")
                {
                    return;
                }

                if (myNode.Parent == null)
                {
                    // Top node selected
                    FrmDecisionChoice.decisionChoice = "";
                    FrmDecisionChoice.decisionType = "ProcessGroups";
                    DecisionChoiceForm.ShowDialog();

                    if (FrmDecisionChoice.decisionChoice == "New Process Group")
                    {
                        Create_New_Process_Group();
                    }

                    if (FrmDecisionChoice.decisionChoice == "Import Process Group")
                    {
                        Import_Process_Files(ProcessImportLevel.ProcessGroup);
                    }
                }
                else if (myNode.Parent.Text == "Process Groups")
                {
                    // Process Group selected
                    FrmDecisionChoice.decisionChoice = "";
                    FrmDecisionChoice.decisionType = "ProcessGroup";
                    DecisionChoiceForm.ShowDialog();
                    if (FrmDecisionChoice.decisionChoice == "New Process")
                    {
                        Create_New_Process(myNode);
                    }

                    if (FrmDecisionChoice.decisionChoice == "Import Process")
                    {
                        Import_Process_Files(ProcessImportLevel.Process, myNode.Text);
                    }

                    if (FrmDecisionChoice.decisionChoice == "Rename Process Group")
                    {
                        Rename_Process_Group(myNode);
                    }

                    if (FrmDecisionChoice.decisionChoice == "Delete Process Group")
                    {
                        Delete_Process_Group(myNode);
                    }

                    if (FrmDecisionChoice.decisionChoice == "Export Process Group")
                    {
                        Export_Process_Group(myNode);
                    }
                }
                else
                {
                    // Process node selected
                    FrmDecisionChoice.decisionChoice = "";
                    FrmDecisionChoice.decisionType = "Process";
                    DecisionChoiceForm.ShowDialog();

                    if (FrmDecisionChoice.decisionChoice == "Rename Process")
                    {
                        Rename_Process(myNode);
                    }

                    if (FrmDecisionChoice.decisionChoice == "Delete Process")
                    {
                        Delete_Process_Using_TreeNode(myNode);
                    }

                    if (FrmDecisionChoice.decisionChoice == "Export Process")
                    {
                        Export_Process(myNode);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in treeView1_NodeMouseClick: {ex.Message}");
            }
        }
        #endregion

        #region Open Process Operations
        /// <summary>
        /// Asks for a group name and stores it. An empty answer returns true with no change.
        /// </summary>
        private bool Create_New_Process_Group()
        {
            try
            {
                FrmNewProcess.addProcess = "";
                FrmNewProcess.processType = "Process Group";
                FrmNewProcess.processFunction = "Add";
                NewProcessForm.ShowDialog();

                if (string.IsNullOrEmpty(FrmNewProcess.addProcess))
                {
                    return true;
                }

                Create_New_Process_Group_SQL(FrmNewProcess.addProcess);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in Create_New_Process_Group: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Inserts the group, returns its new id read through SCOPE_IDENTITY, and adds a node under
        /// the root whose text is read from FrmNewProcess.addProcess. Any failure returns 0 after a
        /// message.
        /// </summary>
        public static int Create_New_Process_Group_SQL(string processGroup)
        {
            try
            {
                // Save new ATProcessGroup record
                string myText = @"
                    Insert Into ATProcessGroup (ProcessGroup) Values(@processGroup);
                    SELECT SCOPE_IDENTITY() AS newProcessId;";

                Dictionary<string, string> param = new Dictionary<string, string>
                        {
                            {"@processGroup", processGroup}
                        };

                // GetRecordValue runs the insert-and-select batch and returns the selected
                // identity as text.
                var myReturn = int.Parse(GetRecordValue(myText, "newProcessId", param));

                // Add process group node
                treeView1.Nodes[0].Nodes.Add(FrmNewProcess.addProcess);
                treeView1.Nodes[0].Expand();

                return myReturn;

            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in Create_New_Process_Group_SQL: {ex.Message}");
                return 0;
            }
        }

        /// <summary>
        /// Renames every ATProcessGroup row whose name equals the node's text, then renames the
        /// node. An empty answer changes nothing.
        /// </summary>
        private bool Rename_Process_Group(TreeNode node)
        {
            try
            {
                FrmNewProcess.addProcess = "";
                FrmNewProcess.processType = "Process Group";
                FrmNewProcess.processFunction = "Rename";
                NewProcessForm.ShowDialog();

                if (FrmNewProcess.addProcess != "")
                {
                    ExecuteSql("Update ATProcessGroup Set ProcessGroup = @ProcessGroup Where ProcessGroup = @NodeText",
                        new Dictionary<string, object>
                        {
                            {"@ProcessGroup", FrmNewProcess.addProcess },
                            {"@NodeText", node.Text}
                        });

                    node.Text = FrmNewProcess.addProcess;
                }
                return true;

            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in Rename_Process_Group: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Deletes a group only when it has no processes and the user confirms; group rows are
        /// matched by name. A refusal or a No returns true. Failures return false after a message,
        /// including a name lookup that hands "" to int.Parse.
        /// </summary>
        private bool Delete_Process_Group(TreeNode node)
        {
            try
            {
                var processGroupId = int.Parse(GetRecordValue("Select ProcessGroupId from ATProcessGroup Where ProcessGroup = @pGroup", "ProcessGroupId",
                        new Dictionary<string, string>
                            {
                                { "@pGroup", node.Text }
                            }));

                if (int.Parse(GetRecordValue($"Select count(1) as cnt from ATProcessDefinition Where ProcessGroupId = {processGroupId}", "cnt")) > 0)
                {
                    MessageBox.Show("You must first delete the processes belonging to the group.");
                    return true;
                }

                if (MessageBox.Show("Are you sure you want to delete the process group?", "Delete Process Group?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return true;
                }

                ExecuteSql("Delete ATProcessGroup Where ProcessGroup = @pGroup",
                        new Dictionary<string, object>
                            {
                                 { "@pGroup", node.Text }
                            });
                // The node is removed only after the delete statement has run.
                node.Remove();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in Delete_Process_Group: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Creates version 1 of a new offline process in the clicked group from the NewMap.vsdx
        /// template and adds its node with a Fields child. It selects the node without running the
        /// selection handler, makes it the open process and opens the blank map. Refused while
        /// another process is open; an empty name does nothing.
        /// </summary>
        private bool Create_New_Process(TreeNode node)
        {
            try
            {
                if (current_process != "")
                {
                    treeView1.AfterSelect -= new TreeViewEventHandler(treeView1_AfterSelect);
                    treeView1.SelectedNode = current_node;
                    treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
                    MessageBox.Show($"You must first close the {current_process} process.");

                    return false;
                }

                FrmNewProcess.addProcess = "";
                FrmNewProcess.processType = "Process";
                FrmNewProcess.processFunction = "Add";
                NewProcessForm.ShowDialog();

                if (FrmNewProcess.addProcess == "")
                {
                    return true;
                }
                var processGroup = node.Text;
                var pgIdText = $"Select ProcessGroupId from ATProcessGroup Where ProcessGroup = @pGroup";
                // The group id is found by the clicked node's text.
                var processGroupId = GetRecordValue(pgIdText, "ProcessGroupId", new Dictionary<string, string>
                    {
                        { "@pGroup", processGroup }
                    });
                var processName = FrmNewProcess.addProcess.Trim();
                // The new row starts at version 1, with procTemp and procOn at 0.
                int procVer = 1;
                int procTemp = 0;
                int procOn = 0;
                // A fresh Guid is passed as the new process's object id.
                Guid objId = Guid.NewGuid();

                FileStream fs = new FileStream($"{Application.StartupPath}\\VisioFiles\\NewMap.vsdx", FileMode.OpenOrCreate, FileAccess.Read);
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, Convert.ToInt32(fs.Length));
                fs.Close();

                int newProcID = ProcessRepository.CreateNewProcess(processName, procTemp, procOn, procVer, processGroupId, objId, data);
                // The node text follows the "Name  - vN" format that ProcessNameAndVersion parses.
                TreeNode newNode = node.Nodes.Add($"{processName}  - v1");
                newNode.Nodes.Add("Fields");
                treeView1.AfterSelect -= new TreeViewEventHandler(treeView1_AfterSelect);
                treeView1.SelectedNode = newNode;
                treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
                current_node = newNode;
                current_process = FrmNewProcess.addProcess;
                current_processId = newProcID;
                current_version = "1";
                current_status = "0";

                // current_process and the other fields are set before this call, because OpenMap
                // copies them into DataStore.
                StartNewMap();

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in Create_New_Process: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Refused while a process is open. Otherwise the chosen folder is handed to FrmImport
        /// through its static importFolder, along with the import level and, for a process import,
        /// the target group name.
        /// </summary>
        private void Import_Process_Files(ProcessImportLevel importLevel, string processGroup = null)
        {
            if (current_process != "")
            {
                MessageBox.Show("You must first close the current process.");
                return;
            }
            string savePath = "";
            try
            {
                FolderBrowserDialog folder = new FolderBrowserDialog();
                folder.ShowNewFolderButton = false;
                folder.Description = "Enter a folder path for importing";
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(folder.SelectedPath))
                    {
                        return;
                    }

                    savePath = folder.SelectedPath;
                    // importFolder is static, so it is set before the dialog is shown.
                    FrmImport frmImp = new FrmImport(importLevel, processGroup);
                    FrmImport.importFolder = savePath;
                    frmImp.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in Import_Process_Files: {ex.Message}");
            }
        }
        
        /// <summary>
        /// Stores the open drawing as a new offline version of the same process name and switches
        /// the form to it. Example: with versions 1, 2 and 3 stored, the copy becomes version 4,
        /// and its node is inserted at the old node's index, just above it. The old version keeps
        /// its rows and its online state. The in-memory fields are saved under the new id.
        /// </summary>
        private bool Create_Copy_For_New_Process(TreeNode selectedNode)
        {
            try
            {
                // The group id comes from the first row with this process name, whatever its
                // version.
                var processGroup = GetRecordValue($"Select ProcessGroupId from ATProcessDefinition Where ProcessName = @currentProcess", "ProcessGroupId",
                    new Dictionary<string, string>
                        {
                            { "@currentProcess", current_process }
                        });

                // The highest stored version of this name, plus one.
                int procVer = int.Parse(GetRecordValue("Select Max(processVersion) as version from ATProcessDefinition Where ProcessName = @currentProcess", "version", new Dictionary<string, string>
                {
                    { "@currentProcess", current_process }
                })) + 1;
                int procTemp = 0;
                int procOn = 0;

                Visio.Document visDrawing = axDrawingControl1.Document;
                Guid objId = Guid.NewGuid();

                String tempFile = $"{Application.StartupPath}\\VisioFiles\\Visio Temp Maps\\Drawing.vsdx";
                // The drawing goes through the same temp file as SaveProcessMap and is read back
                // as bytes.
                visDrawing.SaveAs(tempFile);

                byte[] data;
                using (FileStream fs = new FileStream(tempFile, FileMode.OpenOrCreate, FileAccess.Read))
                {
                    data = new byte[fs.Length];
                    fs.Read(data, 0, Convert.ToInt32(fs.Length));
                }

                var newProcID = ProcessRepository.CreateNewProcess(current_process, procTemp, procOn, procVer, processGroup, objId, data);
                SaveFields(newProcID);

                string newName = $"{current_process}  - v{procVer}";
                TreeNode parentNode = selectedNode.Parent;
                int selNodeIndex = selectedNode.Index;

                // Inserting at the old node's index places the new version directly above the old
                // one.
                TreeNode newNode = parentNode.Nodes.Insert(selNodeIndex, newName);
                newNode.Nodes.Add("Fields");
                treeView1.AfterSelect -= new TreeViewEventHandler(treeView1_AfterSelect);
                treeView1.SelectedNode = newNode;
                treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect); // Select current process

                current_node = newNode;
                current_processId = newProcID;
                dataStore.SetCurrentProcessId(newProcID);
                current_version = procVer.ToString();
                current_status = "0";

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in Create_Copy_For_New_Process: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Renames one process version after asking for the new name. The node's suffix, such as "
        /// - v2. OnLine", is kept and appended to the new name, so "Invoice  - v2. OnLine" renamed
        /// to Bill becomes "Bill  - v2. OnLine". When the old name equals the open process's name,
        /// the open state and DataStore take the new name as well.
        /// </summary>
        private bool Rename_Process(TreeNode node)
        {
            try
            {
                FrmNewProcess.addProcess = "";
                FrmNewProcess.processType = "Process";
                FrmNewProcess.processFunction = "Rename";
                NewProcessForm.ShowDialog();

                if (FrmNewProcess.addProcess != "")
                {
                    string processName4Change = "";
                    string processVersion = "";
                    if (node.Text.Contains(" - v"))
                    {
                        processName4Change = node.Text.Substring(0, node.Text.IndexOf("  - v")).Trim();
                        processVersion = node.Text.Substring(node.Text.IndexOf("  - v"));
                    }
                    else
                    {
                        processName4Change = node.Text;
                    }

                    // The lookup takes the node's version too, so the row of this node is renamed.
                    var processId = int.Parse(GetRecordValue("Select ProcessId from ATProcessDefinition Where ProcessName = @processName4Change And ProcessVersion = @processVersion", "ProcessId",
                        new Dictionary<string, string>
                            {
                                { "@processName4Change", processName4Change },
                                { "@processVersion", ProcessNameAndVersion(node.Text).Version }
                            }));
                    // The row is updated by the id found above, so only that version's name
                    // changes.
                    ExecuteSql("Update ATProcessDefinition Set ProcessName = @addProcess Where ProcessId = @processId",
                        new Dictionary<string, object>
                        {
                            {"@processId", processId },
                            {"@addProcess", FrmNewProcess.addProcess }
                        });
                    if (current_process == processName4Change)
                    {
                        current_process = FrmNewProcess.addProcess;
                        dataStore.SetCurrentProcessName(current_process);
                    }

                    node.Text = FrmNewProcess.addProcess + processVersion;
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in Rename_Process: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Asks for a folder and exports one process into a subfolder named after its group,
        /// creating the subfolder when needed. The success message drops ". OnLine" from the node
        /// text.
        /// </summary>
        private void Export_Process(TreeNode node)
        {
            string savePath = "";
            try
            {
                FolderBrowserDialog folder = new FolderBrowserDialog();
                folder.Description = "Enter a folder path to export the process.";
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(folder.SelectedPath))
                    {
                        return;
                    }
                    // process group/process/process.vsdx
                    savePath = folder.SelectedPath + "\\" + node.Parent.Text;

                    // The group subfolder is created on first use.
                    if (!Directory.Exists(savePath))
                    {
                        Directory.CreateDirectory(savePath);
                    }

                    if (!Export_Process(savePath, node))
                    {
                        return;
                    }

                    MessageBox.Show($"{node.Text.Replace(". OnLine", "")} exported successfully.");
                }


            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in Export_Process: {ex.Message}");
            }
        }

        /// <summary>
        /// Exports every process of the group into a folder named after the group. The first
        /// failing process ends the export without the success message.
        /// </summary>
        private void Export_Process_Group(TreeNode node)
        {
            string savePath = "";
            try
            {
                FolderBrowserDialog folder = new FolderBrowserDialog();
                folder.Description = "Enter a folder path to export the process group.";
                if (folder.ShowDialog() == DialogResult.OK)
                {
                    if (string.IsNullOrEmpty(folder.SelectedPath))
                    {
                        return;// fail check
                    }
                    // process group/process/process.vsdx
                    savePath = $"{folder.SelectedPath}\\{node.Text}";

                    if (!Directory.Exists(savePath))
                    {
                        Directory.CreateDirectory(savePath);
                    }

                    foreach (TreeNode childNode in node.Nodes)
                    {
                        if (!Export_Process(savePath, childNode))
                        {
                            return;
                        }
                    }

                    MessageBox.Show($"Process group {node.Text} exported successfully.");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in Export_Process_Group: {ex.Message}");
            }
        }

        /// <summary>
        /// Writes one process as folder\name\name.vsdx plus fields.xml, where name is the node text
        /// without ". OnLine". An existing folder of that name is first deleted with its contents,
        /// so a re-export replaces it. Example: node "Invoice  - v2" exported into folder Sales
        /// gives Sales\Invoice  - v2\Invoice  - v2.vsdx.
        /// </summary>
        private bool Export_Process(string folderPath, TreeNode node)
        {
            try
            {
                if (!Directory.Exists(folderPath))
                {
                    Directory.CreateDirectory(folderPath);
                }

                var processNodeName = node.Text.Replace(". OnLine", "");
                string processExportPath = $"{folderPath}\\{processNodeName}";
                // process group/process/process.vsdx
                if (Directory.Exists(processExportPath))
                {
                    // Deleting recursively removes the files of any earlier export of this
                    // version.
                    Directory.Delete(processExportPath, true);
                }

                Directory.CreateDirectory(processExportPath);

                string fileName = $"{processExportPath}\\{processNodeName}.vsdx";
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                }

                var (processToExtract, processVersion) = ProcessNameAndVersion(processNodeName);

                // The row is found by the name and version parsed from the node text.
                var processIdToExtract = int.Parse(GetRecordValue("Select ProcessId from ATProcessDefinition Where ProcessName = @processToExtract AND ProcessVersion = @processVersion", "ProcessId",
                    new Dictionary<string, string>
                        {
                            { "@processToExtract", processToExtract },
                            { "@processVersion", processVersion }
                        }));

                // Save map file
                byte[] data = new byte[0];
                // The stored map bytes are read on a connection of their own and written to the
                // .vsdx file below.
                using (var expConnection = new SqlConnection(db_DataConnStr))
                {
                    var expText = $"Select Map From ATProcessDefinition Where ProcessId = {processIdToExtract}";
                    expConnection.Open();
                    var expAdapt = new SqlDataAdapter(expText, expConnection);
                    var exportSet = new DataSet();
                    expAdapt.Fill(exportSet);
                    expConnection.Close();
                    data = (byte[])(exportSet.Tables[0].Rows[0]["Map"]);
                }

                using (MemoryStream ms = new MemoryStream(data))
                {
                    SaveMemoryStream(ms, fileName);
                    ms.Close();
                }

                // Field definitions go into the same process folder, next to the map.
                ExportFolderFields(processIdToExtract, processExportPath);

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show($"An unexpected error occurred in Export_Process: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Writes fields.xml with the process's field definitions in FieldID order, leaving out the
        /// field named 'Decision'. DataType is turned into FieldImportType by Enum.Parse, which
        /// accepts either a member name or its number, and a null Index becomes 0. A process with
        /// no such fields gets no file, and any existing fields.xml is deleted before writing.
        /// </summary>
        private static void ExportFolderFields(int processIdToExtract, string processDir)
        {
            var fields = new List<FieldImportModel>();

            using (var expConnection = new SqlConnection(db_DataConnStr))
            {
                expConnection.Open();
                using (var expCommand =
                    new SqlCommand(
                        "Select FieldName, DataType, [Index], InitialValue, Display from ATFieldDefinition WHERE ProcessID = @ExportProcessId and FieldName <> 'Decision' Order by FieldID",
                        expConnection))
                {
                    expCommand.Parameters.AddWithValue("@ExportProcessId", processIdToExtract);
                    using (var expReader = expCommand.ExecuteReader())
                    {
                        while (expReader.Read())
                        {
                            var field = new FieldImportModel()
                            {
                                Name = expReader["FieldName"].ToString(),
                                Type = (FieldImportType)Enum.Parse(typeof(FieldImportType), expReader["DataType"].ToString()),
                                Index = expReader["Index"] == DBNull.Value ? 0 : int.Parse(expReader["Index"].ToString()),
                                Default = expReader["InitialValue"].ToString(),
                                Display = Convert.ToBoolean(expReader["Display"]),
                                ProcessId = processIdToExtract
                            };

                            fields.Add(field);
                        }
                    }
                }

                expConnection.Close();
            }

            // Write process folder fields file
            if (fields.Count == 0) { return; }

            // Deleting first means the append-mode writer below starts from an empty file.
            if (File.Exists($"{processDir}\\fields.xml"))
            {
                File.Delete($"{processDir}\\fields.xml");
            }

            var folderString = XmlHelper.SetFolderFieldsToXml(fields);

            using (TextWriter writeTx = new StreamWriter($"{processDir}\\fields.xml", true))
            {
                writeTx.WriteLine(folderString);
                writeTx.Close();
            }
        }

        /// <summary>
        /// Deletes the clicked process version after showing how many work items go with it. It
        /// refuses while a different process is open, comparing node texts. When the clicked
        /// process is the open one, it is closed first so no map stays open on a deleted row. A No
        /// answer returns true with nothing changed.
        /// </summary>
        private bool Delete_Process_Using_TreeNode(TreeNode node)
        {
            try
            {
                var (processToDelete, versionToDelete) = ProcessNameAndVersion(node.Text);

                if (current_node != null && current_node.Text != node.Text)
                {
                    treeView1.AfterSelect -= new TreeViewEventHandler(treeView1_AfterSelect);
                    treeView1.SelectedNode = current_node;
                    treeView1.AfterSelect += new TreeViewEventHandler(treeView1_AfterSelect);
                    MessageBox.Show("You must first close the current process.");
                    return true;
                }

                using SqlConnection myConnection = new SqlConnection();
                myConnection.ConnectionString = db_DataConnStr;
                myConnection.Open();
                var processId = int.Parse(GetRecordValue("Select ProcessId from ATProcessDefinition Where ProcessName = @processName and ProcessVersion = @version", "ProcessId", new Dictionary<string, string>
                {
                    { "@processName", processToDelete },
                    { "@version", versionToDelete }
                }));
                // The work items are counted only for the confirmation message.
                string sqlText = string.Format("SELECT WorkItemID from ATWorkItem where ProcessID = '{0}'", processId);
                DataSet workItemSet = PDRepository.LoadRecordSet(sqlText);

                if (MessageBox.Show($"There are {workItemSet.Tables[0].Rows.Count} workItems that will be deleted.\n\rAre you sure you want to delete the process?", "Delete Process?", MessageBoxButtons.YesNo) != DialogResult.Yes)
                {
                    return true;
                }

                // By this point any open process is the clicked one, since a different one was
                // refused above.
                if (current_process != "")
                {
                    Close_Process();
                }

                if (!ProcessRepository.Delete_Process_Using_ProcessID(processId, true))
                {
                    return false;
                }

                // The node is removed only after the repository reports success.
                node.Remove();
                MessageBox.Show("Process deleted.");

                return true;
            }
            catch (Exception ex)
            {
                WriteToLog($"An error occurred in Delete_Process_Using_TreeNode deleting a process: {ex.Message}");
                MessageBox.Show($"An error occurred in Delete_Process_Using_TreeNode deleting a process: {ex.Message}");
                return false;
            }
        }

        /// <summary>
        /// Closes the open process without saving.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            Close_Process();
        }

        /// <summary>
        /// Nothing is written to the database here. Drawing changes that were not stored by Save
        /// are lost when the control is cleared.
        /// </summary>
        private void Close_Process()
        {
            CloseCurrentProcessMap();
            btnBuild.Enabled = false;
            btnClose.Enabled = false;
            btnSave.Enabled = false;
            btnValidate.Enabled = false;
            btnGrid.Enabled = false;
            btnZoomMinus.Enabled = false;
            btnZoomPlus.Enabled = false;
        }

        /// <summary>
        /// Replaces FileName with the whole content of ms. File.Delete does nothing when the file
        /// is missing, and WriteTo copies the full buffer whatever the stream position. Errors are
        /// shown, not thrown, so the caller carries on.
        /// </summary>
        private void SaveMemoryStream(MemoryStream ms, string FileName)
        {
            try
            {
                File.Delete(FileName);
                FileStream outStream = File.OpenWrite(FileName);
                ms.WriteTo(outStream);
                outStream.Flush();
                outStream.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show($"An error occurred in SaveMemoryStream: {ex.Message}");
            }
        }

        /// <summary>
        /// Form-wide zoom, 0.8 at start. Each button press moves it by 0.1 with no bounds, and
        /// OpenMap applies it to every map opened. Example: three presses of minus from 0.8 give
        /// about 0.5.
        /// </summary>
        double zoomSet = 0.8;

        /// <summary>
        /// Raises zoomSet by 0.1 and applies it to the open window.
        /// </summary>
        private void btnZoomPlus_Click(object sender, EventArgs e)
        {
            zoomSet += 0.1;
            axDrawingControl1.Window.Zoom = zoomSet;
        }

        /// <summary>
        /// Lowers zoomSet by 0.1 and applies it to the open window.
        /// </summary>
        private void btnZoomMinus_Click(object sender, EventArgs e)
        {
            zoomSet -= 0.1;
            axDrawingControl1.Window.Zoom = zoomSet;
        }

        /// <summary>
        /// True when the text form of expression parses as a double under the invariant culture
        /// with any number style. For example, "1,234.5" gives true and "abc" gives false, and null
        /// becomes "" and gives false.
        /// </summary>
        public static bool IsNumeric(object expression)
        {
            double num;
            bool isNum = double.TryParse(Convert.ToString(expression),
                System.Globalization.NumberStyles.Any,
                System.Globalization.NumberFormatInfo.InvariantInfo,
                out num);

            return isNum;
        }
        #endregion

        #region Log
        /// <summary>
        /// Appends one line per call, opening and closing the file each time, and only when LOGFILE
        /// was configured.
        /// </summary>
        private static void WriteToLog(string str)
        {
            if (logfile != "")
            {
                File.AppendAllText(logfile, str + Environment.NewLine);
            }
        }
        #endregion
    }
}
