/*
 * Models one response (trip) element of a recloser level in a time-current graph: it builds and
 * owns an inverse-time curve with its trip line, a minimum-response-time chain, a high-current
 * element and that element's delay. Most settings, such as pickup, trip IDs, MRT, interrupt time
 * and availability, are stored on the parent RecloserLevel, and this class forwards reads and
 * writes to it. Drag handles on the graph are registered through refresh callbacks handed to each
 * sub-element; their setters go back through this relay's properties or, in simple recloser modes,
 * through the CompositeRecloserRelay at Top. Plot evaluation combines the curve with the MRT chain
 * by taking the larger time, and label tags are switched on or off by controller type and level
 * settings.
 */
#region namespaces

using System;
using System.Drawing;
using System.Collections;
using FenbeRex;
#endregion

namespace LorraTix
{
    /// <summary>
    /// Recloser Trip Element
    /// </summary>
    public partial class RecloserRelay : CRelay
    {
        #region public static strings

        /// <summary>
        /// Used by the parameterless constructor as the key for the default element properties, and
        /// as the type name of both cached default property trees.
        /// </summary>
        internal static readonly string InternalTypeName = "Response";
        /// <summary>
        /// Resolved once from the resource text when the type is initialised; used as the Name when
        /// no display name is passed and as the CurveType value.
        /// </summary>
        internal static readonly string DefaultDisplayName = ResourceText.GetText("LordelinGr_Response");

        #endregion
        #region protected data
        /// <summary>
        /// Level that holds most of this element's settings. Many members read it without a null
        /// check, so only instances built with a parent can use them; the constructors without a
        /// parent leave it null, and InitializeSubElements then creates no sub-elements.
        /// </summary>
        protected RecloserLevel m_ParentLevel;
        /// <summary>
        /// Minimum-response-time chain, set through SetMrtLimitElement so that it is also
        /// registered in the element list.
        /// </summary>
        protected RecloserMrtChain m_RelayMRTLimit;
        protected float m_Offset = 0;
        protected string m_TCCID;
        protected string m_TCCRevision;
        protected string m_TCCNotes;
        #endregion //protected data
        /// <summary>
        /// Cached default property trees, one per controller family, built on first request by
        /// GetDefaultHydraulicProperties and GetDefaultElectronicProperties and then shared by
        /// every caller.
        /// </summary>
        protected static CGraphElementProperties s_DefaultHydraulicProperty = null;
        protected static CGraphElementProperties s_DefaultElectronicProperty = null;

        protected float m_Scale = 1.0f;

        #region constructors
        /// <summary>
        /// Phase sub-function with the default properties for InternalTypeName; no parent level, so
        /// no sub-elements or label are created.
        /// </summary>
        public RecloserRelay() : this(CGraphProperties.DefaultGraphElementProperty(InternalTypeName), URSubFunctionEnum.Phase, DefaultDisplayName)
        {
        }

        public RecloserRelay(CGraphElementProperties Properties, URSubFunctionEnum SubFunction, string DisplayName) : base(Properties, SubFunction)
        {
            Name = DisplayName;
        }

        /// <summary>
        /// The parent is assigned first because InitializeSubElements checks it; the sub-elements
        /// are created before the label, which is built from the label part of the same properties.
        /// </summary>
        public RecloserRelay(RecloserLevel Parent, CGraphElementProperties Properties, URSubFunctionEnum SubFunction, string DisplayName) : base(Properties, SubFunction)
        {
            m_ParentLevel = Parent;
            m_Properties.m_ElementType = GetType();
            InitializeSubElements();
            Label = new RecloserLabel(this, Properties.m_LabelProperties);
            Name = DisplayName;
        }

        public RecloserRelay(RecloserLevel Parent, CGraphElementProperties Properties, URSubFunctionEnum SubFunction) : this(Parent, Properties, SubFunction, DefaultDisplayName)
        {
        }

        #endregion //constructors
        #region clone
        internal override object Clone()
        {
            return null; // no clone for RecloserCurve(s). Copy only
        }
        /// <summary>
        /// Copies every setting from another relay into this one between StartSettingValues and
        /// EndSettingValues. The sub-elements are updated through their own Copy, so this relay
        /// keeps its existing curve, MRT and high-current objects.
        /// </summary>
        internal void CopySettings2(RecloserRelay Other)
        {
            // Returns before StartSettingValues, so a null argument leaves no unmatched start
            // call.
            if (null == Other)
                return;
            StartSettingValues();
            base.Copy(Other);
            m_Offset = Other.m_Offset;
            m_Scale = Other.m_Scale;
            // Both relays must already have their sub-elements, which exist only when they were
            // constructed with a parent level.
            m_Relay51.Copy(Other.m_Relay51);
            m_RelayMRTLimit.Copy(Other.m_RelayMRTLimit);
            m_Relay50.Copy(Other.m_Relay50);
            m_Show51Volt = Other.m_Show51Volt;
            m_CurveName = Other.m_CurveName;
            m_CurveNameST = Other.m_CurveNameST;
            m_InstantaneousType = Other.m_InstantaneousType;
            m_InstantaneousTypeString = Other.m_InstantaneousTypeString;
            m_Level = Other.m_Level;
            m_Show50 = Other.m_Show50;
            m_Show51VC = Other.m_Show51VC;
            m_Relay51VCPickup = Other.m_Relay51VCPickup;
            m_Show51VR = Other.m_Show51VR;
            m_Relay51VRPickup = Other.m_Relay51VRPickup;
            m_Relay67 = Other.m_Relay67;
            m_LinkTOCIOC = Other.m_LinkTOCIOC;
            m_VOperatingkV = Other.m_VOperatingkV;
            m_VRCUnits = Other.m_VRCUnits;
            m_Direction = Other.m_Direction;
            // Runs after the values are copied, so the label shows the new pickup, time dial,
            // instantaneous and delay values; when label updates are not allowed, the label keeps
            // its old text.
            if (AllowLabelUpdate())
            {
                m_Label.UpdateDisplayStrings("Pickup", m_Relay51.Pickup);
                m_Label.UpdateDisplayStrings("TimeDial", m_Relay51.TimeDial);
                m_Label.UpdateDisplayStrings("Instantaneous", m_Relay50.Instantaneous);
                m_Label.UpdateDisplayStrings("Delay", Delay);
            }
            m_SelectingSize = false;
            m_TCCID = Other.m_TCCID;
            m_TCCRevision = Other.m_TCCRevision;
            m_TCCNotes = Other.m_TCCNotes;
            EndSettingValues();
        }
        /// <summary>
        /// Only another RecloserRelay gets the full copy including sub-elements; any other element
        /// type falls back to the base copy.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is RecloserRelay)
            {
                CopySettings2(Other as RecloserRelay);
            }
            else
                base.Copy(Other);
        }
        #endregion
        #region initialization
        /// <summary>
        /// The curve and the MRT chain share the 51 sub-properties, while the high-current element
        /// and its delay share the 50 sub-properties. Each gets a refresh handler that registers
        /// its drag handle. The high-current element must be set before its delay because
        /// SetHcDelayElement stores the delay on m_Relay50.
        /// </summary>
        internal override void InitializeSubElements()
        {
            if (null != m_ParentLevel)
            {
                SetCurveElement(new RecloserCurve(this, m_Properties.GetSubElement(CRelay.s_Relay51Index), new RefreshRequestHandler(RegisterPickupHandle), new RefreshRequestHandler(RegisterTimeDialHandle), RecloserCurve.s_InverseElementLabel));
                SetMrtLimitElement(new RecloserMrtChain(this, m_Properties.GetSubElement(CRelay.s_Relay51Index), new RefreshRequestHandler(RegisterMrtHandle)));
                SetHcElement(new RecloserHC(this, m_Properties.GetSubElement(CRelay.s_Relay50Index), new RefreshRequestHandler(RegisterInstantaneousHandle)));
                SetHcDelayElement(new HcDelayElement(this, m_Properties.GetSubElement(CRelay.s_Relay50Index), new RefreshRequestHandler(RegisterDelayHandle)));
            }
        }

