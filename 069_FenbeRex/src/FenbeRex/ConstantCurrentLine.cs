/*
 * Draws a horizontal line at one fixed Y value (LocalScaledCurrentValue) and works out where it
 * meets other graph elements. Intercept requests use double dispatch: the overloads that take a
 * general or curve-typed element call back into that element with this line as the argument, so
 * the other type's matching overload does the work. The typed overloads compare this line's Y, or
 * the X found by interpolating on the other element, against each element's X extent. Each X
 * extent is rescaled by ScalingkV over the plot voltage first. Dragging converts the pointer's Y
 * to a value, clamps it to LowerBound and UpperBound, and recalculates the top element's data
 * points.
 */
using System;
using System.Drawing;

namespace FenbeRex
{
    public class ConstantCurrentLine : CurveHandleProvider

	{
		public ConstantCurrentLine(LorraTix.CGraphElementProperties Properties)
			:base(Properties)
		{
		}

		public ConstantCurrentLine()
			:base(null)
		{
		}

		#region Internal Properties and Methods
		/// <summary>
		/// Identity mapping: axis and nominal values are the same for this line, so
		/// GetAdjustmentValue and OnMoving use the converted axis value directly.
		/// </summary>
		internal override float AxisToNominal(float Value)
		{
			return Value;
		}

		internal void CopyFrom(ConstantCurrentLine Other)
		{
			base.CopyFrom(Other);
		}

		internal override void Copy(LorraTix.CGraphElement Other)
		{
			if (Other is ConstantCurrentLine)
				this.CopyFrom((ConstantCurrentLine) Other);
			else
				base.Copy(Other);
		}

		/// <summary>
		/// Returns the two endpoints only when both lie on this line's Y within float tolerance;
		/// any other pair yields null.
		/// </summary>
		internal override System.Drawing.PointF[] CalculateDataPoints(System.Drawing.PointF ptStart, System.Drawing.PointF ptEnd)
		{
			System.Drawing.PointF[] pta = null;
            if (LorraTix.CMathLib.FloatEqual(ptStart.Y, this.LocalScaledCurrentValue) && LorraTix.CMathLib.FloatEqual(ptEnd.Y, this.LocalScaledCurrentValue))
			{
				pta = new System.Drawing.PointF[]{ptStart, ptEnd};
			}
			return pta;
		}

		/// <summary>
		/// Double dispatch: Other's overload that takes a ConstantCurrentLine computes the point.
		/// </summary>
		internal override bool CalculateIntercept(CurveElement2 Other, ref System.Drawing.PointF pt)
		{
			return Other.CalculateIntercept(this, ref pt);
		}

		internal override bool CalculateIntercept(ClippedCurveElement Other, ref System.Drawing.PointF pt)
		{
			// Passes a point at X 0 with this line's Y, plus the clipped curve's current unit, and
			// returns whatever the horizontal log intersection reports.
			bool bIntercept = LorraTix.CGraphElement.IntersectHorizontalLog(new System.Drawing.PointF(0, LocalScaledCurrentValue), ((CurveElement2)Other).GetCurrentUnit(), null, out pt);
			return bIntercept;
		}

		internal override bool CalculateIntercept(EquationCurve2 Other, ref System.Drawing.PointF pt)
		{
			return Other.CalculateIntercept(this, ref pt);
		}

		internal override bool CalculateIntercept(ConstantCurrentLine Other, ref System.Drawing.PointF pt)
		{
			if(LorraTix.CMathLib.FloatEqual(LocalScaledCurrentValue, Other.LocalScaledCurrentValue))
			{
				pt = new System.Drawing.PointF(this.XAxis.c(), LocalScaledCurrentValue);
			}
			return false;
		}

		/// <summary>
		/// Puts the intercept at the fault's current as X and this line's Y, and reports success
		/// with no range check.
		/// </summary>
		internal override bool CalculateIntercept(GraphFaultElement Other, ref System.Drawing.PointF pt)
		{
			pt = new System.Drawing.PointF(Other.LocalScaledCurrentValue, LocalScaledCurrentValue);
			return true;
		}

