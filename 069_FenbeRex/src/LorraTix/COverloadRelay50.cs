/*
 * Models one instantaneous pickup sub-function of an overload relay as a graph element. It owns an
 * instantaneous element with a delay element chained to it, and reads and writes thermal, load and
 * scaling settings on the shared overload relay held in m_OverloadRelay. Most settings forward
 * straight to the instantaneous element. The Instantaneous and Delay setters store the value
 * there, recompute curve points unless a blocker is present, notify the host only on a real
 * change, and then raise a property-changed event. Validation checks the active pickup and delay
 * ranges and, for ranges that are multiples of full load amps, the connected load.
 * ApplyPropertyChanges and UpdateDefaultProperty upgrade label layouts saved by older versions.
 */
namespace LorraTix
{
using RenvaRex;
    using FenbeRex;
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Text;

    public partial class COverloadRelay50 : RelayElement, IRelaySettings, IAutoStarPdCurve, IAutoStarCoordinationPd
    {
        /// <summary>
        /// Display name and labels are fixed when the type is first used, so the localized texts
        /// come from whatever resource language is active at that moment.
        /// </summary>
        internal static readonly string s_DeviceName = "Relay 50";
        internal static readonly string s_DeviceDisplayName = ResourceText.GetText("Relay");
        /// <summary>
        /// Shared by all instances and built lazily by GetProgrammedDefaultProperties;
        /// GetDefaultProperties returns null until that has run.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;
        /// <summary>
        /// Indexed by the integer value of the delay-units enum in DelayUnit, seconds first and
        /// cycles second, so a units value of 1 shows the cycles text.
        /// </summary>
        internal static readonly string[] s_DelayUnit = new string[] { ResourceText.GetText("Seconds"), ResourceText.GetText("Cycles") };

        /// <summary>
        /// Instantaneous sub-element that holds pickup, delay and range data and carries the delay
        /// element; nearly every member forwards to it, so InitializeSubElements must set it before
        /// any other member is used.
        /// </summary>
        protected FenbeRex.InstantaneousElement m_Relay50;
        /// <summary>
        /// Shared overload relay; thermal preloading, service factor, full load amps, LRC and load
        /// id are read from or written to it rather than kept here.
        /// </summary>
        protected COverloadRelay m_OverloadRelay;

        /// <summary>
        /// Takes its properties from the parent's entry for this sub-function; the label collection
        /// is created before InitializeComponent, and the sub-elements are created last.
        /// </summary>
        public COverloadRelay50(CUniversalRelay ParentRelay, URSubFunctionEnum SubFunction) : base(ParentRelay.GetSubFunctionProperties(SubFunction), SubFunction)
        {
            this.m_Properties.m_ElementType = base.GetType();
            this.m_Label = new LabelCollections(this);
            this.m_OverloadRelay = ParentRelay.OverloadRelay;
            this.InitializeComponent();
            this.InitializeSubElements();
        }

        /// <summary>
        /// Same setup as the universal-relay constructor, but for an inline overload relay parent.
        /// </summary>
        public COverloadRelay50(InlineOLR ParentRelay, URSubFunctionEnum SubFunction) : base(ParentRelay.GetSubFunctionProperties(SubFunction), SubFunction)
        {
            this.m_Properties.m_ElementType = base.GetType();
            this.m_Label = new LabelCollections(this);
            this.m_OverloadRelay = ParentRelay.OverloadRelay;
            this.InitializeComponent();
            this.InitializeSubElements();
        }

        /// <summary>
        /// Used by Clone: no label collection is created and InitializeComponent is skipped, so
        /// members that touch m_Label, such as the SF setter, must tolerate a null label.
        /// </summary>
        internal COverloadRelay50(COverloadRelay OverloadRelay, CGraphElementProperties Props, URSubFunctionEnum SubFunction) : base(Props, SubFunction)
        {
            this.m_Label = null;
            this.m_OverloadRelay = OverloadRelay;
            this.InitializeSubElements();
        }

        internal override object Clone()
        {
            CGraphElementProperties properties = (CGraphElementProperties) this.Properties.Clone();
            // The clone gets the default database id, so it does not carry the source element's
            // database identity.
            properties.m_DBID = CGraphElement.DefaultDBID;
            COverloadRelay50 target = new COverloadRelay50(this.m_OverloadRelay, properties, this.SubFunction);
            // Settings are copied after construction because the new instance starts with fresh
            // sub-elements from InitializeSubElements.
            target.Copy(this);
            return target;
        }

        internal void Copy(COverloadRelay50 Other)
        {
            // StartSettingValues and EndSettingValues bracket the relay and pickup copies so they
            // are applied as one batch; the two calls must stay paired.
            base.StartSettingValues();
            base.CopyRelaySettings(Other);
            this.m_Relay50.CopyPickupSettings(Other.m_Relay50);
            base.EndSettingValues();
        }

        internal override void Copy(CGraphElement Other)
        {
            // Only another element of this class has an m_Relay50 to copy pickup settings from;
            // any other type falls back to the base copy.
            if (Other is COverloadRelay50)
            {
                this.Copy((COverloadRelay50) Other);
            }
            else
            {
                base.Copy(Other);
            }
        }

        public override void Accept(IElementVisitor V)
        {
            V.VisitRelay(this);
        }

        internal override bool ApplyLibraryData(IOneLineHost StarOwner)
        {
            // No library data is ever applied for this element, so this always reports false.
            return false;
        }

