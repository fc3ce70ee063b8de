/*
 * Shared geometry for vertical axes. Form Y grows downward, so the axis minimum maps to Height and
 * the maximum to 0. StartPoint is (0,Height), EndPoint is (0,0), and Length is negative.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using LorraTix;

namespace FenbeRex
{
    public abstract class VerticalAxisBase : Axis
    {

        public VerticalAxisBase()
        {
            // Vertical axes track label overlap with the vertical span tracker.
            LabelSpans = new Axis.VerticalSpanTracker();
        }

		public override PointF EndPoint()
		{
			PointF EndPoint = PointF.Empty;
            return EndPoint;
		}

		public override PointF GetAxisPoint(PointF APoint, float Value)
		{
			return new PointF(APoint.X, UserToFormCoord_(Value));
		}

		public override Size GridDrawingLength()
		{
			Size GridDrawingLength = new Size(0, this.Height);
            return GridDrawingLength;
		}

		public override float Length
		{
			get
			{
				// Negative because the axis runs from Height up to 0.
				return (float)(-this.Height);
			}
		}

		public override PointF StartPoint()
		{
			PointF StartPoint = new PointF(0, this.Height);
			return StartPoint;
		}
		
		public override double TicDeltaY(Size sz)
		{
			// Negative so that tics step upward. For example, Height 200 with 4 steps gives -50.
			double num = -sz.Height / ((double)(this.GetTotalTicSteps()));
            return num;
		}
		
		/// <summary>
		/// The scale factor is divided before the zero check. On a log scale zero maps to 0, which
		/// is the top edge, not Height; on a linear scale it has its place like any value.
		/// </summary>
		protected override float UserToFormCoord_(float Value)
		{
			float num_2 = 0;
			float num = Value/this.GetScaleFactor();
			if (0 == Value && Properties.m_LogScale) {
                return 0;
			}
			if (Properties.m_LogScale) {
				// Log scale example: range 1..1000 over Height 300 puts 10 at 300 - 1*100 = 200.
				num_2 = this.Height - 
                    (float)((Math.Log10(num) - Math.Log10(this.GetAxisMinimum()))*
					        (this.Height/(Math.Log10(this.GetAxisMaximum()) - Math.Log10(this.GetAxisMinimum()))));
			}
			else {
				// Linear example: range 0..50 over Height 200 puts 25 at 200 - 25*4 = 100 and 50
				// at 0.
				num_2 = this.Height - 
                    (float)((num-this.GetAxisMinimum())*(this.Height/this.GetRange()));
			}
			return num_2;
		}
		
		protected override float FormToUserCoord_(float Value)
		{
			float num = 0;
			if(this.Properties.m_LogScale) {
				// Inverts the log mapping. In the 1..1000 example, y=200 gives 10^(0 + 100/100) =
				// 10.
				num = (float)Math.Pow(10,
				                      Math.Log10(this.GetAxisMinimum()) 
				                      + (this.Height - Value)/(this.Height/(Math.Log10(this.GetAxisMaximum()) - Math.Log10(this.GetAxisMinimum()))));
			}
			else {
				// Inverts the linear mapping. In the 0..50 example, y=100 gives 0 + 100/4 = 25.
				num = (float)(this.GetAxisMinimum() + (this.Height - Value)/(this.Height/this.GetRange()));
			}
			// Multiplying by the scale factor undoes the division made in UserToFormCoord_.
			return num * this.GetScaleFactor();
		}

		public override float Start
		{
			get
			{
				return (float)(this.Height);
			}
		}

		/// <summary>
		/// Returns the reserved width: Width when the axis is visible, 10 when only the invisible
		/// line is drawn, otherwise 0.
		/// </summary>
		public new int GetProperties()
		{
			if (this.Properties.m_Visible) {
				return this.Width;
			}

			if (this.DrawInvisibleLine) {
				return VerticalAxisBase.DefaultTicLength;
			}

			return 0;
		}

		public new void SetBackAlpha(int value)
		{
			// Writes Width, the value that GetProperties reports for a visible axis.
			this.Width = value;
		}

		public static readonly int DefaultTicLength = 10;
	}
}
