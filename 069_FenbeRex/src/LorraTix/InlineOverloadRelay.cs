/*
 * Models an in-line overload relay element as a thin layer over COverloadRelay: most setting
 * properties are overrides that pass straight through to the base class while carrying
 * PropertyFlagAttribute. Pickup stepping and the Amps reading go to the m_RelayThermal element.
 * The minimum fault current comes from the top-level universal relay, and base kV comes from
 * BaseVoltage or the owner element. Load validation reports a missing load either by disabling the
 * relay or by clearing a caller's flag. Clone rebuilds the object from cloned properties and then
 * copies the remaining state with Copy.
 */
using RenvaRex;
using FenbeRex;

namespace LorraTix
{
    public class InlineOverloadRelay : COverloadRelay, IAutoStarPdCurve
    {
        /// <summary>
        /// Builds the relay as the OverloadPhase sub-function of the given in-line parent relay.
        /// </summary>
        internal InlineOverloadRelay(InlineOLR ParentRelay)
            : base(ParentRelay, URSubFunctionEnum.OverloadPhase)
        {
        }

        /// <summary>
        /// Builds the relay from an existing property set; Clone uses this constructor.
        /// </summary>
        internal InlineOverloadRelay(CGraphElementProperties Props)
            : base(Props)
        {

        }

        /// <summary>
        /// The properties are cloned and given DefaultDBID before construction, so the copy does
        /// not carry the source's database id. Copy runs only after the new object exists, so the
        /// source's state lands on top of the fresh properties.
        /// </summary>
        internal override object Clone()
        {
            CGraphElementProperties Props = (CGraphElementProperties)Properties.Clone();
            Props.m_DBID = DefaultDBID;
            InlineOverloadRelay OLR = new InlineOverloadRelay(Props);
            OLR.Copy(this);
            return OLR;
        }

        /// <summary>
        /// When Props is null nothing happens. When the stored label version is below the
        /// threshold, the label set is unioned with the full label list and then with the
        /// TCC-visible list, with CT-primary entries stripped from both. The default-enabled list
        /// is used in each case.
        /// </summary>
        internal static void UpdateDefaultProperty(CGraphElementProperties Props, ref bool Changed)
        {
            if (Props != null)
            {
                const float UnationTable = 12.5018f;
                // 12.5018 is for the TCC Union For Inline OL Labels

                if (UnationTable > Props.m_LabelProperties.m_Version)
                    Props.m_LabelProperties.Union(InlineOLR.RemoveCTPrimaryEntries(CurveSet.AllLabels()), InlineOLR.RemoveCTPrimaryEntries(CurveSet.DefaultEnabled()));
                // The version is tested again here rather than once for both unions, so this union
                // depends on the version as it stands after the first one.
                if (UnationTable > Props.m_LabelProperties.m_Version)
                    Props.m_LabelProperties.Union(InlineOLR.RemoveCTPrimaryEntries(CurveSet.TCCVisible()), InlineOLR.RemoveCTPrimaryEntries(CurveSet.DefaultEnabled()));
            }
        }

        #region Public Properties and Methods

        #region AccelerationTrip
        [PropertyFlagAttribute()]
        public override float AccelerationTrip
        {
            get
            {
                return base.AccelerationTrip;
            }
            set
            {
                base.AccelerationTrip = value;
            }
        }
        #endregion AccelerationTrip

        #region AccelerationTripRangeString
        [PropertyFlagAttribute()]
        public override string AccelerationTripRangeString
        {
            get
            {
                return base.AccelerationTripRangeString;
            }
            set
            {
                base.AccelerationTripRangeString = value;
            }
        }
        #endregion AccelerationTripRangeString

        #region AccelerationType
        [PropertyFlagAttribute()]
        public override string AccelerationType
        {
            get
            {
                return base.AccelerationType;
            }
            set
            {
                base.AccelerationType = value;
            }
        }
        #endregion AccelerationType

        /// <summary>
        /// Double dispatch: the visitor is handed this relay through its relay-specific visit
        /// method.
        /// </summary>
        public override void Accept(IElementVisitor V)
        {
            V.VisitRelay(this);
        }

        #region Accl_K_Dial (AccelKTapDefinite)
        [PropertyFlagAttribute()]
        public override float Accl_K_Dial
        {
            get
            {
                return base.Accl_K_Dial;
            }
            set
            {
                base.Accl_K_Dial = value;
            }
        }
        #endregion Accl_K_Dial

