/*
 * Builds printable reports from the person XML documents: a contract overview, cost overviews per
 * interval, appointment lists and cancellation-date lists, the last two optionally grouped by
 * person. createReport adds the title and an info line, then dispatches on the report type to a
 * builder that appends headers, tables and text to a PrintJob and reports whether any rows came
 * out. doBuild then shows the preview, or a notice when there was nothing. All builders select
 * contracts the same way through getVertraege and isSelected (id list and running-only filter) and
 * keep the tree order given by the pos attribute. Amounts are parsed and formatted with German
 * culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using MibelixPrint;
using TelreNor.Classes;
using TelreNor.Composers;
using TelreNor.Helper;
using TelreNor.Misc.Classes4All;

namespace TelreNor.Handler
{
    /// <summary>
    /// Erstellt die Auswertungen aus den Personendokumenten und übergibt sie dem Druckprogramm.
    /// </summary>
    public class ReportingHandler
    {
        #region Instance declarations

        /// <summary>
        /// Amounts in the stored XML are parsed in German number format, e.g. "1.234,50", and
        /// printed the same way, whatever the culture of the machine.
        /// </summary>
        private static readonly CultureInfo DE = CultureInfo.GetCultureInfo("de-DE");

        private TextComposer _txt = new TextComposer();
        private MapHelper _mh = new MapHelper();
        private DocumentHelper _dh = new DocumentHelper();

        #endregion

        #region Public methods

        /// <summary>
        /// vertragIds: "id|id|" oder null (alle Verträge); prioritaet: null ohne Filter.
        /// </summary>
        public void doBuild(MyEnums.EnumAuswertungsart art, List<XmlDocument> persons, string vertragIds, bool onlyLaufende, string prioritaet)
        {
            PrintJob job = createReport(art, persons, vertragIds, onlyLaufende, prioritaet);
            // A null job means no builder produced rows, and the title and info already added are
            // discarded with it.
            if (job == null)
            {
                MessageBox.Show("Für die gewählte Auswertung sind keine Daten vorhanden.", MyConst.APP_NAME, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Form.ActiveForm is null when no form of the application is active at this moment.
            job.showPreview(Form.ActiveForm);
        }

        /// <summary>
        /// Der Inhalt der Auswertung; null, wenn es nichts auszuwerten gibt.
        /// </summary>
        public PrintJob createReport(MyEnums.EnumAuswertungsart art, List<XmlDocument> persons, string vertragIds, bool onlyLaufende, string prioritaet)
        {
            // Empty entries from the trailing "|" are dropped, so "12|15|" gives ["12","15"]; an
            // empty string gives an empty list, which selects no contract, whereas null selects
            // all.
            List<string> ids = vertragIds == null ? null : vertragIds.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            PrintJob job = new PrintJob(getTitle(art));
            job.addHeader(MyConst.HEADER_H1, job.Title);
            string info = "Stand: " + Sys.getActualDateAsText();
            if (onlyLaufende)
            {
                info += ", nur laufende Verträge";
            }
            // A non-null priority appears in the info line even for report types that ignore it,
            // such as cost reports, because only buildTermine receives it.
            if (prioritaet != null)
            {
                info += ", nur Termine mit der Priorität " + prioritaet;
            }
            job.addText(MyConst.BLOCK_TEXT_NORMAL, info);

            bool hasData;
            switch (art)
            {
                case MyEnums.EnumAuswertungsart.eVertragsuebersicht:
                    hasData = buildVertragsuebersicht(job, persons, ids, onlyLaufende);
                    break;
                case MyEnums.EnumAuswertungsart.Terminuebersicht:
                case MyEnums.EnumAuswertungsart.TerminuebersichtGroupByPerson:
                    hasData = buildTermine(job, persons, ids, onlyLaufende, prioritaet, art == MyEnums.EnumAuswertungsart.TerminuebersichtGroupByPerson);
                    break;
                case MyEnums.EnumAuswertungsart.TerminuebersichtKuendigungen:
                case MyEnums.EnumAuswertungsart.TerminuebersichtKuendigungenGroupByPerson:
                    hasData = buildKuendigungen(job, persons, ids, onlyLaufende, art == MyEnums.EnumAuswertungsart.TerminuebersichtKuendigungenGroupByPerson);
                    break;
                default:
                    // Every type not matched above is treated as a cost report with its interval
                    // from MapHelper, so a new report type needs its own case here or it falls
                    // into buildKosten.
                    hasData = buildKosten(job, persons, ids, onlyLaufende, _mh.mapAuswertungsTypeToIntervall(art));
                    break;
            }
            // The job is always filled; only hasData decides whether it is returned.
            return hasData ? job : null;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// The default branch covers TerminuebersichtKuendigungenGroupByPerson and any other value
        /// not listed.
        /// </summary>
        private string getTitle(MyEnums.EnumAuswertungsart art)
        {
            switch (art)
            {
                case MyEnums.EnumAuswertungsart.eVertragsuebersicht:
                    return "Vertragsübersicht";
                case MyEnums.EnumAuswertungsart.eKostenProMonat:
                    return "Kostenübersicht pro Monat";
                case MyEnums.EnumAuswertungsart.eKostenProVierteljahr:
                    return "Kostenübersicht pro Vierteljahr";
                case MyEnums.EnumAuswertungsart.eKostenProHalbjahr:
                    return "Kostenübersicht pro Halbjahr";
                case MyEnums.EnumAuswertungsart.eKostenProJahr:
                    return "Kostenübersicht pro Jahr";
                case MyEnums.EnumAuswertungsart.Terminuebersicht:
                    return "Terminübersicht";
                case MyEnums.EnumAuswertungsart.TerminuebersichtGroupByPerson:
                    return "Terminübersicht (Gruppiert nach Vertragsnehmern)";
                case MyEnums.EnumAuswertungsart.TerminuebersichtKuendigungen:
                    return "Übersicht der Kündigungstermine";
                default:
                    return "Übersicht der Kündigungstermine (Gruppiert nach Vertragsnehmern)";
            }
        }

        private XmlNode getPerson(XmlDocument doc)
        {
            return doc.DocumentElement.SelectSingleNode("./person");
        }

        private bool isSelected(XmlNode vertrag, List<string> ids, bool onlyLaufende)
        {
            // Both filters must pass: null ids means every contract, and onlyLaufende false turns
            // off the running check.
            return (ids == null || ids.Contains(vertrag.Attributes["id"].Value)) && (!onlyLaufende || _dh.isLaufenderVertrag(vertrag));
        }

        /// <summary>
        /// Die ausgewählten Verträge der Person in der Reihenfolge des Baums.
        /// </summary>
        private List<XmlNode> getVertraege(XmlNode person, List<string> ids, bool onlyLaufende)
        {
            // Sorting on pos comes before filtering, so the printout follows the order of the
            // tree.
            return person.SelectNodes("./vertrag").SortByAttribute("pos").Where(v => isSelected(v, ids, onlyLaufende)).ToList();
        }

        /// <summary>
        /// Vertragsart und Bezeichnung (eigener Name oder die Angaben des Vertrags).
        /// </summary>
        private string[] getLabel(XmlNode vertrag)
        {
            // The itemtype attribute must hold an integer; int.Parse throws otherwise.
            TextComposer.ComposeReturnObject cro = _txt.composeVertrag(vertrag, (MyEnums.EnumItemType)int.Parse(vertrag.Attributes["itemtype"].Value), true, false);
            // Element 0 is the bold part printed as the contract type; element 1 is the own name
            // if set, otherwise the trimmed regular text.
            return new[] { cro.BoldPart, string.IsNullOrEmpty(cro.OwnName) ? cro.RegularPartWithExtraTrim : cro.OwnName };
        }

        private string getZahlungsweise(XmlNode vertrag)
        {
            // The item attribute serves both as the printed payment type and as the key that
            // convertBetrag maps.
            return vertrag.SelectSingleNode("./basisdaten/zahlungsweise").GetAttributeValueAsString("item");
        }

        /// <summary>
        /// Der Betrag umgerechnet von der Zahlungsweise des Vertrags auf das Intervall, z. B.
        /// 10 EUR vierteljährlich = 40 EUR jährlich; null bei unbekannter Zahlungsweise.
        /// </summary>
        private decimal? convertBetrag(decimal betrag, string zahlungsweise, string intervall)
        {
            // The mapped value acts as payments per year, e.g. 4 for quarterly; a negative value
            // means the payment type is unknown, and buildKosten leaves the contract out.
            int proJahr = _mh.mapIntervallToDeviderMonthCount(zahlungsweise);
            if (proJahr < 0)
            {
                return null;
            }
            // The yearly amount times the months of the target interval, divided by 12 and rounded
            // to cents: 10 quarterly to monthly gives 10*4*1/12 = 3.33; Math.Round on decimal
            // rounds midpoints to even.
            return Math.Round(betrag * proJahr * _mh.mapIntervallToMonthCount(intervall) / 12m, 2);
        }

        private string formatBetrag(decimal d)
        {
            // N2 with de-DE gives for example "1.234,50 EUR".
            return d.ToString("N2", DE) + " EUR";
        }

        private bool buildVertragsuebersicht(PrintJob job, List<XmlDocument> persons, List<string> ids, bool onlyLaufende)
        {
            // Running total for the final line; persons without selected contracts get no section
            // at all.
            int count = 0;
            foreach (XmlDocument doc in persons)
            {
                List<XmlNode> vertraege = getVertraege(getPerson(doc), ids, onlyLaufende);
                if (vertraege.Count == 0)
                {
                    continue;
                }
                List<string[]> rows = new List<string[]>() { new[] { "Vertragsart", "Bezeichnung", "Betrag", "Zahlungsweise", "Kündigung zum", "Status" } };
                foreach (XmlNode v in vertraege)
                {
                    string[] label = getLabel(v);
                    // The stored text is printed unchanged, unlike in buildKosten; an empty result
                    // leaves both the amount and the payment-type columns blank.
                    string betrag = v.SelectSingleNode("./basisdaten/betrag").InnerTextExNotZero();
                    rows.Add(new[] { label[0], label[1], betrag.Length > 0 ? betrag + " EUR" : "", betrag.Length > 0 ? getZahlungsweise(v) : "",
                                     v.SelectSingleNode("./basisdaten/kuendigung_zum").InnerTextAsDateOrEmpty(), _dh.isLaufenderVertrag(v) ? "läuft" : "beendet" });
                }
                job.addHeader(MyConst.HEADER_H2, _txt.composePerson(getPerson(doc)).Trim());
                job.addTable(MyConst.TABLE_NORMAL, rows);
                job.addText(MyConst.BLOCK_TEXT_NORMAL, "Anzahl der Verträge: " + vertraege.Count);
                count += vertraege.Count;
            }
            // The total line is added even at zero, but createReport then discards the job.
            job.addText(MyConst.BLOCK_TEXT_BOLD, "Anzahl der Verträge insgesamt: " + count);
            return count > 0;
        }

        /// <summary>
        /// Verträge mit Betrag und Zahlungsweise, umgerechnet auf das Intervall; Summen je Person
        /// und insgesamt.
        /// </summary>
        private bool buildKosten(PrintJob job, List<XmlDocument> persons, List<string> ids, bool onlyLaufende, string intervall)
        {
            // The column header comes from the title, e.g. "Kostenübersicht pro Monat" becomes
            // "Kosten pro Monat".
            string spalte = job.Title.Replace("Kostenübersicht", "Kosten");
            decimal gesamt = 0;
            int count = 0;
            foreach (XmlDocument doc in persons)
            {
                // The list starts with the header row, so rows.Count == 1 later means no contract
                // qualified.
                List<string[]> rows = new List<string[]>() { new[] { "Vertragsart", "Bezeichnung", "Betrag", "Zahlungsweise", spalte } };
                decimal summe = 0;
                foreach (XmlNode v in getVertraege(getPerson(doc), ids, onlyLaufende))
                {
                    decimal betrag;
                    string text = v.SelectSingleNode("./basisdaten/betrag").InnerTextExNotZero();
                    // Contracts whose amount does not parse in German format, or whose payment
                    // type is unknown, are left out of both the table and the sums.
                    decimal? kosten = decimal.TryParse(text, NumberStyles.Number, DE, out betrag) ? convertBetrag(betrag, getZahlungsweise(v), intervall) : null;
                    if (kosten == null)
                    {
                        continue;
                    }
                    string[] label = getLabel(v);
                    rows.Add(new[] { label[0], label[1], formatBetrag(betrag), getZahlungsweise(v), formatBetrag(kosten.Value) });
                    summe += kosten.Value;
                }
                // A person without any costed contract gets no heading, table or sum.
                if (rows.Count == 1)
                {
                    continue;
                }
                job.addHeader(MyConst.HEADER_H2, _txt.composePerson(getPerson(doc)).Trim());
                job.addTable(MyConst.TABLE_NORMAL, rows);
                job.addText(MyConst.BLOCK_TEXT_BOLD, "Summe: " + formatBetrag(summe));
                gesamt += summe;
                // One is subtracted for the header row.
                count += rows.Count - 1;
            }
            // gesamt adds up the rounded per-contract values, so it matches the printed lines.
            job.addText(MyConst.BLOCK_TEXT_BOLD, "Gesamtsumme: " + formatBetrag(gesamt));
            return count > 0;
        }

        /// <summary>
        /// Termine der Person und ihrer ausgewählten Verträge nach Datum und Uhrzeit; die eigenen
        /// Termine der Person nur ohne Einschränkung auf einzelne Verträge.
        /// </summary>
        private bool buildTermine(PrintJob job, List<XmlDocument> persons, List<string> ids, bool onlyLaufende, string prioritaet, bool grouped)
        {
            List<DbHandler.TerminObject> all = new List<DbHandler.TerminObject>();
            foreach (XmlDocument doc in persons)
            {
                List<DbHandler.TerminObject> termine = new List<DbHandler.TerminObject>();
                // The descendant search finds appointments at any depth below the person.
                foreach (XmlNode n in getPerson(doc).SelectNodes(".//termin"))
                {
                    // Three levels up is expected to be the element the appointment belongs to;
                    // anything other than a vertrag element counts as the person's own
                    // appointment.
                    XmlNode owner = n.ParentNode.ParentNode.ParentNode;
                    // Contract appointments follow the contract selection, while the person's own
                    // appointments are dropped as soon as an id list is given.
                    if (owner.Name.Equals("vertrag") ? !isSelected(owner, ids, onlyLaufende) : ids != null)
                    {
                        continue;
                    }
                    DbHandler.TerminObject t = new DbHandler.TerminObject();
                    t.fillFromNode(n, null);
                    // The priority is compared as an exact, case-sensitive string.
                    if (prioritaet == null || prioritaet.Equals(t.Prioritaet))
                    {
                        termine.Add(t);
                    }
                }
                if (grouped && termine.Count > 0)
                {
                    // The heading uses the Person text of the first appointment, as filled by
                    // fillFromNode.
                    job.addHeader(MyConst.HEADER_H2, termine[0].Person.Trim());
                    job.addTable(MyConst.TABLE_TERMINE_PERSON, createTerminRows(termine, false));
                }
                // all also collects the appointments in grouped mode, so the total count below
                // covers every person.
                all.AddRange(termine);
            }
            if (!grouped && all.Count > 0)
            {
                job.addTable(MyConst.TABLE_NORMAL, createTerminRows(all, true));
            }
            job.addText(MyConst.BLOCK_TEXT_BOLD, "Anzahl der Termine: " + all.Count);
            return all.Count > 0;
        }

        private List<string[]> createTerminRows(List<DbHandler.TerminObject> termine, bool withPerson)
        {
            List<string[]> rows = new List<string[]>() { withPerson ? new[] { "Datum", "Person", "Vertrag", "Bezeichnung", "Priorität", "Status" }
                                                                    : new[] { "Datum", "Vertrag", "Bezeichnung", "Priorität", "Status" } };
            // The identity key sorts with the default comparer of TerminObject, so the order is
            // whatever its comparison defines; OrderBy keeps equal items in input order.
            foreach (DbHandler.TerminObject t in termine.OrderBy(x => x))
            {
                // An own name wins; otherwise the contract type and regular part are joined and
                // trimmed, so an empty part leaves no stray space.
                string vertrag = string.IsNullOrEmpty(t.OwnName) ? (t.Vertrag + " " + t.RegularPart).Trim() : t.OwnName;
                List<string> row = new List<string>() { _txt.composeDatumUhrzeit(t), vertrag, t.Bezeichnung, t.Prioritaet, t.isExecuted ? "erledigt" : "offen" };
                if (withPerson)
                {
                    // The person is inserted at index 1 to line up with the header, where Person
                    // is the second column.
                    row.Insert(1, t.Person.Trim());
                }
                rows.Add(row.ToArray());
            }
            return rows;
        }

        /// <summary>
        /// Die ausgewählten Verträge mit Kündigungsdatum (basisdaten/kuendigung_zum), nach Datum.
        /// </summary>
        private bool buildKuendigungen(PrintJob job, List<XmlDocument> persons, List<string> ids, bool onlyLaufende, bool grouped)
        {
            // Each row is paired with an integer date, so sorting does not have to parse the
            // displayed text.
            List<Tuple<int, string[]>> all = new List<Tuple<int, string[]>>();
            foreach (XmlDocument doc in persons)
            {
                string person = _txt.composePerson(getPerson(doc)).Trim();
                List<Tuple<int, string[]>> liste = new List<Tuple<int, string[]>>();
                foreach (XmlNode v in getVertraege(getPerson(doc), ids, onlyLaufende))
                {
                    // An empty result means the contract has no cancellation date, and it is
                    // skipped.
                    string datum = v.SelectSingleNode("./basisdaten/kuendigung_zum").InnerTextAsDateOrEmpty();
                    if (datum.Length > 0)
                    {
                        string[] label = getLabel(v);
                        // The row shape depends on grouped and matches the headers in
                        // createKuendigungRows; Sys.Date2Int turns the displayed date into the
                        // sort key.
                        liste.Add(Tuple.Create(Sys.Date2Int(datum), grouped ? new[] { datum, label[0], label[1] } : new[] { datum, person, label[0], label[1] }));
                    }
                }
                if (grouped && liste.Count > 0)
                {
                    job.addHeader(MyConst.HEADER_H2, person);
                    job.addTable(MyConst.TABLE_TERMINE_PERSON, createKuendigungRows(liste, false));
                }
                all.AddRange(liste);
            }
            if (!grouped && all.Count > 0)
            {
                job.addTable(MyConst.TABLE_NORMAL, createKuendigungRows(all, true));
            }
            job.addText(MyConst.BLOCK_TEXT_BOLD, "Anzahl der Kündigungstermine: " + all.Count);
            return all.Count > 0;
        }

        private List<string[]> createKuendigungRows(List<Tuple<int, string[]>> liste, bool withPerson)
        {
            List<string[]> rows = new List<string[]>() { withPerson ? new[] { "Kündigung zum", "Person", "Vertragsart", "Bezeichnung" }
                                                                    : new[] { "Kündigung zum", "Vertragsart", "Bezeichnung" } };
            // OrderBy is stable, so rows with the same date keep the order of persons and then of
            // the tree.
            rows.AddRange(liste.OrderBy(x => x.Item1).Select(x => x.Item2));
            return rows;
        }

        #endregion
    }
}
