/*
 * Draws a symbol view model as a fixed-size grey frame with a white canvas centered inside it,
 * then paints each visible shape on that canvas as a path, rectangle or ellipse. SetDataContext
 * attaches the view model and subscribes to its PropertyChanged event, so any property change
 * triggers a full redraw. The Command_ methods ask the attached view model to build a new shape
 * and append it to PathList, so SetDataContext (or another assignment of a ViewModelSymbol to
 * DataContext) must come first.
 */
using ObmeTro;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Point = System.Windows.Point;


namespace TalnoLor;

/// <summary>
/// Interaction logic for ControlSymbolView.xaml
/// </summary>
public partial class ControlSymbolView : UserControl
{
    public ControlSymbolView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Stores the view model and subscribes to its change notifications, then forces an initial
    /// redraw. Each call adds another subscription, so calling it twice with the same object makes
    /// every change redraw twice.
    /// </summary>
    internal void SetDataContext(ViewModelSymbol dataContext)
    {
        DataContext = dataContext;

        dataContext.PropertyChanged += OnPropertiesChanged;
        InvalidateVisual();
    }

    /// <summary>
    /// Ignores which property changed; every notification invalidates the whole visual, and the
    /// next OnRender repaints everything.
    /// </summary>
    void OnPropertiesChanged(object? sender, PropertyChangedEventArgs e)
    {
        InvalidateVisual();
    }

    /// <summary>
    /// Registered as float with a float default; the default's type must match the registered type,
    /// because a double literal here would make registration throw. AffectsRender means setting the
    /// value schedules a redraw.
    /// </summary>
    public static readonly DependencyProperty RA_WidthProperty =
        DependencyProperty.Register("RA_Width", typeof(float), typeof(ControlSymbolView),
                                    new FrameworkPropertyMetadata((float)0.0, FrameworkPropertyMetadataOptions.AffectsRender));

    public float RA_Width
    {
        get => (float)GetValue(RA_WidthProperty);
        set => SetValue(RA_WidthProperty, value);
    }

    public static readonly DependencyProperty RA_HeightProperty =
        DependencyProperty.Register("RA_Height", typeof(float), typeof(ControlSymbolView),
                                    new FrameworkPropertyMetadata((float)0.0, FrameworkPropertyMetadataOptions.AffectsRender));

    public float RA_Height
    {
        get => (float)GetValue(RA_HeightProperty);
        set => SetValue(RA_HeightProperty, value);
    }

    /// <summary>
    /// Paints the frame, the centered canvas and the visible shapes in PathList order, so later
    /// shapes cover earlier ones.
    /// </summary>
    protected override void OnRender(DrawingContext drawingContext)
    {
        base.OnRender(drawingContext);


        // Without a ViewModelSymbol as DataContext nothing beyond the base rendering is drawn.
        ViewModelSymbol? viewModelSymbol = DataContext as ViewModelSymbol;

        if (viewModelSymbol == null)
            return;

        // The frame size comes from static members shared by every symbol, while the canvas size
        // belongs to this symbol.
        Rect symbolArea = new(0, 0, ViewModelSymbol.MaxWidth, ViewModelSymbol.MaxHeight);
        Rect canvasArea = new(0, 0, viewModelSymbol.CanvasWidth, viewModelSymbol.CanvasHeight);

        var clippingGeometry = new RectangleGeometry(symbolArea);
        // Everything drawn after this point, including shapes that extend past the canvas, is cut
        // off at the frame edges.
        drawingContext.PushClip(clippingGeometry);

        Pen pen = new(Brushes.White, 1);
        drawingContext.DrawRectangle(Brushes.DarkGray, pen, symbolArea);

        // Centers the canvas in the frame; with MaxWidth 200 and CanvasWidth 100, offsetX is 50. A
        // canvas wider than the frame gives a negative offset, and the clip trims both sides.
        double offsetX = (symbolArea.Width - canvasArea.Width) / 2;
        double offsetY = (symbolArea.Height - canvasArea.Height) / 2;

        // The translation also applies to every shape drawn below, so shape coordinates are
        // relative to the canvas's top-left corner.
        drawingContext.PushTransform(new TranslateTransform(offsetX, offsetY));
        drawingContext.DrawRectangle(Brushes.White, pen, canvasArea);

        foreach (ViewModelShape shape in viewModelSymbol.PathList)
        {
            if (shape.Visibility)
            {
                RenderShape(shape, drawingContext);
            }
        }
    }

