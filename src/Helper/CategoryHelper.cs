/*
 * Sorts each item type into one of seven categories, or into eNone for non-contract entries. It
 * also gives each category a position and a colour for the tree view, and lists the item types
 * that allow quick entry. The position is the category's place in the static POSITIONS array, so
 * reordering that array reorders the tree. The mapping switch, the colour switch and POSITIONS are
 * separate. A new category has to be added to each of them by hand.
 */
using System.Collections.Generic;
using TelreNor.Classes;

namespace TelreNor.Helper
{
    /// <summary>
    /// Kategorien der dreistufigen Baumansicht: Zuordnung der Vertragsarten, Reihenfolge, Farbe,
    /// und die Vertragsarten mit Schnellerfassung.
    /// </summary>
    public class CategoryHelper
    {
        /// <summary>
        /// Kategorie einer Vertragsart; eNone nur für Person, Gesamtliste und eNone.
        /// </summary>
        public MyEnums.EnumCategoryType getCategory4Item(MyEnums.EnumItemType itemType)
        {
            // Each group of cases lists the item types of one category; any type not named in a
            // case falls to default and ends up in eSonstiges.
            switch (itemType)
            {
                // These three get eNone, which is not in POSITIONS and so has position 0.
                case MyEnums.EnumItemType.eNone:
                case MyEnums.EnumItemType.ePerson:
                case MyEnums.EnumItemType.eGesamtliste:
                    return MyEnums.EnumCategoryType.eNone;

                // Every insurance type listed here maps to eVersicherungen.
                case MyEnums.EnumItemType.eLebensversicherung:
                case MyEnums.EnumItemType.eHaftpflichtversicherungPrivat:
                case MyEnums.EnumItemType.eKfzVersicherung:
                case MyEnums.EnumItemType.eGebaeudeversicherung:
                case MyEnums.EnumItemType.eBerufsunfaehigkeitsversicherung:
                case MyEnums.EnumItemType.eUnfallversicherungPrivat:
                case MyEnums.EnumItemType.eKrankenversicherungGesetzlich:
                case MyEnums.EnumItemType.eKrankenversicherungPrivat:
                case MyEnums.EnumItemType.eKrankenzusatzversicherung:
                case MyEnums.EnumItemType.eZahnzusatzversicherung:
                case MyEnums.EnumItemType.eKrankenversicherungAusland:
                case MyEnums.EnumItemType.eHausratversicherung:
                case MyEnums.EnumItemType.eSonstigeVersicherung:
                case MyEnums.EnumItemType.eRechtsschutzversicherung:
                case MyEnums.EnumItemType.eRentenversicherungPrivat:
                case MyEnums.EnumItemType.eRentenversicherungFondsgebunden:
                case MyEnums.EnumItemType.eReiseversicherung:
                    return MyEnums.EnumCategoryType.eVersicherungen;

                // Accounts, cards, loans, savings and deposits map to eBank.
                case MyEnums.EnumItemType.eGirokonto:
                case MyEnums.EnumItemType.eKreditkarte:
                case MyEnums.EnumItemType.eBausparvertrag:
                case MyEnums.EnumItemType.eDarlehensvertrag:
                case MyEnums.EnumItemType.eSparkonto:
                case MyEnums.EnumItemType.eFestgeld:
                case MyEnums.EnumItemType.eTagesgeld:
                case MyEnums.EnumItemType.eWertpapierdepot:
                case MyEnums.EnumItemType.eSonstigesBankgeschaeft:
                    return MyEnums.EnumCategoryType.eBank;

                // Utility contracts and public charges and taxes share one category.
                case MyEnums.EnumItemType.eStromvertrag:
                case MyEnums.EnumItemType.eGasvertrag:
                case MyEnums.EnumItemType.eWasserversorgung:
                case MyEnums.EnumItemType.eSonstigerVersorgungsvertrag:
                case MyEnums.EnumItemType.eGrundsteuer:
                case MyEnums.EnumItemType.eKfzSteuer:
                case MyEnums.EnumItemType.eAbfallentsorgung:
                case MyEnums.EnumItemType.eSonstigeAbgabe:
                case MyEnums.EnumItemType.eHundesteuer:
                case MyEnums.EnumItemType.eRundfunkbeitrag:
                    return MyEnums.EnumCategoryType.eVersorgungAbgaben;

                // Every phone, internet and mobile variant maps to eKommunikation.
                case MyEnums.EnumItemType.eMobilvertrag:
                case MyEnums.EnumItemType.eTelefonInternet:
                case MyEnums.EnumItemType.eMobilvertragTelefonInternet:
                case MyEnums.EnumItemType.eMobilvertragInternet:
                case MyEnums.EnumItemType.eMobilvertragTelefon:
                case MyEnums.EnumItemType.eInternet:
                case MyEnums.EnumItemType.eTelefon:
                case MyEnums.EnumItemType.eSonstigerKommunikationsvertrag:
                case MyEnums.EnumItemType.eWebdiensteEmail:
                    return MyEnums.EnumCategoryType.eKommunikation;

                // Identity papers, certificates and passes map to eDokumente, though they are item
                // types like the contracts.
                case MyEnums.EnumItemType.ePersonalausweis:
                case MyEnums.EnumItemType.eReisepass:
                case MyEnums.EnumItemType.eAuslaendischesAusweisdokument:
                case MyEnums.EnumItemType.eFuehrerschein:
                case MyEnums.EnumItemType.eGeburtsurkunde:
                case MyEnums.EnumItemType.eOrganspendeausweis:
                case MyEnums.EnumItemType.eAllergiepass:
                case MyEnums.EnumItemType.eTestament:
                case MyEnums.EnumItemType.eSonstigesDokument:
                case MyEnums.EnumItemType.eRentenausweis:
                case MyEnums.EnumItemType.eHeiratsurkunde:
                case MyEnums.EnumItemType.eSterbeurkunde:
                case MyEnums.EnumItemType.eImpfbuch:
                case MyEnums.EnumItemType.eBonusheftZahnarzt:
                case MyEnums.EnumItemType.eRentenbescheid:
                    return MyEnums.EnumCategoryType.eDokumente;

                // Subscriptions, clubs and memberships map to eFreizeit.
                case MyEnums.EnumItemType.eZeitung:
                case MyEnums.EnumItemType.eZeitschrift:
                case MyEnums.EnumItemType.eVerein:
                case MyEnums.EnumItemType.eSportstudio:
                case MyEnums.EnumItemType.ePayTv:
                case MyEnums.EnumItemType.eSonstigeMitgliedschaft:
                case MyEnums.EnumItemType.eSonstigesMedienAbo:
                case MyEnums.EnumItemType.eStreaming:
                case MyEnums.EnumItemType.eAutomobilclub:
                    return MyEnums.EnumCategoryType.eFreizeit;

                // Mietvertrag, Kfz-Leasing, Mobilität, Software, Kaufvertrag und jede weitere Art
                default:
                    // Because default catches everything unnamed, a type outside the first three
                    // cases never gets eNone.
                    return MyEnums.EnumCategoryType.eSonstiges;
            }
        }

