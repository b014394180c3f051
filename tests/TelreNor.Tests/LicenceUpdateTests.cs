/*
 * Tests licence activation, the update and message checks, campaigns, the internet connection test
 * and the information dialogs, each test starting from a new data folder. Several tests stand in
 * for the server by writing an XML store file at VvwLiz.StorePath that holds an update version,
 * release and messages. Deleting that file makes the server calls fail with WebException, which is
 * how the tests cover the unreachable case. Dispose removes the store and campaign files so no
 * test sees another's server state. Private FrmMain methods are called by reflection on an
 * instance whose constructor never ran.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TelreNor.Classes;
using TelreNor.Forms;
using TelreNor.Handler;
using TelreNor.LizService;
using TelreNor.Misc.DlgSysInfo;
using TelreNor.Misc.InternetConnectionsCheck;
using Xunit;

namespace TelreNor.Tests
{
    // Licence, update check, messages, connection test, help and information.
    public class LicenceUpdateTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so every test runs in its own new data
        /// folder.
        /// </summary>
        public LicenceUpdateTests()
        {
            TestEnv.NewDataFolder();
        }

        /// <summary>
        /// File.Delete does nothing when the file is absent, so tests that never write the store or
        /// campaign file still clean up without error.
        /// </summary>
        public void Dispose()
        {
            File.Delete(VvwLiz.StorePath);
            File.Delete(CampaignHandler.CampaignFile);
        }

        /// <summary>
        /// Builds the store with one update entry and an optional messages body; an empty argument
        /// leaves an empty messages element. Each call overwrites the file, so a test can change
        /// the server's answer between calls.
        /// </summary>
        private static void writeStore(string version, string release, string messages = "")
        {
            File.WriteAllText(VvwLiz.StorePath, "<lizservice><update><version_number>" + version + "</version_number><version_release>" + release
                + "</version_release><description>Neu</description></update><messages>" + messages + "</messages></lizservice>");
        }

        private static object invokeOnFrmMain(string method)
        {
            // GetUninitializedObject gives an FrmMain without running its constructor, so no
            // window or controls exist; only methods that don't depend on constructor-set fields
            // can be called this way.
            FrmMain frm = (FrmMain)FormatterServices.GetUninitializedObject(typeof(FrmMain));
            // The finalizer must not run on an object whose fields were never set up.
            GC.SuppressFinalize(frm);
            // Finds a non-public instance method by name and calls it without arguments; a wrong
            // name makes GetMethod return null and the call throw NullReferenceException.
            return typeof(FrmMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);
        }

        [Fact]
        public void ActivationIsRefusedAndTheProgramStaysADemo()
        {
            // The store has no licence entry for the key, so registration reports eNotFound and
            // the type stays demo, both on the global handler and on a newly built one.
            writeStore("1.40", "1");
            Assert.Equal(LizenzHandler.EnumReturnType.eNotFound, MyGlobal.Lizenz.doRegister("ABCD-EFGH-1234").returnType);
            Assert.Equal(MyEnums.EnumLizenzType.eDemo, MyGlobal.Lizenz.Lizenz.LizType);
            Assert.Equal(MyEnums.EnumLizenzType.eDemo, new LizenzHandler().Lizenz.LizType);
            // An unknown key gives licence type 0 from the server.
            Assert.Equal(0, MyGlobal.Lizenz.getLizTypeFromServer("ABCD-EFGH-1234"));
            Assert.False(MyGlobal.Lizenz.isValidHashCode());

            // Offline the activation fails with the connection error; the hash check counts as valid.
            File.Delete(VvwLiz.StorePath);
            // The connection error is not turned into a return type; doRegister passes the
            // WebException on to the caller.
            Assert.Throws<WebException>(() => MyGlobal.Lizenz.doRegister("ABCD-EFGH-1234"));
            Assert.True(MyGlobal.Lizenz.isValidHashCode());
            Assert.Equal(MyEnums.EnumLizenzType.eDemo, new LizenzHandler().Lizenz.LizType);
        }

        [Fact]
        public void UpdateCheckComparesVersionThenRelease()
        {
            // Server version 1.40 R1 equals the program's own version (see the product info test),
            // so no update is offered, but the server version is still kept.
            writeStore("1.40", "1");
            UpdateCheckHandler hdl = new UpdateCheckHandler();
            Assert.False(hdl.doAction(false));
            Assert.Equal("1.40", hdl.VersionFromServer);

            // A lower version with a higher release is not newer, because the version is compared
            // first.
            writeStore("1.39", "9");
            Assert.False(new UpdateCheckHandler().doAction(false));

            // "Nicht mehr anzeigen" for 1.41 R1 keeps the automatic check quiet.
            writeStore("1.41", "1");
            // The second argument joins version and release: "1.41" + "1" gives "1.411", the
            // server's current build.
            Assert.False(new UpdateCheckHandler().doAction(false, "1.411"));

            File.Delete(VvwLiz.StorePath);
            // Without the store the connection error reaches the caller of doAction.
            Assert.Throws<WebException>(() => new UpdateCheckHandler().doAction(false));
        }

        [Fact]
        public void DailyChecksAtStartStampTheDay()
        {
            ConfigHandler.ConfigUserObject user = MyGlobal.config.Config.getUserObject4ActualUser();
            user.UpdateCheckNotReachableShowNeverMore = true;

            // A failed update check is not stamped, so it runs again at the next start.
            invokeOnFrmMain("doAutoUpdateCheck");
            // With no store the update check fails and LastUpdateCheck stays empty.
            Assert.Equal("", MyGlobal.config.Config.LastUpdateCheck);
            // The message check counts the day even when the server can't be reached.
            invokeOnFrmMain("checkNewMessages");
            // The stamp is the short date string for the current thread culture, so the expected
            // value is built the same way.
            Assert.Equal(DateTime.Now.ToShortDateString(), user.LastMessageCheck);

            writeStore("1.40", "1");
            invokeOnFrmMain("doAutoUpdateCheck");
            // Once the store exists the check succeeds and the day is written.
            Assert.Equal(DateTime.Now.Date.ToShortDateString(), MyGlobal.config.Config.LastUpdateCheck);
        }

        [Fact]
        public void MessagesStayNewUntilTheUserHasReadThem()
        {
            // With no server, new messages come back as an empty list but all messages as null;
            // callers must handle both.
            Assert.Empty(new MessageHandler().getNewMessagesFromServer());
            Assert.Null(new MessageHandler().getMessagesFromServer());

            writeStore("1.40", "1", "<message id=\"1\" date=\"2024-05-01\"><title>Alt</title><text>a</text></message>"
                + "<message id=\"2\" date=\"2024-06-01\"><title>Neu</title><text>b</text></message>");
            MessageHandler mh = new MessageHandler();
            // New messages are ordered newest first: 2024-06-01 before 2024-05-01.
            Assert.Equal(new[] { "Neu", "Alt" }, mh.getNewMessagesFromServer().Select(m => m.Title));

            // Marks the first new message, id 2; a fresh handler still sees it read, so read state
            // lives outside the handler instance.
            mh.markAsRead(mh.getNewMessagesFromServer()[0]);
            Assert.Equal(new[] { "Alt" }, new MessageHandler().getNewMessagesFromServer().Select(m => m.Title));
            // The full list keeps the same newest-first order and only sets IsRead.
            Assert.Equal(new[] { true, false }, new MessageHandler().getMessagesFromServer().Select(m => m.IsRead));

            // Read state belongs to the current user: for another user both messages count as new
            // again.
            MyGlobal.actualUser = "Maier";
            Assert.Equal(2, new MessageHandler().getNewMessagesFromServer().Count);
        }

        [Fact]
        public void CampaignComesFromItsFileAndNeverChangesTheLicence()
        {
            // Without a campaign file there is no campaign, and the remaining days are
            // int.MaxValue.
            Assert.False(new CampaignHandler().IsCampaign);
            Assert.Equal(int.MaxValue, new CampaignHandler().getRemainingDays());

            // The end date is written as yyyy-MM-dd ten days after today, so exactly 10 days
            // remain.
            File.WriteAllText(CampaignHandler.CampaignFile, "<campaign><name>Aktion</name><end_date>" + DateTime.Today.AddDays(10).ToString("yyyy-MM-dd") + "</end_date></campaign>");
            CampaignHandler ch = new CampaignHandler();
            Assert.True(ch.IsCampaign);
            Assert.Equal(10, ch.getRemainingDays());
            Assert.Equal(MyEnums.EnumLizenzType.eDemo, new LizenzHandler().Lizenz.LizType);

            // Deleting the campaign file leaves a new handler without a campaign.
            ch.doDeleteCampaignFile();
            Assert.False(new CampaignHandler().IsCampaign);
        }

        [Fact]
        public void ConnectionTestTriesEachAddressOverHttpThroughTheProxy()
        {
            // Port 0 makes the OS pick a free port; the listener is stopped at once so
            // HttpListener can bind the same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            using (HttpListener server = new HttpListener())
            {
                // The * prefix accepts any Host header, which the proxied request for a foreign
                // host needs.
                server.Prefixes.Add("http://*:" + port + "/");
                server.Start();
                // Every request is answered with a page holding the word checkForNewMessages and
                // the requested host, so a search term can match either.
                Thread t = new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            // GetContext blocks until a request arrives; after server.Stop it
                            // throws, the empty catch ends the loop, and IsBackground keeps the
                            // thread from holding the process open.
                            HttpListenerContext ctx = server.GetContext();
                            byte[] body = Encoding.UTF8.GetBytes("<html>checkForNewMessages " + ctx.Request.Url.Host + "</html>");
                            ctx.Response.OutputStream.Write(body, 0, body.Length);
                            ctx.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true };
                t.Start();

                InternetConnectionsCheckHandler hdl = new InternetConnectionsCheckHandler();
                // "a" finds its term in the page, "b" reaches the server without finding its term,
                // and "c" targets port 1, where nothing is expected to listen; results come back
                // in the order added.
                hdl.addConnection(new InternetConnectionsCheckHandler.ConnectionToTest() { Title = "a", Url = "http://localhost:" + port + "/x.asmx", InvestigateHtml = true, SearchTerm = "checkForNewMessages" });
                hdl.addConnection(new InternetConnectionsCheckHandler.ConnectionToTest() { Title = "b", Url = "http://localhost:" + port + "/x.asmx", InvestigateHtml = true, SearchTerm = "ChangePermissions" });
                hdl.addConnection(new InternetConnectionsCheckHandler.ConnectionToTest() { Title = "c", Url = "http://localhost:1/" });
                Assert.Equal(new[] { true, false, false }, hdl.checkConnections().Select(c => c.Success));

                // With a proxy in the settings the request for another host goes to the proxy.
                MyGlobal.config.Config.ProxyType = 1;
                MyGlobal.config.Config.ProxyIP = "localhost";
                MyGlobal.config.Config.ProxyPort = port;
                // createProxyConfig turns ProxyType, ProxyIP and ProxyPort into the handler's
                // proxy settings.
                InternetConnectionsCheckHandler prx = new InternetConnectionsCheckHandler() { PrxConf = MyGlobal.config.createProxyConfig() };
                // The host is never resolved. The proxy, which is the local server, echoes the
                // host of the absolute request URL, so finding that name in the page shows the
                // request went through the proxy.
                prx.addConnection(new InternetConnectionsCheckHandler.ConnectionToTest() { Url = "http://cloud.vendor.example/x.asmx", InvestigateHtml = true, SearchTerm = "cloud.vendor.example" });
                Assert.True(prx.checkConnections()[0].Success);
                server.Stop();
            }
        }

        [Fact]
        public void MissingUpdatesDialogRepairsAndShowsTheCount()
        {
            // Deleting externUsers.txt creates the missing update; showing the dialog runs the
            // check and writes the file again.
            File.Delete(Path.Combine(Sys.getApplicationPath(), "externUsers.txt"));
            using (DlgCheckForMissingUpdates dlg = new DlgCheckForMissingUpdates())
            {
                dlg.Show();
                // Find searches all child controls; indexing [0] throws if the label is missing.
                Assert.Contains("Eine fehlende Aktualisierung wurde nachgeholt", dlg.Controls.Find("lblResult", true)[0].Text);
            }
            Assert.True(new RestoreFromExternHandler().doExternUsersFileExist());
        }

        [Fact]
        public void ProductInfoShowsVersionAndLicence()
        {
            using (DlgProduktInfo dlg = new DlgProduktInfo())
            {
                dlg.Show();
                string info = dlg.Controls.Find("lblInfo", true)[0].Text;
                // A new data folder holds a demo licence and program version 1.40 R1.
                Assert.Contains("Version 1.40, Release 1", info);
                Assert.Contains("Lizenz: Demoversion", info);
            }
        }

        [Fact]
        public void PortfolioLinksTheMakersProducts()
        {
            using (DlgInfoPortfolio dlg = new DlgInfoPortfolio())
            {
                dlg.Show();
                // Each product link keeps its target URL in Tag; 18 links are expected, and one of
                // them is the demo URL constant.
                string[] urls = dlg.Controls.Find("tblProdukte", true)[0].Controls.OfType<LinkLabel>().Select(l => (string)l.Tag).ToArray();
                Assert.Equal(18, urls.Length);
                Assert.Contains(MyConst.URL_LVWI_DEMO, urls);
            }
        }

        [Fact]
        public void SystemInfoShowsPathsAndAssembly()
        {
            // The dialog shows the values set before Show; rows 1 and 2 hold the data path and the
            // assembly name in their second column.
            using (DlgSysInfo dlg = new DlgSysInfo() { ApplicationPath = Sys.getApplicationPath(), DataPath = Sys.getDataPath(), AssemblyName = "TelreNor" })
            {
                dlg.Show();
                ListView lv = (ListView)dlg.Controls.Find("lvInfo", true)[0];
                Assert.Equal(Sys.getDataPath(), lv.Items[1].SubItems[1].Text);
                Assert.Equal("TelreNor", lv.Items[2].SubItems[1].Text);
            }
        }
    }
}
