using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using ObmeTro;

namespace TalnoLor
{
    /// <summary>
    /// One shape of the symbol over the ShapeData it edits. Rectangles, ellipses and images use
    /// Left/Top/Width/Height; paths keep absolute coordinates in their commands. Every change is
    /// passed on to the symbol, which tells the views.
    /// </summary>
    public class ViewModelShape : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The shapes offered in the shape column.</summary>
        public static List<SymbolData.SymbolShape> Shapes = new List<SymbolData.SymbolShape>
        {
            SymbolData.SymbolShape.shapePath, SymbolData.SymbolShape.shapeEllipse,
            SymbolData.SymbolShape.shapeRectangle, SymbolData.SymbolShape.shapeImage
        };

        /// <summary>The canvas names met in the shapes loaded so far.</summary>
        public static ObservableCollection<string> Canvases = new ObservableCollection<string>();

        public SymbolData.ShapeData m_data;
        ViewModelSymbol m_symbol;
        ObservableCollection<ViewModelCommand> m_commands = new ObservableCollection<ViewModelCommand>();

        public ViewModelShape(ViewModelSymbol symbol) : this(symbol, new SymbolData.ShapeData()) { }

        public ViewModelShape(ViewModelSymbol symbol, SymbolData.ShapeData data)
        {
            m_symbol = symbol;
            m_data = data;
            foreach (SymbolData.CommandData command in data.commandData)
                m_commands.Add(new ViewModelCommand(this, command));
            m_commands.CollectionChanged += (s, e) =>
            {
                m_data.commandData.Clear();
                foreach (ViewModelCommand command in m_commands)
                    m_data.commandData.Add(command.m_data);
                CommandChanged();
            };
            AddCanvas(data.CanvasName);
        }

        static void AddCanvas(string name)
        {
            if (!string.IsNullOrEmpty(name) && !Canvases.Contains(name))
                Canvases.Add(name);
        }

        internal void CommandChanged()
        {
            Changed("CommandList");
        }

