namespace PD2015.Controls
{
    partial class InboxControl
    {
        /// <summary>
        /// Holds designer-created components; stays null here, so Dispose only releases child
        /// controls through the base call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cbSystemVariable;
        private System.Windows.Forms.RadioButton rbInboxAssignedUser;
        private System.Windows.Forms.RadioButton rbInboxSysVariable;
        private System.Windows.Forms.ComboBox cbInboxProcessFields;
        private System.Windows.Forms.RadioButton rbInboxProcessFiled;
        private System.Windows.Forms.Label lbInboxAssignementMethod;
        private System.Windows.Forms.TextBox tbInboxAlias;
        private System.Windows.Forms.Label InboxAliasLabel;
        private System.Windows.Forms.TextBox tbInboxInboxName;
        private System.Windows.Forms.Label InboxNameLabel;
        private System.Windows.Forms.TextBox tbAssignedUser;
        private System.Windows.Forms.RadioButton rbInboxNotAssigned;

        /// <summary>
        /// Disposes the component container only when called from Dispose(), not from the
        /// finalizer, before the base control cleanup.
        /// </summary>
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
        /// Wires all four radio buttons to one CheckedChanged handler, which branches on the
        /// sender.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbInboxAssignedUser = new System.Windows.Forms.RadioButton();
            this.cbSystemVariable = new System.Windows.Forms.ComboBox();
            this.rbInboxSysVariable = new System.Windows.Forms.RadioButton();
            this.cbInboxProcessFields = new System.Windows.Forms.ComboBox();
            this.rbInboxProcessFiled = new System.Windows.Forms.RadioButton();
            this.lbInboxAssignementMethod = new System.Windows.Forms.Label();
            this.tbInboxAlias = new System.Windows.Forms.TextBox();
            this.InboxAliasLabel = new System.Windows.Forms.Label();
            this.tbInboxInboxName = new System.Windows.Forms.TextBox();
            this.InboxNameLabel = new System.Windows.Forms.Label();
            this.tbAssignedUser = new System.Windows.Forms.TextBox();
            this.rbInboxNotAssigned = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // rbInboxAssignedUser
            // 
            this.rbInboxAssignedUser.AutoSize = true;
            this.rbInboxAssignedUser.Location = new System.Drawing.Point(13, 213);
            this.rbInboxAssignedUser.Margin = new System.Windows.Forms.Padding(1);
            this.rbInboxAssignedUser.Name = "rbInboxAssignedUser";
            this.rbInboxAssignedUser.Size = new System.Drawing.Size(100, 20);
            this.rbInboxAssignedUser.TabIndex = 31;
            this.rbInboxAssignedUser.TabStop = true;
            this.rbInboxAssignedUser.Text = "Assigned User";
            this.rbInboxAssignedUser.UseVisualStyleBackColor = true;
            this.rbInboxAssignedUser.CheckedChanged += new System.EventHandler(this.AssignmentTypeRadioButton_CheckedChanged);
            // 
            // cbSystemVariable
            // 
            this.cbSystemVariable.FormattingEnabled = true;
            this.cbSystemVariable.Location = new System.Drawing.Point(13, 192);
            this.cbSystemVariable.Margin = new System.Windows.Forms.Padding(1);
            this.cbSystemVariable.Name = "cbSystemVariable";
            this.cbSystemVariable.Size = new System.Drawing.Size(162, 21);
            this.cbSystemVariable.TabIndex = 30;
            this.cbSystemVariable.SelectedIndexChanged += new System.EventHandler(this.cbSystemVariable_SelectedIndexChanged);
            // 
            // rbInboxSysVariable
            // 
            this.rbInboxSysVariable.AutoSize = true;
            this.rbInboxSysVariable.Location = new System.Drawing.Point(13, 174);
            this.rbInboxSysVariable.Margin = new System.Windows.Forms.Padding(1);
            this.rbInboxSysVariable.Name = "rbInboxSysVariable";
            this.rbInboxSysVariable.Size = new System.Drawing.Size(107, 20);
            this.rbInboxSysVariable.TabIndex = 29;
            this.rbInboxSysVariable.TabStop = true;
            this.rbInboxSysVariable.Text = "System Variable";
            this.rbInboxSysVariable.UseVisualStyleBackColor = true;
            this.rbInboxSysVariable.CheckedChanged += new System.EventHandler(this.AssignmentTypeRadioButton_CheckedChanged);
            // 
            // cbInboxProcessFields
            // 
            this.cbInboxProcessFields.FormattingEnabled = true;
            this.cbInboxProcessFields.Location = new System.Drawing.Point(13, 153);
            this.cbInboxProcessFields.Margin = new System.Windows.Forms.Padding(1);
            this.cbInboxProcessFields.Name = "cbInboxProcessFields";
            this.cbInboxProcessFields.Size = new System.Drawing.Size(162, 21);
            this.cbInboxProcessFields.TabIndex = 28;
            this.cbInboxProcessFields.SelectedIndexChanged += new System.EventHandler(this.inboxProcessFields_SelectedIndexChanged);
            // 
            // rbInboxProcessFiled
            // 
            this.rbInboxProcessFiled.AutoSize = true;
            this.rbInboxProcessFiled.Location = new System.Drawing.Point(13, 135);
            this.rbInboxProcessFiled.Margin = new System.Windows.Forms.Padding(1);
            this.rbInboxProcessFiled.Name = "rbInboxProcessFiled";
            this.rbInboxProcessFiled.Size = new System.Drawing.Size(95, 20);
            this.rbInboxProcessFiled.TabIndex = 27;
            this.rbInboxProcessFiled.TabStop = true;
            this.rbInboxProcessFiled.Text = "Process Field";
            this.rbInboxProcessFiled.UseVisualStyleBackColor = true;
            this.rbInboxProcessFiled.CheckedChanged += new System.EventHandler(this.AssignmentTypeRadioButton_CheckedChanged);
            // 
            // lbInboxAssignementMethod
            // 
            this.lbInboxAssignementMethod.AutoSize = true;
            this.lbInboxAssignementMethod.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbInboxAssignementMethod.Location = new System.Drawing.Point(63, 98);
            this.lbInboxAssignementMethod.Name = "lbInboxAssignementMethod";
            this.lbInboxAssignementMethod.Size = new System.Drawing.Size(249, 25);
            this.lbInboxAssignementMethod.TabIndex = 26;
            this.lbInboxAssignementMethod.Text = "Inbox Assignement method";
            this.lbInboxAssignementMethod.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbInboxAlias
            // 
            this.tbInboxAlias.Location = new System.Drawing.Point(14, 77);
            this.tbInboxAlias.Name = "tbInboxAlias";
            this.tbInboxAlias.Size = new System.Drawing.Size(239, 20);
            this.tbInboxAlias.TabIndex = 25;
            this.tbInboxAlias.TextChanged += new System.EventHandler(this.tbInboxAlias_TextChanged);
            // 
            // InboxAliasLabel
            // 
            this.InboxAliasLabel.AutoSize = true;
            this.InboxAliasLabel.Location = new System.Drawing.Point(14, 60);
            this.InboxAliasLabel.Name = "InboxAliasLabel";
            this.InboxAliasLabel.Size = new System.Drawing.Size(58, 13);
            this.InboxAliasLabel.TabIndex = 24;
            this.InboxAliasLabel.Text = "Inbox Alias";
            // 
            // tbInboxInboxName
            // 
            this.tbInboxInboxName.Location = new System.Drawing.Point(14, 38);
            this.tbInboxInboxName.Name = "tbInboxInboxName";
            this.tbInboxInboxName.Size = new System.Drawing.Size(239, 20);
            this.tbInboxInboxName.TabIndex = 22;
            this.tbInboxInboxName.TextChanged += new System.EventHandler(this.tbInboxInboxName_TextChanged);
            // 
            // InboxNameLabel
            // 
            this.InboxNameLabel.AutoSize = true;
            this.InboxNameLabel.Location = new System.Drawing.Point(14, 21);
            this.InboxNameLabel.Name = "InboxNameLabel";
            this.InboxNameLabel.Size = new System.Drawing.Size(64, 13);
            this.InboxNameLabel.TabIndex = 21;
            this.InboxNameLabel.Text = "Inbox Name";
            // 
            // tbAssignedUser
            // 
            this.tbAssignedUser.Location = new System.Drawing.Point(13, 231);
            this.tbAssignedUser.Margin = new System.Windows.Forms.Padding(1);
            this.tbAssignedUser.Name = "tbAssignedUser";
            this.tbAssignedUser.Size = new System.Drawing.Size(162, 20);
            this.tbAssignedUser.TabIndex = 32;
            this.tbAssignedUser.TextChanged += new System.EventHandler(this.tbAssignedUser_TextChanged);
            // 
            // rbInboxNotAssigned
            // 
            this.rbInboxNotAssigned.AutoSize = true;
            this.rbInboxNotAssigned.Location = new System.Drawing.Point(13, 116);
            this.rbInboxNotAssigned.Margin = new System.Windows.Forms.Padding(1);
            this.rbInboxNotAssigned.Name = "rbInboxNotAssigned";
            this.rbInboxNotAssigned.Size = new System.Drawing.Size(95, 20);
            this.rbInboxNotAssigned.TabIndex = 33;
            this.rbInboxNotAssigned.TabStop = true;
            this.rbInboxNotAssigned.Text = "Not Assigned";
            this.rbInboxNotAssigned.UseVisualStyleBackColor = true;
            this.rbInboxNotAssigned.CheckedChanged += new System.EventHandler(this.AssignmentTypeRadioButton_CheckedChanged);
            // 
            // InboxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.rbInboxNotAssigned);
            this.Controls.Add(this.tbAssignedUser);
            this.Controls.Add(this.rbInboxAssignedUser);
            this.Controls.Add(this.cbSystemVariable);
            this.Controls.Add(this.rbInboxSysVariable);
            this.Controls.Add(this.cbInboxProcessFields);
            this.Controls.Add(this.rbInboxProcessFiled);
            this.Controls.Add(this.lbInboxAssignementMethod);
            this.Controls.Add(this.tbInboxAlias);
            this.Controls.Add(this.InboxAliasLabel);

            this.Controls.Add(this.tbInboxInboxName);
            this.Controls.Add(this.InboxNameLabel);

            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "InboxControl";
            this.Size = new System.Drawing.Size(287, 298);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
