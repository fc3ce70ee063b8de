/*
 * Paints a polar-style grid around the axis origin. When the grid is visible, OnPaintGridLines
 * clips to the grid bounds, draws sloped lines through the origin and then nested ellipses, all
 * with the minor pen, and restores the previous clip afterwards. Clone builds a new instance and
 * copies this grid's state into it. OnEditProperties edits a copy of the properties in a modal
 * dialog and writes them back only when the user presses OK.
 */
using System;

using System.Windows.Forms;
using System.Drawing;

using LorraTix;

namespace FenbeRex
{
    //Grid that draws concentric circles and radial lines around the origin of the axes.
    public class GridLinesObject : CGrid
    {
        public GridLinesObject() : base()
        {
        }
        //clone
        internal override object Clone()
        {
            GridLinesObject foo = new GridLinesObject();
            foo.CopyGridFrom(this);
            return foo;
        }
        //Evt callback that is used to show a dialog for editing the grid properties.
        public override void OnEditProperties()
        {
            GridPropertiesDialog dlg = new GridPropertiesDialog();
            // The dialog's setter copies the values into its own object, so edits made in the
            // dialog leave this grid unchanged until OK.
            dlg.GridProperties = this.GridProperties;
            System.Windows.Forms.DialogResult dr = dlg.ShowDialog(this.owner);
            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                this.GridProperties.CopyFrom(dlg.GridProperties);
                // Called after the copy, so the owner sees the new properties when it reacts to
                // the change.
                this.owner.OnLayoutChanged();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            dlg.Dispose();
        }
        //subroutine that is used to paint the major grid locaitons in the circular 
        //manner.
        protected void DrawGridLines(System.Drawing.Size ptOffset, Graphics g, Axis UCX, Axis UCY)
        {
            System.Drawing.Size loc = (System.Drawing.Size)this.Location + ptOffset;
            float startX = UCX.ConvertToForm(0);
            float startY = UCY.ConvertToForm(0);
            double stepX = UCX.ComputeDeltaX();
            double stepY = UCY.ComputeDeltaY();
            float distance_x, distance_y;
            float myRadius;

            // For each axis, this takes the larger distance from the origin to either edge of the
            // grid, so the radius reaches the farthest corner.
            distance_x = Math.Max(startX, (float)this.GridWidth - startX);
            distance_y = Math.Max(startY, (float)this.GridHeight - startY);

            myRadius = CMathLib.Distance(PointF.Empty, new PointF(distance_x, distance_y));

            // These are stop thresholds: rings are added until the ring's left edge or top passes
            // the origin minus the radius.
            distance_x = startX - myRadius;
            distance_y = startY - myRadius;


            // If the axes have different tic counts, the step of the axis with fewer tics is
            // recomputed so it covers the same user distance as one step on the other axis.
            if (Math.Abs(UCY.GetTotalTicSteps() - UCX.GetTotalTicSteps()) > 0.1)
            {
                //for a non-symmetric  I am going to draw the circle until it touches the bottom.
                if (UCY.GetTotalTicSteps() > UCX.GetTotalTicSteps())
                {
                    stepX = UCX.ConvertToForm(UCY.ConvertToUser((float)(startY + stepY))) - startX;
                }
                else
                {
                    stepY = UCY.ConvertToForm(UCX.ConvertToUser((float)(startX + stepX))) - startY;
                }
            }

            // The first ring's bounding box is one step out from the origin, and each pass widens
            // it by one step on every side. For example, with startX 100, stepX 20 and no offset,
            // the x edges are 80 (width 40), then 60 (width 80).
            double xLoc = startX - stepX + loc.Width;
            double width = 2.0 * stepX;
            double yLoc = startY + stepY + loc.Height;
            double height = -(2.0 * stepY);
            while (xLoc > distance_x && yLoc > distance_y == true)
            {
                // A sweep from 0 to 360 degrees draws the whole ellipse.
                g.DrawArc(this.minorPen, (float)xLoc, (float)yLoc, (float)width, (float)height, 0, 360);
                xLoc = xLoc - stepX;
                width = width + 2.0 * stepX;

                yLoc = yLoc + stepY;
                height = height - 2.0 * stepY;
            }
        }
        //subroutine that is used to paint the minor grid locaitons in the circular 
        //manner.
        protected void DrawRadialLines(System.Drawing.Size ptOffset, Graphics g, Axis UCX, Axis UCY)
        {
            System.Drawing.Size loc = (System.Drawing.Size)this.Location + ptOffset;
            float startX = UCX.ConvertToForm(0) + loc.Width;
            float startY = UCY.ConvertToForm(0) + loc.Height;
            // These are the distances from the origin to the left, right, top and bottom edges.
            // Line endpoints are computed from them and clamped to the edges.
            float pw = startX - this.Left;
            float cw = this.Right - startX;
            float ph = startY - this.Top;
            float ch = this.Bottom - startY;

            // The angle starts at 15 degrees and steps by 15 degrees while it is below 75 degrees,
            // so the axes themselves get no line.
            for (double angle = Math.PI / 12.0; angle < (5.0) * Math.PI / 12; angle += Math.PI / 12)
            {
                double w = Math.Tan(angle);

                double topx = Math.Tan(Math.PI / 2 - angle);

                float x0 = (float)Math.Min(this.Right, startX + (double)(ph * topx));
                float y0 = (float)Math.Max(this.Top, startY - (double)(cw * w));

                float x1 = (float)Math.Max(this.Left, startX - (double)(ch * topx));
                float y1 = (float)Math.Min(this.Bottom, startY + (double)(pw * w));

                // This line runs from upper right to lower left. The second line mirrors it, from
                // lower right to upper left.
                g.DrawLine(this.minorPen, x0, y0, x1, y1);

                float x2 = (float)Math.Min(this.Right, startX + (double)(ch * topx));
                float y2 = (float)Math.Min(this.Bottom, startY + (double)(cw * w));

                float x3 = (float)Math.Max(this.Left, startX - (double)(ph * topx));
                float y3 = (float)Math.Max(this.Top, startY - (double)(pw * w));

                g.DrawLine(this.minorPen, x2, y2, x3, y3);
            }

        }
        //evt callback that is used to paint the grid lines
        public override void OnPaintGridLines(System.Drawing.Size ptOffset, Graphics g)
        {
            if (this.gridProperties.m_Visible)
            {
                // The clip keeps the rings inside the grid. The caller's clip is put back
                // afterwards.
                Region oldClip = g.Clip;

                g.Clip = new Region(this.Bounds);

                // The radial lines are drawn first, so the rings are painted over them.
                this.DrawRadialLines(ptOffset, g, this.owner.GetXAxis(), this.owner.GetYAxis());
                this.DrawGridLines(ptOffset, g, this.owner.GetXAxis(), this.owner.GetYAxis());

                g.Clip = oldClip;
            }
        }
    }
}
