/*
 * Reads contract and person data from an XML document tree and makes yes/no decisions from it.
 * isFirma checks whether a person is a company, getVertragWithId picks one contract of a person by
 * its id attribute, and isLaufenderVertrag decides whether a contract still counts as running.
 * None of these methods keeps state; each works only on the node it is given. The date helpers
 * from Sys turn dates into integers, and these integers are compared with the current date.
 */
using System.Xml;
using TelreNor.Misc.Classes4All;
using static TelreNor.Classes.Sys;
using static TelreNor.Classes.MyEnums;


namespace TelreNor.Helper {

    public class DocumentHelper {

        /// <summary>
        /// The document path is root, then "person", then "basisdaten", and the result goes to the
        /// node overload; a missing person node gives false.
        /// </summary>
        public bool isFirma(XmlDocument doc) {
            bool uret = false;
            if(doc != null) {
                XmlNode xPerson = doc.DocumentElement.SelectSingleNode("./person");
                if(xPerson != null) {
                    uret = isFirma(xPerson.SelectSingleNode("./basisdaten"));
                }
            }
            return uret;
        }
        public bool isFirma(XmlNode xNodeStammdaten) {
            if(xNodeStammdaten == null) {
                return false;
            }
            // Only an "art" value of exactly 1 counts as a company; a missing "art" node or text
            // that is not an integer throws instead of returning false.
            return int.Parse(xNodeStammdaten.SelectSingleNode("./art").InnerText) == 1;
        }
        /// <summary>
        /// Returns the first "vertrag" child whose id attribute matches, or null when none matches;
        /// children without an id attribute are skipped.
        /// </summary>
        public XmlNode getVertragWithId(XmlNode xNodePerson, string vertragsId) {
            // A null id is compared as the empty string, so it matches a contract whose id
            // attribute is present but empty.
            string strId = vertragsId ?? "";
            foreach(XmlNode xVertrag in xNodePerson.SelectNodes("./vertrag")) {
                XmlAttribute xId = xVertrag.Attributes?["id"];
                if(xId != null && xId.Value == strId) {
                    return xVertrag;
                }
            }
            return null;
        }
        /// <summary>
        /// gibt an, ob ein vertrag als laufend anzusehen ist, es geht nicht
        /// um die beendigung sondern um den zeitpunkt in der zukunft an dem
        /// ein vertrag aus welchen gründen immer noch laufen sollte
        /// </summary>
        /// <param name="xNodeVertrag"></param>
        /// <returns></returns>
        public bool isLaufenderVertrag(XmlNode xNodeVertrag) {
            bool uret = false;
            // Any grandchild tagged identifier='eLaufend' overrides the date rules below; only the
            // first such node is read.
            XmlNodeList lsx = xNodeVertrag.SelectNodes("./*/*[@identifier='eLaufend']");
            if(lsx.Count == 0) {
                string strDate = null;
                int jahre = 0;
                int monate = 0;
                // The itemtype attribute chooses the rule; every type not listed falls to the
                // default and counts as running.
                switch((EnumItemType)int.Parse(xNodeVertrag.Attributes["itemtype"].Value)) {
                    case EnumItemType.eFestgeld:        //festgeld
                        strDate = xNodeVertrag.SelectSingleNode("./basisdaten/beginn").InnerTextAsDateOrEmpty();
                        jahre = xNodeVertrag.SelectSingleNode("./basisdaten/laufzeit_jahre").InnerTextAsInt();
                        monate = xNodeVertrag.SelectSingleNode("./basisdaten/laufzeit_monate").InnerTextAsInt();
                        //wenn lz = 0, lÃ¤uft der Vertrag, wenn kein Datum gesetzt ist...dito
                        if(string.IsNullOrEmpty(strDate) || (jahre + monate) <= 0) {
                            uret = true; //dann lÃ¤uft er
                        } else {
                            // The term becomes months, e.g. 2 years and 3 months gives 27, and
                            // that is added to the begin date.
                            int iXEnde = (jahre * 12) + monate;
                            // A contract ends only when the computed end is strictly before today,
                            // so an end that falls on today still counts as running.
                            if(MonthPlusAsInt(strDate, iXEnde) < getActualDateAsInt()) {
                                uret = false;       //vertrag lÃ¤uft nicht mehr
                            } else {
                                uret = true;        //vertrag lÃ¤uft noch
                            }
                        }
                        break;
                    case EnumItemType.eSparkonto:       //sparkonto unbegrenzt, bis datum, mit beginndatum
                        // laufzeit 1 means a fixed end date, 2 means a term from the begin date as
                        // with Festgeld, and any other value means unlimited.
                        int typ = xNodeVertrag.SelectSingleNode("./basisdaten/laufzeit").InnerTextAsInt();
                        if(typ == 1) {       //enddatum
                            if(!string.IsNullOrEmpty(xNodeVertrag.SelectSingleNode("./basisdaten/laufzeit_datum").InnerTextAsDateOrEmpty())) {
                                // Here too, an end date equal to today still counts as running.
                                uret = Date2Int(xNodeVertrag.SelectSingleNode("./basisdaten/laufzeit_datum").InnerTextAsDateOrEmpty()) >= getActualDateAsInt();
                            } else {
                                uret = true;
                            }
                        } else if(typ == 2) {         //laufzeit
                            strDate = xNodeVertrag.SelectSingleNode("./basisdaten/beginn").InnerTextAsDateOrEmpty();
                            jahre = xNodeVertrag.SelectSingleNode("./basisdaten/laufzeit_jahre").InnerTextAsInt();
                            monate = xNodeVertrag.SelectSingleNode("./basisdaten/laufzeit_monate").InnerTextAsInt();
                            //wenn lz = 0, lÃ¤uft der Vertrag, wenn kein Datum gesetzt ist...dito
                            if(string.IsNullOrEmpty(strDate) || (jahre + monate) <= 0) {
                                uret = true; //dann lÃ¤uft er
                            } else {
                                int iXEnde = (jahre * 12) + monate;
                                if(MonthPlusAsInt(strDate, iXEnde) < getActualDateAsInt()) {
                                    uret = false;       //vertrag lÃ¤uft nicht mehr
                                } else {
                                    uret = true;        //vertrag lÃ¤uft noch
                                }
                            }
                        } else {        //unbegrenzt
                            uret = true;
                        }
                        break;
                    case EnumItemType.eHausratversicherung:       //bis
                    case EnumItemType.eUnfallversicherungPrivat:
                    case EnumItemType.eKfzVersicherung:
                    case EnumItemType.eHaftpflichtversicherungPrivat:
                        // For these insurances only gueltig_bis matters; when it is empty the
                        // contract is treated as open-ended.
                        string strGueltigBis = xNodeVertrag.SelectSingleNode("./basisdaten/gueltig_bis").InnerTextAsDateOrEmpty();
                        if(string.IsNullOrEmpty(strGueltigBis) || Date2Int(strGueltigBis) >= getActualDateAsInt()) {
                            uret = true;
                        } else {
                            uret = false;
                        }
                        break;
                    default:    //alle andere Vertragsarten haben kein besonderes Enddatum, immer laufend
                        uret = true;
                        break;
                }
            } else {
                // An override value of 0 means running; any other value leaves the result false.
                if(lsx[0].InnerTextAsInt() == 0) {
                    uret = true;
                }
            }
            return uret;
        }
    }
}
