/*
 * Dialog window whose OK handler ends it with a true dialog result.
 */
using System.Windows;

namespace TalnoLor {
    /// <summary>
    /// MoveByWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MoveByWindow : Window {
        public MoveByWindow() {
            InitializeComponent();
        }

        /// <summary>
        /// Setting DialogResult needs a window opened with ShowDialog, which then returns true.
        /// </summary>
        private void ClickOK(object sender, RoutedEventArgs e)
        {
            // OKボタンで閉じる処理
            this.DialogResult = true;
            this.Close();
        }
    }
}
