using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;
using PD2015.Models.DatabaseModel;
using PD2015.Repository;

namespace PD2015.Controls
{
    /// <summary>
    /// Edits an ordered list of templates of one type: order, template combo, description, grid,
    /// and Clear / Add (Update) / Delete. The rows are held as <see cref="CustomTrackingEvent"/>,
    /// which carries the members every template list shares; a derived control copies them into
    /// its own model list after each change.
    /// </summary>
    public abstract partial class TemplateListControl : UserControl
    {
        #region Fields

        private readonly List<ATTemplate> _templatesData;
        private readonly List<CustomTrackingEvent> _items;
        private readonly bool _hasEnabledFlag;

        /// <summary>
        /// Index of the row being edited, or -1 while a new row is being added.
        /// </summary>
        private int _editIndex = -1;

        #endregion

        #region Constructor

        /// <param name="templateType">Type of the process templates offered in the combo box.</param>
        /// <param name="items">Rows already stored in the model.</param>
        /// <param name="enabledText">Caption of the check box that switches the list on, or null
        /// when the list has no such flag.</param>
        /// <param name="enabled">Current value of that flag.</param>
        protected TemplateListControl(ATTemplateType templateType, IEnumerable<CustomTrackingEvent> items,
            string enabledText = null, bool enabled = true)
        {
            _templatesData = new ATTemplateRepository()
                .GetATTemplates(DataStore.Instance.CurrentProcessId, templateType);
            _items = items.OrderBy(t => t.Order).ThenBy(t => t.Id).ToList();
            _hasEnabledFlag = enabledText != null;

            InitializeComponent();
            EnabledCheckBox.Visible = _hasEnabledFlag;
            EnabledCheckBox.Text = enabledText;
            EnabledCheckBox.Checked = _hasEnabledFlag && enabled;
            TemplateComboBox.DisplayMember = "Name";
            OrderNumericUpDown.Minimum = 1;

            EnabledCheckBox.CheckedChanged += EnabledCheckBox_CheckedChanged;
            TemplateComboBox.SelectedIndexChanged += (sender, e) => UpdateButtonStates();
            DescriptionTextBox.TextChanged += (sender, e) => UpdateButtonStates();
            TemplateDataGridView.SelectionChanged += TemplateDataGridView_SelectionChanged;
            AddOrUpdateButton.Click += AddOrUpdateButton_Click;
            ClearButton.Click += (sender, e) => ResetInputs();
            DeleteButton.Click += DeleteButton_Click;

            PopulateDataGridView();
            ResetInputs();
            SetControlsState();
        }

        /// <summary>
        /// A grid selects its first row when it is first shown; the control starts in Add mode
        /// instead.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            ResetInputs();
        }

        #endregion

        #region Model

        /// <summary>
        /// Writes the rows, in order, into the model list.
        /// </summary>
        protected abstract void StoreItems(List<CustomTrackingEvent> items);

        /// <summary>
        /// Writes the check box into the model; only called when the list has an enabled flag.
        /// </summary>
        protected virtual void StoreEnabled(bool enabled)
        {
        }

        #endregion

        #region UI logic

