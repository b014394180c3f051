using System.Collections.Generic;
using System.Linq;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Handler;
using TelreNor.Misc.Classes4All;
using Xunit;

namespace TelreNor.Tests
{
    /// <summary>
    /// Users of persons (MandantenHandler) and the overall list.
    /// </summary>
    public class OverallListTests
    {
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

        private static void addUser(DbHandler dbh, string name, bool seeAll)
        {
            List<DbHandler.DbResultObject> users = dbh.getAllUsers();
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<TELRENORVertragsverwaltung version=\"1.40\" release=\"1\"><user><name>" + name + "</name><password /><rights>" +
                        "<backup>False</backup><restore>False</restore><see_all>" + seeAll + "</see_all></rights></user></TELRENORVertragsverwaltung>");
            users.Add(new DbHandler.DbResultObject() { Document = doc });
            dbh.writeAllUsers(users);
        }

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
            List<DbHandler.DbResultObject> hans = dbh.getAllPersonen(null, null, null, null, true);
            Assert.Equal(new[] { idHans }, hans.Select(x => x.DatabaseId));
            Assert.Equal(1, dbh.getPersonenCount(true));

            MyGlobal.actualUser = "Maria";
            Assert.Equal(3, dbh.getAllPersonen(null, null, null, null, true).Count);
            MyGlobal.actualUser = "Administrator";
            Assert.Equal(3, dbh.getAllPersonen(null, null, null, null, true).Count);
        }

        [Fact]
        public void UserAttributeKeepsStoredOwnerAndIsStrippedAfterSave()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            MandantenHandler mhdl = new MandantenHandler();

            // a new person belongs to the user who saves it
            MyGlobal.actualUser = "Hans";
            XmlDocument doc = personDoc("Neu", null);
            mhdl.addUserAttribute(doc, new MyTreeNode());
            string id = dbh.savePerson(doc, null);
            mhdl.removeUserAttribute(doc);
            Assert.Equal("Hans", owner(dbh, id));
            Assert.Null(doc.DocumentElement.SelectSingleNode("./person").Attributes["user"]);

            // a stored person keeps its owner when another user saves it
            MyGlobal.actualUser = "Administrator";
            doc = personDoc("Neu", null);
            mhdl.addUserAttribute(doc, new MyTreeNode() { DatabaseId = id });
            dbh.savePerson(doc, id);
            Assert.Equal("Hans", owner(dbh, id));
        }

        [Fact]
        public void RenamedAndDeletedUsersAreCarriedIntoPersons()
        {
            TestEnv.NewDataFolder();
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            string idHans = dbh.savePerson(personDoc("Hans", "Hans"), null);
            string idEva = dbh.savePerson(personDoc("Eva", "Eva"), null);
            MandantenHandler mhdl = new MandantenHandler();

            mhdl.changeUsername(new List<string>() { "Hans|Johann" });
            Assert.Equal("Johann", owner(dbh, idHans));
            Assert.Equal("Eva", owner(dbh, idEva));

            mhdl.removeDeletedUsers(new List<string>() { "Johann" });
            Assert.Equal("Administrator", owner(dbh, idHans));
            Assert.Equal("Eva", owner(dbh, idEva));
        }
    }
}
