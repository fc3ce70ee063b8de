/*
 * Static numeric helpers for plotting point data on linear, semi-log and log-log axes. They cover
 * tolerant float comparison and range tests, interpolation along polylines in both directions,
 * distances and nearest points, walking a set distance along a polyline, clipping curves into a
 * view box, line and circle intersections, cubic B-spline fitting, one-dimensional minimisation
 * and adaptive curve sampling. Most routines rest on FloatEqual, which calls two numbers equal
 * when their ratio rounds to 1 at a chosen number of decimals (five by default), and on
 * ValueInRange, which uses it to make range ends inclusive. The Log variants measure in decades by
 * taking logarithms of both coordinates, so their inputs must be positive, and IsZero and
 * ValidLogFloat share the public, mutable s_Epsilon threshold. Some routines need a call order:
 * CalculateBSpline fills the coefficient tables that EvaluateBSpline reads, and
 * FindMinimumDistance runs Bracket before Minimum.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LorraTix {
  
  /// <remarks>
  /// When using any of the "Float" conditional methods if any value is NaN the result is always false. This is intentional.
  /// </remarks>
  public partial class CMathLib {
    /// <summary>
    /// Maps one float to another; MakeSmoothCurveX passes the forward function as this type and
    /// MakeSmoothCurveY passes the inverse, returning x for a given y.
    /// </summary>
    public delegate float Evaluate(float Arg);

    /// <summary>
    /// Absolute threshold shared by IsZero (magnitude below it counts as zero) and ValidLogFloat
    /// (values must be strictly above it); it is public and writable, so changing it changes both.
    /// </summary>
    static public double s_Epsilon = 0.0000000001;

    /// <summary>
    /// Decimals to which the ratio x1/x2 is rounded by the two-argument FloatEqual overloads; 5
    /// means the ratio must round to 1.00000, roughly a relative difference under 5e-6.
    /// </summary>
    private static readonly int DefaultFloatEqualDigits = 5;

    /// <summary>
    /// Value that MakePositive substitutes for inputs at or below zero.
    /// </summary>
    public static readonly float ShouldBePositive = 0.0F;
    public static readonly float MinimumFloatForLog = 0.00001f;

    /// <summary>
    /// Relative tolerance MakeSmoothY compares against when deciding whether to subdivide; 0.001
    /// means the interpolated log10 x may differ from the true one by 0.1 percent.
    /// </summary>
    private static float s_PercentError = 0.001f;

#region Logarithmic
    /// <summary>
    /// Non-generic comparer for ArrayList.Sort over boxed PointF values; it orders by X only, and
    /// points with a NaN coordinate sort before all valid points.
    /// </summary>
    public class PointFIncreasingXComparer : IComparer {
      public int Compare(object First,object Second) {
        PointF ptF1 = (PointF)First;
        PointF ptF2 = (PointF)Second;
        // First point invalid: it is less than any valid point, and two invalid points compare
        // equal.
        if(float.IsNaN(ptF1.X) || float.IsNaN(ptF1.Y)) {
          return(!float.IsNaN(ptF2.X) && !float.IsNaN(ptF2.Y)) ? int.MinValue : 0;//First is most negative point
        }
        // Second point invalid makes the first one greater; otherwise only the sign of the X
        // difference counts, so points with equal X compare equal and their relative order after
        // Sort is not fixed.
        return(float.IsNaN(ptF2.X) || float.IsNaN(ptF2.Y)) ? int.MaxValue : Math.Sign(ptF1.X-ptF2.X);//Handle the case where someone tries to neg sort with first value NaN
      }
    }
#endregion

    #region ArrayList of PointF
    /// <summary>
    /// Treats Data as consecutive segments and lets the first segment whose X span contains pt.X
    /// (ends inclusive within FloatEqual tolerance) decide: true when the line through it is at or
    /// above pt.Y there. Null data, a single point or no spanning segment give false.
    /// </summary>
    static public bool AbovePoints(PointF pt,ICollection Data) {
      if(Data != null) {
        // PointF.Empty stands for no previous point yet, so a data point exactly at (0,0) is also
        // taken as no previous point and the segment starting there is not tested.
        PointF ptF = System.Drawing.PointF.Empty;
        foreach(PointF ptF1 in Data) {
          if(!ptF.IsEmpty && ValueInRange(pt.X,ptF.X,ptF1.X)) {
            float f = LinearInterpolate(pt.X,ptF,ptF1);
            return FloatGE(f,pt.Y);
            }
          ptF = ptF1;
           }
        }

      return false;
       }

    /// <summary>
    /// Appends NewPoints to Points, dropping the first new point when it repeats the last stored
    /// point so joined pieces share one vertex. Example: Points ending (2,3) plus {(2,3),(4,5)}
    /// appends only (4,5). Arrays with fewer than two points are ignored.
    /// </summary>
    static public void AddPoints(PointF[] NewPoints,ArrayList Points) {
      if(Points != null && NewPoints != null && 1 < NewPoints.Length) {
        // Equals on PointF is an exact match, not FloatEqual, so a join point that differs by
        // rounding is kept twice.
        if(0 < Points.Count && NewPoints[0].Equals(Points[Points.Count-1])) {
          for(int index = 1;index < NewPoints.Length;index++)
            Points.Add(NewPoints[index]);
          return;
           }
        Points.AddRange(NewPoints);
         }
       }

    /// <summary>
    /// Mirror of AbovePoints: true when the first segment spanning pt.X passes at or below pt.Y
    /// there; null, too few points or no spanning segment give false.
    /// </summary>
    static public bool BelowPoints(PointF pt,ICollection Data) {
      if(Data != null) {
        PointF ptF = System.Drawing.PointF.Empty;
        foreach(PointF ptF1 in Data) {
          if(!ptF.IsEmpty && ValueInRange(pt.X,ptF.X,ptF1.X)) {
            float f = LinearInterpolate(pt.X,ptF,ptF1);
            return FloatLE(f,pt.Y);
            }
          ptF = ptF1;
           }
        }

      return false;
       }

    /// <summary>
    /// Keeps the smaller of two values while ignoring one that has no finite log. Examples: (2,3)
    /// gives 2, (NaN,3) gives 3, (2,-1) gives 2; when NewValue is invalid, CurrentValue comes back
    /// unchanged whether valid or not.
    /// </summary>
    static public float LowestValidLogFloat(float CurrentValue,float NewValue) {
      if(ValidLogFloat(NewValue)) {
        return(ValidLogFloat(CurrentValue) && CurrentValue < NewValue) ?
                CurrentValue : NewValue;
         }
      return CurrentValue;
       }

    static public float LinearInterpolate(float X,PointF pt1,PointF pt2) {
      //Find the slope
      PointF ptSlope = new System.Drawing.PointF(pt1.X-pt2.X,pt1.Y-pt2.Y);
      // Equal X ends make the line vertical, so a Y exists only when X matches that X within
      // tolerance. Otherwise the line is evaluated at X, also outside the segment: pt1 (0,0), pt2
      // (2,4), X 1 gives 4/2*1+0 = 2.
      if(ptSlope.X == 0.0F) {
        return FloatEqual(pt1.X,X) ? pt1.Y : float.NaN;//a vertical line
         }
      return ptSlope.Y/ptSlope.X*(X-pt1.X)+pt1.Y;
       }

    static public float LinearInterpolate(float X,PointF[] Data) {
      // Assumes X ascends. An X matching a data point returns that point's Y; otherwise the first
      // segment whose right end lies beyond X is used, and an X past the last point extrapolates
      // the last segment. Example: {(1,10),(2,20),(4,40)} gives 30 at X 3 and 50 at X 5. A null
      // array throws.
      if(1 < Data.Length) {//We need at least two pts to do interpolation
        if(FloatEqual(X,Data[0].X))//Get the obvious out of the way
          return Data[0].Y;
        for(int index = 1;index < Data.Length;index++) {
          if(FloatEqual(X,Data[index].X))
            return Data[index].Y;
          // An X below the first point also stops here at index 1, so the first segment is
          // extrapolated downward.
          if(X < Data[index].X)
            return LinearInterpolate(X,Data[index-1],Data[index]);
           }
        return LinearInterpolate(X,Data[Data.Length-2],Data[Data.Length-1]);
         }
      return float.NaN;
       }

    static public float LinearInterpolate(float X,ArrayList Data) {
      // Same search as the array overload, but VerifyPointFData first requires a non-null list of
      // at least two PointF elements and returns NaN otherwise, instead of throwing on a bad
      // element.
      if(VerifyPointFData(Data)) {
        PointF ptFCur = (PointF)Data[0];
        if(FloatEqual(X,ptFCur.X))//Get the obvious out of the way
          return ptFCur.Y;
        for(int index = 1;index < Data.Count;index++) {
          PointF ptFPrev = ptFCur;
          ptFCur = (PointF)Data[index];
          if(FloatEqual(X,ptFCur.X))
            return ptFCur.Y;
          if(X < ptFCur.X)
            return LinearInterpolate(X,ptFPrev,ptFCur);
           }
        return LinearInterpolate(X,(PointF)Data[Data.Count-2],(PointF)Data[Data.Count-1]);
         }
      return float.NaN;
       }

    static public float LinearInterpolate(float X,float X1,float Y1,float X2,float Y2) {
      // Scalar overload in double precision; the vertical test uses IsZero (difference under
      // 1e-10) instead of an exact zero test.
      double XSlope = X1-X2;
      double YSlope = Y1-Y2;
      if(IsZero(XSlope)) {
        return FloatEqual(X1,X) ? Y1 : float.NaN;//a vertical line
         }
      return (float)(YSlope/XSlope*(X-X1)+Y1);
       }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateLog(float X,PointF pt1,PointF pt2) {
      // Interpolates on the straight line through both points in log10-log10 space, which is a
      // power law y = Y1*(X/X1)^k. Example: pt1 (1,1), pt2 (100,10000) give k = 4/2 = 2, so X 10
      // returns 10^(2*1) = 100. Zero or negative coordinates make Log10 return NaN or -Infinity.
      double pt1LogX = Math.Log10(pt1.X);
      double pt1LogY = Math.Log10(pt1.Y);
      double LogXWidth = pt1LogX-Math.Log10(pt2.X);
      double LogYHeight = pt1LogY-Math.Log10(pt2.Y);
      // The vertical test here uses FloatEqual with 2 decimals, so X only has to match pt1.X to
      // about half a percent.
      if(IsZero(LogXWidth)) {
        return FloatEqual(pt1.X,X,2) ? pt1.Y : float.NaN;//a vertical line
         }
      return (float)Math.Pow(10,LogYHeight/LogXWidth*(Math.Log10(X)-pt1LogX)+pt1LogY);
       }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateLog(float X,float X1,float Y1,float X2,float Y2) {
      // Scalar form of the log-log interpolation; unlike the PointF overload, its vertical test
      // uses the default five-decimal FloatEqual.
      double pt1LogX = Math.Log10(X1);
      double pt1LogY = Math.Log10(Y1);
      double LogXWidth = pt1LogX-Math.Log10(X2);
      double LogYHeight = pt1LogY-Math.Log10(Y2);
      if(IsZero(LogXWidth)) {
        return FloatEqual(X1,X) ? Y1 : float.NaN;//a vertical line
         }
      return (float)Math.Pow(10,LogYHeight/LogXWidth*(Math.Log10(X)-pt1LogX)+pt1LogY);
       }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateLogNearPt(PointF pt,PointF[] Data) {
      // For data whose original order need not ascend in X, such as curves that fold back. It
      // looks at the data points tied for the smallest X above pt.X, interpolates each one in
      // log-log space with its neighbour in the original order, and returns the result nearest
      // pt.Y, or NaN when no point lies above pt.X.
      PointFIncreasingXComparer IncXComparer = new PointFIncreasingXComparer();
      // ExactData keeps the original order so neighbours are found along the curve itself;
      // SortedData only serves to locate points by X.
      ArrayList ExactData = new ArrayList(Data);
      ArrayList SortedData = new ArrayList(Data);
      float MatchingY = float.NaN;
      float minSlopeDiff = float.MaxValue;
      SortedData.Sort(IncXComparer);
      int index = 0; index = 1;
      for(;index < SortedData.Count;index++) {
        if(pt.X < ((PointF)SortedData[index]).X) {
          float CurY = float.NaN;
          //Find (x-1,y-1) and use it to calculate CurY using SortedData sorted in X and log-log scaled
          int i = ExactData.IndexOf(SortedData[index]);
          // IndexOf matches exact boxed values and returns the first occurrence; the first point
          // of the curve has no predecessor, so its successor forms the segment.
          if(i != 0)
            CurY = LinearInterpolateLog(pt.X,(PointF)ExactData[i],(PointF)ExactData[i-1]);
          else
            CurY = LinearInterpolateLog(pt.X,(PointF)ExactData[i],(PointF)ExactData[i+1]);
          //look at difference in Y and choose one closet to our y
          if(Math.Abs(CurY-pt.Y) < minSlopeDiff) {
            // Keeps the candidate whose interpolated Y lies closest to pt.Y, so with two branches
            // crossing the same X the branch nearer the reference point wins.
            minSlopeDiff = Math.Abs(CurY-pt.Y);
            MatchingY = CurY;
             }
          //Skip equivalent values at the same x from the sorting
          PointF ptF = (PointF)SortedData[index];
          //break out if we've reached our end point
          if(index+1 >= SortedData.Count || !FloatEqual(ptF.X,((PointF)SortedData[index+1]).X))
            break;
           }
        }
      return MatchingY;
       }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateLog(float X,PointF[] Data) {//high
      // Same search as the linear array overload but on the log-log line: the earliest segment
      // whose right end exceeds X is used. For data that is not monotonic in X this picks the
      // earliest branch, while LinearInterpolateLogLow scans from the other end.
      if(1 < Data.Length) {//We need at least two pts to do interpolation
        if(FloatEqual(X,Data[0].X))//Get the obvious out of the way
          return Data[0].Y;
        for(int index = 1;index < Data.Length;index++) {
          if(FloatEqual(X,Data[index].X))
            return Data[index].Y;
          if(X < Data[index].X)
            return LinearInterpolateLog(X,Data[index-1],Data[index]);
           }
        return LinearInterpolateLog(X,Data[Data.Length-2],Data[Data.Length-1]);
         }
      return float.NaN;
       }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateLog(float X,ArrayList Data) {
        // ArrayList form of the forward log search; it checks only the count, so a non-PointF
        // element throws on unboxing and a null list throws.
        if(1 < Data.Count) {
            PointF ptFCur = (PointF)Data[0];
            if(FloatEqual(X,ptFCur.X))//Get the obvious out of the way
                return ptFCur.Y;
            for(int index = 1;index < Data.Count;index++) {
                PointF ptFPrev = ptFCur;
                ptFCur = (PointF)Data[index];
                if(FloatEqual(X,ptFCur.X))
                    return ptFCur.Y;
                else if(X < ptFCur.X)
                    return LinearInterpolateLog(X,ptFPrev,ptFCur);
                    }
            return LinearInterpolateLog(X,(PointF)Data[Data.Count-2],(PointF)Data[Data.Count-1]);
            }
        return float.NaN;
        }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateLogLow(float X,PointF[] Data) {
      // Scans from the last point backward and uses the first segment found whose left end lies
      // below X. For multi-valued data this picks the latest branch. Example:
      // {(1,1),(10,10),(100,100)} with X 50 stops at (10,10) and interpolates to 50.
      if(1 < Data.Length) {//We need at least two pts to do interpolation
        int LastIndex = Data.Length-1;
        if(FloatEqual(X,Data[LastIndex].X))//Get the obvious out of the way
          return Data[LastIndex].Y;
        for(int index = LastIndex-1;0 <= index;index--) {
          if(FloatEqual(X,Data[index].X))
            return Data[index].Y;
          if(X > Data[index].X)
            return LinearInterpolateLog(X,Data[index],Data[index+1]);
           }
        return LinearInterpolateLog(X,Data[LastIndex-1],Data[LastIndex]);
         }
      return float.NaN;
       }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateLogLow(float X,ArrayList Data) {
      // ArrayList form of the backward scan; ptFPrev is the later point and ptFCur the earlier
      // one, and the log-log line through them is the same either way.
      if(1 < Data.Count) {
        PointF ptFCur = (PointF)Data[Data.Count-1];
        if(FloatEqual(X,ptFCur.X))//Get the obvious out of the way
          return ptFCur.Y;
        for(int index = Data.Count-2;0 <= index;index--) {
          PointF ptFPrev = ptFCur;
          ptFCur = (PointF)Data[index];
          if(FloatEqual(X,ptFCur.X))
            return ptFCur.Y;
          if(X > ptFCur.X)
            return LinearInterpolateLog(X,ptFPrev,ptFCur);
           }
        return LinearInterpolateLog(X,(PointF)Data[Data.Count-2],(PointF)Data[Data.Count-1]);
         }
      return float.NaN;
       }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateSemiLog(float X,PointF pt1,PointF pt2) {
      // Semi-log interpolation: X stays linear and Y is interpolated in log10, giving y =
      // Y1*10^(k*(X-X1)). Example: pt1 (0,1), pt2 (2,100) give k = 1, so X 1 returns 10. Y values
      // must be positive; X may have any sign.
      double XWidth = pt1.X-pt2.X;
      if(IsZero(XWidth)) {
        return FloatEqual(pt1.X,X) ? pt1.Y : float.NaN;//a vertical line
         }
      double pt1LogY = Math.Log10(pt1.Y);
      double LogYHeight = pt1LogY-Math.Log10(pt2.Y);
      return (float)Math.Pow(10,LogYHeight/XWidth*(X-pt1.X)+pt1LogY);//Return linear interpolated Y
       }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateSemiLog(float X,PointF[] Data) {
      // Array form of the semi-log interpolation, with the same segment search as the linear array
      // overload: exact X matches first, then the first segment whose right end exceeds X, else
      // extrapolate the last segment.
      if(1 < Data.Length) {//We need at least two pts to do interpolation
        if(FloatEqual(X,Data[0].X))//Get the obvious out of the way
          return Data[0].Y;
        for(int index = 1;index < Data.Length;index++) {
          if(FloatEqual(X,Data[index].X))
            return Data[index].Y;
          if(X < Data[index].X)
            return LinearInterpolateSemiLog(X,Data[index-1],Data[index]);
           }
        return LinearInterpolateSemiLog(X,Data[Data.Length-2],Data[Data.Length-1]);
         }
      return float.NaN;
       }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateY(float Y,PointF pt1,PointF pt2) {
      // Inverse of LinearInterpolate: finds X on the line for a given Y. Example: pt1 (0,0), pt2
      // (2,4) with Y 2 gives 2/4*2 = 1. A horizontal line returns pt1.X only when Y matches pt1.Y.
      double XSlope = pt1.X-pt2.X;
      double YSlope = pt1.Y-pt2.Y;
      if(IsZero(YSlope)) {
        return FloatEqual(pt1.Y,Y) ? pt1.X : float.NaN;//a vertical line
      }
      return (float)(XSlope/YSlope*(Y-pt1.Y)+pt1.X);
    }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateY(float Y,PointF[] Data) {
      // Assumes Y ascends along the data. The first segment whose upper end lies above Y is used;
      // a Y at or below the second point falls into the first segment. Fewer than two points give
      // NaN.
      for(int index = 1;index < Data.Length;index++) {
        if(FloatEqual(Y,Data[index].Y))
          return Data[index].X;
        if(Y < Data[index].Y)
          return LinearInterpolateY(Y,Data[index-1],Data[index]);
         }
      if(1 < Data.Length) {
        int i = Data.Length-1;
        PointF ptFCur = Data[i--];
        PointF ptFPrev = Data[i--];
        // Past the top, trailing points with the same Y are skipped so the extrapolated line is
        // not horizontal. Example: {(0,0),(1,5),(2,5)} with Y 7 uses the line (0,0)-(2,5) and
        // returns 2.8.
        while(FloatEqual(ptFCur.Y,ptFPrev.Y) && 0 <= i)
          ptFPrev = Data[i--];
        return LinearInterpolateY(Y,ptFPrev,ptFCur);
         }
      return float.NaN;
       }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateY(float Y,float X1,float Y1,float X2,float Y2) {
      // Scalar form of the inverse linear interpolation in double precision; the flat-line test
      // uses IsZero.
      double XSlope = X1-X2;
      double YSlope = Y1-Y2;
      if(IsZero(YSlope)) {
        return FloatEqual(Y1,Y) ? X1 : float.NaN;//a vertical line
         }
      return (float)(XSlope/YSlope*(Y-Y1)+X1);
       }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateYLog(float Y,PointF pt1,PointF pt2) {
      // Inverse power-law interpolation: X for a given Y on the log-log line. Example: pt1 (1,1),
      // pt2 (100,10000) with Y 100 give log10 X = (2-0)*(-2/-4) = 1, so 10.
      double pt1LogX = Math.Log10(pt1.X);
      double pt1LogY = Math.Log10(pt1.Y);
      double LogXWidth = pt1LogX-Math.Log10(pt2.X);
      double LogYHeight = pt1LogY-Math.Log10(pt2.Y);
      if(IsZero(LogYHeight)) {
        return FloatEqual(pt1.Y,Y) ? pt1.X : float.NaN;//a vertical line
         }
      return (float)Math.Pow(10,LogXWidth/LogYHeight*(Math.Log10(Y)-pt1LogY)+pt1LogX);
       }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateYLog(float Y,PointF[] Data) {
      // Unlike LinearInterpolateY, this expects Y to fall along the data and uses the first
      // segment whose end lies below Y. Example: {(1,100),(10,10),(100,1)} with Y 50 uses the
      // first segment and returns 2, since 100/2 = 50.
      for(int index = 1;index < Data.Length;index++) {
        if(FloatEqual(Y,Data[index].Y))
          return Data[index].X;
        if(Y > Data[index].Y)
          return LinearInterpolateYLog(Y,Data[index-1],Data[index]);
         }
      if(1 < Data.Length) {
        return LinearInterpolateYLog(Y,Data[Data.Length-2],Data[Data.Length-1]);
         }
      return float.NaN;
       }

    /// <returns>float.NaN if no corresponding value is found.</returns>
    static public float LinearInterpolateYLog(float Y,float X1,float Y1,float X2,float Y2) {
      // Scalar form of the inverse log-log interpolation.
      double pt1LogX = Math.Log10(X1);
      double pt1LogY = Math.Log10(Y1);
      double LogXWidth = pt1LogX-Math.Log10(X2);
      double LogYHeight = pt1LogY-Math.Log10(Y2);
      if(IsZero(LogYHeight)) {
        return FloatEqual(Y1,Y) ? X1 : float.NaN;//a vertical line
         }
      return (float)Math.Pow(10,LogXWidth/LogYHeight*(Math.Log10(Y)-pt1LogY)+pt1LogX);
       }

    /// <summary>
    /// Returns a point on the linear interpolated data that is
    /// closest to a point in the data.
    /// </summary>
    static public PointF PerpendicularIntesectPoint(PointF ptData1,PointF ptData2,PointF pt1) {
      // Foot of the perpendicular from pt1 onto the infinite line through the two data points. It
      // is not clamped to the segment, so callers check the result with ValueInRange. Identical
      // data points return ptData1 unchanged.
      PointF ptRtn = ptData1;
      if(ptData1 != ptData2) {
        //Find the slope
        PointF ptSlope = new System.Drawing.PointF(ptData1.X-ptData2.X,ptData1.Y-ptData2.Y);
        // Vertical line: keep the line's X and take pt1's Y. Horizontal line: keep the line's Y
        // and take pt1's X.
        if(ptSlope.X == 0.0F) {//a vertical line
          ptRtn.Y = pt1.Y;
           }
        else if(ptSlope.Y == 0.0F) {//a Horizontal line
          ptRtn.X = pt1.X;
           }
        else {
          float m = ptSlope.Y/ptSlope.X;
          float b = ptData1.Y-m*ptData1.X;
          // Projection of (x0,y0) onto y = mx + b: x = (m*y0 + x0 - m*b)/(m^2 + 1). Example: the
          // line through (0,0) and (1,1) with pt1 (2,0) gives x 1, so (1,1).
          float x = (m*pt1.Y+pt1.X-m*b)/((m*m)+1);
          ptRtn = new PointF(x,m*x+b);
           }
         }
      return ptRtn;
       }

    /// <summary>
    /// Returns a point on the linear interpolated data that is
    /// closest to a point in the data.
    /// </summary>
    static public PointF PerpendicularIntesectPointLog(PointF ptData1,PointF ptData2,PointF pt1) {//low
      // Same projection done in log10-log10 space and converted back with powers of ten. Example:
      // data (1,1),(100,100) and pt1 (100,1) project to log (1,1), which is (10,10). All
      // coordinates must be positive.
      PointF ptRtn = ptData1;
      if(ptData1 != ptData2) {
        double ptData2LogX = Math.Log10(ptData2.X);
        double ptData2LogY = Math.Log10(ptData2.Y);
        double ptSlopeLogX = Math.Log10(ptData1.X)-ptData2LogX;
        double ptSlopeLogY = Math.Log10(ptData1.Y)-ptData2LogY;
        if(IsZero(ptSlopeLogX)) {//a vertical line
          ptRtn.Y = pt1.Y;
        }
        else if(IsZero(ptSlopeLogY)) {//a Horizontal line
          ptRtn.X = pt1.X;
        }
        else {
          double pt1LogX = Math.Log10(pt1.X);
          double pt1LogY = Math.Log10(pt1.Y);
          double m = ptSlopeLogY/ptSlopeLogX;
          double b = ptData2LogY-m*ptData2LogX;
          double LogX = (m*pt1LogY+pt1LogX-m*b)/((m*m)+1);
          double LogY = m*LogX+b;
          ptRtn = new PointF((float)Math.Pow(10,LogX),(float)Math.Pow(10,LogY));
        }
      }
      return ptRtn;
    }

    /// <summary>
    /// Squared Euclidean distance; it skips the square root, so it is cheaper for nearest-point
    /// comparisons and ranks points the same way as Distance.
    /// </summary>
    static public float SqrDistance(PointF pt1,PointF pt2) {
      PointF ptF = new System.Drawing.PointF(pt1.X-pt2.X,pt1.Y-pt2.Y);
      return ptF.X*ptF.X+ptF.Y*ptF.Y;
       }

    /// <summary>
    /// Integer coordinates are subtracted as int before being stored in the float point.
    /// </summary>
    static public float SqrDistance(Point pt1,Point pt2) {
      PointF ptF = new System.Drawing.PointF(pt1.X-pt2.X,pt1.Y-pt2.Y);
      return ptF.X*ptF.X+ptF.Y*ptF.Y;
       }

    /// <summary>
    /// Squared distance measured in decades. Example: (1,1) to (10,100) gives 1 + 4 = 5.
    /// </summary>
    static public float SqrDistanceLog(PointF pt1,PointF pt2) {
      double width = Math.Log10(pt1.X)-Math.Log10(pt2.X);
      double height = Math.Log10(pt1.Y)-Math.Log10(pt2.Y);
      return (float)(width*width+height*height);
       }

    /// <summary>
    /// Integer coordinates go to Log10 as doubles; zero or negative coordinates give -Infinity or
    /// NaN.
    /// </summary>
    static public float SqrDistanceLog(Point pt1,Point pt2) {
      double width = (Math.Log10(pt1.X)-Math.Log10(pt2.X));
      double height = (Math.Log10(pt1.Y)-Math.Log10(pt2.Y));
      return (float)(width*width+height*height);
       }

    /// <returns>the distance between two points.</returns>
    static public float Distance(Point pt1,Point pt2) {
      // Integer differences are squared and summed as int, then the root is taken in double.
      Point ptDiff = new Point(pt1.X-pt2.X,pt1.Y-pt2.Y);
      return(float)Math.Sqrt((double)(ptDiff.X*ptDiff.X+ptDiff.Y*ptDiff.Y));
       }

    /// <returns>the distance between two points.</returns>
    static public float Distance(PointF pt1,PointF pt2) {
      PointF ptDiff = new PointF(pt1.X-pt2.X,pt1.Y-pt2.Y);
      return(float)Math.Sqrt((double)(ptDiff.X*ptDiff.X+ptDiff.Y*ptDiff.Y));
       }

    /// <returns>the distance between two points.</returns>
    static public float DistanceLog(Point pt1,Point pt2) {
      // Distance in decades. Example: (1,1) to (10,10) gives sqrt(2), about 1.414.
      double width = Math.Log10(pt1.X)-Math.Log10(pt2.X);
      double height = Math.Log10(pt1.Y)-Math.Log10(pt2.Y);
      return(float)Math.Sqrt(width*width+height*height);
       }

    /// <returns>the distance between two points.</returns>
    static public float DistanceLog(PointF pt1,PointF pt2) {
      double width = Math.Log10(pt1.X)-Math.Log10(pt2.X);
      double height = Math.Log10(pt1.Y)-Math.Log10(pt2.Y);
      return(float)Math.Sqrt(width*width+height*height);
       }

    /// <summary>
    /// SizeF subtraction works per component, so this is the Euclidean length of the difference of
    /// two sizes.
    /// </summary>
    static public float Distance(SizeF pt1,SizeF pt2) {
      SizeF Diff = pt1-pt2;
      return(float)Math.Sqrt((double)(Diff.Width*Diff.Width+Diff.Height*Diff.Height));
       }

    /// <returns>The total Length the points that make up the polyline.</returns>
    static public float Distance(PointF[] pts) {
      // Sum of segment lengths; fewer than two points give 0. Example: {(0,0),(3,4),(3,10)} gives
      // 5 + 6 = 11.
      float Length = 0;
      for(int index = 1;index < pts.Length;index++) {
        PointF ptPrev = pts[index-1];
        PointF ptCur = pts[index];
        Length += Distance(ptPrev,ptCur);
         }
      return Length;
       }

    /// <summary>
    /// Polyline length in decades, summing DistanceLog over consecutive pairs.
    /// </summary>
    static public float DistanceLog(PointF[] pts) {
      float Length = 0;
      for(int index = 1;index < pts.Length;index++) {
        PointF ptPrev = pts[index-1];
        PointF ptCur = pts[index];
        Length += DistanceLog(ptPrev,ptCur);
         }
      return Length;
       }

    /// <summary>
    /// Builds one uniform cubic B-spline segment per window of four consecutive points, with t
    /// running from 0 to 1. Three points give empty tables, and fewer give a negative dimension, so
    /// the allocation throws. Row r of A holds the x cubic prepared for solving t from x, plus the
    /// segment's upper X bound; B holds the y cubic and the chosen root number.
    /// </summary>
    static public void CalculateBSpline(PointF[] pts,out double[,] A,out double[,] B) {
      A = new double[pts.Length-3,7];
      B = new double[pts.Length-3,5];
      for(int index = 3;index < pts.Length;index++) {
        // Uniform B-spline basis expanded in powers of t: x(t) = x3*t^3 + x2*t^2 + x1*t + x0. At t
        // = 0 the curve sits at (P0 + 4P1 + P2)/6.
        double x3 = (-pts[index-3].X+3*pts[index-2].X-3*pts[index-1].X+pts[index].X)/6.0;
        double x2 = ( 3*pts[index-3].X-6*pts[index-2].X+3*pts[index-1].X)/6.0;
        double x1 = (-3*pts[index-3].X                  +3*pts[index-1].X)/6.0;
        double x0 = (   pts[index-3].X+4*pts[index-2].X+  pts[index-1].X)/6.0;
        A[index-3,0] = x3;
        // x2 and x1 are divided by x3 to make the cubic monic (t^3 + a*t^2 + b*t + c), the form
        // the root formulas in EvaluateBSpline need.
        A[index-3,1] = x2/x3;
        A[index-3,2] = x1/x3;
        A[index-3,3] = x0;
        // Q = (a^2 - 3b)/9 of the monic cubic.
        A[index-3,4] = (A[index-3,1]*A[index-3,1]-3*A[index-3,2])/9;
        // The part of 54R that does not depend on the target x; EvaluateBSpline adds 27 times the
        // constant term for the x it solves.
        A[index-3,5] = 2*A[index-3,1]*A[index-3,1]*A[index-3,1]-9*A[index-3,1]*A[index-3,2];
        // The segment's X bound is its third point's X; EvaluateBSpline picks the first segment
        // whose bound lies beyond the wanted x.
        A[index-3,6] = pts[index-1].X;

        double y3 = (-pts[index-3].Y+3*pts[index-2].Y-3*pts[index-1].Y+pts[index].Y)/6.0;
        double y2 = ( 3*pts[index-3].Y-6*pts[index-2].Y+3*pts[index-1].Y)/6.0;
        double y1 = (-3*pts[index-3].Y                  +3*pts[index-1].Y)/6.0;
        double y0 = (   pts[index-3].Y+4*pts[index-2].Y+  pts[index-1].Y)/6.0;
        B[index-3,0] = y3;
        B[index-3,1] = y2;
        B[index-3,2] = y1;
        B[index-3,3] = y0;
        // Tries each of the three trigonometric roots at the X of the window's second point and
        // keeps the one whose y lands closest to that point's Y. B[r,4] is written before each
        // trial because EvaluateBSpline reads the root choice from there.
        B[index-3,4] = 1;
        float Y1 = EvaluateBSpline(pts[index-2].X,index-3,A,B);
        float Dif1 = Math.Abs(Y1-pts[index-2].Y);
        B[index-3,4] = 2;
        float Y2 = EvaluateBSpline(pts[index-2].X,index-3,A,B);
        float Dif2 = Math.Abs(Y2-pts[index-2].Y);
        B[index-3,4] = 3;
        float Y3 = EvaluateBSpline(pts[index-2].X,index-3,A,B);
        float Dif3 = Math.Abs(Y3-pts[index-2].Y);
        if(Dif1 <= Dif2 && Dif1 <= Dif3)
          B[index-3,4] = 1;
        else if(Dif2 <= Dif1 && Dif2 <= Dif3)
          B[index-3,4] = 2;
        else
          B[index-3,4] = 3;
         }
       }

    /// <summary>
    /// Finds t with x(t) = x on segment i, then evaluates y(t). The local b is the monic constant
    /// term (x0 - x)/x3.
    /// </summary>
    protected static float EvaluateBSpline(float x,int i,double[,] A,double[,] B) {
      double a = A[i,1];
      double b = (A[i,3]-x)/A[i,0];
      double Q = A[i,4];
      double Q3 = Q*Q*Q;
      double R = (A[i,5]+27*b)/54;
      double R2 = R*R;
      double t;
      // R^2 < Q^3 means three real roots: t = -2*sqrt(Q)*cos((theta + 2*pi*k)/3) - a/3, with
      // B[i,4] choosing among the three. A choice outside 1 to 3 gives NaN.
      if(R2 < Q3) {
        double theta = Math.Acos(R/Math.Sqrt(Q3));
        switch((int)B[i,4]) {
          case 1:
            t = -2*Math.Sqrt(Q)*Math.Cos(theta/3)-a/3;
            break;
          case 2:
            t = -2*Math.Sqrt(Q)*Math.Cos((theta+2*Math.PI)/3)-a/3;
            break;
          case 3:
            t = -2*Math.Sqrt(Q)*Math.Cos((theta-2*Math.PI)/3)-a/3;
            break;
          default:
            t = double.NaN;
            break;
           }
         }
      else {
        // One real root: A1 = -sign(R)*cbrt(|R| + sqrt(R^2 - Q^3)), B1 = Q/A1 (0 when A1 is 0),
        // and t = A1 + B1 - a/3.
        double A1 = -Math.Sign(R)*Math.Pow(Math.Abs(R)+Math.Sqrt(R2-Q3),1.0/3);
        double B1 = 0;
        if(A1 != 0)
          B1 = Q/A1;
        t = A1+B1-a/3;
         }
      // Horner evaluation of y(t) = y0 + t*(y1 + t*(y2 + t*y3)).
      double y = B[i,3]+t*(B[i,2]+t*(B[i,1]+t*B[i,0]));
      return(float)y;
       }

    static public float EvaluateBSpline(float x,double[,] A,double[,] B) {
      int i = 0;
      // GetUpperBound(0) is the last row index, so an x beyond every bound ends on the last
      // segment. Example: bounds {2,5,9} give row 2 for x 6 and also for x 10.
      for(i = 0;i < A.GetUpperBound(0);i++) {
        if(x < A[i,6])
          break;
         }
      return EvaluateBSpline(x,i,A,B);
       }

    /// <summary>
    /// Degrees to radians: 180 gives pi.
    /// </summary>
    static public double Deg2Rad(double Angle) {
      return Angle*Math.PI/180.0;
       }

    static public double Rad2Deg(double Angle) {
      return Angle*180.0/Math.PI;
       }

    /// <summary>
    /// Snaps Value to MinVal + k*Step for the nearest whole k, then clamps to [MinVal, MaxVal]; a
    /// zero Step only clamps. Example: 7.4 on Min 1, Max 10, Step 2 gives k 3, so 7. Math.Round
    /// sends .5 ties to the even k.
    /// </summary>
    static public float RoundToStep(float Value,float MinVal,float MaxVal,float Step) {
      return MakeValueInRange(Step != 0.0F ? (float)(Math.Round((Value-MinVal)/Step)*Step)+MinVal : Value,MinVal,MaxVal);
       }

    /// <summary>
    /// Removes whole turns by truncating toward zero, so the sign is kept and the magnitude stays
    /// below 360. Examples: 725 gives 5, -370 gives -10, 360 gives 0.
    /// </summary>
    static public double ValidAngle(double Angle) {
      int Count = (int)(Angle/360.0);
      if(Count != 0)
        Angle -= 360*Count;
      return Angle;
       }

    /// <summary>
    /// Maps into [-180, 180]: 270 gives -90, -200 gives 160, and 180 and -180 stay as they are.
    /// </summary>
    static public double ValidAngle180(double Angle) {
      Angle = ValidAngle(Angle);
      if(Angle > 180.0)
        Angle -= 360.0;
      else if(Angle < -180.0)
        Angle += 360.0;
      return Angle;
       }

    /// <summary>
    /// When Angle's sign differs from Direction's, a full turn in Direction's sign is added, so -90
    /// with Direction 1 gives 270 and 90 with Direction -1 gives -270. Zero angles, and any angle
    /// when Direction is 0, come back unchanged.
    /// </summary>
    static public double ValidAngleInDirection(double Angle,double Direction) {
      if(Angle != 0.0 && Math.Sign(Angle) != Math.Sign(Direction))
        Angle = ValidAngle(Math.Sign(Direction)*360+Angle);
        return Angle;
       }

    /// <returns>
    /// The Distance from the Start of a polyline to a point.
    /// </returns>
    static public float FindDistanceToPoint(PointF Point,PointF[] Points) {
      // Sums segment lengths up to the segment whose bounding box contains Point, then adds the
      // distance from that segment's start to Point. Example: {(0,0),(3,4),(6,8)} with (4.5,6)
      // gives 5 + 2.5 = 7.5. It stops early at a vertex beyond Point in X or Y, so both
      // coordinates must rise along the polyline.
      float DistanceTo = 0;
      for(int index = 1;index < Points.Length;index++) {
        PointF ptPrev = Points[index-1];
        if(ptPrev.X > Point.X || ptPrev.Y > Point.Y)
          break;
        PointF ptCur = Points[index];
        if(ValueInRange(Point,ptPrev,ptCur)) {
          DistanceTo += Distance(ptPrev,Point);
          break;
           }
        DistanceTo += Distance(ptPrev,ptCur);
         }
      return DistanceTo;
       }

    // This function will find the maximum y-value of a series of points
    // given a x-value
    static public float GetMaxYValue(float X,PointF[] Data) {
      // Highest Y at X over every data point matching X and every segment spanning X, so folded
      // data gives the top branch. Example: {(0,0),(2,4),(0,8)} at X 1 gives max(2, 6) = 6.
      // float.MinValue means nothing was found or fewer than two points.
      float YVal = float.MinValue;
      if(1 < Data.Length) {
        if(FloatEqual(X,Data[0].X) && YVal < Data[0].Y)
          YVal = Data[0].Y;
        for(int index = 1;index < Data.Length;index++) {
          if(FloatEqual(X,Data[index].X) && YVal < Data[index].Y)
            YVal = Data[index].Y;
          if(ValueInRange(X,Data[index-1].X,Data[index].X)) {
            float Y = LinearInterpolate(X,Data[index-1],Data[index]);
            if(YVal < Y)
              YVal = Y;
               }
           }
         }
      return YVal;
       }

    /// <summary>
    /// Starts from PointF.Empty, so only points with Y clearly above 0 can win, and all-nonpositive
    /// data returns Empty. A point replaces the current one only when its Y is above it beyond
    /// FloatEqual tolerance, so among near-equal maxima the first is kept.
    /// </summary>
    static public PointF GetMaxYValue(ICollection Data) {
      PointF rVal = PointF.Empty;
      foreach(PointF pt in Data) {
        if(!FloatLE(pt.Y,rVal.Y))
          rVal = pt;
         }
      return rVal;
       }

    /// <summary>
    /// Lowest Y at X over matching data points and spanning segments; float.MaxValue means nothing
    /// was found.
    /// </summary>
    static public float GetMinYValue(float X,PointF[] Data) {
      float YVal = float.MaxValue;
      if(1 < Data.Length) {
        if(FloatEqual(X,Data[0].X) && YVal > Data[0].Y)
          YVal = Data[0].Y;
        for(int index = 1;index < Data.Length;index++) {
          if(FloatEqual(X,Data[index].X) && YVal > Data[index].Y)
            YVal = Data[index].Y;
          if(ValueInRange(X,Data[index-1].X,Data[index].X)) {
            float Y = LinearInterpolate(X,Data[index-1],Data[index]);
            if(YVal > Y)
              YVal = Y;
             }
           }
         }
      return YVal;
       }

    /// <summary>
    /// Starts from Y = float.MaxValue; if no point is lower beyond tolerance, the sentinel is
    /// swapped for PointF.Empty. Among near-equal minima the first is kept.
    /// </summary>
    static public PointF GetMinYValue(ICollection Data) {
      PointF rVal = new PointF(0,float.MaxValue);
      foreach(PointF pt in Data) {
        if(!FloatGE(pt.Y,rVal.Y))
          rVal = pt;
         }
      if(rVal.Y == float.MaxValue)
        rVal = PointF.Empty;
      return rVal;
       }

    /// <summary>
    /// Log-log counterpart of GetMaxYValue; -1 is the nothing-found result, since values meant for
    /// log axes are positive.
    /// </summary>
    static public float GetMaxYValueLog(float X,PointF[] Data) {
      float YVal = -1;//Our wanted range will be ge 0
      if(1 < Data.Length) {
        if(FloatEqual(X,Data[0].X) && YVal < Data[0].Y)
          YVal = Data[0].Y;
        for(int index = 1;index < Data.Length;index++) {
          if(FloatEqual(X,Data[index].X) && YVal < Data[index].Y)
            YVal = Data[index].Y;
          if(ValueInRange(X,Data[index-1].X,Data[index].X)) {
            float Y = LinearInterpolateLog(X,Data[index-1],Data[index]);
            if(YVal < Y)
              YVal = Y;
             }
           }
         }
      return YVal;
       }

    /// <summary>
    /// As GetMaxYValueLog, but StartPoints lists indices where a new sub-curve begins, so the
    /// segment leading into such an index is not interpolated and separate curves are never
    /// bridged. An exact X match at that point still counts, because it is checked before the skip.
    /// </summary>
    static public float GetMaxYValueLog(float X,PointF[] Data,int[] StartPoints) {
      float YVal = -1;//Our wanted range will be ge 0
      if(1 < Data.Length) {
        if(FloatEqual(X,Data[0].X) && YVal < Data[0].Y)
          YVal = Data[0].Y;
        for(int index = 1;index < Data.Length;index++) {
          if(FloatEqual(X,Data[index].X) && YVal < Data[index].Y)
            YVal = Data[index].Y;
          if(StartPoints != null) {
            bool Skip = false;
            for(int Start = 0;Start < StartPoints.Length;Start++) {
              if(StartPoints[Start] == index) {
                Skip = true;
                break;
                }
               }
            if(Skip)
              continue;
             }

          if(ValueInRange(X,Data[index-1].X,Data[index].X)) {
            float Y = LinearInterpolateLog(X,Data[index-1],Data[index]);
            if(YVal < Y)
              YVal = Y;
             }
           }
         }
      return YVal;
       }

    static public float GetMinYValueLog(float X,PointF[] Data) {
      // Scans from the last point down. -1 means no candidate yet, so the test 0 > YVal lets the
      // first candidate in. Interpolated values must also pass ValidLogFloat, while exact X
      // matches are taken as they are.
      float YVal = -1;//Our wanted range will be ge 0
      int LastIndex = Data.Length-1;
      if(0 < LastIndex) {
        if(FloatEqual(X,Data[LastIndex].X)) {
          if(0 > YVal || YVal > Data[LastIndex].Y)
            YVal = Data[LastIndex].Y;
           }
        for(int index = LastIndex-1;0 <= index;index--) {
          if(FloatEqual(X,Data[index].X)) {
            if(0 > YVal || YVal > Data[index].Y)
              YVal = Data[index].Y;
           }

          if(ValueInRange(X,Data[index].X,Data[index+1].X)) {
            float Y = LinearInterpolateLog(X,Data[index],Data[index+1]);
            if(0 > YVal || YVal > Y) {
                if(ValidLogFloat(Y))
                    YVal = Y;
                }
             }
           }
         }
      return YVal;
       }

    static public float GetMinYValueLog(float X,PointF[] Data,int[] StartPoints) {
      // Like GetMinYValueLog, but StartPoints is consulted before a segment is interpolated, so
      // segments next to listed sub-curve starts are left out.
      float YVal = -1;//Our wanted range will be ge 0
      int LastIndex = Data.Length-1;
      if(0 < LastIndex) {
        if(FloatEqual(X,Data[LastIndex].X)) {
          if(0 > YVal || YVal > Data[LastIndex].Y)
            YVal = Data[LastIndex].Y;
           }
        for(int index = LastIndex-1;0 <= index;index--) {
          if(FloatEqual(X,Data[index].X)) {
            if(0 > YVal || YVal > Data[index].Y)
              YVal = Data[index].Y;
           }
          if(StartPoints != null) {
            bool Skip = false;
            for(int Start = 0;Start < StartPoints.Length;Start++) {
              if(StartPoints[Start] == index) {
                Skip = true;
                break;
                }
              }
            if(Skip) {
              index--;
              continue;
              }
            }

          if(ValueInRange(X,Data[index].X,Data[index+1].X)) {
            float Y = LinearInterpolateLog(X,Data[index],Data[index+1]);
            if(0 > YVal || YVal > Y) {
              if(ValidLogFloat(Y))
                YVal = Y;
              }
             }
           }
         }
      return YVal;
       }

    // This function will find the a point on a polyline at a
    // specified distance.
    static public Point FindPointAtSpecifiedDistance(int Distance,PointF[] Points) {
      // Walks segments and accumulates their lengths in sumDistance until one reaches Distance,
      // stopping once ptRtn is no longer Point.Empty. Returns Point.Empty when Distance exceeds
      // the polyline's length.
      Point ptRtn = Point.Empty;
      float sumDistance = 0;
      for(int index = 1;index < Points.Length && ptRtn.IsEmpty;index++) {
        FindPointAtSpecifiedDistance(Distance,Points[index-1],Points[index],ref sumDistance,ref ptRtn);
         }
      return ptRtn;
       }

    /// <summary>
    /// If this segment ends exactly at Distance (within tolerance), pt2 is the answer; if it passes
    /// Distance, the point is placed Distance - SumDistance along it from pt1; otherwise its length
    /// is added to SumDistance. Results are truncated or rounded to whole pixels.
    /// </summary>
    static public void FindPointAtSpecifiedDistance(int Distance,PointF pt1,PointF pt2,ref float SumDistance,ref Point ptRtn) {
      PointF NextPosition = new PointF(pt1.X-pt2.X,pt1.Y-pt2.Y);
      float CurDistance = (float)Math.Sqrt((double)(NextPosition.X*NextPosition.X+NextPosition.Y*NextPosition.Y));
      float NewDistance = CurDistance + SumDistance;
      if(FloatEqual(NewDistance,Distance)) {
        ptRtn = new Point((int)pt2.X,(int)pt2.Y);
         }
      else if(NewDistance > Distance) {
        float NewArcLen = Distance-SumDistance;
        // Distances count from pt1 toward pt2, so the offset is negated when the segment runs
        // toward smaller X.
        if(pt2.X < pt1.X)
          NewArcLen = -NewArcLen;

        // Vertical and horizontal segments move along one axis; a sloped one moves arc/sqrt(m^2+1)
        // in X. Example: pt1 (0,0), pt2 (3,4), Distance 2 gives x = 2*3/5 = 1.2 and y = 1.6,
        // rounded to (1,2).
        if(FloatEqual(NextPosition.X,0.0F))
          ptRtn = new Point((int)pt1.X,(int)(pt1.Y+(pt2.Y < pt1.Y ? -NewArcLen : NewArcLen)));
        else if(FloatEqual(NextPosition.Y,0.0F))
          ptRtn = new Point((int)(pt1.X+NewArcLen),(int)pt1.Y);
        else {
          double m = NextPosition.Y/NextPosition.X;
          double SqrtTerm = m*m+1;
          if(SqrtTerm > 0.0) {
            SqrtTerm = Math.Sqrt(SqrtTerm);
            double x = (NewArcLen/SqrtTerm)+pt1.X;
            double y = m*(x-pt1.X)+pt1.Y;
            ptRtn = new Point((int)Math.Round(x),(int)Math.Round(y));
           }
          else
            ptRtn = new Point((int)pt1.X,(int)pt1.Y);
         }
       }
      else
        SumDistance = NewDistance;
       }

    /// <returns>PointF.Empty indicates no point was found.</returns>
    /// <remarks>Will not work if Points are not increasing in x.</remarks>
    static public PointF FindPointAtSpecifiedDistanceLog(float Distance,PointF[] Points) {
      // Log-log counterpart: lengths are in decades, and the result stays a PointF converted back
      // with powers of ten. Returns PointF.Empty when the polyline is shorter than Distance.
      PointF ptRtn = PointF.Empty;
      float sumDistance = 0;
      for(int index = 1;index < Points.Length && ptRtn.IsEmpty;index++) {
        FindPointAtSpecifiedDistanceLog(Distance,Points[index-1],Points[index],ref sumDistance,ref ptRtn);
         }
      return ptRtn;
       }

    /// <remarks>Will not work if Points are not increasing in x.</remarks>
    static public void FindPointAtSpecifiedDistanceLog(float Distance,PointF pt1,PointF pt2,ref float SumDistance,ref PointF ptRtn) {
      // Same three outcomes as the linear segment step, measured on log10 coordinates. Example:
      // pt1 (1,1), pt2 (100,1) with Distance 1 is horizontal and lands at (10,1).
      float pt1LogX = (float)Math.Log10(pt1.X);
      float pt1LogY = (float)Math.Log10(pt1.Y);
      float pt2LogX = (float)Math.Log10(pt2.X);
      float pt2LogY = (float)Math.Log10(pt2.Y);
      PointF NextPosition = new PointF(pt1LogX-pt2LogX,pt1LogY-pt2LogY);
      float CurDistance = (float)Math.Sqrt((double)(NextPosition.X*NextPosition.X+NextPosition.Y*NextPosition.Y));
      float NewDistance = CurDistance + SumDistance;
      if(FloatEqual(NewDistance,Distance)) {
        ptRtn = pt2;
         }
      else if(NewDistance > Distance) {
        float NewArcDist = Distance-SumDistance;
        if(FloatEqual(NextPosition.X,0.0F)) {
          if(pt2LogY < pt1LogY)
            NewArcDist = -NewArcDist;
          ptRtn = new PointF((float)Math.Pow(10,pt1LogX),(float)Math.Pow(10,pt1LogY+NewArcDist));
        }
        else if(FloatEqual(NextPosition.Y,0.0F)) {
          if(pt2LogX < pt1LogX)
            NewArcDist = -NewArcDist;
          ptRtn = new PointF((float)Math.Pow(10,pt1LogX+NewArcDist),(float)Math.Pow(10,pt1LogY));
        }
        else {
          // The offset is signed by the X direction before the slope carries it into Y, matching
          // the linear version.
          if(pt2LogX < pt1LogX)
            NewArcDist = -NewArcDist;
          double m = NextPosition.Y/NextPosition.X;
          double SqrtTerm = m*m+1;
          if(SqrtTerm > 0.0) {
            SqrtTerm = Math.Sqrt(SqrtTerm);
            double LogX = (NewArcDist/SqrtTerm)+pt1LogX;
            double LogY = m*(LogX-pt1LogX)+pt1LogY;
            ptRtn = new PointF((float)Math.Pow(10,LogX),(float)Math.Pow(10,LogY));
          }
          else //There will be situations where points are the same in the RenderPoints array.
            ptRtn = pt1;
        }
      }
      else
        SumDistance = NewDistance;
       }

        #region Improved MinimumDistance Functions

        // User defined function to find the X-Intercept.
        static public float FindXIntercept(float MinX,float MaxX,StdFunction F) {
            // Secant iteration for a root of F, starting from the range ends; an end where F is
            // exactly 0 is returned at once. The result is not kept inside [MinX, MaxX]. Example:
            // F(x) = x - 3 on [0,10] steps to 3 in one secant and returns when two iterates agree.
            float X1 = MinX;
            float Y1 = F(MinX);
            if(0f == Y1)
                return X1;
            float X2 = MaxX;
            float Y2 = F(MaxX);
            if(0f == Y2)
                return X2;
            for(int I = 0;I < 100;I++) {
                if(FloatEqual(X1,X2))
                    return X1;//not expected, but might happen if floatequal function is poorly designed or using extremes
                // Secant step: the line through the last two samples meets zero at X1 - Y1/Slope,
                // and the older sample is dropped.
                float Slope = (Y1-Y2)/(X1-X2);
                float X3 = -Y1/Slope;
                X2 = X1;
                Y2 = Y1;
                X1 += X3;
                Y1 = F(X1);
                }
            return X1;//not expected
            }

        // User defined function to find the lowest and most accurate value between X1 and X3
        // with respect to minimum of X3
        static public float Minimum(float X1,float X2,float X3,StdFunction F) {
            // Golden-section search inside the bracket from X1 to X3. Each step keeps the
            // sub-interval around the lower of two probes and shrinks the width by 0.618034, the
            // golden ratio minus one. The tolerance is X3/100000 times the sum of the probe
            // magnitudes.
            float PercentError = X3/100000;
            float A = X1;
            float B = X3;
            float X4 = -1;
            float X5 = -1;
            // The first new probe goes into the larger sub-interval, at 0.381966 of its width from
            // X2, so the two probes keep golden proportions.
            if(Math.Abs(X3-X2) > Math.Abs(X2-X1)) {
                X4 = X2;
                X5 = X2+0.381966F*(X3-X2);
                }
            else {
                X5 = X2;
                X4 = X2-0.381966F*(X2-X1);
                }
            float f1 = F(X4);
            float f2 = F(X5);

            while(Math.Abs(B-A) > (PercentError*(Math.Abs(X4)+Math.Abs(X5)))) {
                // A lower value at X5 means the minimum is not left of X4, so the left end moves
                // to X4 and a new probe is placed toward B; otherwise the right end moves to X5
                // and a new probe is placed toward A.
                if(f2 < f1) {
                    A = X4;
                    X4 = X5;
                    X5 = 0.618034F*X4+0.381966F*B;
                    f1 = f2;
                    f2 = F(X5);
                    }
                else {
                    B = X5;
                    X5 = X4;
                    X4 = 0.618034F*X5+0.381966F*A;
                    f2 = f1;
                    f1 = F(X4);
                    }
                }

            // Returns whichever final probe has the lower function value.
            if(f1 < f2)
                return X4;
            else
                return X5;
            }

        /// <summary>
        /// Searches downhill from the range ends for three X values whose middle one has a lower F
        /// than the third, for Minimum to refine. After the swap X5 is the higher end and X6 the
        /// lower, and Largest keeps the starting uphill end.
        /// </summary>
        static public void Bracket(float MinX,float MaxX,StdFunction F,out float X1,out float X2,out float X3) {
            float X4 = 0.0F;
            float X5 = MinX;
            float X6 = MaxX;
            float F5 = F(X5);
            float F6 = F(X6);
            float Largest = MinX;
            // X4 serves as a temporary for swapping both the X values and their F values.
            if(F6 > F5) {
                X4 = X5;
                X5 = X6;
                X6 = X4;
                X4 = F5;
                F5 = F6;
                F6 = X4;
                Largest = MaxX;
                }
            // First step continues past X6 by 1.1618034 times the X5 to X6 gap.
            float X7 = X6 + 1.1618034F*(X6-X5);
            float F7 = F(X7);
            // Runs while F still falls from X6 to X7.
            while(F6 > F7) {
                // value3 is the vertex of the parabola through (X5,F5), (X6,F6), (X7,F7); when the
                // two products are equal, a tiny fixed divisor stands in for zero.
                float value = (X6-X5)*(F6-F7);
                float value2 = (X6-X7)*(F6-F5);
                float value3 = -1;
                float value4 = -1;
                if(Math.Abs(value2 - value) > 0)//Looking for a number far from zero
                    value3 = X6 - (((X6-X7)*value2-(X6-X5)*value)/(2*(value2-value)));
                else//assign it a number far from zero
                    value3 = X6 - (((X6-X7)*value2-(X6-X5)*value)/0.00000000000000000001F);
                // A vertex between X6 and X7 may already close the bracket: lower than F7 gives
                // (X6, vertex, X7), higher than F6 gives (X5, X6, vertex); otherwise the default
                // step beyond X7 is taken.
                if((X6-value3) * (value3-X7) > 0)
                    {
                    value4 = F(value3);
                    if(value4 < F7) {
                        X1 = X6;
                        X2 = value3;
                        X3 = X7;
                        return;
                        }
                    else if(value4 > F6) {
                        X1 = X5;
                        X2 = X6;
                        X3 = value3;
                        return;
                        }
                    else {
                        value3 = X7+1.1618034F*(X7-X6);
                        value4 = F(value3);
                        }
                    }
                else if((X7-value3) * (value3-Largest) > 0)
                    {
                    // Vertex between X7 and Largest: if it is lower still, the window advances
                    // past it and one more default step is taken.
                    value4 = F(value3);
                    if(value4 < F7)
                        {
                        X6 = X7;
                        X7 = value3;
                        value3 = X7 + 1.1618034F*(X7-X6);
                        F6 = F7;
                        F7 = value4;
                        value4 = F(value3);
                        }
                    }
                else if((value3-Largest)*(Largest-X7) >= 0)
                    {
                    // A vertex beyond Largest is clipped back to Largest.
                    value3 = Largest;
                    value4 = F(value3);
                    }
                else
                    {
                    value3 = X7+1.1618034F*(X7-X6);
                    value4 = F(value3);
                    }
                // Slides the window one point along so the newest sample becomes X7.
                X5 = X6;
                X6 = X7;
                X7 = value3;
                F5 = F6;
                F6 = F7;
                F7 = value4;
                }
            // The loop ended with F6 no higher than F7, so X6 lies below its neighbours as far as
            // sampled.
            X1 = X5;
            X2 = X6;
            X3 = X7;
            }

        /// <summary>
        /// Degenerate ranges return MinX, and an exact zero of F at MaxX returns MaxX; otherwise
        /// Bracket then Minimum locate the X with the lowest F.
        /// </summary>
        static public float FindMinimumDistance(float MinX,float MaxX,StdFunction F) {
            if(FloatEqual(MinX,MaxX))
                return MinX;
            if(0f == F(MaxX))
                return MaxX;//An odd thing has happened if this is true.  Probably not enough precision.
            float X1,X2,X3;
            Bracket(MinX,MaxX,F,out X1,out X2,out X3);
            return Minimum(X1,X2,X3,F);
            }
        #endregion

    /// <summary>
    /// Angle in radians between the ray from the centre to ptEnd1 and the ray from ptEnd2 to the
    /// centre, measured in decades and not normalised. Three points on one log-log line give 0,
    /// e.g. (1,1), (10,10), (100,100).
    /// </summary>
    static public double CalculateInternalAngleLog(PointF ptEnd1,PointF ptCenter,PointF ptEnd2) {
      double CenterLogX = Math.Log10(ptCenter.X);
      double CenterLogY = Math.Log10(ptCenter.Y);
      double End1Angle = Math.Atan2(Math.Log10(ptEnd1.Y)-CenterLogY,Math.Log10(ptEnd1.X)-CenterLogX);
      double End2Angle = Math.Atan2(CenterLogY-Math.Log10(ptEnd2.Y),CenterLogX-Math.Log10(ptEnd2.X));
      return End2Angle-End1Angle;
       }

    /// <summary>
    /// Direction from ptEnd2 to ptEnd1 in decades, in radians from -pi to pi. Example: (10,10) and
    /// (1,1) give pi/4.
    /// </summary>
    static public double CalculateLineAngleLog(PointF ptEnd1,PointF ptEnd2) {
      double YLogDist = Math.Log10(ptEnd1.Y)-Math.Log10(ptEnd2.Y);
      double XLogDist = Math.Log10(ptEnd1.X)-Math.Log10(ptEnd2.X);
      double Angle = Math.Atan2(YLogDist,XLogDist);
      return Angle;
       }

    /// <summary>
    /// Moves from ptEnd1 by log10(Factor) decades along the log-log line through both points, on
    /// the side nearer ptEnd2. Vertical and horizontal lines just multiply or divide one coordinate
    /// by Factor toward ptEnd2. Example: (10,5) toward (1000,5) with Factor 10 gives (100,5).
    /// PointF.Empty means no real solution.
    /// </summary>
    static public PointF CalculatePointAtDistanceLog(PointF ptEnd1,PointF ptEnd2,float Factor) {
      PointF ptRtn = ptEnd1;
      double ptEnd1LogX = Math.Log10(ptEnd1.X);
      double ptEnd2LogX = Math.Log10(ptEnd2.X);
      double XLogDist = ptEnd1LogX-ptEnd2LogX;
      if(IsZero(XLogDist)) { //Vertical
        if(ptEnd1.Y > ptEnd2.Y)
          ptRtn.Y/=Factor;
        else
          ptRtn.Y*=Factor;
         }
      else {
        double ptEnd1LogY = Math.Log10(ptEnd1.Y);
        double ptEnd2LogY = Math.Log10(ptEnd2.Y);
        double YLogDist = ptEnd1LogY-ptEnd2LogY;
        if(IsZero(YLogDist)) { //Horizontal
          if(ptEnd1.X > ptEnd2.X)
            ptRtn.X/=Factor;
          else
            ptRtn.X*=Factor;
         }
        else {
          //  (ptEnd1   ptEnd2)
          //A  * 10---------10
          //B   *              *             x Factor
          // A^2 + B^2 = (needed Length)^2
          // A = B XLogDist/YLogDist
          // (B XLogDist/YLogDist)^2
          // =B^2XLogDist2/YLogDist2
          // =((needed Length)^2)/(XLogDist2/YLogDist2+1)
          //  where needed Length = log base 10 of the Factor
          // A = ptEnd1-log10(ptEnd2)
          // B holds the value of the equation
          // A = B + ptEnd1LogX
          double LogFactor = Math.Log10(Factor);
          // Along the line, dy = r*dx, so moving L decades means dx^2*(1 + r^2) = L^2.
          double DistRatio = YLogDist/XLogDist;
          double b = (DistRatio*DistRatio)+1;
          // Coefficients of (1+r^2)*x^2 - 2*x1*(1+r^2)*x + x1^2*(1+r^2) - L^2 = 0, with roots x1
          // +/- L/sqrt(1+r^2). Example: (1,1) toward (100,100) with Factor 10 gives log x = 0.707,
          // about (5.09, 5.09).
          double A = -2.0*ptEnd1LogX*b;
          double C = (ptEnd1LogX*ptEnd1LogX*b-LogFactor*LogFactor);
          double x1= -1;
          double x2= -1;
          if(QuadraticEquation(b,A,C,out x1,out x2)) {
            float y1 = (float)((x1-ptEnd1LogX)*DistRatio+ptEnd1LogY);
            float y2 = (float)((x2-ptEnd1LogX)*DistRatio+ptEnd1LogY);
            PointF pt2 = new PointF((float)ptEnd2LogX,(float)ptEnd2LogY);
            PointF pt1 = new PointF((float)x1,y1);
            PointF pt0 = new PointF((float)x2,y2);
            // Of the two candidates, one on each side of ptEnd1, the one nearer ptEnd2 in log
            // space is taken.
            if(Distance(pt1,pt2) < Distance(pt0,pt2)) {
              ptRtn = new PointF((float)Math.Pow(10,x1),(float)Math.Pow(10,(double)y1));
                        }
            else {
              ptRtn = new PointF((float)Math.Pow(10,x2),(float)Math.Pow(10,(double)y2));
                        }
                 }
          else
            ptRtn = PointF.Empty;
        }
      }
      return ptRtn;
       }

    // Quadratic Equation Solver is ax^2+bx+c
    static public bool QuadraticEquation(double a,double b,double c,out double x1,out double x2) {
      // Real roots of a*x^2 + b*x + c; x1 takes the plus root, so x1 >= x2 when a > 0. Example: 1,
      // -3, 2 gives 2 and 1. A negative discriminant returns false with both roots NaN; a zero a
      // divides by zero.
      x1 = x2 = double.NaN;
      double InRoot = (b*b-(4.0*a*c));
      if(InRoot >= 0.0) {
        double SquareRoot = Math.Sqrt(InRoot);
        double TwoA = 2.0*a;
        x1 = (-b+SquareRoot)/TwoA;
        x2 = (-b-SquareRoot)/TwoA;
        return true;
         }
      return false;
       }

    /// <summary>
    /// Copies the collection into a new PointF array and scales each copy, so the input is left as
    /// it was; a null input returns null, and the collection must hold PointF values for CopyTo to
    /// succeed.
    /// </summary>
    static public PointF[] Scale(ICollection ptData,float FactorX,float FactorY) {
      PointF[] pts = null;
      if(ptData != null) {
        pts = new PointF[ptData.Count];
        ptData.CopyTo(pts,0);
        for(int i = 0;i < pts.Length;i++) {
          pts[i].X *= FactorX;
          pts[i].Y *= FactorY;
           }
         }
      return pts;
       }

    /// <summary>
    /// Same as Scale, but only X is multiplied.
    /// </summary>
    static public PointF[] ScaleX(ICollection ptData,float Factor) {
      PointF[] pts = null;
      if(ptData != null) {
        pts = new PointF[ptData.Count];
        ptData.CopyTo(pts,0);
        for(int i = 0;i < pts.Length;i++)
          pts[i].X *= Factor;
         }
      return pts;
       }

    /// <remarks>
    /// Non-Logarithmic Specific.
    /// 0=ptF1.X, 0=ptF2.X AND 0=ptF1.Y-ptF2.Y
    /// 0=ptF1.Y, 0=ptF2.Y AND 0=ptF1.X-ptF2.X
    ///</remarks>
    static public bool CalculateIntecept(PointF ptLine1a,PointF ptLine1b,PointF ptLine2a,PointF ptLine2b,ref PointF pt) {
      // Intersection of the two infinite lines, returning true with pt set, or false for distinct
      // parallels. Example: (0,0)-(2,2) against (0,2)-(2,0) has slopes 1 and -1 and gives (1,1).
      // Coincident lines report ptLine1a.
      PointF ptSlope1 = new PointF(ptLine1a.X-ptLine1b.X,ptLine1a.Y-ptLine1b.Y);
      PointF ptSlope2 = new PointF(ptLine2a.X-ptLine2b.X,ptLine2a.Y-ptLine2b.Y);
      // Both vertical: they meet only if they share an X, and then ptLine1a is reported. The
      // horizontal case below works the same way on Y.
      if(0 == ptSlope2.X && 0 == ptSlope1.X) {//Special condition, can not divide by zero
        if(FloatEqual(ptLine2a.X,ptLine1a.X)) {
          pt = ptLine1a;
          return true;
           }
        return false;//Never happens if there are true intersections
         }
      if(0 == ptSlope2.Y && 0 == ptSlope1.Y) {
        if(FloatEqual(ptLine2a.Y,ptLine1a.Y)) {
          pt = ptLine1a;
          return true;
           }
        return false;//Never happens if there are true intersections
         }

      float ptX = -1;
      float ptY = -1;
      // One vertical line fixes X, and the other line's equation gives Y.
      if(0 == ptSlope2.X) {
        ptX = ptLine2a.X;
        ptY = ptSlope1.Y/ptSlope1.X*(ptX-ptLine1a.X)+ptLine1a.Y;
        }
      else if(0 == ptSlope1.X) {
        ptX = ptLine1a.X;
        ptY = ptSlope2.Y/ptSlope2.X*(ptX-ptLine2a.X)+ptLine2a.Y;
        }
      else {
        float Line1Slope = ptSlope1.Y/ptSlope1.X;
        float Line2Slope = ptSlope2.Y/ptSlope2.X;
        // Slopes are compared exactly; from y1 + m1*(x - x1) = y2 + m2*(x - x2), x = (m1*x1 -
        // m2*x2 + y2 - y1)/(m1 - m2).
        if(Line1Slope != Line2Slope) {
          ptX = (float)(((Line1Slope*ptLine1a.X)-(Line2Slope*ptLine2a.X)+ptLine2a.Y-ptLine1a.Y)/(Line1Slope-Line2Slope));
          ptY = Line1Slope*(ptX-ptLine1a.X)+ptLine1a.Y;
           }
        else {//These lines are parallel
          // Y=Mx+B
          // ptX = x
          ptX = ptLine1a.X;
          ptY = (float)(Line2Slope*(ptX-ptLine2a.X)+ptLine2a.Y);
          if(FloatEqual(ptY,ptLine1a.Y)) {//and the line is the same as ptLine2
            pt = ptLine1a;
            return true;
           }
          return false;
        }
      }
      pt = new PointF(ptX,ptY);
      return true;
       }

    /// <remarks>
    /// Logarithmic Specific.
    /// 0=ptF1.X, 0=ptF2.X AND 0=ptF1.Y-ptF2.Y
    /// 0=ptF1.Y, 0=ptF2.Y AND 0=ptF1.X-ptF2.X
    ///</remarks>
    static public bool CalculateInteceptLog(PointF ptLine1a,PointF ptLine1b,PointF ptLine2a,PointF ptLine2b,ref PointF pt) {//high
      // Same intersection logic in log10-log10 space, with IsZero used for the vertical and
      // horizontal tests and the result converted back with powers of ten; all coordinates must be
      // positive.
      double ptLine1aLogX = Math.Log10(ptLine1a.X);
      double ptLine1aLogY = Math.Log10(ptLine1a.Y);
      double ptLine2aLogX = Math.Log10(ptLine2a.X);
      double ptLine2aLogY = Math.Log10(ptLine2a.Y);
      double SlopeLog1X = ptLine1aLogX-Math.Log10(ptLine1b.X);
      double SlopeLog1Y = ptLine1aLogY-Math.Log10(ptLine1b.Y);
      double SlopeLog2X = ptLine2aLogX-Math.Log10(ptLine2b.X);
      double SlopeLog2Y = ptLine2aLogY-Math.Log10(ptLine2b.Y);
      if(IsZero(SlopeLog2X) && IsZero(SlopeLog1X)) {//Special condition, can not divide by zero
        if(FloatEqual(ptLine2aLogX,ptLine1aLogX)) {
          pt = ptLine1a;
          return true;
           }
        return false;//Never happens if there are true intersections
         }
      if(IsZero(SlopeLog2Y) && IsZero(SlopeLog1Y)) {
        if(FloatEqual(ptLine2aLogY,ptLine1aLogY)) {
          pt = ptLine1a;
          return true;
           }
        return false;//Never happens if there are true intersections
      }

      double ptLogX = -1;
      double ptLogY = -1;
      if(IsZero(SlopeLog2X)) {
        ptLogX = ptLine2aLogX;
        ptLogY = SlopeLog1Y/SlopeLog1X*(ptLogX-ptLine1aLogX)+ptLine1aLogY;
        }
      else if(IsZero(SlopeLog1X)) {
        ptLogX = ptLine1aLogX;
        ptLogY = SlopeLog2Y/SlopeLog2X*(ptLogX-ptLine2aLogX)+ptLine2aLogY;
        }
      else {
        double Line1Slope = SlopeLog1Y/SlopeLog1X;
        double Line2Slope = SlopeLog2Y/SlopeLog2X;
        if(Line1Slope != Line2Slope) {
          ptLogX = (float)(((Line1Slope*ptLine1aLogX)-(Line2Slope*ptLine2aLogX)+ptLine2aLogY-ptLine1aLogY)/(Line1Slope-Line2Slope));
          ptLogY = Line1Slope*(ptLogX-ptLine1aLogX)+ptLine1aLogY;
        }
        else {//These lines are parallel
          // Y=Mx+B
          // ptX = x
          ptLogX = ptLine1aLogX;
          ptLogY = (float)(Line2Slope*(ptLogX-ptLine2aLogX)+ptLine2aLogY);
          if(FloatEqual(ptLogY,ptLine1aLogY)) {//and the line is the same as ptLine2
            pt = ptLine1a;
            return true;
           }
          return false;
        }
      }
      pt = new PointF((float)Math.Pow(10,ptLogX),(float)Math.Pow(10,ptLogY));
      return true;
       }

    /// <summary>
    /// Default relative equality: ratio rounded to five decimals.
    /// </summary>
    static public bool FloatEqual(float x1,float x2) {
      return(FloatEqual(x1,x2,DefaultFloatEqualDigits));
       }

    static public bool FloatEqual(double x1,double x2) {
      return(FloatEqual(x1,x2,DefaultFloatEqualDigits));
       }

    static public bool FloatEqual(PointF pt1,PointF pt2) {
      return(FloatEqual(pt1.X,pt2.X,DefaultFloatEqualDigits) && FloatEqual(pt1.Y,pt2.Y,DefaultFloatEqualDigits));
       }

    /// <summary>
    /// The same reference (two nulls included) is equal; a single null or different lengths are
    /// not; otherwise points are compared pairwise.
    /// </summary>
    static public bool FloatEqual(PointF[] pts1,PointF[] pts2) {
      if(pts1 == pts2)
        return true;
      if(pts1 == null || pts2 == null ||
         pts1.Length != pts2.Length)
        return false;
      bool BoolValue = true;
      // The comparison sits in the loop's increment expression and the loop ends at the first
      // mismatch.
      for(int i = 0;BoolValue && i < pts1.Length;BoolValue &= FloatEqual(pts1[i],pts2[i]),i++);
      return BoolValue;
       }

    /// <summary>
    /// Strings are compared with ==; any other value is unboxed as float, so a boxed double or int,
    /// or a string paired with a non-string, throws InvalidCastException.
    /// </summary>
    static public bool Equal(object x1, object x2) {
      return ((x1 is string) ? ((string)x1==(string)x2) : FloatEqual((float)x1,(float)x2,DefaultFloatEqualDigits));
       }

    /// <returns>
    /// True if the values are equal up to 5 significant digits.  False otherwise.
    /// </returns>
    static public bool FloatEqual(float x1,float x2,int SigDigits) {
      // Relative test: x1/x2 rounded to SigDigits decimals must equal 1. With 2: 100.4 vs 100
      // gives 1.004, which rounds to 1.00 and is true, while 101 vs 100 is false. A zero x2 needs
      // exact equality, opposite signs fail, and NaN fails. The tolerance is scaled by x2 only.
      if(x2 != 0.0F)
        return Math.Round(x1/x2,SigDigits) == 1.0;
      return x1 == x2;
       }

    static public bool FloatEqual(GraphicsPath p1, GraphicsPath p2) {
      return FloatEqual(p1, p2, DefaultFloatEqualDigits);
    }

    /// <summary>
    /// Paths match when the point counts agree and every point type is equal and every point is
    /// equal within SigDigits.
    /// </summary>
    static public bool FloatEqual(GraphicsPath p1, GraphicsPath p2, int SigDigits) {
      bool eq = false;
      if (p1.PointCount == p2.PointCount) {
        eq = true;
        for (int i = 0; eq && i < p1.PointCount; i++)
          eq = p1.PathTypes[i] == p2.PathTypes[i] && FloatEqual(p1.PathPoints[i], p2.PathPoints[i], SigDigits);
      }
      return eq;
    }

    /// <returns>
    /// True if the difference between x1 and x2 is less than MaxPercentDiff, with x2 being 100%.
    /// </returns>
    static public bool FloatEqual(float x1,float x2,float MaxPercentDiff) {
      // Percent test: |x1 - x2|/|x2|*100 must be below MaxPercentDiff; 101 vs 100 with 2 is true.
      // An int third argument selects the SigDigits overload instead, so 2 and 2f give different
      // tests.
      if(x2 != 0.0F) {
        float PercentDiff = (x1-x2)/x2*100;
        return Math.Abs(PercentDiff) < MaxPercentDiff;
         }
    return x1 == x2;
  }

  /// <returns>
  /// True if the values are equal up to 5 significant digits.  False otherwise.
  /// </returns>
  static public bool FloatEqual(double x1,double x2,int SigDigits) {
    // Double form of the ratio test; the ratio is rounded in double precision.
    if(x2 != 0)
      return Math.Round(x1/x2,SigDigits) == 1;
    return x1 == x2;
     }

  /// <returns>
  /// True if the difference between x1 and x2 is less than MaxPercentDiff, with x2 being 100%.
  /// </returns>
  static public bool FloatEqual(double x1,double x2,float MaxPercentDiff) {
    // Double form of the percent test; x2 is the 100 percent base.
    if(x2 != 0.0F) {
      double PercentDiff = (x1-x2)/x2*100;
      return Math.Abs(PercentDiff) < MaxPercentDiff;
       }
    return x1 == x2;
     }

  static public bool FloatEqual(PointF pt1,PointF pt2,int SigDigits) {
    return FloatEqual(pt1.X,pt2.X,SigDigits) && FloatEqual(pt1.Y,pt2.Y,SigDigits);
     }

  static public bool FloatEqual(PointF pt1, PointF pt2, float MaxPercentDiff) {
    return FloatEqual(pt1.X, pt2.X, MaxPercentDiff) && FloatEqual(pt1.Y, pt2.Y, MaxPercentDiff);
  }

  static public bool FloatEqual(PointF[] pts1,PointF[] pts2,int SigDigits) {
    if(pts1 == pts2)
      return true;
    if(pts1 == null || pts2 == null ||
       pts1.Length != pts2.Length)
      return false;
    bool BoolValue = true;
    for(int i = 0;BoolValue && i < pts1.Length;BoolValue &= FloatEqual(pts1[i],pts2[i],SigDigits),i++);
    return BoolValue;
     }

  static public bool FloatEqual(PointF[] pts1,PointF[] pts2,float MaxPercentDiff) {
    if(pts1 == pts2)
      return true;
    if(pts1 == null || pts2 == null ||
       pts1.Length != pts2.Length)
      return false;
    bool BoolValue = true;
    for(int i = 0;BoolValue && i < pts1.Length;BoolValue &= FloatEqual(pts1[i],pts2[i],MaxPercentDiff),i++);
    return BoolValue;
     }

  static public bool Equal(object x1, object x2,int SigDigits) {
    return ((x1 is string) ? ((string)x1==(string)x2) : FloatEqual((float)x1,(float)x2,SigDigits));
     }

  static public bool Equal(object x1, object x2, float MaxPercentDiff) {
    return ((x1 is string) ? ((string)x1==(string)x2) : FloatEqual((float)x1,(float)x2,MaxPercentDiff));
     }

  /// <summary>
  /// Less than, or equal within the five-decimal ratio, so a value slightly above x2 still passes;
  /// NaN fails.
  /// </summary>
  static public bool FloatLE(float x1,float x2) {
    return(x1 < x2 || FloatEqual(x1,x2));
     }

  /// <summary>
  /// Orders points by ascending X, and for equal X by descending Y: (1,5) LE (1,3) is true but
  /// (1,3) LE (1,5) is false.
  /// </summary>
  static public bool FloatLE(PointF pt1,PointF pt2) {
    return(pt1.X < pt2.X || (FloatEqual(pt1.X,pt2.X) && (pt1.Y > pt2.Y || FloatEqual(pt1.Y,pt2.Y))));
     }

  static public bool FloatLE(double x1,double x2) {
    return(x1 < x2 || FloatEqual(x1,x2));
     }

  static public bool FloatGE(float x1,float x2) {
    return(x1 > x2 || FloatEqual(x1,x2));
     }

  static public bool FloatGE(double x1,double x2) {
    return(x1 > x2 || FloatEqual(x1,x2));
     }

  static public bool FloatLE(float x1,float x2,int SigDigits) {
    return(x1 < x2 || FloatEqual(x1,x2,SigDigits));
     }

  static public bool FloatLE(double x1,double x2,int SigDigits) {
    return(x1 < x2 || FloatEqual(x1,x2,SigDigits));
     }

  static public bool FloatGE(float x1,float x2,int SigDigits) {
    return(x1 > x2 || FloatEqual(x1,x2,SigDigits));
     }

  static public bool FloatGE(double x1,double x2,int SigDigits) {
    return(x1 > x2 || FloatEqual(x1,x2,SigDigits));
     }

  /// <summary>
  /// Percent-tolerant comparisons; MaxPercentDiff must be a float argument for these overloads to
  /// be chosen.
  /// </summary>
  static public bool FloatLE(float x1,float x2,float MaxPercentDiff) {
    return(x1 < x2 || FloatEqual(x1,x2,MaxPercentDiff));
     }

  static public bool FloatLE(double x1,double x2,float MaxPercentDiff) {
    return(x1 < x2 || FloatEqual(x1,x2,MaxPercentDiff));
     }

  static public bool FloatGE(float x1,float x2,float MaxPercentDiff) {
    return(x1 > x2 || FloatEqual(x1,x2,MaxPercentDiff));
     }

  static public bool FloatGE(double x1,double x2,float MaxPercentDiff) {
    return(x1 > x2 || FloatEqual(x1,x2,MaxPercentDiff));
     }

  /// <returns>
  /// Point in Points closest to Value.
  /// </returns>
  static public PointF NearestPoint(PointF Value,PointF[] Points) {
    // Linear nearest vertex; the comparison is strict, so the first of equally distant points
    // wins. An empty array gives PointF.Empty.
    int Nearest = -1;
    float MinimumDistance = float.MaxValue;
    for(int index = 0;index < Points.Length;index++) {
      float Dist = Distance(Value,Points[index]);
      if(Dist < MinimumDistance) {
        Nearest = index;
        MinimumDistance = Dist;
         }
       }
    if(0 <= Nearest)
      return Points[Nearest];
    return PointF.Empty;
     }

  /// <returns>
  /// Point in Points closest to Value.
  /// </returns>
  static public PointF NearestPointLog(PointF Value,PointF[] Points) {
      // Nearest vertex measured with the squared log-log distance, with the same first-wins rule
      // on ties.
      int Nearest = -1;
      float MinimumDistance = float.MaxValue;
      for(int index = 0;index < Points.Length;index++) {
          float Dist = SqrDistanceLog(Value,Points[index]);
          if(Dist < MinimumDistance) {
              Nearest = index;
              MinimumDistance = Dist;
              }
          }
      if(0 <= Nearest)
          return Points[Nearest];
      return PointF.Empty;
      }

  /// <returns>
  /// Index of Point in Points closest to pt.
  /// </returns>
  /// <remarks>
  /// If pt.IsEmpty is true Index == 0.
  /// </remarks>
  /// <remarks>
  /// Points need not be contiguous.
  /// </remarks>
  static internal int NearestPointIndex(PointF pt,PointF[] Points) {//Action=NearestPoint
    // Linear nearest vertex index by squared distance; -1 for a null or empty array.
    int Index = -1;
    if(Points != null) {
      float Dist = float.MaxValue;
      for(int i = 0;i < Points.Length;i++) {
        float TempDist = SqrDistance(Points[i],pt);
        if(TempDist < Dist) {
          Dist = TempDist;
          Index = i;
           }
         }
       }
    return Index;
     }

  /// <returns>
  /// Index of Point in Points closest to pt.
  /// </returns>
  /// <remarks>
  /// If pt.IsEmpty is true Index == 0.
  /// </remarks>
  /// <remarks>
  /// Points need not be contiguous.
  /// </remarks>
  static internal int NearestPointIndexLog(PointF pt,PointF[] Points) {
    // Log-log nearest vertex index; -1 for a null or empty array.
    int Index = -1;
    if(Points != null) {
      float Dist = float.MaxValue;
      for(int i = 0;i < Points.Length;i++) {
        float TempDist = SqrDistanceLog(Points[i],pt);
        if(TempDist < Dist) {
          Dist = TempDist;
          Index = i;
           }
         }
       }
    return Index;
     }

  /// <remarks>
  ///  Presumes that polyline is contiguous.
  /// </remarks>
  static public PointF NearestPointInterpolate(PointF pt,PointF[] Points) {
    // Starts at the nearest vertex, then projects pt onto the segment ending at that vertex and
    // the one after it. A foot replaces the vertex only when it falls within the segment's X and Y
    // ranges and is closer. Example: {(0,0),(10,0)} with (4,3) gives (4,0). A single point returns
    // itself.
    PointF rtnPt = PointF.Empty;
    int Index = NearestPointIndex(pt,Points);
    if(Index > -1) {
      int EndIndex = Math.Min(Points.Length-1,Index+1);
      rtnPt = Points[Index];
      float Dist = SqrDistance(pt,rtnPt);
      // Vertex 0 has no segment before it, so only the segment after it is tested; EndIndex is
      // fixed before this step.
      if(Index == 0)
        Index++;
      for(int i = Index;i <= EndIndex;i++) {
        PointF TestPt = PerpendicularIntesectPoint(Points[i-1],Points[i],pt);
        if(ValueInRange(TestPt.X,Points[i-1].X,Points[i].X) && ValueInRange(TestPt.Y,Points[i-1].Y,Points[i].Y)) {
          float TempDist = SqrDistance(pt,TestPt);
          if(TempDist < Dist) {
            rtnPt = TestPt;
            Dist = TempDist;
             }
           }
         }
       }
    return rtnPt;
     }

  /// <remarks>
  ///  Presumes that polyline is contiguous.
  /// </remarks>
  static public PointF NearestPointInterpolateLog(PointF pt,PointF[] Points) {//Action=NearestPoint
    // Log-log form: the nearest vertex and the perpendicular feet are measured in decades.
    PointF rtnPt = PointF.Empty;
    int Index = NearestPointIndexLog(pt,Points);
    if(Index > -1) {
      int EndIndex = Math.Min(Points.Length-1,Index+1);
      rtnPt = Points[Index];
      float Dist = SqrDistanceLog(pt,rtnPt);
      if(Index == 0)
        Index++;
      for(int i = Index;i <= EndIndex;i++) {
        PointF TestPt = PerpendicularIntesectPointLog(Points[i],Points[i-1],pt);
        if(ValueInRange(TestPt.X,Points[i-1].X,Points[i].X) && ValueInRange(TestPt.Y,Points[i-1].Y,Points[i].Y)) {
          float TempDist = SqrDistanceLog(pt,TestPt);
          if(TempDist < Dist) {
            rtnPt = TestPt;
            Dist = TempDist;
             }
           }
         }
       }
    return rtnPt;
     }

    /// <remarks>
    ///  Presumes that polyline is contiguous.
    /// </remarks>
    static public PointF NearestPointInterpolateLog( PointF pt, PointF[] Points, ref int Index ) {
        // Skips the nearest search and starts from the vertex index the caller gives. On return
        // Index names the start of the segment whose foot was chosen, or stays as given when the
        // vertex itself is nearest; -1 gives PointF.Empty.
        PointF rtnPt = PointF.Empty;
        if( Index > -1 ) {
            int StartIndex = Index;
            int EndIndex = Math.Min( Points.Length - 1, StartIndex + 1 );
            rtnPt = Points[StartIndex];
            float Dist = SqrDistanceLog( pt, rtnPt );
            if(StartIndex == 0)
                StartIndex++;
            for(int i = StartIndex; i <= EndIndex; i++) {
                PointF TestPt = PerpendicularIntesectPointLog( Points[i], Points[i - 1], pt );
                if(ValueInRange( TestPt.X, Points[i - 1].X, Points[i].X ) && ValueInRange( TestPt.Y, Points[i - 1].Y, Points[i].Y )) {
                    float TempDist = SqrDistanceLog( pt, TestPt );
                    if(TempDist < Dist) {
                        rtnPt = TestPt;
                        Dist = TempDist;
                        Index = i - 1;
                        }
                    }
                }
            }
        return rtnPt;
        }

    /// <returns>
    /// True if the slope of the line is less that 0.01.
    /// </returns>
  static public bool NearlyVertical(PointF pt1,PointF pt2) {
    // True when |dx/dy| < 0.01, within about 0.57 degrees of vertical. Example: (0,0),(0.5,100)
    // gives 0.005. Identical points count as vertical; dy zero with dx nonzero does not.
    double XDif = pt1.X-pt2.X;
    double YDif = pt1.Y-pt2.Y;
    if(IsZero(YDif))
      return IsZero(XDif);
    return Math.Abs(XDif/YDif) < 0.01;
     }

  /// <returns>
  /// True if the slope of the line is less that 0.01.
  /// </returns>
  static public bool NearlyVerticalLog(PointF pt1,PointF pt2) {
    // Natural logs are used, which is fine because the ratio of log differences is the same in any
    // base.
    double LogXDif = Math.Log(pt1.X)-Math.Log(pt2.X);
    double LogYDif = Math.Log(pt1.Y)-Math.Log(pt2.Y);
    if(IsZero(LogYDif))
      return IsZero(LogXDif);
    return Math.Abs(LogXDif/LogYDif) < 0.01;
     }

  /// <summary>
  /// Both ends are inclusive and the bounds may come in either order: 5 lies in (10, 1).
  /// </summary>
  static public bool ValueInRange(int val,int val1,int val2) {
    if(val == val1 || val == val2)
      return true;
    if(val1 < val2)
      return(val2 > val && val1 < val);
    return(val2 < val && val1 > val);
     }

  /// <summary>
  /// The ends match within FloatEqual tolerance and the interior test is strict; NaN is never in
  /// range.
  /// </summary>
  static public bool ValueInRange(float val,float val1,float val2) {
    if(FloatEqual(val,val1) || FloatEqual(val,val2))
      return true;
    if(val1 < val2)
      return(val2 > val && val1 < val);
    return(val2 < val && val1 > val);
     }

  /// <returns>
  /// True if (val, (val1-val2)/((Precise specified by SigDigits)^10)) within range.
  /// </returns>
  static public bool ValueInRange(float val,float val1,float val2,int SigDigits) {
    // Same inclusive test with the end matching done to SigDigits decimals of the ratio.
    if(FloatEqual(val,val1,SigDigits) || FloatEqual(val,val2,SigDigits))
      return true;
    if(val1 < val2)
      return(val2 > val && val1 < val);
    return(val2 < val && val1 > val);
     }

  /// <summary>
  /// Strictly between the bounds with exact comparisons; equal bounds leave nothing inside.
  /// </summary>
  static public bool ValueInsideRange(double val,double val1,double val2) {
    if(val1 < val2)
      return(val2 > val && val1 < val);
    return(val2 < val && val1 > val);
     }

  static public bool ValueInRange(double val,double val1,double val2) {
    if(FloatEqual(val,val1) || FloatEqual(val,val2))
      return true;
    if(val1 < val2)
      return(val2 > val && val1 < val);
    return(val2 < val && val1 > val);
     }

  /// <summary>
  /// Box test: both coordinates must lie within their respective ranges.
  /// </summary>
  static public bool ValueInRange(PointF val,PointF val1,PointF val2) {
    return ValueInRange(val.X,val1.X,val2.X) && ValueInRange(val.Y,val1.Y,val2.Y);
     }
  static public bool ValueInRange(PointF val,PointF val1,PointF val2,int SigDigits) {
    return ValueInRange(val.X,val1.X,val2.X,SigDigits) && ValueInRange(val.Y,val1.Y,val2.Y,SigDigits);
     }

  /// <summary>
  /// Arithmetic mean of a collection of PointF; an empty collection gives PointF.Empty and a null
  /// one throws.
  /// </summary>
  static public PointF Average(ICollection Points) {
    PointF ptAvg = PointF.Empty;
    if(0 < Points.Count) {
      foreach(PointF ptF in Points) {
        ptAvg.X+= ptF.X;
        ptAvg.Y+= ptF.Y;
         }
      ptAvg.X/=Points.Count;
      ptAvg.Y/=Points.Count;
       }
    return ptAvg;
     }

  /// <summary>
  /// Geometric mean per coordinate via the mean of log10. Example: (1,100) and (100,1) give
  /// (10,10).
  /// </summary>
  static public PointF AverageLog(ICollection Points) {
    PointF ptAvg = PointF.Empty;
    if(0 < Points.Count) {
      double XValueSum = 0;
      double YValueSum = 0;
      foreach(PointF ptF in Points) {
        XValueSum += Math.Log10(ptF.X);
        YValueSum += Math.Log10(ptF.Y);
         }
      ptAvg.X = (float)Math.Pow(10,XValueSum/Points.Count);
      ptAvg.Y = (float)Math.Pow(10,YValueSum/Points.Count);
       }
    return ptAvg;
     }

  /// <returns>
  /// For the average of a set of _2_ X values.
  /// </returns>
  static public float Average(float x1,float x2) {
    float rtnValue = (x1+x2)/2;
    return rtnValue;
     }

  /// <returns>
  /// For the average of a set of _2_ X values.
  /// </returns>
  static public double Average(double x1,double x2) {
    double rtnValue = (x1+x2)/2;
    return rtnValue;
     }

  /// <returns>
  /// For the average of a set of _2_ X values.
  /// </returns>
  static public Point Average(Point pt1,Point pt2) {
    // Integer division truncates toward zero: (1,1) and (2,4) give (1,2).
    Point rtnValue = new Point((pt1.X+pt2.X)/2,(pt1.Y+pt2.Y)/2);
    return rtnValue;
     }

  /// <returns>
  /// For the average of a set of _2_ X values.
  /// </returns>
  static public PointF Average(PointF pt1,PointF pt2) {
    PointF rtnValue = new PointF((pt1.X+pt2.X)/2,(pt1.Y+pt2.Y)/2);
    return rtnValue;
     }

  /// <returns>
  /// For the average of a set of _2_ X values.
  /// </returns>
  /// <remarks>
  ///  If either x1 or x2 is 0 x2 or x1 is returned respectively.
  /// </remarks>
  static public float AverageNonZero(float x1,float x2) {
    if(0.0F == x1)
      return x2;
    if(0.0F == x2)
      return x1;
    float rtnValue = (x1 + x2)/2;
    return rtnValue;
     }
  /// <summary>
  /// PointF.Empty counts as missing, so the other point is returned; two empty points give Empty.
  /// </summary>
  static public PointF AverageNotEmpty(PointF pt1,PointF pt2) {
    if(pt2.IsEmpty)
      return pt1;
    if(pt1.IsEmpty)
      return pt2;
    return new PointF((pt1.X+pt2.X)/2,(pt1.Y+pt2.Y)/2);
     }
  static public Point AverageNotEmpty(Point pt1, Point pt2) {
    if(pt2.IsEmpty)
      return pt1;
    if(pt1.IsEmpty)
      return pt2;
    return new Point((pt1.X+pt2.X)/2,(pt1.Y+pt2.Y)/2);
     }

  /// <returns>
  /// For the average of a set of _2_ X values.
  /// </returns>
  static public float AverageLog(float x1,float x2) {
    // Geometric mean sqrt(x1*x2): 1 and 100 give 10. A negative product gives NaN.
    float rtnValue = (float)Math.Sqrt(x1*x2);
    return rtnValue;
     }

  /// <returns>
  /// For the average of a set of _2_ X values.
  /// </returns>
  static public double AverageLog(double x1,double x2) {
    double rtnValue = Math.Sqrt(x1*x2);
    return rtnValue;
     }

  /// <returns>
  /// For the average of a set of _2_ X values.
  /// </returns>
  static public PointF AverageLog(PointF pt1,PointF pt2) {
    PointF rtnValue = new PointF(AverageLog(pt1.X,pt2.X),AverageLog(pt1.Y,pt2.Y));
    return rtnValue;
     }

  /// <summary>
  /// Writes the run's average X into the Similar.Count entries just before index i, from
  /// Points[i-1] back to Points[i-Count]; callers pass the index one past the run.
  /// </summary>
  static protected void SetAverageX(int i,PointF[] Points,ArrayList Similar) {
    float XAve = Average(Similar).X;
    for(int j = 1;j <= Similar.Count;j++)
      Points[i-j].X = XAve;
     }

  /// <summary>
  /// Y counterpart of SetAverageX, writing into the same index range.
  /// </summary>
  static protected void SetAverageY(int i,PointF[] Points,ArrayList Similar) {
    float YAve = Average(Similar).Y;
    for(int j = 1;j <= Similar.Count;j++)
      Points[i-j].Y = YAve;
     }

  /// <summary>
  /// Edits Points in place. It finds runs of consecutive points whose X matches the run's first
  /// point while Y differs, and likewise runs sharing Y. An X run is set to its average X only if
  /// some member lies left of the first, and a Y run to its average Y only if some member rises
  /// above it.
  /// </summary>
  static public void ProcessPoints(PointF[] Points) {
    ArrayList SimilarX = new ArrayList();
    ArrayList SimilarY = new ArrayList();
    bool DoSimilarXAverage = false;
    bool DoSimilarYAverage = false;
    int BeginSimilarIndex = 0;
    for(int i = 1;i < Points.Length;i++) {
      // Two-decimal ratio test, about half a percent relative, against the run's first point
      // rather than the previous point.
      bool IsEqualX = FloatEqual(Points[i].X,Points[BeginSimilarIndex].X,2);
      bool IsEqualY = FloatEqual(Points[i].Y,Points[BeginSimilarIndex].Y,2);
      // Example: {(1,1),(1.001,2),(0.999,3),(5,4)} gathers the first three as an X run; 0.999 < 1
      // marks it, and at (5,4) their X becomes (1 + 1.001 + 0.999)/3 = 1.0.
      if(IsEqualX && !IsEqualY) {
        if(0 == SimilarX.Count)
          SimilarX.Add(Points[BeginSimilarIndex]);
        SimilarX.Add(Points[i]);
        if(Points[i].X < Points[BeginSimilarIndex].X)
          DoSimilarXAverage = true;
         }
      else if(0 < SimilarX.Count) {
        if(DoSimilarXAverage)
          SetAverageX(i,Points,SimilarX);
        SimilarX.Clear();
        DoSimilarXAverage = false;
         }

      if(IsEqualY && !IsEqualX) {
        if(0 == SimilarY.Count)
          SimilarY.Add(Points[BeginSimilarIndex]);
        SimilarY.Add(Points[i]);
        if(Points[i].Y > Points[BeginSimilarIndex].Y)
          DoSimilarYAverage = true;
         }
      else if(0 < SimilarY.Count) {
        if(DoSimilarYAverage)
          SetAverageY(i,Points,SimilarY);
        SimilarY.Clear();
        DoSimilarYAverage = false;
         }

      // The run's first point moves only while no run is open, so every member is compared with
      // the same first point.
      if(0 == SimilarX.Count && 0 == SimilarY.Count)
        BeginSimilarIndex = i;
       }
    // Runs still open at the end are written using Points.Length, so the last Count entries get
    // the average.
    if(DoSimilarXAverage)
      SetAverageX(Points.Length,Points,SimilarX);
    if(DoSimilarYAverage)
      SetAverageY(Points.Length,Points,SimilarY);
     }

  /// <summary>
  /// Values at or below zero become ShouldBePositive; NaN fails the comparison and comes back
  /// unchanged.
  /// </summary>
  static public float MakePositive(float Val) {
    if(0.0F >= Val)
      return ShouldBePositive;
    return Val;
     }

  static public PointF MakePositive(PointF Val) {
    PointF ptF = Val;
    if(0.0F >= ptF.X)
      ptF.X = ShouldBePositive;
    if(0.0F >= ptF.Y)
      ptF.Y = ShouldBePositive;
    return ptF;
     }

  /// <summary>
  /// Inserts x and Evaluate(x) at the same position in both parallel lists, so entry k of each
  /// belongs to one point; the values are boxed floats and are read back by unboxing.
  /// </summary>
  static private void NewPoint(int Pos,float x,Evaluate Evaluate,ArrayList xValues,ArrayList yValues) {
    float y = Evaluate(x);
    xValues.Insert(Pos,x);
    yValues.Insert(Pos,y);
     }

  static private void NewPoint(int Pos,float x,float y,ArrayList xValues,ArrayList yValues) {
    xValues.Insert(Pos,x);
    yValues.Insert(Pos,y);
     }

  /// <summary>
  /// Refines between entries Pos-1 and Pos by inserting a point at the geometric mean of their x,
  /// the midpoint in log space. The first two levels always split; deeper, a split happens only
  /// when log10 of the true y differs from the log-log straight line by at least 0.3 percent. X
  /// values and function values must be positive.
  /// </summary>
  static private void MakeSmooth(int Pos,int Level,Evaluate Evaluate,ArrayList xValues,ArrayList yValues) {
    float x0 = (float)xValues[Pos-1];
    float x2 = (float)xValues[Pos];
    float x1 = (float)Math.Sqrt(x0*x2);
    float y1 = Evaluate(x1);
    bool MakeSmoother = 2 > Level;
    if(!MakeSmoother) {
      // Compares the function's log10 y at the midpoint with the value on the log-log chord
      // between the neighbours, as a relative error.
      float yi = (float)Math.Log10(y1);
      float xi = (float)Math.Log10(x1);
      float x0i = (float)Math.Log10(x0);
      float y0i = (float)Math.Log10((float)yValues[Pos-1]);
      float x2i = (float)Math.Log10(x2);
      float y2i = (float)Math.Log10((float)yValues[Pos]);
      float yiCalc = LinearInterpolate(xi,x0i,y0i,x2i,y2i);
      MakeSmoother = FloatGE((double)Math.Abs((yi-yiCalc)/yi),0.003);
       }
    if(MakeSmoother) {
      NewPoint(Pos,x1,y1,xValues,yValues);
      Level++;
      // Inserting at Pos pushes the right neighbour to Pos+1, so the right half is refined first;
      // insertions there leave indices Pos-1 and Pos valid for the left half.
      MakeSmooth(Pos+1,Level,Evaluate,xValues,yValues);
      MakeSmooth(Pos,Level,Evaluate,xValues,yValues);
       }
     }

#region MakeSmooth Log Scale Y
  /// <summary>
  /// Inserts a point chosen by y, with x computed from the inverse function.
  /// </summary>
  static private void NewPointY(int Pos,float y,Evaluate InverseEvaluate,ArrayList xValues,ArrayList yValues) {
    float x = InverseEvaluate(y);
    xValues.Insert(Pos,x);
    yValues.Insert(Pos,y);
     }

  /// <summary>
  /// Same subdivision as MakeSmooth, but splitting at the geometric mean of y and testing log10 x
  /// against the log-log chord with tolerance s_PercentError.
  /// </summary>
  static private void MakeSmoothY(int Pos,int Level, Evaluate InverseEvaluate,ArrayList xValues,ArrayList yValues) {
    float y0 = (float)yValues[Pos-1];
    float y2 = (float)yValues[Pos];
    float y1 = (float)Math.Sqrt(y0*y2);
    float x1 = InverseEvaluate(y1);
    bool MakeSmoother = 2 > Level;
    if(!MakeSmoother) {
      float xi = (float)Math.Log10(x1);
      float yi = (float)Math.Log10(y1);
      float x0 = (float)Math.Log10((float)xValues[Pos-1]);
      float y0i = (float)Math.Log10(y0);
      float x2 = (float)Math.Log10((float)xValues[Pos]);
      float y2i = (float)Math.Log10(y2);
      float xiCalc = LinearInterpolateY(yi,x0,y0i,x2,y2i);
      MakeSmoother = FloatGE(Math.Abs((xi-xiCalc)/xi),s_PercentError);
       }
    if(MakeSmoother) {
      NewPoint(Pos,x1,y1,xValues,yValues);
      Level++;
      MakeSmoothY(Pos+1,Level,InverseEvaluate,xValues,yValues);
      MakeSmoothY(Pos,Level,InverseEvaluate,xValues,yValues);
       }
     }
#endregion Log Scale Y

  /// <summary>
  /// Seeds the lists with both x ends and refines between them; points come out in ascending x from
  /// MinXVal. Example: y = x^2 on [1,100] lies on a log-log line, so only the two forced levels run
  /// and the curve has 5 points at x 1, 3.16, 10, 31.6 and 100.
  /// </summary>
  static public PointF[] MakeSmoothCurveX(float MinXVal,float MaxXVal,Evaluate Evaluate) {
    ArrayList Xvalues = new ArrayList();
    ArrayList Yvalues = new ArrayList();
    NewPoint(0,MinXVal,Evaluate,Xvalues,Yvalues);
    NewPoint(1,MaxXVal,Evaluate,Xvalues,Yvalues);
    MakeSmooth(1,0,Evaluate,Xvalues,Yvalues);
    PointF[] rtnPts = new PointF[Xvalues.Count];
    for(int index = 0;index < Xvalues.Count;index++)
      rtnPts[index] = new PointF((float)Xvalues[index],(float)Yvalues[index]);
    return rtnPts;
     }

  /// <summary>
  /// Seeds with both y ends and refines using the inverse function; points come out ordered from
  /// MinYVal.
  /// </summary>
  static public PointF[] MakeSmoothCurveY(float MinYVal,float MaxYVal,Evaluate InverseEvaluate) {
    ArrayList Xvalues = new ArrayList();
    ArrayList Yvalues = new ArrayList();

    NewPointY(0,MinYVal,InverseEvaluate,Xvalues,Yvalues);
    NewPointY(1,MaxYVal,InverseEvaluate,Xvalues,Yvalues);
    MakeSmoothY(1,0,InverseEvaluate,Xvalues,Yvalues);
    PointF[] rtnPts = new PointF[Xvalues.Count];
    for(int index = 0;index < Xvalues.Count;index++)
      rtnPts[index] = new PointF((float)Xvalues[index],(float)Yvalues[index]);
    return rtnPts;
     }

  /// <summary>
  /// Clamp; Min is tested first, so if Min &gt; Max a value below Min returns Min. Example: (15, 0,
  /// 10) gives 10.
  /// </summary>
  static public int MakeValueInRange(int Val,int Min,int Max) {
    if(Val < Min)
      return Min;
    if(Val > Max)
      return Max;
    return Val;
     }
  /// <summary>
  /// Returns either Min, Max or Val.
  /// </summary>
  static public float MakeValueInRange(float Val,float Min,float Max) {
    // NaN fails both comparisons and is returned unchanged.
    if(Val < Min)
      return Min;
    if(Val > Max)
      return Max;
    return Val;
     }
  /// <summary>
  /// Returns either Min, Max or Val.
  /// </summary>
  static public double MakeValueInRange(double Val,double Min,double Max) {
    if(Val < Min)
      return Min;
    if(Val > Max)
      return Max;
    return Val;
     }
  /// <summary>
  /// Returns a point where the x and y values are within the respective ranges of Min and Max.
  /// </summary>
  static public Point MakeValueInRange(Point Val,Point Min,Point Max) {
    int x = MakeValueInRange(Val.X,Min.X,Max.X);
    int y = MakeValueInRange(Val.Y,Min.Y,Max.Y);
    return new Point(x,y);
     }
  /// <summary>
  /// Returns a point where the x and y values are within the respective ranges of Area.Left/Right and Area.Top/Bottom.
  /// </summary>
  static public Point MakeValueInRange(Point Val,Rectangle Area) {
    // Rectangle.Right and Bottom equal X+Width and Y+Height, so a point can be clamped onto them.
    int x = MakeValueInRange(Val.X,Area.Left,Area.Right);
    int y = MakeValueInRange(Val.Y,Area.Top,Area.Bottom);
    return new Point(x,y);
     }
  /// <summary>
  /// Returns a point where the x and y values are within the respective ranges of Min and Max.
  /// </summary>
  static public PointF MakeValueInRange(PointF Val,PointF Min,PointF Max) {//Action=MakeInRange
    float x = MakeValueInRange(Val.X,Min.X,Max.X);
    float y = MakeValueInRange(Val.Y,Min.Y,Max.Y);
    return new PointF(x,y);
     }
  /// <summary>
  /// Returns a rectangle where the first is within the second.  SubArea must match the size of SuperArea.
  /// </summary>
  static public Rectangle MakeValueInRange(Rectangle SubArea,Rectangle SuperArea) {
    // Goes through the RectangleF overload and truncates the result back to integers.
    RectangleF rectF = MakeValueInRange(new RectangleF(SubArea.X,SubArea.Y,SubArea.Width,SubArea.Height),
                                        new RectangleF(SuperArea.X,SuperArea.Y,SuperArea.Width,SuperArea.Height));
    return new Rectangle((int)rectF.X,(int)rectF.Y,(int)rectF.Width,(int)rectF.Height);
     }
  /// <summary>
  /// Returns a rectangle where the first is within the second.  SubArea must match the size of SuperArea.
  /// </summary>
  static public RectangleF MakeValueInRange(RectangleF SubArea,RectangleF SuperArea) {
    // Keeps SubArea's size and shifts it inside SuperArea on each axis where SuperArea is larger;
    // on an axis where it is not larger, the location snaps to SuperArea's edge. Example: Super
    // (0,0,100,100) with Sub (90,10,20,20) gives (80,10,20,20).
    PointF ptLoc = SuperArea.Location;
    SizeF size = SubArea.Size;
    if(SuperArea.Width > SubArea.Width)
      ptLoc.X = MakeValueInRange(SubArea.Left,SuperArea.Left,SuperArea.Right-SubArea.Width);
    if(SuperArea.Height > SubArea.Height)
      ptLoc.Y = MakeValueInRange(SubArea.Top,SuperArea.Top,SuperArea.Bottom-SubArea.Height);
    return new RectangleF(ptLoc,size);
     }

  // This is used for drawing tick marks on a line graph.  It will find a point intersecting line
  // from value1 to value2
  // Value1.X      Value1.Y    Max.X    Max.Y      Min.X
  //    A            Y            B    D    C        Z
  //    |            |            |    |    |        |
  //    |            |            |    |    |  Value1|
  //    |            |            |    |    |  |     |
  //    |            |            |    |    |  |     |
  //    |       Value1------------+----+----+--|-----+   Y
  //    |            |            |    |    |  |     |
  //    |            |            |    |    |  |     |
  //    |            |            |    |    |  |     |
  //    |            |            |    | Value2  |     |
  //    |            |            |    |    |    |     |
  //    |            |            |    |    |    |     |
  //    |            |            |    |    |    |     |
  //    |   Value1---+----+---------+----+----+----+     | X
  //    |            |            |    |    |    |     |
  //    |            |            |    |    |    |     |
  //    |            |            |    |    |    |     |
  //    +------------+------------+----+----+----+-----+
  static public PointF MakeValueInRange(PointF Val,PointF Min,PointF Max,PointF[] Values) {
    // A Val inside the box is returned as is. Otherwise the polyline's crossings with the four box
    // edges are computed, the ones that land inside the box are kept, and the one nearest Val is
    // returned, or PointF.Empty if none land inside. The edge lookups assume X and Y both ascend,
    // and end segments are extrapolated.
    if(ValueInRange(Val,Min,Max))
      return Val;
    ArrayList Pts = new ArrayList();
    //Points
    //A  B
    //D
    //C
    //Z
    //1 Find B if possible
    PointF pt = new PointF(Max.X,LinearInterpolate(Max.X,Values));
    // NaN results from a missed interpolation fail ValueInRange and are dropped here.
    if(ValueInRange(pt,Min,Max))
      Pts.Add(pt);
    //Find D if possible
    pt = new PointF(LinearInterpolateY(Max.Y,Values),Max.Y);
    if(ValueInRange(pt,Min,Max))
      Pts.Add(pt);
    //2 Find C
    pt = new PointF(Min.X,LinearInterpolate(Min.X,Values));
    if(ValueInRange(pt,Min,Max))
      Pts.Add(pt);
    //Find Z
    pt = new PointF(LinearInterpolateY(Min.Y,Values),Min.Y);
    if(ValueInRange(pt,Min,Max))
      Pts.Add(pt);
    //All cases should have found at least one Pt

    //Find the closest pt which is in range
    int Nearest = -1;
    float MinimumDist = float.MaxValue;
    for(int i = 0;i < Pts.Count;i++) {
      float Dist = Distance(Val,(PointF)Pts[i]);
      if(Dist < MinimumDist) {
        Nearest = i;
        MinimumDist = Dist;
         }
       }
    if(0 <= Nearest)
      return(PointF)Pts[Nearest];//return pt
    return PointF.Empty;
     }

  /// <summary>
  /// Pulls the first and last points into the box, then returns the middle of the visible stretch:
  /// the mean X when both ends share a Y, otherwise the X where the data reaches the mean Y. Falls
  /// back to the mean of the two ends, and returns PointF.Empty for null or empty data or when an
  /// end cannot be brought in.
  /// </summary>
  static public PointF AverageValueInRange(PointF[] Values,PointF Min,PointF Max) {
    if(Values != null && 0 < Values.Length) {
      PointF Val = Values[0];
      PointF ValEnd = Values[Values.Length-1];

      // An outside start is replaced by the crossing at the left edge, or failing that the bottom
      // edge, which assumes the data rises from lower left.
      if(!ValueInRange(Val,Min,Max)) {   //find value within the visible range
        PointF pt = new PointF(Min.X,LinearInterpolate(Min.X,Values));//Not in range this should be the Lower Left.
        if(ValueInRange(pt,Min,Max))
          Val = pt;
        else {
          pt = new PointF(LinearInterpolateY(Min.Y,Values),Min.Y);    //find y value at bottom wall
          if(ValueInRange(pt,Min,Max))
            Val = pt;
          else//Non in range both endpoints are either left or right of the viewing area
            return PointF.Empty;
               }
         }
      // An outside end is replaced by the crossing at the top edge, or failing that the right
      // edge.
      if(!ValueInRange(ValEnd,Min,Max)) {   //find value within the visible range
        PointF pt = new PointF(LinearInterpolateY(Max.Y,Values),Max.Y);//Not in range this should be the upper right.
        if(ValueInRange(pt,Min,Max))
          ValEnd = pt;
        else {
          pt = new PointF(Max.X,LinearInterpolate(Max.X,Values));    //find x value at right wall
          if(ValueInRange(pt,Min,Max))
            ValEnd = pt;
          else//Non in range both endpoints are either left or right of the viewing area
            return PointF.Empty;
               }
         }

      // Equal end Ys make the inverse lookup ambiguous, so the X midpoint is used directly.
      if(FloatEqual(ValEnd.Y,Val.Y)) {
        float x = (ValEnd.X+Val.X)/2;
        float y = Val.Y;
        if(!Single.IsNaN(y))//shouldn't happen
          return new PointF(x,y);
        }
      else {
        float y = (ValEnd.Y+Val.Y)/2;
        float x = LinearInterpolateY(y,Values);
        if(!Single.IsNaN(x))
          return new PointF(x,y);
         }
      return Average(Val,ValEnd);
       }
    return PointF.Empty;
     }

  // Finds the point in the data which Distance apart
  static public PointF ValueInRangeAtFraction(PointF[] Values,PointF Min,PointF Max,float Fraction) {
    // Same clipping as AverageValueInRange, but the point is taken at Fraction of the way from the
    // clipped end back toward the clipped start: 0 gives the end, 1 the start. Example: end Y 20,
    // start Y 10, Fraction 0.25 gives y 17.5.
    if(Values != null && 0 < Values.Length) {
      PointF Val = Values[0];
      PointF ValEnd = Values[Values.Length-1];

      if(!ValueInRange(Val,Min,Max)) {   //find value within the visible range
        PointF pt = new PointF(Min.X,LinearInterpolate(Min.X,Values));//Not in range this should be the Lower Left.
        if(ValueInRange(pt,Min,Max))
          Val = pt;
        else {
          pt = new PointF(LinearInterpolateY(Min.Y,Values),Min.Y);    //find y value at bottom wall
          if(ValueInRange(pt,Min,Max))
            Val = pt;
          else//Non in range both endpoints are either left or right of the viewing area
            return PointF.Empty;
               }
         }
      if(!ValueInRange(ValEnd,Min,Max)) {   //find value within the visible range
        PointF pt = new PointF(LinearInterpolateY(Max.Y,Values),Max.Y);//Not in range this should be the upper right.
        if(ValueInRange(pt,Min,Max))
          ValEnd = pt;
        else {
          pt = new PointF(Max.X,LinearInterpolate(Max.X,Values));    //find x value at right wall
          if(ValueInRange(pt,Min,Max))
            ValEnd = pt;
          else//Non in range both endpoints are either left or right of the viewing area
            return PointF.Empty;
               }
         }

      if(FloatEqual(ValEnd.Y,Val.Y)) {
        float x = (ValEnd.X+(Val.X-ValEnd.X)*Fraction);
        float y = Val.Y;
        if(!Single.IsNaN(y))//shouldn't happen
          return new PointF(x,y);
        }
      else {
        float y = (ValEnd.Y+(Val.Y-ValEnd.Y)*Fraction);
        float x = LinearInterpolateY(y,Values);
        if(!Single.IsNaN(x))
          return new PointF(x,y);
         }
      return Average(Val,ValEnd);
       }
    return PointF.Empty;
     }

  /// <summary>
  /// Scans forward for the first point inside the box and returns it, with i set to its index. If
  /// none is inside, PointF.Empty comes back and i is 0 when the first point is nearer Min than the
  /// last, otherwise the last index. Null or empty input gives Empty with i 0.
  /// </summary>
  static public PointF FirstValueInRange(PointF[] Values,PointF Min,PointF Max,out int i) {
    i = 0;
    if(Values != null && 0 < Values.Length) {
      int LastIndex = Values.Length-1;
      PointF pt = Values[0];
      while(!ValueInRange(pt,Min,Max)) {
        if(i == LastIndex) {
          if(Distance(Values[0],Min) < Distance(Values[LastIndex],Min))
            i = 0;
          return PointF.Empty;
        }
        pt = Values[++i];
         }
      return pt;
       }
    return PointF.Empty;
     }

  /// <summary>
  /// Absolute test against s_Epsilon (1e-10 unless changed); NaN is not zero.
  /// </summary>
  static public bool IsZero(double Val) {
    bool rVal = Math.Abs(Val) < s_Epsilon;
    return rVal;
     }
  /// <summary>
  /// Mirror of FirstValueInRange scanning backward from the end. If none is inside, i becomes the
  /// last index when the last point is nearer Max than the first, otherwise 0.
  /// </summary>
  static public PointF LastValueInRange(PointF[] Values,PointF Min,PointF Max,out int i) {
    i = 0;
    if(Values != null && 0 < Values.Length) {
      int LastIndex = Values.Length-1;
      PointF pt = Values[LastIndex];
      i = LastIndex;
      while(!ValueInRange(pt,Min,Max)) {
        if(0 >= i) {
          if(Distance(Values[LastIndex],Max) < Distance(Values[0],Max))
            i = LastIndex;
          return PointF.Empty;
        }
        pt = Values[--i];
         }
      return pt;
       }
    return PointF.Empty;
     }

  /// <summary>
  /// Returns -1 if no corresponding value is found.
  /// </summary>
  static public double IntersectCircleX(double X,PointF Center,double Radius,bool Upper) {//high
    // Y where the vertical line at X meets the circle. X at either side of the circle, within
    // tolerance, returns Center.Y. Inside, y^2 - 2k*y + k^2 + (X-h)^2 - r^2 = 0 is solved and
    // Upper picks the larger root. Example: centre (0,0), r 5, X 3 gives +/-4, so 4 when Upper.
    double Min = Center.X-Radius;
    double Max = Center.X+Radius;
    if(FloatEqual(X,Min) || FloatEqual(X,Max))
      return Center.Y;
    if(ValueInsideRange(X,Min,Max)) {
      double a = 1;
      double b = -2*Center.Y;
      double Temp = X-Center.X;
      double c = Center.Y*Center.Y+Temp*Temp-Radius*Radius;
      double y1 = -1;
      double y2 = -1;
      if(QuadraticEquation(a,b,c,out y1,out y2)) {
        if(Upper)
          return Math.Max(y1,y2);
        return Math.Min(y1,y2);
         }
       }
    return -1;
     }

  /// <summary>
  /// Returns -1 if no corresponding value is found.
  /// </summary>
  static public double IntersectCircleY(double Y,PointF Center,double Radius,bool Upper) {
    // X where the horizontal line at Y meets the circle, with ends included by ValueInRange; Upper
    // picks the larger x. -1 is returned when there is no solution.
    if(ValueInRange(Y,Center.Y-Radius,Center.Y+Radius)) {
      double a = 1;
      double b = -2*Center.X;
      double Temp = Y-Center.Y;
      double c = Center.X*Center.X+Temp*Temp-Radius*Radius;
      double x1 = -1;
      double x2 = -1;
      if(QuadraticEquation(a,b,c,out x1,out x2)) {
        if(Upper)
          return Math.Max(x1,x2);
        return Math.Min(x1,x2);
         }
       }
    return -1;
     }

  /// <returns>Return empty if there is not an intersection.</returns>
  static public PointF[] IntersectCircleLine(PointF Center,double Radius,PointF pt1,PointF pt2,bool Upper) {//low
    // Vertical and horizontal lines are passed to the single-axis routines and give a one-point
    // array. A sloped line gives both crossings of its infinite extension with the circle, or null
    // when it misses.
    if(FloatEqual(pt1.X,pt2.X)) {
      double y = IntersectCircleX(pt1.X,Center,Radius,Upper);
      return new PointF[] {new PointF(pt1.X,(float)y)};
       }
    if(FloatEqual(pt1.Y,pt2.Y)) {
      double x = IntersectCircleY(pt1.Y,Center,Radius,Upper);
      return new PointF[] {new PointF((float)x,pt1.Y)};
       }
    //
    //  x = c   ///Slope intercept eq.
    //  y = mx + b
    //                                     2                    2
    //  (x - x ) + (y - y ) = radius^2 of the Circle
    //        0         0
    //
    //  if x0, y0 are 0  then
    //
    //      2   2    2
    //  c + m c + 2 m b c + b^2 = r^2
    //
    //   2     2               2
    //  m c + m  c + 2 m b c + b  - r^2 = 0
    //
    //             2                  2
    //  c (1 + m^2) + (2 m b) c + (b  - r^2) = 0
    //
    //  x = [ -m b +/- SQRT (r^2 - b^2 ) ] / (1 + m^2)
    double slope = (pt1.Y-pt2.Y)/(pt1.X-pt2.X);
    // With y = m*x + b: example centre (0,0), r 5 and the line through (0,1) and (1,2) (m 1, b 1)
    // give (3,4) and (-4,-3).
    double intercept = pt1.Y-pt1.X*slope;
    double h = Center.X;
    double k = Center.Y;
    double m = slope;
    double b = intercept;
    double m1 = 1.0+m*m;
    if(0.0 > m1)
      return null;
    double SQRTm1 = Math.Sqrt(m1);
    // Term1 is the signed perpendicular distance from the centre to the line; Term2 is the squared
    // half-chord projected onto the X axis, (r^2 - d^2)/(1 + m^2).
    double Term1 = (k-m*h-b)/SQRTm1; // A ~ R
    double Term2 = (Radius*Radius-Term1*Term1)/m1;
    if(0 > Term2)
      return null;
    double Term3 = Math.Sqrt(Term2);
    //these are the x and y intercepts
    double x1 = (m*k+h-m*b)/m1+Term3;
    // (m*k + h - m*b)/m1 is the X of the perpendicular foot from the centre; the two crossings sit
    // Term3 either side of it in X and m*Term3 in Y.
    double y1 = (m*m*k+m*h+b)/m1+m*Term3;
    double x2 = (m*k+h-m*b)/m1-Term3;
    double y2 = (m*m*k+m*h+b)/m1-m*Term3;

    return new PointF[] {new PointF((float)x1,(float)y1),new PointF((float)x2,(float)y2)};
     }

  /// <summary>
  /// Null-tolerant bounds check for an index.
  /// </summary>
  static public bool ValidArrayIndex(Array Array,int Index) {
    return Array != null && 0 <= Index && Index < Array.Length;
     }

  static public bool ValidArrayIndex(ICollection Array,int Index) {
    return Array != null && 0 <= Index && Index < Array.Count;
     }

  /// <summary>
  /// True for values strictly above s_Epsilon that are neither NaN nor +Infinity, so Log10 gives a
  /// finite result. Example: 1e-11 fails.
  /// </summary>
  static public bool ValidLogFloat(float Value) {
    return !Single.IsNaN(Value) && s_Epsilon < Value && !Single.IsPositiveInfinity(Value);
     }

  /// <summary>
  /// Here the lower limit is inclusive, so an Epsilon of 0 lets 0 pass.
  /// </summary>
  static public bool ValidLogFloat(float Value,float Epsilon) {
    return!Single.IsNaN(Value) && Epsilon <= Value && !Single.IsPositiveInfinity(Value);
     }

  static public bool ValidLogFloat(PointF Value) {
    return ValidLogFloat(Value.X) && ValidLogFloat(Value.Y);
     }

  static public bool ValidLogFloat(PointF Value,float Epsilon) {
    return ValidLogFloat(Value.X,Epsilon) && ValidLogFloat(Value.Y,Epsilon);
     }

  /// <remarks>
  /// Returns Float.PositiveInfinity if a vertical line and 0 if a horizontal line.
  /// </remarks>
  static public float Slope(PointF pt1,PointF pt2) {
    // Exact zero tests: a zero X difference, identical points included, gives +Infinity whatever
    // the direction.
    float delx = pt1.X-pt2.X;
    float dely = pt1.Y-pt2.Y;
    if(delx == 0)//Vertical
      return float.PositiveInfinity;
    if(dely == 0)
      return 0;
    return dely/delx;
     }

  /// <summary>
  /// Power law through pt with exponent LogSlope: Y = pt.Y*(X/pt.X)^LogSlope. Example: pt (10,100),
  /// LogSlope 2, X 100 gives 10^(2 + 1*2) = 10000.
  /// </summary>
  static public float LogLineEquation(float X,float LogSlope,PointF pt) {
      double rtn = Math.Pow(10,Math.Log10(pt.Y)+((Math.Log10((double)X)-Math.Log10(pt.X))*LogSlope));
      return(float)rtn;
       }

  /// <param name="Data">Collection of PointF.</param>
  static public bool VerifyIncreasingX(ICollection Data) {
    // Needs at least two elements, all PointF, with X never dropping beyond FloatEqual tolerance.
    // Example: X {1,1,2} passes and {2,1} fails. A NaN X fails because FloatLE is false for it.
    if(Data == null || 1 >= Data.Count)
      return false;
    float LastX = float.MinValue;
    foreach(object value in Data) {
      if(value is PointF) {
        float CurrentX = ((PointF)value).X;
        if(!FloatLE(LastX,CurrentX))
          return false;
        LastX = CurrentX;
         }
      else
        return false;
       }
    return true;
     }

  /// <param name="Data">Collection of PointF.</param>
  static public bool VerifyPointFData(ICollection Data) {
    // Needs a non-null collection of at least two elements, all of them PointF;
    // LinearInterpolate's ArrayList overload relies on this before it unboxes.
    if(Data == null || 1 >= Data.Count)
      return false;
    foreach(object value in Data) {
      if(!(value is PointF))
        return false;
       }
    return true;
     }

    #endregion ArrayList of PointF
    }
  }
