/*
 * Tests the value controls' XML mapping and the entry dialogs. Tree builds one fixed control
 * hierarchy that XmlHandler writes into a vertrag element. The tests compare that text exactly,
 * read it back into a second Tree, and check which values Sys.getInput counts as input. The dialog
 * tests reach private controls by reflection through field and type values with enter, which
 * raises OnLeave so the dialog reacts as after leaving the field. They finish with ok, which
 * clicks OK and takes the dialog's Node before disposing it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Builders;
using TelreNor.Classes;
using TelreNor.Controls;
using TelreNor.Forms;
using TelreNor.Misc.Classes4All;
using TelreNor.Misc.CtlBemerkung;
using TelreNor.Misc.CtlCheckBox;
using TelreNor.Misc.CtlComboBox;
using TelreNor.Misc.CtlDateEntry;
using TelreNor.Misc.CtlMonthYear;
using TelreNor.Misc.CtlNumentry;
using TelreNor.Misc.CtlNumericUpDown;
using TelreNor.Misc.CtlPanel;
using TelreNor.Misc.CtlTextBox;
using TelreNor.Misc.CtlTimeEntry;
using TelreNor.Misc.CtlTitledPanel;
using Xunit;
using XType = TelreNor.Misc.CtlMiscThings.Enums.eXMLElementType;
using IdType = TelreNor.Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType;

namespace TelreNor.Tests
{
    /// <summary>
    /// Value controls, XmlHandler, getInput and the given entry dialogs (shown non-modally).
    /// </summary>
    public class ControlsXmlTests
    {
        /// <summary>
        /// One control of each kind; the controls are added in reverse so that TabIndex decides
        /// the element order.
        /// </summary>
        private class Tree
        {
            public CtlPanel Root = new CtlPanel(null);
            public CtlTextBox Name = new CtlTextBox { XmlTag = "name", XmlIdentifierAttributeType = IdType.TagName };
            /// <summary>
            /// isUid gives no identifier attribute in the expected output, unlike TagName,
            /// TagBeginn and eLaufend, which are written as identifier="&lt;name of the value&gt;".
            /// </summary>
            public CtlNumEntry Money = new CtlNumEntry(null) { XmlTag = "betrag", Type = CtlNumEntry.NumEntryType.Money, XmlIdentifierAttributeType = IdType.isUid };
            public CtlNumEntry Count = new CtlNumEntry(null) { XmlTag = "anzahl", Type = CtlNumEntry.NumEntryType.Integer };
            public CtlDateEntry Begin = new CtlDateEntry { XmlTag = "beginn", XmlIdentifierAttributeType = IdType.TagBeginn };
            public CtlDateEntry End = new CtlDateEntry { XmlTag = "ende" };
            public CtlTimeEntry Time = new CtlTimeEntry { XmlTag = "uhrzeit" };
            public CtlMonthYear Month = new CtlMonthYear { XmlTag = "monat" };
            public CtlCheckBox Check = new CtlCheckBox { XmlTag = "aktiv" };
            public CtlComboBox Status = new CtlComboBox(null) { XmlTag = "laufend", XmlIdentifierAttributeType = IdType.eLaufend, DropDownStyle = ComboBoxStyle.DropDownList };
            public CtlComboBox Free = new CtlComboBox(null) { XmlTag = "art" };
            public CtlBemerkung Note = new CtlBemerkung { XmlTag = "bemerkung" };
            public CtlNumericUpDown Days = new CtlNumericUpDown(null) { XmlTag = "tage" };
            /// <summary>
            /// A noXml control and a control without a tag both produce no element. Their text must
            /// not appear in the output or count as input.
            /// </summary>
            public CtlTextBox Skipped = new CtlTextBox { XmlTag = "skip", XmlElementType = XType.noXml };
            public CtlTextBox Untagged = new CtlTextBox();
            public CtlCheckBox Done = new CtlCheckBox { XmlTag = "erledigt" };
            public CtlTextBox Inner = new CtlTextBox { XmlTag = "innen" };
            public CtlSpecialList List = new CtlSpecialList { XmlTag = "zusatzgebuehren" };

            public Tree()
            {
                // The first item is empty, so index 0 stands for no choice.
                Status.Items.AddRange(new object[] { "", "laufend", "beendet" });
                Free.Items.AddRange(new object[] { "Strom", "Gas" });
                // Attaches the row layout for zusatzgebuehr rows to List; the builder itself is
                // not kept.
                new RowBuilderZusatzgebuehren(List);
                // The titled panel and the accordion have no XmlTag, so their children are written
                // directly at their parent's level.
                CtlTitledPanel titled = new CtlTitledPanel();
                add(titled, Count, Money);
                CtlPanel basis = new CtlPanel(null) { XmlTag = "basisdaten" };
                add(basis, Month, Time, End, Begin);
                CtlAccordion acc = new CtlAccordion();
                add(acc, Done);
                // The noXml panel drops its own element, but its child Inner is still written as
                // <innen> directly under the root.
                CtlPanel noXml = new CtlPanel(null) { XmlTag = "leer", XmlElementType = XType.noXml };
                add(noXml, Inner);
                // Written in TabIndex order: Name 0, the titled panel 1 (betrag, then anzahl),
                // basis 2, and so on up to List at 12. This is the order of the expected XML, not
                // the order of the arguments.
                add(Root, List, noXml, acc, Untagged, Skipped, Days, Note, Free, Status, Check, basis, titled, Name);
            }

            /// <summary>
            /// Gives the last argument TabIndex 0 and the first the highest. For example,
            /// add(titled, Count, Money) gives Count 1 and Money 0, so betrag comes out before
            /// anzahl.
            /// </summary>
            private static void add(Control parent, params Control[] ctls)
            {
                for (int i = 0; i < ctls.Length; i++)
                {
                    ctls[i].TabIndex = ctls.Length - 1 - i;
                    parent.Controls.Add(ctls[i]);
                }
            }

            public XmlNode write()
            {
                XmlDocument doc = new XmlDocument();
                XmlNode target = doc.AppendChild(doc.CreateElement("vertrag"));
                new XmlHandler().writeDataToXml(doc, target, Root);
                return target;
            }
        }

        /// <summary>
        /// One row with a German-format amount. It is expected back unchanged inside
        /// &lt;zusatzgebuehren&gt;.
        /// </summary>
        private const string ROWS = "<liste><zusatzgebuehr pos=\"1\"><gebuehr>Porto</gebuehr><gebuehr_betrag>1,50</gebuehr_betrag><bemerkung /></zusatzgebuehr></liste>";

        [Fact]
        public void XmlRoundTripOfAllControlKindsIsExact()
        {
            Tree t = new Tree();
            t.Name.Text = "Müller & Co <GmbH>";
            t.Money.ValueAsDouble = 1234.5;
            t.Count.ValueAsInteger = 12345;
            t.Begin.setXmlValue("01.02.2024");
            t.Time.setXmlValue("08:30");
            t.Month.setXmlValue("03.2025");
            t.Check.Checked = true;
            t.Status.SelectedIndex = 2;
            t.Free.Text = "Fernwärme";
            t.Note.setXmlValue("Zeile 1\r\nZeile 2");
            t.Days.ValueAsInteger = 7;
            t.Skipped.Text = "nicht gespeichert";
            t.Untagged.Text = "ohne Tag";
            t.Inner.Text = "x";
            t.List.setXmlValue(ROWS);

            string xml = t.write().InnerXml;
            // Worked values: 1234.5 becomes "1.234,50" and the integer 12345 becomes "12.345". An
            // empty date is written as its blank mask. A list combo writes its index with item
            // holding the text; free text outside the items gives -1. An unchecked box gives
            // "false", CRLF is written as LF, and &, < and > are escaped.
            Assert.Equal("<name identifier=\"TagName\">Müller &amp; Co &lt;GmbH&gt;</name><betrag>1.234,50</betrag><anzahl>12.345</anzahl>" +
                         "<basisdaten><beginn identifier=\"TagBeginn\">01.02.2024</beginn><ende>  .  .    </ende><uhrzeit>08:30</uhrzeit><monat>03.2025</monat></basisdaten>" +
                         "<aktiv>true</aktiv><laufend identifier=\"eLaufend\" item=\"beendet\">2</laufend><art item=\"Fernwärme\">-1</art>" +
                         "<bemerkung>Zeile 1\nZeile 2</bemerkung><tage>7</tage><erledigt>false</erledigt><innen>x</innen>" +
                         "<zusatzgebuehren>" + ROWS + "</zusatzgebuehren>", xml);

            // Read back from the stored text (as the database hands it back) into fresh controls.
            XmlDocument stored = new XmlDocument();
            // Parsing the text again makes the read side work on a document, not on the nodes
            // write built.
            stored.LoadXml("<vertrag>" + xml + "</vertrag>");
            Tree fresh = new Tree();
            new XmlHandler().readDataFromXml(null, stored.DocumentElement, fresh.Root);
            Assert.Equal(1234.5, fresh.Money.ValueAsDouble);
            // A date reads back as the integer year*10000 + month*100 + day.
            Assert.Equal(20240201, fresh.Begin.ValueAsInteger);
            Assert.Equal("Fernwärme", fresh.Free.Text);
            // The LF stored in the XML becomes CRLF again in the control.
            Assert.Equal("Zeile 1\r\nZeile 2", fresh.Note.Text);
            Assert.Equal(1, fresh.List.getRowCount());
            // A second write from the read-back controls must match the first text exactly.
            Assert.Equal(xml, fresh.write().InnerXml);

            // Missing elements leave the controls as they are.
            new XmlHandler().readDataFromXml(null, stored.CreateElement("vertrag"), fresh.Root);
            // Reading an empty vertrag must neither clear nor change any value, so the output
            // stays the same.
            Assert.Equal(xml, fresh.write().InnerXml);
        }

        [Fact]
        public void GetInputIgnoresEmptyAndDefaultValues()
        {
            Tree t = new Tree();
            // Index 0 counts as no input for both combos, even for Free, where it selects a real
            // item. A money value of 0 and text in a noXml control don't count either.
            t.Status.SelectedIndex = 0;
            t.Free.SelectedIndex = 0;
            t.Money.ValueAsDouble = 0;
            t.Skipped.Text = "noXml zählt nicht";
            Assert.Equal("", Sys.getInput(t.Root));

            // Each entry changes exactly one control, including controls nested in the accordion
            // and in the noXml panel, and the smallest money amount 0.01.
            Action<Tree>[] entries =
            {
                x => x.Name.Text = "a", x => x.Money.ValueAsDouble = 0.01, x => x.Begin.setXmlValue("01.01.2020"),
                x => x.Time.setXmlValue("00:00"), x => x.Done.Checked = true, x => x.Status.SelectedIndex = 1,
                x => x.Free.Text = "frei", x => x.Days.ValueAsInteger = 1, x => x.Inner.Text = "b", x => x.List.setXmlValue(ROWS)
            };
            foreach (Action<Tree> entry in entries)
            {
                // A fresh Tree for each entry, so only that one value can make the input
                // non-empty.
                Tree u = new Tree();
                entry(u);
                Assert.NotEqual("", Sys.getInput(u.Root));
            }
        }

        private static T field<T>(object o, string name)
        {
            // Looks only at fields declared on the object's runtime type, since private fields of
            // base classes are not returned. A wrong name gives null and throws a
            // NullReferenceException on GetValue.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void leave(Control c)
        {
            // OnLeave is protected, so it is invoked by reflection to raise Leave without moving
            // the focus in a dialog that never has it.
            typeof(Control).GetMethod("OnLeave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });
        }

        private static void enter(CtlNumEntry num, double value)
        {
            // German formatting, so a value with a fraction uses a comma as the control expects;
            // 10000 is written as "10000".
            num.Text = value.ToString(System.Globalization.CultureInfo.GetCultureInfo("de-DE"));
            leave(num);
        }

        private static XmlNode ok(DlgBase dlg)
        {
            // Clicking OK builds the node. Node is read before Dispose, and callers must not touch
            // the dialog afterwards.
            field<Button>(dlg, "cmdOk").PerformClick();
            XmlNode n = dlg.Node;
            dlg.Dispose();
            return n;
        }

        [Fact]
        public void WertmitteilungLvComputesNewBalanceAndKeepsStoredValuesOnReopen()
        {
            var td = new DlgWertmitteilungLv.TransferData { isKapitalLv = true, isBuz = true, isRisikoZusatz = true };
            DlgWertmitteilungLv dlg = new DlgWertmitteilungLv(td);
            dlg.Show();
            // A new dialog starts with no input.
            Assert.Equal("", dlg.getInput(dlg));
            field<CtlDateEntry>(dlg, "dateAm").setXmlValue("31.12.2023");
            enter(field<CtlNumEntry>(dlg, "numGuthabenAlt"), 10000);
            enter(field<CtlNumEntry>(dlg, "numBeitraege"), 1200);
            enter(field<CtlNumEntry>(dlg, "numKosten"), 150);
            enter(field<CtlNumEntry>(dlg, "numZinsen"), 300);
            // Worked value: 10000 + 1200 - 150 + 300 = 11350. It is recomputed when each field is
            // left.
            Assert.Equal(11350, field<CtlNumEntry>(dlg, "numGuthabenNeu").ValueAsDouble);
            XmlNode n = ok(dlg);
            Assert.Equal("wertmitteilung", n.Name);
            Assert.Equal("31.12.2023", n["berechnung_datum"].InnerText);
            Assert.Equal("11.350,00", n["guthaben_neu"].InnerText);
            // Flags that were not set are still written, here as "false".
            Assert.Equal("false", n["beitragsfrei"].InnerText);

            // The stored old balance wins over the previous statement's balance.
            td.lastGuthaben = 5000;
            // Node is set before Show, so the dialog fills from it. An equal result on OK means
            // the stored old balance of 10000 was kept instead of lastGuthaben 5000.
            DlgWertmitteilungLv again = new DlgWertmitteilungLv(td) { Node = n };
            again.Show();
            Assert.Equal(n.InnerXml, ok(again).InnerXml);
        }

        [Fact]
        public void WertmitteilungRenteCountsOnlyShownRows()
        {
            var td = new DlgWertmitteilungRente.TransferData { isRiester = true, isFondsgebunden = false, isLeistungBeiTod = true, lastKapital = 10000 };
            DlgWertmitteilungRente dlg = new DlgWertmitteilungRente(td);
            dlg.Show();
            // The old capital is prefilled from lastKapital.
            Assert.Equal(10000, field<CtlNumEntry>(dlg, "numKapitalAlt").ValueAsDouble);
            // Set directly, without leaving the field. isFondsgebunden is false, so this row is
            // not shown.
            field<CtlNumEntry>(dlg, "numInvestmentfonds").ValueAsDouble = 999;
            enter(field<CtlNumEntry>(dlg, "numBeitraege"), 1200);
            enter(field<CtlNumEntry>(dlg, "numRiester"), 175);
            enter(field<CtlNumEntry>(dlg, "numVertriebskosten"), 300);
            enter(field<CtlNumEntry>(dlg, "numVerwaltungskosten"), 50);
            enter(field<CtlNumEntry>(dlg, "numErtraege"), 400);
            enter(field<CtlNumEntry>(dlg, "numZinsen"), 100);
            enter(field<CtlNumEntry>(dlg, "numBeteiligungen"), 20);
            XmlNode n = ok(dlg);
            // Worked value: 10000 + 1200 + 175 - 300 - 50 + 400 + 100 + 20 = 11545. The 999 in the
            // hidden fund row is not part of the total.
            Assert.Equal("11.545,00", n["kapital_neu"].InnerText);
            Assert.NotNull(n["berechnung_datum"]);
            // Date and remark elements are written even though the test never filled them.
            Assert.NotNull(n["bemerkung"]);
        }

        [Fact]
        public void EntryDialogsStartEmptyAndHandBackTheirNode()
        {
            DlgNachtraegeLv nachtrag = new DlgNachtraegeLv();
            nachtrag.Show();
            Assert.Equal("", nachtrag.getInput(nachtrag));
            CtlCheckBox buz = field<CtlCheckBox>(nachtrag, "chkBuz");
            // The pension option is enabled only while BUZ is checked.
            Assert.False(field<CtlCheckBox>(nachtrag, "chkRente").Enabled);
            buz.Checked = true;
            Assert.True(field<CtlCheckBox>(nachtrag, "chkRente").Enabled);
            // The value 3 comes back as "3,00" in the dynamik element.
            enter(field<CtlNumEntry>(nachtrag, "ctlNumEntry1"), 3);
            XmlNode n = ok(nachtrag);
            Assert.Equal("true", n["buz"].InnerText);
            Assert.Equal("3,00", n["dynamik"].InnerText);

            DlgInvestmentfonds fonds = new DlgInvestmentfonds();
            fonds.Show();
            Assert.Equal("", fonds.getInput(fonds));
            field<CtlComboBox>(fonds, "cmbAufteilungArt").SelectedIndex = 1;
            enter(field<CtlNumEntry>(fonds, "numAufteilung"), 250);
            n = ok(fonds);
            // Index 1 is stored as the value 1 with its item text "EUR".
            Assert.Equal("<beitragsaufteilung_art item=\"EUR\">1</beitragsaufteilung_art>", n["beitragsaufteilung_art"].OuterXml);
            Assert.Equal("250,00", n["beitragsaufteilung"].InnerText);

            DlgLeistungAuslandskrankenversicherung akv = new DlgLeistungAuslandskrankenversicherung();
            akv.Show();
            Assert.Equal("", akv.getInput(akv));
            CtlComboBox leistung = field<CtlComboBox>(akv, "cmbLeistung");
            // More than five items are required, so that index 2 is a real entry.
            Assert.True(leistung.Items.Count > 5);
            leistung.SelectedIndex = 2;
            // The item text is taken before ok, because ok disposes the dialog.
            string item = leistung.Text;
            n = ok(akv);
            Assert.Equal("<leistung item=\"" + item + "\">2</leistung>", n["leistung"].OuterXml);
        }
    }
}