        internal override bool ApplyOLElementData(IOneLineHost StarOwner)
        {
            // Result starts true and becomes whatever ApplyFailure returns for each range failure;
            // the FLA and load checks instead return false at once.
            bool success = true;
            if (this.Available && (this.InstantaneousRange != null))
            {
                // Only a pickup range expressed as a multiple of full load amps needs a load and a
                // positive FLA.
                if (this.InstantaneousRange.GetMultiplier() == RelayBaseEnum.xFLA.ToString())
                {
                    // ValidateLoad runs only when the overload relay is in FLA mode; it logs and
                    // disables the element itself.
                    if (this.m_OverloadRelay.FLAType && !this.ValidateLoad())
                    {
                        return false;
                    }
                    // An FLA of 0 or less logs the message on the OLR tab, marks the element
                    // unavailable and ends validation before the range checks.
                    if (0f >= this.FullLoadAmps)
                    {
                        this.Log(ResourceText.GetText("Full_Load_Amps_FLA_has_not_been_specified_for_the_OLR"), this.OLRTab);
                        this.Available = false;
                        return false;
                    }
                }
                if (!this.InstantaneousRange.IsValidValue(this.Instantaneous))
                {
                    success = this.ApplyFailure(ResourceText.GetText("LordelinGr_0_pickup_not_valid_for_specified_range"));
                }
            }
            // Runs independently of the pickup check, so a bad pickup and a bad delay are both
            // reported, and the returned value reflects the later ApplyFailure call.
            if (this.Available && ((this.DelayRange != null) && !this.DelayRange.IsValidValue(this.Delay)))
            {
                success = this.ApplyFailure(ResourceText.GetText("LordelinGr_0_delay_not_valid_for_specified_range1"));
            }
            return success;
        }

        internal override void ApplyPropertyChanges()
        {
            // Upgrades label layouts saved by older versions, and at most one of the three layout
            // replacements applies; for example, version 5.03010 takes the second branch and,
            // being below 5.03029, also gets the format update.
            if (this.m_Properties.m_LabelProperties != null)
            {
                if (5.03004f > this.m_Properties.m_LabelProperties.m_Version)
                {
                    this.m_Properties.m_LabelProperties.a(LabelCollections.a(), LabelCollections.d());
                }
                else if (5.03021f > this.m_Properties.m_LabelProperties.m_Version)
                {
                    // The second and third layout replacements apply only when the exact runtime
                    // type is this class, so derived classes keep their own layouts.
                    if (base.GetType() == typeof(COverloadRelay50))
                    {
                        this.m_Properties.m_LabelProperties.a(LabelCollections.b(), LabelCollections.d());
                    }
                }
                else if ((6.01002f > this.m_Properties.m_LabelProperties.m_Version) && (base.GetType() == typeof(COverloadRelay50)))
                {
                    this.m_Properties.m_LabelProperties.a(LabelCollections.c(), LabelCollections.d());
                }
                if (5.03029f > this.m_Properties.m_LabelProperties.m_Version)
                {
                    RelayLabelFormats.a(this.m_Properties.m_LabelProperties);
                }
            }
            base.ApplyPropertyChanges();
        }

        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            // With a blocker present, the curve is not recomputed; the blocker is only flagged as
            // blocked.
            ElementBlocker element = this.Blocker;
            if (element == null)
            {
                // Multipliers are refreshed first, so the base calculation uses the scale factor
                // of the currently active range.
                this.UpdateMultipliers();
                base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                if (this.AllowLabelUpdate())
                {
                    this.UpdateLabelState();
                }
            }
            else
            {
                element.SetBlocked(true);
            }
        }

        internal override CGraphElement CurveTop
        {
            get
            {
                return this;
            }
        }

        internal override PointF DefaultLabelPosition
        {
            get
            {
                // With the instantaneous curve shown, the label takes that curve's position with X
                // scaled by 1.6; otherwise both axes of the base position are doubled, for example
                // (50, 40) becomes (100, 80).
                PointF defaultLabelPosition = base.DefaultLabelPosition;
                if (this.m_Relay50.ShowCurve)
                {
                    defaultLabelPosition = this.m_Relay50.DefaultLabelPosition;
                    defaultLabelPosition.X *= 1.6f;
                    return defaultLabelPosition;
                }
                defaultLabelPosition.X *= 2f;
                defaultLabelPosition.Y *= 2f;
                return defaultLabelPosition;
            }
        }

        [Editable]
        public float AdditionalDelay
        {
            get
            {
                return this.m_Relay50.AdditionalDelay;
            }
        }

        public float Amps
        {
            get
            {
                return this.m_Relay50.Amps;
            }
        }

        internal override float AutoScaleMaximumXValue
        {
            get
            {
                // When the delay is shown, the x-axis autoscale extends to the short-circuit
                // current instead of the base maximum.
                if (this.ShowDelay)
                {
                    return this.ShortCircuitCurrent;
                }
                return base.AutoScaleMaximumXValue;
            }
        }

        internal override float AutoScaleMinimumXValue
        {
            get
            {
                // Takes the lower of the minimum x value and the effective pickup when the
                // instantaneous element is enabled; for example, a minimum of 100 with a pickup of
                // 8 times a total factor of 10 gives 80.
                float minimumXValue = this.MinimumXValue;
                if (this.m_Relay50.Enabled)
                {
                    minimumXValue = Math.Min(minimumXValue, this.m_Relay50.Instantaneous * this.m_Relay50.TotalFactor);
                }
                return minimumXValue;
            }
        }

