/*
 * Models an inline overload relay as one graph element that owns four relay sub-elements (main
 * overload, jam, ground and acceleration) and four fault arrows (phase and line-to-ground, each at
 * maximum and minimum current). Most overrides pass the call on to m_Relays and m_FaultArrows in
 * array order, so painting, hit testing, enabling, copying and attribute import all act on the
 * children. Short-circuit data enters through UpdateShortCircuitValues or ApplyOLElementData.
 * UpdateShortCircuit then chooses symmetrical, asymmetrical or user-defined values, gives them to
 * the arrows, and hands the arrow currents to the relays. Default display properties are built
 * once into a shared static object that the constructor reads child entries from.
 */
namespace LorraTix
{
using RenvaRex;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Text;

    using FenbeRex;

    public partial class InlineOLR : RelayElement, ICurrentValues
    {
        /// <summary>
        /// Holds the sub-relays in the constructor's fixed order: main overload, jam, ground,
        /// acceleration. CopySettingsFrom, ConnectPropertyValueChangedDelegate and
        /// ApplyTemporaryProperties pair this array index by index with another InlineOLR's array.
        /// AddPointText pairs it with RelayElement.s_ShortIdentifier. Reordering it would mismatch
        /// those pairings.
        /// </summary>
        protected RelayElement[] m_Relays;
        public const string Alias = "OVERLOADHEATER";
        internal static readonly string DefaultDeviceName = "Inline Overload Relay";
        /// <summary>
        /// Looked up once when the type is initialized, so later changes to the resource text do
        /// not reach this field.
        /// </summary>
        internal static readonly string LocalizedDeviceName = ResourceText.GetText("LordelinGr_Inline_Overload_Relay");
        protected InlineOverloadRelay m_OLRelay;
        protected InlineOverloadJam m_OLJamRelay;
        protected InlineOverload50 m_OLGroundRelay;
        protected InlineOverloadAccel m_OLAccelRelay;
        /// <summary>
        /// Holds the four arrows in the order 3P, LG, 3P min, LG min. Painting, label drawing,
        /// color changes, hit testing and curve gathering walk this array. Code that needs one
        /// arrow in particular uses the named fields below.
        /// </summary>
        protected CFaultArrow[] m_FaultArrows;
        protected CFaultArrow m_FaultArrow3Phase;
        protected CFaultArrow m_FaultArrowLG;
        protected CFaultArrow m_FaultArrow3PhaseMin;
        protected CFaultArrow m_FaultArrowLGMin;
        /// <summary>
        /// Starts as UnknownValue. The BasekV setter stores kV here and volts in m_BaseV.
        /// UpdateVoltage uses m_BasekV * 1000 as the arrow voltage when the values are system
        /// calculated.
        /// </summary>
        protected float m_BasekV;
        /// <summary>
        /// User-defined base kV. It is passed to GetDeviceReferencekV together with m_BasekV, and
        /// it is not converted to volts here.
        /// </summary>
        protected float m_UDBasekV;
        /// <summary>
        /// Null until BuildDefaultProperties first runs. After that it is shared by every InlineOLR
        /// that falls back to the global defaults.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;
        /// <summary>
        /// When the values are system calculated, true selects the symmetrical totals and false the
        /// asymmetrical ones. This applies in UpdateShortCircuit, LGkAmps and PhasekAmps, and it
        /// also drives the FaultCalculationType text.
        /// </summary>
        protected bool m_SymRMS;
        /// <summary>
        /// Minimum symmetrical fault currents in kA. They feed the two minimum arrows only when
        /// SystemCalculated is true, and they are always marked RMS.
        /// </summary>
        protected float m_TotalSym3PhasekAMin;
        protected float m_TotalSymLGkAMin;
        /// <summary>
        /// User-defined fault currents in kA. UpdateShortCircuit, LGkAmps and PhasekAmps read them
        /// only when m_SystemCalculated is false.
        /// </summary>
        protected float m_UDGroundkA;
        protected float m_UDPhasekA;
        protected float m_UDGroundkAMin;
        protected float m_UDPhasekAMin;
        /// <summary>
        /// Created lazily by InitColorSequence and shared by the default properties of the element
        /// and of its sub-relays.
        /// </summary>
        internal static CGraphElementColorsTableEntry DefaultColors = null;

        private static String[] SKIP_ATTRIBUTES_ON_IMPORT = { "67MaxTqAngle", "67Polar", "Burden", "BrdnUnit" };

        /// <summary>
        /// Resolves properties registered under the non-localized DefaultDeviceName, then delegates
        /// to the main constructor.
        /// </summary>
        public InlineOLR() : this(CGraphProperties.DefaultGraphElementProperty(DefaultDeviceName))
        {
        }

        public InlineOLR(CGraphProperties GraphProps) : this(GraphProps.GetDefaultGraphElementProperty(DefaultDeviceName))
        {
        }

        /// <summary>
        /// Order matters here. The base constructor sets m_Properties before GetPropertiesByIndex
        /// reads it. The relays exist before the arrows. The main relay is linked to the jam,
        /// ground and acceleration elements after each is added to the base. The container label
        /// starts disabled.
        /// </summary>
        public InlineOLR(CGraphElementProperties Properties) : base(Properties, URSubFunctionEnum.None)
        {
            // Both voltages start unknown until BasekV or UDBasekV is assigned or project
            // short-circuit values are loaded.
            this.m_BasekV = CGraphElement.UnknownValue;
            this.m_UDBasekV = CGraphElement.UnknownValue;
            base.m_Properties.m_ElementType = base.GetType();
            this.Label = new ForcedTextLabel(Properties.m_LabelProperties);
            this.m_Label.Enabled = false;
            this.m_OLRelay = new InlineOverloadRelay(this);
            this.m_OLJamRelay = new InlineOverloadJam(this, URSubFunctionEnum.Jam);
            this.m_OLGroundRelay = new InlineOverload50(this, URSubFunctionEnum.OverloadGround);
            this.m_OLAccelRelay = new InlineOverloadAccel(this);
            // This order defines the index pairing relied on throughout the class.
            this.m_Relays = new RelayElement[] { this.m_OLRelay, this.m_OLJamRelay, this.m_OLGroundRelay, this.m_OLAccelRelay };
            base.Add(this.m_OLRelay);
            base.Add(this.m_OLJamRelay);
            // Lets the main overload relay reach its companion elements directly; each link is set
            // right after that element is added.
            this.m_OLRelay.JamElement = this.m_OLJamRelay;
            base.Add(this.m_OLGroundRelay);
            this.m_OLRelay.GroundElement = this.m_OLGroundRelay;
            base.Add(this.m_OLAccelRelay);
            this.m_OLRelay.AccelElement = this.m_OLAccelRelay;

            // Each arrow's properties come from the matching PropertyIndex entry. When the
            // element's own properties lack that entry, GetPropertiesByIndex uses a clone of the
            // global default entry.
            m_FaultArrow3Phase = new CFaultArrow(this, GetPropertiesByIndex(PropertyIndex.FaultArrow3Phase), "3P", CoordinationFaultEnum.Phase, 0);
            m_FaultArrowLG = new CFaultArrow(this, GetPropertiesByIndex(PropertyIndex.FaultArrowLG), "LG", CoordinationFaultEnum.Ground, FaultArrowKind.Ground);
            m_FaultArrow3PhaseMin = new CFaultArrow(this, GetPropertiesByIndex(PropertyIndex.FaultArrow3PhaseMin), "3P (Min)", CoordinationFaultEnum.Phase, 0, 0);
            m_FaultArrowLGMin = new CFaultArrow(this, GetPropertiesByIndex(PropertyIndex.FaultArrowLGMin), "LG (Min)", CoordinationFaultEnum.Ground, FaultArrowKind.Ground, 0);
            // Only the two minimum arrows get a selection index offset of 1; the two maximum
            // arrows keep their default.
            m_FaultArrow3PhaseMin.SelectionIndexOffset = 1;
            m_FaultArrowLGMin.SelectionIndexOffset = 1;

            m_FaultArrows = new CFaultArrow[] { m_FaultArrow3Phase, m_FaultArrowLG, m_FaultArrow3PhaseMin, m_FaultArrowLGMin };
            // The container and the main relay are tagged OLR, the ground relay G_OLR and the
            // acceleration relay OLRAcc. The jam relay's type is not assigned here.
            m_AutoStarPdType = ProtectionDeviceType.OLR;
            m_OLRelay.AutoStarPdType = ProtectionDeviceType.OLR;
            m_OLGroundRelay.AutoStarPdType = ProtectionDeviceType.G_OLR;
            m_OLAccelRelay.AutoStarPdType = ProtectionDeviceType.OLRAcc;
        }

        /// <summary>
        /// Builds the copy from cloned properties whose DBID is reset to DefaultDBID, so the new
        /// element starts with the default identity. It then copies every setting from this element
        /// through CopySettingsFrom.
        /// </summary>
        internal override Object Clone()
        {
            CGraphElementProperties Properties = this.Properties.Clone() as CGraphElementProperties;
            Properties.m_DBID = DefaultDBID;
            InlineOLR Copy = new InlineOLR(Properties);
            Copy.CopySettingsFrom(this);
            return Copy;
        }

