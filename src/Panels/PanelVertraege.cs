/*
 * Declares one panel class per contract type. Each passes its item type to the PanelVertragBase
 * constructor and overrides only the hooks where that type differs. addArtPartner sets the type
 * and partner fields, addLaufzeit the term fields and addTypeFields adds extra rows. addGroups
 * adds extra groups, addPages adds list pages, and HasStatus returns false where the status is
 * switched off. Classes with an empty body take every field and page from the base. The partial
 * classes get their list pages and check boxes from PanelVertraege.Listen.cs.
 */
using TelreNor.Classes;
using TelreNor.Classes.Interfaces;
using static TelreNor.Misc.CtlMiscThings.Enums;

// Die Panels der Vertragsarten (PanelCreator). Sie ergänzen PanelVertragBase nur um das, was das
// Programm für die jeweilige Art ausliest (Anzeigefelder, Laufzeit, Gruppen).
namespace TelreNor.Panels
{
    public partial class PanelLebensversicherung : PanelVertragBase
    {
        public PanelLebensversicherung() : base(MyEnums.EnumItemType.eLebensversicherung) { }
        /// <summary>
        /// Passes the label and XML tag of the contract's main amount to addArtPartnerBetrag;
        /// Bausparvertrag, Festgeld and Tagesgeld use the same helper with their own amount.
        /// </summary>
        protected override void addArtPartner(FieldBuilder b) { addArtPartnerBetrag(b, "Versicherungssumme", "versicherungssumme"); }
    }

    /// <summary>
    /// One of twelve panels in this file that implement IQuickVertrag.
    /// </summary>
    public class PanelHaftpflichtversicherungPrivat : PanelVertragBase, IQuickVertrag
    {
        public PanelHaftpflichtversicherungPrivat() : base(MyEnums.EnumItemType.eHaftpflichtversicherungPrivat) { }
        /// <summary>
        /// HasStatus is false in six panels here: the four with a valid-until term (Haftpflicht,
        /// Kfz, Unfall, Hausrat) plus Sparkonto and Festgeld.
        /// </summary>
        protected override bool HasStatus { get { return false; } }
        /// <summary>
        /// The override does not call the base, so the valid-until fields from
        /// addLaufzeitGueltigBis stand in place of the base's term fields.
        /// </summary>
        protected override void addLaufzeit(FieldBuilder b) { addLaufzeitGueltigBis(b); }
    }

    public class PanelKfzVersicherung : PanelVertragBase, IQuickVertrag
    {
        public PanelKfzVersicherung() : base(MyEnums.EnumItemType.eKfzVersicherung) { }
        protected override bool HasStatus { get { return false; } }
        protected override void addLaufzeit(FieldBuilder b) { addLaufzeitGueltigBis(b); }
    }

    public partial class PanelStromvertrag : PanelVertragBase, IQuickVertrag { public PanelStromvertrag() : base(MyEnums.EnumItemType.eStromvertrag) { } }
    public partial class PanelGirokonto : PanelVertragBase, IQuickVertrag { public PanelGirokonto() : base(MyEnums.EnumItemType.eGirokonto) { } }
    public partial class PanelKreditkarte : PanelVertragBase, IQuickVertrag { public PanelKreditkarte() : base(MyEnums.EnumItemType.eKreditkarte) { } }
    /// <summary>
    /// Like every panel with an empty body, this one overrides nothing and takes all fields and
    /// pages from PanelVertragBase.
    /// </summary>
    public class PanelGebauedeversicherung : PanelVertragBase { public PanelGebauedeversicherung() : base(MyEnums.EnumItemType.eGebaeudeversicherung) { } }
    public class PanelBausparvertrag : PanelVertragBase
    {
        public PanelBausparvertrag() : base(MyEnums.EnumItemType.eBausparvertrag) { }
        /// <summary>
        /// The building-savings sum goes through addArtPartnerBetrag, just as the sum insured does
        /// for Lebensversicherung.
        /// </summary>
        protected override void addArtPartner(FieldBuilder b) { addArtPartnerBetrag(b, "Bausparsumme", "bausparsumme"); }
    }

