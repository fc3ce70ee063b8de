/*
 * Builds and draws point markers of a chosen style, size and colour as GraphicsPath shapes centred
 * on a point, and keeps static tables of style names and enum values. GetMarkerPath makes the
 * shape, DrawMarker fills closed styles and strokes line styles, and AddMarkersToPath appends one
 * shape per point to an existing path.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LorraTix
{
    public class CMarker
    {
        #region Member Variables

        /// <summary>
        /// Shared tables filled by InitStatics. They hold the style names and the integer values of
        /// MarkerStyleEnum.
        /// </summary>
        private static string[] s_MarkerStyleNames;
        private static int[] s_MarkerStyleValues;

        private MarkerStyleEnum m_Style;
        private float m_Size;
        private string m_Color; // color with no transparency

        #endregion Member Variables

        #region Initializers

        public CMarker()
        {
            // The default constructor always rebuilds the static tables; the other constructor
            // rebuilds them only when one is missing.
            InitStatics();
            m_Style = MarkerStyleEnum.None;
            m_Size = 6.0f;
            m_Color = Color.Black.Name;
        }

        public CMarker(MarkerStyleEnum style, Color color)
        {
            if (s_MarkerStyleNames == null || s_MarkerStyleValues == null)
            {
                InitStatics();
            }

            m_Style = style;
            m_Size = 6.0f;
            m_Color = ColorTranslator.ToHtml(color);
        }

        #endregion Initializers

        #region Public Methods

        /// <summary>
        /// Both getters build the tables on first use, so they work before any marker exists.
        /// </summary>
        public static string[] GetMarkerStyleNames()
        {
            if (s_MarkerStyleNames == null)
            {
                InitStatics();
            }

            return s_MarkerStyleNames;
        }

        public static int[] GetMarkerStyleValues()
        {
            if (s_MarkerStyleValues == null)
            {
                InitStatics();
            }

            return s_MarkerStyleValues;
        }

        protected internal static void InitStatics()
        {
            // The names are a fixed list of seven. The values come from Enum.GetValues, which
            // returns them sorted by their underlying values.
            s_MarkerStyleNames = new string[] { "None", "Circle", "Triangle", "Square", "Plus", "X", "Asterisk" };
            Array a = Enum.GetValues(typeof(MarkerStyleEnum));
            s_MarkerStyleValues = new int[a.Length];
            for(int i=0;i<a.Length;i++)
            {
                // Unboxing with (Int32) requires MarkerStyleEnum's underlying type to be int.
                s_MarkerStyleValues[i] = (Int32)a.GetValue(i);
            } 
        }

        public void AddMarkersToPath(ref GraphicsPath path, PointF[] points, SizeF size, MarkerStyleEnum style)
        {
            // Each shape comes from GetMarkerPath, so it uses this marker's own Size and Style.
            foreach (PointF pt in points)
            {
                path.AddPath(GetMarkerPath(pt), false);
            }
        }

        public GraphicsPath GetMarkerPath(PointF point)
        {
            GraphicsPath retGP = new GraphicsPath();

            // A point equal to (0, 0) gives an empty path, and so does style None.
            if ((PointF)Point.Empty != point)
            {
                PointF pt = new PointF(0, 0);
                pt.Y = point.Y - m_Size / 2.0f;
                pt.X = point.X - m_Size / 2.0f;

                // The box is m_Size square and centred on the point: with size 6 at (10, 20) it
                // spans (7, 17) to (13, 23).
                RectangleF rc = new RectangleF(pt, new SizeF(m_Size, m_Size));

                switch (m_Style)
                {
                    case MarkerStyleEnum.Square:
                        {
                            retGP.AddRectangle(rc);
                        } break;

                    case MarkerStyleEnum.Circle:
                        {
                            retGP.AddArc(pt.X, pt.Y, m_Size, m_Size, 0, 360);
                        } break;

                    case MarkerStyleEnum.Asterisk:
                        {
                            retGP.AddLine(new PointF(rc.Left, rc.Top), new PointF(rc.Right, rc.Bottom));
                            // CloseFigure after each line keeps every stroke a separate figure, so
                            // no line joins the next.
                            retGP.CloseFigure();
                            retGP.AddLine(new PointF(rc.Right, rc.Top), new PointF(rc.Left, rc.Bottom));
                            retGP.CloseFigure();
                            retGP.AddLine(new PointF(point.X, rc.Top), new PointF(point.X, rc.Bottom));
                            retGP.CloseFigure();
                            retGP.AddLine(new PointF(rc.Left, point.Y), new PointF(rc.Right, point.Y));
                            retGP.CloseFigure();
                        } break;

                    case MarkerStyleEnum.Plus:
                        {
                            retGP.AddLine(new PointF(point.X, rc.Top), new PointF(point.X, rc.Bottom));
                            retGP.CloseFigure();
                            retGP.AddLine(new PointF(rc.Left, point.Y), new PointF(rc.Right, point.Y));
                            retGP.CloseFigure();
                        } break;

                    case MarkerStyleEnum.X:
                        {
                            retGP.AddLine(new PointF(rc.Left, rc.Top), new PointF(rc.Right, rc.Bottom));
                            retGP.CloseFigure();
                            retGP.AddLine(new PointF(rc.Right, rc.Top), new PointF(rc.Left, rc.Bottom));
                            retGP.CloseFigure();
                        } break;

                    case MarkerStyleEnum.Triangle:
                        {
                            PointF[] apt = new PointF[3];
                            // The triangle has its apex at the top centre and its base along the
                            // bottom edge of the box.
                            apt[0] = new PointF(point.X, rc.Top);
                            apt[1] = new PointF(rc.Left, rc.Bottom);
                            apt[2] = new PointF(rc.Right, rc.Bottom);

                            retGP.AddPolygon(apt);
                        } break;
                }
            }

            return retGP;
        }

        public void DrawMarker(Graphics g, PointF point)
        {
            GraphicsPath gp = GetMarkerPath(point);   // normalized for size and location

            // Circle, Triangle and Square are filled with the marker colour; Plus, X and Asterisk
            // are outlined with a pen; None draws nothing.
            switch (this.Style)
            {
                case MarkerStyleEnum.Circle:
                case MarkerStyleEnum.Triangle:
                case MarkerStyleEnum.Square:
                    {
                        SolidBrush br = new SolidBrush(Color);
                        g.FillPath(br, gp);

                    } break;
                case MarkerStyleEnum.Plus:
                case MarkerStyleEnum.X:
                case MarkerStyleEnum.Asterisk:
                    {
                        Pen p = new Pen(Color);
                        g.DrawPath(p, gp);
                    } break;
            }
        }

        #endregion Public Methods

        #region Properties

        public float Size
        {
            get { return m_Size; }
            set
            {
                // Zero or negative sizes are ignored and the previous size is kept.
                if (0.0f < value)
                {
                    m_Size = value;
                }
            }
        }

        public MarkerStyleEnum Style
        {
            get { return m_Style; }
            set { m_Style = value; }
        }

        public Color Color
        {
            // The colour is stored as an HTML colour string and rebuilt from it, so alpha is not kept.
            get { return ColorTranslator.FromHtml(m_Color); }
            set { m_Color = ColorTranslator.ToHtml(value); }
        }

        #endregion Properties
    }
}
