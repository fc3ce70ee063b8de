using System.ComponentModel;
using System.Windows.Controls;
using PlotManager.ViewModel;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;

namespace PlotManager.View
{
    /// <summary>
    /// One chart of a plot area: a cartesian chart whose series come from its ChartViewModel (the
    /// DataContext) through SeriesSelectorUtility, and whose axis, palette, zoom and pan follow the
    /// view model.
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
            Content = chart;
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