		/// <summary>
		/// Calling back on Other with this typed as ConstantCurrentLine selects Other's overload
		/// for horizontal lines.
		/// </summary>
		internal override System.Drawing.PointF[] CalculateIntercepts(LorraTix.CGraphElement Other, float ScaleVoltage)
		{
			return Other.CalculateIntercepts(this, ScaleVoltage);
		}

		internal override System.Drawing.PointF[] CalculateIntercepts(EquationCurve2 Other, float ScaleVoltage)
		{
			return CalculateInterceptPoints((LorraTix.CGraphElement) Other, ScaleVoltage);
		}

		/// <summary>
		/// Two horizontal lines can only meet where they share the same Y, and then they meet along
		/// their overlapping X range. The result holds the distinct overlap endpoints, or null when
		/// the Y values differ or the ranges are disjoint.
		/// </summary>
		internal override System.Drawing.PointF[] CalculateIntercepts(ConstantCurrentLine Other, float ScaleVoltage)
		{
			#region Setup

			System.Drawing.PointF[] ptaIntercepts = null;
			// Each line's X values are multiplied by its ScalingkV divided by the plot voltage in
			// thousands; e.g. ScalingkV 13.8 with ScaleVoltage 480 gives 13.8 / 0.48 = 28.75.
			float fScale1 = this.ScalingkV / (ScaleVoltage / 1000);
			float fScale2 = Other.ScalingkV / (ScaleVoltage / 1000);

			#endregion 

			// Determine If the two lines are valid for collision detection.
            if (LorraTix.CMathLib.FloatEqual(Other.LocalScaledCurrentValue, this.LocalScaledCurrentValue))
			{
				#region Setup
				
				System.Collections.ArrayList alIntercepts = new System.Collections.ArrayList(4);
				float fX1Min, fX1Max;
				int i;

				#endregion 

				#region Detemine Line Segment Min and Max

				// Other's extent assumes its first graphics point has the smaller X.
				fX1Min = Other.FirstGraphicsPoint.X * fScale2;
				fX1Max = Other.LastGraphicsPoint.X * fScale2;

				#endregion

				#region Check for Line Intercept

				// Each segment's endpoints that fall inside the other segment are collected. For
				// this 100..500 and other 300..800, this checks in 500 and the other checks in
				// 300, so the sorted result is 300, 500.
				if(LorraTix.CMathLib.FloatGE(this.FirstGraphicsPoint.X * fScale1, fX1Min) 
					&& LorraTix.CMathLib.FloatLE(this.FirstGraphicsPoint.X * fScale1, fX1Max))
					alIntercepts.Add(this.FirstGraphicsPoint.X * fScale1);
				if(LorraTix.CMathLib.FloatGE(this.LastGraphicsPoint.X * fScale1, fX1Min) 
					&& LorraTix.CMathLib.FloatLE(this.LastGraphicsPoint.X * fScale1, fX1Max))
					alIntercepts.Add(this.LastGraphicsPoint.X * fScale1);
				if(LorraTix.CMathLib.FloatGE(fX1Min, this.FirstGraphicsPoint.X * fScale1) 
					&& LorraTix.CMathLib.FloatLE(fX1Min, this.LastGraphicsPoint.X * fScale1))
					alIntercepts.Add(fX1Min);
				if(LorraTix.CMathLib.FloatGE(fX1Max, this.FirstGraphicsPoint.X * fScale1) 
					&& LorraTix.CMathLib.FloatLE(fX1Max, this.LastGraphicsPoint.X * fScale1))
					alIntercepts.Add(fX1Max);

				// Verify that we found intercepts.
				if(0 < alIntercepts.Count) 
				{
					// Load In Intercepts
					alIntercepts.Sort();
					// After sorting, near-equal neighbours are dropped and i steps back so the
					// item that shifted into place is checked again. Identical segments collect
					// four values, which collapse to two.
					for(i = 1; i < alIntercepts.Count; i ++)
					{
						if(LorraTix.CMathLib.FloatEqual((float) alIntercepts[i],  (float) alIntercepts[i - 1]))
						{
							alIntercepts.RemoveAt(i);
							i --;
						}
					}
					ptaIntercepts = new PointF[alIntercepts.Count];
					for(i = 0; i < alIntercepts.Count; i ++)
						ptaIntercepts[i] = new System.Drawing.PointF((float) alIntercepts[i], this.LocalScaledCurrentValue);
				}

				#endregion
			}
			return ptaIntercepts;
		}