    public partial class PanelGasvertrag : PanelVertragBase, IQuickVertrag { public PanelGasvertrag() : base(MyEnums.EnumItemType.eGasvertrag) { } }
    /// <summary>
    /// Adds two text rows to the type fields and one list page of phone numbers; term and status
    /// stay the base's.
    /// </summary>
    public class PanelMobilvertrag : PanelVertragBase, IQuickVertrag
    {
        public PanelMobilvertrag() : base(MyEnums.EnumItemType.eMobilvertrag) { }
        /// <summary>
        /// These tags carry the mobil_ prefix, while PanelTelefonInternet stores the same two
        /// labels under internet_ tags, so the two types write different XML elements.
        /// </summary>
        protected override void addTypeFields(FieldBuilder b)
        {
            b.text("Datengeschwindigkeit", "mobil_datengeschwindigkeit");
            b.text("Datenvolumen", "mobil_datenvolumen");
        }
        /// <summary>
        /// Uses addListPage, not addListTab, and passes only a title, the list tag, a row tag and
        /// three column tags, with no RowBuilder or dialog factory.
        /// </summary>
        protected override void addPages() { addListPage("Telefonnummern", "telefonnummern", "telefonnummer", "telefonnummer", "art", "bemerkung"); }
    }

    public class PanelDarlehensvertrag : PanelVertragBase
    {
        public PanelDarlehensvertrag() : base(MyEnums.EnumItemType.eDarlehensvertrag) { }
        /// <summary>
        /// The term group holds loan amount, start and end. The amount carries the TagBeginn
        /// identifier and the end date TagEnde, while the start date carries none.
        /// </summary>
        protected override void addLaufzeit(FieldBuilder b)
        {
            b.amount("Darlehensbetrag", "darlehensbetrag", eXMLIdentifierAttributeType.TagBeginn);
            b.date("Beginn", "beginn");
            b.date("Ende", "ende", eXMLIdentifierAttributeType.TagEnde);
        }
    }

    public class PanelSparkonto : PanelVertragBase
    {
        public PanelSparkonto() : base(MyEnums.EnumItemType.eSparkonto) { }
        /// <summary>
        /// Status is switched off, and the term is replaced by three options plus the balance.
        /// </summary>
        protected override bool HasStatus { get { return false; } }
        // laufzeit: 0 unbegrenzt, 1 bis laufzeit_datum, 2 ab beginn für Jahre/Monate (DocumentHelper)
        protected override void addLaufzeit(FieldBuilder b)
        {
            // The combo's item order fixes the stored index that DocumentHelper reads, so
            // reordering or inserting entries changes the meaning of saved values.
            b.combo("Laufzeit", "laufzeit", new[] { "unbegrenzt", "bis Datum", "Laufzeit ab Beginn" });
            // The date and the years/months fields are added whatever the combo shows, so a record
            // can hold values for an option that is not selected.
            b.date("Laufzeit bis", "laufzeit_datum");
            addLaufzeitJahreMonate(b);
            // Here the balance sits in the term group and carries TagEnde, whereas Tagesgeld puts
            // its Guthaben into the type/partner fields.
            b.amount("Guthaben", "guthaben", eXMLIdentifierAttributeType.TagEnde);
        }
    }

    public class PanelFestgeld : PanelVertragBase
    {
        public PanelFestgeld() : base(MyEnums.EnumItemType.eFestgeld) { }
        protected override bool HasStatus { get { return false; } }
        protected override void addArtPartner(FieldBuilder b) { addArtPartnerBetrag(b, "Anlagebetrag", "anlagebetrag"); }
        /// <summary>
        /// The term is years/months only, with no date field, unlike Sparkonto, which offers all
        /// three term options.
        /// </summary>
        protected override void addLaufzeit(FieldBuilder b) { addLaufzeitJahreMonate(b); }
    }

    public class PanelTagesgeld : PanelVertragBase
    {
        public PanelTagesgeld() : base(MyEnums.EnumItemType.eTagesgeld) { }
        /// <summary>
        /// Keeps the base term and status; only the type/partner amount changes, to Guthaben.
        /// </summary>
        protected override void addArtPartner(FieldBuilder b) { addArtPartnerBetrag(b, "Guthaben", "guthaben"); }
    }

    public partial class PanelWertpapierdepot : PanelVertragBase { public PanelWertpapierdepot() : base(MyEnums.EnumItemType.eWertpapierdepot) { } }
    public class PanelBerufsunfaehigkeitsversicherung : PanelVertragBase { public PanelBerufsunfaehigkeitsversicherung() : base(MyEnums.EnumItemType.eBerufsunfaehigkeitsversicherung) { } }
    public class PanelUnfallversicherungPrivat : PanelVertragBase
    {
        public PanelUnfallversicherungPrivat() : base(MyEnums.EnumItemType.eUnfallversicherungPrivat) { }
        protected override bool HasStatus { get { return false; } }
        protected override void addLaufzeit(FieldBuilder b) { addLaufzeitGueltigBis(b); }
    }

