/*
 * Fills a wizard list with contract holders from the database and keeps one row selected. The
 * constructor fills the list once. ready, given the XML of the pages visited so far, refills it
 * only when the holder to leave out has changed, and plausi refuses to go on without a selected
 * row. Each fill first selects the row for _preselectedId and falls back to the first row.
 */
using System.Collections.Generic;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Composers;
using TelreNor.Handler;

namespace TelreNor.PanelsWizzards
{
    /// <summary>
    /// Auswahl eines Vertragsnehmers; schreibt &lt;XmlTag&gt;&lt;database_id&gt;…&lt;/database_id&gt;&lt;/XmlTag&gt;.
    /// Mit sameText steht vorn eine Zeile für den bisherigen Vertragsnehmer, deren Auswahl keine
    /// database_id schreibt. Nicht angeboten wird der Vertragsnehmer excludedId oder der, den die
    /// Seiten davor unter excludePath gewählt haben.
    /// </summary>
    public class PanelWizPersonSelection : PanelWizBase
    {
        private CtlWizList lstPersonen;
        private string _preselectedId;
        private string _excludedId;
        private string _excludePath;
        private string _sameText;

        public PanelWizPersonSelection(string xmlTag, string info, string preselectedId, string excludedId = null, string excludePath = null, string sameText = null) : base(info)
        {
            _preselectedId = preselectedId;
            _excludedId = excludedId;
            _excludePath = excludePath;
            _sameText = sameText;
            lstPersonen = new CtlWizList("Vertragsnehmer") { XmlTag = xmlTag, OnlySelectedRow = true };
            addControl(lstPersonen);
            fill();
        }

        public override void ready(XmlDocument visitedPagesXml)
        {
            // _excludePath is an XPath read from the document element of the visited pages. A null
            // path or no matching node leaves the list as it is.
            XmlNode n = _excludePath == null ? null : visitedPagesXml.DocumentElement.SelectSingleNode(_excludePath);
            // The list is refilled only when the id has changed, because a refill resets the
            // selection and would drop the user's choice.
            if (n != null && !n.InnerText.Equals(_excludedId))
            {
                _excludedId = n.InnerText;
                fill();
            }
        }

        public override bool plausi()
        {
            if (lstPersonen.getSelectedRow() == null)
            {
                showMessage("Bitte wählen Sie einen Vertragsnehmer aus.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Wählt den Vertragsnehmer mit der Datenbank-Id id (null: die Zeile des bisherigen).
        /// </summary>
        public bool selectPerson(string id)
        {
            // A null id looks for the element named "same". Any other id is compared with the
            // inner text, which is empty for the "same" row, so an empty id also selects that row.
            return lstPersonen.selectNode(n => id == null ? n.Name == "same" : n.InnerText == id);
        }

        private void fill()
        {
            XmlDocument doc = new XmlDocument();
            List<XmlNode> nodes = new List<XmlNode>();
            if (_sameText != null)
            {
                nodes.Add(createNode(doc, "same", _sameText, ""));
            }
            TextComposer tc = new TextComposer();
            foreach (DbHandler.DbResultObject dro in new DbHandler(MyGlobal.dbFilename).getAllPersonenSorted(true))
            {
                // With _excludedId null, Equals is false for every row, so nothing is left out.
                if (dro.DatabaseId.Equals(_excludedId))
                    continue;
                string text = tc.composePerson(dro.Document.DocumentElement.SelectSingleNode("./person")).Trim();
                nodes.Add(createNode(doc, "database_id", text, dro.DatabaseId));
            }
            lstPersonen.setNodes(nodes);
            // With no preselection and no "same" row, selectPerson(null) finds nothing and the
            // first row is taken. The same happens when the preselected holder has been left out.
            if (!selectPerson(_preselectedId))
                lstPersonen.selectFirstRow();
        }

        private static XmlNode createNode(XmlDocument doc, string name, string text, string value)
        {
            // The element name is what selectPerson tells rows apart by. ATTR_TEXT holds the shown
            // text, and the inner text holds the value written.
            XmlElement e = doc.CreateElement(name);
            e.SetAttribute(CtlWizList.ATTR_TEXT, text);
            e.InnerText = value;
            return e;
        }
    }
}