		/// <summary>
		/// The fault's X is its current scaled like the line and multiplied by its shift factor. It
		/// counts as an intercept only when that X lies in this line's scaled span and this Y lies
		/// between the fault's endpoint Ys, which may come in either order.
		/// </summary>
		internal override System.Drawing.PointF[] CalculateIntercepts(GraphFaultElement Other, float ScaleVoltage)
		{
			PointF ptIntercept;
			PointF[] ptaIntercepts = null;
			float fScale1 = this.ScalingkV / (ScaleVoltage / 1000);
			float fScale2 = Other.ScalingkV / (ScaleVoltage / 1000);
			float fX = Other.LocalScaledCurrentValue * fScale2 * Other.CalculatedShiftFactor;
			float fY = this.LocalScaledCurrentValue;

			if(LorraTix.CMathLib.FloatGE(fX, this.FirstGraphicsPoint.X * fScale1)
				&& LorraTix.CMathLib.FloatLE(fX, this.LastGraphicsPoint.X * fScale1)
				&& LorraTix.CMathLib.FloatGE(fY, Math.Min(Other.FirstGraphicsPoint.Y, Other.LastGraphicsPoint.Y))
				&& LorraTix.CMathLib.FloatLE(fY, Math.Max(Other.FirstGraphicsPoint.Y, Other.LastGraphicsPoint.Y)))
			{
				ptIntercept = new System.Drawing.PointF(fX, fY);
				ptaIntercepts = new System.Drawing.PointF[]{ptIntercept};
			}

			return ptaIntercepts;
		}

		internal override System.Drawing.PointF[] CalculateIntercepts(ClippedCurveElement Other, float ScaleVoltage)
		{
			#region Setup

			PointF ptIntercept;
			PointF[] ptaIntercepts = null;
			float fScale1 = this.ScalingkV / (ScaleVoltage / 1000);
			float fScale2 = Other.ScalingkV / (ScaleVoltage / 1000);
			float fY = this.LocalScaledCurrentValue;
			float fX;

			#endregion

			// The Y check uses the endpoint rounding digits, so a line at a curve's end value
			// still matches.
			if(LorraTix.CMathLib.ValueInRange(fY, Other.FirstGraphicsPoint.Y, Other.LastGraphicsPoint.Y, LorraTix.CGraphElement.nEndpointRoundingDigits))
			{
				// Determine X value InterCept
				fX = LorraTix.CMathLib.LinearInterpolateYLog(fY, Other.PointsForIntegration) * fScale2;
				// An X that is not a valid log value means the interpolation failed, and the
				// result stays null.
				if(LorraTix.CMathLib.ValidLogFloat(fX))
				{
					if(LorraTix.CMathLib.ValueInRange(fX, this.FirstGraphicsPoint.X * fScale1, this.LastGraphicsPoint.X * fScale1, LorraTix.CGraphElement.nEndpointRoundingDigits))
					{
						ptIntercept = new System.Drawing.PointF(fX, fY);
						ptaIntercepts = new System.Drawing.PointF[]{ptIntercept};
					}
				}
			}
			return ptaIntercepts;
		}

