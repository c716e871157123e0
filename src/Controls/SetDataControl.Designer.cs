namespace PD2015.Controls
{
    partial class SetDataControl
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.setDataControlLayout = new System.Windows.Forms.TableLayoutPanel();
            this.setdataGridView = new System.Windows.Forms.DataGridView();
            this.FromType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ToType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Variable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonTabeLayout = new System.Windows.Forms.TableLayoutPanel();
            this.btnSetDataAdd = new System.Windows.Forms.Button();
            this.btnSetDataDelete = new System.Windows.Forms.Button();
            this.CopyToGroupBox = new System.Windows.Forms.GroupBox();
            this.copyToLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cboxNameTo = new System.Windows.Forms.ComboBox();
            this.cboxDataTypeTo = new System.Windows.Forms.ComboBox();
            this.CopyToDataTypeLabel = new System.Windows.Forms.Label();
            this.CopyToNameLabel = new System.Windows.Forms.Label();
            this.CopyFromGroupBox = new System.Windows.Forms.GroupBox();
            this.copyFromLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.cboxNameFrom = new System.Windows.Forms.ComboBox();
            this.cboxDataTypeFrom = new System.Windows.Forms.ComboBox();
            this.CopyFromDataTypeLabel = new System.Windows.Forms.Label();
            this.CopyFromNameLabel = new System.Windows.Forms.Label();
            this.setDataControlLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.setdataGridView)).BeginInit();
            this.buttonTabeLayout.SuspendLayout();
            this.CopyToGroupBox.SuspendLayout();
            this.copyToLayoutPanel.SuspendLayout();
            this.CopyFromGroupBox.SuspendLayout();
            this.copyFromLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // setDataControlLayout
            // 
            this.setDataControlLayout.ColumnCount = 2;
            this.setDataControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.setDataControlLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.setDataControlLayout.Controls.Add(this.setdataGridView, 0, 2);
            this.setDataControlLayout.Controls.Add(this.buttonTabeLayout, 0, 1);
            this.setDataControlLayout.Controls.Add(this.CopyToGroupBox, 1, 0);
            this.setDataControlLayout.Controls.Add(this.CopyFromGroupBox, 0, 0);
            this.setDataControlLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setDataControlLayout.Location = new System.Drawing.Point(0, 0);
            this.setDataControlLayout.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.setDataControlLayout.Name = "setDataControlLayout";
            this.setDataControlLayout.RowCount = 3;
            this.setDataControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 290F));
            this.setDataControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.setDataControlLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.setDataControlLayout.Size = new System.Drawing.Size(1636, 1934);
            this.setDataControlLayout.TabIndex = 0;
            // 
            // setdataGridView
            // 
            this.setdataGridView.AllowUserToAddRows = false;
            this.setdataGridView.AllowUserToDeleteRows = false;
            this.setdataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.setdataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.setdataGridView.ColumnHeadersHeight = 34;
            this.setdataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FromType,
            this.Value,
            this.ToType,
            this.Variable});
            this.setDataControlLayout.SetColumnSpan(this.setdataGridView, 2);
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.setdataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.setdataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setdataGridView.Location = new System.Drawing.Point(6, 369);
            this.setdataGridView.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.setdataGridView.MultiSelect = false;
            this.setdataGridView.Name = "setdataGridView";
            this.setdataGridView.ReadOnly = true;
            this.setdataGridView.RowHeadersWidth = 102;
            this.setdataGridView.Size = new System.Drawing.Size(1624, 1558);
            this.setdataGridView.TabIndex = 7;
            this.setdataGridView.SelectionChanged += new System.EventHandler(this.SetdataGridView_SelectionChanged);
            // 
            // FromType
            // 
            this.FromType.HeaderText = "From Type";
            this.FromType.MinimumWidth = 8;
            this.FromType.Name = "FromType";
            this.FromType.ReadOnly = true;
            // 
            // Value
            // 
            this.Value.HeaderText = "Value";
            this.Value.MinimumWidth = 8;
            this.Value.Name = "Value";
            this.Value.ReadOnly = true;
            // 
            // ToType
            // 
            this.ToType.HeaderText = "To Type";
            this.ToType.MinimumWidth = 8;
            this.ToType.Name = "ToType";
            this.ToType.ReadOnly = true;
            // 
            // Variable
            // 
            this.Variable.HeaderText = "Variable";
            this.Variable.MinimumWidth = 8;
            this.Variable.Name = "Variable";
            this.Variable.ReadOnly = true;
            // 
            // buttonTabeLayout
            // 
            this.buttonTabeLayout.ColumnCount = 5;
            this.setDataControlLayout.SetColumnSpan(this.buttonTabeLayout, 2);
            this.buttonTabeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.buttonTabeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTabeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTabeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.buttonTabeLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 156F));
            this.buttonTabeLayout.Controls.Add(this.btnSetDataAdd, 1, 0);
            this.buttonTabeLayout.Controls.Add(this.btnSetDataDelete, 3, 0);
            this.buttonTabeLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonTabeLayout.Location = new System.Drawing.Point(5, 294);
            this.buttonTabeLayout.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.buttonTabeLayout.Name = "buttonTabeLayout";
            this.buttonTabeLayout.RowCount = 1;
            this.buttonTabeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.buttonTabeLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.buttonTabeLayout.Size = new System.Drawing.Size(1626, 64);
            this.buttonTabeLayout.TabIndex = 8;
            // 
            // btnSetDataAdd
            // 
            this.btnSetDataAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSetDataAdd.Location = new System.Drawing.Point(162, 7);
            this.btnSetDataAdd.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.btnSetDataAdd.Name = "btnSetDataAdd";
            this.btnSetDataAdd.Size = new System.Drawing.Size(426, 50);
            this.btnSetDataAdd.TabIndex = 7;
            this.btnSetDataAdd.Text = "Add";
            this.btnSetDataAdd.UseVisualStyleBackColor = true;
            this.btnSetDataAdd.Click += new System.EventHandler(this.btnSetDataAdd_Click);
            // 
            // btnSetDataDelete
            // 
            this.btnSetDataDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetDataDelete.Location = new System.Drawing.Point(1038, 7);
            this.btnSetDataDelete.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.btnSetDataDelete.Name = "btnSetDataDelete";
            this.btnSetDataDelete.Size = new System.Drawing.Size(426, 50);
            this.btnSetDataDelete.TabIndex = 11;
            this.btnSetDataDelete.Text = "Delete";
            this.btnSetDataDelete.UseVisualStyleBackColor = true;
            this.btnSetDataDelete.Click += new System.EventHandler(this.BtnSetDataDelete_Click);
            // 
            // CopyToGroupBox
            // 
            this.CopyToGroupBox.Controls.Add(this.copyToLayoutPanel);
            this.CopyToGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CopyToGroupBox.Location = new System.Drawing.Point(823, 4);
            this.CopyToGroupBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.CopyToGroupBox.Name = "CopyToGroupBox";
            this.CopyToGroupBox.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.CopyToGroupBox.Size = new System.Drawing.Size(808, 282);
            this.CopyToGroupBox.TabIndex = 10;
            this.CopyToGroupBox.TabStop = false;
            this.CopyToGroupBox.Text = "Copy To";
            // 
            // copyToLayoutPanel
            // 
            this.copyToLayoutPanel.ColumnCount = 1;
            this.copyToLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.copyToLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.copyToLayoutPanel.Controls.Add(this.cboxNameTo, 0, 3);
            this.copyToLayoutPanel.Controls.Add(this.cboxDataTypeTo, 0, 1);
            this.copyToLayoutPanel.Controls.Add(this.CopyToDataTypeLabel, 0, 0);
            this.copyToLayoutPanel.Controls.Add(this.CopyToNameLabel, 0, 2);
            this.copyToLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.copyToLayoutPanel.Location = new System.Drawing.Point(5, 32);
            this.copyToLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.copyToLayoutPanel.Name = "copyToLayoutPanel";
            this.copyToLayoutPanel.RowCount = 4;
            this.copyToLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.copyToLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.copyToLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.copyToLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.copyToLayoutPanel.Size = new System.Drawing.Size(798, 246);
            this.copyToLayoutPanel.TabIndex = 0;
            // 
            // cboxNameTo
            // 
            this.cboxNameTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboxNameTo.FormattingEnabled = true;
            this.cboxNameTo.Items.AddRange(new object[] {
            "A",
            "B"});
            this.cboxNameTo.Location = new System.Drawing.Point(6, 190);
            this.cboxNameTo.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.cboxNameTo.Name = "cboxNameTo";
            this.cboxNameTo.Size = new System.Drawing.Size(786, 37);
            this.cboxNameTo.TabIndex = 4;
            this.cboxNameTo.SelectedIndexChanged += new System.EventHandler(this.cboxNameTo_SelectedIndexChanged);
            // 
            // cboxDataTypeTo
            // 
            this.cboxDataTypeTo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboxDataTypeTo.FormattingEnabled = true;
            this.cboxDataTypeTo.Items.AddRange(new object[] {
            "Work Item Field",
            "Work Item Attribute"});
            this.cboxDataTypeTo.Location = new System.Drawing.Point(6, 68);
            this.cboxDataTypeTo.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.cboxDataTypeTo.Name = "cboxDataTypeTo";
            this.cboxDataTypeTo.Size = new System.Drawing.Size(786, 37);
            this.cboxDataTypeTo.TabIndex = 2;
            this.cboxDataTypeTo.SelectedIndexChanged += new System.EventHandler(this.cboxDataTypeTo_SelectedIndexChanged);
            // 
            // CopyToDataTypeLabel
            // 
            this.CopyToDataTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CopyToDataTypeLabel.AutoSize = true;
            this.CopyToDataTypeLabel.Location = new System.Drawing.Point(5, 32);
            this.CopyToDataTypeLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.CopyToDataTypeLabel.Name = "CopyToDataTypeLabel";
            this.CopyToDataTypeLabel.Size = new System.Drawing.Size(123, 29);
            this.CopyToDataTypeLabel.TabIndex = 0;
            this.CopyToDataTypeLabel.Text = "Data Type";
            // 
            // CopyToNameLabel
            // 
            this.CopyToNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CopyToNameLabel.AutoSize = true;
            this.CopyToNameLabel.Location = new System.Drawing.Point(5, 154);
            this.CopyToNameLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.CopyToNameLabel.Name = "CopyToNameLabel";
            this.CopyToNameLabel.Size = new System.Drawing.Size(78, 29);
            this.CopyToNameLabel.TabIndex = 1;
            this.CopyToNameLabel.Text = "Name";
            // 
            // CopyFromGroupBox
            // 
            this.CopyFromGroupBox.Controls.Add(this.copyFromLayoutPanel);
            this.CopyFromGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CopyFromGroupBox.Location = new System.Drawing.Point(5, 4);
            this.CopyFromGroupBox.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.CopyFromGroupBox.Name = "CopyFromGroupBox";
            this.CopyFromGroupBox.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.CopyFromGroupBox.Size = new System.Drawing.Size(808, 282);
            this.CopyFromGroupBox.TabIndex = 9;
            this.CopyFromGroupBox.TabStop = false;
            this.CopyFromGroupBox.Text = "Copy Value From";
            // 
            // copyFromLayoutPanel
            // 
            this.copyFromLayoutPanel.ColumnCount = 1;
            this.copyFromLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.copyFromLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.copyFromLayoutPanel.Controls.Add(this.cboxNameFrom, 0, 3);
            this.copyFromLayoutPanel.Controls.Add(this.cboxDataTypeFrom, 0, 1);
            this.copyFromLayoutPanel.Controls.Add(this.CopyFromDataTypeLabel, 0, 0);
            this.copyFromLayoutPanel.Controls.Add(this.CopyFromNameLabel, 0, 2);
            this.copyFromLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.copyFromLayoutPanel.Location = new System.Drawing.Point(5, 32);
            this.copyFromLayoutPanel.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.copyFromLayoutPanel.Name = "copyFromLayoutPanel";
            this.copyFromLayoutPanel.RowCount = 4;
            this.copyFromLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.copyFromLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.copyFromLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.copyFromLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.copyFromLayoutPanel.Size = new System.Drawing.Size(798, 246);
            this.copyFromLayoutPanel.TabIndex = 0;
            // 
            // cboxNameFrom
            // 
            this.cboxNameFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboxNameFrom.FormattingEnabled = true;
            this.cboxNameFrom.Items.AddRange(new object[] {
            "A",
            "B"});
            this.cboxNameFrom.Location = new System.Drawing.Point(6, 190);
            this.cboxNameFrom.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.cboxNameFrom.Name = "cboxNameFrom";
            this.cboxNameFrom.Size = new System.Drawing.Size(786, 37);
            this.cboxNameFrom.TabIndex = 3;
            this.cboxNameFrom.SelectedIndexChanged += new System.EventHandler(this.cboxNameFrom_SelectedIndexChanged);
            // 
            // cboxDataTypeFrom
            // 
            this.cboxDataTypeFrom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cboxDataTypeFrom.FormattingEnabled = true;
            this.cboxDataTypeFrom.Items.AddRange(new object[] {
            "Work Item Field",
            "Work Item Attribute",
            "Text"});
            this.cboxDataTypeFrom.Location = new System.Drawing.Point(6, 68);
            this.cboxDataTypeFrom.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.cboxDataTypeFrom.Name = "cboxDataTypeFrom";
            this.cboxDataTypeFrom.Size = new System.Drawing.Size(786, 37);
            this.cboxDataTypeFrom.TabIndex = 2;
            this.cboxDataTypeFrom.SelectedIndexChanged += new System.EventHandler(this.cboxDataTypeFrom_SelectedIndexChanged);
            // 
            // CopyFromDataTypeLabel
            // 
            this.CopyFromDataTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CopyFromDataTypeLabel.AutoSize = true;
            this.CopyFromDataTypeLabel.Location = new System.Drawing.Point(5, 32);
            this.CopyFromDataTypeLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.CopyFromDataTypeLabel.Name = "CopyFromDataTypeLabel";
            this.CopyFromDataTypeLabel.Size = new System.Drawing.Size(123, 29);
            this.CopyFromDataTypeLabel.TabIndex = 0;
            this.CopyFromDataTypeLabel.Text = "Data Type";
            // 
            // CopyFromNameLabel
            // 
            this.CopyFromNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CopyFromNameLabel.AutoSize = true;
            this.CopyFromNameLabel.Location = new System.Drawing.Point(5, 154);
            this.CopyFromNameLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.CopyFromNameLabel.Name = "CopyFromNameLabel";
            this.CopyFromNameLabel.Size = new System.Drawing.Size(78, 29);
            this.CopyFromNameLabel.TabIndex = 1;
            this.CopyFromNameLabel.Text = "Name";
            // 
            // SetDataControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(14F, 29F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.setDataControlLayout);
            this.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Name = "SetDataControl";
            this.Size = new System.Drawing.Size(1636, 1934);
            this.setDataControlLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.setdataGridView)).EndInit();
            this.buttonTabeLayout.ResumeLayout(false);
            this.CopyToGroupBox.ResumeLayout(false);
            this.copyToLayoutPanel.ResumeLayout(false);
            this.copyToLayoutPanel.PerformLayout();
            this.CopyFromGroupBox.ResumeLayout(false);
            this.copyFromLayoutPanel.ResumeLayout(false);
            this.copyFromLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel setDataControlLayout;
        private System.Windows.Forms.DataGridView setdataGridView;
        private System.Windows.Forms.TableLayoutPanel buttonTabeLayout;
        private System.Windows.Forms.Button btnSetDataAdd;
        private System.Windows.Forms.Button btnSetDataDelete;
        private System.Windows.Forms.GroupBox CopyFromGroupBox;
        private System.Windows.Forms.GroupBox CopyToGroupBox;
        private System.Windows.Forms.TableLayoutPanel copyFromLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel copyToLayoutPanel;
        private System.Windows.Forms.Label CopyFromDataTypeLabel;
        private System.Windows.Forms.Label CopyFromNameLabel;
        private System.Windows.Forms.Label CopyToDataTypeLabel;
        private System.Windows.Forms.Label CopyToNameLabel;
        private System.Windows.Forms.ComboBox cboxDataTypeTo;
        private System.Windows.Forms.ComboBox cboxNameTo;
        private System.Windows.Forms.ComboBox cboxDataTypeFrom;
        private System.Windows.Forms.ComboBox cboxNameFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn FromType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Value;
        private System.Windows.Forms.DataGridViewTextBoxColumn ToType;
        private System.Windows.Forms.DataGridViewTextBoxColumn Variable;
        private System.Windows.Forms.TextBox tbFromText;
    }
}
