using RenvaRex;
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using FenbeRex;

namespace LorraTix
{

    /// <summary>
    /// An Electromechanical trip or breaker.
    /// </summary>
    public partial class ElectroMechanicalTrip : ProtectiveDeviceElement
    {
        /// <summary>
        /// Device name.
        /// </summary>
        internal static readonly string s_DeviceName = "Electro Mechanical Trip";

        /// <summary>
        /// Device display name.
        /// </summary>
        internal static readonly string s_DeviceDisplayName = ResourceText.GetText("Electro_Mechanical_Trip");

        /// <summary>
        /// Long time specific properties.
        /// </summary>
        private static readonly string[] s_LongTimeProperties = { "LongTimePickupName", "LongTimeBandName" };

        /// <summary>
        /// Display colors for new devices of this type.
        /// </summary>
        internal static CGraphElementColorsTableEntry s_ColorSequence = null;

        /// <summary>
        /// Display properties for new devices of this type.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;

        /// <summary>
        /// Long time region.
        /// </summary>
        protected LongTimeCurveElement m_LongTimeCurve;
        /// <summary>
        /// Short time pickup.
        /// </summary>
        protected ShortTimePickupElement m_ShortTimePickup;
        /// <summary>
        /// Short time region.
        /// </summary>
        protected ShortTimeCurveElement m_ShortTimeCurve;
        /// <summary>
        /// Smoothing between pickup and instantaneous.
        /// </summary>
        protected SmoothingElement m_ShortTimeSmoothing;
        /// <summary>
        /// Short time delay.
        /// </summary>
        protected ShortTimeDelayElement m_ShortTimeDelay;
        /// <summary>
        /// Instantaneous pickup.
        /// </summary>
        protected InstantaneousPickupElement m_InstantaneousPickup;
        /// <summary>
        /// Smoothing between pickup and instantaneous.
        /// </summary>
        protected SmoothingElement m_InstantaneousSmoothing;
        /// <summary>
        /// Instantaneous delay.
        /// </summary>
        protected InstantaneousDelayElement m_InstantaneousDelay;

        /// <summary>
        /// Data for time/current curve.
        /// </summary>
        protected string m_TCCID;

        /// <summary>
        /// Revision for time/current curve.
        /// </summary>
        protected string m_TCCRevision;

        /// <summary>
        /// Notes for time/current curve.
        /// </summary>
        protected string m_TCCNotes;

        /// <summary>
        /// Create a Electromechanical (EMTech) trip or breaker.
        /// </summary>
        public ElectroMechanicalTrip()
            : this(CGraphProperties.DefaultGraphElementProperty(s_DeviceName), null, CoordinationFaultEnum.Phase)
        {
        }

        /// <summary>
        /// Create a Electromechanical (EMTech) trip or breaker.
        /// </summary>
        /// <param name="OwnerElement">Device that this is part of.</param>
        /// <param name="TripFaultType">Fault type this device trips on.</param>
        public ElectroMechanicalTrip(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType)
            : this(OwnerElement.Properties, null, TripFaultType)
        {
            this.OwnerElement = OwnerElement;
        }

        /// <summary>
        /// Determines whether the long time region is enabled.
        /// </summary>
        protected bool m_LongTimeAvailable = true;
        /// <summary>
        /// Determines whether the short time region is enabled.
        /// </summary>
        protected bool m_ShortTimeAvailable = true;
        /// <summary>
        /// Determines whether the short time band is linked to the pickup.
        /// </summary>
        protected bool m_ShortTimeLinkBandToPickup = true;
        /// <summary>
        /// Determines whether the instantaneous region is enabled.
        /// </summary>
        protected bool m_InstantaneousAvailable = true;

        /// <summary>
        /// Create a Electromechanical (EMTech) trip or breaker.
        /// </summary>
        /// <param name="Properties">Graph element properties for device color and line type.</param>
        /// <param name="LabelProperties">Graph element properties for label color.  If null then using Properties.m_LabelProperties.</param>
        /// <param name="TripFaultType">Fault type this device trips on.</param>
        public ElectroMechanicalTrip(CGraphElementProperties Properties, CLabelProperties LabelProperties, CoordinationFaultEnum TripFaultType)
            : base ( ITripDevice.LVCBProperties(Properties, TripFaultType), TripFaultType )
        {
            // Setup graph elements.
            m_LongTimeCurve = new LongTimeCurveElement(this);
            // Each element that takes a VoidHandler calls back into this trip when its value
            // changes, so the trip recalculates its points and raises property notifications.
            m_ShortTimePickup = new ShortTimePickupElement(this, new VoidHandler(ShortTimePickupChanged));
            // The short time curve is built from the short time pickup, so the pickup must exist
            // first.
            m_ShortTimeCurve = new ShortTimeCurveElement(this, m_ShortTimePickup);
            m_ShortTimeDelay = new ShortTimeDelayElement(this, new VoidHandler(ShortTimeHorizontalBandChanged));
            // Smoothing joins a pickup to its delay, so both must be built before it.
            m_ShortTimeSmoothing = new SmoothingElement(this, m_ShortTimePickup, m_ShortTimeDelay);
            m_InstantaneousPickup = new InstantaneousPickupElement(this, new VoidHandler(InstantaneousPickupChanged));
            m_InstantaneousDelay = new InstantaneousDelayElement(this);
            // Same order rule as the short time smoothing: the instantaneous pickup and delay come
            // first.
            m_InstantaneousSmoothing = new SmoothingElement(this, m_InstantaneousPickup, m_InstantaneousDelay);
			// The instantaneous smoothing starts with no inner offset; SetInstantaneousSmoothing
			// can change it later.
			m_InstantaneousSmoothing.InnerOffset = 0;
            if (m_TripFaultType == CoordinationFaultEnum.Phase)
            {
                // The circuit breaker override and its curves are created only for phase trips.
                // The override trip curve needs the override, and the override smoothing needs
                // both.
                m_CBOverride = new CircuitBreakerOverride(this);
                m_CBOverrideCurve = new OverrideTripCurve(this, m_CBOverride);
                m_CBOverrideSmoothing = new OverrideSmoothing(this, m_CBOverride, m_CBOverrideCurve, this.Properties);
                // The order of this array is the order in which the children are added to this
                // element.
                AddChildren(new TripCurvePair[]
				{
					m_LongTimeCurve, 
					m_ShortTimePickup, 
					m_ShortTimeCurve, 
					m_ShortTimeSmoothing, 
					m_ShortTimeDelay, 
					m_InstantaneousPickup, 
					m_InstantaneousSmoothing, 
					m_InstantaneousDelay,
                    m_CBOverride,
                    m_CBOverrideSmoothing,
                    m_CBOverrideCurve
				});
            }
            else
            {
                // Trips that are not phase trips get the same eight regions but no override
                // elements.
                AddChildren(new TripCurvePair[]
				{
					m_LongTimeCurve, 
					m_ShortTimePickup, 
					m_ShortTimeCurve, 
					m_ShortTimeSmoothing, 
					m_ShortTimeDelay, 
					m_InstantaneousPickup, 
					m_InstantaneousSmoothing, 
					m_InstantaneousDelay
				});
            }


            // Properties are tagged with this type so ResetProperties can tell when properties
            // from another element type are handed over.
            m_Properties.m_ElementType = this.GetType();
            if (LabelProperties == null)
            {
                // A null label argument means the labels use the label properties of this element.
                LabelProperties = this.Properties.m_LabelProperties;
            }
            Label = new LabelSettings(this, LabelProperties);

            // Setup Auto-STAR arcflash labels
            m_AutoStarPdType = ProtectionDeviceType.EM;
            // Each region reports its own Auto-STAR device type: long time, short time, or
            // instantaneous. The override curves are counted as instantaneous.
            m_LongTimeCurve.AutoStarPdType = ProtectionDeviceType.EMLT;
            m_ShortTimePickup.AutoStarPdType = ProtectionDeviceType.EMST;
            m_ShortTimeCurve.AutoStarPdType = ProtectionDeviceType.EMST;
            m_ShortTimeSmoothing.AutoStarPdType = ProtectionDeviceType.EMST;
            m_ShortTimeDelay.AutoStarPdType = ProtectionDeviceType.EMST;
            m_InstantaneousPickup.AutoStarPdType = ProtectionDeviceType.EMInst;
            m_InstantaneousSmoothing.AutoStarPdType = ProtectionDeviceType.EMInst;
            m_InstantaneousDelay.AutoStarPdType = ProtectionDeviceType.EMInst;
            // Circuit breaker override (built for phase trips only)
            if (m_CBOverride != null)
            {
                m_CBOverride.AutoStarPdType = ProtectionDeviceType.EMInst;
                m_CBOverrideCurve.AutoStarPdType = ProtectionDeviceType.EMInst;
                m_CBOverrideSmoothing.AutoStarPdType = ProtectionDeviceType.EMInst;
            }
        }

        /// <summary>
        /// Initialize the graph element's shapes.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.InitializeComponent();
        }

        /// <summary>
        /// Copy the device.
        /// </summary>
        /// <returns>A copy of the specified device.</returns>
        internal override object Clone()
        {
            // The copy gets cloned properties with the database id reset to the default, so it
            // does not share an identity with the source.
            CGraphElementProperties Props = (CGraphElementProperties)this.Properties.Clone();
            Props.m_DBID = CGraphElement.DefaultDBID;
            ElectroMechanicalTrip Copy = new ElectroMechanicalTrip(Props, Props.m_LabelProperties, m_TripFaultType);
            // Settings are copied after construction because the constructor only builds default
            // child elements.
            Copy.Copy(this);
            // The copy keeps the owner of the source.
            Copy.SetOwner(OwnerElement);

            return Copy;
        }

        /// <summary>
        /// Copy another device.
        /// </summary>
        /// <param name="Other">Device to copy.</param>
        internal void Copy(ElectroMechanicalTrip Other)
        {
            // StartSettingValues and EndSettingValues bracket every assignment below. The children
            // are then changed as one batch.
            this.StartSettingValues();
            // Data shared by all elements is copied first. The trip-specific regions are copied
            // afterwards.
            CopyFrom((ElementCopyBase)Other);

            // Copy the trip specific data.
            this.m_LongTimeAvailable = Other.m_LongTimeAvailable;
            this.m_LongTimeCurve.Copy(Other.m_LongTimeCurve);
            this.m_ShortTimeAvailable = Other.m_ShortTimeAvailable;
            this.m_ShortTimePickup.Copy(Other.m_ShortTimePickup);
            // The link flag is copied on its own. The multiplier kinds on the curve and delay come
            // from their own Copy calls and are not recalculated here.
            this.m_ShortTimeLinkBandToPickup = Other.m_ShortTimeLinkBandToPickup;
            this.m_ShortTimeCurve.Copy(Other.m_ShortTimeCurve);
            this.m_ShortTimeSmoothing.Copy(Other.m_ShortTimeSmoothing);
            this.m_ShortTimeDelay.Copy(Other.m_ShortTimeDelay);
            this.m_InstantaneousAvailable = Other.m_InstantaneousAvailable;
            this.m_InstantaneousPickup.Copy(Other.m_InstantaneousPickup);
            this.m_InstantaneousSmoothing.Copy(Other.m_InstantaneousSmoothing);
            this.m_InstantaneousDelay.Copy(Other.m_InstantaneousDelay);

            this.m_TCCID = Other.m_TCCID;
            this.m_TCCRevision = Other.m_TCCRevision;
            this.m_TCCNotes = Other.m_TCCNotes;
            if (m_CBOverride != null)
            {
                ((IOverrideCopyable)m_CBOverride).Copy(Other.m_CBOverride);
                m_CBOverrideCurve.Copy(Other.m_CBOverrideCurve);
                m_CBOverrideSmoothing.Copy(Other.m_CBOverrideSmoothing);
            }

            this.EndSettingValues();
        }