        #endregion
        #region Properties

        #region electrical
        /// <summary>
        /// Read from the parent level, so it needs a parent.
        /// </summary>
        [Editable]
        public float Amps
        {
            get
            {
                return m_ParentLevel.Amps;
            }
        }
        /// <summary>
        /// For any controller type other than Microprocessor this is false, whatever the base
        /// setting.
        /// </summary>
        internal override bool BlockTocByIoc
        {
            get
            {
                // only allow "Block" functionality when looking at a microprocessor controller
                if (ControllerType != ControllerTypeEnum.Microprocessor)
                    return false;
                return base.BlockTocByIoc;
            }
        }

        [Editable]
        public string TCCID
        {
            get
            {
                return m_TCCID;
            }
            set
            {
                m_TCCID = value;
            }
        }

        [Editable]
        public string TCCRevision
        {
            get
            {
                return m_TCCRevision;
            }
            set
            {
                m_TCCRevision = value;
            }
        }

        [Editable]
        public string TCCNotes
        {
            get
            {
                return m_TCCNotes;
            }
            set
            {
                m_TCCNotes = value;
            }
        }

        #endregion //electrical
        /// <summary>
        /// Property sets saved with a version below the threshold get their label tags replaced
        /// with the coil tags for hydraulic controllers or the pickup tags otherwise, and their
        /// element type reset. Then the 51 and 50 elements apply their changes before the base
        /// step.
        /// </summary>
        internal override void ApplyPropertyChanges()
        {
            if (5.57032f > m_Properties.m_Version)
            {
                if (ControllerTypeEnum.Hydraulic == ControllerType)
                    m_Properties.SetLabelProperty(RecloserLabel.GetCoilTagsNoInterrupt());
                else
                    m_Properties.SetLabelProperty(RecloserLabel.GetPickupTagsNoInterrupt());
                m_Properties.m_ElementType = GetType();
            }
            m_Relay51.ApplyPropertyChanges();
            m_Relay50.ApplyPropertyChanges();
            BaseApplyPropertyChanges();
        }

        #region curve stuff
        #region curve property strings
        /// <summary>
        /// Uses the curve's shift factor unless it is exactly 1.0, and then takes the high-current
        /// one. Example: curve 1.0 and high current 1.2 gives 1.2; if both are 1.0 the result is
        /// 1.0.
        /// </summary>
        [PropertyFlag]
        public override float AutoShiftFactor 
        {
            get 
            {
                float fShift = m_Relay51.BaseAutoShiftFactor();
                if (fShift == 1.0f)
                    fShift = m_Relay50.BaseAutoShiftFactor();
                return fShift;
            }
        }

        /// <summary>
        /// Falls back in order from curve to high current to the base value, stepping only while
        /// the value is UnknownValue.
        /// </summary>
        [PropertyFlag]
        public override float AutoShiftIf
        {
            get
            {
                float fAutoShiftIf = m_Relay51.m_AutoShiftIf;
                if (fAutoShiftIf == UnknownValue)
                    fAutoShiftIf = m_Relay50.m_AutoShiftIf;
                if (UnknownValue == fAutoShiftIf)
                    fAutoShiftIf = BaseAutoShiftIf();
                return fAutoShiftIf;
            }
        }

        /// <summary>
        /// Same fallback order as AutoShiftIf: curve, then high current, then base.
        /// </summary>
        [PropertyFlag]
        public override float AutoShiftkV
        {
            get
            {
                float fAutoShiftkV = m_Relay51.m_AutoShiftkV;
                if (fAutoShiftkV == UnknownValue)
                    fAutoShiftkV = m_Relay50.m_AutoShiftkV;
                if (fAutoShiftkV == UnknownValue)
                    fAutoShiftkV = BaseAutoShiftkV();
                return fAutoShiftkV;
            }
        }

        #endregion // curve property strings
        #endregion // curve stuff
        #region availability and suffix handling
        /// <summary>
        /// True only when this element's own flag and the parent level's AvailableResponse are both
        /// set. The setter changes only the own flag, so reading it back after setting true can
        /// still give false.
        /// </summary>
        public override bool Available
        {
            get
            {
                return m_Available && m_ParentLevel.AvailableResponse;
            }
            set
            {
                base.Available = value;
            }
        }

        internal bool AvailableAltTrip
        {
            get { return m_ParentLevel.AvailableAltTrip; }
        }

        /// <summary>
        /// Writes to the parent level, so the change is seen by anything that reads that level's
        /// alternate-trip availability.
        /// </summary>
        internal void SetAltTripAvailable(bool value)
        {
            m_ParentLevel.AvailableAltTrip = value;
        }

        internal bool AvailableCTA
        {
            get { return m_ParentLevel.AvailableCTA; }
        }

        internal bool AvailableMRT
        {
            get { return m_ParentLevel.AvailableMRT; }
        }

        internal bool AvailableVSM
        {
            get { return m_ParentLevel.AvailableVSM; }
        }

        /// <summary>
        /// Derived from BaseVoltage in volts, for example 12470 gives 12.47; assignments are
        /// ignored.
        /// </summary>
        [Editable]
        public override float BasekV
        {
            get { return BaseVoltage / 1000; }
            set { }
        }

        /// <summary>
        /// Copies the top-level properties, then each sub-element by index up to the target's
        /// sub-element count. Index pairs where either side is null are skipped, so missing
        /// sub-elements on either tree are left as they are.
        /// </summary>
        internal static void CopyPropertiesTree(CGraphElementProperties PropertyTarget, CGraphElementProperties Property)
        {
            if (null != PropertyTarget && null != Property)
            {
                PropertyTarget.Copy(Property);
                for (int nSubElement = 0; nSubElement < PropertyTarget.SubElementCount(); ++nSubElement)
                {
                    CGraphElementProperties csepT = PropertyTarget.GetSubElement(nSubElement);
                    CGraphElementProperties csep = Property.GetSubElement(nSubElement);
                    if (null != csepT && null != csep)
                        csepT.Copy(csep);
                }
            }
        }

