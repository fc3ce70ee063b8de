////////////////////////////////////////////////////////////////////////
//
//!The main graph display wrapper. Class for every graph element
//
////////////////////////////////////////////////////////////////////////
using RenvaRex;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using FenbeRex;

namespace LorraTix
{
	public abstract partial class CGraphElement : IGraphElement, IComparable, IProjectNode
	{
		#region Static Methods
		// NearestHorizontalBracketingPointIndices
		// Find the nearest points in Points[] to pt assuming
		// that the line connecting the points is horizontal
		// if not enough points are fund return NULL
		// returned indices - low, high, -1 - no points found
		// not to be confused with element.NearestHorizontalBracketingPointIndices
		// that determines the active element
		public static int[] NearestHorizontalBracketingPointIndices(PointF pt, PointF[] Points, int[] StartPoints)
		{
			// Returns null when Points is null or has fewer than two points, or when no segment
			// spans pt.Y and the boundary check finds nothing. A non-null result always holds two
			// consecutive indices {i-1, i}.
			int[] RetVal=null;
			if (Points!=null && 1<Points.Length)
			{
				float	Dist=Single.MaxValue;
				PointF	pt1 = PointF.Empty;
				PointF	pt2 = Points[0];
				for (int i=1; i<Points.Length; i++)
				{	// break off line at StartPoints indices
					pt1=pt2;
					pt2=Points[i];
					// Index i in StartPoints marks the first point of a new sub-curve, so the
					// segment i-1 -> i joins two separate curves and must not be matched.
					if (-1 < FindIn(StartPoints, i))
						continue;
					if (!CMathLib.ValueInRange(pt.Y, pt1.Y, pt2.Y))
						continue;

					// if pt.Y from on this line precisely assume that the intersection point
					// is pt and return immediately
					if (CMathLib.FloatEqual(pt1.Y, pt2.Y) && CMathLib.ValueInRange(pt, pt1, pt2))
					{
						// Dist only reaches 0 here, so the first exactly-horizontal segment that
						// contains pt wins and the search stops. A later duplicate of the same
						// segment cannot replace it.
						if (0 < Dist)
						{
							Dist=0;
							RetVal = new int[2] {i-1, i};
							break;
						}
						continue;
					}

					// line is Y=f(x)
					float X = CMathLib.LinearInterpolateY(pt.Y, pt1, pt2);
					//find X intesect
					float del = X-pt.X;
					// Squared X gap between the crosshair and where this segment crosses pt.Y. For
					// example, a crossing at X=7 with pt.X=4 gives 9. Squaring drops the sign, so
					// a crossing on either side ranks the same.
					float DistSq = del*del;
					// Strict less-than keeps the earliest segment when two segments tie on
					// distance.
					if (DistSq<Dist)
					{
						Dist = DistSq;
						RetVal = new int[2] {i-1, i};
					}
				}
				// check to make sure that we did not miss points to the left and right
				NearestBoundaryCheckY(pt.Y, Points, ref RetVal);
			}
			return RetVal;
		}

		// NearestVerticalBracketingPointIndices
		// Find the nearest points in Points[] to pt assuming
		// that the line connecting the points is vertical
		// if not enough points are fund return NULL
		// returned indices - low, high, -1 - no points found
		public static int[] NearestVerticalBracketingPointIndices(PointF pt, PointF[] Points, int[] StartPoints)
		{
			// Unlike the horizontal search, the boundary check below runs even when Points is null
			// or too short, so that check must accept those inputs.
			int[] RetVal=null;
			if (Points!=null && 1<Points.Length)
			{
				float	Dist=Single.MaxValue;
				PointF	pt1 = PointF.Empty;
				PointF	pt2 = Points[0];
				for (int i=1; i<Points.Length; i++)
				{	// skip StartPoints indices
					pt1=pt2;
					pt2=Points[i];
					if (-1 < FindIn(StartPoints, i))
						continue;
					// Only segments whose X span contains pt.X can give a vertical intersection.
					// For a segment from X=2 to X=5, pt.X=3 passes and pt.X=6 is skipped.
					if (!CMathLib.ValueInRange(pt.X, pt1.X, pt2.X))
						continue;
					// line is X=f(Y)
					//find Y intesect
					float Y = CMathLib.LinearInterpolate(pt.X, pt1, pt2);
					float del = Y-pt.Y;
					float DistSq = del*del;
					if (DistSq<Dist)
					{
						Dist = DistSq;
						RetVal = new int[2] {i-1, i};
					}
				}
			}
			// check to make sure that we did not miss points to the left and right
			NearestBoundaryCheckX(pt.X, Points, ref RetVal);
			return RetVal;
		}

		// NearestHorizontalBracketingPointIndicesLog
		// Find the nearest points in Points[] to pt assuming that the line connecting the points is horizontal
		// if not enough points are fund return NULL returned indices - low, high, -1 - no points found

