/*
 * Draws one curve band of a protection device from exactly one kind of equation: a power equation,
 * an exponential time curve or the base class's line equation. Setting one of them clears the
 * others and points EquationStore at it. The X limits come from the active equation's minimum and
 * maximum X, converted between nominal and axis units by the power equation's ScaleX. Points
 * between the chain limits are clipped to MinimumThreshold, and a copy of them is cached in
 * DataPoints2 for intercept searches against other curves. When the owner uses keep-lowest-curve,
 * cloning, visibility and intercepts behave differently, and copies are marked with IsCopy.
 */
using System;
using System.Drawing;
using System.Collections;
using LorraTix;

namespace FenbeRex
{
 public class EquationCurveElement : LineEquationElement, IInterceptableElement
 {
  /// <summary>
  /// LowerLimitX uses this as a floor: for an exponential equation whose minimum X is below 0.9,
  /// the lower limit becomes NominalToAxis(0.9).
  /// </summary>
  public static readonly float ExponentialLowerThreshold= 0.9F;
  /// <summary>
  /// GetMaximumX returns this when neither a power nor an exponential equation is set.
  /// </summary>
  public static readonly float DefaultMaxX= 45.0F;
  /// <summary>
  /// Cached curve points used by the intercept methods. ResetFlags clears and refills it,
  /// CalculateIntercept fills it lazily, CalculateNextIntercept swaps it out for a while, and
  /// CopyStateFrom shares the array with the source.
  /// </summary>
  protected System.Drawing.PointF[] DataPoints2= null;
  /// <summary>
  /// Fallback minimum X in nominal units, used when no equation is set. RefreshLowerLimitFromPickup
  /// derives it from the previous pickup.
  /// </summary>
  protected float MinimumNominalX;
  /// <summary>
  /// Enables the extra vertical segment in CalculateDataPoints and the pickup intercept against
  /// constant current lines.
  /// </summary>
  protected bool IsBelowMinimum;
  /// <summary>
  /// At most one of PowerPart and ExponentialPart is non-null, because SetPowerEquation and
  /// SetExponentialEquation each clear the other.
  /// </summary>
  protected ScaledEquationCurve PowerPart= null;
  protected ScaledTimeCurve ExponentialPart= null;
  protected bool LimitOverridden= false;
  protected bool BandDisabled= false;
  /// <summary>
  /// Lowest Y the curve may reach. Stored by SmoothingRadius and read back by GetCurrentUnit.
  /// </summary>
  protected float MinimumThreshold= LorraTix.CGraphElement.UnknownValue;
  protected bool CopyFlag= false;
  protected bool VisibleOverride= true;
  /// <summary>
  /// ResetFlags runs here, so if an equation is already present and the element is enabled,
  /// DataPoints2 is filled during construction.
  /// </summary>
  public EquationCurveElement(CompositeGraphElement ParentShape, TripCurvePair ParentElement)
   : base(ParentShape, ParentElement)
  {
   ResetFlags();
  }
  /// <summary>
  /// Smoothing is turned off whenever the owner reports a non-empty fault type name. Otherwise the
  /// base class decides.
  /// </summary>
  internal override bool AllowSmoothing()
  {
   //0093952: Highlight Graph: Fault Test: Curve does not join up to the TCC
   ProtectionCoordinationElement owner= OwnerShape as ProtectionCoordinationElement;
   if (0 < owner.GetFaultTypeName().Length)
   {
    return false;
   }
   return base.AllowSmoothing();
  }
  /// <summary>
  /// base.CopyFrom runs first, and setting an equation afterwards clears any line equation it
  /// copied. The power equation is cloned, but the exponential equation and the DataPoints2 array
  /// are the same objects the source holds.
  /// </summary>
  internal void CopyStateFrom(EquationCurveElement other)
  {
   base.CopyFrom(other);
   if (other.PowerPart != null)
   {
    SetPowerEquation(other.PowerPart.Clone() as ScaledEquationCurve);
   }
   if (other.ExponentialPart != null)
   {
    SetExponentialEquation(other.ExponentialPart);
   }
   LimitOverridden= other.LimitOverridden;
   DataPoints2= other.DataPoints2;
   MinimumNominalX= other.MinimumNominalX;
   BandDisabled= other.BandDisabled;
   MinimumThreshold= other.MinimumThreshold;
   IsBelowMinimum= other.IsBelowMinimum;
  }
  /// <summary>
  /// Returns null unless the owner uses keep-lowest-curve. The copy is marked IsCopy, which the
  /// curve-to-curve intercept checks for.
  /// </summary>
  internal override Object Clone()
  {
   // Curves need to copy along with their associated fault test device
   ProtectionCoordinationElement owner= OwnerShape as ProtectionCoordinationElement;
   if(owner != null && owner.UseKeepLowestCurve == true)
   {
    EquationCurveElement copy= new EquationCurveElement(OwnerShape, ParentElementRef);
    copy.CopyStateFrom(this);
    copy.IsCopy= true;
    return copy;
   }
   return null;
  }
  internal override void Copy(CGraphElement Other)
  {
   if(Other is EquationCurveElement)
   {
    CopyStateFrom((EquationCurveElement)Other);
   }
   else
   {   
    base.Copy(Other);
   }
  }
  /// <summary>
  /// Inverse of NominalToAxis: divides by the power equation's ScaleX. For example, with ScaleX 2
  /// and a base result of 10, this gives 5. A scale of zero or less skips the division.
  /// </summary>
  internal override float AxisToNominal(float Value)
  {
   float scale= 1.0F;
   if(PowerPart != null)
   {
    scale= PowerPart.ScaleX;
   }
   if(0.0F < scale)
   {
    return base.AxisToNominal(Value) / scale;
   }
   return base.AxisToNominal(Value);
  }