        internal string TripID
        {
            get
            {
                return m_ParentLevel.TripID;
            }
        }

        /// <summary>
        /// Reads the level's Trip value after the new ID is stored and pushes it into the curve
        /// pickup, so the curve follows the level's trip value at that moment.
        /// </summary>
        internal void SetTripId(string value)
        {
            m_ParentLevel.TripID = value;
            SetRelay51Pickup(m_ParentLevel.Trip);
        }

        /// <summary>
        /// The getter comes from the base, while the setter writes to the curve element and
        /// triggers the recalculation.
        /// </summary>
        [Editable]
        public override float TimeDial
        {
            get
            {
                return base.TimeDial;
            }
            set
            {
                // Without a curve element the assignment is ignored and no event is raised.
                if (null != m_Relay51)
                {
                    float fOldValue = 0f;
                    fOldValue = m_Relay51.TimeDial;
                    m_Relay51.TimeDial = value;
                    // When no Blocker is set, the whole graph is recalculated from Top, and the
                    // owner is notified only if the stored dial actually changed. For example,
                    // prefix "P" on level index 0 gives the name "PTmDial1". The property event is
                    // raised in both cases.
                    if (null == Blocker)
                    {
                        CGraphElement cge = Top;
                        cge.CalculateDataPoints(StdOffset, true);
                        if (fOldValue != m_Relay51.TimeDial)
                            m_Relay51.NotifyOwnerPropertyValueChanged(String.Format("{0}TmDial{1}", FaultPrefix, m_ParentLevel.Index + 1), m_Relay51.TimeDial);
                    }
                    RaisePropertyValueChangedEvent("TimeDial", m_Relay51.TimeDial);
                }
            }
        }

        /// <summary>
        /// Recloser responses have no short-time dial, so this always reports UnknownValue and
        /// ignores assignments.
        /// </summary>
        [PropertyFlag]
        public override float TimeDialST
        {
            get { return UnknownValue; }
            set { }
        }

        internal void SetRelay51Pickup(float value)
        {
            m_Relay51.Pickup = value;
        }

        internal float Relay51Pickup
        {
            get { return m_Relay51.Pickup; }
        }

        [Editable]
        public string CoilAmps
        {
            get
            {
                return ValueFormatter.Format(m_ParentLevel.CoilRating);
            }
        }

        /// <summary>
        /// Shows the same value as TripID from the parent level.
        /// </summary>
        [Editable]
        public string CoilID
        {
            get
            {
                return m_ParentLevel.TripID;
            }
        }

        /// <summary>
        /// The setter writes to the curve element, while the getter reads the base value.
        /// </summary>
        public override bool ContinuationDefinite
        {
            get
            {
                return base.ContinuationDefinite;
            }
            set
            {
                m_Relay51.ContinuationDefinite = value;
            }
        }

        [Editable]
        public float AltTrip
        {
            get
            {
                return m_ParentLevel.AltTrip;
            }
        }

        [Editable]
        public string AltTripID
        {
            get
            {
                return m_ParentLevel.AltTripID;
            }
        }

        /// <summary>
        /// Always empty; UpdateLabelState switches this tag or NoAltTrip on depending on
        /// alternate-trip availability.
        /// </summary>
        [Editable]
        public string AltTripString
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Controller details live on the composite relay at Top; when Top is not a
        /// CompositeRecloserRelay the result is empty.
        /// </summary>
        [Editable]
        public string ControllerMFR
        {
            get
            {
                CompositeRecloserRelay relay = this.Top as CompositeRecloserRelay;
                if (relay != null)
                    return relay.ControllerMFR;
                return string.Empty;
            }
        }

        [Editable]
        public string ControllerModel
        {
            get
            {
                CompositeRecloserRelay relay = this.Top as CompositeRecloserRelay;
                if (relay != null)
                    return relay.ControllerModel;
                return string.Empty;
            }
        }

        [Editable]
        public string ControllerTypeString
        {
            get
            {
                CompositeRecloserRelay relay = this.Top as CompositeRecloserRelay;
                if (relay != null)
                    return relay.ControllerTypeString;
                return string.Empty;
            }
        }

        [Editable]
        public string CTALabel
        {
            get
            {
                return m_ParentLevel.CTALabel;
            }
        }

        [Editable]
        public string CTA
        {
            get
            {
                return m_ParentLevel.CTA;
            }
        }

        [Editable]
        public string CTAUnit
        {
            get { return m_ParentLevel.CTAUnit; }
        }

        /// <summary>
        /// CT ratio is fixed at 1 for recloser responses, and assignments are ignored; PTPrimary
        /// and PTSecondary below do the same.
        /// </summary>
        [PropertyFlag]
        public override float CTPrimary
        {
            get { return 1f; }
            set { }
        }

        [PropertyFlag]
        public override float CTSecondary
        {
            get { return base.CTSecondary; }
            set { base.CTSecondary = value; }
        }


        /// <summary>
        /// Another name for OvercurrentAvailable.
        /// </summary>
        public bool ClearingAvailable
        {
            get { return this.OvercurrentAvailable; }
            set { this.OvercurrentAvailable = value; }
        }
        /// <summary>
        /// Same value as LevelName.
        /// </summary>
        internal string ControllerID
        {
            get { return LevelName; }
        }

        #endregion // availability and suffix handling
        #region Limits for plotting

        /// <summary>
        /// Example: curve time 0.4 and MRT 0.5 gives 0.5. If the curve is disabled or fCurrent is
        /// outside its range, the MRT value alone is used. If both are unavailable, UnknownValue is
        /// returned.
        /// </summary>
        internal float EvaluateCombinedCurrent(float fCurrent)
        {
            float fValue = CGraphElement.UnknownValue;

            // return the higher of the TimeDial trip line or the MinimumResponseTime curve (MRT)
            // if one is in range && not UnknownValue
            if (CGraphElement.PresentAndEnabledFlag(Relay51) && Relay51.IsValidDataXValue(fCurrent))
                fValue = Relay51.Evaluate(fCurrent);

            if (CGraphElement.PresentAndEnabledFlag(m_RelayMRTLimit) && m_RelayMRTLimit.IsValidDataXValue(fCurrent))
            {
                if (CGraphElement.UnknownValue == fValue) // MRT goes everywhere. TCC disabled or out of range
                    fValue = m_RelayMRTLimit.LocalScaledCurrentValue;
                else
                    fValue = Math.Max(fValue, m_RelayMRTLimit.LocalScaledCurrentValue);
            }
            return fValue;
        }

