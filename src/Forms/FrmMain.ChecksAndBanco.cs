/*
 * Runs the main form's license, backup and message checks and its import, backup and tree-ordering
 * actions. The campaign and demo checks read the global license type, write the remaining days
 * into the window title and end the program when no days are left. The backup warning compares the
 * last manual backup date with a configured threshold and can start the backup wizard, which first
 * checks the current user's rights. The bank import tries BancoHandler modes in a fixed order,
 * passes the first one that constructs to an import wizard, and turns the returned XML into new
 * contract nodes before saving the person. The tree-move methods renumber the "pos" attribute of
 * every contract node after each move.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.Timers;
using System.Resources;
using System.Web.Services;
using System.Web.Services.Description;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;

using TelreNor.Misc.Classes4All;
using TelreNor.Misc.CtlMiscThings;
using TelreNor.Misc.DlgProgress;
using TelreNor.Classes;
using TelreNor.Handler;
using TelreNor.Panels;
using TelreNor.Helper;

using DevExpress.XtraBars;

namespace TelreNor.Forms
{
    public partial class FrmMain : System.Windows.Forms.Form
    {
        
        /// <summary>
        /// Acts only when the campaign handler reports a campaign and the license is the demo type.
        /// The result of handleFreischaltungCampaign picks the path: eLizRequested shows a message
        /// that a key was emailed and offers to open the activation dialog, eLizEnter opens that
        /// dialog directly, and any other result does nothing. The activation handler is called
        /// with null sender and args, as if its ribbon item had been clicked.
        /// </summary>
        private void doCampaignCheck()
        {

            if (this._chdl.IsCampaign == true && MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eDemo)
            {
                string strMessage = "";
                CampaignHandler.EnumHandleBack eHb = this._chdl.handleFreischaltungCampaign();

                if (eHb == CampaignHandler.EnumHandleBack.eLizRequested)
                {
                    strMessage = "Glückwunsch, Ihr kostenloser Lizenzschlüssel wurde Ihnen per E-Mail zugesandt.\n";
                    strMessage += "Überprüfen Sie bitte bei Bedarf Ihren Spam-Ordner.\n\n";
                    strMessage += "Den Lizenzschlüssel tragen Sie dann bitte unter dem Menüpunkt \"Extras - Freischaltung\" ein.\n\n";
                    strMessage += "Möchten Sie direkt dahin wechseln?";
                    if (MessageBox.Show(this, strMessage, "TELRENOR Vertragsverwaltung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        this.rbExtrasCmdFreischaltung_ItemClick(null, null);
                }
                else if (eHb == CampaignHandler.EnumHandleBack.eLizEnter)
                    this.rbExtrasCmdFreischaltung_ItemClick(null, null);
            }


        }


        /// <summary>
        /// Applies only to license types whose enum value is 1000 or more. A result of int.MaxValue
        /// from getRemainingDays returns early and leaves the title unchanged. Any other count is
        /// written into the title first. Zero or fewer days ends the campaign and the program, and
        /// 1 to 59 days shows a warning.
        /// </summary>
        private void doCampaignCheckRemainingDays()
        {
            if ((int)MyGlobal.Lizenz.Lizenz.LizType >= 1000)
            {
                int tmp = this._chdl.getRemainingDays();

                if (tmp == int.MaxValue)
                    return;
                else
                    this.Text = this.composeTitle() + " (noch " + tmp.ToString() + " Tage lauffähig)";
                
                if (tmp <= 0)
                {
                    // The type is captured before doHandleCampaignEnded so it can be compared with
                    // the type after that call. The campaign file is deleted only if the type
                    // moved from 1000 or above to a value below 1000 that is not eNone. If it is
                    // still 1000 or more, or is now eNone, the file stays.
                    MyEnums.EnumLizenzType eLt = MyGlobal.Lizenz.Lizenz.LizType;
                    this._chdl.doHandleCampaignEnded();
                    if ((int)eLt >= 1000 && (int)MyGlobal.Lizenz.Lizenz.LizType < 1000 && MyGlobal.Lizenz.Lizenz.LizType != MyEnums.EnumLizenzType.eNone)
                        this._chdl.doDeleteCampaignFile();


                    // The flag is set before Starter.endProgram so that code reading it during
                    // shutdown sees the close as requested by the program.
                    this._cameFromCloseButton = true;
                    Starter.endProgram();
                }
                else if (tmp < 60)
                {
                    // Reached only for 1 to 59 remaining days, so the warning repeats on every
                    // call in that range. At 60 days or more only the title shows the count.
                    this._chdl.showWarningMessage(tmp);
                }

            }

        }


        /// <summary>
        /// For a demo license, this makes sure a DemoID exists and asks DemoHandler for the
        /// remaining days. The first time an ID is created it is written to the config at once, and
        /// a welcome message with the day count is shown on that run only. For any other license a
        /// stored DemoID is cleared, so a later demo start creates a new ID and shows the welcome
        /// message again.
        /// </summary>
        private void doDemoCheckRemainingDays()
        {
            if (MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eDemo)
            {
                bool bChanged = false;
                // An empty GUID marks a demo start with no stored ID. bChanged records that this
                // run created the ID.
                if (MyGlobal.config.Config.DemoID == Guid.Empty)
                {
                    MyGlobal.config.Config.DemoID = Guid.NewGuid();
                    MyGlobal.config.writeConfig();
                    bChanged = true;
                }

                DemoHandler dhdl = new DemoHandler();
                int iTmp = dhdl.getRemainingDays();

                // int.MinValue is the handler's signal to stop. The form is closed and the program
                // ended without touching the title or _demo_remaining_days.
                if (iTmp == int.MinValue)
                {
                    this.Close();
                    Starter.endProgram();
                }
                else
                {
                    this.Text = this.composeTitle() + " (noch " + iTmp.ToString() + " Tage lauffähig)";
                    // Kept on the form so other code can read the count without asking DemoHandler
                    // again.
                    this._demo_remaining_days = iTmp;


                    if (bChanged == true)
                    {

                        string str = "Sehr geehrter Kunde, " + Environment.NewLine;
                        str += "wir freuen uns, dass Sie sich für unser Programm TELRENOR Vertragsverwaltung interessieren. " + Environment.NewLine + Environment.NewLine;
                        str += "Mit dieser Demoversion können Sie es ohne Funktionsbeschränkung für " + iTmp.ToString() + " Tage lang auf Herz und Nieren testen. ";
                        str += "Die restlichen Testtage werden Ihnen jeweils in der Titelleiste des Hauptfensters angezeigt." + Environment.NewLine + Environment.NewLine;
                        str += "Wir wünschen Ihnen viel Freude mit unserem Programm.";
                        MessageBox.Show(this, str, "Herzlich willkommen", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }

            }
            else
            {
                // The config is written only when an ID is actually stored, so a licensed start
                // with no ID causes no write.
                if (MyGlobal.config.Config.DemoID != Guid.Empty)
                {
                    MyGlobal.config.Config.DemoID = Guid.Empty;
                    MyGlobal.config.writeConfig();
                }
            }

            
        }


        /// <summary>
        /// Works only when the backup warning is switched on. A BackupLastDate of 0 means no manual
        /// backup has been made, and the user is offered one. Otherwise the day difference is
        /// checked against the threshold chosen in the config. Either path calls doBackup, which
        /// still checks the user's backup right.
        /// </summary>
        private void checkBackupWarning()
        {
            if (MyGlobal.config.Config.BackupWarningActivated == true)
            {
                if (MyGlobal.config.Config.BackupLastDate == 0)
                {
                    string strQuery = "Sie haben noch nie eine manuell Datensicherung durchgeführt.\n\n";
                    strQuery += "Möchten Sie jetzt eine Datensicherung durchführen?";
                    if (MessageBox.Show(this, strQuery, "TELRENOR Vertragsverwaltung", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        this.doBackup();
                    }
                }
                else
                {
                    // Both dates are integer dates. diff is the number of days since the last
                    // manual backup and is shown in the message below.
                    int diff = TelreNor.Classes.Sys.getDiffIndaysFromRealDates(TelreNor.Classes.Sys.getActualDateAsInt(), MyGlobal.config.Config.BackupLastDate);
                    int iWarnDays = 0;
                    // BackupWarningDays is an index, not a day count: 0→7, 1→14, 2→21, 3→30, 4→60.
                    // Any other value leaves iWarnDays at 0, so the warning shows once more than 0 days
                    // have passed. With index 3, a backup 31 days old warns and one 30 days old
                    // does not.
                    switch (MyGlobal.config.Config.BackupWarningDays)
                    {
                        case 0:
                            iWarnDays = 7;
                            break;
                        case 1:
                            iWarnDays = 14;
                            break;
                        case 2:
                            iWarnDays = 21;
                            break;
                        case 3:
                            iWarnDays = 30;
                            break;
                        case 4:
                            iWarnDays = 60;
                            break;
                    }

                    if (diff > iWarnDays)
                    {
                        string strQuery = "Ihre letzte manuelle Datensicherung ist " + diff.ToString() + " Tage her.\n\n";
                        strQuery += "Möchten Sie jetzt eine Datensicherung durchführen?";
                        if (MessageBox.Show(this, strQuery, "TELRENOR Vertragsverwaltung", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            this.doBackup();
                        }
                    }
                }
            }
        }

        
        /// <summary>
        /// Asks the server for messages at most once per calendar day for the current user. The day
        /// is stored as a short date string in the user object. The stamp is set before the server
        /// call, so within this session the check is not repeated that day, even if the fetch
        /// returns nothing or throws.
        /// </summary>
        private void checkNewMessages()
        {
            string strDate = MyGlobal.config.Config.getUserObject4ActualUser().LastMessageCheck;

            // The comparison uses the current culture's short date format, so a culture change
            // between checks makes the strings differ and triggers a new check.
            if (strDate.Equals(DateTime.Now.ToShortDateString()))
                return;


            MyGlobal.config.Config.getUserObject4ActualUser().LastMessageCheck = DateTime.Now.ToShortDateString();
            MessageHandler mh = new MessageHandler();
            List<MessageHandler.VvwMessageOnClient> lst = mh.getNewMessagesFromServer();
            // No messages shows nothing. A single message is shown directly. Several messages are
            // shown only after the user agrees, and the prompt also names the menu item that lists
            // them later.
            if (lst.Count > 0)
            {
                if (lst.Count == 1)
                    this.showSingleMessage(lst[0], mh);
                else
                {
                    string strQuery = "Es sind mehrere neue Nachrichten von der MIBELIX-AG zu Ihrem ";
                    strQuery += "TELRENOR Vertragsverwaltung eingegangen.\n\n";
                    strQuery += "Möchten Sie diese Nachrichten gleich ansehen?\n\n";
                    strQuery += "Info:\nAlternativ können Sie dies auch über den Menüpunkt \"Extras - Nachrichten zu TELRENOR\" tun.";
                    if (MessageBox.Show(this, strQuery, "TELRENOR Vertragsverwaltung", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        this.showMessages(mh);
                    }

                }
            }

        }
    

        /// <summary>
        /// Needs a person loaded in the tree, which means the tree has at least one node. Otherwise
        /// the user is asked to load one and nothing else happens. The probe loop keeps the first
        /// BancoHandler mode whose constructor does not throw. If none works, a download page is
        /// offered. Otherwise the API key is set and the handler is passed to the import wizard.
        /// The handler is closed after the import, and also before an import exception is rethrown.
        /// </summary>
        private void doBancoImport()
        {

            if (!(this.treeView.Nodes.Count > 0))
            {
                string str = "Bitte laden Sie zunächst den Vertragsnehmer in den linken Navigationsbereich für welche ";
                str += "die in MIBELIX-BanCo gefundenen Verträge importiert werden sollen.";
                MessageBox.Show(this, str, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                BancoHandler bhdl = null;
                WizzardHandler.EnumWizzardSubType eWst = WizzardHandler.EnumWizzardSubType.eNone;

                // The order sets the preference: version 9, then its USB variant, then version 8,
                // its USB variant, and finally version 7.
                List<BancoHandler.EnumModus> lstModus = new List<BancoHandler.EnumModus>() {
                    BancoHandler.EnumModus.eBanco9, BancoHandler.EnumModus.eBanco9_usb,
                    BancoHandler.EnumModus.eBanco8, BancoHandler.EnumModus.eBanco8_usb,
                    BancoHandler.EnumModus.eBanco7
                };

                foreach (BancoHandler.EnumModus eMod in lstModus)
                {
                    try
                    {
                        // A mode that is not available throws here. The empty catch moves on to
                        // the next mode, and bhdl keeps its earlier value, which is null until a
                        // construction succeeds.
                        bhdl = new BancoHandler(eMod);

                        #region Subtype-Mapping
                        
                        // The wizard subtype comes from the digit in the enum name, so USB
                        // variants share the subtype of their version. For example, eBanco8_usb
                        // contains "8" and maps to eBanco8. eWst is set only after a successful
                        // construction.
                        if (eMod.ToString().IndexOf("9") > -1)
                            eWst = WizzardHandler.EnumWizzardSubType.eBanco9;
                        else if (eMod.ToString().IndexOf("8") > -1)
                            eWst = WizzardHandler.EnumWizzardSubType.eBanco8;
                        else if (eMod.ToString().IndexOf("7") > -1)
                            eWst = WizzardHandler.EnumWizzardSubType.eBanco7;
                        #endregion

                        // A constructor either returns or throws, so reaching this line means bhdl
                        // was just created and the search stops.
                        if (bhdl != null)
                            break;
                    }
                    catch (Exception exc)
                    {
                    }


                }

                #region MIBELIX-BanCo-Notification for Support:
                // Still null only if all five constructors threw.
                if (bhdl == null)
                {
                    string strQuery = "Über diesen Menüpunkt können Sie direkt und komfortabel Ihre Verträge aus den Umsatzdaten der ";
                    strQuery += "Homebankingsoftware MIBELIX-BanCo übernehmen. Leider ist auf Ihrem System die Software \"MIBELIX-BanCo\" nicht installiert. \n\n";
                    strQuery += "Dürfen wir Sie direkt zur Homepage von \"MIBELIX-BanCo\" leiten, damit Sie sich die Software runterladen können?";
                    if (MessageBox.Show(this, strQuery, "Information", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                        System.Diagnostics.Process.Start("https://www.homebanking-download.example");
                }
                #endregion

                else
                {
                    #region try and apikey
                    
                    // Called once, before the handler is given to the wizard.
                    bhdl.setApiKey(); 
                    #endregion


                    WizzardHandler whdl = new WizzardHandler();
                    // The wizard reads the handler under the key "bhdl". Backup and restore use
                    // the same key for their BackupHandler.
                    whdl.DicExtraData.Add("bhdl", bhdl);
                    XmlDocument doc = whdl.createAndShowWizzard(WizzardHandler.EnumWizzardType.eBancoImport, eWst);
                    // A null document skips the import and goes straight to closing the handler.
                    if (doc != null)
                    {
                        try
                        {
                            this.Cursor = Cursors.WaitCursor;
                            handleXmlBancoImport(doc);
                        }
                        catch (Exception exc)
                        {
                            // Closes the handler before rethrowing because the rethrow skips the
                            // close below. On the normal path the close at the end runs instead.
                            bhdl.close();
                            throw exc;
                        }
                        finally
                        {
                            this.Cursor = Cursors.Default;
                        }
                    }


                    bhdl.close();
                }


            }
        }

        /// <summary>
        /// Reads the selected accounts and the selected transactions from the wizard's XML, each
        /// list sorted by its "pos" attribute. For every node, the text of the required
        /// "vertragsart" child is mapped to an item type, a contract is added under the matching
        /// category, and the node data fills the new control if it supports IBancoImport. After
        /// that, a summary message is shown and the person is saved.
        /// </summary>
        private void handleXmlBancoImport(XmlDocument doc)
        {
            bool bAddSmth = false;
            DlgProgressHandler dhdl_progress = null;

            try
            {
                this.Cursor = Cursors.WaitCursor;

                MapHelper mh = new MapHelper();
                List<XmlNode> lstNodes = doc.DocumentElement.SelectNodes("./values/konten_selection/liste/konto").SortByAttribute("pos");
                List<XmlNode> lstNodesU = doc.DocumentElement.SelectNodes("./values/umsaetze_selection/liste/umsatz").SortByAttribute("pos");
                // The progress dialog appears only for more than two items in total. For example,
                // 1 account and 1 transaction give 2 and no dialog, while 3 items open it.
                // TagAsInt keeps the total for the caption.
                int iSum = lstNodes.Count + lstNodesU.Count;

                if (iSum > 2)
                {
                    dhdl_progress = new DlgProgressHandler();
                    dhdl_progress.DialogTitle = "TELRENOR Vertragsverwaltung";
                    dhdl_progress.ShowCancelButton = false;
                    dhdl_progress.ShowTopMostOnlyMomentary = false;
                    dhdl_progress.Caption = "Importiere Verträge";
                    dhdl_progress.TagAsInt = iSum;
                    dhdl_progress.showDialogNotModalVb6();

                }

                // One counter spans both loops, so the caption keeps counting. With 2 accounts and
                // 3 transactions, the first transaction reads as item 3 of 5.
                int ico = 0;
                #region Konten

                foreach (XmlNode node in lstNodes)
                {
                    // Set by any node in either list. It stays false only when both lists are
                    // empty, which selects the "nothing selected" message.
                    bAddSmth = true;

                    if (dhdl_progress != null)
                    {
                        ico++;
                        dhdl_progress.Caption = "Importiere Vertrag " + ico.ToString() + " von " + dhdl_progress.TagAsInt.ToString();
                    }


                    // If "vertragsart" is missing, SelectSingleNode returns null and reading
                    // InnerText throws. The exception leaves the method after the finally block
                    // has closed the dialog.
                    MyEnums.EnumItemType eIt = mh.mapStringToItemType(node.SelectSingleNode("./vertragsart").InnerText);
                    MyTreeNode nodeNew = this.addVertrag(mh.mapStringToItemType(node.SelectSingleNode("./vertragsart").InnerText),
                        null, true, this.getOrInsertCategory(eIt));
                    // Controls without IBancoImport are still created, but they are left with
                    // their defaults.
                    if (nodeNew.Uc is TelreNor.Classes.Interfaces.IBancoImport)
                        ((TelreNor.Classes.Interfaces.IBancoImport)nodeNew.Uc).fillWithBancoData(node);
                }
                #endregion


                #region Umsaetze

                // Transactions go through the same steps as accounts, and the counter continues
                // from where the accounts ended.
                foreach (XmlNode node in lstNodesU)
                {
                    bAddSmth = true;

                    if (dhdl_progress != null)
                    {
                        ico++;
                        dhdl_progress.Caption = "Importiere Vertrag " + ico.ToString() + " von " + dhdl_progress.TagAsInt.ToString();
                    }



                    MyEnums.EnumItemType eIt = mh.mapStringToItemType(node.SelectSingleNode("./vertragsart").InnerText);
                    MyTreeNode nodeNew = this.addVertrag(mh.mapStringToItemType(node.SelectSingleNode("./vertragsart").InnerText),
                        null, true, this.getOrInsertCategory(eIt));
                    if (nodeNew.Uc is TelreNor.Classes.Interfaces.IBancoImport)
                        ((TelreNor.Classes.Interfaces.IBancoImport)nodeNew.Uc).fillWithBancoData(node);
                }
                #endregion
            }
            catch (Exception exc)
            {
                throw exc;
            }
            finally
            {

                // Runs on success and on failure, so the cursor is restored and the dialog closed
                // either way. The summary and save below run only when nothing was thrown.
                this.Cursor = Cursors.Default;

                if (dhdl_progress != null)
                {
                    dhdl_progress.stopAddSymbol();
                    dhdl_progress.setLoaderUnvisible();
                    dhdl_progress.Caption = "Fertig";

                    dhdl_progress.closeDialogVb6();
                }



            }

            string strInfo = "";
            if (bAddSmth == false)
                strInfo = "Es wurden keine Verträge ausgewählt, daher konnten keine Verträge angelegt werden.";
            else
                strInfo = "Die ausgewählten Verträge wurden angelegt. \nBitte überprüfen Sie die übernommenen Daten und ergänzen Sie diese.";
            MessageBox.Show(this, strInfo, "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Information);

            // Saves even when nothing was added.
            this.savePerson();



        }

        #region showGesamtliste
        /// <summary>
        /// Loads the overall list panel into pnlWork and relies on it landing at Controls[0]. The
        /// panel is then resized and filled, and if a tree node is selected it is preselected in
        /// the list. The wait cursor is reset only on the normal path.
        /// </summary>
        private void showGesamtliste()
        {
            this.Cursor = Cursors.WaitCursor;
            this.panelHandler.loadPanelGesamtlisteInPnlWork();
            this.panelHandler.doClearHeading();
            ((PanelGesamtliste)pnlWork.Controls[0]).doResize();
            ((PanelGesamtliste)pnlWork.Controls[0]).fillPersonen();
            if (treeView.Nodes.Count > 0 && treeView.SelectedNode != null)
            {
                ((TelreNor.Panels.PanelGesamtliste)pnlWork.Controls[0]).doPreSelect((TelreNor.Classes.MyTreeNode)treeView.SelectedNode);
            }
            this.Cursor = Cursors.Default;
        }
        #endregion
        #region doUpdateVertragsNodesPositions
        /// <summary>
        /// Writes each contract node's index, starting at 0, into its XML "pos" attribute, in the
        /// order returned by TreeHandler.collectVertraege. Three contracts get 0, 1 and 2. A node
        /// without XML is skipped but still uses up its index, so later nodes keep their tree
        /// position.
        /// </summary>
        private void doUpdateVertragsNodesPositions()
        {
            if (treeView.Nodes.Count > 0)
            {
                List<TelreNor.Classes.MyTreeNode> lstNode = TreeHandler.collectVertraege();
                for (int i = 0; i < lstNode.Count; i++)
                {
                    if (lstNode[i].XmlNode != null)
                        lstNode[i].XmlNode.Attributes["pos"].Value = i.ToString();
                }
            }
        }
        #endregion

        #region doHandleRegistryEntry
        /// <summary>
        /// Adds or removes a value in the current user's Run registry key so the reminder program
        /// starts at logon. If the user is not an administrator, a message is shown, nothing
        /// changes and the method returns false. Otherwise it returns true after the change.
        /// </summary>
        private bool doHandleRegistryEntry(bool value)
        {
            if (TelreNor.Misc.CtlMiscThings.Sys.IsUserAdministrator() == false)
            {

                string msg = "Auf Grund von Windows-Sicherheitsvorkehrungen müssen Sie, um die Änderung \"Terminerinnerungen beim Computerstart anzeigen\" vornehmen zu können, TELRENOR Vertragsverwaltung mit Administratorrechten neu starten und ";
                msg += "die Einstellung bitte nochmals vornehmen.\n\n";
                msg += new TextHelper().getInfoStartAppAsAdmin();
                MessageBox.Show(this, msg, "Administatorrechte erforderlich", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                if (value == true)
                {
                    // The second argument opens the key for writing, which SetValue and
                    // DeleteValue need.
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
                    {
                        // SetValue overwrites an existing entry of the same name, so enabling
                        // twice leaves a single entry pointing at TelreNorReminder.exe in the
                        // application folder.
                        key.SetValue("TELRENOR Vertragsverwaltung", Path.Combine(TelreNor.Classes.Sys.getApplicationPath(), MyConst.FILENAME_REMINDER), Microsoft.Win32.RegistryValueKind.String);
                    }
                }
                else
                {
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true))
                    {
                        // With false, a missing value raises no exception, so switching off twice
                        // is harmless.
                        key.DeleteValue("TELRENOR Vertragsverwaltung", false);
                    }
                }
                return true;
            }
        }
        #endregion


        /// <summary>
        /// Moves the node without selecting it. Then, if the selected node is a category with a
        /// panel, that panel is refreshed so its list shows the new order.
        /// </summary>
        public void moveTreeNodeFromPanelCategory(MyTreeNode nodeSource, MyTreeNode nodeTarget)
        {
            moveTreeNodeToPosition(nodeSource, nodeTarget, false);
            MyTreeNode selectedNode = (MyTreeNode)treeView.SelectedNode;
            if (selectedNode != null && selectedNode.isCategoryNode && selectedNode.Uc != null)
                ((PanelCategory)selectedNode.Uc).refreshData(selectedNode);

        }

        public void SelectTreeNodeFromPanelCategory(MyTreeNode n)
        {
            treeView.SelectedNode = n;
        }

        /// <summary>
        /// nodeSource is removed first and then inserted at nodeTarget's index, read after the
        /// removal, so it lands just before nodeTarget. With children A,B,C,D, moving D onto B
        /// gives A,D,B,C, and moving A onto C gives B,A,C,D. Both nodes must share a parent.
        /// Positions are renumbered afterwards.
        /// </summary>
        private void moveTreeNodeToPosition(MyTreeNode nodeSource, MyTreeNode nodeTarget, bool withSelection = true)
        {
            //CategoryNode entfernen und einfügen
            System.Windows.Forms.TreeNode tnPa = nodeSource.Parent;
            tnPa.Nodes.Remove(nodeSource);
            tnPa.Nodes.Insert(tnPa.Nodes.IndexOf(nodeTarget), nodeSource);

            //Anklicken:
            if (withSelection == true)
                treeView.SelectedNode = nodeSource;
            //Informieren:
            this.doUpdateVertragsNodesPositions();
        }

        /// <summary>
        /// posSource must be nodeSource's current index. posTarget counts in the collection after
        /// the removal. Unlike the other overload, this one always selects the moved node.
        /// </summary>
        private void moveTreeNodeToPosition(int posSource, int posTarget, MyTreeNode nodeSource)
        {
            System.Windows.Forms.TreeNode tnPa = nodeSource.Parent;
            tnPa.Nodes.RemoveAt(posSource);
            tnPa.Nodes.Insert(posTarget, nodeSource);
            treeView.SelectedNode = nodeSource;
            this.doUpdateVertragsNodesPositions();
        }

        /// <summary>
        /// Each of these probes returns true when constructing BancoHandler in its mode succeeds
        /// and false on any exception. The instance is dropped without calling close.
        /// </summary>
        private bool hasBanco8()
        {
            try
            {
                BancoHandler bh = new BancoHandler(BancoHandler.EnumModus.eBanco8);
                bh = null;
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }


        /// <summary>
        /// Probe for the USB variant of version 8.
        /// </summary>
        private bool hasBanco8usb()
        {
            try
            {
                BancoHandler bh = new BancoHandler(BancoHandler.EnumModus.eBanco8_usb);
                bh = null;
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Probe for version 9.
        /// </summary>
        private bool hasBanco9()
        {
            try
            {
                BancoHandler bh = new BancoHandler(BancoHandler.EnumModus.eBanco9);
                bh = null;
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }



        /// <summary>
        /// Probe for the USB variant of version 9.
        /// </summary>
        private bool hasBanco9usb()
        {
            try
            {
                BancoHandler bh = new BancoHandler(BancoHandler.EnumModus.eBanco9_usb);
                bh = null;
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        /// <summary>
        /// Probe for version 7, the last mode tried by the import.
        /// </summary>
        private bool hasBanco7()
        {
            try
            {
                BancoHandler bh = new BancoHandler(BancoHandler.EnumModus.eBanco7);
                bh = null;
                return true;
            }
            catch (Exception exc)
            {
                return false;
            }
        }


        /// <summary>
        /// Reads the backup right from the current user's XML. Without it, a message names the user
        /// and explains how an administrator grants the right. Otherwise the backup wizard starts
        /// with a new BackupHandler, and its returned document is not used.
        /// </summary>
        private void doBackup()
        {
            if (dbHandler.getUser(MyGlobal.actualUser).Document.DocumentElement.SelectSingleNode("./user/rights/backup").InnerTextAsBool() == false)
            {
                string strQ = "Sie haben leider nicht das Recht eine Datensicherung durchzuführen.\n\n ";
                strQ += "Bitte melden Sie sich als Benutzer \"Administrator\" in TELRENOR Vertragsverwaltung an und vergeben Sie unter ";
                strQ += "dem Menüpunkt \"Extras - Benutzer/Parameter\" Ihrem Benutzer \"" + MyGlobal.actualUser + "\" das Recht Datensicherungen durchzuführen.";
                MessageBox.Show(this, strQ, "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                WizzardHandler whdl = new WizzardHandler();
                whdl.DicExtraData.Add("bhdl", new BackupHandler());
                whdl.createAndShowWizzard(WizzardHandler.EnumWizzardType.eBackup, WizzardHandler.EnumWizzardSubType.eNone);
            }
        }

        /// <summary>
        /// Uses the same rights check with the restore node. Only when the wizard returns a
        /// document does the rest run: the tree is cleared from its root, the database file is
        /// passed through doUpdateIfNeeded, the overall list is reloaded from it, and the external
        /// users file is created. A null document leaves the tree and database untouched.
        /// </summary>
        private void doRestore()
        {
            if (dbHandler.getUser(MyGlobal.actualUser).Document.DocumentElement.SelectSingleNode("./user/rights/restore").InnerTextAsBool() == false)
            {
                string strQ = "Sie haben leider nicht das Recht eine Datenwiederherstellung durchzuführen.\n\n ";
                strQ += "Bitte melden Sie sich als Benutzer \"Administrator\" in TELRENOR Vertragsverwaltung an und vergeben Sie unter ";
                strQ += "dem Menüpunkt \"Extras - Benutzer/Parameter\" Ihrem Benutzer \"" + MyGlobal.actualUser + "\" das Recht Datenrücksicherungen durchzuführen.";
                MessageBox.Show(this, strQ, "TELRENOR Vertragsverwaltung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                WizzardHandler whdl = new WizzardHandler();
                whdl.DicExtraData.Add("bhdl", new BackupHandler());
                XmlDocument doc = whdl.createAndShowWizzard(WizzardHandler.EnumWizzardType.eRestore, WizzardHandler.EnumWizzardSubType.eNone);
                if (doc != null)
                {
                    #region Alles Alte löschen
                    if (treeView.Nodes.Count > 0)
                    {
                        // Removes the loaded person before the restored data is read, so the tree
                        // holds no nodes from the previous data.
                        this.removeFromTree((TelreNor.Classes.MyTreeNode)treeView.Nodes[0], false);
                    }
                    #endregion


                    #region Wenn nötig, DB updaten

                    DbHandler dbhdl = new DbHandler(MyGlobal.dbFilename);
                    dbhdl.doUpdateIfNeeded(1.40, 1, true);


                    #endregion

                    #region Hauptanzeige updaten
                    this.showGesamtliste();
                    #endregion

                    RestoreFromExternHandler rfeH = new RestoreFromExternHandler();
                    rfeH.createExternUsersFile();

                }
            }
        }



    }
}
