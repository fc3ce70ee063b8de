using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>
	/// A curve of a trip device that follows one adjustable setting of its parent element.
	/// </summary>
	public partial class AdjustableTripUnit : CurveElement2
	{
		protected CompositeGraphElement parentShape;
		protected CGraphElement parentElement;

		public AdjustableTripUnit(CompositeGraphElement ParentShape, CGraphElement ParentElement)
			: base(ParentShape.Properties)
		{
			parentShape = ParentShape;
			parentElement = ParentElement;
		}

		internal CGraphElement ParentElement { get { return parentElement; } }

		/// <summary>
		/// A curve given a current (a pickup) is a vertical line at it: from the band before it at
		/// that current, or at its end when it stops short of it (the top of the axis without one),
		/// down to the first band after it that has a time at that current (else the graph's
		/// minimum time). A curve without a current keeps the points it was given.
		/// </summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			if (null == Blocker && CMathLib.ValidLogFloat(CurrentValue))
			{
				CurveElement2 previous = PreviousBand;
				float top = (null == previous) ? YAxisMaxGraphValue : previous.GetYValue(CurrentValue);
				float bottom = UnknownValue;
				for (CurveElement2 next = NextBand; null != next && !CMathLib.ValidLogFloat(bottom); next = next.NextBand)
					bottom = next.GetYValue(CurrentValue);
				SetData(new PointF[] {
					new PointF(CurrentValue, CMathLib.ValidLogFloat(top) ? top : previous.GetLastPoint().Y),
					new PointF(CurrentValue, CMathLib.ValidLogFloat(bottom) ? bottom : s_MinimumYValue) });
			}
			base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
		}

		/// <summary>A pickup line is joined to the band before it.</summary>
		internal override bool ConnectToPrevious
		{
			get { return CMathLib.ValidLogFloat(CurrentValue); }
		}
	}
}
