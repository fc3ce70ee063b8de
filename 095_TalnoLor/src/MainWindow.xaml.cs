using System;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using ObmeTro;

namespace TalnoLor
{
    /// <summary>
    /// The editor window: the edit canvas, the shape list and the preview over one symbol, with the
    /// menus that run the edit commands. The drawing tool and the colours for new shapes are in
    /// AppState.
    /// </summary>
    public partial class MainWindow : Window
    {
        internal ViewModelAppState AppState { get; } = new ViewModelAppState();

        ViewModelSymbol m_symbol;
        string m_path;
        SubWindow m_subWindow;

        public MainWindow()
        {
            InitializeComponent();
            DataContext = AppState;
            controlSymbolEdit.m_mainWindow = this;
            controlSymbolData.m_mainWindow = this;
        }

        /// <summary>Opens the symbol XML at path; no path, or a file that doesn't read, gives an empty symbol.</summary>
        public void Open(string path)
        {
            m_path = path;
            SymbolData data = null;
            if (path != null && File.Exists(path))
                data = SymbolData.FromString(File.ReadAllText(path));
            m_symbol = new ViewModelSymbol(data ?? new SymbolData());
            Title = "Symbol Editor - " + (path ?? "(new)");

            controlSymbolEdit.SetDataContext(m_symbol);
            controlSymbolData.DataContext = m_symbol;
            controlSymbolView.SetDataContext(m_symbol);
        }

        internal void OnShapeSelected(ViewModelShape selected)
        {
            // The command list shows the selected shape.
            controlShapePath.DataContext = selected;
            // A selected shape is edited with the pointer tool.
            if (!AppState.IsSelectedToolPointer)
            {
                AppState.IsSelectedToolPointer = true;
                controlSymbolEdit.SelectToolPointer();
            }
        }

        internal void SubWindowClosed()
        {
            m_subWindow = null;
        }

        private void Click_Save(object sender, RoutedEventArgs e)
        {
            if (m_path == null)
            {
                var dlg = new Microsoft.Win32.SaveFileDialog { DefaultExt = ".xml", Filter = "Symbol XML|*.xml" };
                if (dlg.ShowDialog() != true)
                    return;
                m_path = dlg.FileName;
            }
            File.WriteAllText(m_path, m_symbol.ToString());
        }

        /// <summary>Adds the chosen component's image as a bitmap shape of the component's size.</summary>
        private void Click_SelectElement(object sender, RoutedEventArgs e)
        {
            var dlg = new SelectElementWindow { Owner = this };
            if (dlg.ShowDialog() != true || dlg.Selected == null)
                return;
            var shape = new ViewModelShape(m_symbol);
            shape.m_data.Shape = SymbolData.SymbolShape.shapeImage;
            shape.m_data.ImageSource = Path.GetFullPath(dlg.Selected.FileName);
            shape.m_data.Width = dlg.Selected.Width;
            shape.m_data.Height = dlg.Selected.Height;
            m_symbol.PathList.Add(shape);
        }

        private void Click_SubWindow(object sender, RoutedEventArgs e)
        {
            if (m_subWindow != null)
                return;
            m_subWindow = new SubWindow { Owner = this };
            m_subWindow.SetDataContext(this, m_symbol);
            m_subWindow.Show();
        }

        private void Click_Undo(object sender, RoutedEventArgs e) { controlSymbolEdit.Undo(); }
        private void Click_Redo(object sender, RoutedEventArgs e) { controlSymbolEdit.Redo(); }
        private void Click_Copy(object sender, RoutedEventArgs e) { controlSymbolEdit.CopyToClipboard(); }
        private void Click_Paste(object sender, RoutedEventArgs e) { controlSymbolEdit.PasteFromClipboard(); }
        private void Click_Delete(object sender, RoutedEventArgs e) { controlSymbolEdit.DeleteSelectedShapes(); }
        private void Click_SelectAll(object sender, RoutedEventArgs e) { controlSymbolEdit.SelectAllShapes(); }

