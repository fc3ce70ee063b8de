/*
 * A DC bus element on the coordination graph that carries arc flash data and two arc flash points,
 * allowable and calculated. Constructors chain down to one that takes element properties and
 * builds the two points from child properties 0 and 1. Most arc flash values come in pairs: a
 * write-only Calculated setter used to load values and a readable property for the editor, both
 * backed by one field, with some converting kA to A. Clone and Copy move the values into another
 * bus, and the fault clearing time comes from a user value or a calculated one depending on a
 * fixed flag.
 */
using RenvaRex;
using System.Drawing.Drawing2D;

namespace LorraTix
{
    /// <summary>
    /// Represents a DC bus on the coordination graph together with its arc flash data.
    /// </summary>
    public partial class CDCBus : global::FenbeRex.ElementBase, global::FenbeRex.IArcFlashElement
    {
        public const string Alias = "DCBUS";

        #region Fields
        protected CoordinationFaultEnum m_FaultType;
        protected CArcFlashPoint m_AvailableEnergy;
        protected CArcFlashPoint m_CalculatedEnergy;
        protected int m_Category;
        protected string m_Method;
        protected float m_Ibf;
        protected float m_Iarc;
        protected float m_Varc;
        protected string m_SourcePDID;
        protected float m_SourcePDIbf;
        protected float m_SourcePDIarc;
        protected float m_FCT;
        protected float m_AFPB;
        protected string m_Standard;
        protected float m_Gap;
        protected uint m_UserDefinedPDGID;
        protected uint m_UserDefinedPDIID;
        protected int m_TypeSelection;
        protected float m_CalculatedFCT;
        protected float m_UserDefinedFCT;
        protected bool m_FixedFCT;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Uses the global default property for the device name; the next constructor uses the
        /// given graph's default instead.
        /// </summary>
        public CDCBus() : this(CGraphProperties.DefaultGraphElementProperty(defaultDeviceName)) { }

        public CDCBus(CGraphProperties GraphProps) : this(GraphProps.GetDefaultGraphElementProperty(defaultDeviceName)) { }

        public CDCBus(CGraphElementProperties _Properties) : base(_Properties)
        {
            m_FaultType = CoordinationFaultEnum.Undefined;
            // -1 means no fault clearing time has been set, so FCT reads -1 until one of these is
            // assigned.
            m_CalculatedFCT = -1f;
            m_UserDefinedFCT = -1f;
            InitializeComponent();
            // Assumes the properties already hold the two arc flash children, allowable at index 0
            // and calculated at index 1.
            m_AvailableEnergy = new CArcFlashPoint(allowableEnergyName, m_Properties.GetChildProperty(0), this);
            m_CalculatedEnergy = new CArcFlashPoint(calculatedEnergyName, m_Properties.GetChildProperty(1), this);
            // Records the runtime type, so a subclass stores its own type rather than CDCBus.
            m_Properties.m_ElementType = GetType();
            m_SelectPath = new GraphicsPath();
            LinePen = Properties.CreateLinePen();
            m_AutoStarDamageElementType = DamageElementType.Bus;
        }
        #endregion Constructors

        #region Copying
        internal override object Clone()
        {
            CGraphElementProperties clonedProperties = (CGraphElementProperties)Properties.Clone();
            // The copy gets the default DBID, so it does not carry the source element's database
            // ID.
            clonedProperties.m_DBID = CGraphElement.DefaultDBID;
            CDCBus copy = new CDCBus(clonedProperties);
            copy.CopyValues(this);
            return copy;
        }

        internal void CopyValues(CDCBus Other)
        {
            // Copying runs between StartSettingValues and EndSettingValues; fields not assigned
            // here keep this instance's own values.
            StartSettingValues();
            base.CopyFrom(Other);
            m_FaultType = Other.m_FaultType;
            m_Method = Other.m_Method;
            m_Ibf = Other.m_Ibf;
            m_Iarc = Other.m_Iarc;
            m_Varc = Other.m_Varc;
            m_SourcePDID = Other.m_SourcePDID;
            m_SourcePDIbf = Other.m_SourcePDIbf;
            m_SourcePDIarc = Other.m_SourcePDIarc;
            m_FCT = Other.m_FCT;
            m_AFPB = Other.m_AFPB;
            m_Standard = Other.m_Standard;
            m_Gap = Other.m_Gap;
            m_AvailableEnergy.CopyFieldsFrom(Other.m_AvailableEnergy);
            m_CalculatedEnergy.CopyFieldsFrom(Other.m_CalculatedEnergy);
            EndSettingValues();
        }

