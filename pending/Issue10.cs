// Bare declarations owned by issue 10 (licence, update, messages, help). Not done.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Forms;

namespace TelreNor.LizService
{
    public enum LizType { eNone, eDemo }
    public enum EnumStatus_110 { eError, eNotFound, eFound }
    public class RegisterReturnObject_110
    {
        public EnumStatus_110 Status { get { throw new NotImplementedException(); } }
        public string StatusInformation { get { throw new NotImplementedException(); } }
        public string ProgramVersion { get { throw new NotImplementedException(); } }
        public string Vorname { get { throw new NotImplementedException(); } }
        public string Nachname { get { throw new NotImplementedException(); } }
        public string Email { get { throw new NotImplementedException(); } }
        public DateTime DateRegistered { get { throw new NotImplementedException(); } }
        public int HashValue { get { throw new NotImplementedException(); } }
        public LizType LizType { get { throw new NotImplementedException(); } }
    }
    public class RegisterReturnObject_110_USB : RegisterReturnObject_110
    {
        public bool isValidForUSB { get { throw new NotImplementedException(); } }
        public string RejectionReason { get { throw new NotImplementedException(); } }
    }
    public class VvwLiz
    {
        public string Url { get { throw new NotImplementedException(); } }
        public int Timeout { set { } }
        public XmlNode getUpdateInfo(string productGuid) { throw new NotImplementedException(); }
        public RegisterReturnObject_110 doRegister_110_USB(string projectId, string lizKey) { throw new NotImplementedException(); }
        public short getLizType(string projectId, string lizKey) { throw new NotImplementedException(); }
        public bool isValidHashCode(string projectId, int hashValue) { throw new NotImplementedException(); }
        public void reportUpdateInstallation(string appId, string appVersion, string appRelease, string lizKey) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Misc.Globals
{
    public enum Programme { VVW }
}

namespace TelreNor.Misc.Authentication.Classes
{
    public class Authenticate
    {
        public Authenticate(bool b) { throw new NotImplementedException(); }
        public bool doAuthenticate(TelreNor.Misc.Globals.Programme program, int hashValue, string dataPathWithSlash, object x) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Helper
{
    public class WebserviceHelper
    {
        public TelreNor.LizService.VvwLiz createService(bool b = false) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Forms
{
    public class DlgFreischaltung : Form { public DlgFreischaltung() { throw new NotImplementedException(); } }
    public class DlgDemoWantsFullVersion : Form { public DlgDemoWantsFullVersion() { throw new NotImplementedException(); } }
    public class DlgProduktInfo : Form { public DlgProduktInfo() { throw new NotImplementedException(); } }
    public class DlgInfoPortfolio : Form { public DlgInfoPortfolio() { throw new NotImplementedException(); } }
    public class DlgCheckForMissingUpdates : Form { public DlgCheckForMissingUpdates() { throw new NotImplementedException(); } }
}

namespace TelreNor.Handler
{
    public class CampaignHandler
    {
        public enum EnumHandleBack { eLizRequested, eLizEnter }
        public CampaignHandler() { throw new NotImplementedException(); }
        public bool IsCampaign { get { throw new NotImplementedException(); } }
        public EnumHandleBack handleFreischaltungCampaign() { throw new NotImplementedException(); }
        public int getRemainingDays() { throw new NotImplementedException(); }
        public void doHandleCampaignEnded() { throw new NotImplementedException(); }
        public void doDeleteCampaignFile() { throw new NotImplementedException(); }
        public void showWarningMessage(int days) { throw new NotImplementedException(); }
    }
    public class MessageHandler
    {
        public class VvwMessageOnClient { }
        public List<VvwMessageOnClient> getNewMessagesFromServer() { throw new NotImplementedException(); }
        public void showAllMessages() { throw new NotImplementedException(); }
        public void showSingleMessage(VvwMessageOnClient msg) { throw new NotImplementedException(); }
    }
}


namespace TelreNor.Misc.DlgSysInfo
{
    public class DlgSysInfo : Form
    {
        public enum EnumAppType { eClient }
        public DlgSysInfo() { throw new NotImplementedException(); }
        public string ApplicationPath { set { } }
        public string DataPath { set { } }
        public string AssemblyName { set { } }
        public Icon MyIcon { set { } }
        public EnumAppType AppType { set { } }
    }
}

namespace TelreNor.Misc.InternetConnectionsCheck
{
    public class InternetConnectionsCheckHandler
    {
        public class ConnectionToTest
        {
            public string Title { set { } }
            public string Url { set { } }
            public bool ServerAnswersWithConfirm { set { } }
            public bool InvestigateHtml { set { } }
            public string SearchTerm { set { } }
        }
        public Color BackColor { set { } }
        public TelreNor.Misc.HttpRequest.ProxyConfig PrxConf { set { } }
        public int MaxHeightInPixel { set { } }
        public int MaxWidthInPixel { set { } }
        public float Fontsize { set { } }
        public void addConnection(ConnectionToTest c) { throw new NotImplementedException(); }
        public void showDialog(FrmMain owner) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Misc.UpdateCheck
{
    public class DlgUpdateCheckConfig
    {
        public string ApplicationName { set { } }
        public string DescriptionFromServer { set { } }
        public string Release { set { } }
        public string ReleaseFromServer { set { } }
        public string Url { set { } }
        public string Version { set { } }
        public string VersionFromServer { set { } }
        public string ExeFileDate { set { } }
        public bool CameFromButton { set { } }
        public Color BackColor { set { } }
        public float FontSize { set { } }
    }
    public class DlgUpdateCheckHandler
    {
        public void doAction(DlgUpdateCheckConfig cfg) { throw new NotImplementedException(); }
        public void showNotReachable(string url, Color backColor, float fontSize) { throw new NotImplementedException(); }
        public bool ShowNeverMore { get { throw new NotImplementedException(); } }
        public bool ShowNeverMoreNotReachable { get { throw new NotImplementedException(); } }
    }
}
