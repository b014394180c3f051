/*
 * Supplies the list pages and extra check boxes of the contract panels that need more than the
 * base fields, plus the shared helpers that build those list tabs. Each page goes through
 * addListTab with one factory for the row layout and one for the entry dialog. The dialog factory
 * runs each time a row is opened, so the values it captures are read at that moment, such as check
 * box states or the latest amount from lastAmount. Check boxes created in addTypeFields are kept
 * in fields that these dialog factories read later.
 */
using TelreNor.Builders;
using TelreNor.Controls;
using TelreNor.Forms;
using TelreNor.Misc.CtlCheckBox;

// Die Listen der Vertragsarten mit ihren Eingabedialogen (Wertmitteilungen, Nachträge,
// Investmentfonds, Leistungen, Zählerstände, Zusatzgebühren, Zusatzleistungen).
namespace TelreNor.Panels
{
    public partial class PanelLebensversicherung
    {
        /// <summary>
        /// Kept as fields because the Wertmitteilungen dialog factory reads their Checked state
        /// each time it opens; addTypeFields assigns them, and they must be set before a notice is
        /// opened.
        /// </summary>
        private CtlCheckBox _chkKapitalLv, _chkRisikoZusatz, _chkBuz;
        private CtlSpecialList _lstWertmitteilungen;

        protected override void addTypeFields(FieldBuilder b)
        {
            _chkKapitalLv = b.row("Kapital-Lebensversicherung", new CtlCheckBox() { XmlTag = "kapital_lv" });
            _chkRisikoZusatz = b.row("Risikozusatzversicherung", new CtlCheckBox() { XmlTag = "risiko_zusatz" });
            _chkBuz = b.row("Berufsunfähigkeits-Zusatz (BUZ)", new CtlCheckBox() { XmlTag = "buz" });
        }

        protected override void addPages()
        {
            // The dialog gets the three check box states and the Guthaben of the latest notice.
            // lastAmount picks the row with the latest berechnung_datum (the later row wins a tie)
            // and parses guthaben_neu in German number format. Example: rows 01.01.2022 with
            // 1.000,00 and 01.01.2023 with 1.250,50 give 1250.5. With no rows the value is 0.
            _lstWertmitteilungen = addListTab("Wertmitteilungen", "Wertmitteilungen", "wertmitteilungen",
                lst => new RowBuilderListe(lst, "wertmitteilung", "berechnung_datum", "guthaben_neu", "bemerkung"),
                lst => new DlgWertmitteilungLv(new DlgWertmitteilungLv.TransferData()
                {
                    isKapitalLv = _chkKapitalLv.Checked,
                    isRisikoZusatz = _chkRisikoZusatz.Checked,
                    isBuz = _chkBuz.Checked,
                    lastGuthaben = lastAmount(lst, "berechnung_datum", "guthaben_neu")
                }));
            // Nachträge need no panel state, so their dialog is built without transfer data.
            addListTab("Nachträge", "Nachträge", "nachtraege",
                lst => new RowBuilderListe(lst, "nachtrag", "aenderung_am", "todesfall_summe", "bemerkung"),
                lst => new DlgNachtraegeLv());
        }
    }

    public partial class PanelRentenversicherungPrivat
    {
        /// <summary>
        /// The private and the fund-linked pension panel declare the same two check boxes under the
        /// same XML tags.
        /// </summary>
        private CtlCheckBox _chkRiester, _chkLeistungBeiTod;

        protected override void addTypeFields(FieldBuilder b)
        {
            _chkRiester = b.row("Riester-Förderung", new CtlCheckBox() { XmlTag = "riester" });
            _chkLeistungBeiTod = b.row("Leistung bei Tod", new CtlCheckBox() { XmlTag = "leistung_bei_tod" });
        }

        protected override void addPages()
        {
            // The check boxes are passed as delegates rather than values, so the dialog sees their
            // state when a notice is opened, not when the page was built. The first argument false
            // marks the variant that is not fund-linked.
            addWertmitteilungenRente(false, () => _chkRiester.Checked, () => _chkLeistungBeiTod.Checked);
        }
    }

    public partial class PanelRentenversicherungFondsgebunden
    {
        private CtlCheckBox _chkRiester, _chkLeistungBeiTod;

        protected override void addTypeFields(FieldBuilder b)
        {
            _chkRiester = b.row("Riester-Förderung", new CtlCheckBox() { XmlTag = "riester" });
            _chkLeistungBeiTod = b.row("Leistung bei Tod", new CtlCheckBox() { XmlTag = "leistung_bei_tod" });
        }

        protected override void addPages()
        {
            addWertmitteilungenRente(true, () => _chkRiester.Checked, () => _chkLeistungBeiTod.Checked);
            // The fund list follows the notices; Wertpapierdepot uses the same page on its own.
            addInvestmentfonds();
        }
    }

    public partial class PanelWertpapierdepot
    {
        protected override void addPages() { addInvestmentfonds(); }
    }

