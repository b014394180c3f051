using System.Xml;

namespace TelreNor.Misc.Classes4All
{
    /// <summary>
    /// Erzeugt die XML-Dokumente des Programms und überträgt Daten zwischen Steuerelementen und XML.
    /// </summary>
    public partial class XmlHandler
    {
        /// <summary>
        /// Leeres Dokument: Wurzelelement mit dem Namen der Anwendung (ohne Leerzeichen) und den
        /// Attributen version und release, ohne Kindknoten. Das Ergebnis ist immer gleich, damit
        /// Dokumente als Text verglichen werden können.
        /// </summary>
        public XmlDocument createEmptyDoc(string appname, string version, string release)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement(appname);
            root.SetAttribute("version", version);
            root.SetAttribute("release", release);
            doc.AppendChild(root);
            return doc;
        }
    }
}