        /// <summary>
        /// Same combination as EvaluateCombinedCurrent, but uses the curve's upper band; the MRT
        /// value is still applied with Math.Max.
        /// </summary>
        internal float EvaluateMaxCombinedCurrent(float fCurrent)
        {
            float fValue = CGraphElement.UnknownValue;

            // return the higher of the TimeDial trip line or the MinimumResponseTime curve (MRT)
            // if one is in range && not UnknownValue
            if (CGraphElement.PresentAndEnabledFlag(Relay51) && Relay51.IsValidDataXValue(fCurrent))
                fValue = Relay51.EvaluateMax(fCurrent);

            if (CGraphElement.PresentAndEnabledFlag(m_RelayMRTLimit) && m_RelayMRTLimit.IsValidDataXValue(fCurrent))
            {
                if (CGraphElement.UnknownValue == fValue) // MRT goes everywhere. TCC disabled or out of range
                    fValue = m_RelayMRTLimit.LocalScaledCurrentValue;
                else
                    fValue = Math.Max(fValue, m_RelayMRTLimit.LocalScaledCurrentValue);
            }
            return fValue;
        }

        /// <summary>
        /// Uses the curve's lower band, yet still raises it to at least the MRT value with
        /// Math.Max, so the MRT floor applies to the minimum band too.
        /// </summary>
        internal float EvaluateMinCombinedCurrent(float fCurrent)
        {
            float fValue = CGraphElement.UnknownValue;

            // return the higher of the TimeDial trip line or the MinimumResponseTime curve (MRT)
            // if one is in range && not UnknownValue
            if (CGraphElement.PresentAndEnabledFlag(Relay51) && Relay51.IsValidDataXValue(fCurrent))
                fValue = Relay51.EvaluateMin(fCurrent);

            if (CGraphElement.PresentAndEnabledFlag(m_RelayMRTLimit) && m_RelayMRTLimit.IsValidDataXValue(fCurrent))
            {
                if (CGraphElement.UnknownValue == fValue) // MRT goes everywhere. TCC disabled or out of range
                    fValue = m_RelayMRTLimit.LocalScaledCurrentValue;
                else
                    fValue = Math.Max(fValue, m_RelayMRTLimit.LocalScaledCurrentValue);
            }
            return fValue;
        }

        /// <summary>
        /// Same as EvaluateCombinedCurrent.
        /// </summary>
        internal float GetCombinedCurrentAt(float fCurrent)
        {
            return EvaluateCombinedCurrent(fCurrent);
        }

        internal float GetLowerLimitX()
        {
            return Relay51.LowerLimitX;
        }

        /// <summary>
        /// Converts a time in seconds into the parent level's MRT units, using this element's
        /// Owner.
        /// </summary>
        internal virtual float GetAdjustmentMRTValue(float Value)
        {
            float fValue = RecloserLevel.ConvertFromSeconds(Value, m_ParentLevel.MRTUnits, Owner);
            return fValue;
        }


        /// <summary>
        /// Normally the level pickup; when the damage-curve limit is requested and the high-current
        /// element is available and enabled, its scaled current is used instead.
        /// </summary>
        internal float GetOperatingCurrent(bool bDamageCurveLimit)
        {
            float fValue = m_ParentLevel.Pickup;
            if (bDamageCurveLimit && CGraphElement.AvailableAndEnabled(m_Relay50))
                fValue = m_Relay50.LocalScaledCurrentValue;
            return fValue;
        }


        #endregion Limits for plotting
        #region properties

        /// <summary>
        /// Read only localized string containing the name of this type of CHydraulic
        /// </summary>
        [Editable]
        public virtual string CurveType
        {
            get { return DefaultDisplayName; }
        }

        /// <summary>
        /// Reads the current value of the high-current delay element.
        /// </summary>
        [Editable]
        public override float Delay
        {
            get
            {
                return GetHCDelay();
            }
            set
            {
                CompositeRecloserRelay cge = Top as CompositeRecloserRelay;
                if (null != cge)
                {
                    float fOldValue = 0f;
                    fOldValue = GetHCDelay();
                    // In simple high-current mode the composite relay sets the delay in current
                    // units, and this setter does no recalculation, notification or event itself.
                    if (IsSimpleRecloserHcMode())
                    {
                        cge.SetDelayInCurrentUnits(value);
                    }
                    else
                    {
                        SetHCDelay(value);
                        // Same recalc-then-notify pattern as TimeDial; the notification name uses
                        // "Delay", so level index 2 gives "...Delay3".
                        if (null == Blocker)
                        {
                            cge.CalculateDataPoints(StdOffset, true);
                            if (fOldValue != GetHCDelay())
                                NotifyOwnerPropertyValueChanged(String.Format("{0}Delay{1}", FaultPrefix, m_ParentLevel.Index + 1), GetHCDelay());
                        }
                        RaisePropertyValueChangedEvent("Delay", GetHCDelay());
                    }
                }
            }
        }
        [PropertyFlag]
        public override string DirectionString
        {
            get { return string.Empty; }
        }
        internal override string EditPath
        {
            get { return string.Format(CGraphElement.s_XmlFormatEditTabSubFuncTCC, ResourceText.GetText("LordelinGr_Edit_tab_Controller"), RelayElement.s_EditPathStrings[(int)SubFunction], LevelName); }
        }

        /// <summary>
        /// Setting null also clears the curve name so the label does not show a stale name; the
        /// getter returns null if the curve's equation is not a CurveEquation.
        /// </summary>
        public override CurveEquation Equation
        {
            set
            {
                m_Relay51.Equation = value;
                if (null == value)
                    m_CurveName = string.Empty;
            }
            get
            {
                return m_Relay51.Equation as CurveEquation;
            }
        }
        /// <summary>
        /// Ignores the fault type and follows only this element's Enabled state.
        /// </summary>
        internal override bool FaultEnabled(FaultArrowKind FaultType)
        {
            return Enabled;
        }
        /// <summary>
        /// Indexes the short recloser type strings by the query type derived from CurveUnits;
        /// GetLabelSuffix uses the same index on a different table.
        /// </summary>
        internal override string FaultPrefix
        {
            get { return Recloser.s_RecloserTypeUiShort[(int)CompositeRecloserRelay.ConvertUnitsToQueryType(CurveUnits)]; }
        }
        /// <summary>
        /// When the curve units are seconds, the multiple is first turned into amps with the
        /// pickup: multiple 3 and pickup 100 give 300. In all other units the multiple is passed on
        /// unchanged.
        /// </summary>
        internal override string Get51TestPoint(float fMultiple)
        {
            if (RecloserLevel.RecloserUnitsEnum.Seconds != CurveUnits)
                return base.Get51TestPoint(fMultiple);
            float fCurrent = fMultiple * Pickup;
            return base.Get51TestPoint(fCurrent);
        }
        internal static CGraphElementProperties GetHydraulicPlaceholderProperties()
        {
            return null;
        }
        internal static CGraphElementProperties GetElectronicPlaceholderProperties()
        {
            return null;
        }

