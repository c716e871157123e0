/*
 * Lets the user edit the current process's field list in a dialog that works on copies and writes
 * them back to the DataStore only through OK or Apply. The constructor copies
 * DataStore.CurrentProcessFields into LocalProcessFields and keeps the DataStore's own objects in
 * OriginalProcessFields as the baseline. Selecting a grid row loads it into the single
 * CurrentProcessFieldData buffer, the input handlers keep that buffer up to date, and Add/Update
 * copies the buffer into the list. After every list change, PopulateFieldsDataGridView sorts the
 * list, renumbers Index from 1 and rebuilds the grid, and CheckForChanges compares the list with
 * the baseline to enable OK and Apply. For Option fields the initial value is a SQL query, which
 * is run against DataStore.ConnectionString before it is saved.
 */
using PD2015.Controls;
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;


namespace PD2015
{
    public partial class FormFields : Form
    {
        /// <summary>
        /// Every access reads the shared singleton, so the connection string, process name and
        /// fields always come from its current state.
        /// </summary>
        private DataStore DataStore => DataStore.Instance;
        /// <summary>
        /// The working copies. Grid rows and Index values are derived from this list.
        /// PopulateFieldsDataGridView and ApplyButton_Click both replace the list object, so no
        /// reference to it may be held across those calls.
        /// </summary>
        private List<ProcessField> LocalProcessFields { get; set; } = new List<ProcessField>();
        /// <summary>
        /// The baseline read by CheckForChanges. It holds the DataStore's objects from construction
        /// or from the last Apply, and the dialog never edits them.
        /// </summary>
        private List<ProcessField> OriginalProcessFields { get; set; } = new List<ProcessField>();
        /// <summary>
        /// This one instance is reused for every edit. Its values are copied into list entries on
        /// save, never stored itself. Display starts off, as the unchecked box shows it.
        /// </summary>
        private ProcessField CurrentProcessFieldData = new ProcessField { Display = false };

        /// <summary>
        /// Set by CheckUpdateAvailability: true when the buffer's name is not blank and no field
        /// with a different Id has the same name, ignoring case.
        /// </summary>
        private bool isNameValid;
        /// <summary>
        /// True while a grid row is loaded. It makes Add/Update change that field instead of adding
        /// a new one, and it enables Delete.
        /// </summary>
        private bool isFieldSelected;
        private bool hasChanges;
        /// <summary>
        /// True only while FieldsDataGridView_SelectionChanged copies a row into the inputs. The
        /// type handler then restores the row's initial value and Has Initial Value state instead
        /// of resetting them, and it skips its unchanged-type shortcut.
        /// </summary>
        private bool isLoadingRowData; // Flag to indicate data is being loaded
        /// <summary>
        /// Starts null, so the first type selection is never skipped as unchanged.
        /// </summary>
        private ProcessFieldsType? previousFieldType;  // For tracking type transitions
        /// <summary>
        /// The name the loaded row had when it was selected. Add/Update uses it to find the list
        /// entry even after the name box has been edited.
        /// </summary>
        private string selectedFieldName = string.Empty;

        public FormFields()
        {
            foreach (var field in DataStore.CurrentProcessFields)
            {
                // The dialog edits value copies, so the DataStore's objects change only through OK
                // or Apply. OriginalProcessFields holds those objects as a fixed baseline for
                // detecting changes.
                OriginalProcessFields.Add(field);
                // Each entry is a new object with every property copied, so edits in the dialog
                // change only LocalProcessFields.
                LocalProcessFields.Add(new ProcessField
                {
                    Id = field.Id,
                    Index = field.Index,
                    Name = field.Name,
                    Alias = field.Alias,
                    Type = field.Type,
                    InitialValue = field.InitialValue,
                    Display = field.Display
                });
            }

            InitializeComponent();

            // Populate the dropdown with enum values
            FieldTypeComboBox.DataSource = Enum.GetValues(typeof(ProcessFieldsType));

            // The first call also creates the six grid columns and renumbers the copied fields
            // from 1.
            PopulateFieldsDataGridView();

            // The index range is 1 to Count + 1 and starts at the append position. For example,
            // with 3 fields the range is 1..4 and the value is 4.
            var nextIndex = LocalProcessFields.Count + 1;
            IndexNumericUpDown.Minimum = 1;
            IndexNumericUpDown.Maximum = nextIndex;
            IndexNumericUpDown.Value = nextIndex;
            DeleteProcessFieldButton.Enabled = false;
            // isNameValid is still false here, so Add stays disabled until a valid name, alias and
            // query have been entered.
            AddOrUpdateProcessFieldButton.Enabled = isNameValid;
            OkButton.Enabled = hasChanges;
            ApplyButton.Enabled = hasChanges;

            Text = "Process Fields - " + DataStore.CurrentProcessName;

            // The box starts unchecked in the designer, so all three initial-value editors start
            // disabled.
            var hasInit = HasInitialValueCheckBox.Checked;

            FieldInitialValueNumericUpDown.Enabled = hasInit;
            FieldInitialTextBox.Enabled = hasInit;
            FieldInitialDateTimePicker.Enabled = hasInit;
        }


