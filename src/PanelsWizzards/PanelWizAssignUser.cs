/*
 * Lets the wizard pair each contract holder with a user: a list built from all stored persons, a
 * drop-down of all user names and an assign button. Each row holds person_database_id and user
 * elements plus a display text "person|user" in the list's text attribute. Clicking a row copies
 * its user into the drop-down, and Assign writes the drop-down's choice back into the row and
 * redraws it. assignUser takes the same path from code by selecting the row and calling the click
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Composers;
using TelreNor.Handler;
using TelreNor.Misc.Classes4All;

namespace TelreNor.PanelsWizzards
{
    /// <summary>
    /// Zuordnung der Vertragsnehmer zu den Benutzern. Schreibt je Vertragsnehmer
    /// &lt;rows&gt;&lt;row&gt;&lt;person_database_id/&gt;&lt;user/&gt;&lt;/row&gt;…&lt;/rows&gt;.
    /// </summary>
    public class PanelWizAssignUser : PanelWizBase
    {
        private CtlWizList lstPersonen;
        private Panel pnlUser;
        private ComboBox cmbUser;
        private Button cmdAssign;

        public PanelWizAssignUser(string preselectedId)
            : base("Wählen Sie einen Vertragsnehmer aus, wählen Sie den Benutzer und klicken Sie auf \"Zuordnen\". " +
                   "Benutzer ohne das Recht \"Alle Vertragsnehmer sehen\" sehen nur die ihnen zugeordneten Vertragsnehmer.")
        {
            // DropDownList allows only the user names loaded below.
            cmbUser = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Left, Width = 250 };
            foreach (DbHandler.DbResultObject dro in new DbHandler(MyGlobal.dbFilename).getAllUsers())
                cmbUser.Items.Add(dro.Document.DocumentElement.SelectSingleNode("./user/name").InnerText);
            cmdAssign = new Button() { Text = "Zuordnen", Dock = DockStyle.Left, Width = 120 };
            cmdAssign.Click += new EventHandler(cmdAssign_Click);
            pnlUser = new Panel() { Dock = DockStyle.Top, Height = 30 };
            // Left-docked controls are placed starting with the last one added, so the row reads
            // from left to right: caption, drop-down, 10-pixel spacer, button.
            pnlUser.Controls.Add(cmdAssign);
            pnlUser.Controls.Add(new Label() { Dock = DockStyle.Left, Width = 10 });
            pnlUser.Controls.Add(cmbUser);
            pnlUser.Controls.Add(new Label() { Text = "Benutzer:", Dock = DockStyle.Left, Width = 80, TextAlign = System.Drawing.ContentAlignment.MiddleLeft });
            addControl(pnlUser);

            lstPersonen = new CtlWizList("Vertragsnehmer und Benutzer") { XmlTag = "rows" };
            lstPersonen.RowClicked += new EventHandler<Controls.CtlSpecialList.CtlSpecialListEventArgs>(lstPersonen_RowClicked);
            addControl(lstPersonen);
            fill();
            // Falls back to the first row when no id is given or no row has that id.
            if (preselectedId == null || !lstPersonen.selectNode(n => n["person_database_id"].InnerText == preselectedId))
                lstPersonen.selectFirstRow();
            // Called directly so that the drop-down shows the user of the row selected at start.
            lstPersonen_RowClicked(null, null);
        }

        /// <summary>
        /// Ordnet den Vertragsnehmer personId dem Benutzer user zu (im Ergebnis des Assistenten).
        /// </summary>
        public void assignUser(string personId, string user)
        {
            // If no row has personId, nothing is changed.
            if (lstPersonen.selectNode(n => n["person_database_id"].InnerText == personId))
            {
                cmbUser.SelectedItem = user;
                cmdAssign_Click(null, EventArgs.Empty);
            }
        }

        private void fill()
        {
            XmlDocument doc = new XmlDocument();
            List<XmlNode> nodes = new List<XmlNode>();
            TextComposer tc = new TextComposer();
            foreach (DbHandler.DbResultObject dro in new DbHandler(MyGlobal.dbFilename).getAllPersonenSorted())
            {
                XmlNode person = dro.Document.DocumentElement.SelectSingleNode("./person");
                XmlElement row = doc.CreateElement("row");
                row.AppendChild(doc.CreateXmlNodeEx("person_database_id", dro.DatabaseId));
                // Copies the person's current user attribute, so the list starts with the stored
                // assignment.
                row.AppendChild(doc.CreateXmlNodeEx("user", person.GetAttributeValueAsString("user")));
                setText(row, tc.composePerson(person).Trim());
                nodes.Add(row);
            }
            lstPersonen.setNodes(nodes);
        }

        private static void setText(XmlElement row, string personText)
        {
            // The text joins person and user with '|', for example "A|x"; the assign handler
            // recovers "A" by splitting at '|' and writes "A|y" for a new user y.
            row.SetAttribute(CtlWizList.ATTR_TEXT, personText + "|" + row["user"].InnerText);
        }

        private void lstPersonen_RowClicked(object sender, Controls.CtlSpecialList.CtlSpecialListEventArgs e)
        {
            XmlNode n = lstPersonen.getSelectedNode();
            if (n != null)
                cmbUser.SelectedItem = n["user"].InnerText;
        }

        private void cmdAssign_Click(object sender, EventArgs e)
        {
            XmlElement n = (XmlElement)lstPersonen.getSelectedNode();
            // The cast holds because fill builds every row with CreateElement.
            if (n == null || cmbUser.SelectedItem == null)
            {
                showMessage("Bitte wählen Sie einen Vertragsnehmer und einen Benutzer aus.");
                return;
            }
            // Only the row in the list is changed here; the new value reaches the wizard's result
            // through the list's nodes.
            n["user"].InnerText = cmbUser.SelectedItem.ToString();
            setText(n, n.GetAttribute(CtlWizList.ATTR_TEXT).Split('|')[0]);
            // Redraws the selected row from its changed tag, so the new user shows at once.
            lstPersonen.RowBuilder.refreshRowContentFromTag(lstPersonen.getSelectedRow());
        }
    }
}
