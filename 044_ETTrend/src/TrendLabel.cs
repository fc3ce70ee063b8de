/*
 * A label the user can drag over a TrendView chart. MouseDown records where inside the label the
 * press happened. MouseMove, while the button is held, turns that into a new top-left corner in
 * TrendView coordinates, moves the label only if the corner passes the parent's coordinate limits,
 * and repaints the chart. MouseUp ends the drag, and the properties only store values for other
 * code.
 */
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms.Chart;

namespace ETTrend
{
    class TrendLabel : Syncfusion.Windows.Forms.Tools.GradientLabel
    {
        /// <summary>
        /// True between MouseDown and MouseUp; MouseMove moves the label only while it is set.
        /// </summary>
        private bool mouseDown;

        /// <summary>
        /// The offset of the press inside the label, kept so the label does not jump to put its
        /// corner under the cursor.
        /// </summary>
        private int mouseDownLocationDeltaX;
        private int mouseDownLocationDeltaY;
        private TrendView parent;
        private bool isLabelVisible = true;

        private int ownerSeriesIndex;
        private string trendName;

        public TrendLabel(TrendView parentWindow)
        {
            parent = parentWindow;
            InitializeComponents();
            this.MouseDown += new MouseEventHandler(TrendLabel_MouseDown);
            this.MouseMove += new MouseEventHandler(TrendLabel_MouseMove);
            this.MouseUp += new MouseEventHandler(TrendLabel_MouseUp);
            this.Paint += new PaintEventHandler(TrendLabel_Paint);
        }

        private void TrendLabel_Paint(object sender, PaintEventArgs e)
        {
        }

        private void TrendLabel_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void GetParentPrimaryXYCoordinateLimit(ref float XMin, ref float XMax, ref float YMin, ref float YMax)
        {
            parent.GetPrimaryXYCoordinateLimit(ref XMin, ref XMax, ref YMin, ref YMax);
        }

        private bool IsLocationInsideChartArea(Point location)
        {
            bool retFlag = false;

            float XMin, XMax, YMin, YMax;
            XMin = XMax = YMin = YMax = 0.0f;

            GetParentPrimaryXYCoordinateLimit(ref XMin, ref XMax, ref YMin, ref YMax);

            // A corner is accepted only when the label's full width lies between XMin and XMax and
            // its Y lies between YMax plus the label height and YMin. Example: XMin 40, XMax 440
            // and width 100 allow X from 40 to 340.
            if (location.X >= XMin && (location.X + this.Width) <= XMax &&
                location.Y >= (YMax + this.Height) && location.Y <= YMin)
            {
                retFlag = true;
            }

            return retFlag;
        }

        /// <summary>
        /// Positions outside the limits are ignored without any signal, whether they come from a
        /// drag or from other callers.
        /// </summary>
        public void SetNewLocation(Point newLocation)
        {
            if (IsLocationInsideChartArea(newLocation))
            {
                this.Location = newLocation;
            }
        }

        private void TrendLabel_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // Subtracting the stored offset gives the new corner in label coordinates.
                // PointToScreen and then the parent's PointToClient convert it into the TrendView
                // coordinates that SetNewLocation checks.
                Point toLocation = parent.PointToClient(this.PointToScreen(new Point((e.Location.X - this.mouseDownLocationDeltaX), (e.Location.Y - this.mouseDownLocationDeltaY))));

                SetNewLocation(toLocation);
                // The chart is repainted even when the move was refused.
                this.parent.LordelinChart.Invalidate();
            }
        }

        private void TrendLabel_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            Point screenLocation = this.PointToClient(this.Location);
            mouseDownLocationDeltaX = e.Location.X;
            mouseDownLocationDeltaY = e.Location.Y;
        }

        protected void InitializeComponents()
        {
            this.Cursor = Cursors.SizeAll;
            this.AutoSize = true;
            this.BorderStyle = Border3DStyle.Etched;
        }

        #region PROPERTIES

        public bool IsLabelVisible
        {
            get { return isLabelVisible; }
            set { isLabelVisible = value; }
        }

        public int OwnerSeriesIndex
        {
            get { return ownerSeriesIndex; }
            set { ownerSeriesIndex = value; }
        }

        public string LabelText
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        public string TrendName
        {
            get { return trendName; }
            set { trendName = value; }
        }
        #endregion // PROPERTIES
    }
}
