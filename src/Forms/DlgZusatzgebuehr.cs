/*
 * Builds the dialog for one Zusatzgebühr entry: DlgEintrag gets the caption and element name, then
 * the Fields builder adds a text, an amount and another text field.
 */
using TelreNor.Panels;

namespace TelreNor.Forms
{
    /// <summary>
    /// Eine Zusatzgebühr (Element zusatzgebuehr, gezeigt von RowBuilderZusatzgebuehren).
    /// </summary>
    public class DlgZusatzgebuehr : DlgEintrag
    {
        public DlgZusatzgebuehr() : base("Zusatzgebühr", "zusatzgebuehr")
        {
            FieldBuilder b = Fields;
            b.text("Gebühr", "gebuehr");
            b.amount("Betrag", "gebuehr_betrag");
            b.text("Bemerkung", "bemerkung");
        }
    }
}
