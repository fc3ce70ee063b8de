using System.Windows.Controls;
using PlotManager.ViewModel;

namespace PlotManager.View
{
    /// <summary>
    /// The content of a plot pane: its charts stacked top to bottom. Its DataContext is the
    /// PlotAreaViewModel that lists the charts' view models.
    /// </summary>
    public class PlotArea : UserControl
    {
        private readonly StackPanel charts = new StackPanel();

        public PlotArea()
        {
            DataContext = new PlotAreaViewModel();
            Content = charts;
        }

        public string Title { get; set; }

        public void AddNewChart(Chart chart)
        {
            charts.Children.Add(chart);
        }
    }
}
