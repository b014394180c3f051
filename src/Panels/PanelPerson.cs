/*
 * Builds the edit panel for a contract holder in its constructor. It sets the item type and
 * creates the tab, then fills one page with a single group of combo and text fields bound to XML
 * tags. It then appends the appointments and notes pages and only then registers the tab.
 */
using TelreNor.Classes;

namespace TelreNor.Panels
{
    /// <summary>
    /// Vertragsnehmer (Person oder Firma). Die Seiten schreiben genau basisdaten, termine und
    /// notizen, in dieser Reihenfolge.
    /// </summary>
    public class PanelPerson : PanelBase
    {
        public PanelPerson()
        {
            ItemType = MyEnums.EnumItemType.ePerson;
            // createTab runs before the first addPage, and registerTab runs only after the last
            // page has been added.
            createTab();

            FieldBuilder b = addPage("Stammdaten").group("basisdaten");
            // art: 0 Person, 1 Firma (TextComposer, DocumentHelper.isFirma)
            b.combo("Art", "art", new[] { "Person", "Firma" });
            // Index 0 of the salutation combo is the empty entry, so a holder can be saved with no
            // salutation.
            b.combo("Anrede", "anrede", new[] { "", "Herr", "Frau", "Familie", "Firma" });
            b.text("Titel", "titel");
            b.text("Vorname", "vorname");
            b.text("Name", "name");
            b.text("Firma", "firma");
            b.text("Straße", "strasse");
            b.text("Postleitzahl", "postleitzahl");
            b.text("Postfach", "postfach");
            b.text("Postleitzahl Postfach", "postleitzahl_postfach");
            b.text("Ort", "ort");
            b.text("Telefon", "telefon");
            b.text("Mobil", "mobil");
            b.text("E-Mail", "email");

            addTerminePage();
            addNotesPage();

            registerTab();
        }
    }
}
