/*
 * Edits one appointment whose fields, built on pnlFields, map to XML tags. The Node setter fills
 * the fields from an existing termin element, and the getter writes a new one. The getter also
 * clears a time that holds no digits and appends datum_reminder, which computeReminderDate works
 * out from the date and the chosen reminder index. OK closes the dialog only once a date has been
 * entered.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Misc.Classes4All;
using TelreNor.Misc.CtlCheckBox;
using TelreNor.Misc.CtlComboBox;
using TelreNor.Misc.CtlDateEntry;
using TelreNor.Misc.CtlTextBox;
using TelreNor.Misc.CtlTimeEntry;
using TelreNor.Panels;

namespace TelreNor.Forms
{
    /// <summary>
    /// Eingabe eines Termins (Zeile termin der Terminliste von Person und Vertrag). Node liefert
    /// ein neues Element termin mit allen Kindelementen; datum_reminder wird aus dem Datum und der
    /// gewählten Erinnerung berechnet (int yyyyMMdd, 0 = keine Erinnerung).
    /// </summary>
    public class DlgTermin : Form
    {
        #region members

        public static readonly string[] PRIORITAETEN = { "niedrig", "mittel", "hoch" };

        public static readonly string[] ERINNERUNGEN = { "keine", "am Tag des Termins", "1 Tag vorher", "2 Tage vorher", "3 Tage vorher", "1 Woche vorher", "2 Wochen vorher", "1 Monat vorher" };

        // Tage vor dem Termin je Erinnerung; -1 = keine, der letzte Eintrag rechnet einen Monat.
        private static readonly int[] TAGE_VORHER = { -1, 0, 1, 2, 3, 7, 14, -1 };

        private Panel pnlFields;
        private CtlDateEntry dteDatum;
        private CtlComboBox cmbErinnerung;
        private Button cmdOk;
        private Button cmdCancel;

        #endregion

        #region methods

        public DlgTermin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set: zeigt die Werte eines vorhandenen Termins. Get: ein neues Element termin (ohne pos).
        /// </summary>
        public XmlNode Node
        {
            get
            {
                XmlDocument doc = new XmlDocument();
                XmlElement termin = doc.CreateElement("termin");
                new XmlHandler().writeDataToXml(doc, termin, pnlFields);
                // Ohne Uhrzeit bleibt das Element leer (die Leermaske zeigte sonst " : Uhr").
                XmlElement uhrzeit = termin["uhrzeit"];
                if (!uhrzeit.InnerText.Any(char.IsDigit)) { uhrzeit.InnerText = ""; }
                XmlElement reminder = doc.CreateElement("datum_reminder");
                // A SelectedIndex of -1 (nothing chosen) yields 0, the same as "keine".
                reminder.InnerText = computeReminderDate(dteDatum.getXmlValue(), cmbErinnerung.SelectedIndex).ToString();
                termin.AppendChild(reminder);
                return termin;
            }
            set
            {
                new XmlHandler().readDataFromXml(null, value, pnlFields);
            }
        }

        /// <summary>
        /// Datum der Erinnerung als int yyyyMMdd (wie Sys.getActualDateAsInt); 0 ohne Erinnerung
        /// oder ohne Datum. erinnerung ist der Index in ERINNERUNGEN.
        /// </summary>
        public static int computeReminderDate(string datum, int erinnerung)
        {
            int d = Sys.Date2Int(datum);
            // Index 0 ("keine"), any out-of-range index and a date that converts to 0 all mean no
            // reminder, so TAGE_VORHER's first entry is never used.
            if (d == 0 || erinnerung <= 0 || erinnerung >= ERINNERUNGEN.Length)
            {
                return 0;
            }
            // The last entry means one month earlier and is handled by Sys.MonthPlusAsInt instead
            // of a day count, so its -1 in TAGE_VORHER is never read.
            if (erinnerung == ERINNERUNGEN.Length - 1)
            {
                return Sys.MonthPlusAsInt(datum, -1);
            }
            // Example: index 5 ("1 Woche vorher") gives TAGE_VORHER[5] = 7, so an appointment on
            // the 15th reminds on the 8th. Index 1 subtracts 0 and reminds on the day itself.
            return Sys.DateTime2Int(Sys.Int2DateTime(d).AddDays(-TAGE_VORHER[erinnerung]));
        }

        private void cmdOk_Click(object sender, EventArgs e)
        {
            // cmdOk has no DialogResult of its own, so the dialog stays open until this check
            // passes. Pressing Enter runs the same check through AcceptButton.
            if (Sys.isEmptyDate(dteDatum.getXmlValue()))
            {
                MessageBox.Show(this, "Bitte geben Sie das Datum des Termins ein.", "Termin", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dteDatum.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.pnlFields = new Panel();
            this.cmdOk = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            //
            // pnlFields: die Reihenfolge ergibt die Elemente im XML
            //
            this.pnlFields.Location = new Point(0, 0);
            this.pnlFields.Size = new Size(550, 300);
            FieldBuilder b = new FieldBuilder(this.pnlFields);
            this.dteDatum = b.date("Datum", "datum");
            this.dteDatum.InitWithNow = true;
            b.row("Uhrzeit", new CtlTimeEntry() { XmlTag = "uhrzeit" });
            b.text("Bezeichnung", "bezeichnung");
            b.row("Bemerkung", new CtlTextBox() { XmlTag = "bemerkung", Multiline = true, Height = 60, ScrollBars = ScrollBars.Vertical });
            b.combo("Priorität", "prioritaet", PRIORITAETEN).SelectedIndex = 1;
            this.cmbErinnerung = b.combo("Erinnerung", "erinnerung", ERINNERUNGEN);
            b.row("Erledigt", new CtlCheckBox() { XmlTag = "is_executed" });
            //
            // cmdOk
            //
            this.cmdOk.Location = new Point(338, 310);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new Size(95, 27);
            this.cmdOk.Text = "OK";
            this.cmdOk.Click += new EventHandler(this.cmdOk_Click);
            //
            // cmdCancel
            //
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new Point(439, 310);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new Size(95, 27);
            this.cmdCancel.Text = "Abbrechen";
            //
            // DlgTermin
            //
            this.AcceptButton = this.cmdOk;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new Size(550, 350);
            this.Controls.Add(this.pnlFields);
            this.Controls.Add(this.cmdOk);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DlgTermin";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Termin";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