        /// <summary>
        /// Builds the tree once after loading the reclosing type strings, then returns the same
        /// shared instance. It uses coil label tags, and both sub-curves start hidden.
        /// </summary>
        internal static CGraphElementProperties GetDefaultHydraulicProperties()
        {
            if (null == s_DefaultHydraulicProperty)
            {
                Recloser.LoadReclosingTypeStrings();
                s_DefaultHydraulicProperty = new CGraphElementProperties(InternalTypeName, DefaultDisplayName, Recloser.s_RecloserQueryType, RecloserLabel.GetTitleTags(), RecloserLabel.GetCoilTagsNoInterrupt(), typeof(RecloserRelay));
                CGraphElementProperties subproperty;
                subproperty = new CGraphElementProperties(RecloserCurve.s_InverseElementName, RecloserCurve.s_InverseElementLabel, Recloser.s_RecloserQueryType, LabelElement.NoStrings, LabelElement.EmptyStringArray, typeof(RecloserCurve));
                subproperty.ShowCurve = false;
                s_DefaultHydraulicProperty.AddSubElement(subproperty, CRelay.s_Relay51Index);
                subproperty = new CGraphElementProperties(RecloserHC.s_RelayName, RecloserHC.s_RelayLabel, Recloser.s_RecloserQueryType, LabelElement.NoStrings, LabelElement.EmptyStringArray, typeof(RecloserHC));
                subproperty.ShowCurve = false;
                s_DefaultHydraulicProperty.AddSubElement(subproperty, CRelay.s_Relay50Index);
                s_DefaultHydraulicProperty.Inverse = false;
                s_DefaultHydraulicProperty.ShowIndependentCurves = false;
            }
            return s_DefaultHydraulicProperty;
        }

        /// <summary>
        /// Same lazy build for electronic controllers, but with pickup tags; the sub-elements get
        /// title and high-current tags and their ShowCurve flag is left unchanged.
        /// </summary>
        internal static CGraphElementProperties GetDefaultElectronicProperties()
        {
            if (null == s_DefaultElectronicProperty)
            {
                Recloser.LoadElectronicTypeStrings();
                s_DefaultElectronicProperty = new CGraphElementProperties(InternalTypeName, DefaultDisplayName, Recloser.s_ElectronicQueryType, RecloserLabel.GetTitleTags(), RecloserLabel.GetPickupTagsNoInterrupt(), typeof(RecloserRelay));
                CGraphElementProperties subproperty;
                subproperty = new CGraphElementProperties(RecloserCurve.s_InverseElementName, RecloserCurve.s_InverseElementLabel, Recloser.s_ElectronicQueryType, RecloserLabel.GetTitleTags(), RecloserLabel.GetPickupTagsNoAltTripNoInterrupt(), typeof(RecloserCurve));
                s_DefaultElectronicProperty.AddSubElement(subproperty, CRelay.s_Relay51Index);
                subproperty = new CGraphElementProperties(RecloserHC.s_RelayName, RecloserHC.s_RelayLabel, Recloser.s_ElectronicQueryType, RecloserLabel.GetTitleTags(), RecloserLabel.GetHighCurrentTagsNoInterrupt(), typeof(RecloserHC));
                s_DefaultElectronicProperty.AddSubElement(subproperty, CRelay.s_Relay50Index);
                s_DefaultElectronicProperty.Inverse = false;
                s_DefaultElectronicProperty.ShowIndependentCurves = false;
            }
            return s_DefaultElectronicProperty;
        }
        internal override string GetLabelSuffix()
        {
            return RelayElement.s_TimeTypeQueryStrings[(int)CompositeRecloserRelay.ConvertUnitsToQueryType(CurveUnits)];
        }


        [Editable]
        public string HCRangeName
        {
            get
            {
                return m_ParentLevel.HCRangeName;
            }
        }
        /// <summary>
        /// Setting follows the same rules as Delay: simple high-current mode goes through the
        /// composite relay in current units, and otherwise the high-current element is set,
        /// recalculated and notified as "...HCTrip" plus the level number.
        /// </summary>
        [Editable]
        public float HighCurrent
        {
            get
            {
                return m_Relay50.Instantaneous;
            }

            set
            {
                CompositeRecloserRelay cge = Top as CompositeRecloserRelay;
                if (null != cge)
                {
                    float fOldValue = 0f;
                    fOldValue = m_Relay50.Instantaneous;
                    if (IsSimpleRecloserHcMode())
                    {
                        cge.SetHighCurrentInCurrentUnits(value);
                    }
                    else
                    {
                        m_Relay50.Instantaneous = value;
                        if (Blocker == null)
                        {
                            cge.CalculateDataPoints(StdOffset, true);
                            if (fOldValue != m_Relay50.Instantaneous)
                                NotifyOwnerPropertyValueChanged(String.Format("{0}HCTrip{1}", FaultPrefix, m_ParentLevel.Index + 1), m_Relay50.Instantaneous);
                        }
                        RaisePropertyValueChangedEvent("HighCurrent", m_Relay50.Instantaneous);
                    }
                }
            }
        }
        /// <summary>
        /// Controlled by the parent level; assignments have no effect.
        /// </summary>
        public override bool IndependentCurves
        {
            get
            {
                return m_ParentLevel.IndependentCurves;
            }
            set { /* ignore */ }
        }
        [Editable]
        public float InterruptTime
        {
            get
            {
                return m_ParentLevel.InterruptTime;
            }
            set
            {
                m_ParentLevel.InterruptTime = value;
            }
        }
        /// <summary>
        /// The parent level's interrupt time expressed in seconds, unlike InterruptTime, which uses
        /// the level's own units.
        /// </summary>
        internal float InterruptingTime
        {
            get { return m_ParentLevel.InterruptTimeSeconds; }
        }
        internal void AcceptInterruptTimeSeconds(float value)
        {
        }
        [Editable]
        public string InterruptTimeUnit
        {
            get
            {
                return m_ParentLevel.InterruptTimeUnit;
            }
        }
        [Editable]
        public float InterruptingkA
        {
            get
            {
                return m_ParentLevel.InterruptingkA;
            }
        }
        internal bool IsSimpleRecloserTocMode()
        {
            return m_ParentLevel.IsSimpleRecloserTOC();
        }
        internal bool IsSimpleRecloserHcMode()
        {
            return m_ParentLevel.IsSimpleRecloserHC();
        }


        /// <summary>
        /// The largest x value from the base and from each present and enabled sub-element, so the
        /// plot range covers the curve, the high-current element and the MRT chain.
        /// </summary>
        internal override float MaximumDataXValue
        {
            get
            {
                float fMax = base.MaximumDataXValue;
                if (CGraphElement.PresentAndEnabled(m_Relay51))
                    fMax = Math.Max(fMax, m_Relay51.MaximumDataXValue);
                if (CGraphElement.PresentAndEnabled(m_Relay50))
                    fMax = Math.Max(fMax, m_Relay50.MaximumDataXValue);
                if (CGraphElement.PresentAndEnabled(m_RelayMRTLimit))
                    fMax = Math.Max(fMax, m_RelayMRTLimit.MaximumDataXValue);
                return fMax;
            }
        }

