/*
 * Ties a date list on a person or contract page to add, change, delete and done/undone actions.
 * The constructor hooks row events and adds a button strip under the list. Each edit changes the
 * XML behind the list and then asks the panel to re-read its data. All instances share the main
 * window's one context menu. Static fields remember which list opened it last and which menu item
 * already has a Click handler. A date counts as done when its is_executed child holds the text
 * "true".
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Builders;
using TelreNor.Classes;
using TelreNor.Controls;
using TelreNor.Forms;
using TelreNor.Panels;

namespace TelreNor.Handler
{
    /// <summary>
    /// Bearbeitung der Terminliste auf den Seiten "Termine" von Person und Vertrag: Neu, Ändern
    /// (auch Doppelklick), Löschen (auch Entf über PanelBase.DeleteInList) und das Kontextmenü
    /// mnuTermin des Hauptfensters, das den markierten Termin erledigt bzw. unerledigt setzt.
    /// </summary>
    public class TerminListHandler
    {
        #region members

        // Die Liste, deren Zeile das gemeinsame Kontextmenü zuletzt geöffnet hat.
        private static TerminListHandler _menuTarget;
        /// <summary>
        /// The menu item that already has the Click handler attached. Comparing against it keeps
        /// the handler from being added on every right-click, which would toggle the same date
        /// several times per click.
        /// </summary>
        private static ToolStripItem _menuItemHooked;

        private readonly PanelBase _panel;
        private readonly CtlSpecialList _lst;

        #endregion

        #region methods

        public TerminListHandler(PanelBase panel, CtlSpecialList lst)
        {
            _panel = panel;
            _lst = lst;

            // The row builder raises the row events: right-click opens the shared menu, and
            // double-click edits the selected row.
            RowBuilderTermine rb = new RowBuilderTermine(lst);
            rb.RowMouseDown += new MouseEventHandler(row_MouseDown);
            rb.RowDoubleClick += (s, e) => doChange();

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel() { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(4) };
            pnlButtons.Controls.Add(button("Neuer Termin ...", (s, e) => doAdd()));
            pnlButtons.Controls.Add(button("Termin ändern ...", (s, e) => doChange()));
            pnlButtons.Controls.Add(button("Termin löschen", (s, e) => _panel.DeleteInList(_lst, true)));
            // The strip goes into the list's parent, docked at the bottom, so lst needs a parent
            // before this handler is built.
            lst.Parent.Controls.Add(pnlButtons);
        }

        /// <summary>
        /// Hängt einen Termin (Element termin ohne pos) an die Liste an.
        /// </summary>
        public void addTermin(XmlNode termin)
        {
            XmlDocument doc = new XmlDocument();
            // ImportNode is needed because termin may belong to another XmlDocument. The new
            // element gets the child count plus one as pos; with three dates in the list it gets
            // pos 4.
            doc.LoadXml(_lst.getXmlValue());
            XmlElement e = (XmlElement)doc.ImportNode(termin, true);
            e.SetAttribute("pos", (doc.DocumentElement.ChildNodes.Count + 1).ToString());
            doc.DocumentElement.AppendChild(e);
            _lst.setXmlValue(doc.DocumentElement.OuterXml);
            _panel.afterReadDataFromXml();
        }

        /// <summary>
        /// Ersetzt den Inhalt des Termins der Zeile row durch den von termin.
        /// </summary>
        public void changeTermin(CtlRow row, XmlNode termin)
        {
            ((XmlNode)row.Tag).InnerXml = termin.InnerXml;
            // The row's node is edited in place. refresh then writes the list's XML back to itself
            // and re-reads the panel so the change shows.
            refresh();
        }

        /// <summary>
        /// Setzt den Termin der Zeile row erledigt bzw. wieder unerledigt.
        /// </summary>
        public void toggleExecuted(CtlRow row)
        {
            XmlNode executed = ((XmlNode)row.Tag).SelectSingleNode("./is_executed");
            // Only "true", in any letter case, counts as done. So "true" becomes "false", and any
            // other text, even an empty one, becomes "true". Without an is_executed child,
            // executed is null and this throws.
            executed.InnerText = executed.InnerText.Equals("true", StringComparison.OrdinalIgnoreCase) ? "false" : "true";
            refresh();
        }

        private void refresh()
        {
            // Setting the list's own XML again rebuilds its rows from the current data before the
            // panel re-reads it.
            _lst.setXmlValue(_lst.getXmlValue());
            _panel.afterReadDataFromXml();
        }

        private void doAdd()
        {
            using (DlgTermin dlg = new DlgTermin())
            {
                if (dlg.ShowDialog(_panel.FindForm()) == DialogResult.OK)
                {
                    addTermin(dlg.Node);
                }
            }
        }

        private void doChange()
        {
            CtlRow row = _lst.getSelectedRow();
            // Without a selection, or when the row carries no XML node, nothing happens.
            if (row == null || !(row.Tag is XmlNode)) { return; }
            using (DlgTermin dlg = new DlgTermin())
            {
                // The dialog is given the row's node; the edit is only applied on OK, through
                // changeTermin.
                dlg.Node = (XmlNode)row.Tag;
                if (dlg.ShowDialog(_panel.FindForm()) == DialogResult.OK)
                {
                    changeTermin(row, dlg.Node);
                }
            }
        }

        private Button button(string text, EventHandler click)
        {
            Button cmd = new Button() { Text = text, AutoSize = true, Height = 27 };
            cmd.Click += click;
            return cmd;
        }

        #endregion

        #region events

        private void row_MouseDown(object sender, MouseEventArgs e)
        {
            CtlRow row = (CtlRow)sender;
            // Only right-clicks open the menu, and only while the main window exists.
            if (e.Button != MouseButtons.Right || MyGlobal.frmMain == null) { return; }

            // The clicked row is selected first, because the menu's action works on the selected
            // row rather than on the clicked one.
            _lst.onRowClicked(row);
            ContextMenuStrip mnu = MyGlobal.frmMain.getContextMenuStripTermin();
            ToolStripItem item = mnu.Items["terminErledigenToolStripMenuItem"];
            if (item != _menuItemHooked)
            {
                // The handler goes through the static _menuTarget, so a click acts on whichever
                // list opened the menu last.
                item.Click += (s, a) => { if (_menuTarget != null) { _menuTarget.toggleSelected(); } };
                _menuItemHooked = item;
            }
            bool executed = ((XmlNode)row.Tag).SelectSingleNode("./is_executed").InnerText.Equals("true", StringComparison.OrdinalIgnoreCase);
            // The menu text offers the opposite of the current state.
            item.Text = executed ? MyConst.BEZ_TERMIN_UNERLEDIGT : MyConst.BEZ_TERMIN_ERLEDIGT;
            _menuTarget = this;
            mnu.Show(row, e.Location);
        }

        private void toggleSelected()
        {
            CtlRow row = _lst.getSelectedRow();
            if (row != null && row.Tag is XmlNode)
            {
                toggleExecuted(row);
            }
        }

        #endregion
    }
}
