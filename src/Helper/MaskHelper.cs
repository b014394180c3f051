namespace TelreNor.Helper
{
    /// <summary>
    /// Bereitet Texte für die Anzeige in Labels vor.
    /// </summary>
    public class MaskHelper
    {
        /// <summary>
        /// Verdoppelt jedes '&amp;', damit ein Label es anzeigt statt als Zugriffstaste zu deuten
        /// ("Müller &amp; Söhne" bliebe sonst "Müller _Söhne").
        /// </summary>
        public string doMask(string s)
        {
            return s == null ? "" : s.Replace("&", "&&");
        }
    }
}