        [PropertyFlag]
        public override string MaxTripTime
        {
            get { return m_ParentLevel.MaxTripTime; }
        }
        [PropertyFlag]
        public override string MinTripTime
        {
            get { return m_ParentLevel.MinTripTime; }
        }
        [Editable]
        public string MicroprocessorString
        {
            get
            {
                return string.Empty;
            }
        }
        [Editable]
        public string MRTLabel
        {
            get
            {
                return m_ParentLevel.MRTLabel;
            }
        }
        internal override CGraphElement MeasurementTop()
        {
            return m_ParentLevel.MeasurementTop();
        }
        [Editable]
        public float LockoutTrip
        {
            get
            {
                return m_ParentLevel.LockoutTrip;
            }
        }
        [Editable]
        public string LockoutTripRangeName
        {
            get
            {
                return m_ParentLevel.LockoutTripRangeName;
            }
        }

        [Editable]
        public string MRT
        {
            get
            {
                return m_ParentLevel.MRT;
            }
        }
        protected UnitParameter MRTRange
        {
            get
            {
                return m_ParentLevel.MRTRange;
            }
        }
        [Editable]
        public string MRTUnit
        {
            get
            {
                return m_ParentLevel.MRTUnit;
            }
        }


        internal void SetLevelMinimumResponseTime(float value)
        {
            m_ParentLevel.MinimumResponseTime = value;
        }

        internal float LevelMinimumResponseTime
        {
            get { return m_ParentLevel.MinimumResponseTime; }
        }

        [Editable]
        public string NoAltTrip
        {
            get
            {
                return string.Empty;
            }
        }
        /// <summary>
        /// Does nothing when there is no curve equation.
        /// </summary>
        internal void ModifyEquationY(float fXMulti, float fYMulti)
        {
            if (null != Equation)
            {
                Equation.ModifyY(fXMulti, fYMulti);
            }
        }

        internal RecloserLevel Level
        {
            get { return m_ParentLevel; }
        }
        /// <summary>
        /// Stored on the parent level, so every element reading that level sees the same pickup.
        /// </summary>
        [Editable]
        public override float Pickup
        {
            get
            {
                return m_ParentLevel.Pickup;
            }

            set
            {
                m_ParentLevel.Pickup = value;
            }
        }
        [Editable]
        public string PickupID
        {
            get
            {
                return m_ParentLevel.PickupID;
            }
        }
        [PropertyFlag]
        public override string PickupRangeNameST
        {
            get { return string.Empty; }
        }
        [PropertyFlag]
        public override float PickupST
        {
            get { return UnknownValue; }
            set { /* nothing*/}
        }
        [PropertyFlag]
        public override float PrimaryAmpsST
        {
            get { return UnknownValue; }
        }
        [PropertyFlag]
        public override float PTPrimary
        {
            get { return 1f; }
            set { }
        }
        [PropertyFlag]
        public override float PTSecondary
        {
            get { return 1f; }
            set { }
        }
        [Editable]
        public float RatedkV
        {
            get
            {
                return m_ParentLevel.RatedkV;
            }
        }
        [PropertyFlag]
        public string RecloserID
        {
            get { return RelayID; }
        }
        /// <summary>
        /// Casts Top to RelayElement and prefixes a non-empty label suffix with s_Dash; an empty
        /// suffix gives an empty string.
        /// </summary>
        [PropertyFlag]
        public string RecloserIDSuffix
        {
            get
            {
                RelayElement cge = Top as RelayElement;
                string strSuffix = cge.GetLabelSuffix();
                if (0 < strSuffix.Length)
                    return CGraphElement.s_Dash + strSuffix;
                else
                    return string.Empty;
            }
        }


        [Editable]
        public string LevelName
        {
            get { return m_ParentLevel.LevelName; }
        }

        #region limit range
        /// <summary>
        /// Another view of the level's minimum response time.
        /// </summary>
        internal virtual float LimitValue
        {
            get { return m_ParentLevel.MinimumResponseTime; }
            set { m_ParentLevel.MinimumResponseTime = value; }
        }
        #endregion limit range

        internal ControllerTypeEnum ControllerType
        {
            get { return m_ParentLevel.ControllerType; }
        }

        /// <summary>
        /// Chooses by the parent level's controller type: Static and Microprocessor make the MRT
        /// chain available. Every other type turns off the MRT chain, the high-current element and
        /// its delay.
        /// </summary>
        internal void ApplyControllerType(ControllerTypeEnum value)
        {
            switch (m_ParentLevel.ControllerType)
            {
                default:
                    m_RelayMRTLimit.Available = false;
                    Relay50.Available = false;
                    Relay50Delay.Available = false;
                    break;
                case ControllerTypeEnum.Static:
                case ControllerTypeEnum.Microprocessor:
                    m_RelayMRTLimit.Available = true;
                    break;
            }
        }

        /// <summary>
        /// Another name for ShortTimeAvailable.
        /// </summary>
        public bool ResponseAvailable
        {
            get { return this.ShortTimeAvailable; }
            set { this.ShortTimeAvailable = value; }
        }
        internal RecloserCurve Relay51
        {
            get { return m_Relay51 as RecloserCurve; }
        }
        /// <summary>
        /// The trip line is replaced before the curve, and the field is updated last, so
        /// AddOrReplace still receives the old elements to remove; the first call passes null for
        /// the old trip line.
        /// </summary>
        internal void SetCurveElement(RecloserCurve value)
        {
            if (null != m_Relay51)
                AddOrReplace(value.TripLine, m_Relay51.TripLine);
            else
                AddOrReplace(value.TripLine, null);
            AddOrReplace(value, m_Relay51);
            m_Relay51 = value;
        }
        internal RecloserMrtChain MRTLimit
        {
            get { return m_RelayMRTLimit; }
        }
        internal void SetMrtLimitElement(RecloserMrtChain value)
        {
            AddOrReplace(value, m_RelayMRTLimit);
            m_RelayMRTLimit = value;
        }

        internal RecloserHC Relay50
        {
            get { return m_Relay50 as RecloserHC; }
        }
        internal void SetHcElement(RecloserHC value)
        {
            AddOrReplace(value, m_Relay50);
            m_Relay50 = value;
        }
        internal HcDelayElement Relay50Delay
        {
            get { return m_Relay50.Relay50Delay as HcDelayElement; }
        }
        /// <summary>
        /// Needs the high-current element already set, because both the old delay curve and the new
        /// delay are reached through m_Relay50.
        /// </summary>
        internal void SetHcDelayElement(HcDelayElement value)
        {
            AddOrReplace(value, m_Relay50.DelayCurve);
            m_Relay50.Relay50Delay = value;
        }
        public override bool Show50
        {
            set { m_Relay50.ShowCurve = value; }
            get { return m_Relay50.ShowCurve; }
        }

