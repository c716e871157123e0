/*
 * Imports exported processes from folders on disk into the database. Load lists the folders under
 * importFolder as checkboxes in listBox1, top-level folders at x=5 with their subfolders indented
 * to x=20, and decides from the folder names whether the root holds groups or processes. Import
 * walks the checkboxes in list order, tracking the latest group header, and passes each checked,
 * not yet imported process to btnImport_Process. That method resolves the group and any existing
 * copy of the process, asking the user when one exists. Import_Process reads the map file and
 * fields.xml from the folder given by ProcessFolder and inserts the process and its fields in one
 * transaction, steered by the importLevel, isProcessLevelDir and formProcessGroupName values set
 * in Load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;
using System.Data;
using System.Linq;
using PD2015;
using PD2015.Models.ImportModel;
using PD2015.Helpers;
using PD2015.Repository;
using System.Text.RegularExpressions;

namespace PD2015
{
    public partial class FrmImport : Form
    {
        /// <summary>
        /// Root folder to import from. Load lists its subfolders without a check, so it must point
        /// at an existing folder before the form loads, and ProcessFolder builds every map and
        /// fields path from it.
        /// </summary>
        public static string importFolder = "";
        /// <summary>
        /// Set by the constructor but overwritten in Load from the folder names; ProcessFolder adds
        /// the group folder to paths only when it is ProcessGroup.
        /// </summary>
        private Enums.ProcessImportLevel importLevel;
        /// <summary>
        /// Group name used for the next process import. Load sets it to the root folder's name when
        /// the root has subfolders, and btnImport_Click replaces it with each group header it
        /// passes.
        /// </summary>
        string formProcessGroupName = "";
        /// <summary>
        /// True only when the root has no subfolders and its own name ends in a version suffix,
        /// meaning the root is itself one process folder whose files sit directly in it.
        /// </summary>
        bool isProcessLevelDir = false;
        public FrmImport(PD2015.Enums.ProcessImportLevel importLevel, string formProcessGroupName)
        {
            this.importLevel = importLevel;
            InitializeComponent();
            // A blank argument leaves the field at its empty default.
            if (!string.IsNullOrWhiteSpace(formProcessGroupName))
            {
                this.formProcessGroupName = formProcessGroupName;
            }
        }

        private void FrmImport_Load(object sender, EventArgs e)
        {
            int offset = 5;
            int lblcount = 0;
            var dirList = new List<string>();

            // Only the immediate subfolders of the root; their own subfolders are read in the loop
            // below.
            dirList.AddRange(System.IO.Directory.GetDirectories(importFolder));


            // No subfolders: the root itself becomes the single listed entry, so a folder exported
            // for one process can be imported directly.
            if (dirList.Count == 0)
            {
                isProcessLevelDir = AllItemsAreProcesses(new[] { importFolder });
                dirList.Add(importFolder);
            }
            else
            {
                // Subfolders present: the root's own name is the group for processes listed at top
                // level, e.g. root 'Sales' holding 'Orders - v3' imports Orders into group Sales.
                formProcessGroupName = Path.GetFileName(importFolder);
            }

            // The level is Process only when every listed folder name ends in " - v" followed by
            // digits; otherwise the listed folders are groups, and map and field paths include them.
            importLevel = AllItemsAreProcesses(dirList.ToArray()) ? Enums.ProcessImportLevel.Process : Enums.ProcessImportLevel.ProcessGroup;

            try
            {
                listBox1.Items.Clear();
                // Each folder adds one checkbox at x=5 and each of its subfolders one at x=20.
                // CheckBox_CheckedChanged tells the two apart by that Left value, and
                // btnImport_Click relies on the Items order (header, then its children) to pair
                // processes with groups.
                foreach (var directory in dirList)
                {
                    string pgname = Path.GetFileName(directory);
                    CheckBox groupChk = new CheckBox();
                    groupChk.Text = pgname;
                    // Checkboxes are placed by absolute Location inside the list box, 24 pixels
                    // apart, rather than drawn as list text.
                    groupChk.Width = 999;
                    groupChk.Location = new Point(5, offset);
                    listBox1.Controls.Add(groupChk);
                    listBox1.Items.Add(groupChk);

                    // Only top-level checkboxes get the handler, so checking a child never
                    // cascades.
                    groupChk.CheckedChanged += new EventHandler(this.CheckBox_CheckedChanged);


                    offset += 24;
                    foreach (var processDirectory in Directory.GetDirectories(directory))
                    {
                        string processDirName = Path.GetFileName(processDirectory);
                        CheckBox chk = new CheckBox();
                        chk.Text = processDirName;
                        chk.Width = 999;
                        chk.Location = new Point(20, offset);
                        listBox1.Controls.Add(chk);
                        listBox1.Items.Add(chk);
                        offset += 24;
                    }
                    // Extra gap before the next top-level folder; two padding labels are counted
                    // per folder.
                    offset += 4;
                    lblcount++;
                    lblcount++;
                }

                // Add labels one at a time to enable scrolling
                lblcount++;
                // Each pass adds the same Label three times to Items, so for two folders lblcount
                // is 5 and 15 label entries follow the checkboxes. Because all checkboxes come
                // first, loops over Items can stop at the first non-CheckBox entry.
                for (int i = 0; i < lblcount; i++)
                {
                    Label lbl = new Label();
                    listBox1.Controls.Add(lbl);
                    listBox1.Items.Add(lbl);
                    listBox1.Controls.Add(lbl);
                    listBox1.Items.Add(lbl);
                    listBox1.Controls.Add(lbl);
                    listBox1.Items.Add(lbl);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An unexpected error occurred in FrmImport_Load: " + ex.Message);
            }

        }

        /// <summary>
        /// Copies a top-level checkbox's state to the x=20 checkboxes listed right after it. The
        /// loop finds the sender, then sets each following child until it meets another top-level
        /// checkbox or the first padding label. Example: unchecking group A clears A's processes
        /// and stops at group B.
        /// </summary>
        private void CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool parentChecked = false;
            bool parentFound = false;

            try
            {
                foreach (var item in listBox1.Items)
                {
                    // The string form of each checkbox item contains its type name while that of
                    // the padding labels does not, so this ends the scan at the labels.
                    if (!item.ToString().Contains("CheckBox"))
                    {
                        break;
                    }

                    var currentCheckBox = (CheckBox)sender;
                    var iteratedCheckBox = (CheckBox)item;

                    if (currentCheckBox == iteratedCheckBox)
                    {
                        parentChecked = currentCheckBox.Checked;
                        parentFound = true;
                    }
                    else if (parentFound)
                    {
                        // Left is 20 only for checkboxes made from subfolders.
                        if (iteratedCheckBox.Left == 20)
                        {
                            iteratedCheckBox.Checked = parentChecked;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An unexpected error occurred in CheckBox_CheckedChanged: " + ex.Message);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Import is refused while the main form has a process open.
            if (FrmMain.current_process != "")
            {
                MessageBox.Show("You must first close the current process.");
                return;
            }
            this.Cursor = Cursors.WaitCursor;
            // Items whose text lacks ' - v' act as group headers: they are not imported, their
            // checked state is ignored here, and their text only switches the group that later
            // process checkboxes go into.
            foreach (var item in listBox1.Items)
            {
                if (!item.ToString().Contains("CheckBox"))
                {
                    break;
                }

                var checkbox = (CheckBox)item;
                var text = checkbox.Text;
                var isChecked = checkbox.Checked;

                if (!text.Contains(" - v"))
                {
                    this.formProcessGroupName = text;
                }
                else
                {
                    // The appended marker keeps a process from being imported twice when Import is
                    // clicked again; a failed import leaves the text unchanged so it can be
                    // retried.
                    if (isChecked && !checkbox.Text.Contains("Imported successfully"))
                    {
                        if (btnImport_Process(formProcessGroupName, text))
                        {
                            checkbox.Text = checkbox.Text + "   Imported successfully";
                        }
                    }
                }
            }
            this.Cursor = Cursors.Default;
            MessageBox.Show("Done Importing.");
        }

        /// <summary>
        /// Decides how one process folder is imported, by whether its group and a process with the
        /// same name and version already exist. Returns true only if the new process is stored and,
        /// when replacing, the old one is deleted.
        /// </summary>
        private bool btnImport_Process(string processGroupName, string processName)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                string objectPgId = "";
                int objID = 0;

                // Splits at the first ' - v': 'Orders - v3' gives short name 'Orders' and version
                // '3'. A non-numeric version makes the later Convert.ToInt32 calls throw, which
                // the catch reports and turns into false.
                string processShortName = processName.Substring(0, processName.IndexOf(" - v")).Trim();
                string processVersion = processName.Substring(processName.IndexOf(" - v") + 4);

                objectPgId = FrmMain.GetRecordValue("Select ProcessGroupId FROM ATProcessGroup WHERE ProcessGroup = @ProcessGroup", "ProcessGroupId", new Dictionary<string, string> { { "@ProcessGroup", processGroupName } });
                // A new group cannot already hold the process, so the import goes straight ahead
                // and reloads the tree view.
                if (string.IsNullOrEmpty(objectPgId))
                {
                    // Process group doesn't exist - create normally.
                    int pgId = FrmMain.Create_New_Process_Group_SQL(processGroupName);
                    this.Cursor = Cursors.Default;

                    return Import_Process(processGroupName, pgId, processName, true, false);
                }
                else
                {
                    // Process group exists - check if process exists within the process group
                    string status = FrmMain.GetRecordValue($"Select Status from ATProcessDefinition WHERE ProcessGroupId = {Convert.ToInt32(objectPgId)} AND ProcessName = @processShortName AND ProcessVersion = {Convert.ToInt32(processVersion)}", "Status", new Dictionary<string, string> { { "@processShortName", processShortName } });

                    // An empty status means no process with this name and version is in the group.
                    if (string.IsNullOrEmpty(status))
                    {
                        // No process by that name - create normally.
                        this.Cursor = Cursors.Default;

                        return Import_Process(processGroupName, Convert.ToInt32(objectPgId), processName, true, false);
                    }
                    else
                    {
                        // Process exists
                        if (status == "1")
                        {
                            // Process is online
                            FrmMain.SaveForm.Text = "Save Online Process  " + processGroupName + "   " + processName;
                            // Status '1' marks an online process; the user chooses in the save
                            // dialog, whose answer is read from FrmSave.returnSaveChoice after it
                            // closes.
                            FrmMain.SaveForm.ShowDialog();
                            // Cancel or no choice leaves everything as it was.
                            if (FrmSave.returnSaveChoice == "Cancel" || FrmSave.returnSaveChoice == "")
                            {
                                return false;
                            }
                            else if (FrmSave.returnSaveChoice == "Save as a new version")
                            {
                                this.Cursor = Cursors.Default;

                                // New version: the existing process stays and the import gets the
                                // next version number, computed in Import_Process.
                                return Import_Process(processGroupName, Convert.ToInt32(objectPgId), processName, true, true);
                            }
                            else if (FrmSave.returnSaveChoice == "Replace the existing process")
                            {
                                objID = int.Parse(FrmMain.GetRecordValue($"Select ProcessId from ATProcessDefinition WHERE ProcessGroupId = {Convert.ToInt32(objectPgId)} AND ProcessName = @processShortName AND ProcessVersion = {Convert.ToInt32(processVersion)}", "ProcessId", new Dictionary<string, string> { { "@processShortName", processShortName } }));
                                // The work-item count only feeds the confirmation message below.
                                string sql = "SELECT WorkItemID from ATWorkItem where ProcessID = '" + objID.ToString() + "'";
                                string wiCnt = PD2015.Repository.PDRepository.LoadRecordSet(sql).Tables[0].Rows.Count.ToString();
                                if (MessageBox.Show("There are " + wiCnt + " workItems that will be deleted.\n\rReplace the process with the exported process?", "Replace Process?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    // The old process is deleted only once the exported one is in,
                                    // so a failed import leaves it as it was.
                                    bool imported = Import_Process(processGroupName, Convert.ToInt32(objectPgId), processName, false, false);
                                    this.Cursor = Cursors.WaitCursor;
                                    imported = imported && ProcessRepository.Delete_Process_Using_ProcessID(objID, true);
                                    this.Cursor = Cursors.Default;
                                    // The tree is reloaded once here, after both steps, because
                                    // the import was told not to reload it.
                                    FrmMain.treeView1.Nodes.Clear();
                                    FrmMain.LoadTreeView();

                                    return imported;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            // Process is already in Processgroup, but is not Online
                            if (MessageBox.Show(processGroupName + "    " + processName + "  Exist and is not Online.\n\rReplace the process with the exported process?", "Replace Process?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // Same replace order as the online case: the && runs the delete
                                // only after a successful import. The tree view is not reloaded on
                                // this path.
                                objID = int.Parse(FrmMain.GetRecordValue($"Select ProcessId from ATProcessDefinition WHERE ProcessGroupId = {Convert.ToInt32(objectPgId)} AND ProcessName = @processShortName AND ProcessVersion = {Convert.ToInt32(processVersion)}", "ProcessId", new Dictionary<string, string> { { "@processShortName", processShortName } }));
                                return Import_Process(processGroupName, Convert.ToInt32(objectPgId), processName, false, false)
                                       && ProcessRepository.Delete_Process_Using_ProcessID(objID, true);
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                // Reached only when the save dialog returns a choice other than the three handled
                // ones.
                return false;
            }
            catch (Exception ex)
            {
                // Any failure, including lookups, parsing and group creation, ends here as false,
                // so the caller leaves the checkbox unmarked.
                MessageBox.Show($"An unexpected error occurred in btnImport_Process: {ex.Message}");
                this.Cursor = Cursors.Default;
                return false;
            }
        }

        /// <summary>
        /// Inserts one process with its map and fields from the import folder. createNewVersion
        /// chooses between the next version after the highest stored for this name and the version
        /// in the folder name; updateTreeView reloads the main tree on success. Returns false after
        /// showing a message on any failure.
        /// </summary>
        private bool Import_Process(string processGroupName, int processGroupId, string processName, bool updateTreeView, bool createNewVersion)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                var processShortName = processName.Substring(0, processName.IndexOf(" - v")).Trim();
                int newVersionNumber = 0;

                // Get map data
                var mapBytes = GetProcessMap(processName, processGroupName);

                if (createNewVersion)
                {
                    // Max is taken over every process with this name in any group; with stored
                    // versions 1, 2 and 5 the new one is 6.
                    newVersionNumber =
                        Convert.ToInt32(
                            FrmMain.GetRecordValue(
                                "Select Max(processVersion) as version from ATProcessDefinition Where ProcessName = @processShortName",
                                "version", new Dictionary<string, string> { { "@processShortName", processShortName } })) + 1;
                }
                else
                {
                    // Get version number from selected process name
                    newVersionNumber = Convert.ToInt32(processName.Substring(processName.IndexOf(" - v") + 4));
                }
                // Add new process
                using (SqlConnection conn = new SqlConnection(FrmMain.db_DataConnStr))
                {
                    // Process and field inserts share one transaction, so either the process
                    // appears with all its fields or nothing is stored.
                    conn.Open();

                    // Start a local transaction
                    using (SqlTransaction transaction = conn.BeginTransaction())
                    {
                        try
                        {
                            // Insert new process and get ProcessId back
                            SqlCommand processCmd = new SqlCommand(
                                @"Insert Into ATProcessDefinition (ProcessName, Status, ProcessType, ProcessVersion, ProcessGroupId, ObjectId, Map, DefaultDocTemplate)
                                Values(@processShortName, @processStatus, @processType, @processVersion, @processGroupId, @guidValue, @imageBytes, 1);
                                SELECT SCOPE_IDENTITY()", conn, transaction);

                            processCmd.Parameters.Add("@processShortName", SqlDbType.NVarChar).Value = processShortName;
                            // Imported processes start with status 0, not the '1' that
                            // btnImport_Process treats as online.
                            processCmd.Parameters.Add("@processStatus", SqlDbType.Int).Value = 0;
                            processCmd.Parameters.Add("@processType", SqlDbType.Int).Value = 0;
                            processCmd.Parameters.Add("@processVersion", SqlDbType.Int).Value = newVersionNumber;
                            processCmd.Parameters.Add("@processGroupId", SqlDbType.Int).Value = processGroupId;
                            // Each imported process and field gets a fresh ObjectId rather than
                            // one carried over from the export.
                            processCmd.Parameters.Add("@guidValue", SqlDbType.UniqueIdentifier).Value = Guid.NewGuid();
                            processCmd.Parameters.Add("@imageBytes", SqlDbType.VarBinary).Value = mapBytes;

                            // SCOPE_IDENTITY returns the new ProcessId as a decimal, hence the
                            // conversion; it ties the field rows below to this process.
                            var processId = Convert.ToInt32(processCmd.ExecuteScalar());

                            // Add process fields to the new process
                            var fields = GetProcessFields(processId, processName, processGroupName);
                            foreach (var field in fields)
                            {
                                // Insert new field
                                SqlCommand fieldCmd = new SqlCommand(
                                  @"Insert into ATFieldDefinition(ObjectId, ProcessId, FieldName, DataType, InitialValue, Display)
                              VALUES(@guidValue, @processId, @fieldName, @type, @defaultVal, @display)", conn, transaction);
                                fieldCmd.Parameters.Add("@guidValue", SqlDbType.UniqueIdentifier).Value = Guid.NewGuid();
                                fieldCmd.Parameters.Add("@processId", SqlDbType.Int).Value = processId;
                                fieldCmd.Parameters.Add("@fieldName", SqlDbType.NVarChar).Value = field.Name;
                                fieldCmd.Parameters.Add("@defaultVal", SqlDbType.NVarChar).Value = field.Default;
                                fieldCmd.Parameters.Add("@display", SqlDbType.Bit).Value = field.Display;
                                fieldCmd.Parameters.Add("@type", SqlDbType.Int).Value = (int)field.Type;
                                fieldCmd.ExecuteNonQuery();
                            }

                            // Commit the transaction
                            transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            // Rollback discards the process row too; the wrapped exception reaches
                            // the outer catch, which reports it and returns false.
                            transaction.Rollback();
                            throw new Exception("Database transaction failed: " + ex.Message, ex);
                        }
                    }
                }

                // Update the tree view on main form
                if (updateTreeView)
                {
                    // Update the tree view on main form
                    FrmMain.treeView1.Nodes.Clear();
                    FrmMain.LoadTreeView();
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("An unexpected error occurred in ImportProcess: " + ex.Message);
                return false;
            }
            finally
            {
                // Runs on both success and failure, so the wait cursor set by callers ends here
                // too.
                this.Cursor = Cursors.Default;
            }
        }

        private bool AllItemsAreProcesses(string[] dirs)
        {
            // Matches names ending in ' - v' and one or more digits, e.g. 'Orders - v12' but not
            // 'Orders - v' or 'Orders - v2 old'.
            Regex versionPattern = new Regex(@" - v\d+$");
            // All is true for an empty array; Load never passes one, as dirList holds at least one
            // entry by then.
            return dirs.All(dir =>
            {
                string folderName = Path.GetFileName(dir);
                return versionPattern.IsMatch(folderName);
            });
        }

        /// <summary>
        /// The folder that holds a process's map and fields: root\name, root\group\name when the
        /// root holds group folders, or the root itself when isProcessLevelDir is set.
        /// </summary>
        private string ProcessFolder(string processName, string processGroupName)
        {
            // With root R, group 'Sales' and process 'Orders - v3': R\Sales\Orders - v3 at
            // ProcessGroup level, R\Orders - v3 at Process level, and R itself when
            // isProcessLevelDir is set.
            return importFolder + (isProcessLevelDir ? "" : (importLevel == Enums.ProcessImportLevel.ProcessGroup ? "\\" + processGroupName : "") + "\\" + processName);
        }

        private byte[] GetProcessMap(string processName, string processGroupName)
        {
            // The map is name.vsdx in the process folder. A missing file throws.
            string mapFile = ProcessFolder(processName, processGroupName) + "\\" + processName + ".vsdx";
            using (FileStream fs = new FileStream(mapFile, FileMode.Open, FileAccess.Read))
            {
                // The buffer is sized to the whole file and filled in one read; the bytes are
                // stored in the process's Map column.
                byte[] bytes = new byte[fs.Length];
                fs.Read(bytes, 0, System.Convert.ToInt32(fs.Length));
                fs.Close();
                return bytes;
            }
        }

        private List<FieldImportModel> GetProcessFields(int processId, string processName, string processGroupName)
        {
            string xmlFile = ProcessFolder(processName, processGroupName) + "\\fields.xml";
            string fieldXml;
            try
            {
                // Any read error, such as a missing file, is swallowed and yields an empty field
                // list rather than failing the import.
                using (TextReader tr = new StreamReader(xmlFile))
                {
                    fieldXml = tr.ReadToEnd();
                }
            }
            catch
            {
                return new List<FieldImportModel>();
            }
            if (string.IsNullOrEmpty(fieldXml))
            {
                return new List<FieldImportModel>();
            }
            // Parsing is left to XmlHelper, which receives the new processId along with the XML
            // text.
            return XmlHelper.GetFolderFieldsFromXml(fieldXml, processId);
        }
    }
}