    /// <summary>
    /// Turns the shape's command list into one PathFigure and draws it. Each segment is created
    /// with isStroked set to !Fill, so a filled path shows only its fill and no pen outline along
    /// the segments.
    /// </summary>
    void RenderPath(ViewModelShape shape, DrawingContext drawingContext)
    {
        Pen? pen = new()
        {
            Brush = shape.StrokeBrush,
            Thickness = shape.StrokeThickness
        };

        // bEntered records that the figure has begun. start stays at (0,0) unless StartFigure
        // comes first, so a drawing command with no preceding StartFigure starts the figure at the
        // origin.
        bool bEntered = false;
        Point start = new(), current = new();

        PathFigure pathFigure = new();
        foreach (ViewModelCommand cmd in shape.CommandList)
        {
            switch (cmd.Command)
            {
                case SymbolData.Command.StartFigure:
                    // Only the first StartFigure sets the start point; any later one is ignored,
                    // and all commands feed the same single figure.
                    if (!bEntered)
                    {
                        start.X = cmd.Param0;
                        start.Y = cmd.Param1;
                        bEntered = true;
                        current = start;
                        pathFigure.StartPoint = start;
                    }
                    break;

                case SymbolData.Command.Line:
                    if (!bEntered)
                    {
                        bEntered = true;
                        current = start;
                    }

                    Point p0 = new(cmd.Param0, cmd.Param1);
                    PathSegment pathSegment0 = new LineSegment(p0, !shape.Fill) { IsSmoothJoin = true };
                    pathFigure.Segments.Add(pathSegment0);
                    current = p0;
                    break;

                case SymbolData.Command.HorizontalLine:
                    if (!bEntered)
                    {
                        bEntered = true;
                        current = start;
                    }
                    // Keeps the current Y; from current (10,20) with Param0 50 the line ends at
                    // (50,20).
                    Point p1 = new(cmd.Param0, current.Y);
                    PathSegment pathSegment1 = new LineSegment(p1, !shape.Fill) { IsSmoothJoin = true };
                    pathFigure.Segments.Add(pathSegment1);
                    current = p1;
                    break;

                case SymbolData.Command.VerticalLine:
                    if (!bEntered)
                    {
                        bEntered = true;
                        current = start;
                    }
                    // Keeps the current X and takes the new Y from Param0.
                    Point p2 = new(current.X, cmd.Param0);
                    PathSegment pathSegment2 = new LineSegment(p2, !shape.Fill) { IsSmoothJoin = true };
                    pathFigure.Segments.Add(pathSegment2);
                    current = p2;
                    break;

                case SymbolData.Command.CurveCubic:
                    if (!bEntered)
                    {
                        bEntered = true;
                        current = start;
                    }

                    // Param0..Param3 are the two control points and Param4/Param5 the end point,
                    // which becomes the current point.
                    Point a0 = new(cmd.Param0, cmd.Param1);
                    Point a1 = new(cmd.Param2, cmd.Param3);
                    Point a2 = new(cmd.Param4, cmd.Param5);

                    PathSegment pathSegment3 = new BezierSegment(a0, a1, a2, !shape.Fill) { IsSmoothJoin = true };
                    pathFigure.Segments.Add(pathSegment3);
                    current = a2;
                    break;

                // All three quadratic kinds are drawn the same way: Param0/Param1 is the control
                // point and Param2/Param3 the end point.
                case SymbolData.Command.CurveQuadraticAutoControlPoint:
                case SymbolData.Command.CurveQuadratic:
                case SymbolData.Command.TightCurveQuadratic:
                    if (!bEntered)
                    {
                        bEntered = true;
                        current = start;
                    }

                    Point b0 = new(cmd.Param0, cmd.Param1);
                    Point b1 = new(cmd.Param2, cmd.Param3);

                    var pathSegment4 = new QuadraticBezierSegment(b0, b1, !shape.Fill) { IsSmoothJoin = true };
                    pathFigure.Segments.Add(pathSegment4);
                    current = b1;
                    break;

                case SymbolData.Command.Arc:
                    if (!bEntered)
                    {
                        bEntered = true;
                        current = start;
                    }

                    // Arc parameters: Param0/Param1 are the radii, Param2 the rotation, Param3 the
                    // large-arc flag, Param4 the sweep flag, and Param5/Param6 the end point.
                    Point c = new(cmd.Param5, cmd.Param6);
                    // Only an exact 1.0 selects clockwise; any other value gives counterclockwise.
                    // The large-arc flag below is tested the same way.
                    SweepDirection sweepDir = cmd.Param4 == 1.0 ?
                                              SweepDirection.Clockwise :
                                              SweepDirection.Counterclockwise;
                    PathSegment pathSegment5 = new ArcSegment(c,
                                                              new Size(cmd.Param0, cmd.Param1),
                                                              cmd.Param2, cmd.Param3 == 1.0,
                                                              sweepDir, !shape.Fill) { IsSmoothJoin = true };
                    pathFigure.Segments.Add(pathSegment5);
                    current = c;
                    break;

                case SymbolData.Command.Close:
                    if (!bEntered)
                    {
                        bEntered = true;
                        current = start;
                    }

                    // Adds a line back to the start only when the pen is elsewhere; from current
                    // (30,40) with start (10,10) a segment to (10,10) is added, and if the pen is
                    // already at the start nothing is added.
                    if (current.X != start.X || current.Y != start.Y)
                    {
                        PathSegment pathSegment6 = new LineSegment(start, !shape.Fill) { IsSmoothJoin = true };
                        pathFigure.Segments.Add(pathSegment6);
                        current = start;
                    }
                    // Marks the figure closed even when no closing segment was needed.
                    pathFigure.IsClosed = true;
                    break;
            }
        }

        // False only when no command matched any case, such as an empty list; then nothing is
        // drawn. A list holding only StartFigure still draws an empty figure.
        if (bEntered)
        {
            var pathGeometry = new PathGeometry();

            pathGeometry.Figures.Add(pathFigure);
            // An unfilled shape gets a transparent brush, so only the stroke shows.
            var bkBrush = shape.Fill ? shape.FillBrush : Brushes.Transparent;
            drawingContext.DrawGeometry(bkBrush, pen, pathGeometry);
        }
    }

