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
