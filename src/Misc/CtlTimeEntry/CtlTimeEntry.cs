/*
 * Time entry on a masked base with the mask 00:00; normalize returns a canonical HH:mm string, or
 * an empty string when the input is not a valid 24-hour time.
 */
using System;
using System.Globalization;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Misc.CtlTimeEntry
{
    /// <summary>
    /// Uhrzeiteingabe im Format HH:mm. Ein leeres Feld liefert TIME_EMPTY.
    /// </summary>
    public class CtlTimeEntry : CtlMaskedEntry
    {
        public const string TIME_EMPTY = "  :  ";

        public CtlTimeEntry()
            : base("00:00")
        {
            Width = 60;
        }

        protected override string normalize(string s)
        {
            DateTime dt;
            // One- or two-digit hours parse, so "7:05" becomes "07:05"; "24:00", "12:60" and the
            // blank mask give "".
            return DateTime.TryParseExact((s ?? "").Trim(), new[] { "HH:mm", "H:mm" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt)
                ? dt.ToString("HH:mm", CultureInfo.InvariantCulture) : "";
        }
    }
}
