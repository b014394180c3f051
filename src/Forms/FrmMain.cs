/*
 * Sets up and runs the program's main window. The constructor registers the form in
 * MyGlobal.frmMain and then calls init. init applies the skin and builds the title from the
 * licence and current user. It then creates the tree, panel, XML, database, campaign and category
 * handlers and restores the current user's last window placement. Last, it draws the context-menu
 * images and adapts ribbon items to the licence type, the Banco installations found and large-font
 * settings. The handlers live in private fields shared by the form's members, and only TreeHandler
 * is exposed.
 */
using TelreNor.Classes;
using TelreNor.Creators;
using TelreNor.Handler;
using TelreNor.Helper;
using TelreNor.Misc.Classes4All;
using TelreNor.Misc.CtlMiscThings;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Threading.Timer;

namespace TelreNor.Forms
{
    /// <summary>
    /// Das Mainform
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// TreeView-Handler! Ist public, damit sich der PanelHandler-Klasse darauf z. B. das aktuell ausgew?hlte Element im Tree holen kann.
        /// </summary>
        public TelreNor.Handler.TreeViewHandler TreeHandler { get; private set; }

        /// <summary>
        /// Win32 value of the WM_SYSCOMMAND window message; the next two constants are that
        /// message's command codes for maximizing and restoring a window.
        /// </summary>
        private const int WM_SYSCOMMAND = 0x0112;
        private const int SC_MAXIMIZE = 0xF030;
        private const int SC_RESTORE = 0xF120;