		public static int[] NearestHorizontalBracketingPointIndicesLog(PointF pt, PointF[] Points, int[] StartPoints)
		{
			int[] RetVal=null;

			// pt.Y must be valid on a log axis, otherwise no search is made and the result stays
			// null.
			if (Points!=null && 1<Points.Length && CMathLib.ValidLogFloat(pt.Y))
			{
				float	Dist=Single.MaxValue;
				PointF	pt1 = PointF.Empty;
				PointF	pt2 = Points[0];

				for (int i=1; i<Points.Length; i++)
				{	// break off line at StartPoints indices
					pt1=pt2;
					pt2=Points[i];
					if (-1 < FindIn(StartPoints, i))
						continue;
					if (!CMathLib.ValueInRange(pt.Y, pt1.Y, pt2.Y))
						continue;

					// Added Modified 9/24/2004 for X value rounding problems
					if (0 < (pt.X))
					{
						// if pt.Y from on this line precisely assume that the intersection point
						// is pt and return immediately
						if (CMathLib.FloatEqual(pt1.Y, pt2.Y) && CMathLib.ValueInRange(pt, pt1, pt2))
						{
							if (0 < Dist)
							{
								Dist=0;
								RetVal = new int[2] {i-1, i};
								break;
							}
							continue;
						}

						// line is Y=f(x)
						float X = CMathLib.LinearInterpolateYLog(pt.Y, pt1, pt2);
						//find X intesect
						double del = Math.Log10(X)-Math.Log10(pt.X);
						// Distance is measured in decades, so a crossing at X=100 with pt.X=10
						// scores (2-1)^2 = 1, the same as 1000 against 100.
						float DistSq = (float)(del*del);
						if (DistSq<Dist)
						{
							Dist = DistSq;
							RetVal = new int[2] {i-1, i};
						}
					} else {
						// With pt.X at or below zero its log is undefined, so the first segment
						// spanning pt.Y is taken as it is, without ranking.
						RetVal = new int[2] {i-1, i};
						break;
					}
				}
				// check to make sure that we did not miss points to the left and right
				NearestBoundaryCheckY(pt.Y, Points, ref RetVal);
			}
			return RetVal;
		}

		// NearestVerticalBracketingPointIndicesLog
		// Find the nearest points in Points[] to pt assuming
		// that the line connecting the points is vertical
		// if not enough points are fund return NULL
		// returned indices - low, high, -1 - no points found
		public static int[] NearestVerticalBracketingPointIndicesLog(PointF pt, PointF[] Points, int[] StartPoints)
		{
			int[] RetVal=null;
			if (Points!=null && 1<Points.Length && CMathLib.ValidLogFloat(pt.X))
			{
				float	Dist=Single.MaxValue;
				PointF	pt1 = PointF.Empty;
				PointF	pt2 = Points[0];
				for (int i=1; i<Points.Length; i++)
				{	// skip StartPoints indices
					pt1=pt2;
					pt2=Points[i];
					if (-1 < FindIn(StartPoints, i))
						continue;
					if (!CMathLib.ValueInRange(pt.X, pt1.X, pt2.X))
						continue;

					// Added Modified 9/24/2004 for X value rounding problems
					if (0 < (pt.Y))
					{
						// line is X=f(Y)
						//find Y intesect
						float Y = CMathLib.LinearInterpolateLog(pt.X, pt1, pt2);
						// Log10 of a non-positive interpolated Y gives NaN or -Infinity. A NaN
						// DistSq fails the less-than test and so never replaces the current best.
						double del = Math.Log10(Y)-Math.Log10(pt.Y);
						float DistSq = (float)(del*del);
						if (DistSq<Dist)
						{
							Dist = DistSq;
							RetVal = new int[2] {i-1, i};
						}
					} else {
						// pt.Y at or below zero cannot be compared in log space, so the first
						// segment spanning pt.X is accepted.
						RetVal = new int[2] {i-1, i};
						break;
					}
				}
				// check to make sure that we did not miss points to the left and right
				NearestBoundaryCheckX(pt.X, Points, ref RetVal);
			}
			return RetVal;
		}

		/// <summary>
		/// Starts from the nearest data vertex, then checks the segment before it and the segment
		/// after it. The first perpendicular foot that lies inside its segment is returned instead
		/// of the vertex. Returns PointF.Empty when no vertex is found.
		/// </summary>
		public static PointF NearestPoint(PointF pt, PointF[] Points, int[] StartPoints)
		{
			PointF RetVal = PointF.Empty;
			int nIndex = NearestPointIndex(pt, Points);
			if (-1 < nIndex)
			{
				RetVal = Points[nIndex];
				// nIndex 0 has no previous segment, and a StartPoints index means the previous
				// segment belongs to another sub-curve.
				if (0 < nIndex && -1 == FindIn(StartPoints, nIndex))
				{ // check intersection with line nIndex-1 -> nIndex
					PointF Perp = CMathLib.PerpendicularIntesectPoint(Points[nIndex], Points[nIndex-1], pt);
					// A foot equal to the vertex itself gives nothing new, so the next segment is
					// tried.
					if (!CMathLib.FloatEqual(Perp, Points[nIndex]))
						if (CMathLib.ValueInRange(Perp.X, Points[nIndex-1].X, Points[nIndex].X) &&
							CMathLib.ValueInRange(Perp.Y, Points[nIndex-1].Y, Points[nIndex].Y))
							return Perp;
				}
				if (nIndex+1 < Points.Length && -1 == FindIn(StartPoints, nIndex+1))
				{	// check intersection with line nIndex -> nIndex+1
					PointF Perp = CMathLib.PerpendicularIntesectPoint(Points[nIndex], Points[nIndex+1], pt);
					if (!CMathLib.FloatEqual(Perp, Points[nIndex]))
						if (CMathLib.ValueInRange(Perp.X, Points[nIndex].X, Points[nIndex+1].X) &&
							CMathLib.ValueInRange(Perp.Y, Points[nIndex].Y, Points[nIndex+1].Y))
							return Perp;
				}
			}
			return RetVal;
		}

