// Bare declarations owned by issue 11 (BanCo import). Not done.
using System;
using TelreNor.Forms;

namespace TelreNor.Handler
{
    public class BancoHandler
    {
        public enum EnumModus { eBanco9, eBanco9_usb, eBanco8, eBanco8_usb, eBanco7 }
        public BancoHandler(EnumModus modus) { throw new NotImplementedException(); }
        public void setApiKey() { throw new NotImplementedException(); }
        public void close() { throw new NotImplementedException(); }
    }
    public class BancoFileImportHandler
    {
        public bool isExportAvailable() { throw new NotImplementedException(); }
        public void doImportFromFiles(FrmMain frm) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Misc.DlgProgress
{
    public class DlgProgressHandler
    {
        public string DialogTitle { set { } }
        public bool ShowCancelButton { set { } }
        public bool ShowTopMostOnlyMomentary { set { } }
        public string Caption { set { } }
        public int TagAsInt { get; set; }
        public void showDialogNotModalVb6() { throw new NotImplementedException(); }
        public void stopAddSymbol() { throw new NotImplementedException(); }
        public void setLoaderUnvisible() { throw new NotImplementedException(); }
        public void closeDialogVb6() { throw new NotImplementedException(); }
    }
}
