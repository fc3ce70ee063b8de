/*
 * Draws the arc-flash energy curves for a bus as one graph element that owns five child curves,
 * one per energy level, and registers itself with its parent bus when built. Curve data, base
 * voltage and the enabled state are pushed down from here to the children. Children are addressed
 * by index 0 to 4, and the constructor, the default-property builder, Copy and FixCurveNames all
 * use that same order. Default properties come from saved graph properties, then from a global
 * property, then from a lazily built static prototype. The fault type is always read from the
 * parent bus.
 */
using RenvaRex;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using FenbeRex;


namespace LorraTix
{
    public class CBusEnergyCurves : ElementBase
    {
        #region Constructors
        public CBusEnergyCurves(CGraphElementProperties _Properties, CBus ParentBus)
            : base(_Properties)
        {
            InitializeComponent();

            // Stamps the shared properties with the concrete runtime type, so a subclass instance
            // records its own type rather than CBusEnergyCurves.
            m_Properties.m_ElementType = this.GetType();
            m_SelectPath = new GraphicsPath();
            LinePen = Properties.GetPenAdjusted();

            // Array index i is built from child properties i, so index 0 pairs
            // s_DeviceDisplayName1 with child 0 and index 4 pairs s_DeviceDisplayName5 with child
            // 4; SetCalculatedArcFlashData and FixCurveNames address curves by these same
            // positions.
            m_EnergyCurves = new CArcFlashCurve[]
            {
                new CArcFlashCurve(s_DeviceDisplayName1, this, Properties.GetChildDeviceProperties(0)),
                new CArcFlashCurve(s_DeviceDisplayName2, this, Properties.GetChildDeviceProperties(1)),
                new CArcFlashCurve(s_DeviceDisplayName3, this, Properties.GetChildDeviceProperties(2)),
                new CArcFlashCurve(s_DeviceDisplayName4, this, Properties.GetChildDeviceProperties(3)),
                new CArcFlashCurve(s_DeviceDisplayName5, this, Properties.GetChildDeviceProperties(4))
            };
            // ParentBus is dereferenced on the next line, so a null bus throws there, after the
            // curves are already built.
            m_ParentBus = ParentBus;
            ParentBus.Add(this);
        }

        #endregion
        #region Sub objects

        protected CBus m_ParentBus;
        protected CArcFlashCurve[] m_EnergyCurves;
        #endregion

        #region CloneObject and CopyObject