		/// <summary>
		/// Same as NearestPoint but measured on log axes. The nearest vertex and the perpendicular
		/// foot both come from the Log helpers.
		/// </summary>
		public static PointF NearestPointLog(PointF pt, PointF[] Points, int[] StartPoints)
		{
			PointF RetVal = PointF.Empty;
			int nIndex = NearestPointIndexLog(pt, Points);
			if (-1 < nIndex)
			{
				RetVal = Points[nIndex];
				if (0 < nIndex && -1 == FindIn(StartPoints, nIndex))
				{ // check intersection with line nIndex-1 -> nIndex
					PointF Perp = CMathLib.PerpendicularIntesectPointLog(Points[nIndex], Points[nIndex-1], pt);
					if (!CMathLib.FloatEqual(Perp, Points[nIndex]))
						if (CMathLib.ValueInRange(Perp.X, Points[nIndex-1].X, Points[nIndex].X) &&
							CMathLib.ValueInRange(Perp.Y, Points[nIndex-1].Y, Points[nIndex].Y))
							return Perp;
				}
				if (nIndex+1 < Points.Length && -1 == FindIn(StartPoints, nIndex+1))
				{	// check intersection with line nIndex -> nIndex+1
					PointF Perp = CMathLib.PerpendicularIntesectPointLog(Points[nIndex], Points[nIndex+1], pt);
					if (!CMathLib.FloatEqual(Perp, Points[nIndex]))
						if (CMathLib.ValueInRange(Perp.X, Points[nIndex].X, Points[nIndex+1].X) &&
							CMathLib.ValueInRange(Perp.Y, Points[nIndex].Y, Points[nIndex+1].Y))
							return Perp;
				}
			}
			return RetVal;
		}


		//IntesectHorizontal
		//assuming that line between ptData1 and ptData2 is horizontal,
		//intersects the line passing through pt1 & horizotal.
		//worst case intersetion is ptData1
		public static PointF IntesectHorizontal(PointF ptData1, PointF ptData2, PointF pt1)
		{
			PointF RetVal = PointF.Empty;
			// When the segment is flat at pt1.Y and contains pt1, pt1 already lies on the line and
			// is returned unchanged. This avoids interpolating along a zero-height segment.
			if (CMathLib.FloatEqual(ptData1.Y, ptData2.Y) && CMathLib.ValueInRange(pt1, ptData1, ptData2))
				return pt1;
			float x = CMathLib.LinearInterpolateY(pt1.Y, ptData1, ptData2);
			RetVal = new PointF(x, pt1.Y);
			return RetVal;
		}

		//IntesectVertical
		//assuming that line between ptData1 and ptData2 is vertical,
		//intersects the line passing through pt1 & horizotal.
		//worst case intersection is ptData1
		public static PointF IntesectVertical(PointF ptData1, PointF ptData2, PointF pt1)
		{
			PointF RetVal = PointF.Empty;
			// A vertical segment through pt1 has no single Y for pt1.X, so pt1 itself is returned.
			if (CMathLib.FloatEqual(ptData1.X, ptData2.X) && CMathLib.ValueInRange(pt1, ptData1, ptData2))
				return pt1;
			float y = CMathLib.LinearInterpolate(pt1.X, ptData1, ptData2);
			RetVal = new PointF(pt1.X, y);
			return RetVal;
		}

		//IntesectHorizontalLog
		//assuming that line between ptData1 and ptData2 is horizontal,
		//intersects the line passing through pt1 & horizotal.
		//worst case intersetion is ptData1
		public static PointF IntesectHorizontalLog(PointF ptData1, PointF ptData2, PointF pt1)
		{
			PointF RetVal = PointF.Empty;
			if (CMathLib.FloatEqual(ptData1.Y, ptData2.Y) && CMathLib.ValueInRange(pt1, ptData1, ptData2))
				return pt1;
			float x = CMathLib.LinearInterpolateYLog(pt1.Y, ptData1, ptData2);
			RetVal = new PointF(x, pt1.Y);
			return RetVal;
		}

		//IntesectVerticalLog
		//assuming that line between ptData1 and ptData2 is vertical,
		//intersects the line passing through pt1 & horizotal.
		//worst case intersection is ptData1
		public static PointF IntesectVerticalLog(PointF ptData1, PointF ptData2, PointF pt1)
		{
			if (CMathLib.FloatEqual(ptData1.X, ptData2.X) && CMathLib.ValueInRange(pt1, ptData1, ptData2))
				return pt1;
			PointF RetVal = new PointF(pt1.X, CMathLib.LinearInterpolateLog(pt1.X, ptData1, ptData2));
			return RetVal;
		}

		//IntersectHorizontal
		//assuming that line between ptData1 and ptData2 is horizontal,
		//intersects the line passing through pt1 & horizotal. returns TRUE if successful
		//worst case intersetion is ptData1
		public static bool IntersectHorizontal(PointF pt1, PointF[] Points, int[] StartPoints, out PointF ptRtn)
		{
			// On failure ptRtn is the input point, not PointF.Empty, so callers must check the
			// return value.
			ptRtn = pt1;
			int[] Idx = NearestHorizontalBracketingPointIndices(pt1, Points, StartPoints);
			if (Idx != null)
			{
				ptRtn = IntesectHorizontal(Points[Idx[0]], Points[Idx[1]], pt1);
				return true;
			}
			return false;
		}

		//IntersectVertical
		//assuming that line between ptData1 and ptData2 is vertical,
		//intersects the line passing through pt1 & horizotal. Returns TRUE if successful
		//worst case intersetion is ptData1
		public static bool IntersectVertical(PointF pt1, PointF[] Points, int[] StartPoints, out PointF ptRtn)
		{
			ptRtn = pt1;
			int[] Idx = NearestVerticalBracketingPointIndices(pt1, Points, StartPoints);
			if (Idx != null)
			{
				ptRtn = IntesectVertical(Points[Idx[0]], Points[Idx[1]], pt1);
				return true;
			}
			return false;
		}

		//IntersectHorizontalLog
		//assuming that line between ptData1 and ptData2 is horizontal,
		//intersects the line passing through pt1 & horizotal. returns TRUE if successful
		//worst case intersetion is ptData1
		public static bool IntersectHorizontalLog(PointF pt1, PointF[] Points, int[] StartPoints, out PointF ptRtn)
		{
			ptRtn = pt1;
			int[] Idx = NearestHorizontalBracketingPointIndicesLog(pt1, Points, StartPoints);
			if (Idx != null)
			{
				ptRtn = IntesectHorizontalLog(Points[Idx[0]], Points[Idx[1]], pt1);
				return true;
			}
			return false;
		}

