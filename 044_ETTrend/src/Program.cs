using System;
using System.Windows.Forms;

namespace ETTrend
{
    static class Program
    {
        /// <summary>
        /// Opens the trend tree. A first argument names a meter whose trend is opened at once; a
        /// second argument "save" saves the tree after that.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string meterNode = args.Length > 0 ? args[0] : "";
            bool saveTreeView = args.Length > 1 && args[1] == "save";
            Application.Run(new TreeView(meterNode, saveTreeView));
        }
    }
}