        [Editable]
        public float Delay
        {
            get
            {
                return this.m_Relay50.Delay;
            }
            set
            {
                // The change flag is taken before the store because the getter reads the stored
                // delay. The host is notified under the prefixed TimeDelay name only for a real
                // change while unblocked, but the property-changed event fires on every set.
                bool flag = !CMathLib.FloatEqual(value, this.Delay);
                this.m_Relay50.Delay = value;
                if (this.Blocker == null)
                {
                    this.CalculateDataPoints(base.StdOffset, true);
                    if (flag)
                    {
                        this.m_Relay50.NotifyOwnerPropertyValueChanged(this.HostAttributePrefix() + "TimeDelay", this.m_Relay50.Delay);
                    }
                }
                base.RaisePropertyValueChangedEvent("Delay", this.m_Relay50.Delay);
            }
        }

        public ParameterRange DelayRange
        {
            get
            {
                return this.m_Relay50.DelayRange;
            }
            set
            {
                // A RelayParameterRange becomes the only delay range and is selected at index 0;
                // any other value, including null, clears the ranges and selects -1, meaning no
                // active delay range.
                RelayParameterRange range = value as RelayParameterRange;
                if (range != null)
                {
                    this.m_Relay50.AssignDelayRanges(new RelayParameterRange[] { range });
                    this.m_Relay50.SelectDelayRange(0);
                }
                else
                {
                    ((CRelay50) this.m_Relay50).AssignDelayRanges((RelayParameterRange[]) null);
                    this.m_Relay50.SelectDelayRange(-1);
                }
            }
        }

        [Editable]
        public virtual string DelayUnit
        {
            get
            {
                // Values outside the localized table fall back to the enum's own name instead of
                // throwing.
                int delayUnits = (int) this.m_Relay50.DelayUnits;
                if ((0 <= delayUnits) && (s_DelayUnit.Length > delayUnits))
                {
                    return s_DelayUnit[delayUnits];
                }
                return this.m_Relay50.DelayUnits.ToString();
            }
        }

        public int DelayUnits
        {
            get
            {
                return (int) this.m_Relay50.DelayUnits;
            }
        }

        public OCRDelayUnitsEnum DelayUnitsEnum
        {
            get
            {
                return this.m_Relay50.DelayUnits;
            }
        }

        [Editable]
        public float ThermalPreLoading
        {
            get
            {
                return this.m_OverloadRelay.ThermalPreLoading;
            }
            set
            {
                this.m_OverloadRelay.ThermalPreLoading = value;
            }
        }

        [Editable]
        public string ThermalPreLoadingName
        {
            get
            {
                return this.m_OverloadRelay.ThermalPreLoadingName;
            }
            set
            {
                this.m_OverloadRelay.ThermalPreLoadingName = value;
            }
        }

        [Editable]
        public override float SF
        {
            get
            {
                return this.m_OverloadRelay.SF;
            }
            set
            {
                // The SF label strings are shown only for a non-zero service factor; this step is
                // skipped for cloned elements, which have no label.
                if (this.m_Label != null)
                {
                    this.m_Label.EnableStrings("SF", value != 0f);
                }
                this.m_OverloadRelay.SF = value;
            }
        }

        internal override string EditPath
        {
            get
            {
                // The tab name is looked up by this sub-function's enum value, so s_EditTabNames
                // needs an entry at that index.
                return this.OLREditPath(RelayElement.s_EditTabNames[(int) this.SubFunction]);
            }
        }

        public override bool Enabled
        {
            get
            {
                // Hiding the instantaneous curve disables the element even when the base element
                // is enabled.
                return base.Enabled && this.m_Relay50.ShowCurve;
            }
        }

        public override ProtectionDeviceType AutoStarPdType
        {
            get
            {
                // Reading the type also updates it: ground fault coordination on the owner selects
                // the ground overload type, and any other case selects the instantaneous overload
                // type.
                ProtectionDeviceType pdType = ProtectionDeviceType.OLRInst;
                if ((this.Owner != null) && (this.Owner.FaultType == CoordinationFaultEnum.Ground))
                {
                    pdType = ProtectionDeviceType.G_OLR;
                }
                // The chosen type is pushed to both sub-elements before the base value is
                // returned, so all three stay consistent after each read.
                this.m_AutoStarPdType = pdType;
                this.Relay50Instantaneous.AutoStarPdType = pdType;
                this.Relay50Delay.AutoStarPdType = pdType;
                return base.AutoStarPdType;
            }
            set
            {
                // Any value set here is overwritten the next time the getter runs.
                base.AutoStarPdType = value;
            }
        }

        [Editable]
        public override float FullLoadAmps
        {
            get
            {
                return this.m_OverloadRelay.FullLoadAmps;
            }
        }

        internal override float Get49Pickup()
        {
            return this.m_OverloadRelay.Get49Pickup();
        }

        public override string GetElementName()
        {
            // The name is looked up by the integer value of cni in s_ElementNames.
            return RelayElement.s_ElementNames[(int) this.cni];
        }

