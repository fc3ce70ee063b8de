/*
 * Window showing symbol data in an embedded control, which tells the main window when it closes
 * once SetDataContext has linked them.
 */
using System;
using System.Windows;

namespace TalnoLor {
    /// <summary>
    /// SubWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class SubWindow : System.Windows.Window {
        /// <summary>
        /// Stays null until SetDataContext runs, so closing earlier notifies nobody.
        /// </summary>
        MainWindow m_mainWindow = null;

        public SubWindow() {
            InitializeComponent();
        }

        private void Window_Closed(object sender, EventArgs e) {
            // ウィンドウを閉じるとき通知する
            if( m_mainWindow != null ) {
                m_mainWindow.SubWindowClosed();
            }
        }

        internal void SetDataContext(MainWindow mainWindow, ViewModelSymbol dataContext)
        {
            m_mainWindow = mainWindow;

            // 表示データを通知する
            this.controlSymbolData.DataContext = dataContext;
            // The embedded control gets the same main window reference.
            this.controlSymbolData.m_mainWindow = m_mainWindow;
            // Only the symbol data control stays visible.
            this.controlShapePath.Visibility = Visibility.Hidden;
            this.controlShapeOther.Visibility = Visibility.Hidden;
        }
    }
}
