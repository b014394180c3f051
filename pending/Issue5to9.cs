// Bare declarations owned by issues 5 (extras, documents), 6 (appointments), 7 (wizards, backup),
// 8 (settings, users) and 9 (reports). Not done.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Panels;

namespace TelreNor.Misc.DlgProgress
{
    public class DlgProgress : Form
    {
        public string DialogTitle { set { } }
        public string Caption { set { } }
    }
}

namespace TelreNor.Forms
{
    public class DlgTerminReminder : Form
    {
        public DlgTerminReminder() { throw new NotImplementedException(); }
        public DlgTerminReminder(bool b) { throw new NotImplementedException(); }
        public bool CameFromProgramStart { set { } }
        public int getCountForReminder() { throw new NotImplementedException(); }
        public void fillList(string s) { throw new NotImplementedException(); }
        public int getCount() { throw new NotImplementedException(); }
    }
    public class DlgTerminUebersicht : Form
    {
        public DlgTerminUebersicht() { throw new NotImplementedException(); }
    }
    public class DlgUser : Form
    {
        public List<Handler.DbHandler.DbResultObject> Users { set { } }
        public Handler.DbHandler.DbResultObject User { set { } }
        public string Username { get { throw new NotImplementedException(); } }
        public string Password { get { throw new NotImplementedException(); } }
        public bool RightBackup { get { throw new NotImplementedException(); } }
        public bool RightRestore { get { throw new NotImplementedException(); } }
        public bool RightSeeAll { get { throw new NotImplementedException(); } }
    }
}

namespace TelreNor.Handler
{
    public class WizzardHandler
    {
        public enum EnumWizzardType { eBackup, eRestore, eChageDatapath, eBancoImport, eAssign, eAssignUser, eCopy, eLizUpgrade }
        public enum EnumWizzardSubType { eNone, eBanco7, eBanco8, eBanco9 }
        public Dictionary<string, object> DicExtraData { get; } = new Dictionary<string, object>();
        public XmlDocument createAndShowWizzard(EnumWizzardType type, EnumWizzardSubType subType) { throw new NotImplementedException(); }
    }
    public class BackupHandler { }
    public class AssignHandler
    {
        public void doChangeAssign(string idSource, string idTarget, string idVertrag) { throw new NotImplementedException(); }
        public void doActualTreeView(TreeViewHandler tvh, DbHandler dbh, string idSource, string idTarget) { throw new NotImplementedException(); }
        public void doActualGesamtliste(PanelBase pnl, string idSource, string idTarget) { throw new NotImplementedException(); }
    }
    public class AutobackupHandler
    {
        public AutobackupHandler(string targetPath) { throw new NotImplementedException(); }
        public void doAutobackup() { throw new NotImplementedException(); }
    }
    public partial class RestoreFromExternHandler
    {
        public bool doRestoreFromStartup() { throw new NotImplementedException(); }
    }
    public class ReportingHandler
    {
        public void doBuild(MyEnums.EnumAuswertungsart art, List<XmlDocument> persons, string vertragIds, bool onlyLaufende, string prioritaet) { throw new NotImplementedException(); }
    }
    public partial class ConfigHandler
    {
        public TelreNor.Misc.HttpRequest.ProxyConfig createProxyConfig() { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Misc.HttpRequest
{
    public class ProxyConfig { }
}

namespace TelreNor.Helper
{
    public class TextHelper
    {
        public string getInfoStartAppAsAdmin() { throw new NotImplementedException(); }
    }
}

namespace TelreNor.PanelsWizzards
{
    public class PanelWizBase : UserControl
    {
        public bool plausi() { throw new NotImplementedException(); }
        public void ready(XmlDocument visitedPagesXml) { throw new NotImplementedException(); }
        public void becomesActivePage() { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Builders
{
    public class RowBuilderReportingVertraege
    {
        public bool onlyLaufendeVertraege;
    }
}
