/*
 * Models a static load on a graph as an element with one child marker for its full load amps. Load
 * data comes from XML attributes in ApplyRequiredAttributes, from another static load through Copy
 * or Clone, or from a one-line host through ApplyOLElementData. The FLA setter keeps the marker's
 * copy current. Before the base data update, UpdateVoltage picks a reference kV from the bus, the
 * auto-shift kV or the rated kV and sets it in volts. Default properties are built once and
 * cached, together with a color table that the marker's defaults also read.
 */
using RenvaRex;
using FenbeRex;
using BrivoLor;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Remoting;
using System.Data.SqlServerCe;
using System.Windows.Forms;

// this class represents a static load
namespace LorraTix
{
    /// <summary>
    /// Element for a static load; unlike the lumped load it holds no locked rotor data, so LRCAmps
    /// returns a fixed value.
    /// </summary>
    public class CStaticLoad : ElementBase, IFlaSettable, IAutoStarDamageCurve
    {
        #region Constructors
        public CStaticLoad() : this(CGraphProperties.DefaultGraphElementProperty(TypeName))
        { }
        public CStaticLoad(CGraphProperties GraphProps) : this(GraphProps.GetDefaultGraphElementProperty(TypeName))
        { }
        /// <summary>
        /// Child properties 0 feed the FLA marker, which adds itself to this element as a child.
        /// </summary>
        public CStaticLoad(CGraphElementProperties Properties)
            : base(Properties)
        {
            InitializeComponent();

            // set element type
            m_Properties.m_ElementType = GetType();

            m_FLAMarker = new CStaticLoadFLAMarker(m_Properties.ely(0), this);

            m_AutoStarDamageElementType = DamageElementType.StaticLoad;
        }
        #endregion

