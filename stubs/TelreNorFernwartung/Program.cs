// STAND-IN for the maker's remote-maintenance tool (TelreNorFernwartung.exe), which can't be had.
// It only says that it is a stand-in.
using System.Windows.Forms;

static class Program
{
    static void Main()
    {
        MessageBox.Show("Dies ist ein Platzhalter für das Fernwartungsprogramm.\n\nEine Fernwartung ist mit diesem Programm nicht möglich.",
            "TELRENOR Fernwartung", MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
}