        #region Accl_K_Name
        [PropertyFlagAttribute()]
        public override string Accl_K_Name
        {
            get
            {
                return base.Accl_K_Name;
            }
            set
            {
                base.Accl_K_Name = value;
            }
        }
        #endregion Accl_K_Name

        #region AccelPreLoading
        [PropertyFlagAttribute()]
        public override float AccelPreLoading
        {
            get
            {
                return base.AccelPreLoading;
            }
            set
            {
                base.AccelPreLoading = value;
            }
        }
        #endregion AccelPreLoading

        #region AccelPreLoadingName
        [PropertyFlagAttribute()]
        public override string AccelPreLoadingName
        {
            get
            {
                return base.AccelPreLoadingName;
            }
            set
            {
                base.AccelPreLoadingName = value;
            }
        }
        #endregion AccelPreLoadingName

        #region AccelPreLoadingRange
        [PropertyFlagAttribute()]
        public override string AccelPreLoadingRange
        {
            get
            {
                return base.AccelPreLoadingRange;
            }
            set
            {
                base.AccelPreLoadingRange = value;
            }
        }
        #endregion AccelPreLoadingRange

        #region AcclTimeDial
        [PropertyFlagAttribute()]
        public override float AcclTimeDial
        {
            get
            {
                return base.AcclTimeDial;
            }
            set
            {
                base.AcclTimeDial = value;
            }
        }
        #endregion AcclTimeDial

        #region Amps (Overload Element)
        /// <summary>
        /// Read-only; the value is the thermal element's Amps, not a value stored on this relay.
        /// </summary>
        public float Amps
        {
            get
            {
                return m_RelayThermal.Amps;
            }
        }
        #endregion Amps (Overload Element)

        #region BasekV (Overload Element)
        /// <summary>
        /// Derived from BaseVoltage divided by 1000, so a BaseVoltage of 4160 reads as 4.16. The
        /// setter discards assignments, so the value always follows BaseVoltage.
        /// </summary>
        [EditableAttribute()]
        public override float BasekV
        {
            get
            {
                return BaseVoltage / 1000f;
            }
            set
            {
            }
        }
        #endregion BasekV (Overload Element)

        #region BranchConnectDbid
        /// <summary>
        /// The relay connects to branches under its own DBID.
        /// </summary>
        public override DBID BranchConnectDbid
        {
            get
            {
                return DBID;
            }
        }
        #endregion BranchConnectDbid

        #region CTPrimary
        [PropertyFlagAttribute()]
        public override float CTPrimary
        {
            get
            {
                return base.CTPrimary;
            }
            set
            {
                base.CTPrimary = value;
            }
        }
        #endregion CTPrimary

        #region CTSecondary
        [PropertyFlagAttribute()]
        public override float CTSecondary
        {
            get
            {
                return base.CTSecondary;
            }
            set
            {
                base.CTSecondary = value;
            }
        }
        #endregion CTSecondary

        #region CurrentMultiplierAccelName
        [PropertyFlagAttribute()]
        public override string CurrentMultiplierAccelName
        {
            get
            {
                return base.CurrentMultiplierAccelName;
            }
            set
            {
                base.CurrentMultiplierAccelName = value;
            }
        }
        #endregion CurrentMultiplierAccelName

        /// <summary>
        /// Bus lookup is keyed on this relay's own DBID.
        /// </summary>
        internal override DBID[] GetBusDBIDs()
        {
            return GetBusDBIDs(DBID);
        }

        #region GetPlotkV
        internal override float GetPlotkV(out DBID BusDbid)
        {
            return BaseGetPlotkV(out BusDbid);
        }
        #endregion GetPlotkV

        #region GetSettings
        /// <summary>
        /// Describes the settings tab for this device class. The settings table is built from
        /// InlineOverloadRelay itself rather than from the base type.
        /// </summary>
        internal static SettingsTabSubtype GetSettings()
        {
            SettingsTabSubtype Temp = new SettingsTabSubtype();
            Temp.TabName = "OL In-Line Relay";
            Temp.ClassName = "InlineOverloadRelay";
            Temp.DeviceSettingsTable = SettingsProperty.BuildFromType(typeof(InlineOverloadRelay));
            return Temp;
        }
        #endregion GetSettings