        internal override void Copy(CGraphElement Other)
        {
            // Only another DC bus gets a full field copy; any other element goes through the base
            // copy alone.
            if (Other is CDCBus)
            {
                this.CopyValues((CDCBus)Other);
                return;
            }
            base.Copy(Other);
        }
        #endregion Copying

        #region Arc flash properties
        [global::FenbeRex.Editable]
        public string Method
        {
            get { return m_Method; }
            set { m_Method = value; }
        }

        [global::FenbeRex.PropertyFlag]
        public float CalculatedIf
        {
            // Write-only loader that shares its field with Ibf, so a value set here is read back
            // through Ibf.
            set { m_Ibf = value; }
        }

        [global::FenbeRex.Editable]
        public float Ibf
        {
            get { return m_Ibf; }
            set { m_Ibf = value; }
        }

        /// <summary>Arcing current in kA; stored in A.</summary>
        [global::FenbeRex.PropertyFlag]
        public float CalculatedIarc
        {
            // Converts kA to A: 12.5 stored as 12500, which Iarc returns as 12500 and IarckA as
            // 12.5.
            set { m_Iarc = value * 1000f; }
        }

        [global::FenbeRex.Editable]
        public float Iarc
        {
            get { return m_Iarc; }
            set { m_Iarc = value; }
        }

        [global::FenbeRex.Editable]
        public float IarckA
        {
            get { return m_Iarc / 1000f; }
            set { m_Iarc = value * 1000f; }
        }

        [global::FenbeRex.PropertyFlag]
        public float CalculatedVarc
        {
            set { m_Varc = value; }
        }

        [global::FenbeRex.Editable]
        public float Varc
        {
            get { return m_Varc; }
            set { m_Varc = value; }
        }

        public uint UserDefinedPDGID
        {
            get { return m_UserDefinedPDGID; }
            set { m_UserDefinedPDGID = value; }
        }

        public uint UserDefinedPDIID
        {
            get { return m_UserDefinedPDIID; }
            set { m_UserDefinedPDIID = value; }
        }

        /// <summary>Source protective device; empty when the fault clearing time is fixed.</summary>
        [global::FenbeRex.Editable]
        public string SourcePDID
        {
            get
            {
                // A fixed fault clearing time has no source device, so the stored ID is hidden and
                // an empty string is returned.
                if (m_FixedFCT)
                {
                    return string.Empty;
                }
                return m_SourcePDID;
            }
            set { m_SourcePDID = value; }
        }

        [global::FenbeRex.PropertyFlag]
        public float CalculatedPDIf
        {
            set { m_SourcePDIbf = value; }
        }

        [global::FenbeRex.Editable]
        public float SourcePDIbf
        {
            get { return m_SourcePDIbf; }
            set { m_SourcePDIbf = value; }
        }

        [global::FenbeRex.PropertyFlag]
        public float CalculatedPDIarc
        {
            // Same kA to A conversion as CalculatedIarc, for the source device's arcing current.
            set { m_SourcePDIarc = value * 1000f; }
        }

        [global::FenbeRex.Editable]
        public float SourcePDIarc
        {
            get { return m_SourcePDIarc; }
            set { m_SourcePDIarc = value; }
        }

        [global::FenbeRex.PropertyFlag]
        public float CalculatedFCT
        {
            get { return m_CalculatedFCT; }
            set { m_CalculatedFCT = value; }
        }

        [global::FenbeRex.PropertyFlag]
        public float UserDefinedFCT
        {
            get { return m_UserDefinedFCT; }
            set { m_UserDefinedFCT = value; }
        }