        internal override string GetIndex()
        {
            // Builds the owner's index plus a dot, then a suffix only for Jam and OverloadGround;
            // for example, owner index "2" with OverloadGround gives "2.Ground", and another
            // sub-function gives "2.".
            StringBuilder builder = new StringBuilder();
            if (this.m_OwnerElement != null)
            {
                string index = this.m_OwnerElement.GetIndex();
                if (0 < index.Length)
                {
                    builder.Append(index);
                    builder.Append(".");
                }
            }
            if (this.cni == URSubFunctionEnum.Jam)
            {
                builder.Append(URSubFunctionEnum.Jam.ToString());
            }
            else if (this.cni == URSubFunctionEnum.OverloadGround)
            {
                builder.Append("Ground");
            }
            return builder.ToString();
        }

        internal override CGraphElement GetItem(string Index)
        {
            // Matches only the suffixes GetIndex appends, returning this element for "Jam" or
            // "Ground" when that is its sub-function and null for anything else.
            if ((this.cni == URSubFunctionEnum.Jam) && (URSubFunctionEnum.Jam.ToString() == Index))
            {
                return this;
            }
            if ((this.cni == URSubFunctionEnum.OverloadGround) && ("Ground" == Index))
            {
                return this;
            }
            return null;
        }

        internal static CGraphElementProperties GetDefaultProperties()
        {
            // Returns null until GetProgrammedDefaultProperties has built the shared defaults.
            return s_DefaultProperty;
        }

        internal override float GetMaxYValue(float XValue, ref string Modifier, ref string Condition)
        {
            // The maximum starts from the base maximum Y value until the zero-delay override below
            // applies.
            float maxYValue = base.GetMaxYValue(XValue, ref Modifier, ref Condition);
            // With a zero delay, any current above the instantaneous element's minimum data x,
            // compared at endpoint rounding precision, trips at once, so the trip condition
            // replaces the modifier.
            if (this.ZeroDelay() && !CMathLib.FloatLE(XValue, this.m_Relay50.MinimumDataXValue, nEndpointRoundingDigits4))
            {
                Modifier = "";
                Condition = this.m_Relay50.GetTripCondition();
                maxYValue = s_MinimumYValue;
            }
            return maxYValue;
        }

        internal override float GetMinYValue(float XValue, ref string Modifier, ref string Condition)
        {
            float minYValue = base.GetMinYValue(XValue, ref Modifier, ref Condition);
            // Mirrors GetMaxYValue, so with zero delay both bounds collapse to the same minimum
            // time past pickup.
            if (this.ZeroDelay() && !CMathLib.FloatLE(XValue, this.m_Relay50.MinimumDataXValue, nEndpointRoundingDigits4))
            {
                Modifier = "";
                Condition = this.m_Relay50.GetTripCondition();
                minYValue = s_MinimumYValue;
            }
            return minYValue;
        }

