using RenvaRex;
using System;
using System.Drawing;
using System.Collections;

using FenbeRex;
using System.Windows.Forms;

namespace LorraTix
{
    /// <summary>
    /// CBus is the representation of a Bus element.
    /// </summary>
    public partial class CBus : FenbeRex.ElementBase, IAutoStarDamageCurve, FenbeRex.IArcFlashElement
    {
        #region constants
        /// <summary>
        /// Device name
        /// </summary>
        public const string Alias = "BUS";
        #endregion

        #region Public constant strings
        /// <summary>
        /// device name for CBus element.
        /// </summary>
        internal static readonly string BusDeviceName = "Bus";

        /// <summary>
        /// device name for arc-flash info in CBus element.
        /// </summary>
        internal static readonly string ArcFlashBusDeviceName = "Bus (Arc-flash)";

        /// <summary>
        /// Display name for devices of this class
        /// </summary>
        internal static readonly string BusDisplayName = FenbeRex.ResourceText.GetText("OtiGr_Bus");

        /// <summary>
        /// name of fault curve
        /// </summary>
        internal static readonly string AllowableName = "Allowable";

        /// <summary>
        /// name of fault curve
        /// </summary>
        internal static readonly string CalcDefinedName = "Calc/Defined";

        /// <summary>
        /// display name of fault curve
        /// </summary>
        internal static readonly string AllowableLabel = FenbeRex.ResourceText.GetText("OtiGr_Allowable");

        /// <summary>
        /// display name of fault curve
        /// </summary>
        internal static readonly string CalcDefinedLabel = FenbeRex.ResourceText.GetText("OtiGr_Calc_Defined");

        /// <summary>
        /// label of CLD data energy source.
        /// </summary>
        internal static readonly string CalculatedLabel = FenbeRex.ResourceText.GetText("Calculated");

        /// <summary>
        /// label of CLD data energy source.
        /// </summary>
        internal static readonly string UserDefinedLabel = FenbeRex.ResourceText.GetText("User_Defined");

        /// <summary>
        /// label of source pd if
        /// </summary>
        internal static readonly string SourcePdIaName = "Source PD Ia";

        /// <summary>
        /// label of user-defined if
        /// </summary>
        internal static readonly string UserDefinedIaName = "User-Defined Ia";

        /// <summary>
        /// colors table entry used by the default properties.
        /// </summary>
        internal static CGraphElementColorsTableEntry DefaultColorsTableEntry = null;

        /// <summary>
        /// prototype properties for bus elements.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;

        #endregion Public constant strings

        #region Protected Member Variables

        /// <summary>
        /// fault type of bus element, phase or ground.
        /// </summary>
        protected CoordinationFaultEnum m_FaultType;

        /// <summary>
        /// Calculated Incident energy line and available data.
        /// </summary>
        protected CArcFlashCurve m_AvailableEnergy;

        /// <summary>
        /// Calculated Incident energy line and calculated data.
        /// </summary>
        protected CArcFlashCurve m_CalculatedEnergy;

        /// <summary>
        /// Ampacity marker element
        /// </summary>
        protected CBusAmpacityMarkerElement m_AmpacityMarker;

        /// <summary>
        /// transformer inrush element.
        /// </summary>
        protected CBusTransformerInrush m_TransformerInrush;

        /// <summary>
        /// all energy level curves
        /// </summary>
        protected CBusEnergyCurves m_AllEnergyCurves;

        /// <summary>
        /// bus if to fault
        /// </summary>
        protected CBusArcFlashFaultArrow m_ArcingCurrent;

        /// <summary>
        /// user defined if
        /// </summary>
        protected CBusArcFlashFaultArrow m_UDArcingCurrent;

        /// <summary>
        /// relaying element
        /// </summary>
        protected CRXBusNode m_RXElement;

        #endregion

        /// <summary>
        /// energy level category.
        /// </summary>
        protected int m_Category;

        /// <summary>
        /// available protection rating
        /// </summary>
        protected float m_AvailableProtectionRating;

        /// <summary>
        /// continuous amp element rating.
        /// </summary>
        protected float m_ContinuousAmp;

        /// <summary>
        /// bus rating type - continudous amps or fla.
        /// </summary>
        protected BusRatingType m_RatingType;

        // source
        /// <summary>
        /// calculated pdis
        /// </summary>
        protected float m_CalculatedPDIf;

        /// <summary>
        /// user-defined fault if
        /// </summary>
        protected float m_UserDefinedPDIf;

        /// <summary>
        /// source used to calc ppdif8
        /// </summary>
        protected DBID m_UserDefinedPDDBID;

        /// <summary>
        /// calculated source pd
        /// </summary>
        private DBID m_CalculatedPDDBID;

        /// <summary>
        /// nominal kv.
        /// </summary>
        protected float m_NominalkV;

        #region Constructors
        /// <summary>
        /// empty c'tor.
        /// </summary>
        public CBus()
            : this(CGraphProperties.DefaultGraphElementProperty(CBus.BusDeviceName))
        {
        }

        /// <summary>
        /// c'tor using the default bus properties of the given graph properties.
        /// </summary>
        public CBus(CGraphProperties GraphProps)
            : this(GraphProps.GetDefaultGraphElementProperty(CBus.BusDeviceName))
        {
        }

