// Stand-in of the Telerik WPF gauges (namespaces Gauge and, older, Gauges) and of the classic
// RadChart (namespace Charting): plain WPF elements that hold the values, limits, ticks and
// axis/series settings the parts set; nothing is drawn (a gauge or chart renderer is not rebuilt).
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls.Gauge
{
    /// <summary>Base of the needles, markers, bars and state lights: the value shown.</summary>
    public class GaugeIndicator : FrameworkElement
    {
        public double Value { get; set; }
    }

    public class Needle : GaugeIndicator { }
    public class Marker : GaugeIndicator { }
    public class BarIndicator : GaugeIndicator { }
    public class StateIndicator : GaugeIndicator { }

    /// <summary>Base of the scales: range and tick counts.</summary>
    public class GraphicScale : ItemsControl
    {
        public GraphicScale() { Max = 100; MajorTicks = 10; MiddleTicks = 1; MinorTicks = 1; }
        public double Min { get; set; }
        public double Max { get; set; }
        public int MajorTicks { get; set; }
        public int MiddleTicks { get; set; }
        public int MinorTicks { get; set; }
    }

    public class LinearScale : GraphicScale { }
    public class RadialScale : GraphicScale { }

    public class GaugeRange : FrameworkElement
    {
        public double Min { get; set; }
        public double Max { get; set; }
    }
}

namespace Telerik.Windows.Controls.Gauges
{
    public class IndicatorBase : FrameworkElement
    {
        public double Value { get; set; }
    }

    public class Needle : IndicatorBase { }
    public class Marker : IndicatorBase { }
    public class RadialBar : IndicatorBase { }
    public class StateIndicator : IndicatorBase { }

    public class ScaleBase : ItemsControl
    {
        public ScaleBase() { Max = 100; MajorTicks = 10; MiddleTicks = 1; MinorTicks = 1; }
        public double Min { get; set; }
        public double Max { get; set; }
        public int MajorTicks { get; set; }
        public int MiddleTicks { get; set; }
        public int MinorTicks { get; set; }
    }

    public class LinearScale : ScaleBase { }
    public class RadialScale : ScaleBase { }

    public class RangeBase : FrameworkElement
    {
        public double Min { get; set; }
        public double Max { get; set; }
    }

    public class LinearRange : RangeBase { }
    public class RadialRange : RangeBase { }
}

namespace Telerik.Windows.Controls.Charting
{
    public enum DataPointMember { XValue, YValue }
    public enum AxisLayoutMode { Auto, Between, Inside }

    public class Axis
    {
        public Axis() { AutoRange = true; }
        public bool AutoRange { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double Step { get; set; }
        public string AxisName { get; set; }
        public string Title { get; set; }
        public string DefaultLabelFormat { get; set; }
        public double LabelRotationAngle { get; set; }
        public int LabelStep { get; set; }
        public AxisLayoutMode LayoutMode { get; set; }
    }

    public class AxisX : Axis { }
    public class AxisY : Axis { }

    public class ChartArea
    {
        public ChartArea() { AxisX = new AxisX(); AxisY = new AxisY(); }
        public AxisX AxisX { get; private set; }
        public AxisY AxisY { get; private set; }
        public string NoDataString { get; set; }
        public bool EnableAnimations { get; set; }
    }

    public class ChartTitle : ContentControl { }

    public class ChartDefaultView
    {
        public ChartDefaultView() { ChartArea = new ChartArea(); ChartTitle = new ChartTitle(); }
        public ChartArea ChartArea { get; private set; }
        public ChartTitle ChartTitle { get; private set; }
    }

    public class SeriesDefinition
    {
        public string AxisName { get; set; }
        public bool ShowItemLabels { get; set; }
    }

    public class LineSeriesDefinition : SeriesDefinition
    {
        public bool ShowPointMarks { get; set; }
    }

    public class ItemMapping
    {
        public ItemMapping(string fieldName, DataPointMember dataPointMember)
        {
            FieldName = fieldName;
            DataPointMember = dataPointMember;
        }

        public string FieldName { get; set; }
        public DataPointMember DataPointMember { get; set; }
    }

    public class SeriesMapping
    {
        public SeriesMapping() { ItemMappings = new List<ItemMapping>(); }
        public string LegendLabel { get; set; }
        public SeriesDefinition SeriesDefinition { get; set; }
        public List<ItemMapping> ItemMappings { get; private set; }
    }
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.Charting;

    /// <summary>The classic chart: one default view and the series bound to ItemsSource.</summary>
    public class RadChart : Control
    {
        public RadChart()
        {
            DefaultView = new ChartDefaultView();
            SeriesMappings = new List<SeriesMapping>();
        }

        public ChartDefaultView DefaultView { get; private set; }
        public List<SeriesMapping> SeriesMappings { get; private set; }
        public IEnumerable ItemsSource { get; set; }
    }
}
