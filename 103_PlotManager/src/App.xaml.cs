using System.Windows;

namespace PlotManager
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// The main window is opened through StartupUri in App.xaml.
        /// </summary>
        public App()
        {
        }
    }
}
