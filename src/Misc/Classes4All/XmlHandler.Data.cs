using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Controls;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Misc.Classes4All
{
    /// <summary>
    /// Überträgt die Werte der Steuerelemente unterhalb eines Containers in XML und zurück.
    /// <list type="bullet">
    /// <item>Der Container selbst wird nicht geschrieben, nur seine Nachfahren, in der Reihenfolge
    /// von TabIndex (bei Gleichstand die Reihenfolge in Controls).</item>
    /// <item>Ein Wert-Steuerelement (IXmlTag mit XmlTag, nicht noXml) ergibt ein Element &lt;XmlTag&gt;
    /// mit getXmlValue() als Text; bei CtlSpecialList ist der Wert selbst XML. Seine Kinder werden
    /// nicht durchlaufen.</item>
    /// <item>Attribute am Element: identifier (nur Tag*-Werte und eLaufend), dann item (angezeigter
    /// Text einer CtlComboBox).</item>
    /// <item>CtlPanel/CtlTitledPanel mit XmlTag (nicht noXml) ergeben ein Element für ihre Kinder;
    /// alle anderen Container sind durchlässig.</item>
    /// <item>Gelesen wird nach Elementnamen; fehlt ein Element, bleibt das Steuerelement unverändert.</item>
    /// </list>
    /// </summary>
    public partial class XmlHandler
    {
        private const string ATTR_IDENTIFIER = "identifier";
        private const string ATTR_ITEM = "item";

        public void writeDataToXml(XmlDocument doc, XmlNode target, Control container)
        {
            XmlDocument owner = target.OwnerDocument ?? doc;
            foreach (Control ctl in ordered(container))
            {
                IXmlTag val = ctl as IXmlTag;
                string tag = val != null ? val.XmlTag : containerTag(ctl);
                bool noXml = (val != null ? val.XmlElementType : containerType(ctl)) == Enums.eXMLElementType.noXml;

                if (val == null && (string.IsNullOrEmpty(tag) || noXml))
                {
                    writeDataToXml(owner, target, ctl);
                }
                else if (!string.IsNullOrEmpty(tag) && !noXml)
                {
                    XmlElement el = owner.CreateElement(tag);
                    if (val == null)
                    {
                        writeDataToXml(owner, el, ctl);
                    }
                    else
                    {
                        string identifier = identifierName(ctl as IXmlIdentifierAttribute);
                        if (identifier != null)
                            el.SetAttribute(ATTR_IDENTIFIER, identifier);
                        if (ctl is ComboBox)
                            el.SetAttribute(ATTR_ITEM, ctl.Text);
                        if (ctl is CtlSpecialList)
                            el.InnerXml = val.getXmlValue();
                        else
                            el.InnerText = val.getXmlValue();
                    }
                    target.AppendChild(el);
                }
            }
        }

        public void readDataFromXml(XmlDocument doc, XmlNode source, Control container)
        {
            foreach (Control ctl in ordered(container))
            {
                IXmlTag val = ctl as IXmlTag;
                string tag = val != null ? val.XmlTag : containerTag(ctl);
                bool noXml = (val != null ? val.XmlElementType : containerType(ctl)) == Enums.eXMLElementType.noXml;

                if (val == null && (string.IsNullOrEmpty(tag) || noXml))
                {
                    readDataFromXml(doc, source, ctl);
                    continue;
                }
                XmlElement el = string.IsNullOrEmpty(tag) || noXml ? null : source[tag];
                if (el == null)
                    continue;
                if (val == null)
                {
                    readDataFromXml(doc, el, ctl);
                }
                else if (ctl is CtlSpecialList)
                {
                    val.setXmlValue(el.InnerXml);
                }
                else
                {
                    val.setXmlValue(el.InnerText);
                    // Ein frei eingegebener Text steht nur im Attribut item.
                    ComboBox cmb = ctl as ComboBox;
                    if (cmb != null && cmb.SelectedIndex < 0 && cmb.DropDownStyle != ComboBoxStyle.DropDownList)
                        cmb.Text = el.GetAttribute(ATTR_ITEM);
                }
            }
        }

        private static IEnumerable<Control> ordered(Control container)
        {
            return container.Controls.Cast<Control>().OrderBy(c => c.TabIndex).ToList();
        }

        private static string containerTag(Control ctl)
        {
            if (ctl is CtlPanel.CtlPanel)
                return ((CtlPanel.CtlPanel)ctl).XmlTag;
            if (ctl is CtlTitledPanel.CtlTitledPanel)
                return ((CtlTitledPanel.CtlTitledPanel)ctl).XmlTag;
            return null;
        }

        private static Enums.eXMLElementType containerType(Control ctl)
        {
            if (ctl is CtlPanel.CtlPanel)
                return ((CtlPanel.CtlPanel)ctl).XmlElementType;
            if (ctl is CtlTitledPanel.CtlTitledPanel)
                return ((CtlTitledPanel.CtlTitledPanel)ctl).XmlElementType;
            return Enums.eXMLElementType.Default;
        }

        /// <summary>
        /// Name des Identifiers für das Attribut identifier, oder null, wenn keiner geschrieben wird.
        /// </summary>
        private static string identifierName(IXmlIdentifierAttribute ctl)
        {
            if (ctl == null)
                return null;
            Enums.eXMLIdentifierAttributeType t = ctl.XmlIdentifierAttributeType;
            string name = t.ToString();
            return name.StartsWith("Tag", StringComparison.Ordinal) || t == Enums.eXMLIdentifierAttributeType.eLaufend ? name : null;
        }
    }
}
