using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// Horizontal axis: user values map left to right across Width, with form x measured from the
	/// axis's own left edge.
	/// </summary>
	public abstract class HorizontalAxisBase : Axis {
		public HorizontalAxisBase()
		{
			// Constructor Start
			LabelSpans = new Axis.HorizontalSpanTracker();
		}

		public override double TicDeltaX(Size sz)
		{
			// sz.Width is an int, so the division is integer division when GetTotalTicSteps
			// returns an integer. For example, 100 / 3 gives 33, not 33.33.
			double num = sz.Width / this.GetTotalTicSteps();
			return num;
		}

		public override PointF EndPoint()
		{
			PointF EndPoint = new PointF(this.Width, 0);
			return EndPoint;
		}

		public override PointF GetAxisPoint(PointF APoint, float Value)
		{
			return new PointF(this.UserToFormCoord_(Value), APoint.Y);
		}

		public override Size GridDrawingLength()
		{
			Size GridDrawingLength = new Size(this.Width, 0);
			return GridDrawingLength;
		}

		/// <summary>
		/// Space the axis reserves: its full Height when visible, DefaultTicLength when only the
		/// invisible line is drawn, and 0 otherwise.
		/// </summary>
		public new int GetProperties()
		{
			if (this.Properties.m_Visible) {
				return this.Height;
			}

			if (this.DrawInvisibleLine) {
				return HorizontalAxisBase.DefaultTicLength;
			}

			return 0;
		}

		public new void SetBackAlpha(int value)
		{
			this.Height = value;
		}

		public override float Length
		{
			get
			{
				return (float)(this.Width);
			}
		}

		public override PointF StartPoint()
		{
			PointF StartPoint = PointF.Empty;
			return StartPoint;
		}

		/// <summary>
		/// Zero maps to 0 on a log scale, which keeps Log10(0) out of the log path; on a linear
		/// scale it has its place like any value. With a zero scale factor the result is 0.
		/// </summary>
		protected override float UserToFormCoord_(float Value)
		{
			if (0 == Value && this.Properties.m_LogScale) {
				return 0;
			}
			float scaledValue;
			float position = 0;
			if (0 == this.GetScaleFactor()) {
				return 0;
			}
			scaledValue = Value / this.GetScaleFactor();

			// Log scale: the position is the fraction of the decade span between GetAxisMinimum and
			// GetAxisMaximum. For example, 1..1000 over Width 300 puts 10 at x=100.
			if (this.Properties.m_LogScale) {
				position = (float)((Math.Log10(scaledValue) - Math.Log10(this.GetAxisMinimum()))*((double)(this.Width)/((double)(Math.Log10(this.GetAxisMaximum())) - Math.Log10(this.GetAxisMinimum()))));
			}
			else {
				// Linear: the offset from GetAxisMinimum is scaled by pixels per unit. For example,
				// 0..50 over Width 200 puts 25 at x=100.
				position = (float)((scaledValue - this.GetAxisMinimum())*(this.Width/this.GetRange()));
			}
			return position;
		}

		/// <summary>
		/// Inverse of UserToFormCoord_, multiplying the scale factor back in at the end.
		/// </summary>
		protected override float FormToUserCoord_(float Value)
		{
			float num = 0;
			if (this.Properties.m_LogScale) {
				num = (float)(Math.Pow(10,
				                       (double)(Value/((float)(this.Width)/(Math.Log10(this.GetAxisMaximum()) - Math.Log10(this.GetAxisMinimum()))))
				                       + Math.Log10(this.GetAxisMinimum())));
			}
			else {
				num = (float)(Value/((float)(this.Width)/this.GetRange()) + this.GetAxisMinimum());
			}
			return num * this.GetScaleFactor();
		}

		/// <summary>
		/// Step between nMajorDince evenly spaced points from ptUser to ptUserEnd. On log scale it
		/// is a ratio, on linear a difference. nMajorDince of 1 divides by zero.
		/// </summary>
		public float ComputeStep(float ptUser, float ptUserEnd, int nMajorDince)
		{
			float nUserCoord = float.NaN;

			if (this.Properties.m_LogScale) {
				nUserCoord = (float)System.Math.Pow(
					10, 
					(System.Math.Log10(ptUserEnd) - System.Math.Log10(ptUser)) / (nMajorDince - 1));
			} else {
				nUserCoord = (ptUserEnd - ptUser) / (nMajorDince - 1);
			}
			
			return nUserCoord;
		}

		/// <summary>
		/// Log scale raises deltaValue to the toAddTo power, since steps there are multiplicative.
		/// </summary>
		public new float SetDisplayRange(float deltaValue, float toAddTo)
		{
			float v = float.NaN;
			
			if (this.Properties.m_LogScale) {
				 v = (float)System.Math.Pow((double)deltaValue, (double) toAddTo);
			} else {
				 v = deltaValue * toAddTo;
			}
			
			return v;
		}

		/// <summary>
		/// Advances by one step: multiplies on log scale, adds on linear.
		/// </summary>
		public new float ToFormPoint(float deltaValue, float toAddTo)
		{
			float v = float.NaN;
			
			if (this.Properties.m_LogScale) {
				 v = deltaValue * toAddTo;
			} else {
				 v = deltaValue + toAddTo;
			}
			
			return v;
		}

		public override float Start
		{
			get
			{
				return (float)(0);
			}
		}
		public static readonly int DefaultTicLength = 10;
	}
}