        /// <summary>
        /// default c'tor.
        /// </summary>
        /// <param name="_Properties">graph element properties to use in construction.</param>
        public CBus(CGraphElementProperties _Properties)
            : base(_Properties)
        {
            // initialize the element
            m_FaultType = CoordinationFaultEnum.Undefined;

            m_Category = -1;
            m_AvailableProtectionRating = CGraphElement.UnknownValue;
            m_ContinuousAmp = CGraphElement.UnknownValue;

            // calculated if
            m_CalculatedPDIf = CGraphElement.UnknownValue;
            m_UserDefinedPDIf = CGraphElement.UnknownValue;

            m_UserDefinedPDDBID = new DBID();

            m_NominalkV = CGraphElement.UnknownValue;

            m_CalculatedPDDBID = new DBID();

            // Create data vectors and annotation elements.
            InitializeComponent();

            // create incident energy lines.
            m_AvailableEnergy = new CArcFlashCurve(CBus.AllowableLabel, this);
            m_CalculatedEnergy = new CArcFlashCurve(CBus.CalcDefinedLabel, this);

            // ampacity marker element
            m_AmpacityMarker = new CBusAmpacityMarkerElement(m_Properties.GetChild(2), this);

            // transformer inrush curve.
            m_TransformerInrush = new CBusTransformerInrush(m_Properties.GetChild(3), this);

            // all energy curves
            m_AllEnergyCurves = new CBusEnergyCurves(m_Properties.GetChild(4), this);

            // arcing current
            m_ArcingCurrent = new CBusArcFlashFaultArrow(this, Properties.GetChild(5), CBus.SourcePdIaName, CoordinationFaultEnum.Phase, 0);

            // user-defined arcing current
            m_UDArcingCurrent = new CBusArcFlashFaultArrow(this, Properties.GetChild(6), CBus.UserDefinedIaName, CoordinationFaultEnum.Phase, 0);

            // relaying connection point
            m_RXElement = new CRXBusNode(Properties.GetChild(7), this);

            // set type of this element - used for caching data
            m_Properties.m_ElementType = this.GetType();

            // create an empty path
            m_SelectPath = new System.Drawing.Drawing2D.GraphicsPath();

            // plot should always color the line with the low light, for performance reasons.  Therefore this MUST be done
            // for each object inserted to the graph.  Should occur after creating element and plot vector.  This is a per-design
            // decision.
            LinePen = Properties.LowligtLinePen();

            m_AutoStarDamageElementType = DamageElementType.Bus;
        }
        #endregion Constructors

        /// <summary>
        /// Send copy of CBus.
        /// </summary>
        /// <returns>The copy.</returns>
        internal override object Clone()
        {
            // make new properties
            CGraphElementProperties gepNewProps = (CGraphElementProperties)Properties.Clone();
            // need unique dbids, new bus (and children) will have unique ids
            gepNewProps.m_DBID = CGraphElement.DefaultDBID;

            CBus bNew = new CBus(gepNewProps);

            // copy values into
            bNew.CopyFrom(this);

            // return new copy
            return bNew;
        }

        /// <summary>
        /// Deep copy.
        /// </summary>
        /// <param name="bOriginal">The object we're copying.</param>
        internal void CopyFrom(CBus bOriginal)
        {
            // ignore events from here, since we are adding a couple of them.
            StartSettingValues();

            // copy the superclass
            base.CopyFrom(bOriginal);

            // now a couple of things specific to bus
            m_FaultType = bOriginal.m_FaultType;
            m_Category = bOriginal.m_Category;
            m_AvailableProtectionRating = bOriginal.m_AvailableProtectionRating;

            // copy graphelement objects copy
            m_AvailableEnergy.CopyArcFlashValues(bOriginal.m_AvailableEnergy);
            m_CalculatedEnergy.CopyArcFlashValues(bOriginal.m_CalculatedEnergy);
            m_AmpacityMarker.Copy(bOriginal.m_AmpacityMarker);
            m_TransformerInrush.CopyFrom(bOriginal.m_TransformerInrush);
            m_ContinuousAmp = bOriginal.m_ContinuousAmp;
            m_RatingType = bOriginal.m_RatingType;
            m_AllEnergyCurves.Copy(bOriginal.m_AllEnergyCurves);
            m_UDArcingCurrent.CopyFrom(bOriginal.m_UDArcingCurrent);
            m_ArcingCurrent.CopyFrom(bOriginal.m_ArcingCurrent);
            m_CalculatedPDIf = bOriginal.m_CalculatedPDIf;
            m_UserDefinedPDIf = bOriginal.m_UserDefinedPDIf;
            this.m_UserDefinedPDDBID = bOriginal.m_UserDefinedPDDBID;

            // Restore settings after our local copies
            EndSettingValues();
        }

        /// <summary>
        /// Copy attributes from the given element.
        /// </summary>
        /// <param name="Other">The element we're copying</param>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is CBus)
                CopyFrom((CBus)Other);
            else
                base.Copy(Other);
        }

        /// <summary>
        /// Add a sub-graph-element
        /// </summary>
        /// <param name="newElement">Sub element.</param>
        internal override void Add(CGraphElement newElement)
        {
            base.Add(newElement);

            // Special code to handle situations where the data is stored in the child element properties vs our own.
            // Normally our Initialize() function explicitly adds these props into our properties, but due to a bug there
            // were situations where it was not done, this fixes that.
            // Have to be careful here though that we are not the base config of that element, since in that case the data
            // is already inside us.

            // If this new element is our child its not inside us.  Also if our element list is bigger than the child
            // list we already contain the child.  This can happen if we do a copy and the new object contains more children.
            // If we don't check for this then the new child might steal some other elements props, which is bad.
            if (newElement.Properties == m_Properties && m_Properties.m_ChildProps != null && (childElements.Count <= m_Properties.m_ChildProps.Count))
            {
                // Child elements and child property sets are matched by the position of the
                // element in our own list.
                int index = childElements.IndexOf(newElement); // our list may not be in the same order as the child props list.
                if (0 <= index)
                {
                    // Find our child props reference for this element
                    CGraphElementProperties gepMine = m_Properties.GetChild(index);
                    // Assigning the child its own property set detaches it from the parent's
                    // properties from here on.
                    if (gepMine != null)
                    {
                        // An explicit set, even to a null value, takes them out of the parent 
                        // control, which is what we want in this case.  Use the parents from here
                        newElement.Properties = gepMine;
                    }
                }
            }
        }

