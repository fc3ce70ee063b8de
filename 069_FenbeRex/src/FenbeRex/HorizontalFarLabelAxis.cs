/*
 * Horizontal axis whose tic numbers and title are centered, with the title line-aligned Far.
 * Labels are pushed down a fixed amount, and tics are lengthened by 3 pixels according to the tic
 * style.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using LorraTix;

namespace FenbeRex
{
	public class HorizontalFarLabelAxis : HorizontalAxisBase {
		internal override object Clone()
		{
			HorizontalFarLabelAxis clone = new HorizontalFarLabelAxis();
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
			
			sfFirstTic.Alignment = StringAlignment.Center;
			sfLastTic.Alignment	= StringAlignment.Center;
			sfTic.Alignment		= StringAlignment.Center;
			
			sfLabel.Alignment		= StringAlignment.Center;
			sfLabel.LineAlignment = StringAlignment.Far;
		}

		protected override void OffsetLabels(
			ref Size ptLabelOffset,
			ref Size ptFirstOffset,
			ref Size ptLastOffset,
			ref Point ptLabelPos)
		{
			// 0.0 times the font height is always 0, so all three offsets are a constant 5 pixels
			// downward, whatever the font.
			ptLabelOffset = new Size(0, (int)(0.0*this.Properties.m_TicNumberFont.Font.Height) + 5);
			ptFirstOffset = new Size(0, (int)(0.0*this.Properties.m_TicNumberFont.Font.Height) + 5);
			ptLastOffset = new Size(0, (int)(0.0*this.Properties.m_TicNumberFont.Font.Height) + 5);
			// Moves the title 36 pixels further down.
			ptLabelPos.Y  += 36;
		}

		protected override void StretchTic(ref PointF ptStartBase, ref PointF ptEndBase)
		{
			// Cross extends both ends. Inside extends only the start (up, since form Y grows
			// downward) and Outside only the end. Any other style leaves the tic unchanged.
			switch (this.GetTicStyle()) {
				case AxisTicStyleEnum.Cross:
					ptStartBase.Y -= 3.0f;
					ptEndBase.Y   += 3.0f;
					break;
				
				case AxisTicStyleEnum.Inside:
					ptStartBase.Y -= 3.0f;
					break;

				case AxisTicStyleEnum.Outside:
					ptEndBase.Y += 3.0f;
					break;
			}			
		}
		

	}
}