        #region Public Methods
        public override void Accept(IElementVisitor V)
        {
            V.VisitLoad(this);
        }

        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return ResourceText.GetText("OtiGr_Edit_tab_Info");
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Reads amps and rated kV once the base attributes succeed; a non-positive value logs a
        /// message pointing at the Loading tab and returns false.
        /// </summary>
        internal override bool ApplyRequiredAttributes(Hashtable Attrs, out bool bNeedLibData)
        {
            if (!base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
            {
                return false;
            }

            // Non-temporary elements drop BasekV here; UpdateShortCircuitValues reads it from the
            // project instead.
            if (!Temporary)
            {
                Attrs.Remove("BasekV");
            }

            float Tag = UnknownValue;
            if (ProcessXMLAttribute("Amps", Attrs, ref Tag))
            {
                if (Tag <= 0)
                {
                    Log(ResourceText.GetText("OtiGr_Full_load_amps_is_not_specified"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Loading")));
                    return false;
                }
                // Stored through the FLA setter so the marker gets the same value.
                FLA = Tag;
            }

            if (ProcessXMLAttribute("KV", Attrs, ref Tag))
            {
                // Rated kV must be positive before it is stored in m_RatedkV.
                if (Tag <= 0)
                {
                    Log(ResourceText.GetText("OtiGr_Static_Load_Rated_kV_is_not_specified"), string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Loading")));
                    return false;
                }
                KV = Tag;
            }

            return true;
        }

        internal override void ApplyDataUpdates()
        {
            // The voltage is set before the base data update runs.
            UpdateVoltage();
            base.ApplyDataUpdates();
        }

        internal override bool ApplyOLElementData(IOneLineHost StarOwner)
        {
            // Returns the host's result, or false when there is no host; BasekV is refreshed
            // either way.
            bool m_Result = false;
            if (StarOwner != null)
            {
                m_Result = StarOwner.ApplyOLElementData(this);
            }
            UpdateShortCircuitValues();
            return m_Result;
        }

        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            base.CalculateDataPoints(ptOffset, bUpdateChainLimits);

            // update tags
            if (AllowLabelUpdate())
            {
                // The ShiftFactor tag is visible only when the factor is not 1.
                m_Label.SetTagStatus("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1.0f));
                m_Label.UpdateStrings();
            }
        }

        internal override object Clone()
        {
            // create new properties
            CGraphElementProperties Props = (CGraphElementProperties)Properties.Clone();
            // The clone takes DefaultDBID, not this element's DBID.
            Props.m_DBID = DefaultDBID;

            // create a new device
            CStaticLoad Ret = new CStaticLoad(Props);
            // CopyFrom runs after construction so the FLA setter reaches the clone's own marker.
            Ret.CopyFrom(this);
            return Ret;
        }

        internal override void Copy(CGraphElement Other)
        {
            // Any source that is not a static load gets only the base copy.
            if (Other is CStaticLoad)
            {
                CopyFrom((CStaticLoad)Other);
                return;
            }

            base.Copy(Other);
        }
        internal void CopyFrom(CStaticLoad Other)
        {
            base.CopyFrom(Other);
            // FLA goes through its setter to refresh the marker, while the rated kV is copied
            // directly.
            FLA = Other.FLA;
            m_RatedkV = Other.m_RatedkV;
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
            ArrayList Ret = new ArrayList();
            // A negative Index1 or index 0 both return the FLA marker's trip elements; any other
            // index gives an empty list.
            if (Index1 < 0)
            {
                m_FLAMarker.GetTripElements(Ret);
            }
            else
            {
                switch (Index1)
                {
                    case (int)ChildIndicies.FLA: m_FLAMarker.GetTripElements(Ret); break;
                }
            }

            return Ret;
        }

        internal override float GetPlotkV(out DBID BusDbid)
        {
            // Bus kV first, then rated kV, else UnknownValue.
            float kV = BaseGetPlotkV(out BusDbid);
            if (CMathLib.ValidLogFloat(kV))
            {
                return kV;
            }
            else if (CMathLib.ValidLogFloat(m_RatedkV))
            {
                return m_RatedkV;
            }

            return UnknownValue;
        }

        internal override void UpdateShortCircuitValues()
        {
            // Temporary elements keep their BasekV; others read it from the project with -1 as the
            // default.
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
                return string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Loading"));
            }
        }

        /// <summary>
        /// Updates the single marker child's label settings for older templates; the checks are
        /// cumulative, so a version below 7.08005 runs all three blocks.
        /// </summary>
        internal static void UpgradeProperties(CGraphElementProperties Props, ref bool bChanged)
        {
            if (Props != null)
            {
                // fix for old templates
                if (7.08005f > Props.m_Version)
                {
                    Props.ely(0).m_LabelProperties.SetIDFormatText(FullLoadAmpsLabel.AutoLocation());
                    bChanged = true;
                }
                // fix for old templates
                if (7.08006f > Props.m_Version)
                {
                    Props.ely(0).m_LabelProperties.SetFormatText(FullLoadAmpsLabel.LayoutMode());
                    bChanged = true;
                }
                if (10.9005f > Props.m_Version)
                {
                    // bChanged is set here only if the arrow was shown before.
                    bChanged = bChanged | Props.ely(0).IsLabelArrowShown();
                    Props.ely(0).SetLabelArrowShown(false);
                }
            }
        }
        #endregion

        #region Public Properties
        [Editable]
        public override float BasekV
        {
            get{
                return m_BasekV;
            }
            set{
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
        public virtual float FLA
        {
            get { return m_FLA; }
            set
            {
                // The marker keeps its own copy of FLA, so each change is forwarded to it.
                m_FLA = value;
                m_FLAMarker.FLA = value;
            }
        }

        // LRC Amps
        [PropertyFlag]
        public float LRCAmps
        {
            // Static loads carry no locked rotor current, so this is always -1.
            get { return -1; }
        }

        // get default properties
        public static CGraphElementProperties GetDefaultProperties()
        {
            // A global property registered for TypeName takes precedence over the built-in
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
            // Built once and cached; DefaultColorsTable is set before the marker defaults because
            // CStaticLoadFLAMarker builds its defaults from it.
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
                s_DefaultProperty = new CGraphElementProperties(TypeName, DisplayName, DefaultColorsTable, typeof(CStaticLoad));
                s_DefaultProperty.m_SkipLevel = false;

                // create device children
                CGraphElementProperties ChildProps;
                // Cloned so the cached marker default is not the same object as this parent's
                // child.
                ChildProps = CStaticLoadFLAMarker.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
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
            get { return base.ScaleFactor; }
            set
            {
                base.ScaleFactor = value;
                // The marker is held at scale 1 whatever scale this element gets.
                m_FLAMarker.ScaleFactor = 1;
            }
        }

        public float NominalkV
        {
            // Base kV from the project, not the rated kV.
            get { return BasekV; }
        }

        public float KV
        {
            // Rated kV, the fallback in GetPlotkV and UpdateVoltage.
            get { return m_RatedkV; }
            set { m_RatedkV = value; }
        }
        #endregion

        #region Protected Methods
        protected void UpdateVoltage()
        {
            // Start from the bus kV; in auto-star graph mode a valid AutoShiftkV replaces it.
            float kV = this.GetBusPlotkV();
            if (AutoStarGraphMode && CMathLib.ValidLogFloat(AutoShiftkV))
            {
                kV = AutoShiftkV;
            }

            // Without a positive kV the rated kV is used; the message is logged only when the
            // rated kV is not positive either.
            if (0 >= kV)
            {
                kV = m_RatedkV;
                if(0 >= kV)
                {
                    LogTemporaryMessage(ResourceText.GetText("OtiGr_using_machine_rated_kV_as_Reference_kV"),
                                                    string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Edit_tab_Protection")));
                }
            }

            // set this one last so it inits the element
            float pkV = UnknownValue;
            // Converts to volts, so 13.8 kV becomes 13800 V; an invalid kV passes UnknownValue on.
            if (CMathLib.ValidLogFloat(kV))
            {
                pkV = kV * 1000;
            }
            SetVoltageVolts(pkV);
        }

        #endregion

        #region Protected Members

        /// <summary>
        /// Rated and base kV start as UnknownValue until attributes, a copy or the project set
        /// them.
        /// </summary>
        protected float m_RatedkV = UnknownValue;

        protected float m_BasekV = UnknownValue;

        #region FLA
        protected float m_FLA;
        // fla marker
        protected CStaticLoadFLAMarker m_FLAMarker;
        #endregion

        protected CoordinationFaultEnum m_FaultType = CoordinationFaultEnum.Undefined;

        #endregion

        #region Internal Members
        /// <summary>
        /// Read by CStaticLoadFLAMarker when it builds its defaults; null until
        /// GetProgrammedDefaultProperties first runs.
        /// </summary>
        internal static CGraphElementColorsTableEntry DefaultColorsTable = null;
        #endregion
        #region Private Members
        protected static CGraphElementProperties s_DefaultProperty = null;
        internal static readonly string TypeName = "Static Load";
        public const string Alias = "STLOAD";
        internal static readonly string DisplayName = ResourceText.GetText("OtiGr_Static_Load");
        #endregion

        #region Enum
        /// <summary>
        /// Index of the only child marker, used by GetTripElements.
        /// </summary>
        [Serializable]
        public enum ChildIndicies
        {
            FLA = 0
        }
        #endregion

        #region Definitions
        #endregion
    }
}
