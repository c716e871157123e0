namespace PD2015.Controls
{
    partial class MailControl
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
            this.MailTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.MailEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.MailServerLabel = new System.Windows.Forms.Label();
            this.MailServerComboBox = new System.Windows.Forms.ComboBox();
            this.MailServerDescriptionLabel = new System.Windows.Forms.Label();
            this.MailFromLabel = new System.Windows.Forms.Label();
            this.MailFromTextBox = new System.Windows.Forms.TextBox();
            this.MailReplyToLabel = new System.Windows.Forms.Label();
            this.MailReplyToTextBox = new System.Windows.Forms.TextBox();
            this.MailPriorityLabel = new System.Windows.Forms.Label();
            this.MailPriorityComboBox = new System.Windows.Forms.ComboBox();
            this.MailSubjectLabel = new System.Windows.Forms.Label();
            this.MailSubjectTextBox = new System.Windows.Forms.TextBox();
            this.MailRecipientsLabel = new System.Windows.Forms.Label();
            this.MailRecipientsTextBox = new System.Windows.Forms.TextBox();
            this.MailCcLabel = new System.Windows.Forms.Label();
            this.MailCcTextBox = new System.Windows.Forms.TextBox();
            this.MailBccLabel = new System.Windows.Forms.Label();
            this.MailBccTextBox = new System.Windows.Forms.TextBox();
            this.MailMessageLabel = new System.Windows.Forms.Label();
            this.MailMessageTextBox = new System.Windows.Forms.TextBox();
            this.MailTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // MailTableLayoutPanel
            // 
            this.MailTableLayoutPanel.ColumnCount = 2;
            this.MailTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            this.MailTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MailTableLayoutPanel.Controls.Add(this.MailEnabledCheckBox, 1, 0);
            this.MailTableLayoutPanel.Controls.Add(this.MailServerLabel, 0, 1);
            this.MailTableLayoutPanel.Controls.Add(this.MailServerComboBox, 1, 1);
            this.MailTableLayoutPanel.Controls.Add(this.MailServerDescriptionLabel, 1, 2);
            this.MailTableLayoutPanel.Controls.Add(this.MailFromLabel, 0, 3);
            this.MailTableLayoutPanel.Controls.Add(this.MailFromTextBox, 1, 3);
            this.MailTableLayoutPanel.Controls.Add(this.MailReplyToLabel, 0, 4);
            this.MailTableLayoutPanel.Controls.Add(this.MailReplyToTextBox, 1, 4);
            this.MailTableLayoutPanel.Controls.Add(this.MailPriorityLabel, 0, 5);
            this.MailTableLayoutPanel.Controls.Add(this.MailPriorityComboBox, 1, 5);
            this.MailTableLayoutPanel.Controls.Add(this.MailSubjectLabel, 0, 6);
            this.MailTableLayoutPanel.Controls.Add(this.MailSubjectTextBox, 1, 6);
            this.MailTableLayoutPanel.Controls.Add(this.MailRecipientsLabel, 0, 7);
            this.MailTableLayoutPanel.Controls.Add(this.MailRecipientsTextBox, 1, 7);
            this.MailTableLayoutPanel.Controls.Add(this.MailCcLabel, 0, 8);
            this.MailTableLayoutPanel.Controls.Add(this.MailCcTextBox, 1, 8);
            this.MailTableLayoutPanel.Controls.Add(this.MailBccLabel, 0, 9);
            this.MailTableLayoutPanel.Controls.Add(this.MailBccTextBox, 1, 9);
            this.MailTableLayoutPanel.Controls.Add(this.MailMessageLabel, 0, 10);
            this.MailTableLayoutPanel.Controls.Add(this.MailMessageTextBox, 1, 10);
            this.MailTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MailTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.MailTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.MailTableLayoutPanel.Name = "MailTableLayoutPanel";
            this.MailTableLayoutPanel.RowCount = 11;
            this.MailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.MailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.MailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.MailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.MailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.MailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.MailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.MailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.MailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.MailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.MailTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MailTableLayoutPanel.Size = new System.Drawing.Size(632, 548);
            this.MailTableLayoutPanel.TabIndex = 0;
            // 
            // MailEnabledCheckBox
            // 
            this.MailEnabledCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MailEnabledCheckBox.AutoSize = true;
            this.MailEnabledCheckBox.Location = new System.Drawing.Point(156, 5);
            this.MailEnabledCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.MailEnabledCheckBox.Name = "MailEnabledCheckBox";
            this.MailEnabledCheckBox.Size = new System.Drawing.Size(92, 24);
            this.MailEnabledCheckBox.TabIndex = 0;
            this.MailEnabledCheckBox.Text = "Enabled";
            this.MailEnabledCheckBox.UseVisualStyleBackColor = true;
            this.MailEnabledCheckBox.CheckedChanged += new System.EventHandler(this.MailEnabledCheckBox_CheckedChanged);
            // 
            // MailServerLabel
            // 
            this.MailServerLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MailServerLabel.AutoSize = true;
            this.MailServerLabel.Location = new System.Drawing.Point(96, 42);
            this.MailServerLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.MailServerLabel.Name = "MailServerLabel";
            this.MailServerLabel.Size = new System.Drawing.Size(56, 20);
            this.MailServerLabel.TabIndex = 1;
            this.MailServerLabel.Text = "Server";
            // 
            // MailServerComboBox
            // 
            this.MailServerComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MailServerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MailServerComboBox.FormattingEnabled = true;
            this.MailServerComboBox.Location = new System.Drawing.Point(156, 38);
            this.MailServerComboBox.Margin = new System.Windows.Forms.Padding(2);
            this.MailServerComboBox.Name = "MailServerComboBox";
            this.MailServerComboBox.Size = new System.Drawing.Size(355, 28);
            this.MailServerComboBox.TabIndex = 2;
            // 
            // MailServerDescriptionLabel
            // 
            this.MailServerDescriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MailServerDescriptionLabel.AutoSize = true;
            this.MailServerDescriptionLabel.Location = new System.Drawing.Point(156, 77);
            this.MailServerDescriptionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.MailServerDescriptionLabel.Name = "MailServerDescriptionLabel";
            this.MailServerDescriptionLabel.Size = new System.Drawing.Size(0, 20);
            this.MailServerDescriptionLabel.TabIndex = 3;
            // 
            // MailFromLabel
            // 
            this.MailFromLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MailFromLabel.AutoSize = true;
            this.MailFromLabel.Location = new System.Drawing.Point(106, 112);
            this.MailFromLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.MailFromLabel.Name = "MailFromLabel";
            this.MailFromLabel.Size = new System.Drawing.Size(46, 20);
            this.MailFromLabel.TabIndex = 4;
            this.MailFromLabel.Text = "From";
            // 
            // MailFromTextBox
            // 
            this.MailFromTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MailFromTextBox.Location = new System.Drawing.Point(156, 109);
            this.MailFromTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.MailFromTextBox.Name = "MailFromTextBox";
            this.MailFromTextBox.Size = new System.Drawing.Size(474, 26);
            this.MailFromTextBox.TabIndex = 5;
            this.MailFromTextBox.TextChanged += new System.EventHandler(this.MailFromTextBox_TextChanged);
            // 
            // MailReplyToLabel
            // 
            this.MailReplyToLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MailReplyToLabel.AutoSize = true;
            this.MailReplyToLabel.Location = new System.Drawing.Point(79, 147);
            this.MailReplyToLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.MailReplyToLabel.Name = "MailReplyToLabel";
            this.MailReplyToLabel.Size = new System.Drawing.Size(73, 20);
            this.MailReplyToLabel.TabIndex = 6;
            this.MailReplyToLabel.Text = "Reply To";
            // 
            // MailReplyToTextBox
            // 
            this.MailReplyToTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MailReplyToTextBox.Location = new System.Drawing.Point(156, 144);
            this.MailReplyToTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.MailReplyToTextBox.Name = "MailReplyToTextBox";
            this.MailReplyToTextBox.Size = new System.Drawing.Size(474, 26);
            this.MailReplyToTextBox.TabIndex = 7;
            this.MailReplyToTextBox.TextChanged += new System.EventHandler(this.MailReplyToTextBox_TextChanged);
            // 
            // MailPriorityLabel
            // 
            this.MailPriorityLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MailPriorityLabel.AutoSize = true;
            this.MailPriorityLabel.Location = new System.Drawing.Point(96, 182);
            this.MailPriorityLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.MailPriorityLabel.Name = "MailPriorityLabel";
            this.MailPriorityLabel.Size = new System.Drawing.Size(56, 20);
            this.MailPriorityLabel.TabIndex = 8;
            this.MailPriorityLabel.Text = "Priority";
            // 
            // MailPriorityComboBox
            // 
            this.MailPriorityComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MailPriorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MailPriorityComboBox.FormattingEnabled = true;
            this.MailPriorityComboBox.Location = new System.Drawing.Point(156, 178);
            this.MailPriorityComboBox.Margin = new System.Windows.Forms.Padding(2);
            this.MailPriorityComboBox.Name = "MailPriorityComboBox";
            this.MailPriorityComboBox.Size = new System.Drawing.Size(160, 28);
            this.MailPriorityComboBox.TabIndex = 9;
            this.MailPriorityComboBox.SelectedIndexChanged += new System.EventHandler(this.MailPriorityComboBox_SelectedIndexChanged);
            // 
            // MailSubjectLabel
            // 
            this.MailSubjectLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MailSubjectLabel.AutoSize = true;
            this.MailSubjectLabel.Location = new System.Drawing.Point(89, 217);
            this.MailSubjectLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.MailSubjectLabel.Name = "MailSubjectLabel";
            this.MailSubjectLabel.Size = new System.Drawing.Size(63, 20);
            this.MailSubjectLabel.TabIndex = 10;
            this.MailSubjectLabel.Text = "Subject";
            // 
            // MailSubjectTextBox
            // 
            this.MailSubjectTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MailSubjectTextBox.Location = new System.Drawing.Point(156, 214);
            this.MailSubjectTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.MailSubjectTextBox.Name = "MailSubjectTextBox";
            this.MailSubjectTextBox.Size = new System.Drawing.Size(474, 26);
            this.MailSubjectTextBox.TabIndex = 11;
            this.MailSubjectTextBox.TextChanged += new System.EventHandler(this.MailSubjectTextBox_TextChanged);
            // 
            // MailRecipientsLabel
            // 
            this.MailRecipientsLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MailRecipientsLabel.AutoSize = true;
            this.MailRecipientsLabel.Location = new System.Drawing.Point(69, 252);
            this.MailRecipientsLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.MailRecipientsLabel.Name = "MailRecipientsLabel";
            this.MailRecipientsLabel.Size = new System.Drawing.Size(83, 20);
            this.MailRecipientsLabel.TabIndex = 12;
            this.MailRecipientsLabel.Text = "Recipients";
            // 
            // MailRecipientsTextBox
            // 
            this.MailRecipientsTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MailRecipientsTextBox.Location = new System.Drawing.Point(156, 249);
            this.MailRecipientsTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.MailRecipientsTextBox.Name = "MailRecipientsTextBox";
            this.MailRecipientsTextBox.Size = new System.Drawing.Size(474, 26);
            this.MailRecipientsTextBox.TabIndex = 13;
            this.MailRecipientsTextBox.TextChanged += new System.EventHandler(this.MailRecipientsTextBox_TextChanged);
            // 
            // MailCcLabel
            // 
            this.MailCcLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MailCcLabel.AutoSize = true;
            this.MailCcLabel.Location = new System.Drawing.Point(122, 287);
            this.MailCcLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.MailCcLabel.Name = "MailCcLabel";
            this.MailCcLabel.Size = new System.Drawing.Size(30, 20);
            this.MailCcLabel.TabIndex = 14;
            this.MailCcLabel.Text = "CC";
            // 
            // MailCcTextBox
            // 
            this.MailCcTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MailCcTextBox.Location = new System.Drawing.Point(156, 284);
            this.MailCcTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.MailCcTextBox.Name = "MailCcTextBox";
            this.MailCcTextBox.Size = new System.Drawing.Size(474, 26);
            this.MailCcTextBox.TabIndex = 15;
            this.MailCcTextBox.TextChanged += new System.EventHandler(this.MailCcTextBox_TextChanged);
            // 
            // MailBccLabel
            // 
            this.MailBccLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.MailBccLabel.AutoSize = true;
            this.MailBccLabel.Location = new System.Drawing.Point(111, 322);
            this.MailBccLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.MailBccLabel.Name = "MailBccLabel";
            this.MailBccLabel.Size = new System.Drawing.Size(41, 20);
            this.MailBccLabel.TabIndex = 16;
            this.MailBccLabel.Text = "BCC";
            // 
            // MailBccTextBox
            // 
            this.MailBccTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.MailBccTextBox.Location = new System.Drawing.Point(156, 319);
            this.MailBccTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.MailBccTextBox.Name = "MailBccTextBox";
            this.MailBccTextBox.Size = new System.Drawing.Size(474, 26);
            this.MailBccTextBox.TabIndex = 17;
            this.MailBccTextBox.TextChanged += new System.EventHandler(this.MailBccTextBox_TextChanged);
            // 
            // MailMessageLabel
            // 
            this.MailMessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MailMessageLabel.AutoSize = true;
            this.MailMessageLabel.Location = new System.Drawing.Point(80, 355);
            this.MailMessageLabel.Margin = new System.Windows.Forms.Padding(2, 5, 2, 0);
            this.MailMessageLabel.Name = "MailMessageLabel";
            this.MailMessageLabel.Size = new System.Drawing.Size(72, 20);
            this.MailMessageLabel.TabIndex = 18;
            this.MailMessageLabel.Text = "Message";
            // 
            // MailMessageTextBox
            // 
            this.MailMessageTextBox.AcceptsReturn = true;
            this.MailMessageTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MailMessageTextBox.Location = new System.Drawing.Point(156, 352);
            this.MailMessageTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.MailMessageTextBox.Multiline = true;
            this.MailMessageTextBox.Name = "MailMessageTextBox";
            this.MailMessageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.MailMessageTextBox.Size = new System.Drawing.Size(474, 194);
            this.MailMessageTextBox.TabIndex = 19;
            this.MailMessageTextBox.TextChanged += new System.EventHandler(this.MailMessageTextBox_TextChanged);
            // 
            // MailControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MailTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "MailControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(638, 554);
            this.MailTableLayoutPanel.ResumeLayout(false);
            this.MailTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel MailTableLayoutPanel;
        private System.Windows.Forms.CheckBox MailEnabledCheckBox;
        private System.Windows.Forms.Label MailServerLabel;
        private System.Windows.Forms.ComboBox MailServerComboBox;
        private System.Windows.Forms.Label MailServerDescriptionLabel;
        private System.Windows.Forms.Label MailFromLabel;
        private System.Windows.Forms.TextBox MailFromTextBox;
        private System.Windows.Forms.Label MailReplyToLabel;
        private System.Windows.Forms.TextBox MailReplyToTextBox;
        private System.Windows.Forms.Label MailPriorityLabel;
        private System.Windows.Forms.ComboBox MailPriorityComboBox;
        private System.Windows.Forms.Label MailSubjectLabel;
        private System.Windows.Forms.TextBox MailSubjectTextBox;
        private System.Windows.Forms.Label MailRecipientsLabel;
        private System.Windows.Forms.TextBox MailRecipientsTextBox;
        private System.Windows.Forms.Label MailCcLabel;
        private System.Windows.Forms.TextBox MailCcTextBox;
        private System.Windows.Forms.Label MailBccLabel;
        private System.Windows.Forms.TextBox MailBccTextBox;
        private System.Windows.Forms.Label MailMessageLabel;
        private System.Windows.Forms.TextBox MailMessageTextBox;
    }
}
