// STAND-IN for the maker's licence, update and message web service (a SOAP server that can't be
// had). Only the members the program calls. It is a licence server that always refuses:
// registration not found, hash not valid, licence type eNone. Update information and messages
// come from the stand-in's own store, the file lizservice.xml beside the program:
//
//   <lizservice>
//     <update>                                   latest version offered by getUpdateInfo
//       <version_number>1.41</version_number>
//       <version_release>1</version_release>
//       <description>Was ist neu ...</description>
//     </update>
//     <messages>                                 messages of the maker (checkForNewMessages)
//       <message id="1" date="2024-05-01">       id: unique number, date: yyyy-MM-dd
//         <title>Betreff</title>
//         <text>Nachricht</text>
//       </message>
//     </messages>
//     <installations>                            written by reportUpdateInstallation
//       <installation app_id="..." version="1.40" release="1" liz_key="..." date="2024-05-01 12:00:00" />
//     </installations>
//   </lizservice>
//
// Without the file the server is unreachable: every call throws a WebException, as a SOAP
// client does on an offline machine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Xml;

namespace TelreNor.LizService
{
    public enum LizType { eNone = 0, eDemo = 1 }

    public enum EnumStatus_110 { eError, eNotFound, eFound }

    public class RegisterReturnObject_110
    {
        public EnumStatus_110 Status { get; set; }
        public string StatusInformation { get; set; }
        public string ProgramVersion { get; set; }
        public string Vorname { get; set; }
        public string Nachname { get; set; }
        public string Email { get; set; }
        public DateTime DateRegistered { get; set; }
        public int HashValue { get; set; }
        public LizType LizType { get; set; }
    }

    public class RegisterReturnObject_110_USB : RegisterReturnObject_110
    {
        public bool isValidForUSB { get; set; }
        public string RejectionReason { get; set; }
    }

    public class VvwMessage
    {
        public int Id { get; set; }
        public DateTime Date { get; set; }
        public string Title { get; set; }
        public string Text { get; set; }
    }

    public class VvwLiz
    {
        public const string STORE_FILE = "lizservice.xml";

        public string Url { get; set; } = "https://cloud.vendor.example/vvwliz/services/vvwliz.asmx";
        public int Timeout { get; set; } = 100000;
        public IWebProxy Proxy { get; set; }

        public static string StorePath
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(VvwLiz).Assembly.Location), STORE_FILE); }
        }

        public bool isAlive()
        {
            loadStore();
            return true;
        }

        public XmlNode getUpdateInfo(string productGuid)
        {
            return loadStore().DocumentElement.SelectSingleNode("./update");
        }

        public RegisterReturnObject_110 doRegister_110_USB(string projectId, string lizKey)
        {
            loadStore();
            return new RegisterReturnObject_110_USB() { Status = EnumStatus_110.eNotFound, StatusInformation = "Registrierung nicht gefunden", LizType = LizType.eNone, isValidForUSB = true, RejectionReason = "" };
        }

        public short getLizType(string projectId, string lizKey)
        {
            loadStore();
            return (short)LizType.eNone;
        }

        public bool isValidHashCode(string projectId, int hashValue)
        {
            loadStore();
            return false;
        }

        public VvwMessage[] checkForNewMessages(string appId)
        {
            List<VvwMessage> ret = new List<VvwMessage>();
            foreach (XmlNode n in loadStore().DocumentElement.SelectNodes("./messages/message"))
            {
                ret.Add(new VvwMessage()
                {
                    Id = int.Parse(n.Attributes["id"].Value),
                    Date = DateTime.ParseExact(n.Attributes["date"].Value, "yyyy-MM-dd", CultureInfo.InvariantCulture),
                    Title = n.SelectSingleNode("./title")?.InnerText ?? "",
                    Text = n.SelectSingleNode("./text")?.InnerText ?? ""
                });
            }
            return ret.ToArray();
        }

        public void reportUpdateInstallation(string appId, string appVersion, string appRelease, string lizKey)
        {
            XmlDocument doc = loadStore();
            XmlNode list = doc.DocumentElement.SelectSingleNode("./installations") ?? doc.DocumentElement.AppendChild(doc.CreateElement("installations"));
            XmlElement inst = doc.CreateElement("installation");
            inst.SetAttribute("app_id", appId);
            inst.SetAttribute("version", appVersion);
            inst.SetAttribute("release", appRelease);
            inst.SetAttribute("liz_key", lizKey);
            inst.SetAttribute("date", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            list.AppendChild(inst);
            doc.Save(StorePath);
        }

        private XmlDocument loadStore()
        {
            if (!File.Exists(StorePath))
                throw new WebException("Die Verbindung mit dem Remoteserver kann nicht hergestellt werden. (" + this.Url + ")", WebExceptionStatus.ConnectFailure);
            XmlDocument doc = new XmlDocument();
            doc.Load(StorePath);
            return doc;
        }
    }
}
