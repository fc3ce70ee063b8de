/*
 * Stores one curve of points for a single time dial, keeping the unadjusted points apart from a
 * Y-adjusted version. Both fields point at the same array until the first ScaleY, OffsetY or
 * ScaleAndOffsetY call clones it, and each adjustment is recomputed from the base points. Curves
 * order themselves by time dial, so arrays of them can be sorted with Array.Sort.
 */
using System;
using System.Drawing;
using System.Collections;
using LorraTix;

namespace FenbeRex
{
	public class TimeCurve : IComparable
	{
		#region // Protected members.
			protected float timeDial;					// Time dial value.
			protected PointF[] adjustedPoints;				// Data points with any Y adjustment applied.
			// Unadjusted data points; the same array as adjustedPoints while
			// no adjustment is applied.
			protected PointF[] basePoints;	
		#endregion

		#region // Constructor.
		public TimeCurve(float TimeDial, PointF[] CurvePoints)
		{
			timeDial = TimeDial;
			// Stores the caller's array without copying, so later changes to that array show in
			// this curve.
			adjustedPoints  = CurvePoints;
			basePoints = adjustedPoints;
		}

		public TimeCurve(float TimeDial, ArrayList CurvePoints)
		{
			timeDial = TimeDial;
			adjustedPoints = new PointF[CurvePoints.Count];
			CurvePoints.CopyTo(adjustedPoints);
			basePoints = adjustedPoints;
		}
		#endregion

		// Returns a clone, which is a deep copy.
		// PoinF is a struct and thus is copied by value
		internal object  CloneCurve()
		{
			// Keeps the sharing state: adjusted points get their own copy only when they were a
			// separate array in this curve.
			TimeCurve That = new TimeCurve(this.timeDial, this.basePoints.Clone() as PointF[]);
			if (this.basePoints != this.adjustedPoints)
			{
				That.adjustedPoints = this.adjustedPoints.Clone() as PointF[];
			}
			return That;
		}

		internal void CopyFrom(TimeCurve other)
		{
			this.timeDial = other.timeDial;

			if (this.basePoints.Length != other.basePoints.Length)
			{
				this.basePoints = new PointF[other.basePoints.Length];
			}
			Array.Copy(other.basePoints, this.basePoints, this.basePoints.Length);

			// If other's adjusted values equal its base values, they are copied into this curve's
			// adjusted array, which may be the same array as its base. Otherwise the adjusted
			// array is pointed at the base array.
			if (other.PointsMatchBase())
			{
				if (this.adjustedPoints.Length != other.adjustedPoints.Length)
				{
					this.adjustedPoints = new PointF[other.adjustedPoints.Length];
				}
				Array.Copy(other.adjustedPoints, this.adjustedPoints, this.adjustedPoints.Length);
			}
			else
			{
				this.adjustedPoints = this.basePoints;
			}
		}

		internal void CopyAdjustedFrom(TimeCurve other)
		{
			// Other's adjusted points become this curve's base, and any adjustment held here is
			// dropped.
			this.timeDial = other.timeDial;
			if (this.basePoints.Length != other.adjustedPoints.Length)
			{
				this.basePoints = new PointF[other.adjustedPoints.Length];
			}
			Array.Copy(other.adjustedPoints, this.basePoints, this.basePoints.Length);
			this.adjustedPoints = this.basePoints;
		}

		#region // Properties.
			internal float TimeDial
			{
				get
				{
					return timeDial;
				}
			}

			internal PointF[] AdjustedPoints
			{
				get
				{
					return adjustedPoints;
				}
			}
		#endregion
		internal bool  PointsMatchBase()
		{
			return CMathLib.FloatEqual(adjustedPoints, basePoints);
		}
		#region IComparable Members

		public int CompareTo(object obj)
		{
			// Any argument that is not a TimeCurve, including null, compares as -1.
			int Result = -1;
			if (obj is TimeCurve)
			{
				Result = timeDial.CompareTo(((TimeCurve)obj).timeDial);
			}
			return Result;
		}

		#endregion

		internal void ScaleAndOffsetY(float factor, float offset)
		{
			// Copy on write: the first adjustment clones the base, so the base values survive.
			if (this.basePoints == this.adjustedPoints)
			{
				this.adjustedPoints = this.basePoints.Clone() as PointF[];
			}

			for (int i = 0; i < this.adjustedPoints.Length; i++)
			{
				// Each call is computed from the base, so calls don't stack: ScaleY(2) then
				// ScaleY(3) gives base×3. Example: base Y 0.5, factor 2, offset 1 gives 2; any
				// result below CMathLib.MinimumFloatForLog is raised to that value.
				this.adjustedPoints[i].Y = Math.Max(this.basePoints[i].Y * factor + offset, CMathLib.MinimumFloatForLog);
			}
		}

		internal void OffsetY(float offset)
		{
			if (this.basePoints == this.adjustedPoints)
			{
				this.adjustedPoints = this.basePoints.Clone() as PointF[];
			}

			for (int i = 0; i < this.adjustedPoints.Length; i++)
			{
				this.adjustedPoints[i].Y = Math.Max(this.basePoints[i].Y + offset, CMathLib.MinimumFloatForLog);
			}
		}

		internal void ScaleY(float factor)
		{
			if (this.basePoints == this.adjustedPoints)
			{
				this.adjustedPoints = this.basePoints.Clone() as PointF[];
			}

			for (int i = 0; i < this.adjustedPoints.Length; i++)
			{
				this.adjustedPoints[i].Y = Math.Max(this.basePoints[i].Y * factor, CMathLib.MinimumFloatForLog);
			}
		}
	}
}
