/*
 * Extension helpers that build XML nodes and read element text leniently. Readers trim the text,
 * accept a null node and return "", 0 or false for unusable text instead of throwing. Sort helpers
 * turn an XmlNodeList into a List ordered by a numeric attribute or by date and time child
 * elements. FindItem looks up a ComboBox entry by its shown text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using Enums = TelreNor.Misc.CtlMiscThings.Enums;

namespace TelreNor.Misc.Classes4All
{
    /// <summary>
    /// Erweiterungen für XML und Steuerelemente. Die Lesefunktionen liefern für einen fehlenden
    /// Knoten den leeren Wert (leerer Text, 0, false).
    /// </summary>
    public static class XmlExtensions
    {
        private static readonly CultureInfo DE = CultureInfo.GetCultureInfo("de-DE");

        /// <summary>
        /// With valueIsInnerXml the value is parsed as markup, so "&lt;b&gt;x&lt;/b&gt;" becomes a
        /// child element; otherwise it is stored as text and escaped on output.
        /// </summary>
        public static XmlNode CreateXmlNodeEx(this XmlDocument doc, string name, string value, bool valueIsInnerXml = false)
        {
            XmlNode node = doc.CreateElement(name);
            // Leer wie InnerText (<a></a>), damit ein Element ohne Inhalt so bleibt, wie die Panels es schreiben.
            if (valueIsInnerXml && !string.IsNullOrEmpty(value))
                node.InnerXml = value;
            else
                node.InnerText = value ?? "";
            return node;
        }

        public static XmlAttribute CreateAttributeEx(this XmlDocument doc, string name, string value)
        {
            XmlAttribute attr = doc.CreateAttribute(name);
            attr.Value = value ?? "";
            return attr;
        }

        public static string InnerTextEx(this XmlNode node)
        {
            // A null node reads as "", so callers can chain SelectSingleNode without a null check;
            // "  12 " reads as "12".
            return node == null ? "" : node.InnerText.Trim();
        }

        public static int InnerTextAsInt(this XmlNode node)
        {
            int i;
            // Parsed with the invariant culture: "-7" gives -7, while "1.000", "12a" or empty text
            // give 0.
            return int.TryParse(node.InnerTextEx(), NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : 0;
        }

        public static bool InnerTextAsBool(this XmlNode node)
        {
            // Only "true" in any letter case yields true; "1", "yes" or empty text give false.
            return node.InnerTextEx().Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }

        // Beträge mit dem Wert 0 gelten als leer.
        public static string InnerTextExNotZero(this XmlNode node)
        {
            string s = node.InnerTextEx();
            return Sys.isEmptyBetrag(s) ? "" : s;
        }

        public static string InnerTextAsDateOrEmpty(this XmlNode node)
        {
            string s = node.InnerTextEx();
            return Sys.isEmptyDate(s) ? "" : s;
        }

        public static string InnerTextAsDoubleOrEmpty(this XmlNode node)
        {
            string s = node.InnerTextEx();
            double d;
            // Checked in German number format but returned unchanged, so "1.234,5" stays
            // "1.234,5"; "abc" gives "".
            return double.TryParse(s, NumberStyles.Number, DE, out d) ? s : "";
        }

        /// <summary>
        /// Prüft, ob das Attribut vorhanden ist; mit notEmpty muss es zudem einen Wert haben.
        /// </summary>
        public static bool ContainsAttribute(this XmlNode node, string name, bool notEmpty)
        {
            XmlAttribute attr = node?.Attributes?[name];
            return attr != null && (!notEmpty || attr.Value.Length > 0);
        }

        public static string GetAttributeValueAsString(this XmlNode node, string name)
        {
            XmlAttribute attr = node?.Attributes?[name];
            return attr == null ? "" : attr.Value;
        }

        public static List<XmlNode> SortByAttribute(this XmlNodeList list, string attr, Enums.eSortDirection dir = Enums.eSortDirection.ASCENDING)
        {
            // A missing or empty attribute sorts as 0, ahead of positive numbers, and OrderBy
            // keeps list order for equal keys. Example: "3", "", "1" gives "", "1", "3".
            return list.Cast<XmlNode>().OrderBy(n => n.GetAttributeValueAsString(attr).Length == 0 ? 0 : int.Parse(n.GetAttributeValueAsString(attr))).ToList();
        }

        public static List<XmlNode> SortByDate(this XmlNodeList list, string element, Enums.eSortDirection dir)
        {
            // A node without the child element passes "" to Sys.Date2Int, because InnerTextEx
            // accepts the null from SelectSingleNode.
            return list.Cast<XmlNode>().OrderBy(n => Sys.Date2Int(n.SelectSingleNode(element).InnerTextEx())).ToList();
        }

        public static List<XmlNode> SortByDateAndTime(this XmlNodeList list, string dateElement, string timeElement)
        {
            return list.Cast<XmlNode>().OrderBy(n => Sys.Date2Int(n.SelectSingleNode(dateElement).InnerTextEx()))
                .ThenBy(n => Sys.Time2Int(n.SelectSingleNode(timeElement).InnerTextEx())).ToList();
        }

        // Sucht den Eintrag mit dem angezeigten Text; null, wenn keiner passt.
        public static object FindItem(this ComboBox cmb, string text)
        {
            foreach (object item in cmb.Items)
            {
                // Exact, case-sensitive comparison of shown text; with duplicate texts the first
                // entry in Items wins.
                if (item != null && item.ToString() == text)
                    return item;
            }
            return null;
        }
    }
}
