/*
 * Month-and-year entry on a masked base with the mask 00.0000; normalize turns valid input into a
 * two-digit month and four-digit year, and anything else into an empty string.
 */
using System;
using System.Globalization;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Misc.CtlMonthYear
{
    /// <summary>
    /// Eingabe von Monat und Jahr im Format MM.yyyy; leer ist "  .    ".
    /// </summary>
    public class CtlMonthYear : CtlMaskedEntry
    {
        public CtlMonthYear()
            : base(@"00\.0000")
        {
            Width = 80;
        }

        protected override string normalize(string s)
        {
            DateTime dt;
            // Both M.yyyy and MM.yyyy parse, so "3.2024" becomes "03.2024"; "13.2024" or the blank
            // mask gives "".
            return DateTime.TryParseExact((s ?? "").Trim(), new[] { "MM.yyyy", "M.yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)
                ? dt.ToString("MM.yyyy", CultureInfo.InvariantCulture) : "";
        }
    }
}
