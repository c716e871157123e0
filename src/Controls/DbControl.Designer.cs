namespace PD2015.Controls
{
    partial class DbControl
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
            this.DbTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.DbServerLabel = new System.Windows.Forms.Label();
            this.DbServerTextBox = new System.Windows.Forms.TextBox();
            this.DbUserLabel = new System.Windows.Forms.Label();
            this.DbUserTextBox = new System.Windows.Forms.TextBox();
            this.DbPasswordLabel = new System.Windows.Forms.Label();
            this.DbPasswordTextBox = new System.Windows.Forms.TextBox();
            this.DbDatabaseLabel = new System.Windows.Forms.Label();
            this.DbDatabaseTextBox = new System.Windows.Forms.TextBox();
            this.DbSqlCommandLabel = new System.Windows.Forms.Label();
            this.DbSqlCommandTextBox = new System.Windows.Forms.TextBox();
            this.DbTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DbTableLayoutPanel
            // 
            this.DbTableLayoutPanel.ColumnCount = 2;
            this.DbTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            this.DbTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.DbTableLayoutPanel.Controls.Add(this.DbServerLabel, 0, 0);
            this.DbTableLayoutPanel.Controls.Add(this.DbServerTextBox, 1, 0);
            this.DbTableLayoutPanel.Controls.Add(this.DbUserLabel, 0, 1);
            this.DbTableLayoutPanel.Controls.Add(this.DbUserTextBox, 1, 1);
            this.DbTableLayoutPanel.Controls.Add(this.DbPasswordLabel, 0, 2);
            this.DbTableLayoutPanel.Controls.Add(this.DbPasswordTextBox, 1, 2);
            this.DbTableLayoutPanel.Controls.Add(this.DbDatabaseLabel, 0, 3);
            this.DbTableLayoutPanel.Controls.Add(this.DbDatabaseTextBox, 1, 3);
            this.DbTableLayoutPanel.Controls.Add(this.DbSqlCommandLabel, 0, 4);
            this.DbTableLayoutPanel.Controls.Add(this.DbSqlCommandTextBox, 1, 4);
            this.DbTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DbTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.DbTableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.DbTableLayoutPanel.Name = "DbTableLayoutPanel";
            this.DbTableLayoutPanel.RowCount = 5;
            this.DbTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.DbTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.DbTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.DbTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.DbTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.DbTableLayoutPanel.Size = new System.Drawing.Size(632, 548);
            this.DbTableLayoutPanel.TabIndex = 0;
            // 
            // DbServerLabel
            // 
            this.DbServerLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DbServerLabel.AutoSize = true;
            this.DbServerLabel.Location = new System.Drawing.Point(94, 7);
            this.DbServerLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DbServerLabel.Name = "DbServerLabel";
            this.DbServerLabel.Size = new System.Drawing.Size(58, 20);
            this.DbServerLabel.TabIndex = 0;
            this.DbServerLabel.Text = "Server";
            // 
            // DbServerTextBox
            // 
            this.DbServerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DbServerTextBox.Location = new System.Drawing.Point(156, 4);
            this.DbServerTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.DbServerTextBox.Name = "DbServerTextBox";
            this.DbServerTextBox.Size = new System.Drawing.Size(474, 26);
            this.DbServerTextBox.TabIndex = 1;
            this.DbServerTextBox.TextChanged += new System.EventHandler(this.DbServerTextBox_TextChanged);
            // 
            // DbUserLabel
            // 
            this.DbUserLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DbUserLabel.AutoSize = true;
            this.DbUserLabel.Location = new System.Drawing.Point(112, 42);
            this.DbUserLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DbUserLabel.Name = "DbUserLabel";
            this.DbUserLabel.Size = new System.Drawing.Size(40, 20);
            this.DbUserLabel.TabIndex = 2;
            this.DbUserLabel.Text = "User";
            // 
            // DbUserTextBox
            // 
            this.DbUserTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DbUserTextBox.Location = new System.Drawing.Point(156, 39);
            this.DbUserTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.DbUserTextBox.Name = "DbUserTextBox";
            this.DbUserTextBox.Size = new System.Drawing.Size(474, 26);
            this.DbUserTextBox.TabIndex = 3;
            this.DbUserTextBox.TextChanged += new System.EventHandler(this.DbUserTextBox_TextChanged);
            // 
            // DbPasswordLabel
            // 
            this.DbPasswordLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DbPasswordLabel.AutoSize = true;
            this.DbPasswordLabel.Location = new System.Drawing.Point(76, 77);
            this.DbPasswordLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DbPasswordLabel.Name = "DbPasswordLabel";
            this.DbPasswordLabel.Size = new System.Drawing.Size(76, 20);
            this.DbPasswordLabel.TabIndex = 4;
            this.DbPasswordLabel.Text = "Password";
            // 
            // DbPasswordTextBox
            // 
            this.DbPasswordTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DbPasswordTextBox.Location = new System.Drawing.Point(156, 74);
            this.DbPasswordTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.DbPasswordTextBox.Name = "DbPasswordTextBox";
            this.DbPasswordTextBox.Size = new System.Drawing.Size(474, 26);
            this.DbPasswordTextBox.TabIndex = 5;
            this.DbPasswordTextBox.UseSystemPasswordChar = true;
            this.DbPasswordTextBox.TextChanged += new System.EventHandler(this.DbPasswordTextBox_TextChanged);
            // 
            // DbDatabaseLabel
            // 
            this.DbDatabaseLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.DbDatabaseLabel.AutoSize = true;
            this.DbDatabaseLabel.Location = new System.Drawing.Point(76, 112);
            this.DbDatabaseLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DbDatabaseLabel.Name = "DbDatabaseLabel";
            this.DbDatabaseLabel.Size = new System.Drawing.Size(76, 20);
            this.DbDatabaseLabel.TabIndex = 6;
            this.DbDatabaseLabel.Text = "Database";
            // 
            // DbDatabaseTextBox
            // 
            this.DbDatabaseTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.DbDatabaseTextBox.Location = new System.Drawing.Point(156, 109);
            this.DbDatabaseTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.DbDatabaseTextBox.Name = "DbDatabaseTextBox";
            this.DbDatabaseTextBox.Size = new System.Drawing.Size(474, 26);
            this.DbDatabaseTextBox.TabIndex = 7;
            this.DbDatabaseTextBox.TextChanged += new System.EventHandler(this.DbDatabaseTextBox_TextChanged);
            // 
            // DbSqlCommandLabel
            // 
            this.DbSqlCommandLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DbSqlCommandLabel.AutoSize = true;
            this.DbSqlCommandLabel.Location = new System.Drawing.Point(49, 145);
            this.DbSqlCommandLabel.Margin = new System.Windows.Forms.Padding(2, 5, 2, 0);
            this.DbSqlCommandLabel.Name = "DbSqlCommandLabel";
            this.DbSqlCommandLabel.Size = new System.Drawing.Size(103, 20);
            this.DbSqlCommandLabel.TabIndex = 8;
            this.DbSqlCommandLabel.Text = "SQL Command";
            // 
            // DbSqlCommandTextBox
            // 
            this.DbSqlCommandTextBox.AcceptsReturn = true;
            this.DbSqlCommandTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DbSqlCommandTextBox.Location = new System.Drawing.Point(156, 142);
            this.DbSqlCommandTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.DbSqlCommandTextBox.Multiline = true;
            this.DbSqlCommandTextBox.Name = "DbSqlCommandTextBox";
            this.DbSqlCommandTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DbSqlCommandTextBox.Size = new System.Drawing.Size(474, 404);
            this.DbSqlCommandTextBox.TabIndex = 9;
            this.DbSqlCommandTextBox.TextChanged += new System.EventHandler(this.DbSqlCommandTextBox_TextChanged);
            // 
            // DbControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.DbTableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "DbControl";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(638, 554);
            this.DbTableLayoutPanel.ResumeLayout(false);
            this.DbTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel DbTableLayoutPanel;
        private System.Windows.Forms.Label DbServerLabel;
        private System.Windows.Forms.TextBox DbServerTextBox;
        private System.Windows.Forms.Label DbUserLabel;
        private System.Windows.Forms.TextBox DbUserTextBox;
        private System.Windows.Forms.Label DbPasswordLabel;
        private System.Windows.Forms.TextBox DbPasswordTextBox;
        private System.Windows.Forms.Label DbDatabaseLabel;
        private System.Windows.Forms.TextBox DbDatabaseTextBox;
        private System.Windows.Forms.Label DbSqlCommandLabel;
        private System.Windows.Forms.TextBox DbSqlCommandTextBox;
    }
}