        #region controls
        internal RibbonControl rbMain;
        internal ImageCollection ilstRibbonSmall;
        internal BarButtonItem rbStartCmdSave;
        internal BarButtonItem rbStartCmdOpen;
        internal BarButtonItem rbStartCmdEnd;
        internal BarButtonItem rbStartCmdNewPerson;
        internal BarButtonItem rbAuswertenCmdAuswerten;
        internal BarButtonItem rbHilfeCmdHandbuch;
        internal BarButtonItem rbHilfeCmdProdukt;
        internal BarButtonItem rbHilfeCmdSystem;
        internal BarButtonItem rbHilfeCmdSystemErweitert;
        internal BarButtonItem rbHilfeCmdMibelixInet;
        internal BarButtonItem rbHilfeCmdFernwartung;
        internal BarButtonItem rbHilfeCmdSoftware;
        internal BarButtonItem rbExtrasCmdParameter;
        internal BarButtonItem rbHilfeCmdConnections;
        internal BarButtonItem rbHilfeCmdUpdateFromServer;
        internal BarButtonItem rbHilfeCmdUpdateInet;
        internal ImageCollection ilstRibbonLarge;
        internal RibbonPage rbPageStart;
        internal RibbonPageGroup rbStartPgNew;
        internal RibbonPageGroup rbStartPgOpen2;
        internal RibbonPageGroup rbStartPgSave2;
        internal RibbonPageGroup rbAuswertentPgAuswerten;
        internal RibbonPage rbPageExtras;
        internal RibbonPageGroup rbExtrastPgParameter;
        internal RibbonPage rbPageHilfe;
        internal RibbonPageGroup rbHilfePgHilfe;
        internal RibbonPageGroup rbHilfePgUpdates;
        internal RibbonPageGroup rbHilfePgSoftware;
        internal RibbonPageGroup rbHilfePgInformationen;
        internal RibbonPageGroup rbHilfePgSupport;
        internal BarAndDockingController BarAndDockingControllerRibbon;
        internal ToolTip toolie;
        internal RibbonPage ribbonPage1;
        internal RibbonPageGroup rbStartPgOpen;
        internal BarButtonItem rbStartCmdListe;
        internal RibbonPageGroup rbStartPgSave;
        internal BarButtonItem barButtonItem1;
        internal BarButtonItem barButtonItem2;
        internal BarButtonItem rbStartCmdSaveAll;
        internal RibbonPageGroup rbStartPgTemplates;
        internal BarButtonItem rbStartCmdTemplateLoad;
        internal BarButtonItem rbStartCmdTemplateSave;
        internal RibbonPageGroup rbStartPgHotFive;
        internal BarListItem rbStartLstHotFive;
        internal RibbonPageGroup rbStartPgEnd;
        internal BarButtonItem barButtonItem3;
        internal RibbonPage rbPageDarl;
        internal RibbonPageGroup rbDarlPgStd;
        internal BarButtonItem rbDarlCmdAA;
        internal BarButtonItem rbDarlCmdTA;
        internal BarButtonItem rbDarlCmdFA;
        internal BarButtonItem rbDarlCmdRA;
        internal BarButtonItem rbDarlCmdBA;
        internal RibbonPageGroup rbDarlPgEce;
        internal BarLinkContainerItem rbDarllstEce;
        internal BarButtonItem rbDarlCmdTAEuri;
        internal BarButtonItem rbDarlCmdTACapFloor;
        internal BarButtonItem rbDarlCmdTASwapFA;
        internal BarButtonItem rbDarlCmdTASwapTA;
        internal BarButtonItem rbDarlCmdFAEuri;
        internal BarButtonItem rbDarlCmdFACapFloor;
        internal BarButtonItem rbDarlCmdFASwapFA;
        internal RibbonPageGroup RbDarlPgSchnell;
        internal BarLinkContainerItem rbDarlLstSchnell;
        internal BarButtonItem rbDarlCmdAS;
        internal BarButtonItem rbDarlCmdTS;
        internal BarButtonItem rbDarlCmdFS;
        internal BarButtonItem rbDarlCmdRS;
        internal BarButtonItem rbDarlCmdBS;
        internal RibbonPageGroup RbDarlPgForward;
        internal BarLinkContainerItem rbDarlLstForward;
        internal BarButtonItem rbDarlCmdAAF;
        internal BarButtonItem rbDarlCmdTAF;
        internal BarButtonItem rbDarlCmdFAF;
        internal RibbonPageGroup RbDarlPgModAbl;
        internal BarLinkContainerItem rbDarlLstAbloesung;
        internal BarButtonItem rbDarlCmdModAAA;
        internal BarButtonItem rbDarlCmdModATA;
        internal BarButtonItem rbDarlCmdModAFA;
        internal RibbonPageGroup RbDarlPgListen;
        internal BarButtonItem rbDarlCmdListen;
        internal RibbonPageGroup RbDarlPgGR;
        internal BarButtonItem rbDarlCmdGR;
        internal RibbonPage rbPageAuswerten;
        internal RibbonPageGroup rbAuswertenPgTplan;
        internal BarButtonItem rbAuswertenCmdESIS;
        internal BarButtonItem rbAuswertenCmdVVI;
        internal BarButtonItem rbAuswertenCmdTplan;
        internal BarButtonItem rbAuswertenCmdGesTplan;
        internal RibbonPageGroup rbAuswertenPgVergl;
        internal BarButtonItem rbAuswertenCmdVergl;
        internal RibbonPageGroup rbAuswertenPgZinsab;
        internal BarButtonItem rbAuswertenCmdZinsab;
        internal RibbonPageGroup rbAuswertenPgMultiuse;
        internal BarButtonItem rbAuswertenCmdMultiuse;
        internal RibbonPageGroup rbAuswertenPgGrafik;
        internal BarButtonItem rbAuswertenCmdGrafik;
        internal RibbonPageGroup rbAuswertenPgEingabedaten;
        internal BarLinkContainerItem rbAuswertenLstEingabedaten;
        internal BarButtonItem rbEDCmdAlle;
        internal BarButtonItem rbEDCmdDN;
        internal BarButtonItem rbEDCmdHauptfenster;
        internal BarButtonItem rbEDCmdSonderfaelle;
        internal BarButtonItem rbEDCmdUr;
        internal BarButtonItem rbEDCmdAktuell;
        internal BarButtonItem rbEDCmdGeb;
        internal BarButtonItem rbEDCmdRaten;
        internal BarButtonItem rbEDCmdZinsen;
        internal BarButtonItem rbEDCmdZinsEin;
        internal BarButtonItem rbEDCmdSozahl;
        internal BarButtonItem rbEDCmdTeilaus;
        internal BarButtonItem rbEDCmdUst;
        internal BarButtonItem rbEDCmdNA;
        internal BarButtonItem rbEDCmdTNA;
        internal BarButtonItem rbEDCmdKuend;
        internal BarButtonItem rbEDCmdVE;
        internal BarButtonItem rbEDCmdDE;
        internal BarButtonItem rbEDCmdDA;
        internal BarButtonItem rbEDCmdSVE;
        internal BarButtonItem rbEDCmdSDE;
        internal BarButtonItem rbEDCmdWI;
        internal BarButtonItem rbEDCmdGR;
        internal BarButtonItem rbEDCmdProt;
        internal BarButtonItem rbEDCmdPara;
        internal RibbonPageGroup rbAuswertenPgModulBeratung;
        internal BarButtonItem rbAuswertenCmdModulB;
        internal RibbonPage rbPageAnschreiben;
        internal RibbonPageGroup rbAnschreibenPgAusdrucken;
        internal BarButtonItem rbAnschreibenCmdAusdrucken;
        internal RibbonPageGroup rbAnschreibenPgTextver;
        internal BarButtonItem rbAnschreibenCmdTextver;
        internal RibbonPageGroup rbAnschreibenPgBearbeiten;
        internal BarButtonItem rbAnschreibenCmdNeu;
        internal BarButtonItem rbAnschreibenCmdBearbeiten;
        internal RibbonPage rbPageVersenden;
        internal RibbonPageGroup rbVersendenPgVersenden;
        internal BarButtonItem rbVersendenCmdMIBELIX;
        internal BarButtonItem rbVersendenCmdMail;
        internal RibbonPage rbPageImport;
        internal RibbonPageGroup rbImportPgBerechnungen;
        internal BarButtonItem rbImportCmdImport;
        internal BarButtonItem rbImportCmdExport;
        internal BarButtonItem rbImportCmdExportMibelix;
        internal RibbonPageGroup rbImportPgSQLServer;
        internal BarButtonItem rbImportCmdSQLServer;
        internal RibbonPageGroup rbImportPgFiles;
        internal BarButtonItem rbImportCmdXml;
        internal BarButtonItem rbImportCmdCsv;
        internal BarButtonItem rbImportCmdTextSemi;
        internal BarButtonItem rbImportCmdTextTab;
        internal BarButtonItem rbImportCmdTextSpace;
        internal RibbonPageGroup rbImportPgNationalbank;
        internal BarButtonItem rbImportCmdNBImport;
        internal BarButtonItem rbImportCmdNBExport;
        internal RibbonPageGroup rbImportPgDz;
        internal BarButtonItem rbImportCmdDZImport;
        internal RibbonPage rbPageModule;
        internal RibbonPageGroup rbModulePgVorhanden;
        internal RibbonPageGroup rbModulePgTest;
        internal RibbonPageGroup rbModulePgSoftware;
        internal BarButtonItem rbModuleCmdSoftware;
        internal RibbonPage rbPageOptionen;
        internal RibbonPageGroup rbOptionenPgVerwaltung;
        internal BarButtonItem rbOptionenCmdBerater;
        internal BarButtonItem rbOptionenCmdUebertragung;
        internal RibbonPageGroup rbOptionenPgStammdaten;
        internal BarButtonItem barButtonItem4;
        internal RibbonPage ribbonPage2;
        internal RibbonPageGroup ribbonPageGroup1;
        internal BarButtonItem rbHilfeCmdHilfe;
        internal RibbonPageGroup ribbonPageGroup2;
        internal BarButtonItem barButtonItem5;
        internal BarButtonItem rbHilfeCmdUpdate;
        internal BarButtonItem barButtonItem6;
        internal RibbonPageGroup rbHilfePgInfo;
        internal BarButtonItem barButtonItem7;
        internal BarButtonItem rbHilfeCmdSytemExtended;
        internal BarButtonItem barButtonItem8;
        internal BarButtonItem barButtonItem9;
        internal RibbonPageGroup ribbonPageGroup3;
        internal BarButtonItem rbHilfeCmdSupport;
        internal BarButtonItem barButtonItem10;
        internal BarButtonItem barButtonItem11;
        internal RibbonPageGroup rbHilfePgAktualisierung;
        internal BarButtonItem rbHilfeCmdAktualisierung;
        internal RibbonPageGroup rbHilfePgSQLServer;
        internal BarButtonItem rbHilfeCmdSQLServer;
        internal BarButtonItem BarButtonItem13;
        internal BarStaticItem rbQuickLabel;
        private Panel pnlLeft;
        /// <summary>
        /// init sets its SplitPosition to 274, which is the size of the control the splitter is
        /// docked against.
        /// </summary>
        private Splitter splitter;
        private Panel pnlFill;
        /// <summary>
        /// Handed to the TreeViewHandler created in init, which is stored in TreeHandler.
        /// </summary>
        private TreeView treeView;
        private Panel pnlWork;
        private Panel pnlHeading;
        private Panel pnlButtonsBottom;
        private Panel pnlButtonsTop;
        private Button cmdDelete;
        private Button cmdAdd;
        /// <summary>
        /// init puts images on the items at indexes 0, 1 and 3, so this menu needs at least four
        /// items in that order.
        /// </summary>
        private ContextMenuStrip mnuContext;
        private ToolStripMenuItem neuePersonErfassenToolStripMenuItem;
        private ToolStripMenuItem neuenVertragErfassenToolStripMenuItem;
        private BarButtonItem rbStartCmdNewVertrag;
        internal BarButtonItem barButtonItem12;
        private BarButtonItem rbStartCmdTermine;
        private RibbonPageGroup rbStartPgTermine;
        private Label lblHeadingBold;
        private PictureBox picHeading;
        private BarButtonItem rbStartCmdErinnerungen;
        private RibbonPageGroup rbStartPgBeenden;
        private Label lblHeadingRegular;
        private ContextMenuStrip mnuTermin;
        private ToolStripMenuItem terminErledigenToolStripMenuItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private RibbonPageGroup rbExtrastPgFreischaltung;
        private BarButtonItem rbExtrasCmdFreischaltung;
        private BarButtonItem rbExtrasCmdImportBanco;
        private RibbonPageGroup rbExtrastPgImport;
        private ContextMenuStrip mnuContextTreeView;
        private ToolStripMenuItem mnuTreeViewClear;
        private Label lblUebersicht;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuTreeViewDelete;
        private BarButtonItem rbStartCmdNewVertragQuick;
        private ToolStripMenuItem neuenVertragErfassenQuickToolStripMenuItem;
        private ToolStripMenuItem mnuTreeViewMove;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private BarButtonItem rbHilfeCmdTelreNorInet;
        private BarButtonItem rbHilfeCmdMibelixBancoInet;
        private PictureBox picOwnName;
        private ToolStripMenuItem mnuTreeViewRenameVertrag;
        private ToolStripSeparator toolStripSeparator4;
        private BarButtonItem rbExtrasCmdBackup;
        private BarButtonItem rbExtrasCmdRestore;
        private RibbonPageGroup rbExtrastPgDatensicherung;
        private BarButtonItem rbExtrasCmdVertragVerschieben;
        private RibbonPageGroup rbExtrasPgZuordnung;
        private ToolStripMenuItem mnuTreeViewAssign;
        private BarButtonItem rbExtrasCmdFreischaltungUpgrade;
        private BarButtonItem rbExtrasCmdNachrichten;
        private RibbonPageGroup rbExtrasPgNachrichten;
        private ToolStripMenuItem mnuTreeViewRenameCategory;
        private ToolStripSeparator toolStripSeparator5;
        private BarButtonItem rbExtrasCmdZuordnungVNUser;
        private BarStaticItem lblQuickbar;
        /// <summary>
        /// init sets its skin name to TelreNorSkin, which affects the DevExpress controls that
        /// follow the default look and feel.
        /// </summary>
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
        private BarButtonItem rbExtrasCmdVertragKopieren;
        private RibbonPageGroup rbExtrasPgVertrag;
        private ToolStripMenuItem mnuTreeViewCopy;
        private BarButtonItem rbExtrasCmdChangeUser;
        private RibbonPageGroup rbExtrasPgBenutzer;
        private BarButtonItem rbStartCmdVollversion;
        /// <summary>
        /// Set visible in init only when the licence type is eDemo.
        /// </summary>
        private RibbonPageGroup rbStartPgVollversion;
        private IContainer components = null;
        #endregion

