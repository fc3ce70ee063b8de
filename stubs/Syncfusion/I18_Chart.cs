// Stand-in of the Syncfusion chart control (Syncfusion.Windows.Forms.Chart): series of (x, y)
// points drawn as lines or markers scaled to the control, with the area, axis, legend and title
// settings its callers set. Called members only.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public enum ChartSeriesType { Line, Scatter }

    public class ChartMargins
    {
        public ChartMargins(int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }

    public class ChartPoint
    {
        public ChartPoint(double x, double y) { X = x; YValues = new[] { y }; }
        public double X { get; set; }
        public double[] YValues { get; set; }
    }

    public class ChartPointIndexer : List<ChartPoint>
    {
        public int Add(double x, double y) { Add(new ChartPoint(x, y)); return Count - 1; }
    }

    public class ChartSeries
    {
        public ChartSeries(string name) { Name = name; Points = new ChartPointIndexer(); }
        public string Name { get; set; }
        public ChartSeriesType Type { get; set; }
        public ChartPointIndexer Points { get; private set; }
    }

    public class ChartSeriesCollection : List<ChartSeries> { }

    public class ChartArea
    {
        public Point CursorLocation { get; set; }
        public bool CursorReDraw { get; set; }
    }

    public class ChartAxis
    {
        public double Crossing { get; set; }
        public bool Margin { get; set; }
    }

    public class ChartLegend
    {
        public Point Location { get; set; }
    }

    public class ChartTitle
    {
        public string Name { get; set; }
        public string Text { get; set; }
    }

    public class ChartControl : Control
    {
        public ChartControl()
        {
            Series = new ChartSeriesCollection();
            ChartArea = new ChartArea();
            PrimaryXAxis = new ChartAxis();
            PrimaryYAxis = new ChartAxis();
            Legend = new ChartLegend();
            Title = new ChartTitle();
            ChartAreaMargins = new ChartMargins(10, 10, 10, 10);
            DoubleBuffered = true;
        }

        public ChartSeriesCollection Series { get; private set; }
        public ChartArea ChartArea { get; private set; }
        public ChartMargins ChartAreaMargins { get; set; }
        public ChartAxis PrimaryXAxis { get; private set; }
        public ChartAxis PrimaryYAxis { get; private set; }
        public ChartLegend Legend { get; private set; }
        public ChartTitle Title { get; private set; }
        public BrushInfo BackInterior { get; set; }
        public bool IsWindowLess { get; set; }
        public object Localize { get; set; }

        /// <summary>Draws every series scaled to the area inside the margins.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<ChartPoint> all = Series.SelectMany(s => s.Points).ToList();
            if (all.Count == 0)
                return;
            Rectangle area = new Rectangle(ChartAreaMargins.Left, ChartAreaMargins.Top,
                Math.Max(1, Width - ChartAreaMargins.Left - ChartAreaMargins.Right - 1),
                Math.Max(1, Height - ChartAreaMargins.Top - ChartAreaMargins.Bottom - 1));
            double x0 = all.Min(p => p.X), x1 = all.Max(p => p.X);
            double y0 = all.Min(p => p.YValues[0]), y1 = all.Max(p => p.YValues[0]);
            double dx = x1 > x0 ? x1 - x0 : 1, dy = y1 > y0 ? y1 - y0 : 1;
            e.Graphics.DrawRectangle(Pens.Gray, area);
            foreach (ChartSeries s in Series)
            {
                PointF[] pts = s.Points.Select(p => new PointF(
                    (float)(area.Left + (p.X - x0) / dx * area.Width),
                    (float)(area.Bottom - (p.YValues[0] - y0) / dy * area.Height))).ToArray();
                if (s.Type == ChartSeriesType.Line && pts.Length > 1)
                    e.Graphics.DrawLines(Pens.Blue, pts);
                else
                    foreach (PointF p in pts)
                        e.Graphics.FillRectangle(Brushes.Blue, p.X - 2, p.Y - 2, 4, 4);
            }
        }
    }
}