        [global::FenbeRex.PropertyFlag]
        public int FixedFCT
        {
            get
            {
                if (!m_FixedFCT)
                {
                    return 0;
                }
                return 1;
            }
            // Only 1 sets the flag; 0 or any other value, such as 2, clears it.
            set { m_FixedFCT = value == 1; }
        }

        /// <summary>Fault clearing time: the user defined one when fixed, otherwise the calculated one.</summary>
        [global::FenbeRex.Editable]
        public float FCT
        {
            // With the flag set, the user defined time is returned, otherwise the calculated one;
            // either may still be -1.
            get
            {
                if (m_FixedFCT)
                {
                    return UserDefinedFCT;
                }
                return CalculatedFCT;
            }
        }

        [global::FenbeRex.Editable]
        public float AFPB
        {
            get { return m_AFPB; }
            set { m_AFPB = value; }
        }

        [global::FenbeRex.Editable]
        public string Standard
        {
            get
            {
                if (Graph != null)
                {
                    // A standard code of "0" gives "IEC" and any other code "ANSI"; the value
                    // comes from the graph, not from the stored m_Standard field.
                    if (Graph.GetStandardCode() == "0")
                    {
                        return "IEC";
                    }
                    return "ANSI";
                }
                return string.Empty;
            }
        }

        [global::FenbeRex.PropertyFlag]
        public int TypeSelection
        {
            get { return m_TypeSelection; }
            set { m_TypeSelection = value; }
        }

        [global::FenbeRex.Editable]
        public string EquipmentType
        {
            get
            {
                // For example, 5 returns "Battery Rack"; -1 or 9, which lie outside the nine
                // entries, return an empty string.
                if (m_TypeSelection >= 0 && m_TypeSelection < equipmentTypes.Length)
                {
                    return equipmentTypes[m_TypeSelection];
                }
                return string.Empty;
            }
        }

        [global::FenbeRex.PropertyFlag]
        public float ConductorGap
        {
            // Write-only loader that shares its field with Gap.
            set { m_Gap = value; }
        }

        [global::FenbeRex.Editable]
        public float Gap
        {
            get { return m_Gap; }
            set { m_Gap = value; }
        }

        /// <summary>Nominal voltage in kV; also passed on to the arc flash points.</summary>
        [global::FenbeRex.Editable]
        public float NominalkV
        {
            get { return BaseVoltage / 1000f; }
            set
            {
                // Stored in volts: 0.125 kV becomes 125 V, and the getter divides by 1000 to give
                // 0.125 back.
                BaseVoltage = value * 1000f;
                // The null checks let the setter run while either arc flash point is still
                // unassigned; otherwise both points get the same base voltage.
                if (m_AvailableEnergy != null)
                {
                    m_AvailableEnergy.BaseVoltage = BaseVoltage;
                }
                if (m_CalculatedEnergy != null)
                {
                    m_CalculatedEnergy.BaseVoltage = BaseVoltage;
                }
            }
        }
        #endregion Arc flash properties

        #region Element overrides
        internal static CGraphElementProperties GetSavedProperties(CGraphProperties GraphProps, CDCBus Bus)
        {
            // A property stored for this bus's DBID takes precedence; otherwise the graph's
            // default is used, or the global default when there is no graph.
            if (GraphProps != null && GraphProps.m_GraphElementProps != null && GraphProps.m_GraphElementProps.ContainsElement(Bus.DBID))
            {
                return GraphProps.m_GraphElementProps.GetElement(Bus.DBID);
            }
            return GraphProps != null ? GraphProps.GetDefaultGraphElementProperty(defaultDeviceName) : CGraphProperties.DefaultGraphElementProperty(defaultDeviceName);
        }

        internal override string DeviceName()
        {
            return defaultDeviceName;
        }

        internal override CoordinationFaultEnum FaultType
        {
            get { return m_FaultType; }
            set { m_FaultType = value; }
        }

        internal override global::FenbeRex.LabelElement Label
        {
            get { return base.Label; }
            set
            {
                base.Label = value;
                // Only clearing the label is passed on to the arc flash points; a non-null label
                // is set on the bus alone.
                if (value == null)
                {
                    m_AvailableEnergy.Label = value;
                    m_CalculatedEnergy.Label = value;
                }
            }
        }
        #endregion Element overrides
    }
}