  public override LorraTix.ProtectionDeviceType AutoStarPdType
  {
   get
   {
    return ParentElementRef.AutoStarPdType;
   }
   set
   {
   }
  }

  internal void SmoothingRadius(float Value)
  {
   MinimumThreshold = Value;
  }
  internal float GetCurrentUnit()
  {
   return MinimumThreshold;
  }
  internal override float BaseLowerLimitX()
  {  
   float baseLowerLimitX= NominalToAxis(GetMinimumX());
   return baseLowerLimitX;
  }
  /// <summary>
  /// Finds where the curve ends, in order of precedence. For a pinned next pickup, the end is the
  /// start of the band that follows it: ten times an equation curve's minimum-trip lower limit, a
  /// relay curve's upper limit, or else the pickup's minimum pickup in axis units. Under
  /// keep-lowest-curve, a hidden target is skipped. A latched pickup gives its current value.
  /// Otherwise the base result is used for a line equation, or the equation's maximum X is used.
  /// </summary>
  internal override float BaseUpperLimitX()
  {
   TripCurveBand pickupForNextHandle= GetNextEnabledPickup() as TripCurveBand;
   if(pickupForNextHandle != null)
   {
    if(pickupForNextHandle.IsPinned)
    {
     ProtectionCoordinationElement owner= OwnerShape as ProtectionCoordinationElement;
     CurveElement2 nextBand= pickupForNextHandle.GetNextEnabledBand();
     if(nextBand != null)
     {
      if (nextBand is EquationCurveElement)
      {
       EquationCurveElement graphicsFNextBand = nextBand as EquationCurveElement;

       if (owner == null || owner.UseKeepLowestCurve == false || nextBand.IsElementVisible == true)
       {
        return graphicsFNextBand.ParentElement.MinimumTrip.LowerLimitX * 10.0F;
       }
      }
      if (nextBand is RelayCurve)
      {
       RelayCurve graphsINextBand= (RelayCurve) nextBand;

       if(owner == null || owner.UseKeepLowestCurve == false || nextBand.IsElementVisible == true)
       {
        return graphsINextBand.UpperLimitX;
       }
      }
     }
     if(owner == null || owner.UseKeepLowestCurve == false || pickupForNextHandle.IsElementVisible == true)
     {
      return pickupForNextHandle.NominalToAxis(pickupForNextHandle.MinimumPickup);
     }
    }
    else if (pickupForNextHandle.IsLatched)
    {
     // # 0012121 - Top of Pickup Inner Arrows should join to Instantaneous curves too
     return pickupForNextHandle.NominalToAxis(pickupForNextHandle.CurrentValue);
    }
   }
   if(LineEquation != null)
   {
    return base.BaseUpperLimitX();
   }   
   float result= NominalToAxis(GetMaximumX());
   // The maximum X is only pushed out to the base limit when the equation extrapolates with a
   // definite time or the next band joins with a connecting line.
   if((PowerPart != null && PowerPart.UseDefiniteExtrapolation()) || 
    (ExponentialPart != null && ExponentialPart.UseDefiniteExtrapolation()))
   {
    result= System.Math.Max(result, base.BaseUpperLimitX());
   }
   else
   {
    CurveElement2 nextBandToHandleDevice= ((CurveElement2)this).Next;
    if(nextBandToHandleDevice != null && nextBandToHandleDevice.ConnectToPreviousWithLine)
    {
     result= System.Math.Max(result, base.BaseUpperLimitX());
    }
   }
   return result;
  }
  internal bool IsBandDisabled()
  {
   return BandDisabled;
  }
  /// <summary>
  /// The value passed in is the disabled state, not the enabled one. It is forwarded to a link
  /// controller that directly follows, so the link is disabled together with the curve.
  /// </summary>
  internal void UseCurve(bool value)
  {
   BandDisabled= value;
   BandLinkController linkController= ((CurveElement2)this).Next as BandLinkController;
   if(linkController != null)
   {
    linkController.SetLinkDisabled(value);
   }
  }
  /// <summary>
  /// Equal bounds give a single point. If the curve's Y there is below MinimumThreshold, Y is
  /// raised to the threshold and the X where the curve reaches that threshold is checked. For
  /// example, with threshold 0.05 and curve Y 0.02 at MinVal, the method finds x = GetXValue(0.05).
  /// If that x is valid and differs from MinVal, the result is empty. If it is invalid, the result
  /// is empty unless IsBelowMinimum is set.
  /// </summary>
  internal override PointF[] CalculateDataPoints(float MinVal, float MaxVal)
  {
   PointF[] result = null;
   if(CMathLib.FloatEqual(MinVal, MaxVal))
   {
    float value= GetYValue(MinVal);

    // Curve clipped should it intercept bottom limits
    if(!CMathLib.FloatLE(MinimumThreshold, value))
    {
     value= MinimumThreshold;
     float x= GetXValue(value);
     if(CMathLib.ValidLogFloat(x))
     {
      if(!CMathLib.FloatEqual(x, MinVal))
      {
       return new PointF[0];
      }
     }
     else if(!IsBelowMinimum)
     {
      return new PointF[0];
     }
    }
    result= new PointF[]{new PointF(MinVal, value)};
   }
   else
   {
    result= base.CalculateDataPoints(MinVal, MaxVal);
   }
  
   // Graph Highlight: Hidden Tolerance Curves not hiding when outside bounds of device.      
   if(IsBelowMinimum && 0 < result.Length && IsElementVisible)
   {
    TripCurveBand pickup= GetPreviousEnabledPickup() as TripCurveBand;
    if(pickup != null && pickup.IsPinned && CMathLib.FloatEqual(MinVal, pickup.LocalScaledCurrentValue))
    {
     System.Collections.ArrayList newValues= new System.Collections.ArrayList(result);
     float topOfDevice= YAxisMaxGraphValue;
     if(CMathLib.FloatLE(topOfDevice, result[0].Y))
     {
      topOfDevice= result[0].Y * 10.0F;
     }
     newValues.Insert(0, new PointF(result[0].X, topOfDevice));         
     result= newValues.ToArray(typeof(PointF)) as PointF[];
    }
   }
   return result;
  }
  /// <summary>
  /// For exponential equations only: if the first two points share the start X (to 3 places) and
  /// the start Y lies between their Ys, the upper point is lowered to the start Y. The vertical
  /// drop then begins at ptStart.
  /// </summary>
  internal override PointF[] CalculateDataPoints(PointF ptStart, PointF ptEnd)
  {
   PointF[] result= CalculateDataPoints(ptStart.X, ptEnd.X);
   // Band data for Fuse Element with Chaos Filter incorrectly draws vertical line 
   // making enabled segment of overcurrent look disabled.
   if(result != null &&
    1 < result.Length &&
    ExponentialPart != null &&
    CMathLib.ValidArrayIndex(result, 1) &&
    CMathLib.FloatEqual(ptStart.X, result[0].X, 3) &&
    CMathLib.FloatEqual(ptStart.X, result[1].X, 3) &&
    !CMathLib.FloatGE(ptStart.Y, result[0].Y, 2) &&
    CMathLib.FloatGE(ptStart.Y, result[1].Y, 2))
   {
    result[0].Y= ptStart.Y;
   }
   return result;      
  }
  /// <summary>
  /// When a Blocker is present, nothing is recomputed and the blocker is only marked as blocked.
  /// Otherwise the obscured bands are updated before the default chain limits are applied, and the
  /// endpoint flags before the endpoints are refreshed. A clipped or obscured curve becomes the
  /// single chain start point.
  /// </summary>
  internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
  {
   ElementBlocker blocker= Blocker;
   if(null == blocker)
   {
    // Reset current x/y data points
    RawDataPoints= null;

    if(null != EquationStore)
    {         
     if(bUpdateChainLimits)
     {
      UpdateObscuredBands();
      // Calculate Chain Start and End Points
      ChainStartValue= DefaultChainStartpoint;
      ChainEndValue= DefaultChainEndpoint;
      UpdateEndpointFlags();
      RefreshChainEndpoints();
     }
     if(m_IsClipped || IsObscured)
     {
      DataPoints = new PointF[]{ChainStartValue};
     }
     else
     {
      DataPoints = CalculateDataPoints(ChainStartValue, ChainEndValue);
     }
    }
    else
    {
     if(bUpdateChainLimits)
     {
      ChainStartValue= ChainEndValue= PointF.Empty;
     }
    }
    // When the chain limits are updated, the chain start and end are replaced by the first and
    // last raw points, or by empty points if there are none. Otherwise the first and last points
    // take the chain values.
    if(bUpdateChainLimits)
    {
     if(null != RawDataPoints && 0 < RawDataPoints.Length)
     {
      FirstDataPoint= RawDataPoints[0];
      LastDataPoint= RawDataPoints[RawDataPoints.Length - 1];
     }
     else
     {
      LastDataPoint= FirstDataPoint= PointF.Empty;
     }
     ChainStartValue= FirstDataPoint;
     ChainEndValue= LastDataPoint;
    }
    else
    {
     FirstDataPoint= ChainStartValue;
     LastDataPoint= ChainEndValue;
    }

    UpdatePath(ptOffset, true);

    return;
   }

   //0041232: Curve: Tolerance band removes curve prematurely
   blocker.SetBlocked(true);
  }
  /// <summary>
  /// Finds the nearest point on the other curve's cached points in log space and returns 10 raised
  /// to the log distance, a ratio: a log distance of 0.3 gives about 2.0. It returns UnknownValue
  /// when there is no cache or no nearest point.
  /// </summary>
  internal float GetLogDistanceToCurve(EquationCurveElement TolCurve, PointF Point)
  {
   // 0039010: Curve intercept point calculation is incorrect
   if(TolCurve.DataPoints2 != null)
   {
    PointF result= LorraTix.CMathLib.NearestPointInterpolateLog(Point, TolCurve.DataPoints2);
    if(!result.IsEmpty)
    {
     return (float)System.Math.Pow(10, LorraTix.CMathLib.DistanceLog(Point, result));
    }
   }
   return UnknownValue;
  }
  /// <summary>
  /// Both caches are filled lazily before the point sets are intersected. Without an equation on
  /// either side, the result is false with an empty point. Under keep-lowest-curve, when both
  /// curves are copies and an intercept was found, the search is run again from one unit to the
  /// right of it. A second hit replaces the first.
  /// </summary>
  internal override bool CalculateIntercept(EquationCurve2 Other, ref PointF pt)
  {
   EquationCurveElement otherCurve= Other as EquationCurveElement;
   if(otherCurve != null)
   {
    pt= PointF.Empty;
    bool bResult= false;
    if(null != EquationStore && null != otherCurve.EquationStore)
    {
     if(null == otherCurve.DataPoints2)
     {
      otherCurve.DataPoints2= otherCurve.CalculateDataPoints(Other.LowerLimitX, otherCurve.BaseUpperLimitX());
     }
     if(null == DataPoints2)
     {
      DataPoints2= CalculateDataPoints(LowerLimitX, BaseUpperLimitX());
     }
     bResult = CalculateIntercept(DataPoints2, otherCurve, otherCurve.DataPoints2, ref pt);
     // Fault test device curves do not intersect
     ProtectionCoordinationElement owner = OwnerShape as ProtectionCoordinationElement;
     if(owner != null && owner.UseKeepLowestCurve == true)
     {
      if(bResult == true && IsCopy == true && otherCurve.IsCopy == true)
      {
       // TCC Toleance curves lose 30A point when  'keep lowest curve set' to true.
       PointF[] dPointR= CalculateDataPoints(pt.X+1, BaseUpperLimitX());
       PointF[] dPointE= Other.CalculateDataPoints(pt.X+1, Other.BaseUpperLimitX());
       PointF newPoint= PointF.Empty;
       if(CalculateIntercept(dPointR, otherCurve, dPointE, ref newPoint))
       {
        pt= newPoint;
       }
      }
     }
    }
    return bResult;
   }     
   return base.CalculateIntercept(Other, ref pt);
  }
  /// <summary>
  /// A relay drawn from points is intersected using its own point list, falling back to
  /// GetCurvePoints. It needs at least two points, and this curve's cache is built from
  /// BaseLowerLimitX here.
  /// </summary>
  internal override bool CalculateIntercept(ConstantCurrentLine Other, ref PointF pt)
  {
   RelayCurve relayCurve= Other as RelayCurve;
   if(relayCurve != null && (relayCurve.IsDrawnFromPoints()))
   {
    pt= PointF.Empty;
    bool bResult= false;
    if(null != EquationStore)
    {
     PointF[] relayPoints= ((CurveElement2)relayCurve).GetCurrentUnit();
     if(null == relayPoints)
     {
      relayPoints= relayCurve.GetCurvePoints();
     }
     if (relayPoints != null && 1 < relayPoints.Length)
     {
      if(null == DataPoints2)
      {
       DataPoints2 = CalculateDataPoints(BaseLowerLimitX(), BaseUpperLimitX());
      }
      bResult= CalculateIntercept(DataPoints2, (CurveElement2)Other, relayPoints, ref pt);
     }
    }
    return bResult;
   }
   //0059256: Distortion Blocking Element: intersection does not occur if point is above <= [x]
   if(IsBelowMinimum && 0 < MinimumThreshold)
   {
    float pickupValue = GetPreviousEnabledPickup().LocalScaledCurrentValue;
    float interceptY = System.Math.Max(GetYValue(pickupValue), MinimumThreshold);
    if(CMathLib.FloatGE(Other.LocalScaledCurrentValue, interceptY))
    {
     pt= new PointF(pickupValue, interceptY);
     return true;
    }
   }
   return base.CalculateIntercept(Other, ref pt);
  }     
  /// <summary>
  /// These checks apply only when the curve is not obscured. A latched previous pickup never gets a
  /// connecting line. A raised start point gets none when the pickup is pinned or its value fails
  /// SimpleHandleTest. No current-unit points also means no line.
  /// </summary>
  internal override bool ConnectToPreviousWithLine
  {
   get
   {
    // IDMT (& CB Fail) incorrectly linking back to backup overcurrent pickup. 
    if(!IsObscured)
    {
     TripCurveBand pickupPrevious= PreviousBandRef as TripCurveBand;
     if(pickupPrevious != null)
     {
      if(pickupPrevious.IsLatched)
      {
       return false;
      }
      if(this.GetTopPoint())
      {
       // Overcurrent above pickup not linking up to vertical line at pickup setting
       if(pickupPrevious.IsPinned || SimpleHandleTest(pickupPrevious.LocalScaledCurrentValue))
       {
        return false;
       }
      }
     }
     // Toleance curve being deleted should it be attached to an empty TCC
     if(((CurveElement2)this).GetCurrentUnit() == null)
     {
      return false;
     }
    }
    return base.ConnectToPreviousWithLine;
   }
  }
  /// <summary>
  /// Reports whether the active equation is non-increasing, checking the power equation first. With
  /// no equation, it returns false.
  /// </summary>
  internal bool UpdateMonotonicFlag()
  {
   if(null != PowerPart) return ((CurveEquation)PowerPart).IsNonIncreasing();
   if(null != ExponentialPart) return ((CurveEquation)ExponentialPart).IsNonIncreasing();
   return false;
  }
  /// <summary>
  /// True when the exponential equation's minimum X lies above the nominal value of ScaleFactor, so
  /// the curve starts above that point.
  /// </summary>
  internal bool GetTopPoint()
  {
   if(null != PowerPart && PowerPart.Exponential())
   {
    return !(LorraTix.CMathLib.FloatLE(PowerPart.MinXValue, AxisToNominal(ScaleFactor)));
   }
   if(null != ExponentialPart && ExponentialPart.Exponential())
   {
    return !(LorraTix.CMathLib.FloatLE(ExponentialPart.MinXValue, AxisToNominal(ScaleFactor)));
   }
   return false;
  }
  /// <summary>
  /// Walks the bands from this one through NextBandRef until a TripCurveBand is reached, and keeps
  /// the smallest minimum Y among the enabled bands. For example, 2.0 and then 1.5 give 1.5. The
  /// first valid value seeds the comparison.
  /// </summary>
  internal float GetMinYAcrossChain(float XValue)
  {
   float preivousLeg= UnknownValue;
   // Graph display messed up if second tolerance curve below TCC to left
   for(CurveElement2 bandTemp= this; !(bandTemp is TripCurveBand); bandTemp= bandTemp.NextBandRef)
   {
    if(bandTemp.Enabled)
    {
     float newDevice= bandTemp.GetMinYValue(XValue);
     // Time current curve plots wrong(fuselet 450 -Fusesaver time limit)
     if(!CMathLib.ValidLogFloat(preivousLeg) || CMathLib.FloatLE(newDevice, preivousLeg))
     {
      preivousLeg= newDevice;
     }
    }
   }
   return preivousLeg;
  }
  internal override float GetMinYValue(float XValue)
  {
   float value= UnknownValue;
   if(null == EquationStore)
   {
    value= base.GetMinYValue(XValue);
   }
   else
   {
    value= this.EvaluateMin(XValue);
   }
   return value;
  }
  /// <summary>
  /// Next and previous band lookups both return this element itself.
  /// </summary>
  internal override CurveElement2 GetNextBand()
  {
   return this;
  }
  internal override CurveElement2 GetPreviousBand()
  {
   return this;
  }
  /// <summary>
  /// Returns this element when it is available, not disabled through UseCurve and has a valid line.
  /// Otherwise the base search runs.
  /// </summary>
  internal override CurveElement2 GetNextEnabledBand()
  {
   // Next & Prev Grid buttons do not work in tolerance listing.
   if(AvailableAndEnabledFlag() && !IsBandDisabled() && (this as LineEquationElement).IsLineValid())
   {
    return this;
   }
   return base.GetNextEnabledBand();
  }
  internal override CurveElement2 GetPreviousEnabledBand()
  {
   // Next & Prev Grid buttons do not work in tolerance listing.
   if(AvailableAndEnabledFlag() && !IsBandDisabled() && (this as LineEquationElement).IsLineValid())
   {
    return this;
   }
   return base.GetPreviousEnabledBand();
  }
  /// <summary>
  /// FirstPoint, LastPoint and FirstGraphicsPoint report which of the power, line and exponential
  /// equations is set.
  /// </summary>
  internal bool FirstPoint()
  {
   return (null != PowerPart);
  }
  internal bool LastPoint()
  {
   return (null != LineEquation);
  }
  internal bool FirstGraphicsPoint()
  {
   return (null != ExponentialPart);
  }
  /// <summary>
  /// Under keep-lowest-curve, the curve is hidden unless VisibleElementOverride is true, which it
  /// is by default.
  /// </summary>
  public override bool IsElementVisible
  { 
   get
   {
    // graph element visiblity usage can create wrong system behavior
    ProtectionCoordinationElement owner= OwnerShape as ProtectionCoordinationElement;
    if(owner != null)
    {
     if(owner.UseKeepLowestCurve == true &&
      !VisibleElementOverride)
     {
      return false;
     }
    }
    return base.IsElementVisible;
   }
  }
  /// <summary>
  /// Both equation parts are cleared before the base class resets the line equation, so no stale
  /// part remains.
  /// </summary>
  protected override void InitializeLineEquation()
  {
   PowerPart= null;
   ExponentialPart= null;
   base.InitializeLineEquation();
  }
  internal void SyncChainLimits(bool value)
  {
   LimitOverridden= value;
  }
  internal bool LastGraphicsPoint()
  {
   return LimitOverridden;
  }
  /// <summary>
  /// For example, an exponential equation with minimum X 0.5 gives NominalToAxis(0.9). Otherwise
  /// the larger of the converted minimum and the base limit is used.
  /// </summary>
  internal override float LowerLimitX
  {
   get
   {
    float lowerLimit= GetMinimumX();
    if(null != EquationStore && (EquationStore).Exponential() && ExponentialLowerThreshold > lowerLimit)
    {
     return NominalToAxis(ExponentialLowerThreshold);
    }
    return System.Math.Max(NominalToAxis(lowerLimit), base.LowerLimitX);
   }
  }
  /// <summary>
  /// The power equation takes precedence over the exponential one. GetMinimumX follows the same
  /// order, falling back to MinimumNominalX.
  /// </summary>
  internal float GetMaximumX()
  {
   if(null != PowerPart) return PowerPart.MaxXValue;
   if(null != ExponentialPart) return ExponentialPart.MaxXValue;
   return DefaultMaxX;
  }
  internal float GetMinimumX()
  {
   if(null != PowerPart) return PowerPart.MinXValue;
   if(null != ExponentialPart) return ExponentialPart.MinXValue;
   return MinimumNominalX;
  }
  internal void SetIgnoredValue(float Value)
  {
  }
  /// <summary>
  /// Making one equation active always clears the line equation and the other part.
  /// </summary>
  protected void SetPowerEquation(ScaledEquationCurve Source)
  {
   LineEquation= null;
   ExponentialPart= null;

   PowerPart= Source;
   EquationStore= PowerPart;
  }
  protected void SetExponentialEquation(ScaledTimeCurve Source)
  {
   LineEquation= null;
   PowerPart= null;

   ExponentialPart= Source;
   EquationStore= ExponentialPart;
  }
  /// <summary>
  /// Multiplies by ScaleX, for example a base result of 5 with ScaleX 2 gives 10. Unlike
  /// AxisToNominal, the scale is not checked for being positive.
  /// </summary>
  internal override float NominalToAxis(float Value)
  {
   float scale= 1.0F;
   if(PowerPart != null)
   {
    scale= PowerPart.ScaleX;
   }
   return base.NominalToAxis(Value) * scale;
  }
  /// <summary>
  /// The cache is rebuilt only when an equation exists and the element is enabled; otherwise it
  /// stays null.
  /// </summary>
  internal override void ResetFlags()
  {
   base.ResetFlags();
   DataPoints2= null;
   if(null != EquationStore && Enabled)
   {
    DataPoints2 = CalculateDataPoints(LowerLimitX, BaseUpperLimitX());
   }
  }
  /// <summary>
  /// Equations of any other type leave the current equation unchanged.
  /// </summary>
  internal void SetEquation(CurveEquation Equation)
  {
   ScaledEquationCurve bdNewDevice= Equation as ScaledEquationCurve;
   if(null != bdNewDevice)
   {
    SetPowerEquation(bdNewDevice);
   }
   else
   {
    ScaledTimeCurve bdNewDeviceFuse= Equation as ScaledTimeCurve;
    if(null != bdNewDeviceFuse)
    {
     SetExponentialEquation(bdNewDeviceFuse);
    }
   }
  }
  internal override void  SetObscureFlag(CGraphElement Current, CGraphElement Prev)
  {      
  }
  /// <summary>
  /// Returns true when X falls outside the drawable part of the curve. For a line equation, that
  /// means Y is above the top of the graph. When the equation is not non-increasing and no pickup
  /// follows, X at or beyond the maximum counts. A non-exponential equation fails on an invalid or
  /// too-high Y. An exponential equation is tested the same way from its minimum X upward. Below
  /// the minimum, the result is true.
  /// </summary>
  internal override bool SimpleHandleTest(float XValue)
  { 
   if(null != LineEquation)
   {
    // ERS - MIN-LIMIT-2008 - (2)relay tolerance curves within the limits of the minimum time limits data.
    bool value= !CMathLib.FloatLE(GetYValue(XValue), YAxisMaxGraphValue); 
    return value;
   }
   if(!UpdateMonotonicFlag() && GetNextEnabledPickup() == null &&
    CMathLib.FloatGE(XValue, NominalToAxis(GetMaximumX()), 3))
   {
    return true;
   }
   if(null != Equation && !Equation.Exponential())
   {
    float device= GetYValue(XValue);
    return !CMathLib.ValidLogFloat(device) || !CMathLib.FloatLE(device, YAxisMaxGraphValue); 
   }
   if(CMathLib.FloatGE(XValue, NominalToAxis(GetMinimumX()), 3))
   {
    if(null != Equation && Equation.Exponential())
    {
     float device= GetYValue(XValue);
     return !CMathLib.ValidLogFloat(device) || !CMathLib.FloatLE(device, YAxisMaxGraphValue); 
    }
    return false;
   }
   return true;
  }
  /// <summary>
  /// Applies the time dial to the active equation. With no equation set, nothing changes; the
  /// getter then returns UnknownValue.
  /// </summary>
  internal void SetEquationParameter(float Value)
  {
   if(PowerPart != null)
   {
    PowerPart.SetTimeDial(Value);
   }
   else if(null != ExponentialPart)
   {
    ((CurveEquation)ExponentialPart).SetTimeDial(Value);
   }
  }
  internal float GetEquationParameter()
  {
   if(null != PowerPart)
   {
    return ((CurveEquation)PowerPart).GetTimeDial();
   }
   else if(null != ExponentialPart)
   {
    return ((CurveEquation)ExponentialPart).GetTimeDial();
   }
   return UnknownValue;
  }
  /// <summary>
  /// Only the power equation has a limit multiple; the getter returns UnknownValue without it.
  /// </summary>
  internal void SetPowerEquationParameter(float Value)
  {
   if(null != PowerPart)
   {
    PowerPart.LimitMultiple = Value;
   }
  }
  internal float GetLimitMultiple()
  {
   if(null != PowerPart)
   {
    return PowerPart.LimitMultiple;
   }
   return UnknownValue;
  }
  #region Auto Star Stuff
  // Auto Star
  public override LorraTix.CGraphElement TopForAutoStar
  {
   get
   {
    if(null != PreviousBandRef)
    {
     return PreviousBandRef.TopForAutoStar;
    }
    return ParentElementRef;
   }
  }
  internal override float UpperLimitX
  {
   get
   {
    return BaseUpperLimitX();
   }
   set
   {      
   }
  }
  /// <summary>
  /// Converts the pickup's current value to axis units with the pickup's scale, then to this
  /// curve's nominal units. For example, axis 10 with this ScaleX 2 gives 5. Without a previous
  /// pickup, the earlier MinimumNominalX is kept.
  /// </summary>
  internal void RefreshLowerLimitFromPickup()
  {
   TripCurveBand previousPickup= PreviousBandRef as TripCurveBand;
   if(null != previousPickup)
   {
    MinimumNominalX= AxisToNominal(previousPickup.NominalToAxis(previousPickup.CurrentValue));
   }

   // Reset first. It becomes true only if the equation's minimum X reads back smaller than the
   // value just assigned.
   IsBelowMinimum= false;
   if(PowerPart != null)
   {
    PowerPart.MinXValue= MinimumNominalX;

    IsBelowMinimum = !CMathLib.FloatGE(PowerPart.MinXValue, MinimumNominalX);
   }
   else if(null != ExponentialPart)
   {
    ExponentialPart.MinXValue= MinimumNominalX;

    IsBelowMinimum = !CMathLib.FloatGE(ExponentialPart.MinXValue, MinimumNominalX);
   }
  }
  #endregion
  #region ADDITIONAL
  public bool IsCopy
  {
   get
   {
    return CopyFlag;
   }
   set
   {
    CopyFlag= value;
   }
  }
  public bool VisibleElementOverride
  {
   get
   {
    return VisibleOverride;
   }
   set
   {
    VisibleOverride= value;
   }
  }
  /// <summary>
  /// A reversed range returns false. The cache is replaced by points over StartX to EndX for the
  /// search and then restored. A hit counts only if its X lies within the range.
  /// </summary>
  public bool CalculateNextIntercept(CurveElement2 Other, float StartX, float EndX, ref PointF NextPoint)
  {
   bool result= false;
   if(StartX > EndX)
   {
    return false;
   }
   PointF[] intersectingPoints= DataPoints2;
   DataPoints2= CalculateDataPoints(StartX, EndX);
   result= CalculateIntercept(Other, ref NextPoint) && 
    LorraTix.CMathLib.ValueInRange(NextPoint.X, StartX, EndX);
   DataPoints2= intersectingPoints;
   return result;
  }
  #endregion
 }
}
