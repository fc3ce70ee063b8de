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
		/// A curve given a current (a pickup) is a vertical line at it, a link of its band's chain as
		/// the override pickup is (ChainPickup): it starts where the band before it crosses that
		/// current, and that band ends there (RefreshChainEndpoints), or at that band's end when it
		/// stops short of it (the top of the axis without one); it runs down to the first band after
		/// it that has a time at that current, or to that band's first time when it starts beyond it
		/// (else to the graph's minimum time). A curve without a current keeps the points it was given;
		/// after a pickup line that runs down to it, it starts where the line ends, so that its bounds
		/// are those drawn.
		/// </summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			if (null == Blocker && CMathLib.ValidLogFloat(CurrentValue) && bUpdateChainLimits)
			{
				CurveElement2 previous = PreviousBand;
				float bottom = UnknownValue;
				for (CurveElement2 next = NextBand; null != next && !CMathLib.ValidLogFloat(bottom); next = next.NextBand)
					bottom = (next.FirstPoint.X > CurrentValue) ? next.FirstPoint.Y : next.GetYValue(CurrentValue);
				ChainStartValue = new PointF(CurrentValue, (null == previous) ? YAxisMaxGraphValue : previous.GetLastPoint().Y);
				ChainEndValue = new PointF(CurrentValue, CMathLib.ValidLogFloat(bottom) ? bottom : s_MinimumYValue);
				RefreshChainEndpoints();
				DataPoints = new PointF[] { ChainStartValue, ChainEndValue };
			}
			base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
			AdjustableTripUnit pickup = PreviousBand as AdjustableTripUnit;
			if (null == Blocker && bUpdateChainLimits && null != pickup && CMathLib.ValidLogFloat(pickup.CurrentValue) && pickup.ChainEndValue.Y > s_MinimumYValue)
				ChainStart = pickup.ChainEndValue;
		}

		/// <summary>A pickup line meets a curve where the curve crosses its current; a curve without one meets none.</summary>
		internal override bool CalculateIntercept(CurveElement2 Other, ref PointF pt)
		{
			return IntersectVerticalLog(new PointF(CurrentValue, 0), Other.DataPoints, null, out pt);
		}

		/// <summary>A band is drawn from its chain start on: a band after a pickup line from where the line ends.</summary>
		public override bool EnforceMinimumCurrent()
		{
			return true;
		}

		/// <summary>A pickup line is joined to the band before it.</summary>
		internal override bool ConnectToPrevious
		{
			get { return CMathLib.ValidLogFloat(CurrentValue); }
		}
	}
}
