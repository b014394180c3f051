/*
 * Lays out labelled input controls from top to bottom in a container. Each row puts a label on the
 * left and the input in a fixed column to its right, below the lowest control already there. Tab
 * order follows the order of calls, because each control's TabIndex is the child count when it is
 * added. group adds a nested CtlPanel of height zero and returns a builder for it; adding to that
 * builder grows the panel and any enclosing CtlPanels, so later rows outside start below it.
 */
using System.Drawing;
using System.Windows.Forms;
using TelreNor.Controls;
using TelreNor.Misc.CtlComboBox;
using TelreNor.Misc.CtlDateEntry;
using TelreNor.Misc.CtlNumentry;
using TelreNor.Misc.CtlPanel;
using TelreNor.Misc.CtlTextBox;
using static TelreNor.Misc.CtlMiscThings.Enums;

namespace TelreNor.Panels
{
    /// <summary>
    /// Baut beschriftete Eingabefelder untereinander in einen Container (Seite oder Gruppe).
    /// Die Reihenfolge der Aufrufe ist die Reihenfolge der Elemente im XML.
    /// </summary>
    public class FieldBuilder
    {
        #region members

        /// <summary>
        /// The row layout is margin, label, margin, field, margin, so the input column starts at x
        /// = 2*10+180 = 200.
        /// </summary>
        private const int LABEL_WIDTH = 180;
        private const int FIELD_WIDTH = 320;
        private const int MARGIN = 10;
        private const int GAP = 8;

        public Control Container { get; private set; }

        // Zahlungsweisen im Wortlaut von MapHelper.mapIntervallToMonthCount (Kostenauswertungen)
        public static readonly string[] INTERVALLE = { "monatlich", "zweimonatlich", "vierteljährlich", "halbjährlich", "jährlich" };

        #endregion

        #region methods

        public FieldBuilder(Control container)
        {
            Container = container;
        }

        /// <summary>
        /// Gruppe mit eigenem XML-Element (z. B. basisdaten) unter den bisherigen Feldern.
        /// </summary>
        public FieldBuilder group(string xmlTag)
        {
            // The width is 180+320+3*10 = 530, one full row. The panel starts at height 0, and add
            // grows it.
            CtlPanel pnl = new CtlPanel(null) { XmlTag = xmlTag, Location = new Point(0, nextTop()), Width = LABEL_WIDTH + FIELD_WIDTH + 3 * MARGIN, Height = 0 };
            add(pnl);
            return new FieldBuilder(pnl);
        }

        public CtlTextBox text(string label, string xmlTag, eXMLIdentifierAttributeType id = eXMLIdentifierAttributeType.Default)
        {
            return row(label, new CtlTextBox() { XmlTag = xmlTag, XmlIdentifierAttributeType = id });
        }

        public CtlDateEntry date(string label, string xmlTag, eXMLIdentifierAttributeType id = eXMLIdentifierAttributeType.Default)
        {
            return row(label, new CtlDateEntry() { XmlTag = xmlTag, XmlIdentifierAttributeType = id, CanBeEmpty = true, InitWithNow = false, Width = 130 });
        }

        public CtlNumEntry amount(string label, string xmlTag, eXMLIdentifierAttributeType id = eXMLIdentifierAttributeType.Default)
        {
            return row(label, new CtlNumEntry(null) { XmlTag = xmlTag, XmlIdentifierAttributeType = id, Type = CtlNumEntry.NumEntryType.Money, CurrencyType = EnumCurrencyType.cEUR, Width = 130, TextAlign = HorizontalAlignment.Right });
        }

        public CtlNumEntry number(string label, string xmlTag)
        {
            return row(label, new CtlNumEntry(null) { XmlTag = xmlTag, Type = CtlNumEntry.NumEntryType.Integer, Width = 60, TextAlign = HorizontalAlignment.Right });
        }

        /// <summary>
        /// Auswahlliste; gespeichert werden der Index und als Attribut item der Text. Vorbelegt ist
        /// der erste Eintrag.
        /// </summary>
        public CtlComboBox combo(string label, string xmlTag, string[] items, eXMLIdentifierAttributeType id = eXMLIdentifierAttributeType.Default)
        {
            CtlComboBox cmb = new CtlComboBox(null) { XmlTag = xmlTag, XmlIdentifierAttributeType = id, DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            cmb.Items.AddRange(items);
            cmb.SelectedIndex = 0;
            return row(label, cmb);
        }

        public CtlPassword password(string label, string xmlTag)
        {
            return row(label, new CtlPassword() { XmlTag = xmlTag, Height = 31 });
        }

        /// <summary>
        /// Beschriftung links, Feld rechts in der nächsten Zeile.
        /// </summary>
        public T row<T>(string label, T input) where T : Control
        {
            int top = nextTop();
            // The label sits 3 px lower than the input, so its text lines up with the text in the
            // input.
            add(new Label() { Text = label, AutoSize = false, Location = new Point(MARGIN, top + 3), Size = new Size(LABEL_WIDTH, 20) });
            input.Location = new Point(2 * MARGIN + LABEL_WIDTH, top);
            // Text boxes are always set to 320. Other inputs are only narrowed if they are wider,
            // so a combo at 200 or an amount at 130 keeps its width.
            if (input.Width > FIELD_WIDTH || input is CtlTextBox) { input.Width = FIELD_WIDTH; }
            add(input);
            return input;
        }

        private void add(Control ctl)
        {
            // This is the count before the add, so the first child gets 0.
            ctl.TabIndex = Container.Controls.Count;
            Container.Controls.Add(ctl);
            int bottom = ctl.Bottom + GAP;
            // Gruppen wachsen mit ihren Feldern, damit die nächste Gruppe darunter beginnt.
            for (Control c = Container; c is CtlPanel && c.Height < bottom; c = c.Parent)
            {
                c.Height = bottom;
                bottom = c.Bottom + GAP;
            }
        }

        private int nextTop()
        {
            // An empty container gives 10.
            int top = MARGIN;
            foreach (Control c in Container.Controls)
            {
                // Example: children ending at 30 and 58 give a next top of 66.
                if (c.Bottom + GAP > top) { top = c.Bottom + GAP; }
            }
            return top;
        }

        #endregion
    }
}
