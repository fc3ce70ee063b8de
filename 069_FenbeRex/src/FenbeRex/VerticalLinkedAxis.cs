/*
 * Vertical axis meant to pair with a HorizontalLinkedAxis. It skips major tics near zero, places
 * its title at its top, and after each layout moves the paired horizontal axis to this axis's form
 * position for value 0.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using LorraTix;

namespace FenbeRex
{
	public class VerticalLinkedAxis : VerticalAxisBase {
		protected override void AddMajorTic(float Value, PointF Location)
		{
			// Same half-step rule as the horizontal linked axis. For example, range -50..50 with
			// 10 steps skips tics with an absolute value of 5 or less.
			if (Math.Abs(Value) > (this.GetAxisMaximum() - this.GetAxisMinimum())/this.GetTotalTicSteps() / 2.0) {
				base.AddMajorTic(Value, Location);
			}
		}
		internal override object Clone()
		{
			VerticalLinkedAxis clone = new VerticalLinkedAxis();
			clone.SyncWith(this);
			return clone;
		}
		protected override Point LabelPos()
		{
			// (0,0) plus (0,Height) is (0,Height). X halves to 0 and Y becomes Top, giving (0,
			// Top).
			Point res = (Point.Round(this.EndPoint())
			             + (Size)(Point.Round(this.StartPoint())));
			res.X /= 2;
			res.Y = this.Top;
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
		}

		protected override void OffsetLabels(
			ref Size ptLabelOffset,
			ref Size ptFirstOffset,
			ref Size ptLastOffset,
			ref Point ptLabelPos)
		{
			// Labels sit 10 pixels right of the axis. The first is raised a full font height, and
			// the last is lowered 0.3 of one.
			ptLabelOffset = new Size(10, (int)(-0.5*this.Properties.m_TicNumberFont.Font.Height));
			ptFirstOffset = new Size(10, (int)(-1.0*this.Properties.m_TicNumberFont.Font.Height));
			ptLastOffset = new Size(10, (int)(0.3*this.Properties.m_TicNumberFont.Font.Height));
			// Moves the title right by 0.9 label-font heights.
			ptLabelPos.X  += (int)(0.9*this.Properties.m_LabelFont.Font.Height);
		}
		
		public override void OnLayoutChanged()
		{
			base.OnLayoutChanged();
			// When owner.C() is a HorizontalLinkedAxis, its Top becomes this axis's form
			// coordinate for 0 plus owner.Q().Top.
			if (this.owner != null && this.owner.C() != null) {
				if (this.owner.C() is HorizontalLinkedAxis) {
					int n = (int)ConvertToForm(0) + owner.Q().Top;
					// Re-layout runs only when Top actually changes, which also ends the
					// back-and-forth with the horizontal axis's own update.
					if (n != owner.C().Top) {
						owner.C().Top = n;
						owner.C().OnLayoutChanged();
					}
				}
			}
		}
		
		protected override void StretchTic(ref PointF ptStartBase, ref PointF ptEndBase)
		{
			// Every named style extends the tic 3 pixels both ways.
			switch (this.GetTicStyle()) {
				case AxisTicStyleEnum.Inside:
				case AxisTicStyleEnum.Outside:
				case AxisTicStyleEnum.Cross:
					ptStartBase.X -= 3.0f;
					ptEndBase.X   += 3.0f;
					break;
			}			
		}
	}
}
