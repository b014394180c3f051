/*
 * Builds the German display strings for records stored as XML: person and company names, phone and
 * mail lines, addresses, dates with times, file names, and a two-part caption for contract items.
 * Most methods read fixed child elements with relative XPath and concatenate their text, so they
 * expect those children to exist and throw a NullReferenceException when one is missing.
 * composeVertrag instead searches the whole subtree for elements tagged by an identifier
 * attribute. It returns a ComposeReturnObject whose label, padded detail text, own name and number
 * list the caller combines, for example through ToString. The label for an item type comes from
 * the MapHelper held in _mhlp.
 */
using System;
using System.Xml;
using System.IO;
using TelreNor.Misc.Classes4All;
using TelreNor.Helper;
using TelreNor.Classes;
using TelreNor.Misc.CtlMiscThings;
using TelreNor.Misc.CtlDateEntry;
using TelreNor.Misc.CtlTimeEntry;
using TelreNor.Handler;


namespace TelreNor.Composers
{
    /// <summary>
    /// Holds no state besides the helper below, so one instance can format any number of nodes in
    /// any order.
    /// </summary>
    public class TextComposer
    {
        /// <summary>
        /// Used by composePerson and composeVertrag to turn an item type into its label; each
        /// TextComposer creates its own instance.
        /// </summary>
        private MapHelper _mhlp = new MapHelper();


        /// <summary>
        /// Result of composeVertrag. BoldPart holds the item-type label and RegularPart the detail
        /// text built from padded pieces. OwnName holds a user-given name that replaces both in
        /// ToString, and NumbersPart the comma-joined reference numbers.
        /// </summary>
        public class ComposeReturnObject
        {
            /// <summary>
            /// BoldPart and RegularPart start as empty strings so composeVertrag can append with +=
            /// and ToString can concatenate; OwnName and NumbersPart stay null until set.
            /// </summary>
            public ComposeReturnObject()
            {
                BoldPart = "";
                RegularPart = "";
            }

            public string BoldPart { get; set; }
            public string RegularPart { get; set; }

            /// <summary>
            /// Collapses the padding that addWithSpace adds. Each Replace removes spaces in pairs,
            /// so a run of odd length leaves one space and an even run leaves none. For example, "A
            /// B" with five spaces becomes "A B", while a run of four spaces disappears entirely.
            /// </summary>
            public string RegularPartWithExtraTrim
            {
                get
                {
                    string sRet = RegularPart;
                    while (sRet.IndexOf("  ") > -1)
                    {
                        sRet = sRet.Replace("  ", "");
                    }
                    return sRet.Trim();
                }
            }

            public string OwnName { get; set; }
            public string NumbersPart { get; set; }

            /// <summary>
            /// With no own name the result is the label, a space, and a dash before the trimmed
            /// detail. BoldPart "Girokonto" and RegularPart "     X" give "Girokonto - X", and an
            /// empty detail leaves a trailing space after the label. A non-empty OwnName replaces
            /// the whole text.
            /// </summary>
            public override string ToString()
            {
                if (string.IsNullOrEmpty(OwnName))
                    return BoldPart + " " + (string.IsNullOrEmpty(RegularPart) ? "" : "- " + RegularPart.Trim());
                else
                    return OwnName;

            }
        }

        /// <summary>
        /// Returns the person label when no node is given. Otherwise the numeric art child of
        /// basisdaten selects the format. int.Parse throws on text that is not a number, and values
        /// other than the two handled return an empty string.
        /// </summary>
        public string composePerson(XmlNode xNodePerson)
        {
            if (xNodePerson == null)
                return _mhlp.mapItemTypeToString(Classes.MyEnums.EnumItemType.ePerson);
            string sRet = "";
            XmlNode xNode = xNodePerson.SelectSingleNode("./basisdaten");

            switch (int.Parse(xNode.SelectSingleNode("./art").InnerText))
            {
                // person
                case 0:
                    sRet = composeName(xNode);
                    break;
                // firma
                case 1:
                    sRet = xNode.SelectSingleNode("./firma").InnerText;
                    break;
            }
            return sRet;
        }

