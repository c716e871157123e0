using System;
using System.Windows.Forms;
using PD2015.Services;

namespace PD2015
{
    /// <summary>
    /// Sign-in dialog shown by Program.Main before the main form. It closes with OK once the
    /// sign-in service hands back a token, and with Cancel when the user gives up.
    /// </summary>
    public partial class FrmLogin : Form
    {
        public FrmLogin()
        {
            InitializeComponent();
        }

        private async void btnLogin_Click(object sender, EventArgs e)
        {
            if (tbUserName.Text.Trim() == "")
            {
                MessageBox.Show("No user name entered.");
                return;
            }

            // The dialog stays responsive while the service answers, but cannot send twice.
            btnLogin.Enabled = false;
            string token = null;
            try
            {
                token = await LoginService.AuthenticateUserAsync(tbUserName.Text.Trim(), tbPassword.Text, tbDomain.Text.Trim());
            }
            catch (Exception ex)
            {
                MessageBox.Show($"Login failed: {ex.Message}");
                btnLogin.Enabled = true;
                return;
            }
            btnLogin.Enabled = true;

            if (token == null)
            {
                MessageBox.Show("Login failed: wrong user name or password.");
                tbPassword.Text = "";
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
