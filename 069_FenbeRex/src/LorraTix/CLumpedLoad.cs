/*
 * Models a lumped load on a graph as an element that owns two child markers, one for full load
 * amps and one for locked rotor current, and keeps their values in step with its own. Values come
 * from XML attributes in ApplyRequiredAttributes, from another lumped load through Copy or Clone,
 * or from a one-line host through ApplyOLElementData. Each of the FLA, LRC and total load setters
 * pushes its value into the markers. ApplyDataUpdates sets the chosen reference kV in volts before
 * the base update runs, and GetPlotkV falls back from the bus kV to the rated kV. Default graph
 * properties are built once and cached in statics that the marker classes also read.
 */
using RenvaRex;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using FenbeRex;
using System.Runtime.Remoting;
using System.Data.SqlServerCe;
using System.Windows.Forms;

// this class represents a lumped load
namespace LorraTix
{
    /// <summary>
    /// Element for a lumped load; m_FLAMarker and m_LRCMarker are created in the constructor and
    /// hold their own copies of FLA, LRC and total load, which the property setters refresh.
    /// </summary>
    public class CLumpedLoad : ElementBase, IFlaSettable, IAutoStarDamageCurve
    {
        #region Constructors
        /// <summary>
        /// Uses the global default properties registered under TypeName.
        /// </summary>
        public CLumpedLoad() : this(CGraphProperties.DefaultGraphElementProperty(TypeName))
        { }
        /// <summary>
        /// Uses the default properties that the given graph properties hold for TypeName.
        /// </summary>
        public CLumpedLoad(CGraphProperties GraphProps) : this(GraphProps.GetDefaultGraphElementProperty(TypeName))
        { }
        /// <summary>
        /// Child properties 0 and 1 feed the FLA and LRC markers, in the same order as
        /// ChildIndicies; the FLA marker adds itself to this element as a child inside its own
        /// constructor.
        /// </summary>
        public CLumpedLoad(CGraphElementProperties Properties)
            : base(Properties)
        {
            InitializeComponent();

            // set element type
            m_Properties.m_ElementType = GetType();

            // create fla marker
            m_FLAMarker = new CLumpedLoadFLAMarker(m_Properties.ely(0), this);

            // create locked rotor current marker
            m_LRCMarker = new CLumpedLoadLRCMarker(m_Properties.ely(1), this);

            // set element type used to reference our damage curves
            m_AutoStarDamageElementType = DamageElementType.LumpedLoad;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Dispatches to the visitor's load handler, the same one CStaticLoad uses.
        /// </summary>
        public override void Accept(IElementVisitor V)
        {
            V.VisitLoad(this);
        }

        /// <summary>
        /// Mismatched kV warnings for this element point to the Info edit tab.
        /// </summary>
        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return ResourceText.GetText("OtiGr_Edit_tab_Info");
        }
        #endregion

        #region Internal Methods
        internal override void ApplyDataUpdates()
        {
            // UpdateVoltage runs first, so the base update works with the voltage just derived
            // from the bus, auto-shift or rated kV.
            UpdateVoltage();
            base.ApplyDataUpdates();
        }

        /// <summary>
        /// Returns the host's result, or false when there is no host; BasekV is refreshed from the
        /// project in either case.
        /// </summary>
        internal override bool ApplyOLElementData(IOneLineHost StarOwner)
        {
            bool m_Result = false;
            if (StarOwner != null)
            {
                m_Result = StarOwner.ApplyOLElementData(this);
            }
            UpdateShortCircuitValues();
            return m_Result;
        }

