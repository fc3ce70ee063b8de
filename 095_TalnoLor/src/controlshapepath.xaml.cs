/*
 * Backs the path editor grid: the command column offers ViewModelCommand.Commands, and Add appends
 * a new command built for the ViewModelShape in DataContext, doing nothing if there is none.
 */
using System.Windows;
using System.Windows.Controls;

namespace TalnoLor
{
    /// <summary>
    /// Interaction logic for ControlShapePath.xaml
    /// </summary>
    public partial class ControlShapePath : UserControl
    {
        public ControlShapePath()
        {
            InitializeComponent();
            CommandColumn.ItemsSource = ViewModelCommand.Commands;
        }

        private void Button_Click_Add(object sender, RoutedEventArgs e)
        {
            ViewModelShape vm = this.DataContext as ViewModelShape;
            if (vm != null)
            {
                vm.CommandList.Add(new ViewModelCommand(vm));
            }
        }
    }
}
