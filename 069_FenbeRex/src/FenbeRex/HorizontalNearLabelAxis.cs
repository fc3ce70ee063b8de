/*
 * Horizontal axis with centered tic numbers raised above their tic points and the title
 * line-aligned Near. It reserves vertical room through AdjustOffset. When it is hidden, it may
 * still draw its baseline alone.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using LorraTix;

namespace FenbeRex
{
	public class HorizontalNearLabelAxis : HorizontalAxisBase {
		protected override void AdjustOffset(ref Size pt)
		{
			// Calls the HorizontalAxisBase GetProperties. That returns Height when the axis is
			// visible, DefaultTicLength (10) when only the invisible line is drawn, and 0
			// otherwise.
			pt.Height = this.GetProperties();
		}
		
		internal override object Clone()
		{
			HorizontalNearLabelAxis clone = new HorizontalNearLabelAxis();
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
			sfTic.Alignment			= StringAlignment.Center;
			sfLabel.Alignment		= StringAlignment.Center;
			sfLabel.LineAlignment = StringAlignment.Near;
		}

		protected override void OffsetLabels(
			ref Size ptLabelOffset,
			ref Size ptFirstOffset,
			ref Size ptLastOffset,
			ref Point ptLabelPos)
		{
			// Raises labels by 1.2 font heights. For example, a font height of 15 gives -18.
			ptLabelOffset = new Size(0, (int)(-1.2*this.Properties.m_TicNumberFont.Font.Height));
			ptFirstOffset = new Size(0, (int)(-1.2*this.Properties.m_TicNumberFont.Font.Height));
			ptLastOffset = new Size(0, (int)(-1.2*this.Properties.m_TicNumberFont.Font.Height));
			// Moves the title 2 pixels down.
			ptLabelPos.Y  += 2;
		}
		
		public override void OnPaint(Size ptOffset, Graphics g)
		{
			// A visible axis paints fully. A hidden axis with DrawInvisibleLine draws only its
			// baseline. If neither holds, nothing is drawn.
			if (this.Properties.m_Visible) {
				base.OnPaint(ptOffset, g);
			}
			else if (this.DrawInvisibleLine) {
				// StartPoint is (0,0) and EndPoint is (Width,0). The line therefore spans Width
				// pixels at Top plus the offset plus 10, matching the 10 that GetProperties
				// reserves.
				Size MyOffset
					= new Size(this.Left     + ptOffset.Width,
					           this.Top      + ptOffset.Height + HorizontalAxisBase.DefaultTicLength);
				PointF ActualStartPoint = this.StartPoint() + MyOffset;
	    		PointF ActualEndPoint   = this.EndPoint()   + MyOffset;
	    		g.DrawLine(this.AxisPen, 
	    		           Point.Round(ActualStartPoint),
	    		           Point.Round(ActualEndPoint));
			}
		}
		
		protected override void StretchTic(ref PointF ptStartBase, ref PointF ptEndBase)
		{
			// This is the reverse of the far-label axis: Inside extends the end (down) and Outside
			// extends the start (up).
			switch (this.GetTicStyle()) {
				case AxisTicStyleEnum.Cross:
					ptStartBase.Y -= 3.0f;
					ptEndBase.Y   += 3.0f;
					break;
				
				case AxisTicStyleEnum.Inside:
					ptEndBase.Y += 3.0f;
					break;

				case AxisTicStyleEnum.Outside:
					ptStartBase.Y -= 3.0f;
					break;
			}
		}
	}
}