    public partial class PanelKrankenversicherungAusland
    {
        protected override void addPages()
        {
            // The row element and the first column share the name leistung, as investmentfond does
            // in addInvestmentfonds.
            addListTab("Leistungen", "Leistungen", "leistungen",
                lst => new RowBuilderListe(lst, "leistung", "leistung", "bezeichnung", "bemerkung"),
                lst => new DlgLeistungAuslandskrankenversicherung());
        }
    }

    public partial class PanelStromvertrag
    {
        /// <summary>
        /// Strom, Gas and Wasser differ only in the meter type and in the unit passed to the
        /// reading dialog.
        /// </summary>
        protected override void addPages() { addZaehlerstaende(RowBuilderZaehlerstaende.EnumType.eStrom, "kWh"); }
    }

    public partial class PanelGasvertrag
    {
        protected override void addPages() { addZaehlerstaende(RowBuilderZaehlerstaende.EnumType.eGas, "m³"); }
    }

    public partial class PanelWasserversorgung
    {
        protected override void addPages() { addZaehlerstaende(RowBuilderZaehlerstaende.EnumType.eWasser, "m³"); }
    }

    public partial class PanelSonstigerVersorgungsvertrag
    {
        /// <summary>
        /// Uses the eSonstigerEnergievertrag meter type and an empty unit string.
        /// </summary>
        protected override void addPages() { addZaehlerstaende(RowBuilderZaehlerstaende.EnumType.eSonstigerEnergievertrag, ""); }
    }

    public partial class PanelGirokonto
    {
        /// <summary>
        /// Girokonto and Kreditkarte share the same additional-fees list page.
        /// </summary>
        protected override void addPages() { addZusatzgebuehren(); }
    }

    public partial class PanelKreditkarte
    {
        protected override void addPages() { addZusatzgebuehren(); }
    }

    public partial class PanelKrankenzusatzversicherung
    {
        /// <summary>
        /// Both supplementary health panels share the same additional-benefits list page.
        /// </summary>
        protected override void addPages() { addZusatzleistungen(); }
    }

    public partial class PanelZahnzusatzversicherung
    {
        protected override void addPages() { addZusatzleistungen(); }
    }

    public partial class PanelVertragBase
    {
        /// <summary>
        /// A null heading makes addListTab skip createHeading, so RowBuilderZaehlerstaende supplies
        /// its own; the unit reaches only the dialog.
        /// </summary>
        protected CtlSpecialList addZaehlerstaende(RowBuilderZaehlerstaende.EnumType type, string unity)
        {
            return addListTab("Zählerstände", null, "zaehlerstaende", lst => new RowBuilderZaehlerstaende(lst, type), lst => new DlgZaehlerstand(unity));
        }

        /// <summary>
        /// Wertmitteilungen der Rentenversicherungen; das Anfangskapital ist das Endkapital der jüngsten.
        /// </summary>
        protected CtlSpecialList addWertmitteilungenRente(bool isFondsgebunden, System.Func<bool> isRiester, System.Func<bool> isLeistungBeiTod)
        {
            // lastKapital is kapital_neu of the notice with the latest berechnung_datum. For
            // example, 1.500,00 dated 31.12.2023 wins over 2.000,00 dated 31.12.2022.
            // isFondsgebunden is fixed when the page is built, while the two delegates are
            // evaluated each time a dialog opens.
            return addListTab("Wertmitteilungen", null, "wertmitteilungen",
                lst => new RowBuilderWertmitteilungenRente(lst),
                lst => new DlgWertmitteilungRente(new DlgWertmitteilungRente.TransferData()
                {
                    isRiester = isRiester(),
                    isFondsgebunden = isFondsgebunden,
                    isLeistungBeiTod = isLeistungBeiTod(),
                    lastKapital = lastAmount(lst, "berechnung_datum", "kapital_neu")
                }));
        }

        /// <summary>
        /// Unlike the three helpers that pass a null heading, this list gets an explicit heading
        /// from addListTab.
        /// </summary>
        protected CtlSpecialList addInvestmentfonds()
        {
            return addListTab("Investmentfonds", "Investmentfonds", "investmentfonds",
                lst => new RowBuilderListe(lst, "investmentfond", "investmentfond", "isin", "bemerkung"),
                lst => new DlgInvestmentfonds());
        }

        /// <summary>
        /// The heading comes from RowBuilderZusatzgebuehren, because the heading argument is null.
        /// </summary>
        protected CtlSpecialList addZusatzgebuehren()
        {
            return addListTab("Zusatzgebühren", null, "zusatzgebuehren", lst => new RowBuilderZusatzgebuehren(lst), lst => new DlgZusatzgebuehr());
        }

        /// <summary>
        /// Same null-heading pattern: RowBuilderZusatzleistungen supplies the heading.
        /// </summary>
        protected CtlSpecialList addZusatzleistungen()
        {
            return addListTab("Zusatzleistungen", null, "zusatzleistungen", lst => new RowBuilderZusatzleistungen(lst), lst => new DlgZusatzleistung());
        }
    }
}
