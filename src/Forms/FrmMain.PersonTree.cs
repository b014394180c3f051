/*
 * Keeps the main form's tree of one person and their vertraege in step with XML. loadPersonFromXml
 * builds the tree from a stored document, and createXml builds a new document from the tree. For
 * each node, createXml reads its open panel if it has one and its cached XML otherwise. The field
 * _formerXml holds the text of the last loaded or saved document: hasSomethingToStore and
 * hasSomethingToStoreTermine compare a fresh createXml result against it, and savePerson and
 * loadPersonFromXml reset it. When the configuration enables three tree levels, vertraege hang
 * under category nodes, which are created on demand and removed once empty. Other members store
 * window, selection and collapsed-category state in the per-user configuration, restore that state
 * at start, and run an update check at most once a day.
 */
using DevExpress.Skins;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TelreNor.Helper;
using TelreNor.Handler;
using TelreNor.Classes;
using TelreNor.Misc.Classes4All;
using System.Xml;
using static TelreNor.Misc.CtlMiscThings.Enums;
using TelreNor.Classes.Interfaces;
using TelreNor.Panels;
using System.Drawing;
using TelreNor.LizService;
using TelreNor.Misc.UpdateCheck;
using static TelreNor.Handler.ConfigHandler;

/******************************************************************************
 * INCLUDES - (I)
 ******************************************************************************/


/******************************************************************************
 * NAMESPACE - (N)
 ******************************************************************************/
namespace TelreNor.Forms
{
  /******************************************************************************
  * TYPES - (T)
  ******************************************************************************/
  #region Data Types

  /******************************************************************************
   * CLASS FrmMain - (CFM)
   ******************************************************************************/
  /// <summary>
  /// the main form of the program.
  /// </summary>
  public partial class FrmMain : Form
  {

    #region *** public ***
    #region methods

    /// <summary>
    /// generates xml from database fields
    /// </summary>
    public XmlDocument createXml()
    {
      // An empty tree yields null instead of a document; otherwise the root node at index 0 is
      // taken as the person.
      if (treeView.Nodes.Count == 0) { return null; }

      // The root element is named after the application name with its spaces removed, and the
      // document is built from the version and release constants.
      XmlDocument xNewDoc = xmlHandler.createEmptyDoc(MyConst.APP_NAME.Replace(" ", ""), MyConst.APP_VERSION, MyConst.APP_RELEASE);

      MyTreeNode nodeParent = (MyTreeNode)treeView.Nodes[0];

      XmlNode xConNodePerson = xNewDoc.CreateXmlNodeEx("person", string.Empty);

      // A node has a panel (Uc) only after it has been shown; without one, its cached XML is
      // copied section by section, so that XML must contain basisdaten, termine and notizen or
      // SelectSingleNode returns null and the copy throws.
      if (nodeParent.Uc == null) // if PanePerson is not loaded use xml from nodes ...
      {
        // 'basisdaten'
        xConNodePerson.AppendChild(xNewDoc.CreateXmlNodeEx("basisdaten", nodeParent.XmlNode.SelectSingleNode("./basisdaten").InnerXml, true));
        // 'termine'
        xConNodePerson.AppendChild(xNewDoc.CreateXmlNodeEx("termine", nodeParent.XmlNode.SelectSingleNode("./termine").InnerXml, true));
        // 'notizen'
        xConNodePerson.AppendChild(xNewDoc.CreateXmlNodeEx("notizen", nodeParent.XmlNode.SelectSingleNode("./notizen").InnerXml, true));
      }
      else
      {
        // The panel's first control is cast to a TabControl, and each tab page writes its own
        // fields into the person element.
        foreach (TabPage tp in ((TabControl)nodeParent.Uc.Controls[0]).TabPages)
        {
          xmlHandler.writeDataToXml(xNewDoc, xConNodePerson, tp);
        }
      }

      xNewDoc.DocumentElement.AppendChild(xConNodePerson);

      // Rebinding the node to the new element means a later call without a panel copies from this
      // freshly built XML rather than from the XML first loaded.
      nodeParent.XmlNode = xConNodePerson;

      // vPos counts only real vertraege and skips category nodes, so positions run 1, 2, 3 in tree
      // order; loadPersonFromXml sorts by this pos attribute to restore that order.
      int vPos = 0;
      List<MyTreeNode> lstVertraege = TreeHandler.collectVertraege();
      foreach (MyTreeNode node in lstVertraege)
      {
        if (!node.isCategoryNode) {
          vPos++;
          XmlNode xConNodeVertrag = xNewDoc.CreateXmlNodeEx("vertrag", string.Empty);
          string id = null;
          // A node without a database id gets a new GUID, stored back on the node so later calls
          // reuse it instead of creating another.
          if (!string.IsNullOrEmpty(node.DatabaseId))
          {
            id = node.DatabaseId;
          }
          else
          {
            id = Guid.NewGuid().ToString();
            node.DatabaseId = id;
          }

          // For a node with no panel, the cached inner XML is copied and the id attribute of the
          // cached element replaces the id chosen above, so that attribute must exist.
          if (node.Uc == null)
          {
            xConNodeVertrag.InnerXml = node.XmlNode.InnerXml;
            id = node.XmlNode.Attributes["id"].Value;
          }
          else
          {
            foreach (TabPage tpDt in ((TabControl)node.Uc.Controls[0]).TabPages)
            {
              xmlHandler.writeDataToXml(xNewDoc, xConNodeVertrag, tpDt);
            }
          }

          xConNodeVertrag.Attributes.Append(xNewDoc.CreateAttributeEx("id", id));
          // art carries the enum name and itemtype its integer value; loadPersonFromXml parses
          // itemtype back into the item type.
          xConNodeVertrag.Attributes.Append(xNewDoc.CreateAttributeEx("art", node.ItemType.ToString()));
          xConNodeVertrag.Attributes.Append(xNewDoc.CreateAttributeEx("itemtype", ((int)node.ItemType).ToString()));
          xConNodeVertrag.Attributes.Append(xNewDoc.CreateAttributeEx("pos", vPos.ToString()));

          xConNodePerson.AppendChild(xConNodeVertrag);
          // As with the person node, the vertrag node now points into the new document.
          node.XmlNode = xConNodeVertrag;

          TreeHandler.setCrossedOutOrNot(node);
        }
      }

      // The heading is refreshed unless the work panel is empty or shows the overall list. Because
      // hasSomethingToStore also calls this method, these refreshes happen during plain change
      // checks too.
      if (pnlWork.Controls.Count > 0 && !(pnlWork.Controls[0] is PanelGesamtliste))
      {
        panelHandler.doRefreshHeading((MyTreeNode)treeView.SelectedNode);
      }

      TreeHandler.refreshActualNodeText();

      return xNewDoc;
    }

