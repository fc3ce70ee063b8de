/*
 * Implements the mouse tools of the symbol editor canvas. The pointer tool clicks to select,
 * Ctrl-clicks to add, drags the selection, rubber-band selects and passes drags to a grabbed
 * handle. The polyline tool builds a Path one click at a time, and ToolShape sizes a rectangle or
 * ellipse by dragging. The tools share the press point through m_parent.m_mouseDown and draw
 * temporary WPF shapes on theCanvas. A finished polyline or shape becomes a view model that is
 * added to the symbol's PathList, recorded as one undo entry and selected. Handlers expect press,
 * move and release in that order, because move and release measure offsets from the point stored
 * on press.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;

using SymbolNS = ObmeTro.SymbolData;
using SymbolUndoRedo = TalnoLor.SymbolUndoRedo;

namespace TalnoLor
{
    class ToolPointer : Tool
    {
        /// <summary>
        /// Rubber-band rectangle. It is non-null only while a range drag is in progress:
        /// HandleRangeSelection creates it and MouseUpHandler removes it.
        /// </summary>
        Rectangle m_selectedRange;
        public ToolPointer(ControlSymbolEdit parent) : base(parent) { }
        /// <summary>
        /// A release ends one of three gestures, checked in this order: a handle drag, a range
        /// selection, or else a move of the selection by the total drag offset.
        /// </summary>
        public override void MouseUpHandler(object sender, MouseButtonEventArgs args)
        {
            args.Handled = true;

            if (m_parent.m_movingHandle != null)
            {
                // The handle's MouseUp runs between FreezeUpdate and ResumeUpdate, and the handle
                // is cleared so later moves no longer go to it.
                m_parent.FreezeUpdate();
                m_parent.m_movingHandle.MouseUp(args);
                m_parent.m_movingHandle = null;
                m_parent.ResumeUpdate();
                return;
            }

            if (m_selectedRange != null)
            {
                m_parent.SelectInRange(m_selectedRange);
                // The band is removed from the canvas and nulled so the next press starts without
                // a stale range.
                m_parent.theCanvas.Children.Remove(m_selectedRange);
                m_selectedRange = null;
                return;
            }
            Point up = args.GetPosition(m_parent.theCanvas);
            // The offset is measured from the stored press point, not from the last move. For
            // example, a press at (50,40) and a release at (80,45) gives (30,5). A plain click
            // gives (0,0).
            Point offset = new Point(up.X - m_parent.m_mouseDown.X, up.Y - m_parent.m_mouseDown.Y);
            // MouseMoveHandler only repositions the UI elements as a preview, while this call
            // hands the final offset for the selection to SymbolManipulator.
            SymbolManipulator.MoveBy(m_parent.Selected, offset, m_parent);
        }
        public override void MouseDownHandler(object sender, MouseButtonEventArgs args)
        {
            // The press point is stored even for clicks on the empty sheet, because a range
            // selection starts from it.
            m_selectedRange = null;
            Point down = args.GetPosition(m_parent.theCanvas);
            m_parent.m_mouseDown = new Point(down.X, down.Y);

            // clicked on the sheet
            if (sender == m_parent.theCanvas) return;

            // Senders not registered in Elements return without marking the event handled.
            if (!m_parent.Elements.ContainsKey(sender as UIElement))
                return;

            args.Handled = true;
            ControlElement e = m_parent.Elements[sender as UIElement];


            m_parent.m_mainWindow.OnShapeSelected(e.m_vm);             // set edit mode in toolbar
            if (m_parent.m_mainWindow.controlSymbolData != null)
                m_parent.m_mainWindow.controlSymbolData.OnShapeSelected(e.m_vm);        // set type in symbol data UI

            // Without either Ctrl key the click replaces the selection, and with Ctrl it adds to
            // it.
            if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl))
                m_parent.DeSelectAll();

            m_parent.Select(e);

            // Marks every selected element as moving. MouseMoveHandler checks only the first
            // element's flag before dragging them all.
            foreach (ControlElement o in m_parent.Selected)
                o.m_moving = true;
        }
        /// <summary>
        /// Returns true while a rubber band exists, which stops the selection drag. A band starts
        /// only when nothing is selected, the left button is down and the drag exceeds 10 units
        /// right or down. For example, a press at (100,100) and a move to (130,105) gives an offset
        /// of (30,5) and a 30x5 band at (100,100).
        /// </summary>
        bool HandleRangeSelection(Point offset)
        {
            if (m_selectedRange == null && m_parent.Selected.Count == 0 && Mouse.LeftButton == MouseButtonState.Pressed)
            {
                if (offset.X > 10.0 || offset.Y > 10.0)
                {
                    m_selectedRange = new Rectangle();
                    m_selectedRange.Width = Math.Max(1.0, offset.X);
                    // Math.Max keeps the other axis valid when it is negative. An offset of
                    // (30,-5) starts a band 30 wide and 1 high.
                    m_selectedRange.Height = Math.Max(1.0, offset.Y);
                    m_selectedRange.Fill = Brushes.Transparent;
                    m_selectedRange.Stroke = Brushes.Gray;
                    m_selectedRange.StrokeThickness = 1.0;
                    m_parent.theCanvas.Children.Add(m_selectedRange);

                    Canvas.SetLeft(m_selectedRange, m_parent.m_mouseDown.X);
                    Canvas.SetTop(m_selectedRange, m_parent.m_mouseDown.Y);
                }
            }

            if (m_selectedRange == null) return false;

            // The band's origin is fixed at the press point, so dragging back up or left leaves
            // the last positive size in place.
            if (offset.X > 0.0 && offset.Y > 0.0)
            {
                m_selectedRange.Width = offset.X;
                m_selectedRange.Height = offset.Y;
            }

            return true;
        }
        /// <summary>
        /// Moves go to an active handle first, then to range selection, and only then to the drag
        /// preview of the selection.
        /// </summary>
        public override void MouseMoveHandler(object sender, MouseEventArgs args)
        {
            if (m_parent.m_movingHandle != null)
            {
                m_parent.m_movingHandle.Move(args);
                return;
            }

            Point move = args.GetPosition(m_parent.theCanvas);
            Point offset = new Point(move.X - m_parent.m_mouseDown.X, move.Y - m_parent.m_mouseDown.Y);

            if (HandleRangeSelection(offset)) return;

            if (m_parent.Selected.Count == 0) return;
            if (m_parent.Selected[0].m_moving == false) return;
            args.Handled = true;

            double x, y;
            double newX, newY;

            foreach (ControlElement e in m_parent.Selected)
            {
                // move shape
                x = e.m_vm.Left;
                y = e.m_vm.Top;
                // Path shapes are offset from a canvas origin of 0,0 instead of from their
                // view-model Left and Top.
                if (e.m_vm.IsPathShape)
                {
                    x = 0.0;
                    y = 0.0;
                }
                // Each move sets the position to the stored Left/Top plus the total offset, so
                // repeated moves do not add up.
                newX = x + offset.X;
                newY = y + offset.Y;
                Canvas.SetLeft(e.m_element, newX);
                Canvas.SetTop(e.m_element, newY);

                // move handles
                foreach (ControlHandle h in e.m_handles)
                {
                    // Handles shift by the same offset from their own Left/Top and so stay aligned
                    // with the shape.
                    newX = h.Left + offset.X;
                    newY = h.Top + offset.Y;
                    Canvas.SetLeft(h.m_handle, newX);
                    Canvas.SetTop(h.m_handle, newY);
                }
            }
        }
    }
    class ToolPolyline : Tool
    {
        Shape m_shape;
        /// <summary>
        /// A start point of (0,0) means the first press point is used as the figure start.
        /// </summary>
        Point m_startPt;

        public ToolPolyline(ControlSymbolEdit parent, Point startPt) : base(parent)
        {
            m_startPt = startPt;
        }
        /// <summary>
        /// Returns false when nothing has been drawn. Otherwise it turns the Path into a view
        /// model, adds it to PathList, records one undo entry between FreezeUpdate and
        /// ResumeUpdate, and selects the shape after resuming. The reset lets the next press begin
        /// a new polyline.
        /// </summary>
        public override bool Escape()
        {
            if (m_shape == null) return false;

            ViewModelSymbol vm = m_parent.DataContext as ViewModelSymbol;
            ViewModelShape shape = CreateViewModelShape();

            m_parent.FreezeUpdate();
            if (shape != null)
            {
                vm.PathList.Add(shape);

                SymbolUndoRedo.UndoEntry undo = new SymbolUndoRedo.UndoEntry();
                undo.AddAddAction(shape);
                vm.UndoRedoEntries.NewUndoEntry(undo);
            }
            m_parent.ResumeUpdate();

            if (shape != null)
                m_parent.Select(shape);

            m_shape = null;
            m_startPt = new Point(0.0, 0.0);
            return true;
        }
        public override void MouseUpHandler(object sender, MouseButtonEventArgs args)
        {
            if (m_shape != null)
            {
                Point up = args.GetPosition(m_parent.theCanvas);
                Point offset = new Point(up.X - m_parent.m_mouseDown.X, up.Y - m_parent.m_mouseDown.Y);
                // A release more than 10 units from the press on either axis adds a last segment
                // and finishes. For example, a press at (10,10) and a release at (25,12) differ by
                // 15 in X. A shorter release leaves the polyline open for more clicks.
                if (Math.Abs(offset.X) > 10.0 || Math.Abs(offset.Y) > 10.0)
                {
                    Path p = m_shape as Path;
                    PathGeometry g = p.Data as PathGeometry;
                    PathFigure f = g.Figures[0];
                    Point pt = Shift(up, f.StartPoint);

                    PathSegment ps = new LineSegment(pt, true);
                    ps.IsSmoothJoin = true;
                    f.Segments.Add(ps);
                    Escape();
                }
            }
        }
        public override void MouseDownHandler(object sender, MouseButtonEventArgs args)
        {
            args.Handled = true;
            Point down = args.GetPosition(m_parent.theCanvas);
            m_parent.m_mouseDown = new Point(down.X, down.Y);

            ViewModelAppState vm = m_parent.m_mainWindow.AppState;

            if (m_shape == null)
            {
                // The first press builds a Path with one PathFigure, which every later handler
                // reads as Figures[0].
                m_shape = CreateShape();
                Point pt = (m_startPt.X == 0.0 && m_startPt.Y == 0.0) ? down : m_startPt;
                Path p = m_shape as Path;
                PathGeometry g = new PathGeometry();
                p.Data = g;
                PathFigure f = new PathFigure();
                f.StartPoint = pt;
                g.Figures.Add(f);
                m_shape.Fill = Brushes.Transparent;
                m_shape.Stroke = vm.StrokeBrush;
                m_shape.StrokeThickness = 1.0;
                m_parent.theCanvas.Children.Add(m_shape);
            }

            Path path = m_shape as Path;
            PathGeometry geo = path.Data as PathGeometry;
            PathFigure fig = geo.Figures[0];

            PathSegment seg = new LineSegment(down, true);
            seg.IsSmoothJoin = true;
            fig.Segments.Add(seg);
        }
        public override void MouseMoveHandler(object sender, MouseEventArgs args)
        {
            if (m_shape == null) return;
            args.Handled = true;
            Path path = m_shape as Path;
            PathGeometry geo = path.Data as PathGeometry;
            PathFigure fig = geo.Figures[0];

            Point move = args.GetPosition(m_parent.theCanvas);
            // Only the last segment is edited. Its reference point for Shift is the previous
            // segment's end, or the figure start when it is the first segment.
            int idx = fig.Segments.Count - 1;

            if (idx >= 0)
            {
                PathSegment seg = fig.Segments[idx];
                LineSegment line = seg as LineSegment;

                // The cast holds because this tool adds only LineSegments.
                if (idx > 0) move = Shift(move, (fig.Segments[idx - 1] as LineSegment).Point);
                else move = Shift(move, fig.StartPoint);

                line.Point = move;
            }
        }

        protected Shape CreateShape()
        {
            // Returns a Path with no geometry yet. MouseDownHandler attaches the PathGeometry.
            Shape shape = new Path();
            return shape;
        }
        protected ViewModelShape CreateViewModelShape()
        {
            ViewModelSymbol vm = m_parent.DataContext as ViewModelSymbol;
            ViewModelAppState appState = m_parent.m_mainWindow.AppState;
            // Passes the drawn Path and the current stroke and fill brushes to NewPolyline.
            ViewModelShape shape = vm.NewPolyline(m_shape as Path, appState.StrokeBrush, appState.FillBrush);
            return shape;
        }
    }
    /// <summary>
    /// On press a 1x1 shape is placed at the press point, moves resize it to the drag offset, and
    /// release converts it to a view model. Subclasses supply the WPF shape and the view model.
    /// </summary>
    abstract class ToolShape : Tool
    {
        Shape m_shape;

        protected abstract Shape CreateShape();
        protected abstract ViewModelShape CreateViewModelShape();

        public ToolShape(ControlSymbolEdit parent) : base(parent) { }
        public override void MouseUpHandler(object sender, MouseButtonEventArgs args)
        {
            if (m_shape == null) return;

            Shape shape = m_shape;
            // m_shape is cleared before the view model is built, so a second release without a new
            // press returns early and adds nothing.
            m_shape = null;

            args.Handled = true;
            Point up = args.GetPosition(m_parent.theCanvas);
            Point offset = new Point(up.X - m_parent.m_mouseDown.X, up.Y - m_parent.m_mouseDown.Y);

            ViewModelSymbol vm = m_parent.DataContext as ViewModelSymbol;
            ViewModelShape shapeVm = CreateViewModelShape();
            // Position and size are read from the temporary shape, so a click without dragging
            // gives a 1x1 shape at the press point.
            shapeVm.Left = Canvas.GetLeft(shape);
            shapeVm.Top = Canvas.GetTop(shape);
            shapeVm.Width = shape.Width;
            shapeVm.Height = shape.Height;
            vm.PathList.Add(shapeVm);

            SymbolUndoRedo.UndoEntry undo = new SymbolUndoRedo.UndoEntry();
            undo.AddAddAction(shapeVm);
            vm.UndoRedoEntries.NewUndoEntry(undo);

            m_parent.Select(shapeVm);
        }
        public override void MouseDownHandler(object sender, MouseButtonEventArgs args)
        {
            args.Handled = true;
            Point down = args.GetPosition(m_parent.theCanvas);
            m_parent.m_mouseDown = new Point(down.X, down.Y);

            ViewModelAppState vm = m_parent.m_mainWindow.AppState;

            m_shape = CreateShape();
            m_shape.Width = 1.0;
            m_shape.Height = 1.0;
            m_shape.Fill = vm.FillBrush;
            m_shape.Stroke = vm.StrokeBrush;
            m_shape.StrokeThickness = 1.0;
            m_parent.theCanvas.Children.Add(m_shape);

            Canvas.SetLeft(m_shape, down.X);
            Canvas.SetTop(m_shape, down.Y);
        }
        public override void MouseMoveHandler(object sender, MouseEventArgs args)
        {
            if (m_shape == null) return;

            args.Handled = true;

            Point move = args.GetPosition(m_parent.theCanvas);
            Point offset = new Point(move.X - m_parent.m_mouseDown.X, move.Y - m_parent.m_mouseDown.Y);

            // Growth happens only down and right. A press at (20,20) and a move to (60,50) gives
            // 40x30, and a move to (10,50) keeps the previous size.
            if (offset.X > 0.0 && offset.Y > 0.0)
            {
                m_shape.Width = offset.X;
                m_shape.Height = offset.Y;
            }
        }
    }
    class ToolRectangle : ToolShape
    {
        public ToolRectangle(ControlSymbolEdit parent) : base(parent) { }
        protected override Shape CreateShape()
        {
            return new Rectangle();
        }
        protected override ViewModelShape CreateViewModelShape()
        {
            ViewModelSymbol vm = m_parent.DataContext as ViewModelSymbol;
            ViewModelAppState appState = m_parent.m_mainWindow.AppState;
            // Builds the rectangle view model from the current stroke brush, fill brush and
            // appState.Fill.
            return vm.NewRectangle(appState.StrokeBrush, appState.FillBrush, appState.Fill);
        }
    }
    class ToolEllipse : ToolShape
    {
        public ToolEllipse(ControlSymbolEdit parent) : base(parent) { ;}
        protected override Shape CreateShape()
        {
            Shape shape = new Ellipse();
            return shape;
        }
        protected override ViewModelShape CreateViewModelShape()
        {
            ViewModelSymbol vm = m_parent.DataContext as ViewModelSymbol;
            ViewModelAppState appState = m_parent.m_mainWindow.AppState;
            // Builds the ellipse view model from the same three app-state values as the rectangle
            // tool.
            return vm.NewEllipse(appState.StrokeBrush, appState.FillBrush, appState.Fill);
        }
    }
}