		//IntersectVerticalLog
		//assuming that line between ptData1 and ptData2 is vertical,
		//intersects the line passing through pt1 & horizotal. Returns TRUE if successful
		//worst case intersetion is ptData1
		public static bool IntersectVerticalLog(PointF pt1, PointF[] Points, int[] StartPoints, out PointF ptRtn)
		{
			ptRtn = pt1;
			int[] Idx = NearestVerticalBracketingPointIndicesLog(pt1, Points, StartPoints);
			if (Idx != null)
			{
				ptRtn = IntesectVerticalLog(Points[Idx[0]], Points[Idx[1]], pt1);
				return true;
			}
			return false;
		}

		#endregion
		#region Virtual Members
		internal virtual PointF NiceIntercept(PointF ptLineStart)
		{
			// An empty path gives PointF.Empty without searching.
			if (0<Path.PointCount)
				return NiceIntercept(ptLineStart, Path.PathPoints, null);
			return PointF.Empty;
		}

		/// <summary>
		/// The horizontal intersection is preferred. Only when it fails is the nearer of the
		/// nearest curve point and the vertical intersection chosen, by squared screen distance.
		/// </summary>
		internal static PointF NiceIntercept(PointF pt, PointF[] Points, int[] StartPoints)
		{
			PointF ptRtn=PointF.Empty;
			bool Succ = IntersectHorizontal(pt, Points, StartPoints, out ptRtn);
			if (!Succ)
			{
				ptRtn = NearestPoint(pt, Points, StartPoints);
				PointF ptY = PointF.Empty;
				Succ = IntersectVertical(pt, Points, StartPoints, out ptY);
				if (Succ)
				{
					// NearestPoint returns Empty when it finds nothing, and then the vertical hit
					// is used directly.
					if (!ptRtn.IsEmpty)
					{
						if (CMathLib.SqrDistance(ptY, pt) < CMathLib.SqrDistance(ptRtn, pt))
							ptRtn = ptY;
					}
					else
						ptRtn = ptY;
				}
			}
			return ptRtn;
		}
		
		/// <summary>
		/// Unlike the linear overload, the path point count is not checked here, so an empty path
		/// relies on the static overload's null and length checks.
		/// </summary>
		internal virtual PointF NiceInterceptLog(PointF ptLineStart)
		{
			return NiceInterceptLog(ptLineStart, Path.PathPoints, null);
		}
		
		internal static PointF NiceInterceptLog(PointF pt, PointF[] Points, int[] StartPoints)
		{
			PointF ptRtn=PointF.Empty;
			bool Succ = IntersectHorizontalLog(pt, Points, StartPoints, out ptRtn);
			if (!Succ)
			{
				ptRtn = NearestPointLog(pt, Points, StartPoints);
				PointF ptY = PointF.Empty;
				Succ = IntersectVerticalLog(pt, Points, StartPoints, out ptY);
				if (Succ)
				{
					if (!ptRtn.IsEmpty)
					{
						// The candidates are compared by log-space distance so that decades weigh
						// equally on both axes.
						if (CMathLib.DistanceLog(ptY, pt) < CMathLib.DistanceLog(ptRtn, pt))
							ptRtn = ptY;
					}
					else
						ptRtn = ptY;
				}
			}
			return ptRtn;
		}

		internal virtual PointF CrosshairIntercept(PointF ptLineStart)
		{
			return CrosshairIntercept(ptLineStart, m_GraphicsCurve, m_GraphicsStartPoints);
		}
		
		/// <summary>
		/// Returns the closest point among all vertices and the perpendicular feet that land inside
		/// segments, measured in log space. A single-point array returns that point, and a null or
		/// empty array returns PointF.Empty.
		/// </summary>
		internal static PointF CrosshairIntercept(PointF pt, PointF[] Points, int[] StartPoints)
		{
			PointF ptRtn=PointF.Empty;
			if (Points!=null && 0<Points.Length)
			{
				ptRtn=Points[0];
				float SqrDistReturn = CMathLib.SqrDistanceLog(ptRtn, pt);
				for (int i=1; i<Points.Length; i++)
				{	// no perpendicular intersection across StartPoints indices
					PointF ptTmp1 = Points[i];
					// Across a StartPoints break no foot is computed and only the vertex itself
					// competes.
					if (-1 == FindIn(StartPoints, i))
					{
						PointF ptTmp1Int = CMathLib.PerpendicularIntesectPointLog(Points[i-1], ptTmp1, pt);
						if (CMathLib.ValueInRange(ptTmp1Int.X, Points[i-1].X, ptTmp1.X) &&
							CMathLib.ValueInRange(ptTmp1Int.Y, Points[i-1].Y, ptTmp1.Y))
							ptTmp1=ptTmp1Int;
					}
					float SqrDist = CMathLib.SqrDistanceLog(ptTmp1, pt);
					if (SqrDist < SqrDistReturn)
					{
						SqrDistReturn = SqrDist;
						ptRtn=ptTmp1;
					}
				}
			}
			return ptRtn;
		}
		
		//for 2 decimal digit and larger number range
		internal virtual PointF CrosshairVerticalIntercept(PointF ptLineStart)
		{
			return CrosshairVerticalIntercept(ptLineStart, m_GraphicsCurve, m_GraphicsStartPoints);
		}
		
