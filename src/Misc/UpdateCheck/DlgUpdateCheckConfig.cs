/*
 * Carries the values that DlgUpdateCheckHandler.doAction joins into the new-version notice: the
 * local and server version and release, the server description, the file date and the download
 * link, plus the dialog colour and font size.
 */
using System.Drawing;

namespace TelreNor.Misc.UpdateCheck
{
    /// <summary>
    /// Angaben für den Dialog "Neue Version verfügbar".
    /// </summary>
    public class DlgUpdateCheckConfig
    {
        public string ApplicationName { get; set; } = "";
        public string DescriptionFromServer { get; set; } = "";
        public string Release { get; set; } = "";
        public string ReleaseFromServer { get; set; } = "";
        public string Url { get; set; } = "";
        public string Version { get; set; } = "";
        public string VersionFromServer { get; set; } = "";
        public string ExeFileDate { get; set; } = "";
        /// <summary>
        /// When true, doAction passes an empty checkbox text, so the dialog hides the "don't show
        /// again" choice.
        /// </summary>
        public bool CameFromButton { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public float FontSize { get; set; } = 8.25F;
    }
}
