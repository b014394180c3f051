// Bare declarations owned by issue 6 (appointments). Not done.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Panels;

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
}