		/// <summary>
		/// X comparisons round to 2 decimal places, so a crosshair within that rounding of a
		/// segment end still counts as inside it.
		/// </summary>
		internal static PointF CrosshairVerticalIntercept(PointF pt, PointF[] Points, int[] StartPoints)
		{
			PointF RetVal=PointF.Empty;
			int[] RetIdx = null;
			if (Points!=null && 1<Points.Length)
			{
				float	Dist=Single.MaxValue;
				PointF	pt1 = PointF.Empty;
				PointF	pt2 = Points[0];

				for (int i=1; i<Points.Length; i++)
				{	// break off line at StartPoints indices
					pt1=pt2;
					pt2=Points[i];
					if (-1 < FindIn(StartPoints, i))
						continue;

					//evaluate "if" condition first to gain speed, refer to above method of nice intercept
					if (CMathLib.FloatEqual(pt1.X, pt2.X) && CMathLib.FloatEqual(pt.X, pt1.X, 2)
						&& CMathLib.FloatEqual(pt.X, pt2.X, 2) && CMathLib.ValueInRange(pt.Y, pt1.Y, pt2.Y))
					{ 
						// The crosshair lies on a vertical segment, so it is its own intercept.
						return pt;
					}
					
					if (CMathLib.ValueInRange(pt.X, pt1.X, pt2.X, 2))
					{ // Added Modified 9/24/2004 for X value rounding problems, for 2 digit place
						if (0<pt.Y)
						{
							// line is X=f(Y)
							//find Y intesect
							float Y = CMathLib.LinearInterpolateLog(pt.X, pt1, pt2);
							double del = Math.Log10(Y)-Math.Log10(pt.Y);
							float DistSq = (float)(del*del);
							if (DistSq<Dist)
							{
								Dist = DistSq;
								RetIdx = new int[2] {i-1, i};
							}
						} else {
							RetIdx = new int[2] {i-1, i};
							break;
						}
					}
				}
				// No segment matched, so the endpoints are tried with nEndpointRoundingDigits.
				// This catches a crosshair just outside the first or last X because of rounding.
				// pt.X near zero is excluded.
				if (RetIdx == null && !CMathLib.FloatEqual(pt.X, 0.0f, 5))
				{
					//test rounding diff. then start and end points of smaller array lie beyond pt.X, does not qualify above
					//"CMathLib.FloatEqual(pt.X, Points[i-1].X, 2)" for x axis with large value magnitude and pt.X small
					if (CMathLib.FloatEqual(Points[0].X, pt.X, nEndpointRoundingDigits))
					{
						RetIdx = new int[2]{0, 1};
					}
					else if (CMathLib.FloatEqual(Points[Points.Length-1].X, pt.X, nEndpointRoundingDigits))
					{
						// The last two points form the final segment. A two-point array gives {0,
						// 1} from both branches.
						RetIdx = new int[2]{Points.Length-2, Points.Length-1};
					}
				}
			}

			if (RetIdx != null)
				RetVal = IntesectVerticalLog(Points[RetIdx[0]], Points[RetIdx[1]], pt);
			return RetVal;
		}

		//new approach to cope with greater range of x axis, and individual element data treatment
		internal virtual PointF CrosshairVerticalIntercept2(PointF ptLineStart)
		{
			return CrosshairVerticalIntercept2(ptLineStart, m_GraphicsCurve, m_GraphicsStartPoints);
		}
		
		//no need for log distance, line can be plotted as linear x or y axis with the other as log axis, assume that pt.X is vertical
		internal static PointF CrosshairVerticalIntercept2(PointF pt, PointF[] Points, int[] StartPoints)
		{
			PointF RetVal=PointF.Empty;
			float fCurveEndMin = float.MaxValue;
			float fCurveEndMax = float.MinValue;

			int[] RetIdx = null;

			if (Points!=null && 1<Points.Length)
			{
				float	Dist=Single.MaxValue;
				PointF	pt1 = PointF.Empty;

				PointF	pt2 = Points[0];
				int nRoundingPrecision1 = 0;
				int nRoundingPrecision2 = 0;
				int nRoundingPrecision3 = 0;

				//rounding precision based on magnitude of the absolute values
				if (pt2.X >= 1000) {
					nRoundingPrecision1 = 0;
				} else if (pt2.X >= 10) {
					nRoundingPrecision1 = 1;
				} else {
					nRoundingPrecision1 = 2;
				}
				pt2.X = (float)Math.Round(pt2.X, nRoundingPrecision1);

				//find min and max of the x axis
				fCurveEndMax = float.MinValue;
				fCurveEndMin = float.MaxValue;

				// Scans every X, not just the first and last, so curves whose X is not sorted
				// still get the true extent.
				for (int i=0; i<Points.Length; i++)
				{
					if (Points[i].X > fCurveEndMax)
						fCurveEndMax = Points[i].X;
					if (Points[i].X < fCurveEndMin)
						fCurveEndMin = Points[i].X;
				}

				//rounding precision based on magnitude of the absolute values
				if (fCurveEndMin >= 1000) {
					nRoundingPrecision2 = 0;
				} else if (fCurveEndMin >= 10) {
					nRoundingPrecision2 = 1;
				} else {
					nRoundingPrecision2 = 2;
				}

				//rounding precision based on magnitude of the absolute values
				if (fCurveEndMax >= 1000) {
					nRoundingPrecision3 = 0;
				} else if (fCurveEndMax >= 10) {
					nRoundingPrecision3 = 1;
				} else {
					nRoundingPrecision3 = 2;
				}

				// The range ends are rounded with the same magnitude rule as the points, so pt.X
				// on a rounded end is inside the range.
				fCurveEndMin = (float)Math.Round(fCurveEndMin, nRoundingPrecision2);
				fCurveEndMax = (float)Math.Round(fCurveEndMax, nRoundingPrecision3);

				for (int i=1; i<Points.Length; i++)
				{	// break off line at StartPoints indices

					pt1=pt2;
					pt2=Points[i];

					if (pt2.X >= 1000) {
						nRoundingPrecision1 = 0;
					} else if (pt2.X >= 10) {
						nRoundingPrecision1 = 1;
					} else {
						nRoundingPrecision1 = 2;
					}
					// Only pt2 is rounded. pt1 is the previous pt2, so it was already rounded on
					// the last pass, or before the loop for index 0.
					pt2.X = (float)Math.Round(pt2.X, nRoundingPrecision1);

					// Rounding is done before the skip so that pt1 on the next pass is still
					// rounded across a sub-curve break.
					if (-1 < FindIn(StartPoints, i))
						continue;

					//evaluate "if" condition first to gain speed, refer to above method of nice intercept
					if (pt1.X == pt2.X && pt.X == pt2.X && CMathLib.ValueInRange(pt.Y, pt1.Y, pt2.Y))
					{ 
						return pt;
					}

					// Written with both orders so that segments running right-to-left also match.
					// For a segment from 5 to 2, pt.X=3 matches through the second clause.
					if (((pt1.X <= pt2.X &&  pt.X >= pt1.X && pt.X <= pt2.X) ||
						(pt1.X >  pt2.X &&  pt.X >= pt2.X && pt.X <= pt1.X)))
					{ // Added Modified 9/24/2004 for X value rounding problems, for 2 digit place
						if (0<pt.Y)
						{
							// line is X=f(Y)
							//find Y intesect
							float Y = CMathLib.LinearInterpolateLog(pt.X, pt1, pt2);
							double del = Math.Log10(Y)-Math.Log10(pt.Y);
							float DistSq = (float)(del*del);
							if (DistSq<Dist)
							{
								Dist = DistSq;
								RetIdx = new int[2] {i-1, i};
							}
						} else {
							RetIdx = new int[2] {i-1, i};
							break;
						}
					}
				}

				//two cases that works for data present at different magnitude, (10,10)&(1,1) & (10,10)&(1000,1000)
				if ((pt.X > fCurveEndMax) || (pt.X < fCurveEndMin))
				{
					return PointF.Empty;
				}

				if (RetIdx == null && !CMathLib.FloatEqual(pt.X, 0.0f, 5))
				{
					//test rounding diff. then start and end points of smaller array lie beyond pt.X, does not qualify above
					//"CMathLib.FloatEqual(pt.X, Points[i-1].X, 2)" for x axis with large value magnitude and pt.X small
					if (CMathLib.FloatEqual(Points[0].X, pt.X, nEndpointRoundingDigits))
					{
						RetIdx = new int[2]{0, 1};
					}
					else if (CMathLib.FloatEqual(Points[Points.Length-1].X, pt.X, nEndpointRoundingDigits))
					{
						RetIdx = new int[2]{Points.Length-2, Points.Length-1};
					}
				}
			}

			if (RetIdx != null)
				RetVal = IntesectVerticalLog(Points[RetIdx[0]], Points[RetIdx[1]], pt);
			return RetVal;
		}

