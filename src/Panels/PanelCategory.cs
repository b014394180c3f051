/*
 * Lists the child nodes of a tree node in a two-column ListView, showing each node's text and the
 * name of its item type, and keeps the node itself in each item's Tag. A left click on an item
 * asks the main form to select that node. Dragging one item onto a different item asks the main
 * form to move the source node with the target as reference. The list changes only when
 * refreshData is called, and doResize splits the width 60 to 40.
 */
using System.Windows.Forms;
using TelreNor.Classes;
using TelreNor.Helper;

namespace TelreNor.Panels
{
    /// <summary>
    /// Übersicht einer Kategorie (dreistufige Baumansicht): ihre Verträge in Baumreihenfolge.
    /// Ein Klick wählt den Vertrag im Baum, Ziehen auf einen anderen Vertrag verschiebt ihn davor.
    /// </summary>
    public class PanelCategory : PanelBase
    {
        #region members

        private ListView _lst = new ListView();
        private MapHelper _mhlp = new MapHelper();

        #endregion

        #region methods

        public PanelCategory(MyEnums.EnumCategoryType categoryType)
        {
            ItemType = MyEnums.EnumItemType.eNone;

            _lst.Dock = DockStyle.Fill;
            _lst.View = View.Details;
            _lst.FullRowSelect = true;
            _lst.MultiSelect = false;
            // This keeps the selection visible while focus is in the tree.
            _lst.HideSelection = false;
            _lst.AllowDrop = true;
            _lst.Columns.Add("Vertrag", 400);
            _lst.Columns.Add("Vertragsart", 250);
            _lst.MouseClick += lst_MouseClick;
            _lst.ItemDrag += lst_ItemDrag;
            _lst.DragOver += lst_DragOver;
            _lst.DragDrop += lst_DragDrop;
            Controls.Add(_lst);
        }

        /// <summary>
        /// Liest die Verträge des Kategorieknotens neu ein.
        /// </summary>
        public void refreshData(MyTreeNode node)
        {
            _lst.BeginUpdate();
            _lst.Items.Clear();
            if (node.TreeView != null)
            {
                // The list reuses the tree's image list, so each item's ImageKey shows the same
                // icon as its node. This is skipped for a node that is not in a tree.
                _lst.SmallImageList = node.TreeView.ImageList;
            }
            foreach (MyTreeNode n in node.Nodes)
            {
                ListViewItem item = new ListViewItem(new[] { n.Text, _mhlp.mapItemTypeToString(n.ItemType) }) { ImageKey = n.ImageKey, Tag = n, ToolTipText = n.ToolTipText };
                _lst.Items.Add(item);
            }
            _lst.EndUpdate();
            doResize();
        }

        public override void doResize()
        {
            if (_lst.Columns.Count > 1)
            {
                // Integer math: with a client width of 501, the columns get 300 and 201.
                _lst.Columns[0].Width = _lst.ClientSize.Width * 60 / 100;
                _lst.Columns[1].Width = _lst.ClientSize.Width - _lst.Columns[0].Width;
            }
        }

        #endregion

        #region events

        private void lst_MouseClick(object sender, MouseEventArgs e)
        {
            ListViewItem item = _lst.GetItemAt(e.X, e.Y);
            // Right clicks and clicks on empty space do nothing.
            if (e.Button == MouseButtons.Left && item != null)
            {
                MyGlobal.frmMain.SelectTreeNodeFromPanelCategory((MyTreeNode)item.Tag);
            }
        }

        private void lst_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // The ListViewItem itself is the drag data; DragOver and DragDrop look it up by that
            // type.
            _lst.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void lst_DragOver(object sender, DragEventArgs e)
        {
            // Any other drag data, such as files, is refused.
            e.Effect = e.Data.GetDataPresent(typeof(ListViewItem)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void lst_DragDrop(object sender, DragEventArgs e)
        {
            ListViewItem source = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            // DragEventArgs gives screen coordinates, but GetItemAt needs client coordinates.
            System.Drawing.Point p = _lst.PointToClient(new System.Drawing.Point(e.X, e.Y));
            ListViewItem target = _lst.GetItemAt(p.X, p.Y);
            // Dropping on empty space, or an item onto itself, does nothing.
            if (source != null && target != null && source != target)
            {
                MyGlobal.frmMain.moveTreeNodeFromPanelCategory((MyTreeNode)source.Tag, (MyTreeNode)target.Tag);
            }
        }

        #endregion
    }
}
