/*
 * Edits the rule model held as the data store's current model through five combo boxes and one
 * text box built in code. The constructor fills the controls from the model before attaching the
 * change handlers. Picking a type clears its value choice and refills the value list from
 * GetValuesForValueCombobox. Picking "Text" as the second type swaps the second value combo box
 * for the text box, which shares its table cell.
 */
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;
using System;
using System.Linq;
using System.Windows.Forms;

namespace PD2015.Controls
{
    public partial class RuleControl : UserControl
    {
        private DataStore DataStore => DataStore.Instance;

        /// <summary>
        /// SetupControlUi returns early when this is null; the handlers use it without a check.
        /// </summary>
        private readonly RuleModel _ruleModel;

        public RuleControl()
        {
            _ruleModel = (RuleModel) this.DataStore.CurrentModel;

            InitializeComponent();
            // Must run before SetupControlUi, which reads value2TextBox and shows or hides it.
            this.SetVariable2Box();
            SetupControlUi();

            // Attached only after SetupControlUi, so filling the boxes from the model raises no
            // type-change handler that would clear the stored values.
            cboxRuleType1.SelectedIndexChanged += cboxRuleType1_SelectedIndexChanged;
            cboxRuleVariable1.SelectedIndexChanged += cboxRuleVariable1_SelectedIndexChanged;
            cboxRuleCompare.SelectedIndexChanged += cboxRuleCompare_SelectedIndexChanged;
            cboxRuleType2.SelectedIndexChanged += cboxRuleType2_SelectedIndexChanged;
            cboxRuleVariable2.SelectedIndexChanged += cboxRuleVariable2_SelectedIndexChanged;
        }

        private TextBox value2TextBox;

        private void SetVariable2Box()
        {
            // Copies the second value combo box's location, size and dock so the two can swap in
            // one cell; the code shows one and hides the other.
            this.value2TextBox = new TextBox();
            this.value2TextBox.Location = cboxRuleVariable2.Location;
            this.value2TextBox.Size = cboxRuleVariable2.Size;
            this.value2TextBox.Name = nameof(value2TextBox);
            this.value2TextBox.Dock = cboxRuleVariable2.Dock;
            this.value2TextBox.Visible = false;
            this.value2TextBox.TextChanged += TbVariable2_TextChanged;

            var cell = ruleTableLayoutPanel.GetCellPosition(cboxRuleVariable2);
            ruleTableLayoutPanel.Controls.Add(this.value2TextBox, cell.Column, cell.Row);
            // The box shares the combo box's cell. Mono's layout gives a shared cell to the first
            // of the two in the panel's list, shown or not, so the shown one is kept first.
            this.value2TextBox.VisibleChanged += (sender, e) => ruleTableLayoutPanel.Controls.SetChildIndex(
                this.value2TextBox, this.value2TextBox.Visible ? 0 : ruleTableLayoutPanel.Controls.Count - 1);
        }

        private void SetupControlUi()
        {
            // With no model, the controls keep their designer defaults.
            if (_ruleModel == null) return;
            
            cboxRuleType1.SelectedItem = _ruleModel.SetRuleType1;

            // The list is filled before the stored value is selected, since SelectedItem only
            // picks an item already in the list.
            var valueRange = GetValuesForValueCombobox(_ruleModel.SetRuleType1);
            cboxRuleVariable1.Items.AddRange(valueRange);
            cboxRuleVariable1.SelectedItem = _ruleModel.SetRuleValue1;

            // The shown text decides whether the free-text box or the value list is used.
            cboxRuleType2.Text = _ruleModel.SetRuleType2;
            if (cboxRuleType2.Text == "Text")
            {
                cboxRuleVariable2.Visible = false;

                this.value2TextBox.Text = _ruleModel.SetRuleValue2;
                this.value2TextBox.Visible = true;
            }
            else
            {
                this.value2TextBox.Visible = false;

                var valueRange2 = GetValuesForValueCombobox(_ruleModel.SetRuleType2);
                cboxRuleVariable2.Items.AddRange(valueRange2);
                cboxRuleVariable2.SelectedItem = _ruleModel.SetRuleValue2;
                cboxRuleVariable2.Visible = true;
            }

            cboxRuleCompare.SelectedItem = _ruleModel.Compare;
        }

        private void cboxRuleType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new type drops the old value from both the box and the model, because each type
            // has its own value list.
            cboxRuleVariable1.SelectedIndex = -1;
            cboxRuleVariable1.Items.Clear();
            _ruleModel.SetRuleValue1 = null;

            // On -1, the model keeps its previous type and the value list stays empty.
            if (cboxRuleType1.SelectedIndex != -1)
            {
                _ruleModel.SetRuleType1 = cboxRuleType1.SelectedItem.ToString();
                var valueRange = GetValuesForValueCombobox(_ruleModel.SetRuleType1);
                cboxRuleVariable1.Items.AddRange(valueRange);
            }
        }

        private void cboxRuleType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboxRuleVariable2.SelectedIndex = -1;
            cboxRuleVariable2.Items.Clear();
            _ruleModel.SetRuleValue2 = null;

            if (cboxRuleType2.SelectedIndex != -1)
            {
                _ruleModel.SetRuleType2 = cboxRuleType2.SelectedItem.ToString();

                if (cboxRuleType2.SelectedItem.ToString() == "Text")
                {
                    // The box keeps its text, so the stored value is the text it shows.
                    _ruleModel.SetRuleValue2 = this.value2TextBox.Text;
                    this.value2TextBox.Visible = true;
                    this.cboxRuleVariable2.Visible = false;
                    return;
                }

                // Types other than "Text" get their list here; an unrecognised type gives an empty
                // one.
                var valueRange2 = GetValuesForValueCombobox(_ruleModel.SetRuleType2);
                cboxRuleVariable2.Items.AddRange(valueRange2);

                this.value2TextBox.Visible = false;
                cboxRuleVariable2.Visible = true;
            }
        }

        /// <summary>
        /// Returns the current process field names for "Work Item Field" and the
        /// PdDesignerSetDataTypeValue member names for "Work Item Attribute". Any other string,
        /// including "Text" or null, gives an empty array.
        /// </summary>
        private string[] GetValuesForValueCombobox(string selectedType)
        {
            switch (selectedType)
            {
                case "Work Item Field":
                    return this.DataStore.CurrentProcessFields.Select(field => field.ToString()).ToArray();
                case "Work Item Attribute":
                    return Enum.GetNames(typeof(PdDesignerSetDataTypeValue));
                case "Text":
                    return new string[0];
                default:
                    return new string[0];
            }
        }

        private void cboxRuleCompare_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the selection is cleared, the null-conditional stores null instead of throwing.
            _ruleModel.Compare = cboxRuleCompare.SelectedItem?.ToString();
        }

        private void cboxRuleVariable1_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ruleModel.SetRuleValue1 = cboxRuleVariable1.SelectedItem?.ToString();
        }

        private void cboxRuleVariable2_SelectedIndexChanged(object sender, EventArgs e)
        {
            _ruleModel.SetRuleValue2 = cboxRuleVariable2.SelectedItem?.ToString();
        }

        /// <summary>
        /// Every edit of the free-text value becomes SetRuleValue2, including the stored text that
        /// SetupControlUi assigns.
        /// </summary>
        private void TbVariable2_TextChanged(object sender, EventArgs e)
        {
            if (this.value2TextBox != null)
            {
                _ruleModel.SetRuleValue2 = this.value2TextBox.Text;
            }
        }
    }
}
