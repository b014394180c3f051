/*
 * Dialog that lists the moved node's siblings as numbered entries so the user can pick a new place
 * counted from 1. The caller assigns TreeNode before showing the dialog and reads NewPosition
 * after an OK result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelreNor.Classes;

namespace TelreNor.Forms
{
    /// <summary>
    /// Neue Position eines Vertrags unter seinen Geschwistern (bei drei Ebenen innerhalb der
    /// Kategorie) wählen.
    /// </summary>
    public class DlgMoveTreeNode : Form
    {
        private Label lblPosition;
        private ListBox lbPosition;
        private Button cmdOk;
        private Button cmdCancel;

        private MyTreeNode _treeNode = null;

        /// <summary>
        /// Der zu verschiebende Vertrag; füllt die Liste mit den Knoten seiner Ebene.
        /// </summary>
        public MyTreeNode TreeNode
        {
            get { return _treeNode; }
            set
            {
                _treeNode = value;
                lbPosition.Items.Clear();
                // The node must have a parent. Each sibling is shown as its index plus one, a dot
                // and its text, so the third child reads "3. " followed by its text.
                foreach (System.Windows.Forms.TreeNode n in _treeNode.Parent.Nodes)
                {
                    lbPosition.Items.Add((n.Index + 1).ToString() + ". " + n.Text);
                }
                // Preselects the node's current place, so confirming straight away leaves it where
                // it is.
                lbPosition.SelectedIndex = _treeNode.Index;
            }
        }

        /// <summary>
        /// Gewählte Position, beginnend bei 1.
        /// </summary>
        public int NewPosition
        {
            // Returns 0 when nothing is selected, because SelectedIndex is then -1.
            get { return lbPosition.SelectedIndex + 1; }
        }

        public DlgMoveTreeNode()
        {
            InitializeComponent();
        }

        private void lbPosition_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on empty list space leaves the dialog open.
            if (lbPosition.SelectedIndex > -1)
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.lblPosition = new Label();
            this.lbPosition = new ListBox();
            this.cmdOk = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            //
            // lblPosition
            //
            this.lblPosition.AutoSize = true;
            this.lblPosition.Location = new Point(12, 14);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Text = "Den Vertrag an folgende Position verschieben:";
            //
            // lbPosition
            //
            this.lbPosition.IntegralHeight = false;
            this.lbPosition.Location = new Point(12, 36);
            this.lbPosition.Name = "lbPosition";
            this.lbPosition.Size = new Size(310, 200);
            this.lbPosition.TabIndex = 0;
            this.lbPosition.DoubleClick += new EventHandler(this.lbPosition_DoubleClick);
            //
            // cmdOk
            //
            this.cmdOk.DialogResult = DialogResult.OK;
            this.cmdOk.Location = new Point(126, 248);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(95, 27);
            this.cmdOk.TabIndex = 1;
            this.cmdOk.Text = "Verschieben";
            //
            // cmdCancel
            //
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(227, 248);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(95, 27);
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Text = "Abbrechen";
            //
            // DlgMoveTreeNode
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(334, 288);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.lbPosition);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgMoveTreeNode";
            this.ShowInTaskbar = false;
            // Die Position setzt der Aufrufer (an der Maus).
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Vertrag verschieben";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
