using System.Text;
using System.Windows.Forms;
using TelreNor.Controls;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Classes
{
    public static partial class Sys
    {
        /// <summary>
        /// Sammelt die Eingaben aller Wert-Steuerelemente (IXmlTag, nicht noXml) unterhalb von ctl.
        /// Ein Feld auf seinem Leer- oder Vorgabewert zählt nicht: leerer Text, leeres Datum oder
        /// Uhrzeit, Betrag 0, nicht angehakt, Auswahl auf Index 0 oder ohne Auswahl, Liste ohne
        /// Zeilen. "" heißt: nichts eingegeben.
        /// </summary>
        public static string getInput(Control ctl)
        {
            StringBuilder sb = new StringBuilder();
            collectInput(ctl, sb);
            return sb.ToString();
        }

        private static void collectInput(Control parent, StringBuilder sb)
        {
            foreach (Control ctl in parent.Controls)
            {
                IXmlTag val = ctl as IXmlTag;
                if (val == null)
                    collectInput(ctl, sb);
                else if (val.XmlElementType != Enums.eXMLElementType.noXml && hasInput(ctl))
                    sb.Append(val.getXmlValue());
            }
        }

        private static bool hasInput(Control ctl)
        {
            if (ctl is Misc.CtlNumentry.CtlNumEntry)
                return ((Misc.CtlNumentry.CtlNumEntry)ctl).ValueAsDouble != 0;
            if (ctl is NumericUpDown)
                return ((NumericUpDown)ctl).Value != 0;
            if (ctl is CtlMaskedEntry)
                return !((CtlMaskedEntry)ctl).isEmpty();
            if (ctl is CheckBox)
                return ((CheckBox)ctl).Checked;
            if (ctl is ComboBox)
                return ((ComboBox)ctl).SelectedIndex > 0 || (((ComboBox)ctl).SelectedIndex < 0 && ctl.Text.Trim().Length > 0);
            if (ctl is CtlSpecialList)
                return ((CtlSpecialList)ctl).getRowCount() > 0;
            return ((IXmlTag)ctl).getXmlValue().Trim().Length > 0;
        }
    }
}
