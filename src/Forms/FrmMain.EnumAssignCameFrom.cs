using System.Windows.Forms;

namespace TelreNor.Forms
{
    public partial class FrmMain : Form
    {
        //*******************************************************************************
        //
        public enum EnumAssignCameFrom { eNone, eMenu, eContextMenu };
        //
    }
}
