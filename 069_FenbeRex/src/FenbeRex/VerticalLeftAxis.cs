/*
 * Left-side vertical axis. Tic numbers are right-aligned to the left of the axis, and the title is
 * drawn vertically and turned 180 degrees. It reserves width through AdjustOffset. When hidden, it
 * may draw its baseline alone, shifted right by DefaultTicLength.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using LorraTix;

namespace FenbeRex
{
	public class VerticalLeftAxis : VerticalAxisBase {
		protected override void AdjustOffset(ref Size pt)
		{
			// The width is Width when the axis is visible, 10 when only the invisible line is
			// drawn, and 0 otherwise.
			pt.Width = this.GetProperties();
		}
		
		internal override object Clone()
		{
			VerticalLeftAxis clone = new VerticalLeftAxis();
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
			
			// Far alignment ends each number at its point, so the numbers sit left of the axis.
			sfFirstTic.Alignment = StringAlignment.Far;
			sfLastTic.Alignment	= StringAlignment.Far;
			sfTic.Alignment		= StringAlignment.Far;
			
			sfLabel.Alignment		= StringAlignment.Center;
			sfLabel.LineAlignment = StringAlignment.Far;
			
			// Vertical direction plus a 180-degree turn about the label point makes the title read
			// bottom to top. The matrix is created on every call and handed back through the ref
			// parameter.
			sfLabel.FormatFlags = StringFormatFlags.DirectionVertical;
			flipRightText = new Matrix();
			flipRightText.RotateAt(180, ptLabelPos);			
		}

		protected override void OffsetLabels(
			ref Size ptLabelOffset,
			ref Size ptFirstOffset,
			ref Size ptLastOffset,
			ref Point ptLabelPos)
		{
			// Labels sit 3 pixels left of the axis. With font height 10, the vertical offsets are
			// -5 for middle labels, -8 for the first and 0 for the last.
			ptLabelOffset = new Size(-3, (int)(-0.5* this.Properties.m_TicNumberFont.Font.Height));
			ptFirstOffset = new Size(-3, (int)(-0.8* this.Properties.m_TicNumberFont.Font.Height));
			ptLastOffset = new Size(-3, (int)(-0.0 * this.Properties.m_TicNumberFont.Font.Height));
			// Moves the title 2 pixels right.
			ptLabelPos.X  += 2;
		}
		
		public override void OnPaint(Size ptOffset, Graphics g)
		{
			if (this.Properties.m_Visible)
			{
				base.OnPaint( ptOffset, g);
			}
			else if (DrawInvisibleLine)
			{
				// The baseline is drawn 10 pixels right of Left, matching the width that
				// GetProperties reserves.
				Size MyOffset
					= new Size(this.Left     + ptOffset.Width + VerticalAxisBase.DefaultTicLength,
					           this.Top      + ptOffset.Height);
				PointF ActualStartPoint = this.StartPoint() + MyOffset;
	    		PointF ActualEndPoint   = this.EndPoint()   + MyOffset;
	    		g.DrawLine(this.AxisPen, 
	    		           Point.Round(ActualStartPoint),
	    		           Point.Round(ActualEndPoint));
			}
		}
		
		protected override void StretchTic(ref PointF ptStartBase, ref PointF ptEndBase)
		{
			// Inside extends the end rightward and Outside extends the start leftward. Cross
			// extends both.
			switch (this.GetTicStyle()) {
				case AxisTicStyleEnum.Cross:
					ptStartBase.X -= 3.0f;
					ptEndBase.X   += 3.0f;
					break;
				
				case AxisTicStyleEnum.Inside:
					ptEndBase.X += 3.0f;
					break;

				case AxisTicStyleEnum.Outside:
					ptStartBase.X -= 3.0f;
					break;
			}			
		}
	}
}
