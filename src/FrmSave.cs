using System;
using System.Windows.Forms;

namespace PD2015
{
    /// <summary>
    /// Asks how an online process is saved. The caller sets the title and shows the dialog, then
    /// reads the chosen button's text from returnSaveChoice; closing without a choice leaves it
    /// empty.
    /// </summary>
    public partial class FrmSave : Form
    {
        public static string returnSaveChoice = "";

        public FrmSave()
        {
            InitializeComponent();
        }

        private void FrmSave_VisibleChanged(object sender, EventArgs e)
        {
            // The one instance is shown again and again, so an earlier choice must not survive
            // into the next showing.
            if (this.Visible)
                returnSaveChoice = "";
        }

        private void btnChoice_Click(object sender, EventArgs e)
        {
            returnSaveChoice = ((Button)sender).Text;
            this.Close();
        }
    }
}