    public class PanelKrankenversicherungGesetzlich : PanelVertragBase { public PanelKrankenversicherungGesetzlich() : base(MyEnums.EnumItemType.eKrankenversicherungGesetzlich) { } }
    public class PanelKrankenversicherungPrivat : PanelVertragBase { public PanelKrankenversicherungPrivat() : base(MyEnums.EnumItemType.eKrankenversicherungPrivat) { } }
    public partial class PanelKrankenzusatzversicherung : PanelVertragBase { public PanelKrankenzusatzversicherung() : base(MyEnums.EnumItemType.eKrankenzusatzversicherung) { } }
    public partial class PanelZahnzusatzversicherung : PanelVertragBase { public PanelZahnzusatzversicherung() : base(MyEnums.EnumItemType.eZahnzusatzversicherung) { } }
    public partial class PanelKrankenversicherungAusland : PanelVertragBase { public PanelKrankenversicherungAusland() : base(MyEnums.EnumItemType.eKrankenversicherungAusland) { } }
    public partial class PanelWasserversorgung : PanelVertragBase { public PanelWasserversorgung() : base(MyEnums.EnumItemType.eWasserversorgung) { } }
    /// <summary>
    /// The identity and certificate panels use the base fields unchanged, except Führerschein and
    /// Testament (and Impfbuch below).
    /// </summary>
    public class PanelPersonalausweis : PanelVertragBase { public PanelPersonalausweis() : base(MyEnums.EnumItemType.ePersonalausweis) { } }
    public class PanelReisepass : PanelVertragBase { public PanelReisepass() : base(MyEnums.EnumItemType.eReisepass) { } }
    public class PanelAuslaendischesAusweisdokument : PanelVertragBase { public PanelAuslaendischesAusweisdokument() : base(MyEnums.EnumItemType.eAuslaendischesAusweisdokument) { } }
    public class PanelFuehrerschein : PanelVertragBase
    {
        public PanelFuehrerschein() : base(MyEnums.EnumItemType.eFuehrerschein) { }
        /// <summary>
        /// Replaces the type/partner fields with document data instead of a company and contract
        /// type.
        /// </summary>
        protected override void addArtPartner(FieldBuilder b)
        {
            // The classes field fills the TagVertragsart slot and the issue date the
            // TagVersicherungsgesellschaft slot; the issuing authority is stored but carries no
            // identifier.
            b.text("Führerscheinklassen", "klassen", eXMLIdentifierAttributeType.TagVertragsart);
            b.date("Ausgestellt am", "ausgestellt_am", eXMLIdentifierAttributeType.TagVersicherungsgesellschaft);
            b.text("Ausstellende Behörde", "behoerde");
        }
    }

    public class PanelGeburtsurkunde : PanelVertragBase { public PanelGeburtsurkunde() : base(MyEnums.EnumItemType.eGeburtsurkunde) { } }
    public class PanelOrganspendeausweis : PanelVertragBase { public PanelOrganspendeausweis() : base(MyEnums.EnumItemType.eOrganspendeausweis) { } }
    public class PanelAllergiepass : PanelVertragBase { public PanelAllergiepass() : base(MyEnums.EnumItemType.eAllergiepass) { } }
    public class PanelTestament : PanelVertragBase
    {
        public PanelTestament() : base(MyEnums.EnumItemType.eTestament) { }
        protected override void addArtPartner(FieldBuilder b)
        {
            // Follows the Führerschein scheme: the kind of will fills the TagVertragsart slot.
            b.combo("Art", "art", new[] { "Testament", "Gemeinschaftliches Testament", "Erbvertrag" }, eXMLIdentifierAttributeType.TagVertragsart);
            // The creation date fills the TagVersicherungsgesellschaft slot, and verwahrung
            // carries no identifier.
            b.date("Errichtet am", "errichtet_am", eXMLIdentifierAttributeType.TagVersicherungsgesellschaft);
            b.text("Verwahrt bei", "verwahrung");
        }
    }

    /// <summary>
    /// Zeitung implements IQuickVertrag, while Zeitschrift on the next line does not.
    /// </summary>
    public class PanelZeitung : PanelVertragBase, IQuickVertrag { public PanelZeitung() : base(MyEnums.EnumItemType.eZeitung) { } }
    public class PanelZeitschrift : PanelVertragBase { public PanelZeitschrift() : base(MyEnums.EnumItemType.eZeitschrift) { } }
    public class PanelVerein : PanelVertragBase { public PanelVerein() : base(MyEnums.EnumItemType.eVerein) { } }
    public class PanelSportstudio : PanelVertragBase, IQuickVertrag { public PanelSportstudio() : base(MyEnums.EnumItemType.eSportstudio) { } }
    /// <summary>
    /// Same shape as Haftpflicht and Kfz: a quick type with status off and a valid-until term.
    /// </summary>
    public class PanelHausratversicherung : PanelVertragBase, IQuickVertrag
    {
        public PanelHausratversicherung() : base(MyEnums.EnumItemType.eHausratversicherung) { }
        protected override bool HasStatus { get { return false; } }
        protected override void addLaufzeit(FieldBuilder b) { addLaufzeitGueltigBis(b); }
    }

