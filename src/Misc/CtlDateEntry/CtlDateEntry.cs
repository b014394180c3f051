/*
 * Date field on CtlMaskedEntry with the mask 00.00.0000. Every text assignment and every leave
 * goes through normalize, which accepts dd.MM.yyyy or d.M.yyyy and turns anything else into the
 * empty field. Under the default Type only years 1800 to 2199 count as valid;
 * dtGermanWithOutRangeCheck lifts that limit. The arrow keys, the calendar and the Day, Month and
 * Year setters all write through Text, so the same checks apply to them.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Misc.CtlDateEntry
{
    /// <summary>
    /// Datumseingabe im Format dd.MM.yyyy. Ein leeres Feld liefert EMPTY_DATE. Mit ShowUpDown
    /// ändern die Pfeiltasten den Tag, mit ShowCalendar öffnet die Schaltfläche einen Kalender.
    /// </summary>
    public class CtlDateEntry : CtlMaskedEntry
    {
        public const string EMPTY_DATE = "  .  .    ";
        private const string DATE_FORMAT = "dd.MM.yyyy";
        // Ohne dtGermanWithOutRangeCheck gelten nur Jahre in diesem Bereich.
        private const int MIN_YEAR = 1800;
        private const int MAX_YEAR = 2199;

        public enum EnumBorderStyle { Single, isSingle, FixedSingle }
        public enum EnumDateEntryType { Day, dtGermanWithOutRangeCheck }

        private readonly Button cmdCalendar = new Button();
        private bool _showUpDown = false;
        private bool _canBeEmpty = true;
        private int _day, _month, _year;

        public CtlDateEntry()
            : base(@"00\.00\.0000")
        {
            cmdCalendar.Text = "...";
            cmdCalendar.FlatStyle = FlatStyle.Flat;
            cmdCalendar.Padding = Padding.Empty;
            cmdCalendar.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 6f);
            cmdCalendar.Width = 22;
            cmdCalendar.Dock = DockStyle.Right;
            cmdCalendar.Visible = false;
            cmdCalendar.Click += (s, e) => showCalendar();
            Controls.Add(cmdCalendar);
            txt.KeyDown += txt_KeyDown;
            // Runs after the base class's Leave handler, registered earlier in the base
            // constructor, so the text is already normalized; an empty or invalid entry then
            // becomes today when CanBeEmpty was set to false.
            txt.Leave += (s, e) => { if (!_canBeEmpty && isEmpty()) Text = DateTime.Today.ToString(DATE_FORMAT); };
        }

        // Alle Rahmenarten zeigen denselben einfachen Rahmen.
        public new EnumBorderStyle BorderStyle { get; set; }

        public bool CanBeEmpty
        {
            set { _canBeEmpty = value; }
        }

        public bool InitWithNow
        {
            // Fills only an empty field; setting false, or true with a date present, leaves the
            // text unchanged.
            set { if (value && isEmpty()) Text = DateTime.Today.ToString(DATE_FORMAT); }
        }

        // Zinsberechnung mit 360 Tagen; für die Eingabe ohne Bedeutung.
        public bool KontoFuehrung360 { get; set; }

        public bool ShowCalendar
        {
            set { cmdCalendar.Visible = value; }
        }

        public bool ShowUpDown
        {
            set { _showUpDown = value; }
        }

        public EnumDateEntryType Type { get; set; }

        public int Day
        {
            set { _day = value; applyParts(); }
        }

        public int Month
        {
            set { _month = value; applyParts(); }
        }

        public int Year
        {
            set { _year = value; applyParts(); }
        }

        /// <summary>
        /// Datum als int yyyyMMdd, 0 = leer.
        /// </summary>
        public int ValueAsInteger
        {
            get
            {
                DateTime dt;
                return tryParse(txt.Text, out dt) ? Classes.Sys.DateTime2Int(dt) : 0;
            }
            set
            {
                // The converted text goes through normalize, so a value that does not give a valid
                // date empties the field.
                Text = Classes.Sys.Int2Date(value);
            }
        }

        protected override string normalize(string s)
        {
            DateTime dt;
            return tryParse(s, out dt) ? dt.ToString(DATE_FORMAT, CultureInfo.InvariantCulture) : "";
        }

        private bool tryParse(string s, out DateTime dt)
        {
            // Trim removes the placeholder spaces, so the empty field becomes ".  ." and fails;
            // "1.2.2024" is accepted and normalize writes it as "01.02.2024".
            if (!DateTime.TryParseExact((s ?? "").Trim(), new[] { DATE_FORMAT, "d.M.yyyy" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                return false;
            return Type == EnumDateEntryType.dtGermanWithOutRangeCheck || (dt.Year >= MIN_YEAR && dt.Year <= MAX_YEAR);
        }

        private void applyParts()
        {
            // Each setter reapplies all three stored parts, so between setters an impossible pair
            // such as day 31 and month 2 empties the field until a later setter makes it valid.
            if (_day > 0 && _month > 0 && _year > 0)
                Text = _day.ToString("00") + "." + _month.ToString("00") + "." + _year.ToString("0000");
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            if (!_showUpDown || (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down))
                return;
            DateTime dt;
            // Up on an empty field gives today; on 31.12.2199 it gives 01.01.2200, which fails the
            // range check under the default Type and leaves the field empty.
            if (!tryParse(txt.Text, out dt))
                dt = DateTime.Today;
            else
                dt = dt.AddDays(e.KeyCode == Keys.Up ? 1 : -1);
            Text = dt.ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
            e.Handled = true;
        }

        private void showCalendar()
        {
            MonthCalendar cal = new MonthCalendar { MaxSelectionCount = 1 };
            DateTime dt;
            if (tryParse(txt.Text, out dt))
                cal.SetDate(dt);
            ToolStripDropDown drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(cal) { Padding = Padding.Empty });
            cal.DateSelected += (s, e) =>
            {
                Text = e.Start.ToString(DATE_FORMAT, CultureInfo.InvariantCulture);
                drop.Close();
            };
            // Disposing on Closed frees the drop-down whether it closed after a selection or by
            // clicking elsewhere.
            drop.Closed += (s, e) => drop.Dispose();
            drop.Show(this, 0, Height);
        }
    }
}