        /// <summary>
        /// Bracketed by StartSettingValues and EndSettingValues. It copies the base
        /// protective-device data, the cached base voltages and fault currents, the four arrows and
        /// then each relay by index. Finally it stamps this element's own DBID onto every relay, so
        /// the relays end up carrying the container's DBID whatever the per-relay Copy left there.
        /// </summary>
        internal void CopySettingsFrom(InlineOLR Other)
        {
            this.StartSettingValues();
            base.CGraphProtectiveDevice_Copy(Other);
            this.m_BasekV = Other.m_BasekV;
            this.m_UDBasekV = Other.m_UDBasekV;
            this.m_SymRMS = Other.m_SymRMS;
            this.m_TotalSym3PhasekAMin = Other.m_TotalSym3PhasekAMin;
            this.m_TotalSymLGkAMin = Other.m_TotalSymLGkAMin;
            this.m_UDGroundkA = Other.m_UDGroundkA;
            this.m_UDPhasekA = Other.m_UDPhasekA;
            this.m_UDGroundkAMin = Other.m_UDGroundkAMin;
            this.m_UDPhasekAMin = Other.m_UDPhasekAMin;

            m_FaultArrow3Phase.CopyFrom(Other.m_FaultArrow3Phase);
            m_FaultArrowLG.CopyFrom(Other.m_FaultArrowLG);
            m_FaultArrow3PhaseMin.CopyFrom(Other.m_FaultArrow3PhaseMin);
            m_FaultArrowLGMin.CopyFrom(Other.m_FaultArrowLGMin);

            // Both objects come from the same constructor and so hold four relays in the same
            // order; index i of one matches index i of the other.
            for (int i = 0; i < m_Relays.Length; i++)
            {
                m_Relays[i].Copy(Other.m_Relays[i]);
            }
            this.SetRelayDBID(this.DBID);
            this.EndSettingValues();
        }

        /// <summary>
        /// A full settings copy needs another InlineOLR. For any other element type, only the base
        /// class copy runs.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is InlineOLR)
            {
                this.CopySettingsFrom((InlineOLR)Other);
                return;
            }
            base.Copy(Other);
        }

        /// <summary>
        /// This property and several that follow only forward to the main overload relay
        /// (m_OLRelay); they keep no state of their own.
        /// </summary>
        public bool Acceleration
        {
            get
            {
                return this.m_OLRelay.ShowAcceleration;
            }
            set
            {
                this.m_OLRelay.ShowAcceleration = value;
            }
        }

        public float AccelerationTrip
        {
            get
            {
                return this.m_OLRelay.AccelerationTrip;
            }
            set
            {
                this.m_OLRelay.AccelerationTrip = value;
            }
        }

        public string AccelerationType
        {
            get
            {
                return this.m_OLRelay.AccelerationType;
            }
            set
            {
                this.m_OLRelay.AccelerationType = value;
            }
        }

        /// <summary>
        /// Visitors see this element through the relay visit, the same as other relays.
        /// </summary>
        public override void Accept(IElementVisitor V)
        {
            V.VisitRelay(this);
        }

        public float Accl_K_Dial
        {
            get
            {
                return this.m_OLRelay.Accl_K_Dial;
            }
            set
            {
                this.m_OLRelay.Accl_K_Dial = value;
            }
        }

        public float AcclTimeDial
        {
            get
            {
                return this.m_OLRelay.AcclTimeDial;
            }
            set
            {
                this.m_OLRelay.AcclTimeDial = value;
            }
        }