		/// <summary>
		/// Same steps as the clipped-curve overload, except that ValueInRange is called without the
		/// rounding-digits argument.
		/// </summary>
		internal override System.Drawing.PointF[] CalculateIntercepts(SplineCurveElement Other, float ScaleVoltage)
		{
			#region Setup

			PointF ptIntercept;
			PointF[] ptaIntercepts = null;
			float fScale1 = this.ScalingkV / (ScaleVoltage / 1000);
			float fScale2 = Other.ScalingkV / (ScaleVoltage / 1000);
			float fY = this.LocalScaledCurrentValue;
			float fX;

			#endregion

			if(LorraTix.CMathLib.ValueInRange(fY, Other.FirstGraphicsPoint.Y, Other.LastGraphicsPoint.Y)) 
			{
				// Determine X value InterCept
				fX = LorraTix.CMathLib.LinearInterpolateYLog(fY, Other.PointsForIntegration) * fScale2;
				if(LorraTix.CMathLib.ValidLogFloat(fX))
				{
					if(LorraTix.CMathLib.ValueInRange(fX, this.FirstGraphicsPoint.X * fScale1, this.LastGraphicsPoint.X * fScale1))
					{
						ptIntercept = new System.Drawing.PointF(fX, fY);
						ptaIntercepts = new System.Drawing.PointF[]{ptIntercept};
					}
				}
			}
			return ptaIntercepts;
		}

		/// <summary>
		/// Function to calculate a size handle's location.
		/// </summary>
		/// <returns>Location of SizeHandle for this element.</returns>
		internal override System.Drawing.Point CalculateSizeHandleLocation()
		{
            // Stays Point.Empty when there are fewer than two display points or the line lies
            // wholly off the X axis.
            System.Drawing.Point ptSizeHandle = System.Drawing.Point.Empty;
			if(this.DisplayPoints != null && 1 < this.DisplayPoints.Length)
			{
				float fX1 = this.DisplayPoints[0].X;
				float fX2 = this.DisplayPoints[this.DisplayPoints.Length - 1].X;

				// Verify that the line is onscreen.
				if(fX1 <= this.XAxis.Right && fX2 >= this.XAxis.Left)
				{
					// Clip horizontal parameters to the screen.
                    fX1 = LorraTix.CMathLib.MakeValueInRange(fX1, this.XAxis.Left, this.XAxis.Right);
                    fX2 = LorraTix.CMathLib.MakeValueInRange(fX2, this.XAxis.Left, this.XAxis.Right);

					// Midpoint of the on-screen part: X1 -50 and X2 300 on an axis spanning
					// 20..200 clip to 20 and 200, giving X 110 at the first point's rounded Y.
					ptSizeHandle = new System.Drawing.Point((int) System.Math.Round((fX1 + fX2) / 2d), (int) System.Math.Round(this.DisplayPoints[0].Y));
				}
			}

			return ptSizeHandle;
		}
		#endregion

		#region LorraTix.CGraphElement Members

		internal override float CurrentValue
		{
			get
			{
				// An unset stored value reads as the graph's minimum Y, so callers always get a
				// plottable number.
				if (StoredLineValue == LorraTix.CGraphElement.UnknownValue)
					return LorraTix.CGraphElement.s_MinimumYValue;
				return StoredLineValue;
			}
			set
			{
				base.CurrentValue = value;
			}
		}

		internal override System.Drawing.PointF DefaultChainEndpoint
		{
			get
			{
				System.Drawing.PointF ptEnd = base.DefaultChainEndpoint;
				if(ptEnd.IsEmpty)
					ptEnd = new System.Drawing.PointF(Math.Min(Math.Max(this.UpperLimitX, this.LowerLimitX), this.ClippingCurrent), this.LocalScaledCurrentValue);

				return ptEnd;
			}
		}

