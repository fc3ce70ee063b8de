namespace ETEAView {
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Entry point that starts the message loop with the EAViewer form as the main window.
    /// </summary>
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            // Must run before any window is created, or Windows Forms throws an exception.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new EAViewer());
        }
    }
}