    /// <summary>
    /// gets the result of a database select and loads it into the treeview.
    /// </summary>
    public void loadPersonFromXml(XmlDocument doc, string databaseId, bool selected)
    {
      // The user attribute is stripped on load, just as savePerson strips it after saving, so the
      // baseline and later createXml output are compared without it.
      new MandantenHandler().removeUserAttribute(doc);
      XmlNode xPerson = doc.DocumentElement.SelectSingleNode("./person");
      this.addPerson(xPerson, databaseId, selected);

      // Vertraege are first ordered by their pos attribute; in three-level mode the list is sorted
      // again with the two-level comparator so items can be placed under category nodes.
      List<XmlNode> vertraegeSorted = xPerson.SelectNodes("./vertrag").SortByAttribute("pos");
      if (MyGlobal.config.Config.TreeViewThreeLevels)
      {
        vertraegeSorted.Sort(new TreeViewHandler.MyTwoLevelDesignComparator());
      }

      // start initial values ... always differs from actual one
      MyEnums.EnumCategoryType actualCat = MyEnums.EnumCategoryType.eNone;
      MyEnums.EnumCategoryType newCat = MyEnums.EnumCategoryType.eNone;
      MyTreeNode actCategory = null;

      // add vertraege to treeview
      foreach (XmlNode xVertrag in vertraegeSorted)
      {
        // The itemtype attribute must hold an integer, because Int32.Parse throws on a missing or
        // non-numeric value.
        MyEnums.EnumItemType itemType = (MyEnums.EnumItemType)Int32.Parse(xVertrag.Attributes["itemtype"].Value);
        if (MyGlobal.config.Config.TreeViewThreeLevels)
        {
          newCat = categoryHelper.getCategory4Item(itemType);
          // A category node is created whenever an item's category differs from the previous
          // item's, so a category gets a single node only if its items are adjacent after sorting.
          if (newCat != actualCat)
          {
            // Int32.MinValue is the same position getOrInsertCategory passes when no later
            // category exists.
            actCategory = this.addCategory(newCat, Int32.MinValue); // add new category node only if new category and act category differ! 
          }
          this.addVertrag(itemType, xVertrag, false, actCategory);
          actualCat = newCat;
        }
        else
        {
          this.addVertrag(itemType, xVertrag, false);
        }
      }

      // The baseline is taken only after the tree is filled, so change checks compare against
      // exactly what was loaded.
      _formerXml = doc.InnerXml;

      if (selected) {
        treeView.Nodes[0].EnsureVisible();
      }
    }

    public void refreshFormerXml(XmlDocument doc) { _formerXml = doc.InnerXml; }

