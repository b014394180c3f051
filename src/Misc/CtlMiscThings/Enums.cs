namespace TelreNor.Misc.CtlMiscThings
{
    /// <summary>
    /// Aufzählungen der Steuerelemente. Gleichbedeutende Namen aus verschiedenen
    /// Designer-Generationen haben denselben Wert.
    /// </summary>
    public static class Enums
    {
        public enum eXMLElementType
        {
            Default = 0, None = 0, eNone = 0,
            isAttribute = 1,
            noXml = 2
        }

        // Der Name wird als Attribut identifier am Element gespeichert (nur die Tag-Werte und eLaufend).
        public enum eXMLIdentifierAttributeType
        {
            Default = 0, none = 0, na = 0, eNone = 0,
            isUid,
            TagVertragsart,
            TagVersicherungsgesellschaft,
            TagBeginn,
            TagEnde,
            TagName,
            TagKontonummer,
            TagKundennummer,
            TagVersichertennummer,
            TagVersicherungsscheinnummer,
            TagVertragsnummer,
            TagNummer,
            eLaufend
        }

        public enum eXMLClipboardAttributeType
        {
            Default = 0, eNone = 0,
            isUid
        }

        public enum EnumCurrencyType
        {
            None = 0,
            cEUR
        }

        public enum eSortDirection
        {
            ASCENDING = 0, eAscending = 0
        }
    }
}
