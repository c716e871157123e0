/*
 * Edits the current model's list of set-data rows, each pairing a source type and value with a
 * target type and variable. The constructor takes the model from the DataStore singleton and fills
 * the grid from its Data list. The combo box and text box handlers write into the reused _rowToAdd
 * and re-check whether Add may be enabled. Add copies that row into both the model list and the
 * grid and then resets the inputs. Delete removes the same index from both, so the grid rows and
 * Data must stay in the same order. When the source type is "Text", a text box created at runtime
 * takes the place of the source name combo box.
 */
#region

using System;
using System.Linq;
using System.Windows.Forms;
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;

#endregion

namespace PD2015.Controls
{
    public partial class SetDataControl : UserControl
    {
        /// <summary>
        /// Resolves the singleton on every access; the property name hides the type name inside
        /// this class.
        /// </summary>
        private DataStore DataStore
        {
            get { return DataStore.Instance; }
        }

        private readonly SetDataModel _setDataModel;
        /// <summary>
        /// Scratch row filled piece by piece by the selection handlers; it is never added itself,
        /// only copied on Add.
        /// </summary>
        private readonly SetDataModelRow _rowToAdd = new SetDataModelRow();

        public SetDataControl()
        {
            // A direct cast, so a current model of another type throws here; a null model leaves
            // _setDataModel null, and the later methods check for that.
            _setDataModel = (SetDataModel)DataStore.CurrentModel;
            InitializeComponent();
            // Must follow InitializeComponent, because the grid only exists once the designer code
            // has run.
            LoadSetDataToGrid();
            btnSetDataDelete.Enabled = false;
            btnSetDataAdd.Enabled = false;
            // tbFromText is declared with the designer fields but created only here, so nothing
            // may touch it before this call.
            SetFromTextBox();
        }

        /// <summary>
        /// Create and intilaize the custom From Textbox
        /// </summary>
        private void SetFromTextBox()
        {
            tbFromText = new TextBox();
            // Copies the combo box's place, size and dock so that the two can be swapped by
            // toggling Visible.
            tbFromText.Location = cboxNameFrom.Location;
            tbFromText.Size = cboxNameFrom.Size;
            tbFromText.Name = "tbFromText";
            tbFromText.Dock = cboxNameFrom.Dock;
            tbFromText.Visible = false;
            tbFromText.TextChanged += TbFromText_TextChanged;
            copyFromLayoutPanel.Controls.Add(tbFromText);
        }

        private void BtnSetDataDelete_Click(object sender, EventArgs e)
        {
            if (setdataGridView.SelectedRows.Count > 0)
            {
                // MultiSelect is off, so the first selected row is the only one.
                var deleteRowIndex = setdataGridView.SelectedRows[0].Index;
                if (_setDataModel != null && _setDataModel.Data != null && deleteRowIndex >= 0 &&
                    deleteRowIndex < _setDataModel.Data.Count)
                {
                    _setDataModel.Data.RemoveAt(deleteRowIndex);
                }
                // The grid row is removed even when the model guard fails; the index matches only
                // because load and Add fill the grid and Data in the same order.
                setdataGridView.Rows.RemoveAt(deleteRowIndex);
            }
        }

        /// <summary>
        /// Reads data from the model and loads it into grid view
        /// </summary>
        private void LoadSetDataToGrid()
        {
            setdataGridView.Rows.Clear();
            if (_setDataModel != null && _setDataModel.Data != null)
            {
                foreach (var dataRow in _setDataModel.Data)
                {
                    setdataGridView.Rows.Add(dataRow.FromType, dataRow.FromTypeValue, dataRow.ToType,
                        dataRow.ToTypeValue);
                }
            }
        }

        private void cboxDataTypeFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items and then setting index -1 can raise
            // cboxNameFrom_SelectedIndexChanged, which also writes a null source value.
            cboxNameFrom.Items.Clear();
            _rowToAdd.FromTypeValue = null;
            cboxNameFrom.SelectedIndex = -1;

            if (cboxDataTypeFrom.SelectedIndex != -1)
            {
                _rowToAdd.FromType = cboxDataTypeFrom.SelectedItem.ToString();
                var fromValues = GetValuesForValueCombobox(_rowToAdd.FromType);
                // For "Text" this adds nothing, since that type yields an empty array.
                cboxNameFrom.Items.AddRange(fromValues);
                if (cboxDataTypeFrom.SelectedItem.ToString().Equals("Text"))
                {
                    // The box keeps its text, so the source value is the text it shows.
                    _rowToAdd.FromTypeValue = tbFromText.Text;
                    tbFromText.Visible = true;
                    cboxNameFrom.Visible = false;
                }
                else
                {
                    tbFromText.Visible = false;
                    cboxNameFrom.Visible = true;
                }
            }

            UpdateAddButtonState();
        }

        private void cboxDataTypeTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            cboxNameTo.Items.Clear();
            _rowToAdd.ToTypeValue = null;
            // Reset before refilling, so that a variable chosen under the old target type cannot
            // survive a type change.
            cboxNameTo.SelectedIndex = -1;