        /// <summary>
        /// Sets hasChanges and refreshes OK and Apply. A change in count decides at once. Otherwise
        /// both lists are sorted by Id and compared pair by pair on every property. Deleting a
        /// field and adding another keeps the count the same, but the new field's Id differs from
        /// the removed one, so the pair comparison still flags the change.
        /// </summary>
        private void CheckForChanges()
        {
            // Check if the number of process fields changed
            if (LocalProcessFields.Count != OriginalProcessFields.Count)
            {
                // A different count always means a change, so the pairwise check is not needed.
                hasChanges = true;
                UpdateOkAndApplyButtonState();
                return;
            }

            // Create a copy of the original and current process fields to avoid modifying the actual lists
            var originalProcessFields = OriginalProcessFields.OrderBy(f => f.Id).ToList();
            var currentProcessFields = LocalProcessFields.OrderBy(f => f.Id).ToList();

            // Check each field for changes
            hasChanges = false; // Reset this flag before checking each field

            // The counts are equal here, so both sorted lists can be indexed by the same i.
            for (int i = 0; i < originalProcessFields.Count; i++)
            {
                var originalField = originalProcessFields[i];
                var currentField = currentProcessFields[i];

                // The string properties are compared with ==, which is ordinal and case-sensitive,
                // so a change in case alone counts as a change.
                if (originalField.Id != currentField.Id ||
                    originalField.Index != currentField.Index ||
                    originalField.Name != currentField.Name ||
                    originalField.Alias != currentField.Alias ||
                    originalField.Type != currentField.Type ||
                    originalField.InitialValue != currentField.InitialValue ||
                    originalField.Display != currentField.Display)
                {
                    hasChanges = true;
                    break; // Exit the loop since we found a change
                }
            }

            UpdateOkAndApplyButtonState(); // Update the state of Ok and Apply buttons here
        }


        /// <summary>
        /// OK and Apply are enabled only while there are unsaved changes, so neither can write an
        /// unchanged list back.
        /// </summary>
        private void UpdateOkAndApplyButtonState()
        {
            OkButton.Enabled = hasChanges;
            ApplyButton.Enabled = hasChanges;
        }


        /// <summary>
        /// Rebuilds every grid row from LocalProcessFields. It also writes the sequential Index
        /// back into each field, so calling it after a shift or a delete is what closes the gaps in
        /// the list.
        /// </summary>
        private void PopulateFieldsDataGridView()
        {
            FieldsDataGridView.Rows.Clear();

            // The columns are added only on the first call. Their names, such as "FieldName" and
            // "Display", are the keys used by the selection and delete handlers.
            if (FieldsDataGridView.Columns.Count == 0)
            {
                FieldsDataGridView.Columns.Add("Index", "Index");
                FieldsDataGridView.Columns.Add("FieldName", "Field Name");
                FieldsDataGridView.Columns.Add("FieldAlias", "Field Alias");
                FieldsDataGridView.Columns.Add("DataType", "Data Type");
                FieldsDataGridView.Columns.Add("InitialValue", "Initial Value");
                FieldsDataGridView.Columns.Add("Display", "Display");
            }

            // Sort by Index, then by Id to break ties, and then renumber from 1 so the grid and
            // the list stay gap-free. For example, moving the field at 1 of 1,2,3 to position 2
            // shifts the old 3 to 4 and sets the moved field to 3, after the old 2, giving
            // 2,3,4, which is renumbered to 1,2,3.
            LocalProcessFields = LocalProcessFields
                        .OrderBy(field => field.Index)
                        .ThenBy(field => field.Id)
                        .ToList();

            // Reassign sequential indices
            int sequentialIndex = 1;
            foreach (var processField in LocalProcessFields)
            {
                // This writes to the list objects themselves, not only to the grid.
                processField.Index = sequentialIndex;

                // The cell order follows the column order. Display is stored as a bool, which the
                // selection handler casts back.
                FieldsDataGridView.Rows.Add(
                    processField.Index,
                    processField.Name,
                    processField.Alias,
                    processField.Type.ToString(),
                    processField.InitialValue,
                    processField.Display
                );

                sequentialIndex++;
            }
        }