        /// <summary>
        /// Reads nameplate values from the XML attribute table once the base attributes succeed; a
        /// rejected value logs a message naming the edit tab and returns false, and values applied
        /// before it stay applied.
        /// </summary>
        internal override bool ApplyRequiredAttributes(Hashtable Attrs, out bool bNeedLibData)
        {
            if (!base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
            {
                return false;
            }

            // Non-temporary elements drop BasekV from the incoming attributes; their base kV is
            // read from the project in UpdateShortCircuitValues instead.
            if (!Temporary)
            {
                Attrs.Remove("BasekV");
            }

            string sTag = string.Empty;
            // When a model type is given it must be exactly Conventional; any other text fails the
            // whole attribute set.
            if (ProcessXMLAttribute("ModelType", Attrs, ref sTag))
            {
                if ("Conventional" != sTag)
                {
                    Log(ResourceText.GetText("OtiGr_Conventional_model_type_not_specified"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Edit_tab_Nameplate")));
                    return false;
                }
            }

            float Tag = UnknownValue;
            if (ProcessXMLAttribute("IFL", Attrs, ref Tag))
            {
                // Full load amps must be positive; zero or a negative value rejects the attribute
                // set.
                if (Tag <= 0)
                {
                    Log(ResourceText.GetText("OtiGr_Full_load_amps_is_not_specified"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Edit_tab_Nameplate")));
                    return false;
                }
                FLA = Tag;
            }

            Tag = UnknownValue;
            if (ProcessXMLAttribute("LRC", Attrs, ref Tag))
            {
                // Locked rotor current must be positive as well, and it is stored through the
                // setter so the LRC marker gets it.
                if (Tag <= 0)
                {
                    Log(ResourceText.GetText("OtiGr_Locked_rotor_current_is_not_specified"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Short_Circuit")));
                    return false;
                }
                LockedRotorCurrent = Tag;
            }

            Tag = UnknownValue;
            if (ProcessXMLAttribute("MTLoadPercent", Attrs, ref Tag))
            {
                // Unlike IFL and LRC, a non-positive total load percent only logs a message and is
                // still stored.
                if (Tag <= 0)
                {
                    LogMessage(ResourceText.GetText("OtiGr_Total_Load_is_not_specified"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Short_Circuit")));
                }
                TotalLoad = Tag;
            }

            if (ProcessXMLAttribute("KV", Attrs, ref Tag))
            {
                // Rated kV must be positive before it is stored in m_RatedkV through KV.
                if (Tag <= 0)
                {
                    Log(ResourceText.GetText("OtiGr_Lumped_Load_Rated_kV_is_not_specified"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Edit_tab_Nameplate")));
                    return false;
                }
                KV = Tag;
            }

            return true;
        }

        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            base.CalculateDataPoints(ptOffset, bUpdateChainLimits);

            // update tags
            if (AllowLabelUpdate())
            {
                // The ShiftFactor tag is shown only when the shift factor differs from 1; for
                // example 1.0 hides it and 1.25 shows it.
                m_Label.SetTagStatus("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1.0f));
                m_Label.UpdateStrings();
            }
        }
        internal override void Copy(CGraphElement Other)
        {
            // A lumped load source copies the load data as well; any other element gets only the
            // base copy.
            if (Other is CLumpedLoad)
            {
                CopyFrom((CLumpedLoad)Other);
                return;
            }

            base.Copy(Other);
        }
        internal void CopyFrom(CLumpedLoad Other)
        {
            // FLA, LRC and total load go through their setters so this element's markers pick up
            // the values; the kV fields are copied directly.
            base.CopyFrom(Other);
            FLA = Other.FLA;
            LockedRotorCurrent = Other.LockedRotorCurrent;
            TotalLoad = Other.TotalLoad;
            m_RatedkV = Other.m_RatedkV;
            m_BasekV = Other.m_BasekV;
        }

        internal override object Clone()
        {
            // create new properties
            CGraphElementProperties Props = (CGraphElementProperties)Properties.Clone();
            // The clone gets DefaultDBID instead of this element's DBID.
            Props.m_DBID = DefaultDBID;

            // create a new device
            CLumpedLoad Ret = new CLumpedLoad(Props);
            // Copying after construction lets the setters push the values into the clone's own new
            // markers.
            Ret.CopyFrom(this);
            return Ret;
        }

        internal override string DeviceName()
        {
            return TypeName;
        }

        internal override CoordinationFaultEnum FaultType
        {
            get { return m_FaultType; }
            set { m_FaultType = value; }
        }

        internal override ArrayList GetTripElements(int Index1, int Index2, DBID cdDBID)
        {
            // A negative Index1 gathers trip elements from both markers; 0 or 1 picks one marker
            // by ChildIndicies, and any other index returns an empty list.
            ArrayList Ret = new ArrayList();
            if (Index1 < 0)
            {
                m_FLAMarker.GetTripElements(Ret);
                m_LRCMarker.GetTripElements(Ret);
            }
            else
            {
                switch (Index1)
                {
                    case (int)ChildIndicies.FLA: m_FLAMarker.GetTripElements(Ret); break;
                    case (int)ChildIndicies.LRC: m_LRCMarker.GetTripElements(Ret); break;
                }
            }

            return Ret;
        }

        internal override float GetPlotkV(out DBID BusDbid)
        {
            // Prefers the kV from the base lookup, falls back to the rated kV, and returns
            // UnknownValue when neither passes ValidLogFloat.
            float kV = BaseGetPlotkV(out BusDbid);
            {
                if (CMathLib.ValidLogFloat(kV))
                {
                    return kV;
                }
                else if (CMathLib.ValidLogFloat(m_RatedkV))
                {
                    return m_RatedkV;
                }
            }

            return UnknownValue;
        }
        internal override void UpdateShortCircuitValues()
        {
            // Temporary elements keep their current BasekV; others read it from the project, with
            // -1 passed as the default.
            if (!Temporary)
            {
                BasekV = GetProjectValue(this.DBID, "BasekV", -1f);
            }
        }

        internal override string IndexName
        {
            get { return DisplayName; }
        }

        internal override string EditPath
        {
            get
            {
                return string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Edit_tab_Nameplate"));
            }
        }

        /// <summary>
        /// Updates the label settings of both marker children for older templates and sets bChanged
        /// when anything was altered; the checks are cumulative, so version 7.08 runs all three
        /// blocks and 7.08005 runs only the last two.
        /// </summary>
        internal static void UpgradeProperties(CGraphElementProperties Props, ref bool bChanged)
        {
            if (Props != null)
            {
                // fix for old templates
                if (7.08005f > Props.m_Version)
                {
                    Props.ely(0).m_LabelProperties.SetIDFormatText(FullLoadAmpsLabel.AutoLocation());
                    Props.ely(0).m_LabelProperties.SetFormatText(FullLoadAmpsLabel.LayoutMode());
                    Props.ely(1).m_LabelProperties.SetIDFormatText(LockedRotorLabel.AutoLocation());
                    Props.ely(1).m_LabelProperties.SetFormatText(LockedRotorLabel.LayoutMode());
                    bChanged = true;
                }
                // fix for old templates
                if (7.08006f > Props.m_Version)
                {
                    Props.ely(0).m_LabelProperties.SetFormatText(FullLoadAmpsLabel.LayoutMode());
                    Props.ely(1).m_LabelProperties.SetFormatText(LockedRotorLabel.LayoutMode());
                    bChanged = true;
                }
                if (10.9005f > Props.m_Version)
                {
                    // bChanged turns true here only if an arrow was shown before it is switched
                    // off.
                    bChanged = bChanged | Props.ely(0).IsLabelArrowShown();
                    Props.ely(0).SetLabelArrowShown(false);
                    bChanged = bChanged | Props.ely(1).IsLabelArrowShown();
                    Props.ely(1).SetLabelArrowShown(false);
                }
            }
        }
        #endregion

        #region Public Properties
        [Editable]
        public override float BasekV
        {
            get
            {
                return m_BasekV;
            }
            set
            {
                m_BasekV = value;
            }
        }
        // returns the FLA amps for this load
        [Editable]
        public string FullLoadAmps
        {
            get
            {
                return ValueFormatter.b(FLA);
            }
        }

        // get/set fla amps
        [Editable]
        public float FLA
        {
            get { return m_FLA; }
            set 
            { 
                // Both markers keep their own copy of FLA, so every change is forwarded to each of
                // them.
                m_FLA = value;
                m_LRCMarker.FLA = value;
                m_FLAMarker.FLA = value;
            }
        }

        // get set lrc
        [Editable]
        public float LockedRotorCurrent
        {
            get { return m_LRC; }
            set 
            { 
                // Only the LRC marker needs the locked rotor current.
                m_LRC = value;
                m_LRCMarker.LockedRotorCurrent = value;
            }
        }

        // get set total load
        [Editable]
        public float TotalLoad
        {
            get { return m_TotalLoad; }
            set 
            { 
                // Total load is used only by the LRC marker and by LRCAmps.
                m_TotalLoad = value;
                m_LRCMarker.TotalLoad = value;
            }
        }

        // LRC Amps
        [PropertyFlag]
        public float LRCAmps
        {
            get 
            {
                try
                {
                    // LRC and total load are percentages: FLA 100 A, LRC 600 and total load 50
                    // give 100 × 6 × 0.5 = 300 A; a total load of zero or less yields
                    // UnknownValue.
                    return (m_TotalLoad > 0)? m_FLA * (m_LRC / 100) * (m_TotalLoad / 100): UnknownValue;
                }
                catch
                {
                    return UnknownValue;
                }
            }
        }

        public float KV
        {
            // Rated kV, used as the fallback in GetPlotkV and UpdateVoltage.
            get { return m_RatedkV; } 
            set { m_RatedkV = value; }
        }
        // get default properties
        public static CGraphElementProperties GetDefaultProperties()
        {
            // A globally registered property for TypeName takes precedence over the built-in
            // default.
            CGraphElementProperties Props = CGraphProperties.FindGlobalElementProperty(TypeName);
            if (Props != null)
            {
                return Props;
            }
            return GetProgrammedDefaultProperties();
        }

        // get default properties
        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            // Builds the defaults once and caches them; DefaultColorsTable is assigned before the
            // marker defaults are built because each marker's GetProgrammedDefaultProperties reads
            // it.
            if (s_DefaultProperty == null)
            {
                DefaultColorsTable = new CGraphElementColorsTableEntry(TypeName, new CGraphElementColorFillProperty[]{
                    new CGraphElementColorFillProperty(Color.Navy),
                    new CGraphElementColorFillProperty(Color.Green),
                    new CGraphElementColorFillProperty(Color.Blue),
                    new CGraphElementColorFillProperty(Color.Black),
                    new CGraphElementColorFillProperty(Color.Black,LORDELINLineStyleEnum.Dash, 1),
                    new CGraphElementColorFillProperty(Color.Maroon,LORDELINLineStyleEnum.Dash, 1),
                    new CGraphElementColorFillProperty(Color.Fuchsia,LORDELINLineStyleEnum.Dash, 1),
                    new CGraphElementColorFillProperty(Color.Olive),
                    new CGraphElementColorFillProperty(Color.Orange),
                    new CGraphElementColorFillProperty(Color.Turquoise)
                    });
                // initialize default properties
                s_DefaultProperty = new CGraphElementProperties(TypeName, DisplayName, DefaultColorsTable, typeof(CLumpedLoad));
                s_DefaultProperty.m_SkipLevel = false;

                // create device children
                CGraphElementProperties ChildProps;
                // The marker defaults are cloned so the cached marker properties are not the same
                // objects as this parent's children.
                ChildProps = CLumpedLoadFLAMarker.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                s_DefaultProperty.ReplaceOrAddChild(ChildProps);
                ChildProps = CLumpedLoadLRCMarker.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                s_DefaultProperty.ReplaceOrAddChild(ChildProps);

                // initialize
                s_DefaultProperty.SetShowInTree(false);
                s_DefaultProperty.m_UserAdjustable = false;
            }
            return s_DefaultProperty;
        }

        [Editable]
        public override float ScaleFactor
        {
            get{ return base.ScaleFactor; }
            set 
            { 
                base.ScaleFactor = value;

                // The markers are reset to a scale factor of 1 whenever this element's scale
                // changes, so they never take on the parent's scale.
                m_FLAMarker.ScaleFactor = 1;

                m_LRCMarker.ScaleFactor = 1;
            }
        }
        public float NominalkV
        {
            // Nominal kV is the project base kV, not the rated kV.
            get { return BasekV; }
        }
        #endregion

        #region Protected Methods
        protected void UpdateVoltage()
        {
            // The reference kV starts as the bus plot kV and is replaced by AutoShiftkV in
            // auto-star graph mode when that value is valid.
            float kV = this.GetBusPlotkV();
            if (AutoStarGraphMode && CMathLib.ValidLogFloat(AutoShiftkV))
            {
                kV = AutoShiftkV;
            }

            // When no positive kV was found the rated kV is used and a temporary message is
            // logged.
            if (0 >= kV)
            {
                kV = m_RatedkV;
                LogTemporaryMessage(ResourceText.GetText("OtiGr_using_machine_rated_kV_as_Reference_kV"),
                                                string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Edit_tab_Protection")));
            }

            // set this one last so it inits the element
            float pkV = UnknownValue;
            // kV is turned into volts, so 0.48 kV gives 480 V; an invalid kV passes UnknownValue
            // on instead.
            if (CMathLib.ValidLogFloat(kV))
            {
                pkV = kV * 1000;
            }
            SetVoltageVolts(pkV);
        }

        #endregion

        #region Protected Members
        protected CLumpedLoadFLAMarker m_FLAMarker;   // full load amps marker

        protected CLumpedLoadLRCMarker m_LRCMarker;   // locked rotor current marker

        protected float m_FLA;              // Full Load Amps
        protected float m_LRC;              // Locked rotor current
        protected float m_TotalLoad;        // Total load

        /// <summary>
        /// Rated and base kV start as UnknownValue until attributes, a copy or the project set
        /// them.
        /// </summary>
        protected float m_RatedkV = UnknownValue;
        protected CoordinationFaultEnum m_FaultType = CoordinationFaultEnum.Undefined;

        protected float m_BasekV = UnknownValue;
        #endregion

        #region Internal Members
        /// <summary>
        /// Shared with the marker classes' default property builders; it stays null until
        /// GetProgrammedDefaultProperties first runs.
        /// </summary>
        internal static CGraphElementColorsTableEntry DefaultColorsTable = null;
        #endregion
        #region Private Members
        protected static CGraphElementProperties s_DefaultProperty = null;
        /// <summary>
        /// Key used to look up the global and per-graph default properties.
        /// </summary>
        internal static readonly string TypeName = "Lumped Load";
        public const string Alias = "LUMPEDLOAD";
        internal static readonly string DisplayName = ResourceText.GetText("OtiGr_Lumped_Load");
        #endregion

        #region Enum
        /// <summary>
        /// Child positions of the two markers, used by GetTripElements and matching the order in
        /// which the defaults add the children.
        /// </summary>
        [Serializable]
        public enum ChildIndicies
        {
            FLA = 0,
            LRC = 1,
        };
        #endregion

        #region Definitions
        #endregion
    }
}
