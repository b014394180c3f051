/*
 * Keeps the program's licence data in memory, loaded from the database at construction and written
 * back as an XML document. Construction first sets demo defaults and then overlays whatever fields
 * the stored licence provides, so a missing or partial record still yields a usable object.
 * Registration asks a web service about a licence key; on success it copies the server's answer
 * into Lizenz and persists it at once. Other calls query the server for a key's licence type or a
 * hash check.
 */
using TelreNor.Classes;
using TelreNor.Misc.Classes4All;
using System;
using System.Globalization;
using System.Xml;

namespace TelreNor.Handler
{
    public class LizenzHandler
    {
        public LizenzObject Lizenz { get; set; }
        /// <summary>
        /// Set from the first character of the server's version string during a successful lookup;
        /// stays 0 otherwise.
        /// </summary>
        public int MajorNumberFromServer { get; private set; }

        public LizenzHandler()
        {
            init();
        }

        /// <summary>
        /// Order matters: defaults must exist before readLizenz, because it only overwrites fields
        /// whose elements are present.
        /// </summary>
        private void init()
        {
            fillWithDefaultData();
            readLizenz();
        }

        private void fillWithDefaultData()
        {
            Lizenz = new LizenzObject();
            Lizenz.Vorname = "";
            Lizenz.Nachname = "";
            Lizenz.Email = "";
            Lizenz.LizKey = "";
            Lizenz.HashValue = 0;
            Lizenz.DateRegistered = DateTime.MinValue;
            Lizenz.LizType = MyEnums.EnumLizenzType.eDemo;
            Lizenz.ProgramVersion = "";
        }

        /// <summary>
        /// With no stored document the defaults stay, so the licence type remains demo.
        /// </summary>
        private void readLizenz()
        {
            DbHandler dbHandler = new DbHandler(MyGlobal.dbFilename);
            XmlDocument lizenzDoc = dbHandler.getLizenz();

            if (lizenzDoc == null) return;

            XmlNode lizenzNode = lizenzDoc.DocumentElement.SelectSingleNode("./lizenz");

            if (lizenzNode != null)
            {
                if (lizenzNode.SelectSingleNode("./vorname") != null)
                {
                    Lizenz.Vorname = lizenzNode.SelectSingleNode("./vorname").InnerText;
                }

                if (lizenzNode.SelectSingleNode("./nachname") != null)
                {
                    Lizenz.Nachname = lizenzNode.SelectSingleNode("./nachname").InnerText;
                }

                if (lizenzNode.SelectSingleNode("./email") != null)
                {
                    Lizenz.Email = lizenzNode.SelectSingleNode("./email").InnerText;
                }

                if (lizenzNode.SelectSingleNode("./liz_type") != null)
                {
                    // The stored number is cast straight to the enum, so it must match the values
                    // written by writeLizenz.
                    Lizenz.LizType = (MyEnums.EnumLizenzType)lizenzNode.SelectSingleNode("./liz_type").InnerTextAsInt();
                }

                if (lizenzNode.SelectSingleNode("./liz_key") != null)
                {
                    Lizenz.LizKey = lizenzNode.SelectSingleNode("./liz_key").InnerText;
                }

                if (lizenzNode.SelectSingleNode("./date_registered") != null)
                {
                    // Parsed with German culture rules, so day.month.year text is expected.
                    Lizenz.DateRegistered = DateTime.Parse(lizenzNode.SelectSingleNode("./date_registered").InnerText, CultureInfo.CreateSpecificCulture("de-DE"));
                }

                if (lizenzNode.SelectSingleNode("./hash_value") != null)
                {
                    Lizenz.HashValue = lizenzNode.SelectSingleNode("./hash_value").InnerTextAsInt();
                }

                if (lizenzNode.SelectSingleNode("./program_version") != null)
                {
                    Lizenz.ProgramVersion = lizenzNode.SelectSingleNode("./program_version").InnerText;
                }

            }
        }

        /// <summary>
        /// Builds a fresh document each time rather than editing the stored one, so every field is
        /// written, including empty strings. The type goes out as its numeric value.
        /// </summary>
        public void writeLizenz()
        {
            XmlHandler xmlHandler = new XmlHandler();

            XmlDocument dbDoc = xmlHandler.createEmptyDoc("TELRENOR Vertragsverwaltung".Replace(" ", ""), "1.40", "1");
            XmlNode lizenzNode = dbDoc.CreateXmlNodeEx("lizenz", "");

            lizenzNode.AppendChild(dbDoc.CreateXmlNodeEx("vorname", Lizenz.Vorname));
            lizenzNode.AppendChild(dbDoc.CreateXmlNodeEx("nachname", Lizenz.Nachname));
            lizenzNode.AppendChild(dbDoc.CreateXmlNodeEx("email", Lizenz.Email));
            lizenzNode.AppendChild(dbDoc.CreateXmlNodeEx("liz_type", ((short)Lizenz.LizType).ToString()));
            lizenzNode.AppendChild(dbDoc.CreateXmlNodeEx("liz_key", Lizenz.LizKey));
            lizenzNode.AppendChild(dbDoc.CreateXmlNodeEx("date_registered", Lizenz.DateRegistered.ToString()));
            lizenzNode.AppendChild(dbDoc.CreateXmlNodeEx("hash_value", Lizenz.HashValue.ToString()));
            lizenzNode.AppendChild(dbDoc.CreateXmlNodeEx("program_version", Lizenz.ProgramVersion));

            dbDoc.DocumentElement.AppendChild(lizenzNode);

            DbHandler dbHandler = new DbHandler(MyGlobal.dbFilename);
            dbHandler.writeLizenz(dbDoc);

        }