        /// <summary>
        /// Switches the editing mode. With a row selected the main button reads "Update" and Delete
        /// is enabled; otherwise the button reads "Add" and Delete is disabled.
        /// </summary>
        private void AfterRowSelectionStateChanged(bool isSelected)
        {
            isFieldSelected = isSelected;
            AddOrUpdateProcessFieldButton.Text = isFieldSelected ? "Update" : "Add";
            DeleteProcessFieldButton.Enabled = isFieldSelected;
        }

        /// <summary>
        /// Returns the buffer and the inputs to a blank new field placed at the end of the list.
        /// The model is reset first; setting the controls afterwards fires their handlers, which
        /// write the same empty values back and rerun the validation.
        /// </summary>
        private void ResetInputsAndCurrentModel()
        {
            // Reset instance of data object to defaults and set
            CurrentProcessFieldData.Id = 0;
            // Id 0 stands for no existing field, so the duplicate-name check compares against
            // every field in the list.
            CurrentProcessFieldData.Index = LocalProcessFields.Count + 1;
            CurrentProcessFieldData.Name = string.Empty;
            CurrentProcessFieldData.Alias = string.Empty;
            CurrentProcessFieldData.Type = ProcessFieldsType.String;
            CurrentProcessFieldData.InitialValue = string.Empty;
            CurrentProcessFieldData.Display = false;

            // Reset UI controls
            FieldNameTextBox.Text = string.Empty;
            FieldAliasTextBox.Text = string.Empty;
            FieldInitialTextBox.Text = string.Empty;
            // Maximum is set before Value, because a Value above the old Maximum would be out of
            // range.
            IndexNumericUpDown.Maximum = LocalProcessFields.Count + 1;
            IndexNumericUpDown.Value = LocalProcessFields.Count + 1;
            // If this changes the selection, FieldTypeComboBox_SelectedIndexChanged runs, sets the
            // buffer's Type from the selected item and swaps in the matching initial-value editor.
            FieldTypeComboBox.SelectedIndex = 1; // Set to string
            DisplayCheckBox.Checked = false;
            HasInitialValueCheckBox.Checked = false;
            HasInitialValueCheckBox.Enabled = true;

            // The Test SQL button applies only to Option fields, so it is hidden until an Option
            // type is chosen or loaded.
            FieldOptionTestSqlButton.Enabled = false;
            FieldOptionTestSqlButton.Visible = false;
        }


        /// <summary>
        /// Enables Add/Update only when three things hold: the name is not blank and not used by
        /// another field, the alias is not empty, and, for Option fields, the query passes
        /// SqlHelper.IsSafeSelectQuery. For example, with a field "Amount" whose Id is 5, typing
        /// "amount" is valid while editing Id 5 but not while adding with Id 0.
        /// </summary>
        private void CheckUpdateAvailability()
        {
            // Check if the FieldNameTextBox is not empty or whitespace
            isNameValid = !string.IsNullOrWhiteSpace(CurrentProcessFieldData.Name) &&
                          !LocalProcessFields.Any(f =>
                              f.Name.Equals(CurrentProcessFieldData.Name, StringComparison.OrdinalIgnoreCase) &&
                              f.Id != CurrentProcessFieldData.Id);

            // Types other than Option always pass the query part of the check.
            bool initialValueSql = true;

            if (CurrentProcessFieldData.Type == ProcessFieldsType.Option)
            {
                var optionsSql = CurrentProcessFieldData.InitialValue;
                // An empty query fails before the helper is called.
                initialValueSql = !string.IsNullOrEmpty(optionsSql) && SqlHelper.IsSafeSelectQuery(optionsSql);
                FieldOptionTestSqlButton.Enabled = initialValueSql;  // Ensure the Test button tracks the validation
            }

            // The alias is checked with IsNullOrEmpty, so an alias made only of spaces passes.
            AddOrUpdateProcessFieldButton.Enabled = (isNameValid && initialValueSql
                                                     && !string.IsNullOrEmpty(CurrentProcessFieldData.Alias));
        }


