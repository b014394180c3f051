// Stand-in for TelreNorDelayedStarter.exe, the outside helper that restarts the program after it
// has ended (after a restore or a licence upgrade): waits, then starts the given program.
// Arguments: exe=<path> delay=<milliseconds>
using System.Diagnostics;
using System.Threading;

namespace TelreNorDelayedStarter
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // The program path may contain spaces, so it runs up to " delay=".
            string all = string.Join(" ", args);
            int pos = all.LastIndexOf("delay=");
            int delay = 0;
            if (pos >= 0)
                int.TryParse(all.Substring(pos + 6).Trim(), out delay);
            string exe = all.StartsWith("exe=") ? all.Substring(4, (pos >= 0 ? pos : all.Length) - 4).Trim() : null;
            if (string.IsNullOrEmpty(exe))
                return;
            Thread.Sleep(delay);
            Process.Start(exe);
        }
    }
}
