using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Builders;
using TelreNor.Classes;
using TelreNor.Controls;
using TelreNor.Forms;
using TelreNor.Handler;
using TelreNor.Misc.Classes4All;

namespace TelreNor.Panels
{
    /// <summary>
    /// Listen der Vertragsarten (Wertmitteilungen, Zählerstände, ...) und die Dokumente: neu über
    /// die Schaltfläche, ändern per Doppelklick, löschen mit der Entf-Taste (PanelBase.DeleteInList).
    /// </summary>
    public partial class PanelVertragBase
    {
        #region members

        private readonly Dictionary<CtlSpecialList, Func<CtlSpecialList, DlgBase>> _listDialogs = new Dictionary<CtlSpecialList, Func<CtlSpecialList, DlgBase>>();

        #endregion

        #region list pages

        /// <summary>
        /// Seite mit einer Liste (gespeichert unter xmlTag), deren Zeilen der RowBuilder aus
        /// createBuilder zeigt; dialog erzeugt den Eingabedialog einer Zeile. heading null: die
        /// Überschrift setzt der RowBuilder.
        /// </summary>
        protected CtlSpecialList addListTab(string title, string heading, string xmlTag, Func<CtlSpecialList, RowBuilderBase> createBuilder, Func<CtlSpecialList, DlgBase> dialog)
        {
            CtlSpecialList lst = new CtlSpecialList() { XmlTag = xmlTag, Dock = DockStyle.Fill };
            createBuilder(lst);
            if (heading != null)
            {
                lst.createHeading(heading, Color.White, Color.SteelBlue);
            }
            _listDialogs[lst] = dialog;
            lst.RowDoubleClicked += (s, e) => editRow(lst, lst.getSelectedRow());
            addListWithButton(title, lst, "Neu ...", (s, e) => editRow(lst, null));
            return lst;
        }

        /// <summary>
        /// Der Dialog für die Zeile row (null = neue Zeile), mit ihrem Knoten als Node.
        /// </summary>
        public DlgBase createEditDialog(CtlSpecialList lst, CtlRow row)
        {
            DlgBase dlg = _listDialogs[lst](lst);
            dlg.Node = row == null ? null : row.Tag as XmlNode;
            return dlg;
        }

        /// <summary>
        /// Übernimmt den Knoten aus dem Dialog: er ersetzt die Zeile row oder kommt als neue Zeile ans Ende.
        /// </summary>
        public void takeRow(CtlSpecialList lst, CtlRow row, XmlNode node)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(lst.getXmlValue());
            XmlElement n = (XmlElement)doc.ImportNode(node, true);
            int pos = 0;
            for (int i = 0; row != null && i < lst.getRowCount(); i++)
            {
                if (lst.getRow(i).Tag is XmlElement) { pos++; }
                if (lst.getRow(i) == row) { break; }
            }
            XmlNode old = pos == 0 ? null : doc.DocumentElement.SelectSingleNode("./*[@pos='" + pos + "']");
            if (old != null)
            {
                n.SetAttribute("pos", pos.ToString());
                doc.DocumentElement.ReplaceChild(n, old);
            }
            else
            {
                n.SetAttribute("pos", (doc.DocumentElement.ChildNodes.Count + 1).ToString());
                doc.DocumentElement.AppendChild(n);
            }
            lst.setXmlValue(doc.DocumentElement.OuterXml);
            afterReadDataFromXml();
        }

        /// <summary>
        /// Betrag aus child der jüngsten Zeile (nach dateChild, bei gleichem Datum die spätere), 0 ohne Zeilen.
        /// </summary>
        protected double lastAmount(CtlSpecialList lst, string dateChild, string child)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(lst.getXmlValue());
            XmlNode last = null;
            foreach (XmlNode n in doc.DocumentElement.ChildNodes)
            {
                if (last == null || Sys.Date2Int(n.SelectSingleNode(dateChild).InnerTextEx()) >= Sys.Date2Int(last.SelectSingleNode(dateChild).InnerTextEx()))
                {
                    last = n;
                }
            }
            double d;
            return last != null && double.TryParse(last.SelectSingleNode(child).InnerTextEx(), NumberStyles.Number, CultureInfo.GetCultureInfo("de-DE"), out d) ? d : 0;
        }

        private void editRow(CtlSpecialList lst, CtlRow row)
        {
            using (DlgBase dlg = createEditDialog(lst, row))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    takeRow(lst, row, dlg.Node);
                }
            }
        }

        private void addListWithButton(string title, CtlSpecialList lst, string buttonText, EventHandler click)
        {
            Panel pnlButtons = new Panel() { Dock = DockStyle.Bottom, Height = 36 };
            Button cmd = new Button() { Text = buttonText, Location = new Point(6, 6), Width = 120 };
            cmd.Click += click;
            pnlButtons.Controls.Add(cmd);
            Control page = addPage(title).Container;
            page.Controls.Add(lst);
            page.Controls.Add(pnlButtons);
        }

        #endregion

        #region documents

        /// <summary>
        /// Dokumente: Kopien im Dokumentenspeicher (file_document_store), angezeigt mit dem Namen
        /// der Originaldatei (file_original). Doppelklick öffnet die Kopie.
        /// </summary>
        private void addDokumentePage()
        {
            CtlSpecialList lst = new CtlSpecialList() { XmlTag = "dokumente", Dock = DockStyle.Fill };
            new RowBuilderDokumente(lst);
            lst.createHeading("Dokumente", Color.White, Color.SteelBlue);
            lst.RowDoubleClicked += (s, e) => openDokument(lst.getSelectedRow());
            addListWithButton("Dokumente", lst, "Hinzufügen ...", (s, e) =>
            {
                using (OpenFileDialog ofd = new OpenFileDialog() { Title = "Dokument hinzufügen" })
                {
                    if (ofd.ShowDialog(this) == DialogResult.OK)
                    {
                        addDokument(lst, ofd.FileName);
                    }
                }
            });
        }

        /// <summary>
        /// Kopiert die Datei in den Dokumentenspeicher und nimmt sie in die Liste auf.
        /// </summary>
        public void addDokument(CtlSpecialList lst, string filename)
        {
            DokumentHandler.ReturnObject ret = new DokumentHandler().doInsert(filename);
            XmlDocument doc = new XmlDocument();
            XmlNode n = doc.CreateElement("dokument");
            n.AppendChild(doc.CreateXmlNodeEx("file_document_store", ret.FilenameNew));
            n.AppendChild(doc.CreateXmlNodeEx("file_original", ret.FilenameOld));
            takeRow(lst, null, n);
        }

        private void openDokument(CtlRow row)
        {
            XmlNode n = row == null ? null : row.Tag as XmlNode;
            if (n == null) { return; }
            string file = Path.Combine(Path.Combine(Sys.getDataPath(), MyConst.DOCUMENTS_PATH), n.SelectSingleNode("./file_document_store").InnerTextEx());
            try
            {
                Process.Start(file);
            }
            catch (Win32Exception ex)
            {
                MessageBox.Show(this, "Das Dokument kann nicht geöffnet werden:\n" + file + "\n" + ex.Message, "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