    void RenderRectangle(ViewModelShape shape, DrawingContext drawingContext)
    {
        Pen? pen = new()
        {
            Brush = shape.StrokeBrush,
            Thickness = shape.StrokeThickness
        };

        // Uses the shape's bounds directly; a negative Width or Height makes the Rect constructor
        // throw.
        Rect layout = new(shape.Left, shape.Top, shape.Width, shape.Height);

        Brush? bkBrush = shape.Fill ? shape.FillBrush : Brushes.Transparent;
        drawingContext.DrawRectangle(bkBrush, pen, layout);
    }

    void RenderEllipse(ViewModelShape shape, DrawingContext drawingContext)
    {
        Pen? pen = new()
        {
            Brush = shape.StrokeBrush,
            Thickness = shape.StrokeThickness
        };

        // The center is the middle of the bounding box; with Left 10, Top 20, Width 40 and Height
        // 30 the center is (30,35) and the radii are 20 and 15.
        Point layout = new(shape.Left + shape.Width / 2, shape.Top + shape.Height / 2);

        Brush? bkBrush = shape.Fill ? shape.FillBrush : Brushes.Transparent;
        drawingContext.DrawEllipse(bkBrush, pen, layout, shape.Width / 2, shape.Height / 2);
    }

    void RenderShape(ViewModelShape shape, DrawingContext drawingContext)
    {
        // A shape kind with no case here is skipped without drawing anything.
        switch (shape.Shape)
        {
            case SymbolData.SymbolShape.Path:
                RenderPath(shape, drawingContext);
                break;

            case SymbolData.SymbolShape.Rectangle:
                RenderRectangle(shape, drawingContext);
                break;

            case SymbolData.SymbolShape.Ellipse:
                RenderEllipse(shape, drawingContext);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Each Command_ method asks the view model for a new shape and appends it, so the new shape
    /// draws above the existing ones. The null-forgiving cast means a missing or wrong DataContext
    /// fails with a NullReferenceException.
    /// </summary>
    internal void Command_Polyline(SolidColorBrush stroke, SolidColorBrush fill)
    {
        ViewModelSymbol symbol = (DataContext as ViewModelSymbol)!;
        ViewModelShape shape = symbol.NewPolyline(stroke, fill);
        symbol.PathList.Add(shape);
    }

    internal void Command_Rectangle(SolidColorBrush stroke, SolidColorBrush fill, bool doFill)
    {
        ViewModelSymbol symbol = (DataContext as ViewModelSymbol)!;
        ViewModelShape shape = symbol.NewRectangle(stroke, fill, doFill);
        symbol.PathList.Add(shape);
    }

    internal void Command_Ellipse(SolidColorBrush stroke, SolidColorBrush fill, bool doFill)
    {
        ViewModelSymbol symbol = (DataContext as ViewModelSymbol)!;
        ViewModelShape shape = symbol.NewEllipse(stroke, fill, doFill);
        symbol.PathList.Add(shape);
    }

    internal void Command_Bezier(SolidColorBrush stroke, SolidColorBrush fill)
    {
        ViewModelSymbol symbol = (DataContext as ViewModelSymbol)!;
        ViewModelShape shape = symbol.NewBezier(stroke, fill);
        symbol.PathList.Add(shape);
    }

    /// <summary>
    /// The arc commands differ only in the pair of numbers passed to NewArc.
    /// </summary>
    internal void Command_Arc_000_180(SolidColorBrush stroke, SolidColorBrush fill)
    {
        ViewModelSymbol symbol = (DataContext as ViewModelSymbol)!;
        ViewModelShape shape = symbol.NewArc(0, 180, stroke, fill);
        symbol.PathList.Add(shape);
    }

    internal void Command_Arc_090_270(SolidColorBrush stroke, SolidColorBrush fill)
    {
        ViewModelSymbol symbol = (DataContext as ViewModelSymbol)!;
        ViewModelShape shape = symbol.NewArc(90, 270, stroke, fill);
        symbol.PathList.Add(shape);
    }

    internal void Command_Arc_180_360(SolidColorBrush stroke, SolidColorBrush fill)
    {
        ViewModelSymbol symbol = (DataContext as ViewModelSymbol)!;
        ViewModelShape shape = symbol.NewArc(180, 360, stroke, fill);
        symbol.PathList.Add(shape);
    }

    internal void Command_Arc_270_450(SolidColorBrush stroke, SolidColorBrush fill)
    {
        ViewModelSymbol symbol = (DataContext as ViewModelSymbol)!;
        ViewModelShape shape = symbol.NewArc(270, 450, stroke, fill);
        symbol.PathList.Add(shape);
    }

    internal void Command_Arc_000_090(SolidColorBrush stroke, SolidColorBrush fill)
    {
        ViewModelSymbol symbol = (DataContext as ViewModelSymbol)!;
        ViewModelShape shape = symbol.NewArc(0, 90, stroke, fill);
        symbol.PathList.Add(shape);
    }

    internal void Command_Arc_090_180(SolidColorBrush stroke, SolidColorBrush fill)
    {
        ViewModelSymbol symbol = (DataContext as ViewModelSymbol)!;
        ViewModelShape shape = symbol.NewArc(90, 180, stroke, fill);
        symbol.PathList.Add(shape);
    }

    internal void Command_Arc_180_270(SolidColorBrush stroke, SolidColorBrush fill)
    {
        ViewModelSymbol symbol = (DataContext as ViewModelSymbol)!;
        ViewModelShape shape = symbol.NewArc(180, 270, stroke, fill);
        symbol.PathList.Add(shape);
    }

    internal void Command_Arc_270_360(SolidColorBrush stroke, SolidColorBrush fill)
    {
        ViewModelSymbol symbol = (DataContext as ViewModelSymbol)!;
        ViewModelShape shape = symbol.NewArc(270, 360, stroke, fill);
        symbol.PathList.Add(shape);
    }
}
