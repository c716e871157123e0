using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using PD2015.Constants;
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;
using PD2015.Models.DatabaseModel;
using PD2015.Repository;

namespace PD2015.Controls
{
    /// <summary>
    /// Control for managing tracking-related inputs and operations.
    /// </summary>
    public partial class TrackingControl : UserControl
    {
        #region Fields

        private readonly DataStore _dataStore = DataStore.Instance;
        private readonly Color _placeholderColor = Color.DarkGray;
        private readonly Color _normalTextColor = SystemColors.WindowText;

        /// <summary>
        /// Holds the currently selected or default <see cref="CustomTrackingEvent"/> for the control's inputs.
        /// </summary>
        private readonly CustomTrackingEvent _selectedTemplateItem = new CustomTrackingEvent();

        private readonly List<ATTemplate> _trackingTemplatesData;
        private bool _isTemplateSelected;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TrackingControl"/> class.
        /// Sets up the data based on the current model and configures the UI.
        /// </summary>
        public TrackingControl()
        {
            var trackingInfo = _dataStore.CurrentModel.TrackingInfo;
            var headerRepository = new ATTemplateRepository();
            _trackingTemplatesData =
                headerRepository.GetATTemplates(_dataStore.CurrentProcessId, ATTemplateType.Tracking);

            InitializeComponent();
            InternalTrackingEnabledCheckBox.Checked = trackingInfo.Enabled;
            InternalTrackingDescriptionTextBox.Text = trackingInfo.Description;
            UserRichTextBox.MaxLength = 255;
            ActionRichTextBox.MaxLength = 255;
            InternalTrackingDescriptionTextBox.MaxLength = 255;

            // An empty User is filled with the default variable both in the box and in the model.
            // The model therefore never keeps an empty User, even though the placeholder colour
            // stops TextChanged from storing it.
            if (string.IsNullOrEmpty(trackingInfo.User))
            {
                UserRichTextBox.Text = "{{lastactionuserdisplayname}}";
                trackingInfo.User = "{{lastactionuserdisplayname}}";
                UserRichTextBox.ForeColor = _placeholderColor;
            }
            else
            {
                UserRichTextBox.Text = trackingInfo.User;
                UserRichTextBox.ForeColor = _normalTextColor;
            }

            if (string.IsNullOrEmpty(trackingInfo.Action))
            {
                ActionRichTextBox.Text = "{{lastaction}}";
                trackingInfo.Action = "{{lastaction}}";
                ActionRichTextBox.ForeColor = _placeholderColor;
            }
            else
            {
                ActionRichTextBox.Text = trackingInfo.Action;
                ActionRichTextBox.ForeColor = _normalTextColor;
            }

            MessageRichTextBox.Text = trackingInfo.Message;
            ExternalTrackingEnabled.Checked = trackingInfo.CustomTrackingEnabled;

            // Highlight bracketed segments for better user visibility
            HighlightBracedText(UserRichTextBox);
            HighlightBracedText(ActionRichTextBox);
            HighlightBracedText(MessageRichTextBox);

            // Initialize the ComboBox data source
            UpdateTemplateComboBoxDataSource(false);
            // The combo box is cleared after the data source call picks index 0. That call has
            // already written that template into _selectedTemplateItem.
            TemplateComboBox.SelectedIndex = -1;

            // Setup order positioning for new templates
            var nextOrder = trackingInfo.CustomTrackingEvents.Count + 1;
            OrderNumericUpDown.Minimum = 1;
            OrderNumericUpDown.Maximum = nextOrder;
            OrderNumericUpDown.Value = nextOrder;
            _selectedTemplateItem.Order = nextOrder;

            DeleteButton.Enabled = false;
            AddOrUpdateButton.Enabled = false;
            ClearButton.Enabled = false;

            PopulateDataGridView();
            SetInternalControlsState();
            SetExternalControlsState();
            SetupEvents();
        }

        #endregion

        #region Event Wiring

