namespace PD2015.Controls
{
    partial class RuleControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ruleTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cboxRuleType1 = new System.Windows.Forms.ComboBox();
            this.cboxRuleVariable1 = new System.Windows.Forms.ComboBox();
            this.cboxRuleCompare = new System.Windows.Forms.ComboBox();
            this.cboxRuleType2 = new System.Windows.Forms.ComboBox();
            this.cboxRuleVariable2 = new System.Windows.Forms.ComboBox();
            this.ruleTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ruleTableLayoutPanel
            // 
            this.ruleTableLayoutPanel.ColumnCount = 4;
            this.ruleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.ruleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ruleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.ruleTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.ruleTableLayoutPanel.Controls.Add(this.cboxRuleType1, 1, 1);
            this.ruleTableLayoutPanel.Controls.Add(this.cboxRuleVariable1, 2, 1);
            this.ruleTableLayoutPanel.Controls.Add(this.cboxRuleCompare, 1, 2);
            this.ruleTableLayoutPanel.Controls.Add(this.cboxRuleType2, 1, 3);
            this.ruleTableLayoutPanel.Controls.Add(this.cboxRuleVariable2, 2, 3);
            this.ruleTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ruleTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.ruleTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.ruleTableLayoutPanel.Name = "ruleTableLayoutPanel";
            this.ruleTableLayoutPanel.RowCount = 5;
            this.ruleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.ruleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.ruleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.ruleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.ruleTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.ruleTableLayoutPanel.Size = new System.Drawing.Size(854, 185);
            this.ruleTableLayoutPanel.TabIndex = 0;
            // 
            // cboxRuleType1
            // 
            this.cboxRuleType1.FormattingEnabled = true;
            this.cboxRuleType1.Items.AddRange(new object[] {
            "Work Item Field",
            "Work Item Attribute"});
            this.cboxRuleType1.Location = new System.Drawing.Point(17, 19);
            this.cboxRuleType1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboxRuleType1.Name = "cboxRuleType1";
            this.cboxRuleType1.Size = new System.Drawing.Size(406, 28);
            this.cboxRuleType1.TabIndex = 13;
            // 
            // cboxRuleVariable1
            // 
            this.cboxRuleVariable1.FormattingEnabled = true;
            this.cboxRuleVariable1.Items.AddRange(new object[] {
            "A",
            "B"});
            this.cboxRuleVariable1.Location = new System.Drawing.Point(431, 19);
            this.cboxRuleVariable1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboxRuleVariable1.Name = "cboxRuleVariable1";
            this.cboxRuleVariable1.Size = new System.Drawing.Size(406, 28);
            this.cboxRuleVariable1.TabIndex = 14;
            // 
            // cboxRuleCompare
            // 
            this.cboxRuleCompare.FormattingEnabled = true;
            this.cboxRuleCompare.Items.AddRange(new object[] {
            "=",
            ">",
            "<",
            "<=",
            ">=",
            "Not Equal"});
            this.cboxRuleCompare.Location = new System.Drawing.Point(17, 69);
            this.cboxRuleCompare.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboxRuleCompare.Name = "cboxRuleCompare";
            this.cboxRuleCompare.Size = new System.Drawing.Size(406, 28);
            this.cboxRuleCompare.TabIndex = 15;
            // 
            // cboxRuleType2
            // 
            this.cboxRuleType2.FormattingEnabled = true;
            this.cboxRuleType2.Items.AddRange(new object[] {
            "Work Item Field",
            "Work Item Attribute",
            "Text"});
            this.cboxRuleType2.Location = new System.Drawing.Point(17, 119);
            this.cboxRuleType2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboxRuleType2.Name = "cboxRuleType2";
            this.cboxRuleType2.Size = new System.Drawing.Size(406, 28);
            this.cboxRuleType2.TabIndex = 17;
            // 
            // cboxRuleVariable2
            // 
            this.cboxRuleVariable2.FormattingEnabled = true;
            this.cboxRuleVariable2.Items.AddRange(new object[] {
            "A",
            "B"});
            this.cboxRuleVariable2.Location = new System.Drawing.Point(431, 119);
            this.cboxRuleVariable2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cboxRuleVariable2.Name = "cboxRuleVariable2";
            this.cboxRuleVariable2.Size = new System.Drawing.Size(406, 28);
            this.cboxRuleVariable2.TabIndex = 18;
            // 
            // RuleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ruleTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "RuleControl";
            this.Size = new System.Drawing.Size(854, 185);
            this.ruleTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel ruleTableLayoutPanel;
        private System.Windows.Forms.ComboBox cboxRuleType1;
        private System.Windows.Forms.ComboBox cboxRuleVariable1;
        private System.Windows.Forms.ComboBox cboxRuleCompare;
        private System.Windows.Forms.ComboBox cboxRuleType2;
        private System.Windows.Forms.ComboBox cboxRuleVariable2;
    }
}