        /// <summary>
        /// Initialize with a set of property values
        /// </summary>
        /// <param name="Props">New set of properties</param>
        internal override void ApplyProperties(CGraphElementProperties Props)
        {
            // Version checks run oldest-first so each upgrade step sees the children added by the
            // earlier ones.
            if (Props.m_Version < 10.9001)
            {
                Props.m_GroundVisible = false;
            }
            if (Props.m_Version < 7.08013f)
            {
                Props.m_UserAdjustable = true;
                Props.m_SingleSelectable = true;
                Props.SetDescription(CBus.BusDisplayName);
                // Children 0 and 1 are the allowable and calculated/defined energy curves, in the
                // same order the prototype adds them.
                CGraphElementProperties gepCurve = Props.GetChild(0);
                gepCurve.SetDescription(CBus.AllowableLabel);
                gepCurve.m_CurveAdjustable = true;
                gepCurve = Props.GetChild(1);
                gepCurve.SetDescription(CBus.CalcDefinedLabel);
                gepCurve.m_CurveAdjustable = true;

                // add the other elements... In patch 6.01d version in which these 
                // properties were added for the first time, some control files
                // intentionally were missing the "Ampacity Marker" property(yes, there 
                // was a reason to have it). To avoid loading patches from source code
                // when project was missing the marker, these properties will be added
                // manually here.
                Props.DefaultChildren(CBusAmpacityMarkerElement.GetBusProperties().Clone() as CGraphElementProperties, 2);
                Props.DefaultChildren(CBusTransformerInrush.GetCurrentUnit().Clone() as CGraphElementProperties, 3);
            }

            if (11.09f > Props.m_Version)
            {
                Props.DefaultChildren(CBusEnergyCurves.GetDefaultProperties().Clone() as CGraphElementProperties, 4);
            }


            // Exactly five children means the set was saved before the two arcing-current arrows
            // existed, so slots 5 and 6 are filled from the prototype.
            if (Props.ChildCount == 5)
            {
                CGraphElementProperties gepNewCLDData = AnyChildPresentAndEnabled().GetChild(5).Clone() as CGraphElementProperties;
                Props.DefaultChildren(gepNewCLDData, 5);

                CGraphElementProperties gepNewCLDData1 = AnyChildPresentAndEnabled().GetChild(6).Clone() as CGraphElementProperties;
                Props.DefaultChildren(gepNewCLDData1, 6);
            }


            // Older sets stored the arrow children as plain fault arrows; the type is switched so
            // that loading creates bus arcing-current arrows for them.
            if (12.5f > Props.m_Version && Props.m_ChildProps != null)
            {
                foreach (CGraphElementProperties gep in Props.m_ChildProps)
                {
                    if (gep.m_ElementType == typeof(CFaultArrow))
                    {
                        gep.m_ElementType = typeof(CBusArcFlashFaultArrow);
                    }
                }
            }

            // Sets older than this have no relaying-node child; slot 7 is filled from the
            // prototype so the constructor's GetChild(7) finds one.
            if (12.5006f > Props.m_Version)
            {
                CGraphElementProperties gepNewRXNode = AnyChildPresentAndEnabled().GetChild(7).Clone() as CGraphElementProperties;
                Props.DefaultChildren(gepNewRXNode, 7);
            }

            base.ApplyProperties(Props);
        }

        /// <summary>
        /// returns the AFPB for this bus - not available, always -1.
        /// </summary>
        [FenbeRex.PropertyFlag]
        public float AFPB
        {
            get
            {
                return -1;
            }
            set
            {
                // don't do anything.
            }
        }

        /// <summary>
        /// Energy Level Curves, one per category
        /// </summary>
        public CBusEnergyCurves AllEnergyLevelCurves
        {
            get
            {
                return m_AllEnergyCurves;
            }
        }

        /// <summary>
        /// Base voltage (in V) function. Set and gets the voltage for this
        /// object. Used for MultiPlot function.
        /// </summary>
        [FenbeRex.Editable]
        public override float BasekV
        {
            get
            {
                return base.BasekV;
            }
            set
            {
                base.BasekV = value;

                // Only values valid on a log scale reach the marker and inrush, so they keep their
                // last good kV otherwise.
                if (CMathLib.ValidLogFloat(value))
                {
                    m_AmpacityMarker.BasekV = value;
                    m_TransformerInrush.BasekV = value;
                }
            }
        }

        /// <summary>
        /// Bus node element.
        /// </summary>
        public CRXBusNode BusNode
        {
            get
            {
                return m_RXElement;
            }
        }

        /// <summary>
        /// Initializes the voltage on the children objects.
        /// </summary>
        protected void UpdateVoltage()
        {
            // m_BaseV is in volts; dividing by 1000 gives kV, so 13800 becomes 13.8.
            float fBaseV = m_BaseV / 1000;

            // In Auto STAR mode use the auto-shift voltage when it is valid.
            if (this.AutoStarGraphMode && CMathLib.ValidLogFloat(AutoShiftkV))
            {
                fBaseV = AutoShiftkV;
            }

            // With no usable base or auto-shift voltage, the nominal kV is the fallback.
            if (0 >= fBaseV)
            {
                fBaseV = this.NominalkV;
            }

            // Children get the unknown marker unless the chosen voltage passes the log-scale
            // validity check.
            float f = CGraphElement.UnknownValue;

            if (CMathLib.ValidLogFloat(fBaseV))
            {
                f = fBaseV;
            }

            m_AmpacityMarker.BasekV = f;
            m_TransformerInrush.BasekV = f;
            m_ArcingCurrent.BasekV = f;
            m_UDArcingCurrent.BasekV = f;

            return;
        }

        /// <summary>
        /// Energy Category,used to find the energy level curves.
        /// </summary>
        [FenbeRex.Editable]
        public int Category
        {
            get
            {
                return m_Category;
            }
            set
            {
                m_Category = value;
            }
        }

        /// <summary>
        /// Size of the continuous ampacity line
        /// </summary>
        [FenbeRex.Editable]
        public float ContinuousAmp
        {
            get
            {
                return m_ContinuousAmp;
            }
            set
            {
                m_ContinuousAmp = value;
            }
        }

        /// <summary>
        /// returns the FLA for this bus - default value is used if one isn't found.
        /// </summary>
        public float FLA
        {
            get
            {
                return ContinuousAmp;
            }
        }

        /// <summary>
        /// Available Protection Rating, derived from available-protection-rating
        /// curve property.
        /// </summary>
        [FenbeRex.Editable]
        public float AvailableProtectionRating
        {
            get
            {
                return m_AvailableProtectionRating;
            }
            set
            {
                m_AvailableProtectionRating = value;
            }
        }

