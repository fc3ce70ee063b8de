using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using PlotManager.ViewModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;

namespace PlotManager.View
{
    /// <summary>
    /// One chart of a plot area: a cartesian chart whose series come from its ChartViewModel (the
    /// DataContext) through SeriesSelectorUtility, and whose axis, palette, zoom and pan follow the
    /// view model. Above the chart sit the zoom and pan options and the axis format dialog.
    /// </summary>
    public class Chart : UserControl
    {
        public ChartPanAndZoomBehavior panZoomBehav = new ChartPanAndZoomBehavior();
        private readonly RadCartesianChart chart = new RadCartesianChart();

        public Chart()
        {
            ChartViewModel vm = new ChartViewModel();
            DataContext = vm;
            chart.Behaviors.Add(panZoomBehav);
            chart.VerticalAxis = new LinearAxis();
            chart.SeriesProvider = new ChartSeriesProvider
            {
                SeriesDescriptorSelector = new SeriesSelectorUtility
                {
                    LineDescriptor = new ChartSeriesDescriptor { SeriesType = typeof(LineSeries), ItemsSourcePath = "DataPoints" },
                    BarDescriptor = new ChartSeriesDescriptor { SeriesType = typeof(BarSeries), ItemsSourcePath = "DataPoints" },
                    ScatterLineDescriptor = new ChartSeriesDescriptor { SeriesType = typeof(ScatterLineSeries), ItemsSourcePath = "DataPoints" },
                    LineDescriptor_DateTime = new ChartSeriesDescriptor { SeriesType = typeof(LineSeries), ItemsSourcePath = "DataPoints" },
                    LineDescriptor_Device = new ChartSeriesDescriptor { SeriesType = typeof(LineSeries), ItemsSourcePath = "DataPoints" },
                },
                Source = vm.SeriesCollection,
            };
            vm.PropertyChanged += ViewModel_PropertyChanged;
            Update(vm);

            StackPanel options = new StackPanel { Orientation = Orientation.Horizontal };
            options.Children.Add(Option("Zoom X", "IsCheckedXZoom", vm.ZoomXaxisMelnetor));
            options.Children.Add(Option("Zoom Y", "IsCheckedYZoom", vm.ZoomYaxisMelnetor));
            options.Children.Add(Option("Pan X", "IsCheckedXPan", vm.PanXaxisMelnetor));
            options.Children.Add(Option("Pan Y", "IsCheckedYPan", vm.PanYaxisMelnetor));
            options.Children.Add(new Button { Content = "Zoom Both Axes", Command = vm.ZoomBothAxesMelnetor });
            Button formatAxis = new Button { Content = "Format Axis..." };
            formatAxis.Click += (sender, e) => new FormatAxis.AxisOptions_Page.View.FormatAxis { Owner = Window.GetWindow(this) }.ShowDialog();
            options.Children.Add(formatAxis);
            DockPanel panel = new DockPanel();
            DockPanel.SetDock(options, Dock.Top);
            panel.Children.Add(options);
            panel.Children.Add(chart);
            Content = panel;
        }

        private static CheckBox Option(string text, string property, ICommand command)
        {
            CheckBox box = new CheckBox { Content = text, Command = command };
            box.SetBinding(CheckBox.IsCheckedProperty, new Binding(property) { Mode = BindingMode.TwoWay });
            return box;
        }

        public RadCartesianChart GetRadCartesianChart()
        {
            return chart;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ChartViewModel vm = (ChartViewModel)sender;
            if (e.PropertyName == "SeriesCollection")
                chart.SeriesProvider.Source = vm.SeriesCollection;
            Update(vm);
        }

        private void Update(ChartViewModel vm)
        {
            chart.HorizontalAxis = vm.HorizontalAxis;
            chart.Palette = vm.Palette;
            chart.Zoom = vm.Zoom;
            panZoomBehav.ZoomMode = vm.ZoomMode;
            panZoomBehav.PanMode = vm.PanMode;
        }
    }
}