        /// <summary>
        /// Each of the three text handlers copies its box into the buffer and then revalidates, so
        /// the button state always matches what has been typed.
        /// </summary>
        private void FieldNameTextBox_TextChanged(object sender, EventArgs e)
        {
            CurrentProcessFieldData.Name = FieldNameTextBox.Text;
            CheckUpdateAvailability();
        }


        private void FieldAliasTextBox_TextChanged(object sender, EventArgs e)
        {
            CurrentProcessFieldData.Alias = FieldAliasTextBox.Text;
            CheckUpdateAvailability();
        }


        private void FieldInitialTextBox_TextChanged(object sender, EventArgs e)
        {
            CurrentProcessFieldData.InitialValue = FieldInitialTextBox.Text;
            CheckUpdateAvailability();
        }

        /// <summary>
        /// Puts the editor that matches the buffer's type into cell (2,3), spanning three columns,
        /// and takes the other two out, so only one editor sits in that cell at a time.
        /// FieldsDataGridView_SelectionChanged also calls it directly with null arguments.
        /// </summary>
        private void FieldTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Resolve current selection (strongly typed)
            var selected = (ProcessFieldsType)FieldTypeComboBox.SelectedItem;

            // Skip event if selection hasn’t changed
            if (!isLoadingRowData && selected == previousFieldType)
                return;

            // Update current field model
            if (CurrentProcessFieldData != null)
                CurrentProcessFieldData.Type = selected;

            // Clear existing controls
            if (CurrentProcessFieldData?.Type == ProcessFieldsType.Date)
            {
                FieldEditTableLayoutPanel.Controls.Remove(FieldInitialTextBox);
                FieldEditTableLayoutPanel.Controls.Remove(FieldInitialValueNumericUpDown);

                FieldEditTableLayoutPanel.Controls.Add(FieldInitialDateTimePicker, 2, 3);
                FieldEditTableLayoutPanel.SetColumnSpan(FieldInitialDateTimePicker, 3);

                // A loaded Date row gets its stored text back when it parses. Otherwise, and
                // always for a type chosen by hand, the value becomes the current time and is
                // stored in the same DateTime.ToString form the picker's handler writes.
                if (isLoadingRowData && DateTime.TryParse(CurrentProcessFieldData.InitialValue, out var date))
                    FieldInitialDateTimePicker.Value = date;
                else
                {
                    FieldInitialDateTimePicker.Value = DateTime.Now;
                    CurrentProcessFieldData.InitialValue = FieldInitialDateTimePicker.Value.ToString();
                }
            }
            else if (CurrentProcessFieldData?.Type == ProcessFieldsType.Number)
            {
                FieldEditTableLayoutPanel.Controls.Remove(FieldInitialTextBox);
                FieldEditTableLayoutPanel.Controls.Remove(FieldInitialDateTimePicker);

                FieldEditTableLayoutPanel.Controls.Add(FieldInitialValueNumericUpDown, 2, 3);
                FieldEditTableLayoutPanel.SetColumnSpan(FieldInitialValueNumericUpDown, 3);

                // The Number branch works the same way. For example, switching from String to
                // Number by hand drops the typed text and stores "0".
                if (isLoadingRowData && decimal.TryParse(CurrentProcessFieldData.InitialValue, out decimal value))
                    FieldInitialValueNumericUpDown.Value = value;
                else
                {
                    FieldInitialValueNumericUpDown.Value = 0;
                    CurrentProcessFieldData.InitialValue = FieldInitialValueNumericUpDown.Value.ToString();
                }
            }
            else
            {
                // Default for string or option — show TextBox
                FieldEditTableLayoutPanel.Controls.Remove(FieldInitialDateTimePicker);
                // For String, Option and any other type, a loaded row keeps its text. A type
                // chosen by hand clears the stored value, so text typed for the earlier type is
                // lost.
                FieldEditTableLayoutPanel.Controls.Remove(FieldInitialValueNumericUpDown);

                FieldEditTableLayoutPanel.Controls.Add(FieldInitialTextBox, 2, 3);
                FieldEditTableLayoutPanel.SetColumnSpan(FieldInitialTextBox, 3);

                if (isLoadingRowData)
                    FieldInitialTextBox.Text = CurrentProcessFieldData.InitialValue ?? string.Empty;
                else
                {
                    FieldInitialTextBox.Text = string.Empty;
                    CurrentProcessFieldData.InitialValue = string.Empty;
                }
            }