		/// <summary>
		/// The base class gives no same-curve intercept. Derived elements that need one override
		/// this.
		/// </summary>
		internal virtual PointF CrosshairVerticalInterceptOnTheSameCurve2(PointF ptLineStart, PointF CurrentCrosshairPointLocation)
		{
			return PointF.Empty;
		}

		//can be used to plot stop time vs time duration and extrapolate the stop time of opening of the device, does not work with data from lateral device
		internal virtual PointF CrosshairHorizontalIntercept(PointF ptLineStart)
		{
			return CrosshairHorizontalIntercept(ptLineStart, m_GraphicsCurve, m_GraphicsStartPoints);
		}
		
		/// <summary>
		/// This mirrors CrosshairVerticalIntercept with the axes swapped: pt.Y is matched against
		/// the Y spans and the X distance is compared in log space.
		/// </summary>
		internal static PointF CrosshairHorizontalIntercept(PointF pt, PointF[] Points, int[] StartPoints)
		{
			PointF RetVal=PointF.Empty;
			int[] RetIdx = null;
			if (Points!=null && 1<Points.Length)
			{
				float	Dist=Single.MaxValue;
				PointF	pt1 = PointF.Empty;
				PointF	pt2 = Points[0];

				for (int i=1; i<Points.Length; i++)
				{	// break off line at StartPoints indices
					pt1=pt2;
					pt2=Points[i];
					if (-1 < FindIn(StartPoints, i))
						continue;

					//evaluate "if" condition first to gain speed, refer to above method of nice intercept
					if (CMathLib.FloatEqual(pt1.Y, pt2.Y) && CMathLib.FloatEqual(pt.Y, pt1.Y, 2)
						&& CMathLib.FloatEqual(pt.Y, pt2.Y, 2) && CMathLib.ValueInRange(pt.X, pt1.X, pt2.X))
					{ 
						return pt;
					}
					
					if (CMathLib.ValueInRange(pt.Y, pt1.Y, pt2.Y, 2))
					{ // Added Modified 9/24/2004 for X value rounding problems, for 2 digit place
						if (0<pt.X)
						{
							// line is Y=f(x)
							//find X intesect
							float X = CMathLib.LinearInterpolateYLog(pt.Y, pt1, pt2);
							double del = Math.Log10(X)-Math.Log10(pt.X);
							float DistSq = (float)(del*del);
							if (DistSq<Dist)
							{
								Dist = DistSq;
								RetIdx = new int[2] {i-1, i};
							}
						} else {
							RetIdx = new int[2] {i-1, i};
							break;
						}
					}
				}
				// No segment matched, so the first and last Y values are tried with
				// nEndpointRoundingDigits. pt.Y near zero is excluded.
				if (RetIdx == null && !CMathLib.FloatEqual(pt.Y, 0.0f, 5))
				{ //test rounding diff.
					//then start and end points of smaller array lie beyond pt.X, does not qualify above, 
					//"CMathLib.FloatEqual(pt.Y, Points[i-1].Y, 2)" for y axis with large value magnitude and pt.Y small
					if (CMathLib.FloatEqual(Points[0].Y, pt.Y, nEndpointRoundingDigits))
					{
						RetIdx = new int[2]{0, 1};
					}
					else if (CMathLib.FloatEqual(Points[Points.Length-1].Y, pt.Y, nEndpointRoundingDigits))
					{
						RetIdx = new int[2]{Points.Length-2, Points.Length-1};
					}
				}		
			}
			
			if (RetIdx != null)
				RetVal = IntesectHorizontalLog(Points[RetIdx[0]], Points[RetIdx[1]], pt);
			return RetVal;
		}
		#endregion

