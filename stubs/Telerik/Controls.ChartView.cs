// Stand-in of the Telerik WPF libraries, chart view: a cartesian chart that keeps its axes,
// palette, behaviours and series, and builds one series per item of its series provider's source
// through the provider's descriptor selector. Nothing is rendered (a chart renderer is not
// rebuilt here).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Telerik.Charting;
using Telerik.Windows.Controls.ChartView;

namespace Telerik.Windows.Controls
{
    public class RadCartesianChart : Control
    {
        private ChartSeriesProvider seriesProvider;

        public RadCartesianChart()
        {
            Series = new ObservableCollection<CartesianSeries>();
            Behaviors = new ObservableCollection<ChartBehavior>();
        }

        public CartesianAxis HorizontalAxis { get; set; }
        public CartesianAxis VerticalAxis { get; set; }
        public ChartPalette Palette { get; set; }
        public Size Zoom { get; set; } = new Size(1, 1);
        public ObservableCollection<ChartBehavior> Behaviors { get; private set; }
        public ObservableCollection<CartesianSeries> Series { get; private set; }

        /// <summary>Creates the chart's series from the provider's source, one per item.</summary>
        public ChartSeriesProvider SeriesProvider
        {
            get { return seriesProvider; }
            set
            {
                if (seriesProvider != null)
                    seriesProvider.SourceChanged -= Provider_SourceChanged;
                seriesProvider = value;
                if (seriesProvider != null)
                    seriesProvider.SourceChanged += Provider_SourceChanged;
                BuildSeries();
            }
        }

        private void Provider_SourceChanged(object sender, EventArgs e)
        {
            BuildSeries();
        }

        private void BuildSeries()
        {
            Series.Clear();
            if (seriesProvider == null || seriesProvider.Source == null)
                return;
            foreach (object item in seriesProvider.Source)
            {
                ChartSeriesDescriptor descriptor = seriesProvider.SeriesDescriptorSelector != null
                    ? seriesProvider.SeriesDescriptorSelector.SelectDescriptor(seriesProvider, item)
                    : null;
                if (descriptor != null)
                    Series.Add(descriptor.CreateInstance(item));
            }
        }
    }
}

namespace Telerik.Windows.Controls.ChartView
{
    public enum ChartPanZoomMode
    {
        None,
        Horizontal,
        Vertical,
        Both,
    }

    public enum ChartDragMode
    {
        None,
        Pan,
        Zoom,
    }

    public class ChartBehavior
    {
    }

    public class ChartPanAndZoomBehavior : ChartBehavior
    {
        public ChartDragMode DragMode { get; set; }
        public ChartPanZoomMode ZoomMode { get; set; }
        public ChartPanZoomMode PanMode { get; set; }
    }

    /// <summary>A named set of series colours.</summary>
    public class ChartPalette
    {
        public ChartPalette(string name) { Name = name; }
        public string Name { get; private set; }
        public override string ToString() { return Name; }
    }

    public static class ChartPalettes
    {
        private static readonly Dictionary<string, ChartPalette> palettes = new Dictionary<string, ChartPalette>();

        private static ChartPalette Get(string name)
        {
            ChartPalette palette;
            if (!palettes.TryGetValue(name, out palette))
                palettes[name] = palette = new ChartPalette(name);
            return palette;
        }

        public static ChartPalette Arctic { get { return Get("Arctic"); } }
        public static ChartPalette Autumn { get { return Get("Autumn"); } }
        public static ChartPalette Cold { get { return Get("Cold"); } }
        public static ChartPalette Flower { get { return Get("Flower"); } }
        public static ChartPalette Forest { get { return Get("Forest"); } }
        public static ChartPalette Grayscale { get { return Get("Grayscale"); } }
        public static ChartPalette Ground { get { return Get("Ground"); } }
        public static ChartPalette Lilac { get { return Get("Lilac"); } }
        public static ChartPalette Natural { get { return Get("Natural"); } }
        public static ChartPalette Office2013 { get { return Get("Office2013"); } }
        public static ChartPalette Pastel { get { return Get("Pastel"); } }
        public static ChartPalette Rainbow { get { return Get("Rainbow"); } }
        public static ChartPalette Spring { get { return Get("Spring"); } }
        public static ChartPalette Summer { get { return Get("Summer"); } }
        public static ChartPalette Warm { get { return Get("Warm"); } }
        public static ChartPalette Windows8 { get { return Get("Windows8"); } }
    }

    public class Axis : FrameworkElement
    {
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(object), typeof(Axis));

        public object Title
        {
            get { return GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public AxisLastLabelVisibility LastLabelVisibility { get; set; }
        public AxisLabelFitMode LabelFitMode { get; set; }
    }

    public class CartesianAxis : Axis
    {
    }

    public class LinearAxis : CartesianAxis
    {
    }

    public class CategoricalAxis : CartesianAxis
    {
        public int MajorTickInterval { get; set; } = 1;
    }

    public class DateTimeCategoricalAxis : CategoricalAxis
    {
        public string LabelFormat { get; set; }
    }

    public class ChartSeries : Control
    {
        public IEnumerable ItemsSource { get; set; }
        /// <summary>The item of the provider's source that the series was made from.</summary>
        public object DataItem { get; set; }
    }

    public class CartesianSeries : ChartSeries
    {
    }

    public class LineSeries : CartesianSeries
    {
    }

    public class BarSeries : CartesianSeries
    {
    }

    public class ScatterLineSeries : CartesianSeries
    {
    }

    /// <summary>Makes a series of SeriesType from an item, its points read from ItemsSourcePath.</summary>
    public class ChartSeriesDescriptor
    {
        public Type SeriesType { get; set; } = typeof(LineSeries);
        public string ItemsSourcePath { get; set; }

        public virtual CartesianSeries CreateInstance(object context)
        {
            CartesianSeries series = (CartesianSeries)Activator.CreateInstance(SeriesType);
            series.DataItem = context;
            if (context != null && !string.IsNullOrEmpty(ItemsSourcePath))
            {
                PropertyInfo property = context.GetType().GetProperty(ItemsSourcePath);
                series.ItemsSource = property != null ? property.GetValue(context, null) as IEnumerable : null;
            }
            return series;
        }
    }

    public abstract class ChartSeriesDescriptorSelector
    {
        public abstract ChartSeriesDescriptor SelectDescriptor(ChartSeriesProvider provider, object context);
    }

    public class ChartSeriesProvider
    {
        private IEnumerable source;

        public ChartSeriesDescriptorSelector SeriesDescriptorSelector { get; set; }

        /// <summary>The items that become series; a change of a notifying source rebuilds them.</summary>
        public IEnumerable Source
        {
            get { return source; }
            set
            {
                INotifyCollectionChanged old = source as INotifyCollectionChanged;
                if (old != null) old.CollectionChanged -= Source_CollectionChanged;
                source = value;
                INotifyCollectionChanged now = source as INotifyCollectionChanged;
                if (now != null) now.CollectionChanged += Source_CollectionChanged;
                SourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SourceChanged;

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            SourceChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