    /// <summary>
    /// inserts the person node into the treeview and loads all childnodes.
    /// </summary>
    public void addPerson(XmlNode xNode, string databaseId, bool selected = false)
    {
      // Before the tree is cleared, the user is offered a chance to save unsaved changes to the
      // person currently shown.
      if (hasSomethingToStore()) { doStore(); }

      // The work panel is emptied first so no panel of the previous person stays visible.
      this.pnlWork.Controls.Clear();

      // Layout is suspended while the tree is cleared and refilled, so it is redrawn once instead
      // of once per node.
      TreeHandler.SuspendLayout();

      TreeHandler.clear();
      TreeHandler.addPerson(xNode, databaseId, selected);

      TreeHandler.ResumeLayout();

      this.cmdDelete.Enabled = true;
    }

    /// <summary>
    /// is a change made?
    /// </summary>
    public bool hasSomethingToStore()
    {
      // An empty or null baseline counts as a change whenever a tree exists. Otherwise the full
      // createXml text is compared, which also rebinds node XML and refreshes texts as a side
      // effect.
      return treeView.Nodes.Count > 0 && (String.IsNullOrEmpty(_formerXml) || !_formerXml.Equals(createXml().InnerXml));
    }

    /// <summary>
    /// is a(n) change/deletion/insertion of termine made?
    /// </summary>
    public bool hasSomethingToStoreTermine()
    {
      // at the beginning _formerXml maybe null - just test termine if this isn't so ...
      bool hasToStore = treeView.Nodes.Count > 0 && String.IsNullOrEmpty(_formerXml);
      // The two documents are parsed and their termin elements compared only when a baseline
      // exists and the full text differs; a change elsewhere, such as in notizen, leaves the
      // result false.
      if (!hasToStore)
      {
        string innerXml = createXml().InnerXml;
        if (!_formerXml.Equals(innerXml))
        {
          XmlDocument xDocFormerXml = new XmlDocument();
          xDocFormerXml.LoadXml(_formerXml);
          XmlDocument xDocActualXml = new XmlDocument();
          xDocActualXml.LoadXml(innerXml);

          // Sorting both lists by datum and uhrzeit means a different order alone does not count.
          // The counts are compared first, for example 2 stored against 3 current gives true at
          // once, and only equal counts lead to the pairwise InnerText comparison.
          List<XmlNode> terminesFormerXml = xDocFormerXml.SelectNodes("//termin").SortByDateAndTime("datum", "uhrzeit");
          List<XmlNode> terminesActualXml = xDocActualXml.SelectNodes("//termin").SortByDateAndTime("datum", "uhrzeit");

          hasToStore = terminesFormerXml.Count != terminesActualXml.Count;

          if (!hasToStore)
          {
            for (int i = 0; i < terminesActualXml.Count; i++)
            {
              if (!terminesActualXml[i].InnerText.Equals(terminesFormerXml[i].InnerText)) { hasToStore = true; break; }
            }
          }
        }
      }

      return hasToStore;
    }