        /// <summary>
        /// Attaches event handlers for all relevant controls.
        /// </summary>
        private void SetupEvents()
        {
            // Checkbox for enabling internal tracking
            InternalTrackingEnabledCheckBox.CheckedChanged += InternalTrackingEnabledCheckBoxCheckedChanged;

            // RichTextBox events
            UserRichTextBox.Enter += UserRichTextBox_Enter;
            UserRichTextBox.Leave += UserRichTextBox_Leave;
            UserRichTextBox.TextChanged += UserRichTextBox_TextChanged;

            ActionRichTextBox.Enter += ActionRichTextBox_Enter;
            ActionRichTextBox.Leave += ActionRichTextBox_Leave;
            ActionRichTextBox.TextChanged += ActionRichTextBox_TextChanged;

            MessageRichTextBox.TextChanged += MessageRichTextBox_TextChanged;

            // Validation link events
            ValidateUserLinkLabel.LinkClicked += ValidateUserLinkLabel_LinkClicked;
            ValidateActionLinkLabel.LinkClicked += ValidateActionLinkLabel_LinkClicked;
            ValidateMessageLinkLabel.LinkClicked += ValidateMessageLinkLabel_LinkClicked;

            // External template selection
            TemplateDataGridView.SelectionChanged += TemplateDataGridView_SelectionChanged;
            TemplateComboBox.SelectedIndexChanged += TemplateComboBox_SelectedIndexChanged;
            OrderNumericUpDown.ValueChanged += OrderNumericUpDown_ValueChanged;
            InternalTrackingDescriptionTextBox.TextChanged += InternalTrackingDescriptionTextBoxTextChanged;

            // External tracking checkbox
            ExternalTrackingEnabled.CheckedChanged += ExternalTrackingEnabled_CheckedChanged;

            // Buttons
            AddOrUpdateButton.Click += AddOrUpdateButton_Click;
            ClearButton.Click += ClearButton_Click;
            DeleteButton.Click += DeleteButton_Click;

            // Template description
            CustomTrackingDescriptionTextBox.TextChanged += CustomTrackingDescriptionTextBox_TextChanged;
        }

        #endregion

        #region Text Box TextChanged Logic

        /// <summary>
        /// If user changes the description text, we may need to cut off if exceeding max length.
        /// Then store the updated text in `_dataStore.CurrentModel.TrackingInfo.Description`.
        /// </summary>
        private void InternalTrackingDescriptionTextBoxTextChanged(object sender, EventArgs e)
        {
            // Text that is too long is cut to MaxLength, and the caret moves to the end. Setting
            // Text raises TextChanged again, but the second pass finds the length within bounds,
            // so it stops there.
            if (InternalTrackingDescriptionTextBox.TextLength > InternalTrackingDescriptionTextBox.MaxLength)
            {
                InternalTrackingDescriptionTextBox.Text = InternalTrackingDescriptionTextBox.Text.Substring(
                    0,
                    InternalTrackingDescriptionTextBox.MaxLength);
                InternalTrackingDescriptionTextBox.SelectionStart = InternalTrackingDescriptionTextBox.TextLength;
            }

            _dataStore.CurrentModel.TrackingInfo.Description = InternalTrackingDescriptionTextBox.Text;
        }

        /// <summary>
        /// For the 'User' RichTextBox. If exceeding max length, cut off. 
        /// If the placeholder is not active, store updated text in the data model.
        /// </summary>
        private void UserRichTextBox_TextChanged(object sender, EventArgs e)
        {
            if (UserRichTextBox.TextLength > UserRichTextBox.MaxLength)
            {
                // Text that is too long is cut to MaxLength, and the caret moves to the end.
                // Setting Text re-enters this handler once, with the length now in range.
                UserRichTextBox.Text = UserRichTextBox.Text.Substring(0, UserRichTextBox.MaxLength);
                UserRichTextBox.SelectionStart = UserRichTextBox.TextLength;
            }

            // Text shown in the placeholder colour is not copied into the model. The default
            // variable written by the constructor or by Leave stays there instead.
            if (UserRichTextBox.ForeColor != _placeholderColor)
            {
                _dataStore.CurrentModel.TrackingInfo.User = UserRichTextBox.Text;
            }

            HighlightBracedText(UserRichTextBox);
        }

