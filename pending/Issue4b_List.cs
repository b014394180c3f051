// Bare declarations owned by issue 4, part b (overall list, users of persons, own name, move). Not done.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Controls;
using TelreNor.Handler;

namespace TelreNor.Panels
{
    public class PanelGesamtliste : PanelBase
    {
        public PanelGesamtliste() { throw new NotImplementedException(); }
        public void doPreSelect(MyTreeNode node) { throw new NotImplementedException(); }
        public void doPreSelectPerson(string id) { throw new NotImplementedException(); }
        public void doPreSelectVertrag(string id) { throw new NotImplementedException(); }
        public void fillPersonen() { throw new NotImplementedException(); }
        public CtlRow getSelectedPerson() { throw new NotImplementedException(); }
        public CtlRow getSelectedVertrag() { throw new NotImplementedException(); }
        public void loadPersonInTree(DbHandler.DbResultObject dro, bool selected) { throw new NotImplementedException(); }
        public void loadVertragInTree(XmlNode vertrag) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Handler
{
    public class MandantenHandler
    {
        public void checkSeeAll(ref List<DbHandler.DbResultObject> lst) { throw new NotImplementedException(); }
        public void addUserAttribute(XmlDocument doc, TreeNode node) { throw new NotImplementedException(); }
        public void removeUserAttribute(XmlDocument doc) { throw new NotImplementedException(); }
        public void removeDeletedUsers(List<string> users) { throw new NotImplementedException(); }
        public void changeUsername(List<string> users) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Forms
{
    public class DlgOwnName : Form
    {
        public DlgOwnName(bool isCategory) { throw new NotImplementedException(); }
        public string OwnName { get; set; }
    }
    public class DlgMoveTreeNode : Form
    {
        public MyTreeNode TreeNode { get; set; }
        public int NewPosition { get { throw new NotImplementedException(); } }
    }
}
