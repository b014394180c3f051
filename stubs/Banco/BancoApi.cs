// STAND-IN for MIBELIX-BanCo, the maker's separate homebanking program (versions 7, 8 and 9, each
// also as a USB variant), whose local installation and database the import reads. It can't be had,
// so this plain stand-in serves the installed versions, the accounts and their turnovers from the
// file banco.xml beside the program:
//
//   <banco>
//     <installation version="9" usb="false" />     one per installed version (7, 8 or 9)
//     <konto>                                       an account
//       <name>Girokonto</name>
//       <kontonummer>DE12 3456 7890 1234 5678 90</kontonummer>     IBAN or account number
//       <bank>Sparkasse Musterstadt</bank>
//       <saldo>1250.40</saldo>                      balance, invariant number
//       <umsatz>                                    a turnover of this account
//         <datum>2024-05-02</datum>                 yyyy-MM-dd
//         <partner>Stadtwerke Musterstadt</partner>
//         <verwendungszweck>Abschlag Strom Mai</verwendungszweck>
//         <betrag>-84.00</betrag>                   invariant number, debits negative
//       </umsatz>
//     </konto>
//   </banco>
//
// Without the file (or without an installation element for a version) that BanCo version counts
// as not installed: the constructor throws. Accounts and turnovers are served only after an API key
// is set, as the homebanking interface demands.
//
// Export files that BanCo leaves for the program (banco_export*.xml in the program's data folder)
// hold konto and umsatz elements as above, without nesting, each with the chosen contract type:
//   <banco_export><konto>…<vertragsart>Girokonto</vertragsart></konto><umsatz>…</umsatz></banco_export>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace TelreNor.Banco
{
    public class BancoApi
    {
        public const string STORE_FILE = "banco.xml";

        private XmlDocument _doc;
        private string _apiKey;

        public static string StorePath
        {
            get { return Path.Combine(Path.GetDirectoryName(typeof(BancoApi).Assembly.Location), STORE_FILE); }
        }

        /// <summary>
        /// Opens the installation of the given version; throws when it is not installed.
        /// </summary>
        public BancoApi(int version, bool usb)
        {
            if (!File.Exists(StorePath))
                throw new FileNotFoundException("MIBELIX-BanCo ist nicht installiert.", StorePath);
            XmlDocument doc = new XmlDocument();
            doc.Load(StorePath);
            string path = "./installation[@version='" + version + "' and @usb='" + (usb ? "true" : "false") + "']";
            if (doc.DocumentElement.SelectSingleNode(path) == null)
                throw new InvalidOperationException("MIBELIX-BanCo " + version + (usb ? " USB" : "") + " ist nicht installiert.");
            _doc = doc;
        }

        public void setApiKey(string key)
        {
            _apiKey = key;
        }

        /// <summary>
        /// The accounts; each konto element holds its umsatz elements.
        /// </summary>
        public List<XmlNode> getKonten()
        {
            if (string.IsNullOrEmpty(_apiKey))
                throw new InvalidOperationException("Kein API-Schlüssel gesetzt.");
            if (_doc == null)
                throw new ObjectDisposedException("BancoApi");
            return _doc.DocumentElement.SelectNodes("./konto").Cast<XmlNode>().ToList();
        }

        public void close()
        {
            _doc = null;
        }
    }
}
