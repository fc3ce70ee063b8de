// Stand-in additions (035 pattern editor and plot chart): custom axis labels, per-point
// styles, the chart toolbar, legends/titles collections and the layout and drawing settings the
// designers set. Settings are kept; the stand-in's drawing does not use them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Chart
{
    public enum ChartTextOrientation { Horizontal, Up, Down, Left, Right, Center }
    public enum ChartPrintColorMode { CheckPrinter, Color, GrayScale }
    public enum ChartLabelIntersectAction { None, Rotate, MultipleRows, Wrap, Hide }
    public enum ChartAxisEdgeLabelsDrawingMode { Center, Shift, HideOverlapped }
    public enum ChartAxisRangePaddingType { Calculate, None }
    public enum ChartAxisTickLabelDrawingMode { AutomaticMode, UserMode, BothUserAndAutomaticMode, None, NoSkip }
    public enum ChartLegendStyle { Normal, Simple }

    /// <summary>A label of its own at one value of an axis.</summary>
    public class ChartAxisLabel
    {
        public string CustomText { get; set; }
        public double DoubleValue { get; set; }
        public double LogBase { get; set; } = 10;
        public ChartValueType ValueType { get; set; }
    }

    public class ChartAxisLabelCollection : List<ChartAxisLabel> { }

    public partial class ChartAxis
    {
        public ChartAxisLabelCollection Labels { get; } = new ChartAxisLabelCollection();
        public bool AutoValueType { get; set; }
        public int DesiredIntervals { get; set; }
        public ChartAxisEdgeLabelsDrawingMode EdgeLabelsDrawingMode { get; set; }
        public ChartLabelIntersectAction LabelIntersectAction { get; set; }
        public ChartAxisRangePaddingType RangePaddingType { get; set; }
        public ChartAxisTickLabelDrawingMode TickLabelsDrawingMode { get; set; }
    }

    public partial class ChartStyleInfo
    {
        public ChartTextOrientation TextOrientation { get; set; }
        public Color TextColor { get; set; } = Color.Black;
    }

    /// <summary>Styles of a series' points by index; a point's style exists on first use.</summary>
    public class ChartStyleInfoIndexer
    {
        private readonly Dictionary<int, ChartStyleInfo> styles = new Dictionary<int, ChartStyleInfo>();
        public ChartStyleInfo this[int index]
        {
            get { ChartStyleInfo s; if (!styles.TryGetValue(index, out s)) styles[index] = s = new ChartStyleInfo(); return s; }
        }
    }

    public partial class ChartSeries
    {
        private ChartStyleInfoIndexer styles;
        public ChartStyleInfoIndexer Styles { get { return styles ?? (styles = new ChartStyleInfoIndexer()); } }
    }

    public partial class ChartTitle
    {
        public Color ForeColor { get; set; } = SystemColors.ControlText;
        public AnchorStyles Anchor { get; set; }
    }

    public partial class ChartLegend
    {
        public int Spacing { get; set; }
        public Size Size { get; set; }
        public ChartDock Position { get; set; }
        public ChartOrientation Orientation { get; set; }
        public bool OnlyColumnsForFloating { get; set; }
        public Padding Margin { get; set; }
        public Padding Padding { get; set; }
        public bool FloatingAutoSize { get; set; }
        public bool DockingFree { get; set; }
        public ChartLegendStyle Style { get; set; }
        public AnchorStyles Anchor { get; set; }
    }

    public partial class ChartArea
    {
        public Rectangle ClientRectangle { get { return Bounds; } }
    }

    /// <summary>A button of the chart toolbar.</summary>
    public class ChartToolBarItem { }
    public class ChartToolBarSaveItem : ChartToolBarItem { }
    public class ChartToolBarCopyItem : ChartToolBarItem { }
    public class ChartToolBarPrintItem : ChartToolBarItem { }
    public class ChartToolBarPrintPreviewItem : ChartToolBarItem { }
    public class ChartToolBarSplitter : ChartToolBarItem { }
    public class ChartToolBarPaletteItem : ChartToolBarItem { }
    public class ChartToolBarStyleItem : ChartToolBarItem { }
    public class ChartToolBarTypeItem : ChartToolBarItem { }
    public class ChartToolBarSeries3DItem : ChartToolBarItem { }
    public class ChartToolBarShowLegendItem : ChartToolBarItem { }

    public class ChartToolBar
    {
        public List<ChartToolBarItem> Items { get; } = new List<ChartToolBarItem>();
        public bool Show { get; set; }
    }

    public partial class ChartControl
    {
        private ChartToolBar toolBar;
        private List<ChartLegend> legends;
        private PrintDocument printDocument;
        public ChartToolBar ToolBar { get { return toolBar ?? (toolBar = new ChartToolBar()); } }
        /// <summary>The legends; the first is Legend.</summary>
        public List<ChartLegend> Legends { get { return legends ?? (legends = new List<ChartLegend> { Legend }); } }
        public List<ChartTitle> Titles { get; } = new List<ChartTitle>();
        public ChartPrintColorMode PrintColorMode { get; set; }
        public PrintDocument PrintDocument { get { return printDocument ?? (printDocument = new PrintDocument()); } }
    }
}