		#region Context Menu Handler
		protected void m_ContextMenuItemEditProperty_Click(object sender, System.EventArgs e)
		{
			OnEditProperties();
		}

		protected void m_ContextMenuItemEditDisplay_Click(object sender, System.EventArgs e)
		{
			OnEditDisplay();
		}

		protected void m_ContextMenuItemBringToFront_Click(object sender, System.EventArgs e)
		{
			if (Owner != null)
			{
				// When b reports this element as part of a group, the element from c is reordered
				// instead, so the whole group moves together.
				if (Owner.IsDevicePart(this))
					Owner.BringElementToFront((CGraphElement)Owner.c(this));
				else
					Owner.BringElementToFront(this);
			}
		}

		protected void m_ContextMenuItemSendToBack_Click(object sender, System.EventArgs e)
		{
			if (Owner != null)
			{
				if (Owner.IsDevicePart(this))
					Owner.SendElementToBack((CGraphElement)Owner.c(this));
				else
					Owner.SendElementToBack(this);
			}

		}

		protected void m_ContextMenuItemIntegrateSelected_Click(object sender, System.EventArgs e)
		{
			if (Owner != null)
			{
				Owner.DoCombinedCurves();
			}
			
		}


		/// <summary>
		/// The toggle acts on the top selected element, or on the element an IntegratedShape picks
		/// for its context menu. The changes are then applied through this instance.
		/// </summary>
		protected void m_ContextMenuItemShowLabel_Click(object sender, System.EventArgs e)
		{
			//if multiple elements then should show check state based on top element
			CGraphElement element = SelectTop() as CGraphElement;

			// The type test is made on the top element but the cast uses this, so ssElement is
			// only non-null when this is also an IntegratedShape.
			if (element is IntegratedShape)
			{
				IntegratedShape ssElement = this as IntegratedShape;
				element = ssElement.GetContextMenuElement() as CGraphElement;

			}

			// Unlike the Setting and ID handlers, element is not null-checked here. A null from
			// SelectTop or GetContextMenuElement throws.
			if (element.m_Properties != null)
			{
				element.ShowLabel = !(element.m_Properties.IsLabelShown());
				ApplyPropertyChanges();
				Owner.ak();

			}
		}

		protected void m_ContextMenuItemShowArrow_Click(object sender, System.EventArgs e)
		{
			//if multiple elements then should show check state based on top element
			CGraphElement element = SelectTop() as CGraphElement;

			if (element is IntegratedShape)
			{
				IntegratedShape ssElement = this as IntegratedShape;
				element = ssElement.GetContextMenuElement() as CGraphElement;

			}
			
			if (element.m_Properties != null)
			{
				element.m_Properties.SetLabelArrowShown(!(element.m_Properties.IsLabelArrowShown()));
				Invalidate();
			}
		}

		protected void m_ContextMenuItemShowBorder_Click(object sender, System.EventArgs e)
		{
			//if multiple elements then should show check state based on top element
			CGraphElement element = SelectTop() as CGraphElement;

			if (element is IntegratedShape)
			{
				IntegratedShape ssElement = this as IntegratedShape;
				element = ssElement.GetContextMenuElement() as CGraphElement;

			}

			if (element.m_Properties != null)
			{
				element.m_Properties.SetLabelBorderShown(!(element.m_Properties.IsLabelBorderShown()));
				ApplyPropertyChanges();

Invalidate();
			}
		}

		private void m_ContextMenuItemShowSetting_Click(object sender, System.EventArgs e)
		{
			//if multiple elements then should show check state based on top element
			CGraphElement element = SelectTop() as CGraphElement;

			if (element is IntegratedShape)
			{
				IntegratedShape ssElement = this as IntegratedShape;
				element = ssElement.GetContextMenuElement() as CGraphElement;

			}

			if (element != null && element.m_Properties != null)
			{
				// The new value is the inverse of the current flag read from m_Properties, so each
				// click flips it.
				element.ShowLabelSetting = !(element.m_Properties.IsLabelSettingShown());
				ApplyPropertyChanges();
				Owner.ak();

			}
		}

		private void m_ContextMenuItemShowID_Click(object sender, System.EventArgs e)
		{
			//if multiple elements then should show check state based on top element
			CGraphElement element = SelectTop() as CGraphElement;

			if (element is IntegratedShape)
			{
				IntegratedShape ssElement = this as IntegratedShape;
				element = ssElement.GetContextMenuElement() as CGraphElement;

			}

			if (element != null && element.m_Properties != null)
			{
				element.ShowLabelID = !(element.m_Properties.IsLabelIDShown());
				ApplyPropertyChanges();
				Owner.ak();

			}
		}

		protected void m_ContextMenuItemShowLabelInFront_Click(object sender, System.EventArgs e)
		{
			//if multiple elements then should show check state based on top element
			CGraphElement element = SelectTop() as CGraphElement;
			if (element is IntegratedShape)
			{
				IntegratedShape ssElement = this as IntegratedShape;
				element = ssElement.GetContextMenuElement() as CGraphElement;

			}
			if (element != null)
			{
				element.ShowLabelInFront = !(element.ShowLabelInFront);
				ApplyPropertyChanges();
				Owner.ak();
			}
		}

		/// <summary>
		/// recalculate the radii dependent on the location of the elements to auto shift
		/// </summary>
		internal virtual void UpdateAdditionalAutoShiftData()
		{
		}