        /// <summary>
        /// Joins the anrede item attribute, the optional titel, vorname and name, each followed by
        /// a space and skipped when blank. For item "Herr", vorname "Max" and name "Muster" the
        /// result is "Herr Max Muster " with a trailing space. The anrede, vorname and name
        /// children must exist.
        /// </summary>
        public string composeName(XmlNode xNode)
        {
            string strRet = "";

            // The Trim check drops the part when the attribute is empty, because the appended
            // space alone would otherwise pass a length test.
            string strItem = xNode.SelectSingleNode("./anrede").Attributes["item"].Value + " ";
            if (strItem.Trim().Length > 0)
            {
                strRet += strItem;
            }

            // titel is the only optional child here; a missing one is skipped instead of throwing.
            if (xNode.SelectSingleNode("./titel") != null)
            {
                strItem = xNode.SelectSingleNode("./titel").InnerText + " ";
                if (strItem.Trim().Length > 0)
                {
                    strRet += strItem;
                }
            }

            strItem = xNode.SelectSingleNode("./vorname").InnerText + " ";
            if (strItem.Trim().Length > 0)
            {
                strRet += strItem;
            }
            strItem = xNode.SelectSingleNode("./name").InnerText + " ";
            if (strItem.Trim().Length > 0)
            {
                strRet += strItem;
            }
            return strRet;
        }

        /// <summary>
        /// Produces a phone line and a mail line joined by Environment.NewLine, which is added even
        /// when both are empty. The landline wins; mobil is read only when telefon is empty and the
        /// element exists. telefon and email must exist.
        /// </summary>
        public string composeFonMail(XmlNode xNode)
        {
            // Padding between "E-Mail:" and the address when the first line is a landline; it is
            // cleared when the mobile line is used.
            string strSpaceBetween = @"   ";
            string strRet = xNode.SelectSingleNode("./telefon").InnerText;
            if (!string.IsNullOrEmpty(strRet))
                strRet = "Telefon: " + strRet;
            else
            {
                if (xNode.SelectSingleNode("./mobil") != null)
                {
                    strRet = xNode.SelectSingleNode("./mobil").InnerText;
                    if (!string.IsNullOrEmpty(strRet))
                    {
                        strRet = "Mobil:  " + strRet;
                        // With a landline the mail line reads "E-Mail:    M" (the label's own
                        // space plus these three); with a mobile number it reads "E-Mail: M".
                        strSpaceBetween = "";
                    }
                }
            }
            string strMail = xNode.SelectSingleNode("./email").InnerText;
            if (!string.IsNullOrEmpty(strMail))
                strMail = "E-Mail: " + strSpaceBetween + strMail;
            return strRet + Environment.NewLine + strMail;
        }

        public string composeAbteilungPosition(XmlNode xNode)
        {
            string strAbteilung = xNode.SelectSingleNode("./abteilung").InnerText;
            string strPosition = xNode.SelectSingleNode("./position").InnerText;
            // Joins with a bare "\n" rather than Environment.NewLine, unlike composeFonMail,
            // composeKontaktdaten and composeAnschrift.
            return strAbteilung + "\n" + strPosition;
        }

        public string composeUnfallGegner(XmlNode xNode)
        {
            // Trim removes the joining space when one half is empty, so a missing first name gives
            // no leading space; an empty contact line still follows the newline.
            string strGegnerName = (xNode.SelectSingleNode("./gegner_vorname").InnerText + " " +
                         xNode.SelectSingleNode("./gegner_name").InnerText).Trim();

            string strGegnerKontakt = (xNode.SelectSingleNode("./gegner_telefon").InnerText + " " +
                         xNode.SelectSingleNode("./gegner_email").InnerText).Trim();

            return strGegnerName + "\n" + strGegnerKontakt;
        }

