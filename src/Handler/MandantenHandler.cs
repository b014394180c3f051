using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Misc.Classes4All;

namespace TelreNor.Handler
{
    /// <summary>
    /// Zuordnung der Vertragsnehmer zu den Benutzern (Mandanten) über das Attribut person/@user der
    /// gespeicherten Zeile.
    /// </summary>
    public class MandantenHandler
    {
        private const string ADMINISTRATOR = "Administrator";
        private const string ATTR_USER = "user";

        /// <summary>
        /// Ein Benutzer ohne das Recht "see_all" sieht nur die Vertragsnehmer, deren Besitzer er ist.
        /// Ohne angemeldeten Benutzer (Terminerinnerung ohne Anmeldung) und für den Administrator
        /// bleibt die Liste vollständig.
        /// </summary>
        public void checkSeeAll(ref List<DbHandler.DbResultObject> lst)
        {
            string user = MyGlobal.actualUser;
            if (string.IsNullOrEmpty(user) || user.Equals(ADMINISTRATOR))
            {
                return;
            }

            DbHandler.DbResultObject dro = new DbHandler(MyGlobal.dbFilename).getUser(user);
            XmlNode seeAll = dro == null ? null : dro.Document.DocumentElement.SelectSingleNode("./user/rights/see_all");
            if (seeAll != null && seeAll.InnerTextAsBool())
            {
                return;
            }

            lst.RemoveAll(x => !user.Equals(getUser(x.Document)));
        }

        /// <summary>
        /// Setzt vor dem Speichern den Besitzer: der bisher gespeicherte Besitzer der Person, bei einer
        /// neuen Person der angemeldete Benutzer.
        /// </summary>
        public void addUserAttribute(XmlDocument doc, TreeNode node)
        {
            string owner = null;
            string databaseId = ((MyTreeNode)node).DatabaseId;
            if (!string.IsNullOrEmpty(databaseId))
            {
                XmlDocument stored = new DbHandler(MyGlobal.dbFilename).getPerson(databaseId);
                if (stored != null)
                {
                    owner = getUser(stored);
                }
            }
            if (string.IsNullOrEmpty(owner))
            {
                owner = MyGlobal.actualUser;
            }

            XmlNode person = doc.DocumentElement.SelectSingleNode("./person");
            XmlAttribute attr = person.Attributes[ATTR_USER];
            if (attr == null)
            {
                attr = person.Attributes.Append(doc.CreateAttributeEx(ATTR_USER, ""));
            }
            attr.Value = owner;
        }

        /// <summary>
        /// Entfernt den Besitzer nach dem Laden bzw. Speichern, damit das Dokument der Ausgabe von
        /// createXml entspricht.
        /// </summary>
        public void removeUserAttribute(XmlDocument doc)
        {
            XmlNode person = doc.DocumentElement.SelectSingleNode("./person");
            if (person != null && person.Attributes[ATTR_USER] != null)
            {
                person.Attributes.Remove(person.Attributes[ATTR_USER]);
            }
        }

        /// <summary>
        /// Die Vertragsnehmer gelöschter Benutzer gehen an den Administrator.
        /// </summary>
        public void removeDeletedUsers(List<string> users)
        {
            foreach (string user in users)
            {
                reassign(user, ADMINISTRATOR);
            }
        }

        /// <summary>
        /// Jeder Eintrag hat die Form "alt|neu".
        /// </summary>
        public void changeUsername(List<string> users)
        {
            foreach (string change in users)
            {
                string[] names = change.Split('|');
                reassign(names[0], names[1]);
            }
        }

        private void reassign(string oldUser, string newUser)
        {
            DbHandler dbh = new DbHandler(MyGlobal.dbFilename);
            foreach (DbHandler.DbResultObject dro in dbh.getAllPersonen())
            {
                if (oldUser.Equals(getUser(dro.Document)))
                {
                    dro.Document.DocumentElement.SelectSingleNode("./person").Attributes[ATTR_USER].Value = newUser;
                    dbh.savePerson(dro.Document, dro.DatabaseId);
                }
            }
        }

        private string getUser(XmlDocument doc)
        {
            XmlNode person = doc.DocumentElement.SelectSingleNode("./person");
            return person == null ? null : person.GetAttributeValueAsString(ATTR_USER);
        }
    }
}
