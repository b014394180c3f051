/*
 * Checks a list of URLs over HTTP and records for each connection whether it succeeded, with a
 * German answer text. Callers add ConnectionToTest objects and then either call checkConnections,
 * which returns the same list with Success and Answer filled in, or showDialog. showDialog runs
 * the checks on the calling thread under a wait cursor and shows the results in
 * DlgInternetConnectionsCheck. Each check is synchronous and its response wait is bounded by
 * TimeoutInMs. Every outcome, exceptions included, ends up as an Answer rather than propagating.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using TelreNor.Misc.HttpRequest;

namespace TelreNor.Misc.InternetConnectionsCheck
{
    /// <summary>
    /// Prüft Internetadressen per HTTP (mit den Proxyeinstellungen) und zeigt das Ergebnis an.
    /// </summary>
    public class InternetConnectionsCheckHandler
    {
        public class ConnectionToTest
        {
            public string Title { get; set; } = "";
            public string Url { get; set; } = "";
            // Die Antwort des Servers muss eine Bestätigung sein ("OK" oder "true").
            public bool ServerAnswersWithConfirm { get; set; }
            // Die Antwort des Servers muss SearchTerm enthalten.
            public bool InvestigateHtml { get; set; }
            public string SearchTerm { get; set; } = "";

            /// <summary>
            /// Set only by the check, which overwrites both on every run, so the same object can be
            /// checked again.
            /// </summary>
            public bool Success { get; internal set; }
            public string Answer { get; internal set; } = "";
        }

        /// <summary>
        /// Connections stay in the list across runs; checkConnections returns this list itself.
        /// </summary>
        private readonly List<ConnectionToTest> _connections = new List<ConnectionToTest>();

        public Color BackColor { get; set; } = Color.White;
        // null: der Standardproxy des Systems gilt
        public ProxyConfig PrxConf { get; set; }
        public int MaxHeightInPixel { get; set; } = 420;
        public int MaxWidthInPixel { get; set; } = 600;
        public float Fontsize { get; set; } = 8.25F;
        /// <summary>
        /// Bounds the wait for each response, so four unreachable hosts can block for about 60
        /// seconds with the default.
        /// </summary>
        public int TimeoutInMs { get; set; } = 15000;

        public void addConnection(ConnectionToTest c)
        {
            _connections.Add(c);
        }

        public List<ConnectionToTest> checkConnections()
        {
            foreach (ConnectionToTest c in _connections)
            {
                checkConnection(c);
            }
            return _connections;
        }

        public void showDialog(IWin32Window owner)
        {
            Cursor.Current = Cursors.WaitCursor;
            checkConnections();
            Cursor.Current = Cursors.Default;

            using (DlgInternetConnectionsCheck dlg = new DlgInternetConnectionsCheck())
            {
                dlg.BackColor = BackColor;
                // Only controls that inherit the dialog font take this size; the result text box
                // keeps its own monospaced font.
                dlg.Font = new Font(dlg.Font.FontFamily, Fontsize);
                // Size covers the whole window, borders and caption included, not just the client
                // area.
                dlg.Size = new Size(MaxWidthInPixel, MaxHeightInPixel);
                dlg.fill(_connections, PrxConf == null ? "Proxy: keiner" : "Proxy: " + PrxConf.ToString());
                dlg.ShowDialog(owner);
            }
        }

        private void checkConnection(ConnectionToTest c)
        {
            // Starts as failed, so every path that does not reach the success branch leaves false.
            c.Success = false;
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(c.Url);
                req.Timeout = TimeoutInMs;
                // Without PrxConf the request keeps its default proxy, so the system settings
                // apply.
                if (PrxConf != null)
                {
                    req.Proxy = PrxConf.createWebProxy();
                }

                using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
                using (StreamReader sr = new StreamReader(resp.GetResponseStream()))
                {
                    string body = sr.ReadToEnd();
                    // The content check comes first, so with both flags set a missing SearchTerm
                    // is reported before a missing confirmation. The search ignores case.
                    if (c.InvestigateHtml && body.IndexOf(c.SearchTerm, StringComparison.OrdinalIgnoreCase) < 0)
                    {
                        c.Answer = "Der Server antwortet, aber nicht mit dem erwarteten Inhalt (\"" + c.SearchTerm + "\" fehlt).";
                    }
                    else if (c.ServerAnswersWithConfirm && !(body.Trim().Equals("OK", StringComparison.OrdinalIgnoreCase) || body.Trim().Equals("true", StringComparison.OrdinalIgnoreCase)))
                    {
                        // Only a trimmed body equal to "OK" or "true" in any case counts: " ok\n"
                        // passes, "OK!" does not.
                        c.Answer = "Der Server antwortet ohne Bestätigung.";
                    }
                    else
                    {
                        c.Success = true;
                        // Reaching this point means GetResponse did not throw, so the status is a
                        // non-error one such as 200.
                        c.Answer = "Verbindung in Ordnung (HTTP " + (int)resp.StatusCode + ").";
                    }
                }
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse)
            {
                // For HttpWebRequest, error statuses such as 404 arrive as a WebException that
                // carries the response, and the filter sends only those here.
                c.Answer = "Der Server antwortet mit einem Fehler: HTTP " + (int)((HttpWebResponse)ex.Response).StatusCode + ".";
            }
            catch (Exception ex)
            {
                // Everything else reports its exception message: name resolution failures,
                // timeouts, and URLs that are not HTTP and fail the cast.
                c.Answer = "Keine Verbindung: " + ex.Message;
            }
        }
    }
}