        /// <summary>
        /// Copy another device.
        /// </summary>
        /// <param name="Other">Device to copy.</param>
        internal override void Copy(CGraphElement Other)
        {
            // A source of another type is copied only as far as the base element allows.
            if (Other is ElectroMechanicalTrip)
            {
                this.Copy((ElectroMechanicalTrip)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }

        /// <summary>
        /// Accept visitor.
        /// </summary>
        /// <param name="V">Visiting visitor.</param>
        public override void Accept(IElementVisitor V)
        {
            // The visitor handles this trip as a low-voltage breaker.
            V.VisitLVCB(this);
        }

        /// <summary>
        /// Apply data from library to this EM.
        /// </summary>
        /// <param name="StarOwner">STAR document that has the library.</param>
        /// <returns>True if data was applied.</returns>
        internal override bool ApplyLibraryData(IOneLineHost StarOwner)
        {
            // With no host there is no library, so nothing is applied and the method returns
            // false.
            bool Applied = false;
            if (StarOwner != null)
            {
                Applied = StarOwner.ApplyLibraryData(this);
            }
            return Applied;
        }

        /// <summary>
        /// Applies data from OneLine to an LVCB..
        /// </summary>
        /// <param name="StarOwner">Object containing the data.</param>
        /// <returns>true if data applied.</returns>
        internal override bool ApplyOLElementData(IOneLineHost StarOwner)
        {
            // First, disable options that aren't available based on enable/disable state
            if (m_LongTimeAvailable && PresentAndEnabledFlag(m_LongTimeCurve))
            {
                // A long time mismatch reports a failure but leaves the long time region
                // available.
                if (!m_LongTimeCurve.MatchLongTimePickup())
                {
                    m_LongTimeCurve.ApplyFailure(ResourceText.GetText("LordelinGr_long_time_pickup_not_valid_for_specified_range"), this);
                }
                if (!m_LongTimeCurve.MatchLongTimeBand())
                {
                    m_LongTimeCurve.ApplyFailure(ResourceText.GetText("LordelinGr_long_time_band_not_valid_for_specified_range"), this);
                }
            }
            // All three short time checks run. The region can be switched off by the first
            // failure, and each later failure still reports its own message.
            if (m_ShortTimeAvailable)
            {
                if (PresentAndEnabledFlag(m_ShortTimePickup))
                {
                    if (!m_ShortTimePickup.MatchPickup())
                    {
                        // For short time and instantaneous, a failed match also switches the
                        // region off through the property. That sets the Available flag on every
                        // child of the region.
                        ShortTimeAvailable = false;
                        m_ShortTimePickup.ApplyFailure(ResourceText.GetText("LordelinGr_short_time_pickup_not_valid_for_specified_range"), this);
                    }
                }
                if (PresentAndEnabledFlag(m_ShortTimeCurve))
                {
                    if (!m_ShortTimeCurve.MatchShortTimeBand())
                    {
                        ShortTimeAvailable = false;
                        m_ShortTimeCurve.ApplyFailure(ResourceText.GetText("LordelinGr_short_time_band_not_valid_for_specified_range"), this);
                    }
                }
                if (PresentAndEnabledFlag(m_ShortTimeDelay))
                {
                    if (!m_ShortTimeDelay.MatchShortTimeDelay())
                    {
                        ShortTimeAvailable = false;
                        m_ShortTimeDelay.ApplyFailure(ResourceText.GetText("LordelinGr_short_time_delay_not_valid_for_specified_range"), this);
                    }
                }
            }
            if (m_InstantaneousAvailable && PresentAndEnabledFlag(m_InstantaneousPickup))
            {
                if (!m_InstantaneousPickup.MatchPickup())
                {
                    InstantaneousAvailable = false;
                    m_InstantaneousPickup.ApplyFailure(ResourceText.GetText("LordelinGr_instantaneous_pickup_not_valid_for_specified_ran"), this);
                }
            }

            // The base class applies the common one-line data after the region checks.
            return base.ApplyOLElementData(StarOwner);
        }

        internal override void ApplyPropertyChanges()
        {
            if ((this.m_Properties != null) && (this.m_Properties.m_LabelProperties != null))
            {
                // Label properties saved with versions below each threshold are upgraded in steps.
                // Older data can pass more than one check and receive every upgrade it lacks.
                if (this.m_Properties.m_LabelProperties.m_Version < 5.03015f)
                {
                    this.m_Properties.m_LabelProperties.m_ForcedProperties.SetFormatText(LabelElement.AllDisplayTags);
                }
                if(this.m_Properties.m_LabelProperties.m_Version < 5.03023f)
	            {
                    this.m_Properties.m_LabelProperties.Add(LabelSettings.BackwardsCompatibleLabels(), LabelSettings.GetProgrammedDefaultTextValues());                    
	            }
                if (this.m_Properties.m_LabelProperties.m_Version < 12.5023f)
                {
                    this.m_Properties.m_LabelProperties.Add(LabelSettings.BackwardsCompatibleFormatLabelProperties(), LabelSettings.GetProgrammedDefaultTextValues());
                }
            }
            // The base class applies its changes after the label properties have been upgraded.
            base.ApplyPropertyChanges();
        }

        /// <summary>
        /// Cable inom damage listing from CLabel.
        /// </summary>
        internal override float CableIn
        {
            get
            {
                // The first present and enabled region wins, in this order: long time, short time,
                // instantaneous. If none is present and enabled, UnknownValue is returned.
                if (PresentAndEnabled(m_LongTimeCurve)) return m_LongTimeCurve.CableInom;
                if (PresentAndEnabled(m_ShortTimePickup)) return m_ShortTimePickup.CableInom;
                if (PresentAndEnabled(m_InstantaneousPickup)) return m_InstantaneousPickup.CableInom;
                return UnknownValue;
            }
        }

        /// <summary>
        /// Calculate the x,y coordinates of the trip.
        /// </summary>
        /// <param name="ptOffset">Sizing data.</param>
        /// <param name="bUpdateChainLimits">True if old heights should be removed from the list of heights to consider when resizing.</param>
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            // While a blocker is set, recalculation is only flagged as blocked. The label strings
            // are then not updated until the blocker lets it through.
            ElementBlocker BlockOwner = Blocker;
            if (BlockOwner != null)
            {
                BlockOwner.SetBlocked(true);
            }
            else
            {
                base.CalculateDataPoints(ptOffset, bUpdateChainLimits);

                if (AllowLabelUpdate())
                {
                    // Label strings are shown only for regions that are both shown and available.
                    // For example, a short time region that is available but hidden leaves its
                    // pickup string disabled.
                    m_Label.EnableStrings(s_LongTimeProperties, ShowLongTime && LongTime.Available);
                    m_Label.EnableStrings("ShortTimePickupName", ShowShortTime && ShortTime.Available);
                    m_Label.EnableStrings("ShortTimeBandName", m_ShortTimeCurve.Enabled && m_ShortTimeCurve.Available);
                    m_Label.EnableStrings("ShortTimeHorizontalBandName", m_ShortTimeDelay.Enabled && m_ShortTimeDelay.Available);
                    m_Label.EnableStrings("InstantaneousPickupName", ShowInstantaneous && Instantaneous.Available);
                    m_Label.EnableStrings("CBOverrideTrip", CBOverrideAvailable);
                    m_Label.EnableStrings("OverrideLabel", CBOverrideAvailable);
                }
            }
        }

        /// <summary>
        /// Clear all reason flags for disabling the trip.
        /// </summary>
        /// <param name="Flag">Reason bit.</param>
        internal override void ClearDisabledBy(DisableFlag Flag)
        {
            // Only the three pickups get the flag directly. Their related curves, delays and
            // smoothing are handled through ClearDisabledByRelated.
            ClearDisabledByAll(Flag);
            if (null != m_LongTimeCurve) m_LongTimeCurve.ClearDisabledBy(Flag);
            if (null != m_ShortTimePickup) m_ShortTimePickup.ClearDisabledBy(Flag);
            if (null != m_InstantaneousPickup) m_InstantaneousPickup.ClearDisabledBy(Flag);
        }

        /// <summary>
        /// Set a reseaon for disabling the trip.
        /// </summary>
        /// <param name="Flag">Reason bit.</param>
        public override void SetDisabledBy(DisableFlag Flag)
        {
            // Same as ClearDisabledBy: the flag reaches the dependent short time and instantaneous
            // pieces through SetDisabledByRelated.
            SetDisabledByAll(Flag);
            if (null != m_LongTimeCurve) m_LongTimeCurve.SetDisabledBy(Flag);
            if (null != m_ShortTimePickup) m_ShortTimePickup.SetDisabledBy(Flag);
            if (null != m_InstantaneousPickup) m_InstantaneousPickup.SetDisabledBy(Flag);
        }

        /// <summary>
        /// Get the top of this curve object.
        /// </summary>
        internal override CGraphElement CurveTop
        {
            get { return this; }
        }

        /// <summary>
        /// Device rating.
        /// </summary>
        [Editable]
        public string TripAmps
        {
            get
            {
                // The displayed rating is the long time pickup times its scale factor. For
                // example, a pickup of 0.8 with a scale factor of 1000 shows as 800, formatted as
                // a large number.
                return ValueFormatter.FormatLargeNumber(m_LongTimeCurve.LongTimePickupCurrent * m_LongTimeCurve.ScaleFactor);
            }
        }

        /// <summary>
        /// Reset the element properties to the specified ones.
        /// </summary>
        /// <param name="OtherProps">New element properties.</param>
        internal override void ResetProperties(CGraphElementProperties OtherProps)
        {
            if (OtherProps != null)
            {
                // The new properties are used as given, not copied.
                this.m_Properties = OtherProps;
                // Properties from another element type get the default label format of this type
                // and are then retagged, so this happens only once per object.
                if (OtherProps.m_ElementType != this.GetType())
                {
                    OtherProps.SetFormatText(s_DefaultProperty.m_LabelProperties.m_FormatText);
                    OtherProps.m_ElementType = this.GetType();
                }
            }
        }

        /// <summary>
        /// Get the id for this electromechanical.
        /// </summary>
        [Editable]
        public string EMID
        {
            get { return SizeID; }
        }

        public override bool Enabled
        {
            // The trip counts as enabled only when the base element is enabled and at least one of
            // these is true: the long time curve is enabled, the short time pickup is enabled, the
            // instantaneous pickup is enabled, or the override is available.
            get { return base.Enabled && 
                (m_LongTimeCurve.Enabled || 
                m_ShortTimePickup.Enabled || 
                m_InstantaneousPickup.Enabled || 
                CBOverrideAvailable);}
        }

        /// <summary>
        /// Create a copy of the default lv cb Properties.  This is done so that each element can set its own values for color, pen width and line style.
        /// </summary>
        /// <returns>Copy of the default properties.</returns>
        internal override CGraphElementProperties DefaultProperties()
        {
            // Saved graph properties are used only when the graph has a load key. Otherwise the
            // global or programmed defaults are used.
            if ((null == Graph) || (String.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey())))
            {
                // Use default.
                return GetDefaultProperties();
            }
            else
            {
                // Use alternate property settings.
                return ElectroMechanicalTrip.GetSavedProperties(Graph.GetSavedGraphProperties(), this);
            }
        }

