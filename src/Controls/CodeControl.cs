/*
 * Keeps the current CodeModel from the shared DataStore in step with three text boxes, copying
 * each edit straight into the model. Construction and every name or path edit recompute its
 * Isvalid flag. The browse button only fills the path box, so a chosen file reaches the model
 * through that box's TextChanged handler.
 */
using System;
using System.Windows.Forms;
using PD2015.Helpers;
using PD2015.Models;

namespace PD2015.Controls
{
    public partial class CodeControl : UserControl
    {
        private DataStore DataStore => DataStore.Instance;

        private readonly CodeModel _codeModel;

        public CodeControl()
        {
            _codeModel = (CodeModel)DataStore.CurrentModel;

            // InitializeComponent has already attached the TextChanged handlers, so the
            // assignments below can write their values straight back into the model.
            InitializeComponent();
            CodeNameTextBox.Text = _codeModel.CodeName;
            CodePathTextBox.Text = _codeModel.CodePath;
            // Arguments are optional, but Build stores them and a null value cannot be sent.
            CodeArgsTextBox.Text = _codeModel.CodeArgs ??= "";
            // Sets the flag from the loaded values even if no TextChanged fired.
            ValidateModel();
        }

        private void CodeNameTextBox_TextChanged(object sender, EventArgs e)
        {
            _codeModel.CodeName = CodeNameTextBox.Text;
            ValidateModel();
        }

        private void CodePathTextBox_TextChanged(object sender, EventArgs e)
        {
            _codeModel.CodePath = CodePathTextBox.Text;
            ValidateModel();
        }

        private void CodeArgsTextBox_TextChanged(object sender, EventArgs e)
        {
            // Arguments play no part in Isvalid, so there is nothing to revalidate here.
            _codeModel.CodeArgs = CodeArgsTextBox.Text;
        }

        private void CodePathButton_Click(object sender, EventArgs e)
        {
            using (var openFileDialog = new OpenFileDialog())
            {
                // A cancelled dialog leaves the path text and the model untouched.
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    CodePathTextBox.Text = openFileDialog.FileName;
                }
            }
        }

        private void ValidateModel()
        {
            // FrmMain.ValidateShape needs a code name and a code path.
            _codeModel.Isvalid = !string.IsNullOrWhiteSpace(_codeModel.CodeName) && !string.IsNullOrWhiteSpace(_codeModel.CodePath);
        }
    }
}
