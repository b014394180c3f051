using System;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes.Interfaces;
using TelreNor.Helper;
using TelreNor.Misc.Classes4All;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Forms
{
    /// <summary>
    /// Basis der Eingabedialoge. Der Aufrufer setzt Node (null für einen neuen Eintrag) und liest
    /// nach OK den neu geschriebenen Node zurück.
    /// </summary>
    public class DlgBase : Form
    {
        public XmlNode Node { get; set; }

        protected XmlHandler _xHdl = new XmlHandler();

        protected ComboHelper _chlp = new ComboHelper();

        /// <summary>
        /// Gesammelte Eingaben unterhalb von ctl; "" wenn nichts eingegeben wurde.
        /// </summary>
        public string getInput(Control ctl)
        {
            return Classes.Sys.getInput(ctl);
        }

        /// <summary>
        /// Dialoge mit ILargeFontsAdjust passen sich bei großen Schriftarten an, bevor ihr eigenes
        /// Load läuft.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            ILargeFontsAdjust adjust = this as ILargeFontsAdjust;
            if (adjust != null)
            {
                LargeFontsChecker.LargeFontsObject obj = LargeFontsChecker.getInstance().check4LargeFonts();
                if (obj.IsLargeFonts)
                    adjust.doLargeFontsAdjustments(obj, new LargeFontsAdaptHelper());
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// Füllt Auswahllisten der Dialoge mit festen Einträgen; Index 0 ist die leere Auswahl.
        /// </summary>
        protected class ComboHelper
        {
            public void fillAsLeistungAuslandskrankenversicherung(ComboBox cmb)
            {
                cmb.Items.Clear();
                cmb.Items.AddRange(new object[] {
                    "",
                    "Ambulante ärztliche Behandlung",
                    "Stationäre Behandlung im Krankenhaus",
                    "Zahnbehandlung (schmerzstillend)",
                    "Arznei- und Verbandmittel",
                    "Heil- und Hilfsmittel",
                    "Krankentransport",
                    "Medizinisch notwendiger Rücktransport",
                    "Überführung im Todesfall",
                    "Bestattung im Ausland",
                    "Such-, Rettungs- und Bergungskosten",
                    "Krankenhaustagegeld",
                    "Schwangerschaft und Entbindung",
                    "Sonstige Leistung" });
                cmb.SelectedIndex = 0;
            }
        }
    }
}
