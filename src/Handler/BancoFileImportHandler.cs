using System.IO;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Classes.Interfaces;
using TelreNor.Forms;
using TelreNor.Helper;

namespace TelreNor.Handler
{
    /// <summary>
    /// Exporte, die MIBELIX-BanCo für das Programm im Datenverzeichnis ablegt (banco_export*.xml:
    /// Elemente konto und umsatz mit der gewählten vertragsart). Beim Start werden sie beim
    /// geladenen Vertragsnehmer als Verträge angelegt und danach gelöscht.
    /// </summary>
    public class BancoFileImportHandler
    {
        public const string EXPORT_PATTERN = "banco_export*.xml";

        public bool isExportAvailable()
        {
            return Directory.Exists(Sys.getDataPath()) && Directory.GetFiles(Sys.getDataPath(), EXPORT_PATTERN).Length > 0;
        }

        public void doImportFromFiles(FrmMain frm)
        {
            // Ohne geladenen Vertragsnehmer bleiben die Dateien für den nächsten Start liegen.
            if (frm.TreeHandler.getSelectedPerson() == null)
            {
                MessageBox.Show(frm, "Aus MIBELIX-BanCo liegen Verträge zur Übernahme bereit. Bitte laden Sie den Vertragsnehmer, " +
                    "für den die Verträge angelegt werden sollen, und starten Sie das Programm erneut.",
                    "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            MapHelper mh = new MapHelper();
            foreach (string file in Directory.GetFiles(Sys.getDataPath(), EXPORT_PATTERN))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(file);
                foreach (XmlNode n in doc.DocumentElement.SelectNodes("./konto|./umsatz"))
                {
                    XmlElement node = BancoHandler.createNode(doc, n, null);
                    MyEnums.EnumItemType eIt = mh.mapStringToItemType(n["vertragsart"].InnerText);
                    MyTreeNode nodeNew = frm.addVertrag(eIt, null, true, frm.getOrInsertCategory(eIt));
                    if (nodeNew.Uc is IBancoImport)
                        ((IBancoImport)nodeNew.Uc).fillWithBancoData(node);
                }
                frm.savePerson();
                File.Delete(file);
            }
        }
    }
}