            if (cboxDataTypeTo.SelectedIndex != -1)
            {
                _rowToAdd.ToType = cboxDataTypeTo.SelectedItem.ToString();
                cboxNameTo.Items.AddRange(GetValuesForValueCombobox(_rowToAdd.ToType));
            }

            UpdateAddButtonState();
        }

        /// <summary>
        /// Gets the values to popuate the cboxNameFrom and cboxTo ComboBoxes
        /// </summary>
        /// <param name="selectedType">The type of object from the ComboBox</param>
        /// <returns>An array of strings used to populate the combobox</returns>
        private string[] GetValuesForValueCombobox(string selectedType)
        {
            switch (selectedType)
            {
                case "Work Item Field":
                    // For "Work Item Field", the list is built from each field's ToString of the
                    // current process.
                    return DataStore.CurrentProcessFields.Select(field => field.ToString()).ToArray();
                case "Work Item Attribute":
                    return
                        Enum.GetNames(typeof(PdDesignerSetDataTypeValue));
                case "Text":
                    return new string[] { };
                // "Text" and any unknown type both give an empty list rather than null, so
                // AddRange never fails.
                default:
                    return new string[] { };
            }
        }

        private void SetdataGridView_SelectionChanged(object sender, EventArgs e)
        {
            btnSetDataDelete.Enabled = setdataGridView.SelectedRows.Count > 0;
        }

        private void cboxNameTo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The null-conditional gives null when the selection is cleared to -1.
            _rowToAdd.ToTypeValue = cboxNameTo.SelectedItem?.ToString();
            UpdateAddButtonState();
        }

        private void cboxNameFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            _rowToAdd.FromTypeValue = cboxNameFrom.SelectedItem?.ToString();
            UpdateAddButtonState();
        }

        private void TbFromText_TextChanged(object sender, EventArgs e)
        {
            if (tbFromText != null)
            {
                _rowToAdd.FromTypeValue = tbFromText.Text;
            }

            UpdateAddButtonState();
        }

        /// <summary>
        /// Checks the state of the combo boxes and the text box to determine if the Add button should be made enabled
        /// </summary>
        private void UpdateAddButtonState()
        {
            var fromTypeSelected = cboxDataTypeFrom.SelectedIndex != -1;
            var toTypeSelected = cboxDataTypeTo.SelectedIndex != -1;
            var toValueSelected = cboxNameTo.SelectedIndex != -1;

            var fromValueSelected = false;
            // fromTypeSelected is tested first, so SelectedItem is never read while it is null.
            if (fromTypeSelected && cboxDataTypeFrom.SelectedItem.ToString().Equals("Text"))
            {
                // For example, with the "Text" type and "   " typed, IsNullOrWhiteSpace is true,
                // so Add stays disabled.
                fromValueSelected = !string.IsNullOrWhiteSpace(tbFromText.Text);
            }
            else
            {
                fromValueSelected = (cboxNameFrom.SelectedIndex != -1);
            }

            btnSetDataAdd.Enabled = fromTypeSelected && toTypeSelected && fromValueSelected && toValueSelected;
        }

        private void btnSetDataAdd_Click(object sender, EventArgs e)
        {
            if (_setDataModel != null && _setDataModel.Data != null)
            {
                // A new row is needed because _rowToAdd is reset just below; adding _rowToAdd
                // itself would leave the stored row pointing at cleared values.
                var newSetDataModelRow = new SetDataModelRow
                {
                    FromType = _rowToAdd.FromType,
                    FromTypeValue = _rowToAdd.FromTypeValue,
                    ToType = _rowToAdd.ToType,
                    ToTypeValue = _rowToAdd.ToTypeValue,
                };

                // The model and the grid are both appended in one step, which keeps the indexes
                // aligned for Delete.
                _setDataModel.Data.Add(newSetDataModelRow);
                setdataGridView.Rows.Add(_rowToAdd.FromType, _rowToAdd.FromTypeValue, _rowToAdd.ToType,
                    _rowToAdd.ToTypeValue);

                _rowToAdd.ToType = null;
                _rowToAdd.ToTypeValue = null;
                _rowToAdd.FromType = null;
                _rowToAdd.FromTypeValue = null;

                // Setting the type indexes to -1 raises the type handlers, which clear the name
                // lists before the name boxes are reset.
                cboxDataTypeFrom.SelectedIndex = -1;
                cboxDataTypeFrom.ResetText();
                cboxDataTypeTo.SelectedIndex = -1;
                cboxDataTypeTo.ResetText();
                cboxNameFrom.SelectedIndex = -1;
                cboxNameFrom.ResetText();
                cboxNameTo.SelectedIndex = -1;
                cboxNameTo.ResetText();
                // This raises TbFromText_TextChanged, which writes an empty source value back into
                // _rowToAdd after it was nulled.
                tbFromText.Text = String.Empty;
                tbFromText.Visible = false;

                // Both type combos are now at -1, so this leaves Add disabled until a new pair is
                // chosen.
                UpdateAddButtonState();
            }
        }
    }
}
