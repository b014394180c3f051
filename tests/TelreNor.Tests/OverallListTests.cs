/*
 * Tests who owns each person and how ownership is filtered, saved and carried along, then how the
 * overall list works with the main window's tree. Persons are written straight into a database in
 * a new data folder, with the owner in the person element's user attribute. Users get their
 * see_all right through the stored user list. The global MyGlobal.actualUser decides which persons
 * the queries return and who is recorded when the main window saves. Private FrmMain methods and
 * fields are reached by reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Controls;
using TelreNor.Forms;
using TelreNor.Handler;
using TelreNor.Panels;
using TelreNor.Misc.Classes4All;
using Xunit;

namespace TelreNor.Tests
{
    /// <summary>
    /// Users of persons (MandantenHandler) and the overall list.
    /// </summary>
    public class OverallListTests
    {
        /// <summary>
        /// Adds one minimal power contract per id, with pos counted from 1 in the given order; a
        /// null user leaves out the user attribute, giving a person without an owner.
        /// </summary>
        private static XmlDocument personDoc(string name, string user, params string[] vertragIds)
        {
            XmlDocument doc = new XmlDocument();
            string vertraege = "";
            for (int i = 0; i < vertragIds.Length; i++)
            {
                vertraege += "<vertrag id=\"" + vertragIds[i] + "\" art=\"eStromvertrag\" itemtype=\"" + (int)MyEnums.EnumItemType.eStromvertrag +
                             "\" pos=\"" + (i + 1) + "\"><basisdaten /></vertrag>";
            }
            doc.LoadXml("<TELRENORVertragsverwaltung version=\"1.40\" release=\"1\"><person" + (user == null ? "" : " user=\"" + user + "\"") + ">" +
                        "<basisdaten><art>0</art><anrede item=\"Herr\">1</anrede><titel /><vorname>Max</vorname><name>" + name + "</name><firma />" +
                        "<ort>Berlin</ort></basisdaten><termine><liste /></termine><notizen />" + vertraege + "</person></TELRENORVertragsverwaltung>");
            return doc;
        }

        /// <summary>
        /// Reads all users, appends one and writes the whole list back, so earlier users stay; the
        /// bool turns into "True" or "False" in see_all.
        /// </summary>
        private static void addUser(DbHandler dbh, string name, bool seeAll)
        {
            List<DbHandler.DbResultObject> users = dbh.getAllUsers();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<TELRENORVertragsverwaltung version=\"1.40\" release=\"1\"><user><name>" + name + "</name><password /><rights>" +
                        "<backup>False</backup><restore>False</restore><see_all>" + seeAll + "</see_all></rights></user></TELRENORVertragsverwaltung>");
            users.Add(new DbHandler.DbResultObject() { Document = doc });
            dbh.writeAllUsers(users);
        }

        private static void invoke(FrmMain frm, string method)
        {
            typeof(FrmMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);
        }

        /// <summary>
        /// Reads the owner back from the stored person, not from any editor.
        /// </summary>
        private static string owner(DbHandler dbh, string id)
        {
            return dbh.getPerson(id).DocumentElement.SelectSingleNode("./person").GetAttributeValueAsString("user");
        }

        [Fact]
        public void SeeAllFilterShowsOnlyOwnPersonsWithoutTheRight()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            addUser(dbh, "Hans", false);
            addUser(dbh, "Maria", true);
            dbh.savePerson(personDoc("Admin", "Administrator"), null);
            string idHans = dbh.savePerson(personDoc("Hans", "Hans"), null);
            dbh.savePerson(personDoc("Ohne", null), null);

            MyGlobal.actualUser = "Hans";
            // The last argument turns on the see_all filter; Hans lacks the right, so neither the
            // Administrator's person nor the ownerless one is returned, and the count agrees.
            List<DbHandler.DbResultObject> hans = dbh.getAllPersonen(null, null, null, null, true);
            Assert.Equal(new[] { idHans }, hans.Select(x => x.DatabaseId));
            Assert.Equal(1, dbh.getPersonenCount(true));

            MyGlobal.actualUser = "Maria";
            // With see_all, Maria gets all three persons, including the ownerless one; the
            // Administrator does too, with no stored user entry.
            Assert.Equal(3, dbh.getAllPersonen(null, null, null, null, true).Count);
            MyGlobal.actualUser = "Administrator";
            Assert.Equal(3, dbh.getAllPersonen(null, null, null, null, true).Count);
        }

        [Fact]
        public void SavingAddsTheOwnerOnlyToTheStoredRow()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            MyGlobal.actualUser = "Hans";
            using (FrmMain frm = new FrmMain())
            {
                // a new person belongs to the user who saves it
                frm.loadPersonFromXml(personDoc("Neu", null), null, false);
                // Saving stores the person and selects it in the tree; afterwards nothing is left
                // to store.
                frm.savePerson();
                string id = frm.TreeHandler.getSelectedPerson().DatabaseId;
                Assert.Equal("Hans", owner(dbh, id));
                Assert.False(frm.hasSomethingToStore());

                // loaded without the attribute; another user saving keeps the stored owner
                MyGlobal.actualUser = "Administrator";
                frm.loadPersonFromXml(dbh.getPerson(id), id, false);
                // createXml writes no user attribute, so the owner is not part of the edited
                // document, and loading a stored person counts as no change.
                Assert.Null(frm.createXml().DocumentElement.SelectSingleNode("./person/@user"));
                Assert.False(frm.hasSomethingToStore());
                // The owner stays Hans, because the owner is added only to the database row and
                // not taken from the editor.
                frm.savePerson();
                Assert.Equal("Hans", owner(dbh, id));
            }
        }

        [Fact]
        public void LastStateLoadsThePersonAndContractFromTheOverallList()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            // The first person has one contract and the second has two; the user's config
            // remembers the second person and its second contract, which loadLastState restores.
            dbh.savePerson(personDoc("Erster", "Administrator", "11111111-1111-1111-1111-111111111111"), null);
            string id = dbh.savePerson(personDoc("Zweiter", "Administrator", "22222222-2222-2222-2222-222222222222", "33333333-3333-3333-3333-333333333333"), null);
            ConfigHandler.ConfigUserObject cuo = MyGlobal.config.Config.getUserObject4ActualUser();
            cuo.LastSelectedPerson = id;
            cuo.LastSelectedVertrag = "33333333-3333-3333-3333-333333333333";
            using (FrmMain frm = new FrmMain())
            {
                // showGesamtliste puts a PanelGesamtliste into pnlWork; its second special list
                // holds the two persons.
                invoke(frm, "showGesamtliste");
                Panel pnlWork = (Panel)frm.Controls.Find("pnlWork", true)[0];
                PanelGesamtliste p = (PanelGesamtliste)pnlWork.Controls[0];
                Assert.Equal(2, ((CtlSpecialList)Sys.findCtlListSpecial(p)[1]).getRowCount());

                // loadLastState selects the remembered person, loads both its contracts into the
                // tree and selects the remembered contract.
                invoke(frm, "loadLastState");
                Assert.Equal(id, frm.TreeHandler.getSelectedPerson().DatabaseId);
                Assert.Equal(2, frm.TreeHandler.collectVertraege().Count);
                Assert.Equal("33333333-3333-3333-3333-333333333333", frm.TreeHandler.getSelectedVertrag().DatabaseId);
                // the contract, clicked in the tree, stays open on a page with a list behind the overall list
                ((PanelHandler)typeof(FrmMain).GetField("panelHandler", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm)).loadPanelInPnlWork(frm.TreeHandler.getSelectedVertrag());
                TabControl tabs = (TabControl)pnlWork.Controls[0].Controls[0];
                // Chooses the first tab that holds a special list, so exactly one list is
                // reachable from pnlWork.
                tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().First(tp => Sys.findControlsByType(tp, new List<Control>(), typeof(CtlSpecialList)).Count > 0);
                Assert.Single(Sys.findCtlListSpecial(pnlWork));

                // back in the list, the tree's selection is preselected with the person's contracts
                invoke(frm, "showGesamtliste");
                p = (PanelGesamtliste)pnlWork.Controls[0];
                // A person row's Tag holds its database row, and a contract row's Tag holds its
                // XML node.
                Assert.Equal(id, ((DbHandler.DbResultObject)p.getSelectedPerson().Tag).DatabaseId);
                Assert.Equal("33333333-3333-3333-3333-333333333333", ((XmlNode)p.getSelectedVertrag().Tag).Attributes["id"].Value);
                // The first list now holds the two contracts of the selected person.
                Assert.Equal(2, ((CtlSpecialList)Sys.findCtlListSpecial(p)[0]).getRowCount());
                // the main window's list keys reach only the lists of the panel in front
                Assert.Equal(2, Sys.findCtlListSpecial(pnlWork).Count);
            }
        }

        [Fact]
        public void RenamedAndDeletedUsersAreCarriedIntoPersons()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            string idHans = dbh.savePerson(personDoc("Hans", "Hans"), null);
            string idEva = dbh.savePerson(personDoc("Eva", "Eva"), null);
            // The handler gets no database passed, yet its changes are read back through dbh from
            // the same file.
            MandantenHandler mhdl = new MandantenHandler();

            // Each entry has the form "old|new"; only persons owned by the old name change.
            mhdl.changeUsername(new List<string>() { "Hans|Johann" });
            Assert.Equal("Johann", owner(dbh, idHans));
            Assert.Equal("Eva", owner(dbh, idEva));

            // The list names deleted users: their persons fall back to Administrator, and all
            // other owners stay.
            mhdl.removeDeletedUsers(new List<string>() { "Johann" });
            Assert.Equal("Administrator", owner(dbh, idHans));
            Assert.Equal("Eva", owner(dbh, idEva));
        }
    }
}