        /// <summary>
        /// Copies the base values, then the arc-flash values curve by curve, all inside one
        /// StartSettingValues/EndSettingValues bracket; both elements must hold at least
        /// m_NumEnergyLevels curves, which the constructor provides.
        /// </summary>
        internal void Copy(CBusEnergyCurves Other)
        {
            StartSettingValues();
            CopyFrom(Other);

            for (int ii = 0; ii < m_NumEnergyLevels; ++ii)
                m_EnergyCurves[ii].CopyArcFlashValues(Other.m_EnergyCurves[ii]);

            EndSettingValues();
        }
        #endregion
        #region Public data
        /// <summary>
        /// Both the device name and the display name read the same resource key; s_DeviceName is
        /// the key used for the global property lookup.
        /// </summary>
        internal static readonly String s_DeviceName = ResourceText.GetText("LordelinGr_All_Energy_Levels");
        internal static readonly String s_DeviceDisplayName = ResourceText.GetText("LordelinGr_All_Energy_Levels");
        internal static readonly String s_DeviceName1 = ResourceText.GetText("LordelinGr_Cat_0");
        internal static readonly String s_DeviceDisplayName1 = ResourceText.GetText("");
        internal static readonly String s_DeviceName2 = ResourceText.GetText("LordelinGr_Cat_1");
        internal static readonly String s_DeviceDisplayName2 = ResourceText.GetText("");
        internal static readonly String s_DeviceName3 = ResourceText.GetText("LordelinGr_Cat_2");
        internal static readonly String s_DeviceDisplayName3 = ResourceText.GetText("");
        internal static readonly String s_DeviceName4 = ResourceText.GetText("LordelinGr_Cat_3");
        internal static readonly String s_DeviceDisplayName4 = ResourceText.GetText("");
        internal static readonly String s_DeviceName5 = ResourceText.GetText("LordelinGr_Cat_4");
        internal static readonly String s_DeviceDisplayName5 = ResourceText.GetText("");
        #endregion
        #region Private data
        /// <summary>
        /// Shared level count that bounds the loops in Copy and UpdatePath and the index check in
        /// SetCalculatedArcFlashData; it matches the five curves the constructor creates.
        /// </summary>
        protected static int m_NumEnergyLevels = 5;
        /// <summary>
        /// Shared across all instances and filled on first use by GetProgrammedDefaultProperties.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;
        #endregion
        #region CGraphElement
        /// <summary>
        /// Another CBusEnergyCurves gets the per-curve copy; any other element type gets only the
        /// base copy.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is CBusEnergyCurves)
                Copy((CBusEnergyCurves)Other);
            else
                base.Copy(Other);
        }
        internal override void ApplyProperties(CGraphElementProperties Props)
        {
            base.ApplyProperties(Props);
        }
        /// <summary>
        /// Saved properties are consulted only when a graph exists and its load key is non-empty,
        /// and they are keyed by the DBID of VeryTop; otherwise, or when nothing is stored there,
        /// the defaults are used.
        /// </summary>
        internal override CGraphElementProperties DefaultProperties()
        {
            CGraphElementProperties props = null;
            if (Graph != null && !String.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
                props = GetSavedProperties(Graph.GetSavedGraphProperties(), VeryTop);

            if (props == null)
                props = GetDefaultProperties();

            return props;
        }
        public override string GetElementName()
        {
            return s_DeviceDisplayName;
        }
        internal override string GetIndex()
        {
            return s_DeviceDisplayName;
        }
        #endregion
        #region ElementBase
        internal override string DeviceName() { return s_DeviceName; }
        #region Properties
        /// <summary>
        /// A global property registered under s_DeviceName takes priority over the static
        /// prototype.
        /// </summary>
        internal static CGraphElementProperties GetDefaultProperties()
        {
            CGraphElementProperties props = CGraphProperties.FindGlobalElementProperty(s_DeviceName);
            if (props != null)
                return props;
            // The bus prototype builds this one with the bus colour table.
            if (s_DefaultProperty == null)
                CBus.AnyChildPresentAndEnabledFlag();
            // Returns whatever s_DefaultProperty holds after the call above.
            return s_DefaultProperty;
        }
        /// <summary>
        /// Returns null when the graph properties, their element map or an entry for the element's
        /// DBID is missing.
        /// </summary>
        internal static CGraphElementProperties GetSavedProperties(CGraphProperties props, CGraphElement element)
        {
            if (props != null && props.m_GraphElementProps != null && props.m_GraphElementProps.Contains(element.DBID))
                return props.m_GraphElementProps.GetProperties(element.DBID);
            return null;
        }
        /// <summary>
        /// Built once. The parent has empty label-format arrays and bShowChildren set, and each of
        /// the five children gets the arc-flash layout and category-only formats; the parent and
        /// every child start with plotting off.
        /// </summary>
        internal static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            if (s_DefaultProperty == null)
            {
                s_DefaultProperty = new CGraphElementProperties(s_DeviceName, s_DeviceDisplayName, CBus.DefaultColorsTableEntry, new String[] { }, new String[] { }, typeof(CBusEnergyCurves));
                s_DefaultProperty.SetPlot(false);
                s_DefaultProperty.bShowChildren = true;

                //Level 0-4
                CGraphElementProperties energyProp = new CGraphElementProperties(s_DeviceName1, s_DeviceDisplayName1, CBus.DefaultColorsTableEntry, ArcFlashLabelFormats.LayoutMode(), ArcFlashLabelFormats.GetCategoryOnlyFormats(), typeof(CArcFlashCurve));
                energyProp.SetPlot(false);
                s_DefaultProperty.AddChild(energyProp);
                energyProp = new CGraphElementProperties(s_DeviceName2, s_DeviceDisplayName2, CBus.DefaultColorsTableEntry, ArcFlashLabelFormats.LayoutMode(), ArcFlashLabelFormats.GetCategoryOnlyFormats(), typeof(CArcFlashCurve));
                energyProp.SetPlot(false);
                s_DefaultProperty.AddChild(energyProp);
                energyProp = new CGraphElementProperties(s_DeviceName3, s_DeviceDisplayName3, CBus.DefaultColorsTableEntry, ArcFlashLabelFormats.LayoutMode(), ArcFlashLabelFormats.GetCategoryOnlyFormats(), typeof(CArcFlashCurve));
                energyProp.SetPlot(false);
                s_DefaultProperty.AddChild(energyProp);
                energyProp = new CGraphElementProperties(s_DeviceName4, s_DeviceDisplayName4, CBus.DefaultColorsTableEntry, ArcFlashLabelFormats.LayoutMode(), ArcFlashLabelFormats.GetCategoryOnlyFormats(), typeof(CArcFlashCurve));
                energyProp.SetPlot(false);
                s_DefaultProperty.AddChild(energyProp);
                energyProp = new CGraphElementProperties(s_DeviceName5, s_DeviceDisplayName5, CBus.DefaultColorsTableEntry, ArcFlashLabelFormats.LayoutMode(), ArcFlashLabelFormats.GetCategoryOnlyFormats(), typeof(CArcFlashCurve));
                energyProp.SetPlot(false);
                s_DefaultProperty.AddChild(energyProp);
            }

            return s_DefaultProperty;
        }