        /// <summary>
        /// Return default properties as defined in the device properties
        /// </summary>
        /// <returns>Default properties for this kind of device</returns>
        internal override CGraphElementProperties DefaultProperties()
        {
            // Without a graph or a graph load key there are no per-graph properties, so the global
            // or prototype set is used.
            if (null == Graph || string.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
                return AnyChildPresentAndEnabled();

            return GetPropertiesForGraph(Graph.GetSavedGraphProperties(), this);
        }

        /// <summary>
        /// Device name of this element.
        /// </summary>
        /// <returns></returns>
        internal override string DeviceName()
        {
            return CBus.BusDeviceName;
        }

        /// <summary>
        /// fault type of bus element, phase or ground.
        /// </summary>
        internal override CoordinationFaultEnum FaultType
        {
            get
            {
                return m_FaultType;
            }
            set
            {
                m_FaultType = value;
                m_ArcingCurrent.FaultType = value;
                m_UDArcingCurrent.FaultType = value;
                return;
            }
        }

        /// <summary>
        /// Internal function to gets/set the explicit user defined if
        /// </summary>
        public float UserDefinedIa
        {
            get
            {
                return this.m_UDArcingCurrent.CurrentValue / 1000f;
            }
            set
            {
                this.m_UDArcingCurrent.CurrentValue = value * 1000f;
            }
        }

        /// <summary>
        /// Calculated source pd DBID group id.
        /// </summary>
        public uint CalculatedPDGID
        {
            set
            {
                m_CalculatedPDDBID.gid = value;
            }
        }

        /// <summary>
        /// Calculated source pd DBID instance id.
        /// </summary>
        public uint CalculatedPDIID
        {
            set
            {
                m_CalculatedPDDBID.iid = value;
            }
        }

        /// <summary>
        /// Source pd DBID
        /// </summary>
        public DBID SourcePdDbid
        {
            get
            {
                return m_CalculatedPDDBID;
            }
        }

        /// <summary>
        /// pdif8 calculated from device pdid8
        /// </summary>
        public float CalculatedPDIf
        {
            get
            {
                return m_CalculatedPDIf;
            }
            set
            {
                m_CalculatedPDIf = value;

                // An explicit user-defined source device with a usable user-defined value wins
                // over the calculated value; setting either value re-runs this same choice, so the
                // arrow always reflects the latest pair.
                if(m_UserDefinedPDDBID.IsExplicit() && CMathLib.ValidLogFloat(m_UserDefinedPDIf))
                {
                    // use the user-defined source pd
                    m_ArcingCurrent.CurrentValue = m_UserDefinedPDIf * 1000f;
                    return;
                }
                else if (CMathLib.ValidLogFloat(m_CalculatedPDIf))
                {
                    // use the default value
                    m_ArcingCurrent.CurrentValue = m_CalculatedPDIf * 1000f;
                    return;
                }

                // give up
                m_ArcingCurrent.CurrentValue = CGraphElement.UnknownValue;
            }
        }


        /// <summary>
        /// User defined pdif8
        /// </summary>
        public float UserDefinedPDIf
        {
            get
            {
                return m_UserDefinedPDIf;
            }
            set
            {
                m_UserDefinedPDIf = value;

                // Same precedence as in CalculatedPDIf: an explicit user-defined source with a
                // valid value first, then the calculated value, otherwise unknown.
                if (m_UserDefinedPDDBID.IsExplicit() && CMathLib.ValidLogFloat(m_UserDefinedPDIf))
                {
                    // use the user-defined source pd
                    m_ArcingCurrent.CurrentValue = m_UserDefinedPDIf * 1000f;
                    return;
                }
                else if (CMathLib.ValidLogFloat(m_CalculatedPDIf))
                {
                    // use the default value
                    m_ArcingCurrent.CurrentValue = m_CalculatedPDIf * 1000f;
                    return;
                }

                // give up
                m_ArcingCurrent.CurrentValue = CGraphElement.UnknownValue;
            }
        }

        /// <summary>
        /// turn on/off plotting the line on both
        /// </summary>
        public bool UDTCCPlotArcing
        {
            set
            {
                // 1 selects the user-defined reference kV on both arrows, 0 clears it.
                m_UDArcingCurrent.ReferencekVMelnetor = (ReferenceVoltageSelection)(value ? 1 : 0);
                m_ArcingCurrent.ReferencekVMelnetor = (ReferenceVoltageSelection)(value ? 1 : 0);
            }
        }

        /// <summary>
        /// User-defined reference kV for both arcing current arrows.
        /// </summary>
        public float UserDefinedRefkV
        {
            set
            {
                m_ArcingCurrent.UDBasekV = value;
                m_UDArcingCurrent.UDBasekV = value;
            }
        }

        /// <summary>
        /// Source pd DBID
        /// </summary>
        public uint UserDefinedPDIID
        {
            get
            {
                return m_UserDefinedPDDBID.iid;
            }
            set
            {
                m_UserDefinedPDDBID.iid = value;
            }
        }

        /// <summary>
        /// Source pd DBID
        /// </summary>
        public uint UserDefinedPDGID
        {
            get
            {
                return m_UserDefinedPDDBID.gid;
            }
            set
            {
                m_UserDefinedPDDBID.gid = value;
            }
        }

        /// <summary>
        /// DBID for the device to use as the explicit if source.
        /// </summary>
        public DBID UserDefinedPDDBID
        {
            get
            {
                return m_UserDefinedPDDBID;
            }
        }
        #region Static Methods

        /// <summary>
        /// On demand construction of prototype properties object used during
        /// construction of this object instance.
        /// </summary>
        /// <returns>Reference to the properties object for these sorts of objects</returns>
        internal static CGraphElementProperties AnyChildPresentAndEnabled()
        {
            // A globally registered bus property set takes precedence over the cached prototype;
            // the prototype is built on demand by AnyChildPresentAndEnabledFlag.
            CGraphElementProperties gep = CGraphProperties.FindGlobalElementProperty(BusDeviceName);

            if (null != gep)
                return gep;

            return AnyChildPresentAndEnabledFlag();
        }

        /// <summary>
        /// On demand construction of prototype properties object used during
        /// construction of this object instance.
        /// </summary>
        /// <param name="GraphProps">Graph properties to check for customized version</param>
        /// <param name="S">Node to search for in the properties object</param>
        /// <returns>Reference to the properties object for these sorts of objects</returns>
        internal static CGraphElementProperties GetPropertiesForGraph(CGraphProperties GraphProps, CBus S)
        {
            // A property set saved for this bus's DBID in the graph takes precedence over the
            // shared default.
            if (null != GraphProps && null != GraphProps.m_GraphElementProps
                && GraphProps.m_GraphElementProps.Contains(S.DBID))
                return GraphProps.m_GraphElementProps.Get(S.DBID);

            return AnyChildPresentAndEnabled();
        }

        /// <summary>
        /// On demand construction of prototype properties object used during
        /// construction of this object instance.
        /// </summary>
        internal static CGraphElementProperties AnyChildPresentAndEnabledFlag()
        {
            // first appearance of this property group.
            if (null == s_DefaultProperty)
            {
                DefaultColorsTableEntry = new CGraphElementColorsTableEntry(
                    CBus.BusDeviceName,
                    new CGraphElementColorFillProperty[] {
                            new CGraphElementColorFillProperty(System.Drawing.Color.Sienna, LORDELINLineStyleEnum.Solid, 1f),
                            new CGraphElementColorFillProperty(System.Drawing.Color.Blue, LORDELINLineStyleEnum.Solid, 1f),
                            new CGraphElementColorFillProperty(System.Drawing.Color.Black, LORDELINLineStyleEnum.Solid, 1f),
                            new CGraphElementColorFillProperty(System.Drawing.Color.Green, LORDELINLineStyleEnum.Solid, 1f),
                            new CGraphElementColorFillProperty(System.Drawing.Color.DarkGoldenrod, LORDELINLineStyleEnum.Solid, 1f),
                            new CGraphElementColorFillProperty(System.Drawing.Color.Firebrick, LORDELINLineStyleEnum.Solid, 1f),
                            new CGraphElementColorFillProperty(System.Drawing.Color.Turquoise, LORDELINLineStyleEnum.Solid, 1f),
                            new CGraphElementColorFillProperty(System.Drawing.Color.Olive, LORDELINLineStyleEnum.Solid, 1f),
                            new CGraphElementColorFillProperty(System.Drawing.Color.Orange, LORDELINLineStyleEnum.Solid, 1f),
                            new CGraphElementColorFillProperty(System.Drawing.Color.OrangeRed, LORDELINLineStyleEnum.Solid, 1f)
                    }
                );

                s_DefaultProperty = new CGraphElementProperties(
                    BusDeviceName,
                    BusDisplayName,
                    DefaultColorsTableEntry,
                    FenbeRex.ArcFlashLabelFormats.LayoutMode(),
                    new string[] { }, // no arrows
                    typeof(CBus)
                );

                // not visible by default.
                s_DefaultProperty.SetDefaultVisible(false);

                // these are the the other elements, the curves, associated with this one.
                CGraphElementProperties gepCurve = new CGraphElementProperties(
                    CBus.AllowableName,
                    CBus.AllowableLabel,
                    DefaultColorsTableEntry,
                    FenbeRex.ArcFlashLabelFormats.LayoutMode(), FenbeRex.ArcFlashLabelFormats.AutoLocation(), typeof(CArcFlashCurve)
                );
                CGraphElementProperties gepCurve2 = new CGraphElementProperties(
                    CBus.CalcDefinedName,
                    CBus.CalcDefinedLabel,
                    DefaultColorsTableEntry,
                    FenbeRex.ArcFlashLabelFormats.LayoutMode(), FenbeRex.ArcFlashLabelFormats.AutoLocation(), typeof(CArcFlashCurve)
                );
                s_DefaultProperty.m_SingleSelectable = true;


                gepCurve.SetDefaultVisible(false);
                gepCurve.m_CurveAdjustable = true;
                gepCurve2.SetDefaultVisible(false);
                gepCurve2.m_CurveAdjustable = true;

                s_DefaultProperty.AddChild(gepCurve);
                s_DefaultProperty.AddChild(gepCurve2);
                // ampacity marker
                CGraphElementProperties gepSubElement = CBusAmpacityMarkerElement.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                gepSubElement.SetVisible(false);
                s_DefaultProperty.AddChild(gepSubElement);
                // inrush
                gepSubElement = CBusTransformerInrush.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                gepSubElement.SetVisible(false);
                s_DefaultProperty.AddChild(gepSubElement);
                // energy curves. energy
                gepSubElement = CBusEnergyCurves.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                gepSubElement.SetDefaultVisible(false);
                s_DefaultProperty.AddChild(gepSubElement);

                // pdif8 calc
                gepSubElement = CFaultArrow.BuildDefaultProperties().Clone() as CGraphElementProperties;
                gepSubElement.SetName("Calculated Arcing Current");
                gepSubElement.SetDescription(CBus.SourcePdIaName);
                // The shared fault-arrow defaults are retyped so these children create bus
                // arcing-current arrows.
                gepSubElement.m_ElementType = typeof(CBusArcFlashFaultArrow);
                s_DefaultProperty.AddChild(gepSubElement);
                // ud ia
                gepSubElement = CFaultArrow.BuildDefaultProperties().Clone() as CGraphElementProperties;
                gepSubElement.SetName("UD Arcing Current");
                gepSubElement.SetDescription(CBus.UserDefinedIaName);
                gepSubElement.m_ElementType = typeof(CBusArcFlashFaultArrow);
                s_DefaultProperty.AddChild(gepSubElement);

                CGraphElementProperties gepSubProps = new CGraphElementProperties(
                    CRXBusNode.s_DeviceName,
                    CRXBusNode.s_DeviceDisplayName,
                    CBus.DefaultColorsTableEntry,
                    CRXBusNodeLabel.GetDefaultFormatStrings(),
                    typeof(CRXBusNode)
                );
                s_DefaultProperty.AddChild(gepSubProps);
            }

            return s_DefaultProperty;
        }

        /// <summary>
        /// Returns the specific sub-curve which has the given name
        /// </summary>
        /// <param name="Index">Index of sub-curve</param>
        /// <returns>Sub-curve or null if there is none by this name</returns>
        internal override CGraphElement GetItem(string Index)
        {
            // see if its one of our normal curves
            CGraphElement gel = base.GetItem(Index);

            // Names not found among the base sub-curves are looked up in the energy-level curves.
            if (gel == null)
            {
                gel = this.m_AllEnergyCurves.GetItem(Index);
            }

            return gel;
        }

        /// <summary>
        /// The db has opened, give the device a chance to set things up from other devices.
        /// </summary>
        /// <param name="StarOwner"></param>
        /// <returns></returns>
        internal override bool ApplyOLElementData(FenbeRex.IOneLineHost StarOwner)
        {
            // set the max error as false by default
            bool bCausesMaxError = false;

            if (null != StarOwner)
            {
                // Auto STAR mode always counts as needing a recalculation, so short-circuit values
                // are refreshed then as well.
                bCausesMaxError = StarOwner.ApplyOLElementData(this) || Graph.GetCalculationMode() == CalculationMode.AutoStar;

                if (true == bCausesMaxError)
                {
                    this.UpdateShortCircuitValues();
                }
            }

            return bCausesMaxError;
        }

        /// <summary>
        /// Accept a property visitor instance.
        /// </summary>
        public override void Accept(FenbeRex.IElementVisitor V)
        {
            V.VisitBus(this);
        }

        /// <summary>
        /// Set the values related to this choice item
        /// </summary>
        /// <param name="Attrs">Hashtable of values</param>
        internal override bool ApplyRequiredAttributes(System.Collections.Hashtable Attrs, out bool bNeedLibData)
        {
            if (!base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
                return false;

            float f = 0;
            bool bSet = false;

            // allow empty string or else nominal will not ever appear to be blank!
            if (base.ProcessXMLAttribute("NominalkV", Attrs, ref f) && CMathLib.ValidLogFloat(f))
            {
                this.NominalkV = f;
                bSet = true;
            }
            else
            {
                Log(FenbeRex.ResourceText.GetText("Bus_nominal_kV_is_not_specified"), string.Format(CGraphElement.s_XmlFormatEditTab, FenbeRex.ResourceText.GetText("UserCurve_Info")));
                return false;
            }

            // --------------- set base kV
            String s = "BasekV";
            // Base kV from the attribute is applied only to temporary buses; others get it from
            // project data in UpdateShortCircuitValues.
            if (base.ProcessXMLAttribute(s, Attrs, ref f) && this.Temporary && CMathLib.ValidLogFloat(f))
            {
                this.BasekV = f;
            }

            // --------------- set rating type
            int iVal = 0;
            if (base.ProcessXMLAttribute("RatingType", Attrs, ref iVal))
            {
                this.RatingType = iVal;

                // A rating type of none zeroes the continuous amps and disables the ampacity
                // marker, which also skips reading its attributes below.
                if (BusRatingType.BUS_RATING_TYPE_NONE == this.RatingTypeEnum)
                {
                    ContinuousAmp = 0f;
                    m_AmpacityMarker.Available = false;
                }
            }

            if (m_AmpacityMarker.Available)
            {
                bool bTemp = false;

                if (base.ProcessXMLAttribute("PlotBusContAmp", Attrs, PlotBusContAmp, ref bTemp))
                {
                    PlotBusContAmp = bTemp;
                }

                if (base.ProcessXMLAttribute("ContinuousAmp", Attrs, ref f))
                {
                    this.ContinuousAmp = f;

                    // Set warning or some such.
                    if (!CMathLib.ValidLogFloat(f))
                    {
                        Log(
                            FenbeRex.ResourceText.GetText("OtiGr_Ampacity_Marker_Rated_continuous_amps_equals_zero"),
                            string.Format(CGraphElement.s_XmlFormatEditTab, FenbeRex.ResourceText.GetText("OtiGr_Edit_tab_Rating"))
                        );
                        m_AmpacityMarker.Available = false;
                    }
                }
            }

            bool b = false;

            // --------------- set show transformer inrush
            if (base.ProcessXMLAttribute("PlotTotalXfmrInrush", Attrs, PlotTotalXfmrInrush, ref b))
            {
                PlotTotalXfmrInrush = b;
            }

            // --------------- available energy
            m_AvailableEnergy.Enabled = false;
            m_AvailableEnergy.Name = CBus.AllowableName;

            s = "ShowAvailableEnergyTCC";
            if (Attrs.ContainsKey(s))
            {
                String strVal = (String)Attrs[s];
                m_AvailableEnergy.Enabled = "1" == strVal;
                Attrs.Remove(s);
            }

            // --------------- show calculated energy                      -------------
            m_CalculatedEnergy.Enabled = false;

            s = "ShowCalcEnergyTCC";
            if (Attrs.ContainsKey(s))
            {
                String strVal = (String)Attrs[s];
                m_CalculatedEnergy.Enabled = "1" == strVal;
                Attrs.Remove(s);
            }

            s = "CalcDataSource";
            if (Attrs.ContainsKey(s))
            {
                String strVal = (String)Attrs[s];
                // Only "1" selects the user-defined label; any other value names the curve as
                // calculated.
                if ("1" == strVal)
                {
                    m_CalculatedEnergy.Name = LorraTix.CBus.UserDefinedLabel;
                }
                else
                {
                    m_CalculatedEnergy.Name = LorraTix.CBus.CalculatedLabel;
                }
                Attrs.Remove(s);
            }

            // --------------- show all levels
            s = "ShowAllEnergyCatTCC";
            bool bVisible = false;
            if (base.ProcessXMLAttribute(s, Attrs, ref bVisible))
            {
                m_AllEnergyCurves.Enabled = bVisible;
                m_AllEnergyCurves.FixCurveNames();
            }

            // udif from device.
            s = "CalcOrUDRefkV";
            if (base.ProcessXMLAttribute(s, Attrs, ref bVisible))
            {
                m_UDArcingCurrent.Enabled = bVisible;
            }

            // calc pdif8 vs user-defined explicit pdid8.
            s = "CalcOrUDSourcePD";
            if (base.ProcessXMLAttribute(s, Attrs, ref bVisible))
            {
                m_ArcingCurrent.Enabled = bVisible;
            }
            

            // Missing project values default to 0 for each part of the source-device ids.
            this.UserDefinedPDGID = (uint)GetProjectValue(this.DBID, "UserDefinedPDGID", 0);
            this.UserDefinedPDIID = (uint)GetProjectValue(this.DBID, "UserDefinedPDIID", 0);

            this.CalculatedPDGID = (uint)GetProjectValue(this.DBID, "CalculatedPDGID", 0);
            this.CalculatedPDIID = (uint)GetProjectValue(this.DBID, "CalculatedPDIID", 0);

            // return whether we have to recalculate
            return base.AnyChildPresentAndEnabledFlag() || this.Graph.m_CalculationMode == CalculationMode.AutoStar;
        }

        internal override void ApplyDataUpdates()
        {
            // -1 is the default when no project value exists; it fails the validity check and
            // leaves the arcing arrow unknown.
            this.CalculatedPDIf = GetProjectValue(this.DBID, "CalculatedPDIf", -1);
            this.UserDefinedPDIf = GetProjectValue(this.DBID, "UserDefinedPDIf", -1);

            // Voltages are pushed before the arrows update so they work with the current kV.
            UpdateVoltage();

            m_ArcingCurrent.ApplyDataUpdates();
            m_UDArcingCurrent.ApplyDataUpdates();

            base.ApplyDataUpdates();
        }
        #endregion Static Methods


        #region Overrides
            /// <summary>
            /// Get/set the label to use on each curve...
            /// </summary>
            internal override FenbeRex.LabelElement Label
            {
                get
                {
                    return m_Label;
                }
                set
                {
                    base.Label = value;

                    // Child curve labels are cleared only when the label is removed; a non-null
                    // label is not passed to the children.
                    if (null == value)
                    {
                        // set all of my curve labels to this too.
                        m_AvailableEnergy.Label = value;
                        m_CalculatedEnergy.Label = value;
                        m_AmpacityMarker.Label = value;
                        m_TransformerInrush.Label = value;
                        m_AllEnergyCurves.Label = value;
                    }
                }
            }


        /// <summary>
        /// Default label position
        /// </summary>
        internal override System.Drawing.PointF DefaultLabelPosition
        {
            get
            {
                return PointF.Empty;
            }
        }

        /// <summary>
        /// We have invisible curves, log this..
        /// </summary>
        internal override void LogInvisibleCurves()
        {
            base.LogInvisibleCurves();
        }

        /// <summary>
        /// Manufacturer of the device
        /// </summary>
        [FenbeRex.PropertyFlag]
        public override string Manufacturer
        {
            get
            {
                return base.Manufacturer;
            }
            set
            {
                base.Manufacturer = value;
            }
        }

        /// <summary>
        /// Model of the device
        /// </summary>
        [FenbeRex.PropertyFlag]
        public override string Model
        {
            get
            {
                return base.Model;
            }
            set
            {
                base.Model = value;
            }
        }

        /// <summary>
        /// Nominal kV
        /// </summary>
        [FenbeRex.Editable]
        public float NominalkV
        {
            get
            {
                return m_NominalkV;
            }
            set
            {
                m_NominalkV = value;

                // Nominal kV is stored in volts on the element and its curves, so 0.48 kV gives
                // 480 V.
                BaseVoltage = value * 1000;

                // Children are null-checked because this setter can run from the base constructor
                // before they are created.
                if (m_AvailableEnergy != null)
                    m_AvailableEnergy.BaseVoltage = BaseVoltage;

                if (m_CalculatedEnergy != null)
                    m_CalculatedEnergy.BaseVoltage = BaseVoltage;

                if (m_TransformerInrush != null)
                    m_TransformerInrush.BaseVoltage = BaseVoltage;

                if (m_AmpacityMarker != null)
                    m_AmpacityMarker.BaseVoltage = BaseVoltage;

                if (m_AllEnergyCurves != null)
                {
                    m_AllEnergyCurves.BaseVoltage = BaseVoltage;
                    m_AllEnergyCurves.SetSubElementBaseVoltage(BaseVoltage);
                }
            }
        }

        /// <summary>
        /// Buses have no fault arrow curves to select.
        /// </summary>
        internal override void SelectFaultArrowCurves(FenbeRex.FaultArrowKind FaultArrowType, bool Value)
        {
        }

        #endregion

        #region arc-flash curves
        /// <summary>
        /// show the available energy curve
        /// </summary>
        public bool ShowAvailableEnergy
        {
            get
            {
                return CGraphElement.AvailableAndEnabled(m_AvailableEnergy);
            }
        }

        /// <summary>
        /// show the calculated energy curve
        /// </summary>
        public bool ShowCalculatedEnergy
        {
            get
            {
                return CGraphElement.AvailableAndEnabled(m_CalculatedEnergy);
            }
        }

        /// <summary>
        /// show/hide ampacity marker.
        /// </summary>
        [FenbeRex.PropertyFlag]
        public bool PlotBusContAmp
        {
            get
            {
                return CGraphElement.AvailableAndEnabled(m_AmpacityMarker);
            }
            set
            {
                if (null != m_AmpacityMarker)
                    m_AmpacityMarker.Enabled = value;
            }
        }

        /// <summary>
        /// show/hide original xfmr inrush
        /// </summary>
        [FenbeRex.PropertyFlag]
        public bool PlotTotalXfmrInrush
        {
            get
            {
                return CGraphElement.AvailableAndEnabled(m_TransformerInrush);
            }
            set
            {
                if (null != m_TransformerInrush)
                    m_TransformerInrush.Enabled = value;
            }
        }

        /// <summary>
        /// get at the inrush curve element
        /// </summary>
        public CBusTransformerInrush TransformerInrushCurve
        {
            get
            {
                return m_TransformerInrush;
            }
        }

        /// <summary>
        /// exposes int value for script engine
        /// </summary>
        [FenbeRex.PropertyFlag]
        public int RatingType
        {
            get
            {
                return (int)RatingTypeEnum;
            }
            set
            {
                this.RatingTypeEnum = (BusRatingType)value;
            }
        }

        /// <summary>
        /// Bus rating type - continuous amps or fla.
        /// </summary>
        [FenbeRex.PropertyFlag]
        public BusRatingType RatingTypeEnum
        {
            get
            {
                return m_RatingType;
            }
            set
            {
                m_RatingType = value;
            }
        }

        /// <summary>
        /// assign arcflash data to the pointarrays for incident energy - available.
        /// </summary>
        public void SetAvailableArcFlashData(ArrayList Points, float IncidentEnergy, string Category)
        {
            m_AvailableEnergy.SetCurveData(Points, IncidentEnergy, Category);
        }

        /// <summary>
        /// Assign arcflash data to the pointarrays for incident energy - calculated.
        /// </summary>
        public void SetCalculatedArcFlashData(ArrayList Points, float IncidentEnergy, string Category)
        {
            m_CalculatedEnergy.SetCurveData(Points, IncidentEnergy, Category);
        }

        /// <summary>
        /// Set inrush curve data
        /// </summary>
        public void SetInrushData(ArrayList Points, bool Calculated)
        {
            m_TransformerInrush.LoadDataPoints(Points, Calculated);
        }

        /// <summary>
        /// Update existing properties objects to support new kind of device
        /// </summary>
        /// <param name="gep">Properties to be updated</param>
        /// <param name="Dirty"></param>
        internal static void UpgradeProperties(CGraphElementProperties gep, ref bool Dirty)
        {
            if (null != gep)
            {
                // Only the curve...
                if (2 <= gep.ChildCount)
                {
                    CArcFlashCurve.UpgradeLabelProperties(gep.GetChild(0), ref Dirty);
                    CArcFlashCurve.UpgradeLabelProperties(gep.GetChild(1), ref Dirty);
                }

                if (gep.m_Version < 10.9001)
                {
                    gep.m_GroundVisible = false;
                }

                if (gep.m_Version < 7.08013f)
                {
                    Dirty = true;
                    gep.SetName(CBus.BusDeviceName);
                    gep.SetDescription(CBus.BusDisplayName);
                    gep.m_SingleSelectable = true;

                    // Add the energy curves as properties children properties.
                    CGraphElementProperties gepCurve = gep.GetChild(0);
                    gepCurve.SetDescription(CBus.AllowableLabel);
                    gepCurve.m_CurveAdjustable = true;

                    gepCurve = gep.GetChild(1);
                    gepCurve.SetDescription(CBus.CalcDefinedLabel);
                    gepCurve.m_CurveAdjustable = true;

                    // ampacity marker
                    CGraphElementProperties gepSubElement = CBusAmpacityMarkerElement.GetBusProperties().Clone() as CGraphElementProperties;
                    gep.DefaultChildren(gepSubElement, 2);

                    // transformer inrush
                    gepSubElement = CBusTransformerInrush.GetCurrentUnit().Clone() as CGraphElementProperties;
                    gep.DefaultChildren(gepSubElement, 3);

                    // move first child data into primary properties so entire style list loads correctly.
                    gepSubElement = gep.GetChild(0);
                    if (null != gepSubElement.m_PointStyleCollection)
                    {
                        gep.m_PointStyleCollection = gepSubElement.m_PointStyleCollection;
                        gep.m_ColorSequenceIndex = gepSubElement.m_ColorSequenceIndex;
                    }
                }

                // These versions showed the ampacity marker and inrush by default; they are
                // hidden, and Dirty is set only if one was visible.
                if (10.9004f > gep.m_Version)
                {
                    // Hide the ampacity marker and inrush curve.
                    CGraphElementProperties gepSubProperty = gep.GetChild(2);
                    Dirty |= gepSubProperty.IsVisible();
                    gepSubProperty.SetVisible(false);

                    // inrush curve
                    gepSubProperty = gep.GetChild(3);
                    Dirty |= gepSubProperty.IsVisible();
                    gepSubProperty.SetVisible(false);
                }

                if (11.09f > gep.m_Version)
                {
                    // energy curves.
                    CGraphElementProperties gepSubElement = CBusEnergyCurves.GetProgrammedDefaultProperties().Clone() as CGraphElementProperties;
                    gep.DefaultChildren(gepSubElement, 4);
                    Dirty = true;
                }

                // Unlike the other steps these children are appended, so they land at slots 5 and
                // 6 only if slots 0 to 4 are already present.
                if (11.0901f > gep.m_Version)
                {
                    CGraphElementProperties gepNewCLDData = AnyChildPresentAndEnabledFlag().GetChild(5).Clone() as CGraphElementProperties;
                    gep.AddChild(gepNewCLDData);

                    gepNewCLDData = AnyChildPresentAndEnabledFlag().GetChild(6).Clone() as CGraphElementProperties;
                    gep.AddChild(gepNewCLDData);
                }

                // if old version, just add default relaying node back
                if (12.5006f > gep.m_Version)
                {
                    CGraphElementProperties gepNewRXNode = AnyChildPresentAndEnabledFlag().GetChild(7).Clone() as CGraphElementProperties;
                    gep.DefaultChildren(gepNewRXNode, 7);
                    Dirty = true;
                }
            }
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Save the path during resizing for point selection path only.
        /// </summary>
        /// <param name="ptOffset">The amount to offset the look data by.</param>
        internal override void UpdatePath(System.Drawing.Size ptOffset, bool bDescend)
        {
            base.UpdatePath(ptOffset, bDescend);

            m_AvailableEnergy.GetCurrentUnit();
            m_CalculatedEnergy.GetCurrentUnit();
        }

        internal override void UpdateThroughFaultReferencekV()
        {
            // Only enforced in the Auto STAR TCC graph.
            if (this.Owner is AutoStarTCCGraph)
            {
                base.UpdateThroughFaultReferencekV();
            }
        }

        /// <summary>
        /// Buses have no extra curves.
        /// </summary>
        public void UpdateExtraCurve()
        {
            return;
        }

        internal override void UpdateShortCircuitValues()
        {
            // Temporary buses keep the base kV read from their attributes; -1 is used when the
            // project has none.
            if (!this.Temporary)
            {
                this.BasekV = GetProjectValue(this.DBID, "BasekV", -1);
            }
        }
        #endregion

        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return FenbeRex.ResourceText.GetText("OtiGr_Edit_tab_Protection");
        }

        #region AutoStar Coordination Rule
        /// <summary>
        /// Propeties XML path for the device preferences
        /// </summary>
        internal override String EditPath
        {
            get
            {
                return String.Format(CGraphElement.s_XmlFormatEditTab, FenbeRex.ResourceText.GetText("OtiGr_Edit_tab_Protection"));
            }
        }

        #endregion
    }
}
