/*
 * Shows a borderless list of choices whose contents depend on the static decisionType, which the
 * caller sets before the form loads. For "Decision", the choices are the button labels of the
 * queue or inbox shape that feeds the decision shape the static connector is glued to. Labels
 * already used by its other outgoing connectors are left out. Picking an item closes the form: for
 * Decision, Rule and Timer the text is written onto the connector shape, and for other types it
 * goes into the static decisionChoice for the caller to read.
 */
using Microsoft.Office.Interop.Visio;
using PD2015.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PD2015
{
    public class FrmDecisionChoice : Form
    {
        /// <summary>
        /// These fields are static, so their values are shared by every instance and stay in place
        /// after the form closes.
        /// </summary>
        public static Shape shape = null;
        public static Page visioPage = null;
        public static string decisionType = "";
        public static string decisionChoice = "";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListBox listBoxDecisionChoice;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Panel panel1;

        public FrmDecisionChoice()
        {
            InitializeComponent();
        }

        private void FrmDecisionChoice_Load(object sender, EventArgs e)
        {
            try
            {
                this.Load -= FrmDecisionChoice_Load;
                this.Load += FrmDecisionChoice_Load;

                if (decisionType == "Decision")
                {
                    // A Decision list opens centred in the primary screen's working area; every
                    // other type opens 40 pixels right of the mouse pointer, centred vertically.
                    this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width / 2 - this.Width / 2, Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2);

                    Shapes ss = visioPage.Shapes;

                    // Interop collections start at one, so index 1 is the connector's first
                    // connection, and its ToSheet is the decision shape.
                    Shape decisionShape = shape.Connects[1].ToSheet;
                    int[] shapeIDs = (int[])decisionShape.ConnectedShapes(VisConnectedShapesFlags.visConnectedShapesIncomingNodes, "");
                    // Only the first incoming node is read; its Data1 holds the serialized model
                    // whose Buttons become the choices.
                    Shape queueInboxObject = ss.get_ItemFromID(shapeIDs[0]);

                    string queueInboxName = queueInboxObject.Name;
                    List<string> buttons = new List<string>();

                    // The deserializer is chosen by the name prefix "Queue" or "User"; any other
                    // name leaves buttons empty, so no choices are offered.
                    if (queueInboxName.StartsWith("Queue"))
                    {
                        buttons = XmlHelper.TryGetQueueModelFromSerializedString(queueInboxObject.Data1).Buttons;
                    }
                    if (queueInboxName.StartsWith("User"))
                    {
                        buttons = XmlHelper.TryGetInboxModelFromSerializedString(queueInboxObject.Data1).Buttons;
                    }

                    listBoxDecisionChoice.Items.Clear();
                    foreach (var button in buttons)
                    {
                        listBoxDecisionChoice.Items.Add(button);
                    }

                    //Remove Decision output that are already there
                    int[] outgoingShapeIds = (int[])decisionShape.ConnectedShapes(VisConnectedShapesFlags.visConnectedShapesOutgoingNodes, "");
                    foreach (int outgoingShapeId in outgoingShapeIds)
                    {
                        Shape outgoingShape = ss.get_ItemFromID(outgoingShapeId);
                        // Takes the first one-dimensional connector glued from the decision shape
                        // to this node and drops its label from the list. The connector being
                        // labelled is exempt, so it can be given its own current label again.
                        int[] connectorIds = (int[])decisionShape.GluedShapes(VisGluedShapesFlags.visGluedShapesOutgoing1D, "", outgoingShape);
                        Shape gluedShape = ss.get_ItemFromID(connectorIds[0]);

                        if (gluedShape.Name != shape.Name)
                            listBoxDecisionChoice.Items.Remove(gluedShape.Text);
                    }
                }
                else
                    this.Location = new Point(Cursor.Position.X + 40, Screen.PrimaryScreen.WorkingArea.Height / 2 - this.Height / 2);

                // These checks run after the Decision branch, and each clears the list first; an
                // unrecognised type leaves the designer's empty list.
                if (decisionType == "Rule")
                {
                    listBoxDecisionChoice.Items.Clear();
                    listBoxDecisionChoice.Items.Add("True");
                    listBoxDecisionChoice.Items.Add("False");
                }
                if (decisionType == "Timer")
                {
                    listBoxDecisionChoice.Items.Clear();
                    listBoxDecisionChoice.Items.Add("Expired");
                }
                if (decisionType == "ProcessGroups")
                {
                    listBoxDecisionChoice.Items.Clear();
                    listBoxDecisionChoice.Items.Add("New Process Group");
                    listBoxDecisionChoice.Items.Add("Import Process Group");
                }
                if (decisionType == "ProcessGroup")
                {
                    listBoxDecisionChoice.Items.Clear();
                    listBoxDecisionChoice.Items.Add("New Process");
                    listBoxDecisionChoice.Items.Add("Rename Process Group");
                    listBoxDecisionChoice.Items.Add("Delete Process Group");
                    listBoxDecisionChoice.Items.Add("Export Process Group");
                    listBoxDecisionChoice.Items.Add("Import Process");
                }
                if (decisionType == "Process")
                {
                    listBoxDecisionChoice.Items.Clear();
                    listBoxDecisionChoice.Items.Add("Rename Process");
                    listBoxDecisionChoice.Items.Add("Delete Process");
                    listBoxDecisionChoice.Items.Add("Export Process");
                }
            }
            catch (Exception ex)
            {
                // A failure, such as a missing connection, is shown as a message, and the form
                // stays open with whatever items were added before it.
                MessageBox.Show(ex.Message);
            }
        }

        private void listBoxDecisionChoice_SelectedIndexChanged(object sender, EventArgs e)
        {
            // decisionChoice is written only here, so Cancel leaves it at its previous value.
            if (decisionType == "Decision" || decisionType == "Rule" || decisionType == "Timer")
                shape.Text = listBoxDecisionChoice.Text;
            else
                decisionChoice = listBoxDecisionChoice.Text;

            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBoxDecisionChoice = new System.Windows.Forms.ListBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listBoxDecisionChoice
            // 
            this.listBoxDecisionChoice.FormattingEnabled = true;
            this.listBoxDecisionChoice.Location = new System.Drawing.Point(11, 12);
            this.listBoxDecisionChoice.Name = "listBoxDecisionChoice";
            this.listBoxDecisionChoice.Size = new System.Drawing.Size(124, 95);
            this.listBoxDecisionChoice.TabIndex = 0;
            this.listBoxDecisionChoice.SelectedIndexChanged += new System.EventHandler(this.listBoxDecisionChoice_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(37, 113);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.listBoxDecisionChoice);
            this.panel1.Location = new System.Drawing.Point(2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 147);
            this.panel1.TabIndex = 2;
            // 
            // FrmDecisionChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(155, 152);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmDecisionChoice";
            this.ShowIcon = false;
            this.Load += new System.EventHandler(this.FrmDecisionChoice_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