		public virtual void UpdateContextMenuState()
		{
			// A non-top element hands the update to the top element, so the menu always shows the
			// state of the element that the handlers change.
			if (this != SelectTop() as CGraphElement)
			{
				SelectTop().UpdateContextMenuState();
			}
			else
			{
				if (m_ContextMenuItemShowLabel != null)
				{
					if (m_Label != null)
					{
						// Only Show Label stays enabled when the label is hidden. The other label
						// options follow the label's Enabled state.
						m_ContextMenuItemShowLabel.Enabled = true;
						m_ContextMenuItemShowArrow.Enabled = m_Label.Enabled;
						m_ContextMenuItemShowBorder.Enabled = m_Label.Enabled;
						m_ContextMenuItemShowSetting.Enabled = m_Label.Enabled;
						m_ContextMenuItemShowID.Enabled = m_Label.Enabled;
						m_ContextMenuItemShowLabelInFront.Enabled = m_Label.Enabled;

						m_ContextMenuItemShowLabel.Checked = m_Label.Enabled;
						m_ContextMenuItemShowArrow.Checked = m_Label.ArrowEnabled();
						m_ContextMenuItemShowBorder.Checked = m_Label.DrawBackground;
						m_ContextMenuItemShowID.Checked = m_Label.ShowID;
						m_ContextMenuItemShowSetting.Checked = m_Label.ShowSetting;
						m_ContextMenuItemShowLabelInFront.Checked = m_Label.IsFront();
					}
					else if (this is IntegratedShape)
					{
						IntegratedShape ssElement = this as IntegratedShape;
						CGraphElement element = ssElement.GetContextMenuElement() as CGraphElement;
						if (element != null)
						{
							if (element.Label != null)
							{
								m_ContextMenuItemShowLabel.Enabled = true;
								m_ContextMenuItemShowArrow.Enabled = element.Label.Enabled;
								m_ContextMenuItemShowBorder.Enabled = element.Label.Enabled;
								m_ContextMenuItemShowSetting.Enabled = element.Label.Enabled;
								m_ContextMenuItemShowID.Enabled = element.Label.Enabled;
								m_ContextMenuItemShowLabelInFront.Enabled = element.Label.Enabled;

								m_ContextMenuItemShowLabel.Checked = element.Label.Enabled;
								m_ContextMenuItemShowArrow.Checked = element.Label.ArrowEnabled();
								m_ContextMenuItemShowBorder.Checked = element.Label.DrawBackground;
								m_ContextMenuItemShowID.Checked = element.Label.ShowID;
								m_ContextMenuItemShowSetting.Checked = element.Label.ShowSetting;
								m_ContextMenuItemShowLabelInFront.Checked = element.Label.IsFront();
							}
						}
						else
						{
							// No context element exists, so every label command is disabled and
							// unchecked. LabelInFront is unchecked here, but its Enabled state is
							// left as it was.
							m_ContextMenuItemShowLabel.Enabled = false;
							m_ContextMenuItemShowArrow.Enabled = false;
							m_ContextMenuItemShowBorder.Enabled = false;
							m_ContextMenuItemShowID.Enabled = false;
							m_ContextMenuItemShowSetting.Enabled = false;

							m_ContextMenuItemShowLabel.Checked = false;
							m_ContextMenuItemShowArrow.Checked = false;
							m_ContextMenuItemShowBorder.Checked = false;
							m_ContextMenuItemShowID.Checked = false;
							m_ContextMenuItemShowSetting.Checked = false;
							m_ContextMenuItemShowLabelInFront.Checked = false;
						}
					}
					else
					{
						m_ContextMenuItemShowLabel.Enabled = false;
						m_ContextMenuItemShowArrow.Enabled = false;
						m_ContextMenuItemShowBorder.Enabled = false;
						m_ContextMenuItemShowID.Enabled = false;
						m_ContextMenuItemShowSetting.Enabled = false;

						m_ContextMenuItemShowLabel.Checked = false;
						m_ContextMenuItemShowArrow.Checked = false;
						m_ContextMenuItemShowBorder.Checked = false;
						m_ContextMenuItemShowID.Checked = false;
						m_ContextMenuItemShowSetting.Checked = false;
						m_ContextMenuItemShowLabelInFront.Checked = false;
					}
				}

				if (m_ContextMenuItemIntegrateSelected != null)
				{
					// Combine Selected appears only when the owner allows combining, and its check
					// mark shows whether curves are currently combined.
					m_ContextMenuItemIntegrateSelected.Visible = Owner.CombinedCurvesEnable;
					m_ContextMenuItemIntegrateSelected.Checked = Owner.CombinedCurves;
				}

			}
		}
		#endregion

		#region Access Properties
		public CGraphElement VeryTop
		{
			get
			{
				CGraphElement Return = this;
				// Follows m_OwnerElement up to the root. A cycle in the owner chain would never
				// end.
				while (null != Return.m_OwnerElement)
					Return = Return.m_OwnerElement;
				return Return;
			}
		}
		internal string VeryTopName
		{
			get
			{
				CGraphElement AllElement = VeryTop;
				return AllElement.Name;
			}
		}
		#endregion


	#region IComparable Members

		/// <summary>
		/// Every CGraphElement compares equal to every other, and greater than null. Any other type
		/// throws ArgumentException.
		/// </summary>
		public virtual int CompareTo(object obj)
		{
			int Return = 1;
			if (obj is CGraphElement)
			{
				Return = 0;
			} 
			else if (null != obj)
			{
				throw new ArgumentException(String.Format(ResourceText.GetText("obj_type_is_not_of_type_CGraphElement"), 
					obj.GetType().ToString()));
			}
			// derived instances of CGraphElement shouldbe always greater or equal to CGraphElement
			return Return;
		}

	#endregion

		public string GetProjectValue(string TagName)
		{
			// When there is no owner, no project access or no stored value, the tag name itself is
			// returned as the value.
			string RetVal = TagName;
			if (this.Owner!=null && this.Owner.OneLineHost!=null)
			{
				string Value;
				if (this.Owner.OneLineHost.GetDBValue(DBID, TagName, this, out Value))
					RetVal = Value;
			}
			return RetVal;
		}

	}
}
