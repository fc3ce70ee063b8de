/*
 * Horizontal axis meant to pair with a VerticalLinkedAxis. It drops major tics whose value lies
 * within half a tic step of zero and puts its title at its right edge. After each layout it moves
 * the paired vertical axis so that the vertical axis sits at this axis's form position for value
 * 0.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using LorraTix;

namespace FenbeRex
{
	public class HorizontalLinkedAxis : HorizontalAxisBase {
		protected override void AddMajorTic(float Value, PointF Location)
		{
			// The threshold is half of one tic step. For example, range 0..100 with 10 steps gives
			// 5, so tics at 0 or at ±5 are skipped and 10 is kept. The comparison uses the
			// absolute value, so negative values are treated alike.
			if (Math.Abs(Value) > (this.GetAxisMaximum() - this.GetAxisMinimum())/this.GetTotalTicSteps() / 2.0) {
				base.AddMajorTic(Value, Location);
			}
		}
		internal override object Clone()
		{
			HorizontalLinkedAxis clone = new HorizontalLinkedAxis();
			clone.SyncWith(this);
			return clone;
		}
		protected override Point LabelPos()
		{
			// With StartPoint (0,0) and EndPoint (Width,0), the sum is (Width,0). X is then
			// replaced by Right and Y halves to 0, giving (Right, 0).
			Point res = Point.Round(this.EndPoint()) + (Size)(Point.Round(this.StartPoint()));
			res.X = this.Right;
			res.Y /= 2;
			return res;
		}
		
		protected override void LabelTextFlags(
			ref StringFormat sfFirstTic,
			ref StringFormat sfLastTic,
			ref StringFormat sfTic,
			ref StringFormat sfLabel,
			ref Matrix flipRightText,
			Point ptLabelPos)
		{
			
			// The first label grows rightward from its point and the last one leftward.
			sfFirstTic.Alignment = StringAlignment.Near;
			sfLastTic.Alignment	= StringAlignment.Far;
			sfTic.Alignment		= StringAlignment.Center;
			
			sfLabel.Alignment		= StringAlignment.Far;
		}

		protected override void OffsetLabels(
			ref Size ptLabelOffset,
			ref Size ptFirstOffset,
			ref Size ptLastOffset,
			ref Point ptLabelPos)
		{
			ptLabelOffset = new Size(0, (int)(0.5*this.Properties.m_TicNumberFont.Font.Height) + 3);
			// Only the first label gets an extra 3 pixels in X. All labels drop half a font height
			// plus 3.
			ptFirstOffset = new Size(3, (int)(0.5*this.Properties.m_TicNumberFont.Font.Height) + 3);
			ptLastOffset = new Size(0, (int)(0.5*this.Properties.m_TicNumberFont.Font.Height) + 3);
			// Shifts the title left by 1.2 label-font heights and down by one label-font height.
			ptLabelPos.X  -= (int)(1.2*this.Properties.m_LabelFont.Font.Height);
			ptLabelPos.Y += (int)(1.0*this.Properties.m_LabelFont.Font.Height);
		}

        public override void OnLayoutChanged()
        {
            base.OnLayoutChanged();
            // Acts only when owner.D() is a VerticalLinkedAxis. Its Left becomes this axis's form
            // coordinate for 0 plus owner.Q().Left.
            if (this.owner != null && this.owner.D() != null) {
                if (this.owner.D() is VerticalLinkedAxis) {
                    int n = (int)this.ConvertToForm(0) + this.owner.Q().Left;
                    // The inequality check keeps the paired axis from being re-laid out when
                    // nothing moved.
                    if (n != this.owner.D().Left) {
                        owner.D().Left = n;
                        owner.D().OnLayoutChanged();
                    }
                }
            }
        }
		
		protected override void StretchTic(ref PointF ptStartBase, ref PointF ptEndBase)
		{
			// Every named style, Inside and Outside included, extends the tic 3 pixels to both
			// sides.
			switch (this.GetTicStyle()) {
				case AxisTicStyleEnum.Inside:
				case AxisTicStyleEnum.Outside:
				case AxisTicStyleEnum.Cross:
					ptStartBase.Y -= 3.0f;
					ptEndBase.Y   += 3.0f;
					break;
			}			
		}
	}
}