        internal override bool ShowOvercurrent
        {
            get
            {
                return m_Relay51.Available;
            }
            set
            {
                m_Relay51.Available = value;
            }
        }
        #endregion
        #endregion
        #region handles
        /// <summary>
        /// In simple TOC mode the handle writes the level's alternate trip or normal trip through
        /// the composite relay; otherwise it sets the pickup directly. The handle sits on the curve
        /// when the trip line uses it or connects to the definite part, and on the trip line
        /// otherwise.
        /// </summary>
        internal void RegisterPickupHandle()
        {
            GraphElementValueSetter setter = null;
            if (IsSimpleRecloserTocMode())
            {
                if (m_ParentLevel.AltTripEnabled)
                    setter = new GraphElementValueSetter(SetAltTrip);
                else
                    setter = new GraphElementValueSetter(SetTrip);
            }
            else
                setter = new GraphElementValueSetter(CRelay.SetPickup);
            if (m_Relay51.TripLine.UsesCurve || Relay51.TripLine.ConnectToDefinite)
            {
                OnSelectSize(PickupRange, m_Relay51, new GraphElementValueGetter(CRelay.GetPickup), setter, new GraphElementClickHandler(CRelay.GetPickupHandleLocation));
                return;
            }
            OnSelectSize(PickupRange, m_Relay51.TripLine, new GraphElementValueGetter(CRelay.GetPickup), setter, new GraphElementClickHandler(CRelay.GetPickupHandleLocation));
        }

        internal void RegisterTimeDialHandle()
        {
            OnSelectSize(TimeDialRange, Relay51, new GraphElementValueGetter(CRelay.GetTimeDial), new GraphElementValueSetter(SetTimeDial), new GraphElementClickHandler(CRelay.GetTimeDialHandleLocation));
        }

        /// <summary>
        /// The value is read from and written to the MRT chain; the handle position comes from
        /// GetMRTLimitHandleLocation.
        /// </summary>
        internal void RegisterMrtHandle()
        {
            OnSelectSize(MRTRange, MRTLimit, new GraphElementValueGetter(GetMinimumResponseTime), new GraphElementValueSetter(SetMinimumResponseTime), new GraphElementClickHandler(GetMRTLimitHandleLocation));
        }

        internal void RegisterInstantaneousHandle()
        {
            OnSelectSize(InstantaneousRange, Relay50, new GraphElementValueGetter(CRelay.GetInstantaneous), new GraphElementValueSetter(SetHighCurrent), new GraphElementClickHandler(CRelay.GetInstantaneousHandleLocation));
        }

        /// <summary>
        /// The setter goes through the Delay property, so simple high-current mode and
        /// notifications still apply when dragging.
        /// </summary>
        internal void RegisterDelayHandle()
        {
            OnSelectSize(DelayRange, Relay50Delay, new GraphElementValueGetter(CRelay.GetDelay), new GraphElementValueSetter(RecloserRelay.SetHCDelay), new GraphElementClickHandler(CRelay.GetDelayHandleLocation));
        }

        /// <summary>
        /// The element stays available if either part is on. The MRT chain can only keep or lose
        /// availability here: MRT on with overcurrent off turns MRT off, and a later call with
        /// overcurrent on does not turn it back on.
        /// </summary>
        internal void SetAvailability(bool bOvercurrent, bool bHighCurrent)
        {
            m_Available = bOvercurrent || bHighCurrent;
            m_Relay51.Available = bOvercurrent;
            m_RelayMRTLimit.Available = m_RelayMRTLimit.Available && bOvercurrent;
            m_Relay50.Available = bHighCurrent;
        }

        internal void SetRelay50Delay(float value)
        {
            m_Relay50.Delay = value;
        }

        internal void SetRelay50Instantaneous(float value)
        {
            m_Relay50.Instantaneous = value;
        }

        /// <summary>
        /// Returns null for any element that is not an MRT chain.
        /// </summary>
        protected static object GetMinimumResponseTime(CGraphElement e)
        {
            RecloserMrtChain chain = e as RecloserMrtChain;
            if (null != chain)
                return chain.GetMrtValue();
            return null;
        }

        /// <summary>
        /// For a Static controller the composite relay stores the MRT in current units; for other
        /// types the chain stores the value itself.
        /// </summary>
        protected static void SetMinimumResponseTime(CGraphElement e, object Value)
        {
            RecloserMrtChain chain = e as RecloserMrtChain;
            if (null != chain)
            {
                CompositeRecloserRelay cge = chain.Top as CompositeRecloserRelay;
                if (ControllerTypeEnum.Static == cge.ControllerType)
                {
                    cge.SetMrtInCurrentUnits((float)Value);
                    return;
                }
                chain.SetMrtValue((float)Value);
            }
        }

        /// <summary>
        /// Adds curves only when independent curves are shown, and only the curve and high-current
        /// elements that are available and shown in plot options.
        /// </summary>
        internal override void GetElementCurves(ArrayList List)
        {
            if (ShowIndependentCurves)
            {
                if (CGraphElement.AvailableAndShowInPlotOptions(m_Relay51))
                    List.Add(m_Relay51);
                if (CGraphElement.AvailableAndShowInPlotOptions(m_Relay50))
                    List.Add(m_Relay50);
            }
        }

        internal virtual float GetHCDelay()
        {
            return Relay50Delay.CurrentValue;
        }

        /// <summary>
        /// Returns UnknownValue, boxed, for any element that is not a delay element.
        /// </summary>
        protected static object GetHCDelay(CGraphElement e)
        {
            HcDelayElement delay = e as HcDelayElement;
            if (null != delay)
                return delay.ParentRelay.GetHCDelay();
            return CGraphElement.UnknownValue;
        }

        /// <summary>
        /// Uses the chain's own handle position, and if it is empty places Y at the chain's scaled
        /// value plus the vertical offset; X is always fixed at 100. A non-chain element gives
        /// Point.Empty.
        /// </summary>
        protected static Point GetMRTLimitHandleLocation(CGraphElement e, Point ptClick)
        {
            RecloserMrtChain chain = e as RecloserMrtChain;
            Point pt = Point.Empty;
            if (null != chain)
            {
                pt = chain.CalculateSizeHandleLocation();
                if (pt.IsEmpty)
                    pt.Y = (int)Math.Round(chain.YAxis.ValueToPixel(chain.LocalScaledCurrentValue)) + chain.StdOffset.Height;
                pt.X = 100;
            }
            return pt;
        }

        /// <summary>
        /// Goes through the HighCurrent property so simple mode, recalculation and notifications
        /// all apply.
        /// </summary>
        protected static void SetHighCurrent(CGraphElement e, object Value)
        {
            RecloserHC hc = e as RecloserHC;
            if (null != hc)
                hc.ParentRelay.HighCurrent = (float)Value;
        }

