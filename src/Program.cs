using System;
using System.Windows.Forms;
using System.Configuration;    // Add a reference to System.Configuration in "References" in order to use this.


namespace PD2015
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must be applied before any form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The main form runs only when login returns OK. Any other result shows the exit
            // message and ends the application without opening it.
            using (var loginForm = new FrmLogin())
            {
                if (loginForm.ShowDialog() == DialogResult.OK)
                {
                    // Launch the main app
                    Application.Run(new FrmMain());
                }
                else
                {
                    // Show exit message
                    MessageBox.Show("Login failed or canceled. The application will now exit.",
                                    "Exit",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);
                }
            }        
        }       

    }
}
