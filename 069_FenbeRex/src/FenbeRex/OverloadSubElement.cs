/*
 * Models one time-current sub-element of an overload relay on top of CRelay51. Its pickup lives
 * either in an OverloadTimeEquation or in a local fallback field. One constructor makes the
 * overload relay itself the parent, with auto-star type OLRTherm. The other takes a separate
 * parent relay, with type OLRAcc. SetPickupValue and GetPickupValue route the pickup into the
 * highest equation component present, and CalculateDataPoints pushes EquationValue into the
 * equation before plotting. UpdateMinMultiple converts a pickup setting in percent, amps or
 * multiples into a multiple of full-load amps or of the main breaker rating. Labels, test-file
 * names and log text use the sub-element type to index the parent's name tables.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Collections;
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
  /*<summary>********************************************************************
  * OverloadSubElement
  * 
  * Interface for Overload Relays.                                      
  *********************************************************************</summary>*/
  public class OverloadSubElement : CRelay51, IAutoStarPdCurve
  {
    // memebrs and accessor methods ********************************************
    protected COverloadRelay  ParentOverloadRelay = null;
    /// <summary>
    /// Indexes COverloadRelay.s_SubElementNames and s_SubElementTabNames, so its integer value has
    /// to fall within those arrays.
    /// </summary>
    protected OverloadSubFunctionEnum SubElementType;

    internal OverloadSubElement(OverloadSubFunctionEnum SubElementType, COverloadRelay Parent, 
      RefreshRequestHandler PickupDelegate, RefreshRequestHandler TimeDialDelegate)
      : base(Parent, PickupDelegate, TimeDialDelegate)
    {
      this.SubElementType = SubElementType;
      ParentOverloadRelay = Parent;
      m_AutoStarPdType = ProtectionDeviceType.OLRTherm;
    }

    /// <summary>
    /// Used when the graph parent differs from the overload relay. ParentOLR supplies the overload
    /// data, while Parent goes to the base.
    /// </summary>
    internal OverloadSubElement(OverloadSubFunctionEnum SubElementType, COverloadRelay ParentOLR, CRelay Parent, 
      RefreshRequestHandler PickupDelegate, RefreshRequestHandler TimeDialDelegate)
      : base(Parent, PickupDelegate, TimeDialDelegate)
    {
      this.SubElementType = SubElementType;
      ParentOverloadRelay = ParentOLR;
      m_AutoStarPdType = ProtectionDeviceType.OLRAcc;
    }

    /// <summary>
    /// Stays -1 until set. GetPickupValue falls back to it when no valid OverloadTimeEquation exists.
    /// </summary>
    protected float PickupValue = -1f;
    /// <summary>
    /// Stores the value locally and also writes it into the first component present, checked in the
    /// order square, linear, constant. For example, an equation with linear and constant parts gets
    /// the value as its linear coefficient only.
    /// </summary>
    internal void SetPickupValue(float Value)
    {
        PickupValue = Value;
        OverloadTimeEquation eq = m_Equation as OverloadTimeEquation;
        if(null != eq && eq.IsValid)
        {
          if(eq.HasSquareComponent)
          {
            eq.SetSquareCoefficient(PickupValue);
            return;
          }
          if(eq.HasLinearComponent)
          {
            eq.SetLinearCoefficient(PickupValue);
            return;
          }
          if(eq.HasConstComponent)
          {
            eq.SetConstCoefficient(PickupValue);
            return;
          }
        }
    }

    internal float GetPickupValue()
    {
        // Reads in the same order that SetPickupValue writes, so a valid equation's coefficient
        // wins over the local field. An invalid or missing equation returns PickupValue, which is
        // -1 if it was never set.
        OverloadTimeEquation eq = m_Equation as OverloadTimeEquation;
        if(null != eq && eq.IsValid)
        {
          if(eq.HasSquareComponent)
          {
            return eq.GetSquareCoefficient();
          }
          if(eq.HasLinearComponent)
          {
            return eq.GetLinearCoefficient();
          }
          if(eq.HasConstComponent)
          {
            return eq.GetConstCoefficient();
          }
        }
        return PickupValue;
    }

    internal void CopyFrom(OverloadSubElement Other)
    {
        // Copies the base state first, then uses SetPickupValue so the copied value also lands in
        // this element's equation. The value taken is the other element's raw field, not its
        // equation coefficient.
        base.Copy(Other);
        SetPickupValue(Other.PickupValue);
        CurveLabel = Other.CurveLabel;
        SecondaryLabel = Other.SecondaryLabel;
        EquationValue = Other.EquationValue;
        LoadingText = Other.LoadingText;
        StatusText = Other.StatusText;
    }

    internal override void Copy(CGraphElement Other)
    {
      // Another OverloadSubElement gets the full copy, including labels and texts. Any other
      // element gets only the base copy.
      if (Other is OverloadSubElement)
      {
        CopyFrom((OverloadSubElement)Other);
        return;
      }

      base.Copy(Other);
    }

    public override void Accept( IElementVisitor V )
    {
        V.VisitRelay( this );
    }
  
    // properties **************************************************************
	  [PropertyFlag]
    public override string AutoShiftOperationBlocked
    {
      // The auto-shift voltage fields are blank for these sub-elements. AutoShiftValid reports the
      // AutoShift flag alone.
      get { return string.Empty; }
    }
    
	  [PropertyFlag]
    public override string AutoShiftOperatingkV
    {
      get { return string.Empty; }
    }
    
    internal override bool AutoShiftValid
    {
      get { return AutoShift; }
    }

    // operations **************************************************************
    internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
    {
      // EquationValue is set as the XKX coefficient before the base computes the points, so a
      // changed value shows at the next calculation. For other equation types this step is
      // skipped.
      OverloadTimeEquation fh = m_Equation as OverloadTimeEquation;
      if (fh != null)
           fh.SetXKXCoefficient(EquationValue);

      base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
    }

    internal override float GetMaxYValue(float XValue, ref string Modifier, ref string Condition)
    {
      if (Enabled)
      {
        // Between the trip line's minimum X and this element's minimum X, at an X where operation
        // is blocked, the curve has no value: both strings are cleared and -1 is returned. A
        // disabled element returns UnknownValue.
        float Transformer = TripLine.MinimumDataXValue;
        
        if(CMathLib.ValueInRange(XValue, Transformer, MinimumDataXValue) && OperationBlocked(XValue))
        {
          Modifier = string.Empty;
          Condition = string.Empty;
          return -1.0f;
        }
        else
          return base.GetMaxYValue(XValue, ref Modifier, ref Condition);
      }
      return CGraphElement.UnknownValue;
    }

    internal override float GetMinYValue(float XValue, ref string Modifier, ref string Condition)
    {
      if (Enabled)
      {
        float Transformer = TripLine.MinimumDataXValue;
        // Applies the same blocked-range rule as GetMaxYValue.
        if( CMathLib.ValueInRange(XValue, Transformer, MinimumDataXValue) && OperationBlocked(XValue))
        {
          Modifier = string.Empty;
          Condition = string.Empty;
          return -1.0f;
        }
        else
          return base.GetMinYValue(XValue, ref Modifier, ref Condition);
      }
      return CGraphElement.UnknownValue;
    }

    internal override float GetPickupAmps()
    {
      // With the FLA multiplier the pickup is a multiple of full load, scaled by the trip line's
      // ScaleFactor. For example, a pickup of 1.2 with a scale factor of 50 gives 60 amps.
      if (m_CurrentMultiplier == CurrentMultiplierEnum.FLA)
        return Pickup * m_TripLine.ScaleFactor;

      return base.GetPickupAmps ();
    }

    public override TestSourceInfo CreateARTTSDB()
    {
      Hashtable htSubFunctions = new Hashtable();
      // Uses the same single-entry table and writer steps as the instantaneous element. Here
      // RelayTestSuffix carries the sub-element name.
      htSubFunctions[RelayTestDatabase.ToSubFunctionMap(ParentOverloadRelay.SubFunction).ToString()] = GetValuesString();

      if (htSubFunctions.Count == 0)
        return null;

      RelayTestWriter writer = RelayTestDatabase.CreateRelayTestFile(Owner, (RelayElement)ParentOverloadRelay, RelayTestSuffix, ParentOverloadRelay.GetARTTSDescription());
      if (null != writer)
      {
        writer.OpenConnection();
        writer.SaveTest();
        writer.SaveCurves(htSubFunctions);
        writer.CloseConnection();
        return writer.GetResult();
      }
      return null;
    }
    
    internal override string EditPath
    {
      get 
      {
        RelayElement relay = VeryTop as RelayElement;
        // The tab name is chosen by the sub-element type.
        return relay.OLREditPath(COverloadRelay.s_SubElementTabNames[(int)SubElementType]);
      }
    }

    // IAutoStarPdCurve implementation
    public override ProtectionDeviceType AutoStarPdType
    {
      set { base.AutoStarPdType = value;  }
      get 
      {
        // Ground faults report G_OLR. Otherwise the stored type is returned, which is OLRTherm or
        // OLRAcc depending on the constructor used.
        if(Owner != null)
        {
          if(Owner.FaultType == CoordinationFaultEnum.Ground)
            return ProtectionDeviceType.G_OLR;
        }
        return base.AutoStarPdType; 
      }
    }
    // operations ***************************************************************

    protected string CurveLabel = string.Empty;
    internal void SetCurveLabel(string sz){CurveLabel = sz;}
    internal string GetCurveLabel(){return CurveLabel;}

    protected string SecondaryLabel = string.Empty;

    protected float EquationValue = -1f;
    internal void SetEquationValue(float f){EquationValue = f;}
    internal float GetEquationValue(){return EquationValue;}

    protected string LoadingText = string.Empty;
    internal void SetLoadingText(string sz){LoadingText = sz;}
    /// <summary>
    /// An empty loading text falls back to a localized default when it is read. The stored field
    /// stays empty.
    /// </summary>
    internal string GetLoadingText(){if(LoadingText == string.Empty) return ResourceText.GetText("LordelinGr_Pre_Loading"); return LoadingText;}

    protected string StatusText = string.Empty;
    internal void SetStatusText(string sz){StatusText = sz;}
    internal string GetStatusText(){return StatusText;}

    internal string GetEquationDisplayName()
    {
      OverloadTimeEquation fh = m_Equation as OverloadTimeEquation;
      // Returns an empty string when there is no overload equation or it has no XKX coefficient.
      if (fh != null && null != fh.GetXKXCoefficient())
        return fh.GetXKXCoefficient().DisplayName;
      
      return string.Empty;
    }

    internal override int nActivePickupRange
    {
      set
      {
        // Changing the active pickup range runs UpdateMinMultiple again with the current pickup,
        // so the pickup is rechecked against the new range.
        base.nActivePickupRange = value;
        UpdateMinMultiple(Pickup);
      }
    }
    public override string GetElementName()
    {
      return COverloadRelay.s_SubElementNames[(int)SubElementType];
    }
    internal override string GetLogElementSubName ()
    {
      RelayElement relay = m_ParentRelay;
      if (relay != null)
      {
        // Uses the same name-joining rules as the instantaneous element. Here m_ParentRelay is
        // used without a cast.
        string relayName = relay.GetLogElementSubName ();
        string elementName = GetElementName();
        if (0 < relayName.Length)
        {
          if (0 == elementName.Length || relayName == elementName)
            return relayName;
          return relayName + " " + elementName;
        }
        return elementName;
      }
      return base.GetLogElementSubName ();
    }

    internal override bool IncludeForCoordination()
    {
      return true;
    }
    
    [Editable]
    public override float I0Multiple
    {
      set {}
      get
      {
        if (null != ParentOverloadRelay)
          return ParentOverloadRelay.I0Multiple;

        return base.I0Multiple;
      }
    }

    internal override void LogInvisibleCurves()
    {
      if (!Available)
      {
        return;
      }
      // Nothing is logged while the graph only evaluates (no display).
      if (null != Graph && Graph.l())
      {
        return;
      }
      if (m_ParentRelay.IndependentCurves)
      {
        BaseLogInvisibleCurves();
      }
      if (m_Available && m_Enabled)
      {
        COverloadRelay olr = m_ParentRelay as COverloadRelay;
        if (olr != null)
        {
          // A pickup of zero or below epsilon logs once and stops. The 49-base check applies only
          // when the equation is a CurveEquation whose PuBaseVar names x49Pickup.
          if (0f == Pickup || CMathLib.s_Epsilon > Pickup)
          {
            LogTemporary(string.Format(ResourceText.GetText("pickup_is_zero1"), GetElementName ()), EditPath);
            return;
          }
          if (CMathLib.s_Epsilon > olr.Get49Pickup() && Equation is CurveEquation && ((CurveEquation)Equation).PuBaseVar == RelayBaseEnum.x49Pickup.ToString())
          {
            LogTemporary(string.Format(ResourceText.GetText("pickup_base_is_zero1"), GetElementName()), EditPath);
            return;
          }
        }
      }
    }

    internal override CGraphElement MeasureTop(PointF pt)
    {
      // Measurements go to the top selection while the integrated curve is shown, and to this
      // element otherwise.
      if (null != ParentOverloadRelay && ParentOverloadRelay.ShowIntegratedCurve == true)
      {
        CGraphElement e = SelectTop() as CGraphElement;
        return e;
      }
        return this;
    }

    /// <summary>
    /// This overload with no arguments reports not blocked. The XValue overload used by
    /// GetMaxYValue and GetMinYValue is a separate member.
    /// </summary>
    internal override bool OperationBlocked()
    {
      return false;
    }

    internal COverloadRelay GetParentOverloadRelay()
    {
      return ParentOverloadRelay;
    }

    internal void SetParentOverloadRelay(COverloadRelay Value)
    {
      ParentOverloadRelay = Value;
    }

    public override CoordinationDeviceType PdType
    {
      get
      {
        // Defaults to electromechanical. A universal relay or inline OLR at the top supplies its
        // own type instead.
        CoordinationDeviceType type = CoordinationDeviceType.RelayElectroMechanical;

        CUniversalRelay ur = VeryTop as CUniversalRelay;
        if (null != ur)
        {
          type = ur.PdType;
        }
        else
        {
          InlineOLR il = VeryTop as InlineOLR;
          if (null != il)
          {
            type = il.PdType;
          }
        }

        return type;
      }
    }
    
    public override float Pickup
    {
      set
      {
         // Only the setter is overridden. Reading uses the base getter.
         base.Pickup = value;
      }
    }

    [Editable]
    public override float PrimaryAmps
    {
      get
      {
        // A disabled element gives -1. With FLA the pickup is converted through the trip line;
        // otherwise a multiple of 1 is converted through this element.
        float Current = -1f;
        if (Enabled)
        {
          if (m_CurrentMultiplier == CurrentMultiplierEnum.FLA)
                Current = TripLine.NominalToAxis(Pickup);
          else
                Current = NominalToAxis(1f);
        }
        return Current;
      }
    }

    public override CGraphElementProperties Properties
    {
      get { return m_Properties; }
      set { base.Properties = value; }
    }

    public override string RelayTestSuffix
    {
    	// For example, a parent suffix "OLR1" with sub-element name "Thermal" gives
    	// "OLR1-Thermal".
    	get{ return string.Format("{0}-{1}", ParentOverloadRelay.RelayTestSuffix, COverloadRelay.s_SubElementNames[(int)SubElementType]); }
    }

    protected override bool SupercededBy51VR()
    {
      return false;
    }

    internal override void UpdateMinMultiple(float Value)
    {
      // The FLA and CTSec branch runs only when pickup units exist, and it returns once it is
      // done. The other multiplier handled below is IBase.
      if (null != I0CurrentPickupUnits ())
      {
        if (m_CurrentMultiplier == CurrentMultiplierEnum.FLA ||
            m_CurrentMultiplier == CurrentMultiplierEnum.CTSec)
        {
          // A setting based on the 49 pickup is first rescaled. For example, a 49 pickup of 2,
          // CTPrimary 100, full load 50 and value 1.5 give 2*100/50*1.5 = 6.
          if (null != ParentOverloadRelay && I0CurrentPickupUnits ().Base == RelayBaseEnum.x49Pickup)
            Value = ParentOverloadRelay.Get49Pickup() * CTPrimary / ParentOverloadRelay.FullLoadAmps * Value;
          float IscaleBase = -1;
          RelayBaseEnum rbe = (RelayBaseEnum)I0CurrentPickupUnits ().Base;

          // The scale base is full-load amps for xFLA and the main breaker rating otherwise.
          if(rbe == RelayBaseEnum.xFLA)
          {
            IscaleBase = ParentOverloadRelay.FullLoadAmps;
          }
          else
          {
            IscaleBase = IBase.m_nMainBreakerRating;
          }

          switch((CurrentUnitsEnum)I0CurrentPickupUnits ().Units)
          {
            case CurrentUnitsEnum.Percent:
            {
              // Example: value 120 with base 50 gives 60 amps. If that is at least 50 ×
              // MinimumMultiple, the pickup is stored as 60/50 = 1.2. Below the minimum, the
              // pickup is left unchanged.
              if (0 < IscaleBase && 
                  CMathLib.FloatGE (Value * 0.01f * IscaleBase, ParentOverloadRelay.FullLoadAmps * MinimumMultiple))
              {
                base.SetPickup(Value * 0.01f * IscaleBase / ParentOverloadRelay.FullLoadAmps);
              }
              }
              break;
            case CurrentUnitsEnum.Amps:
            case CurrentUnitsEnum.Multiples:
            {
              // Amps and multiples use the same formula without the 0.01 factor.
              if (0 < IscaleBase && CMathLib.FloatGE (Value * IscaleBase, ParentOverloadRelay.FullLoadAmps * MinimumMultiple))
              {
                base.SetPickup(Value * IscaleBase / ParentOverloadRelay.FullLoadAmps);
              }
              break;
            }
          }
          return;
        }
      }

      // For IBase, a setting based on the 51 or 49 pickup is first rescaled against the main
      // breaker rating.
      if(CurrentMultiplier == CurrentMultiplierEnum.IBase && null != m_ParentRelay)
      {
        switch(I0CurrentPickupUnits ().Base)
        {
          case RelayBaseEnum.x51Pickup:
            Value = m_ParentRelay.Get51Pickup() * CTPrimary / IBase.m_nMainBreakerRating * Value;
            break;
          case RelayBaseEnum.x49Pickup:
            Value = m_ParentRelay.Get49Pickup() * CTPrimary / IBase.m_nMainBreakerRating * Value;
            break;
        }
        switch((CurrentUnitsEnum)I0CurrentPickupUnits ().Units)
        {
          case CurrentUnitsEnum.Percent:
          {
            if (0 < IBase.m_nMainBreakerRating && 
                CMathLib.FloatGE (Value * CurrentMultiple, IBase.m_nMainBreakerRating * MinimumMultiple))
            {
              // The pickup becomes Value*CurrentMultiple/rating. For example, value 2,
              // CurrentMultiple 100 and rating 400 give 0.5, stored only if 200 is at least 400 ×
              // MinimumMultiple.
              base.SetPickup(Value * CurrentMultiple / IBase.m_nMainBreakerRating);
            }
          }
            break;
          case CurrentUnitsEnum.Amps:
          case CurrentUnitsEnum.Multiples:
          {
            if (0 < IBase.m_nMainBreakerRating && 
                CMathLib.FloatGE (Value * CurrentMultiple, IBase.m_nMainBreakerRating * MinimumMultiple))
            {
              base.SetPickup(Value * CurrentMultiple / IBase.m_nMainBreakerRating);
            }
          }
            break;
        }
      }
    }

    internal bool HasActiveEquation()
    {
      OverloadTimeEquation fh = m_Equation as OverloadTimeEquation;
      // True only for a valid OverloadTimeEquation, which is the same condition under which
      // GetPickupValue and SetPickupValue use the equation.
      return null != fh && fh.IsValid;
    }

    internal override bool ValidTopCurve()
    {
      // Valid as a top curve only when enabled and the parent shows separate curves.
      return (Enabled && null != ParentOverloadRelay && false == ParentOverloadRelay.ShowIntegratedCurve);
    }
    
    [PropertyFlag]
    public override float VCPickup
    {
      // Voltage-controlled and voltage-restrained settings are reported as unknown or empty for
      // these sub-elements.
      get { return UnknownValue; }
    }

    [PropertyFlag]
    public override string VCPickupRangeName
    {
      get { return string.Empty; }
    }

    [PropertyFlag]
    public override string VCPrimarykV
    {
      get { return string.Empty; }
    }

    [PropertyFlag]
    public override float VRPickup
    {
      get { return UnknownValue; }
    }

    [PropertyFlag]
    public override string VRPickupRangeName
    {
      get { return string.Empty; }
    }

    [PropertyFlag]
    public override string VRPrimarykV
    {
      get { return string.Empty; }
    }
  }
}
