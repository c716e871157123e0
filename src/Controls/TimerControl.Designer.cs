namespace PD2015.Controls
{
    partial class TimerControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.timeTtableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.NumPendTimeValue = new System.Windows.Forms.NumericUpDown();
            this.cbPendTimeUnit = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timeTtableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumPendTimeValue)).BeginInit();
            this.SuspendLayout();
            // 
            // timeTtableLayoutPanel
            // 
            this.timeTtableLayoutPanel.ColumnCount = 4;
            this.timeTtableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.timeTtableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.timeTtableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.timeTtableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.timeTtableLayoutPanel.Controls.Add(this.NumPendTimeValue, 1, 2);
            this.timeTtableLayoutPanel.Controls.Add(this.cbPendTimeUnit, 2, 2);
            this.timeTtableLayoutPanel.Controls.Add(this.label1, 1, 1);
            this.timeTtableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timeTtableLayoutPanel.Location = new System.Drawing.Point(10, 9);
            this.timeTtableLayoutPanel.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.timeTtableLayoutPanel.Name = "timeTtableLayoutPanel";
            this.timeTtableLayoutPanel.RowCount = 4;
            this.timeTtableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.timeTtableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.timeTtableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.timeTtableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.timeTtableLayoutPanel.Size = new System.Drawing.Size(998, 237);
            this.timeTtableLayoutPanel.TabIndex = 1;
            // 
            // NumPendTimeValue
            // 
            this.NumPendTimeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.NumPendTimeValue.Location = new System.Drawing.Point(79, 68);
            this.NumPendTimeValue.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.NumPendTimeValue.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.NumPendTimeValue.Name = "NumPendTimeValue";
            this.NumPendTimeValue.Size = new System.Drawing.Size(142, 26);
            this.NumPendTimeValue.TabIndex = 0;
            this.NumPendTimeValue.ValueChanged += new System.EventHandler(this.NumPendTimeValue_ValueChanged);
            // 
            // cbPendTimeUnit
            // 
            this.cbPendTimeUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbPendTimeUnit.FormattingEnabled = true;
            this.cbPendTimeUnit.Location = new System.Drawing.Point(229, 68);
            this.cbPendTimeUnit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.cbPendTimeUnit.Name = "cbPendTimeUnit";
            this.cbPendTimeUnit.Size = new System.Drawing.Size(142, 28);
            this.cbPendTimeUnit.TabIndex = 1;
            this.cbPendTimeUnit.SelectedIndexChanged += new System.EventHandler(this.cbPendTimeUnit_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.timeTtableLayoutPanel.SetColumnSpan(this.label1, 2);
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Location = new System.Drawing.Point(79, 43);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(292, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Set Timer to expire in...";
            // 
            // TimerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.timeTtableLayoutPanel);
            this.Margin = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.Name = "TimerControl";
            this.Padding = new System.Windows.Forms.Padding(10, 9, 10, 9);
            this.Size = new System.Drawing.Size(1018, 255);
            this.timeTtableLayoutPanel.ResumeLayout(false);
            this.timeTtableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumPendTimeValue)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel timeTtableLayoutPanel;
        private System.Windows.Forms.NumericUpDown NumPendTimeValue;
        private System.Windows.Forms.ComboBox cbPendTimeUnit;
        private System.Windows.Forms.Label label1;
    }
}
