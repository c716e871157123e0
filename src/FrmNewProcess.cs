/*
 * Small dialog that asks for a new process or process group name, rejecting blanks and names
 * already stored. Callers set the static processType and processFunction before showing it and
 * read addProcess after it closes; only a successful Add writes addProcess.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PD2015
{
    public partial class FrmNewProcess : Form
    {
        public static string processType = "";
        public static string processFunction = "";
        public static string addProcess = "";
        public FrmNewProcess()
        {
            InitializeComponent();
        }

        private void FrmNewProcess_Load(object sender, EventArgs e)
        {
            // Placed 40 pixels left of the mouse and roughly centered vertically on the primary
            // screen's working area, 20 pixels up.
            this.Location = new Point( Cursor.Position.X-40, (Screen.PrimaryScreen.WorkingArea.Height) / 2 - this.Height / 2-20);
            this.Text = processFunction + " " + processType;
            tbProcess.Text = "";
            btnAdd.Text = processFunction;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string selectSql = "";
            if (tbProcess.Text.Trim() == "")
            {
                MessageBox.Show("No " + processType + " entered.");
                return;
            }

            // processType picks the table checked: 'Process Group' looks in ATProcessGroup,
            // 'Process' looks at process names across all groups.
            switch (processType)
            {
                case "Process Group":
                    selectSql = "SELECT Count(1) as wCnt from ATProcessGroup WHERE ProcessGroup = @ProcessName";

                    break;
                case "Process":
                    selectSql = "SELECT Count(1) as wCnt from ATProcessDefinition WHERE ProcessName = @ProcessName";
                    break;
            }
            var parameters = new Dictionary<string, string> { { "@ProcessName", tbProcess.Text.Trim() } };
            // Any count other than '0' means the trimmed name is taken.
            if (FrmMain.GetRecordValue(selectSql, "wCnt", parameters) != "0")
            {
                MessageBox.Show(processType + " already exists.");
                return;
            }
            // Cancel closes without setting this and Load does not clear it, so after Cancel it
            // keeps its earlier value.
            addProcess = tbProcess.Text.Trim();
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
