// Bare declarations owned by issue 4, part a (panels, categories, contract selection). Not done.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Controls;
using TelreNor.Handler;

namespace TelreNor.Panels
{
    public class PanelBase : UserControl
    {
        public MyTreeNode LinkedTreeNode { get; set; }
        public MyEnums.EnumItemType ItemType { get { throw new NotImplementedException(); } }
        public string getOwnName() { throw new NotImplementedException(); }
        public void setOwnName(string name) { throw new NotImplementedException(); }
        public void doFocusFirstControl(Control ctl) { throw new NotImplementedException(); }
        public void checkForInput(TabControl tab) { throw new NotImplementedException(); }
        public void doResize() { throw new NotImplementedException(); }
        public void DeleteInList(CtlSpecialList lst, bool b) { throw new NotImplementedException(); }
    }


    public class PanelCategory : PanelBase
    {
        public PanelCategory(MyEnums.EnumCategoryType categoryType) { throw new NotImplementedException(); }
        public void refreshData(MyTreeNode node) { throw new NotImplementedException(); }
    }
    public class PanelPerson : PanelBase { public PanelPerson() { throw new NotImplementedException(); } }
    public class PanelLebensversicherung : PanelBase { public PanelLebensversicherung() { throw new NotImplementedException(); } }
    public class PanelHaftpflichtversicherungPrivat : PanelBase { public PanelHaftpflichtversicherungPrivat() { throw new NotImplementedException(); } }
    public class PanelKfzVersicherung : PanelBase { public PanelKfzVersicherung() { throw new NotImplementedException(); } }
    public class PanelStromvertrag : PanelBase { public PanelStromvertrag() { throw new NotImplementedException(); } }
    public class PanelGirokonto : PanelBase { public PanelGirokonto() { throw new NotImplementedException(); } }
    public class PanelKreditkarte : PanelBase { public PanelKreditkarte() { throw new NotImplementedException(); } }
    public class PanelGebauedeversicherung : PanelBase { public PanelGebauedeversicherung() { throw new NotImplementedException(); } }
    public class PanelBausparvertrag : PanelBase { public PanelBausparvertrag() { throw new NotImplementedException(); } }
    public class PanelGasvertrag : PanelBase { public PanelGasvertrag() { throw new NotImplementedException(); } }
    public class PanelMobilvertrag : PanelBase { public PanelMobilvertrag() { throw new NotImplementedException(); } }
    public class PanelDarlehensvertrag : PanelBase { public PanelDarlehensvertrag() { throw new NotImplementedException(); } }
    public class PanelSparkonto : PanelBase { public PanelSparkonto() { throw new NotImplementedException(); } }
    public class PanelFestgeld : PanelBase { public PanelFestgeld() { throw new NotImplementedException(); } }
    public class PanelTagesgeld : PanelBase { public PanelTagesgeld() { throw new NotImplementedException(); } }
    public class PanelWertpapierdepot : PanelBase { public PanelWertpapierdepot() { throw new NotImplementedException(); } }
    public class PanelBerufsunfaehigkeitsversicherung : PanelBase { public PanelBerufsunfaehigkeitsversicherung() { throw new NotImplementedException(); } }
    public class PanelUnfallversicherungPrivat : PanelBase { public PanelUnfallversicherungPrivat() { throw new NotImplementedException(); } }
    public class PanelKrankenversicherungGesetzlich : PanelBase { public PanelKrankenversicherungGesetzlich() { throw new NotImplementedException(); } }
    public class PanelKrankenversicherungPrivat : PanelBase { public PanelKrankenversicherungPrivat() { throw new NotImplementedException(); } }
    public class PanelKrankenzusatzversicherung : PanelBase { public PanelKrankenzusatzversicherung() { throw new NotImplementedException(); } }
    public class PanelZahnzusatzversicherung : PanelBase { public PanelZahnzusatzversicherung() { throw new NotImplementedException(); } }
    public class PanelKrankenversicherungAusland : PanelBase { public PanelKrankenversicherungAusland() { throw new NotImplementedException(); } }
    public class PanelWasserversorgung : PanelBase { public PanelWasserversorgung() { throw new NotImplementedException(); } }
    public class PanelPersonalausweis : PanelBase { public PanelPersonalausweis() { throw new NotImplementedException(); } }
    public class PanelReisepass : PanelBase { public PanelReisepass() { throw new NotImplementedException(); } }
    public class PanelAuslaendischesAusweisdokument : PanelBase { public PanelAuslaendischesAusweisdokument() { throw new NotImplementedException(); } }
    public class PanelFuehrerschein : PanelBase { public PanelFuehrerschein() { throw new NotImplementedException(); } }
    public class PanelGeburtsurkunde : PanelBase { public PanelGeburtsurkunde() { throw new NotImplementedException(); } }
    public class PanelOrganspendeausweis : PanelBase { public PanelOrganspendeausweis() { throw new NotImplementedException(); } }
    public class PanelAllergiepass : PanelBase { public PanelAllergiepass() { throw new NotImplementedException(); } }
    public class PanelTestament : PanelBase { public PanelTestament() { throw new NotImplementedException(); } }
    public class PanelZeitung : PanelBase { public PanelZeitung() { throw new NotImplementedException(); } }
    public class PanelZeitschrift : PanelBase { public PanelZeitschrift() { throw new NotImplementedException(); } }
    public class PanelVerein : PanelBase { public PanelVerein() { throw new NotImplementedException(); } }
    public class PanelSportstudio : PanelBase { public PanelSportstudio() { throw new NotImplementedException(); } }
    public class PanelHausratversicherung : PanelBase { public PanelHausratversicherung() { throw new NotImplementedException(); } }
    public class PanelTelefonInternet : PanelBase { public PanelTelefonInternet() { throw new NotImplementedException(); } }
    public class PanelPayTv : PanelBase { public PanelPayTv() { throw new NotImplementedException(); } }
    public class PanelSonstigesDokument : PanelBase { public PanelSonstigesDokument() { throw new NotImplementedException(); } }
    public class PanelSonstigeMitgliedschaft : PanelBase { public PanelSonstigeMitgliedschaft() { throw new NotImplementedException(); } }
    public class PanelSonstigesMedienAbo : PanelBase { public PanelSonstigesMedienAbo() { throw new NotImplementedException(); } }
    public class PanelSonstigeVersicherung : PanelBase { public PanelSonstigeVersicherung() { throw new NotImplementedException(); } }
    public class PanelSonstigesBankgeschaeft : PanelBase { public PanelSonstigesBankgeschaeft() { throw new NotImplementedException(); } }
    public class PanelSonstigerVersorgungsvertrag : PanelBase { public PanelSonstigerVersorgungsvertrag() { throw new NotImplementedException(); } }
    public class PanelStreaming : PanelBase { public PanelStreaming() { throw new NotImplementedException(); } }
    public class PanelKfzLeasingvertrag : PanelBase { public PanelKfzLeasingvertrag() { throw new NotImplementedException(); } }
    public class PanelRentenausweis : PanelBase { public PanelRentenausweis() { throw new NotImplementedException(); } }
    public class PanelHeiratsurkunde : PanelBase { public PanelHeiratsurkunde() { throw new NotImplementedException(); } }
    public class PanelSterbeurkunde : PanelBase { public PanelSterbeurkunde() { throw new NotImplementedException(); } }
    public class PanelGrundsteuer : PanelBase { public PanelGrundsteuer() { throw new NotImplementedException(); } }
    public class PanelKfzSteuer : PanelBase { public PanelKfzSteuer() { throw new NotImplementedException(); } }
    public class PanelAbfallentsorgung : PanelBase { public PanelAbfallentsorgung() { throw new NotImplementedException(); } }
    public class PanelMobilvertragTelefonInternet : PanelBase { public PanelMobilvertragTelefonInternet() { throw new NotImplementedException(); } }
    public class PanelMobilvertragInternet : PanelBase { public PanelMobilvertragInternet() { throw new NotImplementedException(); } }
    public class PanelMobilvertragTelefon : PanelBase { public PanelMobilvertragTelefon() { throw new NotImplementedException(); } }
    public class PanelInternet : PanelBase { public PanelInternet() { throw new NotImplementedException(); } }
    public class PanelTelefon : PanelBase { public PanelTelefon() { throw new NotImplementedException(); } }
    public class PanelMietvertrag : PanelBase { public PanelMietvertrag() { throw new NotImplementedException(); } }
    public class PanelSonstigeAbgabe : PanelBase { public PanelSonstigeAbgabe() { throw new NotImplementedException(); } }
    public class PanelSonstigerKommunikationsvertrag : PanelBase { public PanelSonstigerKommunikationsvertrag() { throw new NotImplementedException(); } }
    public class PanelRechtsschutzversicherung : PanelBase { public PanelRechtsschutzversicherung() { throw new NotImplementedException(); } }
    public class PanelRentenversicherungPrivat : PanelBase { public PanelRentenversicherungPrivat() { throw new NotImplementedException(); } }
    public class PanelRentenversicherungFondsgebunden : PanelBase { public PanelRentenversicherungFondsgebunden() { throw new NotImplementedException(); } }
    public class PanelHundesteuer : PanelBase { public PanelHundesteuer() { throw new NotImplementedException(); } }
    public class PanelImpfbuch : PanelBase { public PanelImpfbuch() { throw new NotImplementedException(); } }
    public class PanelReiseversicherung : PanelBase { public PanelReiseversicherung() { throw new NotImplementedException(); } }
    public class PanelWebdiensteEmail : PanelBase { public PanelWebdiensteEmail() { throw new NotImplementedException(); } }
    public class PanelMobilitaetsvertrag : PanelBase { public PanelMobilitaetsvertrag() { throw new NotImplementedException(); } }
    public class PanelBonusheftZahnarzt : PanelBase { public PanelBonusheftZahnarzt() { throw new NotImplementedException(); } }
    public class PanelRundfunkbeitrag : PanelBase { public PanelRundfunkbeitrag() { throw new NotImplementedException(); } }
    public class PanelSoftwareApps : PanelBase { public PanelSoftwareApps() { throw new NotImplementedException(); } }
    public class PanelRentenbescheid : PanelBase { public PanelRentenbescheid() { throw new NotImplementedException(); } }
    public class PanelAutomobilclub : PanelBase { public PanelAutomobilclub() { throw new NotImplementedException(); } }
    public class PanelKaufvertrag : PanelBase { public PanelKaufvertrag() { throw new NotImplementedException(); } }
}

namespace TelreNor.Helper
{
    public class CategoryHelper
    {
        public MyEnums.EnumCategoryType getCategory4Item(MyEnums.EnumItemType itemType) { throw new NotImplementedException(); }
        public int getCategoryPosition(MyEnums.EnumCategoryType categoryType) { throw new NotImplementedException(); }
        public string getCircleColor4Category(MyEnums.EnumCategoryType categoryType) { throw new NotImplementedException(); }
        public List<MyEnums.EnumItemType> getValidVertraege4QuickVertrag() { throw new NotImplementedException(); }
    }
}


namespace TelreNor.Forms
{
    public class DlgVertragSelection : Form
    {
        public MyEnums.EnumItemType SelectedItem { get { throw new NotImplementedException(); } }
    }
    public class DlgVertragQuick : Form
    {
        public DlgVertragQuick(MyEnums.EnumItemType itemType) { throw new NotImplementedException(); }
        public XmlNode Node { get { throw new NotImplementedException(); } }
    }
}
