using System.Drawing;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using RenvaRex;
using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// Class to represent the line that extrapolates a PickupLine all the way
	/// to intersect the curve or the axes.
	/// </summary>
	public class CRelay51ExtrapolateLine : CurveElement2
	{
		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="parent">The CRelay51 that owns this.</param>
		internal CRelay51ExtrapolateLine(CRelay51 parent) : base(parent.Properties.Clone() as CGraphElementProperties)
		{
			m_Parent51 = parent;
			m_SelectPath = new GraphicsPath();

			// This element wants to be a part of the member of a combined graphics set
			m_CanCombine = true;

			SetOwnerElement(m_Parent51);
			// The parent is set as the next band so this line chains into the relay's pickup line.
			NextBand = m_Parent51;
		}

		#endregion //Constructors


		#region Base Class Interface Implementations and Overrides

	
		/// <summary>
		/// Overrides the base CalculateDataPoints() method to calculate the pickup lines's extrapolated datapoints.
		/// </summary>
		/// <param name="ptOffset">In screen co-ords in pixel space.</param>
		/// <param name="bUpdateChainLimits">True to insert nChainLimitSeparator tags in the XML data.</param>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			if (m_Parent51 != null)
			{
				PointF[] Points = GetExtrapolatedPoints(ptOffset);
       			
				if (Points != null)
				{
					for (int nIndex = 0; nIndex < Points.Length; nIndex++)
					{
						// Points are in pixels with the graph offset applied. The offset is
						// removed before converting back to user values.
						PointF ptScreenCoordValues = Points[nIndex] - ptOffset;
						Points[nIndex].X = XAxis.ToUserPoint(ptScreenCoordValues.X, PhaseBaseVoltage);
						// The shift factor divides X because it is multiplied in when pickup amps
						// are placed on the form.
						Points[nIndex].X /= CalculatedShiftFactor;
						Points[nIndex].Y = YAxis.ConvertToUser(ptScreenCoordValues.Y);
					}

					// Clamping applies only when points exist. Otherwise DataPoints is set to the
					// empty array.
					if (Points.Length > 0)
					{
						PointF ptCornerPixels;
						PointF ptCornerValue;
					
						PointF pt = m_Parent51.FirstPoint;
						ptCornerPixels = new PointF(pt.X, m_Parent51.FirstPoint.Y);
                        ptCornerValue = Points[Points.Length - 1];
                        
						//Since the transformation of the curve is not exactly the 
                        //same as the transformation for ptCornerPixels, we need this.
						if (CMathLib.FloatGE(ptCornerValue.X, ptCornerPixels.X))
						{
							ptCornerValue.X = ptCornerPixels.X;
						}

						if (CMathLib.FloatLE(ptCornerValue.Y, ptCornerPixels.Y))
						{
							ptCornerValue.Y = ptCornerPixels.Y;
						}

						Points[Points.Length - 1] = ptCornerValue;
					}
				}
				 
				this.DataPoints = Points;
				base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
			}
		}
	
	  /// <summary>
      /// Calculates the extrapolated line's points.
      /// </summary>
      /// <param name="ptOffset">In Screen coords(pixel space)</param>
      /// <returns></returns>
		private PointF[] GetExtrapolatedPoints(Size ptOffset)
		{
			GraphicsPath gp = new GraphicsPath();
 
            ArrayList arPoints = new ArrayList();
			float fPickupAmps = m_Parent51.GetPickupAmps(); 

			PointF ptMinPoint = PointF.Empty;

			if ((m_Parent51.TripLine != null) && (1 <= m_Parent51.TripLine.PixelPoints.Length))
			{
				// The first trip line pixel point, when there is one, is the start of the line.
				// Otherwise the start is the pickup current at the top of the Y axis.
				ptMinPoint = m_Parent51.TripLine.PixelPoints[0];
			}
			else //fallback case
			{
 				ptMinPoint = new PointF
                                (
 								XAxis.ToFormPoint(m_Parent51.GetPickupAmps() * CalculatedShiftFactor, PhaseBaseVoltage) + ptOffset.Width,
 								YAxis.ConvertToForm(GetYAxisMaxValue()) + ptOffset.Height
 								);
			}

            if ((m_Parent51.DataPoints != null) && (2 <= m_Parent51.DataPoints.Length))
			{
				// The extrapolated line is built only when the parent's first data point lies
				// below the Y axis maximum. In every other case the returned array is empty.
				if (!CMathLib.FloatLE(YAxisMaxGraphValue, m_Parent51.DataPoints[0].Y) == true)  //if the Pickup line will not start below the curve
				{
					//PickupMultiplier ==  FLA multiplier.
					if (m_Parent51.CurrentMultiplierType == CurrentMultiplierEnum.FLA)
					{
						//Straight line from top of axis to start of Pickup line
						arPoints.Add(ptMinPoint);
						arPoints.Add(m_Parent51.PixelPoints[0]);
						gp.AddLines((PointF[])arPoints.ToArray(typeof(PointF)));
					}
					else if (CMathLib.FloatEqual(fPickupAmps, m_Parent51.DataPoints[0].X, CGraphElement.nEndpointRoundingDigits)) //if YAxis is origin
					{
						//Straight line from top of axis to start of Pickup line
						arPoints.Add(ptMinPoint);
						arPoints.Add(m_Parent51.PixelPoints[0]);
						gp.AddLines((PointF[])arPoints.ToArray(typeof(PointF)));
					}

					else if (CMathLib.FloatEqual(m_Parent51.DataPoints[0].Y, m_Parent51.DataPoints[1].Y, CGraphElement.nEndpointRoundingDigits)) //if Pickup Line is horiz
					{
                        //Straight line from top of axis to start of Pickup line
						arPoints.Add(ptMinPoint);
						// The extra corner point keeps the line vertical at the pickup current
						// before it turns to the start of the horizontal pickup line.
						PointF ptMinAdjusted = new PointF(fPickupAmps, m_Parent51.PixelPoints[0].Y);
                        ptMinAdjusted.X = XAxis.ToFormPoint(fPickupAmps * CalculatedShiftFactor, PhaseBaseVoltage) + ptOffset.Width;
                        arPoints.Add(ptMinAdjusted);
                        arPoints.Add (m_Parent51.PixelPoints[0]);
						gp.AddLines((PointF[])arPoints.ToArray(typeof(PointF)));
					}
                   
					else if (2 < m_Parent51.Path.PointCount)
					{

						PointF[] ptCurveEndpoints = m_Parent51.Path.PathPoints;

						//The Control Points Set
						PointF ptCtrl2 = PointF.Empty;

						ptCtrl2.X = XAxis.ToFormPoint(fPickupAmps * m_Parent51.CalculatedShiftFactor, m_Parent51.PhaseBaseVoltage) + ptOffset.Width;
						
						PointF ptCtrl1 = ptCtrl2;
						
						PointF ptEnd = ptCtrl2;
						// The end point's Y comes from the parent's first path segment, evaluated
						// at the pickup X.
						ptEnd.Y = CMathLib.LinearInterpolate(ptCtrl2.X, ptCurveEndpoints[0], ptCurveEndpoints[1]);    //Line Equation
						
                        if (CMathLib.ValidLogFloat(ptEnd.Y))
						{
							// Scale switch: when the pickup line starts below 200 on the Y axis,
							// the top and bottom control points move down tenfold, from 10000/9000
							// to 1000/900.
							float fTopFudgeFactor = 10000, fBottomFudgeFactor = 9000;
							if (m_Parent51.DataPoints[0].Y < 200)
							{
								fTopFudgeFactor = 1000;
								fBottomFudgeFactor = 900;
							}

							ptCtrl2.Y = YAxis.ConvertToForm(fTopFudgeFactor) + ptOffset.Height;

							// The Bezier is drawn only when the top control point sits above the
							// interpolated end point, checked to 2 digits. Otherwise no points are
							// added and the line comes out empty.
							if (!CMathLib.FloatGE(ptCtrl2.Y, ptEnd.Y, 2))
							{				 
								ptCtrl1.Y = YAxis.ConvertToForm(fBottomFudgeFactor) + ptOffset.Height;

								//draw the line up to the Time Axis 
								if (YAxisMaxValue > fTopFudgeFactor)
								{
									// The vertical segment is added only when the axis reaches
									// above the top control point, so the line starts at the top
									// of the Y axis.
									gp.AddLine(ptCtrl2.X, YAxis.ConvertToForm(YAxisMaxValue) + ptOffset.Height, ptCtrl2.X, ptCtrl2.Y);
								}

                                // The curve bends from the top control point down into the first
                                // point of the parent curve. It is then flattened so PathPoints
                                // yields a polyline.
                                gp.AddBezier(ptCtrl2, ptCtrl1, ptEnd, ptCurveEndpoints[0]);
								gp.Flatten();

								if (0 < gp.PointCount)
								{
									arPoints.AddRange(gp.PathPoints);
								}

							} //if (!CMathLib.FloatGE(ptCtrl2.Y, ptEnd.Y, 2))	
						} //if (ValidLogFloat(ptEnd.Y))

					}

				}
			}
		
			return (PointF[])arPoints.ToArray(typeof(PointF));
		}

		#endregion //Base Class Interface Implementations and Overrides

		#region Properties

		/// <summary>
		/// For use in Probability of Coordination Analysis.
		/// </summary>
		/// <returns></returns>
		internal override bool IncludeForCoordination()
		{
			// The extrapolated line is only a drawing aid. It is left out of coordination
			// analysis.
			return false;
		}

		/// <summary>
		/// The CRelay51 owner of this object
		/// </summary>
		internal CRelay51 Relay51
		{
			get
			{
				return m_Parent51;
			}
		}

		public override bool IsElementVisible
		{
			get
			{
				return (Graph.IsElementVisible(this) && (m_Parent51 != null) && m_Parent51.IsElementVisible);
			}
		}

		internal override bool MayIntersectWithElement(CurveElement2 e2)
		{
			if (e2 != m_Parent51)
			{
				return base.MayIntersectWithElement(e2);
			}

			// The line always meets its parent relay curve by construction, so that meeting is not
			// counted as an intersection.
			return false;
		}

		internal override float CalculatedShiftFactor
		{
			get
			{
				// The shift factors come from the parent, so this line scales the same way as the
				// curve it extends.
				if (m_Parent51 != null)
				{
					return m_Parent51.CalculatedShiftFactor;
				}

				return base.CalculatedShiftFactor;
			}
		}

		public override float AutoShiftFactor
		{
			get
			{
				if (m_Parent51 != null)
				{
					return m_Parent51.AutoShiftFactor;
				}

				return base.AutoShiftFactor;
			}

			set
			{
				base.AutoShiftFactor = value;
			}
		}
		#endregion //Properties

		#region Member Variables
		private CRelay51 m_Parent51;
		#endregion //Member Variables

	} //End Class CRelay51ExtrapolateLine  

} //End Namespace LorraTix
