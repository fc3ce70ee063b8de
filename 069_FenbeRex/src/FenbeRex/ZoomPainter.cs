using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// Tool window that shows a range of a TCC graph (currents x, times y, in the graph's units)
    /// enlarged: the graph is drawn into a bitmap and the range's rectangle fills the window. The
    /// graph outlines the range with <see cref="Marker"/>.
    /// </summary>
    public class ZoomPainter : Form, IGraphicsElement
    {
        private readonly CTCCGraph m_Graph;
        private readonly ZoomElement m_Marker;
        private readonly Hashtable m_FunctionStates = new Hashtable();

        public ZoomPainter(CTCCGraph Graph)
        {
            m_Graph = Graph;
            m_Marker = new ZoomElement(Graph);
            Text = "Zoom";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(320, 320);
            DoubleBuffered = true;
            ResizeRedraw = true;
            Owner = Graph.FindForm();
        }

        /// <summary>the outline of the zoomed range that the graph paints</summary>
        internal ZoomElement Marker
        {
            get { return m_Marker; }
        }

        /// <summary>the element the graph's outline belongs to: this window</summary>
        public object getExternalGraphProperties()
        {
            return this;
        }

        /// <summary>the range shown, in the graph's units (minimum corner first)</summary>
        public void setZoomProperties(float xMin, float yMin, float xMax, float yMax)
        {
            m_Marker.Range = RectangleF.FromLTRB(xMin, yMin, xMax, yMax);
            RecalculateTimes();
        }

        /// <summary>
        /// The graph's axes changed (scale, base value): the range is placed on them again and
        /// the window and the outline are redrawn.
        /// </summary>
        public void RecalculateTimes()
        {
            Invalidate();
            m_Graph.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintZoom(e.Graphics, ClientRectangle);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            m_Graph.ZoomWindowClosed();
        }

        /// <summary>The range's part of the graph, stretched over Target.</summary>
        private void PaintZoom(Graphics g, Rectangle Target)
        {
            Rectangle source = m_Marker.GetPixelBounds();
            if (source.Width < 1 || source.Height < 1 || m_Graph.ClientSize.Width < 1 || m_Graph.ClientSize.Height < 1)
            {
                return;
            }
            using (Bitmap image = new Bitmap(m_Graph.ClientSize.Width, m_Graph.ClientSize.Height))
            {
                m_Graph.DrawToBitmap(image, new Rectangle(Point.Empty, image.Size));
                g.DrawImage(image, Target, source, GraphicsUnit.Pixel);
            }
        }

        #region IGraphicsElement
        public void CancelSelection()
        {
            // The view holds no selectable parts.
        }

        public void CancelFunction(string FunctionName)
        {
            m_FunctionStates[FunctionName] = 0;
        }

        public bool ChildObjectMoving()
        {
            return false;
        }

        public bool ChildObjectSelected()
        {
            return false;
        }

        public int CanDoFunction(string FunctionName)
        {
            return m_FunctionStates.ContainsKey(FunctionName) ? 1 : 0;
        }

        public void DoFunction(string FunctionName)
        {
            StartFunction(FunctionName);
        }

        public int GetFunctionState(string FunctionName)
        {
            object state = m_FunctionStates[FunctionName];
            return null == state ? 0 : (int)state;
        }

        public string GetStatusText(Point MousePos)
        {
            return GetToolTipText();
        }

        public string GetToolTipText()
        {
            RectangleF range = m_Marker.Range;
            return string.Format("{0} - {1}, {2} - {3}", range.Left, range.Right, range.Top, range.Bottom);
        }

        public void OnClosing()
        {
            Close();
        }

        public void OnPaint(float OffsetX, float OffsetY, int Width, int Height, IntPtr Hdc, bool bMetafile, bool bIsPostScript, bool bScreen)
        {
            using (Graphics g = Graphics.FromHdc(Hdc))
            {
                PaintZoom(g, new Rectangle((int)OffsetX, (int)OffsetY, Width, Height));
            }
        }

        public bool OwnerControlsCursor()
        {
            return false;
        }

        public bool OwnerControlsMouse()
        {
            return false;
        }

        public bool OwnerMayControlMouse()
        {
            return false;
        }

        public bool RestrictSize()
        {
            return false;
        }

        public void SetFunctionState(string FunctionName, int State)
        {
            m_FunctionStates[FunctionName] = State;
        }

        public void StartFunction(string FunctionName)
        {
            m_FunctionStates[FunctionName] = 1;
        }

        public Size ValidateClientSize(Size NewSize)
        {
            return NewSize;
        }

        public Size ValidateFrameSize(Size NewSize)
        {
            return NewSize;
        }

        public void SetOLVBoundingBox(int x, int y, int width, int height)
        {
            Bounds = new Rectangle(x, y, width, height);
        }
        #endregion
    }

    /// <summary>
    /// Dashed outline, on the TCC graph, of the range that the zoom window shows.
    /// </summary>
    public class ZoomElement
    {
        private readonly ValueFormatter m_Graph;
        private IGraphicsElement m_View;

        public ZoomElement(ValueFormatter Graph)
        {
            m_Graph = Graph;
        }

        /// <summary>the range in the graph's units (x currents, y times)</summary>
        internal RectangleF Range { get; set; }

        /// <summary>the window that shows the range; the outline is drawn while it is shown</summary>
        internal void SetAxesProperties(IGraphicsElement View)
        {
            m_View = View;
        }

        /// <summary>the range in pixels of the graph control (empty without axes)</summary>
        internal Rectangle GetPixelBounds()
        {
            HorizontalAxisBase x = m_Graph.GetXAxis();
            VerticalAxisBase y = m_Graph.GetYAxis();
            CGrid grid = m_Graph.DataArea;
            if (null == x || null == y || null == grid || Range.IsEmpty)
            {
                return Rectangle.Empty;
            }
            float x1 = grid.Left + x.ConvertToForm(Range.Left);
            float x2 = grid.Left + x.ConvertToForm(Range.Right);
            float y1 = grid.Top + y.ConvertToForm(Range.Top);
            float y2 = grid.Top + y.ConvertToForm(Range.Bottom);
            return Rectangle.Round(RectangleF.FromLTRB(Math.Min(x1, x2), Math.Min(y1, y2), Math.Max(x1, x2), Math.Max(y1, y2)));
        }

        public void OnPaint(Size ptOffset, Graphics g)
        {
            Control view = m_View as Control;
            if (null != view && !view.Visible)
            {
                return;
            }
            Rectangle bounds = GetPixelBounds();
            if (bounds.IsEmpty)
            {
                return;
            }
            bounds.Offset(ptOffset.Width, ptOffset.Height);
            using (Pen pen = new Pen(Color.Gray, 1f))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                g.DrawRectangle(pen, bounds);
            }
        }
    }
}
