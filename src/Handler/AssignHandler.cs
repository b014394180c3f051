using System.Xml;
using TelreNor.Classes;
using TelreNor.Misc.Classes4All;
using TelreNor.Panels;

namespace TelreNor.Handler
{
    /// <summary>
    /// Verschiebt einen Vertrag von einem Vertragsnehmer zu einem anderen und frischt danach Baum
    /// und Gesamtliste auf.
    /// </summary>
    public class AssignHandler
    {
        public void doChangeAssign(string idSource, string idTarget, string idVertrag)
        {
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            XmlDocument source = dbh.getPerson(idSource);
            XmlDocument target = dbh.getPerson(idTarget);
            XmlNode vertrag = source.DocumentElement.SelectSingleNode("./person/vertrag[@id='" + idVertrag + "']");
            XmlNode personTarget = target.DocumentElement.SelectSingleNode("./person");

            // Der Vertrag kommt ans Ende der Verträge des neuen Vertragsnehmers.
            XmlNode imported = target.ImportNode(vertrag, true);
            imported.Attributes["pos"].Value = (personTarget.SelectNodes("./vertrag").Count + 1).ToString();
            personTarget.AppendChild(imported);
            vertrag.ParentNode.RemoveChild(vertrag);
            // Die übrigen Verträge ohne Lücke neu nummerieren, wie createXml es tut.
            int pos = 0;
            foreach (XmlNode v in source.DocumentElement.SelectNodes("./person/vertrag").SortByAttribute("pos"))
            {
                v.Attributes["pos"].Value = (++pos).ToString();
            }

            // Erst beim neuen Vertragsnehmer speichern, damit der Vertrag bei einem Fehler nicht verloren ist.
            dbh.savePerson(target, idTarget);
            dbh.savePerson(source, idSource);
        }

        /// <summary>
        /// Ist einer der beiden Vertragsnehmer im Baum geladen, wird er neu aus der Datenbank geladen.
        /// </summary>
        public void doActualTreeView(TreeViewHandler tvh, DbHandler dbh, string idSource, string idTarget)
        {
            MyTreeNode person = tvh.getSelectedPerson();
            if (person != null && (person.DatabaseId == idSource || person.DatabaseId == idTarget))
            {
                string id = person.DatabaseId;
                MyGlobal.frmMain.loadPersonFromXml(dbh.getPerson(id), id, true);
            }
        }

        public void doActualGesamtliste(PanelBase pnl, string idSource, string idTarget)
        {
            PanelGesamtliste gl = pnl as PanelGesamtliste;
            if (gl != null)
            {
                gl.fillPersonen();
                gl.doPreSelectPerson(string.IsNullOrEmpty(idTarget) ? idSource : idTarget);
            }
        }
    }
}
