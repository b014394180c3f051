/*
 * Tests every panel that PanelCreator builds. The tests cover whether a panel writes back what it
 * read, how tree and list texts are composed, own names, deleting list rows and the rules for
 * running or ended contracts. They also cover category order in the tree and the quick-entry
 * dialog. fill puts a non-default value into each field, and write serialises a panel the way the
 * form does. A panel can therefore be filled, written, reloaded through PanelHandler and written
 * again for comparison. Dates use the dd.MM.yyyy form the date fields take. Most tests start with
 * TestEnv.NewDataFolder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Classes.Interfaces;
using TelreNor.Composers;
using TelreNor.Controls;
using TelreNor.Creators;
using TelreNor.Forms;
using TelreNor.Handler;
using TelreNor.Helper;
using TelreNor.Misc.Classes4All;
using TelreNor.Misc.CtlBemerkung;
using TelreNor.Misc.CtlDateEntry;
using TelreNor.Misc.CtlMiscThings;
using TelreNor.Misc.CtlNumentry;
using TelreNor.Panels;
using Xunit;

namespace TelreNor.Tests
{
    /// <summary>
    /// Panels of persons and contracts, categories, quick entry, running/ended status.
    /// </summary>
    public class PanelsTests
    {
        /// <summary>
        /// One open appointment at pos 1. The list-deletion test copies it with Replace to get a
        /// second row at pos 2.
        /// </summary>
        private const string TERMIN = "<termin pos=\"1\"><datum>01.03.2030</datum><uhrzeit>10:00</uhrzeit><bezeichnung>Kündigen</bezeichnung>" +
                                      "<bemerkung /><prioritaet item=\"mittel\">1</prioritaet><datum_reminder>0</datum_reminder>" +
                                      "<erinnerung item=\"keine\">0</erinnerung><is_executed>false</is_executed></termin>";

        private static IEnumerable<MyEnums.EnumItemType> panelTypes()
        {
            // Yields every item type for which createPanel returns a panel, except the overall
            // list. A throwaway panel is created per enum value. ePerson is included, so tests
            // about contracts only filter it out.
            return Enum.GetValues(typeof(MyEnums.EnumItemType)).Cast<MyEnums.EnumItemType>()
                       .Where(t => t != MyEnums.EnumItemType.eGesamtliste && new PanelCreator().createPanel(t) != null);
        }

        /// <summary>
        /// Puts a non-default value into every field of the panel.
        /// </summary>
        private static void fill(Control root)
        {
            // The checks run from the most specific control kind to the general IXmlTag branch, so
            // lists, numbers, dates and combo boxes get values of their own kind instead of text.
            // Controls matching none of the branches are searched recursively; matched ones are
            // not.
            foreach (Control c in root.Controls)
            {
                if (c is CtlSpecialList)
                    ((CtlSpecialList)c).setXmlValue(((CtlSpecialList)c).XmlTag == "termine" ? "<liste>" + TERMIN + "</liste>" : "<liste />");
                else if (c is CtlNumEntry)
                    ((CtlNumEntry)c).ValueAsDouble = 1234.5;
                else if (c is CtlDateEntry)
                    c.Text = "01.02.2024";
                else if (c is ComboBox)
                    ((ComboBox)c).SelectedIndex = ((ComboBox)c).Items.Count - 1;
                else if (c is IXmlTag)
                    ((IXmlTag)c).setXmlValue("Wert " + ((IXmlTag)c).XmlTag + (c is CtlBemerkung ? "\nZeile 2" : ""));
                else
                    fill(c);
            }
        }

        /// <summary>
        /// What FrmMain.createXml writes for a panel: all TabPages into one element.
        /// </summary>
        private static XmlElement write(UserControl panel, MyEnums.EnumItemType itemType)
        {
            // Each call builds its own document, so the element is standalone. The panel's first
            // control must be a TabControl, and all its pages write into the same element.
            XmlDocument doc = new XmlDocument();
            XmlElement el = doc.CreateElement(itemType == MyEnums.EnumItemType.ePerson ? "person" : "vertrag");
            doc.AppendChild(el);
            foreach (TabPage page in ((TabControl)panel.Controls[0]).TabPages)
                new XmlHandler().writeDataToXml(doc, el, page);
            if (itemType != MyEnums.EnumItemType.ePerson)
            {
                // Every call draws a new Guid, so two writes of one panel differ in id.
                // Comparisons therefore use InnerXml, which leaves the element's own attributes
                // out.
                el.SetAttribute("id", Guid.NewGuid().ToString());
                el.SetAttribute("art", itemType.ToString());
                el.SetAttribute("itemtype", ((int)itemType).ToString());
                el.SetAttribute("pos", "1");
            }
            return el;
        }

        private static PanelHandler panelHandler(Panel pnlWork)
        {
            // PanelHandler needs a work panel plus picture boxes and labels; unattached controls
            // are enough here.
            return new PanelHandler(pnlWork, new PictureBox(), new Label(), new Label(), new PictureBox());
        }

        private static XmlElement vertragWith(MyEnums.EnumItemType itemType, Action<PanelVertragBase> set)
        {
            // Only contract types can be passed, because the cast to PanelVertragBase fails for a
            // person panel.
            PanelVertragBase p = (PanelVertragBase)new PanelCreator().createPanel(itemType);
            set(p);
            return write(p, itemType);
        }

        private static Control field(Control panel, string xmlTag)
        {
            // Searches all descendants for the first IXmlTag control with the given tag. First
            // throws if the panel has none.
            return Classes.Sys.findControlsByType(panel, new List<Control>(), typeof(Control)).First(c => c is IXmlTag && ((IXmlTag)c).XmlTag == xmlTag);
        }

        [Fact]
        public void EveryPanelWritesWhatItReadsAndShowsItsHeading()
        {
            TestEnv.NewDataFolder();
            using (Panel pnlWork = new Panel())
            {
                PanelHandler ph = panelHandler(pnlWork);
                foreach (MyEnums.EnumItemType t in panelTypes())
                {
                    UserControl first = new PanelCreator().createPanel(t);
                    fill(first);
                    XmlElement stored = write(first, t);

                    // opened as the program opens a stored node: new panel, data read, heading composed
                    MyTreeNode tn = new MyTreeNode() { ItemType = t, XmlNode = stored, DatabaseId = stored.GetAttribute("id") };
                    // Builds the panel from the stored node and stores it in tn.Uc, which is
                    // written again and disposed at the end of the loop.
                    ph.loadPanelInPnlWork(tn);
                    // A difference shows both serialisations in the failure message.
                    Assert.True(stored.InnerXml == write(tn.Uc, t).InnerXml, t + ": " + stored.InnerXml + "\n" + write(tn.Uc, t).InnerXml);

                    Assert.NotNull(stored.SelectSingleNode("./basisdaten"));
                    // The appointment from fill must come out with its is_executed element.
                    Assert.NotNull(stored.SelectSingleNode("./termine/liste/termin/is_executed"));
                    if (t == MyEnums.EnumItemType.ePerson)
                    {
                        Assert.Equal(new[] { "basisdaten", "termine", "notizen" }, stored.ChildNodes.Cast<XmlNode>().Select(n => n.Name));
                        // fill set the kind combo to its last item, which is written as 1. With
                        // that kind the composed person text is the company field.
                        Assert.Equal("1", stored.SelectSingleNode("./basisdaten/art").InnerText);
                        Assert.Equal("Wert firma", new TextComposer().composePerson(stored));
                    }
                    else
                    {
                        // every display slot once at most, the own name among them
                        foreach (XmlNode n in stored.SelectNodes(".//*[@identifier]"))
                            Assert.Single(stored.SelectNodes(".//*[@identifier='" + n.Attributes["identifier"].Value + "']").Cast<XmlNode>());
                        // The third argument asks for the composed result whose OwnName holds the
                        // value of the eigener_name field.
                        Assert.Equal("Wert eigener_name", new TextComposer().composeVertrag(stored, t, true).OwnName);
                    }
                    // Each panel is disposed, because the loop creates one per type.
                    tn.Uc.Dispose();
                }
            }
        }

        [Fact]
        public void NewPersonPanelWritesTheElementsTheTreeTextNeeds_AndReloadsUnchanged()
        {
            TestEnv.NewDataFolder();
            PanelBase p = (PanelBase)new PanelCreator().createPanel(MyEnums.EnumItemType.ePerson);
            field(p, "vorname").Text = "Max";
            field(p, "name").Text = "Muster";
            ((ComboBox)field(p, "anrede")).SelectedIndex = 1;
            XmlElement person = write(p, MyEnums.EnumItemType.ePerson);
            Assert.Equal("Herr Max Muster", new TextComposer().composePerson(person).Trim());
            // This basisdaten element is not treated as a company.
            Assert.False(new DocumentHelper().isFirma(person.SelectSingleNode("./basisdaten")));

            ((ComboBox)field(p, "anrede")).SelectedIndex = 0;
            Assert.Equal("Max Muster", new TextComposer().composePerson(write(p, MyEnums.EnumItemType.ePerson)).Trim());

            // stored, loaded again and not shown: nothing counts as changed
            XmlDocument doc = new XmlHandler().createEmptyDoc("TELRENORVertragsverwaltung", "1.40", "1");
            doc.DocumentElement.AppendChild(doc.ImportNode(person, true));
            using (FrmMain frm = new FrmMain())
            {
                frm.loadPersonFromXml(doc, null, false);
                Assert.False(frm.hasSomethingToStore());
            }
        }

        [Fact]
        public void OwnNameReplacesTheLabelAndEmptyRestoresIt()
        {
            TestEnv.NewDataFolder();
            PanelBase p = (PanelBase)new PanelCreator().createPanel(MyEnums.EnumItemType.eGirokonto);
            field(p, "bezeichnung").Text = "Gehaltskonto";
            // While an own name is set it replaces the whole composed contract text. The empty
            // string brings back the type label followed by bezeichnung.
            p.setOwnName("Mein Konto");
            Assert.Equal("Mein Konto", p.getOwnName());
            Assert.Equal("Mein Konto", new TextComposer().composeVertrag(write(p, p.ItemType), p.ItemType).ToString());
            p.setOwnName("");
            Assert.Equal("Girokonto - Gehaltskonto", new TextComposer().composeVertrag(write(p, p.ItemType), p.ItemType).ToString());
            // Person panels have no own name and return null.
            Assert.Null(((PanelBase)new PanelCreator().createPanel(MyEnums.EnumItemType.ePerson)).getOwnName());
        }

        [Fact]
        public void DeleteInListRemovesOnlyTheSelectedRow()
        {
            TestEnv.NewDataFolder();
            PanelBase p = (PanelBase)new PanelCreator().createPanel(MyEnums.EnumItemType.ePerson);
            CtlSpecialList lst = (CtlSpecialList)field(p, "termine");
            // Two appointments: "Kündigen" at pos 1 and "Zahlen" at pos 2.
            lst.setXmlValue("<liste>" + TERMIN + TERMIN.Replace("pos=\"1\"", "pos=\"2\"").Replace("Kündigen", "Zahlen") + "</liste>");
            lst.selectFirstRow();
            // Deletes the selected first row. The asserts show that the remaining row is
            // renumbered to pos 1.
            p.DeleteInList(lst, false);
            XmlNode termin = write(p, MyEnums.EnumItemType.ePerson).SelectSingleNode("./termine/liste");
            Assert.Equal(1, termin.ChildNodes.Count);
            Assert.Equal("Zahlen", termin.SelectSingleNode("./termin[@pos='1']/bezeichnung").InnerText);
        }

        [Fact]
        public void RunningOrEndedFollowsStatusOrTheDatesOfTheType()
        {
            TestEnv.NewDataFolder();
            DocumentHelper dh = new DocumentHelper();
            // Dates are relative to today, so the results do not depend on when the test runs.
            string yesterday = DateTime.Today.AddDays(-1).ToString("dd.MM.yyyy");
            string today = DateTime.Today.ToString("dd.MM.yyyy");

            Assert.True(dh.isLaufenderVertrag(vertragWith(MyEnums.EnumItemType.eGirokonto, p => { })));
            // For Girokonto only the status decides: index 0, the default, is running and index 1
            // is ended.
            Assert.False(dh.isLaufenderVertrag(vertragWith(MyEnums.EnumItemType.eGirokonto, p => ((ComboBox)field(p, "status")).SelectedIndex = 1)));

            Assert.True(dh.isLaufenderVertrag(vertragWith(MyEnums.EnumItemType.eKfzVersicherung, p => { })));
            // For insurances a gueltig_bis of today still counts as running, and one of yesterday
            // counts as ended.
            Assert.True(dh.isLaufenderVertrag(vertragWith(MyEnums.EnumItemType.eKfzVersicherung, p => field(p, "gueltig_bis").Text = today)));
            Assert.False(dh.isLaufenderVertrag(vertragWith(MyEnums.EnumItemType.eHausratversicherung, p => field(p, "gueltig_bis").Text = yesterday)));

            string threeYearsAgo = DateTime.Today.AddYears(-3).ToString("dd.MM.yyyy");
            // For Festgeld the end is beginn plus the term. With no term it is running. Three
            // years ago plus 2 years ended a year ago, and plus 3 years 1 month ends one month
            // from now.
            Assert.True(dh.isLaufenderVertrag(vertragWith(MyEnums.EnumItemType.eFestgeld, p => field(p, "beginn").Text = threeYearsAgo)));
            Assert.False(dh.isLaufenderVertrag(vertragWith(MyEnums.EnumItemType.eFestgeld, p => { field(p, "beginn").Text = threeYearsAgo; ((CtlNumEntry)field(p, "laufzeit_jahre")).ValueAsInteger = 2; })));
            Assert.True(dh.isLaufenderVertrag(vertragWith(MyEnums.EnumItemType.eFestgeld, p => { field(p, "beginn").Text = threeYearsAgo; ((CtlNumEntry)field(p, "laufzeit_jahre")).ValueAsInteger = 3; ((CtlNumEntry)field(p, "laufzeit_monate")).ValueAsInteger = 1; })));

            // For Sparkonto the laufzeit combo chooses the rule. At index 0 the date is ignored.
            // At index 1 yesterday's laufzeit_datum ends it. At index 2, beginn three years ago
            // plus 35 months ended about a month ago.
            Assert.True(dh.isLaufenderVertrag(vertragWith(MyEnums.EnumItemType.eSparkonto, p => field(p, "laufzeit_datum").Text = yesterday)));
            Assert.False(dh.isLaufenderVertrag(vertragWith(MyEnums.EnumItemType.eSparkonto, p => { ((ComboBox)field(p, "laufzeit")).SelectedIndex = 1; field(p, "laufzeit_datum").Text = yesterday; })));
            Assert.False(dh.isLaufenderVertrag(vertragWith(MyEnums.EnumItemType.eSparkonto, p => { ((ComboBox)field(p, "laufzeit")).SelectedIndex = 2; field(p, "beginn").Text = threeYearsAgo; ((CtlNumEntry)field(p, "laufzeit_monate")).ValueAsInteger = 35; })));
        }

        [Fact]
        public void EveryContractTypeHasACategoryAndTheTreeOrderFollowsThem()
        {
            CategoryHelper ch = new CategoryHelper();
            foreach (MyEnums.EnumItemType t in panelTypes().Where(x => x != MyEnums.EnumItemType.ePerson))
                Assert.NotEqual(MyEnums.EnumCategoryType.eNone, ch.getCategory4Item(t));
            Assert.Equal(MyEnums.EnumCategoryType.eNone, ch.getCategory4Item(MyEnums.EnumItemType.ePerson));

            // Category positions must rise strictly in enum order: sorted and distinct equals the
            // original sequence.
            List<int> positions = Enum.GetValues(typeof(MyEnums.EnumCategoryType)).Cast<MyEnums.EnumCategoryType>().Select(ch.getCategoryPosition).ToList();
            Assert.Equal(positions.OrderBy(x => x).Distinct(), positions);

            // contracts sorted as loadPersonFromXml does: by pos, then by category position
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<person>" +
                        "<vertrag itemtype=\"" + (int)MyEnums.EnumItemType.eSportstudio + "\" pos=\"1\" />" +
                        "<vertrag itemtype=\"" + (int)MyEnums.EnumItemType.eGirokonto + "\" pos=\"10\" />" +
                        "<vertrag itemtype=\"" + (int)MyEnums.EnumItemType.eKfzVersicherung + "\" pos=\"3\" />" +
                        "<vertrag itemtype=\"" + (int)MyEnums.EnumItemType.eFestgeld + "\" pos=\"2\" /></person>");
            // Sorted by pos first, then by category position. Kfz comes first, and Festgeld (pos
            // 2) stays ahead of Girokonto (pos 10), ending with Sportstudio.
            List<XmlNode> sorted = doc.DocumentElement.SelectNodes("./vertrag").SortByAttribute("pos");
            sorted.Sort(new TreeViewHandler.MyTwoLevelDesignComparator());
            Assert.Equal(new[] { "3", "2", "10", "1" }, sorted.Select(n => n.Attributes["pos"].Value));
        }

        [Fact]
        public void NewContractsGetTheirCategoryNodeInCategoryOrder_TheLastOneRemovedTakesItsCategory()
        {
            TestEnv.NewDataFolder();
            // Three levels put a category node between the person and its contracts.
            MyGlobal.config.Config.TreeViewThreeLevels = true;
            using (FrmMain frm = new FrmMain())
            {
                frm.addPerson(null, null, true);
                // Contracts are added in an order that differs from category order, so the
                // asserted category sequence shows that nodes are inserted in place rather than
                // appended.
                foreach (MyEnums.EnumItemType t in new[] { MyEnums.EnumItemType.eImpfbuch, MyEnums.EnumItemType.eStromvertrag, MyEnums.EnumItemType.eKfzVersicherung,
                                                           MyEnums.EnumItemType.eGirokonto, MyEnums.EnumItemType.eGasvertrag })
                    frm.addVertrag(t, null, true, frm.getOrInsertCategory(t));

                TreeNodeCollection categories = ((TreeView)frm.Controls.Find("treeView", true)[0]).Nodes[0].Nodes;
                Assert.Equal(new[] { MyEnums.EnumCategoryType.eVersicherungen, MyEnums.EnumCategoryType.eBank, MyEnums.EnumCategoryType.eVersorgungAbgaben, MyEnums.EnumCategoryType.eDokumente },
                             categories.Cast<MyTreeNode>().Select(n => n.CategoryType).ToArray());
                // The third category holds two of the five contracts, so four categories suffice.
                Assert.Equal(2, categories[2].Nodes.Count);

                // Removing the only contract under Dokumente also removes that category node.
                // Removing one of the two contracts in the third category keeps it.
                frm.removeFromTree((MyTreeNode)categories[3].Nodes[0], true);
                frm.removeFromTree((MyTreeNode)categories[2].Nodes[0], true);
                Assert.Equal(3, categories.Count);
                Assert.Equal(new[] { 1, 1, 1 }, categories.Cast<TreeNode>().Select(c => c.Nodes.Count).ToArray());
            }
        }

        [Fact]
        public void QuickEntryFillsThePanelOfEveryQuickType()
        {
            TestEnv.NewDataFolder();
            // Each quick-entry type must have a panel that implements IQuickVertrag.
            foreach (MyEnums.EnumItemType t in new CategoryHelper().getValidVertraege4QuickVertrag())
            {
                UserControl panel = new PanelCreator().createPanel(t);
                Assert.True(panel is IQuickVertrag, t.ToString());
                using (DlgVertragQuick dlg = new DlgVertragQuick(t))
                {
                    field(dlg, "gesellschaft").Text = "Stadtwerke";
                    field(dlg, "beginn").Text = "01.01.2024";
                    ((CtlNumEntry)field(dlg, "betrag")).ValueAsDouble = 45;
                    ((ComboBox)field(dlg, "zahlungsweise")).SelectedIndex = 2;
                    ((IQuickVertrag)panel).fillWithQuickVertragData(dlg.Node);
                }
                XmlElement v = write(panel, t);
                Assert.Equal("Stadtwerke", v.SelectSingleNode("./basisdaten/gesellschaft").InnerText);
                Assert.Equal("01.01.2024", v.SelectSingleNode("./basisdaten/beginn").InnerText);
                // The amount 45 is written with two decimals and a decimal comma.
                Assert.Equal("45,00", v.SelectSingleNode("./basisdaten/betrag").InnerText);
                // Combo index 2 gives an interval that maps to 3 months.
                Assert.Equal(3, new MapHelper().mapIntervallToMonthCount(v.SelectSingleNode("./basisdaten/zahlungsweise/@item").Value));
            }
        }
    }
}
