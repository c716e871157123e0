namespace PD2015.Controls
{
    partial class QueueControl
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
            this.QueueTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.QueueNameLabel = new System.Windows.Forms.Label();
            this.QueueNameTextBox = new System.Windows.Forms.TextBox();
            this.SignableCheckBox = new System.Windows.Forms.CheckBox();
            this.QueueTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // QueueTableLayoutPanel
            // 
            this.QueueTableLayoutPanel.ColumnCount = 2;
            this.QueueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            this.QueueTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.QueueTableLayoutPanel.Controls.Add(this.QueueNameLabel, 0, 0);
            this.QueueTableLayoutPanel.Controls.Add(this.QueueNameTextBox, 1, 0);
            this.QueueTableLayoutPanel.Controls.Add(this.SignableCheckBox, 1, 1);
            this.QueueTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.QueueTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.QueueTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.QueueTableLayoutPanel.Name = "QueueTableLayoutPanel";
            this.QueueTableLayoutPanel.RowCount = 3;
            this.QueueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.QueueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.QueueTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.QueueTableLayoutPanel.Size = new System.Drawing.Size(632, 548);
            this.QueueTableLayoutPanel.TabIndex = 1;
            // 
            // QueueNameLabel
            // 
            this.QueueNameLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.QueueNameLabel.AutoSize = true;
            this.QueueNameLabel.Location = new System.Drawing.Point(22, 7);
            this.QueueNameLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.QueueNameLabel.Name = "QueueNameLabel";
            this.QueueNameLabel.Size = new System.Drawing.Size(130, 20);
            this.QueueNameLabel.TabIndex = 0;
            this.QueueNameLabel.Text = "Queue DB Name";
            // 
            // QueueNameTextBox
            // 
            this.QueueNameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.QueueNameTextBox.Location = new System.Drawing.Point(156, 4);
            this.QueueNameTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.QueueNameTextBox.Name = "QueueNameTextBox";
            this.QueueNameTextBox.Size = new System.Drawing.Size(355, 26);
            this.QueueNameTextBox.TabIndex = 1;
            this.QueueNameTextBox.TextChanged += new System.EventHandler(this.QueueNameTextBox_TextChanged);
            // 
            // SignableCheckBox
            // 
            this.SignableCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.SignableCheckBox.AutoSize = true;
            this.SignableCheckBox.Location = new System.Drawing.Point(156, 40);
            this.SignableCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.SignableCheckBox.Name = "SignableCheckBox";
            this.SignableCheckBox.Size = new System.Drawing.Size(97, 24);
            this.SignableCheckBox.TabIndex = 2;
            this.SignableCheckBox.Text = "Signable";
            this.SignableCheckBox.UseVisualStyleBackColor = true;
            this.SignableCheckBox.CheckedChanged += new System.EventHandler(this.SignableCheckBox_CheckedChanged);
            // 
            // QueueControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.QueueTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "QueueControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(638, 554);
            this.QueueTableLayoutPanel.ResumeLayout(false);
            this.QueueTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel QueueTableLayoutPanel;
        private System.Windows.Forms.Label QueueNameLabel;
        private System.Windows.Forms.TextBox QueueNameTextBox;
        private System.Windows.Forms.CheckBox SignableCheckBox;
    }
}