        void Changed(string name)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name));
            if (m_symbol != null)
                m_symbol.ShapeChanged(this);
        }

        public ObservableCollection<ViewModelCommand> CommandList { get { return m_commands; } }

        public SymbolData.SymbolShape Shape { get { return m_data.Shape; } set { m_data.Shape = value; Changed("Shape"); } }
        public bool IsPathShape { get { return m_data.Shape == SymbolData.SymbolShape.shapePath; } }
        public double Left { get { return m_data.Left; } set { m_data.Left = value; Changed("Left"); } }
        public double Top { get { return m_data.Top; } set { m_data.Top = value; Changed("Top"); } }
        public double Width { get { return m_data.Width; } set { m_data.Width = value; Changed("Width"); } }
        public double Height { get { return m_data.Height; } set { m_data.Height = value; Changed("Height"); } }
        public bool Fill { get { return m_data.Fill; } set { m_data.Fill = value; Changed("Fill"); } }
        public double StrokeThickness { get { return m_data.StrokeThickness; } set { m_data.StrokeThickness = value; Changed("StrokeThickness"); } }
        public bool Visibility { get { return m_data.Visible; } set { m_data.Visible = value; Changed("Visibility"); } }
        public string ImageSource { get { return m_data.ImageSource; } set { m_data.ImageSource = value; Changed("ImageSource"); } }
        public string Canvas { get { return m_data.CanvasName; } set { m_data.CanvasName = value; AddCanvas(value); Changed("Canvas"); } }

        public byte StrokeRed { get { return SymbolData.GetRed(m_data.StrokeColor); } set { m_data.StrokeColor = SymbolData.SetRed(m_data.StrokeColor, value); Changed("StrokeBrush"); } }
        public byte StrokeGreen { get { return SymbolData.GetGreen(m_data.StrokeColor); } set { m_data.StrokeColor = SymbolData.SetGreen(m_data.StrokeColor, value); Changed("StrokeBrush"); } }
        public byte StrokeBlue { get { return SymbolData.GetBlue(m_data.StrokeColor); } set { m_data.StrokeColor = SymbolData.SetBlue(m_data.StrokeColor, value); Changed("StrokeBrush"); } }
        public byte FillRed { get { return SymbolData.GetRed(m_data.FillColor); } set { m_data.FillColor = SymbolData.SetRed(m_data.FillColor, value); Changed("FillBrush"); } }
        public byte FillGreen { get { return SymbolData.GetGreen(m_data.FillColor); } set { m_data.FillColor = SymbolData.SetGreen(m_data.FillColor, value); Changed("FillBrush"); } }
        public byte FillBlue { get { return SymbolData.GetBlue(m_data.FillColor); } set { m_data.FillColor = SymbolData.SetBlue(m_data.FillColor, value); Changed("FillBrush"); } }

        public SolidColorBrush StrokeBrush { get { return ToBrush(m_data.StrokeColor); } }
        public SolidColorBrush FillBrush { get { return ToBrush(m_data.FillColor); } }

        /// <summary>Colours are stored as ARGB, alpha in the top byte.</summary>
        internal static SolidColorBrush ToBrush(uint color)
        {
            return new SolidColorBrush(Color.FromArgb((byte)(color >> 24), SymbolData.GetRed(color), SymbolData.GetGreen(color), SymbolData.GetBlue(color)));
        }

        internal static uint ToColor(SolidColorBrush brush)
        {
            if (brush == null)
                return 0;
            Color c = brush.Color;
            return ((uint)c.A << 24) | ((uint)c.R << 16) | ((uint)c.G << 8) | c.B;
        }

        #region Position in the symbol

        public SymbolUndoRedo UndoRedoEntries { get { return m_symbol.UndoRedoEntries; } }

        /// <summary>The index in the symbol's PathList, which is also the drawing order.</summary>
        public int Id { get { return m_symbol == null ? -1 : m_symbol.PathList.IndexOf(this); } }
        public bool IsFirstShape { get { return Id == 0; } }
        public bool IsLastShape { get { return Id == m_symbol.PathList.Count - 1; } }

        public void BringFront() { m_symbol.PathList.Move(Id, m_symbol.PathList.Count - 1); }
        public void BringBack() { m_symbol.PathList.Move(Id, 0); }
        public void BringForward() { if (!IsLastShape) m_symbol.PathList.Move(Id, Id + 1); }
        public void BringBackward() { if (!IsFirstShape) m_symbol.PathList.Move(Id, Id - 1); }

        #endregion

        #region Geometry

        /// <summary>
        /// Calls visit with each point the commands hold (end and control points), in absolute
        /// coordinates; a horizontal or vertical line's point takes its other coordinate from the
        /// point before it.
        /// </summary>
        void WalkPoints(Action<ViewModelCommand, int, Point> visit)
        {
            Point start = new Point(), current = new Point();
            bool started = false;
            foreach (ViewModelCommand c in m_commands)
            {
                switch (c.Command)
                {
                    case SymbolData.Command.commandMove:
                        current = new Point(c.Param0, c.Param1);
                        if (!started) start = current;
                        visit(c, 0, current);
                        break;
                    case SymbolData.Command.commandLine:
                        current = new Point(c.Param0, c.Param1);
                        visit(c, 0, current);
                        break;
                    case SymbolData.Command.commandHorz:
                        current = new Point(c.Param0, current.Y);
                        visit(c, 0, current);
                        break;
                    case SymbolData.Command.commandVert:
                        current = new Point(current.X, c.Param0);
                        visit(c, 0, current);
                        break;
                    case SymbolData.Command.commandBezier:
                        visit(c, 0, new Point(c.Param0, c.Param1));
                        visit(c, 2, new Point(c.Param2, c.Param3));
                        current = new Point(c.Param4, c.Param5);
                        visit(c, 4, current);
                        break;
                    case SymbolData.Command.commandQBezier:
                    case SymbolData.Command.commandSmoothBezier:
                    case SymbolData.Command.commandQSmoothBezier:
                        visit(c, 0, new Point(c.Param0, c.Param1));
                        current = new Point(c.Param2, c.Param3);
                        visit(c, 2, current);
                        break;
                    case SymbolData.Command.commandEllipticalArc:
                        current = new Point(c.Param5, c.Param6);
                        visit(c, 5, current);
                        break;
                    case SymbolData.Command.commandClose:
                        current = start;
                        break;
                }
                started = true;
            }
        }

        /// <summary>The bounds of the shape: its box, or the points of its commands.</summary>
        public Rect Bounds
        {
            get
            {
                if (!IsPathShape)
                    return new Rect(Left, Top, Width, Height);
                var points = new List<Point>();
                WalkPoints((c, i, p) => points.Add(p));
                return Around(points);
            }
        }

        /// <summary>The smallest box around the points; none give an empty box at 0,0.</summary>
        static Rect Around(List<Point> points)
        {
            if (points.Count == 0)
                return new Rect();
            double left = double.MaxValue, top = double.MaxValue, right = double.MinValue, bottom = double.MinValue;
            foreach (Point p in points)
            {
                left = Math.Min(left, p.X);
                top = Math.Min(top, p.Y);
                right = Math.Max(right, p.X);
                bottom = Math.Max(bottom, p.Y);
            }
            return new Rect(left, top, right - left, bottom - top);
        }

        /// <summary>
        /// Moves every point through map. A box takes the bounds of its mapped corners. When map
        /// keeps the axes, a horizontal or vertical line stays one; otherwise it becomes a line.
        /// arc adjusts the radii, rotation and sweep of each arc.
        /// </summary>
        void Transform(Func<Point, Point> map, bool keepsAxes, Action<ViewModelCommand> arc)
        {
            if (!IsPathShape)
            {
                Rect box = Around(new List<Point> { map(new Point(Left, Top)), map(new Point(Left + Width, Top)),
                    map(new Point(Left, Top + Height)), map(new Point(Left + Width, Top + Height)) });
                m_data.Left = box.Left;
                m_data.Top = box.Top;
                m_data.Width = box.Width;
                m_data.Height = box.Height;
                Changed("Bounds");
                return;
            }

            var moved = new List<KeyValuePair<ViewModelCommand, KeyValuePair<int, Point>>>();
            WalkPoints((c, i, p) => moved.Add(new KeyValuePair<ViewModelCommand, KeyValuePair<int, Point>>(c, new KeyValuePair<int, Point>(i, map(p)))));
            foreach (var m in moved)
            {
                ViewModelCommand c = m.Key;
                int i = m.Value.Key;
                Point p = m.Value.Value;
                if (c.Command == SymbolData.Command.commandHorz && keepsAxes)
                    c.m_data.parameters[0] = p.X;
                else if (c.Command == SymbolData.Command.commandVert && keepsAxes)
                    c.m_data.parameters[0] = p.Y;
                else if (c.Command == SymbolData.Command.commandHorz || c.Command == SymbolData.Command.commandVert)
                    c.m_data.Line(p.X, p.Y);
                else
                {
                    c.SetParam(i, p.X);
                    c.SetParam(i + 1, p.Y);
                }
                if (c.Command == SymbolData.Command.commandEllipticalArc && arc != null)
                    arc(c);
            }
            Changed("CommandList");
        }

        public void MoveBy(float dx, float dy)
        {
            Transform(p => new Point(p.X + dx, p.Y + dy), true, null);
        }

        /// <summary>Scales about the canvas origin; arc radii scale with their axes.</summary>
        public void Resize(float sx, float sy)
        {
            Transform(p => new Point(p.X * sx, p.Y * sy), true, c => { c.Param0 *= Math.Abs(sx); c.Param1 *= Math.Abs(sy); });
        }

        /// <summary>Turns the shape about the centre of its bounds, clockwise on screen.</summary>
        public void Rotate(float radian)
        {
            Rect b = Bounds;
            Point o = new Point(b.X + b.Width / 2, b.Y + b.Height / 2);
            double cos = Math.Cos(radian), sin = Math.Sin(radian);
            Transform(p => new Point(o.X + (p.X - o.X) * cos - (p.Y - o.Y) * sin, o.Y + (p.X - o.X) * sin + (p.Y - o.Y) * cos),
                false, c => c.Param2 += radian * 180 / Math.PI);
        }

        /// <summary>Mirrors left to right within the shape's bounds; arcs turn the other way.</summary>
        public void HFlip()
        {
            Rect b = Bounds;
            Transform(p => new Point(b.Left + b.Right - p.X, p.Y), true, Flip);
        }

        /// <summary>Mirrors top to bottom within the shape's bounds.</summary>
        public void VFlip()
        {
            Rect b = Bounds;
            Transform(p => new Point(p.X, b.Top + b.Bottom - p.Y), true, Flip);
        }

        static void Flip(ViewModelCommand c)
        {
            c.Param2 = -c.Param2;
            c.Param4 = c.Param4 == 1 ? 0 : 1;
        }

        public void PenSize(float factor)
        {
            StrokeThickness = StrokeThickness * factor;
        }

        /// <summary>Rounds the box and every command parameter to whole numbers.</summary>
        public void ToInteger()
        {
            m_data.Left = Math.Round(m_data.Left);
            m_data.Top = Math.Round(m_data.Top);
            m_data.Width = Math.Round(m_data.Width);
            m_data.Height = Math.Round(m_data.Height);
            foreach (ViewModelCommand c in m_commands)
                for (int i = 0; i < c.m_data.parameters.Count; i++)
                    c.m_data.parameters[i] = Math.Round(c.m_data.parameters[i]);
            Changed("CommandList");
        }

        #endregion
    }
}