        /// <summary>
        /// For the 'Action' RichTextBox. Similar logic as the 'User' RichTextBox.
        /// </summary>
        private void ActionRichTextBox_TextChanged(object sender, EventArgs e)
        {
            if (ActionRichTextBox.TextLength > ActionRichTextBox.MaxLength)
            {
                ActionRichTextBox.Text = ActionRichTextBox.Text.Substring(0, ActionRichTextBox.MaxLength);
                ActionRichTextBox.SelectionStart = ActionRichTextBox.TextLength;
            }

            if (ActionRichTextBox.ForeColor != _placeholderColor)
            {
                _dataStore.CurrentModel.TrackingInfo.Action = ActionRichTextBox.Text;
            }

            HighlightBracedText(ActionRichTextBox);
        }

        /// <summary>
        /// For the 'Message' RichTextBox.
        /// </summary>
        private void MessageRichTextBox_TextChanged(object sender, EventArgs e)
        {
            _dataStore.CurrentModel.TrackingInfo.Message = MessageRichTextBox.Text;
        }

        #endregion

        #region Enable Tracking (Internal)

        /// <summary>
        /// Toggles the "enabled" tracking setting in the data store.
        /// </summary>
        private void InternalTrackingEnabledCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            _dataStore.CurrentModel.TrackingInfo.Enabled = InternalTrackingEnabledCheckBox.Checked;
            SetInternalControlsState();
        }

        /// <summary>
        /// Enables or disables the internal tracking textboxes (description, user, action, message)
        /// based on the <see cref="InternalTrackingEnabledCheckBox"/>.
        /// </summary>
        private void SetInternalControlsState()
        {
            bool enabled = InternalTrackingEnabledCheckBox.Checked;
            InternalTrackingDescriptionTextBox.Enabled = enabled;
            UserRichTextBox.Enabled = enabled;
            ActionRichTextBox.Enabled = enabled;
            MessageRichTextBox.Enabled = enabled;
        }

        #endregion

        #region Enable Tracking (External)

        /// <summary>
        /// Groups up external tracking elements: custom description, combo box, numeric up/down, etc.
        /// Also updates the Add/Update and Clear button states.
        /// </summary>
        private void SetExternalControlsState()
        {
            bool isEnabled = ExternalTrackingEnabled.Checked;

            CustomTrackingDescriptionTextBox.Enabled = isEnabled;
            TemplateComboBox.Enabled = isEnabled;
            OrderNumericUpDown.Enabled = isEnabled;

            UpdateAddOrUpdateButtonState();
            UpdateClearButtonState();
            // Delete stays disabled while custom tracking is off, even when a row is selected.
            DeleteButton.Enabled = isEnabled && _isTemplateSelected;
            TemplateDataGridView.Enabled = isEnabled;
        }

        /// <summary>
        /// When the user or action box gets focus, if they see the default placeholder text,
        /// we clear it and set normal text color.
        /// </summary>
        private void UserRichTextBox_Enter(object sender, EventArgs e)
        {
            // The box is cleared on entry only when it shows the default in the placeholder
            // colour. A value the user typed that equals the default keeps the normal colour and
            // is left alone.
            if (UserRichTextBox.ForeColor == _placeholderColor
                && UserRichTextBox.Text == "{{lastactionuserdisplayname}}")
            {
                UserRichTextBox.Text = string.Empty;
                UserRichTextBox.ForeColor = _normalTextColor;
            }
        }

