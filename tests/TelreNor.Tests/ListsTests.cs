/*
 * Checks CtlSpecialList together with its row builders, without any panel: constructing a builder
 * with a list decides how that list turns its XML value into rows and columns. Each test feeds XML
 * through setXmlValue and reads back row texts, the normalised XML, the selection or the checked
 * rows. Amounts and dates are German formatted, so the constructor sets de-DE on the test thread
 * before any list is built.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Builders;
using TelreNor.Controls;
using TelreNor.Misc.Classes4All;
using Xunit;

namespace TelreNor.Tests
{
    /// <summary>
    /// CtlSpecialList with the given row builders: what the rows show, the list's XML value,
    /// selection and search. Column indexes count the text columns only.
    /// </summary>
    public class ListsTests
    {
        private static string NL = Environment.NewLine;

        /// <summary>
        /// xUnit creates a new instance for every test, so the culture is set again before each
        /// one.
        /// </summary>
        public ListsTests()
        {
            // The program runs with German culture; the builders parse dates and format numbers with it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        private static string reading(string datum, string stand, string nr, string unity = null)
        {
            // Builds one bare reading; the unity element is added only when a unit is given, so
            // readings without it use the builder's default unit.
            return "<zaehlerstand><ablesedatum>" + datum + "</ablesedatum><zaehlerstand>" + stand + "</zaehlerstand><zaehlernummer>" + nr + "</zaehlernummer>"
                + (unity == null ? "" : "<unity item=\"" + unity + "\">1</unity>") + "<bemerkung /></zaehlerstand>";
        }

        private static string[] column(CtlSpecialList lst, int col)
        {
            // One string per row for text column col, in display order.
            return Enumerable.Range(0, lst.getRowCount()).Select(i => lst.getRow(i).getColumnText(col)).ToArray();
        }

        [Fact]
        public void Zaehlerstaende_SortedByDate_ConsumptionPerMeterBetweenConsecutiveReadings()
        {
            var lst = new CtlSpecialList();
            // The builder is not kept, because constructing it with the list is enough; eStrom
            // makes kWh the unit.
            new RowBuilderZaehlerstaende(lst, RowBuilderZaehlerstaende.EnumType.eStrom);
            lst.setXmlValue("<liste>" + reading("01.03.2020", "1.500", "A") + reading("15.01.2020", "200", "B")
                + reading("01.01.2020", "1.000", "A") + reading("15.04.2020", "320", "B") + "</liste>");

            // Rows come sorted by date across both meters, not in input order.
            Assert.Equal(new[] { "01.01.2020", "15.01.2020", "01.03.2020", "15.04.2020" }, column(lst, 0));
            Assert.Equal("Zählerstand: 1.000 kWh" + NL + "Zählernummer: A", lst.getRow(0).getColumnText(1));
            // Consumption pairs readings of the same meter only: meter A gives 1500 − 1000 = 500
            // over 60 days, and B gives 320 − 200 = 120 over 91 days; the first reading of each
            // meter stays empty.
            Assert.Equal(new[] { "", "", "Verbrauch: 500 kWh" + NL + "innerhalb von 60 Tagen.", "Verbrauch: 120 kWh" + NL + "innerhalb von 91 Tagen." },
                column(lst, 2));
        }

        [Fact]
        public void Zaehlerstaende_UnitPerReading_NoConsumptionAcrossUnitsOrForDecimals()
        {
            var lst = new CtlSpecialList();
            new RowBuilderZaehlerstaende(lst, RowBuilderZaehlerstaende.EnumType.eGas);
            // Bare rows without a liste wrapper are accepted here.
            lst.setXmlValue(reading("01.01.2020", "100", "M1") + reading("01.02.2020", "150", "M1", "kWh")
                + reading("02.01.2020", "10,5", "M2") + reading("02.02.2020", "20", "M2")
                + reading("03.01.2020", "5", "M3") + reading("13.01.2020", "9", "M3"));

            string[] stand = column(lst, 1);
            // eGas defaults to m³, while the second M1 reading names kWh and shows it.
            Assert.StartsWith("Zählerstand: 100 m³", stand[0]);
            Assert.StartsWith("Zählerstand: 150 kWh", stand.Single(s => s.Contains("150")));
            // Only M3 yields a consumption, 9 − 5 = 4 m³ over 10 days: M1 changes unit between its
            // readings, and M2 has the decimal reading 10,5.
            Assert.Equal(new[] { "Verbrauch: 4 m³" + NL + "innerhalb von 10 Tagen." }, column(lst, 2).Where(s => s != "").ToArray());
        }

        [Fact]
        public void Builders_AmountsInEur_ZeroAmountEmpty_RowsByNumericPos()
        {
            var fees = new CtlSpecialList();
            new RowBuilderZusatzgebuehren(fees);
            fees.setXmlValue("<liste><zusatzgebuehr pos=\"10\"><gebuehr>Mahnung</gebuehr><gebuehr_betrag>0,00</gebuehr_betrag><bemerkung /></zusatzgebuehr>"
                + "<zusatzgebuehr pos=\"2\"><gebuehr>Grundgebühr</gebuehr><gebuehr_betrag>12,50</gebuehr_betrag><bemerkung>jährlich</bemerkung></zusatzgebuehr></liste>");
            // Rows are ordered by numeric pos, so pos 2 comes before pos 10; text order would put
            // 10 first.
            Assert.Equal(new[] { "Grundgebühr", "Mahnung" }, column(fees, 0));
            // 12,50 is shown with EUR, while 0,00 leaves the cell empty.
            Assert.Equal(new[] { "12,50 EUR", "" }, column(fees, 1));

            var benefits = new CtlSpecialList();
            new RowBuilderZusatzleistungen(benefits);
            benefits.setXmlValue("<zusatzleistung pos=\"1\"><leistung>Brille</leistung><hoechstgrenze>1.000,00</hoechstgrenze><bemerkung /></zusatzleistung>");
            Assert.Equal("1.000,00 EUR", benefits.getRow(0).getColumnText(1));

            var statements = new CtlSpecialList();
            // The builder class is internal.
            Activator.CreateInstance(typeof(RowBuilderBase).Assembly.GetType("TelreNor.Builders.RowBuilderWertmitteilungenRente"), statements);
            statements.setXmlValue("<wertmitteilung pos=\"1\"><berechnung_datum>01.02.2020</berechnung_datum><kapital_neu>2.345,67</kapital_neu><bemerkung /></wertmitteilung>");
            // The three text columns of the single row: the labelled date, the capital with EUR,
            // and an empty third column.
            Assert.Equal(new[] { "Berechnungsdatum 01.02.2020", "Gesamtkapital 2.345,67 EUR", "" }, Enumerable.Range(0, 3).Select(i => statements.getRow(0).getColumnText(i)).ToArray());
        }

        [Fact]
        public void XmlValue_RoundTripThroughXmlHandler_BareRowsGetListeAndPos()
        {
            var xhdl = new XmlHandler();
            var doc = new XmlDocument();
            XmlNode target = doc.AppendChild(doc.CreateElement("vertrag"));

            var pnl = new Panel();
            var lst = new CtlSpecialList { XmlTag = "zusatzgebuehren" };
            pnl.Controls.Add(lst);
            new RowBuilderZusatzgebuehren(lst);
            lst.setXmlValue("<zusatzgebuehr pos=\"7\"><gebuehr>B</gebuehr><gebuehr_betrag>1,00</gebuehr_betrag><bemerkung /></zusatzgebuehr>"
                + "<zusatzgebuehr pos=\"3\"><gebuehr>A</gebuehr><gebuehr_betrag>2,00</gebuehr_betrag><bemerkung /></zusatzgebuehr>");
            // writeDataToXml finds the list inside the panel and writes it under an element named
            // by its XmlTag.
            xhdl.writeDataToXml(doc, target, pnl);

            // The bare rows gain a liste wrapper, are sorted by pos (3 before 7) and renumbered 1
            // and 2.
            string expected = "<zusatzgebuehren><liste><zusatzgebuehr pos=\"1\"><gebuehr>A</gebuehr><gebuehr_betrag>2,00</gebuehr_betrag><bemerkung /></zusatzgebuehr>"
                + "<zusatzgebuehr pos=\"2\"><gebuehr>B</gebuehr><gebuehr_betrag>1,00</gebuehr_betrag><bemerkung /></zusatzgebuehr></liste></zusatzgebuehren>";
            Assert.Equal(expected, target.InnerXml);

            var pnl2 = new Panel();
            var lst2 = new CtlSpecialList { XmlTag = "zusatzgebuehren" };
            pnl2.Controls.Add(lst2);
            new RowBuilderZusatzgebuehren(lst2);
            // Reading the written element back into a fresh list gives two rows and the same
            // normalised XML value.
            xhdl.readDataFromXml(null, target, pnl2);
            Assert.Equal(2, lst2.getRowCount());
            Assert.Equal(lst.getXmlValue(), lst2.getXmlValue());

            lst2.setXmlValue("");
            // An empty value still yields an empty liste element, not an empty string.
            Assert.Equal("<liste />", lst2.getXmlValue());
        }

        [Fact]
        public void Selection_Keys_Search_AndCheckedRowsOfReportingList()
        {
            // The reporting list type gives each row a checkbox as its first control, which the
            // end of the test uses.
            var lst = new CtlSpecialList { ListType = CtlSpecialList.EnumListType.eReportingVertraege };
            new RowBuilderZusatzleistungen(lst);
            lst.setXmlValue(string.Concat(new[] { "Brille", "Zahnersatz", "Kur" }.Select((s, i) =>
                "<zusatzleistung pos=\"" + (i + 1) + "\"><leistung>" + s + "</leistung><hoechstgrenze /><bemerkung /></zusatzleistung>")));
            // Null when nothing is selected, otherwise the first text column of the selected row.
            Func<string> selected = () => lst.getSelectedRow() == null ? null : lst.getSelectedRow().getColumnText(0);

            Assert.Null(selected());
            // From no selection, selectNextRow selects the first row.
            lst.selectNextRow();
            Assert.Equal("Brille", selected());
            lst.selectLastRow();
            // At the last row selectNextRow does not wrap, so Kur stays selected.
            lst.selectNextRow();
            Assert.Equal("Kur", selected());
            lst.selectPrevRow();
            Assert.Equal("Zahnersatz", selected());

            // Searching hides the rows without the text and moves the selection to the first match.
            TextBox search = (TextBox)TelreNor.Classes.Sys.findControlsByType(lst, new System.Collections.Generic.List<Control>(), typeof(TextBox))[0];
            // Only Kur contains the text ur, so Brille and Zahnersatz are hidden.
            search.Text = "ur";
            Assert.Equal("Kur", selected());
            // selectFirstRow goes to the first visible row, which is Kur while the filter is
            // active.
            lst.selectFirstRow();
            Assert.Equal("Kur", selected());

            Assert.Empty(lst.getCheckedRows());
            CheckBox chk = (CheckBox)lst.getRow(1).Controls[0];
            chk.Checked = true;
            // Row 1 (Zahnersatz) is hidden by the search, yet checking its box still lists it
            // among the checked rows.
            Assert.Equal(new[] { lst.getRow(1) }, lst.getCheckedRows());
        }
    }
}
