/*
 * Right-side vertical axis. Tic numbers are left-aligned to the right of the axis, and the title
 * is vertical and pushed 38 pixels right. Unlike the left axis, it reserves no width through
 * AdjustOffset and paints through the base class even when hidden.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using LorraTix;

namespace FenbeRex
{
	public class VerticalRightAxis : VerticalAxisBase {
		internal override object Clone()
		{
			VerticalRightAxis clone = new VerticalRightAxis();
			clone.SyncWith(this);
			return clone;
		}

		protected override void LabelTextFlags(
			ref StringFormat sfFirstTic,
			ref StringFormat sfLastTic,
			ref StringFormat sfTic,
			ref StringFormat sfLabel,
			ref Matrix flipRightText,
			Point ptLabelPos)
		{
			sfFirstTic.Alignment = StringAlignment.Near;
			sfLastTic.Alignment	= StringAlignment.Near;
			sfTic.Alignment		= StringAlignment.Near;
			
			sfLabel.Alignment		= StringAlignment.Center;
			sfLabel.LineAlignment = StringAlignment.Far;
			// No rotation matrix is set, so flipRightText is left as passed and the vertical title
			// is not turned 180 degrees.
			sfLabel.FormatFlags = StringFormatFlags.DirectionVertical;
		}

		protected override void OffsetLabels(
			ref Size ptLabelOffset,
			ref Size ptFirstOffset,
			ref Size ptLastOffset,
			ref Point ptLabelPos)
		{
			// Labels sit 7 pixels right of the axis, with the same vertical offsets as the left
			// axis.
			ptLabelOffset = new Size(7, (int)(-0.5* this.Properties.m_TicNumberFont.Font.Height));
            ptFirstOffset = new Size(7, (int)(-0.8* this.Properties.m_TicNumberFont.Font.Height));
            ptLastOffset = new Size(7, (int)(-0.0 * this.Properties.m_TicNumberFont.Font.Height));
			// Moves the title 3 + 35 = 38 pixels right.
			ptLabelPos.X  += 3 + 35;
		}

		protected override void StretchTic(ref PointF ptStartBase, ref PointF ptEndBase)
		{
			// This mirrors the left axis: Inside extends the start leftward and Outside extends
			// the end rightward.
			switch (this.GetTicStyle()) {
				case AxisTicStyleEnum.Cross:
					ptStartBase.X -= 3.0f;
					ptEndBase.X   += 3.0f;
					break;
				case AxisTicStyleEnum.Inside:
					ptStartBase.X -= 3.0f;
					break;
				case AxisTicStyleEnum.Outside:
					ptEndBase.X += 3.0f;
					break;
			}			
		}
	}
}
