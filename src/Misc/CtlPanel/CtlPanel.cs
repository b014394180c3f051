using System.ComponentModel;
using System.Windows.Forms;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Misc.CtlPanel
{
    /// <summary>
    /// Container. Mit einem XmlTag (und nicht noXml) schreibt XmlHandler seine Steuerelemente in ein
    /// eigenes Element, sonst ist er für das XML durchlässig.
    /// </summary>
    public class CtlPanel : Panel
    {
        public CtlPanel(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }

        public object MasterfillComponent { get; set; }

        // Größenanpassung bei großen Schriftarten abschalten (nur vorgemerkt).
        public bool noResize { get; set; }

        public Enums.eXMLElementType XmlElementType { get; set; }

        public string XmlTag { get; set; }
    }
}