            // Option-specific control state
            bool isOption = CurrentProcessFieldData.Type == ProcessFieldsType.Option;

            // Force Has Initial Value ON if type is Option
            if (isOption)
                HasInitialValueCheckBox.Checked = true;
            else if (!isLoadingRowData)
                HasInitialValueCheckBox.Checked = false;

            // For Option the box is checked and locked, so Add/Update always keeps the query.
            // Other types leave the box checked while a row is loaded, and clear it when the type
            // is chosen by hand.
            HasInitialValueCheckBox.Enabled = !isOption;

            // Show SQL test button only for option type
            FieldOptionTestSqlButton.Enabled = isOption;
            // The Test button is shown and enabled only for Option fields.
            FieldOptionTestSqlButton.Visible = isOption;

            // Update tracking
            previousFieldType = selected;

            // Recheck save availability
            CheckUpdateAvailability();

            }


        /// <summary>
        /// Only the buffer changes here; the list entry changes when Add/Update is pressed.
        /// </summary>
        private void DisplayCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            CurrentProcessFieldData.Display = DisplayCheckBox.Checked;
        }


        /// <summary>
        /// Loads the single selected row into the buffer and the inputs, or clears them when no row
        /// is selected, and then switches the Add/Update mode.
        /// </summary>
        private void FieldsDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            bool hasSelection = FieldsDataGridView.SelectedRows.Count == 1 && FieldsDataGridView.SelectedRows[0].Index >= 0 &&
                                !FieldsDataGridView.SelectedRows[0].IsNewRow;

            // isLoadingRowData must be set before any input changes, so the handlers those changes
            // fire restore the row's values instead of resetting them.
            if (hasSelection)
            {
                // Set the flag to indicate loading data
                isLoadingRowData = true;

                // An existing field can only move among the existing positions, so the maximum is
                // Count, not Count + 1.
                IndexNumericUpDown.Maximum = LocalProcessFields.Count;

                // Load the data from the selected row
                var selectedRow = FieldsDataGridView.SelectedRows[0];

                // Grid rows are written in Index order by PopulateFieldsDataGridView, so row
                // position + 1 equals the field's Index. The name is also matched so the right Id
                // is picked. If nothing matches, Id becomes 0.
                CurrentProcessFieldData.Id = LocalProcessFields.FirstOrDefault(f => f.Index == selectedRow.Index + 1 &&
                    f.Name == selectedRow.Cells["FieldName"].Value?.ToString())?.Id ?? 0;

                // Setting these boxes fires their TextChanged handlers, which copy the name and
                // alias into the buffer. Id is already set, so the duplicate check skips the field
                // itself.
                FieldNameTextBox.Text = selectedRow.Cells["FieldName"].Value?.ToString() ?? string.Empty;
                FieldAliasTextBox.Text = selectedRow.Cells["FieldAlias"].Value?.ToString() ?? string.Empty;

                string initialValue = selectedRow.Cells["InitialValue"].Value?.ToString() ?? string.Empty;
                FieldInitialTextBox.Text = initialValue;
                CurrentProcessFieldData.InitialValue = initialValue;

                // The Display cell holds the bool written by PopulateFieldsDataGridView.
                DisplayCheckBox.Checked = selectedRow.Cells["Display"].Value != null && (bool)selectedRow.Cells["Display"].Value;

                // The type is taken from the grid text, which PopulateFieldsDataGridView wrote
                // with ProcessFieldsType.ToString.
                bool isOption = selectedRow.Cells["DataType"].Value?.ToString() == Enum.GetName(typeof(ProcessFieldsType), ProcessFieldsType.Option);
                // Has Initial Value is shown as checked for Option fields and for any field with a
                // non-empty value.
                HasInitialValueCheckBox.Checked = isOption || !string.IsNullOrEmpty(initialValue);
                HasInitialValueCheckBox.Enabled = !isOption;

                FieldOptionTestSqlButton.Enabled = isOption;
                FieldOptionTestSqlButton.Visible = isOption;

                // Setting SelectedItem can fire the type handler while isLoadingRowData is true.
                // The handler is also called directly a few lines below, so the editor swap runs
                // even when the type did not change.
                if (
                    Enum.TryParse<ProcessFieldsType>(selectedRow.Cells["DataType"].Value?.ToString(), out var fieldType))
                {
                    FieldTypeComboBox.SelectedItem = fieldType;
                }

                if (selectedRow.Cells["Index"].Value != null
                    && int.TryParse(selectedRow.Cells["Index"].Value.ToString(), out int rowIndex))
                {
                    IndexNumericUpDown.Value = Math.Max(IndexNumericUpDown.Minimum, Math.Min(rowIndex, IndexNumericUpDown.Maximum));
                }

                // The row position + 1 is used as the Index, which matches the list after
                // renumbering.
                IndexNumericUpDown.Value = selectedRow.Index + 1;
                CurrentProcessFieldData.Index = selectedRow.Index + 1;

                // Keep track of the currently selected field name
                selectedFieldName = CurrentProcessFieldData.Name;

                // Clean call - don't attempt to format text boxes until the data is loaded
                FieldTypeComboBox_SelectedIndexChanged(null, null);

                // Reset the flag
                isLoadingRowData = false;
            }
            else
            {
                // No row is edited now, so the duplicate-name check must not skip the last one.
                CurrentProcessFieldData.Id = 0;
                // Clearing the boxes fires their handlers, so the buffer's name, alias and value
                // become empty as well.
                FieldNameTextBox.Text = string.Empty;
                FieldAliasTextBox.Text = string.Empty;
                FieldInitialTextBox.Text = string.Empty;
                FieldTypeComboBox.SelectedIndex = 0;
                DisplayCheckBox.Checked = false;

                HasInitialValueCheckBox.Checked = false;
                HasInitialValueCheckBox.Enabled = true;

                FieldOptionTestSqlButton.Enabled = false;
                FieldOptionTestSqlButton.Visible = false;

                // With no row selected, the inputs go back to appending at the end of the list.
                IndexNumericUpDown.Maximum = LocalProcessFields.Count + 1;
                IndexNumericUpDown.Value = IndexNumericUpDown.Maximum;
            }

            AfterRowSelectionStateChanged(hasSelection);
        }


        /// <summary>
        /// The date is stored as text in the DateTime.ToString form, the form the Date branch of
        /// the type handler tries to parse.
        /// </summary>
        private void FieldInitialDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            CurrentProcessFieldData.InitialValue = FieldInitialDateTimePicker.Value.ToString();
        }


        /// <summary>
        /// The number is stored in the decimal.ToString form, which decimal.TryParse reads back
        /// when the row is loaded.
        /// </summary>
        private void FieldInitialValueNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            CurrentProcessFieldData.InitialValue = FieldInitialValueNumericUpDown.Value.ToString();
        }


        private void IndexNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // This only needs to record the index. All other value are obtained on save..
            CurrentProcessFieldData.Index = (int)IndexNumericUpDown.Value;
        }


        /// <summary>
        /// Switches to adding a new field at the end of the list. The highlighted grid row is not
        /// deselected.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            ResetInputsAndCurrentModel();
            AfterRowSelectionStateChanged(false);
        }


        /// <summary>
        /// Removes the selected field from the working list only. The DataStore changes only
        /// through OK or Apply.
        /// </summary>
        private void DeleteProcessFieldButton_Click(object sender, EventArgs e)
        {
            if (FieldsDataGridView.SelectedRows.Count == 1)
            {
                var selectedRow = FieldsDataGridView.SelectedRows[0];
                string selectedName = selectedRow.Cells["FieldName"].Value?.ToString();

                // If the Index cell cannot be parsed, selectedIndex is 0. No field has Index 0, so
                // nothing is removed.
                int.TryParse(selectedRow.Cells["Index"].Value?.ToString(), out int selectedIndex);

                // The field is found by position and by name, ignoring case. Names are unique
                // under that comparison, because CheckUpdateAvailability rejects duplicates.
                var processToRemove = LocalProcessFields.FirstOrDefault(f =>
                    f.Index == selectedIndex &&
                    string.Equals(f.Name, selectedName, StringComparison.OrdinalIgnoreCase));

                if (processToRemove != null)
                {
                    LocalProcessFields.Remove(processToRemove);

                    // Reassign sequential indices after deletion
                    int sequentialIndex = 1;
                    // Closes the gap left by the removed field. For example, deleting 2 from 1,2,3
                    // turns the old 3 into 2.
                    foreach (var field in LocalProcessFields.OrderBy(f => f.Index))
                    {
                        field.Index = sequentialIndex++;
                    }

                    // The grid is rebuilt so its row positions match the new indices.
                    PopulateFieldsDataGridView();
                    ResetInputsAndCurrentModel();

                    AfterRowSelectionStateChanged(false);

                    IndexNumericUpDown.Maximum = LocalProcessFields.Count + 1;
                    IndexNumericUpDown.Value = IndexNumericUpDown.Maximum;
                }

                // This runs even when no field was removed, which leaves the state unchanged.
                CheckForChanges();
            }
        }



        /// <summary>
        /// Copies the buffer into the list, as a new field or as an update to the loaded one. It
        /// then places the field at the chosen index by shifting the others. The buffer values are
        /// read first, because ResetInputsAndCurrentModel clears the buffer at the end.
        /// </summary>
        private void AddOrUpdateProcessFieldButton_Click(object sender, EventArgs e)
        {
            var hasInit = HasInitialValueCheckBox.Checked;
            var fieldName = CurrentProcessFieldData.Name;
            var newIndex = CurrentProcessFieldData.Index;
            var fieldAlias = CurrentProcessFieldData.Alias;
            var fieldType = CurrentProcessFieldData.Type;
            // With Has Initial Value unchecked, an empty value is saved whatever the editor holds.
            var initValue = hasInit ? CurrentProcessFieldData.InitialValue : string.Empty;
            var fieldDisplay = CurrentProcessFieldData.Display;

            if (fieldType == ProcessFieldsType.Option)
            {
                // Option SQL is executed quietly before saving. An error running it, or reading its
                // first column as text, makes it count as invalid.
                bool isValid = TestOptionInitialValueSql(suppressMessages: true);
                // The error message names the current mode, either "add" or "update".
                if (!isValid)
                {
                    MessageBox.Show(
                        "The SQL query for the option field type resulted in an error on execution. " +
                        "The field cannot be " +
                        $"{(isFieldSelected ? "updated" : "added")} with invalid SQL code.",
                        $"{(isFieldSelected ? "Update" : "Add")} Field",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );

                    return;
                }
            }

            // A selected field moved to a higher index leaves its own place first, so it goes after
            // the field that holds that index now.
            if (isFieldSelected && LocalProcessFields.Any(f => f.Id == CurrentProcessFieldData.Id && f.Index < newIndex))
                newIndex++;

            // Normalize indexes, shifting existing fields at or after the new index
            var fieldsToShift = LocalProcessFields
                .Where(field => field.Index >= newIndex)
                .ToList();

            // For example, moving the field at 3 to position 1 in 1,2,3 shifts every field, itself
            // included, to 2,3,4. It is then set to 1, giving 1,2,3. Adding a new field at 2 turns
            // 1,2,3 into 1,3,4, and the new field fills 2.
            foreach (var fieldToShift in fieldsToShift)
            {
                fieldToShift.Index += 1;
            }

            if (isFieldSelected)
            {
                // The field is matched by Id and by the name it had when loaded, so a name just
                // edited in the box does not get in the way.
                var selectFieldData = LocalProcessFields.FirstOrDefault(f =>
                    f.Id == CurrentProcessFieldData.Id &&
                    string.Equals(f.Name, selectedFieldName, StringComparison.OrdinalIgnoreCase));

                if (selectFieldData != null)
                {
                    selectFieldData.Index = newIndex;
                    selectFieldData.Name = fieldName;
                    selectFieldData.Alias = fieldAlias;
                    selectFieldData.Type = fieldType;
                    selectFieldData.InitialValue = initValue;
                    selectFieldData.Display = fieldDisplay;
                }
            }
            else
            {
                // Create new field instance
                var initialId = LocalProcessFields.Count == 0
                    ? -1
                    : LocalProcessFields.Min(field => field.Id) - 1;

                // New Ids sit one below the smallest Id in the list, so they never match an
                // existing one. For example, an empty list gives -1, and Ids 4 and 7 give 3.
                var newField = new ProcessField
                {
                    Id = initialId,
                    Index = newIndex,
                    Name = fieldName,
                    Alias = fieldAlias,
                    Type = fieldType,
                    InitialValue = initValue,
                    Display = fieldDisplay
                };
                LocalProcessFields.Add(newField);
            }

            // The reset runs after the add, so its Count + 1 already counts the new field.
            ResetInputsAndCurrentModel();
            // This closes any gaps left by the shift and writes the final indices.
            PopulateFieldsDataGridView();

            IndexNumericUpDown.Maximum = LocalProcessFields.Count + 1;
            IndexNumericUpDown.Value = IndexNumericUpDown.Maximum;
            // Moves that end in the same order leave every property equal after renumbering, so
            // they do not count as changes.
            CheckForChanges();
        }


        /// <summary>
        /// Passes a new list that holds the same working objects, and then closes the dialog.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            DataStore.SetCurrentProcessFields(new List<ProcessField>(LocalProcessFields));
            Close();
        }


        /// <summary>
        /// Closes the dialog, so edits that were not applied stay out of the DataStore.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }


        private void ApplyButton_Click(object sender, EventArgs e)
        {
            DataStore.SetCurrentProcessFields(new List<ProcessField>(LocalProcessFields));

            // The applied fields become the baseline for future comparisons
            OriginalProcessFields.Clear();
            // The baseline now holds the objects just handed to the DataStore.
            OriginalProcessFields.AddRange(LocalProcessFields);
            // The dialog goes on with value copies, so later edits reach neither the DataStore nor
            // the baseline used by CheckForChanges.
            LocalProcessFields = LocalProcessFields.Select(field => new ProcessField
            {
                Id = field.Id,
                Index = field.Index,
                Name = field.Name,
                Alias = field.Alias,
                Type = field.Type,
                InitialValue = field.InitialValue,
                Display = field.Display
            }).ToList();
            
            // The baseline now equals the working list, so there is nothing left to save.
            hasChanges = false;
            UpdateOkAndApplyButtonState();
        }


        /// <summary>
        /// Only enables or disables the three editors. The buffer keeps its value, and Add/Update
        /// drops it while the box is unchecked.
        /// </summary>
        private void HasInitialValueCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var hasInit = HasInitialValueCheckBox.Checked;

            FieldInitialValueNumericUpDown.Enabled = hasInit;
            FieldInitialTextBox.Enabled = hasInit;
            FieldInitialDateTimePicker.Enabled = hasInit;
        }

        /// <summary>
        /// Runs the query with its result or error message shown.
        /// </summary>
        private void FieldOptionTestSqlButton_Click(object sender, EventArgs e)
        {
            TestOptionInitialValueSql();
        }


        /// <summary>
        /// Runs the buffer's initial value as SQL command text and reads the first column of every
        /// row as a string. Returns true on success and false on a SQL error, a column that is not
        /// text, or a null. Any other exception reaches the caller. Messages are shown unless
        /// suppressMessages is set.
        /// </summary>
        private bool TestOptionInitialValueSql(bool suppressMessages = false)
        {
            var results = new List<string>();

            try
            {
                // A new connection is opened for each test and disposed by the using blocks.
                using (var conn = new SqlConnection(DataStore.ConnectionString))
                using (var cmd = new SqlCommand(CurrentProcessFieldData.InitialValue, conn))
                {
                    conn.Open();
                    using (var reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // GetString throws the caught cast or null exception when the first
                            // column is not text or holds a null.
                            results.Add(reader.GetString(0)); // Assumes single-column output
                        }
                    }
                }

                if (!suppressMessages)
                {
                    // Only the first five values are listed.
                    MessageBox.Show(
                        $"The SQL query returned the following values (truncated to first 5 results):\n\n" +
                        $"{string.Join("\n", results.Take(5).ToArray())}\n\n" +
                        $"Only the first returned column's values are used.",
                        "SQL Query Evaluation",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information
                    );
                }
                // An empty result set also counts as valid.
                return true;
            }
            // A first column that is not text, or holds a null, fails the string read.
            catch (Exception ex) when (ex is SqlException || ex is InvalidCastException || ex is System.Data.SqlTypes.SqlNullValueException)
            {
                if (!suppressMessages)
                {
                    // The message shows the exception text.
                    MessageBox.Show($"SQL error: {ex.Message}",
                        "SQL Query Evaluation",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error
                    );
                }

                // Add/Update reads false as an invalid query and refuses to save the field.
                return false;
            }
        }
    }
}
