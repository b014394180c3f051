/*
 * Groups the program's enumerations for item types, tree categories, license types and report
 * kinds. Item types cover persons, the overview and each kind of contract or document. Item,
 * category and license types start with eNone = 0, while report kinds start at 0 with their first
 * named value.
 */
namespace TelreNor.Classes
{
    /// <summary>
    /// Aufzählungen des Programms. Die Namen der Vertragsarten werden im XML (Attribut art) und
    /// die Zahlenwerte im Attribut itemtype gespeichert: Reihenfolge nicht ändern.
    /// </summary>
    public static class MyEnums
    {
        /// <summary>
        /// The values after eNone are implicit and count up by one: ePerson is 1, eGesamtliste 2
        /// and eLebensversicherung 3. Inserting a name therefore shifts every later number.
        /// </summary>
        public enum EnumItemType
        {
            eNone = 0,
            ePerson,
            eGesamtliste,
            eLebensversicherung, eHaftpflichtversicherungPrivat, eKfzVersicherung, eStromvertrag, eGirokonto, eKreditkarte,
            eGebaeudeversicherung, eBausparvertrag, eGasvertrag, eMobilvertrag, eDarlehensvertrag, eSparkonto, eFestgeld,
            eTagesgeld, eWertpapierdepot, eBerufsunfaehigkeitsversicherung, eUnfallversicherungPrivat,
            eKrankenversicherungGesetzlich, eKrankenversicherungPrivat, eKrankenzusatzversicherung, eZahnzusatzversicherung,
            eKrankenversicherungAusland, eWasserversorgung, ePersonalausweis, eReisepass, eAuslaendischesAusweisdokument,
            eFuehrerschein, eGeburtsurkunde, eOrganspendeausweis, eAllergiepass, eTestament, eZeitung, eZeitschrift, eVerein,
            eSportstudio, eHausratversicherung, eTelefonInternet, ePayTv, eSonstigesDokument, eSonstigeMitgliedschaft,
            eSonstigesMedienAbo, eSonstigeVersicherung, eSonstigesBankgeschaeft, eSonstigerVersorgungsvertrag, eStreaming,
            eKfzLeasingvertrag, eRentenausweis, eHeiratsurkunde, eSterbeurkunde, eGrundsteuer, eKfzSteuer, eAbfallentsorgung,
            eMobilvertragTelefonInternet, eMobilvertragInternet, eMobilvertragTelefon, eInternet, eTelefon, eMietvertrag,
            eSonstigeAbgabe, eSonstigerKommunikationsvertrag, eRechtsschutzversicherung, eRentenversicherungPrivat,
            eRentenversicherungFondsgebunden, eHundesteuer, eImpfbuch, eReiseversicherung, eWebdiensteEmail,
            eMobilitaetsvertrag, eBonusheftZahnarzt, eRundfunkbeitrag, eSoftwareApps, eRentenbescheid, eAutomobilclub,
            eKaufvertrag
        }

        // Die Namen werden in LastCallapsedCategoriesThreeLevels mit IndexOf gesucht: keiner darf
        // in einem anderen enthalten sein.
        public enum EnumCategoryType
        {
            eNone = 0,
            eVersicherungen,
            eBank,
            eVersorgungAbgaben,
            eKommunikation,
            eDokumente,
            eFreizeit,
            eSonstiges
        }

        // Werte ab 1000 sind Kampagnenlizenzen
        public enum EnumLizenzType : short
        {
            /// <summary>
            /// Ordinary license types run from 1 to 7. The underlying type is short, so every value
            /// must fit in 16 bits.
            /// </summary>
            eNone = 0,
            eDemo = 1,
            ePrivate = 2,
            eFamily = 3,
            eMandant = 4,
            eProfessional = 5,
            ePremium = 6,
            eSW = 7,
            eComputerbild2021 = 1000,
            ePCWelt2021 = 1001,
            eZalnetia2021 = 1002,
            eBriteTro2021 = 1003
        }

        public enum EnumAuswertungsart
        {
            /// <summary>
            /// The values are implicit from 0: eVertragsuebersicht is 0 and
            /// TerminuebersichtKuendigungenGroupByPerson is 8. Some names have no e prefix and are
            /// used as they stand.
            /// </summary>
            eVertragsuebersicht,
            eKostenProMonat,
            eKostenProVierteljahr,
            eKostenProHalbjahr,
            eKostenProJahr,
            Terminuebersicht,
            TerminuebersichtGroupByPerson,
            TerminuebersichtKuendigungen,
            TerminuebersichtKuendigungenGroupByPerson
        }
    }
}