        #region privates

        /// <summary>
        /// Null until init builds it with the work panel, the heading picture, both heading labels
        /// and picOwnName.
        /// </summary>
        private TelreNor.Handler.PanelHandler panelHandler = null;
        private XmlHandler xmlHandler = null;
        private string _formerXml = null;
        /// <summary>
        /// Built in init from MyGlobal.dbFilename and null before that.
        /// </summary>
        private DbHandler dbHandler = null;
        private ReportingHandler _rhdl = null;
        private bool _cameFromCloseButton
            = false;

        private Point _dragTreeViewBeginPoint
            = Point.Empty;
        private CampaignHandler _chdl = null;
        private bool _noNodeSelection = false;
        private CategoryHelper categoryHelper = null;
        private int _demo_remaining_days = Int32.MinValue;
        #endregion

        #region initializing
        public FrmMain()
        {
            // Must run first, because init reads and changes the controls this call creates, such
            // as treeView, mnuContext, splitter and rbMain.
            InitializeComponent();

            // Publishes this instance before init runs, so the global reference already exists
            // while the handlers are being built.
            MyGlobal.frmMain = this;

            // The wait cursor is set before init, so it shows during the startup work that
            // follows.
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            init();
        }
        #endregion

        /// <summary>
        /// Getter for TerminContextMenuStrip
        /// </summary>
        public ContextMenuStrip getContextMenuStripTermin()
        {
            // Exposes the private mnuTermin menu so code outside this form can attach or show it;
            // every call returns the same instance.
            return mnuTermin;
        }