        internal static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            // Built only once; the relay color table is built first because it is passed into the
            // properties constructor.
            if (s_DefaultProperty == null)
            {
                RelayElement.BuildRelayColors();
                s_DefaultProperty = new CGraphElementProperties(s_DeviceName, s_DeviceDisplayName, RelayElement.s_RelayColors, RelayLabelFormats.a(), LabelCollections.d(), typeof(COverloadRelay50));
            }
            return s_DefaultProperty;
        }

        [Editable]
        public override float I0Multiple
        {
            get
            {
                // Reads from the shared overload relay when one is present; the setter ignores
                // writes, so the value cannot be changed through this element.
                if (this.m_OverloadRelay != null)
                {
                    return this.m_OverloadRelay.I0Multiple;
                }
                return base.I0Multiple;
            }
            set
            {
            }
        }

        public override uint IID
        {
            set
            {
                // An element without an owner uses the base setter; an owned element writes the id
                // straight into its own database id record.
                if (this.m_OwnerElement == null)
                {
                    base.IID = value;
                }
                else
                {
                    ((RenvaRex.DBID)this.Properties.m_DBID).iid = value;
                }
            }
        }

        internal virtual void InitializeSubElements()
        {
            // The delay element is built from the instantaneous element and stored on it, so this
            // order is required; each property setter also adds its element as a child.
            this.Relay50Instantaneous = new FenbeRex.InstantaneousElement(this, new RefreshRequestHandler(this.StartSelectInstantaneous));
            this.Relay50Delay = new FenbeRex.DelayElement(this.Relay50Instantaneous, new RefreshRequestHandler(this.StartSelectDelay));
            // Both sub-elements start with the instantaneous overload type, which the
            // AutoStarPdType getter may later switch to the ground type.
            this.m_AutoStarPdType = ProtectionDeviceType.OLRInst;
            this.Relay50Instantaneous.AutoStarPdType = ProtectionDeviceType.OLRInst;
            this.Relay50Delay.AutoStarPdType = ProtectionDeviceType.OLRInst;
        }

        internal override void HideNonEvaluationElements(AutoStarReportTableNames tabName)
        {
            // Out-of-service elements are marked disabled and skip the base filtering entirely.
            if (!this.IsInService)
            {
                this.SetDisabledBy(DisableFlag.OutOfService);
                return;
            }
            base.HideNonEvaluationElements(tabName);
        }

        internal override void LogInvisibleCurves()
        {
            // Nothing is logged when the element is unavailable or the graph's l() check is true;
            // otherwise at most one reason is logged why the instantaneous curve cannot be drawn.
            if (!this.Available || ((this.Graph != null) && this.Graph.l()))
            {
                return;
            }
            base.LogInvisibleCurves();
            // Range problems are reported only for an available and enabled element whose
            // instantaneous part is present, available and enabled.
            if (!this.Available || !this.m_Enabled || (this.m_Relay50 == null) || !this.m_Relay50.m_Available || !this.m_Relay50.m_Enabled)
            {
                return;
            }
            RelayParameterRange range = this.InstantaneousRange;
            if (range == null)
            {
                this.LogTemporary(string.Format(ResourceText.GetText("range_is_not_specified"), this.FunctionMessageName()));
            }
            else if (CMathLib.s_Epsilon > this.m_Relay50.Instantaneous)
            {
                this.LogTemporary(string.Format(ResourceText.GetText("pickup_is_zero1"), this.FunctionMessageName()));
            }
            else if ((CMathLib.s_Epsilon > this.Get49Pickup()) && (range.GetMultiplier() == RelayBaseEnum.x49Pickup.ToString()))
            {
                this.LogTemporary(string.Format(ResourceText.GetText("pickup_base_is_zero1"), this.FunctionMessageName()));
            }
        }

        [Editable]
        public override float LRC
        {
            get
            {
                return this.m_OverloadRelay.LRC;
            }
        }

        [Editable]
        public string DelayRangeName
        {
            get
            {
                return this.m_OverloadRelay.DelayRangeName;
            }
        }

        [Editable]
        public string NoAdditionalDelay
        {
            get
            {
                return string.Empty;
            }
        }

        public float MinFaultkA
        {
            get
            {
                // Picks the minimum fault current from the top universal relay, phase or ground by
                // its fault type and system-calculated or user-defined by its SystemCalculated
                // flag; returns -1 when the top is not a universal relay.
                CUniversalRelay veryTop = base.VeryTop as CUniversalRelay;
                if (veryTop != null)
                {
                    if (veryTop.FaultType != CoordinationFaultEnum.Ground)
                    {
                        if (veryTop.SystemCalculated)
                        {
                            return veryTop.TotalSym3PhasekAPhMin;
                        }
                        return veryTop.UDPhasekAPhMin;
                    }
                    if (veryTop.SystemCalculated)
                    {
                        return veryTop.TotalSymLGkAGrdMin;
                    }
                    return veryTop.UDGroundkAGrdMin;
                }
                return -1f;
            }
        }

        /// <summary>
        /// Pickup stepping is delegated to the instantaneous element, which owns the assigned
        /// ranges.
        /// </summary>
        public float NearestPickup(float Value)
        {
            return this.m_Relay50.NearestPickup(Value);
        }

        public float NextGreaterPickup()
        {
            return this.m_Relay50.NextGreaterPickup();
        }

        public float NextLowerPickup()
        {
            return this.m_Relay50.NextLowerPickup();
        }

        public override int OnMoving(PointF pt)
        {
            // Returns the top relay's current size unless something moves: during size selection
            // the base handles the move only if the top has selection sizes; otherwise a moving
            // label on the top handles it.
            RelayElement top = (RelayElement) base.Top;
            int num = top.nCurrentSize;
            if (this.m_SelectingSize)
            {
                if (top.SelectionSizes != null)
                {
                    num = base.OnMoving(pt);
                }
                return num;
            }
            if ((top.Label != null) && top.Label.Moving)
            {
                num = top.Label.OnMoving(pt);
            }
            return num;
        }

        public override void OnPaint(Size ptOffset, Graphics g)
        {
            // Drawing of the element's own path is skipped when the path has no points.
            if (0 < m_Path.PointCount)
            {
                g.DrawPath(this.m_LinePen, m_Path);
            }
            base.OnPaint(ptOffset, g);
        }

        public FenbeRex.InstantaneousElement Relay50Instantaneous
        {
            get
            {
                return this.m_Relay50;
            }
            // Besides storing the element, the setter adds it as a child of this element.
            set
            {
                this.m_Relay50 = value;
                this.Add(value);
            }
        }

        [PropertyFlag]
        public override float PTPrimary
        {
            get
            {
                return base.PTPrimary;
            }
            set
            {
                base.PTPrimary = value;
            }
        }

        [PropertyFlag]
        public override float PTSecondary
        {
            get
            {
                return base.PTSecondary;
            }
            set
            {
                base.PTSecondary = value;
            }
        }

        public FenbeRex.DelayElement Relay50Delay
        {
            get
            {
                // The delay element is stored on the instantaneous element, not here, so m_Relay50
                // must be set before this setter runs.
                return (FenbeRex.DelayElement) this.m_Relay50.Relay50Delay;
            }
            set
            {
                this.m_Relay50.Relay50Delay = value;
                this.Add(value);
            }
        }

        public virtual string RelayTestSuffix
        {
            get
            {
                // RelayTestID joins ID with this suffix; for example, ID "M1" gives "M1-OL-G".
                return "OL-G";
            }
        }

        public string RelayTestID
        {
            get
            {
                return string.Format("{0}-{1}", this.ID, this.RelayTestSuffix);
            }
        }

        /// <summary>
        /// Size-selection callback that receives the instantaneous element, which is cast to
        /// CRelay50, and reads the value through its owner's settings.
        /// </summary>
        protected static object GetInstantaneous(CGraphElement e)
        {
            CRelay50 relay = (CRelay50) e;
            IRelaySettings settings = relay.GetOwnerSettings();
            return settings.Instantaneous;
        }

        /// <summary>
        /// Writing through the owner's settings goes through the Instantaneous setter, so the curve
        /// is recomputed and listeners are notified.
        /// </summary>
        protected static void SetInstantaneous(CGraphElement e, object Value)
        {
            CRelay50 relay = (CRelay50) e;
            IRelaySettings settings = relay.GetOwnerSettings();
            settings.Instantaneous = (float) Value;
        }

        /// <summary>
        /// Uses the element's size-handle location, or, if that is empty, its scaled current
        /// projected on the x axis plus the standard offset; y is fixed at 100 in both cases.
        /// </summary>
        protected static Point GetInstantaneousHandleLocation(CGraphElement e, Point ptClick)
        {
            CRelay50 relay = (CRelay50) e;
            Point ptDelayHandleLocation = relay.CalculateSizeHandleLocation();
            if (ptDelayHandleLocation.IsEmpty)
            {
                ptDelayHandleLocation.X = ((int) ((Axis) relay.XAxis).ToFormPoint(relay.LocalScaledCurrentValue, relay.PhaseBaseVoltage)) + relay.StdOffset.Width;
            }
            ptDelayHandleLocation.Y = 100;
            return ptDelayHandleLocation;
        }

        /// <summary>
        /// Same pattern for the delay curve element, whose settings come from FindOwnerSettings.
        /// </summary>
        protected static object GetDelay(CGraphElement e)
        {
            DelayCurveElement delayCurve = (DelayCurveElement) e;
            IRelaySettings settings = delayCurve.FindOwnerSettings();
            return settings.Delay;
        }

        protected static void SetDelay(CGraphElement e, object Value)
        {
            DelayCurveElement delayCurve = (DelayCurveElement) e;
            IRelaySettings settings = delayCurve.FindOwnerSettings();
            settings.Delay = (float) Value;
        }

        /// <summary>
        /// Keeps the delay handle's y position and fixes x at 100, the reverse of the instantaneous
        /// handle.
        /// </summary>
        protected static Point GetDelayHandleLocation(CGraphElement e, Point ptClick)
        {
            Point ptDelayHandleLocation = ((DelayCurveElement) e).CalculateSizeHandleLocation();
            ptDelayHandleLocation.X = 100;
            return ptDelayHandleLocation;
        }

        [Editable]
        public virtual float Instantaneous
        {
            get
            {
                return this.m_Relay50.Instantaneous;
            }
            set
            {
                // Same sequence as the Delay setter, with the host notified under the prefixed
                // Trip name.
                bool flag = !CMathLib.FloatEqual(value, this.Instantaneous);
                this.m_Relay50.Instantaneous = value;
                if (this.Blocker == null)
                {
                    this.CalculateDataPoints(base.StdOffset, true);
                    if (flag)
                    {
                        this.m_Relay50.NotifyOwnerPropertyValueChanged(this.HostAttributePrefix() + "Trip", this.m_Relay50.Instantaneous);
                    }
                }
                base.RaisePropertyValueChangedEvent("Instantaneous", this.m_Relay50.Instantaneous);
            }
        }

        public float InstMaxValue
        {
            get
            {
                // Returns -1 when no instantaneous range is active (index -1); InstMinValue
                // follows the same rule.
                if (base.m_nActiveInstantaneousRange > -1)
                {
                    return this.InstantaneousRangeCollection[base.m_nActiveInstantaneousRange].Maximum;
                }
                return -1f;
            }
        }

        public float InstMinValue
        {
            get
            {
                if (base.m_nActiveInstantaneousRange > -1)
                {
                    return this.InstantaneousRangeCollection[base.m_nActiveInstantaneousRange].Minimum;
                }
                return -1f;
            }
        }

        [Editable]
        public string InstRangeName
        {
            get
            {
                // Returns an empty string when no instantaneous range is active.
                if (base.m_nActiveInstantaneousRange > -1)
                {
                    return this.InstantaneousRangeCollection[base.m_nActiveInstantaneousRange].DisplayName;
                }
                return string.Empty;
            }
        }

        internal RelayParameterRange InstantaneousRange
        {
            get
            {
                // Null means no active range; ApplyOLElementData, LogInvisibleCurves and
                // UpdateMultipliers check for it before use.
                if (base.m_nActiveInstantaneousRange <= -1)
                {
                    return null;
                }
                return this.InstantaneousRangeCollection[base.m_nActiveInstantaneousRange];
            }
        }

        internal int nActiveInstantaneousRange
        {
            get
            {
                return base.m_nActiveInstantaneousRange;
            }
            set
            {
                // Only a real index change refreshes labels, and the min and max strings are
                // updated only when the new index selects a range, so selecting -1 leaves the old
                // min and max text in place.
                if (base.m_nActiveInstantaneousRange != value)
                {
                    base.m_nActiveInstantaneousRange = value;
                    if (this.AllowLabelUpdate())
                    {
                        this.m_Label.UpdateDisplayStrings("Instantaneous", this.m_Relay50.Instantaneous);
                        if (base.m_nActiveInstantaneousRange > -1)
                        {
                            this.m_Label.UpdateDisplayStrings("InstMinValue", this.InstantaneousRangeCollection[base.m_nActiveInstantaneousRange].Minimum);
                            this.m_Label.UpdateDisplayStrings("InstMaxValue", this.InstantaneousRangeCollection[base.m_nActiveInstantaneousRange].Maximum);
                        }
                    }
                }
            }
        }

        [Editable]
        public string InstantaneousRangeString
        {
            get
            {
                if (base.m_nActiveInstantaneousRange > -1)
                {
                    return this.InstantaneousRangeCollection[base.m_nActiveInstantaneousRange].DisplayName;
                }
                return string.Empty;
            }
            set
            {
                // The name lookup runs only when no range is active or the name differs, and the
                // result is assigned through the property so that labels refresh.
                if ((base.m_nActiveInstantaneousRange <= -1) || (this.InstantaneousRangeCollection[base.m_nActiveInstantaneousRange].DisplayName != value))
                {
                    int nActiveInstantaneousRange = this.m_Relay50.IndexOfInstantaneousRange(value);
                    this.nActiveInstantaneousRange = nActiveInstantaneousRange;
                }
            }
        }

        public override IGraphElement SelectTop()
        {
            return this;
        }

        public bool ShowDelay
        {
            get
            {
                // The getter asks the element whether the delay is shown, while the setter only
                // sets DelayAvailable, so reading back may not return the value just set.
                return this.m_Relay50.IsDelayShown();
            }
            set
            {
                this.m_Relay50.DelayAvailable = value;
            }
        }

        public bool ShowIndependentCurves
        {
            get
            {
                return base.IndependentCurves;
            }
        }

        public bool ShowInstantaneous
        {
            get
            {
                return this.m_Relay50.ShowCurve;
            }
            set
            {
                this.m_Relay50.ShowCurve = value;
            }
        }

        internal override int SizeSelected
        {
            set
            {
                // Stores the chosen size index; when it lies within the selection sizes and both
                // cms and cmt are set, the child at the index of the top's cmu is taken from the
                // chosen size, passed through cms and cmt to this element's matching child, and
                // data-changed is raised.
                base.m_nCurrentSize = value;
                if ((this.m_SelectionSizes != null) && (base.m_nCurrentSize < this.m_SelectionSizes.Length))
                {
                    if ((this.cms != null) && (this.cmt != null))
                    {
                        RelayElement selectionSizes = (RelayElement) base.Top;
                        int nIndex = selectionSizes.IndexOf(selectionSizes.cmu);
                        CGraphElement element = ((IntegratedCurveElement) selectionSizes.SelectionSizes[base.m_nCurrentSize]).ChildAt(nIndex);
                        this.cmt(this.ChildAt(nIndex), selectionSizes.cms(element));
                    }
                    this.OnDataChanged();
                }
                // Moving is cleared and the element is selected whether or not the index was in
                // range.
                this.Moving = false;
                this.Selected = true;
            }
        }

        public void SetValidInstantaneousRanges(ArrayList values)
        {
            // Replaces the instantaneous ranges with those built from the library values and
            // selects index 0.
            this.m_Relay50.AssignInstantaneousRanges(this.RangesFromLibraryValues(values));
            this.m_Relay50.SelectInstantaneousRange(0);
        }

        internal void StartSelectDelay()
        {
            // Starts interactive delay selection over the active delay range, on the delay
            // element, using the static delay callbacks.
            OnSelectSize(this.DelayRange, this.Relay50Delay, new GraphElementValueGetter(COverloadRelay50.GetDelay), new GraphElementValueSetter(COverloadRelay50.SetDelay), new GraphElementClickHandler(COverloadRelay50.GetDelayHandleLocation));
        }

        internal void StartSelectInstantaneous()
        {
            // Starts interactive pickup selection over the active instantaneous range, on the
            // instantaneous element, using the static instantaneous callbacks.
            OnSelectSize(this.InstantaneousRange, this.m_Relay50, new GraphElementValueGetter(COverloadRelay50.GetInstantaneous), new GraphElementValueSetter(COverloadRelay50.SetInstantaneous), new GraphElementClickHandler(COverloadRelay50.GetInstantaneousHandleLocation));
        }

        public override CGraphElement TopForAutoStar
        {
            get
            {
                return this;
            }
        }

        public float Pickup
        {
            get
            {
                // Pickup always reads 1 and ignores writes; TimeDial behaves the same way.
                return 1f;
            }
            set
            {
            }
        }

        [Editable]
        public float PrimaryAmps
        {
            get
            {
                // Returns -1 unless the instantaneous element is present and enabled.
                float primaryAmps = -1f;
                if (PresentAndEnabled(this.m_Relay50))
                {
                    primaryAmps = this.m_Relay50.PrimaryAmps;
                }
                return primaryAmps;
            }
        }

        [PropertyFlag]
        public float ThreePhasekA
        {
            get
            {
                return this.PhasekA;
            }
        }

        public override CGraphElementProperties Properties
        {
            get
            {
                return this.m_Properties;
            }
            set
            {
                base.Properties = value;
            }
        }

        public override float ThroughFaultReferencekV
        {
            get
            {
                // Reported only in AutoStar graph mode for an element with a non-default database
                // id; otherwise the unknown value is returned.
                if (base.AutoStarGraphMode && !CGraphElement.DefaultDBID.Equals(this.DBID))
                {
                    return this.m_ThroughFaultReferencekV;
                }
                return CGraphElement.UnknownValue;
            }
            set
            {
                // Inputs that fail ValidLogFloat are stored as the unknown value, while the
                // instantaneous element receives the value as given.
                if (CMathLib.ValidLogFloat(value))
                {
                    this.m_ThroughFaultReferencekV = value;
                }
                else
                {
                    this.m_ThroughFaultReferencekV = CGraphElement.UnknownValue;
                }
                if (this.m_Relay50 != null)
                {
                    this.m_Relay50.ThroughFaultReferencekV = value;
                }
            }
        }

        public float TimeDial
        {
            get
            {
                return 1f;
            }
            set
            {
            }
        }

        public override CGraphElement Top
        {
            get
            {
                // Like CurveTop, SelectTop and TopForAutoStar, this returns the element itself, so
                // top lookups stop here instead of climbing to a parent relay.
                return this;
            }
        }

        internal static void UpdateDefaultProperty(CGraphElementProperties Props, ref bool Changed)
        {
            // Applies the label upgrades to shared default properties, OR-ing each step's result
            // into Changed so the caller learns whether anything was modified.
            if (Props == null)
            {
                return;
            }
            if (5.03021f > Props.m_LabelProperties.m_Version)
            {
                Changed |= Props.m_LabelProperties.a(LabelCollections.b(), LabelCollections.d());
            }
            else if (6.01002f > Props.m_LabelProperties.m_Version)
            {
                Changed |= Props.m_LabelProperties.a(LabelCollections.c(), LabelCollections.d());
            }
            if (5.03029f > Props.m_LabelProperties.m_Version)
            {
                Changed |= RelayLabelFormats.a(Props.m_LabelProperties);
            }
            // Below version 7.08014, Changed is set unconditionally, and the legacy fault-arrow
            // defaults are applied to indexes 9 through 16, eight entries in all.
            if (7.08014f > Props.m_LabelProperties.m_Version)
            {
                Changed = true;
                for (int index = 9; index <= 16; index++)
                {
                    CFaultArrow.ApplyLegacyLabelDefaults(Props.ely(index));
                }
            }
        }

        public override void UpdateLabelState()
        {
            if (this.AllowLabelUpdate())
            {
                // Exactly one of the AdditionalDelay and NoAdditionalDelay tags is shown,
                // depending on whether the additional delay is a valid log value; ShiftFactor is
                // shown only when it differs from 1, for example 1.2.
                this.m_Label.SetTagStatus("Delay", this.ShowDelay);
                bool status = CMathLib.ValidLogFloat(this.AdditionalDelay);
                this.m_Label.SetTagStatus("AdditionalDelay", status);
                this.m_Label.SetTagStatus("NoAdditionalDelay", !status);
                this.m_Label.SetTagStatus("ShiftFactor", !CMathLib.FloatEqual(this.ShiftFactor, 1f));
                base.EnableAutoShiftStrings();
                // Strings are rebuilt last, so they reflect every tag change above.
                this.m_Label.UpdateStrings();
            }
        }

        internal override void UpdateLabelValues(CGraphElement Element)
        {
            if (this.AllowLabelUpdate())
            {
                // During size preview, the label reads its settings from the given candidate
                // element instead of this one.
                this.m_Label.SetSettingOwner(Element);
            }
        }

        public override void UpdateMultipliers()
        {
            RelayParameterRange instantaneousRange = this.InstantaneousRange;
            if (instantaneousRange != null)
            {
                // The active instantaneous range's label multiplier is applied once on top of the
                // base factor, so a multiplier of 2 with a base factor of 1 gives a scale factor
                // of 2; with no active range the previous scale factor is kept.
                float scaleFactor = base.SettingsScale() * this.a(instantaneousRange.GetLabel());
                this.m_Relay50.ScaleFactor = scaleFactor;
            }
        }

        internal virtual bool ValidateLoad()
        {
            // Requires an explicit CT database id and a non-zero load id; either failure logs on
            // the OLR tab, marks the element unavailable and returns false.
            if (!this.CTDBID.IsExplicit())
            {
                this.Log(ResourceText.GetText("A_load_is_not_connected_to_the_OLR"), this.OLRTab);
                this.Available = false;
                return false;
            }
            if (0 == this.m_OverloadRelay.LoadIID)
            {
                this.Log(ResourceText.GetText("A_load_has_not_been_selected_for_the_OLR"), this.OLRTab);
                this.Available = false;
                return false;
            }
            return true;
        }

        public CoordinationDeviceType PdType
        {
            get
            {
                // Falls back to the electromechanical type when the top element is not a universal
                // relay.
                CUniversalRelay veryTop = base.VeryTop as CUniversalRelay;
                if (veryTop != null)
                {
                    return veryTop.PdType;
                }
                return CoordinationDeviceType.RelayElectroMechanical;
            }
        }

        internal static SettingsTabSubtype GetSettings()
        {
            // The settings table is built from this type's own properties by reflection over the
            // type.
            return new SettingsTabSubtype { TabName = "Relay", ClassName = typeof(COverloadRelay50).Name, DeviceSettingsTable = SettingsProperty.BuildFromType(typeof(COverloadRelay50)) };
        }

        internal bool ZeroDelay()
        {
            // True only when the instantaneous element is present, enabled and reports a zero
            // delay; GetMaxYValue and GetMinYValue rely on it.
            return (PresentAndEnabled(this.m_Relay50) && this.m_Relay50.IsDelayZero());
        }

        internal override int nTrySize
        {
            set
            {
                base.nTrySize = value;
                // While selecting a size, each tried index points the labels at the matching
                // candidate in the top's selection sizes so they preview its values; -1 means no
                // candidate.
                if (this.m_SelectingSize && (base.m_nTrySize > -1))
                {
                    this.UpdateLabelValues((COverloadRelay50) base.Top.SelectionSizes[base.m_nTrySize]);
                }
            }
        }
    }
}
