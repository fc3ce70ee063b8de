/*
 * Starts the Windows Forms configuration tool only for an administrator, passes command-line
 * arguments to the main form and shows any unhandled exception in a message box.
 */
using System;
using System.Windows.Forms;


namespace ETConfig
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void MainCore(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            AppDomain dom = AppDomain.CurrentDomain;
            // The principal policy must be set before Thread.CurrentPrincipal is read, so that the
            // cast to WindowsPrincipal below works.
            dom.SetPrincipalPolicy(System.Security.Principal.PrincipalPolicy.WindowsPrincipal);

            System.Security.Principal.WindowsPrincipal principal = (System.Security.Principal.WindowsPrincipal)System.Threading.Thread.CurrentPrincipal;
            if (!principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator))
            {
                MessageBox.Show("ETConfig must be Run as Administrator");
                return;
            }

            Form1 Form = new Form1();
                       
            // Arguments ending in ".xml" set the config file, and all others set the initial
            // directory; with repeats, the last one wins.
            foreach (string parameter in args)
            {
                if (parameter.EndsWith(".xml", StringComparison.InvariantCultureIgnoreCase))
                {
                    Form.XMLConfigFile = parameter;
                }
                else
                {
                    Form.InitialDir = parameter;
                }
            }
     
            Application.Run(Form);
        }

        /// <summary>
        /// Because MainCore is not inlined, it is compiled on its first call inside this try block,
        /// so type load failures in it are also reported.
        /// </summary>
        [STAThread]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void Main(string[] args)
        {
            try
            {
                MainCore(args);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Unhandled exception:\n{0}", ex.ToString()));
            }
        }
    }
}
