using System.Windows;

namespace TalnoLor
{
    /// <summary>
    /// Starts the symbol editor: TalnoLor.exe [symbol.xml]; the file is opened and saved back.
    /// </summary>
    public partial class App : Application
    {
        private void App_Startup(object sender, StartupEventArgs e)
        {
            MainWindow window = new MainWindow();
            window.Open(e.Args.Length > 0 ? e.Args[0] : null);
            window.Show();
        }
    }
}