    /// <summary>
    /// ask for saving changes and stores data ...
    /// </summary>
    public void doStore()
    {
      string hint = "Es wurden Daten verändert. Möchten Sie diese speichern?";

      // Only Yes saves; No leaves the baseline unchanged, so the same change is reported again on
      // the next check.
      if (MessageBox.Show(hint, "Speichern?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        rbStartCmdSave_ItemClick(null, null);
        // Clearing the baseline after saving makes hasSomethingToStore report true while a tree
        // exists, until loadPersonFromXml, savePerson or refreshFormerXml sets it again.
        _formerXml = null;
      }
    }

    /// <summary>
    /// adds a new vertrag to the treeview.
    /// </summary>
    public MyTreeNode addVertrag(MyEnums.EnumItemType itemType, XmlNode xNode, bool selected = false, MyTreeNode nodeCategory = null)
    {
      // Layout is suspended around the insertion so the tree is redrawn once.
      TreeHandler.SuspendLayout();

      MyTreeNode node = TreeHandler.addVertrag(itemType, xNode, selected, nodeCategory);

      TreeHandler.ResumeLayout();

      // Any added vertrag means there is something to delete.
      this.cmdDelete.Enabled = true;

      return node;
    }

    /// <summary>
    /// adds a new category node to the treeview.
    /// </summary>
    public MyTreeNode addCategory(MyEnums.EnumCategoryType categoryType, int pos = Int32.MinValue)
    {
      TreeHandler.SuspendLayout();

      MyTreeNode node = TreeHandler.addCategory(categoryType, pos);

      TreeHandler.ResumeLayout();

      return node;
    }

    /// <summary>
    /// checks the controls enabled status ...
    /// </summary>
    public void checkEnabled()
    {
      // Each of these states depends only on whether a person is loaded. The context menu entries
      // are addressed by position 1 and 3, so reordering that menu changes which entries are
      // toggled.
      this.cmdDelete.Enabled = treeView.Nodes.Count > 0;
      this.rbStartCmdNewVertrag.Enabled = treeView.Nodes.Count > 0;
      this.rbStartCmdNewVertragQuick.Enabled = treeView.Nodes.Count > 0;
      this.mnuContext.Items[1].Enabled = treeView.Nodes.Count > 0;
      this.mnuContext.Items[3].Enabled = treeView.Nodes.Count > 0;
      this.rbStartCmdSave.Enabled = treeView.Nodes.Count > 0;

      // just change button label ...
      if (treeView.Nodes.Count > 0)
      {
        // The label is only set here, never reset when the tree is empty.
        cmdDelete.Text = "Löschen";
      }

      // Because this runs after the general enabling, in three-level mode it overrides it and
      // disables deleting while a category node is selected.
      if (MyGlobal.config.Config.TreeViewThreeLevels)
      {
        if (cmdDelete.Enabled && treeView.SelectedNode != null)
        {
          if (((MyTreeNode)treeView.SelectedNode).isCategoryNode)
          {
            cmdDelete.Enabled = false;
          }
        }
      }
    }

    /// <summary>
    /// removes a MyTreeNode from TreeView
    /// </summary>
    public void removeFromTree(MyTreeNode n, bool withoutNodeSelection = false)
    {
      if (n != null)
      {
        MyTreeNode nCat = null;
        // A person node has no category, and in two-level mode no vertrag has one either, so nCat
        // stays null in both cases.
        if (n.ItemType != MyEnums.EnumItemType.ePerson)
        {
          // The parent is read before Remove, because once the node is detached its category can
          // no longer be reached through it.
          nCat = MyGlobal.config.Config.TreeViewThreeLevels ? (MyTreeNode)n.Parent : null;
        }
        // The panel is taken out of the work area and disposed so the detached node holds no live
        // control.
        this.pnlWork.Controls.Remove(n.Uc);
        if (n.Uc != null)
        {
          n.Uc.Dispose();
          n.Uc = null;
        }

        // _noNodeSelection is set only for the duration of the removal below and is reset
        // afterwards.
        if (withoutNodeSelection) { _noNodeSelection = true; }

        // Removes the node from whichever collection holds it (Mono's treeView.Nodes.Remove only
        // finds root nodes).
        n.Remove();
        // A category left without children is removed too, so no empty category nodes remain.
        if (nCat != null)
        {
          if (!(nCat.Nodes.Count > 0)) { nCat.Remove(); }
        }

        if (withoutNodeSelection) { _noNodeSelection = false; }

        // Buttons are re-evaluated; removing the last node, for example, disables delete and save.
        checkEnabled();
      }
    }

    /// <summary>
    /// starts quick vertrag input and adds an vertrag
    /// </summary>
    public void showVertragSelectionQuick()
    {
      // eNone marks a cancelled or empty selection and ends the method without adding anything.
      MyEnums.EnumItemType typeToAdd = MyEnums.EnumItemType.eNone;

      DlgVertragSelection dlg = new DlgVertragSelection();
      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
        typeToAdd = dlg.SelectedItem;
      }
      dlg.Dispose(); dlg = null;

      if (typeToAdd == MyEnums.EnumItemType.eNone) { return; }

      // Types without quick entry fall back, after a hint, to adding an empty vertrag with its
      // full panel selected.
      if (!new CategoryHelper().getValidVertraege4QuickVertrag().Contains(typeToAdd)) // quick vertrag not possible?!
      {
        string noValidHint = "Für diese Vertragsart gibt es keine Schnelleingabe. \nSie werden zur ausführlichen Vertragsanlage weitergeleitet.";
        MessageBox.Show(this, noValidHint, "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        this.addVertrag(typeToAdd, null, true, this.getOrInsertCategory(typeToAdd));
      }
      else
      {
        DlgVertragQuick dlgQuick = new DlgVertragQuick(typeToAdd);
        if (dlgQuick.ShowDialog(this) == DialogResult.OK)
        {
          MyTreeNode node = this.addVertrag(typeToAdd, null, true, this.getOrInsertCategory(typeToAdd));
          // The quick data is copied only when the new node's panel implements IQuickVertrag;
          // otherwise the vertrag stays empty.
          if (node.Uc is IQuickVertrag)
          {
            ((IQuickVertrag)node.Uc).fillWithQuickVertragData(dlgQuick.Node);
          }
        }
        dlgQuick.Dispose(); dlgQuick = null;
      }
    }

    /// <summary>
    /// starts classic vertrag input and adds an vertrag
    /// </summary>
    public void showVertragSelection()
    {
      DlgVertragSelection dlg = new DlgVertragSelection();
      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
        this.addVertrag(dlg.SelectedItem, null, true, this.getOrInsertCategory(dlg.SelectedItem));
      }
      dlg.Dispose(); dlg = null;
    }