        /// <summary>
        /// Returns -1 as a sentinel when the topmost element is not a CUniversalRelay. Otherwise a
        /// ground fault type picks the line-to-ground minimum, and any other fault type picks the
        /// three-phase minimum. SystemCalculated then chooses between the system-calculated total
        /// and the UD value.
        /// </summary>
        public float MinFaultkA
        {
            get
            {
                CUniversalRelay UR = VeryTop as CUniversalRelay;
                if (UR != null)
                {
                    if (UR.FaultType != CoordinationFaultEnum.Ground)
                        return UR.SystemCalculated ? UR.TotalSym3PhasekAPhMin : UR.UDPhasekAPhMin;
                    else
                        return UR.SystemCalculated ? UR.TotalSymLGkAGrdMin : UR.UDGroundkAGrdMin;
                }
                return -1.0f;
            }
        }

        #region NearestPickup
        /// <summary>
        /// Pickup stepping is done entirely by the thermal element; this relay holds no pickup
        /// table of its own.
        /// </summary>
        public float NearestPickup(float Value)
        {
            return m_RelayThermal.NearestPickup(Value);
        }
        #endregion NearestPickup

        #region NextGreaterPickup
        public float NextGreaterPickup()
        {
            return m_RelayThermal.NextGreaterPickup();
        }
        #endregion NextGreaterPickup

        #region NextLowerPickup
        public float NextLowerPickup()
        {
            return m_RelayThermal.NextLowerPickup();
        }
        #endregion NextLowerPickup

        /// <summary>
        /// Getter-only overrides: these primary-amp and range-name values can be read through this
        /// type but not assigned.
        /// </summary>
        [PropertyFlagAttribute()]
        public override string PickupRangeNameAccel
        {
            get
            {
                return base.PickupRangeNameAccel;
            }
        }

        [PropertyFlagAttribute()]
        public override float PrimaryAmpsAccel
        {
            get
            {
                return base.PrimaryAmpsAccel;
            }
        }

        [PropertyFlagAttribute()]
        public override float PrimaryAmpsGround
        {
            get
            {
                return base.PrimaryAmpsGround;
            }
        }

        [PropertyFlagAttribute()]
        public override float PrimaryAmpsJam
        {
            get
            {
                return base.PrimaryAmpsJam;
            }
        }

        /// <summary>
        /// Defers to the owner element when there is one and it is a different object. Otherwise
        /// the base value is used. The casts to object force a reference comparison, so no
        /// user-defined equality operator is involved.
        /// </summary>
        public override float UDBasekV
        {
            get
            {
                if (m_OwnerElement != null && (object)this != (object)m_OwnerElement)
                {
                    return m_OwnerElement.UDBasekV;
                }
                else
                {
                    return base.UDBasekV;
                }
            }
            // Assignments are ignored; the value comes only from the owner or the base class.
            set
            {
            }
        }
        #region UpdatePropertySettings (Overload element)
        internal override void ApplyPropertyChanges()
        {
            base.ApplyPropertyChanges();
        }
        #endregion UpdatePropertySettings (Overload element)

        #endregion Public Properties and Methods

        #region Internal Properties and Methods

        #region UpdateLoad
        /// <summary>
        /// Overridden so the base class's load update does not run for this relay.
        /// </summary>
        internal override void UpdateLoad(IOneLineHost StarOwner)
        {
            // Do nothing in derived OverloadRelay class
        }
        #endregion UpdateLoad

        #region ValidateLoad
        /// <summary>
        /// A load that is not explicitly set is always logged to the OLR tab. With AllFLACurves the
        /// relay is marked unavailable and false is returned. Without it only FLAisOK is cleared
        /// and true is still returned, so the caller must check the flag. This method never sets
        /// FLAisOK back to true.
        /// </summary>
        internal override bool ValidateLoad(bool AllFLACurves, ref bool FLAisOK)
        {
            if (m_LoadDBID.IsExplicit() == false)
            {
                Log(ResourceText.GetText("A_load_has_not_been_selected_for_the_OLR"), OLRTab);
                if (AllFLACurves)
                {
                    Available = false;
                    return false;
                }
                else
                {
                    FLAisOK = false;
                }
            }

            return true;
        }
        #endregion ValidateLoad

        #endregion Internal Properties and Methods
    }
}
