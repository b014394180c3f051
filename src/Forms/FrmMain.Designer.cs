namespace TelreNor.Forms
{
    partial class FrmMain
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rbMain = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.rbPageStart = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbStartPgNew = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbStartCmdNewPerson = new DevExpress.XtraBars.BarButtonItem();
            this.rbStartCmdNewVertrag = new DevExpress.XtraBars.BarButtonItem();
            this.rbStartCmdNewVertragQuick = new DevExpress.XtraBars.BarButtonItem();
            this.rbStartPgOpen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbStartCmdOpen = new DevExpress.XtraBars.BarButtonItem();
            this.rbStartPgSave = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbStartCmdSave = new DevExpress.XtraBars.BarButtonItem();
            this.rbStartPgTermine = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbStartCmdTermine = new DevExpress.XtraBars.BarButtonItem();
            this.rbStartCmdErinnerungen = new DevExpress.XtraBars.BarButtonItem();
            this.rbAuswertentPgAuswerten = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbAuswertenCmdAuswerten = new DevExpress.XtraBars.BarButtonItem();
            this.rbStartPgVollversion = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbStartCmdVollversion = new DevExpress.XtraBars.BarButtonItem();
            this.rbStartPgBeenden = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbStartCmdEnd = new DevExpress.XtraBars.BarButtonItem();
            this.rbPageExtras = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbExtrastPgParameter = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbExtrasCmdParameter = new DevExpress.XtraBars.BarButtonItem();
            this.rbExtrasPgBenutzer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbExtrasCmdChangeUser = new DevExpress.XtraBars.BarButtonItem();
            this.rbExtrasPgVertrag = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbExtrasCmdVertragKopieren = new DevExpress.XtraBars.BarButtonItem();
            this.rbExtrasCmdVertragVerschieben = new DevExpress.XtraBars.BarButtonItem();
            this.rbExtrasPgZuordnung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbExtrasCmdZuordnungVNUser = new DevExpress.XtraBars.BarButtonItem();
            this.rbExtrastPgDatensicherung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbExtrasCmdBackup = new DevExpress.XtraBars.BarButtonItem();
            this.rbExtrasCmdRestore = new DevExpress.XtraBars.BarButtonItem();
            this.rbExtrastPgImport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbExtrasCmdImportBanco = new DevExpress.XtraBars.BarButtonItem();
            this.rbExtrastPgFreischaltung = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbExtrasCmdFreischaltung = new DevExpress.XtraBars.BarButtonItem();
            this.rbExtrasCmdFreischaltungUpgrade = new DevExpress.XtraBars.BarButtonItem();
            this.rbExtrasPgNachrichten = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbExtrasCmdNachrichten = new DevExpress.XtraBars.BarButtonItem();
            this.rbPageHilfe = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rbHilfePgHilfe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbHilfeCmdHandbuch = new DevExpress.XtraBars.BarButtonItem();
            this.rbHilfePgUpdates = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbHilfeCmdUpdateFromServer = new DevExpress.XtraBars.BarButtonItem();
            this.rbHilfeCmdUpdateInet = new DevExpress.XtraBars.BarButtonItem();
            this.rbHilfePgInformationen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbHilfeCmdProdukt = new DevExpress.XtraBars.BarButtonItem();
            this.rbHilfeCmdSystem = new DevExpress.XtraBars.BarButtonItem();
            this.rbHilfeCmdSystemErweitert = new DevExpress.XtraBars.BarButtonItem();
            this.rbHilfeCmdConnections = new DevExpress.XtraBars.BarButtonItem();
            this.rbHilfePgSupport = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbHilfeCmdFernwartung = new DevExpress.XtraBars.BarButtonItem();
            this.rbHilfePgSoftware = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.rbHilfeCmdSoftware = new DevExpress.XtraBars.BarButtonItem();
            this.rbHilfeCmdTelreNorInet = new DevExpress.XtraBars.BarButtonItem();
            this.rbHilfeCmdMibelixInet = new DevExpress.XtraBars.BarButtonItem();
            this.rbHilfeCmdMibelixBancoInet = new DevExpress.XtraBars.BarButtonItem();
            this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.toolie = new System.Windows.Forms.ToolTip(this.components);
            this.mnuContext = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.neuePersonErfassenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.neuenVertragErfassenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.neuenVertragErfassenQuickToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuContextTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuTreeViewRenameVertrag = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeViewRenameCategory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeViewMove = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeViewCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTreeViewAssign = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeViewDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTreeViewClear = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTermin = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.terminErledigenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.treeView = new System.Windows.Forms.TreeView();
            this.pnlButtonsBottom = new System.Windows.Forms.Panel();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.splitter = new System.Windows.Forms.Splitter();
            this.pnlFill = new System.Windows.Forms.Panel();
            this.pnlHeading = new System.Windows.Forms.Panel();
            this.picHeading = new System.Windows.Forms.PictureBox();
            this.lblHeadingBold = new System.Windows.Forms.Label();
            this.lblHeadingRegular = new System.Windows.Forms.Label();
            this.picOwnName = new System.Windows.Forms.PictureBox();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.mnuContext.SuspendLayout();
            this.mnuContextTreeView.SuspendLayout();
            this.mnuTermin.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.pnlButtonsBottom.SuspendLayout();
            this.pnlFill.SuspendLayout();
            this.pnlHeading.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHeading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOwnName)).BeginInit();
            this.SuspendLayout();
            // 
            // rbMain
            // 
            this.rbMain.Pages.Add(this.rbPageStart);
            this.rbMain.Pages.Add(this.rbPageExtras);
            this.rbMain.Pages.Add(this.rbPageHilfe);
            this.rbMain.Dock = System.Windows.Forms.DockStyle.Top;
            this.rbMain.Location = new System.Drawing.Point(0, 0);
            this.rbMain.Name = "rbMain";
            this.rbMain.SelectedPage = this.rbPageStart;
            this.rbMain.Size = new System.Drawing.Size(1264, 118);
            this.rbMain.TabIndex = 0;
            this.rbMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.rbMain_MouseMove);
            // 
            // rbPageStart
            // 
            this.rbPageStart.Groups.Add(this.rbStartPgNew);
            this.rbPageStart.Groups.Add(this.rbStartPgOpen);
            this.rbPageStart.Groups.Add(this.rbStartPgSave);
            this.rbPageStart.Groups.Add(this.rbStartPgTermine);
            this.rbPageStart.Groups.Add(this.rbAuswertentPgAuswerten);
            this.rbPageStart.Groups.Add(this.rbStartPgVollversion);
            this.rbPageStart.Groups.Add(this.rbStartPgBeenden);
            this.rbPageStart.Name = "rbPageStart";
            this.rbPageStart.Text = "Start";
            // 
            // rbStartPgNew
            // 
            this.rbStartPgNew.ItemLinks.Add(this.rbStartCmdNewPerson);
            this.rbStartPgNew.ItemLinks.Add(this.rbStartCmdNewVertrag);
            this.rbStartPgNew.ItemLinks.Add(this.rbStartCmdNewVertragQuick);
            this.rbStartPgNew.Name = "rbStartPgNew";
            this.rbStartPgNew.Text = "Neu";
            // 
            // rbStartCmdNewPerson
            // 
            this.rbStartCmdNewPerson.Caption = "Neuer Vertragsnehmer";
            this.rbStartCmdNewPerson.Name = "rbStartCmdNewPerson";
            this.rbStartCmdNewPerson.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbStartCmdNewPerson_ItemClick);
            // 
            // rbStartCmdNewVertrag
            // 
            this.rbStartCmdNewVertrag.Caption = "Neuer Vertrag";
            this.rbStartCmdNewVertrag.Name = "rbStartCmdNewVertrag";
            this.rbStartCmdNewVertrag.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbStartCmdNewVertrag_ItemClick);
            // 
            // rbStartCmdNewVertragQuick
            // 
            this.rbStartCmdNewVertragQuick.Caption = "Vertrag schnell";
            this.rbStartCmdNewVertragQuick.Name = "rbStartCmdNewVertragQuick";
            this.rbStartCmdNewVertragQuick.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbStartCmdNewVertragQuick_ItemClick);
            // 
            // rbStartPgOpen
            // 
            this.rbStartPgOpen.ItemLinks.Add(this.rbStartCmdOpen);
            this.rbStartPgOpen.Name = "rbStartPgOpen";
            this.rbStartPgOpen.Text = "Öffnen";
            // 
            // rbStartCmdOpen
            // 
            this.rbStartCmdOpen.Caption = "Gesamtliste";
            this.rbStartCmdOpen.Name = "rbStartCmdOpen";
            this.rbStartCmdOpen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbStartCmdOpen_ItemClick);
            // 
            // rbStartPgSave
            // 
            this.rbStartPgSave.ItemLinks.Add(this.rbStartCmdSave);
            this.rbStartPgSave.Name = "rbStartPgSave";
            this.rbStartPgSave.Text = "Speichern";
            // 
            // rbStartCmdSave
            // 
            this.rbStartCmdSave.Caption = "Speichern";
            this.rbStartCmdSave.Name = "rbStartCmdSave";
            this.rbStartCmdSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbStartCmdSave_ItemClick);
            // 
            // rbStartPgTermine
            // 
            this.rbStartPgTermine.ItemLinks.Add(this.rbStartCmdTermine);
            this.rbStartPgTermine.ItemLinks.Add(this.rbStartCmdErinnerungen);
            this.rbStartPgTermine.Name = "rbStartPgTermine";
            this.rbStartPgTermine.Text = "Termine";
            // 
            // rbStartCmdTermine
            // 
            this.rbStartCmdTermine.Caption = "Terminübersicht";
            this.rbStartCmdTermine.Name = "rbStartCmdTermine";
            this.rbStartCmdTermine.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbStartCmdTermine_ItemClick);
            // 
            // rbStartCmdErinnerungen
            // 
            this.rbStartCmdErinnerungen.Caption = "Terminerinnerungen";
            this.rbStartCmdErinnerungen.Name = "rbStartCmdErinnerungen";
            this.rbStartCmdErinnerungen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbStartCmdErinnerungen_ItemClick);
            // 
            // rbAuswertentPgAuswerten
            // 
            this.rbAuswertentPgAuswerten.ItemLinks.Add(this.rbAuswertenCmdAuswerten);
            this.rbAuswertentPgAuswerten.Name = "rbAuswertentPgAuswerten";
            this.rbAuswertentPgAuswerten.Text = "Auswertungen";
            // 
            // rbAuswertenCmdAuswerten
            // 
            this.rbAuswertenCmdAuswerten.Caption = "Auswerten";
            this.rbAuswertenCmdAuswerten.Name = "rbAuswertenCmdAuswerten";
            this.rbAuswertenCmdAuswerten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbAuswertenCmdAuswerten_ItemClick);
            // 
            // rbStartPgVollversion
            // 
            this.rbStartPgVollversion.ItemLinks.Add(this.rbStartCmdVollversion);
            this.rbStartPgVollversion.Name = "rbStartPgVollversion";
            this.rbStartPgVollversion.Text = "Vollversion";
            // 
            // rbStartCmdVollversion
            // 
            this.rbStartCmdVollversion.Caption = "Vollversion";
            this.rbStartCmdVollversion.Name = "rbStartCmdVollversion";
            this.rbStartCmdVollversion.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbStartCmdVollversion_ItemClick);
            // 
            // rbStartPgBeenden
            // 
            this.rbStartPgBeenden.ItemLinks.Add(this.rbStartCmdEnd);
            this.rbStartPgBeenden.Name = "rbStartPgBeenden";
            this.rbStartPgBeenden.Text = "Beenden";
            // 
            // rbStartCmdEnd
            // 
            this.rbStartCmdEnd.Caption = "Beenden";
            this.rbStartCmdEnd.Name = "rbStartCmdEnd";
            this.rbStartCmdEnd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbStartCmdEnd_ItemClick);
            // 
            // rbPageExtras
            // 
            this.rbPageExtras.Groups.Add(this.rbExtrastPgParameter);
            this.rbPageExtras.Groups.Add(this.rbExtrasPgBenutzer);
            this.rbPageExtras.Groups.Add(this.rbExtrasPgVertrag);
            this.rbPageExtras.Groups.Add(this.rbExtrasPgZuordnung);
            this.rbPageExtras.Groups.Add(this.rbExtrastPgDatensicherung);
            this.rbPageExtras.Groups.Add(this.rbExtrastPgImport);
            this.rbPageExtras.Groups.Add(this.rbExtrastPgFreischaltung);
            this.rbPageExtras.Groups.Add(this.rbExtrasPgNachrichten);
            this.rbPageExtras.Name = "rbPageExtras";
            this.rbPageExtras.Text = "Extras";
            // 
            // rbExtrastPgParameter
            // 
            this.rbExtrastPgParameter.ItemLinks.Add(this.rbExtrasCmdParameter);
            this.rbExtrastPgParameter.Name = "rbExtrastPgParameter";
            this.rbExtrastPgParameter.Text = "Einstellungen";
            // 
            // rbExtrasCmdParameter
            // 
            this.rbExtrasCmdParameter.Caption = "Einstellungen";
            this.rbExtrasCmdParameter.Name = "rbExtrasCmdParameter";
            this.rbExtrasCmdParameter.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbOptionenCmdParameter_ItemClick);
            // 
            // rbExtrasPgBenutzer
            // 
            this.rbExtrasPgBenutzer.ItemLinks.Add(this.rbExtrasCmdChangeUser);
            this.rbExtrasPgBenutzer.Name = "rbExtrasPgBenutzer";
            this.rbExtrasPgBenutzer.Text = "Benutzer";
            // 
            // rbExtrasCmdChangeUser
            // 
            this.rbExtrasCmdChangeUser.Caption = "Benutzer wechseln";
            this.rbExtrasCmdChangeUser.Name = "rbExtrasCmdChangeUser";
            this.rbExtrasCmdChangeUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbExtrasCmdChangeUser_ItemClick);
            // 
            // rbExtrasPgVertrag
            // 
            this.rbExtrasPgVertrag.ItemLinks.Add(this.rbExtrasCmdVertragKopieren);
            this.rbExtrasPgVertrag.ItemLinks.Add(this.rbExtrasCmdVertragVerschieben);
            this.rbExtrasPgVertrag.Name = "rbExtrasPgVertrag";
            this.rbExtrasPgVertrag.Text = "Vertrag";
            // 
            // rbExtrasCmdVertragKopieren
            // 
            this.rbExtrasCmdVertragKopieren.Caption = "Vertrag kopieren";
            this.rbExtrasCmdVertragKopieren.Name = "rbExtrasCmdVertragKopieren";
            this.rbExtrasCmdVertragKopieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbStartCmdVertragKopieren_ItemClick);
            // 
            // rbExtrasCmdVertragVerschieben
            // 
            this.rbExtrasCmdVertragVerschieben.Caption = "Vertrag verschieben";
            this.rbExtrasCmdVertragVerschieben.Name = "rbExtrasCmdVertragVerschieben";
            this.rbExtrasCmdVertragVerschieben.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbExtrasCmdVertragVerschieben_ItemClick);
            // 
            // rbExtrasPgZuordnung
            // 
            this.rbExtrasPgZuordnung.ItemLinks.Add(this.rbExtrasCmdZuordnungVNUser);
            this.rbExtrasPgZuordnung.Name = "rbExtrasPgZuordnung";
            this.rbExtrasPgZuordnung.Text = "Zuordnung";
            // 
            // rbExtrasCmdZuordnungVNUser
            // 
            this.rbExtrasCmdZuordnungVNUser.Caption = "Benutzer zuordnen";
            this.rbExtrasCmdZuordnungVNUser.Name = "rbExtrasCmdZuordnungVNUser";
            this.rbExtrasCmdZuordnungVNUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbExtrasCmdZuordnungVNUser_ItemClick);
            // 
            // rbExtrastPgDatensicherung
            // 
            this.rbExtrastPgDatensicherung.ItemLinks.Add(this.rbExtrasCmdBackup);
            this.rbExtrastPgDatensicherung.ItemLinks.Add(this.rbExtrasCmdRestore);
            this.rbExtrastPgDatensicherung.Name = "rbExtrastPgDatensicherung";
            this.rbExtrastPgDatensicherung.Text = "Datensicherung";
            // 
            // rbExtrasCmdBackup
            // 
            this.rbExtrasCmdBackup.Caption = "Sichern";
            this.rbExtrasCmdBackup.Name = "rbExtrasCmdBackup";
            this.rbExtrasCmdBackup.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbExtrasCmdBackup_ItemClick);
            // 
            // rbExtrasCmdRestore
            // 
            this.rbExtrasCmdRestore.Caption = "Wiederherstellen";
            this.rbExtrasCmdRestore.Name = "rbExtrasCmdRestore";
            this.rbExtrasCmdRestore.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbExtrasCmdRestore_ItemClick);
            // 
            // rbExtrastPgImport
            // 
            this.rbExtrastPgImport.ItemLinks.Add(this.rbExtrasCmdImportBanco);
            this.rbExtrastPgImport.Name = "rbExtrastPgImport";
            this.rbExtrastPgImport.Text = "Import";
            // 
            // rbExtrasCmdImportBanco
            // 
            this.rbExtrasCmdImportBanco.Caption = "BanCo-Import";
            this.rbExtrasCmdImportBanco.Name = "rbExtrasCmdImportBanco";
            this.rbExtrasCmdImportBanco.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbExtrasCmdImportBanco_ItemClick);
            // 
            // rbExtrastPgFreischaltung
            // 
            this.rbExtrastPgFreischaltung.ItemLinks.Add(this.rbExtrasCmdFreischaltung);
            this.rbExtrastPgFreischaltung.ItemLinks.Add(this.rbExtrasCmdFreischaltungUpgrade);
            this.rbExtrastPgFreischaltung.Name = "rbExtrastPgFreischaltung";
            this.rbExtrastPgFreischaltung.Text = "Freischaltung";
            // 
            // rbExtrasCmdFreischaltung
            // 
            this.rbExtrasCmdFreischaltung.Caption = "Freischalten";
            this.rbExtrasCmdFreischaltung.Name = "rbExtrasCmdFreischaltung";
            this.rbExtrasCmdFreischaltung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbExtrasCmdFreischaltung_ItemClick);
            // 
            // rbExtrasCmdFreischaltungUpgrade
            // 
            this.rbExtrasCmdFreischaltungUpgrade.Caption = "Upgrade";
            this.rbExtrasCmdFreischaltungUpgrade.Name = "rbExtrasCmdFreischaltungUpgrade";
            this.rbExtrasCmdFreischaltungUpgrade.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbExtrasCmdFreischaltungUpgrade_ItemClick);
            // 
            // rbExtrasPgNachrichten
            // 
            this.rbExtrasPgNachrichten.ItemLinks.Add(this.rbExtrasCmdNachrichten);
            this.rbExtrasPgNachrichten.Name = "rbExtrasPgNachrichten";
            this.rbExtrasPgNachrichten.Text = "Nachrichten";
            // 
            // rbExtrasCmdNachrichten
            // 
            this.rbExtrasCmdNachrichten.Caption = "Nachrichten";
            this.rbExtrasCmdNachrichten.Name = "rbExtrasCmdNachrichten";
            this.rbExtrasCmdNachrichten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbExtrasCmdNachrichten_ItemClick);
            // 
            // rbPageHilfe
            // 
            this.rbPageHilfe.Groups.Add(this.rbHilfePgHilfe);
            this.rbPageHilfe.Groups.Add(this.rbHilfePgUpdates);
            this.rbPageHilfe.Groups.Add(this.rbHilfePgInformationen);
            this.rbPageHilfe.Groups.Add(this.rbHilfePgSupport);
            this.rbPageHilfe.Groups.Add(this.rbHilfePgSoftware);
            this.rbPageHilfe.Name = "rbPageHilfe";
            this.rbPageHilfe.Text = "Hilfe";
            // 
            // rbHilfePgHilfe
            // 
            this.rbHilfePgHilfe.ItemLinks.Add(this.rbHilfeCmdHandbuch);
            this.rbHilfePgHilfe.Name = "rbHilfePgHilfe";
            this.rbHilfePgHilfe.Text = "Hilfe";
            // 
            // rbHilfeCmdHandbuch
            // 
            this.rbHilfeCmdHandbuch.Caption = "Handbuch";
            this.rbHilfeCmdHandbuch.Name = "rbHilfeCmdHandbuch";
            this.rbHilfeCmdHandbuch.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbHilfeCmdHandbuch_ItemClick);
            // 
            // rbHilfePgUpdates
            // 
            this.rbHilfePgUpdates.ItemLinks.Add(this.rbHilfeCmdUpdateFromServer);
            this.rbHilfePgUpdates.ItemLinks.Add(this.rbHilfeCmdUpdateInet);
            this.rbHilfePgUpdates.Name = "rbHilfePgUpdates";
            this.rbHilfePgUpdates.Text = "Updates";
            // 
            // rbHilfeCmdUpdateFromServer
            // 
            this.rbHilfeCmdUpdateFromServer.Caption = "Update prüfen";
            this.rbHilfeCmdUpdateFromServer.Name = "rbHilfeCmdUpdateFromServer";
            this.rbHilfeCmdUpdateFromServer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbHilfeCmdUpdateFromServer_ItemClick);
            // 
            // rbHilfeCmdUpdateInet
            // 
            this.rbHilfeCmdUpdateInet.Caption = "Update-Info";
            this.rbHilfeCmdUpdateInet.Name = "rbHilfeCmdUpdateInet";
            this.rbHilfeCmdUpdateInet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbHilfeCmdUpdateInet_ItemClick);
            // 
            // rbHilfePgInformationen
            // 
            this.rbHilfePgInformationen.ItemLinks.Add(this.rbHilfeCmdProdukt);
            this.rbHilfePgInformationen.ItemLinks.Add(this.rbHilfeCmdSystem);
            this.rbHilfePgInformationen.ItemLinks.Add(this.rbHilfeCmdSystemErweitert);
            this.rbHilfePgInformationen.ItemLinks.Add(this.rbHilfeCmdConnections);
            this.rbHilfePgInformationen.Name = "rbHilfePgInformationen";
            this.rbHilfePgInformationen.Text = "Informationen";
            // 
            // rbHilfeCmdProdukt
            // 
            this.rbHilfeCmdProdukt.Caption = "Produktinfo";
            this.rbHilfeCmdProdukt.Name = "rbHilfeCmdProdukt";
            this.rbHilfeCmdProdukt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbHilfeCmdProdukt_ItemClick);
            // 
            // rbHilfeCmdSystem
            // 
            this.rbHilfeCmdSystem.Caption = "Systeminfo";
            this.rbHilfeCmdSystem.Name = "rbHilfeCmdSystem";
            this.rbHilfeCmdSystem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbHilfeCmdSystem_ItemClick);
            // 
            // rbHilfeCmdSystemErweitert
            // 
            this.rbHilfeCmdSystemErweitert.Caption = "Erweiterte Systeminfo";
            this.rbHilfeCmdSystemErweitert.Name = "rbHilfeCmdSystemErweitert";
            this.rbHilfeCmdSystemErweitert.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbHilfeCmdSystemErweitert_ItemClick);
            // 
            // rbHilfeCmdConnections
            // 
            this.rbHilfeCmdConnections.Caption = "Verbindungen testen";
            this.rbHilfeCmdConnections.Name = "rbHilfeCmdConnections";
            this.rbHilfeCmdConnections.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbHilfeCmdConnections_ItemClick);
            // 
            // rbHilfePgSupport
            // 
            this.rbHilfePgSupport.ItemLinks.Add(this.rbHilfeCmdFernwartung);
            this.rbHilfePgSupport.Name = "rbHilfePgSupport";
            this.rbHilfePgSupport.Text = "Support";
            // 
            // rbHilfeCmdFernwartung
            // 
            this.rbHilfeCmdFernwartung.Caption = "Fernwartung";
            this.rbHilfeCmdFernwartung.Name = "rbHilfeCmdFernwartung";
            this.rbHilfeCmdFernwartung.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbHilfeCmdFernwartung_ItemClick);
            // 
            // rbHilfePgSoftware
            // 
            this.rbHilfePgSoftware.ItemLinks.Add(this.rbHilfeCmdSoftware);
            this.rbHilfePgSoftware.ItemLinks.Add(this.rbHilfeCmdTelreNorInet);
            this.rbHilfePgSoftware.ItemLinks.Add(this.rbHilfeCmdMibelixInet);
            this.rbHilfePgSoftware.ItemLinks.Add(this.rbHilfeCmdMibelixBancoInet);
            this.rbHilfePgSoftware.Name = "rbHilfePgSoftware";
            this.rbHilfePgSoftware.Text = "Software";
            // 
            // rbHilfeCmdSoftware
            // 
            this.rbHilfeCmdSoftware.Caption = "Weitere Software";
            this.rbHilfeCmdSoftware.Name = "rbHilfeCmdSoftware";
            this.rbHilfeCmdSoftware.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbHilfeCmdSoftware_ItemClick);
            // 
            // rbHilfeCmdTelreNorInet
            // 
            this.rbHilfeCmdTelreNorInet.Caption = "TELRENOR im Internet";
            this.rbHilfeCmdTelreNorInet.Name = "rbHilfeCmdTelreNorInet";
            this.rbHilfeCmdTelreNorInet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbHilfeCmdTelreNorInet_ItemClick);
            // 
            // rbHilfeCmdMibelixInet
            // 
            this.rbHilfeCmdMibelixInet.Caption = "MIBELIX im Internet";
            this.rbHilfeCmdMibelixInet.Name = "rbHilfeCmdMibelixInet";
            this.rbHilfeCmdMibelixInet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbHilfeCmdMibelixInet_ItemClick);
            // 
            // rbHilfeCmdMibelixBancoInet
            // 
            this.rbHilfeCmdMibelixBancoInet.Caption = "BanCo im Internet";
            this.rbHilfeCmdMibelixBancoInet.Name = "rbHilfeCmdMibelixBancoInet";
            this.rbHilfeCmdMibelixBancoInet.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.rbHilfeCmdMibelixBancoInet_ItemClick);
            // 
            // mnuContext
            // 
            this.mnuContext.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.neuePersonErfassenToolStripMenuItem,
            this.neuenVertragErfassenToolStripMenuItem,
            this.toolStripSeparator1,
            this.neuenVertragErfassenQuickToolStripMenuItem});
            this.mnuContext.ImageScalingSize = new System.Drawing.Size(28, 28);
            this.mnuContext.Name = "mnuContext";
            this.mnuContext.Opening += new System.ComponentModel.CancelEventHandler(this.mnuContext_Opening);
            // 
            // neuePersonErfassenToolStripMenuItem
            // 
            this.neuePersonErfassenToolStripMenuItem.Name = "neuePersonErfassenToolStripMenuItem";
            this.neuePersonErfassenToolStripMenuItem.Text = "Neuen Vertragsnehmer erfassen";
            this.neuePersonErfassenToolStripMenuItem.Click += new System.EventHandler(this.neuePersonErfassenToolStripMenuItem_Click);
            // 
            // neuenVertragErfassenToolStripMenuItem
            // 
            this.neuenVertragErfassenToolStripMenuItem.Name = "neuenVertragErfassenToolStripMenuItem";
            this.neuenVertragErfassenToolStripMenuItem.Text = "Neuen Vertrag erfassen";
            this.neuenVertragErfassenToolStripMenuItem.Click += new System.EventHandler(this.neuenVertragErfassenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // neuenVertragErfassenQuickToolStripMenuItem
            // 
            this.neuenVertragErfassenQuickToolStripMenuItem.Name = "neuenVertragErfassenQuickToolStripMenuItem";
            this.neuenVertragErfassenQuickToolStripMenuItem.Text = "Neuen Vertrag schnell erfassen";
            this.neuenVertragErfassenQuickToolStripMenuItem.Click += new System.EventHandler(this.neuenVertragErfassenQuickToolStripMenuItem_Click);
            // 
            // mnuContextTreeView
            // 
            this.mnuContextTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTreeViewRenameVertrag,
            this.mnuTreeViewRenameCategory,
            this.toolStripSeparator2,
            this.mnuTreeViewMove,
            this.mnuTreeViewCopy,
            this.mnuTreeViewAssign,
            this.toolStripSeparator3,
            this.mnuTreeViewDelete,
            this.toolStripSeparator4,
            this.mnuTreeViewClear});
            this.mnuContextTreeView.Name = "mnuContextTreeView";
            this.mnuContextTreeView.Opening += new System.ComponentModel.CancelEventHandler(this.mnuContextTreeView_Opening);
            // 
            // mnuTreeViewRenameVertrag
            // 
            this.mnuTreeViewRenameVertrag.Name = "mnuTreeViewRenameVertrag";
            this.mnuTreeViewRenameVertrag.Text = "Vertrag umbenennen";
            this.mnuTreeViewRenameVertrag.Click += new System.EventHandler(this.mnuTreeViewRename_Click);
            // 
            // mnuTreeViewRenameCategory
            // 
            this.mnuTreeViewRenameCategory.Name = "mnuTreeViewRenameCategory";
            this.mnuTreeViewRenameCategory.Text = "Kategorie umbenennen";
            this.mnuTreeViewRenameCategory.Click += new System.EventHandler(this.mnuTreeViewRenameCategory_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // mnuTreeViewMove
            // 
            this.mnuTreeViewMove.Name = "mnuTreeViewMove";
            this.mnuTreeViewMove.Text = "Position verschieben";
            this.mnuTreeViewMove.Click += new System.EventHandler(this.mnuTreeViewMove_Click);
            // 
            // mnuTreeViewCopy
            // 
            this.mnuTreeViewCopy.Name = "mnuTreeViewCopy";
            this.mnuTreeViewCopy.Text = "Vertrag kopieren";
            this.mnuTreeViewCopy.Click += new System.EventHandler(this.cmdTreeViewCopy_Click);
            // 
            // mnuTreeViewAssign
            // 
            this.mnuTreeViewAssign.Name = "mnuTreeViewAssign";
            this.mnuTreeViewAssign.Text = "Vertrag anderem Vertragsnehmer zuordnen";
            this.mnuTreeViewAssign.Click += new System.EventHandler(this.mnuTreeViewAssign_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // mnuTreeViewDelete
            // 
            this.mnuTreeViewDelete.Name = "mnuTreeViewDelete";
            this.mnuTreeViewDelete.Text = "Löschen";
            this.mnuTreeViewDelete.Click += new System.EventHandler(this.mnuTreeViewDelete_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // mnuTreeViewClear
            // 
            this.mnuTreeViewClear.Name = "mnuTreeViewClear";
            this.mnuTreeViewClear.Text = "Baumansicht leeren";
            this.mnuTreeViewClear.Click += new System.EventHandler(this.mnuTreeViewClear_Click);
            // 
            // mnuTermin
            // 
            this.mnuTermin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.terminErledigenToolStripMenuItem});
            this.mnuTermin.Name = "mnuTermin";
            // 
            // terminErledigenToolStripMenuItem
            // 
            this.terminErledigenToolStripMenuItem.Name = "terminErledigenToolStripMenuItem";
            this.terminErledigenToolStripMenuItem.Text = "Termin erledigt";
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.treeView);
            this.pnlLeft.Controls.Add(this.pnlButtonsBottom);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(0, 118);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(274, 643);
            this.pnlLeft.TabIndex = 1;
            // 
            // treeView
            // 
            this.treeView.AllowDrop = true;
            this.treeView.ContextMenuStrip = this.mnuContextTreeView;
            this.treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView.HideSelection = false;
            this.treeView.Location = new System.Drawing.Point(0, 0);
            this.treeView.Name = "treeView";
            this.treeView.ShowNodeToolTips = true;
            this.treeView.Size = new System.Drawing.Size(274, 603);
            this.treeView.TabIndex = 0;
            this.treeView.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterCollapse);
            this.treeView.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterExpand);
            this.treeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView_AfterSelect);
            this.treeView.Click += new System.EventHandler(this.treeView_Click);
            this.treeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView_DragDrop);
            this.treeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView_DragEnter);
            this.treeView.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView_DragOver);
            this.treeView.Enter += new System.EventHandler(this.treeView_Enter);
            this.treeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeView_KeyDown);
            this.treeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseDown);
            this.treeView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseMove);
            this.treeView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.treeView_MouseUp);
            // 
            // pnlButtonsBottom
            // 
            this.pnlButtonsBottom.Controls.Add(this.cmdAdd);
            this.pnlButtonsBottom.Controls.Add(this.cmdDelete);
            this.pnlButtonsBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtonsBottom.Location = new System.Drawing.Point(0, 603);
            this.pnlButtonsBottom.Name = "pnlButtonsBottom";
            this.pnlButtonsBottom.Padding = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.pnlButtonsBottom.Size = new System.Drawing.Size(274, 40);
            this.pnlButtonsBottom.TabIndex = 1;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Dock = System.Windows.Forms.DockStyle.Left;
            this.cmdAdd.Location = new System.Drawing.Point(4, 6);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(124, 28);
            this.cmdAdd.TabIndex = 0;
            this.cmdAdd.Text = "Neu";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmdDelete.Location = new System.Drawing.Point(146, 6);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(124, 28);
            this.cmdDelete.TabIndex = 1;
            this.cmdDelete.Text = "Löschen";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // splitter
            // 
            this.splitter.Location = new System.Drawing.Point(274, 118);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(4, 643);
            this.splitter.TabIndex = 2;
            this.splitter.TabStop = false;
            this.splitter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_SplitterMoved);
            // 
            // pnlFill
            // 
            this.pnlFill.Controls.Add(this.pnlWork);
            this.pnlFill.Controls.Add(this.pnlHeading);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(278, 118);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(986, 643);
            this.pnlFill.TabIndex = 3;
            // 
            // pnlHeading
            // 
            this.pnlHeading.BackColor = System.Drawing.Color.White;
            this.pnlHeading.Controls.Add(this.picOwnName);
            this.pnlHeading.Controls.Add(this.lblHeadingRegular);
            this.pnlHeading.Controls.Add(this.lblHeadingBold);
            this.pnlHeading.Controls.Add(this.picHeading);
            this.pnlHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeading.Location = new System.Drawing.Point(0, 0);
            this.pnlHeading.Name = "pnlHeading";
            this.pnlHeading.Padding = new System.Windows.Forms.Padding(6);
            this.pnlHeading.Size = new System.Drawing.Size(986, 52);
            this.pnlHeading.TabIndex = 0;
            // 
            // picHeading
            // 
            this.picHeading.Dock = System.Windows.Forms.DockStyle.Left;
            this.picHeading.Location = new System.Drawing.Point(6, 6);
            this.picHeading.Name = "picHeading";
            this.picHeading.Size = new System.Drawing.Size(40, 40);
            this.picHeading.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picHeading.TabIndex = 0;
            this.picHeading.TabStop = false;
            this.picHeading.MouseEnter += new System.EventHandler(this.picHeading_MouseEnter);
            // 
            // lblHeadingBold
            // 
            this.lblHeadingBold.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblHeadingBold.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingBold.Location = new System.Drawing.Point(46, 6);
            this.lblHeadingBold.Name = "lblHeadingBold";
            this.lblHeadingBold.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.lblHeadingBold.Size = new System.Drawing.Size(200, 40);
            this.lblHeadingBold.TabIndex = 1;
            this.lblHeadingBold.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeadingRegular
            // 
            this.lblHeadingRegular.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblHeadingRegular.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeadingRegular.Location = new System.Drawing.Point(246, 6);
            this.lblHeadingRegular.Name = "lblHeadingRegular";
            this.lblHeadingRegular.Size = new System.Drawing.Size(300, 40);
            this.lblHeadingRegular.TabIndex = 2;
            this.lblHeadingRegular.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picOwnName
            // 
            this.picOwnName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picOwnName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picOwnName.Dock = System.Windows.Forms.DockStyle.Left;
            this.picOwnName.Location = new System.Drawing.Point(546, 6);
            this.picOwnName.Name = "picOwnName";
            this.picOwnName.Size = new System.Drawing.Size(24, 40);
            this.picOwnName.TabIndex = 3;
            this.picOwnName.TabStop = false;
            this.toolie.SetToolTip(this.picOwnName, "Eigenen Namen vergeben (F2)");
            this.picOwnName.Visible = false;
            this.picOwnName.Click += new System.EventHandler(this.picOwnName_Click);
            // 
            // pnlWork
            // 
            this.pnlWork.AutoScroll = true;
            this.pnlWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWork.Location = new System.Drawing.Point(0, 52);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(986, 591);
            this.pnlWork.TabIndex = 1;
            // 
            // FrmMain
            // 
            this.ClientSize = new System.Drawing.Size(1264, 761);
            this.Controls.Add(this.pnlFill);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.rbMain);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 600);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TELRENOR Vertragsverwaltung";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.Shown += new System.EventHandler(this.FrmMain_Shown);
            this.ResizeBegin += new System.EventHandler(this.FrmMain_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.FrmMain_ResizeEnd);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FrmMain_KeyDown);
            this.mnuContext.ResumeLayout(false);
            this.mnuContextTreeView.ResumeLayout(false);
            this.mnuTermin.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.pnlButtonsBottom.ResumeLayout(false);
            this.pnlFill.ResumeLayout(false);
            this.pnlHeading.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picHeading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picOwnName)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
