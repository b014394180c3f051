/*
 * Declares small contracts between forms, panels and helpers: adjusting for large fonts, a
 * key-press server with registered clients, filling panels from quick-entry or imported XML, a
 * hook after XML data is read, and a custom resize call.
 */
using System.Windows.Forms;
using System.Xml;
using TelreNor.Helper;
using TelreNor.Misc.CtlMiscThings;

namespace TelreNor.Classes.Interfaces
{
    public interface ILargeFontsAdjust
    {
        void doLargeFontsAdjustments(LargeFontsChecker.LargeFontsObject obj, LargeFontsAdaptHelper hlp);
    }

    public interface IReportKeyPressEventServer
    {
        /// <summary>
        /// Pairs with IReportKeyPressEventClient: a server adds and removes clients through these
        /// two calls.
        /// </summary>
        void registerListener(IReportKeyPressEventClient client);
        void deRegisterListener(IReportKeyPressEventClient client);
    }

    public interface IReportKeyPressEventClient
    {
        void reportKeyPressEvent(KeyPressEventArgs e);
    }

    // Panels, die aus der Schnellerfassung gefüllt werden können
    public interface IQuickVertrag
    {
        void fillWithQuickVertragData(XmlNode node);
    }

    // Panels, die aus MIBELIX-BanCo (Konto oder Umsatz) gefüllt werden können
    public interface IBancoImport
    {
        void fillWithBancoData(XmlNode node);
    }

    public interface IXmlNotifyReadDataFromXml
    {
        void afterReadDataFromXml();
    }

    public interface ICustomResize
    {
        void CustomResize();
    }
}
