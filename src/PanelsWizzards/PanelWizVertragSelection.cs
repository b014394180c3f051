/*
 * Lists the contracts of one holder for selection. The holder is either given to the constructor
 * or read in ready from the visited pages under _personPath. Each fill reads the holder from the
 * database and builds one row per contract, then selects the preselected contract or the first
 * one.
 */
using System.Collections.Generic;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Composers;
using TelreNor.Handler;
using TelreNor.Helper;

namespace TelreNor.PanelsWizzards
{
    /// <summary>
    /// Auswahl eines Vertrags des Vertragsnehmers personId oder, ohne ihn, des Vertragsnehmers, der
    /// auf den Seiten davor unter personPath gewählt wurde. Schreibt
    /// &lt;selected_vertrag&gt;&lt;vertrag id="…"/&gt;&lt;/selected_vertrag&gt;.
    /// </summary>
    public class PanelWizVertragSelection : PanelWizBase
    {
        private CtlWizList lstVertraege;
        private string _personId;
        private string _personPath;
        private string _preselectedId;

        public PanelWizVertragSelection(string info, string personId, string preselectedId, string personPath = null) : base(info)
        {
            _personPath = personPath;
            _preselectedId = preselectedId;
            lstVertraege = new CtlWizList("Verträge") { XmlTag = "selected_vertrag", OnlySelectedRow = true };
            addControl(lstVertraege);
            // Without personId the list stays empty until ready finds a holder under _personPath.
            if (personId != null)
                fill(personId);
        }

        public override void ready(XmlDocument visitedPagesXml)
        {
            XmlNode n = _personPath == null ? null : visitedPagesXml.DocumentElement.SelectSingleNode(_personPath);
            // fill stores the id in _personId, so a repeated ready for the same holder keeps the
            // user's selection.
            if (n != null && !n.InnerText.Equals(_personId))
                fill(n.InnerText);
        }

        public override bool plausi()
        {
            if (lstVertraege.getSelectedRow() == null)
            {
                showMessage("Bitte wählen Sie einen Vertrag aus.");
                return false;
            }
            return true;
        }

        public bool selectVertrag(string id)
        {
            // Each node built by fill carries an id attribute, so the lookup never meets a missing
            // one.
            return lstVertraege.selectNode(n => n.Attributes["id"].Value == id);
        }

        private void fill(string personId)
        {
            _personId = personId;
            XmlDocument person = new DbHandler(MyGlobal.dbFilename).getPerson(personId);
            XmlDocument doc = new XmlDocument();
            List<XmlNode> nodes = new List<XmlNode>();
            TextComposer tc = new TextComposer();
            MapHelper mh = new MapHelper();
            foreach (XmlNode v in person.DocumentElement.SelectNodes("./person/vertrag"))
            {
                // The itemtype attribute is parsed as an integer and cast to the enum. A
                // non-numeric value makes int.Parse throw.
                MyEnums.EnumItemType type = (MyEnums.EnumItemType)int.Parse(v.Attributes["itemtype"].Value);
                XmlElement e = doc.CreateElement("vertrag");
                e.SetAttribute("id", v.Attributes["id"].Value);
                // The type name and the composed description are joined by a vertical bar.
                e.SetAttribute(CtlWizList.ATTR_TEXT, mh.mapItemTypeToString(type) + "|" + tc.composeVertrag(v, type).ToString().Trim());
                nodes.Add(e);
            }
            lstVertraege.setNodes(nodes);
            // A null preselection skips the lookup, and an id with no matching contract also falls
            // back to the first row.
            if (_preselectedId == null || !selectVertrag(_preselectedId))
                lstVertraege.selectFirstRow();
        }
    }
}
