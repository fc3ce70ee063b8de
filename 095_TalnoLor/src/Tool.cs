/*
 * Mouse-driven drawing tools for the symbol editor canvas. Tool holds the owning editor and a
 * Shift-key helper that snaps a point to horizontal, vertical or 45 degrees from a reference
 * point. ToolArc and ToolBezier each build a WPF Path on the canvas. Mouse down creates the path
 * if needed and appends a segment ending at the cursor, and mouse move drags that segment's end.
 * Mouse up turns the path into a view-model shape through the symbol, adds it with an undo entry,
 * selects it, and resets the tool for the next path.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

namespace TalnoLor
{
    abstract class Tool
    {
        protected const int m_dragDelta = 10;
        protected ControlSymbolEdit m_parent;

        public Tool(ControlSymbolEdit parent)
        {
            m_parent = parent;
        }
        public abstract void MouseUpHandler(object sender, MouseButtonEventArgs args);
        public abstract void MouseDownHandler(object sender, MouseButtonEventArgs args);
        public abstract void MouseMoveHandler(object sender, MouseEventArgs args);
        public virtual bool Escape() {return true;}

        /// <summary>
        /// Without Shift, returns to unchanged. With Shift held, a drag within a ratio of 1.5 of
        /// diagonal snaps to 45 degrees by giving the longer side the shorter side's length,
        /// keeping each sign; any other drag snaps to the horizontal or vertical line through from.
        /// From (0,0): to (10,12) gives (10,10), to (10,20) gives (0,20), and to (-12,10) gives
        /// (-10,10). A zero delta on either axis returns to as it is.
        /// </summary>
        protected Point Shift(Point to, Point from)
        {
            if (!(Keyboard.IsKeyDown(Key.LeftShift) || Keyboard.IsKeyDown(Key.RightShift)))
                return to;

            double deltaX = to.X - from.X;
            double deltaY = to.Y - from.Y;
            if (deltaX == 0 || deltaY == 0)
            {
                return to;
            }
            else if ((Math.Abs(deltaX / deltaY) < 1.5) && (Math.Abs(deltaY / deltaX) < 1.5))
            {
                // A smaller |dx/dy| means dx is the shorter side, so it is kept and dy takes the
                // same magnitude with its own sign.
                if (Math.Abs(deltaX/deltaY) < Math.Abs(deltaY/deltaX))
                {
                    return new Point(from.X + deltaX, from.Y + Math.Abs(deltaX)*(Math.Abs(deltaY))/deltaY);
                }
                else
                   return new Point(from.X + Math.Abs(deltaY)*Math.Abs(deltaX)/deltaX, from.Y + deltaY);
            }
            else if (Math.Abs(deltaX) < Math.Abs(deltaY))
                return new Point(from.X, to.Y);
            else
                return new Point(to.X, from.Y);
        }
    }

    /// <summary>
    /// Draws one arc per press, drag and release: the press starts a Path, the drag bends its arc
    /// segment, and the release turns it into a symbol shape.
    /// </summary>
    class ToolArc : Tool
    {
        /// <summary>
        /// The preview path being drawn. It is null between strokes, which makes MouseMove and
        /// MouseUp do nothing.
        /// </summary>
        private Shape m_shape;
        /// <summary>
        /// Start point given at construction. (0,0) means start at the first click.
        /// </summary>
        private Point m_startPt;

        public ToolArc(ControlSymbolEdit parent, Point startPt) : base (parent)
        {
            m_startPt = startPt;
        }

        public override void MouseUpHandler(object sender, MouseButtonEventArgs args)
        {
            if (m_shape == null)
                return;

            args.Handled = true;

            // Make ViewModelShape, add to Symolol PathList
            ViewModelSymbol symbol = m_parent.DataContext as ViewModelSymbol;

            // The view-model shape is built from the preview path before the editor is frozen. A
            // null result adds nothing and records no undo entry.
            ViewModelShape shape = CreateViewModelShape();

            m_parent.FreezeUpdate();
            if (shape != null)
            {
                symbol.PathList.Add(shape);

                SymbolUndoRedo.UndoEntry undoEntry = new SymbolUndoRedo.UndoEntry();
                undoEntry.AddAddAction(shape);
                // Adding the shape is recorded as an Add action so it can be undone.
                symbol.UndoRedoEntries.NewUndoEntry(undoEntry);
            }
            m_parent.ResumeUpdate();
            if (shape != null)
                m_parent.Select(shape);

            // Clearing both fields makes the next press start a new path at the click point, even
            // if the constructor was given a start point.
            m_shape = null;
            m_startPt = new Point(0, 0);
        }

        public override void MouseDownHandler(object sender, MouseButtonEventArgs args)
        {
            args.Handled = true;

            Point curPt = args.GetPosition(m_parent.theCanvas);
            m_parent.m_mouseDown = new Point(curPt.X, curPt.Y);

            ViewModelAppState appState = m_parent.m_mainWindow.AppState;

            if (m_shape == null)
            {
                m_shape = CreateShape();
                // A start point of exactly (0,0) is treated as unset, so the figure starts at the
                // click.
                Point startPt = (m_startPt.X == 0 && m_startPt.Y == 0) ? curPt : m_startPt;

                Path path = ((Path)m_shape);
                PathGeometry geometry = new PathGeometry();
                path.Data = geometry;
                PathFigure figure = new PathFigure();
                figure.StartPoint = startPt;
                geometry.Figures.Add(figure);

                m_shape.Fill = Brushes.Transparent;
                m_shape.Stroke = appState.StrokeBrush;
                m_shape.StrokeThickness = 1;

                m_parent.theCanvas.Children.Add(m_shape);
            }
            Path curPath = ((Path)m_shape);
            PathGeometry curGeometry = (PathGeometry)curPath.Data;
            PathFigure curFigure = curGeometry.Figures[0];

            SweepDirection sweepDir = SweepDirection.Clockwise;
            // Each press appends an arc ending at the click: clockwise, rotated 180 degrees, not
            // large, stroked, with a 1 by 1 radius until the drag sets the real size.
            PathSegment segment = new ArcSegment(curPt, new Size(1, 1), 180.0, false, sweepDir, true);
            segment.IsSmoothJoin = true;
            curFigure.Segments.Add(segment);
        }

        public override void MouseMoveHandler(object sender, MouseEventArgs args)
        {
            if (m_shape == null)
                return;
            args.Handled = true;

            Path path = ((Path)m_shape);
            PathGeometry geometry = (PathGeometry)path.Data;
            PathFigure figure = geometry.Figures[0];

            // Update ArcSegment
            var curPt = args.GetPosition(m_parent.theCanvas);

            // Only the newest segment follows the cursor; earlier segments stay fixed.
            int index = figure.Segments.Count - 1;
            if (index >= 0)
            {
                PathSegment segment = figure.Segments[index];
                ArcSegment arcsegment = (ArcSegment)segment;
                arcsegment.Point = curPt;

                // The radius is half the straight distance from the figure's start point to the
                // cursor, which makes a half circle over that chord. Start (0,0) and cursor
                // (30,40) give distance 50 and radii 25.
                double horDistance = figure.StartPoint.X - curPt.X;
                double vertDistance = figure.StartPoint.Y - curPt.Y;
                double distance = Math.Sqrt( horDistance*horDistance + vertDistance*vertDistance);
                arcsegment.Size = new Size(distance / 2, distance / 2);
            }
        }

        protected Shape CreateShape()
        {
            return new Path();
        }

        protected ViewModelShape CreateViewModelShape()
        {
            ViewModelSymbol symbol = m_parent.DataContext as ViewModelSymbol;
            ViewModelAppState appState = m_parent.m_mainWindow.AppState;
            // The symbol builds the shape from the canvas path and the current stroke and fill
            // brushes.
            return symbol.NewArc((System.Windows.Shapes.Path)m_shape, appState.StrokeBrush, appState.FillBrush);
        }
    }

    /// <summary>
    /// Same press, drag and release flow as ToolArc, but each press appends a straight LineSegment
    /// that the drag pulls to the cursor. The result goes to symbol.NewBezier.
    /// </summary>
    class ToolBezier : Tool
    {
        private Shape m_shape;
        private Point m_startPt;

        public ToolBezier(ControlSymbolEdit parent, Point startPt)
            : base(parent)
        {
            m_startPt = startPt;
        }

        public override void MouseUpHandler(object sender, MouseButtonEventArgs args)
        {
            if (m_shape == null)
                return;

            args.Handled = true;

            // Make ViewModelShape, add to Symolol PathList
            ViewModelSymbol symbol = m_parent.DataContext as ViewModelSymbol;

            ViewModelShape shape = CreateViewModelShape();

            m_parent.FreezeUpdate();
            if (shape != null)
            {
                symbol.PathList.Add(shape);

                SymbolUndoRedo.UndoEntry undoEntry = new SymbolUndoRedo.UndoEntry();
                undoEntry.AddAddAction(shape);
                symbol.UndoRedoEntries.NewUndoEntry(undoEntry);
            }
            m_parent.ResumeUpdate();
            if (shape != null)
                m_parent.Select(shape);

            m_shape = null;
            m_startPt = new Point(0, 0);
        }

        public override void MouseDownHandler(object sender, MouseButtonEventArgs args)
        {
            args.Handled = true;

            Point curPt = args.GetPosition(m_parent.theCanvas);
            m_parent.m_mouseDown = new Point(curPt.X, curPt.Y);

            ViewModelAppState appState = m_parent.m_mainWindow.AppState;

            if (m_shape == null)
            {
                m_shape = CreateShape();
                // (0,0) again stands for no given start point.
                Point startPt = (m_startPt.X == 0 && m_startPt.Y == 0) ? curPt : m_startPt;

                Path path = ((Path)m_shape);
                PathGeometry geometry = new PathGeometry();
                path.Data = geometry;
                PathFigure figure = new PathFigure();
                figure.StartPoint = startPt;
                geometry.Figures.Add(figure);

                m_shape.Fill = Brushes.Transparent;
                m_shape.Stroke = appState.StrokeBrush;
                m_shape.StrokeThickness = 1;

                m_parent.theCanvas.Children.Add(m_shape);
            }
            Path curPath = ((Path)m_shape);
            PathGeometry curGeometry = (PathGeometry)curPath.Data;
            PathFigure curFigure = curGeometry.Figures[0];

            // A line from the previous point to the click; the drag then moves its end.
            PathSegment segment = new LineSegment(curPt, true);
            segment.IsSmoothJoin = true;
            curFigure.Segments.Add(segment);
        }

        public override void MouseMoveHandler(object sender, MouseEventArgs args)
        {
            if (m_shape == null)
                return;
            args.Handled = true;

            Path path = ((Path)m_shape);
            PathGeometry geometry = (PathGeometry)path.Data;
            PathFigure figure = geometry.Figures[0];

            // Update last LineSegment
            var curPt = args.GetPosition(m_parent.theCanvas);

            int index = figure.Segments.Count - 1;
            if (index >= 0)
            {
                PathSegment segment = figure.Segments[index];

                // The cast holds because MouseDown only appends LineSegment objects to this
                // figure.
                LineSegment bezierSegment = (LineSegment)segment;
                bezierSegment.Point = curPt;
            }
        }

        protected Shape CreateShape()
        {
            return new Path();
        }

        protected ViewModelShape CreateViewModelShape()
        {
            ViewModelSymbol symbol = m_parent.DataContext as ViewModelSymbol;
            ViewModelAppState appState = m_parent.m_mainWindow.AppState;
            return symbol.NewBezier((System.Windows.Shapes.Path)m_shape, appState.StrokeBrush, appState.FillBrush);
        }
    }

}
