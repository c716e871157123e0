namespace PD2015
{
    partial class FormFields
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.DateTimePicker FieldInitialDateTimePicker;
        private Controls.TrimmedNumericUpDown FieldInitialValueNumericUpDown;
        private System.Windows.Forms.DataGridView FieldsDataGridView;
        private System.Windows.Forms.Button AddOrUpdateProcessFieldButton;
        private System.Windows.Forms.TextBox FieldInitialTextBox;
        private System.Windows.Forms.TextBox FieldNameTextBox;
        private System.Windows.Forms.Label InitialValueLabel;
        private System.Windows.Forms.Label DataTypeLabel;
        private System.Windows.Forms.Label FiledNameLabel;
        private System.Windows.Forms.ComboBox FieldTypeComboBox;
        private System.Windows.Forms.Button DeleteProcessFieldButton;
        private System.Windows.Forms.Label FieldAliasNameLabel;
        private System.Windows.Forms.TextBox FieldAliasTextBox;
        private System.Windows.Forms.CheckBox DisplayCheckBox;
        private System.Windows.Forms.Label IndexLabel;
        private System.Windows.Forms.NumericUpDown IndexNumericUpDown;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.TableLayoutPanel MainTableLayoutPanel;
        private System.Windows.Forms.GroupBox FiueldsGroupBox1;
        private System.Windows.Forms.TableLayoutPanel FieldTableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel FieldButtonTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel FieldEditTableLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel Help;
        private System.Windows.Forms.Button OkButton;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button ApplyButton;
        private System.Windows.Forms.LinkLabel HelpLinkLabel;
        private System.Windows.Forms.CheckBox HasInitialValueCheckBox;
        private System.Windows.Forms.Button FieldOptionTestSqlButton;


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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.FieldsDataGridView = new System.Windows.Forms.DataGridView();
            this.AddOrUpdateProcessFieldButton = new System.Windows.Forms.Button();
            this.DeleteProcessFieldButton = new System.Windows.Forms.Button();
            this.FieldTypeComboBox = new System.Windows.Forms.ComboBox();
            this.FieldInitialTextBox = new System.Windows.Forms.TextBox();
            this.FieldNameTextBox = new System.Windows.Forms.TextBox();
            this.InitialValueLabel = new System.Windows.Forms.Label();
            this.DataTypeLabel = new System.Windows.Forms.Label();
            this.FiledNameLabel = new System.Windows.Forms.Label();
            this.FieldAliasNameLabel = new System.Windows.Forms.Label();
            this.FieldAliasTextBox = new System.Windows.Forms.TextBox();
            this.DisplayCheckBox = new System.Windows.Forms.CheckBox();
            this.IndexNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.IndexLabel = new System.Windows.Forms.Label();
            this.ClearButton = new System.Windows.Forms.Button();
            this.MainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.FiueldsGroupBox1 = new System.Windows.Forms.GroupBox();
            this.FieldTableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.FieldButtonTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.FieldEditTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.HasInitialValueCheckBox = new System.Windows.Forms.CheckBox();
            this.FieldOptionTestSqlButton = new System.Windows.Forms.Button();
            this.Help = new System.Windows.Forms.TableLayoutPanel();
            this.OkButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.ApplyButton = new System.Windows.Forms.Button();
            this.HelpLinkLabel = new System.Windows.Forms.LinkLabel();
            this.FieldInitialDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.FieldInitialValueNumericUpDown = new PD2015.Controls.TrimmedNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.FieldsDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexNumericUpDown)).BeginInit();
            this.MainTableLayoutPanel.SuspendLayout();
            this.FiueldsGroupBox1.SuspendLayout();
            this.FieldTableLayoutPanel1.SuspendLayout();
            this.FieldButtonTableLayoutPanel.SuspendLayout();
            this.FieldEditTableLayoutPanel.SuspendLayout();
            this.Help.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FieldInitialValueNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // FieldsDataGridView
            // 
            this.FieldsDataGridView.AllowUserToAddRows = false;
            this.FieldsDataGridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.FieldsDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.FieldsDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.FieldsDataGridView.DefaultCellStyle = dataGridViewCellStyle6;
            this.FieldsDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldsDataGridView.Location = new System.Drawing.Point(4, 164);
            this.FieldsDataGridView.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.FieldsDataGridView.MultiSelect = false;
            this.FieldsDataGridView.Name = "FieldsDataGridView";
            this.FieldsDataGridView.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.FieldsDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.FieldsDataGridView.RowHeadersWidth = 62;
            this.FieldsDataGridView.Size = new System.Drawing.Size(669, 494);
            this.FieldsDataGridView.TabIndex = 0;
            this.FieldsDataGridView.SelectionChanged += new System.EventHandler(this.FieldsDataGridView_SelectionChanged);
            // 
            // AddOrUpdateProcessFieldButton
            // 
            this.AddOrUpdateProcessFieldButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.AddOrUpdateProcessFieldButton.Location = new System.Drawing.Point(227, 5);
            this.AddOrUpdateProcessFieldButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.AddOrUpdateProcessFieldButton.Name = "AddOrUpdateProcessFieldButton";
            this.AddOrUpdateProcessFieldButton.Size = new System.Drawing.Size(215, 29);
            this.AddOrUpdateProcessFieldButton.TabIndex = 1;
            this.AddOrUpdateProcessFieldButton.Text = "Add";
            this.AddOrUpdateProcessFieldButton.UseVisualStyleBackColor = true;
            this.AddOrUpdateProcessFieldButton.Click += new System.EventHandler(this.AddOrUpdateProcessFieldButton_Click);
            // 
            // DeleteProcessFieldButton
            // 
            this.DeleteProcessFieldButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DeleteProcessFieldButton.Enabled = false;
            this.DeleteProcessFieldButton.Location = new System.Drawing.Point(450, 5);
            this.DeleteProcessFieldButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.DeleteProcessFieldButton.Name = "DeleteProcessFieldButton";
            this.DeleteProcessFieldButton.Size = new System.Drawing.Size(217, 29);
            this.DeleteProcessFieldButton.TabIndex = 5;
            this.DeleteProcessFieldButton.Text = "Delete";
            this.DeleteProcessFieldButton.UseVisualStyleBackColor = true;
            this.DeleteProcessFieldButton.Click += new System.EventHandler(this.DeleteProcessFieldButton_Click);
            // 
            // FieldTypeComboBox
            // 
            this.FieldTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.FieldTypeComboBox.FormattingEnabled = true;
            this.FieldTypeComboBox.Items.AddRange(new object[] {
            "Date",
            "Integer",
            "String"});
            this.FieldTypeComboBox.Location = new System.Drawing.Point(154, 79);
            this.FieldTypeComboBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.FieldTypeComboBox.Name = "FieldTypeComboBox";
            this.FieldTypeComboBox.Size = new System.Drawing.Size(201, 21);
            this.FieldTypeComboBox.TabIndex = 2;
            this.FieldTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.FieldTypeComboBox_SelectedIndexChanged);
            // 
            // FieldInitialTextBox
            // 
            this.FieldInitialTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldInitialTextBox.Location = new System.Drawing.Point(414, 69);
            this.FieldInitialTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.FieldInitialTextBox.Name = "FieldInitialTextBox";
            this.FieldInitialTextBox.Size = new System.Drawing.Size(253, 20);
            this.FieldInitialTextBox.TabIndex = 9;
            this.FieldInitialTextBox.TextChanged += new System.EventHandler(this.FieldInitialTextBox_TextChanged);
            // 
            // FieldNameTextBox
            // 
            this.FieldNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldNameTextBox.Location = new System.Drawing.Point(154, 23);
            this.FieldNameTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.FieldNameTextBox.Name = "FieldNameTextBox";
            this.FieldNameTextBox.Size = new System.Drawing.Size(201, 20);
            this.FieldNameTextBox.TabIndex = 1;
            this.FieldNameTextBox.TextChanged += new System.EventHandler(this.FieldNameTextBox_TextChanged);
            // 
            // InitialValueLabel
            // 
            this.InitialValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.InitialValueLabel.AutoSize = true;
            this.InitialValueLabel.Location = new System.Drawing.Point(363, 61);
            this.InitialValueLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.InitialValueLabel.Name = "InitialValueLabel";
            this.InitialValueLabel.Size = new System.Drawing.Size(61, 13);
            this.InitialValueLabel.TabIndex = 5;
            this.InitialValueLabel.Text = "Initial Value";
            // 
            // DataTypeLabel
            // 
            this.DataTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.DataTypeLabel.AutoSize = true;
            this.DataTypeLabel.Location = new System.Drawing.Point(154, 61);
            this.DataTypeLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.DataTypeLabel.Name = "DataTypeLabel";
            this.DataTypeLabel.Size = new System.Drawing.Size(57, 13);
            this.DataTypeLabel.TabIndex = 4;
            this.DataTypeLabel.Text = "Data Type";
            // 
            // FiledNameLabel
            // 
            this.FiledNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.FiledNameLabel.AutoSize = true;
            this.FiledNameLabel.Location = new System.Drawing.Point(154, 5);
            this.FiledNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.FiledNameLabel.Name = "FiledNameLabel";
            this.FiledNameLabel.Size = new System.Drawing.Size(60, 13);
            this.FiledNameLabel.TabIndex = 3;
            this.FiledNameLabel.Text = "Field Name";
            // 
            // FieldAliasNameLabel
            // 
            this.FieldAliasNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.FieldAliasNameLabel.AutoSize = true;
            this.FieldAliasNameLabel.Location = new System.Drawing.Point(363, 5);
            this.FieldAliasNameLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.FieldAliasNameLabel.Name = "FieldAliasNameLabel";
            this.FieldAliasNameLabel.Size = new System.Drawing.Size(60, 13);
            this.FieldAliasNameLabel.TabIndex = 5;
            this.FieldAliasNameLabel.Text = "Alias Name";
            // 
            // FieldAliasTextBox
            // 
            this.FieldEditTableLayoutPanel.SetColumnSpan(this.FieldAliasTextBox, 3);
            this.FieldAliasTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldAliasTextBox.Location = new System.Drawing.Point(363, 23);
            this.FieldAliasTextBox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.FieldAliasTextBox.Name = "FieldAliasTextBox";
            this.FieldAliasTextBox.Size = new System.Drawing.Size(304, 20);
            this.FieldAliasTextBox.TabIndex = 6;
            this.FieldAliasTextBox.TextChanged += new System.EventHandler(this.FieldAliasTextBox_TextChanged);
            // 
            // DisplayCheckBox
            // 
            this.DisplayCheckBox.AutoSize = true;
            this.DisplayCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DisplayCheckBox.Location = new System.Drawing.Point(3, 77);
            this.DisplayCheckBox.Name = "DisplayCheckBox";
            this.DisplayCheckBox.Size = new System.Drawing.Size(144, 28);
            this.DisplayCheckBox.TabIndex = 7;
            this.DisplayCheckBox.Text = "Display";
            this.DisplayCheckBox.UseVisualStyleBackColor = true;
            this.DisplayCheckBox.CheckedChanged += new System.EventHandler(this.DisplayCheckBox_CheckedChanged);
            // 
            // IndexNumericUpDown
            // 
            this.IndexNumericUpDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IndexNumericUpDown.Location = new System.Drawing.Point(3, 21);
            this.IndexNumericUpDown.Name = "IndexNumericUpDown";
            this.IndexNumericUpDown.Size = new System.Drawing.Size(144, 20);
            this.IndexNumericUpDown.TabIndex = 8;
            this.IndexNumericUpDown.ValueChanged += new System.EventHandler(this.IndexNumericUpDown_ValueChanged);
            // 
            // IndexLabel
            // 
            this.IndexLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.IndexLabel.AutoSize = true;
            this.IndexLabel.Location = new System.Drawing.Point(4, 5);
            this.IndexLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.IndexLabel.Name = "IndexLabel";
            this.IndexLabel.Size = new System.Drawing.Size(58, 13);
            this.IndexLabel.TabIndex = 9;
            this.IndexLabel.Text = "Field Index";
            // 
            // ClearButton
            // 
            this.ClearButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ClearButton.Location = new System.Drawing.Point(4, 5);
            this.ClearButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(215, 29);
            this.ClearButton.TabIndex = 10;
            this.ClearButton.Text = "Clear";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // MainTableLayoutPanel
            // 
            this.MainTableLayoutPanel.ColumnCount = 1;
            this.MainTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTableLayoutPanel.Controls.Add(this.FiueldsGroupBox1, 0, 0);
            this.MainTableLayoutPanel.Controls.Add(this.Help, 0, 1);
            this.MainTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.MainTableLayoutPanel.Name = "MainTableLayoutPanel";
            this.MainTableLayoutPanel.RowCount = 2;
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.MainTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.MainTableLayoutPanel.Size = new System.Drawing.Size(689, 728);
            this.MainTableLayoutPanel.TabIndex = 8;
            // 
            // FiueldsGroupBox1
            // 
            this.FiueldsGroupBox1.Controls.Add(this.FieldTableLayoutPanel1);
            this.FiueldsGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FiueldsGroupBox1.Location = new System.Drawing.Point(3, 3);
            this.FiueldsGroupBox1.Name = "FiueldsGroupBox1";
            this.FiueldsGroupBox1.Size = new System.Drawing.Size(683, 682);
            this.FiueldsGroupBox1.TabIndex = 0;
            this.FiueldsGroupBox1.TabStop = false;
            this.FiueldsGroupBox1.Text = "Fields";
            // 
            // FieldTableLayoutPanel1
            // 
            this.FieldTableLayoutPanel1.ColumnCount = 1;
            this.FieldTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.FieldTableLayoutPanel1.Controls.Add(this.FieldButtonTableLayoutPanel, 0, 1);
            this.FieldTableLayoutPanel1.Controls.Add(this.FieldsDataGridView, 0, 2);
            this.FieldTableLayoutPanel1.Controls.Add(this.FieldEditTableLayoutPanel, 0, 0);
            this.FieldTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldTableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.FieldTableLayoutPanel1.Name = "FieldTableLayoutPanel1";
            this.FieldTableLayoutPanel1.RowCount = 3;
            this.FieldTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 114F));
            this.FieldTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.FieldTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.FieldTableLayoutPanel1.Size = new System.Drawing.Size(677, 663);
            this.FieldTableLayoutPanel1.TabIndex = 0;
            // 
            // FieldButtonTableLayoutPanel
            // 
            this.FieldButtonTableLayoutPanel.ColumnCount = 3;
            this.FieldButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.FieldButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.FieldButtonTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.FieldButtonTableLayoutPanel.Controls.Add(this.DeleteProcessFieldButton, 2, 0);
            this.FieldButtonTableLayoutPanel.Controls.Add(this.ClearButton, 0, 0);
            this.FieldButtonTableLayoutPanel.Controls.Add(this.AddOrUpdateProcessFieldButton, 1, 0);
            this.FieldButtonTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldButtonTableLayoutPanel.Location = new System.Drawing.Point(3, 117);
            this.FieldButtonTableLayoutPanel.Name = "FieldButtonTableLayoutPanel";
            this.FieldButtonTableLayoutPanel.RowCount = 1;
            this.FieldButtonTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.FieldButtonTableLayoutPanel.Size = new System.Drawing.Size(671, 39);
            this.FieldButtonTableLayoutPanel.TabIndex = 0;
            // 
            // FieldEditTableLayoutPanel
            // 
            this.FieldEditTableLayoutPanel.ColumnCount = 5;
            this.FieldEditTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.FieldEditTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.32143F));
            this.FieldEditTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.67857F));
            this.FieldEditTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.FieldEditTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 112F));
            this.FieldEditTableLayoutPanel.Controls.Add(this.FieldAliasNameLabel, 2, 0);
            this.FieldEditTableLayoutPanel.Controls.Add(this.FieldTypeComboBox, 1, 3);
            this.FieldEditTableLayoutPanel.Controls.Add(this.IndexLabel, 0, 0);
            this.FieldEditTableLayoutPanel.Controls.Add(this.FieldAliasTextBox, 2, 1);
            this.FieldEditTableLayoutPanel.Controls.Add(this.FieldNameTextBox, 1, 1);
            this.FieldEditTableLayoutPanel.Controls.Add(this.InitialValueLabel, 2, 2);
            this.FieldEditTableLayoutPanel.Controls.Add(this.IndexNumericUpDown, 0, 1);
            this.FieldEditTableLayoutPanel.Controls.Add(this.DisplayCheckBox, 0, 3);
            this.FieldEditTableLayoutPanel.Controls.Add(this.DataTypeLabel, 1, 2);
            this.FieldEditTableLayoutPanel.Controls.Add(this.FiledNameLabel, 1, 0);
            this.FieldEditTableLayoutPanel.Controls.Add(this.HasInitialValueCheckBox, 3, 2);
            this.FieldEditTableLayoutPanel.Controls.Add(this.FieldOptionTestSqlButton, 4, 2);
            this.FieldEditTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FieldEditTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.FieldEditTableLayoutPanel.Name = "FieldEditTableLayoutPanel";
            this.FieldEditTableLayoutPanel.RowCount = 4;
            this.FieldEditTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.FieldEditTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.FieldEditTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.FieldEditTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.FieldEditTableLayoutPanel.Size = new System.Drawing.Size(671, 108);
            this.FieldEditTableLayoutPanel.TabIndex = 1;
            // 
            // HasInitialValueCheckBox
            // 
            this.HasInitialValueCheckBox.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.HasInitialValueCheckBox.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.HasInitialValueCheckBox.Location = new System.Drawing.Point(441, 59);
            this.HasInitialValueCheckBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.HasInitialValueCheckBox.Name = "HasInitialValueCheckBox";
            this.HasInitialValueCheckBox.Size = new System.Drawing.Size(114, 15);
            this.HasInitialValueCheckBox.TabIndex = 10;
            this.HasInitialValueCheckBox.Text = "Has Initial Value";
            this.HasInitialValueCheckBox.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.HasInitialValueCheckBox.UseVisualStyleBackColor = true;
            this.HasInitialValueCheckBox.CheckedChanged += new System.EventHandler(this.HasInitialValueCheckBox_CheckedChanged);
            // 
            // FieldOptionTestSqlButton
            // 
            this.FieldOptionTestSqlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FieldOptionTestSqlButton.Enabled = false;
            this.FieldOptionTestSqlButton.Location = new System.Drawing.Point(561, 52);
            this.FieldOptionTestSqlButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.FieldOptionTestSqlButton.Name = "FieldOptionTestSqlButton";
            this.FieldOptionTestSqlButton.Size = new System.Drawing.Size(107, 22);
            this.FieldOptionTestSqlButton.TabIndex = 11;
            this.FieldOptionTestSqlButton.Text = "Test SQL";
            this.FieldOptionTestSqlButton.UseVisualStyleBackColor = true;
            this.FieldOptionTestSqlButton.Visible = false;
            this.FieldOptionTestSqlButton.Click += new System.EventHandler(this.FieldOptionTestSqlButton_Click);
            // 
            // Help
            // 
            this.Help.ColumnCount = 5;
            this.Help.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Help.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Help.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.Help.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.Help.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.Help.Controls.Add(this.OkButton, 2, 0);
            this.Help.Controls.Add(this.CancelButton, 3, 0);
            this.Help.Controls.Add(this.ApplyButton, 4, 0);
            this.Help.Controls.Add(this.HelpLinkLabel, 0, 0);
            this.Help.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Help.Location = new System.Drawing.Point(3, 691);
            this.Help.Name = "Help";
            this.Help.RowCount = 1;
            this.Help.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Help.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Help.Size = new System.Drawing.Size(683, 34);
            this.Help.TabIndex = 1;
            // 
            // OkButton
            // 
            this.OkButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.OkButton.Location = new System.Drawing.Point(446, 3);
            this.OkButton.Name = "OkButton";
            this.OkButton.Size = new System.Drawing.Size(74, 28);
            this.OkButton.TabIndex = 0;
            this.OkButton.Text = "Ok";
            this.OkButton.UseVisualStyleBackColor = true;
            this.OkButton.Click += new System.EventHandler(this.OkButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CancelButton.Location = new System.Drawing.Point(526, 3);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(74, 28);
            this.CancelButton.TabIndex = 1;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // ApplyButton
            // 
            this.ApplyButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ApplyButton.Location = new System.Drawing.Point(606, 3);
            this.ApplyButton.Name = "ApplyButton";
            this.ApplyButton.Size = new System.Drawing.Size(74, 28);
            this.ApplyButton.TabIndex = 2;
            this.ApplyButton.Text = "Apply";
            this.ApplyButton.UseVisualStyleBackColor = true;
            this.ApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // HelpLinkLabel
            // 
            this.HelpLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HelpLinkLabel.AutoSize = true;
            this.HelpLinkLabel.Location = new System.Drawing.Point(3, 0);
            this.HelpLinkLabel.Name = "HelpLinkLabel";
            this.HelpLinkLabel.Size = new System.Drawing.Size(44, 34);
            this.HelpLinkLabel.TabIndex = 3;
            this.HelpLinkLabel.TabStop = true;
            this.HelpLinkLabel.Text = "Help";
            // 
            // FieldInitialDateTimePicker
            // 
            this.FieldInitialDateTimePicker.Dock = this.FieldInitialTextBox.Dock;
            this.FieldInitialDateTimePicker.Location = this.FieldInitialTextBox.Location;
            this.FieldInitialDateTimePicker.Name = "FieldInitialDateTimePicker";
            this.FieldInitialDateTimePicker.Size = this.FieldInitialTextBox.Size;
            this.FieldInitialDateTimePicker.TabIndex = 9;
            this.FieldInitialDateTimePicker.ValueChanged += new System.EventHandler(this.FieldInitialDateTimePicker_ValueChanged);
            // 
            // FieldInitialValueNumericUpDown
            // 
            this.FieldInitialValueNumericUpDown.DecimalPlaces = 14;
            this.FieldInitialValueNumericUpDown.Dock = this.FieldInitialTextBox.Dock;
            this.FieldInitialValueNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            917504});
            this.FieldInitialValueNumericUpDown.Location = this.FieldInitialTextBox.Location;
            this.FieldInitialValueNumericUpDown.Maximum = new decimal(new int[] {
            268435455,
            1042612833,
            542101086,
            917504});
            this.FieldInitialValueNumericUpDown.Minimum = new decimal(new int[] {
            268435455,
            1042612833,
            542101086,
            -2146566144});
            this.FieldInitialValueNumericUpDown.Name = "FieldInitialValueNumericUpDown";
            this.FieldInitialValueNumericUpDown.Size = this.FieldInitialTextBox.Size;
            this.FieldInitialValueNumericUpDown.TabIndex = 9;
            this.FieldInitialValueNumericUpDown.ThousandsSeparator = true;
            this.FieldInitialValueNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.FieldInitialValueNumericUpDown.ValueChanged += new System.EventHandler(this.FieldInitialValueNumericUpDown_ValueChanged);
            // 
            // FormFields
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(689, 728);
            this.Controls.Add(this.MainTableLayoutPanel);
            this.Controls.Add(this.FieldInitialDateTimePicker);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "FormFields";
            ((System.ComponentModel.ISupportInitialize)(this.FieldsDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IndexNumericUpDown)).EndInit();
            this.MainTableLayoutPanel.ResumeLayout(false);
            this.FiueldsGroupBox1.ResumeLayout(false);
            this.FieldTableLayoutPanel1.ResumeLayout(false);
            this.FieldButtonTableLayoutPanel.ResumeLayout(false);
            this.FieldEditTableLayoutPanel.ResumeLayout(false);
            this.FieldEditTableLayoutPanel.PerformLayout();
            this.Help.ResumeLayout(false);
            this.Help.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FieldInitialValueNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
