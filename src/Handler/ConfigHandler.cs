/*
 * Holds the program settings in memory and mirrors them to an XML document that DbHandler stores
 * in the database. The constructor fills Config once through readConfig. Afterwards, callers
 * change Config or the category names and call writeConfig, which rebuilds the whole document and
 * hands it to DbHandler. Both directions use reflection over public properties and the
 * invariant-string TypeDescriptor converters, so a new public property on ConfigObject or
 * ConfigUserObject is stored with no further code. Per-user entries are matched by name without
 * regard to case, and deleting or renaming users changes only memory until writeConfig runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Helper;
using TelreNor.Misc.Classes4All;

namespace TelreNor.Handler
{
    /// <summary>
    /// Einstellungen des Programms in tbl_config. Jede Eigenschaft von ConfigObject steht als
    /// gleichnamiges Element unter configuration/settings, jede von ConfigUserObject unter
    /// configuration/settings/users/user (mit dem Benutzernamen in name), eigene Kategorienamen
    /// unter configuration/settings/categories.
    /// </summary>
    public partial class ConfigHandler
    {
        /// <summary>
        /// The setter is private, so the instance is replaced only in the constructor; readConfig
        /// fills that same instance in place.
        /// </summary>
        public ConfigObject Config { get; private set; }

        /// <summary>
        /// The key is EnumCategoryType.ToString() and becomes the type attribute in the stored XML;
        /// only categories that have an own name appear here.
        /// </summary>
        private readonly Dictionary<string, string> _categoryNames = new Dictionary<string, string>();

        public ConfigHandler()
        {
            // Config must exist before readConfig writes into it; when nothing is stored, the
            // property initializers below stay as the defaults.
            Config = new ConfigObject();
            readConfig();
        }

        #region Objekte

        /// <summary>
        /// readProperties and writeProperties match each public property by its name, so renaming a
        /// property loses its stored value, because the old element is neither read nor written
        /// again; every property type needs a TypeDescriptor converter that round-trips invariant
        /// strings.
        /// </summary>
        public class ConfigObject
        {
            public bool AutobackupActivated { get; set; }
            public int AutobackupCount { get; set; } = 3;
            public string AutobackupPath { get; set; } = "";
            public int BackupLastDate { get; set; }
            public bool BackupWarningActivated { get; set; } = true;
            public int BackupWarningDays { get; set; } = 3;
            public int CompactCounter { get; set; }
            public Guid DemoID { get; set; } = Guid.Empty;
            // erster Start der Demoversion zur DemoID (yyyyMMdd), geführt vom DemoHandler
            public int DemoStartDate { get; set; }
            public string LastLizenzCheck { get; set; } = "";
            public string LastUpdateCheck { get; set; } = "";
            public string LastUser { get; set; } = "";
            public bool NoAdminPwdShowNeverMore { get; set; }
            public bool ProxyAuth { get; set; }
            public string ProxyIP { get; set; } = "";
            public int ProxyPort { get; set; }
            public string ProxyPwd { get; set; } = "";
            public int ProxyType { get; set; }
            public string ProxyUser { get; set; } = "";
            public bool TabPageSymbols { get; set; } = true;
            public bool TerminerinnerungComputerstart { get; set; }
            public bool TerminerinnerungComputerstartWithoutLogin { get; set; }
            public bool TerminerinnerungProgrammstart { get; set; } = true;
            public bool TreeViewThreeLevels { get; set; }

            /// <summary>
            /// This is a field, not a property, so the reflection in writeProperties never sees it;
            /// the users are written separately as users/user elements.
            /// </summary>
            internal readonly List<ConfigUserObject> Users = new List<ConfigUserObject>();

            // Legt den Eintrag des angemeldeten Benutzers an, falls es ihn noch nicht gibt.
            public ConfigUserObject getUserObject4ActualUser()
            {
                // Without a logged-in user, the entry with the empty name is used and created.
                string name = MyGlobal.actualUser ?? "";
                // The lookup ignores case, so "ADMIN" and "admin" share one entry, in line with
                // the comparisons in deleteDeletedUsersConfig and changeChangedUsersConfig.
                ConfigUserObject user = Users.Find(u => u.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                if (user == null)
                {
                    // The new entry carries the property defaults and is stored only by the next
                    // writeConfig.
                    user = new ConfigUserObject() { Name = name };
                    Users.Add(user);
                }
                return user;
            }
        }

        public class ConfigUserObject
        {
            /// <summary>
            /// Being internal, Name is skipped by GetProperties, which returns public properties
            /// only; writeConfig stores it explicitly as the name element.
            /// </summary>
            internal string Name { get; set; } = "";
            public string LastCallapsedCategoriesThreeLevels { get; set; } = "";
            public string LastMessageCheck { get; set; } = "";
            public string LastSelectedPerson { get; set; }
            public string LastSelectedVertrag { get; set; }
            public string OwnPersonenSort { get; set; } = "";
            public string UpateCheckNeverMoreForThisVersion { get; set; } = "";
            public bool UpdateCheckNotReachableShowNeverMore { get; set; }
            public string LastReporting { get; set; } = "";
            public bool LastReportingOnlyLaufende { get; set; }
            public bool LastReportingOnlyPrioritaet { get; set; }
            public string LastReportingPrioritaet { get; set; } = "";
            /// <summary>
            /// The rectangle is stored as the invariant text of its converter; Rectangle.Empty
            /// stays when the element is missing.
            /// </summary>
            public Rectangle LastReportingWindowRect { get; set; } = Rectangle.Empty;
            public Rectangle LastMainWindowRect { get; set; } = Rectangle.Empty;
            public FormWindowState LastWindowState { get; set; } = FormWindowState.Normal;
        }

        #endregion

        #region Lesen und Schreiben

        private void readConfig()
        {
            // When getConfig returns null, the ?. skips the lookup and settings becomes null; the
            // path starts below the document element, matching the configuration element that
            // writeConfig appends to the root from createEmptyDoc.
            XmlDocument doc = new DbHandler(MyGlobal.dbFilename).getConfig();
            XmlNode settings = doc?.DocumentElement.SelectSingleNode("./configuration/settings");
            // With nothing stored, Config keeps its defaults and no users or category names are
            // loaded.
            if (settings == null)
                return;

            readProperties(settings, Config);
            foreach (XmlNode userNode in settings.SelectNodes("./users/user"))
            {
                // Each user node adds a new entry without checking for duplicates, so two nodes
                // with the same name give two entries, and Find later returns the first of them.
                ConfigUserObject user = new ConfigUserObject() { Name = userNode.SelectSingleNode("./name").InnerTextEx() };
                readProperties(userNode, user);
                Config.Users.Add(user);
            }
            // A later category node with the same type attribute overwrites an earlier one.
            foreach (XmlNode catNode in settings.SelectNodes("./categories/category"))
                _categoryNames[catNode.GetAttributeValueAsString("type")] = catNode.InnerText;
        }

        public void writeConfig()
        {
            // A fresh document is built on every save, so stored content that is not a property, a
            // user or a category is dropped.
            XmlDocument doc = new XmlHandler().createEmptyDoc(MyConst.APP_NAME.Replace(" ", ""), MyConst.APP_VERSION, MyConst.APP_RELEASE);
            XmlNode settings = doc.DocumentElement.AppendChild(doc.CreateElement("configuration")).AppendChild(doc.CreateElement("settings"));

            // Flat settings come first, then users, then categories; readConfig selects by element
            // name, so the order does not matter when reading.
            writeProperties(doc, settings, Config);
            XmlNode users = settings.AppendChild(doc.CreateElement("users"));
            foreach (ConfigUserObject user in Config.Users)
            {
                XmlNode userNode = users.AppendChild(doc.CreateElement("user"));
                // The name is written here explicitly; because Name is internal, writeProperties
                // does not emit it a second time.
                userNode.AppendChild(doc.CreateXmlNodeEx("name", user.Name));
                writeProperties(doc, userNode, user);
            }
            XmlNode categories = settings.AppendChild(doc.CreateElement("categories"));
            foreach (KeyValuePair<string, string> cat in _categoryNames)
            {
                XmlNode catNode = categories.AppendChild(doc.CreateXmlNodeEx("category", cat.Value));
                catNode.Attributes.Append(doc.CreateAttributeEx("type", cat.Key));
            }

            // No exception is caught here, so a failing write reaches the caller.
            new DbHandler(MyGlobal.dbFilename).writeConfig(doc);
        }

        /// <summary>
        /// A missing element leaves the property at its current value; a present one goes through
        /// the converter, so &lt;AutobackupCount&gt;5&lt;/AutobackupCount&gt; sets 5, and text that
        /// cannot be converted throws out of readConfig and so out of the constructor.
        /// </summary>
        private static void readProperties(XmlNode parent, object target)
        {
            foreach (PropertyInfo pi in target.GetType().GetProperties())
            {
                XmlNode node = parent.SelectSingleNode("./" + pi.Name);
                if (node != null && pi.CanWrite)
                    pi.SetValue(target, TypeDescriptor.GetConverter(pi.PropertyType).ConvertFromInvariantString(node.InnerText));
            }
        }

        /// <summary>
        /// Null values are omitted, for example LastSelectedPerson before any value is set, and
        /// reading them back leaves the null default; empty strings are written as empty elements
        /// and read back as empty strings.
        /// </summary>
        private static void writeProperties(XmlDocument doc, XmlNode parent, object source)
        {
            foreach (PropertyInfo pi in source.GetType().GetProperties())
            {
                object value = pi.GetValue(source);
                if (value != null)
                    parent.AppendChild(doc.CreateXmlNodeEx(pi.Name, TypeDescriptor.GetConverter(pi.PropertyType).ConvertToInvariantString(value)));
            }
        }

        #endregion

        #region Eigene Namen der Kategorien

        /// <summary>
        /// Without a stored own name, the standard text from MapHelper is returned.
        /// </summary>
        public string getOwnNameForCategoryOrDefault(MyEnums.EnumCategoryType category)
        {
            string name;
            return _categoryNames.TryGetValue(category.ToString(), out name) ? name : new MapHelper().mapCategoryToString(category);
        }

        // Ein leerer Name stellt die Vorgabe wieder her.
        public void setOwnNameForCategory(MyEnums.EnumCategoryType category, string value)
        {
            // Removing the key instead of storing "" makes getOwnNameForCategoryOrDefault return
            // the default again.
            if (string.IsNullOrEmpty(value))
                _categoryNames.Remove(category.ToString());
            else
                _categoryNames[category.ToString()] = value;
            // The change is saved at once, unlike the user methods below, which change only
            // memory.
            writeConfig();
        }

        #endregion

        #region Benutzer

        // Entfernt die Einstellungen der gelöschten Benutzer.
        public void deleteDeletedUsersConfig(List<string> users)
        {
            // Names are compared without regard to case; the removal stays in memory until
            // writeConfig is called.
            Config.Users.RemoveAll(u => users.Exists(name => name.Equals(u.Name, StringComparison.OrdinalIgnoreCase)));
        }

        // Jeder Eintrag hat die Form "alt|neu".
        public void changeChangedUsersConfig(List<string> users)
        {
            // Entries are applied in list order, so "a|b" followed by "b|c" renames entry a to b
            // and then to c; parts after a second "|" are ignored, and unknown old names are
            // skipped.
            foreach (string change in users)
            {
                string[] names = change.Split('|');
                ConfigUserObject user = Config.Users.Find(u => u.Name.Equals(names[0], StringComparison.OrdinalIgnoreCase));
                if (user != null)
                    user.Name = names[1];
            }
        }

        #endregion
    }
}