        private void UserRichTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving the box blank or with only whitespace puts the default back in the
            // placeholder colour. Because of the colour check in TextChanged, the blank text is
            // not kept in the model.
            if (string.IsNullOrWhiteSpace(UserRichTextBox.Text))
            {
                UserRichTextBox.Text = "{{lastactionuserdisplayname}}";
                UserRichTextBox.ForeColor = _placeholderColor;
            }
        }

        private void ActionRichTextBox_Enter(object sender, EventArgs e)
        {
            if (ActionRichTextBox.ForeColor == _placeholderColor
                && ActionRichTextBox.Text == "{{lastaction}}")
            {
                ActionRichTextBox.Text = string.Empty;
                ActionRichTextBox.ForeColor = _normalTextColor;
            }
        }

        private void ActionRichTextBox_Leave(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(ActionRichTextBox.Text))
            {
                ActionRichTextBox.Text = "{{lastaction}}";
                ActionRichTextBox.ForeColor = _placeholderColor;
            }
        }

        #endregion

        #region HighlightBracedText

        /// <summary>
        /// Scans for `{{VariableName}}` patterns in the text box.
        /// If they match known PDVariables, highlight in green; otherwise red.
        /// </summary>
        private void HighlightBracedText(RichTextBox richTextBox)
        {
            var variableSet = PDVariables.VariablesArray;

            // Store caret info so we can restore later
            int originalSelectionStart = richTextBox.SelectionStart;
            int originalSelectionLength = richTextBox.SelectionLength;

            // Reset formatting
            richTextBox.SelectAll();
            richTextBox.SelectionColor = _normalTextColor;

            // Regex for { { ... } }
            var pattern = @"\{\{([^}]+)\}\}";
            var matches = Regex.Matches(richTextBox.Text, pattern);

            foreach (Match match in matches)
            {
                // e.g. "MyVar" from "{{MyVar}}"
                var variableName = match.Groups[1].Value.Trim();
                var matchesKnownVariable = variableSet.Contains(variableName.ToLowerInvariant());

                richTextBox.Select(match.Index, match.Length);
                richTextBox.SelectionColor = matchesKnownVariable ? Highlights.validColor : Highlights.invalidColor;
            }

            // Restore original caret
            richTextBox.Select(originalSelectionStart, originalSelectionLength);
            richTextBox.SelectionColor = _normalTextColor;
        }

        private void ValidateUserLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HighlightBracedText(UserRichTextBox);
        }

        private void ValidateActionLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HighlightBracedText(ActionRichTextBox);
        }

        private void ValidateMessageLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HighlightBracedText(MessageRichTextBox);
        }

        /// <summary>
        /// Enables or disables everything under 'External Tracking' when the user toggles it.
        /// </summary>
        private void ExternalTrackingEnabled_CheckedChanged(object sender, EventArgs e)
        {
            _dataStore.CurrentModel.TrackingInfo.CustomTrackingEnabled = ExternalTrackingEnabled.Checked;
            SetExternalControlsState();
        }

        /// <summary>
        /// After the row's selection state changes, update flags and button text.
        /// </summary>
        private void AfterRowSelectionStateChanged(bool isSelected)
        {
            _isTemplateSelected = isSelected;

            // "Update" if row is selected, else "Add"
            AddOrUpdateButton.Text = _isTemplateSelected ? "Update" : "Add";
            DeleteButton.Enabled = _isTemplateSelected;
        }

        /// <summary>
        /// Clears the DataGridView, rebuilds columns, and loads custom events from the data store.
        /// Column headers are static, so add them only once.
        /// </summary>
        private void PopulateDataGridView()
        {
            // Unsubscribe event handler temporarily
            TemplateDataGridView.SelectionChanged -= TemplateDataGridView_SelectionChanged;
            TemplateDataGridView.Rows.Clear();

            // Configure columns only once
            if (TemplateDataGridView.Columns.Count == 0)
            {
                TemplateDataGridView.Columns.Add(
                    new DataGridViewTextBoxColumn
                    {
                        Name = "Order", HeaderText = "Order", DataPropertyName = "Order", Width = 50, ReadOnly = true
                    });

                TemplateDataGridView.Columns.Add(
                    new DataGridViewTextBoxColumn
                    {
                        Name = "TemplateName",
                        HeaderText = "Template Name",
                        DataPropertyName = "TemplateName",
                        Width = 150,
                        ReadOnly = true
                    });

                TemplateDataGridView.Columns.Add(
                    new DataGridViewTextBoxColumn
                    {
                        Name = "Description",
                        HeaderText = "Description",
                        DataPropertyName = "Description",
                        Width = 200,
                        ReadOnly = true
                    });
            }

            // Sorted by Order then Id; ensures consistent ordering
            _dataStore.CurrentModel
                .TrackingInfo.CustomTrackingEvents = _dataStore.CurrentModel.TrackingInfo.CustomTrackingEvents
                .OrderBy(t => t.Order).ThenBy(t => t.Id).ToList();

            var displayIndex = 1;
            foreach (var template in _dataStore.CurrentModel.TrackingInfo.CustomTrackingEvents)
            {
                // Order is rewritten to the row position, 1..n. Every later lookup that matches a
                // row by its displayed Order relies on this, so the stored Order must not be
                // changed without refreshing the grid.
                template.Order = displayIndex;
                TemplateDataGridView.Rows.Add(template.Order, template.TemplateName, template.Description);
                displayIndex++;
            }

            TemplateDataGridView.SelectionChanged += TemplateDataGridView_SelectionChanged;
        }

        /// <summary>
        /// Using `Add` or `Update` button. If a row is selected, we update that record by Id;
        /// otherwise, we create a new custom tracking event.
        /// </summary>
        private void AddOrUpdateButton_Click(object sender, EventArgs e)
        {
            var selectedDescription = _selectedTemplateItem.Description;
            var selectedTemplateId = _selectedTemplateItem.TemplateId;
            var selectedTemplateName = _selectedTemplateItem.TemplateName;
            var newOrder = _selectedTemplateItem.Order;

            // Shift down all templates with Order >= newOrder
            foreach (var @field in _dataStore.CurrentModel
                         .TrackingInfo.CustomTrackingEvents.Where(field => field.Order >= newOrder))
            {
                @field.Order += 1;
            }

            // On update the edited record was also shifted by the loop above, but its Order is set
            // to newOrder again below. Renumbering then closes the gap it left at its old
            // position.
            if (_isTemplateSelected)
            {
                // Update existing record
                var serviceToEdit = _dataStore.CurrentModel
                    .TrackingInfo.CustomTrackingEvents.FirstOrDefault(template => template.Id == _selectedTemplateItem.Id);

                if (serviceToEdit != null)
                {
                    serviceToEdit.Description = selectedDescription;
                    serviceToEdit.TemplateId = selectedTemplateId;
                    serviceToEdit.TemplateName = selectedTemplateName;
                    serviceToEdit.Order = newOrder;
                }
            }
            else
            {
                // Create new record
                var nextId = _dataStore.CurrentModel.TrackingInfo.CustomTrackingEvents.Count > 0
                    ? _dataStore.CurrentModel.TrackingInfo.CustomTrackingEvents.Max(t => t.Id) + 1
                    : 1;

                var newEvent = new CustomTrackingEvent
                {
                    Id = nextId,
                    Description = selectedDescription,
                    TemplateId = selectedTemplateId,
                    TemplateName = selectedTemplateName,
                    Order = newOrder
                };

                _dataStore.CurrentModel.TrackingInfo.CustomTrackingEvents.Add(newEvent);
            }

            // Refresh the DataGridView
            PopulateDataGridView();
            ResetInputsAndCurrentModel();
            UpdateTemplateComboBoxDataSource(false);
        }

        /// <summary>
        /// Clears the user inputs (but doesn't delete anything).
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e)
        {
            ResetInputsAndCurrentModel();
            UpdateTemplateComboBoxDataSource(false);
            AfterRowSelectionStateChanged(false);
        }

        /// <summary>
        /// Deletes the currently selected record from our list/grid if it matches ID, then clears inputs.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            // Find the event to remove by Id
            var eventToRemove = _dataStore.CurrentModel.TrackingInfo.CustomTrackingEvents.FirstOrDefault(t => t.Id == _selectedTemplateItem.Id);

            if (eventToRemove != null)
            {
                _dataStore.CurrentModel.TrackingInfo.CustomTrackingEvents.Remove(eventToRemove);
            }

            // Update UI
            PopulateDataGridView();
            ResetInputsAndCurrentModel();
            AfterRowSelectionStateChanged(false);
            UpdateTemplateComboBoxDataSource(false);
        }

        /// <summary>
        /// Updates the Add/Update button based on whether we have valid template + description + order.
        /// </summary>
        private void UpdateAddOrUpdateButtonState()
        {
            var isExternalTrackingEnabled = ExternalTrackingEnabled.Checked;
            var isDescriptionValid = !string.IsNullOrWhiteSpace(_selectedTemplateItem.Description);
            // A TemplateId of 0 means that no template is chosen. Reset and an empty combo
            // selection both produce it.
            var isTemplateValid = _selectedTemplateItem.TemplateId > 0;
            var isOrderValid = _selectedTemplateItem.Order > 0;

            AddOrUpdateButton.Enabled = isExternalTrackingEnabled && isDescriptionValid && isTemplateValid && isOrderValid;
        }

        /// <summary>
        /// Clears the input controls and resets the <see cref="_selectedTemplateItem"/>.
        /// </summary>
        private void ResetInputsAndCurrentModel()
        {
            // The next free slot is count + 1. The order box is clamped to it, so a fresh entry
            // defaults to being appended. Maximum is set before Value, because a Value above
            // Maximum throws.
            _selectedTemplateItem.Order = _dataStore.CurrentModel.TrackingInfo.CustomTrackingEvents.Count + 1;
            _selectedTemplateItem.Description = string.Empty;
            _selectedTemplateItem.TemplateId = 0;
            _selectedTemplateItem.TemplateName = string.Empty;

            CustomTrackingDescriptionTextBox.Clear();
            TemplateComboBox.SelectedIndex = -1;

            // Reset Numeric bounds
            OrderNumericUpDown.Maximum = _selectedTemplateItem.Order;
            OrderNumericUpDown.Value = _selectedTemplateItem.Order;
        }

        /// <summary>
        /// Rebuilds the data source for the template combo box, excluding templates already used.
        /// Optionally adds back the template currently chosen if <paramref name="isSelected"/> is true.
        /// </summary>
        private void UpdateTemplateComboBoxDataSource(bool isSelected)
        {
            var usedTemplateIds = _dataStore.CurrentModel.TrackingInfo.CustomTrackingEvents.Select(t => t.TemplateId).ToArray();
            var updatedTemplates = _trackingTemplatesData.Where(t => !usedTemplateIds.Contains(t.Id)).ToList();

            if (isSelected)
            {
                // When the selected TemplateId is not among the loaded templates, a null item is
                // added to the list.
                updatedTemplates.Add(_trackingTemplatesData.FirstOrDefault(template => template.Id == _selectedTemplateItem.TemplateId));
            }

            // The handler is detached while the data source is swapped, because binding raises
            // SelectedIndexChanged in the middle of the change. It is then called once by hand
            // after index 0 is set, so that _selectedTemplateItem picks up that first template.
            TemplateComboBox.SelectedIndexChanged -= TemplateComboBox_SelectedIndexChanged;
            TemplateComboBox.DataSource = updatedTemplates;
            TemplateComboBox.DisplayMember = "Name";
            TemplateComboBox.ValueMember = "Id";

            if (updatedTemplates.Count > 0)
            {
                TemplateComboBox.SelectedIndex = 0;
                TemplateComboBox_SelectedIndexChanged(TemplateComboBox, EventArgs.Empty);
            }
            else
            {
                // If no template is left unused, the selection is cleared. TemplateId then stays
                // at whatever it was before, and a reset sets it to 0, which keeps Add disabled.
                TemplateComboBox.SelectedIndex = -1;
            }

            TemplateComboBox.SelectedIndexChanged += TemplateComboBox_SelectedIndexChanged;
        }

        /// <summary>
        /// Updates the clear button state whenever relevant fields change.
        /// Can only clear if external tracking is on, there's some text, a valid template selection, and an order > 0.
        /// </summary>
        private void UpdateClearButtonState()
        {
            var isExternalTrackingEnabled = ExternalTrackingEnabled.Checked;
            var isDescriptionValid = !string.IsNullOrWhiteSpace(CustomTrackingDescriptionTextBox.Text);
            var isTemplateValid = TemplateComboBox.SelectedIndex >= 0;
            // Order is at least 1 because of Minimum, so only the template and description checks
            // can fail here.
            var isOrderValid = OrderNumericUpDown.Value > 0;

            ClearButton.Enabled = isExternalTrackingEnabled && isDescriptionValid && isTemplateValid && isOrderValid;
        }

        private void CustomTrackingDescriptionTextBox_TextChanged(object sender, EventArgs e)
        {
            _selectedTemplateItem.Description = CustomTrackingDescriptionTextBox.Text;
            UpdateAddOrUpdateButtonState();
            UpdateClearButtonState();
        }

        private void TemplateComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is the template Id, through ValueMember. When the selection is empty
            // it is null, and Convert gives 0. That counts as "no template" in
            // UpdateAddOrUpdateButtonState.
            var selectedTemplateId = Convert.ToInt16(TemplateComboBox.SelectedValue);
            _selectedTemplateItem.TemplateId = selectedTemplateId;

            var selectedTemplate = _trackingTemplatesData.FirstOrDefault(t => t.Id == selectedTemplateId)?.Name;
            _selectedTemplateItem.TemplateName = selectedTemplate ?? string.Empty;

            UpdateAddOrUpdateButtonState();
            UpdateClearButtonState();
        }

        private void OrderNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            _selectedTemplateItem.Order = (int)OrderNumericUpDown.Value;
            UpdateAddOrUpdateButtonState();
            UpdateClearButtonState();
        }

        /// <summary>
        /// Row selection triggers loading of the record into input fields or resetting
        /// to default if no row is selected. Also enables/disables the Delete button.
        /// </summary>
        private void TemplateDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            var isRowSelected = TemplateDataGridView.SelectedRows.Count == 1
                                 && TemplateDataGridView.SelectedRows[0].Index >= 0
                                 && !TemplateDataGridView.SelectedRows[0].IsNewRow;

            if (isRowSelected)
            {
                // When editing an existing row, Order can only go up to the current count, because
                // no new slot is added. When nothing is selected, the maximum is count + 1, so a
                // new item can be appended at the end.
                OrderNumericUpDown.Maximum = _dataStore.CurrentModel.TrackingInfo.CustomTrackingEvents.Count;

                var row = TemplateDataGridView.SelectedRows[0];
                var selectedTemplateName = row.Cells["TemplateName"].Value.ToString();
                var selectedOrder = row.Cells["Order"].Value.ToString();
                var selectedIntOrder = int.Parse(selectedOrder);

                // The stored event is matched by template name together with its displayed Order.
                // The grid rows carry no Id, so this relies on PopulateDataGridView having
                // renumbered Order. If nothing matches, the dereferences below throw.
                var storedCustomEvent = _dataStore.CurrentModel.TrackingInfo.CustomTrackingEvents.FirstOrDefault(
                    template => template.TemplateName == selectedTemplateName && template.Order == selectedIntOrder);

                _selectedTemplateItem.Id = storedCustomEvent.Id;
                _selectedTemplateItem.TemplateName = storedCustomEvent.TemplateName;
                _selectedTemplateItem.TemplateId = storedCustomEvent.TemplateId;
                _selectedTemplateItem.Description = storedCustomEvent.Description;
                _selectedTemplateItem.Order = storedCustomEvent.Order;

                // The combo box list leaves out templates that are already used. Passing true adds
                // back this row's own template, so it can still be selected and shown as
                // SelectedValue.
                UpdateTemplateComboBoxDataSource(isRowSelected);
                TemplateComboBox.SelectedValue = _selectedTemplateItem.TemplateId;
                CustomTrackingDescriptionTextBox.Text = _selectedTemplateItem.Description;
                OrderNumericUpDown.Value = _selectedTemplateItem.Order;
                OrderNumericUpDown.Maximum = _dataStore.CurrentModel.TrackingInfo.CustomTrackingEvents.Count;
                DeleteButton.Enabled = true;
            }
            else
            {
                ResetInputsAndCurrentModel();
                OrderNumericUpDown.Maximum = _dataStore.CurrentModel.TrackingInfo.CustomTrackingEvents.Count + 1;
                DeleteButton.Enabled = false;

                UpdateTemplateComboBoxDataSource(false);
            }

            AfterRowSelectionStateChanged(isRowSelected);
        }

        #endregion
    }
}