        /// <summary>
        /// Lookup specified element properties.
        /// </summary>
        /// <param name="props">Container for element properties.</param>
        /// <param name="element">Element to find properties for using BundleType and DBID.</param>
        /// <returns>Properties for specified device.</returns>
        internal static CGraphElementProperties GetSavedProperties(CGraphProperties props, ElectroMechanicalTrip element)
        {
            // An element whose database id is not in the saved table falls back to the defaults.
            if ((props != null) && (props.m_GraphElementProps != null) && props.m_GraphElementProps.ContainsKey(element.DBID))
            {
                return props.m_GraphElementProps[element.DBID];
            }
            else
            {
                return GetDefaultProperties();
            }
        }

        /// <summary>
        /// Get the device name.
        /// </summary>
        /// <returns>The device name.</returns>
        internal override string DeviceName()
        {
            return s_DeviceName;
        }

        /// <summary>
        /// Create a copy of the default lv cb Properties.  This is done so that each element can set its 
        /// own values for color, pen width and line style.
        /// </summary>
        /// <returns>Copy of the default trip properties.</returns>
        internal override CGraphElementProperties DefaultTripProperties()
        {
            return GetDefaultProperties();
        }

        /// <summary>
        /// Create a copy of the default lv cb Properties.  This is done so that each element can set its own values for color, pen width and line style.
        /// </summary>
        /// <returns>Copy of the default properties.</returns>
        internal static CGraphElementProperties GetDefaultProperties()
        {
            // A global property registered under the device name takes precedence over the
            // programmed defaults.
            CGraphElementProperties Props = CGraphProperties.FindGlobalElementProperty(s_DeviceName);
            if (Props != null)
            {
                return Props;
            }
            else
            {
                return GetProgrammedDefaultProperties();
            }
        }

        /// <summary>
        /// Produce a backup path name for a property or label.
        /// </summary>
        /// <returns>Path name for element property or label element.</returns>
        internal override string GetIndexPathBackup()
        {
            // The fault type is cast to an int and used as an index into FaultIndexNames, so each
            // fault type has its own path. For example, a phase trip gets the name followed by the
            // phase entry.
            return string.Format("{0}.{1}", this.m_Name, ValueFormatter.FaultIndexNames[(int)m_TripFaultType]);
        }

        /// <summary>
        /// Returns the operating time of the device from the low voltage breaker at the top of the hierarchy.
        /// </summary>
        /// <param name="Index1">fault current index</param>
        /// <returns>Time in seconds of operation</returns>
        internal override float GetOperatingTime(int Index1, int Index2)
        {
            // Operating time is taken from the breaker at the top of the hierarchy. If the top is
            // not a CLVCB, the result is 0.
            CLVCB OwnerLVCB = VeryTop as CLVCB;
            if (null != OwnerLVCB) return OwnerLVCB.GetOperatingTime(Index1, Index2);
            return 0;
        }