        internal virtual void SetHCDelay(float Value)
        {
            Relay50Delay.CurrentValue = Value;
        }

        protected static void SetHCDelay(CGraphElement e, object Value)
        {
            HcDelayElement delay = e as HcDelayElement;
            if (null != delay)
                delay.ParentRelay.Delay = (float)Value;
        }

        protected static void SetTimeDial(CGraphElement e, object Value)
        {
            RecloserCurve curve = e as RecloserCurve;
            if (null != curve)
                curve.ParentRelay.TimeDial = (float)Value;
        }

        /// <summary>
        /// Ignored when Top is not a CompositeRecloserRelay; SetTrip below does the same for the
        /// normal trip.
        /// </summary>
        protected static void SetAltTrip(CGraphElement e, object Value)
        {
            CompositeRecloserRelay cge = e.Top as CompositeRecloserRelay;
            if (null != cge)
                cge.SetAltTripValue((float)Value);
        }

        protected static void SetTrip(CGraphElement e, object Value)
        {
            CompositeRecloserRelay cge = e.Top as CompositeRecloserRelay;
            if (null != cge)
                cge.SetTripValue((float)Value);
        }

        /// <summary>
        /// After the ranges are replaced, the active range is reset to the first one.
        /// </summary>
        public void SetValidPickupRanges(RelayParameterRange[] values)
        {
            m_Relay51.SetValidPickupRanges(values);
            nActivePickupRange = 0;
        }

        internal override int nActivePickupRange
        {
            set { m_Relay51.nActivePickupRange = value; }
        }
        #endregion handles
        #region label updates
        /// <summary>
        /// With independent curves, labels are copied per sub-element, and the high-current one
        /// only when present; otherwise the base handles the whole relay.
        /// </summary>
        internal override void UpdateLabelValues(CGraphElement Element)
        {
            RecloserRelay relay = Element as RecloserRelay;
            if (null != relay)
            {
                if (relay.IndependentCurves)
                {
                    m_Relay51.UpdateLabelValues(relay.m_Relay51);
                    if (null != m_Relay50)
                        m_Relay50.UpdateLabelValues(relay.m_Relay50);
                }
                else
                    base.UpdateLabelValues(relay);
            }
        }

        /// <summary>
        /// With independent curves each sub-element updates its own label. Otherwise, if allowed,
        /// the tags are switched by controller type and level values and the label strings are
        /// rebuilt once at the end.
        /// </summary>
        public override void UpdateLabelState()
        {
            if (IndependentCurves)
            {
                m_Relay51.UpdateLabelState();
                if (null != m_Relay50)
                    m_Relay50.UpdateLabelState();
            }
            else if (AllowLabelUpdate())
            {
                m_Label.SetTagStatus("MicroprocessorString", ControllerType == ControllerTypeEnum.Microprocessor);
                // Time dial is shown only for microprocessor controllers with overcurrent enabled
                // and a time dial range.
                m_Label.SetTagStatus("TimeDial", OvercurrentEnabled && ControllerType == ControllerTypeEnum.Microprocessor && null != TimeDialRange);
                m_Label.SetTagStatus("Pickup", OvercurrentEnabled);
                m_Label.SetTagStatus("CurveName", OvercurrentEnabled);
                m_Label.SetTagStatus("PickupID", ControllerType == ControllerTypeEnum.Static);
                bool bAltTrip = AvailableAltTrip && m_ParentLevel.AltTripEnabled;
                m_Label.SetTagStatus("AltTripString", bAltTrip);
                m_Label.SetTagStatus("NoAltTrip", !bAltTrip);
                // CTA and MRT tags need both availability and a positive level value, so a zero
                // value hides them.
                m_Label.SetTagStatus("CTA", AvailableCTA && 0f < m_ParentLevel.CTAValue);
                m_Label.SetTagStatus("MRT", AvailableMRT && 0f < m_ParentLevel.MRTValue);
                // VSM is hidden when its text is empty or the multiplier equals 1.
                m_Label.SetTagStatus("VSM", AvailableVSM && 0 < VSM.Length && !CMathLib.FloatEqual(1f, m_ParentLevel.VSMValue));
                m_Label.SetTagStatus("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1f));
                m_Label.SetTagStatus("InterruptTime", m_ParentLevel.ValidInterruptingTime);
                m_Label.SetTagStatus(RecloserLevel.s_HighCurrentStrings, ShowInstantaneous);
                m_Label.SetTagStatus(RecloserLevel.s_HighCurrentDelayStrings, IsHighCurrentDelayActive());
                m_Label.SetTagStatus(RecloserLevel.s_HighCurrentLockoutStrings, m_ParentLevel.HCLockout && m_ParentLevel.ValidLockoutRange());
                EnableAutoShiftStrings();
                m_Label.UpdateStrings();
            }
        }

        protected override void UpdateLabelUnderlineText()
        {
            if (null != m_Label)
                m_Label.SetTagStatus(CompositeRecloserRelay.s_UnderlineStrings, true);
        }

        /// <summary>
        /// For a curve in amps, the curve starts at the pickup before the base recalculates
        /// multipliers; other curves are left as they are.
        /// </summary>
        public override void UpdateMultipliers()
        {
            CurrentUnitsCurve curve = Equation as CurrentUnitsCurve;
            if (null != curve && CurrentUnitsEnum.Amps == curve.Units)
                curve.MinXValue = Pickup;
            base.UpdateMultipliers();
        }

        /// <summary>
        /// Active only when the delay element is available, enabled and has an equation.
        /// </summary>
        internal bool IsHighCurrentDelayActive()
        {
            return CGraphElement.AvailableAndEnabled(Relay50Delay) && null != Relay50Delay.Equation;
        }
        #endregion label updates

        #region label properties

        /// <summary>
        /// Recloser responses have no voltage-controlled or voltage-restrained pickup, so these
        /// report UnknownValue or empty text.
        /// </summary>
        [PropertyFlag]
        public override float VCPickup
        {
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

        [Editable]
        public string VSMLabel
        {
            get
            {
                return m_ParentLevel.VSMLabel;
            }
        }

        [Editable]
        public string VSM
        {
            get
            {
                return m_ParentLevel.VSM;
            }
        }

        #endregion label properties

        [PropertyFlag]
        public float ThreePhasekA
        {
            get { return m_ParentLevel.ThreePhasekA; }
        }

        /// <summary>
        /// Reports the same three-phase value as ThreePhasekA.
        /// </summary>
        [Editable]
        public override float PhasekA
        {
            get { return m_ParentLevel.ThreePhasekA; }
        }

        [Editable]
        public override float LGkA
        {
            get { return m_ParentLevel.LGkA; }
        }

        [Editable]
        public float PrimaryAmpsHC
        {
            get { return m_ParentLevel.PrimaryAmpsHC; }
        }

        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return ResourceText.GetText("LordelinGr_Edit_tab_TCC_kA");
        }
    }
}
