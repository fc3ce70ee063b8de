using System;
using System.Reflection;
using System.Windows.Forms;

namespace ObmeVio.Driver
{
    /// <summary>
    /// Test helper: does what DataEx.Main does, with the dialog answered from the command line.
    /// The host switches (-d -n -h -v) go to DataEx as they are; the last argument is the RAW file
    /// chosen in the dialog.
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            DataEx dlg = new DataEx();
            BindingFlags f = BindingFlags.NonPublic | BindingFlags.Instance;
            ((TextBox)typeof(DataEx).GetField("txtFile", f).GetValue(dlg)).Text = args[args.Length - 1];
            typeof(DataEx).GetMethod("btnOK_Click", f).Invoke(dlg, new object[] { null, EventArgs.Empty });
            if (dlg.DialogResult != DialogResult.OK) return 1;
            dlg.PerformImport();
            return 0;
        }
    }
}
