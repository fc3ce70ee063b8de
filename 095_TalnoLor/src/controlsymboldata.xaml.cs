/*
 * Handles the panel that edits a symbol's shapes: it fills the grid's shape and canvas choice
 * columns and turns button clicks into changes on the ViewModelSymbol bound as DataContext. Adding
 * a shape appends to PathList and asks the main window's symbol view to redraw, while a row
 * selection is forwarded to the main window and the edit control. Pen size, resize and move work
 * is passed to SymbolManipulator with the main window or its edit control, so m_mainWindow has to
 * be assigned before those buttons are used.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace TalnoLor
{
    /// <summary>
    /// Interaction logic for ControlSymbolData.xaml
    /// </summary>
    public partial class ControlSymbolData : UserControl
    {
        public MainWindow m_mainWindow;

        public ControlSymbolData()
        {
            InitializeComponent();
            ShapeColumn.ItemsSource = ViewModelShape.Shapes;
            CanvasColumn.ItemsSource = ViewModelShape.Canvases;
        }

        /// <summary>
        /// Lets other views mirror a selection into the grid.
        /// </summary>
        internal void OnShapeSelected(ViewModelShape select)
        {
            ShapeList.SelectedItem = select;
        }

        private void Button_Click_Add(object sender, RoutedEventArgs e)
        {
            ViewModelSymbol vm = this.DataContext as ViewModelSymbol;
            if (vm != null)
            {
                vm.PathList.Add(new ViewModelShape(vm));
                // Redraws the symbol view so the new shape appears.
                m_mainWindow.controlSymbolView.InvalidateVisual();
            }
        }

        /// <summary>
        /// Only the first newly added row is forwarded; changes with no added rows are ignored.
        /// </summary>
        private void DataGrid_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems == null)
                return;
            if (e.AddedItems.Count == 0)
                return;

            ViewModelShape vm = e.AddedItems[0] as ViewModelShape;
            if (vm != null)
            {
                m_mainWindow.OnShapeSelected(vm);
                m_mainWindow.controlSymbolEdit.OnShapeSelected(vm);
            }
        }

        private void Button_Click_PenSize(object sender, RoutedEventArgs e)
        {
            ViewModelSymbol vm = this.DataContext as ViewModelSymbol;

            SymbolManipulator.AdjustPenSize(vm, m_mainWindow);
        }

        private void Button_Click_ToInt(object sender, RoutedEventArgs e)
        {
            ViewModelSymbol vm = this.DataContext as ViewModelSymbol;

            if (vm == null)
                return;

            // Only a Yes answer calls ToInteger.
            MessageBoxResult result = MessageBox.Show("Would you like to convert all parameters to integer?", "Convert to Integer",
                MessageBoxButton.YesNo);
            if (result == MessageBoxResult.Yes)
            {
                vm.ToInteger();
            }
        }

        /// <summary>
        /// The Resize button passes true and Change Size passes false; the flag goes on to
        /// SymbolManipulator.Resize unchanged.
        /// </summary>
        void Resize(bool rescale)
        {
            ViewModelSymbol vm = this.DataContext as ViewModelSymbol;

            SymbolManipulator.Resize(rescale, vm, m_mainWindow);
        }
        private void Button_Click_Resize(object sender, RoutedEventArgs e)
        {
            Resize(true);
        }

        private void Button_Click_ChangeSize(object sender, RoutedEventArgs e)
        {
            Resize(false);
        }

        private void Button_Click_ShowAll(object sender, RoutedEventArgs e)
        {
            ViewModelSymbol vm = this.DataContext as ViewModelSymbol;

            if (vm == null)
                return;

            // Sets the Visibility flag on each shape of the symbol; Hide All below does the
            // reverse.
            foreach (ViewModelShape path in vm.PathList)
            {
                path.Visibility = true;
            }
        }

        private void Button_Click_HideAll(object sender, RoutedEventArgs e)
        {
            ViewModelSymbol vm = this.DataContext as ViewModelSymbol;

            if (vm == null)
                return;

            foreach (ViewModelShape path in vm.PathList)
            {
                path.Visibility = false;
            }
        }

        private void Button_Click_MoveSelected(object sender, RoutedEventArgs e)
        {
            ViewModelSymbol vm = this.DataContext as ViewModelSymbol;

            List<ViewModelShape> list = new List<ViewModelShape>();
            // Each selected row is cast to ViewModelShape, and the list is moved through the edit
            // control.
            foreach (object item in ShapeList.SelectedItems)
            {
                list.Add((ViewModelShape)item);
            }

            SymbolManipulator.Move(list, vm, m_mainWindow.controlSymbolEdit);
        }

        private void Button_Click_ResizeSelected(object sender, RoutedEventArgs e)
        {
            ViewModelSymbol vm = this.DataContext as ViewModelSymbol;

            List<ViewModelShape> list = new List<ViewModelShape>();
            // Same collection as for moving, but the resize goes through the main window instead.
            foreach (object item in ShapeList.SelectedItems)
            {
                list.Add((ViewModelShape)item);
            }

            SymbolManipulator.Resize(list, vm, m_mainWindow);
        }
    }
}
