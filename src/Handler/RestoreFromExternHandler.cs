using System.IO;
using System.Text;
using System.Xml;
using TelreNor.Classes;

namespace TelreNor.Handler
{
    /// <summary>
    /// Wiederherstellung von außen (Startargument RESTORE). Damit sie auch ohne lesbare Datenbank
    /// angemeldet werden kann, stehen die Benutzer verschlüsselt in externUsers.txt im Programmverzeichnis.
    /// </summary>
    public partial class RestoreFromExternHandler
    {
        private const string FILENAME_EXTERN_USERS = "externUsers.txt";

        private string getExternUsersFilename()
        {
            return Path.Combine(Sys.getApplicationPath(), FILENAME_EXTERN_USERS);
        }

        public bool doExternUsersFileExist()
        {
            return File.Exists(getExternUsersFilename());
        }

        // Eine Zeile je Benutzer: Name, Kennwort und Recht zur Wiederherstellung, durch | getrennt.
        public void createExternUsersFile()
        {
            StringBuilder sb = new StringBuilder();
            foreach (DbHandler.DbResultObject dro in new DbHandler(MyGlobal.dbFilename).getAllUsers())
            {
                XmlNode user = dro.Document.DocumentElement.SelectSingleNode("./user");
                sb.AppendLine(user.SelectSingleNode("./name").InnerText + MyConst.DELIMITER + user.SelectSingleNode("./password").InnerText
                    + MyConst.DELIMITER + user.SelectSingleNode("./rights/restore").InnerText);
            }
            File.WriteAllText(getExternUsersFilename(), new CryptHandler().doEncrypt(sb.ToString()));
        }
    }
}
