// Start for tries behind the licence check, which always refuses on this machine: it builds
// frmMain, takes frmMain_Load off its Load event and calls AvviaProgramma once the form shows.
// Build it into the program's folder, so that appPath and setup.ini are the program's:
//   mcs -r:src/SolneRix/bin/Debug/net48/SolneRix.exe -r:System.Windows.Forms \
//       -out:src/SolneRix/bin/Debug/net48/ProvaDietroLicenza.exe tests/Prova/ProvaDietroLicenza.cs
using System;
using System.Reflection;
using System.Windows.Forms;
using SolneRix;

static class ProvaDietroLicenza
{
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        frmMain f = new frmMain();
        f.Load -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), f, "frmMain_Load");
        f.Shown += (s, e) => typeof(frmMain).GetMethod("AvviaProgramma", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, null);
        Application.Run(f);
    }
}
