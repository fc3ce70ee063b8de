/*
 * A small options window that takes its main grid's data object as its own DataContext and closes
 * with a true result when OK is clicked.
 */
using System.Windows;
using System.Windows.Controls;

namespace RaldeLia
{
    /// <summary>
    /// Interaction logic for DlgRouteAlignOption.xaml
    /// </summary>
    public partial class DlgRouteAlignOption : Window
    {
        public DlgRouteAlignOption()
        {
            InitializeComponent();

            this.DataContext = this.MainGrid.DataContext;
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }

}