        #region inits
        /// <summary>
        /// Runs once from the constructor. Handlers are created first, then the window placement is
        /// restored and images are drawn, then the ribbon checks run, with checkShowVNUser last.
        /// </summary>
        private void init()
        {
            //== Skin
            this.defaultLookAndFeel.LookAndFeel.SkinName = "TelreNorSkin";

            //== setze Titelzeile gleich wie bei den neueren MIBELIX-Programmen
            this.Text = composeTitle();

            //==
            TreeHandler = new TreeViewHandler(treeView);
            // The panel handler gets the work area and all heading controls, so it is the handler
            // that fills pnlWork and sets the heading picture, labels and picOwnName.
            panelHandler = new PanelHandler(pnlWork
                                   , picHeading
                                   , lblHeadingBold
                                   , lblHeadingRegular
                                   , picOwnName);
            // The XML, database, campaign and category handlers are created here, and each is
            // stored in a private field for the rest of the form.
            xmlHandler = new XmlHandler();
            // Bound to the database file named by MyGlobal.dbFilename at this point; later changes
            // to that global do not reach this instance.
            dbHandler = new DbHandler(MyGlobal.dbFilename);
            _chdl = new CampaignHandler();
            categoryHelper = new CategoryHelper();

            //== stelle Fenster in Position wie zuletzt verlassen
            var cuo = MyGlobal.config.Config.getUserObject4ActualUser();
            // The state comes from the settings object that getUserObject4ActualUser returns for
            // the user who is currently logged in.
            this.WindowState = cuo.LastWindowState;
            // A saved Minimized state becomes Normal, so the window never starts as a taskbar icon
            // only; the Normal branch below then applies the saved position.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }
            // Position and size are applied only for Normal. For Maximized the saved rectangle is
            // left unused and the window fills the screen.
            if (this.WindowState == FormWindowState.Normal)
            {
                this.Location = new Point(cuo.LastMainWindowRect.Left
                                        , cuo.LastMainWindowRect.Top);
                // Size is applied only when width and height are both positive. A saved rectangle
                // of 0 x 0, for example, keeps the current size, while its Left and Top are still
                // used as the location.
                if (cuo.LastMainWindowRect.Width > 0 && cuo.LastMainWindowRect.Height > 0)
                {
                    this.Size = new Size(cuo.LastMainWindowRect.Width
                                       , cuo.LastMainWindowRect.Height);
                }
            }

            //== erstelle dynamische Ressourcen
            TelreNor.Creators.ImageCreator ic = new TelreNor.Creators.ImageCreator();
            // Items are addressed by index. Item 0 gets a 28-pixel circle for the person type,
            // items 1 and 3 get white circles with the contract and quick-contract pictures, and
            // item 2 gets no image here.
            mnuContext.Items[0].Image = ic.createCircleImage(28
                                                           , MyEnums.EnumItemType.ePerson);
            mnuContext.Items[1].Image = ic.createCircleImage(28
                                                           , "#ffffff"
                                                           , null
                                                           , new ImageCreator.ImageObject() { Image = TelreNor.Properties.Resources.vertrag }
                                                           , false);

            mnuContext.Items[3].Image = ic.createCircleImage(28
                                                            ,  "#ffffff"
                                                            , null
                                                            , new ImageCreator.ImageObject() { Image = TelreNor.Properties.Resources.vertrag_schnell }
                                                            , false);

            //== setze Button-Aktivitaet in Menu Start
            checkEnabled();
            // Runs after checkEnabled and only switches the visibility of the licence-upgrade
            // button, following the rules in checkShowLizUpgrade.
            checkShowLizUpgrade();

            //== Wg. vereinzelt 'ontouch'-Problemen auf dem Surface: Wechsle Ribbon-Page, so dass kein Aufreiben wg. koordinaten-Problemen
            rbMain.SelectedPage
                = rbPageStart;

            //== und noch ein Hack: der Panel mit den Namensvorschl?gen wird hier bewusst schmaler gemacht! (steht so in $MibelixHelp!)
            this.splitter.SplitPosition = 274
                ;

            //== Wg. Exceptions bei Umlauten und dazu noch per UDP-Popup-Nachrichten wg. Sache mit "FP-Verlust": explizit einstellen, dass DevExpress uns mit Umlauten verschont!
            AppearanceObject.DefaultFont
                = this.Font
                ;

            //== pruefe Banco7, Banco8 und setze rbExtrasCmdImportBanco passend um
            if (hasBanco9() || hasBanco9usb())
            {
                // The checks run from Banco 9 down to Banco 7 and stop at the first hit, installed
                // or USB. For example, a machine with both Banco 8 and Banco 7 gets index 19 for
                // both images.
                this.rbExtrasCmdImportBanco.LargeImageIndex = 31;
                this.rbExtrasCmdImportBanco.ImageIndex = 31;
            }
            else if (hasBanco8() || hasBanco8usb())
            {
                // Reached only when no Banco 9 variant was found; a Banco 8 installation or USB
                // variant selects index 19.
                this.rbExtrasCmdImportBanco.LargeImageIndex = 19;
                this.rbExtrasCmdImportBanco.ImageIndex = 19;
            }
            else if (hasBanco7())
            {
                // Reached only when neither Banco 9 nor Banco 8 was found; a Banco 7 installation
                // selects index 17 for both sizes.
                rbExtrasCmdImportBanco.LargeImageIndex = 17;
                rbExtrasCmdImportBanco.ImageIndex = 17;
            }
            else
            {
                // With no Banco found, the large and small images use different indices: 19 for
                // large and 17 for small.
                rbExtrasCmdImportBanco.LargeImageIndex = 19;
                rbExtrasCmdImportBanco.ImageIndex = 17;
            }


            //-- zeige Zuordnung.-Gruppe?
            rbExtrasPgZuordnung.Visible
                = hasAssign();




            //== pruefe auf demo
            rbStartPgVollversion.Visible
                = MyGlobal.Lizenz.Lizenz.LizType
                  == MyEnums.EnumLizenzType.eDemo
                  ;

            #region check4LargeFonts
            // getInstance returns a shared checker. Its result carries the IsLargeFonts flag and
            // is also passed on to every height adaptation below.
            var respCheck
                = LargeFontsChecker.getInstance().check4LargeFonts();

            // Without large fonts nothing is resized, and the controls keep their current heights.
            if (respCheck.IsLargeFonts)
            {
                LargeFontsAdaptHelper lhlp
                    = new LargeFontsAdaptHelper();

                // Only the bottom button panel and the two buttons in it are adapted; no other
                // control's height changes here.
                lhlp.doAdaptHeight(this.pnlButtonsBottom, respCheck);

                lhlp.doAdaptHeight(this.cmdAdd, respCheck);
                lhlp.doAdaptHeight(this.cmdDelete, respCheck);
            }
            #endregion

            // Last step of init. It sets the assignment group's visibility from hasAssign() a
            // second time, after the large-font handling.
            checkShowVNUser();
        }
        /// <summary>
        /// Prueft ob Import-Files von Banco nach TELRENOR eingespielt werden duerfen
        /// </summary>
        private void checkBancoFileImport()
        {
            // The import runs only when the handler reports that an export is available; otherwise
            // nothing is imported and the cursor is left as it is.
            var ibfh = new BancoFileImportHandler();
            if (ibfh.isExportAvailable())
            {
                // The wait cursor covers the whole file import, and the form itself is passed to
                // doImportFromFiles.
                this.Cursor = Cursors.WaitCursor;

                //== pruefe auf export und importiere in die DB
                ibfh.doImportFromFiles(this);

                // Reached only when the import returns normally; if it throws, the cursor is not
                // reset by this method.
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Uebersteuert die Menueansicht fuer LIZ-Upgrade anbieten oder nicht
        /// </summary>
        private void checkShowLizUpgrade()
        {
            // Hides the upgrade button for four licence types: eSW, eComputerbild2021, eMandant
            // and ePCWelt2021. Every other type, eDemo included, gets Visibility Always, so a demo
            // licence shows the button.
            if (MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eSW
                || MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eComputerbild2021
                || MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.eMandant
                || MyGlobal.Lizenz.Lizenz.LizType == MyEnums.EnumLizenzType.ePCWelt2021)
            {
                // BarItemVisibility.Never hides the item whatever the ribbon's display state,
                // unlike OnlyInCustomizing or OnlyInRuntime.
                this.rbExtrasCmdFreischaltungUpgrade.Visibility = BarItemVisibility.Never;
            }
            else
                this.rbExtrasCmdFreischaltungUpgrade.Visibility = BarItemVisibility.Always;
        }
        /// <summary>
        /// Zeigt VN-User-Assign entsprechend an
        /// </summary>
        private void checkShowVNUser()
        {
            // The visibility depends only on hasAssign(), so each call re-evaluates it from that
            // check alone.
            rbExtrasPgZuordnung.Visible
               = hasAssign();
        }
        /// <summary>
        /// liefert zusammengesetzen Titeltext. DAS GILT FUER ALLE MIBELIX-Programme!!! (siehe auch $MibelixHelp)
        /// </summary>
        private string composeTitle()
        {
            // Example title: "TELRENOR Vertragsverwaltung, 1.40 (R1) (USB)  - <licence> (Aktueller
            // Benutzer: <user>)". The version text is fixed here and does not come from the
            // assembly.
            string ret = "TELRENOR Vertragsverwaltung, 1.40 (R1)";

            //== pruefe usb-exe
            ret = ret + " (USB) " + " - " + MyGlobal.Lizenz.Lizenz.ToString();

            // The user name is joined with string concatenation, so a null value appears as empty
            // text between the parentheses instead of throwing.
            ret = ret + " (Aktueller Benutzer: " + MyGlobal.actualUser + ")";

            // The result is used once in init as the window text; composeTitle does not change the
            // form itself.
            return ret;
        }
        #endregion
    }
}
