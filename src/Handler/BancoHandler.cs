using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using TelreNor.Banco;
using TelreNor.Classes;
using TelreNor.Misc.Classes4All;

namespace TelreNor.Handler
{
    /// <summary>
    /// Zugang zu einer Installation von MIBELIX-BanCo. Der Konstruktor wirft, wenn die Version nicht
    /// installiert ist. Konten und Umsätze liefert er als Knoten konto (name, kontonummer, bank,
    /// saldo) und umsatz (datum, partner, verwendungszweck, betrag, konto, kontonummer, bank) mit
    /// deutschen Zahlen und Daten.
    /// </summary>
    public class BancoHandler
    {
        // Jeder Name enthält die Ziffer seiner Version (FrmMain sucht sie mit IndexOf).
        public enum EnumModus { eBanco9, eBanco9_usb, eBanco8, eBanco8_usb, eBanco7 }

        private static readonly CultureInfo DE = CultureInfo.GetCultureInfo("de-DE");

        private BancoApi _api;

        public EnumModus Modus { get; private set; }

        public BancoHandler(EnumModus modus)
        {
            Modus = modus;
            _api = new BancoApi(Version, modus.ToString().EndsWith("_usb"));
        }

        /// <summary>
        /// 7, 8 oder 9.
        /// </summary>
        public int Version
        {
            get { return Modus.ToString().IndexOf("9") > -1 ? 9 : Modus.ToString().IndexOf("8") > -1 ? 8 : 7; }
        }

        public void setApiKey()
        {
            _api.setApiKey(Version == 9 ? MyConst.BANCO_API_KEY_VERSION_9 : Version == 8 ? MyConst.BANCO_API_KEY_VERSION_8 : MyConst.BANCO_API_KEY_VERSION_7);
        }

        public void close()
        {
            _api.close();
        }

        public List<XmlNode> getKonten(XmlDocument doc)
        {
            List<XmlNode> ret = new List<XmlNode>();
            foreach (XmlNode k in _api.getKonten())
                ret.Add(createNode(doc, k, null));
            return ret;
        }

        /// <summary>
        /// Die Umsätze aller Konten.
        /// </summary>
        public List<XmlNode> getUmsaetze(XmlDocument doc)
        {
            List<XmlNode> ret = new List<XmlNode>();
            foreach (XmlNode k in _api.getKonten())
                foreach (XmlNode u in k.SelectNodes("./umsatz"))
                    ret.Add(createNode(doc, u, k));
            return ret;
        }

        /// <summary>
        /// Knoten konto oder umsatz (nach dem Namen von banco) aus den Daten von BanCo; konto ist
        /// beim Umsatz sein Konto (oder null).
        /// </summary>
        public static XmlElement createNode(XmlDocument doc, XmlNode banco, XmlNode konto)
        {
            XmlElement e = doc.CreateElement(banco.Name);
            if (banco.Name == "konto")
            {
                e.AppendChild(doc.CreateXmlNodeEx("name", text(banco, "name")));
                e.AppendChild(doc.CreateXmlNodeEx("kontonummer", text(banco, "kontonummer")));
                e.AppendChild(doc.CreateXmlNodeEx("bank", text(banco, "bank")));
                e.AppendChild(doc.CreateXmlNodeEx("saldo", amount(text(banco, "saldo"))));
            }
            else
            {
                string datum = text(banco, "datum");
                e.AppendChild(doc.CreateXmlNodeEx("datum", datum.Length == 0 ? "" : DateTime.ParseExact(datum, "yyyy-MM-dd", CultureInfo.InvariantCulture).ToString("dd.MM.yyyy")));
                e.AppendChild(doc.CreateXmlNodeEx("partner", text(banco, "partner")));
                e.AppendChild(doc.CreateXmlNodeEx("verwendungszweck", text(banco, "verwendungszweck")));
                e.AppendChild(doc.CreateXmlNodeEx("betrag", amount(text(banco, "betrag"))));
                e.AppendChild(doc.CreateXmlNodeEx("konto", konto == null ? "" : text(konto, "name")));
                e.AppendChild(doc.CreateXmlNodeEx("kontonummer", konto == null ? "" : text(konto, "kontonummer")));
                e.AppendChild(doc.CreateXmlNodeEx("bank", konto == null ? "" : text(konto, "bank")));
            }
            return e;
        }

        private static string text(XmlNode n, string name)
        {
            return n[name] == null ? "" : n[name].InnerText.Trim();
        }

        private static string amount(string invariant)
        {
            return invariant.Length == 0 ? "" : decimal.Parse(invariant, NumberStyles.Number, CultureInfo.InvariantCulture).ToString("N2", DE);
        }
    }
}
