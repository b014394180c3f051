/*
 * Builds the dialog for one Zusatzleistung entry, passing the caption and element name to
 * DlgEintrag and adding a text field, an amount field and another text field through Fields.
 */
using TelreNor.Panels;

namespace TelreNor.Forms
{
    /// <summary>
    /// Eine Zusatzleistung (Element zusatzleistung, gezeigt von RowBuilderZusatzleistungen).
    /// </summary>
    public class DlgZusatzleistung : DlgEintrag
    {
        public DlgZusatzleistung() : base("Zusatzleistung", "zusatzleistung")
        {
            FieldBuilder b = Fields;
            b.text("Leistung", "leistung");
            b.amount("Höchstgrenze", "hoechstgrenze");
            b.text("Bemerkung", "bemerkung");
        }
    }
}
