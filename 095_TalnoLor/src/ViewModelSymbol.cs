using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Shapes;
using ObmeTro;

namespace TalnoLor
{
    /// <summary>
    /// The symbol being edited, over its SymbolData: the shapes in drawing order, the new-shape
    /// commands, undo/redo and the clipboard. Any change to a shape or to the list is announced as
    /// a change of PathList.
    /// </summary>
    public class ViewModelSymbol : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The largest symbol area; the rulers and the preview frame span it.</summary>
        public const float MaxWidth = 500;
        public const float MaxHeight = 500;

        public SymbolData m_data;
        ObservableCollection<ViewModelShape> m_pathList = new ObservableCollection<ViewModelShape>();
        SymbolUndoRedo m_undoRedo = new SymbolUndoRedo();

        public ViewModelSymbol(SymbolData data)
        {
            m_data = data ?? new SymbolData();
            foreach (SymbolData.ShapeData shape in m_data.PathList)
                m_pathList.Add(new ViewModelShape(this, shape));
            m_pathList.CollectionChanged += (s, e) =>
            {
                m_data.PathList.Clear();
                foreach (ViewModelShape shape in m_pathList)
                    m_data.PathList.Add(shape.m_data);
                Changed("PathList");
            };
        }

        void Changed(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        internal void ShapeChanged(ViewModelShape shape)
        {
            Changed("PathList");
        }

        public ObservableCollection<ViewModelShape> PathList { get { return m_pathList; } }

        public SymbolUndoRedo UndoRedoEntries { get { return m_undoRedo; } }

        /// <summary>The symbol's own size; a symbol without one gets the largest area.</summary>
        public float LogicalWidth { get { return m_data.Width > 0 ? m_data.Width : MaxWidth; } }
        public float LogicalHeight { get { return m_data.Height > 0 ? m_data.Height : MaxHeight; } }
        public double CanvasWidth { get { return LogicalWidth; } }
        public double CanvasHeight { get { return LogicalHeight; } }

        public override string ToString()
        {
            return m_data.ToString();
        }

        #region New shapes

        /// <summary>A path shape with the given commands, drawn with the given colours.</summary>
        internal ViewModelShape NewPath(uint stroke, uint fill, IEnumerable<SymbolData.CommandData> commands)
        {
            var data = new SymbolData.ShapeData { Shape = SymbolData.SymbolShape.shapePath, StrokeColor = stroke, FillColor = fill };
            data.commandData.AddRange(commands);
            return new ViewModelShape(this, data);
        }

        static SymbolData.CommandData Command(Action<SymbolData.CommandData> set)
        {
            var command = new SymbolData.CommandData();
            set(command);
            return command;
        }

        /// <summary>A polyline through the points: a move to the first and a line to each next.</summary>
        internal ViewModelShape NewPolyline(IList<Point> points, uint stroke, uint fill)
        {
            var commands = new List<SymbolData.CommandData>();
            for (int i = 0; i < points.Count; i++)
            {
                Point p = points[i];
                commands.Add(Command(c => { if (i == 0) c.Move(p.X, p.Y); else c.Line(p.X, p.Y); }));
            }
            return NewPath(stroke, fill, commands);
        }

        /// <summary>
        /// A curve from the first point, taking the next points as control points: each three make
        /// a cubic Bezier; two left over make a quadratic one and one left over a line.
        /// </summary>
        internal ViewModelShape NewBezier(IList<Point> points, uint stroke, uint fill)
        {
            var commands = new List<SymbolData.CommandData>();
            commands.Add(Command(c => c.Move(points[0].X, points[0].Y)));
            int i = 1;
            for (; i + 2 < points.Count; i += 3)
            {
                Point a = points[i], b = points[i + 1], e = points[i + 2];
                commands.Add(Command(c => c.Bezier(a.X, a.Y, b.X, b.Y, e.X, e.Y)));
            }
            if (i + 1 < points.Count)
            {
                Point a = points[i], e = points[i + 1];
                commands.Add(Command(c =>
                {
                    c.command = SymbolData.Command.commandQBezier;
                    c.parameters.AddRange(new[] { a.X, a.Y, e.X, e.Y });
                }));
            }
            else if (i < points.Count)
            {
                Point e = points[i];
                commands.Add(Command(c => c.Line(e.X, e.Y)));
            }
            return NewPath(stroke, fill, commands);
        }

        /// <summary>
        /// An arc path from start; each arc is given as the seven parameters of an arc command
        /// (radii, rotation, large-arc flag, sweep flag with 1 clockwise, end point).
        /// </summary>
        internal ViewModelShape NewArc(Point start, IList<double[]> arcs, uint stroke, uint fill)
        {
            var commands = new List<SymbolData.CommandData>();
            commands.Add(Command(c => c.Move(start.X, start.Y)));
            foreach (double[] a in arcs)
                commands.Add(Command(c => c.Arc(a[0], a[1], a[2], a[3], a[4], a[5], a[6])));
            return NewPath(stroke, fill, commands);
        }

        /// <summary>
        /// An arc of the circle in the middle of the canvas (radius a quarter of the smaller side)
        /// from startAngle to endAngle in degrees, clockwise on screen with 0 pointing right.
        /// </summary>
        internal ViewModelShape NewArc(double startAngle, double endAngle, uint stroke, uint fill)
        {
            double cx = LogicalWidth / 2, cy = LogicalHeight / 2;
            double r = Math.Min(LogicalWidth, LogicalHeight) / 4;
            Func<double, Point> at = deg => new Point(cx + r * Math.Cos(deg * Math.PI / 180), cy + r * Math.Sin(deg * Math.PI / 180));
            Point s = at(startAngle), e = at(endAngle);
            double large = endAngle - startAngle > 180 ? 1 : 0;
            return NewArc(s, new List<double[]> { new[] { r, r, 0, large, 1, e.X, e.Y } }, stroke, fill);
        }

        /// <summary>A rectangle or ellipse over the middle half of the canvas.</summary>
        internal ViewModelShape NewBox(SymbolData.SymbolShape kind, uint stroke, uint fill, bool doFill)
        {
            var shape = new ViewModelShape(this);
            shape.m_data.Shape = kind;
            shape.m_data.StrokeColor = stroke;
            shape.m_data.FillColor = fill;
            shape.m_data.Fill = doFill;
            shape.m_data.Left = LogicalWidth / 4;
            shape.m_data.Top = LogicalHeight / 4;
            shape.m_data.Width = LogicalWidth / 2;
            shape.m_data.Height = LogicalHeight / 2;
            return shape;
        }

        public ViewModelShape NewRectangle(SolidColorBrush stroke, SolidColorBrush fill, bool doFill)
        {
            return NewBox(SymbolData.SymbolShape.shapeRectangle, ViewModelShape.ToColor(stroke), ViewModelShape.ToColor(fill), doFill);
        }

        public ViewModelShape NewEllipse(SolidColorBrush stroke, SolidColorBrush fill, bool doFill)
        {
            return NewBox(SymbolData.SymbolShape.shapeEllipse, ViewModelShape.ToColor(stroke), ViewModelShape.ToColor(fill), doFill);
        }

        /// <summary>A horizontal line across the middle half of the canvas.</summary>
        public ViewModelShape NewPolyline(SolidColorBrush stroke, SolidColorBrush fill)
        {
            var points = new List<Point> { new Point(LogicalWidth / 4, LogicalHeight / 2), new Point(LogicalWidth * 3 / 4, LogicalHeight / 2) };
            return NewPolyline(points, ViewModelShape.ToColor(stroke), ViewModelShape.ToColor(fill));
        }

        /// <summary>An S-curve across the middle half of the canvas.</summary>
        public ViewModelShape NewBezier(SolidColorBrush stroke, SolidColorBrush fill)
        {
            float w = LogicalWidth, h = LogicalHeight;
            var points = new List<Point> { new Point(w / 4, h / 2), new Point(w / 2, h / 4), new Point(w / 2, h * 3 / 4), new Point(w * 3 / 4, h / 2) };
            return NewBezier(points, ViewModelShape.ToColor(stroke), ViewModelShape.ToColor(fill));
        }

        public ViewModelShape NewArc(double startAngle, double endAngle, SolidColorBrush stroke, SolidColorBrush fill)
        {
            return NewArc(startAngle, endAngle, ViewModelShape.ToColor(stroke), ViewModelShape.ToColor(fill));
        }

        /// <summary>The start point and the end point of each segment of the drawn path.</summary>
        static List<Point> Points(Path path)
        {
            var points = new List<Point>();
            PathFigure figure = ((PathGeometry)path.Data).Figures[0];
            points.Add(figure.StartPoint);
            foreach (PathSegment segment in figure.Segments)
            {
                if (segment is LineSegment)
                    points.Add(((LineSegment)segment).Point);
                else if (segment is ArcSegment)
                    points.Add(((ArcSegment)segment).Point);
            }
            return points;
        }

        public ViewModelShape NewPolyline(Path path, SolidColorBrush stroke, SolidColorBrush fill)
        {
            return NewPolyline(Points(path), ViewModelShape.ToColor(stroke), ViewModelShape.ToColor(fill));
        }

        public ViewModelShape NewBezier(Path path, SolidColorBrush stroke, SolidColorBrush fill)
        {
            return NewBezier(Points(path), ViewModelShape.ToColor(stroke), ViewModelShape.ToColor(fill));
        }

        public ViewModelShape NewArc(Path path, SolidColorBrush stroke, SolidColorBrush fill)
        {
            PathFigure figure = ((PathGeometry)path.Data).Figures[0];
            var arcs = new List<double[]>();
            foreach (PathSegment segment in figure.Segments)
            {
                ArcSegment a = segment as ArcSegment;
                if (a != null)
                    arcs.Add(new[] { a.Size.Width, a.Size.Height, a.RotationAngle, a.IsLargeArc ? 1 : 0,
                        a.SweepDirection == SweepDirection.Clockwise ? 1 : 0, a.Point.X, a.Point.Y });
            }
            return NewArc(figure.StartPoint, arcs, ViewModelShape.ToColor(stroke), ViewModelShape.ToColor(fill));
        }

        #endregion

        #region Edit

        /// <summary>
        /// Rescale scales every shape with the symbol to the new size; otherwise only the size
        /// changes. The new size is the dialog's pixels or its percentages of the old size.
        /// </summary>
        public void Resize(ViewModelResize resize, bool rescale)
        {
            float w = resize.ByPixel ? resize.NewWidth : LogicalWidth * resize.PercentW / 100;
            float h = resize.ByPixel ? resize.NewHeight : LogicalHeight * resize.PercentH / 100;
            if (w <= 0 || h <= 0)
                return;
            if (rescale)
            {
                float sx = w / LogicalWidth, sy = h / LogicalHeight;
                foreach (ViewModelShape shape in m_pathList)
                    shape.Resize(sx, sy);
            }
            m_data.Width = w;
            m_data.Height = h;
            Changed("CanvasWidth");
        }

        public void PenSize(float factor)
        {
            foreach (ViewModelShape shape in m_pathList)
                shape.PenSize(factor);
        }

        public void ToInteger()
        {
            foreach (ViewModelShape shape in m_pathList)
                shape.ToInteger();
        }

        /// <summary>Removes the shapes, last first, as one undo step.</summary>
        public void Delete(List<ViewModelShape> shapes)
        {
            var ordered = new List<ViewModelShape>(shapes);
            ordered.Sort((a, b) => b.Id.CompareTo(a.Id));
            var entry = new SymbolUndoRedo.UndoEntry();
            foreach (ViewModelShape shape in ordered)
            {
                if (shape.Id < 0)
                    continue;
                entry.AddDeleteAction(shape);
                m_pathList.Remove(shape);
            }
            if (entry.Count > 0)
                m_undoRedo.NewUndoEntry(entry);
        }

        #endregion

        #region Undo and redo

        /// <summary>
        /// An entry holds what was done; applying it takes that back. Undo applies the popped entry
        /// last action first; redo applies the reversed entry in its own order.
        /// </summary>
        public void Undo()
        {
            SymbolUndoRedo.UndoEntry entry = m_undoRedo.PopUndoEntry(this);
            if (entry == null)
                return;
            for (int i = entry.Count - 1; i >= 0; i--)
                TakeBack(entry[i]);
        }

        public void Redo()
        {
            SymbolUndoRedo.UndoEntry entry = m_undoRedo.PopRedoEntry(this);
            if (entry == null)
                return;
            foreach (SymbolUndoRedo.ActionInfo action in entry)
                TakeBack(action);
        }

        void TakeBack(SymbolUndoRedo.ActionInfo action)
        {
            var move = action as SymbolUndoRedo.MoveActionInfo;
            if (move != null)
            {
                if (move.m_indexOfElement >= 0 && move.m_indexOfElement < m_pathList.Count)
                    m_pathList[move.m_indexOfElement].MoveBy(-move.m_offsetX, -move.m_offsetY);
                return;
            }
            var z = action as SymbolUndoRedo.ChangeZActionInfo;
            if (z != null)
            {
                if (z.m_afterIndex < m_pathList.Count && z.m_beforeIndex < m_pathList.Count)
                    m_pathList.Move(z.m_afterIndex, z.m_beforeIndex);
                return;
            }
            var modify = (SymbolUndoRedo.ModifyActionInfo)action;
            int index = modify.m_indexOfElement;
            switch (modify.m_action)
            {
                case SymbolUndoRedo.ActionType.Add:
                    if (index < m_pathList.Count)
                        m_pathList.RemoveAt(index);
                    break;
                case SymbolUndoRedo.ActionType.Delete:
                    m_pathList.Insert(Math.Min(index, m_pathList.Count), new ViewModelShape(this, SymbolData.FromString(modify.m_data).PathList[0]));
                    break;
                default:
                    if (index < m_pathList.Count)
                        m_pathList[index] = new ViewModelShape(this, SymbolData.FromString(modify.m_data).PathList[0]);
                    break;
            }
        }

        #endregion

        #region Clipboard

        /// <summary>The shapes as the XML of a symbol holding only them.</summary>
        internal static string ClipboardText(List<ViewModelShape> shapes)
        {
            var data = new SymbolData();
            foreach (ViewModelShape shape in shapes)
                data.PathList.Add(shape.m_data);
            return data.ToString();
        }

        public static bool CopyToClipboard(List<ViewModelShape> shapes)
        {
            if (shapes.Count == 0)
                return false;
            Clipboard.SetText(ClipboardText(shapes));
            return true;
        }

        public bool AddFromClipboard()
        {
            return Clipboard.ContainsText() && AddFromText(Clipboard.GetText());
        }

        /// <summary>Adds copies of the shapes in the symbol XML, as one undo step.</summary>
        internal bool AddFromText(string xml)
        {
            SymbolData data = SymbolData.FromString(xml);
            if (data == null || data.PathList.Count == 0)
                return false;
            var entry = new SymbolUndoRedo.UndoEntry();
            foreach (SymbolData.ShapeData shapeData in data.PathList)
            {
                var shape = new ViewModelShape(this, shapeData);
                m_pathList.Add(shape);
                entry.AddAddAction(shape);
            }
            m_undoRedo.NewUndoEntry(entry);
            return true;
        }

        #endregion
    }
}
