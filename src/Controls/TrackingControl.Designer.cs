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
            this.InputLabelTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.OrderLabel = new System.Windows.Forms.Label();
            this.TemplateNameLabel = new System.Windows.Forms.Label();
            this.DescriptionLabel = new System.Windows.Forms.Label();
            this.InputsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.CustomTrackingDescriptionTextBox = new System.Windows.Forms.TextBox();
            this.TemplateComboBox = new System.Windows.Forms.ComboBox();
            this.OrderNumericUpDown = new System.Windows.Forms.NumericUpDown();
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
            this.ButtonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.ClearButton = new System.Windows.Forms.Button();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.AddOrUpdateButton = new System.Windows.Forms.Button();
            this.TemplateDataGridView = new System.Windows.Forms.DataGridView();
            this.ExternalTrackingEnabled = new System.Windows.Forms.CheckBox();
            this.trackingLayoutPanel.SuspendLayout();
            this.InputLabelTableLayoutPanel.SuspendLayout();
            this.InputsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OrderNumericUpDown)).BeginInit();
            this.MessageFowLayoutPanel.SuspendLayout();
            this.UserFlowLayoutPanel.SuspendLayout();
            this.ActionFlowLayoutPanel.SuspendLayout();
            this.ButtonTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TemplateDataGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // trackingLayoutPanel
            // 
            this.trackingLayoutPanel.ColumnCount = 2;
            this.trackingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.trackingLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.trackingLayoutPanel.Controls.Add(this.InputLabelTableLayoutPanel, 0, 6);
            this.trackingLayoutPanel.Controls.Add(this.InputsTableLayoutPanel, 0, 7);
            this.trackingLayoutPanel.Controls.Add(this.label19, 0, 1);
            this.trackingLayoutPanel.Controls.Add(this.InternalTrackingDescriptionTextBox, 1, 1);
            this.trackingLayoutPanel.Controls.Add(this.InternalTrackingEnabledCheckBox, 1, 0);
            this.trackingLayoutPanel.Controls.Add(this.MessageRichTextBox, 1, 4);
            this.trackingLayoutPanel.Controls.Add(this.ActionRichTextBox, 1, 3);
            this.trackingLayoutPanel.Controls.Add(this.UserRichTextBox, 1, 2);
            this.trackingLayoutPanel.Controls.Add(this.MessageFowLayoutPanel, 0, 4);
            this.trackingLayoutPanel.Controls.Add(this.UserFlowLayoutPanel, 0, 2);
            this.trackingLayoutPanel.Controls.Add(this.ActionFlowLayoutPanel, 0, 3);
            this.trackingLayoutPanel.Controls.Add(this.ButtonTableLayoutPanel, 0, 8);
            this.trackingLayoutPanel.Controls.Add(this.TemplateDataGridView, 0, 9);
            this.trackingLayoutPanel.Controls.Add(this.ExternalTrackingEnabled, 0, 5);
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
            // InputLabelTableLayoutPanel
            // 
            this.InputLabelTableLayoutPanel.ColumnCount = 3;
            this.trackingLayoutPanel.SetColumnSpan(this.InputLabelTableLayoutPanel, 2);
            this.InputLabelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.InputLabelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 375F));
            this.InputLabelTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InputLabelTableLayoutPanel.Controls.Add(this.OrderLabel, 0, 0);
            this.InputLabelTableLayoutPanel.Controls.Add(this.TemplateNameLabel, 1, 0);
            this.InputLabelTableLayoutPanel.Controls.Add(this.DescriptionLabel, 2, 0);
            this.InputLabelTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InputLabelTableLayoutPanel.Location = new System.Drawing.Point(4, 733);
            this.InputLabelTableLayoutPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InputLabelTableLayoutPanel.Name = "InputLabelTableLayoutPanel";
            this.InputLabelTableLayoutPanel.RowCount = 1;
            this.InputLabelTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InputLabelTableLayoutPanel.Size = new System.Drawing.Size(1080, 30);
            this.InputLabelTableLayoutPanel.TabIndex = 32;
            // 
            // OrderLabel
            // 
            this.OrderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.OrderLabel.AutoSize = true;
            this.OrderLabel.Location = new System.Drawing.Point(4, 10);
            this.OrderLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.OrderLabel.Name = "OrderLabel";
            this.OrderLabel.Size = new System.Drawing.Size(49, 20);
            this.OrderLabel.TabIndex = 1;
            this.OrderLabel.Text = "Order";
            // 
            // TemplateNameLabel
            // 
            this.TemplateNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TemplateNameLabel.AutoSize = true;
            this.TemplateNameLabel.Location = new System.Drawing.Point(94, 10);
            this.TemplateNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TemplateNameLabel.Name = "TemplateNameLabel";
            this.TemplateNameLabel.Size = new System.Drawing.Size(121, 20);
            this.TemplateNameLabel.TabIndex = 2;
            this.TemplateNameLabel.Text = "Template Name";
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DescriptionLabel.AutoSize = true;
            this.DescriptionLabel.Location = new System.Drawing.Point(469, 10);
            this.DescriptionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new System.Drawing.Size(89, 20);
            this.DescriptionLabel.TabIndex = 3;
            this.DescriptionLabel.Text = "Description";
            // 
            // InputsTableLayoutPanel
            // 
            this.InputsTableLayoutPanel.ColumnCount = 3;
            this.trackingLayoutPanel.SetColumnSpan(this.InputsTableLayoutPanel, 2);
            this.InputsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.InputsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 375F));
            this.InputsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InputsTableLayoutPanel.Controls.Add(this.CustomTrackingDescriptionTextBox, 2, 0);
            this.InputsTableLayoutPanel.Controls.Add(this.TemplateComboBox, 1, 0);
            this.InputsTableLayoutPanel.Controls.Add(this.OrderNumericUpDown, 0, 0);
            this.InputsTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.InputsTableLayoutPanel.Location = new System.Drawing.Point(4, 773);
            this.InputsTableLayoutPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.InputsTableLayoutPanel.Name = "InputsTableLayoutPanel";
            this.InputsTableLayoutPanel.RowCount = 2;
            this.InputsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.InputsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.InputsTableLayoutPanel.Size = new System.Drawing.Size(1080, 39);
            this.InputsTableLayoutPanel.TabIndex = 30;
            // 
            // CustomTrackingDescriptionTextBox
            // 
            this.CustomTrackingDescriptionTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CustomTrackingDescriptionTextBox.Location = new System.Drawing.Point(469, 5);
            this.CustomTrackingDescriptionTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CustomTrackingDescriptionTextBox.Name = "CustomTrackingDescriptionTextBox";
            this.CustomTrackingDescriptionTextBox.Size = new System.Drawing.Size(607, 26);
            this.CustomTrackingDescriptionTextBox.TabIndex = 5;
            // 
            // TemplateComboBox
            // 
            this.TemplateComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TemplateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TemplateComboBox.FormattingEnabled = true;
            this.TemplateComboBox.Location = new System.Drawing.Point(94, 5);
            this.TemplateComboBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TemplateComboBox.Name = "TemplateComboBox";
            this.TemplateComboBox.Size = new System.Drawing.Size(367, 28);
            this.TemplateComboBox.TabIndex = 6;
            // 
            // OrderNumericUpDown
            // 
            this.OrderNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OrderNumericUpDown.Location = new System.Drawing.Point(4, 5);
            this.OrderNumericUpDown.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.OrderNumericUpDown.Name = "OrderNumericUpDown";
            this.OrderNumericUpDown.Size = new System.Drawing.Size(82, 26);
            this.OrderNumericUpDown.TabIndex = 31;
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
            // ButtonTableLayoutPanel
            // 
            this.ButtonTableLayoutPanel.ColumnCount = 5;
            this.trackingLayoutPanel.SetColumnSpan(this.ButtonTableLayoutPanel, 2);
            this.ButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            this.ButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.ButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.ButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.ButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99999F));
            this.ButtonTableLayoutPanel.Controls.Add(this.ClearButton, 1, 0);
            this.ButtonTableLayoutPanel.Controls.Add(this.DeleteButton, 3, 0);
            this.ButtonTableLayoutPanel.Controls.Add(this.AddOrUpdateButton, 2, 0);
            this.ButtonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ButtonTableLayoutPanel.Location = new System.Drawing.Point(4, 822);
            this.ButtonTableLayoutPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ButtonTableLayoutPanel.Name = "ButtonTableLayoutPanel";
            this.ButtonTableLayoutPanel.RowCount = 1;
            this.ButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.ButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.ButtonTableLayoutPanel.Size = new System.Drawing.Size(1080, 50);
            this.ButtonTableLayoutPanel.TabIndex = 29;
            // 
            // ClearButton
            // 
            this.ClearButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClearButton.Location = new System.Drawing.Point(274, 5);
            this.ClearButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(172, 40);
            this.ClearButton.TabIndex = 1;
            this.ClearButton.Text = "Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            // 
            // DeleteButton
            // 
            this.DeleteButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeleteButton.Location = new System.Drawing.Point(634, 5);
            this.DeleteButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new System.Drawing.Size(172, 40);
            this.DeleteButton.TabIndex = 3;
            this.DeleteButton.Text = "Delete";
            this.DeleteButton.UseVisualStyleBackColor = true;
            // 
            // AddOrUpdateButton
            // 
            this.AddOrUpdateButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddOrUpdateButton.Location = new System.Drawing.Point(454, 5);
            this.AddOrUpdateButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.AddOrUpdateButton.Name = "AddOrUpdateButton";
            this.AddOrUpdateButton.Size = new System.Drawing.Size(172, 40);
            this.AddOrUpdateButton.TabIndex = 0;
            this.AddOrUpdateButton.Text = "Add";
            this.AddOrUpdateButton.UseVisualStyleBackColor = true;
            // 
            // TemplateDataGridView
            // 
            this.TemplateDataGridView.AllowUserToAddRows = false;
            this.TemplateDataGridView.AllowUserToDeleteRows = false;
            this.TemplateDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.trackingLayoutPanel.SetColumnSpan(this.TemplateDataGridView, 2);
            this.TemplateDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TemplateDataGridView.Location = new System.Drawing.Point(3, 880);
            this.TemplateDataGridView.Name = "TemplateDataGridView";
            this.TemplateDataGridView.ReadOnly = true;
            this.TemplateDataGridView.RowHeadersWidth = 62;
            this.TemplateDataGridView.RowTemplate.Height = 28;
            this.TemplateDataGridView.Size = new System.Drawing.Size(1082, 523);
            this.TemplateDataGridView.TabIndex = 33;
            // 
            // ExternalTrackingEnabled
            // 
            this.ExternalTrackingEnabled.AutoSize = true;
            this.trackingLayoutPanel.SetColumnSpan(this.ExternalTrackingEnabled, 2);
            this.ExternalTrackingEnabled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ExternalTrackingEnabled.Location = new System.Drawing.Point(4, 693);
            this.ExternalTrackingEnabled.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ExternalTrackingEnabled.Name = "ExternalTrackingEnabled";
            this.ExternalTrackingEnabled.Size = new System.Drawing.Size(1080, 30);
            this.ExternalTrackingEnabled.TabIndex = 34;
            this.ExternalTrackingEnabled.Text = "Enable Custom Tracking";
            this.ExternalTrackingEnabled.UseVisualStyleBackColor = true;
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
            this.InputLabelTableLayoutPanel.ResumeLayout(false);
            this.InputLabelTableLayoutPanel.PerformLayout();
            this.InputsTableLayoutPanel.ResumeLayout(false);
            this.InputsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.OrderNumericUpDown)).EndInit();
            this.MessageFowLayoutPanel.ResumeLayout(false);
            this.MessageFowLayoutPanel.PerformLayout();
            this.UserFlowLayoutPanel.ResumeLayout(false);
            this.UserFlowLayoutPanel.PerformLayout();
            this.ActionFlowLayoutPanel.ResumeLayout(false);
            this.ActionFlowLayoutPanel.PerformLayout();
            this.ButtonTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TemplateDataGridView)).EndInit();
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
        private System.Windows.Forms.TableLayoutPanel ButtonTableLayoutPanel;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.Button AddOrUpdateButton;
        private System.Windows.Forms.TableLayoutPanel InputsTableLayoutPanel;
        private System.Windows.Forms.NumericUpDown OrderNumericUpDown;
        private System.Windows.Forms.ComboBox TemplateComboBox;
        private System.Windows.Forms.TextBox CustomTrackingDescriptionTextBox;
        private System.Windows.Forms.TableLayoutPanel InputLabelTableLayoutPanel;
        private System.Windows.Forms.Label OrderLabel;
        private System.Windows.Forms.Label TemplateNameLabel;
        private System.Windows.Forms.Label DescriptionLabel;
        private System.Windows.Forms.DataGridView TemplateDataGridView;
        private System.Windows.Forms.CheckBox ExternalTrackingEnabled;
    }
}
