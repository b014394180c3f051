/*
 * XmlHandler names each control's element by XmlTag, writes getXmlValue, reads back through
 * setXmlValue; IXmlIdentifierAttribute supplies the identifier.
 */
namespace TelreNor.Misc.CtlMiscThings
{

    public interface IXmlTag
    {
        Enums.eXMLElementType XmlElementType { get; set; }
        string XmlTag { get; set; }
        string getXmlValue();
        void setXmlValue(string s);
    }
    public interface IXmlIdentifierAttribute
    {
        Enums.eXMLIdentifierAttributeType XmlIdentifierAttributeType { get; set; }
    }
}
