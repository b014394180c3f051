/*
 * Wires the main window's events to the form's own helper methods, which live in other parts of
 * this partial class. At startup, Load runs the update, campaign and demo checks and sizes the
 * splitter, then Shown loads the reminder, the overall list, the last state and the import, backup
 * and message checks in that order. Tree view mouse and drag events share _dragTreeViewBeginPoint
 * and the TreeViewThreeLevels setting to decide which contract nodes may be reordered. Ribbon,
 * context menu and keyboard handlers mostly forward to the same helpers, so a shortcut and its
 * menu command behave alike. Resizing is split between ResizeBegin and ResizeEnd, which suspend
 * and resume the layout of pnlWork.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

using TelreNor.Classes;
using TelreNor.Forms;
using TelreNor.Helper;
using TelreNor.LizService;
using TelreNor.Panels;
using TelreNor.Handler;

namespace TelreNor.Forms
{
    public partial class FrmMain : Form
    {
        private void FrmMain_Shown(object sender, EventArgs e)
        {
            // Mono raises Shown also for a form closed in Load (e.g. expired demo).
            if (this.IsDisposed) { return; }

            // The wait cursor covers every startup step up to the Banco import check. The
            // campaign, backup and message checks that follow run with the normal cursor again.
            this.Cursor = Cursors.WaitCursor;

            // Reminders are shown at startup only when the reminder argument is absent from the
            // command line and the configuration enables them. Both conditions must hold.
            if (!Environment.GetCommandLineArgs().Contains(MyConst.COMMANDLINE_ARGS_REMINDER))
            {
                if (MyGlobal.config.Config.TerminerinnerungProgrammstart)
                {
                    this.showTerminErinnerungen(true);
                    // The wait cursor is set again after the reminder step, so the list and state
                    // loading below run under it whatever the reminder display left behind.
                    this.Cursor = Cursors.WaitCursor;
                }
            }

            this.showGesamtliste();

            // The last tree state is restored only when COMMANDLINE_ARGS_LAST_STATE is not among
            // the command line arguments. The overall list is already shown by then, so the
            // restored state is loaded on top of it.
            if (!Environment.GetCommandLineArgs().Contains(MyConst.COMMANDLINE_ARGS_LAST_STATE))
            {
                this.loadLastState();
            }

            this.checkBancoFileImport();

            this.Cursor = Cursors.Default;

            doCampaignCheck();

            this.checkBackupWarning();

            this.checkNewMessages();
        }

        #region main-form-events

        /// <summary>
        /// Called by the form at the end of a user resize and once directly from FrmMain_Load. It
        /// resumes the pnlWork layout suspended in FrmMain_ResizeBegin and keeps the splitter at 22
        /// % of the form width.
        /// </summary>
        private void FrmMain_ResizeEnd(object sender, EventArgs e)
        {
            this.pnlWork.ResumeLayout();

            // Worked example: a width of 1000 gives 1000 / 100 * 22 = 220, so the split position
            // becomes 220. The cast truncates, so a width of 1234 gives 271.48 and then 271.
            double ww = this.Width;
            ww = ww / 100;
            ww *= 22;
            if (this.splitter.SplitPosition != (int)ww)
            {
                this.splitter.SplitPosition = (int)ww;
            }
            else
            {
                // This branch runs only when the split position is already correct, so the panels
                // are resized here directly. splitter_SplitterMoved runs the same loop when the
                // splitter moves. Every control in pnlWork must be a PanelBase, because the
                // foreach casts each one.
                foreach (PanelBase pnl in this.pnlWork.Controls)
                {
                    pnl.doResize();
                }
            }
        }

        /// <summary>
        /// Builds a report for the tree's person or for all persons. Unsaved edits must be stored
        /// first, because the report reads from the database rather than from the open panels.
        /// </summary>
        private void rbAuswertenCmdAuswerten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The save prompt appears only when a person is loaded in the tree and
            // hasSomethingToStore reports pending changes. Answering anything but Yes aborts the
            // report without saving.
            if (this.treeView.Nodes.Count > 0 && this.hasSomethingToStore())
            {
                string s = "Vor der Auswertung müssen die aktuellen Daten gespeichert werden.\n";
                s += "Sollen die Änderungen jetzt gespeichert werden und mit der Auswertung fortgefahren werden?";
                if (MessageBox.Show(s, "TELRENOR Vertragsverwaltung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                this.savePerson();
            }

            // A person count of zero or less stops the report with a notice. The argument true is
            // passed the same way to getAllPersonen in createPersonenList.
            if (new DbHandler(MyGlobal.dbFilename).getPersonenCount(true) <= 0)
            {
                string s = "Es sind noch keine Daten erfasst worden. Daher kann keine Auswertung erstellt werden.";
                MessageBox.Show(s, "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                DlgReportingSelection dlg = new DlgReportingSelection();
                if (this.treeView.Nodes.Count > 0)
                {
                    // The root node of the tree is the loaded person. Its database id preselects
                    // that person in the selection dialog.
                    dlg.PreselectionDatabaseId = ((MyTreeNode)this.treeView.Nodes[0]).DatabaseId;
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The ReportingHandler is created on first use and kept in _rhdl, so later
                    // reports reuse the same instance.
                    if (_rhdl == null)
                    {
                        _rhdl = new ReportingHandler();
                    }
                    this.Cursor = Cursors.WaitCursor;
                    List<XmlDocument> persList = this.createPersonenList(dlg.SelectedPersonId);
                    // The priority filter is passed only when the dialog's OnlyPrioritaet option
                    // is set. Otherwise null is passed in its place.
                    _rhdl.doBuild(dlg.SelectedAuswertung, persList, dlg.SelectedVertaegeIds, dlg.OnlyLaufendeVertraege, dlg.OnlyPrioritaet ? dlg.SelectedPrioritaet : null);
                    this.Cursor = Cursors.Default;
                }
                dlg.Dispose();
                dlg = null;
            }
        }

        /// <summary>
        /// A non-null id yields a list with that single person's document. A null id yields the
        /// documents of all persons returned by getAllPersonen, which is how a report over everyone
        /// is requested.
        /// </summary>
        private List<XmlDocument> createPersonenList(String selectedPersonDbId)
        {
            List<XmlDocument> l = new List<XmlDocument>();
            if (selectedPersonDbId != null)
            {
                l.Add(this.dbHandler.getPerson(selectedPersonDbId));
            }
            else
            {
                List<DbHandler.DbResultObject> objs = this.dbHandler.getAllPersonen(null, null, null, null, true);
                foreach (DbHandler.DbResultObject o in objs)
                {
                    l.Add(o.Document);
                }
            }
            return l;
        }

        /// <summary>
        /// Only the first data format is inspected. A list row dropped on the tree loads its person
        /// or contract into the tree. A tree node dropped on another node is reordered among its
        /// siblings.
        /// </summary>
        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            if (e.Data.GetFormats().Count<string>() > 0)
            {
                String format = e.Data.GetFormats()[0];
                if (format.Equals("TelreNor.Controls.CtlRow"))
                {
                    // The row's Tag decides what is loaded. A DbResultObject is a person and an
                    // XmlNode is a contract. Both calls assume the first control in pnlWork is a
                    // PanelGesamtliste, because the cast would fail otherwise.
                    TelreNor.Controls.CtlRow row = (TelreNor.Controls.CtlRow)e.Data.GetData(typeof(TelreNor.Controls.CtlRow));
                    if (row.Tag is DbHandler.DbResultObject)
                    {
                        ((PanelGesamtliste)this.pnlWork.Controls[0]).loadPersonInTree((DbHandler.DbResultObject)row.Tag, true);
                    }
                    else if (row.Tag is XmlNode)
                    {
                        ((PanelGesamtliste)this.pnlWork.Controls[0]).loadVertragInTree((XmlNode)row.Tag);
                    }
                }
                else if (format.Equals("TelreNor.Classes.MyTreeNode"))
                {
                    MyTreeNode dragNode = (MyTreeNode)e.Data.GetData(typeof(MyTreeNode));
                    // Drop coordinates arrive in screen space and are converted to tree client
                    // coordinates before the hit test. A drop outside any node does nothing.
                    System.Drawing.Point pt = this.treeView.PointToClient(new System.Drawing.Point(e.X, e.Y));
                    TreeNode dropNode = this.treeView.HitTest(pt).Node;
                    if (dropNode != null)
                    {
                        MyTreeNode dNode = (MyTreeNode)dropNode;
                        TreeNode parent = dragNode.Parent;
                        // Positions are looked up in the dragged node's parent collection.
                        // Dropping a node on itself gives equal positions, so no move happens.
                        Int32 posDrop = parent.Nodes.IndexOf(dNode);
                        Int32 posDrag = parent.Nodes.IndexOf(dragNode);

                        if (posDrop != posDrag)
                        {
                            this.moveTreeNodeToPosition(dragNode, dNode, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the initial drag effect. List rows are copied into the tree. Tree nodes may be
        /// moved here only in two-level mode. In three-level mode the effect is left for
        /// treeView_DragOver to set per target node. Any failure while reading the formats ends in
        /// no effect.
        /// </summary>
        private void treeView_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                if (e.Data.GetFormats().Count<string>() > 0)
                {
                    String format = e.Data.GetFormats()[0];
                    if (format.Equals("TelreNor.Controls.CtlRow"))
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else if (format.Equals("TelreNor.Classes.MyTreeNode"))
                    {
                        if (!MyGlobal.config.Config.TreeViewThreeLevels)
                        {
                            e.Effect = DragDropEffects.Move;
                        }
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
            catch (Exception)
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void rbMain_MouseMove(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// The product info dialog is shown modally and disposed right after it closes. The next
        /// handler treats its dialog the same way.
        /// </summary>
        private void rbHilfeCmdProdukt_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DlgProduktInfo dlg = new DlgProduktInfo();
            dlg.ShowDialog(this);
            dlg.Dispose();
            dlg = null;
        }

        private void rbHilfeCmdSoftware_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            DlgInfoPortfolio dlg = new DlgInfoPortfolio();
            dlg.ShowDialog(this);
            dlg.Dispose();
            dlg = null;
        }

        private void treeView_Enter(object sender, EventArgs e)
        {
            if (panelHandler.ActivePanel != null)
            {
            }
        }

        /// <summary>
        /// Runs the activation dialog, then refreshes everything that depends on the license. A
        /// changed license type forces a restart of the program.
        /// </summary>
        private void rbExtrasCmdFreischaltung_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The license type is recorded before the dialog so that a change can be detected
            // afterwards.
            MyEnums.EnumLizenzType oldLizType = MyGlobal.Lizenz.Lizenz.LizType;
            DlgFreischaltung dlg = new DlgFreischaltung();
            dlg.ShowDialog(this);
            dlg.Dispose();
            dlg = null;
            this.Text = this.composeTitle();
            // In campaign mode the campaign file is deleted once the license type's numeric value
            // is below 1000 and it is not eDemo.
            if (_chdl.IsCampaign)
            {
                if (((int)MyGlobal.Lizenz.Lizenz.LizType < 1000) && (MyGlobal.Lizenz.Lizenz.LizType != MyEnums.EnumLizenzType.eDemo))
                {
                    _chdl.doDeleteCampaignFile();
                }
            }
            this.checkShowLizUpgrade();
            this.checkShowVNUser();

            if (oldLizType != MyGlobal.Lizenz.Lizenz.LizType)
            {
                string s = "Ihre Lizenz wurde erfolgreich aktualisiert." + System.Environment.NewLine + System.Environment.NewLine;
                s += "Um die Lizenzeinstellungen zu übernehmen wird TELRENOR Vertragsverwaltung beendet und automatisch neu gestartet.";
                MessageBox.Show(this, s, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Restarts the program. The form closes, the delayed starter from the application
                // folder is launched with this executable's path and a delay of 2000, and the
                // program ends.
                this.Close();
                Process.Start(Path.Combine(Sys.getApplicationPath(), "TelreNorDelayedStarter.exe"), "exe=" + Application.ExecutablePath + " delay=2000");
                Starter.endProgram();
            }
            else if ((MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eDemo) && (this._demo_remaining_days != Int32.MinValue))
            {
                this.Text = this.composeTitle() + " (noch " + this._demo_remaining_days + " Tage lauffähig)";
            }
        }

        /// <summary>
        /// Opens a connection test for the two online activation and authentication endpoints.
        /// </summary>
        private void rbHilfeCmdConnections_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TelreNor.Misc.InternetConnectionsCheck.InternetConnectionsCheckHandler hdl = new Misc.InternetConnectionsCheck.InternetConnectionsCheckHandler();
            hdl.BackColor = Color.White;
            TelreNor.Misc.HttpRequest.ProxyConfig proxyConf = MyGlobal.config.createProxyConfig();
            // The proxy settings are applied only when the configuration produces a proxy config.
            if (proxyConf != null)
            {
                hdl.PrxConf = proxyConf;
            }
            // Each test expects an HTML answer containing its SearchTerm rather than a
            // confirmation reply.
            hdl.addConnection(new Misc.InternetConnectionsCheck.InternetConnectionsCheckHandler.ConnectionToTest() { Title = "URL zur Onlinefreischaltung", Url = new VvwLiz().Url, ServerAnswersWithConfirm = false, InvestigateHtml = true, SearchTerm = "checkForNewMessages" });
            hdl.addConnection(new Misc.InternetConnectionsCheck.InternetConnectionsCheckHandler.ConnectionToTest() { Title = "URL zur Onlineauthentifizierung", Url = "https://cloud.vendor.example/freischaltung/services/freischaltung.asmx", ServerAnswersWithConfirm = false, InvestigateHtml = true, SearchTerm = "ChangePermissions" });
            hdl.MaxHeightInPixel = 420;
            hdl.Fontsize = this.Font.Size;
            hdl.MaxWidthInPixel = 600;
            hdl.BackColor = Color.White;
            hdl.showDialog(MyGlobal.frmMain);
        }

        private void rbHilfeCmdUpdateFromServer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            TelreNor.Handler.UpdateCheckHandler updHdl = new UpdateCheckHandler();
            updHdl.doAction(true, "");
        }

        /// <summary>
        /// Load runs before Shown. It performs the update check and the campaign and demo day
        /// counts, then calls the resize handler once so the splitter starts at 22 % of the width.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            doAutoUpdateCheck();
            doCampaignCheckRemainingDays();
            doDemoCheckRemainingDays();
            this.FrmMain_ResizeEnd(null, EventArgs.Empty);
        }

        #endregion main-form-events

        private void rbExtrasCmdImportBanco_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.doBancoImport();
        }

        /// <summary>
        /// Pending changes are stored before the tree is cleared. The overall list is then shown
        /// and the root node, if there is one, is removed from the tree.
        /// </summary>
        private void mnuTreeViewClear_Click(object sender, EventArgs e)
        {
            if (hasSomethingToStore())
            {
                doStore();
            }
            this.showGesamtliste();
            if (this.treeView.Nodes.Count > 0)
            {
                this.removeFromTree((MyTreeNode)this.treeView.Nodes[0], false);
            }
        }

        /// <summary>
        /// The menu is cancelled entirely when the tree is empty. Otherwise each item is enabled
        /// for the selected node.
        /// </summary>
        private void mnuContextTreeView_Opening(object sender, CancelEventArgs e)
        {
            if (!(this.treeView.Nodes.Count > 0))
            {
                e.Cancel = true;
            }
            else
            {
                this.mnuTreeViewRenameCategory.Visible = MyGlobal.config.Config.TreeViewThreeLevels;
                this.mnuTreeViewDelete.Enabled = this.cmdDelete.Enabled;
                if (this.treeView.SelectedNode != null)
                {
                    MyTreeNode mnode = (MyTreeNode)this.treeView.SelectedNode;
                    // Move, rename, copy and assign apply only to contract nodes. Person nodes and
                    // category nodes leave them disabled.
                    this.mnuTreeViewMove.Enabled = mnode.ItemType != MyEnums.EnumItemType.ePerson && !mnode.isCategoryNode;
                    this.mnuTreeViewRenameVertrag.Enabled = mnode.ItemType != MyEnums.EnumItemType.ePerson && !mnode.isCategoryNode;
                    this.mnuTreeViewRenameCategory.Enabled = mnode.isCategoryNode;
                    this.mnuTreeViewCopy.Enabled = mnode.ItemType != MyEnums.EnumItemType.ePerson && !mnode.isCategoryNode;
                    this.mnuTreeViewAssign.Enabled = mnode.ItemType != MyEnums.EnumItemType.ePerson && !mnode.isCategoryNode;
                    // The delete caption names the person for a person node and the contract for
                    // any other node.
                    this.mnuTreeViewDelete.Text = mnode.ItemType == MyEnums.EnumItemType.ePerson && !mnode.isCategoryNode ? "Vertragsnehmer löschen" : "Vertrag löschen";
                    if (this.mnuTreeViewMove.Enabled)
                    {
                        // Moving also needs at least one sibling. For example, a contract that is
                        // the only child of its person cannot be moved.
                        this.mnuTreeViewMove.Enabled = treeView.SelectedNode.Parent.Nodes.Count > 1 && !mnode.isCategoryNode;
                    }
                }
            }
        }

        private void mnuTreeViewDelete_Click(object sender, EventArgs e)
        {
            this.cmdDelete_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// Starts a drag of a contract node once the left button moves away from the point recorded
        /// in treeView_MouseDown. Point.Empty means no press is being tracked.
        /// </summary>
        private void treeView_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (e.Location != this._dragTreeViewBeginPoint && !this._dragTreeViewBeginPoint.IsEmpty)
                {
                    // The hit test uses the press point, not the current mouse location, so the
                    // node under the original click is dragged. That node becomes the selection
                    // when a different node is selected.
                    TreeViewHitTestInfo hitTestInfo = this.treeView.HitTest(_dragTreeViewBeginPoint);
                    TreeNode node = null;
                    if (hitTestInfo.Node != null)
                    {
                        node = hitTestInfo.Node;
                        if (this.treeView.SelectedNode != null
                            && !this.treeView.SelectedNode.Equals(node))
                        {
                            this.treeView.SelectedNode = node;
                        }
                    }
                    else
                    {
                        node = this.treeView.SelectedNode;
                    }
                    if (node != null)
                    {
                        // Person and category nodes are never dragged.
                        if (((MyTreeNode)node).ItemType != MyEnums.EnumItemType.ePerson && !((MyTreeNode)node).isCategoryNode)
                        {
                            // In two-level mode the count is the number of children of the root
                            // node. In three-level mode it is the number of siblings under the
                            // node's category. A drag starts only when at least two nodes exist to
                            // reorder.
                            Int32 cnt = this.treeView.Nodes[0].GetNodeCount(false);
                            if (MyGlobal.config.Config.TreeViewThreeLevels)
                            {
                                cnt = node.Parent.Nodes.Count;
                            }
                            if (cnt > 1)
                            {
                                this.treeView.DoDragDrop(node, System.Windows.Forms.DragDropEffects.Copy | System.Windows.Forms.DragDropEffects.Move);
                            }
                        }
                    }
                }
            }
        }

        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                this._dragTreeViewBeginPoint = e.Location;
            }
        }

        private void treeView_MouseUp(object sender, MouseEventArgs e)
        {
            // Clearing the start point on release stops treeView_MouseMove from starting a drag
            // until the next left-button press.
            this._dragTreeViewBeginPoint = System.Drawing.Point.Empty;
        }

        private void rbStartCmdNewVertragQuick_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.neuenVertragErfassenQuickToolStripMenuItem_Click(null, EventArgs.Empty);
        }

        private void neuenVertragErfassenQuickToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showVertragSelectionQuick();
        }

        private void splitter_SplitterMoved(object sender, SplitterEventArgs e)
        {
            foreach (PanelBase pnl in this.pnlWork.Controls)
            {
                pnl.doResize();
            }
        }

        /// <summary>
        /// While _noNodeSelection is set, selection changes do not load a panel. Selections caused
        /// by expanding or collapsing a node are also ignored. Every other selection loads the
        /// node's panel into pnlWork and updates the command states.
        /// </summary>
        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (!_noNodeSelection)
            {
                if ((e.Action != TreeViewAction.Collapse) && (e.Action != TreeViewAction.Expand))
                {
                    MyTreeNode mnode = (MyTreeNode)e.Node;
                    this.panelHandler.loadPanelInPnlWork(mnode);
                    checkEnabled();
                }
            }
        }

        /// <summary>
        /// Lets the user type a new position for the selected node in a dialog placed at the mouse
        /// cursor.
        /// </summary>
        private void mnuTreeViewMove_Click(object sender, EventArgs e)
        {
            if (this.treeView.SelectedNode != null)
            {
                MyTreeNode selectedNode = (MyTreeNode)this.treeView.SelectedNode;
                DlgMoveTreeNode dlg = new DlgMoveTreeNode();
                dlg.TreeNode = selectedNode;
                // When the dialog would extend below the working area of the cursor's screen, it
                // is placed above the cursor instead. For example, a cursor at Y 900 with a dialog
                // height of 200 and a bottom edge of 1040 gives 1100 > 1040, so the dialog top is
                // placed at 700.
                if ((Control.MousePosition.Y + dlg.Height) > Screen.GetWorkingArea(Control.MousePosition).Bottom)
                {
                    dlg.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y - dlg.Height);
                }
                else
                {
                    dlg.Location = Control.MousePosition;
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // NewPosition is 1-based while Index is 0-based. A node at index 2 entered as
                    // position 3 is not moved. Any other entry moves it from index 2 to
                    // NewPosition - 1.
                    if (selectedNode.Index + 1 != dlg.NewPosition)
                    {
                        this.moveTreeNodeToPosition(selectedNode.Index, dlg.NewPosition - 1, dlg.TreeNode);
                    }
                }
                dlg.Dispose();
                dlg = null;
            }
        }

        private void rbHilfeCmdHandbuch_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The manual is opened from the help folder under the application path with the
            // shell's default program. F1 in FrmMain_KeyDown opens it through this handler as
            // well.
            String f = Path.Combine(Sys.getApplicationPath(), MyConst.HELP_PATH);
            f = Path.Combine(f, MyConst.HELP_FILE);
            Process.Start(f);
        }

        private void rbHilfeCmdUpdateInet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start("https://product.vendor.example/updateinfo/");
        }

        private void rbHilfeCmdTelreNorInet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start("https://product.vendor.example");
        }

        private void rbHilfeCmdMibelixBancoInet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor.example");
        }

        /// <summary>
        /// These rename entry points pass no location. Only F2 in FrmMain_KeyDown passes a screen
        /// point.
        /// </summary>
        private void picOwnName_Click(object sender, EventArgs e)
        {
            this.showOwnNameDialog(null);
        }

        private void mnuTreeViewRename_Click(object sender, EventArgs e)
        {
            this.showOwnNameDialog(null);
        }

        private void mnuTreeViewRenameCategory_Click(object sender, EventArgs e)
        {
            this.showOwnNameDialog(null);
        }

        private void rbExtrasCmdBackup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.doBackup();
        }

        private void rbExtrasCmdRestore_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.doRestore();
        }

        /// <summary>
        /// The tooltip names the item type of the selected contract. It is set only when a node is
        /// selected and a contract can be found.
        /// </summary>
        private void picHeading_MouseEnter(object sender, EventArgs e)
        {
            if (this.treeView.SelectedNode != null && TreeHandler.getSelectedVertrag() != null)
            {
                this.toolie.SetToolTip(this.picHeading, new MapHelper().mapItemTypeToString(TreeHandler.getSelectedVertrag().ItemType));
            }
        }

        private void rbExtrasCmdVertragVerschieben_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.doAssign(EnumAssignCameFrom.eMenu, null, null);
        }

        /// <summary>
        /// The person is saved before the assignment, so the ids passed on refer to stored data.
        /// </summary>
        private void mnuTreeViewAssign_Click(object sender, EventArgs e)
        {
            this.savePerson();
            string selectedVertragDbId = TreeHandler.getSelectedVertrag().DatabaseId;
            string selectedPersonDbId = TreeHandler.getSelectedPerson().DatabaseId;
            MyGlobal.frmMain.doAssign(EnumAssignCameFrom.eContextMenu, selectedVertragDbId, selectedPersonDbId);
        }

        /// <summary>
        /// Keyboard shortcuts for the whole form. The first chain handles function keys, ribbon
        /// page switches and Ctrl commands. After that chain, the list keys are checked for every
        /// key press, whether or not the chain already handled it.
        /// </summary>
        private void FrmMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F2)
            {
                if (this.picOwnName.Visible)
                {
                    // The point passed to the rename dialog is the centre of picOwnName in screen
                    // coordinates. F2 does nothing while picOwnName is hidden.
                    System.Drawing.Point p = this.pnlHeading.PointToScreen(this.picOwnName.Location);
                    p.Offset(this.picOwnName.Width / 2, this.picOwnName.Height / 2);
                    this.showOwnNameDialog(p);
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == Keys.F1)
            {
                this.rbHilfeCmdHandbuch_ItemClick(null, new DevExpress.XtraBars.ItemClickEventArgs(null, null));
                e.Handled = true;
            }
            else if (e.Alt && (e.KeyCode == Keys.S))
            {
                this.rbMain.SelectedPage = this.rbPageStart;
                e.Handled = true;
            }
            else if (e.Alt && (e.KeyCode == Keys.E))
            {
                this.rbMain.SelectedPage = this.rbPageExtras;
                e.Handled = true;
            }
            else if (e.Alt && (e.KeyCode == Keys.H))
            {
                this.rbMain.SelectedPage = this.rbPageHilfe;
                e.Handled = true;
            }
            else if (e.Control && (e.KeyCode == Keys.S))
            {
                this.rbStartCmdSave_ItemClick(null, new DevExpress.XtraBars.ItemClickEventArgs(null, null));
                e.Handled = true;
            }
            else if (e.Control && (e.KeyCode == Keys.P))
            {
                this.rbAuswertenCmdAuswerten_ItemClick(null, new DevExpress.XtraBars.ItemClickEventArgs(null, null));
                e.Handled = true;
            }
            else if (e.Control && (e.KeyCode == Keys.O))
            {
                this.rbStartCmdOpen_ItemClick(null, new DevExpress.XtraBars.ItemClickEventArgs(null, null));
                e.Handled = true;
            }
            else if (e.Control && (e.KeyCode == Keys.N))
            {
                // Ctrl+N creates a person when the tree is empty. Otherwise it adds a contract to
                // the loaded person.
                if (!(treeView.Nodes.Count > 0))
                {
                    this.neuePersonErfassenToolStripMenuItem_Click(null, EventArgs.Empty);
                }
                else
                {
                    this.neuenVertragErfassenToolStripMenuItem_Click(null, EventArgs.Empty);
                }
                e.Handled = true;
            }
            List<Control> ctlListSpecials = Sys.findCtlListSpecial(this.pnlWork);
            if (ctlListSpecials.Count > 0)
            {
                // When several special lists are found in the work panel, the second one is used.
                // Otherwise the only one is used.
                Controls.CtlSpecialList ctlSpecialList = (Controls.CtlSpecialList)ctlListSpecials[ctlListSpecials.Count > 1 ? 1 : 0];
                if (e.Control && (e.KeyCode == Keys.F))
                {
                    ctlSpecialList.showSearch();
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Delete)
                {
                    // Delete removes list entries for every list type except actions and
                    // contracts. For those two types the key is left unhandled.
                    if (ctlSpecialList.ListType != TelreNor.Controls.CtlSpecialList.EnumListType.eAktionen
                        && ctlSpecialList.ListType != TelreNor.Controls.CtlSpecialList.EnumListType.eVertraege)
                    {
                        ((PanelBase)this.pnlWork.Controls[0]).DeleteInList(ctlSpecialList, true);
                        e.Handled = true;
                    }
                }
                else if (e.KeyCode == Keys.Next)
                {
                    ctlSpecialList.selectNextRow();
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Prior)
                {
                    ctlSpecialList.selectPrevRow();
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Home)
                {
                    ctlSpecialList.selectFirstRow();
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.End)
                {
                    ctlSpecialList.selectLastRow();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Used only in three-level mode. The move effect is allowed only when the pointer is over
        /// a different node that has the same parent as the dragged node, so nodes can be reordered
        /// only within their category. In two-level mode the effect from treeView_DragEnter stays
        /// in place.
        /// </summary>
        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            if (MyGlobal.config.Config.TreeViewThreeLevels)
            {
                if (e.Data.GetFormats().Count<string>() > 0)
                {
                    String format = e.Data.GetFormats()[0];
                    if (format.Equals("TelreNor.Classes.MyTreeNode"))
                    {
                        e.Effect = DragDropEffects.None;
                        MyTreeNode dragNode = (MyTreeNode)e.Data.GetData(typeof(MyTreeNode));
                        MyTreeNode dropNode = null;
                        TreeViewHitTestInfo hitTest = this.treeView.HitTest(this.treeView.PointToClient(new System.Drawing.Point(e.X, e.Y)));
                        if (hitTest.Node != null)
                        {
                            dropNode = (MyTreeNode)hitTest.Node;
                            if (!dragNode.Equals(dropNode))
                            {
                                if (dragNode.Parent.Equals(dropNode.Parent))
                                {
                                    e.Effect = DragDropEffects.Move;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The category's image key is built from its category type plus the suffix "_add" on
        /// collapse and "_substract" on expand, so the image list must contain both keys for every
        /// category type. The selected image gets the same key so the icon does not change when the
        /// node is selected.
        /// </summary>
        private void treeView_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            if (MyGlobal.config.Config.TreeViewThreeLevels)
            {
                MyTreeNode mnode = (MyTreeNode)e.Node;
                if (mnode.isCategoryNode)
                {
                    mnode.ImageKey = mnode.CategoryType.ToString() + "_add";
                    mnode.SelectedImageKey = mnode.ImageKey;
                }
            }
        }

        private void treeView_AfterExpand(object sender, TreeViewEventArgs e)
        {
            if (MyGlobal.config.Config.TreeViewThreeLevels)
            {
                MyTreeNode mnode = (MyTreeNode)e.Node;
                if (mnode.isCategoryNode)
                {
                    mnode.ImageKey = mnode.CategoryType.ToString() + "_substract";
                    mnode.SelectedImageKey = mnode.ImageKey;
                }
            }
        }

        private void rbExtrasCmdFreischaltungUpgrade_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.doLizenzUpgrade();
        }

        private void rbExtrasCmdNachrichten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.showMessages(null);
        }

        private void rbExtrasCmdZuordnungVNUser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.doAssignUser();
        }

        private void rbStartCmdVertragKopieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.doCopy();
        }

        private void cmdTreeViewCopy_Click(object sender, EventArgs e)
        {
            this.doCopy();
        }

        /// <summary>
        /// Layout of the work panel is suspended for the duration of a user resize and resumed in
        /// FrmMain_ResizeEnd, so the panels are laid out once at the end.
        /// </summary>
        private void FrmMain_ResizeBegin(object sender, EventArgs e)
        {
            this.pnlWork.SuspendLayout();
        }

        private void rbExtrasCmdChangeUser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            changeUser();
        }

        private void rbStartCmdVollversion_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            wantsFullVersion();
        }

        /// <summary>
        /// The components container is disposed only when disposing is true, and only if it exists.
        /// Base disposal always runs afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
