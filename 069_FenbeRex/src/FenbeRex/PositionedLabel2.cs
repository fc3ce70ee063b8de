/*
 * Places a label relative to its owner's label location and keeps it inside the graph's axis area.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

using LorraTix;

namespace FenbeRex
{
    public class PositionedLabel2 : PositionedLabel
    {
        public PositionedLabel2(CGraphElement Owner)
            : base(Owner.Properties.m_LabelProperties)
        {
            base.Owner = Owner;
        }

        public override void InitializeLogicalLocation()
        {
            UpdatePhysicalLoc();

            Point pt = this.LabelLocation;

            Graphics g = Graphics.FromHwnd(OwnerElement.Owner.Handle);
            SizeF sz = MeasureLabelStrings(g);

            // The label is centred horizontally on LabelLocation and, when placed Above, lifted by
            // its own height. At (200, 150) a 60 x 20 label moves to (170, 150), or to (170, 130)
            // when Above.
            pt.X -= (int)Math.Round(sz.Width / 2d);
            if (LabelPositionEnum.Above == RelativePosition)
            {
                pt.Y -= (Int32)Math.Round((Double)sz.Height);
            }

            // adjust to be within boundaries of the graph's xaxis and yaxis
            Rectangle axes = new Rectangle(
                OwnerElement.XAxis.Left, OwnerElement.YAxis.Top,
                OwnerElement.XAxis.Width, OwnerElement.YAxis.Height);
            // The axis rectangle is shifted by the owner's standard offset and shrunk by the
            // label's size. Clamping the top-left corner into it therefore keeps the whole label
            // in range.
            axes.Offset(-1 * OwnerElement.StdOffset.Width, -1 * OwnerElement.StdOffset.Height);
            axes.Width -= LabelBounds.Width;
            axes.Height -= LabelBounds.Height;
            pt = CMathLib.MakeValueInRange(pt, axes);

            LabelBounds.Location = pt;
        }

        internal void GetPlacement(LorraTix.LabelPositionEnum value)
        {
            RelativePosition = value;
        }
    }
}
