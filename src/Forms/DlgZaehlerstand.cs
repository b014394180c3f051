using System.Collections.Generic;
using TelreNor.Misc.CtlDateEntry;
using TelreNor.Panels;

namespace TelreNor.Forms
{
    /// <summary>
    /// Ein Zählerstand (Element zaehlerstand, gezeigt von RowBuilderZaehlerstaende). Die Einheit
    /// (unity, Attribut item) zeigt zuerst die der Vertragsart.
    /// </summary>
    public class DlgZaehlerstand : DlgEintrag
    {
        public DlgZaehlerstand(string unity) : base("Zählerstand", "zaehlerstand")
        {
            FieldBuilder b = Fields;
            // Der Verbrauch (RowBuilderZaehlerstaende.computeVerbrauch) braucht zu jedem Stand ein Datum.
            CtlDateEntry dte = b.date("Ablesedatum", "ablesedatum");
            dte.CanBeEmpty = false;
            dte.InitWithNow = true;
            b.number("Zählerstand", "zaehlerstand").Width = 120;
            b.text("Zählernummer", "zaehlernummer");
            List<string> units = new List<string>() { unity };
            foreach (string u in new[] { "kWh", "m³" })
            {
                if (!units.Contains(u)) { units.Add(u); }
            }
            b.combo("Einheit", "unity", units.ToArray());
            b.text("Bemerkung", "bemerkung");
        }
    }
}