        /// <summary>
        /// Only relays that are non-null and enabled add text, and each is tagged with the
        /// s_ShortIdentifier entry at its own array index. Disabled relays leave sb untouched.
        /// </summary>
        internal override void AddPointText(string Comment, float[] Times, StringBuilder[] sb)
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if ((this.m_Relays[i] != null) && this.m_Relays[i].Enabled)
                {
                    this.m_Relays[i].AddPointText(RelayElement.s_ShortIdentifier[i], Times, sb);
                }
            }
        }

        /// <summary>
        /// Enabled relays add their curves. Every arrow is added whatever its enabled state, and
        /// Shape.AddFaultArrows receives each one.
        /// </summary>
        internal override void AddToIntegratedCurve(IntegratedShape Shape)
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (PresentAndEnabled(this.m_Relays[i]))
                {
                    this.m_Relays[i].AddToIntegratedCurve(Shape);
                }
            }
            foreach (CFaultArrow fa in m_FaultArrows)
            {
                Shape.AddFaultArrows(fa);
            }
        }

        /// <summary>
        /// Recomputes voltages and fault currents first. Next it refreshes the main relay's device
        /// parameters from the owner's data retriever, and the base processing runs last.
        /// </summary>
        internal override void ApplyDataUpdates()
        {
            this.UpdateShortCircuit();
            if (this.m_OLRelay != null)
            {
                this.m_OLRelay.UpdateDeviceParameter(this.Owner.DataRetriever);
            }
            base.ApplyDataUpdates();
        }

        /// <summary>
        /// Every relay runs its final updates, but their return values are ignored; only the base
        /// result is returned.
        /// </summary>
        internal override bool ApplyFinalUpdates()
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                this.m_Relays[i].ApplyFinalUpdates();
            }
            return base.ApplyFinalUpdates();
        }

        /// <summary>
        /// The |= operator does not short-circuit, so every relay applies library data even after
        /// an earlier one returned true. The result is true if any relay reported true.
        /// </summary>
        internal override bool ApplyLibraryData(IOneLineHost StarOwner)
        {
            bool Retval = false;
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                Retval |= m_Relays[i].ApplyLibraryData(StarOwner);
            }
            return Retval;
        }

        /// <summary>
        /// A null host yields false and changes nothing. Otherwise the host first applies its data
        /// to this element. Project short-circuit values are then reloaded, and each relay applies
        /// its own host data, all inside one StartSettingValues/EndSettingValues bracket that ends
        /// with a forced recalculation.
        /// </summary>
        internal override bool ApplyOLElementData(IOneLineHost StarOwner)
        {
            if (StarOwner == null)
            {
                return false;
            }

            bool Retval = false;
            StarOwner.ApplyOLElementData(this);

            this.StartSettingValues();
            this.UpdateShortCircuitValues();
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i] != null)
                {
                    Retval |= this.m_Relays[i].ApplyOLElementData(StarOwner);
                }
            }

            this.ForceRecalculate();
            this.EndSettingValues();
            return Retval;
        }

        /// <summary>
        /// The base applies the parent colors first. Children then take their colors from this
        /// element's own m_Properties, not from ParentProps.
        /// </summary>
        internal override void ApplyColorChange(CGraphElementProperties ParentProps)
        {
            base.ApplyColorChange(ParentProps);
            for (int i = 0; i < m_Relays.Length; i++)
            {
                m_Relays[i].ApplyColorChange(m_Properties);
            }
            for (int i = 0; i < m_FaultArrows.Length; i++)
            {
                m_FaultArrows[i].ApplyColorChange(m_Properties);
            }
        }

        /// <summary>
        /// Returns false if the base rejects the attributes, if the Manufacturer or Model key is
        /// missing, or if either value is empty; the empty case is logged. Manufacturer and Model
        /// are compared case-insensitively, so "ABC" against a stored "abc" counts as unchanged. A
        /// real change sets bNeedLibData. ThermalType and AccelerationType are optional, and empty
        /// values for them are ignored. Each handled key is removed from Attrs.
        /// </summary>
        internal override bool ApplyRequiredAttributes(Hashtable Attrs, out bool bNeedLibData)
        {
            if (!base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
            {
                return false;
            }
            // Mirrors UpdateShortCircuitValues, which reads these same keys from the project only
            // when the element is not Temporary. Imported copies of them are therefore dropped in
            // that case.
            if (!Temporary)
            {
                Attrs.Remove("BasekV");
                Attrs.Remove("TotalAsym3PhasekA");
                Attrs.Remove("TotalAsymLGkA");
                Attrs.Remove("TotalSym3PhasekA");
                Attrs.Remove("TotalSymLGkA");
                Attrs.Remove("TotalSym3PhasekAMin");
                Attrs.Remove("TotalSymLGkAMin");
            }
            string Key = string.Empty;
            string Value = string.Empty;

            Key = "Manufacturer";
            if (Attrs.ContainsKey(Key))
            {
                Value = ((string)Attrs[Key]);
                if (Value.Length == 0)
                {
                    Log(ResourceText.GetText("A_specific_relay_has_not_been_selected_from_the_library"));
                    return false;
                }
                // CompareTo returns 0 for equal strings, so bChanged is true only when the
                // lowercased names differ.
                bool bChanged = (0 != this.Manufacturer.ToLower().CompareTo(Value.ToLower()));
                if (bChanged)
                {
                    Manufacturer = Value;
                    bNeedLibData = true;
                }
                Attrs.Remove(Key);
            }
            else
            {
                return false;
            }

            Key = "Model";
            if (Attrs.ContainsKey(Key))
            {
                Value = ((string)Attrs[Key]);
                if (Value.Length == 0)
                {
                    Log(ResourceText.GetText("A_specific_relay_has_not_been_selected_from_the_library"));
                    return false;
                }
                bool bChanged = (0 != this.Model.ToLower().CompareTo(Value.ToLower()));
                if (bChanged)
                {
                    Model = Value;
                    bNeedLibData = true;
                }
                Attrs.Remove(Key);
            }
            else
            {
                return false;
            }

            Key = "ThermalType";
            if (Attrs.ContainsKey(Key))
            {
                Value = ((string)Attrs[Key]);
                if (Value.Length > 0)
                {
                    // A non-empty value that differs from the main relay's current curve name
                    // replaces it and requests library data; the key is removed either way.
                    bool bChanged = (0 != this.ThermalType.CompareTo(Value.ToLower()));
                    if (bChanged)
                    {
                        ThermalType = Value;
                        bNeedLibData = true;
                    }
                }
                Attrs.Remove(Key);
            }

            Key = "AccelerationType";
            if (Attrs.ContainsKey(Key))
            {
                Value = ((string)Attrs[Key]);
                if (Value.Length > 0)
                {
                    bool bChanged = (0 != this.AccelerationType.CompareTo(Value.ToLower()));
                    if (bChanged)
                    {
                        AccelerationType = Value;
                        bNeedLibData = true;
                    }
                }
                Attrs.Remove(Key);
            }

            // Reached only after Manufacturer and Model were accepted. Relay and arrow labels then
            // become children of this element's label.
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                this.m_Label.AddChildElement(this.m_Relays[i].Label);
            }
            for (int i = 0; i < this.m_FaultArrows.Length; i++)
            {
                this.m_Label.AddChildElement(this.m_FaultArrows[i].Label);
            }
            return true;
        }

        /// <summary>
        /// The base attributes go first. ProcessXMLAttribute fills Value by reference, and Value is
        /// reused for each key. Range strings are applied only when the target sub-relay is
        /// Available. SystemCalculated is true only for the exact text "1".
        /// </summary>
        internal override bool ApplyOrderedAttributes(Hashtable Attrs)
        {
            string Value = string.Empty;

            bool Retval = base.ApplyOrderedAttributes(Attrs);
            if (this.ProcessXMLAttribute("SystemCalculated", Attrs, ref Value))
            {
                this.SystemCalculated = (Value == "1");
            }
            if (this.ProcessXMLAttribute("ThermalTripRange", Attrs, ref Value) && this.m_OLRelay.Available)
            {
                this.m_OLRelay.ThermalTripRangeString = Value;
            }
            if (this.ProcessXMLAttribute("AccelerationTripRange", Attrs, ref Value) && this.m_OLRelay.Available)
            {
                this.m_OLRelay.AccelerationTripRangeString = Value;
            }
            if (this.ProcessXMLAttribute("InstantaneousTripRange", Attrs, ref Value) && this.m_OLRelay.Available)
            {
                this.m_OLRelay.InstantaneousTripRangeString = Value;
            }
            if (this.ProcessXMLAttribute("JamTripRange", Attrs, ref Value) && this.m_OLJamRelay.Available)
            {
                this.m_OLJamRelay.InstantaneousRangeString = Value;
            }
            if (this.ProcessXMLAttribute("GroundTripRange", Attrs, ref Value) && this.m_OLGroundRelay.Available)
            {
                this.m_OLGroundRelay.InstantaneousRangeString = Value;
            }
            return Retval;
        }

        /// <summary>
        /// Pairs relays by index and stops at the shorter array, so a source with fewer relays
        /// leaves the rest unchanged. A source that is not an InlineOLR leads to a base call with
        /// null instead of the source.
        /// </summary>
        internal override void ApplyTemporaryProperties(CGraphElement Other)
        {
            InlineOLR Source = Other as InlineOLR;
            if (Source != null)
            {
                int tGroup = 0;
                while ((tGroup < this.m_Relays.Length) && (tGroup < Source.m_Relays.Length))
                {
                    this.m_Relays[tGroup].ApplyTemporaryProperties(Source.m_Relays[tGroup]);
                    tGroup++;
                }
            }
            else
            {
                base.ApplyTemporaryProperties(null);
            }
        }

        /// <summary>
        /// True when any one of the four sub-relays is available.
        /// </summary>
        internal bool HasAvailableRelay()
        {
            return (((this.m_OLRelay.Available || this.m_OLJamRelay.Available) || this.m_OLGroundRelay.Available) || this.m_OLAccelRelay.Available);
        }

        /// <summary>
        /// Sets availability on the main overload relay only; the other three keep their own flags.
        /// </summary>
        internal void SetAvailable(bool value)
        {
            this.m_OLRelay.Available = value;
        }

        /// <summary>
        /// When label properties are null, nothing runs, including the base call. For properties
        /// older than version 7.08014, each arrow's label version is set to 7.08013 before that
        /// arrow applies its own property changes.
        /// </summary>
        internal override void ApplyPropertyChanges()
        {
            if (m_Properties.m_LabelProperties != null)
            {
                if (7.08014f > m_Properties.m_Version)
                {
                    for (int i = 0; i < m_FaultArrows.Length; i++)
                    {
                        if (m_FaultArrows[i].Properties.m_LabelProperties != null)
                        {
                            m_FaultArrows[i].Properties.m_LabelProperties.m_Version = 7.08013f;
                        }
                        m_FaultArrows[i].ApplyPropertyChanges();
                    }
                }
                base.ApplyPropertyChanges();
            }
        }

        /// <summary>
        /// Branch connections use this element's own DBID.
        /// </summary>
        public override DBID BranchConnectDbid
        {
            get
            {
                return this.DBID;
            }
        }

        /// <summary>
        /// A non-null blocker marks itself blocked, and no points are computed in that case.
        /// Otherwise the arrows compute first. Relays that pass BaseEnabledIgnoreShow compute their
        /// points. Relays that are only available just refresh their multipliers, and relays that
        /// are neither are skipped.
        /// </summary>
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            ElementBlocker Owner = this.Blocker;
            if (Owner != null)
            {
                Owner.SetBlocked(true);
            }
            else
            {
                for (int i = 0; i < this.m_FaultArrows.Length; i++)
                {
                    this.m_FaultArrows[i].CalculateDataPoints(ptOffset, bUpdateChainLimits);
                }
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    RelayElement element = this.m_Relays[i];
                    if (element.BaseEnabledIgnoreShow())
                    {
                        element.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                    }
                    else if (element.Available)
                    {
                        element.UpdateMultipliers();
                    }
                }
                // UpdatePath is overridden below with an empty body, so this call does nothing for
                // this type.
                this.UpdatePath(ptOffset, bUpdateChainLimits);
            }
        }

        /// <summary>
        /// The container's own flag is cleared first, then each relay's.
        /// </summary>
        internal override void ClearDisabledBy(DisableFlag Flag)
        {
            this.BaseClearDisabledBy(Flag);
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                this.m_Relays[i].ClearDisabledBy(Flag);
            }
        }

        /// <summary>
        /// The container's own flag is set first, then each relay's.
        /// </summary>
        public override void SetDisabledBy(DisableFlag Flag)
        {
            this.BaseSetDisabledBy(Flag);
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                this.m_Relays[i].SetDisabledBy(Flag);
            }
        }

        /// <summary>
        /// Relay delegates are paired by index only when the other element is an InlineOLR; for
        /// other types just the base connection is made.
        /// </summary>
        internal override void ConnectPropertyValueChangedDelegate(CGraphElement e)
        {
            base.ConnectPropertyValueChangedDelegate(e);
            if (e is InlineOLR)
            {
                InlineOLR rhs = (InlineOLR)e;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    this.m_Relays[i].ConnectPropertyValueChangedDelegate(rhs.m_Relays[i]);
                }
            }
        }

        /// <summary>
        /// Only a setter is overridden here. The new CT input count goes to the base and then to
        /// every relay.
        /// </summary>
        public override int CTInputs
        {
            set
            {
                base.CTInputs = value;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    this.m_Relays[i].CTInputs = value;
                }
            }
        }

        /// <summary>
        /// Comes from the main relay when it exists; otherwise the result is UnknownValue.
        /// </summary>
        internal override float CableIn
        {
            get
            {
                if (m_OLRelay != null)
                {
                    return m_OLRelay.CableIn;
                }
                return CGraphElement.UnknownValue;
            }
        }

        internal override float CableI2
        {
            get
            {
                if (m_OLRelay != null)
                {
                    return m_OLRelay.CableI2;
                }
                return CGraphElement.UnknownValue;
            }
        }

        /// <summary>
        /// Returns the non-localized name, not LocalizedDeviceName.
        /// </summary>
        internal override string DeviceName()
        {
            return InlineOLR.DefaultDeviceName;
        }

        internal override string EditPath
        {
            get
            {
                return string.Format(CGraphElement.s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Setting"));
            }
        }

        /// <summary>
        /// False whenever this element's own m_Enabled is false. Otherwise it is true as soon as
        /// any relay reports the fault kind enabled.
        /// </summary>
        internal override bool FaultEnabled(FaultArrowKind FaultType)
        {
            if (m_Enabled)
            {
                for (int i = 0; i < m_Relays.Length; i++)
                {
                    if (m_Relays[i].FaultEnabled(FaultType))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Setting the fault type pushes the same value to the base, every relay and every arrow;
        /// reading it returns only the base value.
        /// </summary>
        internal override CoordinationFaultEnum FaultType
        {
            get
            {
                return base.FaultType;
            }
            set
            {
                base.FaultType = value;
                for (int i = 0; i < m_Relays.Length; i++)
                {
                    m_Relays[i].FaultType = value;
                }
                for (int i = 0; i < m_FaultArrows.Length; i++)
                {
                    m_FaultArrows[i].FaultType = value;
                }
            }
        }

        /// <summary>
        /// Three outcomes. When SystemCalculated is true, the symmetrical text is shown if m_SymRMS
        /// is set or AutoStarGraphMode is on, and the asymmetrical text otherwise. When it is
        /// false, the user-defined text is shown.
        /// </summary>
        [Editable]
        public override string FaultCalculationType
        {
            get
            {
                if (SystemCalculated)
                {
                    if (m_SymRMS || AutoStarGraphMode)
                    {
                        return ResourceText.GetText("LordelinGr_Sym_Calc");
                    }
                    return ResourceText.GetText("LordelinGr_Asym_Calc");
                }
                return ResourceText.GetText("LordelinGr_UD");
            }
        }

        /// <summary>
        /// Collects trip elements from every relay in array order into the typed list.
        /// </summary>
        internal override void GetAutoStarTripElements(List<IAutoStarPdCurve> List)
        {
            for (int i = 0; i < m_Relays.Length; i++)
            {
                m_Relays[i].GetAutoStarTripElements(List);
            }
        }

        /// <summary>
        /// Same as the typed overload, for an untyped ArrayList.
        /// </summary>
        internal override void GetAutoStarTripElements(ArrayList List)
        {
            for (int i = 0; i < m_Relays.Length; i++)
            {
                m_Relays[i].GetAutoStarTripElements(List);
            }
        }

        /// <summary>
        /// Combines this element's DBID with both stored base voltages through
        /// GetDeviceReferencekV. UpdateVoltage converts the result to volts.
        /// </summary>
        internal float DeviceReferencekV()
        {
            return GetDeviceReferencekV(this.DBID, this.m_BasekV, this.m_UDBasekV);
        }

        internal override DBID[] GetBusDBIDs()
        {
            return GetBusDBIDs(this.DBID);
        }

        /// <summary>
        /// A globally registered property under DefaultDeviceName takes precedence. Only when none
        /// exists are the built-in defaults used.
        /// </summary>
        internal static CGraphElementProperties ResolveDefaultProperties()
        {
            CGraphElementProperties Retval = CGraphProperties.FindGlobalElementProperty(DefaultDeviceName);
            if (Retval != null)
            {
                return Retval;
            }
            return BuildDefaultProperties();
        }

        /// <summary>
        /// Builds the shared defaults on first call only; later calls return the same instance.
        /// Four relay entries are added first, from the programmed defaults of COverloadRelay,
        /// COverloadRelay50 (twice) and COverloadRelayAccel, each renamed with RelayRelayElement
        /// identifiers 5 to 8. Four fault arrow entries follow. No entry is user adjustable.
        /// </summary>
        internal static CGraphElementProperties BuildDefaultProperties()
        {
            if (InlineOLR.s_DefaultProperty == null)
            {
                // DefaultColors must exist before the main property and the relay entries
                // reference it.
                InitColorSequence();
                InlineOLR.s_DefaultProperty = new CGraphElementProperties(InlineOLR.DefaultDeviceName, InlineOLR.LocalizedDeviceName, InlineOLR.DefaultColors, LabelElement.NoStrings, typeof(InlineOLR));
                InlineOLR.s_DefaultProperty.m_UserAdjustable = false;
                // Each relay entry is a clone of the programmed defaults, so the renames and tag
                // removals below are made on the clone rather than on the object returned by
                // GetProgrammedDefaultProperties.
                CGraphElementProperties tProp = COverloadRelay.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                tProp.m_UserAdjustable = false;
                tProp.m_ColorsSeqTableEntry = DefaultColors;
                tProp.m_DisplayName = RelayElement.s_Identifier[5];
                tProp.m_ShortName = RelayElement.s_ShortIdentifier[5];
                // CT primary label lines are removed. UpdateVoltage fixes every relay's CTPrimary
                // and CTSecondary at 1.
                tProp.m_LabelProperties.RemoveTagLines("CTPrimary");
                InlineOLR.s_DefaultProperty.AddProperty(tProp);
                tProp = COverloadRelay50.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                tProp.m_UserAdjustable = false;
                tProp.m_ColorsSeqTableEntry = DefaultColors;
                tProp.m_DisplayName = RelayElement.s_Identifier[6];
                tProp.m_ShortName = RelayElement.s_ShortIdentifier[6];
                tProp.m_LabelProperties.RemoveTagLines("CTPrimary");
                InlineOLR.s_DefaultProperty.AddProperty(tProp);
                CGraphElementProperties tJamProp = COverloadRelay50.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                tJamProp.m_UserAdjustable = false;
                tJamProp.m_ColorsSeqTableEntry = DefaultColors;
                tJamProp.m_DisplayName = RelayElement.s_Identifier[7];
                tJamProp.m_ShortName = RelayElement.s_ShortIdentifier[7];
                tJamProp.m_LabelProperties.RemoveTagLines("CTPrimary");
                s_DefaultProperty.AddProperty(tJamProp);
                tProp = COverloadRelayAccel.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                tProp.m_UserAdjustable = false;
                tProp.m_ColorsSeqTableEntry = DefaultColors;
                tProp.m_DisplayName = RelayElement.s_Identifier[8];
                tProp.m_ShortName = RelayElement.s_ShortIdentifier[8];
                tProp.m_LabelProperties.RemoveTagLines("CTPrimary");
                InlineOLR.s_DefaultProperty.AddProperty(tProp);
                tProp = CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties;
                tProp.m_UserAdjustable = false;
                tProp.m_DisplayName = "Fault Arrow - 3Phase";
                tProp.m_ShortName = ResourceText.GetText("Fault_Arrow_Phase");
                InlineOLR.s_DefaultProperty.AddProperty(tProp);
                tJamProp = CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties;
                tJamProp.m_UserAdjustable = false;
                tJamProp.m_DisplayName = "Fault Arrow - LG";
                tJamProp.m_ShortName = ResourceText.GetText("Fault_Arrow_LG");
                InlineOLR.s_DefaultProperty.AddProperty(tJamProp);
                // The minimum arrow entries are cloned from the maximum arrow entries just added,
                // so they inherit those settings and differ only in their names.
                tProp = tProp.Clone() as CGraphElementProperties;
                tProp.m_DisplayName = "Fault Arrow - 3Phase(Min)";
                tProp.m_ShortName = ResourceText.GetText("Fault_Arrow_Phase_Min");
                InlineOLR.s_DefaultProperty.AddProperty(tProp);
                tJamProp = tJamProp.Clone() as CGraphElementProperties;
                tJamProp.m_DisplayName = "Fault Arrow - LG(Min)";
                tJamProp.m_ShortName = ResourceText.GetText("Fault_Arrow_LG_Min");
                InlineOLR.s_DefaultProperty.AddProperty(tJamProp);
            }
            return InlineOLR.s_DefaultProperty;
        }

        /// <summary>
        /// An empty index marks this container as the root; GetItem maps an empty index back to
        /// this element.
        /// </summary>
        internal override string GetIndex()
        {
            return string.Empty;
        }

        /// <summary>
        /// An empty index returns this element. Otherwise the relays are tried in order. An exact
        /// match with a relay's index returns that relay. A prefix match asks that relay to resolve
        /// the rest, and the first non-null result wins. If nothing matches, the result is null.
        /// </summary>
        internal override CGraphElement GetItem(string Index)
        {
            if (Index.Length == 0)
            {
                return this;
            }
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                string localIndex = this.m_Relays[i].GetIndex();
                if (Index == localIndex)
                {
                    return m_Relays[i];
                }
                if (Index.StartsWith(localIndex))
                {
                    CGraphElement returnElem = this.m_Relays[i].GetItem(Index);
                    if (returnElem != null)
                    {
                        return returnElem;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Settings elements come only from the relays, in array order; the arrows add none.
        /// </summary>
        internal override void GetSettingsElements(ArrayList List)
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                this.m_Relays[i].GetSettingsElements(List);
            }
        }

        /// <summary>
        /// The index and CT arguments are not used. A disabled element returns an empty list;
        /// otherwise every relay appends its trip elements.
        /// </summary>
        internal override ArrayList GetTripElements(int Index1, int Index2, DBID ctDBID)
        {
            ArrayList Items = new ArrayList();
            if (this.Enabled)
            {
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    this.m_Relays[i].GetTripElements(Items);
                }
            }
            return Items;
        }

        /// <summary>
        /// Changing the IID can change DBID, so every relay is re-stamped with the container's DBID
        /// right after.
        /// </summary>
        public override uint IID
        {
            get
            {
                return base.IID;
            }
            set
            {
                base.IID = value;
                this.SetRelayDBID(this.DBID);
            }
        }

        /// <summary>
        /// Creates the ten-entry color table once, keyed by CUniversalRelay.DefaultPropertiesKey;
        /// later calls leave it as it is.
        /// </summary>
        protected static void InitColorSequence()
        {
            if (InlineOLR.DefaultColors == null)
            {
                InlineOLR.DefaultColors = new CGraphElementColorsTableEntry(CUniversalRelay.DefaultPropertiesKey, new CGraphElementColorFillProperty[] { new CGraphElementColorFillProperty(Color.Navy, LORDELINLineStyleEnum.Solid, 1f, Color.Black, Color.Blue), new CGraphElementColorFillProperty(Color.DarkGreen, LORDELINLineStyleEnum.Solid, 1f, Color.PaleGreen), new CGraphElementColorFillProperty(Color.Blue, LORDELINLineStyleEnum.Solid, 1f, Color.DarkBlue, Color.Aqua), new CGraphElementColorFillProperty(Color.DarkCyan, LORDELINLineStyleEnum.Solid, 1f, Color.LightCyan), new CGraphElementColorFillProperty(Color.DarkGoldenrod, LORDELINLineStyleEnum.Solid, 1f, Color.LightGoldenrodYellow), new CGraphElementColorFillProperty(Color.DarkOrange, LORDELINLineStyleEnum.Solid, 1f, Color.DarkKhaki, Color.Beige), new CGraphElementColorFillProperty(Color.DarkMagenta, LORDELINLineStyleEnum.Solid, 1f, Color.LightSalmon), new CGraphElementColorFillProperty(Color.DarkOliveGreen, LORDELINLineStyleEnum.Solid, 1f, Color.Olive), new CGraphElementColorFillProperty(Color.SaddleBrown, LORDELINLineStyleEnum.Solid, 1f, Color.Tan, Color.LightGray), new CGraphElementColorFillProperty(Color.DarkTurquoise, LORDELINLineStyleEnum.Solid, 1f, Color.LightYellow) });
            }
        }

        /// <summary>
        /// This setter and the next several are write-only and forward to a single sub-relay;
        /// reading them is not possible through this class.
        /// </summary>
        public bool Instantaneous
        {
            set
            {
                this.m_OLRelay.ShowInstantaneous = value;
            }
        }

        public float InstantaneousTimeDelay
        {
            set
            {
                this.m_OLRelay.Delay = value;
            }
        }

        public float InstantaneousTrip
        {
            set
            {
                this.m_OLRelay.Instantaneous = value;
            }
        }

        public bool Integrated
        {
            set
            {
                this.m_OLRelay.ShowIntegratedCurve = value;
            }
        }
        

        /// <summary>
        /// Turns the whole jam relay on or off through Enabled, while Ground below changes
        /// ShowInstantaneous on the ground relay.
        /// </summary>
        public bool Jam
        {
            set
            {
                this.m_OLJamRelay.Enabled = value;
            }
        }

        public float JamTimeDelay
        {
            set
            {
                this.m_OLJamRelay.Delay = value;
            }
        }

        public float JamTrip
        {
            set
            {
                this.m_OLJamRelay.Instantaneous = value;
            }
        }

        /// <summary>
        /// A null label cascades, and every relay and every arrow loses its label too. A non-null
        /// label is stored only on the container and is not passed down.
        /// </summary>
        internal override LabelElement Label
        {
            get
            {
                return base.Label;
            }
            set
            {
                base.Label = value;
                if (value == null)
                {
                    for (int i = 0; i < this.m_Relays.Length; i++)
                    {
                        RelayElement element = this.m_Relays[i];
                        element.Label = null;
                    }
                    for (int j = 0; j < m_FaultArrows.Length; j++)
                    {
                        m_FaultArrows[j].Label = value;
                    }
                }
            }
        }

        /// <summary>
        /// Each relay logs its own fully clipped curves; the arrows are not checked here.
        /// </summary>
        internal override void LogCompletelyClippedCurves()
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                this.m_Relays[i].LogCompletelyClippedCurves();
            }
        }

        /// <summary>
        /// Nothing is logged for an unavailable element or while the graph is being saved as an
        /// image. Otherwise relays log first, then arrows.
        /// </summary>
        internal override void LogInvisibleCurves()
        {
            if (!Available)
            {
                return;
            }
            if ((Graph != null) && Graph.SavingAsImage)
            {
                return;
            }
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                this.m_Relays[i].LogInvisibleCurves();
            }
            for (int j = 0; j < this.m_FaultArrows.Length; j++)
            {
                m_FaultArrows[j].LogInvisibleCurves();
            }
        }

        /// <summary>
        /// Called after copying and after IID changes, so every sub-relay carries the same DBID as
        /// the container.
        /// </summary>
        internal void SetRelayDBID(DBID value)
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                RelayElement element = this.m_Relays[i];
                element.DBID = value;
            }
        }


        /// <summary>
        /// Adds available relays first, then available arrows. Enabled state is not considered
        /// here, unlike GetEnabledCurves.
        /// </summary>
        internal override void GetElementCurves(ArrayList List)
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i].Available)
                {
                    List.Add(this.m_Relays[i]);
                }
            }
            foreach (CFaultArrow fa in m_FaultArrows)
            {
                if (fa.Available)
                {
                    List.Add(fa);
                }
            }
        }

        /// <summary>
        /// New records the count right after the relays have added theirs, before any arrows, so
        /// only relay curves affect the size-selection fallback. For example, with 3 items in List
        /// and no relay adding one, New equals Previous, and in size-selection mode the base adds
        /// its own entry. When the element is disabled, New stays equal to Previous.
        /// </summary>
        internal override void GetEnabledCurves(ArrayList List)
        {
            int Previous = List.Count;
            int New = Previous;
            if (Enabled)
            {
                for (int i = 0; i < m_Relays.Length; i++)
                {
                    m_Relays[i].GetEnabledCurves(List);
                }
                New = List.Count;
                for (int i = 0; i < m_FaultArrows.Length; i++)
                {
                    if (m_FaultArrows[i].Enabled)
                    {
                        List.Add(m_FaultArrows[i]);
                    }
                }
            }
            if (m_SelectingSize && (New == Previous))
            {
                base.GetEnabledCurves(List);
            }
        }

        /// <summary>
        /// Cancels the move on every relay that is moving, then on the container only if it is
        /// moving itself.
        /// </summary>
        public override void CancelMove()
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i].Moving)
                {
                    this.m_Relays[i].CancelMove();
                }
            }
            if (this.Moving)
            {
                base.CancelMove();
            }
        }

        /// <summary>
        /// Ends the move on every relay that is currently moving.
        /// </summary>
        public override void EndMove()
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i].Moving)
                {
                    this.m_Relays[i].EndMove();
                }
            }
            if (this.Moving)
            {
                base.CancelMove();
            }
        }

        /// <summary>
        /// Controls only whether the ground relay shows its instantaneous part; it does not change
        /// the ground relay's Enabled flag.
        /// </summary>
        public bool Ground
        {
            set
            {
                this.m_OLGroundRelay.ShowInstantaneous = value;
            }
        }

        public float GroundTimeDelay
        {
            set
            {
                this.m_OLGroundRelay.Delay = value;
            }
        }

        public float GroundTrip
        {
            set
            {
                this.m_OLGroundRelay.Instantaneous = value;
            }
        }

        /// <summary>
        /// Enabled relays are tested first, in array order, and the first hit wins. Arrows are
        /// tested next whatever their enabled state, and a hit returns the arrow itself rather than
        /// what its HitTest returned. The base test runs last.
        /// </summary>
        public override IGraphElement HitTest(Point pt)
        {
            for (int i = 0; i < m_Relays.Length; i++)
            {
                if (m_Relays[i].Enabled)
                {
                    IGraphElement Retval = m_Relays[i].HitTest(pt);
                    if (Retval != null)
                    {
                        return Retval;
                    }
                }
            }

            for (int i = 0; i < m_FaultArrows.Length; i++)
            {
                IGraphElement Retval = m_FaultArrows[i].HitTest(pt);
                if (Retval != null)
                {
                    return m_FaultArrows[i];
                }
            }
            
            return base.HitTest(pt);
        }

        /// <summary>
        /// Exposes the main overload relay directly; callers reach it without going through the
        /// forwarding properties.
        /// </summary>
        public InlineOverloadRelay OverloadRelay
        {
            get
            {
                return this.m_OLRelay;
            }
        }

        /// <summary>
        /// Only the first moving relay receives the point. If none is moving, the current size
        /// m_nCurrentSize comes back unchanged.
        /// </summary>
        public override int OnMoving(PointF pt)
        {
            int retval = m_nCurrentSize; ;
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i].Moving)
                {
                    retval = this.m_Relays[i].OnMoving(pt);
                    break;
                }
            }
            return retval;
        }

        /// <summary>
        /// Enabled relays paint first. Unselected arrows paint next and selected arrows last, so
        /// selected arrows are drawn over unselected ones. The base paint comes at the very end.
        /// </summary>
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            for (int i = 0; i < m_Relays.Length; i++)
            {
                if (m_Relays[i].Enabled)
                {
                    m_Relays[i].OnPaint(ptOffset, g);
                }
            }

            for (int i = 0; i < m_FaultArrows.Length; i++)
            {
                if (!m_FaultArrows[i].Selected)
                {
                    m_FaultArrows[i].OnPaint(ptOffset, g);
                }
            }

            for (int i = 0; i < m_FaultArrows.Length; i++)
            {
                if (m_FaultArrows[i].Selected)
                {
                    m_FaultArrows[i].OnPaint(ptOffset, g);
                }
            }

            this.BaseOnPaint(ptOffset, g);
        }

        /// <summary>
        /// Labels of disabled relays are skipped, but every arrow paints its label.
        /// </summary>
        public override void OnPaintLabel(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i].Enabled)
                {
                    this.m_Relays[i].OnPaintLabel(ptOffset, g, Order);
                }
            }
            for (int i = 0; i < this.m_FaultArrows.Length; i++)
            {
                m_FaultArrows[i].OnPaintLabel(ptOffset, g, Order);
            }
        }

        /// <summary>
        /// Same filter as OnPaintLabel: enabled relays only, all arrows.
        /// </summary>
        public override void OnPaintLabelBackground(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i].Enabled)
                {
                    this.m_Relays[i].OnPaintLabelBackground(ptOffset, g, Order);
                }
            }
            for (int i = 0; i < this.m_FaultArrows.Length; i++)
            {
                m_FaultArrows[i].OnPaintLabelBackground(ptOffset, g, Order);
            }
        }

        /// <summary>
        /// Same filter as OnPaintLabel; measure is passed through unchanged.
        /// </summary>
        public override void OnPaintLabelForeground(Size ptOffset, Graphics g, LabelDisplayOrder Order, Graphics measure)
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i].Enabled)
                {
                    this.m_Relays[i].OnPaintLabelForeground(ptOffset, g, Order, measure);
                }
            }
            for (int i = 0; i < this.m_FaultArrows.Length; i++)
            {
                m_FaultArrows[i].OnPaintLabelForeground(ptOffset, g, Order, measure);
            }
        }

        /// <summary>
        /// Only enabled relays contribute label zones before the base gathers its own.
        /// </summary>
        internal override void GatherLabels(List<LabelZone>[] Zones, Region[] ImmovableObjects, Graphics graphics, bool ResetLabels)
        {
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                if (this.m_Relays[i].Enabled)
                {
                    this.m_Relays[i].GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);
                }
            }
            base.GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);
        }

        /// <summary>
        /// Only the first relay found moving gets the new size; the container keeps no size of its
        /// own here.
        /// </summary>
        internal override int SizeSelected
        {
            set
            {
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    if (this.m_Relays[i].Moving)
                    {
                        this.m_Relays[i].SizeSelected = value;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The value goes to the base and to every arrow. The relays get their shift factors
        /// separately, from SetAutoStarShiftFactor.
        /// </summary>
        public override float AutoShiftFactor
        {
            get
            {
                return base.AutoShiftFactor;
            }
            set
            {
                base.AutoShiftFactor = value;
                foreach (CFaultArrow FA in m_FaultArrows)
                {
                    FA.AutoShiftFactor = value;
                }
            }
        }

        /// <summary>
        /// The setter keeps kV in m_BasekV and stores volts in m_BaseV only for positive input. For
        /// example, 13.8 gives m_BaseV 13800, while -1 is stored unchanged as -1. The getter
        /// divides BaseVoltage by 1000.
        /// </summary>
        public override float BasekV
        {
            get
            {
                return this.BaseVoltage / 1000f;
            }
            set
            {
                m_BasekV = value;
                if (0 < value)
                {
                    m_BaseV = value * 1000;
                }
                else
                {
                    m_BaseV = value;
                }
            }
        }

        /// <summary>
        /// Plain storage; GetDeviceReferencekV reads this value through DeviceReferencekV.
        /// </summary>
        public override float UDBasekV
        {
            get
            {
                return this.m_UDBasekV;
            }
            set
            {
                this.m_UDBasekV = value;
            }
        }

        /// <summary>
        /// Each of these four properties reads or sets the Enabled flag of one arrow.
        /// UpdateShortCircuit passes a maximum arrow's current to the relays only when that arrow
        /// is enabled, or when through-fault amps are in use.
        /// </summary>
        public bool FaultArrow3Phase
        {
            get
            {
                return m_FaultArrow3Phase.Enabled;
            }
            set
            {
                m_FaultArrow3Phase.Enabled = value;
            }
        }

        public bool FaultArrowLG
        {
            get
            {
                return m_FaultArrowLG.Enabled;
            }
            set
            {
                m_FaultArrowLG.Enabled = value;
            }
        }

        public bool FaultArrow3PhaseMin
        {
            get
            {
                return m_FaultArrow3PhaseMin.Enabled;
            }
            set
            {
                m_FaultArrow3PhaseMin.Enabled = value;
            }
        }

        public bool FaultArrowLGMin
        {
            get
            {
                return m_FaultArrowLGMin.Enabled;
            }
            set
            {
                m_FaultArrowLGMin.Enabled = value;
            }
        }

        /// <summary>
        /// Plain storage; it takes effect the next time UpdateShortCircuit runs.
        /// </summary>
        public bool SymRMS
        {
            get
            {
                return this.m_SymRMS;
            }
            set
            {
                this.m_SymRMS = value;
            }
        }

        public bool Thermal
        {
            get
            {
                return this.m_OLRelay.ShowThermal;
            }
            set
            {
                this.m_OLRelay.ShowThermal = value;
            }
        }

        public float OLR_K_Dial
        {
            get
            {
                return this.m_OLRelay.OLR_K_Dial;
            }
            set
            {
                this.m_OLRelay.OLR_K_Dial = value;
            }
        }

        public float PreloadingThermal
        {
            get
            {
                return m_OLRelay.ThermalPreLoading;
            }
            set
            {
                m_OLRelay.ThermalPreLoading = value;
            }
        }

        public float PreloadingAccel
        {
            get
            {
                return m_OLRelay.AccelPreLoading;
            }
            set
            {
                m_OLRelay.AccelPreLoading = value;
            }
        }

        public string PreloadingRangeThermal
        {
            get
            {
                return m_OLRelay.ThermalPreLoadingRange;
            }
            set
            {
                m_OLRelay.ThermalPreLoadingRange = value;
            }
        }

        public string PreloadingRangeAccel
        {
            get
            {
                return m_OLRelay.AccelPreLoadingRange;
            }
            set
            {
                m_OLRelay.AccelPreLoadingRange = value;
            }
        }


        internal override string OLREditTab
        {
            get
            {
                return ResourceText.GetText("LordelinGr_Edit_tab_Setting");
            }
        }

        public float OLRTimeDial
        {
            get
            {
                return this.m_OLRelay.TimeDial;
            }
            set
            {
                this.m_OLRelay.TimeDial = value;
            }
        }
        /// <summary>
        /// The thermal trip setting is the main relay's pickup.
        /// </summary>
        public float ThermalTrip
        {
            get
            {
                return this.m_OLRelay.Pickup;
            }
            set
            {
                this.m_OLRelay.Pickup = value;
            }
        }

        /// <summary>
        /// The thermal type is the main relay's curve name. ApplyRequiredAttributes compares
        /// against this value to decide whether library data is needed.
        /// </summary>
        public string ThermalType
        {
            get
            {
                return this.m_OLRelay.CurveName;
            }
            set
            {
                this.m_OLRelay.CurveName = value;
            }
        }

        /// <summary>
        /// Stored in kA; UpdateShortCircuit multiplies it by 1000 for the minimum 3P arrow.
        /// </summary>
        public float TotalSym3PhasekAMin
        {
            get
            {
                return this.m_TotalSym3PhasekAMin;
            }
            set
            {
                this.m_TotalSym3PhasekAMin = value;
            }
        }

        public float TotalSymLGkAMin
        {
            get
            {
                return this.m_TotalSymLGkAMin;
            }
            set
            {
                this.m_TotalSymLGkAMin = value;
            }
        }

        /// <summary>
        /// User-defined values in kA, used by UpdateShortCircuit only when the values are not
        /// system calculated.
        /// </summary>
        public float UDGroundkA
        {
            get
            {
                return this.m_UDGroundkA;
            }
            set
            {
                this.m_UDGroundkA = value;
            }
        }

        public float UDPhasekA
        {
            get
            {
                return this.m_UDPhasekA;
            }
            set
            {
                this.m_UDPhasekA = value;
            }
        }

        public float UDGroundkAMin
        {
            get
            {
                return this.m_UDGroundkAMin;
            }
            set
            {
                this.m_UDGroundkAMin = value;
            }
        }

        public float UDPhasekAMin
        {
            get
            {
                return this.m_UDPhasekAMin;
            }
            set
            {
                this.m_UDPhasekAMin = value;
            }
        }

        /// <summary>
        /// A new manufacturer goes to the base and to every relay, keeping them in step for library
        /// lookups.
        /// </summary>
        public override string Manufacturer
        {
            get
            {
                return base.Manufacturer;
            }
            set
            {
                base.Manufacturer = value;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    this.m_Relays[i].Manufacturer = value;
                }
            }
        }

        /// <summary>
        /// Starts at float.MinValue, so with no enabled relay the result is float.MinValue.
        /// </summary>
        internal override float MaximumXValue
        {
            get
            {
                float retval = float.MinValue;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    if (this.m_Relays[i].Enabled)
                    {
                        retval = Math.Max(retval, this.m_Relays[i].MaximumXValue);
                    }
                }
                return retval;
            }
        }

        /// <summary>
        /// Starts at float.MaxValue, so with no enabled relay the result is float.MaxValue.
        /// </summary>
        internal override float MinimumXValue
        {
            get
            {
                float retval = float.MaxValue;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    if (this.m_Relays[i].Enabled)
                    {
                        retval = Math.Min(retval, this.m_Relays[i].MinimumXValue);
                    }
                }
                return retval;
            }
        }

        /// <summary>
        /// Starts from UnknownValue instead of float.MinValue, so the result is never below
        /// UnknownValue, and it is UnknownValue when no relay is enabled.
        /// </summary>
        internal override float MaximumYValue
        {
            get
            {
                float retval = CGraphElement.UnknownValue;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    if (this.m_Relays[i].Enabled)
                    {
                        retval = Math.Max(retval, this.m_Relays[i].MaximumYValue);
                    }
                }
                return retval;
            }
        }

        /// <summary>
        /// Same pattern as MinimumXValue: float.MaxValue when no relay is enabled.
        /// </summary>
        internal override float MinimumYValue
        {
            get
            {
                float retval = float.MaxValue;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    if (this.m_Relays[i].Enabled)
                    {
                        retval = Math.Min(retval, this.m_Relays[i].MinimumYValue);
                    }
                }
                return retval;
            }
        }

        /// <summary>
        /// A new model goes to the base and to every relay.
        /// </summary>
        public override string Model
        {
            get
            {
                return base.Model;
            }
            set
            {
                base.Model = value;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    this.m_Relays[i].Model = value;
                }
            }
        }

        /// <summary>
        /// A new name goes to the base and to every relay.
        /// </summary>
        public override string Name
        {
            get
            {
                return base.Name;
            }
            set
            {
                base.Name = value;
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    this.m_Relays[i].Name = value;
                }
            }
        }

        /// <summary>
        /// Phase, jam and acceleration selections select both phase arrows; a ground selection
        /// selects both LG arrows. Any other sub-function leaves the arrows unchanged.
        /// </summary>
        internal override void SelectFaultArrows(URSubFunctionEnum SubFunction, bool Value)
        {
            switch (SubFunction)
            {
                case URSubFunctionEnum.OverloadPhase:
                case URSubFunctionEnum.Jam:
                case URSubFunctionEnum.OverloadAcceleration:
                    this.m_FaultArrow3Phase.SetSelected(Value);
                    this.m_FaultArrow3PhaseMin.SetSelected(Value);
                    break;
                case URSubFunctionEnum.OverloadGround:
                    this.m_FaultArrowLG.SetSelected(Value);
                    this.m_FaultArrowLGMin.SetSelected(Value);
                    break;
            }
        }

        /// <summary>
        /// Children get the new state before the base does.
        /// </summary>
        internal override SelectionState SelectionDrawState
        {
            set
            {
                for (int i = 0; i < this.m_Relays.Length; i++)
                {
                    this.m_Relays[i].SelectionDrawState = value;
                }
                for (int i = 0; i < this.m_FaultArrows.Length; i++)
                {
                    this.m_FaultArrows[i].SelectionDrawState = value;
                }
                base.SelectionDrawState = value;
            }
        }

        /// <summary>
        /// Left empty, so the container keeps no path of its own; the children draw themselves.
        /// </summary>
        internal override void UpdatePath(Size ptOffset, bool bUpdateChainLimits)
        {
        }

        /// <summary>
        /// Each factor is the downstream current divided by the phase or 3I0 current, and it stays
        /// UnknownValue when an input fails ValidLogFloat. For example, DownstreamAmps 2000 and
        /// AmpsPh 8000 give 0.25. Nothing is assigned unless through-fault amps are in use. In that
        /// case the phase factor goes to the 3P arrow and the phase-type relays, and the 3I0 factor
        /// to the LG arrow and the ground relay.
        /// </summary>
        internal override void SetAutoStarShiftFactor(float DownstreamAmps, float Amps3I0, float AmpsPh)
        {
            float FA3PhaseShiftFactor = CGraphElement.UnknownValue;
            float FA1PhaseShiftFactor = CGraphElement.UnknownValue;
            if (CMathLib.ValidLogFloat(DownstreamAmps))
            {
                if (CMathLib.ValidLogFloat(AmpsPh))
                {
                    FA3PhaseShiftFactor = DownstreamAmps / AmpsPh;
                }
                if (CMathLib.ValidLogFloat(Amps3I0))
                {
                    FA1PhaseShiftFactor = DownstreamAmps / Amps3I0;
                }
            }
            if (UseAutoStarThroughFaultAmps)
            {
                m_FaultArrowLG.AutoShiftFactor = FA1PhaseShiftFactor;
                m_FaultArrow3Phase.AutoShiftFactor = FA3PhaseShiftFactor;
                m_OLRelay.AutoShiftFactor = FA3PhaseShiftFactor;
                m_OLJamRelay.AutoShiftFactor = FA3PhaseShiftFactor;
                m_OLGroundRelay.AutoShiftFactor = FA1PhaseShiftFactor;
                m_OLAccelRelay.AutoShiftFactor = FA3PhaseShiftFactor;
                m_OLRelay.AutoStarFaultType = CoordinationFaultEnum.Phase;
                m_OLJamRelay.AutoStarFaultType = CoordinationFaultEnum.Phase;
                m_OLAccelRelay.AutoStarFaultType = CoordinationFaultEnum.Phase;
                m_OLGroundRelay.AutoStarFaultType = CoordinationFaultEnum.Ground;
            }
        }

        /// <summary>
        /// Refreshes voltages, picks the fault currents in kA, converts them to amps, and can
        /// override them with through-fault amps. It gives the results to the arrows and then feeds
        /// each relay the current of the matching arrow. Only the maximum arrows feed the relays;
        /// the minimum arrows are display only.
        /// </summary>
        protected void UpdateShortCircuit()
        {
            float MagPhase = 0F;
            float MagGround = 0F;
            float MagPhaseMin = 0F;
            float MagGroundMin = 0F;
            FaultSide2 FaultCurrType;
            FaultCurrType = FaultSide2.None;
            FaultSide2 FaultCurrTypeMin;
            FaultCurrTypeMin = FaultSide2.None;
            // Runs first so that every arrow has its RawVoltage before it receives a current.
            UpdateVoltage();
            if (m_SystemCalculated) // system calculated, not user defined
            {
                if (m_SymRMS)
                {
                    MagPhase = TotalSym3PhasekA;
                    MagGround = TotalSymLGkA;
                    FaultCurrType = FaultSide2.RMS;
                }
                else
                {
                    MagPhase = TotalAsym3PhasekA;
                    MagGround = TotalAsymLGkA;
                    FaultCurrType = FaultSide2.Asymmetrical;
                }
                // The minimum values are always taken as symmetrical RMS, whatever m_SymRMS says.
                MagPhaseMin = m_TotalSym3PhasekAMin;
                MagGroundMin = m_TotalSymLGkAMin;
                FaultCurrTypeMin = FaultSide2.RMS;

            }
            else  // not system calculated -> user defined
            {
                // In user-defined mode both value types stay None.
                MagPhase = m_UDPhasekA;
                MagPhaseMin = m_UDPhasekAMin;
                MagGround = m_UDGroundkA;
                MagGroundMin = m_UDGroundkAMin;
            }

            // For example, 12.5 kA becomes 12500 A here; the arrows and relays work in amps.
            MagPhase *= 1000F; // kA -> Amps
            MagGround *= 1000F; // kA -> Amps
            MagPhaseMin *= 1000F; // kA -> Amps
            MagGroundMin *= 1000F; // kA -> Amps

            // Through-fault amps replace the computed values. In 3-phase mode only the phase
            // magnitude changes. Otherwise both phase and ground take the ground-study values. The
            // minimum magnitudes are never replaced.
            if (UseAutoStarThroughFaultAmps)
            {
                if (s_GroundFault == 0)
                {
                    MagPhase = m_MaxThroughFaultAmps;
                }
                else
                {
                    MagPhase = m_MaxThroughFaultAmpsGrd;
                    MagGround = m_MaxThroughFaultAmps3I0;
                }
            }

            // Update the Fault Arrows to reflect the current fault currents
            m_FaultArrow3Phase.CurrentValue = MagPhase;
            m_FaultArrowLG.CurrentValue = MagGround;
            m_FaultArrow3Phase.SetFaultValueType(FaultCurrType);
            m_FaultArrowLG.SetFaultValueType(FaultCurrType);

            m_FaultArrow3PhaseMin.CurrentValue = MagPhaseMin;
            m_FaultArrow3PhaseMin.SetFaultValueType(FaultCurrTypeMin);
            m_FaultArrowLGMin.CurrentValue = MagGroundMin;
            m_FaultArrowLGMin.SetFaultValueType(FaultCurrTypeMin);

            // Cleared so that a disabled arrow passes 0 to the relays instead of the magnitude
            // computed above.
            MagPhase = 0f;
            MagGround = 0f;
            if (s_GroundFault == 0) // 3Phase, use only 3Phase as the fault current
            {
                if (m_FaultArrow3Phase.m_Enabled || UseAutoStarThroughFaultAmps)
                {
                    MagPhase = m_FaultArrow3Phase.ShortCircuitCurrent;
                }
            }
            else
            {
                // For a ground fault the LG arrow's current serves as both the phase and the
                // ground current.
                if (m_FaultArrowLG.m_Enabled || UseAutoStarThroughFaultAmps)
                {
                    MagPhase = m_FaultArrowLG.ShortCircuitCurrent;
                    MagGround = MagPhase;
                }
            }
            // The jam and acceleration relays always receive the same current as the main relay;
            // only the ground relay can differ, and it gets 0 during a 3-phase fault.
            m_OLRelay.ShortCircuitCurrent = MagPhase;
            m_OLJamRelay.ShortCircuitCurrent = MagPhase;
            m_OLGroundRelay.ShortCircuitCurrent = MagGround;
            m_OLAccelRelay.ShortCircuitCurrent = MagPhase;
        }

        /// <summary>
        /// Three independent version checks, and any of them can run. The first compares the main
        /// property version and always sets needtoReset to true. The other two compare the label
        /// property version and leave needtoReset to the updaters they call. A null mainProp
        /// changes nothing.
        /// </summary>
        internal static void UpgradeLegacyProperties(CGraphElementProperties mainProp, ref bool needtoReset)
        {
            if (mainProp != null)
            {
                if (7.08014f > mainProp.m_Version)
                {
                    needtoReset = true;

                    CGraphElementProperties prop = mainProp.ely((int)PropertyIndex.FaultArrow3Phase);
                    CFaultArrow.MigrateLegacyColors(prop, ref needtoReset);
                    prop = mainProp.ely((int)PropertyIndex.FaultArrowLG);
                    CFaultArrow.MigrateLegacyColors(prop, ref needtoReset);
                    prop = mainProp.ely((int)PropertyIndex.FaultArrow3PhaseMin);
                    CFaultArrow.MigrateLegacyColors(prop, ref needtoReset);
                    prop = mainProp.ely((int)PropertyIndex.FaultArrowLGMin);
                    CFaultArrow.MigrateLegacyColors(prop, ref needtoReset);
                }

                // This check reads the label properties' version, not mainProp's own version, and
                // mainProp.m_LabelProperties is read without a null check.
                if (12.5016f > mainProp.m_LabelProperties.m_Version)
                {
                    CGraphElementProperties prop = null;
                    prop = mainProp.ely((int)PropertyIndex.OverLoadPhase);
                    COverloadRelay.UpdateDefaultProperty(prop, ref needtoReset);
                    prop = mainProp.ely((int)PropertyIndex.Jam);
                    COverloadRelayJam.UpdateDefaultProperty(prop, ref needtoReset);
                    prop = mainProp.ely((int)PropertyIndex.OverLoadGround);
                    COverloadRelay50.UpdateDefaultProperty(prop, ref needtoReset);
                    prop = mainProp.ely((int)PropertyIndex.OverLoadAccel);
                    COverloadRelayAccel.UpdateDefaultProperty(prop, ref needtoReset);
                }

                if (12.5018f > mainProp.m_LabelProperties.m_Version)
                {
                    CGraphElementProperties prop = null;
                    prop = mainProp.ely((int)PropertyIndex.OverLoadPhase);
                    InlineOverloadRelay.UpdateDefaultProperty(prop, ref needtoReset);
                    prop = mainProp.ely((int)PropertyIndex.OverLoadAccel);
                    InlineOverloadAccel.UpdateDefaultProperty(prop, ref needtoReset);
                }
            }
        }

        /// <summary>
        /// Keeps every entry that does not contain "CTPrimary" anywhere, and the original order is
        /// preserved. For example, ["A", "CTPrimary=5"] becomes ["A"], and an empty input gives an
        /// empty array.
        /// </summary>
        internal static string[] RemoveCTPrimaryEntries(string[] TCCValues)
        {
            List<string> tList = new List<string>();
            for (int i = 0; i < TCCValues.Length; i++)
            {
                if (!TCCValues[i].Contains("CTPrimary"))
                {
                    tList.Add(TCCValues[i]);
                }
            }
            return tList.ToArray();

        }

        /// <summary>
        /// The container keeps no selection outline; its path is only reset.
        /// </summary>
        internal override void UpdateSelectPath()
        {
            this.m_SelectPath.Reset();
        }

        /// <summary>
        /// Temporary elements keep their values as they are. Otherwise every value is reread for
        /// this DBID with -1 as the third argument. Through the BasekV setter, a base kV of -1 is
        /// stored as -1 volts rather than converted.
        /// </summary>
        internal override void UpdateShortCircuitValues()
        {
            if (!Temporary)
            {
                this.BasekV = GetProjectValue(this.DBID, "BasekV", -1);
                this.TotalAsym3PhasekA = GetProjectValue(this.DBID, "TotalAsym3PhasekA", -1);
                this.TotalSym3PhasekA = GetProjectValue(this.DBID, "TotalSym3PhasekA", -1);
                this.TotalAsymLGkA = GetProjectValue(this.DBID, "TotalAsymLGkA", -1);
                this.TotalSymLGkA = GetProjectValue(this.DBID, "TotalSymLGkA", -1);
                this.TotalSym3PhasekAMin = GetProjectValue(this.DBID, "TotalSym3PhasekAMin", -1);
                this.TotalSymLGkAMin = GetProjectValue(this.DBID, "TotalSymLGkAMin", -1);
            }
        }

        /// <summary>
        /// One reference kV is shared by the container and every relay, both for through-fault
        /// reference and for auto shift.
        /// </summary>
        internal override void UpdateThroughFaultReferencekV()
        {
            float Reference = GetThroughFaultReferencekV(this.DBID);
            this.ThroughFaultReferencekV = Reference;
            this.AutoShiftkV = Reference;
            foreach (CGraphElement element in this.m_Relays)
            {
                element.ThroughFaultReferencekV = Reference;
                element.AutoShiftkV = Reference;
            }
        }

        /// <summary>
        /// Gets the reference kV; in AutoStar graph mode a valid AutoShiftkV replaces it. A
        /// positive value is turned into volts, for example 0.48 to 480; a non-positive value is
        /// logged and passed on unchanged. When the values are system calculated, the arrows use
        /// m_BasekV * 1000 instead, for example 13.8 to 13800. Every relay gets the reference
        /// volts, the current totals, a 1:1 CT and a clipping kV equal to the arrow voltage divided
        /// by 1000.
        /// </summary>
        protected void UpdateVoltage()
        {
            float retval = DeviceReferencekV();
            if (AutoStarGraphMode && CMathLib.ValidLogFloat(AutoShiftkV))
            {
                retval = AutoShiftkV;
            }
            if (0F < retval)
            {
                retval *= 1000F;
            }
            else
            {
                LogTemporaryMessage(ResourceText.GetText("LordelinGr_Device_using_Plot_kV_as_Reference_kV"), string.Format(CGraphElement.s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_TCC_kA")));
            }
            // The arrow voltage and the relay voltage can differ. System-calculated values use the
            // stored base kV, while user-defined values use the reference voltage computed above.
            float FA1Voltage = SystemCalculated ? m_BasekV * 1000F : retval;
            m_FaultArrow3Phase.RawVoltage = FA1Voltage;
            m_FaultArrowLG.RawVoltage = FA1Voltage;
            m_FaultArrow3PhaseMin.RawVoltage = FA1Voltage;
            m_FaultArrowLGMin.RawVoltage = FA1Voltage;

            this.RawVoltage = retval;
            float tBasekV = FA1Voltage / 1000F;
            for (int i = 0; i < this.m_Relays.Length; i++)
            {
                this.m_Relays[i].RawVoltage = retval;
                this.m_Relays[i].TotalAsym3PhasekA = this.m_TotalAsym3PhasekA;
                this.m_Relays[i].TotalAsymLGkA = this.m_TotalAsymLGkA;
                this.m_Relays[i].TotalSym3PhasekA = this.m_TotalSym3PhasekA;
                this.m_Relays[i].TotalSymLGkA = this.m_TotalSymLGkA;
                this.m_Relays[i].CTPrimary = 1F;
                this.m_Relays[i].CTSecondary = 1F;
                this.m_Relays[i].ClippingBasekV = tBasekV;
            }
        }

        /// <summary>
        /// True when this element's own flag is set and at least one non-null relay is enabled. In
        /// every other case the base property decides.
        /// </summary>
        public override bool Enabled
        {
            get
            {
                if (this.m_Enabled)
                {
                    for (int i = 0; i < this.m_Relays.Length; i++)
                    {
                        if ((this.m_Relays[i] != null) && this.m_Relays[i].Enabled)
                        {
                            return true;
                        }
                    }
                }
                return base.Enabled;
            }
        }

        /// <summary>
        /// This property and the next four only forward to the main overload relay's load and
        /// full-load-amp settings.
        /// </summary>
        public bool FLAType
        {
            get
            {
                return this.m_OLRelay.FLAType;
            }
            set
            {
                this.m_OLRelay.FLAType = value;
            }
        }

        public uint LoadGID
        {
            get
            {
                return this.m_OLRelay.LoadGID;
            }
            set
            {
                this.m_OLRelay.LoadGID = value;
            }
        }

        public uint LoadIID
        {
            get
            {
                return this.m_OLRelay.LoadIID;
            }
            set
            {
                this.m_OLRelay.LoadIID = value;
            }
        }

        public float UserDefinedLRC
        {
            get
            {
                return this.m_OLRelay.UserDefinedLRC;
            }
            set
            {
                this.m_OLRelay.UserDefinedLRC = value;
            }
        }

        /// <summary>
        /// Despite its name, this property maps to the main relay's user-defined full-load amps.
        /// </summary>
        public float UserDefinedValue
        {
            get
            {
                return this.m_OLRelay.UserDefinedFLA;
            }
            set
            {
                this.m_OLRelay.UserDefinedFLA = value;
            }
        }

        /// <summary>
        /// The sub-function's integer value minus 5 is passed to ely on m_Properties. When that
        /// gives null, the element's own properties serve instead, and the result is null when
        /// m_Properties is itself null.
        /// </summary>
        internal CGraphElementProperties GetSubFunctionProperties(URSubFunctionEnum candidate)
        {
            CGraphElementProperties candidateProperty = null;
            if (m_Properties != null)
            {
                candidateProperty = m_Properties.ely((int)candidate - 5);
            }
            if (candidateProperty == null)
            {
                candidateProperty = m_Properties;
            }
            return candidateProperty;
        }

        /// <summary>
        /// The constructor calls this method, after the base constructor has set m_Properties. The
        /// fallback returns a clone of the default entry, so later changes to the arrow's
        /// properties do not alter the shared defaults; it can still return null when the defaults
        /// lack that entry too.
        /// </summary>
        internal CGraphElementProperties GetPropertiesByIndex(PropertyIndex candidate)
        {
            CGraphElementProperties candidateProperty = null;
            if (m_Properties != null)
            {
                candidateProperty = m_Properties.ely((int)candidate);
            }
            // Valid XML file doesn't have the property.
            // global default property serves as this property
            if (candidateProperty == null)
            {
                candidateProperty = DefaultProperties().ely((int)candidate);
                if (candidateProperty != null)
                {
                    candidateProperty = candidateProperty.Clone() as CGraphElementProperties;
                }
            }
            return candidateProperty;
        }

        /// <summary>
        /// Validation is delegated to the relays only; the arrows and the container are not checked
        /// here.
        /// </summary>
        internal override void Validate()
        {
            for (int i = 0; i < m_Relays.Length; i++)
            {
                m_Relays[i].Validate();
            }
        }

        /// <summary>
        /// Changes nothing beyond the base unless both phase arrows exist. For single-phase, the
        /// phase arrows get the single-phase labels and the other arrows get UseCurve(true);
        /// otherwise they get the multi-phase labels and UseCurve(false).
        /// </summary>
        public override void SetPhaseGroup(IOneLineHost OwnerCallBack)
        {
            base.SetPhaseGroup(OwnerCallBack);
            if (m_FaultArrow3Phase != null && m_FaultArrow3PhaseMin != null)
            {
                if (SinglePhase)
                {
                    m_FaultArrow3Phase.SetFaultId(ResourceText.GetText("LordelinGr_1P"));
                    m_FaultArrow3PhaseMin.SetFaultId(ResourceText.GetText("LordelinGr_1P_Min"));

                    for (int i = 0; i < m_FaultArrows.Length; i++)
                    {
                        if (m_FaultArrows[i] != null && m_FaultArrow3Phase != m_FaultArrows[i] && m_FaultArrow3PhaseMin != m_FaultArrows[i])
                        {
                            m_FaultArrows[i].UseCurve(true);
                        }
                    }
                }
                else
                {
                    m_FaultArrow3Phase.SetFaultId(ResourceText.GetText("P1"));
                    m_FaultArrow3PhaseMin.SetFaultId(ResourceText.GetText("P_Min"));
                    for (int i = 0; i < m_FaultArrows.Length; i++)
                    {
                        if (m_FaultArrows[i] != null && m_FaultArrow3Phase != m_FaultArrows[i] && m_FaultArrow3PhaseMin != m_FaultArrows[i])
                        {
                            m_FaultArrows[i].UseCurve(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A new full-load current goes to the base and to every relay, so their curves scale from
        /// the same value.
        /// </summary>
        public override float FullLoadAmps
        {
            get
            {
                return base.FullLoadAmps;
            }
            set
            {
                base.FullLoadAmps = value;
                foreach (RelayElement tElement in m_Relays)
                {
                    tElement.FullLoadAmps = value;
                }
            }
        }

        /// <summary>
        /// A new locked-rotor current goes to the base and to every relay.
        /// </summary>
        public override float LRC
        {
            get
            {
                return base.LRC;
            }
            set
            {
                base.LRC = value;
                foreach (RelayElement tElement in m_Relays)
                {
                    tElement.LRC = value;
                }
            }
        }

        /// <summary>
        /// A new service factor goes to the base and to every relay.
        /// </summary>
        public override float SF
        {
            get
            {
                return base.SF;
            }
            set
            {
                base.SF = value;
                foreach (RelayElement tElement in m_Relays)
                {
                    tElement.SF = value;
                }
            }
        }

        /// <summary>
        /// Makes the same choice as UpdateShortCircuit for the ground magnitude, but it stays in kA
        /// and ignores through-fault amps and the arrow enabled flags.
        /// </summary>
        public float LGkAmps
        {
            get
            {
                if (m_SystemCalculated)
                {
                    if (m_SymRMS)
                    {
                        return m_TotalSymLGkA;
                    }
                    else
                    {
                        return m_TotalAsymLGkA;
                    }
                }
                else
                {
                    return m_UDGroundkA;
                }
            }
        }

        /// <summary>
        /// Makes the same choice as UpdateShortCircuit for the phase magnitude, in kA and without
        /// the through-fault override.
        /// </summary>
        public float PhasekAmps
        {
            get
            {
                if (m_SystemCalculated)
                {
                    if (m_SymRMS)
                    {
                        return m_TotalSym3PhasekA;
                    }
                    else
                    {
                        return m_TotalAsym3PhasekA;
                    }
                }
                else
                {
                    return m_UDPhasekA;
                }
            }
        }

        /// <summary>
        /// Plain access to the inherited m_RelayType field; no relay receives the value.
        /// </summary>
        public RelayType RelayType
        {
            get
            {
                return m_RelayType;
            }
            set
            {
                m_RelayType = value;
            }
        }
    }
}
