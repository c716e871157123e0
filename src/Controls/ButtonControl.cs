using PD2015.Helpers;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PD2015.Controls
{
    /// <summary>
    /// Control for managing queue button configuration with dynamic DataGridView
    /// Manages list of button labels displayed in queue form
    /// </summary>
    public class ButtonControl : UserControl
    {
        /// <summary>
        /// List of button names currently displayed
        /// </summary>
        private List<string> buttons;

        /// <summary>
        /// Reference to DataStore for data persistence
        /// </summary>
        private PD2015.Helpers.DataStore dataStore = PD2015.Helpers.DataStore.Instance;

        /// <summary>
        /// Flag to prevent recursive row insertion
        /// </summary>
        private bool isUserAddingRow = false;

        /// <summary>
        /// These fields are created in InitializeComponent and must exist before any grid method
        /// runs.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView ButtonDataGridView;

        /// <summary>
        /// Initializes the ButtonControl with a list of button names
        /// </summary>
        /// <param name="buttons">List of button names to display</param>
        public ButtonControl(List<string> buttons)
        {
            // This keeps the caller's list. LoadButtonsToGrid copies the labels into the grid's
            // rows, so edits in the grid go to the data store, not into this list.
            this.buttons = buttons;
            InitializeComponent();

            // Set row height for better visibility; the loaded rows take it from the template.
            this.ButtonDataGridView.RowTemplate.Height = 25;

            // This must come after InitializeComponent, because the grid does not exist before it.
            this.LoadButtonsToGrid();

            // Wire up event for focus loss (clicking button)
            this.ButtonDataGridView.LostFocus += new EventHandler(this.ButtonDataGridView_LostFocus);
        }

        /// <summary>
        /// Loads button names into the DataGridView
        /// Clears existing data and populates with current button list
        /// </summary>
        private void LoadButtonsToGrid()
        {
            // The grid keeps its own rows in one column, Name, instead of being bound to a table:
            // under Mono a bound grid adds empty rows when its new row is entered, drops the name
            // typed there and then fails entering a row.
            this.ButtonDataGridView.Columns.Add("Name", "Name");
            foreach (string button in buttons)
            {
                this.ButtonDataGridView.Rows.Add(button);
            }
        }

        /// <summary>
        /// Event handler for grid focus loss
        /// Updates data store when user clicks away from grid
        /// </summary>
        private void ButtonDataGridView_LostFocus(object sender, EventArgs e)
        {
            // EndEdit commits the cell being typed in, so the value read next includes the last
            // keystroke.
            if (this.ButtonDataGridView.IsCurrentCellDirty)
            {
                this.ButtonDataGridView.EndEdit();
                UpdateDataStoreButtons();
            }
        }

        /// <summary>
        /// Event handler for Tab navigation between cells
        /// Updates data store when user tabs to another cell
        /// </summary>
        private void ButtonDataGridView_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Leaving a cell by Tab or click commits the edit and saves, the same way losing focus
            // does.
            if (this.ButtonDataGridView.IsCurrentCellDirty)
            {
                this.ButtonDataGridView.EndEdit();
                UpdateDataStoreButtons();
            }

            // Add a new row when leaving a filled last row
            if (e.RowIndex == ButtonDataGridView.Rows.Count - 1)
            {
                if (!string.IsNullOrEmpty(ButtonDataGridView.Rows[e.RowIndex].Cells[0].Value?.ToString()) && !isUserAddingRow)
                {
                    // The flag blocks re-entry, since adding a row can move the current cell and
                    // raise CellLeave again while this handler is still running.
                    isUserAddingRow = true;
                    ButtonDataGridView.Rows.Add();
                    isUserAddingRow = false;
                }
            }
        }

        /// <summary>
        /// Event handler for current cell changes
        /// Updates data store when the current cell changes
        /// </summary>
        private void ButtonDataGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // This handler is wired to CurrentCellChanged, so it saves on every move between
            // cells, not only when a value changes.
            UpdateDataStoreButtons();
        }

        /// <summary>
        /// Event handler for row removal
        /// Updates data store when user deletes a row with the Delete key
        /// </summary>
        private void ButtonDataGridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Mono raises only RowsRemoved on Delete, which needs the grid focused. Mono also raises
            // it while binding the grid when the dialog opens, and in the grid's Dispose after
            // dropping its column; saving then would empty the stored names.
            if (this.ButtonDataGridView.Focused && this.ButtonDataGridView.Columns.Count > 0)
            {
                UpdateDataStoreButtons();
            }
        }

        /// <summary>
        /// Event handler for row addition by user
        /// Updates data store when user adds a row using the row menu
        /// </summary>
        private void ButtonDataGridView_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            UpdateDataStoreButtons();
        }

        /// <summary>
        /// Updates the DataStore with the current button list from the grid
        /// Extracts non-empty button names and stores them in the DataStore
        /// </summary>
        private void UpdateDataStoreButtons()
        {
            // The whole list is replaced each time, so deletions and reordering reach the data
            // store too.
            List<string> currentButtons = GetCurrentButtonsFromGrid();
            this.dataStore.UpdateQueueButtons(currentButtons);
        }

        /// <summary>
        /// Extracts all non-empty button names from the grid
        /// Returns list of button names currently in the grid
        /// </summary>
        private List<string> GetCurrentButtonsFromGrid()
        {
            List<string> buttons = new List<string>();

            foreach (DataGridViewRow row in this.ButtonDataGridView.Rows)
            {
                // Empty and null names are skipped, so blank rows and the new row never reach the
                // data store. The grid's row order is kept.
                string name = row.Cells[0].Value?.ToString();
                if (!string.IsNullOrEmpty(name))
                {
                    buttons.Add(name);
                }
            }

            return buttons;
        }

        #region Component Designer generated code

        /// <summary>
        /// Cleanup resources when control is disposed
        /// </summary>
        /// <param name="disposing">True to dispose managed resources</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes UI layout with TableLayoutPanel and DataGridView
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.ButtonDataGridView = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ButtonDataGridView)).BeginInit();
            this.SuspendLayout();
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.Controls.Add(this.ButtonDataGridView, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(510, 440);
            this.tableLayoutPanel1.TabIndex = 0;
            //
            // ButtonDataGridView
            //
            this.ButtonDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ButtonDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonDataGridView.Location = new System.Drawing.Point(3, 3);
            this.ButtonDataGridView.Margin = new System.Windows.Forms.Padding(1);
            this.ButtonDataGridView.Name = "ButtonDataGridView";
            this.ButtonDataGridView.RowHeadersWidth = 62;
            this.ButtonDataGridView.RowTemplate.Height = 37;
            this.ButtonDataGridView.Size = new System.Drawing.Size(504, 434);
            this.ButtonDataGridView.TabIndex = 0;
            this.ButtonDataGridView.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.ButtonDataGridView_CellLeave);
            this.ButtonDataGridView.CurrentCellChanged += new System.EventHandler(this.ButtonDataGridView_CurrentCellChanged);
            this.ButtonDataGridView.UserAddedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.ButtonDataGridView_UserAddedRow);
            this.ButtonDataGridView.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.ButtonDataGridView_RowsRemoved);
            //
            // ButtonControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ButtonControl";
            this.Size = new System.Drawing.Size(510, 440);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ButtonDataGridView)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