    /// <summary>
    /// creates a category node when it doesn't exist and returns it ...
    /// </summary>
    public MyTreeNode getOrInsertCategory(MyEnums.EnumItemType itemType)
    {
      // In two-level mode no category exists, so null is returned and addVertrag receives no
      // parent category.
      if (!MyGlobal.config.Config.TreeViewThreeLevels) { return null; }

      MyEnums.EnumCategoryType actualCategory = categoryHelper.getCategory4Item(itemType);

      MyTreeNode nCategory = TreeHandler.findCategory(actualCategory);
      if (nCategory == null) // category doesn't exist ...
      {
        // The index is taken from the first existing category whose configured position is
        // greater. For existing positions 1, 4 and 7 and a new category at 5, it is inserted at
        // index 2, before 7. If none is greater, it is added at the end.
        int desiredPosition = categoryHelper.getCategoryPosition(actualCategory);
        int index = Int32.MinValue;
        for (int i = 0; i < treeView.Nodes[0].Nodes.Count; i++)
        {
          // The loop reads CategoryType from every child of the root, so in three-level mode each
          // root child is expected to be a category node.
          int iPos = categoryHelper.getCategoryPosition(((MyTreeNode)treeView.Nodes[0].Nodes[i]).CategoryType);
          if (iPos > desiredPosition)
          {
            index = i;
            break;
          }
        }
        nCategory = this.addCategory(actualCategory, index);
      }

      return nCategory;
    }

    #endregion
    #endregion

    #region *** private ***
    #region methods