        /// <summary>
        /// Get the programmed defaults. Create these if needed.
        /// </summary>
        /// <returns>The programmed defaults.</returns>
        internal static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            // The defaults are built once on first use and then shared. The colour sequence is
            // filled in at the same time, so s_ColorSequence stays null until this has run.
            if (null == s_DefaultProperty)
            {

                // Colors to use.
                s_ColorSequence = new CGraphElementColorsTableEntry(s_DeviceName,
                         new CGraphElementColorFillProperty[] {
                         new CGraphElementColorFillProperty( Color.Navy, LORDELINLineStyleEnum.Solid, 1, Color.Navy, Color.LightBlue),
                         new CGraphElementColorFillProperty( Color.Olive, LORDELINLineStyleEnum.Solid, 1, Color.PaleGreen, Color.DarkKhaki),
                         new CGraphElementColorFillProperty( Color.Black, LORDELINLineStyleEnum.Solid, 1, Color.Black, Color.YellowGreen, HatchStyle.Percent25),
                         new CGraphElementColorFillProperty( Color.Gray, LORDELINLineStyleEnum.Solid, 1, Color.DarkGray, Color.Black, HatchStyle.Percent80),
                         new CGraphElementColorFillProperty( Color.Black, LORDELINLineStyleEnum.Solid, 1, Color.DarkGreen, Color.LightGreen, HatchStyle.DiagonalCross),
                         new CGraphElementColorFillProperty( Color.DeepSkyBlue, LORDELINLineStyleEnum.Solid, 1, Color.Navy, Color.DeepSkyBlue, HatchStyle.Percent25),
                         new CGraphElementColorFillProperty( Color.Maroon, LORDELINLineStyleEnum.Solid, 1, Color.Maroon, Color.IndianRed),
                         new CGraphElementColorFillProperty( Color.Aqua, LORDELINLineStyleEnum.Solid, 1, Color.DarkSlateGray, Color.Aqua, HatchStyle.Percent05),
                         new CGraphElementColorFillProperty( Color.Orange, LORDELINLineStyleEnum.Solid, 1, Color.Orange, Color.Beige, HatchStyle.ForwardDiagonal),
                         new CGraphElementColorFillProperty( Color.OrangeRed, LORDELINLineStyleEnum.Solid, 1, Color.Navy, Color.OrangeRed, HatchStyle.Percent20)});

                s_DefaultProperty = new CGraphElementProperties(s_DeviceName, s_DeviceDisplayName, s_ColorSequence, typeof(ElectroMechanicalTrip));
                // The label properties use the programmed default text values, and the device
                // descriptor is hidden by default.
                CGraphElementProperties Label = new CGraphElementProperties(s_DeviceName, s_DeviceDisplayName, s_ColorSequence, LabelSettings.GetProgrammedDefaultTextValues(), typeof(ElectroMechanicalTrip));
                Label.ShowDeviceDescriptor = false;
                s_DefaultProperty.Label = Label;
            }
            return s_DefaultProperty;
        }

        internal override string GetTripCondition()
        {
            return string.Empty;
        }

        /// <summary>
        /// Instantaneous object.
        /// </summary>
        internal InstantaneousPickupElement Instantaneous
        {
            get { return m_InstantaneousPickup; }
        }


        /// <summary>
        /// Enable the instantaneous region.  Shortcut.
        /// </summary>
        public bool InstantaneousAvailable
        {
            set
            {
                m_InstantaneousAvailable = value;
                m_InstantaneousPickup.Available = value;
                m_InstantaneousDelay.Available = value;
            }
            get
            {
                return m_InstantaneousAvailable;
            }
        }


        /// <summary>
        /// The pickup current of the instantaneous region.  Shortcut.
        /// </summary>
        public float InstantaneousPickup
        {
            get
            {
                // -1 means the region is unavailable. It is not a pickup value.
                if (InstantaneousAvailable) return m_InstantaneousPickup.InstantaneousCurrent;
                return -1;
            }
            set
            {
                // A numeric value is accepted only when the pickup is continuous. Discrete pickups
                // are set by name through InstantaneousPickupName.
                if ((InstantaneousAvailable) && (!m_InstantaneousPickup.DiscreteSelection)) m_InstantaneousPickup.InstantaneousCurrent = value;
            }
        }

        internal void SetInstantaneousPickup( float Value)
        {
            // Same guard as the property setter, but this calls SetInstantaneousCurrent on the
            // pickup instead of assigning the property.
            if ((InstantaneousAvailable) && (!m_InstantaneousPickup.DiscreteSelection)) m_InstantaneousPickup.SetInstantaneousCurrent(Value);
        }

        /// <summary>
        /// Called when the instantaneous pickup has been changed.  
        /// Recalculate all data, notify listeners that a property changed and notify Star Ocx that a property has changed.
        /// </summary>
        public void InstantaneousPickupChanged()
        {
            // Points are recalculated before the events are raised, so listeners read the updated
            // values.
            CalculateDataPoints(StdOffset, true);
            RaisePropertyValueChangedEvent("InstantaneousPickupName", InstantaneousPickupName);
            RaisePropertyValueChangedEvent("InstantaneousPickup", InstantaneousPickup);
            if (NotifyOK())
            {
                // The owner is told the label when the selection is discrete and the number
                // otherwise, under separate property names.
                if (DiscreteSelection) NotifyOwnerPropertyValueChanged("ElectroMechInstPickup_Label", InstantaneousPickupName);
                else NotifyOwnerPropertyValueChanged("ElectroMechInstPickup", InstantaneousPickup);
            }
        }

        /// <summary>
        /// The maximum allowed pickup current of the instantaneous region.  Shortcut.
        /// </summary>
        public float InstantaneousPickupMax { get { return m_InstantaneousPickup.MaximumPickupCurrent; } }

        /// <summary>
        /// Pickup current of the instantaneous region.  Shortcut.
        /// </summary>
        [Editable]
        public string InstantaneousPickupName
        {
            get
            {
                if (InstantaneousAvailable)
                {
                    return m_InstantaneousPickup.PickupCurrentName;
                }
                else
                {
                    // An unavailable region reports the Fixed text instead of a pickup name.
                    return ResourceText.GetText("LordelinGr_Fixed");
                }
            }
            set
            {
                // Names are accepted only for discrete pickups. A continuous pickup ignores them.
                if ((InstantaneousAvailable) && (m_InstantaneousPickup.DiscreteSelection)) m_InstantaneousPickup.PickupCurrentName = value;
            }
        }
        /// <summary>
        /// Label for the instantaneous pickup.
        /// </summary>
        [Editable]
        public string InstantaneousPickupTag
        {
            get
            {
                return ResourceText.GetText("LordelinGr_Inst_Pickup");
            }
        }
        /// <summary>
        /// Displayed trip current for instantaneous.
        /// </summary>
        [Editable]
        public string InstantaneousTrip
        {
            get
            {
                // When the pickup range is not valid, an empty string is shown instead of a
                // current.
                if (m_InstantaneousPickup.ValidRange)
                {
                    return ValueFormatter.FormatLargeNumber(m_InstantaneousPickup.InstantaneousCurrent * m_InstantaneousPickup.ScaleFactor);
                }
                return "";
            }

        }


        /// <summary>
        /// Log curves that are not being drawn in the spreadsheet at the bottom of the graph display area.
        /// </summary>
        internal override void LogInvisibleCurves()
        {
            // Nothing is logged for an unavailable device or while the graph file is loading.
            if (!Available) return;
            if (Graph != null && Graph.IsFileLoading()) return; //don't do this if graph loading
            // When every region is hidden, one Disabled message replaces the messages for each
            // region.
            if ((!ShowLongTime) && (!ShowShortTime) && (!ShowInstantaneous))
            {
                LogTemporaryMessage(ResourceText.GetText("Disabled"));
                return;
            }

            base.LogInvisibleCurves();

            // A message is logged only for a region that is available but hidden. An unavailable
            // region stays silent.
            if ((m_LongTimeAvailable) && (!ShowLongTime))
            {
                LogTemporaryMessage(ResourceText.GetText("Long_Time_disabled"));
            }
            if ((m_ShortTimeAvailable) && (!ShowShortTime))
            {
                LogTemporaryMessage(ResourceText.GetText("Short_Time_disabled"));
            }
            if ((m_InstantaneousAvailable) && (!ShowInstantaneous))
            {
                LogTemporaryMessage(ResourceText.GetText("Instantaneous_disabled2"));
            }
        }

        /// <summary>
        /// Long time object.
        /// </summary>
        internal LongTimeCurveElement LongTime
        {
            get { return m_LongTimeCurve; }
        }

        /// <summary>
        /// Enable the long time region.
        /// </summary>
        public bool LongTimeAvailable
        {
            set
            {
                m_LongTimeAvailable = value;
                m_LongTimeCurve.Available = value;
            }
            get
            {
                return m_LongTimeAvailable;
            }
        }

        /// <summary>
        /// The band being used for the long time region.
        /// </summary>
        public float LongTimeBand
        {
            get
            {
                // -1 marks an unavailable long time region. Band and pickup setters on an
                // unavailable region are ignored.
                if (LongTimeAvailable) return m_LongTimeCurve.LongTimeBand;
                return -1;
            }
            set
            {
                if (LongTimeAvailable)
                {
                    m_LongTimeCurve.LongTimeBand = value;
                }
            }
        }

        internal void SetLongTimeBand(float Value)
        {
            if (LongTimeAvailable) m_LongTimeCurve.SetLongTimeBand(Value);
        }

        /// <summary>
        /// Variable that selects the name of the band being used for the long time region.
        /// </summary>
        [Editable]
        public string LongTimeBandName
        {
            get
            {
                if (LongTimeAvailable) return m_LongTimeCurve.LongTimeBandName;
                // An unavailable long time region reports an empty name, unlike the short time and
                // instantaneous regions, which report Fixed.
                return "";
            }
            set
            {
                if (LongTimeAvailable)
                {
                    m_LongTimeCurve.LongTimeBandName = value;
                }
            }
        }

        /// <summary>
        /// Called when the long time band has been changed.  
        /// Recalculate all data, notify listeners that a property changed and notify Star Ocx that a property has changed.
        /// </summary>
        internal void LongTimeBandChanged()
        {
            CalculateDataPoints(StdOffset, true);
            RaisePropertyValueChangedEvent("LongTimeBandName", LongTimeBandName);
            RaisePropertyValueChangedEvent("LongTimeBand", LongTimeBand);
            if (NotifyOK())
            {
                // Discrete selections send the label name and continuous ones send the number,
                // under separate owner property names.
                if (m_LongTimeCurve.DiscreteSelection) NotifyOwnerPropertyValueChanged("ElectroMechLTBand_Label", LongTimeBandName);
                else NotifyOwnerPropertyValueChanged("ElectroMechLTBand", LongTimeBand);
            }
        }

        /// <summary>
        /// The pickup current of the long time region.
        /// </summary>
        public float LongTimePickup
        {
            get
            {
                if (LongTimeAvailable) return m_LongTimeCurve.LongTimePickupCurrent;
                return -1;
            }
            set
            {
                if (LongTimeAvailable)
                {
                    m_LongTimeCurve.LongTimePickupCurrent = value;
                }
            }
        }

        internal void SetLongTimePickup(float Value)
        {
            if (LongTimeAvailable) m_LongTimeCurve.SetLongTimePickupCurrent(Value);
        }
        /// <summary>
        /// Variable that selects the pickup current of the long time region.
        /// </summary>
        [Editable]
        public string LongTimePickupName
        {
            get
            {
                if (LongTimeAvailable) return m_LongTimeCurve.LongTimePickupCurrentName;
                return "";
            }
            set
            {
                if (LongTimeAvailable)
                {
                    m_LongTimeCurve.LongTimePickupCurrentName = value;
                }
            }
        }

        /// <summary>
        /// Called when the long time pickup has been changed.  
        /// Recalculate all data, notify listeners that a property changed and notify Star Ocx that a property has changed.
        /// </summary>
        internal void LongTimePickupChanged()
        {
            CalculateDataPoints(StdOffset, true);
            RaisePropertyValueChangedEvent("LongTimePickupName", LongTimePickupName);
            RaisePropertyValueChangedEvent("LongTimePickup", LongTimePickup);
            if (NotifyOK())
            {
                if (m_LongTimeCurve.DiscreteSelection) NotifyOwnerPropertyValueChanged("ElectroMechLTPickup_Label", LongTimePickupName);
                else NotifyOwnerPropertyValueChanged("ElectroMechLTPickup", LongTimePickup);
            }
        }

        /// <summary>
        /// Instantaneous multiplier arrangement.  Shortcut.
        /// </summary>
        internal MultiplierEnum InstantaneousMultiplier
        {
            set
            {
                // The instantaneous pickup and delay always share one multiplier kind.
                m_InstantaneousPickup.SetMultiplierKind(value);
                m_InstantaneousDelay.SetMultiplierKind(value);
            }
        }

        /// <summary>
        /// Long time multiplier arrangement.  Shortcut.
        /// </summary>
        internal MultiplierEnum LongTimeMultiplier
        {
            set
            {
                m_LongTimeCurve.SetMultiplierKind(value);
            }
        }

        /// <summary>
        /// Short time band link arrangement.  Shortcut.
        /// </summary>
        internal bool ShortTimeLinkBandToPickup
        {
            set
            {
                m_ShortTimeLinkBandToPickup = value;
                // When the band is linked to the pickup, the band and delay scale by the short
                // time pickup. Otherwise they take the multiplier kind of the pickup as it stands
                // when this is set.
                if (value)
                {
                    m_ShortTimeDelay.SetMultiplierKind(MultiplierEnum.STPickup);
                    m_ShortTimeCurve.SetMultiplierKind(MultiplierEnum.STPickup);
                }
                else
                {
                    m_ShortTimeDelay.SetMultiplierKind(m_ShortTimePickup.GetMultiplierKind());
                    m_ShortTimeCurve.SetMultiplierKind(m_ShortTimePickup.GetMultiplierKind());
                }
            }
        }

        /// <summary>
        /// Short time multiplier arrangement.  Shortcut.
        /// </summary>
        internal MultiplierEnum ShortTimeMultiplier
        {
            set
            {
                m_ShortTimePickup.SetMultiplierKind(value);
            }
        }

        /// <summary>
        /// Convert the multiplier name to the multiplier enumeration.
        /// </summary>
        /// <param name="Multiplier">Name of the multiplier enumeration value.</param>
        /// <returns>The multiplier enumeration value.</returns>
        internal static MultiplierEnum GetMultiplier(string Multiplier)
        {
            MultiplierEnum TheMultiplier = MultiplierEnum.Trip;
            // "Rating Amp" maps straight to Trip. Other names drop spaces and dots before parsing,
            // and any name that does not parse also gives Trip.
            if (Multiplier != "Rating Amp")
            {
                string Name = Multiplier.Replace(" ", "").Replace(".", "");
                try
                {
                    TheMultiplier = (MultiplierEnum)Enum.Parse(typeof(MultiplierEnum), Name);
                }
                catch
                {
                    TheMultiplier = MultiplierEnum.Trip;
                }
            }
            return TheMultiplier;
        }

        /// <summary>
        /// Convert the multiplier name to the multiplier enumeration.
        /// </summary>
        /// <param name="Multiplier">Index of the multiplier enumeration value.</param>
        /// <returns>The multiplier enumeration value.</returns>
        internal static MultiplierEnum GetMultiplier(int Multiplier)
        {
            MultiplierEnum TheMultiplier = MultiplierEnum.Trip;
            try
            {
                // Casting an int to an enum does not throw, so out-of-range numbers are kept as
                // they are here. Later, GetMultiplier(MultiplierEnum) returns 1 for values it does
                // not know.
                TheMultiplier = (MultiplierEnum)Multiplier;
            }
            catch
            {
                TheMultiplier = MultiplierEnum.Trip;
            }
            return TheMultiplier;
        }

        internal override float GetMultiplier(MultiplierEnum MultEnum)
        {
            switch (MultEnum)
            {
                // Pickup-based multipliers are the pickup setting times Trip. For example, a long
                // time pickup of 0.5 with a Trip of 800 gives 400.
                case MultiplierEnum.Trip: return Trip;
                case MultiplierEnum.LTPickup: return m_LongTimeCurve.LongTimePickupCurrent * Trip;
                case MultiplierEnum.STPickup: return m_ShortTimePickup.ShortTimePickupCurrent * Trip;
                case MultiplierEnum.InstPickup: return m_InstantaneousPickup.InstantaneousCurrent * Trip;
            }
            // Any other multiplier kind scales by 1.
            return 1;
        }

        /// <summary>
        /// Returns the settings tab that will be displayed for this element in the editor
        /// </summary>
        /// <returns>Settings tab properties</returns>
        internal static SettingsTabSubtype GetSettings()
        {
            // The editor tab lists every setting found on this type, and UseVeryTopClass is set to
            // true.
            return new SettingsTabSubtype
            {
                TabName = "LVCB_EM",
                ClassName = "CEM",
                UseVeryTopClass = true,
                DeviceSettingsTable = SettingsProperty.BuildFromType(typeof(ElectroMechanicalTrip))
            };
        }

        /// <summary>
        /// Change the arragement of all multipliers.  Shortcut.
        /// </summary>
        /// <param name="Multiplier">Name of the multiplier to use.</param>
        public void SetMultiplier(string Multiplier)
        {
            MultiplierEnum TheMultiplier = GetMultiplier(Multiplier);
            // One name sets the long time, short time and instantaneous multipliers. The short
            // time band link is left as it is.
            LongTimeMultiplier = TheMultiplier;
            ShortTimeMultiplier = TheMultiplier;
            InstantaneousMultiplier = TheMultiplier;
        }

        /// <summary>
        /// Change the arragement of all multipliers.  Shortcut.
        /// </summary>
        /// <param name="Multiplier">Index of the multiplier to use.</param>
        internal void SetMultiplier(int Multiplier)
        {
            MultiplierEnum TheMultiplier = GetMultiplier(Multiplier);
            LongTimeMultiplier = TheMultiplier;
            ShortTimeMultiplier = TheMultiplier;
            InstantaneousMultiplier = TheMultiplier;
        }

        /// <summary>
        /// Change the arragement of the instantaneous multiplier.  Shortcut.
        /// </summary>
        /// <param name="Multiplier">Name of the multiplier to use.</param>
        public void SetInstantaneousMultiplier(string Multiplier)
        {
            MultiplierEnum TheMultiplier = GetMultiplier(Multiplier);
            InstantaneousMultiplier = TheMultiplier;
        }

        /// <summary>
        /// Change the arragement of the instantaneous multiplier.  Shortcut.
        /// </summary>
        /// <param name="Multiplier">Index of the multiplier to use.</param>
        internal void SetInstantaneousMultiplier(int Multiplier)
        {
            MultiplierEnum TheMultiplier = GetMultiplier(Multiplier);
            InstantaneousMultiplier = TheMultiplier;
        }

        /// <summary>
        /// Change the arragement of the short time multiplier.  Shortcut.
        /// </summary>
        /// <param name="Multiplier">Name of the multiplier to use.</param>
        /// <param name="LinkBandToPickup">Short time band link arrangement.</param>
        public void SetShortTimeMultiplier(string Multiplier, bool LinkBandToPickup)
        {
            MultiplierEnum TheMultiplier = GetMultiplier(Multiplier);
            // The pickup multiplier is set before the link, because an unlinked band copies the
            // kind the pickup holds at that moment.
            ShortTimeMultiplier = TheMultiplier;
            ShortTimeLinkBandToPickup = LinkBandToPickup;
        }

        /// <summary>
        /// Change the arragement of the short time multiplier.  Shortcut.
        /// </summary>
        /// <param name="Multiplier">Index of the multiplier to use.</param>
        /// <param name="LinkBandToPickup">Short time band link arrangement.</param>
        internal void SetShortTimeMultiplier(int Multiplier, bool LinkBandToPickup)
        {
            MultiplierEnum TheMultiplier = GetMultiplier(Multiplier);
            ShortTimeMultiplier = TheMultiplier;
            ShortTimeLinkBandToPickup = LinkBandToPickup;
        }

        /// <summary>
        /// Change the arrangement of the instantaneous pickup to a fixed range defined by the specified minimum and maximum values.  Shortcut.
        /// </summary>
        /// <param name="MinimumValue">Minimum allowed value for the instantaneous pickup.</param>
        /// <param name="MaximumValue">Maximum allowed value for the instantaneous pickup.</param>
        public void SetFixedInstantaneousPickup(float MinimumValue, float MaximumValue)
        {
            m_InstantaneousPickup.MinimumPickupCurrent = MinimumValue;
            m_InstantaneousPickup.MaximumPickupCurrent = MaximumValue;
        }

        /// <summary>
        /// Makes instantaneous region available and visible.  Shortcut.
        /// </summary>
        /// <param name="Available"></param>
        public void SetInstantaneousAvailable(bool Available)
        {
            InstantaneousAvailable = Available;
        }

        /// <summary>
        /// Change the delay used for the instantaneous pickup which is a point and slope delay.  Shortcut.
        /// </summary>
        /// <param name="MaximumClearingTime">Current and maximum clearing time to use for the endpoint of the delay curve.</param>
        /// <param name="Slope">Slope of the delay curve.</param>
        public void SetInstantaneousDelay(PointF MaximumClearingTime, float Slope)
        {
            // The slope is set before the endpoint. Any blocker is then flagged, because the curve
            // shape has changed.
            m_InstantaneousDelay.Slope = Slope;
            m_InstantaneousDelay.MaximumClearingTime = MaximumClearingTime;
            if (Blocker != null) Blocker.SetBlocked(true);
        }

        /// <summary>
        /// Change the delay used for the instantaneous pickup which is a point and slope delay.  Shortcut.
        /// </summary>
        /// <param name="Current">Current of the endpoint of the delay curve.</param>
        /// <param name="MaximumClearingTime">Maximum clearing time of the endpoint of the delay curve.</param>
        /// <param name="Slope">Slope of the delay curve.</param>
        public void SetInstantaneousDelay(float Current, float MaximumClearingTime, float Slope)
        {
            SetInstantaneousDelay(new PointF(Current, MaximumClearingTime), Slope);
        }

        /// <summary>
        /// Convenience method.
        /// </summary>
        /// <param name="MaximumClearingTime">Maximum clearing time of the endpoint of the delay curve.</param>
        public void SetInstantaneousDelay(float MaximumClearingTime)
        {
            // With only a clearing time, the endpoint current is 100 and the slope is 0.
            SetInstantaneousDelay(new PointF(100, MaximumClearingTime), 0);
        }

        /// <summary>
        /// Change the smoothing between the instantaneous pickup and delay.  Shortcut.
        /// </summary>
        /// <param name="RadiusMin">Radius of the min smoothing extreme from the corner shape path.</param>
        /// <param name="RadiusMax">Radius of the max smoothing extreme from the corner shape path.</param>
        public void SetInstantaneousSmoothing(float RadiusMin, float RadiusMax)
        {
            m_InstantaneousSmoothing.InnerOffset = RadiusMin;
            m_InstantaneousSmoothing.OuterOffset = RadiusMax;
        }

        /// <summary>
        /// Make the long time region available and visible.  Shortcut.
        /// </summary>
        /// <param name="Available"></param>
        public void SetLongTimeAvailable(bool Available)
        {
            LongTimeAvailable = Available;
        }

        /// <summary>
        /// Change the minimum and maximum curve for the long time region.  Shortcut.
        /// </summary>
        /// <param name="MinimumValues">Minimum curve shape to use.</param>
        /// <param name="MaximumValues">Maximum curve shape to use.</param>
        public void SetLongTimePoints(ArrayList MinimumValues, ArrayList MaximumValues)
        {
            // Check to see if in order and sort if necessary.
            MinimumValues.Sort(s_PointFComparer);
            // Both point lists are sorted in place with the point comparer before use, so callers
            // see their lists reordered.
            MaximumValues.Sort(s_PointFComparer);

            m_LongTimeCurve.SetMinimumPointList(MinimumValues);
            m_LongTimeCurve.SetMaximumPointList(MaximumValues);
        }

        /// <summary>
        /// Make the short time region available and visible. Shortcut.
        /// </summary>
        /// <param name="Available"></param>
        public void SetShortTimeAvailable(bool Available)
        {
            ShortTimeAvailable = Available;
        }

        /// <summary>
        /// Change the smoothing between the short time pickup and delay. Shortcut.
        /// </summary>
        /// <param name="RadiusMin">Radius of the min smoothing extreme from the corner shape path.</param>
        /// <param name="RadiusMax">Radius of the max smoothing extreme from the corner shape path.</param>
        public void SetShortTimeSmoothing(float RadiusMin, float RadiusMax)
        {
            m_ShortTimeSmoothing.InnerOffset = RadiusMin;
            m_ShortTimeSmoothing.OuterOffset = RadiusMax;
        }

        /// <summary>
        /// Specify a list of discrete values in a sorted order from smallest to largest.  Shortcut.
        /// </summary>
        /// <param name="Values">Must all be of the type IFloatSetting.</param>
        public void SetValidInstantaneousPickupValues(ArrayList Values)
        {
            if (Values != null)
            {
                // ArrayList.CopyTo throws if any element cannot be stored as IFloatSetting. A null
                // list is ignored and keeps the existing range.
                IFloatSetting[] ElementValues = new IFloatSetting[Values.Count];
                Values.CopyTo(ElementValues);
                this.ValidInstantaneousPickupValues = ElementValues;
                if (Blocker != null) Blocker.SetBlocked(true);
            }
        }

        /// <summary>
        /// Specify a list of discrete values in a sorted order from smallest to largest.  Shortcut.
        /// </summary>
        /// <param name="Values">Must all be of the type IDiscreteSetting.</param>
        public void SetValidLongTimePickupValues(ArrayList Values)
        {
            if (Values != null)
            {
                // Every element must be an IDiscreteSetting, or the copy throws.
                IDiscreteSetting[] ElementValues = new IDiscreteSetting[Values.Count];
                Values.CopyTo(ElementValues);
                this.ValidLongTimePickupValues = ElementValues;
                if (Blocker != null) Blocker.SetBlocked(true);
            }
        }

        /// <summary>
        /// Specify a list of discrete values in a sorted order from smallest to largest.  Shortcut.
        /// </summary>
        /// <param name="Values">Must all be of the type IPointSetting.</param>
        public void SetValidLongTimeBands(ArrayList Values)
        {
            if (Values != null)
            {
                // Every element must be an IPointSetting, or the copy throws.
                IPointSetting[] ElementValues = new IPointSetting[Values.Count];
                Values.CopyTo(ElementValues);
                this.ValidLongTimeBandValues = ElementValues;
                if (Blocker != null) Blocker.SetBlocked(true);
            }
        }

        /// <summary>
        /// Specify a list of discrete values in a sorted order from smallest to largest.  Shortcut.
        /// </summary>
        /// <param name="Values">Must all be of the type IPointSetting or IFloatSetting.</param>
        public void SetValidShortTimeBandData(ArrayList Values)
        {
            IPointSetting[] BandValues = null;
            IFloatSetting[] RangeValues = null;
            // The first element decides how the whole list is read: as point bands or as
            // horizontal-band ranges. The other kind is cleared to null, and a null or empty list
            // clears both.
            if ((Values != null) && (0 < Values.Count))
            {
                if (Values[0] is IPointSetting)
                {
                    BandValues = new IPointSetting[Values.Count];
                    Values.CopyTo(BandValues);
                }
                else
                {
                    RangeValues = new IFloatSetting[Values.Count];
                    Values.CopyTo(RangeValues);
                }
            }
            this.ValidShortTimeBandValues = BandValues;
            this.ValidShortTimeHorizontalBandRange = RangeValues;
            if (Blocker != null) Blocker.SetBlocked(true);
        }

        /// <summary>
        /// Specify a list of discrete values in a sorted order from smallest to largest.  Shortcut.
        /// </summary>
        /// <param name="Values">Must all be of the type IFloatSetting.</param>
        public void SetValidShortTimePickupValues(ArrayList Values)
        {
            if (Values != null)
            {
                // Every element must be an IFloatSetting, or the copy throws.
                IFloatSetting[] ElementValues = new IFloatSetting[Values.Count];
                Values.CopyTo(ElementValues);
                this.ValidShortTimePickupValues = ElementValues;
                if (Blocker != null) Blocker.SetBlocked(true);
            }
        }

        /// <summary>
        /// Set link for all associated relations.
        /// </summary>
        /// <param name="Pickup">Trip devide of graph curve.</param>
        /// <param name="Flag">Bit to use.</param>
        internal override void SetDisabledByRelated(CGraphElement Pickup, DisableFlag Flag)
        {
            if (null != Pickup)
            {
                // Only the pickups pass disable flags on to their dependent pieces. For any other
                // element this does nothing.
                if (Pickup == m_ShortTimePickup)
                {
                    m_ShortTimeCurve.SetDisabledBy(Flag);
                    m_ShortTimeDelay.SetDisabledBy(Flag);
                    m_ShortTimeSmoothing.SetDisabledBy(Flag);
                }
                else if (Pickup == m_InstantaneousPickup)
                {
                    m_InstantaneousDelay.SetDisabledBy(Flag);
                    m_InstantaneousSmoothing.SetDisabledBy(Flag);
                }
            }
        }

        /// <summary>
        /// Clear link for all associated relations.
        /// </summary>
        /// <param name="Pickup">Trip devide of graph curve.</param>
        /// <param name="Flag">Bit to use.</param>
        internal override void ClearDisabledByRelated(CGraphElement Pickup, DisableFlag Flag)
        {
            if (null != Pickup)
            {
                if (Pickup == m_ShortTimePickup)
                {
                    m_ShortTimeCurve.ClearDisabledBy(Flag);
                    m_ShortTimeDelay.ClearDisabledBy(Flag);
                    m_ShortTimeSmoothing.ClearDisabledBy(Flag);
                }
                else if (Pickup == m_InstantaneousPickup)
                {
                    m_InstantaneousDelay.ClearDisabledBy(Flag);
                    m_InstantaneousSmoothing.ClearDisabledBy(Flag);
                }
            }
        }

        /// <summary>
        /// Add all associated relations to a integrated curve.   
        /// </summary>
        /// <param name="Pickup">Trip device of graph curve.</param>
        /// <param name="Shape">Shape to add.</param>
        internal override void AddToIntegratedCurveRelated(CGraphElement Pickup, IntegratedShape Shape)
        {
            if (null != Pickup)
            {
                // The override passes its curves to the integrated curve here, but has no branch
                // in SetDisabledByRelated or ClearDisabledByRelated.
                if (Pickup == m_ShortTimePickup)
                {
                    // For each pickup, the shapes are added in the order curve, smoothing, delay,
                    // following the path of the trip curve.
                    m_ShortTimeCurve.AddToIntegratedCurve(Shape);
                    m_ShortTimeSmoothing.AddToIntegratedCurve(Shape);
                    m_ShortTimeDelay.AddToIntegratedCurve(Shape);
                }
                else if (Pickup == m_InstantaneousPickup)
                {
                    m_InstantaneousSmoothing.AddToIntegratedCurve(Shape);
                    m_InstantaneousDelay.AddToIntegratedCurve(Shape);
                }
                else if (Pickup == m_CBOverride)
                {
                    m_CBOverrideSmoothing.AddToIntegratedCurve(Shape);
                    m_CBOverrideCurve.AddToIntegratedCurve(Shape);
                }
            }
        }

        /// <summary>
        /// Get list of elements for auto-Star mode.
        /// </summary>
        /// <param name="List">GraphElementElements to coordinate with this element.</param>
        internal override void GetAutoStarTripElements(ArrayList List)
        {
            // Only the short time and instantaneous pickups take part in Auto-STAR coordination.
            // The long time curve does not.
            if (PresentAndEnabledFlag(m_ShortTimePickup)) List.Add(m_ShortTimePickup);
            if (PresentAndEnabledFlag(m_InstantaneousPickup)) List.Add(m_InstantaneousPickup);
        }

        /// <summary>
        /// Get the instantaneous trip.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <returns>The instantaneous trip.</returns>
        protected static object GetInstantaneousPickup(CGraphElement e)
        {
            // These static accessors assume the edited element is an EmTripElement and go through
            // its Top trip. Any other element throws on the cast.
            return ((EmTripElement)e).Top.InstantaneousPickup;
        }

        /// <summary>
        /// Set the instantaneous trip.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <param name="Value">New instantaneous trip.</param>
        protected static void SetInstantaneousPickup(CGraphElement e, object Value)
        {
            ((EmTripElement)e).Top.InstantaneousPickup = (float)Value;
        }

        /// <summary>
        /// Get the span of the instantaneous pickup.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <returns>The instantaneous span.</returns>
        protected static object GetInstantaneousPickupName(CGraphElement e)
        {
            return ((EmTripElement)e).Top.InstantaneousPickupName;
        }

        /// <summary>
        /// Set the instantaneous span.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <param name="Value">New instantaneous span.</param>
        protected static void SetInstantaneousPickupName(CGraphElement e, object Value)
        {
            ((EmTripElement)e).Top.InstantaneousPickupName = (string)Value;
        }

        /// <summary>
        /// Location of Handle.
        /// </summary>
        /// <param name="e">Device.</param>
        /// <param name="ptClick">Point of interest.</param>
        /// <returns>The instantaneous handle location.</returns>
        protected static Point GetInstantaneousPickupHandleLocation(CGraphElement e, Point ptClick)
        {
            ElectroMechanicalTrip Breaker = ((EmTripElement)e).Top;
            Point Offset = Breaker.m_InstantaneousPickup.CalculateSizeHandleLocation();
            // Pickup handles keep the computed X and fix Y at 100, so dragging moves along the
            // current axis.
            Offset.Y = 100;
            return Offset;
        }


        /// <summary>
        /// Get the long time trip.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <returns>The long time trip.</returns>
        protected static object GetLongTimePickup(CGraphElement e)
        {
            return ((EmTripElement)e).Top.LongTimePickup;
        }

        /// <summary>
        /// Set the long time trip.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <param name="Value">New long time trip.</param>
        protected static void SetLongTimePickup(CGraphElement e, object Value)
        {
            ((EmTripElement)e).Top.LongTimePickup = (float)Value;
        }

        /// <summary>
        /// Get the span of the long time pickup.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <returns>The long time span.</returns>
        protected static object GetLongTimePickupName(CGraphElement e)
        {
            return ((EmTripElement)e).Top.LongTimePickupName;
        }

        /// <summary>
        /// Set the long time span.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <param name="Value">New long time span.</param>
        protected static void SetLongTimePickupName(CGraphElement e, object Value)
        {
            ((EmTripElement)e).Top.LongTimePickupName = (string)Value;
        }

        /// <summary>
        /// Location of Handle.
        /// </summary>
        /// <param name="e">Device.</param>
        /// <param name="ptClick">Point of interest.</param>
        /// <returns>The long time pickup handle location.</returns>
        protected static Point GetLongTimePickupHandleLocation(CGraphElement e, Point ptClick)
        {
            ElectroMechanicalTrip Breaker = ((EmTripElement)e).Top;
            Point Offset = Breaker.m_LongTimeCurve.GetAverageFirstPointHandle();
            Offset.Y = 100;
            return Offset;
        }

        /// <summary>
        /// Get the span of the long time band.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <returns>The long span.</returns>
        protected static object GetLongTimeBandName(CGraphElement e)
        {
            return ((EmTripElement)e).Top.LongTimeBandName;
        }

        /// <summary>
        /// Set the long time span.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <param name="Value">New long time span.</param>
        protected static void SetLongTimeBandName(CGraphElement e, object Value)
        {
            ((EmTripElement)e).Top.LongTimeBandName = (string)Value;
        }

        /// <summary>
        /// Location of Handle.
        /// </summary>
        /// <param name="e">Device.</param>
        /// <param name="ptClick">Point of interest.</param>
        /// <returns>The handle location.</returns>
        protected static Point GetLongTimeBandHandleLocation(CGraphElement e, Point ptClick)
        {
            ElectroMechanicalTrip Breaker = ((EmTripElement)e).Top;
            Point Offset = Breaker.m_LongTimeCurve.GetAverageSizeHandle();
            // Band handles keep the computed Y and fix X at 100, so dragging moves along the time
            // axis.
            Offset.X = 100;
            return Offset;
        }

        /// <summary>
        /// Get the short time trip.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <returns>The short time trip.</returns>
        protected static object GetShortTimePickup(CGraphElement e)
        {
            return ((EmTripElement)e).Top.ShortTimePickup;
        }

        /// <summary>
        /// Set the short time trip.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <param name="Value">New short time trip.</param>
        protected static void SetShortTimePickup(CGraphElement e, object Value)
        {
            ((EmTripElement)e).Top.ShortTimePickup = (float)Value;
        }

        /// <summary>
        /// Get the span of the short time pickup.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <returns>The short time span.</returns>
        protected static object GetShortTimePickupName(CGraphElement e)
        {
            return ((EmTripElement)e).Top.ShortTimePickupName;
        }

        /// <summary>
        /// Set the short time span.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <param name="Value">New short time span.</param>
        protected static void SetShortTimePickupName(CGraphElement e, object Value)
        {
            ((EmTripElement)e).Top.ShortTimePickupName = (string)Value;
        }

        /// <summary>
        /// Location of Handle.
        /// </summary>
        /// <param name="e">Device.</param>
        /// <param name="ptClick">Point of interest.</param>
        /// <returns>The short time handle location.</returns>
        protected static Point GetShortTimePickupHandleLocation(CGraphElement e, Point ptClick)
        {
            ElectroMechanicalTrip Breaker = ((EmTripElement)e).Top;
            Point Offset = Breaker.m_ShortTimePickup.CalculateSizeHandleLocation();
            Offset.Y = 100;
            return Offset;
        }


        /// <summary>
        /// Get the span of the short time band.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <returns>The short band span.</returns>
        protected static object GetShortTimeBandName(CGraphElement e)
        {
            return ((EmTripElement)e).Top.ShortTimeBandName;
        }

        /// <summary>
        /// Set the short time band span.
        /// </summary>
        /// <param name="e">Source device.</param>
        /// <param name="Value">New short time span.</param>
        protected static void SetShortTimeBandName(CGraphElement e, object Value)
        {
            ((EmTripElement)e).Top.ShortTimeBandName = (string)Value;
        }

        /// <summary>
        /// Location of Handle.
        /// </summary>
        /// <param name="e">Device.</param>
        /// <param name="ptClick">Point of interest.</param>
        /// <returns>The handle location.</returns>
        protected static Point GetShortTimeBandHandleLocation(CGraphElement e, Point ptClick)
        {
            ElectroMechanicalTrip Breaker = ((EmTripElement)e).Top;
            Point Offset = Breaker.m_ShortTimeCurve.GetAverageSizeHandle();
            Offset.X = 100;
            return Offset;
        }
        /// <summary>
        /// Get the short time horizontal band
        /// </summary>
        /// <param name="e">graph element</param>
        /// <returns>short time horizontal band value</returns>
        protected static object GetShortTimeHorizontalBand(CGraphElement e)
        {
            return ((EmTripElement)e).Top.ShortTimeHorizontalBand;
        }

        /// <summary>
        /// Get the short time horizontal band name.
        /// </summary>
        /// <param name="e">graph element</param>
        /// <returns>name/label of short time horizontal band</returns>
        protected static object GetShortTimeHorizontalBandName(CGraphElement e)
        {
            return ((EmTripElement)e).Top.ShortTimeHorizontalBandName;
        }

        /// <summary>
        /// Set the short time horizontal band.
        /// </summary>
        /// <param name="e">graph element</param>
        /// <param name="Value">new horizontal band value.</param>
        protected static void SetShortTimeHorizontalBand(CGraphElement e, object Value)
        {
            ((EmTripElement)e).Top.ShortTimeHorizontalBand = (float)Value;
        }

        /// <summary>
        /// Set the short time horizontal band name
        /// </summary>
        /// <param name="e">graph element</param>
        /// <param name="Value">new horizontal band name.</param>
        protected static void SetShortTimeHorizontalBandName(CGraphElement e, object Value)
        {
            ((EmTripElement)e).Top.ShortTimeHorizontalBandName = (string)Value;
        }

        /// <summary>
        /// Get the handle location
        /// </summary>
        /// <param name="e">graph element</param>
        /// <param name="ptClick">point clicked.</param>
        /// <returns>location of point.</returns>
        protected static Point GetShortTimeHorizontalBandHandleLocation(CGraphElement e, Point ptClick)
        {
            ElectroMechanicalTrip Breaker = ((EmTripElement)e).Top;
            Point Offset = Breaker.m_ShortTimeDelay.CalculateSizeHandleLocation();
            Offset.X = 100;
            return Offset;
        }
       
        /// <summary>
        /// Edit instantaneous.
        /// </summary>
        internal void StartSelectInstantaneousPickup()
        {
            if (m_InstantaneousPickup.DiscreteSelection)
            {
                StartEdit(m_InstantaneousPickup.PickupPoint, m_InstantaneousPickup,
                      new GraphElementValueGetter(GetInstantaneousPickupName),
                      new GraphElementValueSetter(SetInstantaneousPickupName),
                      new GraphElementClickHandler(GetInstantaneousPickupHandleLocation));
            }
            else
            {
                StartEdit(m_InstantaneousPickup.PickupPoint, m_InstantaneousPickup,
                      new GraphElementValueGetter(GetInstantaneousPickup),
                      new GraphElementValueSetter(ElectroMechanicalTrip.SetInstantaneousPickup),
                      new GraphElementClickHandler(GetInstantaneousPickupHandleLocation));
            }
        }

        /// <summary>
        /// Edit long time pickup.
        /// </summary>
        internal void StartSelectLongTimePickup()
        {
            // Editing the long time pickup starts only when the curve has at least one point.
            // Editing is anchored on the first point.
            if (m_LongTimeCurve != null && 0 < m_LongTimeCurve.Points.Length)
            {
                if (m_LongTimeCurve.DiscreteSelection)
                {
                    StartEdit(m_LongTimeCurve.Points[0], m_LongTimeCurve,
                          new GraphElementValueGetter(GetLongTimePickupName),
                          new GraphElementValueSetter(SetLongTimePickupName),
                          new GraphElementClickHandler(GetLongTimePickupHandleLocation));
                }
                else
                {
                    StartEdit(m_LongTimeCurve.Points[0], m_LongTimeCurve,
                          new GraphElementValueGetter(GetLongTimePickup),
                          new GraphElementValueSetter(ElectroMechanicalTrip.SetLongTimePickup),
                          new GraphElementClickHandler(GetLongTimePickupHandleLocation));
                }
            }
        }


        /// <summary>
        /// Edit long time band.
        /// </summary>
        internal void StartSelectLongTimeBand()
        {
            // Band editing takes the whole point array of the curve as its anchor, unlike the
            // pickups, which use a single point.
            StartEdit(m_LongTimeCurve.Points, m_LongTimeCurve,
                          new GraphElementValueGetter(GetLongTimeBandName),
                          new GraphElementValueSetter(SetLongTimeBandName),
                          new GraphElementClickHandler(GetLongTimeBandHandleLocation));
        }

        /// <summary>
        /// Edit short time pickup.
        /// </summary>
        internal void StartSelectShortTimePickup()
        {
            if (m_ShortTimePickup.DiscreteSelection)
            {
                StartEdit(m_ShortTimePickup.PickupPoint, m_ShortTimePickup,
                      new GraphElementValueGetter(GetShortTimePickupName),
                      new GraphElementValueSetter(SetShortTimePickupName),
                      new GraphElementClickHandler(GetShortTimePickupHandleLocation));
            }
            else
            {
                StartEdit(m_ShortTimePickup.PickupPoint, m_ShortTimePickup,
                      new GraphElementValueGetter(GetShortTimePickup),
                      new GraphElementValueSetter(ElectroMechanicalTrip.SetShortTimePickup),
                      new GraphElementClickHandler(GetShortTimePickupHandleLocation));
            }
        }

        /// <summary>
        /// Edit short time band.
        /// </summary>
        internal void StartSelectShortTimeBand()
        {
            StartEdit(m_ShortTimeCurve.Points, m_ShortTimeCurve,
                          new GraphElementValueGetter(GetShortTimeBandName),
                          new GraphElementValueSetter(SetShortTimeBandName),
                          new GraphElementClickHandler(GetShortTimeBandHandleLocation));
        }

        /// <summary>
        /// Start selecting the short time horizontal band
        /// </summary>
        internal void StartSelectShortTimeHorizontalBand()
        {
            if (m_ShortTimeDelay.DiscreteSelection)
            {
                StartEdit(m_ShortTimeDelay.Points, m_ShortTimeDelay,
                      new GraphElementValueGetter(GetShortTimeHorizontalBandName),
                      new GraphElementValueSetter(SetShortTimeHorizontalBandName),
                      new GraphElementClickHandler(GetShortTimeHorizontalBandHandleLocation));
            }
            else
            {
                StartEdit(m_ShortTimeDelay.Points, m_ShortTimeDelay,
                      new GraphElementValueGetter(GetShortTimeHorizontalBand),
                      new GraphElementValueSetter(ElectroMechanicalTrip.SetShortTimeHorizontalBand),
                      new GraphElementClickHandler(GetShortTimeHorizontalBandHandleLocation));
            }
        }


        /// <summary>
        /// Short time object.
        /// </summary>
        internal ShortTimePickupElement ShortTime
        {
            get
            {
                return m_ShortTimePickup;
            }
        }

        /// <summary>
        /// Make the short time region available and visible.
        /// </summary>
        public bool ShortTimeAvailable
        {
            set
            {
                // The flag and the Available flag of the pickup, curve and delay change together.
                // The short time smoothing is left unchanged.
                m_ShortTimeAvailable = value;
                m_ShortTimePickup.Available = value;
                m_ShortTimeCurve.Available = value;
                m_ShortTimeDelay.Available = value;
            }
            get
            {
                return m_ShortTimeAvailable;
            }
        }

        /// <summary>
        /// The pickup current of the short time region. Shortcut.
        /// </summary>
        public float ShortTimePickup
        {
            get
            {
                if (ShortTimeAvailable) return m_ShortTimePickup.ShortTimePickupCurrent;
                return -1;
            }
            set
            {
                if ((ShortTimeAvailable) && (!m_ShortTimePickup.DiscreteSelection)) m_ShortTimePickup.ShortTimePickupCurrent = value;
            }
        }

        internal void SetShortTimePickup(float Value)
        {
            if ((ShortTimeAvailable) && (!m_ShortTimePickup.DiscreteSelection)) m_ShortTimePickup.SetShortTimePickupCurrent( Value);
        }

        /// <summary>
        /// Called when the short time pickup has been changed.  
        /// Recalculate all data, notify listeners that a property changed and notify OCX that a property has changed.
        /// </summary>
        internal void ShortTimePickupChanged()
        {
            CalculateDataPoints(StdOffset, true);
            RaisePropertyValueChangedEvent("ShortTimePickupName", ShortTimePickupName);
            RaisePropertyValueChangedEvent("ShortTimePickup", ShortTimePickup);
            if (NotifyOK())
            {
                if (m_ShortTimePickup.DiscreteSelection) NotifyOwnerPropertyValueChanged("ElectroMechSTPickup_Label", ShortTimePickupName);
                else NotifyOwnerPropertyValueChanged("ElectroMechSTPickup", ShortTimePickup);
            }
        }

        /// <summary>
        /// Displayed trip current for short time.
        /// </summary>
        [Editable]
        public string ShortTimeTrip
        {
            get
            {
                if (m_ShortTimePickup.ValidRange)
                {
                    return ValueFormatter.FormatLargeNumber(m_ShortTimePickup.ShortTimePickupCurrent * m_ShortTimePickup.ScaleFactor);
                }
                return "";
            }

        }

        /// <summary>
        /// The maximum allowed pickup current of the short time region.  Shortcut.
        /// </summary>
        public float ShortTimeTripMax { get { return m_ShortTimePickup.MaximumPickupCurrent; } }

        /// <summary>
        /// Variable that selects the pickup current of the short time region. Shortcut.
        /// </summary>
        [Editable]
        public string ShortTimePickupName
        {
            get
            {
                if (ShortTimeAvailable)
                {
                    return m_ShortTimePickup.PickupCurrentName;
                }
                else
                {
                    return ResourceText.GetText("LordelinGr_Fixed");
                }
            }
            set
            {
                if ((ShortTimeAvailable) && (m_ShortTimePickup.DiscreteSelection)) m_ShortTimePickup.PickupCurrentName = value;
            }
        }

        /// <summary>
        /// The band being used for the short time band.
        /// </summary>
        public float ShortTimeBand
        {
            get
            {
                // Band values do not depend on the short time region being available, unlike the
                // short time pickup.
                return m_ShortTimeCurve.ShortTimeBand;
            }
            set
            {
                if (!m_ShortTimeCurve.DiscreteSelection)
                {
                    m_ShortTimeCurve.ShortTimeBand = value;
                }
            }
        }

        /// <summary>
        /// Called when the short band has been changed.  
        /// Recalculate all data, notify listeners that a property changed and notify OCX that a property has changed.
        /// </summary>
        internal void ShortTimeBandChanged()
        {
            CalculateDataPoints(StdOffset, true);
            RaisePropertyValueChangedEvent("ShortTimeBandName", ShortTimeBandName);
            RaisePropertyValueChangedEvent("ShortTimeBand", ShortTimeBand);
            if (NotifyOK())
            {
                // A band change reports both the band name and the horizontal band name with the
                // same value. The owner sees them as one setting.
                if (m_ShortTimeCurve.DiscreteSelection) NotifyOwnerPropertyValueChanged(new string[] { "ElectroMechSTBand_Label", "ElectroMechSTHBand_Label" }, new object[] { ShortTimeBandName, ShortTimeBandName });
                else NotifyOwnerPropertyValueChanged(new string[] { "ElectroMechSTBand", "ElectroMechSTHBand" }, new object[] { ShortTimeBand, ShortTimeBand });
            }
        }

        /// <summary>
        /// Variable that selects the name of the band being used for the short time region.
        /// </summary>
        [Editable]
        public string ShortTimeBandName
        {
            get
            {
                return m_ShortTimeCurve.ShortTimeBandName;
            }
            set
            {
                if (m_ShortTimeCurve.DiscreteSelection)
                {
                    m_ShortTimeCurve.ShortTimeBandName = value;
                }
            }
        }

        /// <summary>
        /// The short time horizontal band value.
        /// </summary>
        public float ShortTimeHorizontalBand
        {
            get
            {
                return m_ShortTimeDelay.ShortTimeHorizontalBand;
            }
            set
            {
                if (!m_ShortTimeDelay.DiscreteSelection)
                {
                    m_ShortTimeDelay.ShortTimeHorizontalBand = value;
                }
            }
        }

        /// <summary>
        /// Setter for the short time horizontal band. 
        /// </summary>
        /// <param name="Value">new value</param>
        internal void SetShortTimeHorizontalBand(float Value)
        {
            if (!m_ShortTimeDelay.DiscreteSelection) m_ShortTimeDelay.SetShortTimeHorizontalBand(Value);
        }

        /// <summary>
        /// Called when the short time horizontal band has been changed.  
        /// Recalculate all data, notify listeners that a property changed and notify OCX that a property has changed.
        /// </summary>
        internal void ShortTimeHorizontalBandChanged()
        {
            CalculateDataPoints(StdOffset, true);
            RaisePropertyValueChangedEvent("ShortTimeHorizontalBandName", ShortTimeHorizontalBandName);
            RaisePropertyValueChangedEvent("ShortTimeHorizontalBand", ShortTimeHorizontalBand);
            if (NotifyOK())
            {
                // The same two owner properties are reported for the horizontal band, so either
                // edit keeps both in step.
                if (m_ShortTimeDelay.DiscreteSelection) NotifyOwnerPropertyValueChanged(new string[] { "ElectroMechSTBand_Label", "ElectroMechSTHBand_Label" }, new object[] { ShortTimeHorizontalBandName, ShortTimeHorizontalBandName });
                else NotifyOwnerPropertyValueChanged(new string[] { "ElectroMechSTBand", "ElectroMechSTHBand" }, new object[] { ShortTimeHorizontalBand, ShortTimeHorizontalBand });
            }
        }

        /// <summary>
        /// The short time horizontal band's name.
        /// </summary>
        [Editable]
        public string ShortTimeHorizontalBandName
        {
            get
            {
                return m_ShortTimeDelay.ShortTimeHorizontalBandName;
            }
            set
            {
                if (m_ShortTimeDelay.DiscreteSelection)
                {
                    m_ShortTimeDelay.ShortTimeHorizontalBandName = value;
                }
            }
        }

        /// <summary>
        /// Determines whether instantaneous region is enabled and visible.
        /// </summary>
        internal bool ShowInstantaneous
        {
            set
            {
                // Showing or hiding a region only toggles Enabled. Availability is separate.
                m_InstantaneousPickup.Enabled = value;
                m_InstantaneousDelay.Enabled = value;
            }
            get
            {
                // Region visibility is read from the pickup alone.
                return m_InstantaneousPickup.Enabled;
            }
        }

        /// <summary>
        /// Determines whether long time region is enabled and visible.
        /// </summary>
        internal bool ShowLongTime
        {
            set
            {
                m_LongTimeCurve.Enabled = value;
            }
            get
            {
                return m_LongTimeCurve.Enabled;
            }
        }

        /// <summary>
        /// Determines whether short time region is enabled and visible.
        /// </summary>
        internal bool ShowShortTime
        {
            set
            {
                m_ShortTimePickup.Enabled = value;
                m_ShortTimeCurve.Enabled = value;
                m_ShortTimeDelay.Enabled = value;
            }
            get
            {
                return m_ShortTimePickup.Enabled;
            }
        }

        /// <summary>
        /// Upadate old default property overrides with new ones.
        /// </summary>
        /// <param name="Props">Current default property settings.</param>
        /// <param name="Changed">True if a change is required.</param>
        internal static void UpdateDefaultProperty(CGraphElementProperties Props, ref bool Changed)
        {
            if (null != Props)
            {
                // Only the phase properties are upgraded. Unlike ApplyPropertyChanges, the two
                // upgrades here exclude each other.
                CGraphElementProperties DefaultProps = ITripDevice.LVCBProperties(Props, CoordinationFaultEnum.Phase);
                if ((null != DefaultProps) && (null != DefaultProps.m_LabelProperties))
                {
                    if (DefaultProps.m_LabelProperties.m_Version < 5.03023f)
                    {
                        Changed |= DefaultProps.m_LabelProperties.Add(LabelSettings.BackwardsCompatibleLabels(), LabelSettings.GetProgrammedDefaultTextValues());
                    }
                    else if (DefaultProps.m_LabelProperties.m_Version < 12.5022f)
                    {
                        Changed |= DefaultProps.m_LabelProperties.Add(LabelSettings.BackwardsCompatibleFormatLabelProperties(), LabelSettings.GetProgrammedDefaultTextValues());
                    }
                }
            }
        }

        /// <summary>
        /// Update label for attached device using specified element for updates.
        /// </summary>
        /// <param name="Element">Graph Element for update values.</param>
        internal override void UpdateLabelValues(CGraphElement Element)
        {
            // The label follows another element only when that element is also an
            // electromechanical trip and the label is in standard calculation mode.
            if ((null != m_Label) && (Element is ElectroMechanicalTrip) && (m_Label.IsStandardCalculationMode()))
            {
                 m_Label.SetSettingOwner(Element);
            }
        }

        /// <summary>
        /// Update scale factor for element.
        /// </summary>
        protected override void UpdateScaleFactors()
        {
            // The trip takes its scale factor from the first enabled region, in the order long
            // time, short time, instantaneous. Every enabled region still applies its own
            // multipliers.
            bool Set = true;
            if (m_LongTimeCurve.Enabled)
            {
                m_LongTimeCurve.ApplyMultiplier();
                ScaleFactor = m_LongTimeCurve.ScaleFactor;
                Set = false;
            }
            if (m_ShortTimePickup.Enabled)
            {
                m_ShortTimePickup.ApplyMultiplier();
                if (Set) ScaleFactor = m_ShortTimePickup.ScaleFactor;
                Set = false;
                m_ShortTimeCurve.ApplyMultiplier();
                m_ShortTimeDelay.ApplyMultiplier();
            }
            if (m_InstantaneousPickup.Enabled)
            {
                m_InstantaneousPickup.ApplyMultiplier();
                if (Set) ScaleFactor = m_InstantaneousPickup.ScaleFactor;
                Set = false;
                m_InstantaneousDelay.ApplyMultiplier();
            }
        }

        /// <summary>
        /// Specify a list of discrete values in a sorted order from smallest to largest.
        /// </summary>
        internal IFloatSetting[] ValidInstantaneousPickupValues
        {
            set
            {
                m_InstantaneousPickup.SetRange(value);
            }
        }

        /// <summary>
        /// Specify a list of discrete values in a sorted order from smallest to largest.
        /// </summary>
        internal IDiscreteSetting[] ValidLongTimePickupValues
        {
            set
            {
                m_LongTimeCurve.SetPickupRange(value);
            }
        }

        /// <summary>
        /// Specify a list of discrete values in a sorted order from smallest to largest.
        /// </summary>
        internal IPointSetting[] ValidLongTimeBandValues
        {
            set
            {
                m_LongTimeCurve.SetBand(value);
            }
        }

        /// <summary>
        /// Specify a list of discrete values in a sorted order from smallest to largest.
        /// </summary>
        internal IFloatSetting[] ValidShortTimePickupValues
        {
            set
            {
                m_ShortTimePickup.SetRange(value);
            }
        }

        /// <summary>
        /// Specify a list of discrete values in a sorted order from smallest to largest.
        /// </summary>
        internal IPointSetting[] ValidShortTimeBandValues
        {
            set
            {
                m_ShortTimeCurve.SetBand(value);
            }
        }
        /// <summary>
        /// Specify a list of discrete short time horizontal band range values.
        /// </summary>
        internal IFloatSetting[] ValidShortTimeHorizontalBandRange
        {
            set
            {
                m_ShortTimeDelay.SetDelayRanges(value);
            }
        }

        /// <summary>
        /// Data for time/current curve.
        /// </summary>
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

        /// <summary>
        /// Revision for time/current curve.
        /// </summary>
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

        /// <summary>
        /// Notes for time/current curve.
        /// </summary>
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

        /// <summary>
        /// function to get the default tab type
        /// </summary>
        /// <returns>tab name as string</returns>
        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return ResourceText.GetText("LordelinGr_Edit_tab_TCC_kA");
        }

        /// <summary>
        /// get the override trip
        /// </summary>
        [Editable]
        public string CBOverrideTrip
        {
            get
            {
                // The override maximum trip is divided by 1000 for display. For example, 25000
                // shows as 25.
                if (m_CBOverride != null && CBOverrideAvailable)
                {
                    return ValueFormatter.FormatLargeNumber(m_CBOverride.CBMaxTrip / 1000f);
                }
                return "";
            }
        }
        /// <summary>
        /// returns the label
        /// </summary>
        [Editable]
        public string OverrideLabel
        {
            // An empty or null override label falls back to "CB Override".
            get { return String.IsNullOrEmpty(m_CBOverrideLabel) ? "CB Override" : m_CBOverrideLabel; }

        }
    }
}