        /// <summary>
        /// Checks USB validity first, so a rejected key returns eNotValidForUSB with the server's
        /// reason before the status is examined. A server error throws; a not-found status returns
        /// eNotFound. Any other status returns eWrittenToDb without changing Lizenz or the
        /// database.
        /// </summary>
        public RegisterReturnObject doRegister(string lizKey)
        {
            LizService.RegisterReturnObject_110 ret = null;

            Helper.WebserviceHelper helper = new Helper.WebserviceHelper();

            ret = helper.createService().doRegister_110_USB("YOUR_PROJECT_ID", lizKey);


            if (!((LizService.RegisterReturnObject_110_USB)ret).isValidForUSB)
            {
                return new RegisterReturnObject() { returnType = EnumReturnType.eNotValidForUSB, extraData = ((LizService.RegisterReturnObject_110_USB)ret).RejectionReason };
            }

            if (ret.Status == LizService.EnumStatus_110.eError)
            {
                throw new Exception("Fehler auf dem Server: " + Environment.NewLine + ret.StatusInformation);
            }
            else if (ret.Status == LizService.EnumStatus_110.eNotFound)
            {
                return new RegisterReturnObject() { returnType = EnumReturnType.eNotFound};
            }
            else if (ret.Status == LizService.EnumStatus_110.eFound)
            {
                // Only the first character is compared, e.g. "2.10" gives 2 and "1.40" gives 1; 1
                // > 2 is false, so registration goes on. A server version of "0.9" would give 0
                // and return eWrongProgramVersion.
                MajorNumberFromServer = Int32.Parse(ret.ProgramVersion.ToCharArray()[0].ToString());

                int majorNumberLoc = Int32.Parse("1.40".ToCharArray()[0].ToString());

                if (majorNumberLoc > MajorNumberFromServer)
                {
                    return new RegisterReturnObject() { returnType = EnumReturnType.eWrongProgramVersion};
                }

                Lizenz.Vorname = ret.Vorname;
                Lizenz.Nachname = ret.Nachname;
                Lizenz.Email = ret.Email;
                // Two types are matched by enum name rather than number, so they map even where
                // the server's numbering differs; all others are cast by value.
                if (ret.LizType.ToString().Equals(MyEnums.EnumLizenzType.eComputerbild2021.ToString()))
                {
                    Lizenz.LizType = MyEnums.EnumLizenzType.eComputerbild2021;
                }
                else if (ret.LizType.ToString().Equals(MyEnums.EnumLizenzType.ePCWelt2021.ToString()))
                {
                    Lizenz.LizType = MyEnums.EnumLizenzType.ePCWelt2021;
                }
                else
                {
                    Lizenz.LizType = (MyEnums.EnumLizenzType)ret.LizType;
                }
                Lizenz.LizKey = lizKey;
                Lizenz.DateRegistered = ret.DateRegistered;
                Lizenz.HashValue = ret.HashValue;
                Lizenz.ProgramVersion = ret.ProgramVersion;

                // Written before returning, so the database already holds the new licence when
                // eWrittenToDb is reported.
                this.writeLizenz();

                return new RegisterReturnObject() { returnType = EnumReturnType.eWrittenToDb };
            }
            else
            {
                return new RegisterReturnObject() { returnType = EnumReturnType.eWrittenToDb };
            }

        }

        public short getLizTypeFromServer(string lizKey)
        {
            Helper.WebserviceHelper helper = new Helper.WebserviceHelper();

            return helper.createService().getLizType("YOUR_PROJECT_ID", lizKey);
        }

        /// <summary>
        /// When createService returns null the hash is treated as valid, so no server answer never
        /// rejects the licence.
        /// </summary>
        public bool isValidHashCode()
        {
            Helper.WebserviceHelper webserviceHelper = new Helper.WebserviceHelper();
            LizService.VvwLiz vvwLiz = webserviceHelper.createService(true);
            if(vvwLiz != null)
            {
                return vvwLiz.isValidHashCode("YOUR_PROJECT_ID", Lizenz.HashValue);
            }

            return true;
        }

        public string composeFullName()
        {
            // Trim drops the separator when either part is empty; with both empty the result is
            // "".
            return (Lizenz.Vorname + " " + Lizenz.Nachname).Trim();
        }


        public class LizenzObject
        {
            public MyEnums.EnumLizenzType LizType { get; set; }
            public string LizKey { get; set; }
            public string Vorname { get; set; }
            public string Nachname { get; set; }
            public string Email { get; set; }
            public DateTime DateRegistered { get; set; }
            public int HashValue { get; set; }
            public string ProgramVersion { get; set; }

            /// <summary>
            /// Display label for the licence type; any value without a case yields an empty string.
            /// </summary>
            public override string ToString()
            {
                switch (this.LizType)
                {
                    case MyEnums.EnumLizenzType.eDemo:
                        return "Demoversion";
                       
                    case MyEnums.EnumLizenzType.ePrivate:
                        return "Private-Version";
                        
                    case MyEnums.EnumLizenzType.eFamily:
                        return "Family-Version";
                        
                    case MyEnums.EnumLizenzType.eMandant:
                        return "Mandant-Version";

                    case MyEnums.EnumLizenzType.eComputerbild2021:
                        return "Computerbild-Version";

                    case MyEnums.EnumLizenzType.ePCWelt2021:
                        return "PC-Welt Version";

                    default:
                        return "";
                        
                }
            }
        }

        public class RegisterReturnObject
        {
            public EnumReturnType returnType { get; set; }
            public string extraData { get; set; }
        }

        /// <summary>
        /// eWrittenToDb is also returned for server statuses other than error, not found and found.
        /// </summary>
        public enum EnumReturnType
        {
            eWrittenToDb,
            eNotFound,
            eWrongProgramVersion,
            eNotValidForUSB
        }
    }
}