        private void Click_Tool(object sender, RoutedEventArgs e)
        {
            switch ((string)((FrameworkElement)sender).Tag)
            {
                case "Pointer": AppState.IsSelectedToolPointer = true; controlSymbolEdit.SelectToolPointer(); break;
                case "Polyline": AppState.IsSelectedToolPolyline = true; controlSymbolEdit.SelectToolPolyline(); break;
                case "Rectangle": AppState.IsSelectedToolRectangle = true; controlSymbolEdit.SelectToolRectangle(); break;
                case "Ellipse": AppState.IsSelectedToolEllipse = true; controlSymbolEdit.SelectToolEllipse(); break;
                case "Bezier": AppState.IsSelectedToolBezier = true; controlSymbolEdit.SelectToolBezier(); break;
                case "Arc": AppState.IsSelectedToolArc = true; controlSymbolEdit.SelectToolArc(); break;
            }
        }

        private void Click_MoveBy(object sender, RoutedEventArgs e) { controlSymbolEdit.MoveSelectedShapes(); }
        private void Click_Resize(object sender, RoutedEventArgs e) { controlSymbolEdit.ResizeSelectedShapes(); }
        private void Click_RotateRight(object sender, RoutedEventArgs e) { controlSymbolEdit.RotateSelectedShapes((float)(Math.PI / 2)); }
        private void Click_RotateLeft(object sender, RoutedEventArgs e) { controlSymbolEdit.RotateSelectedShapes((float)(-Math.PI / 2)); }
        private void Click_HFlip(object sender, RoutedEventArgs e) { controlSymbolEdit.HFlipSelectedShapes(); }
        private void Click_VFlip(object sender, RoutedEventArgs e) { controlSymbolEdit.VFlipSelectedShapes(); }
        private void Click_Front(object sender, RoutedEventArgs e) { controlSymbolEdit.BringSelectedShapeFront(); }
        private void Click_Back(object sender, RoutedEventArgs e) { controlSymbolEdit.BringSelectedShapeBack(); }
        private void Click_Forward(object sender, RoutedEventArgs e) { controlSymbolEdit.BringSelectedShapeForward(); }
        private void Click_Backward(object sender, RoutedEventArgs e) { controlSymbolEdit.BringSelectedShapeBackward(); }
        private void Click_PenSize(object sender, RoutedEventArgs e) { controlSymbolEdit.AdjustPenSizeSelectedShapes(); }
        private void Click_ToggleFill(object sender, RoutedEventArgs e) { controlSymbolEdit.ToggleFillSelectedShapes(); }
        private void Click_ReplaceBitmap(object sender, RoutedEventArgs e)
        {
            if (controlSymbolEdit.Selected.Count > 0)
                controlSymbolEdit.ReplaceBitmap();
        }

        SolidColorBrush PickColor(SolidColorBrush current)
        {
            var dlg = new ColorWindow(current) { Owner = this };
            if (dlg.ShowDialog() != true)
                return null;
            return (dlg.MainGrid.DataContext as ViewModelColor).SelectedBrush;
        }

        private void Click_StrokeColor(object sender, RoutedEventArgs e)
        {
            SolidColorBrush brush = PickColor(AppState.StrokeBrush);
            if (brush == null)
                return;
            AppState.StrokeBrush = brush;
            controlSymbolEdit.ApplyStrokeColorToSelectedShapes(brush);
        }

        private void Click_FillColor(object sender, RoutedEventArgs e)
        {
            SolidColorBrush brush = PickColor(AppState.FillBrush);
            if (brush == null)
                return;
            AppState.FillBrush = brush;
            AppState.Fill = true;
            controlSymbolEdit.ApplyFillColorToSelectedShapes(brush, true);
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Keys typed in the shape list stay there.
            if (controlSymbolData.IsKeyboardFocusWithin)
                return;
            if (controlSymbolEdit.HandleKeyDown(e))
                e.Handled = true;
        }
    }
}
