using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Classes.Interfaces;
using TelreNor.Misc.Classes4All;
using static TelreNor.Misc.CtlMiscThings.Enums;

namespace TelreNor.Panels
{
    /// <summary>
    /// Gemeinsame Seiten aller Verträge: Vertragsdaten (Element basisdaten), Termine, Notizen,
    /// Dokumente. Die Vertragsarten ändern nur einzelne Abschnitte der Vertragsdaten.
    /// </summary>
    public partial class PanelVertragBase : PanelBase, IBancoImport
    {
        #region members

        /// <summary>
        /// Auswahl läuft/beendet (Kennung eLaufend, Index 0 = läuft). Entfällt bei den Arten, deren
        /// Laufzeit DocumentHelper aus den Daten berechnet.
        /// </summary>
        protected virtual bool HasStatus { get { return true; } }

        #endregion

        #region methods

        public PanelVertragBase(MyEnums.EnumItemType itemType)
        {
            ItemType = itemType;
            createTab();

            FieldBuilder page = addPage("Vertragsdaten");
            FieldBuilder b = page.group("basisdaten");
            addArtPartner(b);
            b.text("Vertragsnummer", "vertragsnummer", eXMLIdentifierAttributeType.TagVertragsnummer);
            b.text("Kundennummer", "kundennummer", eXMLIdentifierAttributeType.TagKundennummer);
            addLaufzeit(b);
            b.date("Kündigung zum", "kuendigung_zum");
            b.amount("Betrag", "betrag");
            b.combo("Zahlungsweise", "zahlungsweise", FieldBuilder.INTERVALLE);
            addTypeFields(b);
            b.text("Benutzername", "benutzername");
            b.password("Kennwort", "kennwort");
            OwnNameField = b.text("Eigener Name", "eigener_name", eXMLIdentifierAttributeType.TagName);
            if (HasStatus)
            {
                b.combo("Status", "status", new[] { "läuft", "beendet" }, eXMLIdentifierAttributeType.eLaufend);
            }
            addGroups(page);

            addTerminePage();
            addNotesPage();
            addDokumentePage();
            addPages();

            registerTab();
        }

        /// <summary>
        /// Übernimmt die Angaben der Schnellerfassung (ein vertrag-Element wie aus DlgVertragQuick)
        /// in die Felder gleichen Namens. Die Arten mit Schnellerfassung melden dies über
        /// IQuickVertrag.
        /// </summary>
        public void fillWithQuickVertragData(XmlNode node)
        {
            foreach (TabPage page in Tab.TabPages)
            {
                new XmlHandler().readDataFromXml(null, node, page);
            }
            checkForInput(Tab);
        }

        /// <summary>
        /// Übernimmt ein Konto (Name, Bank, Kontonummer, Saldo) oder einen Umsatz
        /// (Verwendungszweck, Partner, Betrag ohne Vorzeichen) aus MIBELIX-BanCo in die Felder,
        /// die die Vertragsart hat.
        /// </summary>
        public void fillWithBancoData(XmlNode node)
        {
            string[] map = node.Name == "konto"
                ? new[] { "name", "bezeichnung", "bank", "gesellschaft", "kontonummer", "vertragsnummer", "saldo", "guthaben" }
                : new[] { "verwendungszweck", "bezeichnung", "partner", "gesellschaft", "betrag", "betrag" };
            XmlDocument doc = new XmlDocument();
            XmlNode basisdaten = doc.CreateElement("basisdaten");
            for (int i = 0; i < map.Length; i += 2)
                basisdaten.AppendChild(doc.CreateXmlNodeEx(map[i + 1], map[i] == "betrag" ? node[map[i]].InnerText.TrimStart('-') : node[map[i]].InnerText));
            XmlNode vertrag = doc.CreateElement("vertrag");
            vertrag.AppendChild(basisdaten);
            fillWithQuickVertragData(vertrag);
        }

        #endregion

        #region sections of basisdaten

        /// <summary>
        /// Anzeigefelder 1 und 2 (Kennungen TagVertragsart, TagVersicherungsgesellschaft).
        /// </summary>
        protected virtual void addArtPartner(FieldBuilder b)
        {
            b.text("Bezeichnung", "bezeichnung", eXMLIdentifierAttributeType.TagVertragsart);
            b.text("Vertragspartner", "gesellschaft", eXMLIdentifierAttributeType.TagVersicherungsgesellschaft);
        }

        /// <summary>
        /// Für Arten, deren zweites Anzeigefeld ein Betrag ist (mit " EUR" in der Überschrift).
        /// </summary>
        protected void addArtPartnerBetrag(FieldBuilder b, string betragLabel, string betragTag)
        {
            b.text("Bezeichnung", "bezeichnung", eXMLIdentifierAttributeType.TagVertragsart);
            b.text("Vertragspartner", "gesellschaft");
            b.amount(betragLabel, betragTag, eXMLIdentifierAttributeType.TagVersicherungsgesellschaft);
        }

        protected virtual void addLaufzeit(FieldBuilder b)
        {
            b.date("Beginn", "beginn", eXMLIdentifierAttributeType.TagBeginn);
            b.date("Ende", "ende", eXMLIdentifierAttributeType.TagEnde);
        }

        /// <summary>
        /// Laufzeit bis "gueltig_bis" (leer = unbefristet), von DocumentHelper ausgewertet.
        /// </summary>
        protected void addLaufzeitGueltigBis(FieldBuilder b)
        {
            b.date("Beginn", "beginn", eXMLIdentifierAttributeType.TagBeginn);
            b.date("Gültig bis", "gueltig_bis", eXMLIdentifierAttributeType.TagEnde);
        }

        /// <summary>
        /// Laufzeit ab "beginn" in Jahren und Monaten, von DocumentHelper ausgewertet.
        /// </summary>
        protected void addLaufzeitJahreMonate(FieldBuilder b)
        {
            b.date("Beginn", "beginn", eXMLIdentifierAttributeType.TagBeginn);
            b.number("Laufzeit Jahre", "laufzeit_jahre");
            b.number("Laufzeit Monate", "laufzeit_monate");
        }

        /// <summary>
        /// Weitere Felder der Vertragsart am Ende von basisdaten.
        /// </summary>
        protected virtual void addTypeFields(FieldBuilder b)
        {
        }

        /// <summary>
        /// Weitere Gruppen der ersten Seite neben basisdaten.
        /// </summary>
        protected virtual void addGroups(FieldBuilder page)
        {
        }

        /// <summary>
        /// Weitere Seiten nach den gemeinsamen.
        /// </summary>
        protected virtual void addPages()
        {
        }

        #endregion
    }
}