    public class PanelTelefonInternet : PanelVertragBase, IQuickVertrag
    {
        public PanelTelefonInternet() : base(MyEnums.EnumItemType.eTelefonInternet) { }
        /// <summary>
        /// Only extra type rows; term, status and pages stay the base's.
        /// </summary>
        protected override void addTypeFields(FieldBuilder b)
        {
            b.text("Datengeschwindigkeit", "internet_datengeschwindigkeit");
            b.text("Datenvolumen", "internet_datenvolumen");
        }
    }

    public class PanelPayTv : PanelVertragBase { public PanelPayTv() : base(MyEnums.EnumItemType.ePayTv) { } }
    public class PanelSonstigesDokument : PanelVertragBase { public PanelSonstigesDokument() : base(MyEnums.EnumItemType.eSonstigesDokument) { } }
    public class PanelSonstigeMitgliedschaft : PanelVertragBase { public PanelSonstigeMitgliedschaft() : base(MyEnums.EnumItemType.eSonstigeMitgliedschaft) { } }
    public class PanelSonstigesMedienAbo : PanelVertragBase { public PanelSonstigesMedienAbo() : base(MyEnums.EnumItemType.eSonstigesMedienAbo) { } }
    public class PanelSonstigeVersicherung : PanelVertragBase { public PanelSonstigeVersicherung() : base(MyEnums.EnumItemType.eSonstigeVersicherung) { } }
    public class PanelSonstigesBankgeschaeft : PanelVertragBase { public PanelSonstigesBankgeschaeft() : base(MyEnums.EnumItemType.eSonstigesBankgeschaeft) { } }
    public partial class PanelSonstigerVersorgungsvertrag : PanelVertragBase { public PanelSonstigerVersorgungsvertrag() : base(MyEnums.EnumItemType.eSonstigerVersorgungsvertrag) { } }
    /// <summary>
    /// Streaming is the last of the twelve IQuickVertrag panels in this file.
    /// </summary>
    public class PanelStreaming : PanelVertragBase, IQuickVertrag { public PanelStreaming() : base(MyEnums.EnumItemType.eStreaming) { } }
    public class PanelKfzLeasingvertrag : PanelVertragBase { public PanelKfzLeasingvertrag() : base(MyEnums.EnumItemType.eKfzLeasingvertrag) { } }
    public class PanelRentenausweis : PanelVertragBase { public PanelRentenausweis() : base(MyEnums.EnumItemType.eRentenausweis) { } }
    public class PanelHeiratsurkunde : PanelVertragBase { public PanelHeiratsurkunde() : base(MyEnums.EnumItemType.eHeiratsurkunde) { } }
    public class PanelSterbeurkunde : PanelVertragBase { public PanelSterbeurkunde() : base(MyEnums.EnumItemType.eSterbeurkunde) { } }
    public class PanelGrundsteuer : PanelVertragBase { public PanelGrundsteuer() : base(MyEnums.EnumItemType.eGrundsteuer) { } }
    public class PanelKfzSteuer : PanelVertragBase { public PanelKfzSteuer() : base(MyEnums.EnumItemType.eKfzSteuer) { } }
    public class PanelAbfallentsorgung : PanelVertragBase { public PanelAbfallentsorgung() : base(MyEnums.EnumItemType.eAbfallentsorgung) { } }
    public class PanelMobilvertragTelefonInternet : PanelVertragBase { public PanelMobilvertragTelefonInternet() : base(MyEnums.EnumItemType.eMobilvertragTelefonInternet) { } }
    public class PanelMobilvertragInternet : PanelVertragBase { public PanelMobilvertragInternet() : base(MyEnums.EnumItemType.eMobilvertragInternet) { } }
    public class PanelMobilvertragTelefon : PanelVertragBase { public PanelMobilvertragTelefon() : base(MyEnums.EnumItemType.eMobilvertragTelefon) { } }
    public class PanelInternet : PanelVertragBase { public PanelInternet() : base(MyEnums.EnumItemType.eInternet) { } }
    public class PanelTelefon : PanelVertragBase { public PanelTelefon() : base(MyEnums.EnumItemType.eTelefon) { } }
    public class PanelMietvertrag : PanelVertragBase { public PanelMietvertrag() : base(MyEnums.EnumItemType.eMietvertrag) { } }
    public class PanelSonstigeAbgabe : PanelVertragBase { public PanelSonstigeAbgabe() : base(MyEnums.EnumItemType.eSonstigeAbgabe) { } }
    public class PanelSonstigerKommunikationsvertrag : PanelVertragBase { public PanelSonstigerKommunikationsvertrag() : base(MyEnums.EnumItemType.eSonstigerKommunikationsvertrag) { } }
    /// <summary>
    /// Like the surrounding one-line panels, this one relies entirely on PanelVertragBase.
    /// </summary>
    public class PanelRechtsschutzversicherung : PanelVertragBase { public PanelRechtsschutzversicherung() : base(MyEnums.EnumItemType.eRechtsschutzversicherung) { } }
    public partial class PanelRentenversicherungPrivat : PanelVertragBase { public PanelRentenversicherungPrivat() : base(MyEnums.EnumItemType.eRentenversicherungPrivat) { } }
    public partial class PanelRentenversicherungFondsgebunden : PanelVertragBase { public PanelRentenversicherungFondsgebunden() : base(MyEnums.EnumItemType.eRentenversicherungFondsgebunden) { } }
    public class PanelHundesteuer : PanelVertragBase { public PanelHundesteuer() : base(MyEnums.EnumItemType.eHundesteuer) { } }
    public class PanelImpfbuch : PanelVertragBase
    {
        public PanelImpfbuch() : base(MyEnums.EnumItemType.eImpfbuch) { }
        // Die Anzeigefelder sind Blutgruppe und Rhesusfaktor (vertrag/blutgruppe, Index 0 = keine Angabe).
        protected override void addArtPartner(FieldBuilder b)
        {
            // Neither field carries an identifier type; the display slots are filled by the blood
            // group combos added in addGroups.
            b.text("Bezeichnung", "bezeichnung");
            b.text("Arzt / Praxis", "gesellschaft");
        }
        protected override void addGroups(FieldBuilder page)
        {
            // A new group is opened on the page builder, so these combos are stored apart from the
            // type/partner fields.
            FieldBuilder g = page.group("blutgruppe");
            // The stored index is 1 to 4 for 0, A, B and AB, so the entry order must stay as it
            // is; this combo fills the TagVertragsart slot.
            g.combo("Blutgruppe", "blutgruppe", new[] { "", "0", "A", "B", "AB" }, eXMLIdentifierAttributeType.TagVertragsart);
            // Index 1 is positive and 2 negative; this combo fills the
            // TagVersicherungsgesellschaft slot.
            g.combo("Rhesusfaktor", "rhesusfaktor", new[] { "", "positiv", "negativ" }, eXMLIdentifierAttributeType.TagVersicherungsgesellschaft);
        }
    }

