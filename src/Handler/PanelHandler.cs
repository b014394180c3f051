/*
 * Manages the user controls shown in the work panel, one per tree node, along with the heading
 * picture and labels above it. Selecting a node either creates its control, fills it from the
 * node's XML and docks it into the work panel, or brings the node's existing control to the front;
 * the heading is then refreshed from the same node. Each node keeps its control in Uc, so a panel
 * is built once and reused until it is unloaded. When the work panel holds more than ten controls,
 * full-list panels are removed first, then panels whose content matches the selected person's
 * stored database document, and the owning nodes lose their Uc so they are rebuilt later.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Classes.Interfaces;
using TelreNor.Composers;
using TelreNor.Creators;
using TelreNor.Helper;
using TelreNor.Misc.Classes4All;
using TelreNor.Panels;

#endregion

namespace TelreNor.Handler
{
    public class PanelHandler
    {
        #region members

        /// <summary>
        /// The panel most recently docked or brought to the front; set both in loadInPnlWork and by
        /// loadPanelInPnlWork.
        /// </summary>
        public PanelBase ActivePanel { get; set; }

        /// <summary>
        /// Unloading starts only when the work panel holds more than this many controls and stops
        /// as soon as the count is back at or below it.
        /// </summary>
        private int MAX_PANELS_IN_PNLWORK = 10;

        /// <summary>
        /// These references come from the public constructor; every public method dereferences
        /// them, so they must be non-null.
        /// </summary>
        private Panel _pnlWork = null;
        private PictureBox _picHeading = null;
        private PictureBox _picOwnName = null;
        private Label _lblHeadingBold = null;
        private Label _lblHeadingRegular = null;

        private PanelCreator _pcre = new PanelCreator();
        private XmlHandler _xhdl = new XmlHandler();
        private ImageCreator _icre = new ImageCreator();
        private MapHelper _mhlp = new MapHelper();
        private TextComposer _tcom = new TextComposer();
        private MaskHelper _mshlp = new MaskHelper();

        #endregion

        #region methods

        /// <summary>
        /// Keeps the handler from being created without the work panel and heading controls.
        /// </summary>
        private PanelHandler()
        {
        }

        public PanelHandler(Panel pnlWork,
                            PictureBox picHeading,
                            Label lblHeadingBold,
                            Label lblHeadingRegular,
                            PictureBox picOwnName)
        {
            _pnlWork            = pnlWork;
            _picHeading         = picHeading;
            _lblHeadingBold     = lblHeadingBold;
            _lblHeadingRegular  = lblHeadingRegular;
            _picOwnName         = picOwnName;
        }

        /// <summary>
        /// A node with no control gets one: category nodes get a category panel with no data load,
        /// and item nodes get a panel for their item type filled from their XML. A node without an
        /// XmlNode is a new entry, so focus goes to the panel's first child control.
        /// </summary>
        public void loadPanelInPnlWork(MyTreeNode tn)
        {
            if (tn.Uc == null)
            {
                if (!tn.isCategoryNode)
                {
                    tn.Uc = _pcre.createPanel(tn.ItemType);

                    // Must follow the assignment to tn.Uc, because loadDataInPanel reads the tab
                    // pages of that control.
                    loadDataInPanel(tn);
                }
                else
                {
                    tn.Uc = _pcre.createCategoryPanel(tn.CategoryType);
                }

                loadInPnlWork(tn.Uc, tn);

                ActivePanel = (PanelBase)tn.Uc;

                // at new vertrag focus first control
                if (tn.XmlNode == null)
                {
                    ActivePanel.doFocusFirstControl(ActivePanel.Controls[0]);
                }
            }
            else
            {
                // Wrapping the z-order change in Suspend/ResumeLayout lays out the work panel
                // once.
                _pnlWork.SuspendLayout();
                tn.Uc.BringToFront();
                _pnlWork.ResumeLayout();

                ActivePanel = (PanelBase)tn.Uc;
            }

            // Category panels refresh on every selection, even when reused, so they reflect the
            // node's current children.
            if (tn.isCategoryNode)
            {
                ((PanelCategory)tn.Uc).refreshData(tn);
            }

            doRefreshHeading(tn);
        }

        /// <summary>
        /// Does the same as doRefreshHeading(null), except that it leaves the heading picture's
        /// visibility unchanged.
        /// </summary>
        public void doClearHeading()
        {
            _picHeading.Image       = null;
            _lblHeadingBold.Text    = "";
            _lblHeadingRegular.Text = "";
            _picOwnName.Visible     = false;
        }

        /// <summary>
        /// Handles three cases: no node clears everything, a category node shows its name and child
        /// count without a picture, and an item node shows a circle image plus composed bold and
        /// regular text.
        /// </summary>
        public void doRefreshHeading(MyTreeNode tn)
        {
            _picHeading.Visible = true;

            if (tn == null)
            {
                _picHeading.Image       = null;
                _lblHeadingBold.Text    = "";
                _lblHeadingRegular.Text = "";
                _picOwnName.Visible     = false;
            }
            else
            {
                if (tn.isCategoryNode)
                {
                    _picHeading.Image   = null;
                    _picHeading.Visible = false;

                    _lblHeadingBold.Text = MyGlobal.config.getOwnNameForCategoryOrDefault(tn.CategoryType);
                    // Width is the measured text width plus left and right padding; for example,
                    // text measuring 80 px with padding 3 and 3 gives 86 px.
                    _lblHeadingBold.Width = TextRenderer.MeasureText(_lblHeadingBold.Text, _lblHeadingBold.Font).Width + _lblHeadingBold.Padding.Left + _lblHeadingBold.Padding.Right;

                    // The leading spaces separate the count from the bold name; a node with 4
                    // children shows "     (Anzahl: 4)".
                    _lblHeadingRegular.Text  = "     (Anzahl: " + tn.Nodes.Count.ToString() + ")";
                    _lblHeadingRegular.Width = TextRenderer.MeasureText(_lblHeadingRegular.Text, _lblHeadingRegular.Font).Width + _lblHeadingRegular.Padding.Left + _lblHeadingRegular.Padding.Right;

                    _picOwnName.Visible = true;
                }
                else
                {
                    // The circle image is sized to the picture box's current height.
                    _picHeading.Image = _icre.createCircleImage(_picHeading.Height, tn.ItemType);

                    string bold    = _mhlp.mapItemTypeToString(tn.ItemType);
                    string regular = "";

                    TextComposer.ComposeReturnObject ro = null;

                    switch (tn.ItemType)
                    {
                        case MyEnums.EnumItemType.ePerson:
                            // For a person only the trimmed composed name is shown; regular stays
                            // empty and the own-name picture is hidden.
                            bold = _tcom.composePerson(tn.XmlNode).Trim();

                            _picOwnName.Visible = false;
                            
                            break;
                        default:
                            ro = _tcom.composeVertrag(tn.XmlNode, tn.ItemType, true, false);

                            // A non-empty own name replaces the composed bold part.
                            bold    = !string.IsNullOrEmpty(ro.OwnName) ? ro.OwnName : ro.BoldPart;
                            regular = ro.RegularPart;

                            _picOwnName.Visible = true;

                            break;
                    }

                    // Both parts pass through doMask, and the widths below are measured on the
                    // masked text actually shown.
                    _lblHeadingBold.Text = _mshlp.doMask(bold);
                    _lblHeadingRegular.Text = _mshlp.doMask(regular);

                    _lblHeadingBold.Width = TextRenderer.MeasureText(_lblHeadingBold.Text, _lblHeadingBold.Font).Width + _lblHeadingBold.Padding.Left + _lblHeadingBold.Padding.Right;
                    _lblHeadingRegular.Width = TextRenderer.MeasureText(_lblHeadingRegular.Text, _lblHeadingRegular.Font).Width + _lblHeadingRegular.Padding.Left + _lblHeadingRegular.Padding.Right;
                }
            }
        }

        /// <summary>
        /// With no XML node only the after-read notification runs, if the control implements it.
        /// Otherwise the control's first child must be a TabControl, whose pages are all read from
        /// the node before the notification runs.
        /// </summary>
        private void loadDataInPanel(MyTreeNode tn)
        {
            if (tn.XmlNode == null)
            {
                if (tn.Uc != null)
                {
                    if (tn.Uc is IXmlNotifyReadDataFromXml)
                    {
                        ((IXmlNotifyReadDataFromXml)tn.Uc).afterReadDataFromXml();
                    }
                }
            }
            else
            {
                foreach (TabPage page in ((TabControl)(tn.Uc.Controls[0])).TabPages)
                {
                    _xhdl.readDataFromXml(null, tn.XmlNode, page);
                }

                if (tn.Uc is IXmlNotifyReadDataFromXml)
                {
                    ((IXmlNotifyReadDataFromXml)tn.Uc).afterReadDataFromXml();
                }
            }
        }

        /// <summary>
        /// The full-list panel is docked without a tree node, so no node stores it and its
        /// LinkedTreeNode stays unset.
        /// </summary>
        public void loadPanelGesamtlisteInPnlWork()
        {
            loadInPnlWork(_pcre.createPanel(MyEnums.EnumItemType.eGesamtliste), null);
        }

        private void loadInPnlWork(UserControl uc, MyTreeNode tn)
        {
            // Dock is set both before and after adding, and the first child is also filled, so the
            // panel covers the whole work area.
            uc.Dock = DockStyle.Fill;

            _pnlWork.SuspendLayout();

            _pnlWork.Controls.Add(uc);
            uc.BringToFront();
            uc.Dock = DockStyle.Fill;
            uc.Controls[0].Dock = DockStyle.Fill;

            ActivePanel = (PanelBase)uc;

            if (tn != null)
            {
                ((PanelBase)uc).LinkedTreeNode = tn;
            }

            _pnlWork.ResumeLayout();

            // unload entfernt Gesamtliste - nicht nötig, nächste Karteikarte wird neu geladen
            if (_pnlWork.Controls.Count > MAX_PANELS_IN_PNLWORK)
            {
                doUnloadPanels();
            }
        }

        private void doUnloadPanels()
        {
            // An exception ends unloading; panels removed before it stay removed.
            try
            {
                ////if document is set, comparison is done
                ////if any difference is detected between the db document and the datagridview document, panel will not be unloaded

                // remove gesamtliste
                for (var i = _pnlWork.Controls.Count - 1; i > 0; i--)
                {
                    if (_pnlWork.Controls[i] is PanelGesamtliste)
                    {
                        var pg = (PanelGesamtliste)_pnlWork.Controls[i];

                        _pnlWork.Controls.Remove(pg);
                        pg.Dispose();
                        pg = null;
                    }
                }

                ///  get the person to compare with

                var ptn = MyGlobal.frmMain.TreeHandler.getSelectedPerson();

                // Without a selected person that has a database id, only full-list panels are
                // removed.
                if (ptn == null || string.IsNullOrEmpty(ptn.DatabaseId)) return;

                var dbh = new DbHandler(MyGlobal.dbFilename);

                // The person's stored document is the reference that contract panels are compared
                // against below.
                var dbDoc = dbh.getAllPersonen("WHERE id = '" + dbh.maskId(ptn.DatabaseId) + "'", null, null, null, true)[0].Document;

                // Both loops run from the top of the z-order down to index 1, so the bottom
                // control at index 0 is never removed; going backwards keeps the remaining indices
                // valid after a removal.
                for (var i = _pnlWork.Controls.Count - 1; i > 0; i--)
                {
                    var rem = false;

                    var pu = (PanelBase)_pnlWork.Controls[i];

                    MyTreeNode ltn = null;

                    if (pu.LinkedTreeNode != null)
                    {
                        ltn = pu.LinkedTreeNode;

                        // Category and full-list panels may be removed, person panels are kept,
                        // other item panels only if they already have a database id, and panels
                        // with no linked node are kept.
                        if (ltn.isCategoryNode || ltn.ItemType == MyEnums.EnumItemType.eGesamtliste)
                        {
                            rem = true;
                        }
                        else if (ltn.ItemType == MyEnums.EnumItemType.ePerson)
                        {
                            rem = false;
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(ltn.DatabaseId))
                            {
                                rem = true;
                            }
                        }
                    }

                    if (rem)
                    {
                        // For item panels the removal holds only if the panel's data, written into
                        // a temporary root, equals the InnerXml of the matching vertrag element; a
                        // missing element compares as an empty string.
                        if (!ltn.isCategoryNode
                            && ltn.ItemType != MyEnums.EnumItemType.eNone
                            && ltn.ItemType != MyEnums.EnumItemType.ePerson)
                        {
                            var dbXml = "";
                            var dbVertrag = dbDoc.DocumentElement.SelectSingleNode("./person/vertrag[@id='" + ltn.DatabaseId + "']");
                            if (dbVertrag != null)
                            {
                                dbXml = dbVertrag.InnerXml;
                            }

                            var panelDoc = new XmlDocument();
                            panelDoc.AppendChild(panelDoc.CreateXmlNodeEx("root", "", false));

                            foreach (TabPage page in ((TabControl)(pu.Controls[0])).TabPages)
                            {
                                _xhdl.writeDataToXml(panelDoc, panelDoc.DocumentElement, page);
                            }

                            rem = dbXml.Equals(panelDoc.DocumentElement.InnerXml);
                        }

                        if (rem)
                        {
                            _pnlWork.Controls.Remove(pu);
                            pu.Dispose();
                            pu = null;
                            // Clearing Uc makes loadPanelInPnlWork build a fresh control on the
                            // next selection.
                            ltn.Uc = null;
                        }
                    }

                    // With 11 controls, one removal brings the count to 10 and ends the loop.
                    if (_pnlWork.Controls.Count <= MAX_PANELS_IN_PNLWORK)
                    {
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        #endregion
    }
}
