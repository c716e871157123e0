namespace PD2015.Controls
{
    partial class CodeControl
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
            this.CodeTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.CodeNameLabel = new System.Windows.Forms.Label();
            this.CodeNameTextBox = new System.Windows.Forms.TextBox();
            this.CodePathLabel = new System.Windows.Forms.Label();
            this.CodePathTextBox = new System.Windows.Forms.TextBox();
            this.CodePathButton = new System.Windows.Forms.Button();
            this.CodeArgsLabel = new System.Windows.Forms.Label();
            this.CodeArgsTextBox = new System.Windows.Forms.TextBox();
            this.CodeTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CodeTableLayoutPanel
            // 
            this.CodeTableLayoutPanel.ColumnCount = 3;
            this.CodeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            this.CodeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.CodeTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.CodeTableLayoutPanel.Controls.Add(this.CodeNameLabel, 0, 0);
            this.CodeTableLayoutPanel.Controls.Add(this.CodeNameTextBox, 1, 0);
            this.CodeTableLayoutPanel.Controls.Add(this.CodePathLabel, 0, 1);
            this.CodeTableLayoutPanel.Controls.Add(this.CodePathTextBox, 1, 1);
            this.CodeTableLayoutPanel.Controls.Add(this.CodePathButton, 2, 1);
            this.CodeTableLayoutPanel.Controls.Add(this.CodeArgsLabel, 0, 2);
            this.CodeTableLayoutPanel.Controls.Add(this.CodeArgsTextBox, 1, 2);
            this.CodeTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CodeTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.CodeTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.CodeTableLayoutPanel.Name = "CodeTableLayoutPanel";
            this.CodeTableLayoutPanel.RowCount = 4;
            this.CodeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.CodeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.CodeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.CodeTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.CodeTableLayoutPanel.Size = new System.Drawing.Size(632, 548);
            this.CodeTableLayoutPanel.TabIndex = 0;
            // 
            // CodeNameLabel
            // 
            this.CodeNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CodeNameLabel.AutoSize = true;
            this.CodeNameLabel.Location = new System.Drawing.Point(62, 7);
            this.CodeNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.CodeNameLabel.Name = "CodeNameLabel";
            this.CodeNameLabel.Size = new System.Drawing.Size(90, 20);
            this.CodeNameLabel.TabIndex = 0;
            this.CodeNameLabel.Text = "Code Name";
            // 
            // CodeNameTextBox
            // 
            this.CodeNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CodeNameTextBox.Location = new System.Drawing.Point(156, 4);
            this.CodeNameTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.CodeNameTextBox.Name = "CodeNameTextBox";
            this.CodeNameTextBox.Size = new System.Drawing.Size(374, 26);
            this.CodeNameTextBox.TabIndex = 1;
            this.CodeNameTextBox.TextChanged += new System.EventHandler(this.CodeNameTextBox_TextChanged);
            // 
            // CodePathLabel
            // 
            this.CodePathLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CodePathLabel.AutoSize = true;
            this.CodePathLabel.Location = new System.Drawing.Point(71, 42);
            this.CodePathLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.CodePathLabel.Name = "CodePathLabel";
            this.CodePathLabel.Size = new System.Drawing.Size(81, 20);
            this.CodePathLabel.TabIndex = 2;
            this.CodePathLabel.Text = "Code Path";
            // 
            // CodePathTextBox
            // 
            this.CodePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CodePathTextBox.Location = new System.Drawing.Point(156, 39);
            this.CodePathTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.CodePathTextBox.Name = "CodePathTextBox";
            this.CodePathTextBox.Size = new System.Drawing.Size(374, 26);
            this.CodePathTextBox.TabIndex = 3;
            this.CodePathTextBox.TextChanged += new System.EventHandler(this.CodePathTextBox_TextChanged);
            // 
            // CodePathButton
            // 
            this.CodePathButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CodePathButton.Location = new System.Drawing.Point(534, 37);
            this.CodePathButton.Margin = new System.Windows.Forms.Padding(2);
            this.CodePathButton.Name = "CodePathButton";
            this.CodePathButton.Size = new System.Drawing.Size(96, 31);
            this.CodePathButton.TabIndex = 4;
            this.CodePathButton.Text = "Browse...";
            this.CodePathButton.UseVisualStyleBackColor = true;
            this.CodePathButton.Click += new System.EventHandler(this.CodePathButton_Click);
            // 
            // CodeArgsLabel
            // 
            this.CodeArgsLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.CodeArgsLabel.AutoSize = true;
            this.CodeArgsLabel.Location = new System.Drawing.Point(65, 77);
            this.CodeArgsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.CodeArgsLabel.Name = "CodeArgsLabel";
            this.CodeArgsLabel.Size = new System.Drawing.Size(87, 20);
            this.CodeArgsLabel.TabIndex = 5;
            this.CodeArgsLabel.Text = "Arguments";
            // 
            // CodeArgsTextBox
            // 
            this.CodeArgsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.CodeArgsTextBox.Location = new System.Drawing.Point(156, 74);
            this.CodeArgsTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.CodeArgsTextBox.Name = "CodeArgsTextBox";
            this.CodeArgsTextBox.Size = new System.Drawing.Size(374, 26);
            this.CodeArgsTextBox.TabIndex = 6;
            this.CodeArgsTextBox.TextChanged += new System.EventHandler(this.CodeArgsTextBox_TextChanged);
            // 
            // CodeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.CodeTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CodeControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(638, 554);
            this.CodeTableLayoutPanel.ResumeLayout(false);
            this.CodeTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel CodeTableLayoutPanel;
        private System.Windows.Forms.Label CodeNameLabel;
        private System.Windows.Forms.TextBox CodeNameTextBox;
        private System.Windows.Forms.Label CodePathLabel;
        private System.Windows.Forms.TextBox CodePathTextBox;
        private System.Windows.Forms.Button CodePathButton;
        private System.Windows.Forms.Label CodeArgsLabel;
        private System.Windows.Forms.TextBox CodeArgsTextBox;
    }
}