    public class PanelReiseversicherung : PanelVertragBase { public PanelReiseversicherung() : base(MyEnums.EnumItemType.eReiseversicherung) { } }
    public class PanelWebdiensteEmail : PanelVertragBase { public PanelWebdiensteEmail() : base(MyEnums.EnumItemType.eWebdiensteEmail) { } }
    public class PanelMobilitaetsvertrag : PanelVertragBase { public PanelMobilitaetsvertrag() : base(MyEnums.EnumItemType.eMobilitaetsvertrag) { } }
    public class PanelBonusheftZahnarzt : PanelVertragBase { public PanelBonusheftZahnarzt() : base(MyEnums.EnumItemType.eBonusheftZahnarzt) { } }
    public class PanelRundfunkbeitrag : PanelVertragBase { public PanelRundfunkbeitrag() : base(MyEnums.EnumItemType.eRundfunkbeitrag) { } }
    /// <summary>
    /// Empty body: all fields and pages come from PanelVertragBase.
    /// </summary>
    public class PanelSoftwareApps : PanelVertragBase { public PanelSoftwareApps() : base(MyEnums.EnumItemType.eSoftwareApps) { } }
    public class PanelRentenbescheid : PanelVertragBase { public PanelRentenbescheid() : base(MyEnums.EnumItemType.eRentenbescheid) { } }
    public class PanelAutomobilclub : PanelVertragBase { public PanelAutomobilclub() : base(MyEnums.EnumItemType.eAutomobilclub) { } }
    /// <summary>
    /// The last panel in the file also overrides nothing and uses the base layout unchanged.
    /// </summary>
    public class PanelKaufvertrag : PanelVertragBase { public PanelKaufvertrag() : base(MyEnums.EnumItemType.eKaufvertrag) { } }
}
