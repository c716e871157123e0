/*
 * Edits one task shape through a properties dialog whose content comes from the shared DataStore
 * singleton: the shape's name and text, the event type and the current model. The constructor
 * first builds the designer controls, then fills in the title, name box, icon and tabs from that
 * state. It also subscribes to the model's PropertyChanged, so OK and Apply follow its Isvalid
 * flag. OK and Apply both copy the name box into the shape's text and call DataStore.SetModel; OK
 * then closes with DialogResult.OK, and Cancel closes without saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;

namespace PD2015
{
    public class FormTask : Form
    {
        /// <summary>
        /// Read from DataStore.Instance when the form is built, and every read and the save go
        /// through it, so the form edits whichever shape and model the store holds at that moment.
        /// </summary>
        private DataStore dataStore = DataStore.Instance;

        #region Constructor

        /// <summary>
        /// Tabs, icon and name are set up only during construction, so later changes to the store's
        /// event type or shape are not shown until a new form is made.
        /// </summary>
        public FormTask()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it writes into designer-created controls
            // such as EventTabControl and EventNameTextBox.
            InitializeUiElements();

            // Subscribe to property changes on the current model
            if (dataStore.CurrentModel != null)
            {
                dataStore.CurrentModel.PropertyChanged += CurrentModel_PropertyChanged;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Unsubscribe to avoid leaks
            if (dataStore.CurrentModel != null)
            {
                dataStore.CurrentModel.PropertyChanged -= CurrentModel_PropertyChanged;
            }
            base.OnFormClosing(e);
        }

        #endregion

        #region Private helpers and events

        /// <summary>
        /// Pages are added in a fixed order: first the pages for the event type (Queue gets Queue
        /// and Buttons, User gets Inbox and Buttons, each other listed type gets one page, an
        /// unlisted type gets none), then Tracking and Trigger, which every type gets.
        /// </summary>
        private void InitializeUiElements()
        {
            ShowIcon = false;

            // Title bar
            Text = $"Task Properties - {dataStore.TaskShapeObject.Name}";

            // Event name, disabled for start and stop shapes
            SetEventNameTextBox(dataStore.TaskShapeObject.Text, dataStore.TaskShapeObject.Name);

            // Event type icon
            var iconPath = $"Assets/EventTypeIcons/{dataStore.EventType}.png";
            // The path is relative, so File.Exists and Image.FromFile resolve it against the
            // process's current directory; when no icon exists for the type, the picture box is
            // left empty.
            if (File.Exists(iconPath))
            {
                eventTypeIcon.Image = Image.FromFile(iconPath);
                eventTypeIcon.SizeMode = PictureBoxSizeMode.Zoom;
            }
            else
            {
                eventTypeIcon.Image = null;
            }

            // Populate tabs
            switch (dataStore.EventType)
            {
                case ATEventType.Queue:
                    // Queue and User are the only cases that read the model, casting it to its
                    // concrete type so its Buttons list can seed the button editor; the other
                    // controls are created without model arguments.
                    var queueModel = (Models.Queue)dataStore.CurrentModel;

                    var tabPageQueue = new TabPage
                    {
                        Name = "Queue",
                        Text = "Queue",
                        Controls = { ControlFactory.CreateQueueControl() }
                    };

                    var tabPageQueueButtons = new TabPage
                    {
                        Name = "Buttons",
                        Text = "Buttons",
                        Controls = { ControlFactory.CreateButtonControl(queueModel.Buttons) }
                    };

                    EventTabControl.TabPages.Add(tabPageQueue);
                    EventTabControl.TabPages.Add(tabPageQueueButtons);
                    break;

                case ATEventType.User:
                    var inboxModel = (InboxModel)dataStore.CurrentModel;

                    var tabPageInbox = new TabPage
                    {
                        Name = "Inbox",
                        Text = "Inbox",
                        Controls = { ControlFactory.CreateInboxControl() }
                    };

                    var tabPageInboxButtons = new TabPage
                    {
                        Name = "Buttons",
                        Text = "Buttons",
                        Controls = { ControlFactory.CreateButtonControl(inboxModel.Buttons) }
                    };

                    EventTabControl.TabPages.Add(tabPageInbox);
                    EventTabControl.TabPages.Add(tabPageInboxButtons);
                    break;

                case ATEventType.Mail:
                    var tabPageMail = new TabPage
                    {
                        Name = "Mail",
                        Text = "Mail",
                        Controls = { ControlFactory.CreateMailControl() }
                    };

                    EventTabControl.TabPages.Add(tabPageMail);
                    break;

                case ATEventType.Code:
                    var tabPageCode = new TabPage
                    {
                        Name = "Code",
                        Text = "Code",
                        Controls = { ControlFactory.CreateCodeControl() }
                    };

                    EventTabControl.TabPages.Add(tabPageCode);
                    break;

                case ATEventType.SetData:
                    var tabPageSetData = new TabPage
                    {
                        Name = "SetData",
                        Text = "Set Data",
                        Controls = { ControlFactory.CreateSetDataControl() }
                    };

                    EventTabControl.TabPages.Add(tabPageSetData);
                    break;

                case ATEventType.Rule:
                    var tabPageRule = new TabPage
                    {
                        Name = "Rule",
                        Text = "Rule",
                        Controls = { ControlFactory.CreateRuleControl() }
                    };

                    EventTabControl.TabPages.Add(tabPageRule);
                    break;

                case ATEventType.Timer:
                    var tabPageTimer = new TabPage
                    {
                        Name = "Timer",
                        Text = "Timer",
                        Controls = { ControlFactory.CreateTimerControl() }
                    };

                    EventTabControl.TabPages.Add(tabPageTimer);
                    break;

                case ATEventType.SQL:
                    var tabPageSql = new TabPage
                    {
                        Name = "DB",
                        Text = "DB",
                        Controls = { ControlFactory.CreateDbControl() }
                    };

                    EventTabControl.TabPages.Add(tabPageSql);
                    break;

                case ATEventType.Export:
                    var tabPageExport = new TabPage
                    {
                        Name = "Export",
                        Text = "Export",
                        Controls = { ControlFactory.CreateExportControl() }
                    };

                    EventTabControl.TabPages.Add(tabPageExport);
                    break;

                case ATEventType.Convert:
                    var tabPageConvert = new TabPage
                    {
                        Name = "Convert",
                        Text = "Convert",
                        Controls = { ControlFactory.CreateConvertControl() }
                    };

                    EventTabControl.TabPages.Add(tabPageConvert);
                    break;

                default:
                    // No model; nothing to add
                    break;
            }

            // Always tracking & trigger
            var tabPageTracking = new TabPage
            {
                Name = "TrackingPage",
                Text = "Tracking",
                Controls = { ControlFactory.CreateTrackingControl() }
            };

            var tabPageTrigger = new TabPage
            {
                Name = "TriggerPage",
                Text = "Trigger",
                Controls = { ControlFactory.CreateTriggerControl() }
            };

            EventTabControl.TabPages.Add(tabPageTracking);
            EventTabControl.TabPages.Add(tabPageTrigger);

            // Validation-based enable/disable
            OkButton.Enabled = dataStore.CurrentModel.Isvalid;
            // This sets the state at opening; later changes arrive through
            // CurrentModel_PropertyChanged.
            ApplyButton.Enabled = dataStore.CurrentModel.Isvalid;
        }

        #region Button Events

        private void OkButton_Click(object sender, EventArgs e)
        {
            SaveChanges();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void ApplyButton_Click(object sender, EventArgs e)
        {
            // Saves without closing, so editing can continue after the current state is written
            // back.
            SaveChanges();
        }

        #endregion

        #region Property-change listener

        private void CurrentModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only "Isvalid" is acted on, and it is compared as a literal, so it must match the
            // name the model raises exactly.
            if (e.PropertyName == "Isvalid")
            {
                UpdateButtonStates();
            }
        }

        private void UpdateButtonStates()
        {
            // A null model gives false here, so both buttons are disabled instead of the handler
            // throwing.
            var isValid = dataStore.CurrentModel?.Isvalid == true;
            OkButton.Enabled = isValid;
            ApplyButton.Enabled = isValid;
        }

        #endregion

        #region Save logic

        private void SaveChanges()
        {
            // Only the name box is read here; nothing is taken from the tab controls before
            // SetModel is called.
            dataStore.TaskShapeObject.Text = EventNameTextBox.Text;
            dataStore.SetModel();
        }

        #endregion

        #region Event-specific helpers

        private void SetEventNameTextBox(string eventName, string shapeName)
        {
            // A shape name beginning with "Start" or "Stop", such as "Start.12", locks the name
            // box. IndexOf(string) is culture-sensitive and case-sensitive.
            var hideEventName = shapeName.IndexOf("Start") == 0 || shapeName.IndexOf("Stop") == 0;
            EventNameTextBox.Enabled = !hideEventName;
            // Setting Text raises EventNameTextBox_TextChanged, so a loaded name with disallowed
            // characters is stripped on opening, for example "Order_1" becomes "Order1".
            EventNameTextBox.Text = ExtractEventNameWithoutWorkItems(eventName);
        }
        #endregion

        #endregion
        /// <summary>
        /// Returns the part before the first "WorkItems -", with trailing whitespace trimmed:
        /// "Approve WorkItems - 4" gives "Approve". Null or empty gives an empty string, and a name
        /// that lacks the marker, or starts with it (index 0), comes back unchanged.
        /// </summary>
        private string ExtractEventNameWithoutWorkItems(string eventName)
        {
            if (string.IsNullOrEmpty(eventName))
            {
                return string.Empty;
            }

            int index = eventName.IndexOf("WorkItems -");
            if (index > 0)
            {
                return eventName.Substring(0, index).TrimEnd(); // Substring until "WorkItems -"
            }
            return eventName; // Return the original string if "WorkItems -" is not found
        }

        /// <summary>
        /// Accepts only letters, digits, spaces, hyphens and parentheses, and also an empty box.
        /// Assigning the cleaned Text raises this handler again, but the new text then matches, so
        /// it stops after one pass.
        /// </summary>
        private void EventNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // The caret moves one place left, which suits a single typed bad character: typing "_"
            // after "ab" gives SelectionStart 3, the text becomes "ab" and the caret goes to 2,
            // the end. A caret at 0 stays at 0.
            string text = EventNameTextBox.Text;

            // Validate input
            if (!Regex.IsMatch(text, @"^[\p{L}\p{N} \-\(\)]*$"))
            {
                // Keep track of cursor position
                int cursorPos = EventNameTextBox.SelectionStart - 1;

                // Remove invalid characters
                EventNameTextBox.Text = Regex.Replace(text, @"[^\p{L}\p{N} \-\(\)]", "");

                // Restore cursor position (to not jump to start)
                EventNameTextBox.SelectionStart = (cursorPos >= 0) ? cursorPos : 0;
            }
        }

        #region Designer Code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel MainGrid;
        private System.Windows.Forms.TableLayoutPanel BottomGrid;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button ApplyButton;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.LinkLabel HelpLinkLabel;
        private System.Windows.Forms.TableLayoutPanel headerTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel EventNameLayout;
        private System.Windows.Forms.Label EventNameLabel;
        private System.Windows.Forms.TextBox EventNameTextBox;
        private System.Windows.Forms.TabControl EventTabControl;
        /// <summary>
        /// The image assigned in InitializeUiElements is owned by the form and released in Dispose.
        /// </summary>
        private System.Windows.Forms.PictureBox eventTypeIcon;

        /// <summary>
        /// Both the designer container and the icon image are released only when disposing is true,
        /// before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            // The icon loaded by Image.FromFile keeps its file open until it is disposed.
            if (disposing)
                eventTypeIcon.Image?.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a three-row grid between 14-pixel side gutters: an 80-pixel header holding the
        /// icon and name box, the tab control filling the middle, and a 77-pixel footer with Help
        /// on the left and OK, Cancel and Apply in a 386-pixel column on the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.MainGrid = new System.Windows.Forms.TableLayoutPanel();
            this.BottomGrid = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OkButton = new System.Windows.Forms.Button();
            this.HelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.headerTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.EventNameLayout = new System.Windows.Forms.TableLayoutPanel();
            this.EventNameLabel = new System.Windows.Forms.Label();
            this.EventNameTextBox = new System.Windows.Forms.TextBox();
            this.eventTypeIcon = new System.Windows.Forms.PictureBox();
            this.EventTabControl = new System.Windows.Forms.TabControl();
            this.MainGrid.SuspendLayout();
            this.BottomGrid.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.headerTableLayoutPanel.SuspendLayout();
            this.EventNameLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventTypeIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // MainGrid
            // 
            this.MainGrid.ColumnCount = 3;
            this.MainGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.MainGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.MainGrid.Controls.Add(this.BottomGrid, 1, 2);
            this.MainGrid.Controls.Add(this.headerTableLayoutPanel, 1, 0);
            this.MainGrid.Controls.Add(this.EventTabControl, 1, 1);
            this.MainGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainGrid.Location = new System.Drawing.Point(0, 0);
            this.MainGrid.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.MainGrid.Name = "MainGrid";
            this.MainGrid.RowCount = 3;
            this.MainGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.MainGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 77F));
            this.MainGrid.Size = new System.Drawing.Size(840, 914);
            this.MainGrid.TabIndex = 0;
            // 
            // BottomGrid
            // 
            this.BottomGrid.ColumnCount = 2;
            this.BottomGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BottomGrid.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 386F));
            this.BottomGrid.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.BottomGrid.Controls.Add(this.HelpLinkLabel, 0, 1);
            this.BottomGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomGrid.Location = new System.Drawing.Point(16, 837);
            this.BottomGrid.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.BottomGrid.Name = "BottomGrid";
            this.BottomGrid.RowCount = 3;
            this.BottomGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.BottomGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.BottomGrid.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.BottomGrid.Size = new System.Drawing.Size(808, 77);
            this.BottomGrid.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.Controls.Add(this.ApplyButton, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.CancelButton, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.OkButton, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(424, 14);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(382, 45);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // ApplyButton
            // 
            this.ApplyButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ApplyButton.Location = new System.Drawing.Point(256, 0);
            this.ApplyButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(124, 45);
            this.ApplyButton.TabIndex = 2;
            this.ApplyButton.Text = "Apply";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CancelButton.Location = new System.Drawing.Point(129, 0);
            this.CancelButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(123, 45);
            this.CancelButton.TabIndex = 1;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OkButton
            // 
            this.OkButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OkButton.Location = new System.Drawing.Point(2, 0);
            this.OkButton.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(123, 45);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "OK";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // HelpLinkLabel
            // 
            this.HelpLinkLabel.AutoSize = true;
            this.HelpLinkLabel.Location = new System.Drawing.Point(2, 14);
            this.HelpLinkLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.HelpLinkLabel.Name = "HelpLinkLabel";
            this.HelpLinkLabel.Size = new System.Drawing.Size(42, 20);
            this.HelpLinkLabel.TabIndex = 1;
            this.HelpLinkLabel.TabStop = true;
            this.HelpLinkLabel.Text = "Help";
            // 
            // headerTableLayoutPanel
            // 
            this.headerTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.headerTableLayoutPanel.ColumnCount = 2;
            this.headerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.headerTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTableLayoutPanel.Controls.Add(this.EventNameLayout, 1, 0);
            this.headerTableLayoutPanel.Controls.Add(this.eventTypeIcon, 0, 0);
            this.headerTableLayoutPanel.Location = new System.Drawing.Point(18, 5);
            this.headerTableLayoutPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.headerTableLayoutPanel.Name = "headerTableLayoutPanel";
            this.headerTableLayoutPanel.RowCount = 1;
            this.headerTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.headerTableLayoutPanel.Size = new System.Drawing.Size(804, 70);
            this.headerTableLayoutPanel.TabIndex = 2;
            // 
            // EventNameLayout
            // 
            this.EventNameLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EventNameLayout.ColumnCount = 2;
            this.EventNameLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 321F));
            this.EventNameLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.EventNameLayout.Controls.Add(this.EventNameLabel, 0, 0);
            this.EventNameLayout.Controls.Add(this.EventNameTextBox, 0, 1);
            this.EventNameLayout.Location = new System.Drawing.Point(84, 5);
            this.EventNameLayout.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.EventNameLayout.Name = "EventNameLayout";
            this.EventNameLayout.RowCount = 2;
            this.EventNameLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.EventNameLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.EventNameLayout.Size = new System.Drawing.Size(716, 60);
            this.EventNameLayout.TabIndex = 0;
            // 
            // EventNameLabel
            // 
            this.EventNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EventNameLabel.AutoSize = true;
            this.EventNameLabel.Location = new System.Drawing.Point(2, 0);
            this.EventNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.EventNameLabel.Name = "EventNameLabel";
            this.EventNameLabel.Size = new System.Drawing.Size(317, 31);
            this.EventNameLabel.TabIndex = 0;
            this.EventNameLabel.Text = "Event name";
            // 
            // EventNameTextBox
            // 
            this.EventNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EventNameTextBox.Location = new System.Drawing.Point(2, 31);
            this.EventNameTextBox.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.EventNameTextBox.MaxLength = 255;
            this.EventNameTextBox.Name = "EventNameTextBox";
            this.EventNameTextBox.Size = new System.Drawing.Size(317, 26);
            this.EventNameTextBox.TabIndex = 1;
            this.EventNameTextBox.TextChanged += new System.EventHandler(this.EventNameTextBox_TextChanged);
            // 
            // eventTypeIcon
            // 
            this.eventTypeIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eventTypeIcon.Location = new System.Drawing.Point(3, 3);
            this.eventTypeIcon.Name = "eventTypeIcon";
            this.eventTypeIcon.Size = new System.Drawing.Size(74, 64);
            this.eventTypeIcon.TabIndex = 1;
            this.eventTypeIcon.TabStop = false;
            // 
            // EventTabControl
            // 
            this.EventTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EventTabControl.Location = new System.Drawing.Point(16, 80);
            this.EventTabControl.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.EventTabControl.Name = "EventTabControl";
            this.EventTabControl.SelectedIndex = 0;
            this.EventTabControl.Size = new System.Drawing.Size(808, 757);
            this.EventTabControl.TabIndex = 3;
            // 
            // FormTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 914);
            this.Controls.Add(this.MainGrid);
            this.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.Name = "FormTask";
            this.Text = "FormTask";
            this.MainGrid.ResumeLayout(false);
            this.BottomGrid.ResumeLayout(false);
            this.BottomGrid.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.headerTableLayoutPanel.ResumeLayout(false);
            this.EventNameLayout.ResumeLayout(false);
            this.EventNameLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventTypeIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
