/*
 * Builds a dotted two-point segment that continues the last segment of an integrated curve from
 * that segment's end out to an X limit. The limit is the smaller of the parent shape's maximum
 * clipping current and the product of two X-axis values. The end Y comes from log interpolation
 * along the source's final two points. If that Y is not a valid log value, X and Y are swapped to
 * find where the line reaches Y = .001. If that also fails, or the source has fewer than two
 * points, the segment disables itself. It is excluded from coordination.
 */
using System;
using System.Drawing;
using System.Linq;

using FenbeRex;

namespace LorraTix
{
	public class ExtrapolatedIntegratedCurveSegment:IntegratedCurveSegment
	{
		private IntegratedCurveSegment m_SourceSegment;

		public ExtrapolatedIntegratedCurveSegment(IntegratedCurveSegment Source):base(Source.Source)
		{
			m_SourceSegment=Source;
			
			// Properties are adjusted and the line style set to dotted before the pen is built, so
			// the pen picks up the dotted style.
			m_Properties.elt();
			m_Properties.m_LinePenProperties.Style = LORDELINLineStyleEnum.Dot;
			LinePen=m_Properties.GetPen();
		}
      
      public ExtrapolatedIntegratedCurveSegment(IntegratedCurve Parent,IntegratedCurveSegment Source):base(Parent,Source.Source)
		{
         m_SourceSegment=Source;
         m_Properties.elt();
         m_Properties.m_LinePenProperties.Style = LORDELINLineStyleEnum.Dot;
         LinePen=m_Properties.GetPen();
      }

      internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			if(XAxis!=null)
			{
				// The source is recalculated first so that its MaxPoint and DataPoints are current
				// before they seed this segment's start and slope.
				m_SourceSegment.CalculateDataPoints(ptOffset,bUpdateChainLimits);
            PointF[] sourcePoints=m_SourceSegment.DataPoints;

				// The extension starts exactly where the source segment ends.
				m_MinPoint=new PointF(m_SourceSegment.MaxPoint.X,m_SourceSegment.MaxPoint.Y);
				
				float XValue=Math.Min(m_ParentCurve.ParentShape.GetMaxClippingCurrent(),XAxis.c()*XAxis.z());

            if(sourcePoints.Length>1)
            {
               PointF startpt=sourcePoints[sourcePoints.Length-2];
               PointF endpt  =sourcePoints[sourcePoints.Length-1];

               // Uses the source's last two points as the line to extend, so only the final slope
               // of the source matters.
               float YValue=CMathLib.LinearInterpolateLog(XValue,startpt,endpt);
               if(CMathLib.ValidLogFloat(YValue))
               {
                  m_MaxPoint=new PointF(XValue,YValue);
               }
               else
               {
                  // With the axes swapped, the same interpolation solves for the X at which Y
                  // reaches .001, and the result is stored back with X and Y in their normal
                  // order.
                  PointF startlogpt=new PointF(startpt.Y,startpt.X);
                  PointF endlogpt=new PointF(endpt.Y,endpt.X);
                  YValue=CMathLib.LinearInterpolateLog(.001f,startlogpt,endlogpt);
                  if(CMathLib.ValidLogFloat(YValue))
                  {
                     m_MaxPoint=new PointF(YValue,.001f);
                  }
                  else
                  {
                     Enabled=false;
                  }
               }
            }
            else
            {
               Enabled=false;
            }

            // Raw points are set even when the segment was disabled, so m_MaxPoint then keeps
            // whatever value it held before.
            RawDataPoints=new PointF[]{m_MinPoint,m_MaxPoint};

				ElementBlocker Blocker3=Blocker;
				// When a blocker is present, the path update is deferred and only the blocked flag
				// is set.
				if(Blocker3!=null)
					Blocker3.SetBlocked(true);
				else
				{
					// True copies the new end points into the chain values; false restores the
					// first and last points from the stored chain values.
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
      }

      /// <summary>
      /// This keeps the extension out of the nearest-point and segment-at-X searches in
      /// IntegratedCurve.
      /// </summary>
      internal override bool IncludeForCoordination()
      {
         return false;
      }
   }
}