        #endregion
        #region External
        /// <summary>
        /// An out-of-range index is silently ignored: Index -1 or 5 changes nothing, while 0 to 4
        /// forward the points, energy and category to that curve.
        /// </summary>
        public void SetCalculatedArcFlashData(int Index, ArrayList Points, float IncidentEnergy, string Category)
        {
            if (Index >= 0 && Index < m_NumEnergyLevels)
                m_EnergyCurves[Index].SetCurveData(Points, IncidentEnergy, Category);
        }
        // The STAR API calls this method when the user changes the base voltage on the one line. The sub-elements handle that
        // separately.
        public void SetSubElementBaseVoltage(float BaseVoltage)
        {
            // Every curve in the array receives the same value; this element's own base voltage is
            // not changed here.
            foreach (CGraphElement ChildElement in m_EnergyCurves)
                ChildElement.BaseVoltage = BaseVoltage;
        }
        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            base.UpdatePath(ptOffset, bDescend);
            // The base path update runs first, then GetCurrentUnit is called on each of the five
            // curves.
            for (int ii = 0; ii < CBusEnergyCurves.m_NumEnergyLevels; ++ii)
                m_EnergyCurves[ii].GetCurrentUnit();
        }
        /// <summary>
        /// Fix the curve names in case localization of the graph changes. These names are localized then set, so localizing again
        /// would result in the string not matching anymore.
        /// </summary>
        internal void FixCurveNames()
        {
            // Assigns the strings cached once at type load instead of looking the names up again.
            if (m_EnergyCurves != null && 0 < m_EnergyCurves.Length)
            {
                m_EnergyCurves[0].Name = CBusEnergyCurves.s_DeviceDisplayName1;
                m_EnergyCurves[1].Name = CBusEnergyCurves.s_DeviceDisplayName2;
                m_EnergyCurves[2].Name = CBusEnergyCurves.s_DeviceDisplayName3;
                m_EnergyCurves[3].Name = CBusEnergyCurves.s_DeviceDisplayName4;
                m_EnergyCurves[4].Name = CBusEnergyCurves.s_DeviceDisplayName5;
            }
        }
        #endregion
        #region Label

        /// <summary>
        /// The getter returns m_Label directly; the setter always updates the base label.
        /// </summary>
        internal override LabelElement Label
        {
            get
            {
                return m_Label;
            }
            set
            {
                base.Label = value;
                // Only clearing to null reaches the children, skipping null entries; a non-null
                // label is not pushed down.
                if (value == null)
                    foreach (CGraphElement ChildElement in childElements2)
                        if (ChildElement != null)
                            ChildElement.Label = value;
            }
        }
        #endregion
        #region Enabled

        public override bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                base.Enabled = value;
                // The cast to CArcFlashCurve in the foreach requires every entry in childElements2
                // to be that type.
                foreach (CArcFlashCurve ChildElement in childElements2)
                    ChildElement.Enabled = value;
            }
        }
        #endregion
        #region FaultType - returns the fault assigned to this graph element

        /// <summary>
        /// Read-only here; the value always comes from the parent bus.
        /// </summary>
        internal override CoordinationFaultEnum FaultType
        {
            get
            {
                return m_ParentBus.FaultType;
            }
        }
        #endregion
        #endregion
    }
}