    /// <summary>
    /// starts the terminuebersicht and shows incoming and extended vertrag termine ...
    /// </summary>
    private void showTerminUebersicht()
    {
      // Saving is offered only when termine changed; declining still opens the overview, which
      // then shows the stored data.
      if (this.treeView.Nodes.Count > 0 && this.hasSomethingToStoreTermine())
      {
        string s = "Um die Terminübersicht auf dem neusten Stand zu bringen, " +
                   "müssen zunächst die aktuellen Daten gespeichert werden.\n\n" +
                   "Sollen die Änderungen jetzt gespeichert werden?";
        if (MessageBox.Show(s, "TELRENOR Vertragsverwaltung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
        {
          this.savePerson();
        }
      }

      this.Cursor = Cursors.WaitCursor;

      DlgTerminUebersicht dlg = new DlgTerminUebersicht();
      dlg.ShowDialog(this);
      dlg.Dispose(); dlg = null;

      this.Cursor = Cursors.Default;
    }

    /// <summary>
    /// Shows a dialog to set an own display name for the selected vertrag or category, placed at
    /// the given location or near the mouse cursor.
    /// </summary>
    private void showOwnNameDialog(Point? location = null)
    {
      MapHelper mHlp = new MapHelper();
      // eBank is only an initial value; cType is used only when a category is selected.
      MyEnums.EnumCategoryType cType = MyEnums.EnumCategoryType.eBank;
      bool isCategory = TreeHandler.isSelectedNodeCategory();
      if (isCategory) { cType = ((MyTreeNode)treeView.SelectedNode).CategoryType; }
      OwnNameHandler ownHandler = new OwnNameHandler(pnlWork);
      string ownName = isCategory ? ownHandler.getOwnNameForCategoryOrDefault(cType) : ownHandler.getOwnName();
      // A vertrag with no stored own name is pre-filled with the display text of its item type.
      if (string.IsNullOrEmpty(ownName))
      {
        if (!isCategory)
        {
          if (TreeHandler.getSelectedVertrag() != null)
          {
            ownName = mHlp.mapItemTypeToString(TreeHandler.getSelectedVertrag().ItemType);
          }
        }
      }
      DlgOwnName dlg = new DlgOwnName(isCategory);
      dlg.OwnName = ownName;

      if (!location.HasValue)
      {
        // If the dialog would reach past the working area's bottom edge, it opens above the
        // cursor instead.
        if ((Control.MousePosition.Y + dlg.Height) > Screen.GetWorkingArea(MousePosition).Bottom)
        {
          dlg.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y - dlg.Height);
        }
        else
        {
          dlg.Location = Control.MousePosition;
        }
      }
      else
      {
        dlg.Location = location.Value;
      }

      // Entering the default display text stores an empty own name, so the default text is shown
      // again and follows later changes of the mapping.
      if (dlg.ShowDialog(this) == DialogResult.OK)
      {
        if (!isCategory)
        {
          if (dlg.OwnName.Equals(mHlp.mapItemTypeToString(TreeHandler.getSelectedVertrag().ItemType)))
          {
            ownHandler.setOwnName(string.Empty);
          }
          else
          {
            ownHandler.setOwnName(dlg.OwnName);
          }
          // For a vertrag the person is saved right away; the category branch does not save here.
          this.savePerson();
          TreeHandler.refreshActualNodeText();
          panelHandler.doRefreshHeading(TreeHandler.getSelectedVertrag());
        }
        else
        {
          if (dlg.OwnName.Equals(mHlp.mapCategoryToString(cType)))
          {
            ownHandler.setOwnNameForCategory(cType, string.Empty);
          }
          else
          {
            ownHandler.setOwnNameForCategory(cType, dlg.OwnName);
          }
          TreeHandler.refreshActualCategoryText();
          panelHandler.doRefreshHeading(TreeHandler.getSelectedCategory());
        }
      }

      dlg.Dispose(); dlg = null;
    }

    /// <summary>
    /// switches two nodes in treeview (selected and above or selected and bottom)
    /// and ... very important ... saves person
    /// </summary>
    public void switchNodePositions(int targetIndex, int sourceIndex)
    {
      // Both indices are positions in the flat list from collectVertraege, not child indices in
      // the tree.
      List<MyTreeNode> vertraege = TreeHandler.collectVertraege();
      MyTreeNode nSource = vertraege[sourceIndex];
      MyTreeNode nTarget = vertraege[targetIndex];

      // if "two level design" position in proper catgory ...
      if (MyGlobal.config.Config.TreeViewThreeLevels)
      {
        CategoryHelper cHlp = new CategoryHelper();
        MyEnums.EnumCategoryType categoryType = cHlp.getCategory4Item(vertraege[sourceIndex].ItemType);
        int startIndex = 0;
        // startIndex is the list position of the first vertrag in the source's category.
        for (int i = 0; i < vertraege.Count; i++)
        {
          if (cHlp.getCategory4Item(vertraege[i].ItemType).Equals(categoryType))
          {
            startIndex = i;
            break;
          }
        }
        // Subtracting it turns list positions into child indices under that category node; if the
        // category starts at list index 4, source 6 and target 5 become 2 and 1. The target must
        // lie in the same category.
        targetIndex -= startIndex;
        sourceIndex -= startIndex;
        MyTreeNode nParent = TreeHandler.findCategory(categoryType);
        nParent.Nodes.RemoveAt(sourceIndex);
        nParent.Nodes.Insert(targetIndex, nSource);
      }
      else
      {
        // In two-level mode the list positions are used directly as indices under the person root.
        treeView.Nodes[0].Nodes.RemoveAt(sourceIndex);
        treeView.Nodes[0].Nodes.Insert(targetIndex, nSource);
      }

      treeView.Refresh();

      // Saving after every move stores the new pos attributes, which loadPersonFromXml relies on
      // to restore the order.
      savePerson();
    }

    public void savePerson()
    {
      if (treeView.Nodes.Count > 0)
      {
        MandantenHandler mhdl = new MandantenHandler();
        XmlDocument xDoc = createXml();
        // The user attribute is present only while the document is written to the database.
        mhdl.addUserAttribute(xDoc, treeView.Nodes[0]);
        // The returned id is stored on the root so the next save addresses the same record.
        string databaseId = dbHandler.savePerson(xDoc, ((MyTreeNode)treeView.Nodes[0]).DatabaseId, null, null);
        ((MyTreeNode)treeView.Nodes[0]).DatabaseId = databaseId;
        mhdl.removeUserAttribute(xDoc);
        // The baseline is taken after the user attribute is removed, matching createXml output for
        // later comparisons.
        _formerXml = xDoc.InnerXml;

        // When the overall list is shown, it re-selects the current node so it reflects the saved
        // data.
        if (pnlWork.Controls.Count > 0 && (pnlWork.Controls[0] is PanelGesamtliste))
        {
          if (treeView.Nodes.Count > 0 && treeView.SelectedNode != null)
          {
            ((PanelGesamtliste)pnlWork.Controls[0]).doPreSelect((MyTreeNode)treeView.SelectedNode);
          }
        }
      }
    }

    /// <summary>
    /// starts the terminerinnerungen dlg ...
    /// </summary>
    private void showTerminErinnerungen(bool cameFromStart = false)
    {
      if (!cameFromStart)
      {
        if (this.treeView.Nodes.Count > 0 && this.hasSomethingToStoreTermine())
        {
          string s = "Um die Terminerinnerungen auf dem neusten Stand zu bringen, müssen zunächst " +
                     "die aktuellen Daten gespeichert werden.\n\n" +
                     "Sollen die Änderungen jetzt gespeichert werden?";
          if (MessageBox.Show(s, "TELRENOR Vertragsverwaltung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            this.savePerson();
          }
        }
      }

      this.Cursor = Cursors.WaitCursor;

      DlgTerminReminder dlg = new DlgTerminReminder() { CameFromProgramStart = cameFromStart };
      // At program start the list is filled first, and if it holds no reminders the dialog is
      // never shown; that path also resets the cursor and disposes the dialog.
      if (cameFromStart)
      {
        dlg.fillList("Alle Terminerinnerungen anzeigen");
        if (cameFromStart && !(dlg.getCount() > 0)) { this.Cursor = Cursors.Default; dlg.Dispose(); return; }
      }
      dlg.ShowDialog(this);
      dlg.Dispose(); dlg = null;

      this.Cursor = Cursors.Default;
    }

    public void saveWindowConfiguration()
    {
      ConfigUserObject userObj = MyGlobal.config.Config.getUserObject4ActualUser();

      userObj.LastWindowState = this.WindowState;
      Rectangle lastRect = new Rectangle();
      // Negative coordinates, as with a window partly off screen, are clamped to 0.
      lastRect.X = this.Location.X < 0 ? 0 : this.Location.X;
      lastRect.Y = this.Location.Y < 0 ? 0 : this.Location.Y;
      // Only a normal window records its size; maximized or minimized states store zero width and
      // height.
      if (this.WindowState == FormWindowState.Normal)
      {
        lastRect.Width = this.Width;
        lastRect.Height = this.Height;
      }
      else
      {
        lastRect.Width = 0;
        lastRect.Height = 0;
      }
      userObj.LastMainWindowRect = lastRect;
    }

    /// <summary>
    /// saves the actual selcetion in xml configuration
    /// </summary>
    public void saveTreeviewConfiguration()
    {
      // Both values are cleared first so no stale entries remain when the tree is empty or the
      // person node is selected.
      MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedPerson = null;
      MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedVertrag = null;

      if (treeView.Nodes.Count > 0)
      {
        MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedPerson = ((MyTreeNode)treeView.Nodes[0]).DatabaseId;
        if (treeView.SelectedNode != null && ((MyTreeNode)treeView.SelectedNode).ItemType != MyEnums.EnumItemType.ePerson)
        {
          MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedVertrag = ((MyTreeNode)treeView.SelectedNode).DatabaseId;

          #region collapsed categories if TreeViewThreeLevels

          // Collapsed categories are stored as type names each followed by "|", for example
          // "eBank|" for a collapsed bank category; this happens only while a vertrag is selected.
          if (MyGlobal.config.Config.TreeViewThreeLevels)
          {
            string sCats = string.Empty;
            foreach (MyTreeNode n in treeView.Nodes[0].Nodes)
            {
              if (n.isCategoryNode && !n.IsExpanded) { sCats += n.CategoryType.ToString() + "|"; }
            }
            MyGlobal.config.Config.getUserObject4ActualUser().LastCallapsedCategoriesThreeLevels = sCats;
          }

          #endregion
        }
      }
    }

    /// <summary>
    /// debug test entries creation
    /// </summary>
    public void debug_createTestEntries(int count)
    {
      MessageBox.Show("Es werden vom aktuell geladenen Vertragsnehmer " + count.ToString() + " Kopien erstellt.");

      this.Cursor = Cursors.WaitCursor;

      for (int i = 0; i < count; i++)
      {
        // Each copy is built from the current tree. Every vertrag gets a new GUID, the name is set
        // to the loop counter, and the copy is saved with no database id.
        XmlDocument xDoc = createXml();
        foreach (XmlNode xVertrag in xDoc.DocumentElement.SelectSingleNode("./person").SelectNodes("./vertrag"))
        {
          xVertrag.Attributes["id"].Value = System.Guid.NewGuid().ToString();
        }
        xDoc.DocumentElement.SelectSingleNode("./person/basisdaten/name").InnerText = i.ToString();
        dbHandler.savePerson(xDoc, null, null, null);
        Console.WriteLine("Vertragsnehmer " + i.ToString() + " erstellt.");
      }

      this.Cursor = Cursors.Default;
      MessageBox.Show("fertig");
    }

    private void loadLastState()
    {
      // The overall list must be the first control of the work panel, or this cast throws.
      PanelGesamtliste p = (PanelGesamtliste)pnlWork.Controls[0];
      p.doPreSelectPerson(MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedPerson);
      p.doPreSelectVertrag(MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedVertrag);

      // A stored person without a vertrag loads that person; with both stored, the vertrag is
      // loaded only if the pre-selected person and vertrag match the stored ids.
      if (!string.IsNullOrEmpty(MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedPerson) &&
         string.IsNullOrEmpty(MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedVertrag))
      {
        if (p.getSelectedPerson() != null)
        {
          DbHandler.DbResultObject ro = (DbHandler.DbResultObject)p.getSelectedPerson().Tag;
          p.loadPersonInTree(ro, true);
        }
      }
      else if (!string.IsNullOrEmpty(MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedPerson) &&
              !string.IsNullOrEmpty(MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedVertrag))
      {
        if (p.getSelectedPerson() != null)
        {
          DbHandler.DbResultObject ro = (DbHandler.DbResultObject)p.getSelectedPerson().Tag;
          if (ro.DatabaseId.Equals(MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedPerson))
          {
            if (p.getSelectedVertrag() != null)
            {
              if (((XmlNode)p.getSelectedVertrag().Tag).Attributes["id"].Value.Equals(MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedVertrag))
              {
                p.loadVertragInTree((XmlNode)p.getSelectedVertrag().Tag);
              }
            }
          }
        }
      }

      #region collapse categories if TreeViewThreeLevels

      // Collapsed state is restored only in three-level mode, when a selection and a category list
      // were stored.
      if (MyGlobal.config.Config.TreeViewThreeLevels &&
         (!string.IsNullOrEmpty(MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedPerson) || !string.IsNullOrEmpty(MyGlobal.config.Config.getUserObject4ActualUser().LastSelectedVertrag)) &&
         !string.IsNullOrEmpty(MyGlobal.config.Config.getUserObject4ActualUser().LastCallapsedCategoriesThreeLevels))
      {
        string sCats = MyGlobal.config.Config.getUserObject4ActualUser().LastCallapsedCategoriesThreeLevels;
        foreach (MyTreeNode n in treeView.Nodes[0].Nodes)
        {
          if (n.isCategoryNode)
          {
            // A category is matched by a substring search in the stored list; collapsed nodes
            // switch to the "_add" icon variant.
            if (sCats.IndexOf(n.CategoryType.ToString()) > -1)
            {
              n.Collapse();
              n.ImageKey = n.CategoryType.ToString() + "_add";
              n.SelectedImageKey = n.ImageKey;
            }
          }
        }
      }

      #endregion
    }

    /// <summary>
    /// checks for program update behind product server and shows dlg to the user ...
    /// </summary>
    private void doAutoUpdateCheck()
    {
      #region check for noupdatecheck arg

      // A command-line switch skips the check entirely.
      if (Environment.GetCommandLineArgs().Contains(MyConst.COMMANDLINE_ARGS_NO_UPDATE_CHECK)) { return; }

      #endregion

      UpdateCheckHandler updateCheckHandler = new UpdateCheckHandler();

      #region check if 'LastUpdateCheck' changed ...

      string lastUpdateCheck = MyGlobal.config.Config.LastUpdateCheck;
      // The check runs at most once a day: the stored short date string is compared with today's
      // in the current culture's format.
      if (!string.IsNullOrEmpty(lastUpdateCheck) && lastUpdateCheck.Equals(DateTime.Now.Date.ToShortDateString()))
      {
        return;
      }

      #endregion

      try
      {
        ConfigUserObject userObject = MyGlobal.config.Config.getUserObject4ActualUser();

        string notShowAgainVersion = userObject.UpateCheckNeverMoreForThisVersion;
        // The version the user dismissed is passed in; when the user chooses not to be asked
        // again, version and release from the server are stored joined together.
        bool success = updateCheckHandler.doAction(false, notShowAgainVersion);
        if (success)
        {
          if (updateCheckHandler.ShowNeverMore)
          {
            userObject.UpateCheckNeverMoreForThisVersion = updateCheckHandler.VersionFromServer + updateCheckHandler.ReleaseFromServer;
          }
        }

        // This is reached only without an exception, so after a failure the date is not stored and
        // the next start tries again.
        MyGlobal.config.Config.LastUpdateCheck = DateTime.Now.Date.ToShortDateString();
      }
      catch (Exception)
      {
        // The not-reachable dialog is shown unless the user has opted out, and a new opt-out is
        // stored in the user configuration.
        if (!MyGlobal.config.Config.getUserObject4ActualUser().UpdateCheckNotReachableShowNeverMore)
        {
          DlgUpdateCheckHandler dlgHandler = new DlgUpdateCheckHandler();
          dlgHandler.showNotReachable(new VvwLiz().Url, System.Drawing.Color.White, this.Font.Size);
          if (dlgHandler.ShowNeverMoreNotReachable)
          {
            MyGlobal.config.Config.getUserObject4ActualUser().UpdateCheckNotReachableShowNeverMore = true;
          }
        }
      }
    }

    #endregion
    #endregion
  }
  #endregion
}