        /// <summary>
        /// Position der Kategorie im Baum (aufsteigend; eNone = 0).
        /// </summary>
        public int getCategoryPosition(MyEnums.EnumCategoryType categoryType)
        {
            // IndexOf returns -1 for a value not in POSITIONS, so eNone gives 0, eVersicherungen
            // gives 1 and eSonstiges gives 7.
            return System.Array.IndexOf(POSITIONS, categoryType) + 1;
        }

        /// <summary>
        /// Kreisfarbe der Kategorie als "#rrggbb".
        /// </summary>
        public string getCircleColor4Category(MyEnums.EnumCategoryType categoryType)
        {
            // Each of the seven categories has its own colour.
            switch (categoryType)
            {
                case MyEnums.EnumCategoryType.eVersicherungen: return "#2f7fd3";
                case MyEnums.EnumCategoryType.eBank: return "#3aa655";
                case MyEnums.EnumCategoryType.eVersorgungAbgaben: return "#e8a317";
                case MyEnums.EnumCategoryType.eKommunikation: return "#8e5cc4";
                case MyEnums.EnumCategoryType.eDokumente: return "#c0504d";
                case MyEnums.EnumCategoryType.eFreizeit: return "#20a8a8";
                case MyEnums.EnumCategoryType.eSonstiges: return "#7f7f7f";
                // eNone and any value outside the seven categories get this lighter grey.
                default: return "#b0b0b0";
            }
        }

        /// <summary>
        /// Vertragsarten mit Schnellerfassung (DlgVertragQuick); ihre Panels implementieren
        /// IQuickVertrag.
        /// </summary>
        public List<MyEnums.EnumItemType> getValidVertraege4QuickVertrag()
        {
            // A new list is built on every call, so a caller may change it without affecting other
            // callers.
            return new List<MyEnums.EnumItemType>()
            {
                MyEnums.EnumItemType.eGirokonto,
                MyEnums.EnumItemType.eKreditkarte,
                MyEnums.EnumItemType.eStromvertrag,
                MyEnums.EnumItemType.eGasvertrag,
                MyEnums.EnumItemType.eMobilvertrag,
                MyEnums.EnumItemType.eTelefonInternet,
                MyEnums.EnumItemType.eKfzVersicherung,
                MyEnums.EnumItemType.eHaftpflichtversicherungPrivat,
                MyEnums.EnumItemType.eHausratversicherung,
                MyEnums.EnumItemType.eZeitung,
                MyEnums.EnumItemType.eSportstudio,
                MyEnums.EnumItemType.eStreaming
            };
        }

        /// <summary>
        /// The array's order is the tree order. Being static readonly, it is set before any
        /// instance of the class is used.
        /// </summary>
        private static readonly MyEnums.EnumCategoryType[] POSITIONS =
        {
            MyEnums.EnumCategoryType.eVersicherungen,
            MyEnums.EnumCategoryType.eBank,
            MyEnums.EnumCategoryType.eVersorgungAbgaben,
            MyEnums.EnumCategoryType.eKommunikation,
            MyEnums.EnumCategoryType.eDokumente,
            MyEnums.EnumCategoryType.eFreizeit,
            MyEnums.EnumCategoryType.eSonstiges
        };
    }
}