		internal override System.Drawing.PointF DefaultChainStartpoint
		{
			get
			{
				System.Drawing.PointF ptStart = base.DefaultChainStartpoint;
				if(ptStart.IsEmpty)
					ptStart = new System.Drawing.PointF(this.LowerLimitX, this.LocalScaledCurrentValue);

				return ptStart;
			}
		}

		internal override bool Definite()
		{
			return true;
		}

		internal override float GetAdjustmentValue(System.Drawing.PointF pt)
		{
			System.Drawing.Size ptOffset = this.StdOffset;
            // Does the same pointer-to-value conversion, clamping and cleanup as OnMoving but only
            // returns the value, leaving CurrentValue unchanged.
            float fSrcLoc = AxisToNominal(this.YAxis.j(pt.Y - ptOffset.Height));
			if(fSrcLoc < this.LowerBound)
				fSrcLoc = this.LowerBound;
			else if(fSrcLoc > this.UpperBound)
				fSrcLoc = this.UpperBound;

            fSrcLoc = CleanNumber(fSrcLoc);

			return fSrcLoc;
		}

		internal override float GetYValue(float XValue)
		{
			return CurrentValue;
		}

		internal override float MaximumYValue
		{
			get
			{
				return LocalScaledCurrentValue;
			}
		}

		internal override float MinimumYValue
		{
			get
			{
				return LocalScaledCurrentValue;
			}
		}

		internal override float NominalToAxis(float Value)
		{
			return Value;
		}

		internal override bool IsValidPoint(System.Drawing.PointF pt)
		{
			// X is compared with itself, so only a match on this line's Y decides validity.
			return LorraTix.CMathLib.FloatEqual(pt, new PointF(pt.X, LocalScaledCurrentValue));
		}

		public override int OnMoving(System.Drawing.PointF pt)
		{
			int nReturnValue;
			LorraTix.CGraphElement ElementToMove;
			// Invalidation, recalculation and the returned size all use the top element of the
			// chain, not this line.
			ElementToMove = Top;	// Always begin at the top.
			if(null != this.YAxis)
			{
                System.Drawing.Size ptOffset = this.StdOffset;
                float fSrcLoc = AxisToNominal(this.YAxis.j(pt.Y - ptOffset.Height));
				if(fSrcLoc < this.LowerBound)
					fSrcLoc = this.LowerBound;
				else if(fSrcLoc > this.UpperBound)
					fSrcLoc = this.UpperBound;

                fSrcLoc = CleanNumber(fSrcLoc);

                // Calculate Datapoints for the GraphElement.
                if(!LorraTix.CMathLib.FloatEqual(this.CurrentValue, fSrcLoc))
				{
					ElementToMove.Invalidate();
					this.CurrentValue = fSrcLoc;
					ElementToMove.CalculateDataPoints(ptOffset, true);
				}
			}
			// Also returned when YAxis is null, in which case nothing moved.
			nReturnValue = ElementToMove.nCurrentSize;
			return nReturnValue;
		}

		internal override void SetObscureFlag(LorraTix.CGraphElement Current, LorraTix.CGraphElement Prev)
		{
			// Verify Pointer.
			if(Prev is ConstantCurrentLine)
			{
				#region Obscuring

				ConstantCurrentLine PrevHorizLine = Prev as ConstantCurrentLine;
                float fCurrentValue = this.LocalScaledCurrentValue;
                float fPrevValue = PrevHorizLine.LocalScaledCurrentValue;

                if(!LorraTix.CMathLib.FloatEqual(fCurrentValue, fPrevValue))
				{
                    // Of two lines with different Y, the one with the higher value is flagged
                    // obscured; this 0.1 against a previous 0.5 flags the previous line. Equal
                    // lines leave both flags alone.
                    if(fCurrentValue < fPrevValue)
						PrevHorizLine.IsObscured = true;
					else
						this.IsObscured = true;
				}

				#endregion
			}
		}

		internal override bool ObscuresPrevious(CurveElement2 Prev)
		{
			return false;
		}
		#endregion


	}
}
