// Stand-in for the Syncfusion chart (Syncfusion.Windows.Forms.Chart): series of (x, y) points on
// date/time or double axes, drawn as lines on a plain control, with the value/pixel mapping,
// axes, legend and region mouse events its callers use. Not the vendor's control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public enum ChartSeriesType { Line, Spline, Scatter, Column }
    public enum ScatterConnectType { None, Line, Spline }
    public enum ChartValueType { Double, DateTime, Custom }
    public enum ChartAxisRangeType { Auto, Set }
    public enum ChartDateTimeIntervalType { Auto, Seconds, Minutes, Hours, Days, Weeks, Months, Years }
    public enum ChartAxesLayoutMode { Stacking, SideBySide }
    public enum ChartOrientation { Horizontal, Vertical }
    public enum ChartDock { Top, Bottom, Left, Right, Floating }
    public enum ChartAlignment { Near, Center, Far }
    public enum ChartPlacement { Inside, Outside }
    public enum ChartLegendRepresentationType { None, Rectangle, RectShape, SeriesType, Line }

    public class ChartMargins
    {
        public ChartMargins(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }

    public partial class ChartTitle
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class ChartPoint
    {
        public ChartPoint() { YValues = new double[] { 0 }; }
        public ChartPoint(double x, double y) { X = x; YValues = new double[] { y }; }
        public ChartPoint(DateTime x, double y) { X = x.ToOADate(); YValues = new double[] { y }; IsDateTime = true; }
        public double X { get; set; }
        public double[] YValues { get; set; }
        public bool IsDateTime { get; set; }
        public DateTime DateX { get { return DateTime.FromOADate(X); } set { X = value.ToOADate(); } }
    }

    public class ChartPointIndexer
    {
        private readonly ChartSeries owner;
        internal ChartPointIndexer(ChartSeries s) { owner = s; }
        private IList<ChartPoint> Data { get { return owner.SeriesModel != null ? owner.SeriesModel.Points : owner.OwnPoints; } }
        public int Count { get { return Data.Count; } }
        public ChartPoint this[int i] { get { return Data[i]; } }
        public void Add(double x, double y) { Data.Add(new ChartPoint(x, y)); }
        public void Add(DateTime x, double y) { Data.Add(new ChartPoint(x, y)); }
        public void Clear() { Data.Clear(); }
    }

    /// <summary>Points of a series kept in an array.</summary>
    public class ChartArrayModel
    {
        internal readonly List<ChartPoint> Points = new List<ChartPoint>();
        public int Count { get { return Points.Count; } }
        public void AddXY(double x, double y) { Points.Add(new ChartPoint(x, y)); }
        public void AddXY(DateTime x, double y) { Points.Add(new ChartPoint(x, y)); }
        public void AddXY(double x, params double[] y) { Points.Add(new ChartPoint(x, y.Length > 0 ? y[0] : 0)); }
        public void Clear() { Points.Clear(); }
    }

    public class ChartLineInfo
    {
        public Color ForeColor { get; set; } = Color.Black;
        public DashStyle DashStyle { get; set; } = DashStyle.Solid;
        public float Width { get; set; } = 1;
    }

    public partial class ChartStyleInfo
    {
        public ChartLineInfo Border { get; } = new ChartLineInfo();
        public BrushInfo Interior { get; set; }
        public string ToolTip { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public bool DisplayText { get; set; }
        public ChartSymbolInfo Symbol { get; } = new ChartSymbolInfo();
    }

    public enum ChartSymbolShape { None, Circle, Square, Diamond, Triangle }

    public class ChartSymbolInfo
    {
        public ChartSymbolShape Shape { get; set; }
        public Color Color { get; set; } = Color.Black;
        public Size Size { get; set; } = new Size(5, 5);
    }

    public partial class ChartSeries
    {
        internal readonly List<ChartPoint> OwnPoints = new List<ChartPoint>();
        public ChartSeries() { Points = new ChartPointIndexer(this); Style = new ChartStyleInfo(); }
        public ChartSeries(string name) : this() { Name = name; Text = name; }
        public ChartSeries(string name, ChartSeriesType type) : this(name) { Type = type; }
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public ChartSeriesType Type { get; set; }
        public ScatterConnectType ScatterConnectType { get; set; }
        public ChartArrayModel SeriesModel { get; set; }
        public ChartPointIndexer Points { get; private set; }
        public ChartStyleInfo Style { get; private set; }
        public ChartAxis YAxis { get; set; }
        public ChartAxis XAxis { get; set; }
        public bool Visible { get; set; } = true;
        public bool LegendItemVisible { get; set; } = true;
    }

    public class ChartSeriesCollection : CollectionBase
    {
        public ChartSeries this[int i] { get { return (ChartSeries)List[i]; } }
        public ChartSeries this[string name]
        {
            get { foreach (ChartSeries s in List) if (s.Name == name) return s; return null; }
        }
        public int Add(ChartSeries s) { return List.Add(s); }
        public int IndexOf(ChartSeries s) { return List.IndexOf(s); }
        public void Remove(ChartSeries s) { List.Remove(s); }
        public bool Contains(ChartSeries s) { return List.Contains(s); }
    }

    public class ChartModel
    {
        public ChartSeriesCollection Series { get; } = new ChartSeriesCollection();
        public ChartSeries NewSeries(string name) { return new ChartSeries(name); }
        public ChartSeries NewSeries(string name, ChartSeriesType type) { return new ChartSeries(name, type); }
    }

    public class MinMaxInfo
    {
        public MinMaxInfo() { }
        public MinMaxInfo(double min, double max, double interval) { Min = min; Max = max; Interval = interval; }
        public double Min { get; set; }
        public double Max { get; set; }
        public double Interval { get; set; }
        public double Delta { get { return Max - Min; } }
    }

    public class ChartDateTimeRange
    {
        public ChartDateTimeRange(DateTime start, DateTime end, double interval, ChartDateTimeIntervalType type)
        { Start = start; End = end; Interval = interval; IntervalType = type; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public double Interval { get; set; }
        public ChartDateTimeIntervalType IntervalType { get; set; }
    }

    public class ChartFormatAxisLabelEventArgs : EventArgs
    {
        public ChartFormatAxisLabelEventArgs(ChartAxis axis, double value) { Axis = axis; Value = value; Label = value.ToString(); }
        public ChartAxis Axis { get; private set; }
        public double Value { get; private set; }
        public DateTime ValueAsDate { get { return DateTime.FromOADate(Value); } }
        public string Label { get; set; }
        public string ToolTip { get; set; }
        public bool Handled { get; set; }
        public ChartOrientation AxisOrientation { get { return Axis.Orientation; } }
    }
    public delegate void ChartFormatAxisLabelEventHandler(object sender, ChartFormatAxisLabelEventArgs e);

    public partial class ChartAxis
    {
        private MinMaxInfo range = new MinMaxInfo(0, 1, 0.2);
        private ChartDateTimeRange dateTimeRange;
        internal ChartControl Owner;
        internal Rectangle Bounds;

        public ChartAxis() { }
        public ChartAxis(ChartOrientation orientation) { Orientation = orientation; }
        public ChartOrientation Orientation { get; set; } = ChartOrientation.Vertical;
        public ChartValueType ValueType { get; set; }
        public ChartAxisRangeType RangeType { get; set; }
        public MinMaxInfo Range { get { return range; } set { range = value; RangeType = ChartAxisRangeType.Set; } }
        public MinMaxInfo VisibleRange { get { return range; } }
        public ChartDateTimeRange DateTimeRange
        {
            get { return dateTimeRange ?? new ChartDateTimeRange(DateTime.FromOADate(range.Min), DateTime.FromOADate(range.Max), 1, ChartDateTimeIntervalType.Auto); }
            set
            {
                dateTimeRange = value; ValueType = ChartValueType.DateTime; RangeType = ChartAxisRangeType.Set;
                double interval = value.Interval;
                switch (value.IntervalType)
                {
                    case ChartDateTimeIntervalType.Seconds: interval /= 86400.0; break;
                    case ChartDateTimeIntervalType.Minutes: interval /= 1440.0; break;
                    case ChartDateTimeIntervalType.Hours: interval /= 24.0; break;
                    case ChartDateTimeIntervalType.Weeks: interval *= 7; break;
                    case ChartDateTimeIntervalType.Months: interval *= 30; break;
                    case ChartDateTimeIntervalType.Years: interval *= 365; break;
                }
                range = new MinMaxInfo(value.Start.ToOADate(), value.End.ToOADate(), interval);
            }
        }
        public string DateTimeFormat { get; set; } = "g";
        public string Title { get; set; } = "";
        public string Format { get; set; }
        public Font Font { get; set; } = new Font("Arial", 8f);
        public Font TitleFont { get; set; } = new Font("Arial", 8f);
        public Color ForeColor { get; set; } = Color.Black;
        public Color TitleColor { get; set; } = Color.Black;
        public Color TickColor { get; set; } = Color.Black;
        public int SmallTicksPerInterval { get; set; }
        public float TitleSpacing { get; set; }
        public double ZoomFactor { get; set; } = 1;
        public double Crossing { get; set; }
        public bool Margin { get; set; }
        public double ZoomPosition { get; set; }
        public bool DrawGrid { get; set; } = true;
        public bool OpposedPosition { get; set; }
        public ChartLineInfo LineType { get; } = new ChartLineInfo();
        public ChartLineInfo GridLineType { get; } = new ChartLineInfo { ForeColor = Color.LightGray };
        public event ChartFormatAxisLabelEventHandler FormatLabel;
        public event EventHandler VisibleRangeChanged;

        internal bool Vertical { get { return Orientation == ChartOrientation.Vertical; } }

        /// <summary>Pixel coordinate (client of the chart) of a value on this axis.</summary>
        public float GetCoordinateFromValue(double value)
        {
            Rectangle r = Owner != null ? Owner.PlotBounds : Bounds;
            double delta = range.Max - range.Min;
            if (delta == 0) delta = 1;
            double f = (value - range.Min) / delta;
            return (float)(Vertical ? r.Bottom - f * r.Height : r.Left + f * r.Width);
        }

        public double GetValueFromCoordinate(double coordinate)
        {
            Rectangle r = Owner != null ? Owner.PlotBounds : Bounds;
            double f = Vertical ? (r.Bottom - coordinate) / Math.Max(1, r.Height) : (coordinate - r.Left) / Math.Max(1, r.Width);
            return range.Min + f * (range.Max - range.Min);
        }

        internal string Label(double value)
        {
            string text = ValueType == ChartValueType.DateTime ? DateTime.FromOADate(value).ToString(DateTimeFormat) : value.ToString(Format ?? "G4");
            if (FormatLabel != null)
            {
                ChartFormatAxisLabelEventArgs e = new ChartFormatAxisLabelEventArgs(this, value) { Label = text };
                FormatLabel(this, e);
                text = e.Label;
            }
            return text;
        }

        internal void AutoRange(IEnumerable<ChartSeries> series)
        {
            if (RangeType == ChartAxisRangeType.Set) return;
            double min = double.MaxValue, max = double.MinValue;
            foreach (ChartSeries s in series)
                for (int i = 0; i < s.Points.Count; i++)
                {
                    double v = Vertical ? s.Points[i].YValues[0] : s.Points[i].X;
                    min = Math.Min(min, v); max = Math.Max(max, v);
                }
            if (min > max) return;
            if (min == max) { min -= 1; max += 1; }
            range = new MinMaxInfo(min, max, (max - min) / 5);
            if (VisibleRangeChanged != null) VisibleRangeChanged(this, EventArgs.Empty);
        }
    }

    public class ChartAxesCollection : CollectionBase
    {
        public ChartAxis this[int i] { get { return (ChartAxis)List[i]; } }
        public int Add(ChartAxis a) { return List.Add(a); }
        public void Remove(ChartAxis a) { List.Remove(a); }
    }

    public class ChartRegionMouseEventArgs : EventArgs
    {
        public ChartRegionMouseEventArgs(ChartRegion region, Point point, MouseButtons button) { Region = region; Point = point; Button = button; }
        public ChartRegion Region { get; private set; }
        public Point Point { get; private set; }
        public MouseButtons Button { get; private set; }
    }
    public delegate void ChartRegionMouseEventHandler(object sender, ChartRegionMouseEventArgs e);

    /// <summary>Part of the chart under the mouse: a series point when one is within a few pixels.</summary>
    public class ChartRegion
    {
        public int SeriesIndex { get; internal set; } = -1;
        public int PointIndex { get; internal set; } = -1;
        public bool IsChartPoint { get { return SeriesIndex >= 0; } }
        public string Description { get; internal set; }
    }

    public partial class ChartArea
    {
        private readonly ChartControl owner;
        internal ChartArea(ChartControl c) { owner = c; }
        public ChartAxesLayoutMode YAxesLayoutMode { get; set; }
        public ChartAxesLayoutMode XAxesLayoutMode { get; set; }
        public Rectangle RenderBounds { get { return owner.PlotBounds; } }
        public Rectangle Bounds { get { return owner.PlotBounds; } }
        public Color BackColor { get; set; } = Color.White;
        public BrushInfo BackInterior { get; set; }
        public Point CursorLocation { get; set; }
        public bool CursorReDraw { get; set; }

        public ChartPoint GetValueByPoint(Point pt)
        {
            return new ChartPoint(owner.PrimaryXAxis.GetValueFromCoordinate(pt.X), owner.PrimaryYAxis.GetValueFromCoordinate(pt.Y)) { IsDateTime = owner.PrimaryXAxis.ValueType == ChartValueType.DateTime };
        }

        public Point GetPointByValue(ChartPoint cpt)
        {
            return new Point((int)owner.PrimaryXAxis.GetCoordinateFromValue(cpt.X), (int)owner.PrimaryYAxis.GetCoordinateFromValue(cpt.YValues[0]));
        }
    }

    public partial class ChartLegend
    {
        public bool Visible { get; set; } = true;
        public int RowsCount { get; set; }
        public bool ShowBorder { get; set; }
        public ChartLegendRepresentationType RepresentationType { get; set; }
        public Size ItemsSize { get; set; } = new Size(12, 12);
        public ChartLineInfo Border { get; } = new ChartLineInfo();
        public BrushInfo BackInterior { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public Point Location { get; set; }
    }

    public class ChartZooming
    {
        public bool ShowBorder { get; set; }
        public float Opacity { get; set; }
        public BrushInfo Interior { get; set; }
        public ChartLineInfo Border { get; } = new ChartLineInfo();
    }

    /// <summary>The chart control: lays out a plot area inside axes and draws each visible series.</summary>
    public partial class ChartControl : Control
    {
        private static readonly Color[] Palette = { Color.Blue, Color.Red, Color.Green, Color.Orange, Color.Purple, Color.Brown, Color.Teal, Color.Magenta };
        private int updating;
        private readonly Dictionary<ChartAxis, Scrolling.ChartScrollBar> scrollBars = new Dictionary<ChartAxis, Scrolling.ChartScrollBar>();

        public ChartControl()
        {
            Model = new ChartModel();
            ChartArea = new ChartArea(this);
            PrimaryXAxis = new ChartAxis(ChartOrientation.Horizontal) { Owner = this };
            PrimaryYAxis = new ChartAxis(ChartOrientation.Vertical) { Owner = this };
            Axes.Add(PrimaryXAxis);
            Axes.Add(PrimaryYAxis);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            BackColor = Color.White;
        }

        public ChartModel Model { get; private set; }
        public ChartSeriesCollection Series { get { return Model.Series; } }
        public ChartArea ChartArea { get; private set; }
        public ChartAxis PrimaryXAxis { get; private set; }
        public ChartAxis PrimaryYAxis { get; private set; }
        public ChartAxesCollection Axes { get; } = new ChartAxesCollection();
        public ChartLegend Legend { get; } = new ChartLegend();
        public ChartZooming Zooming { get; } = new ChartZooming();
        public ChartDock LegendPosition { get; set; } = ChartDock.Bottom;
        public ChartAlignment LegendAlignment { get; set; }
        public ChartPlacement LegendsPlacement { get; set; }
        public bool ShowToolTips { get; set; }
        public bool ImprovePerformance { get; set; }
        public bool ShowLegend { get { return Legend.Visible; } set { Legend.Visible = value; } }
        public BrushInfo ChartInterior { get; set; }
        public BrushInfo BackInterior { get; set; }
        public ChartMargins ChartAreaMargins { get; set; } = new ChartMargins(10, 10, 10, 10);
        public ChartTitle Title { get; } = new ChartTitle();
        public bool IsWindowLess { get; set; }
        public object Localize { get; set; }

        public event ChartRegionMouseEventHandler ChartRegionMouseMove;
        public event ChartRegionMouseEventHandler ChartRegionMouseDown;
        public event ChartRegionMouseEventHandler ChartRegionMouseUp;
        public event PaintEventHandler ChartAreaPaint;

        /// <summary>Plot area in client coordinates.</summary>
        public Rectangle PlotBounds
        {
            get
            {
                int bottom = Legend.Visible ? 40 : 25;
                return new Rectangle(60, 10, Math.Max(1, Width - 80), Math.Max(1, Height - 10 - bottom - 20));
            }
        }

        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (updating > 0) updating--; if (updating == 0) Invalidate(); }
        public void Redraw(bool repaint) { Invalidate(); if (repaint) Update(); }

        public Scrolling.ChartScrollBar GetHScrollBar(ChartAxis axis) { return GetScrollBar(axis); }
        public Scrolling.ChartScrollBar GetVScrollBar(ChartAxis axis) { return GetScrollBar(axis); }
        private Scrolling.ChartScrollBar GetScrollBar(ChartAxis axis)
        {
            Scrolling.ChartScrollBar bar;
            if (!scrollBars.TryGetValue(axis, out bar)) scrollBars[axis] = bar = new Scrolling.ChartScrollBar();
            return bar;
        }

        private ChartAxis YAxisOf(ChartSeries s) { return s.YAxis ?? PrimaryYAxis; }

        private ChartRegion RegionAt(Point p)
        {
            ChartRegion region = new ChartRegion();
            for (int si = 0; si < Series.Count; si++)
            {
                ChartSeries s = Series[si];
                ChartAxis y = YAxisOf(s);
                for (int i = 0; i < s.Points.Count; i++)
                {
                    double px = PrimaryXAxis.GetCoordinateFromValue(s.Points[i].X), py = y.GetCoordinateFromValue(s.Points[i].YValues[0]);
                    if (Math.Abs(px - p.X) <= 4 && Math.Abs(py - p.Y) <= 4)
                    { region.SeriesIndex = si; region.PointIndex = i; region.Description = s.Name; return region; }
                }
            }
            return region;
        }

        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); if (ChartRegionMouseMove != null) ChartRegionMouseMove(this, new ChartRegionMouseEventArgs(RegionAt(e.Location), e.Location, e.Button)); }
        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); if (ChartRegionMouseDown != null) ChartRegionMouseDown(this, new ChartRegionMouseEventArgs(RegionAt(e.Location), e.Location, e.Button)); }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); if (ChartRegionMouseUp != null) ChartRegionMouseUp(this, new ChartRegionMouseEventArgs(RegionAt(e.Location), e.Location, e.Button)); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (updating > 0) return;
            Graphics g = e.Graphics;
            List<ChartSeries> visible = new List<ChartSeries>();
            foreach (ChartSeries s in Series) if (s.Visible) visible.Add(s);
            PrimaryXAxis.AutoRange(visible);
            foreach (ChartAxis axis in Axes)
                if (axis.Vertical) { axis.Owner = this; axis.AutoRange(visible.FindAll(s => YAxisOf(s) == axis)); }
            Rectangle plot = PlotBounds;
            DrawAxis(g, PrimaryXAxis, plot);
            DrawAxis(g, PrimaryYAxis, plot);
            g.DrawRectangle(Pens.Black, plot);
            for (int si = 0; si < visible.Count; si++)
            {
                ChartSeries s = visible[si];
                ChartAxis y = YAxisOf(s);
                Color color = s.Style.Interior != null ? s.Style.Interior.BackColor : Palette[si % Palette.Length];
                using (Pen pen = new Pen(color, Math.Max(1, s.Style.Border.Width)) { DashStyle = s.Style.Border.DashStyle })
                {
                    List<PointF> pts = new List<PointF>();
                    for (int i = 0; i < s.Points.Count; i++)
                        pts.Add(new PointF((float)PrimaryXAxis.GetCoordinateFromValue(s.Points[i].X), (float)y.GetCoordinateFromValue(s.Points[i].YValues[0])));
                    g.SetClip(plot);
                    if (pts.Count > 1 && (s.Type != ChartSeriesType.Scatter || s.ScatterConnectType != ScatterConnectType.None))
                        g.DrawLines(pen, pts.ToArray());
                    foreach (PointF p in pts) if (s.Style.Symbol.Shape != ChartSymbolShape.None) g.FillEllipse(new SolidBrush(color), p.X - 2, p.Y - 2, 5, 5);
                    g.ResetClip();
                    if (Legend.Visible)
                    {
                        int lx = plot.Left + si * 150, ly = Height - 20;
                        g.DrawLine(pen, lx, ly + 6, lx + 12, ly + 6);
                        g.DrawString(s.Text ?? s.Name, Font, Brushes.Black, lx + 15, ly);
                    }
                }
            }
            if (ChartAreaPaint != null) ChartAreaPaint(this, e);
        }

        private void DrawAxis(Graphics g, ChartAxis axis, Rectangle plot)
        {
            MinMaxInfo r = axis.Range;
            double interval = r.Interval > 0 ? r.Interval : (r.Max - r.Min) / 5;
            if (interval <= 0 || (r.Max - r.Min) / interval > 200) interval = (r.Max - r.Min) / 5;
            if (interval <= 0) return;
            using (Brush brush = new SolidBrush(axis.ForeColor))
                for (double v = r.Min; v <= r.Max + interval / 1000; v += interval)
                {
                    float c = (float)axis.GetCoordinateFromValue(v);
                    string text = axis.Label(v);
                    if (axis.Vertical) g.DrawString(text, axis.Font, brush, 2, c - 6);
                    else g.DrawString(text, axis.Font, brush, c - 20, plot.Bottom + 3);
                }
        }
    }
}

namespace Syncfusion.Windows.Forms.Chart.Scrolling
{
    public class ChartScrollBarValueChangedEventArgs : EventArgs { }
    public delegate void ChartScrollBarValueChangedEventHandler(object sender, ChartScrollBarValueChangedEventArgs e);

    public class ChartScrollBar
    {
        public event ChartScrollBarValueChangedEventHandler ValueChanged;
        public int Value { get; set; }
        public bool Visible { get; set; }
        public System.Windows.Forms.Control ZoomButton { get; } = new System.Windows.Forms.Button();
    }
}