        /// <summary>
        /// Fills a ComposeReturnObject for a contract-like item; without a node only BoldPart is
        /// set. Otherwise named fields are found anywhere below the node by their identifier
        /// attribute, and the detail text is chosen per item type. extendedInformations appends a
        /// second value, and withNumbersInformations also builds NumbersPart.
        /// </summary>
        public ComposeReturnObject composeVertrag(System.Xml.XmlNode xNodeVertrag, Classes.MyEnums.EnumItemType itemType,
                                bool extendedInformations = false, bool withNumbersInformations = false)
        {
            ComposeReturnObject cpbr = new ComposeReturnObject();
            cpbr.BoldPart = _mhlp.mapItemTypeToString(itemType);
            if (xNodeVertrag != null)
            {
                // The identifier values are the enum member names, so renaming a member changes
                // which elements are found.
                string iTypeTag = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.TagVertragsart.ToString();
                string iPartnerTag = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.TagVersicherungsgesellschaft.ToString();
                string iStartTag = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.TagBeginn.ToString();
                string iEndTag = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.TagEnde.ToString();
                string iOwnNameTag = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.TagName.ToString();

                // A missing element yields an empty string rather than an exception; with several
                // matches SelectSingleNode takes the first in document order.
                string sType = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iTypeTag + "']") == null ? "" : xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iTypeTag + "']").InnerText;
                string sPartner = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iPartnerTag + "']") == null ? "" : xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iPartnerTag + "']").InnerText;
                string sStart = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iStartTag + "']") == null ? "" : xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iStartTag + "']").InnerText;
                string sEnd = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iEndTag + "']") == null ? "" : xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iEndTag + "']").InnerText;
                string sName = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iOwnNameTag + "']") == null ? "" : xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iOwnNameTag + "']").InnerText;

                string sKontonummer = "";
                string sKundennummer = "";
                string sVsNr = "";
                string sVsschNr = "";
                string sVertragsNr = "";
                string sNummer = "";

                // Number lookups happen only on request; otherwise these stay empty and
                // NumbersPart remains null.
                if (withNumbersInformations)
                {
                    string iKontoTag = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.TagKontonummer.ToString();
                    string iKundenTag = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.TagKundennummer.ToString();
                    string iVsNrTag = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.TagVersichertennummer.ToString();
                    string iVsNrTag2 = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.TagVersicherungsscheinnummer.ToString();
                    string iVertragsNrTag = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.TagVertragsnummer.ToString();
                    string iNummerTag = Misc.CtlMiscThings.Enums.eXMLIdentifierAttributeType.TagNummer.ToString();

                    sKontonummer = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iKontoTag + "']") == null ? "" : xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iKontoTag + "']").InnerText;
                    sKundennummer = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iKundenTag + "']") == null ? "" : xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iKundenTag + "']").InnerText;
                    sVsNr = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iVsNrTag + "']") == null ? "" : xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iVsNrTag + "']").InnerText;
                    sVsschNr = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iVsNrTag2 + "']") == null ? "" : xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iVsNrTag2 + "']").InnerText;
                    sVertragsNr = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iVertragsNrTag + "']") == null ? "" : xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iVertragsNrTag + "']").InnerText;
                    sNummer = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iNummerTag + "']") == null ? "" : xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iNummerTag + "']").InnerText;
                }

                // When the element carries an item attribute, its value replaces the element text.
                // This is done only when the text was non-empty, so an element with an attribute
                // but no text stays empty.
                if (!string.IsNullOrEmpty(sType))
                {
                    sType = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iTypeTag + "']").ContainsAttribute("item", true) ?
                        xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iTypeTag + "']").Attributes["item"].Value :
                        sType;
                }

                if (!string.IsNullOrEmpty(sPartner))
                {
                    sPartner = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iPartnerTag + "']").ContainsAttribute("item", true) ?
                        xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iPartnerTag + "']").Attributes["item"].Value :
                        sPartner;
                }

                if (!string.IsNullOrEmpty(sStart))
                {
                    sStart = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iStartTag + "']").ContainsAttribute("item", true) ?
                        xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iStartTag + "']").Attributes["item"].Value :
                        sStart;
                }

                if (!string.IsNullOrEmpty(sEnd))
                {
                    sEnd = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iEndTag + "']").ContainsAttribute("item", true) ?
                        xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iEndTag + "']").Attributes["item"].Value :
                        sEnd;
                }

                // For eImpfbuch both values are taken straight from the item attributes without
                // the checks above, so the type and partner elements and their item attributes
                // must exist.
                if (itemType == Classes.MyEnums.EnumItemType.eImpfbuch)
                {
                    sType = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iTypeTag + "']").Attributes["item"].Value;
                    sPartner = xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iPartnerTag + "']").Attributes["item"].Value;
                }

                // A non-empty own name makes ToString ignore the composed parts, although they are
                // still filled below.
                cpbr.OwnName = sName;

                switch (itemType)
                {

                    // The first non-empty value of type, partner and start becomes the detail,
                    // padded by addWithSpace.
                    case Classes.MyEnums.EnumItemType.eSparkonto:
                        if (!string.IsNullOrEmpty(sType))
                        {
                            cpbr.RegularPart += addWithSpace(sType);
                        }
                        else if (!string.IsNullOrEmpty(sPartner))
                        {
                            cpbr.RegularPart += addWithSpace(sPartner);
                        }
                        else if (!string.IsNullOrEmpty(sStart))
                        {
                            cpbr.RegularPart += addWithSpace(sStart);
                        }
                        break;

                    case Classes.MyEnums.EnumItemType.eTestament:
                        
                        // Reads the item attribute directly instead of sType, so a present type
                        // element must carry an item attribute.
                        cpbr.RegularPart = addWithSpace(xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iTypeTag + "']") == null ? 
                            "" : xNodeVertrag.SelectSingleNode(".//*[@identifier='" + iTypeTag + "']").Attributes["item"].Value);
                      
                        break;

                    default:
                        // Assigns rather than appends; a type equal to the empty-date placeholder
                        // counts as absent.
                        if (!string.IsNullOrEmpty(sType) && !sType.Equals(CtlDateEntry.EMPTY_DATE))
                        {
                            cpbr.RegularPart = addWithSpace(sType);
                        }
                        break;
                    
                }

                // Appends a second value. In the amount cases the text is checked with
                // isEmptyBetrag and gets an " EUR" suffix, so type "T" and partner "500" give "
                // T     500 EUR".
                if (extendedInformations)
                {
                    switch (itemType)
                    {

                        case Classes.MyEnums.EnumItemType.eLebensversicherung:
                        case Classes.MyEnums.EnumItemType.eBausparvertrag:
                        case Classes.MyEnums.EnumItemType.eFestgeld:
                        case Classes.MyEnums.EnumItemType.eTagesgeld:
                            if (!Classes.Sys.isEmptyBetrag(sPartner))
                            {
                                cpbr.RegularPart = cpbr.RegularPart + addWithSpace(sPartner) + " EUR" ;
                            }
                            break;

                        case Classes.MyEnums.EnumItemType.eDarlehensvertrag:
                            // The partner is appended without a check, which adds nothing when it
                            // is empty because addWithSpace returns ""; the start value is then
                            // added as an amount.
                            cpbr.RegularPart += addWithSpace(sPartner);
                            if (!Classes.Sys.isEmptyBetrag(sStart))
                            {
                                cpbr.RegularPart = cpbr.RegularPart + addWithSpace(sStart)+" EUR";
                            }
                            break;

                        case Classes.MyEnums.EnumItemType.eSparkonto:
                            // For eSparkonto the amount comes from the end field, and it may
                            // follow a type, partner or start value already chosen above.
                            if (!Classes.Sys.isEmptyBetrag(sEnd))
                            {
                                cpbr.RegularPart = cpbr.RegularPart + addWithSpace(sEnd)+" EUR";
                            }
                            break;
                        case Classes.MyEnums.EnumItemType.eFuehrerschein:
                        case Classes.MyEnums.EnumItemType.eTestament:
                            // These two treat the partner value as a date and skip it when
                            // isEmptyDate reports it empty.
                            if (!Classes.Sys.isEmptyDate(sPartner))
                            {
                                cpbr.RegularPart += addWithSpace(sPartner);
                            }
                            break;

                            default:
                            cpbr.RegularPart += addWithSpace(sPartner);
                            break;
                    }
                }
               
                // Each present number becomes "Label: value, ", and the trailing separator is then
                // cut at the last comma. Kontonummer "12" and Nummer "7" give "Kontonummer: 12,
                // Nummer: 7"; no numbers give an empty string.
                if (withNumbersInformations)
                {
                    string sRet = "";

                    if (!string.IsNullOrEmpty(sKontonummer))
                        sRet = sRet + "Kontonummer: " + sKontonummer + ", ";

                    if (!string.IsNullOrEmpty(sKundennummer))
                        sRet = sRet + "Kundennummer: " + sKundennummer + ", ";

                    if (!string.IsNullOrEmpty(sVsNr))
                        sRet = sRet + "Versichertennummer: " + sVsNr + ", ";

                    if (!string.IsNullOrEmpty(sVsschNr))
                        sRet = sRet + "Versicherungsscheinnummer: " + sVsschNr + ", ";

                    if (!string.IsNullOrEmpty(sVertragsNr))
                        sRet = sRet + "Vertragsnummer: " + sVertragsNr + ", ";

                    if (!string.IsNullOrEmpty(sNummer))
                        sRet = sRet + "Nummer: " + sNummer + ", ";

                    if (sRet.EndsWith(", "))
                    {
                        sRet = sRet.Substring(0, sRet.LastIndexOf(",")).Trim();
                    }
                    cpbr.NumbersPart = sRet;
                }
            }
            return cpbr;
        }

        /// <summary>
        /// Prefixes five spaces to separate pieces of RegularPart. Null or empty input returns an
        /// empty string, so absent values add nothing.
        /// </summary>
        private string addWithSpace(string item)
        {
            string spWdh = "     ";
            string strRet = "";
            if (!string.IsNullOrEmpty(item))
            {
                strRet = spWdh + item;
            }
            return strRet;
        }

        /// <summary>
        /// Each present value gets its own line ending in Environment.NewLine, the last one
        /// included. The email, telefon and mobil children must all exist.
        /// </summary>
        public string composeKontaktdaten(XmlNode xNodeStammdaten)
        {
            string strRet = "";
            if (!string.IsNullOrEmpty(xNodeStammdaten.SelectSingleNode("./email").InnerText))
                strRet = strRet + "E-Mail: " + xNodeStammdaten.SelectSingleNode("./email").InnerText + Environment.NewLine;

            if (!string.IsNullOrEmpty(xNodeStammdaten.SelectSingleNode("./telefon").InnerText))
                strRet = strRet + "Fon: " + xNodeStammdaten.SelectSingleNode("./telefon").InnerText + Environment.NewLine;

            if (!string.IsNullOrEmpty(xNodeStammdaten.SelectSingleNode("./mobil").InnerText))
                strRet = strRet + "Mobil: " + xNodeStammdaten.SelectSingleNode("./mobil").InnerText + Environment.NewLine;

            return strRet;
        }

        /// <summary>
        /// A street address wins over a post-office box, and each brings its own postcode; ort is
        /// always appended. For strasse "S", postleitzahl "P" and ort "O" the result is "S", a
        /// newline, then "P O". With neither a street nor a box only the town remains, and the
        /// final Trim removes leftover spaces.
        /// </summary>
        public string composeAnschrift(XmlNode xNodeStammdaten)
        {
            string strRet = "";

            if (!string.IsNullOrEmpty(xNodeStammdaten.SelectSingleNode("./strasse").InnerText))
            {
                strRet = strRet + xNodeStammdaten.SelectSingleNode("./strasse").InnerText + Environment.NewLine;
                strRet = strRet + xNodeStammdaten.SelectSingleNode("./postleitzahl").InnerText + " ";
            }
            else if (!string.IsNullOrEmpty(xNodeStammdaten.SelectSingleNode("./postfach").InnerText))
            {
                strRet = strRet + "Postfach: " + xNodeStammdaten.SelectSingleNode("./postfach").InnerText + Environment.NewLine;
                strRet = strRet + xNodeStammdaten.SelectSingleNode("./postleitzahl_postfach").InnerText + " ";
            }

            strRet += xNodeStammdaten.SelectSingleNode("./ort").InnerText;

            return strRet.Trim();
        }

        public string composeDatumUhrzeit(XmlNode xNodeTermin)
        {
            // Reads datum as plain text and uhrzeit through the InnerTextEx extension, then
            // formats through the string overload.
            return composeDatumUhrzeit(xNodeTermin.SelectSingleNode("./datum").InnerText, xNodeTermin.SelectSingleNode("./uhrzeit").InnerTextEx());
        }

        public string composeDatumUhrzeit(DbHandler.TerminObject obj)
        {
            // Converts the appointment's integer date and time with Sys.Int2Date and Sys.Int2Time
            // before formatting.
            return composeDatumUhrzeit(Classes.Sys.Int2Date(obj.Datum), Classes.Sys.Int2Time(obj.Uhrzeit));
        }

        /// <summary>
        /// Skips empty values and the date and time placeholders. Date and time end up three spaces
        /// apart, one after the date plus two before the time, as in "D   T Uhr". A time alone
        /// gives "T Uhr" after the Trim, and a date alone gives "D".
        /// </summary>
        public string composeDatumUhrzeit(string date, string time)
        {
            string strRet = "";
            if (!string.IsNullOrEmpty(date) && !date.Equals(CtlDateEntry.EMPTY_DATE))
                strRet = strRet + date + " ";

            if (!string.IsNullOrEmpty(time) && !time.Equals(CtlTimeEntry.TIME_EMPTY))
                strRet = strRet + "  " + time + " Uhr";

            return strRet.Trim();
        }

        /// <summary>
        /// Reduces a path to its last segment through FileInfo.Name. Any exception from FileInfo,
        /// such as for an invalid path, yields an empty string, and null or empty input is returned
        /// unchanged.
        /// </summary>
        public string composeFilename(string filename)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                try
                {
                    FileInfo fi = new FileInfo(filename);
                    filename = fi.Name;
                }
                catch (Exception)
                {
                    filename = "";
                }
            }
            return filename;
        }

        public string composeFilename(XmlNode xNode)
        {
            // Takes the stored path from the file_original child, which must exist.
            return composeFilename(xNode.SelectSingleNode("./file_original").InnerText);
        }
    }
}
