namespace PD2015.Controls
{
    partial class TrackingControl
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.trackingLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label19 = new System.Windows.Forms.Label();
            this.InternalTrackingDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.InternalTrackingEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.MessageRichTextBox = new System.Windows.Forms.RichTextBox();
            this.ActionRichTextBox = new System.Windows.Forms.RichTextBox();
            this.UserRichTextBox = new System.Windows.Forms.RichTextBox();
            this.MessageFowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.ValidateMessageLinkLabel = new System.Windows.Forms.LinkLabel();
            this.UserFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ValidateUserLinkLabel = new System.Windows.Forms.LinkLabel();
            this.UserLabel = new System.Windows.Forms.Label();
            this.ActionFlowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.ValidateActionLinkLabel = new System.Windows.Forms.LinkLabel();
            this.ActionLabel = new System.Windows.Forms.Label();
            this.customTrackingList = new CustomTrackingListControl();
            this.trackingLayoutPanel.SuspendLayout();
            this.MessageFowLayoutPanel.SuspendLayout();
            this.UserFlowLayoutPanel.SuspendLayout();
            this.ActionFlowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // trackingLayoutPanel
            // 
            this.trackingLayoutPanel.ColumnCount = 2;
            this.trackingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.trackingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.trackingLayoutPanel.Controls.Add(this.label19, 0, 1);
            this.trackingLayoutPanel.Controls.Add(this.InternalTrackingDescriptionTextBox, 1, 1);
            this.trackingLayoutPanel.Controls.Add(this.InternalTrackingEnabledCheckBox, 1, 0);
            this.trackingLayoutPanel.Controls.Add(this.MessageRichTextBox, 1, 4);
            this.trackingLayoutPanel.Controls.Add(this.ActionRichTextBox, 1, 3);
            this.trackingLayoutPanel.Controls.Add(this.UserRichTextBox, 1, 2);
            this.trackingLayoutPanel.Controls.Add(this.MessageFowLayoutPanel, 0, 4);
            this.trackingLayoutPanel.Controls.Add(this.UserFlowLayoutPanel, 0, 2);
            this.trackingLayoutPanel.Controls.Add(this.ActionFlowLayoutPanel, 0, 3);
            this.trackingLayoutPanel.Controls.Add(this.customTrackingList, 0, 5);
            this.trackingLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.trackingLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.trackingLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.trackingLayoutPanel.Name = "trackingLayoutPanel";
            this.trackingLayoutPanel.RowCount = 10;
            this.trackingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.trackingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.trackingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.trackingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.trackingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.trackingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.trackingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.trackingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.trackingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.trackingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.trackingLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.trackingLayoutPanel.Size = new System.Drawing.Size(1088, 1406);
            this.trackingLayoutPanel.TabIndex = 0;
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(57, 50);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(89, 20);
            this.label19.TabIndex = 11;
            this.label19.Text = "Description";
            // 
            // InternalTrackingDescriptionTextBox
            // 
            this.InternalTrackingDescriptionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InternalTrackingDescriptionTextBox.Location = new System.Drawing.Point(154, 45);
            this.InternalTrackingDescriptionTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InternalTrackingDescriptionTextBox.Name = "InternalTrackingDescriptionTextBox";
            this.InternalTrackingDescriptionTextBox.Size = new System.Drawing.Size(930, 26);
            this.InternalTrackingDescriptionTextBox.TabIndex = 15;
            // 
            // InternalTrackingEnabledCheckBox
            // 
            this.InternalTrackingEnabledCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.InternalTrackingEnabledCheckBox.AutoSize = true;
            this.InternalTrackingEnabledCheckBox.Location = new System.Drawing.Point(154, 8);
            this.InternalTrackingEnabledCheckBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InternalTrackingEnabledCheckBox.Name = "InternalTrackingEnabledCheckBox";
            this.InternalTrackingEnabledCheckBox.Size = new System.Drawing.Size(175, 24);
            this.InternalTrackingEnabledCheckBox.TabIndex = 10;
            this.InternalTrackingEnabledCheckBox.Text = "Enable PD Tracking";
            this.InternalTrackingEnabledCheckBox.UseVisualStyleBackColor = true;
            // 
            // MessageRichTextBox
            // 
            this.MessageRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MessageRichTextBox.Location = new System.Drawing.Point(153, 163);
            this.MessageRichTextBox.Name = "MessageRichTextBox";
            this.MessageRichTextBox.Size = new System.Drawing.Size(932, 522);
            this.MessageRichTextBox.TabIndex = 23;
            this.MessageRichTextBox.Text = "";
            // 
            // ActionRichTextBox
            // 
            this.ActionRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActionRichTextBox.Location = new System.Drawing.Point(153, 123);
            this.ActionRichTextBox.Name = "ActionRichTextBox";
            this.ActionRichTextBox.Size = new System.Drawing.Size(932, 34);
            this.ActionRichTextBox.TabIndex = 24;
            this.ActionRichTextBox.Text = "";
            // 
            // UserRichTextBox
            // 
            this.UserRichTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserRichTextBox.Location = new System.Drawing.Point(153, 83);
            this.UserRichTextBox.Name = "UserRichTextBox";
            this.UserRichTextBox.Size = new System.Drawing.Size(932, 34);
            this.UserRichTextBox.TabIndex = 25;
            this.UserRichTextBox.Text = "";
            // 
            // MessageFowLayoutPanel
            // 
            this.MessageFowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MessageFowLayoutPanel.Controls.Add(this.MessageLabel);
            this.MessageFowLayoutPanel.Controls.Add(this.ValidateMessageLinkLabel);
            this.MessageFowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.MessageFowLayoutPanel.Location = new System.Drawing.Point(62, 162);
            this.MessageFowLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.MessageFowLayoutPanel.Name = "MessageFowLayoutPanel";
            this.MessageFowLayoutPanel.Padding = new System.Windows.Forms.Padding(0, 0, 6, 0);
            this.MessageFowLayoutPanel.Size = new System.Drawing.Size(86, 524);
            this.MessageFowLayoutPanel.TabIndex = 26;
            this.MessageFowLayoutPanel.WrapContents = false;
            // 
            // MessageLabel
            // 
            this.MessageLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.MessageLabel.AutoSize = true;
            this.MessageLabel.Location = new System.Drawing.Point(2, 0);
            this.MessageLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(74, 20);
            this.MessageLabel.TabIndex = 0;
            this.MessageLabel.Text = "Message";
            this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // ValidateMessageLinkLabel
            // 
            this.ValidateMessageLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ValidateMessageLinkLabel.AutoSize = true;
            this.ValidateMessageLinkLabel.Location = new System.Drawing.Point(9, 20);
            this.ValidateMessageLinkLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ValidateMessageLinkLabel.Name = "ValidateMessageLinkLabel";
            this.ValidateMessageLinkLabel.Size = new System.Drawing.Size(67, 20);
            this.ValidateMessageLinkLabel.TabIndex = 1;
            this.ValidateMessageLinkLabel.TabStop = true;
            this.ValidateMessageLinkLabel.Text = "Validate";
            this.ValidateMessageLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ValidateMessageLinkLabel_LinkClicked);
            // 
            // UserFlowLayoutPanel
            // 
            this.UserFlowLayoutPanel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.UserFlowLayoutPanel.Controls.Add(this.ValidateUserLinkLabel);
            this.UserFlowLayoutPanel.Controls.Add(this.UserLabel);
            this.UserFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.UserFlowLayoutPanel.Location = new System.Drawing.Point(2, 82);
            this.UserFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.UserFlowLayoutPanel.Name = "UserFlowLayoutPanel";
            this.UserFlowLayoutPanel.Size = new System.Drawing.Size(146, 35);
            this.UserFlowLayoutPanel.TabIndex = 27;
            // 
            // ValidateUserLinkLabel
            // 
            this.ValidateUserLinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ValidateUserLinkLabel.AutoSize = true;
            this.ValidateUserLinkLabel.Location = new System.Drawing.Point(77, 0);
            this.ValidateUserLinkLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ValidateUserLinkLabel.Name = "ValidateUserLinkLabel";
            this.ValidateUserLinkLabel.Size = new System.Drawing.Size(67, 20);
            this.ValidateUserLinkLabel.TabIndex = 1;
            this.ValidateUserLinkLabel.TabStop = true;
            this.ValidateUserLinkLabel.Text = "Validate";
            // 
            // UserLabel
            // 
            this.UserLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.UserLabel.AutoSize = true;
            this.UserLabel.Location = new System.Drawing.Point(30, 0);
            this.UserLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.UserLabel.Name = "UserLabel";
            this.UserLabel.Size = new System.Drawing.Size(43, 20);
            this.UserLabel.TabIndex = 0;
            this.UserLabel.Text = "User";
            // 
            // ActionFlowLayoutPanel
            // 
            this.ActionFlowLayoutPanel.Controls.Add(this.ValidateActionLinkLabel);
            this.ActionFlowLayoutPanel.Controls.Add(this.ActionLabel);
            this.ActionFlowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActionFlowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.ActionFlowLayoutPanel.Location = new System.Drawing.Point(2, 122);
            this.ActionFlowLayoutPanel.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.ActionFlowLayoutPanel.Name = "ActionFlowLayoutPanel";
            this.ActionFlowLayoutPanel.Size = new System.Drawing.Size(146, 36);
            this.ActionFlowLayoutPanel.TabIndex = 28;
            // 
            // ValidateActionLinkLabel
            // 
            this.ValidateActionLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ValidateActionLinkLabel.AutoSize = true;
            this.ValidateActionLinkLabel.Location = new System.Drawing.Point(77, 0);
            this.ValidateActionLinkLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ValidateActionLinkLabel.Name = "ValidateActionLinkLabel";
            this.ValidateActionLinkLabel.Size = new System.Drawing.Size(67, 20);
            this.ValidateActionLinkLabel.TabIndex = 1;
            this.ValidateActionLinkLabel.TabStop = true;
            this.ValidateActionLinkLabel.Text = "Validate";
            // 
            // ActionLabel
            // 
            this.ActionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.ActionLabel.AutoSize = true;
            this.ActionLabel.Location = new System.Drawing.Point(19, 0);
            this.ActionLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.ActionLabel.Name = "ActionLabel";
            this.ActionLabel.Size = new System.Drawing.Size(54, 20);
            this.ActionLabel.TabIndex = 0;
            this.ActionLabel.Text = "Action";
            // 
            // customTrackingList
            // 
            this.trackingLayoutPanel.SetColumnSpan(this.customTrackingList, 2);
            this.trackingLayoutPanel.SetRowSpan(this.customTrackingList, 5);
            this.customTrackingList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customTrackingList.Location = new System.Drawing.Point(0, 688);
            this.customTrackingList.Margin = new System.Windows.Forms.Padding(0);
            this.customTrackingList.Name = "customTrackingList";
            this.customTrackingList.Size = new System.Drawing.Size(1088, 718);
            this.customTrackingList.TabIndex = 29;
            // 
            // TrackingControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.trackingLayoutPanel);
            this.Name = "TrackingControl";
            this.Size = new System.Drawing.Size(1088, 1406);
            this.trackingLayoutPanel.ResumeLayout(false);
            this.trackingLayoutPanel.PerformLayout();
            this.MessageFowLayoutPanel.ResumeLayout(false);
            this.MessageFowLayoutPanel.PerformLayout();
            this.UserFlowLayoutPanel.ResumeLayout(false);
            this.UserFlowLayoutPanel.PerformLayout();
            this.ActionFlowLayoutPanel.ResumeLayout(false);
            this.ActionFlowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel trackingLayoutPanel;
        private System.Windows.Forms.CheckBox InternalTrackingEnabledCheckBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox InternalTrackingDescriptionTextBox;
        private System.Windows.Forms.RichTextBox MessageRichTextBox;
        private System.Windows.Forms.RichTextBox ActionRichTextBox;
        private System.Windows.Forms.RichTextBox UserRichTextBox;
        private System.Windows.Forms.FlowLayoutPanel MessageFowLayoutPanel;
        private System.Windows.Forms.LinkLabel ValidateMessageLinkLabel;
        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.FlowLayoutPanel UserFlowLayoutPanel;
        private System.Windows.Forms.LinkLabel ValidateUserLinkLabel;
        private System.Windows.Forms.Label UserLabel;
        private System.Windows.Forms.FlowLayoutPanel ActionFlowLayoutPanel;
        private System.Windows.Forms.LinkLabel ValidateActionLinkLabel;
        private System.Windows.Forms.Label ActionLabel;
        private CustomTrackingListControl customTrackingList;
    }
}