        private void EnabledCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            StoreEnabled(EnabledCheckBox.Checked);
            SetControlsState();
        }

        private bool IsListEnabled => !_hasEnabledFlag || EnabledCheckBox.Checked;

        private void SetControlsState()
        {
            TemplateComboBox.Enabled = IsListEnabled;
            OrderNumericUpDown.Enabled = IsListEnabled;
            DescriptionTextBox.Enabled = IsListEnabled;
            TemplateDataGridView.Enabled = IsListEnabled;
            UpdateButtonStates();
        }

        /// <summary>
        /// Add / Update needs a template and a description; Delete needs a row being edited.
        /// </summary>
        private void UpdateButtonStates()
        {
            var isDescriptionValid = !string.IsNullOrWhiteSpace(DescriptionTextBox.Text);
            var isTemplateValid = TemplateComboBox.SelectedItem != null;

            AddOrUpdateButton.Text = _editIndex >= 0 ? "Update" : "Add";
            AddOrUpdateButton.Enabled = IsListEnabled && isTemplateValid && isDescriptionValid;
            ClearButton.Enabled = IsListEnabled && (_editIndex >= 0 || DescriptionTextBox.TextLength > 0);
            DeleteButton.Enabled = IsListEnabled && _editIndex >= 0;
        }

        /// <summary>
        /// Numbers the rows 1..n in list order, shows them in the grid and stores them in the model.
        /// </summary>
        private void PopulateDataGridView()
        {
            TemplateDataGridView.SelectionChanged -= TemplateDataGridView_SelectionChanged;
            TemplateDataGridView.Rows.Clear();

            for (var i = 0; i < _items.Count; i++)
            {
                _items[i].Order = i + 1;
                TemplateDataGridView.Rows.Add(_items[i].Order, _items[i].TemplateName, _items[i].Description);
            }

            TemplateDataGridView.ClearSelection();
            TemplateDataGridView.SelectionChanged += TemplateDataGridView_SelectionChanged;
            StoreItems(_items.ToList());
        }

        /// <summary>
        /// Fills the combo box with the templates not used yet, plus the template of the row being
        /// edited, and selects <paramref name="templateId"/> or else the first one.
        /// </summary>
        private void UpdateTemplateComboBoxDataSource(int templateId)
        {
            var usedTemplateIds = _items.Where((t, index) => index != _editIndex).Select(t => t.TemplateId).ToList();
            var templates = _templatesData.Where(t => !usedTemplateIds.Contains(t.Id)).ToList();

            TemplateComboBox.DataSource = templates;
            TemplateComboBox.SelectedItem = templates.FirstOrDefault(t => t.Id == templateId) ?? templates.FirstOrDefault();
        }

        /// <summary>
        /// Leaves editing: clears the inputs and sets the order to append a new row.
        /// </summary>
        private void ResetInputs()
        {
            _editIndex = -1;
            TemplateDataGridView.SelectionChanged -= TemplateDataGridView_SelectionChanged;
            TemplateDataGridView.ClearSelection();
            TemplateDataGridView.SelectionChanged += TemplateDataGridView_SelectionChanged;

            UpdateTemplateComboBoxDataSource(0);
            DescriptionTextBox.Clear();
            OrderNumericUpDown.Maximum = _items.Count + 1;
            OrderNumericUpDown.Value = _items.Count + 1;
            UpdateButtonStates();
        }

        /// <summary>
        /// A selected row is loaded into the inputs for Update or Delete; its order can move
        /// within 1..n.
        /// </summary>
        private void TemplateDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (TemplateDataGridView.SelectedRows.Count != 1)
            {
                ResetInputs();
                return;
            }

            _editIndex = TemplateDataGridView.SelectedRows[0].Index;
            var item = _items[_editIndex];

            UpdateTemplateComboBoxDataSource(item.TemplateId);
            DescriptionTextBox.Text = item.Description;
            OrderNumericUpDown.Maximum = _items.Count;
            OrderNumericUpDown.Value = item.Order;
            UpdateButtonStates();
        }

        /// <summary>
        /// Adds a new row, or updates the row being edited, at the chosen order; the rows from
        /// that order on move down by one.
        /// </summary>
        private void AddOrUpdateButton_Click(object sender, EventArgs e)
        {
            var template = (ATTemplate)TemplateComboBox.SelectedItem;
            CustomTrackingEvent item;

            if (_editIndex >= 0)
            {
                item = _items[_editIndex];
                _items.RemoveAt(_editIndex);
            }
            else
            {
                item = new CustomTrackingEvent { Id = _items.Count > 0 ? _items.Max(t => t.Id) + 1 : 1 };
            }

            item.TemplateId = template.Id;
            item.TemplateName = template.Name;
            item.Description = DescriptionTextBox.Text;
            _items.Insert((int)OrderNumericUpDown.Value - 1, item);

            PopulateDataGridView();
            ResetInputs();
        }

        private void DeleteButton_Click(object sender, EventArgs e)
        {
            _items.RemoveAt(_editIndex);

            PopulateDataGridView();
            ResetInputs();
        }

        #endregion
    }
}
