/*
 * Lets the user pick a contract item type from a category tree that is filtered live by a search
 * text. fillTree rebuilds the tree on every change of txtSuche. It shows the categories other than
 * eNone in CategoryHelper position order, each holding its matching item types sorted by display
 * text, and leaves empty categories out. Item nodes carry their EnumItemType in Tag while category
 * nodes carry none, and choose accepts only tagged nodes. SelectedItem is set, and the dialog
 * closed with OK, only through choose, from a double-click or the OK button.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TelreNor.Classes;
using TelreNor.Helper;

namespace TelreNor.Forms
{
    /// <summary>
    /// Auswahl einer Vertragsart, nach Kategorien gegliedert, mit Suche in Bezeichnung und
    /// Stichworten. Ohne Auswahl (Abbrechen) bleibt SelectedItem eNone.
    /// </summary>
    public class DlgVertragSelection : Form
    {
        #region members

        private Label lblSuche;
        private TextBox txtSuche;
        private TreeView tree;
        private Label lblBeschreibung;
        private Button cmdOk;
        private Button cmdCancel;

        private MapHelper _mhlp = new MapHelper();
        private CategoryHelper _chlp = new CategoryHelper();

        public MyEnums.EnumItemType SelectedItem { get; private set; }

        #endregion

        #region methods

        public DlgVertragSelection()
        {
            // Set before anything can be chosen; cancelling leaves it unchanged.
            SelectedItem = MyEnums.EnumItemType.eNone;
            InitializeComponent();
            fillTree("");
        }

        /// <summary>
        /// Zeigt alle Vertragsarten, deren Bezeichnung oder Stichworte den Suchtext enthalten.
        /// </summary>
        private void fillTree(string filter)
        {
            filter = filter.Trim();
            tree.BeginUpdate();
            tree.Nodes.Clear();

            List<MyEnums.EnumCategoryType> categories = new List<MyEnums.EnumCategoryType>();
            foreach (MyEnums.EnumCategoryType c in Enum.GetValues(typeof(MyEnums.EnumCategoryType)))
            {
                if (c != MyEnums.EnumCategoryType.eNone) { categories.Add(c); }
            }
            // Categories are ordered by the position CategoryHelper reports, not by enum value.
            categories.Sort((a, b) => _chlp.getCategoryPosition(a).CompareTo(_chlp.getCategoryPosition(b)));

            foreach (MyEnums.EnumCategoryType c in categories)
            {
                List<TreeNode> items = new List<TreeNode>();
                foreach (MyEnums.EnumItemType t in Enum.GetValues(typeof(MyEnums.EnumItemType)))
                {
                    // Each item type is tested against every category, so it lands only under the
                    // category getCategory4Item returns for it.
                    if (_chlp.getCategory4Item(t) != c) { continue; }
                    string text = _mhlp.mapItemTypeToString(t);
                    // The search covers display name and description, with a doubled ampersand
                    // reduced to one so that typing "&" matches it.
                    string search = text + " " + _mhlp.getDescription(t).Replace("&&", "&");
                    // Substring match ignoring case in the current culture; an empty filter lets
                    // every item through.
                    if (filter.Length == 0 || search.IndexOf(filter, StringComparison.CurrentCultureIgnoreCase) > -1)
                    {
                        items.Add(new TreeNode(text) { Tag = t });
                    }
                }
                if (items.Count > 0)
                {
                    // Items are sorted by their display text within each category.
                    items.Sort((a, b) => string.Compare(a.Text, b.Text, StringComparison.CurrentCulture));
                    TreeNode cat = new TreeNode(_mhlp.mapCategoryToString(c));
                    cat.Nodes.AddRange(items.ToArray());
                    tree.Nodes.Add(cat);
                }
            }

            // While filtering, all categories are expanded so the matches are visible.
            if (filter.Length > 0) { tree.ExpandAll(); }
            // Bleibt nur eine Vertragsart übrig, ist sie gleich gewählt (Übernehmen mit Enter).
            if (tree.Nodes.Count == 1 && tree.Nodes[0].Nodes.Count == 1) { tree.SelectedNode = tree.Nodes[0].Nodes[0]; }
            tree.EndUpdate();
            // Refreshes the description and OK button for the rebuilt tree whether or not a
            // selection event fired; the handler does not use its arguments, so null is passed.
            tree_AfterSelect(null, null);
        }

        private void choose()
        {
            // Category nodes have no Tag, so choosing one does nothing and the dialog stays open.
            if (tree.SelectedNode != null && tree.SelectedNode.Tag is MyEnums.EnumItemType)
            {
                SelectedItem = (MyEnums.EnumItemType)tree.SelectedNode.Tag;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        #endregion

        #region events

        private void txtSuche_TextChanged(object sender, EventArgs e)
        {
            fillTree(txtSuche.Text);
        }

        private void tree_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // True only for a selected item node, not for a category node.
            bool isItem = tree.SelectedNode != null && tree.SelectedNode.Tag is MyEnums.EnumItemType;
            // Ohne gewählte Vertragsart kann nicht übernommen werden.
            cmdOk.Enabled = isItem;
            lblBeschreibung.Text = isItem ? _mhlp.getDescription((MyEnums.EnumItemType)tree.SelectedNode.Tag) : "";
        }

        private void tree_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            choose();
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            choose();
        }

        #endregion

        #region designer

        private void InitializeComponent()
        {
            this.lblSuche = new Label();
            this.txtSuche = new TextBox();
            this.tree = new TreeView();
            this.lblBeschreibung = new Label();
            this.cmdOk = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            //
            // lblSuche
            //
            this.lblSuche.AutoSize = true;
            this.lblSuche.Location = new Point(12, 15);
            this.lblSuche.Name = "lblSuche";
            this.lblSuche.Text = "Suchen:";
            //
            // txtSuche
            //
            this.txtSuche.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSuche.Location = new Point(80, 12);
            this.txtSuche.Name = "txtSuche";
            this.txtSuche.Size = new Size(392, 20);
            this.txtSuche.TabIndex = 0;
            this.txtSuche.TextChanged += new EventHandler(this.txtSuche_TextChanged);
            //
            // tree
            //
            this.tree.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tree.HideSelection = false;
            this.tree.Location = new Point(12, 42);
            this.tree.Name = "tree";
            this.tree.Size = new Size(460, 380);
            this.tree.TabIndex = 1;
            this.tree.AfterSelect += new TreeViewEventHandler(this.tree_AfterSelect);
            this.tree.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.tree_NodeMouseDoubleClick);
            //
            // lblBeschreibung
            //
            this.lblBeschreibung.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lblBeschreibung.Location = new Point(12, 430);
            this.lblBeschreibung.Name = "lblBeschreibung";
            this.lblBeschreibung.Size = new Size(460, 60);
            //
            // cmdOk
            //
            this.cmdOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdOk.Location = new Point(286, 500);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(90, 27);
            this.cmdOk.TabIndex = 2;
            this.cmdOk.Text = "Übernehmen";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(382, 500);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(90, 27);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Abbrechen";
            //
            // DlgVertragSelection
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(484, 539);
            this.Controls.Add(this.lblSuche);
            this.Controls.Add(this.txtSuche);
            this.Controls.Add(this.tree);
            this.Controls.Add(this.lblBeschreibung);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(400, 400);
            this.Name = "DlgVertragSelection";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Vertragsart auswählen";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
