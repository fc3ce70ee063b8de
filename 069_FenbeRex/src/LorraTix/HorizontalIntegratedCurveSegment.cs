/*
 * Represents a flat segment at MinPoint.Y running from MinPoint.X to MaxPoint.X. Its data points
 * are only its two stored end points, which must be set before calculation. Y queries return
 * MinPoint.Y inside that X range and the unknown value outside it.
 */
using System.Drawing;

using FenbeRex;

namespace LorraTix
{
	public class HorizontalIntegratedCurveSegment : IntegratedCurveSegment
	{
		private IntegratedCurveSegment m_SourceSegment;

		public HorizontalIntegratedCurveSegment(IntegratedCurveSegment Source):base(Source.Source)
		{
			m_SourceSegment=Source;
			
			LinePen=m_Properties.GetPen();
		}

      public HorizontalIntegratedCurveSegment(IntegratedCurve Parent,IntegratedCurveSegment Source):base(Parent,Source.Source)
		{ 
         m_SourceSegment=Source;

         LinePen=m_Properties.GetPen();
      }

      internal override PointF[] CalculateDataPoints(PointF ptStart, PointF ptEnd)
		{
			PointF[] result=null;
         // The pair is returned only when both ends lie on the segment's Y. For example, start
         // (1,5) and end (4,5) with MinPoint.Y 5 come back unchanged; any other Y gives null.
         if(CMathLib.FloatEqual(ptStart.Y,m_MinPoint.Y) && CMathLib.FloatEqual(ptEnd.Y,m_MinPoint.Y))
            result=new PointF[]{ptStart,ptEnd};
         return result;
      }

      internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			// Nothing is interpolated; the raw points are just the two stored corners.
			RawDataPoints=new PointF[]{m_MinPoint,m_MaxPoint};
			
			ElementBlocker Blocker3=Blocker;
			// A blocker defers the path rebuild and only the blocked flag is set.
			if(Blocker3!=null)
				Blocker3.SetBlocked(true);
			else
			{
				// True stores the end points as chain values; false restores the first and last
				// points from them.
				if(bUpdateChainLimits)
				{
					if(RawDataPoints!=null && RawDataPoints.Length>0)
					{
						FirstDataPoint=RawDataPoints[0];
						LastDataPoint=RawDataPoints[RawDataPoints.Length-1];
					}
					else
					{
						LastDataPoint=FirstDataPoint=PointF.Empty;
					}
					ChainStartValue=FirstDataPoint;
					ChainEndValue=LastDataPoint;
				}
				else
				{
					FirstDataPoint=ChainStartValue;
					LastDataPoint=ChainEndValue;
				}
				UpdatePath(ptOffset,true);
			}
         UpdateSelectPath();
		}
		
		internal override float GetYValue(float XValue)
		{
			// MaxPoint.Y is ignored, and the segment's height is always MinPoint.Y.
			if(CMathLib.ValueInRange(XValue,m_MinPoint.X,m_MaxPoint.X))
				return m_MinPoint.Y;
			else
				return UnknownValue;
		}

		internal override float GetMinMeasureYValue(float XValue)
		{ 
			if(CMathLib.ValueInRange(XValue,m_MinPoint.X,m_MaxPoint.X))
				return m_MinPoint.Y;
			else
				return CGraphElement.UnknownValue;
		}
	}
}
