/*
 * Maps an item type to a newly constructed panel control and builds category panels. createPanel
 * is one switch with a case per supported item type, and any type not listed returns null.
 * createCategoryPanel does no lookup and passes the category to a single panel class.
 */
using System.Windows.Forms;

namespace TelreNor.Creators
{
    /// <summary>
    /// Holds no state, so one instance can be kept or a new one created per call with the same
    /// results.
    /// </summary>
    public class PanelCreator
    {
        /// <summary>
        /// Each call constructs a new control and nothing is cached. The caller owns the returned
        /// UserControl and must place it on a form or dispose it. A new item type needs a case
        /// here, or it yields null.
        /// </summary>
        public UserControl createPanel(Classes.MyEnums.EnumItemType itemType)
        {
            // Stays null when no case matches, so callers must check the result before adding it
            // to a form.
            UserControl ret = null;

            // The cases only pair an enum member with its panel class and pass no constructor
            // arguments, so any setup of the panel happens after creation.
            switch (itemType)
            {
                // The overall list and the person item are served by this same switch as the
                // contract and document types.
                case Classes.MyEnums.EnumItemType.eGesamtliste:
                    ret = new Panels.PanelGesamtliste();
                    break;

                case Classes.MyEnums.EnumItemType.ePerson:
                    ret = new Panels.PanelPerson();
                    break;

                case Classes.MyEnums.EnumItemType.eLebensversicherung:
                    ret = new Panels.PanelLebensversicherung();
                    break;

                case Classes.MyEnums.EnumItemType.eHaftpflichtversicherungPrivat:
                    ret = new Panels.PanelHaftpflichtversicherungPrivat();
                    break;

                case Classes.MyEnums.EnumItemType.eKfzVersicherung:
                    ret = new Panels.PanelKfzVersicherung();
                    break;

                case Classes.MyEnums.EnumItemType.eStromvertrag:
                    ret = new Panels.PanelStromvertrag();
                    break;

                case Classes.MyEnums.EnumItemType.eGirokonto:
                    ret = new Panels.PanelGirokonto();
                    break;

                case Classes.MyEnums.EnumItemType.eKreditkarte:
                    ret = new Panels.PanelKreditkarte();
                    break;

                case Classes.MyEnums.EnumItemType.eGebaeudeversicherung:
                    ret = new Panels.PanelGebauedeversicherung();
                    break;

                case Classes.MyEnums.EnumItemType.eBausparvertrag:
                    ret = new Panels.PanelBausparvertrag();
                    break;

                case Classes.MyEnums.EnumItemType.eGasvertrag:
                    ret = new Panels.PanelGasvertrag();
                    break;

                case Classes.MyEnums.EnumItemType.eMobilvertrag:
                    ret = new Panels.PanelMobilvertrag();
                    break;

                case Classes.MyEnums.EnumItemType.eDarlehensvertrag:
                    ret = new Panels.PanelDarlehensvertrag();
                    break;

                case Classes.MyEnums.EnumItemType.eSparkonto:
                    ret = new Panels.PanelSparkonto();
                    break;

                case Classes.MyEnums.EnumItemType.eFestgeld:
                    ret = new Panels.PanelFestgeld();
                    break;

                case Classes.MyEnums.EnumItemType.eTagesgeld:
                    ret = new Panels.PanelTagesgeld();
                    break;

                case Classes.MyEnums.EnumItemType.eWertpapierdepot:
                    ret = new Panels.PanelWertpapierdepot();
                    break;

                case Classes.MyEnums.EnumItemType.eBerufsunfaehigkeitsversicherung:
                    ret = new Panels.PanelBerufsunfaehigkeitsversicherung();
                    break;

                case Classes.MyEnums.EnumItemType.eUnfallversicherungPrivat:
                    ret = new Panels.PanelUnfallversicherungPrivat();
                    break;

                case Classes.MyEnums.EnumItemType.eKrankenversicherungGesetzlich:
                    ret = new Panels.PanelKrankenversicherungGesetzlich();
                    break;

                case Classes.MyEnums.EnumItemType.eKrankenversicherungPrivat:
                    ret = new Panels.PanelKrankenversicherungPrivat();
                    break;

                case Classes.MyEnums.EnumItemType.eKrankenzusatzversicherung:
                    ret = new Panels.PanelKrankenzusatzversicherung();
                    break;

                case Classes.MyEnums.EnumItemType.eZahnzusatzversicherung:
                    ret = new Panels.PanelZahnzusatzversicherung();
                    break;

                case Classes.MyEnums.EnumItemType.eKrankenversicherungAusland:
                    ret = new Panels.PanelKrankenversicherungAusland();
                    break;

                case Classes.MyEnums.EnumItemType.eWasserversorgung:
                    ret = new Panels.PanelWasserversorgung();
                    break;

                case Classes.MyEnums.EnumItemType.ePersonalausweis:
                    ret = new Panels.PanelPersonalausweis();
                    break;

                case Classes.MyEnums.EnumItemType.eReisepass:
                    ret = new Panels.PanelReisepass();
                    break;

                case Classes.MyEnums.EnumItemType.eAuslaendischesAusweisdokument:
                    ret = new Panels.PanelAuslaendischesAusweisdokument();
                    break;

                case Classes.MyEnums.EnumItemType.eFuehrerschein:
                    ret = new Panels.PanelFuehrerschein();
                    break;

                case Classes.MyEnums.EnumItemType.eGeburtsurkunde:
                    ret = new Panels.PanelGeburtsurkunde();
                    break;

                case Classes.MyEnums.EnumItemType.eOrganspendeausweis:
                    ret = new Panels.PanelOrganspendeausweis();
                    break;

                case Classes.MyEnums.EnumItemType.eAllergiepass:
                    ret = new Panels.PanelAllergiepass();
                    break;

                case Classes.MyEnums.EnumItemType.eTestament:
                    ret = new Panels.PanelTestament();
                    break;

                case Classes.MyEnums.EnumItemType.eZeitung:
                    ret = new Panels.PanelZeitung();
                    break;

                case Classes.MyEnums.EnumItemType.eZeitschrift:
                    ret = new Panels.PanelZeitschrift();
                    break;

                case Classes.MyEnums.EnumItemType.eVerein:
                    ret = new Panels.PanelVerein();
                    break;

                case Classes.MyEnums.EnumItemType.eSportstudio:
                    ret = new Panels.PanelSportstudio();
                    break;

                case Classes.MyEnums.EnumItemType.eHausratversicherung:
                    ret = new Panels.PanelHausratversicherung();
                    break;

                case Classes.MyEnums.EnumItemType.eTelefonInternet:
                    ret = new Panels.PanelTelefonInternet();
                    break;

                case Classes.MyEnums.EnumItemType.ePayTv:
                    ret = new Panels.PanelPayTv();
                    break;

                // The eSonstig… members from here on each have their own panel class rather than a
                // shared one.
                case Classes.MyEnums.EnumItemType.eSonstigesDokument:
                    ret = new Panels.PanelSonstigesDokument();
                    break;

                case Classes.MyEnums.EnumItemType.eSonstigeMitgliedschaft:
                    ret = new Panels.PanelSonstigeMitgliedschaft();
                    break;

                case Classes.MyEnums.EnumItemType.eSonstigesMedienAbo:
                    ret = new Panels.PanelSonstigesMedienAbo();
                    break;

                case Classes.MyEnums.EnumItemType.eSonstigeVersicherung:
                    ret = new Panels.PanelSonstigeVersicherung();
                    break;

                case Classes.MyEnums.EnumItemType.eSonstigesBankgeschaeft:
                    ret = new Panels.PanelSonstigesBankgeschaeft();
                    break;

                case Classes.MyEnums.EnumItemType.eSonstigerVersorgungsvertrag:
                    ret = new Panels.PanelSonstigerVersorgungsvertrag();
                    break;

                case Classes.MyEnums.EnumItemType.eStreaming:
                    ret = new Panels.PanelStreaming();
                    break;

                case Classes.MyEnums.EnumItemType.eKfzLeasingvertrag:
                    ret = new Panels.PanelKfzLeasingvertrag();
                    break;

                case Classes.MyEnums.EnumItemType.eRentenausweis:
                    ret = new Panels.PanelRentenausweis();
                    break;

                case Classes.MyEnums.EnumItemType.eHeiratsurkunde:
                    ret = new Panels.PanelHeiratsurkunde();
                    break;

                case Classes.MyEnums.EnumItemType.eSterbeurkunde:
                    ret = new Panels.PanelSterbeurkunde();
                    break;

                case Classes.MyEnums.EnumItemType.eGrundsteuer:
                    ret = new Panels.PanelGrundsteuer();
                    break;

                case Classes.MyEnums.EnumItemType.eKfzSteuer:
                    ret = new Panels.PanelKfzSteuer();
                    break;

                case Classes.MyEnums.EnumItemType.eAbfallentsorgung:
                    ret = new Panels.PanelAbfallentsorgung();
                    break;

                // The combined and single-service mobile variants each get their own panel class
                // instead of reusing PanelMobilvertrag.
                case Classes.MyEnums.EnumItemType.eMobilvertragTelefonInternet:
                    ret = new Panels.PanelMobilvertragTelefonInternet();
                    break;

                case Classes.MyEnums.EnumItemType.eMobilvertragInternet:
                    ret = new Panels.PanelMobilvertragInternet();
                    break;

                case Classes.MyEnums.EnumItemType.eMobilvertragTelefon:
                    ret = new Panels.PanelMobilvertragTelefon();
                    break;

                // Internet alone and telephone alone have panels separate from the combined
                // eTelefonInternet case above.
                case Classes.MyEnums.EnumItemType.eInternet:
                    ret = new Panels.PanelInternet();
                    break;

                case Classes.MyEnums.EnumItemType.eTelefon:
                    ret = new Panels.PanelTelefon();
                    break;

                case Classes.MyEnums.EnumItemType.eMietvertrag:
                    ret = new Panels.PanelMietvertrag();
                    break;

                case Classes.MyEnums.EnumItemType.eSonstigeAbgabe:
                    ret = new Panels.PanelSonstigeAbgabe();
                    break;

                case Classes.MyEnums.EnumItemType.eSonstigerKommunikationsvertrag:
                    ret = new Panels.PanelSonstigerKommunikationsvertrag();
                    break;

                case Classes.MyEnums.EnumItemType.eRechtsschutzversicherung:
                    ret = new Panels.PanelRechtsschutzversicherung();
                    break;

                case Classes.MyEnums.EnumItemType.eRentenversicherungPrivat:
                    ret = new Panels.PanelRentenversicherungPrivat();
                    break;

                case Classes.MyEnums.EnumItemType.eRentenversicherungFondsgebunden:
                    ret = new Panels.PanelRentenversicherungFondsgebunden();
                    break;

                case Classes.MyEnums.EnumItemType.eHundesteuer:
                    ret = new Panels.PanelHundesteuer();
                    break;

                case Classes.MyEnums.EnumItemType.eImpfbuch:
                    ret = new Panels.PanelImpfbuch();
                    break;

                case Classes.MyEnums.EnumItemType.eReiseversicherung:
                    ret = new Panels.PanelReiseversicherung();
                    break;

                case Classes.MyEnums.EnumItemType.eWebdiensteEmail:
                    ret = new Panels.PanelWebdiensteEmail();
                    break;

                case Classes.MyEnums.EnumItemType.eMobilitaetsvertrag:
                    ret = new Panels.PanelMobilitaetsvertrag();
                    break;

                case Classes.MyEnums.EnumItemType.eBonusheftZahnarzt:
                    ret = new Panels.PanelBonusheftZahnarzt();
                    break;

                case Classes.MyEnums.EnumItemType.eRundfunkbeitrag:
                    ret = new Panels.PanelRundfunkbeitrag();
                    break;

                case Classes.MyEnums.EnumItemType.eSoftwareApps:
                    ret = new Panels.PanelSoftwareApps();
                    break;
                case Classes.MyEnums.EnumItemType.eRentenbescheid:
                    ret = new Panels.PanelRentenbescheid();
                    break;
                case Classes.MyEnums.EnumItemType.eAutomobilclub:
                    ret = new Panels.PanelAutomobilclub();
                    break;
                case Classes.MyEnums.EnumItemType.eKaufvertrag:
                    ret = new Panels.PanelKaufvertrag();
                    break;

            }
            // Returned as the base UserControl type, so callers that need panel-specific members
            // must cast.
            return ret;
        }

        /// <summary>
        /// Unlike createPanel, this never returns null: every category gets a new PanelCategory
        /// constructed with the given category type.
        /// </summary>
        public UserControl createCategoryPanel(Classes.MyEnums.EnumCategoryType categoryType)
        {
            return new Panels.PanelCategory(categoryType);
        }
    }
}
