// Bare declarations owned by issue 5 (extras, documents). Not done.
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
