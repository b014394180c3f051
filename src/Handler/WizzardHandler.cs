/*
 * Builds a wizard dialog for a chosen type and shows it modally. createConfig fills a common
 * window setup with a heading and that type's pages, reading handlers and preselections from
 * DicExtraData. createAndShowWizzard shows the result and returns the dialog's document on OK.
 * DicExtraData has to be filled before the call, since the pages are built from it right away.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Forms;
using TelreNor.PanelsWizzards;

namespace TelreNor.Handler
{
    /// <summary>
    /// Baut die Assistenten aus ihren Seiten und zeigt sie. Das Ergebnis ist das Dokument des
    /// DlgWizzard (Wizzard/values mit den Werten aller besuchten Seiten), null bei Abbruch.
    /// </summary>
    public partial class WizzardHandler
    {
        /// <summary>
        /// The wizard kinds that createConfig handles; each kind has its own case.
        /// </summary>
        public enum EnumWizzardType { eBackup, eRestore, eChageDatapath, eBancoImport, eAssign, eAssignUser, eCopy, eLizUpgrade }

        public enum EnumWizzardSubType { eNone, eBanco7, eBanco8, eBanco9 }

        /// <summary>
        /// Daten für die Seiten: "bhdl" (BackupHandler, BancoHandler oder AssignHandler),
        /// "preselected_person", "preselected_person_name", "preselected_vertrag".
        /// </summary>
        public Dictionary<string, object> DicExtraData { get; } = new Dictionary<string, object>();

        /// <summary>
        /// If createConfig adds no pages, null is returned without showing anything. Cancel also
        /// gives null, so the caller cannot tell the two apart.
        /// </summary>
        public XmlDocument createAndShowWizzard(EnumWizzardType type, EnumWizzardSubType subType)
        {
            DlgWizzard.Config conf = createConfig(type, subType);
            if (conf.LstPanels.Count == 0)
                return null;
            using (DlgWizzard dlg = new DlgWizzard(conf))
            {
                // Doc is read before the using block disposes the dialog.
                return dlg.ShowDialog() == DialogResult.OK ? dlg.Doc : null;
            }
        }

        /// <summary>
        /// Titel, Überschrift und Seiten des Assistenten type.
        /// </summary>
        public DlgWizzard.Config createConfig(EnumWizzardType type, EnumWizzardSubType subType)
        {
            DlgWizzard.Config conf = new DlgWizzard.Config()
            {
                WindowTitle = "TELRENOR Vertragsverwaltung - Assistent",
                LstPanels = new List<PanelWizBase>(),
                Size = Size.Empty,
                BorderStyle = FormBorderStyle.SizableToolWindow
            };
            // A missing key or a non-string value gives null here.
            string person = getExtra("preselected_person");
            string vertrag = getExtra("preselected_vertrag");
            switch (type)
            {
                case EnumWizzardType.eBackup:
                    conf.Heading = "Datensicherung";
                    // "bhdl" must hold a BackupHandler here; a missing key throws
                    // KeyNotFoundException, and a different type throws InvalidCastException.
                    conf.LstPanels.Add(new PanelWizBackup((BackupHandler)DicExtraData["bhdl"]));
                    break;
                case EnumWizzardType.eRestore:
                    conf.Heading = "Datenwiederherstellung";
                    conf.LstPanels.Add(new PanelWizRestore((BackupHandler)DicExtraData["bhdl"]));
                    break;
                case EnumWizzardType.eChageDatapath:
                    conf.Heading = "Datenpfad ändern";
                    conf.LstPanels.Add(new PanelWizDatapath());
                    break;
                case EnumWizzardType.eBancoImport:
                    conf.Heading = "MIBELIX-BanCo Import Assistent";
                    // The pages and the picture come from addPagesBancoImport.
                    addPagesBancoImport(conf, subType);
                    break;
                case EnumWizzardType.eAssign:
                    conf.Heading = "Vertrag verschieben";
                    // The later two pages get the XPath values/selected_source_person/database_id,
                    // which points into the value stored under the first page's key
                    // selected_source_person.
                    conf.LstPanels.Add(new PanelWizPersonSelection("selected_source_person",
                        "Von welchem Vertragsnehmer möchten Sie einen Vertrag verschieben?", person));
                    conf.LstPanels.Add(new PanelWizVertragSelection("Welchen Vertrag möchten Sie verschieben?", null, vertrag,
                        "values/selected_source_person/database_id"));
                    conf.LstPanels.Add(new PanelWizPersonSelection("selected_target_person",
                        "Zu welchem Vertragsnehmer soll der Vertrag verschoben werden?", null, null, "values/selected_source_person/database_id"));
                    break;
                case EnumWizzardType.eAssignUser:
                    conf.Heading = "Vertragsnehmer den Benutzern zuordnen";
                    conf.LstPanels.Add(new PanelWizAssignUser(person));
                    break;
                case EnumWizzardType.eCopy:
                    conf.Heading = "Vertrag kopieren";
                    conf.LstPanels.Add(new PanelWizVertragSelection("Welchen Vertrag möchten Sie kopieren?", person, vertrag));
                    conf.LstPanels.Add(new PanelWizPersonSelection("selected_person",
                        "Wo soll die Kopie des Vertrags angelegt werden? Die Dokumente des Vertrags werden mit kopiert.", null, person, null,
                        "Duplikat beim Vertragsnehmer '" + (getExtra("preselected_person_name") ?? "").Trim() + "' anlegen"));
                    break;
                case EnumWizzardType.eLizUpgrade:
                    conf.Heading = "Lizenz aktualisieren";
                    conf.LstPanels.Add(new PanelWizLizUpgrade());
                    break;
            }
            return conf;
        }

        /// <summary>
        /// Die Seiten des BanCo-Imports (Import aus MIBELIX-BanCo).
        /// </summary>
        partial void addPagesBancoImport(DlgWizzard.Config conf, EnumWizzardSubType subType);

        private string getExtra(string key)
        {
            object o;
            // as string turns a stored value of another type into null.
            return DicExtraData.TryGetValue(key, out o) ? o as string : null;
        }
    }
}
