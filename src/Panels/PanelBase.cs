using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Builders;
using TelreNor.Classes;
using TelreNor.Classes.Interfaces;
using TelreNor.Controls;
using TelreNor.Handler;
using TelreNor.Misc.CtlBemerkung;
using IXmlTag = TelreNor.Misc.CtlMiscThings.IXmlTag;

namespace TelreNor.Panels
{
    /// <summary>
    /// Basis aller Panels im Arbeitsbereich. Panels mit Daten haben als Controls[0] ein
    /// TabControl; jede Seite wird von XmlHandler direkt in das Element person bzw. vertrag
    /// geschrieben und daraus gelesen.
    /// </summary>
    public class PanelBase : UserControl, IXmlNotifyReadDataFromXml
    {
        #region members

        public MyTreeNode LinkedTreeNode { get; set; }

        public MyEnums.EnumItemType ItemType { get; protected set; }

        /// <summary>
        /// Das Feld mit dem eigenen Namen (Kennung TagName), null bei Panels ohne eigenen Namen.
        /// </summary>
        protected TextBox OwnNameField { get; set; }

        protected TabControl Tab { get; private set; }

        #endregion

        #region methods

        public string getOwnName()
        {
            return OwnNameField == null ? null : OwnNameField.Text;
        }

        /// <summary>
        /// "" stellt die vorgegebene Bezeichnung wieder her.
        /// </summary>
        public void setOwnName(string name)
        {
            if (OwnNameField != null)
            {
                OwnNameField.Text = name ?? "";
            }
        }

        /// <summary>
        /// Setzt den Fokus auf das erste Eingabefeld (bei einem TabControl auf der aktiven Seite).
        /// </summary>
        public void doFocusFirstControl(Control ctl)
        {
            Control first = findFirstInput(ctl is TabControl ? ((TabControl)ctl).SelectedTab : ctl);
            if (first != null)
            {
                first.Select();
            }
        }

        public void checkForInput(TabControl tab)
        {
            new TabHandler(tab).checkForInput();
        }

        public virtual void doResize()
        {
            foreach (Control c in Sys.findCtlListSpecial(this))
            {
                ((CtlSpecialList)c).doResizeColumns();
            }
        }

        /// <summary>
        /// Entfernt die markierte Zeile der Liste (Entf-Taste), mit Rückfrage, wenn ask gesetzt ist.
        /// </summary>
        public void DeleteInList(CtlSpecialList lst, bool ask)
        {
            CtlRow row = lst.getSelectedRow();
            if (row == null || !(row.Tag is XmlElement)) { return; }

            if (ask && MessageBox.Show(this, "Soll der markierte Eintrag gelöscht werden?", "Löschen", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(lst.getXmlValue());
            int pos = 0;
            // getXmlValue zählt pos in der Reihenfolge der Zeilen von 1 an.
            for (int i = 0; i < lst.getRowCount(); i++)
            {
                if (lst.getRow(i).Tag is XmlElement) { pos++; }
                if (lst.getRow(i) == row) { break; }
            }
            XmlNode n = doc.DocumentElement.SelectSingleNode("./*[@pos='" + pos + "']");
            doc.DocumentElement.RemoveChild(n);
            lst.setXmlValue(doc.DocumentElement.OuterXml);
            afterReadDataFromXml();
        }

        /// <summary>
        /// Nach dem Lesen der Daten (und bei neuen Panels) die Markierungen der Seiten setzen.
        /// </summary>
        public virtual void afterReadDataFromXml()
        {
            if (Tab != null)
            {
                checkForInput(Tab);
            }
        }

        #endregion

        #region building

        /// <summary>
        /// Legt das TabControl als Controls[0] an.
        /// </summary>
        protected void createTab()
        {
            Tab = new TabControl() { Dock = DockStyle.Fill };
            Controls.Add(Tab);
        }

        /// <summary>
        /// Neue Seite mit Feldern (scrollbar).
        /// </summary>
        protected FieldBuilder addPage(string title)
        {
            TabPage page = new TabPage(title) { AutoScroll = true, UseVisualStyleBackColor = true };
            Tab.TabPages.Add(page);
            return new FieldBuilder(page);
        }

        /// <summary>
        /// Seite mit einer Liste, gespeichert als &lt;xmlTag&gt;&lt;liste&gt;&lt;rowName pos=".."&gt;…; die
        /// Zeilen zeigen die Kindelemente columns.
        /// </summary>
        protected CtlSpecialList addListPage(string title, string xmlTag, string rowName, params string[] columns)
        {
            CtlSpecialList lst = new CtlSpecialList() { XmlTag = xmlTag, Dock = DockStyle.Fill };
            new RowBuilderListe(lst, rowName, columns);
            addPage(title).Container.Controls.Add(lst);
            lst.createHeading(title, Color.White, Color.SteelBlue);
            return lst;
        }

        protected CtlSpecialList addTerminePage()
        {
            CtlSpecialList lst = addListPage("Termine", "termine", "termin", "datum", "bezeichnung", "bemerkung");
            new TerminListHandler(this, lst);
            return lst;
        }

        protected CtlBemerkung addNotesPage()
        {
            CtlBemerkung bem = new CtlBemerkung() { XmlTag = "notizen", Dock = DockStyle.Fill };
            addPage("Notizen").Container.Controls.Add(bem);
            return bem;
        }

        /// <summary>
        /// Nach dem Aufbau: Markierung der Seiten mit Eingaben anmelden.
        /// </summary>
        protected void registerTab()
        {
            new TabHandler(Tab).registerForInputCheck();
        }

        private Control findFirstInput(Control ctl)
        {
            if (ctl == null) { return null; }
            List<Control> children = new List<Control>();
            foreach (Control c in ctl.Controls) { children.Add(c); }
            children.Sort((a, b) => a.TabIndex.CompareTo(b.TabIndex));
            foreach (Control c in children)
            {
                if (!c.Enabled || c is Label) { continue; }
                if (c is TextBoxBase || c is ComboBox || c is IXmlTag) { return c; }
                Control f = findFirstInput(c);
                if (f != null) { return f; }
            }
            return null;
        }

        #endregion
    }
}
