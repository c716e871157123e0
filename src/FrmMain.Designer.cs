namespace PD2015
{
    partial class FrmMain
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.axDrawingControl1 = new AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl();
            this.btnGrid = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnValidate = new System.Windows.Forms.Button();
            treeView1 = new System.Windows.Forms.TreeView();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelMap = new System.Windows.Forms.Panel();
            this.btnZoomPlus = new System.Windows.Forms.Button();
            this.btnZoomMinus = new System.Windows.Forms.Button();
            this.btnBuild = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.axDrawingControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // axDrawingControl1
            // 
            this.axDrawingControl1.Enabled = true;
            this.axDrawingControl1.Location = new System.Drawing.Point(324, 63);
            this.axDrawingControl1.Name = "axDrawingControl1";
            this.axDrawingControl1.Size = new System.Drawing.Size(568, 419);
            this.axDrawingControl1.TabIndex = 1;
            // 
            // btnGrid
            // 
            this.btnGrid.Location = new System.Drawing.Point(503, 22);
            this.btnGrid.Name = "btnGrid";
            this.btnGrid.Size = new System.Drawing.Size(75, 23);
            this.btnGrid.TabIndex = 3;
            this.btnGrid.Text = "Grid";
            this.btnGrid.UseVisualStyleBackColor = true;
            this.btnGrid.Click += new System.EventHandler(this.btnGrid_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 20);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 8;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnValidate
            // 
            this.btnValidate.Location = new System.Drawing.Point(32, 20);
            this.btnValidate.Name = "btnValidate";
            this.btnValidate.Size = new System.Drawing.Size(75, 23);
            this.btnValidate.TabIndex = 9;
            this.btnValidate.Text = "Validate";
            this.btnValidate.UseVisualStyleBackColor = true;
            this.btnValidate.Click += new System.EventHandler(this.btnValidate_Click);
            // 
            // treeView1
            // 
            treeView1.HideSelection = false;
            treeView1.Location = new System.Drawing.Point(27, 63);
            treeView1.Name = "treeView1";
            treeView1.Size = new System.Drawing.Size(275, 419);
            treeView1.TabIndex = 10;
            treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(324, 22);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelMap
            // 
            this.panelMap.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panelMap.Location = new System.Drawing.Point(324, 63);
            this.panelMap.Name = "panelMap";
            this.panelMap.Size = new System.Drawing.Size(568, 419);
            this.panelMap.TabIndex = 12;
            // 
            // btnZoomPlus
            // 
            this.btnZoomPlus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZoomPlus.Location = new System.Drawing.Point(597, 22);
            this.btnZoomPlus.Name = "btnZoomPlus";
            this.btnZoomPlus.Size = new System.Drawing.Size(26, 23);
            this.btnZoomPlus.TabIndex = 13;
            this.btnZoomPlus.Text = "+";
            this.btnZoomPlus.UseVisualStyleBackColor = true;
            this.btnZoomPlus.Click += new System.EventHandler(this.btnZoomPlus_Click);
            // 
            // btnZoomMinus
            // 
            this.btnZoomMinus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnZoomMinus.Location = new System.Drawing.Point(629, 22);
            this.btnZoomMinus.Name = "btnZoomMinus";
            this.btnZoomMinus.Size = new System.Drawing.Size(26, 23);
            this.btnZoomMinus.TabIndex = 14;
            this.btnZoomMinus.Text = "-";
            this.btnZoomMinus.UseVisualStyleBackColor = true;
            this.btnZoomMinus.Click += new System.EventHandler(this.btnZoomMinus_Click);
            // 
            // btnBuild
            // 
            this.btnBuild.Location = new System.Drawing.Point(227, 21);
            this.btnBuild.Name = "btnBuild";
            this.btnBuild.Size = new System.Drawing.Size(75, 23);
            this.btnBuild.TabIndex = 15;
            this.btnBuild.Text = "Build";
            this.btnBuild.UseVisualStyleBackColor = true;
            this.btnBuild.Click += new System.EventHandler(this.btnBuild_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(917, 502);
            this.Controls.Add(this.btnBuild);
            this.Controls.Add(this.btnZoomMinus);
            this.Controls.Add(this.btnZoomPlus);
            this.Controls.Add(this.panelMap);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(treeView1);
            this.Controls.Add(this.btnValidate);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnGrid);
            this.Controls.Add(this.axDrawingControl1);
            this.Name = "FrmMain";
            this.Text = "Process Director Designer";
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.axDrawingControl1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        private AxMicrosoft.Office.Interop.VisOcx.AxDrawingControl axDrawingControl1;
        private System.Windows.Forms.Button btnGrid;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnValidate;
        public static System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Panel panelMap;
        private System.Windows.Forms.Button btnZoomPlus;
        private System.Windows.Forms.Button btnZoomMinus;
        private System.Windows.Forms.Button btnBuild;
    }
}
