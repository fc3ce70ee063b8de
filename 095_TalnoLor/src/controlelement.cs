/*
 * Lets the user drag small square handles to reshape a symbol shape on a canvas. ControlElement
 * ties a shape view model and its drawn element to its handles, and a handle's mouse-down
 * registers that handle with the parent editor and records the press point. Move previews the drag
 * by editing only the on-screen element or path segment, while MouseUp writes the same offset into
 * the view model and records an undo entry. Both measure the offset from the press point, so a
 * drag has to begin with the handle's mouse-down. Boxes and circles pick a corner by the handle's
 * list index; paths dispatch on the handle's command.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using ObmeTro;

namespace TalnoLor
{
    public class ControlElement
    {
        public ViewModelShape m_vm;
        public UIElement m_element;

        public bool m_moving = false;

        public ControlSymbolEdit m_parent;

        /// <summary>
        /// Order matters for boxes and circles: UpdateRectangle treats index 0 as top-left, 1 as
        /// bottom-left, 2 as top-right and 3 as bottom-right, judging by which edges each case
        /// moves.
        /// </summary>
        public List<ControlHandle> m_handles = new List<ControlHandle>();

        public ControlElement(ViewModelShape vm, ControlSymbolEdit parent)
        {
            m_vm = vm;
            m_parent = parent;
        }

       /// <summary>
       /// The new handle goes to the end of m_handles, so the order of these calls sets each
       /// handle's index; seg and vm are the segment and command a path handle edits.
       /// </summary>
       public void AddControlHandle(double x, double y, PathSegment seg, ViewModelCommand vm, int paramNum = 0)
        {
            ControlHandle h = new ControlHandle(x, y, this, seg, vm, paramNum);
            m_handles.Add(h);
        }

       /// <summary>
       /// Stores the handle in the parent editor's m_movingHandle, where the editor can find it for
       /// the rest of the drag.
       /// </summary>
       public void StartMovingHandle(ControlHandle handle)
        {
            m_parent.m_movingHandle = handle;
        }
    }

    public class ControlHandle
    {
        const int m_handleSize = 7;
        public Rectangle m_handle;
        public Point m_center;
        public ControlElement m_parent;

        /// <summary>
        /// Set only in HandleMouseDownHandler; Move and MouseUp measure the drag offset from it.
        /// </summary>
        private Point m_mouseDown;
        /// <summary>
        /// The update methods compare this segment's exact runtime type with the one each command
        /// expects before touching it.
        /// </summary>
        PathSegment m_parentSeg;

        ViewModelCommand m_vm;
        int m_paramNum;
        public ControlHandle(double x, double y, ControlElement parent, PathSegment seg, ViewModelCommand vm, int paramNum)
        {
            m_handle = new Rectangle();
            m_handle.Width = ControlHandle.m_handleSize;
            m_handle.Height = ControlHandle.m_handleSize;

            m_center = new Point(x, y);

            m_handle.Stroke = Brushes.Black;
            m_handle.Fill = Brushes.Gray;

            m_parent = parent;
            m_parentSeg = seg;

            m_vm = vm;
            m_paramNum = paramNum;

            m_handle.MouseDown += HandleMouseDownHandler;
        }

        /// <summary>
        /// Top-left corner of the square on the canvas; m_handleSize / 2 is integer division giving
        /// 3, so a centre of (100, 50) gives Left 97, Top 47.
        /// </summary>
        public double Left
        {
            get { return m_center.X - m_handleSize / 2; }
        }

        public double Top
        {
            get { return m_center.Y - m_handleSize / 2; }
        }

        /// <summary>
        /// Both overloads measure against the canvas holding the handle, so press, move and release
        /// points share one coordinate space.
        /// </summary>
        private Point GetPosition(System.Windows.Input.MouseButtonEventArgs args)
        {
            Canvas p = (Canvas)System.Windows.LogicalTreeHelper.GetParent(m_handle);
            return args.GetPosition(p);
        }
        private Point GetPosition(System.Windows.Input.MouseEventArgs args)
        {
            Canvas p = (Canvas)System.Windows.LogicalTreeHelper.GetParent(m_handle);
            return args.GetPosition(p);
        }

        /// <summary>
        /// Drags start only while the pointer tool is selected; marking the event handled keeps it
        /// from reaching handlers further along the route, such as the canvas.
        /// </summary>
        private void HandleMouseDownHandler(object sender, System.Windows.Input.MouseButtonEventArgs args)
        {
            if (m_parent.m_parent.IsPointerToolSelected())
            {
                args.Handled = true;
                m_parent.StartMovingHandle(this);
                m_mouseDown = GetPosition(args);
            }
        }

        /// <summary>
        /// Example: Left 10, Top 20, Width 50, Height 40 with handle 0 dragged by (5, -3) gives
        /// Left 15, Top 17, Width 45, Height 43, so the opposite corner stays at (60, 60).
        /// </summary>
        private bool UpdateRectangle(Point newPoint, bool commit)
        {
            double left = -1;
            double top = -1;
            double width = -1;
            double height = -1;

            // The view model is unchanged during preview and the offset is total, not per move, so
            // each preview is the full result rather than an increment.
            Point diff = new Point(newPoint.X - m_mouseDown.X, newPoint.Y - m_mouseDown.Y);

            Shape s = m_parent.m_element as Shape;

            int indexOfThis = m_parent.m_handles.IndexOf(this);

            left = m_parent.m_vm.Left;
            top = m_parent.m_vm.Top;
            width = 0;
            height = 0;
            // A moved left or top edge shifts the origin and shrinks the size by the same amount;
            // a moved right or bottom edge only changes the size. Other indexes leave width 0 and
            // are rejected below.
            switch (indexOfThis)
            {
                case 0:
                    left += diff.X;
                    top += diff.Y;
                    width = m_parent.m_vm.Width - diff.X;
                    height = m_parent.m_vm.Height - diff.Y;
                    break;
                case 1:
                    left += diff.X;
                    width = m_parent.m_vm.Width - diff.X;
                    height = m_parent.m_vm.Height + diff.Y;
                    break;
                case 2:
                    top += diff.Y;
                    width = m_parent.m_vm.Width + diff.X;
                    height = m_parent.m_vm.Height - diff.Y;
                    break;
                case 3:
                    width = m_parent.m_vm.Width + diff.X;
                    height = m_parent.m_vm.Height + diff.Y;
                    break;
                default:
                    break;
            }
            
            // A refused box changes nothing, so Move leaves the handle still and MouseUp adds no
            // undo entry.
            if ((left < 0) || (top < 0) || (width <= 0) || (height <= 0))
                return false;

            if (commit)
            {
                m_parent.m_vm.Left = left;
                m_parent.m_vm.Top = top;
                m_parent.m_vm.Width = width;
                m_parent.m_vm.Height = height;
            }
            else
            {
                Shape rect = m_parent.m_element as Shape;
                Canvas.SetLeft(rect, left);
                Canvas.SetTop(rect, top);
                rect.Width = width;
                rect.Height = height;
            }

            return true;
        }

        /// <summary>
        /// After checking for a Path whose PathGeometry has a figure, the first figure goes to the
        /// updater for the command; Bezier2, Bezier3 and Bezier4 share the quadratic one, and any
        /// failed check or other command returns false.
        /// </summary>
        private bool UpdateShapePath(Point pos, bool commit)
        {
            if (m_vm == null)
                return false;
            if (m_parent == null)
                return false;

            Path p = m_parent.m_element as Path;
            if (p == null)
                return false;

            PathGeometry g = p.Data as PathGeometry;
            if (g == null)
                return false;

            if (g.Figures.Count == 0)
                return false;

            if (m_parentSeg != null)
            {
                int pathSegIndex = g.Figures[0].Segments.IndexOf(m_parentSeg);
            }

            Point diff = new Point(pos.X - m_mouseDown.X, pos.Y - m_mouseDown.Y);

            switch (m_vm.Command)
            {
                case SymbolData.Command.Move:
                    return UpdateCommandMove(g.Figures[0], diff, commit);
                case SymbolData.Command.Line:
                    return UpdateCommandLine(g.Figures[0], diff, commit);
                case SymbolData.Command.Horz:
                    return UpdateCommandHorz(g.Figures[0], diff, commit);
                case SymbolData.Command.Vert:
                    return UpdateCommandVert(g.Figures[0], diff, commit);
                case SymbolData.Command.Bezier:
                    return UpdateCommandBezier(g.Figures[0], diff, commit);
                case SymbolData.Command.Bezier2:
                case SymbolData.Command.Bezier3:
                case SymbolData.Command.Bezier4:
                    return UpdateCommandQBezier(g.Figures[0], diff, commit);
                case SymbolData.Command.EllipticArc:
                    return UpdateCommandEllipticArc(g.Figures[0], diff, commit);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Preview sets StartPoint to the stored Param0, Param1 plus the offset; commit adds the
        /// offset into those parameters.
        /// </summary>
        private bool UpdateCommandMove(PathFigure pathFigure, Point offset, bool commit)
        {
            if (commit)
            {
                m_vm.Param0 += offset.X;
                m_vm.Param1 += offset.Y;
            }
            else
            {
                pathFigure.StartPoint = new Point(m_vm.Param0 + offset.X, m_vm.Param1 + offset.Y);
            }
            return true;
        }
        /// <summary>
        /// Drags the end point (Param0, Param1) only when paramNum is 0; other values change
        /// nothing but still return true.
        /// </summary>
        private bool UpdateCommandLine(PathFigure pathFigure, Point offset, bool commit)
        {
            if (m_parentSeg.GetType() != typeof(LineSegment))
                return false;

            if (m_paramNum == 0)
            {
                if (commit)
                {
                    m_vm.Param0 += offset.X;
                    m_vm.Param1 += offset.Y;
                }
                else
                {
                    LineSegment l = m_parentSeg as LineSegment;
                    l.Point = new Point(m_vm.Param0 + offset.X, m_vm.Param1 + offset.Y);
                }
            }

            return true;
        }

        /// <summary>
        /// Param0 holds only the Y coordinate here, so only the offset's Y is applied and the
        /// segment keeps its X.
        /// </summary>
        private bool UpdateCommandVert(PathFigure pathFigure, Point offset, bool commit)
        {
            if (m_parentSeg.GetType() != typeof(LineSegment))
                return false;

            if (m_paramNum == 0)
            {
                if (commit)
                {
                    m_vm.Param0 += offset.Y;
                }
                else
                {
                    LineSegment l = m_parentSeg as LineSegment;
                    l.Point = new Point(l.Point.X, m_vm.Param0 + offset.Y);
                }
            }

            return true;
        }

        /// <summary>
        /// Mirror of the vertical case: Param0 is the X coordinate and the segment keeps its Y.
        /// </summary>
        private bool UpdateCommandHorz(PathFigure pathFigure, Point offset, bool commit)
        {
            if (m_parentSeg.GetType() != typeof(LineSegment))
                return false;

            if (m_paramNum == 0)
            {
                if (commit)
                {
                    m_vm.Param0 += offset.X;
                }
                else
                {
                    LineSegment l = m_parentSeg as LineSegment;
                    l.Point = new Point(m_vm.Param0 + offset.X, l.Point.Y);
                }
            }

            return true;
        }

        /// <summary>
        /// paramNum 0, 1 and 2 drag Point1 (Param0, Param1), Point2 (Param2, Param3) and Point3
        /// (Param4, Param5); any other value is refused.
        /// </summary>
        private bool UpdateCommandBezier(PathFigure pathFigure, Point offset, bool commit)
        {
            if (m_parentSeg.GetType() != typeof(BezierSegment))
                return false;
            BezierSegment b = m_parentSeg as BezierSegment;

            if (m_paramNum == 0)
            {
                if (commit)
                {
                    m_vm.Param0 += offset.X;
                    m_vm.Param1 += offset.Y;
                }
                else
                {
                    b.Point1 = new Point(m_vm.Param0 + offset.X, m_vm.Param1 + offset.Y);
                }
            }
            else if (m_paramNum == 1)
            {
                if (commit)
                {
                    m_vm.Param2 += offset.X;
                    m_vm.Param3 += offset.Y;
                }
                else
                {
                    b.Point2 = new Point(m_vm.Param2 + offset.X, m_vm.Param3 + offset.Y);
                }
            }
            else if (m_paramNum == 2)
            {
                if (commit)
                {
                    m_vm.Param4 += offset.X;
                    m_vm.Param5 += offset.Y;
                }
                else
                {
                    b.Point3 = new Point(m_vm.Param4 + offset.X, m_vm.Param5 + offset.Y);
                }
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// paramNum 0 drags Point1 (Param0, Param1) and 1 drags Point2 (Param2, Param3).
        /// </summary>
        private bool UpdateCommandQBezier(PathFigure pathFigure, Point offset, bool commit)
        {
            if (m_parentSeg.GetType() != typeof(QuadraticBezierSegment))
                return false;

            QuadraticBezierSegment q = m_parentSeg as QuadraticBezierSegment;

            if (m_paramNum == 0)
            {
                if (commit)
                {
                    m_vm.Param0 += offset.X;
                    m_vm.Param1 += offset.Y;
                }
                else
                {
                    q.Point1 = new Point(m_vm.Param0 + offset.X, m_vm.Param1 + offset.Y);
                }
            }
            else if (m_paramNum == 1)
            {
                if (commit)
                {
                    m_vm.Param2 += offset.X;
                    m_vm.Param3 += offset.Y;
                }
                else
                {
                    q.Point2 = new Point(m_vm.Param2 + offset.X, m_vm.Param3 + offset.Y);
                }
            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Only the arc's end point, held in Param5 and Param6, can be dragged.
        /// </summary>
        private bool UpdateCommandEllipticArc(PathFigure pathFigure, Point offset, bool commit)
        {
            if (m_parentSeg.GetType() != typeof(ArcSegment))
                return false;

            ArcSegment a = m_parentSeg as ArcSegment;

            if (m_paramNum == 0)
            {
                if (commit)
                {
                    m_vm.Param5 += offset.X;
                    m_vm.Param6 += offset.Y;
                }
                else
                {
                    a.Point = new Point(m_vm.Param5 + offset.X, m_vm.Param6 + offset.Y);
                }
            }
            else
                return false;

            return true;
        }

        public void MouseUp(System.Windows.Input.MouseButtonEventArgs args)
        {
            args.Handled = true;

            // The undo entry is built before the update runs and pushed only if it succeeded, so
            // refused drags leave no undo step.
            SymbolUndoRedo.UndoEntry undo = new SymbolUndoRedo.UndoEntry();
            undo.AddModifyAction(m_parent.m_vm);

            Point p = GetPosition(args);

            bool posOK = false;

            // Shapes other than Circle, Box and Path leave posOK false, so nothing is committed.
            if ((m_parent.m_vm.Shape == SymbolData.SymbolShape.Circle) || (m_parent.m_vm.Shape == SymbolData.SymbolShape.Box))
                posOK = UpdateRectangle(p, true);
            else if (m_parent.m_vm.Shape == SymbolData.SymbolShape.Path)
                posOK = UpdateShapePath(p, true);

            if (posOK)
            {
                m_parent.m_vm.UndoRedoEntries.NewUndoEntry(undo);
            }
        }
        public void Move(System.Windows.Input.MouseEventArgs args)
        {
            args.Handled = true;
            Point newPos = GetPosition(args);

            bool posOK = false;

            if ((m_parent.m_vm.Shape == SymbolData.SymbolShape.Circle) || (m_parent.m_vm.Shape == SymbolData.SymbolShape.Box))
                posOK = UpdateRectangle(newPos, false);
            else if (m_parent.m_vm.Shape == SymbolData.SymbolShape.Path)
                posOK = UpdateShapePath(newPos, false);

            if (posOK)
            {
                // m_center is not changed here, so the square sits at its original place plus the
                // total offset; a refused position leaves it where the last accepted move put it.
                Point diff = new Point(newPos.X - m_mouseDown.X, newPos.Y - m_mouseDown.Y);
                Canvas.SetLeft(m_handle, Left + diff.X);
                Canvas.SetTop(m_handle, Top + diff.Y);
            }

        }
    }
}
