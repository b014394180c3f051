/*
 * A wizard page where each imported account or transaction row is given a contract type or marked
 * as not to be imported. The constructor adds a 1-based pos attribute and an empty vertragsart
 * element to each caller node, then builds its text from the columns callback plus the assignment.
 * Choosing in the combo box writes into the selected row's node, while clicking a row only copies
 * the node's value into the combo; _syncing keeps the second from triggering the first. The nested
 * list writes only rows that have a contract type, wrapped in liste.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Handler;
using TelreNor.Helper;

namespace TelreNor.PanelsWizzards
{
    /// <summary>
    /// Auswahl der Konten oder Umsätze aus MIBELIX-BanCo: jeder Zeile wird eine Vertragsart
    /// zugeordnet. Schreibt &lt;xmlTag&gt;&lt;liste&gt;&lt;konto pos="…"&gt;…&lt;vertragsart/&gt;&lt;/konto&gt;…&lt;/liste&gt;&lt;/xmlTag&gt;
    /// mit den Zeilen, die eine Vertragsart haben, in der Reihenfolge der Liste.
    /// </summary>
    public class PanelWizBancoSelection : PanelWizBase
    {
        /// <summary>
        /// Shown for an empty vertragsart; it is never stored in the node.
        /// </summary>
        public const string NICHT_UEBERNEHMEN = "(nicht übernehmen)";

        private CtlBancoList lstBanco;
        private ComboBox cmbVertragsart;
        private Func<XmlNode, string> _columns;
        /// <summary>
        /// True only while a row click updates the combo box, so the change handler leaves the node
        /// untouched.
        /// </summary>
        private bool _syncing = false;

        /// <summary>
        /// columns gibt die Spalten eines Knotens ohne die Vertragsart, durch | getrennt.
        /// </summary>
        public PanelWizBancoSelection(string info, string heading, string xmlTag, List<XmlNode> nodes, Func<XmlNode, string> columns) : base(info)
        {
            _columns = columns;
            cmbVertragsart = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Left, Width = 300 };
            cmbVertragsart.Items.Add(NICHT_UEBERNEHMEN);
            // The "do not import" entry stays first, and the sorted contract types follow it.
            cmbVertragsart.Items.AddRange(getVertragsarten().ToArray());
            cmbVertragsart.SelectedIndexChanged += new EventHandler(cmbVertragsart_SelectedIndexChanged);
            Panel pnl = new Panel() { Dock = DockStyle.Top, Height = 30 };
            pnl.Controls.Add(cmbVertragsart);
            pnl.Controls.Add(new Label() { Text = "Vertragsart:", Dock = DockStyle.Left, Width = 100, TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
            addControl(pnl);

            lstBanco = new CtlBancoList(heading) { XmlTag = xmlTag };
            lstBanco.RowClicked += new EventHandler<Controls.CtlSpecialList.CtlSpecialListEventArgs>(lstBanco_RowClicked);
            addControl(lstBanco);

            for (int i = 0; i < nodes.Count; i++)
            {
                // The caller's nodes are changed in place, so they must be elements.
                XmlElement e = (XmlElement)nodes[i];
                // Numbering starts at 1: the first node gets pos="1".
                e.SetAttribute("pos", (i + 1).ToString());
                e.AppendChild(e.OwnerDocument.CreateElement("vertragsart"));
                setText(e);
            }
            lstBanco.setNodes(nodes);
            // Selecting the first row and then calling the handler makes the combo box show that
            // row's value at start.
            lstBanco.selectFirstRow();
            lstBanco_RowClicked(null, null);
        }

        /// <summary>
        /// Die Vertragsarten nach ihren Namen (MapHelper), ohne Vertragsnehmer und Gesamtliste.
        /// </summary>
        public static List<string> getVertragsarten()
        {
            MapHelper mh = new MapHelper();
            CategoryHelper ch = new CategoryHelper();
            List<string> ret = new List<string>();
            // Only item types with a category other than eNone are offered.
            foreach (MyEnums.EnumItemType t in Enum.GetValues(typeof(MyEnums.EnumItemType)))
                if (ch.getCategory4Item(t) != MyEnums.EnumCategoryType.eNone)
                    ret.Add(mh.mapItemTypeToString(t));
            // Sorted with the current culture's rules, so umlauts sort as the user's language
            // expects.
            ret.Sort(StringComparer.CurrentCulture);
            return ret;
        }

        /// <summary>
        /// Ordnet der ersten Zeile, deren Knoten match erfüllt, die Vertragsart zu ("" = nicht
        /// übernehmen); false, wenn es keine gibt.
        /// </summary>
        public bool setVertragsart(Predicate<XmlNode> match, string vertragsart)
        {
            if (!lstBanco.selectNode(match))
                return false;
            // An empty string selects the "do not import" entry. The node itself is written by the
            // combo's change handler, not here.
            cmbVertragsart.SelectedItem = vertragsart.Length == 0 ? NICHT_UEBERNEHMEN : vertragsart;
            return true;
        }

        private void setText(XmlElement e)
        {
            string art = e["vertragsart"].InnerText;
            // The assignment is always the last column, after the columns from the callback.
            e.SetAttribute(CtlWizList.ATTR_TEXT, _columns(e) + "|" + (art.Length == 0 ? NICHT_UEBERNEHMEN : art));
        }

        private void lstBanco_RowClicked(object sender, Controls.CtlSpecialList.CtlSpecialListEventArgs e)
        {
            XmlNode n = lstBanco.getSelectedNode();
            if (n != null)
            {
                // Nur die Anzeige der Zeile, keine Zuordnung.
                _syncing = true;
                // An empty vertragsart is shown as the "do not import" entry.
                cmbVertragsart.SelectedItem = n["vertragsart"].InnerText.Length == 0 ? NICHT_UEBERNEHMEN : n["vertragsart"].InnerText;
                _syncing = false;
            }
        }

        private void cmbVertragsart_SelectedIndexChanged(object sender, EventArgs e)
        {
            XmlElement n = (XmlElement)lstBanco.getSelectedNode();
            // Returns during a row-click sync, with no row selected, or with no combo item chosen.
            if (_syncing || n == null || cmbVertragsart.SelectedItem == null)
                return;
            string art = cmbVertragsart.SelectedItem.ToString();
            // The "do not import" entry is stored as an empty string, so CtlBancoList leaves that
            // row out.
            n["vertragsart"].InnerText = art == NICHT_UEBERNEHMEN ? "" : art;
            setText(n);
            lstBanco.RowBuilder.refreshRowContentFromTag(lstBanco.getSelectedRow());
        }

        /// <summary>
        /// Schreibt nur die Zeilen mit Vertragsart, eingepackt in liste.
        /// </summary>
        private class CtlBancoList : CtlWizList, Misc.CtlMiscThings.IXmlTag
        {
            public CtlBancoList(string heading) : base(heading) { }

            /// <summary>
            /// Declared with new, like the base method; with no assigned rows it returns just
            /// "&lt;liste&gt;&lt;/liste&gt;".
            /// </summary>
            public new string getXmlValue()
            {
                StringBuilder sb = new StringBuilder("<liste>");
                for (int i = 0; i < getRowCount(); i++)
                {
                    XmlNode n = (XmlNode)getRow(i).Tag;
                    // Rows are written in list order, and only those with a contract type.
                    if (n["vertragsart"].InnerText.Length > 0)
                        sb.Append(n.OuterXml);
                }
                return sb.Append("</liste>").ToString();
            }
        }
    }
}
