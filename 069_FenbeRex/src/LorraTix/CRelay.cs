/*
 * Models one overcurrent relay level as a graph element. It owns an overcurrent element
 * (m_Relay51), an instantaneous element (m_Relay50, with its delay curve and delay points) and a
 * short-time element (m_RelayST). For the Phase sub function it also owns a Relay51VR element, and
 * it can own an optional Relay51VC element. Most setters push a value to every present
 * sub-element, while getters read one element, and InstantaneousType decides whether the
 * instantaneous-facing properties reach m_Relay50 or m_RelayST. The CCompositeRelay found at Top
 * decides, through IndependentCurves, whether the sub-elements are drawn, hit-tested, labelled and
 * exported one by one or as one merged curve. Settings setters recalculate Top's data points
 * unless a Blocker is set, then notify the composite with keys built from FaultPrefix and m_Index
 * + 1.
 */
using RenvaRex;
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace LorraTix
{
	/// <summary>
	/// summary description for CRelay.
	/// </summary>
	public partial class CRelay :
	    FenbeRex.RelayElement
	    , FenbeRex.IRelaySettings
        , FenbeRex.IRelayTestTarget
	    , FenbeRex.IReportOverride
    {
		#region Static Class Members

        /// <summary>
        /// Key passed to CGraphProperties.DefaultGraphElementProperty by the SubFunction
        /// constructor and used as the name of the programmed default properties; the display name
        /// beside it is the localized text for the same device.
        /// </summary>
        static internal readonly string s_DeviceName = "Overcurrent Relay";
        static internal readonly string s_DeviceDisplayName = FenbeRex.ResourceText.GetText("Overcurrent_Relay");
	    /// <summary>
	    /// Looked up by DelayUnit with (int)m_Relay50.DelayUnits: index 0 gives the localized
	    /// seconds text and 1 the cycles text, and any other unit value falls back to the enum
	    /// member's name.
	    /// </summary>
	    static internal readonly string[] s_DelayUnit = new string[] {
            FenbeRex.ResourceText.GetText("Seconds"),
            FenbeRex.ResourceText.GetText("Cycles")};
        /// <summary>
        /// Child property slots handed to ely: Relay51 uses slot 0, Relay50 and its delay curve and
        /// delay points share slot 1, and RelayST uses slot 2. The same slots are used when
        /// building, upgrading and cloning default properties, so they must stay in step with
        /// GetProgrammedDefaultProperties.
        /// </summary>
        static internal readonly int s_Relay51Index = 0;
        static internal readonly int s_Relay50Index = 1;
        static internal readonly int s_RelaySTIndex = 2;

        /// <summary>
        /// Built once by GetProgrammedDefaultProperties and shared by every instance.
        /// ApplyPropertyChanges clones its children when upgrading labels older than version
        /// 5.03001, so it must already be built by then; GetDefaultProperties returns it as it
        /// stands, null included.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;

        /// <summary>
        /// Tag groups that UpdateLabelState switches together: this group follows ShowOvercurrent,
        /// the instantaneous group ShowInstantaneous, the delay group ShowDelay and the short-time
        /// group ShowShortTime. GetLabelTags is virtual, so a derived relay can return its own
        /// overcurrent group.
        /// </summary>
        protected static string[] s_OvercurrentLabelTags = {
                                                        "CurveName",
                                                        "Pickup",
                                                        "TimeDial",
                                                        "ThreeXPickup",
														"TestPoint51_2X",
														"TestPoint51_3X",
														"TestPoint51_4X",
														"TestPoint51_5X",
														"TestPoint51_6X",
														"TestPoint51_8X",
														"TestPoint51_10X",
                                                        "PickupRangeName",
                                                        "TimeDialRangeName"};
        protected static string[] s_InstantaneousLabelTags = {
                                                          "Instantaneous",
                                                          "InstRangeName"};
        protected static string[] s_DelayLabelTags = {
                                                 "Delay",
                                                 "DelayRangeName"};
        protected static string[] s_ShortTimeLabelTags = {
                                                     "CurveNameST",
                                                     "PickupST",
                                                     "TimeDialST",
                                                     "InstantaneousTypeString",
                                                     "PickupRangeNameST"};

        /// <summary>
        /// Indexed by (int)SubFunction when ShowInstantaneous builds its owner notification key:
        /// the entry, "50_" and m_Index + 1, such as "Neutral50_2" for m_Index 1. A SubFunction
        /// whose integer value is 5 or more has no entry here.
        /// </summary>
        static private string[] s_InstantaneousFaultPrefixes = new string[]
        {
            "Phase", "Neutral", "Ground", "Senground", "Negseq"
        };

        #endregion Static Class Members

        #region Protected members

        /// <summary>
        /// Parsed by CurrentMultiplierString and handed to UpdateMultipliers of m_Relay51 and
        /// m_RelayST, both when it is set and on every UpdateMultipliers pass of this relay.
        /// </summary>
        protected CurrentMultiplierEnum m_CurrentMultiplier;

        /// <summary>
        /// The sub-element fields are assigned through the Relay51, Relay50 and RelayST properties,
        /// which also insert or replace the element (and its trip line) in childElements; writing a
        /// field directly would leave the child list out of step.
        /// </summary>
        protected CRelay51 m_Relay51;

        protected CRelay50 m_Relay50;

        protected CRelay51 m_RelayST;

        /// <summary>
        /// Created only for the Phase sub function and kept disabled until Show51VR enables it; the
        /// setters that change m_Relay51's pickup, time dial, pickup ranges, time dial range or
        /// equation copy the change here.
        /// </summary>
        protected CRelay51VR m_Relay51VR;

        /// <summary>
        /// Master switch for the voltage-dependent features: Show51VC, Show51VR, Enabled51VRCFlag
        /// and GetSettingsElements all need it, and IncludeForCoordination leaves the relay out
        /// when it is set.
        /// </summary>
        protected bool m_Show51Volt;

        protected float m_3XPickupValue = -1.0f;

        /// <summary>
        /// Name reported by CurveName only while no Equation is attached to m_Relay51; setting the
        /// equation to null also clears it.
        /// </summary>
        protected string m_CurveName = String.Empty;

        protected string m_CurveNameST = String.Empty;

        /// <summary>
        /// Routes Instantaneous, Delay and the active instantaneous range either to m_Relay50
        /// (Instantaneous) or to m_RelayST (Shorttime), and decides which of the two curves Show50
        /// can show.
        /// </summary>
        protected InstantaneousTypeEnum m_InstantaneousType;

        protected string m_InstantaneousTypeString = String.Empty;

        /// <summary>
        /// Level text returned by OCLevel; it doubles as RelayTestSuffix, so it becomes part of
        /// RelayTestID and of relay test lookups.
        /// </summary>
        protected string m_Level = String.Empty;

        /// <summary>
        /// Zero-based level position inside the composite, -1 until Index is set. Notification keys
        /// use m_Index + 1, so level 0 is reported as 1; GetIndex, GetItem, GetLevel and
        /// DefaultProperties also read it.
        /// </summary>
        protected int m_Index = -1;

        /// <summary>
        /// Stored request to show the instantaneous side; InstantaneousType reapplies it so that
        /// only the element matching the type is shown.
        /// </summary>
        protected bool m_Show50 = false;

        protected bool m_Show51VC;

        /// <summary>
        /// Pickup for the Relay51VC check, -1 until set; Relay51VCPrimarykV converts it to primary
        /// kV with the units in m_VRCUnits.
        /// </summary>
        protected float m_Relay51VCPickup = -1.0f;

        internal bool m_Show51VR;

        protected float m_Relay51VRPickup = -1.0f;
        
        protected string m_Relay51VRPickupRangeIndex = String.Empty;
        
        /// <summary>
        /// Decides how GetRelayRCPrimarykV scales a pickup; Unknown leaves the value unscaled.
        /// </summary>
        protected VRCUnitsEnum m_VRCUnits = VRCUnitsEnum.Unknown;

        protected CRelay51VC m_Relay51VC;

        /// <summary>
        /// Directional switch: while false, DirectionString and Polarization are empty, MTA is -1
        /// and DirectionBlocked is false whatever m_Direction holds.
        /// </summary>
        protected bool m_Relay67 = false;

        protected int m_MTA = -1;

        protected String m_Polarization = String.Empty;

        protected RelayDirectionEnum m_Direction;

        /// <summary>
        /// When true, IndependentCurves and ShowIndependentCurves are false even under an
        /// independent composite, and BlockTocByIoc only needs both the 51 and 50 elements
        /// available and enabled.
        /// </summary>
        protected bool m_LinkTOCIOC = false;

        /// <summary>
        /// Combined sub-element points built by UpdatePath while ExtrapolateInverseCurve holds,
        /// paired with m_CompleteStartPoints. Both are reset to null at the start of every
        /// UpdatePath, and UpdateGraphicsCurve and NiceIntercept use them only when the integrated
        /// curve is not shown.
        /// </summary>
        protected System.Drawing.PointF[] m_CompleteScaledPoints;

        protected int[] m_CompleteStartPoints;

        /// <summary>
        /// Operating voltage in kV. A negative value turns off Show51VC, Show51VR and Show51VRC;
        /// VoltageControlBlocked compares it with Relay51VCPrimarykV.
        /// </summary>
        protected float m_VOperatingkV;

        #endregion

		#region Constructors

		/// <summary>
		/// Chains to the SubFunction constructor with Phase, which in turn reaches the properties
		/// constructor, so the sub-elements exist before the label is created.
		/// </summary>
		public CRelay() : this(URSubFunctionEnum.Phase)
		{
        }

		/// <summary>
		/// Every other constructor except the MaxCurve one ends here. The base is set up with the
		/// given properties, then InitializeSubElements creates the sub-elements that later
		/// constructor bodies and the Label setter rely on.
		/// </summary>
		public CRelay(
			CGraphElementProperties Properties,
            URSubFunctionEnum SubFunction )
			:base(Properties, SubFunction )
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// attach sub elements
			InitializeSubElements();
 		}

		/// <summary>
		/// Only the base is initialized: InitializeComponent and InitializeSubElements are not
		/// called, so every sub-element field stays null until assigned from outside.
		/// </summary>
		public CRelay(
			CRelay MaxCurve,
			CGraphElementProperties Properties,
            URSubFunctionEnum SubFunction )
			:base(Properties, SubFunction)
		{
		}

		/// <summary>
		/// Starts from the default properties registered under s_DeviceName, then records the
		/// runtime type and creates the relay label.
		/// </summary>
		public CRelay(URSubFunctionEnum SubFunction)
            : this(
               CGraphProperties.DefaultGraphElementProperty(s_DeviceName),
			   SubFunction)
		{
			// GetType() records the derived type when a subclass comes through this constructor,
			// not just CRelay.
			m_Properties.m_ElementType = this.GetType();
            
            // The Label setter joins each sub-element's label to this one, which works because the
            // chained constructor has already created the sub-elements.
            Label = new FenbeRex.RelayLabel(this, Properties.m_LabelProperties);
            // The CompositeBlank tag, whose value is always an empty string, starts disabled.
            m_Label.EnableStrings("CompositeBlank", false);
        }

		/// <summary>
		/// Level constructor used by a composite: nLevel is passed to the parent's properties
		/// through ely, and the parent's SubFunction is inherited.
		/// </summary>
		public CRelay(
            CCompositeRelay Parent,
            int nLevel)
            : this(Parent.Properties.ely(nLevel),Parent.SubFunction)
		{
			m_Properties.m_ElementType = this.GetType();

            Label = new FenbeRex.RelayLabel(this, Properties.m_LabelProperties);
            m_Label.EnableStrings("CompositeBlank", false);
		}

        public CRelay(CUniversalRelay ParentRelay, URSubFunctionEnum SubFunction)
            : this(ParentRelay.GetSubFunctionProperties(SubFunction), SubFunction)
        {
        }

        /// <summary>
        /// Unlike the composite-relay level constructor, this one creates no label, so m_Label
        /// stays as the base left it.
        /// </summary>
        internal CRelay(CompositeRecloserRelay Parent, int nLevel)
            : this(Parent.m_Properties.ely(nLevel), Parent.SubFunction)
        {
            m_Properties.m_ElementType = this.GetType();
        }

        /// <summary>
        /// Takes its properties from the parent's GetSubFunctionProperties for the given sub
        /// function; this body sets neither the element type nor a label.
        /// </summary>
        public CRelay(InlineOLR ParentRelay, URSubFunctionEnum SubFunction)

            : this(ParentRelay.GetSubFunctionProperties(SubFunction),SubFunction )

        {
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent()
		{
            base.InitializeComponent();
		}

        /// <summary>
        /// Creates the sub-elements through their properties, which add each one to the child list
        /// in this order: Relay51 (trip line first), Relay50, its delay curve and delay points,
        /// RelayST, and Relay51VR last. The delay setters do nothing while m_Relay50 is null, and
        /// Relay51VR is built from Relay51, so the order must hold. Each element gets a refresh
        /// handler that starts a size selection on this relay.
        /// </summary>
        virtual internal void InitializeSubElements()
        {
            Relay51
                = new LorraTix.CRelay51(
                        this,
		                m_Properties.ely(s_Relay51Index),
		                new FenbeRex.RefreshRequestHandler(this.StartSelectPickupSize),
		                new FenbeRex.RefreshRequestHandler(this.StartSelectTimeDialSize));

            // One handler instance is shared by Relay50 and its delay points, so both start the
            // instantaneous size selection.
            FenbeRex.RefreshRequestHandler StartElectInstantaneousSize
                = new FenbeRex.RefreshRequestHandler(this.StartSelectInstantaneousSize);
            // The relay passes itself as IRelaySettings, giving the 50 element a path back to this
            // relay's settings.
            Relay50
                = new CRelay50((FenbeRex.IRelaySettings)this,
		                m_Properties.ely(s_Relay50Index),
		                StartElectInstantaneousSize);
            // Built on the Relay50 just assigned and sharing its property slot; the setter stores
            // it as Relay50.DelayCurve.
            Relay50Delay
                = new FenbeRex.DelayCurveElement(Relay50,
		                m_Properties.ely(s_Relay50Index),
		                new FenbeRex.RefreshRequestHandler(this.StartSelectDelaySize));
            Relay50DelayPoints =
                 new FenbeRex.DelayPointsElement( 
                    this, 
                    Relay50,
		            m_Properties.ely(s_Relay50Index),
		            StartElectInstantaneousSize);

            // A CRelay51ST goes into the CRelay51-typed RelayST property and gets the short-time
            // pickup and time dial size handlers.
            RelayST = 
                new CRelay51ST(this, 
		            m_Properties.ely(s_RelaySTIndex),
		            new FenbeRex.RefreshRequestHandler(this.StartSelectPickupSTSize),
		            new FenbeRex.RefreshRequestHandler(this.StartSelectTimeDialSTSize));
            // The short-time element starts disabled; ShortTimeEnabled switches its flag.
            RelayST.Enabled = false;

            // Only the Phase sub function gets a Relay51VR element; for other sub functions
            // m_Relay51VR stays null and every VR branch is skipped.
            if (URSubFunctionEnum.Phase == SubFunction)
            {
                // Built from Relay51, so Relay51 must already be assigned; the setter puts it
                // straight into childElements and makes this relay its owner.
                Relay51VR = new CRelay51VR(Relay51);
                Relay51VR.Enabled = false;
            }
        }

	    #endregion

        #region Element composition

        /// <summary>
        /// Setting the fault type stores it and pushes it to the 50, 51 and short-time elements
        /// that exist; Relay51VR is not updated.
        /// </summary>
        public override CoordinationFaultEnum AutoStarFaultType
        {
            get
            {
                return m_AutoStarFaultType;
            }
            set
            {
                m_AutoStarFaultType = value;
                if (null != m_Relay50)
                    m_Relay50.AutoStarFaultType = value;
                if (null != m_Relay51)
                    m_Relay51.AutoStarFaultType = value;
                if (null != m_RelayST)
                    m_RelayST.AutoStarFaultType = value;
            }
        }

        /// <summary>
        /// Double dispatch: the visitor is called back with this relay through VisitRelay.
        /// </summary>
        public override void Accept(FenbeRex.IElementVisitor V)
        {
            V.VisitRelay(this);
        }

        /// <summary>
        /// Besides adding the child, attaches the child's label under this relay's label so both
        /// labels sit in one tree; a null label on either side skips that step.
        /// </summary>
        internal override void Add(FenbeRex.CurveElement2 newElement)
        {
            base.Add(newElement);
            if (null != m_Label && null != newElement.Label)
            {
                m_Label.AddChildElement(newElement.Label);
            }
        }

        /// <summary>
        /// n is one past the slot to replace. The child at n - 1 is swapped for e and, when this
        /// relay has a label, the old child's label is replaced by e's; for example n = 3 replaces
        /// the child at index 2.
        /// </summary>
        internal void ReplaceAt(FenbeRex.CurveElement2 e, int n)
        {
            FenbeRex.LabelElement OldLabel = ChildAt(n - 1).Label;
            SetChildAt(n - 1, e);
            if (null != m_Label)
            {
                m_Label.ReplaceChild(OldLabel, e.Label);
            }
        }

        /// <summary>
        /// For a trip curve pair only MinimumTrip enters the child list. A null e does nothing and
        /// a null Old appends. When Old.MinimumTrip is found, its index goes to ReplaceAt; an index
        /// of -1 or one past the list falls back to appending.
        /// </summary>
        protected void AddOrReplace(FenbeRex.TripCurvePair e, FenbeRex.TripCurvePair Old)
        {
            if (null == e)
                return;
            if (null == Old)
            {
                Add(e.MinimumTrip);
                return;
            }
            int nIndex = IndexOf(Old.MinimumTrip);
            if (-1 < nIndex && childElements.Count > nIndex)
            {
                ReplaceAt(e.MinimumTrip, nIndex);
                return;
            }
            Add(e.MinimumTrip);
        }

        /// <summary>
        /// Same steps for a single curve element, but the found index minus one goes straight to
        /// SetChildAt, so no labels are swapped on that path, while the Add path does attach the
        /// new label.
        /// </summary>
        protected void AddOrReplace(FenbeRex.CurveElement2 e, FenbeRex.CurveElement2 Old)
        {
            if (null == e)
                return;
            if (null == Old)
            {
                Add(e);
                return;
            }
            int nIndex = IndexOf(Old);
            if (-1 < nIndex && childElements.Count > nIndex)
            {
                SetChildAt(nIndex - 1, e);
                return;
            }
            Add(e);
        }

        /// <summary>
        /// Collects curves for the relay test export keyed by RelayTestID, so a later curve with
        /// the same ID overwrites an earlier one. With independent curves each present and enabled
        /// sub-element goes in on its own; otherwise the relay goes in as a whole unless its parent
        /// already shows an integrated curve.
        /// </summary>
        public override void AddARTTSCurves(System.Collections.Hashtable UniqueList)
        {
            if (IndependentCurves)
            {
                if (PresentAndEnabledFlag(m_Relay51))
                    UniqueList[m_Relay51.RelayTestID] = m_Relay51;
                if (PresentAndEnabledFlag(m_Relay50))
                    UniqueList[m_Relay50.RelayTestID] = m_Relay50;
                if (PresentAndEnabledFlag(m_RelayST))
                    UniqueList[m_RelayST.RelayTestID] = m_RelayST;
            }
            else
            {
                FenbeRex.RelayElement IntegratedParent = Top as FenbeRex.RelayElement;
                if (null == IntegratedParent || !IntegratedParent.ShowIntegratedCurve)
                {
                    UniqueList[RelayTestID] = this;
                }
            }
        }

        /// <summary>
        /// With independent curves each enabled sub-element adds its own shape; otherwise the base
        /// adds this relay's merged curve.
        /// </summary>
        internal override void AddToIntegratedCurve(IntegratedShape Shape)
        {
            if (IndependentCurves)
            {
                if (PresentAndEnabledFlag(m_Relay51))
                    m_Relay51.AddToIntegratedCurve(Shape);
                if (PresentAndEnabledFlag(m_Relay50))
                    m_Relay50.AddToIntegratedCurve(Shape);
                if (PresentAndEnabledFlag(m_RelayST))
                    m_RelayST.AddToIntegratedCurve(Shape);
            }
            else
            {
                base.AddToIntegratedCurve(Shape);
            }
        }

        /// <summary>
        /// Read from m_Relay50; UpdateLabelState shows the AdditionalDelay or the NoAdditionalDelay
        /// tag depending on whether this is a valid log value.
        /// </summary>
        [FenbeRex.Editable]
        public float AdditionalDelay
        {
            get { return m_Relay50.AdditionalDelay; }
        }

        internal float AdditionalDelaySeconds
        {
            get { return m_Relay50.AdditionalDelaySeconds; }
        }

        /// <summary>
        /// Spaces are stripped and the enum is parsed case-sensitively; on success the 51 and
        /// short-time elements get the new multiplier. Any failure, a null value included, falls
        /// back to Pickup without updating the sub-elements. For example " Pickup " parses to
        /// Pickup.
        /// </summary>
        public virtual string CurrentMultiplierString
        {
            get
            {
                return m_CurrentMultiplier.ToString();
            }
            set
            {
                try
                {
                    m_CurrentMultiplier = (CurrentMultiplierEnum)Enum.Parse(
                        typeof(CurrentMultiplierEnum), value.Replace(" ", ""), false);
                    if (null != m_Relay51)
                        m_Relay51.UpdateMultipliers(m_CurrentMultiplier);
                    if (null != m_RelayST)
                        m_RelayST.UpdateMultipliers(m_CurrentMultiplier);
                }
                catch
                {
                    m_CurrentMultiplier = CurrentMultiplierEnum.Pickup;
                }
            }
        }

        /// <summary>
        /// Adjusts this relay's label first, then each present sub-element's label by the same
        /// ratio.
        /// </summary>
        internal override void AdjustLabelPosition(float Ratio)
        {
            base.AdjustLabelPosition(Ratio);
            if (null != m_Relay51)
                m_Relay51.AdjustLabelPosition(Ratio);
            if (null != m_Relay50)
                m_Relay50.AdjustLabelPosition(Ratio);
            if (null != m_RelayST)
                m_RelayST.AdjustLabelPosition(Ratio);
        }

        /// <summary>
        /// While the CT DBID is not explicit the stored m_IsInService is returned and the base
        /// getter is bypassed; setting always goes to the base.
        /// </summary>
        public override bool IsInService
        {
            get
            {
                if (!CTDBID.IsExplicit())
                    return m_IsInService;
                return base.IsInService;
            }
            set
            {
                base.IsInService = value;
            }
        }

        /// <summary>
        /// Applies one-line data to every available and enabled sub-element and returns true only
        /// when each of them succeeds and no dependency check fails. A failure does not stop later
        /// elements from being applied.
        /// </summary>
        internal override bool ApplyOLElementData(FenbeRex.IOneLineHost StarOwner)
        {
            bool bResult = true;
            // Read once before any element is updated; -1.0 means no 51 pickup base is defined,
            // which is what the dependency checks below test for.
            float f51Pickup = this.RangeBaseAmps(RelayBaseEnum.x51Pickup);
            if (AvailableAndEnabled(m_Relay51))
            {
                bResult &= m_Relay51.ApplyOLElementData(StarOwner);
            }
            if (AvailableAndEnabled(m_RelayST))
            {
                if (m_RelayST.ApplyOLElementData(StarOwner))
                {
                    // A short-time range whose multiplier is the 51 pickup cannot be scaled
                    // without that base, so the element is marked unavailable, the problem is
                    // logged and the result set false.
                    if (m_RelayST.PickupRange.GetMultiplier() == RelayBaseEnum.x51Pickup.ToString()
                        && -1.0f == f51Pickup)
                    {
                        m_RelayST.m_Available = false;
                        Log(String.Format(
                            FenbeRex.ResourceText.GetText("short_time_dependent_on_TOC_TOC_not_defined_in_the_library"),
                            GetElementSubName()));
                        bResult = false;
                    }
                }
                else
                {
                    bResult = false;
                }
            }
            if (AvailableAndEnabled(m_Relay50))
            {
                if (m_Relay50.ApplyOLElementData(StarOwner))
                {
                    // Same dependency check for the instantaneous range, read through
                    // InstantaneousRange from m_Relay50.
                    if (InstantaneousRange.GetMultiplier() == RelayBaseEnum.x51Pickup.ToString()
                        && -1.0f == f51Pickup)
                    {
                        m_Relay50.m_Available = false;
                        Log(String.Format(
                            FenbeRex.ResourceText.GetText("IOC_dependent_on_TOC_TOC_not_defined_in_the_library"),
                            GetElementSubName()));
                        bResult = false;
                    }
                }
                else
                {
                    bResult = false;
                }
            }
            // The VR element only affects the result; nothing is logged for it.
            if (AvailableAndEnabled(m_Relay51VR)
                && !m_Relay51VR.ApplyOLElementData(StarOwner))
            {
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Upgrades the stored label data step by step by version, then rebuilds the line pen from
        /// the properties and lets the base apply the rest. The label work is skipped when there is
        /// no label.
        /// </summary>
        internal override void ApplyPropertyChanges()
        {
            if (null != m_Label)
            {
                // Labels older than version 0.5 get the IdLines ID format when their ID text is
                // missing or Name starts with it.
                if (0.5f > m_Properties.m_LabelProperties.m_Version)
                {
                    string IDFormat = m_Properties.m_LabelProperties.GetIDText();
                    if (null == IDFormat || Name.StartsWith(IDFormat))
                    {
                        m_Properties.m_LabelProperties.SetIDFormatText(FenbeRex.RelayLabelFormats.IdLines);
                    }
                }
                // Before 5.03001, each sub-element gets a fresh clone of its programmed default
                // properties, taking line and fill from this relay. The version is then raised to
                // 5.03001, so this block runs once. For a relay at version 5.0 the block below for
                // versions under 5.03021 then also runs.
                if (5.03001f > m_Properties.m_LabelProperties.m_Version)
                {
                    CGraphElementProperties SubProperties
                        = s_DefaultProperty.ely(s_Relay51Index).Clone() as CGraphElementProperties;
                    SubProperties.TakeParentLineAndFill(m_Properties);
                    m_Properties.a(SubProperties, s_Relay51Index);
                    if (null != m_Relay51)
                        m_Relay51.Properties = SubProperties;

                    SubProperties = s_DefaultProperty.ely(s_Relay50Index).Clone() as CGraphElementProperties;
                    SubProperties.TakeParentLineAndFill(m_Properties);
                    m_Properties.a(SubProperties, s_Relay50Index);
                    if (null != m_Relay50)
                        m_Relay50.Properties = SubProperties;

                    SubProperties = s_DefaultProperty.ely(s_RelaySTIndex).Clone() as CGraphElementProperties;
                    SubProperties.TakeParentLineAndFill(m_Properties);
                    m_Properties.a(SubProperties, s_RelaySTIndex);
                    if (null != m_RelayST)
                        m_RelayST.Properties = SubProperties;

                    m_Properties.CustomizedColor = true;
                    m_Properties.m_LabelProperties.m_Version = 5.03001f;
                }
                // At most one of these three label updates runs, chosen by the version, and only
                // for an exact CRelay, not a derived type.
                if (5.03021f > m_Properties.m_LabelProperties.m_Version)
                {
                    if (GetType() == typeof(CRelay))
                        m_Properties.m_LabelProperties.a(FenbeRex.RelayLabel.b(), FenbeRex.RelayLabel.e());
                }
                else if (5.03022f > m_Properties.m_LabelProperties.m_Version)
                {
                    if (GetType() == typeof(CRelay))
                        m_Properties.m_LabelProperties.a(FenbeRex.RelayLabel.c(), FenbeRex.RelayLabel.e());
                }
                else if (6.01002f > m_Properties.m_LabelProperties.m_Version
                    && GetType() == typeof(CRelay))
                {
                    m_Properties.m_LabelProperties.a(FenbeRex.RelayLabel.d(), FenbeRex.RelayLabel.e());
                }
                // Separate from the chain above: any label older than 5.03029 is also passed to
                // RelayLabelFormats.a.
                if (5.03029f > m_Properties.m_LabelProperties.m_Version)
                {
                    FenbeRex.RelayLabelFormats.a(m_Properties.m_LabelProperties);
                }
            }
            // The LinePen setter passes the pen on to every available sub-element, so it comes
            // after the property changes above.
            LinePen = m_Properties.GetPen();
            base.ApplyPropertyChanges();
        }

        /// <summary>
        /// Copies temporary properties from another relay's sub-elements pair by pair. m_Relay51 is
        /// expected on both sides; the 50 and short-time pairs are copied only when both sides have
        /// them.
        /// </summary>
        internal override void ApplyTemporaryProperties(CGraphElement Other)
        {
            base.ApplyTemporaryProperties(Other);
            CRelay OtherRelay = Other as CRelay;
            if (null != OtherRelay)
            {
                m_Relay51.ApplyTemporaryProperties(OtherRelay.m_Relay51);
                if (null != m_Relay50 && null != OtherRelay.m_Relay50)
                    m_Relay50.ApplyTemporaryProperties(OtherRelay.m_Relay50);
                if (null != m_RelayST && null != OtherRelay.m_RelayST)
                    m_RelayST.ApplyTemporaryProperties(OtherRelay.m_RelayST);
            }
        }

        /// <summary>
        /// True when the relay is available and enabled and at least one of the 51, short-time or
        /// 50 elements is present and flagged enabled; CreateARTTSDB skips levels where this is
        /// false.
        /// </summary>
        internal bool ARTTSEnabled
        {
            get
            {
                return Available
                    && m_Enabled
                    && (PresentAndEnabledFlag(m_Relay51)
                        || PresentAndEnabledFlag(m_RelayST)
                        || PresentAndEnabledFlag(m_Relay50));
            }
        }

        /// <summary>
        /// Smallest X among this relay and its shown sub-elements. For example, MinimumXValue 10, a
        /// 51 minimum of 4 and a 50 minimum of 20 give 4. The 51 and short-time elements must be
        /// present and enabled; the 50 and VR elements must be available and enabled.
        /// </summary>
        internal override float AutoScaleMinimumXValue
        {
            get
            {
                float fMinimum = MinimumXValue;
                if (PresentAndEnabled(m_Relay51))
                    fMinimum = Math.Min(fMinimum, m_Relay51.GetCurveMinimumXValue());
                if (PresentAndEnabled(m_RelayST))
                    fMinimum = Math.Min(fMinimum, m_RelayST.GetCurveMinimumXValue());
                if (AvailableAndEnabled(m_Relay50))
                    fMinimum = Math.Min(fMinimum, m_Relay50.GetCurveMinimumXValue());
                if (AvailableAndEnabled(m_Relay51VR))
                    fMinimum = Math.Min(fMinimum, m_Relay51VR.GetCurveMinimumXValue());
                return fMinimum;
            }
        }

        /// <summary>
        /// When the delay is shown and the delay curve's value lies at or below the Y axis minimum,
        /// the scale stops at the 50 element's minimum X. With a larger delay it runs to the short
        /// circuit current.
        /// </summary>
        internal override float AutoScaleMaximumXValue
        {
            get
            {
                if (ShowDelay)
                {
                    if (CMathLib.FloatLE(Relay50Delay.CurrentValue, YAxisMinValue))
                        return Relay50.MinimumXValue;
                    return ShortCircuitCurrent;
                }
                return base.AutoScaleMaximumXValue;
            }
        }

        /// <summary>
        /// The first factor other than exactly 1.0 wins, asked in the order base, 51, 50,
        /// short-time. For example, a base of 1.0 and a 51 factor of 1.2 return 1.2 without asking
        /// the others.
        /// </summary>
        [FenbeRex.PropertyFlag]
        public override float AutoShiftFactor
        {
            get
            {
                float fFactor = base.AutoShiftFactor;
                if (1.0f == fFactor && null != m_Relay51)
                    fFactor = m_Relay51.BaseAutoShiftFactor();
                if (1.0f == fFactor && null != m_Relay50)
                    fFactor = m_Relay50.BaseAutoShiftFactor();
                if (1.0f == fFactor && null != m_RelayST)
                    fFactor = m_RelayST.BaseAutoShiftFactor();
                return fFactor;
            }
        }

        /// <summary>
        /// First known value in the order base, 51, 50, short-time; UnknownValue when none is
        /// known.
        /// </summary>
        [FenbeRex.PropertyFlag]
        public override float AutoShiftIf
        {
            get
            {
                float fValue = base.AutoShiftIf;
                if (CGraphElement.UnknownValue == fValue && null != m_Relay51)
                    fValue = m_Relay51.m_AutoShiftIf;
                if (CGraphElement.UnknownValue == fValue && null != m_Relay50)
                    fValue = m_Relay50.m_AutoShiftIf;
                if (CGraphElement.UnknownValue == fValue && null != m_RelayST)
                    fValue = m_RelayST.m_AutoShiftIf;
                return fValue;
            }
        }

        /// <summary>
        /// Same order of fallbacks as AutoShiftIf, for the kV value.
        /// </summary>
        [FenbeRex.PropertyFlag]
        public override float AutoShiftkV
        {
            get
            {
                float fValue = base.AutoShiftkV;
                if (CGraphElement.UnknownValue == fValue && null != m_Relay51)
                    fValue = m_Relay51.m_AutoShiftkV;
                if (CGraphElement.UnknownValue == fValue && null != m_Relay50)
                    fValue = m_Relay50.m_AutoShiftkV;
                if (CGraphElement.UnknownValue == fValue && null != m_RelayST)
                    fValue = m_RelayST.m_AutoShiftkV;
                return fValue;
            }
        }

        /// <summary>
        /// Reported only with AutoShift on; a directional block is reported in preference to a
        /// voltage control block.
        /// </summary>
        [FenbeRex.PropertyFlag]
        public override string AutoShiftOperationBlocked
        {
            get
            {
                if (AutoShift)
                {
                    if (DirectionBlocked)
                        return FenbeRex.ResourceText.GetText("OtiGr_Directional");
                    if (VoltageControlBlocked)
                        return FenbeRex.ResourceText.GetText("OtiGr_51_Voltage_controlled");
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// Empty unless AutoShift is on and the voltage-dependent elements can be shown.
        /// </summary>
        [FenbeRex.PropertyFlag]
        public override string AutoShiftOperatingkV
        {
            get
            {
                if (AutoShift && Show51VRC)
                    return FenbeRex.ValueFormatter.f(VOperatingkV);
                return String.Empty;
            }
        }

        /// <summary>
        /// False without AutoShift. With the voltage-dependent elements shown, it is valid only
        /// when VR is not requested or the VR element exists and is disabled; otherwise it is
        /// valid.
        /// </summary>
        internal override bool AutoShiftValid
        {
            get
            {
                if (AutoShift)
                {
                    if (Show51VRC)
                    {
                        return !m_Show51VR
                            || (null != m_Relay51VR && !m_Relay51VR.Enabled);
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Uses the smallest X of the manufacturer curve data.
        /// </summary>
        internal override float CableI2
        {
            get { return MinMfrCurveDataXValue; }
        }

        /// <summary>
        /// Taken from the first present and enabled element in the order 51, 50, short-time;
        /// UnknownValue when none is.
        /// </summary>
        internal override float CableIn
        {
            get
            {
                if (PresentAndEnabled(m_Relay51))
                    return m_Relay51.CableIn;
                if (PresentAndEnabled(m_Relay50))
                    return m_Relay50.CableIn;
                if (PresentAndEnabled(m_RelayST))
                    return m_RelayST.CableIn;
                return CGraphElement.UnknownValue;
            }
        }

        /// <summary>
        /// Writes the trip points of this level for every sub function
        /// into a relay test file.
        /// </summary>
        public virtual FenbeRex.TestSourceInfo CreateARTTSDB()
        {
            // The parent is the outermost element as a CUniversalRelay, and this relay's level
            // number selects the matching level in every sub function's composite.
            CUniversalRelay ParentRelay = VeryTop as CUniversalRelay;
            int nLevel = GetLevel();
            System.Drawing.Size ptOffset = Owner.aj();
            System.Collections.Hashtable Curves = new System.Collections.Hashtable();
            // Walks the sub functions from Phase while their integer value is below 5. It skips
            // composites that are missing or unavailable, and levels that are not a CRelay or not
            // ARTTS-enabled.
            for (URSubFunctionEnum eSubFunction = URSubFunctionEnum.Phase;
                (int)eSubFunction < 5;
                eSubFunction++)
            {
                CCompositeRelay Composite = ParentRelay.GetSubFunctionRelay(eSubFunction) as CCompositeRelay;
                if (null == Composite || !Composite.Available)
                    continue;
                CRelay LevelRelay = Composite.a()[nLevel] as CRelay;
                if (null == LevelRelay || !LevelRelay.ARTTSEnabled)
                    continue;
                // Points are computed in Report mode with a ground fault type. Mode and fault type
                // are then restored and the points recalculated, so the plotted curve returns to
                // its usual settings.
                CalculationMode OldMode = Owner.CalculationModeSetting;
                CoordinationFaultEnum OldFaultType = LevelRelay.FaultType;
                Owner.CalculationModeSetting = CalculationMode.Report;
                LevelRelay.FaultType = CoordinationFaultEnum.Ground;
                LevelRelay.CalculateDataPoints(ptOffset, true);
                // Keyed by the sub function's name, so each sub function contributes at most one
                // point set.
                Curves[eSubFunction.ToString()] = LevelRelay.GetARTTSPoints();
                Owner.CalculationModeSetting = OldMode;
                LevelRelay.FaultType = OldFaultType;
                LevelRelay.CalculateDataPoints(ptOffset, true);
            }
            // When no sub function yields points, no test file is created and null is returned.
            if (0 == Curves.Count)
                return null;
            FenbeRex.RelayTestWriter Writer = FenbeRex.RelayTestDatabase.CreateRelayTestFile(
                Owner, this, RelayTestSuffix, ParentRelay.GetOvercurrentLabels(GetLevel()));
            // Writes in the order open, test, curves, close; a null writer also yields null.
            if (null != Writer)
            {
                Writer.OpenConnection();
                Writer.SaveTest();
                Writer.SaveCurves(Curves);
                Writer.CloseConnection();
                return Writer.GetResult();
            }
            return null;
        }

        /// <summary>
        /// Uses the label position of the first shown element in the order overcurrent, short-time,
        /// instantaneous, else the base position, and doubles both coordinates, so (30, 40) becomes
        /// (60, 80).
        /// </summary>
        internal override System.Drawing.PointF DefaultLabelPosition
        {
            get
            {
                System.Drawing.PointF Position = base.DefaultLabelPosition;
                if (ShowOvercurrent)
                    Position = m_Relay51.DefaultLabelPosition;
                else if (ShowShortTime)
                    Position = m_RelayST.DefaultLabelPosition;
                else if (ShowInstantaneous)
                    Position = m_Relay50.DefaultLabelPosition;
                return new System.Drawing.PointF(Position.X * 2.0f, Position.Y * 2.0f);
            }
        }

        /// <summary>
        /// Looks for defaults first in the graph's saved properties when a load key exists, then in
        /// the global property for the outermost device's name.
        /// </summary>
        internal override CGraphElementProperties DefaultProperties()
        {
            CGraphElementProperties Defaults = null;
            if (null != Graph && !String.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
            {
                Defaults = FenbeRex.RelayElement.SavedTopDefaults(Graph.GetSavedGraphProperties(), VeryTop);
            }
            if (null == Defaults)
            {
                Defaults = CGraphProperties.FindGlobalElementProperty(VeryTop.DeviceName());
            }
            // Descends through ely first with (int)SubFunction and then with m_Index, each only
            // when the index is within m_ChildProps.Count. A negative m_Index or any miss falls
            // back to the base defaults.
            if (0 <= m_Index
                && null != Defaults.m_ChildProps
                && (int)SubFunction < Defaults.m_ChildProps.Count)
            {
                Defaults = Defaults.ely((int)SubFunction);
                if (null != Defaults.m_ChildProps && m_Index < Defaults.m_ChildProps.Count)
                {
                    return Defaults.ely(m_Index);
                }
            }
            return base.DefaultProperties();
        }

        /// <summary>
        /// With the link flag, the 50 element suppresses the 51 curve whenever both are available
        /// and enabled. Without it, a composite that merges its curves is also needed.
        /// </summary>
        internal virtual bool BlockTocByIoc
        {
            get
            {
                if (m_LinkTOCIOC)
                {
                    return AvailableAndEnabled(m_Relay51) && AvailableAndEnabled(m_Relay50);
                }
                CCompositeRelay CTop = Top as CCompositeRelay;
                return null != CTop
                    && !CTop.IndependentCurves
                    && AvailableAndEnabled(m_Relay51)
                    && AvailableAndEnabled(m_Relay50);
            }
        }

        /// <summary>
        /// Returns "Enabled" only when linked, both elements are available and enabled, and the
        /// composite keeps independent curves; otherwise empty.
        /// </summary>
        public string BlockTocByIocString
        {
            get
            {
                if (m_LinkTOCIOC
                    && AvailableAndEnabled(m_Relay51)
                    && AvailableAndEnabled(m_Relay50))
                {
                    CCompositeRelay CTop = Top as CCompositeRelay;
                    if (null != CTop && CTop.IndependentCurves)
                        return "Enabled";
                }
                return String.Empty;
            }
        }

        /// <summary>
        /// The setter pushes the primary amps base to each present sub-element after the base
        /// stores it.
        /// </summary>
        public override float IBasePrimaryAmps
        {
            get { return base.IBasePrimaryAmps; }
            set
            {
                base.IBasePrimaryAmps = value;
                if (null != m_Relay51)
                    m_Relay51.IBasePrimaryAmps = value;
                if (null != m_Relay50)
                    m_Relay50.IBasePrimaryAmps = value;
                if (null != m_RelayST)
                    m_RelayST.IBasePrimaryAmps = value;
            }
        }

        /// <summary>
        /// Stored by the base, then copied to each present sub-element; VR is not updated.
        /// </summary>
        [FenbeRex.Editable]
        public override string IBaseAmps
        {
            get { return base.IBaseAmps; }
            set
            {
                base.IBaseAmps = value;
                if (null != m_Relay51)
                    m_Relay51.IBaseAmps = value;
                if (null != m_Relay50)
                    m_Relay50.IBaseAmps = value;
                if (null != m_RelayST)
                    m_RelayST.IBaseAmps = value;
            }
        }

        /// <summary>
        /// The IBaseRange label string shows only for a non-empty value. The name is written
        /// straight into m_IBaseInfo rather than through the base setter, then copied to each
        /// present sub-element.
        /// </summary>
        [FenbeRex.Editable]
        public override string IBaseRange
        {
            get { return base.IBaseRange; }
            set
            {
                if (null != m_Label)
                    m_Label.EnableStrings("IBaseRange", value != String.Empty);
                m_IBaseInfo.BaseRangeName = value;
                if (null != m_Relay51)
                    m_Relay51.IBaseRange = value;
                if (null != m_Relay50)
                    m_Relay50.IBaseRange = value;
                if (null != m_RelayST)
                    m_RelayST.IBaseRange = value;
            }
        }

        /// <summary>
        /// The IBaseSetting label string shows only for a nonzero value. The value is stored in
        /// m_IBaseInfo and copied to each present sub-element.
        /// </summary>
        [FenbeRex.Editable]
        public override float IBaseSetting
        {
            get { return base.IBaseSetting; }
            set
            {
                if (null != m_Label)
                    m_Label.EnableStrings("IBaseSetting", 0 != value);
                m_IBaseInfo.BaseCurrentValue = value;
                if (null != m_Relay51)
                    m_Relay51.IBaseSetting = value;
                if (null != m_Relay50)
                    m_Relay50.IBaseSetting = value;
                if (null != m_RelayST)
                    m_RelayST.IBaseSetting = value;
            }
        }

        /// <summary>
        /// A new 51 element replaces the old trip line and element in the child list, or is
        /// appended when there was none. value must not be null, because its TripLine is read
        /// first.
        /// </summary>
        internal CRelay51 Relay51
        {
            get { return m_Relay51; }
            set
            {
                if (null != m_Relay51)
                    AddOrReplace(value.TripLine, m_Relay51.TripLine);
                else
                    AddOrReplace(value.TripLine, (FenbeRex.CurveElement2)null);
                AddOrReplace(value, m_Relay51);
                m_Relay51 = value;
            }
        }

        /// <summary>
        /// -1 when the 50 element is unavailable, disabled or has no owner settings;
        /// UpdateLabelState shows the PrimaryAmps50 tag only for a positive value.
        /// </summary>
        [FenbeRex.Editable]
        public virtual float PrimaryAmps50
        {
            get
            {
                float fAmps = -1.0f;
                if (AvailableAndEnabled(m_Relay50) && null != m_Relay50.GetOwnerSettings())
                    fAmps = m_Relay50.PrimaryAmps;
                return fAmps;
            }
        }

        /// <summary>
        /// -1 unless the 51 element is available and enabled.
        /// </summary>
        [FenbeRex.Editable]
        public virtual float PrimaryAmps51
        {
            get
            {
                float fAmps = -1.0f;
                if (AvailableAndEnabled(m_Relay51))
                    fAmps = m_Relay51.PrimaryAmps;
                return fAmps;
            }
        }

        /// <summary>
        /// -1 unless the short-time element is available and enabled.
        /// </summary>
        [FenbeRex.Editable]
        public virtual float PrimaryAmpsST
        {
            get
            {
                float fAmps = -1.0f;
                if (AvailableAndEnabled(m_RelayST))
                    fAmps = m_RelayST.PrimaryAmps;
                return fAmps;
            }
        }

        [FenbeRex.Editable]
        public virtual float VCPickup
        {
            get { return Relay51VCPickup; }
        }

        [FenbeRex.Editable]
        public virtual string VCPickupRangeName
        {
            get { return FenbeRex.ParameterHelper.TrailingPart(Relay51VRPickupRangeIndex); }
        }

        /// <summary>
        /// Formats the Relay51VC primary kV from GetRelayRCPrimarykV.
        /// </summary>
        [FenbeRex.Editable]
        public virtual string VCPrimarykV
        {
            get { return FenbeRex.ValueFormatter.f(Relay51VCPrimarykV); }
        }

        [FenbeRex.Editable]
        public virtual float VRPickup
        {
            get { return Relay51VRPickup; }
        }

        [FenbeRex.Editable]
        public virtual string VRPickupRangeName
        {
            get { return FenbeRex.ParameterHelper.TrailingPart(Relay51VRPickupRangeIndex); }
        }

        /// <summary>
        /// Formats the Relay51VR primary kV from GetRelayRCPrimarykV.
        /// </summary>
        [FenbeRex.Editable]
        public virtual string VRPrimarykV
        {
            get { return FenbeRex.ValueFormatter.f(Relay51VRPrimarykV); }
        }

        /// <summary>
        /// Replaces or appends the 50 element in the child list before storing it.
        /// </summary>
        public CRelay50 Relay50
        {
            get { return m_Relay50; }
            set
            {
                AddOrReplace(value, m_Relay50);
                m_Relay50 = value;
            }
        }

        /// <summary>
        /// Lives on the 50 element; the getter yields null and the setter does nothing when there
        /// is no 50 element.
        /// </summary>
        internal FenbeRex.DelayCurveElement Relay50Delay
        {
            get
            {
                if (null != m_Relay50)
                    return Relay50.DelayCurve;
                return null;
            }
            set
            {
                if (null != m_Relay50)
                {
                    AddOrReplace(value, Relay50.DelayCurve);
                    Relay50.DelayCurve = value;
                }
            }
        }

        /// <summary>
        /// Stored on the 50 element. Only its MinimumTrip enters this relay's child list, and the
        /// new points get this relay as owner.
        /// </summary>
        internal FenbeRex.DelayPointsElement Relay50DelayPoints
        {
            get
            {
                if (null != m_Relay50)
                    return Relay50.DelayPoints;
                return null;
            }
            set
            {
                if (null != m_Relay50)
                {
                    AddOrReplace((FenbeRex.TripCurvePair)value, (FenbeRex.TripCurvePair)Relay50.DelayPoints);
                    Relay50.DelayPoints = value;
                    value.OwnerElement = this;
                }
            }
        }

        /// <summary>
        /// Same replace-or-append steps as Relay51, for the short-time element and its trip line.
        /// </summary>
        internal CRelay51 RelayST
        {
            get { return m_RelayST; }
            set
            {
                if (null != m_RelayST)
                    AddOrReplace(value.TripLine, m_RelayST.TripLine);
                else
                    AddOrReplace(value.TripLine, (FenbeRex.CurveElement2)null);
                AddOrReplace(value, m_RelayST);
                m_RelayST = value;
            }
        }

        /// <summary>
        /// Shown only when requested, with Show51Volt on, both PT values valid log values and a
        /// non-negative operating kV.
        /// </summary>
        internal bool Show51VC
        {
            get
            {
                return m_Show51VC
                    && Show51Volt
                    && CMathLib.ValidLogFloat(PTPrimary)
                    && CMathLib.ValidLogFloat(PTSecondary)
                    && 0.0f <= m_VOperatingkV;
            }
            // Turning it on creates a new CRelay51VC each time, replacing any earlier one; turning
            // it off only disables the existing element.
            set
            {
                m_Show51VC = value;
                if (value)
                    m_Relay51VC = new CRelay51VC(this);
                if (null != m_Relay51VC)
                    m_Relay51VC.Enabled = value;
            }
        }

        internal float Relay51VCPickup
        {
            get { return m_Relay51VCPickup; }
            set { m_Relay51VCPickup = value; }
        }

        /// <summary>
        /// Converts a pickup to primary kV according to m_VRCUnits. Take 100 as the value
        /// VRCPickupOrZero returns, with PTPrimary 13.8 and PTSecondary 120: Volts gives 100 × 13.8
        /// / 120 = 11.5. A value of 0.9 with Multiples gives 12.42, and 90 with Percent gives
        /// 12.42. Unknown returns the value unchanged.
        /// </summary>
        internal float GetRelayRCPrimarykV(float VRCPickup)
        {
            float fkV = this.VRCPickupOrZero(VRCPickup);
            switch (m_VRCUnits)
            {
                case VRCUnitsEnum.Volts:
                    // A zero PT secondary would divide by zero, so -1.0 is returned instead.
                    if (0.0f == PTSecondary)
                        return -1.0f;
                    fkV = fkV * PTPrimary / PTSecondary;
                    break;
                case VRCUnitsEnum.Multiples:
                    fkV *= PTPrimary;
                    break;
                case VRCUnitsEnum.Percent:
                    fkV = fkV * PTPrimary * 0.01f;
                    break;
            }
            return fkV;
        }

        internal float Relay51VCPrimarykV
        {
            get { return GetRelayRCPrimarykV(m_Relay51VCPickup); }
        }

        internal float Relay51VRPickup
        {
            get { return m_Relay51VRPickup; }
            set { m_Relay51VRPickup = value; }
        }

        internal string Relay51VRPickupRangeIndex
        {
            get { return m_Relay51VRPickupRangeIndex; }
            set { m_Relay51VRPickupRangeIndex = value; }
        }

        internal float Relay51VRPrimarykV
        {
            get { return GetRelayRCPrimarykV(m_Relay51VRPickup); }
        }

        /// <summary>
        /// Operating kV as a percentage of the VR primary kV: 12.42 kV against 13.8 kV gives 90.
        /// </summary>
        internal float Relay51VRPercentVoltage
        {
            get { return m_VOperatingkV * 100.0f / Relay51VRPrimarykV; }
        }

        /// <summary>
        /// Manages childElements directly instead of through Add, so the element's label is not
        /// attached here. A null value clears the field but leaves any old element in the child
        /// list.
        /// </summary>
        public CRelay51VR Relay51VR
        {
            get { return m_Relay51VR; }
            set
            {
                if (null != value)
                {
                    if (null == m_Relay51VR)
                    {
                        childElements.Add(value);
                    }
                    else
                    {
                        int nIndex = childElements.IndexOf(m_Relay51VR);
                        if (-1 < nIndex && childElements.Count > nIndex)
                            childElements[nIndex] = value;
                        else
                            childElements.Add(value);
                    }
                    value.OwnerElement = this;
                }
                m_Relay51VR = value;
            }
        }

        internal bool Relay67
        {
            get { return m_Relay67; }
            set { m_Relay67 = value; }
        }

        /// <summary>
        /// Clones the properties with the default DBID, builds a new relay with its own
        /// sub-elements, copies this relay's settings into it, and gives it a fresh label on the
        /// cloned label properties.
        /// </summary>
        internal override object Clone()
        {
            CGraphElementProperties CloneProperties = (CGraphElementProperties)Properties.Clone();
            CloneProperties.a(CGraphElement.DefaultDBID);
            CRelay Result = new CRelay(CloneProperties, SubFunction);
            Result.Copy(this);
            Result.Label = new FenbeRex.RelayLabel(Result, CloneProperties.m_LabelProperties);
            Result.m_Label.EnableStrings("CompositeBlank", false);
            return Result;
        }

        /// <summary>
        /// Copies all settings between StartSettingValues and EndSettingValues. This relay must
        /// have its own 51 and 50 elements, and its own VR and short-time elements whenever Other
        /// has them. Label strings are refreshed when allowed, and the size selection flag is
        /// cleared.
        /// </summary>
        internal void Copy(CRelay Other)
        {
            if (null == Other)
                return;
            StartSettingValues();
            this.CopyRelaySettings((FenbeRex.RelayElement)Other);
            if (null != Other.m_Relay51VR)
                m_Relay51VR.CopyCurve51Settings(Other.m_Relay51VR);
            m_Relay50.CopyPickupSettings(Other.m_Relay50);
            if (null != Other.m_RelayST)
                m_RelayST.CopyCurve51Settings(Other.m_RelayST);
            m_Relay51.Copy((CGraphElement)Other.m_Relay51);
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
            m_Relay51VRPickupRangeIndex = Other.m_Relay51VRPickupRangeIndex;
            m_Relay67 = Other.m_Relay67;
            m_LinkTOCIOC = Other.m_LinkTOCIOC;
            m_VOperatingkV = Other.m_VOperatingkV;
            m_VRCUnits = Other.m_VRCUnits;
            m_Direction = Other.m_Direction;
            m_MTA = Other.m_MTA;
            m_Polarization = Other.m_Polarization;
            m_CurrentMultiplier = Other.m_CurrentMultiplier;
            if (AllowLabelUpdate())
            {
                m_Label.UpdateDisplayStrings("Pickup", Pickup);
                m_Label.UpdateDisplayStrings("TimeDial", TimeDial);
                m_Label.UpdateDisplayStrings("Instantaneous", Instantaneous);
                m_Label.UpdateDisplayStrings("Delay", Delay);
            }
            m_SelectingSize = false;
            EndSettingValues();
        }

        /// <summary>
        /// Another CRelay is copied field by field; any other element goes to the base copy.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is CRelay)
            {
                Copy((CRelay)Other);
                return;
            }
            base.Copy(Other);
        }

        /// <summary>
        /// Goes through the public setters, so each assignment recalculates Top's data points and
        /// notifies the owner as those setters do when no Blocker is set.
        /// </summary>
        internal virtual void CopySettings(CRelay Other)
        {
            Pickup = Other.Pickup;
            TimeDial = Other.TimeDial;
            Instantaneous = Other.Instantaneous;
            Delay = Other.Delay;
        }

        /// <summary>
        /// Value for the CompositeBlank label tag; always empty.
        /// </summary>
        internal string CompositeBlank
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// Connects this relay's label handler, then, while sub-elements show independently,
        /// connects each one to the matching element of Original.
        /// </summary>
        internal override void ConnectLabelHandler(CGraphElement Original)
        {
            base.ConnectLabelHandler(Original);
            if (ShowIndependentCurves)
            {
                CRelay OriginalRelay = Original as CRelay;
                if (null != OriginalRelay)
                {
                    m_Relay51.ConnectLabelHandler(OriginalRelay.m_Relay51);
                    if (null != m_Relay50)
                        m_Relay50.ConnectLabelHandler(OriginalRelay.m_Relay50);
                    if (null != m_RelayST)
                        m_RelayST.ConnectLabelHandler(OriginalRelay.m_RelayST);
                }
            }
        }

        /// <summary>
        /// The 51 setting is mirrored to the VR element when it exists.
        /// </summary>
        public virtual bool ContinuationDefinite
        {
            get { return m_Relay51.ContinuationDefinite; }
            set
            {
                m_Relay51.ContinuationDefinite = value;
                if (null != m_Relay51VR)
                    m_Relay51VR.ContinuationDefinite = value;
            }
        }

        public bool ContinuationDefiniteST
        {
            get { return m_RelayST.ContinuationDefinite; }
            set { m_RelayST.ContinuationDefinite = value; }
        }

        /// <summary>
        /// The attached equation's name takes precedence over the stored name.
        /// </summary>
        [FenbeRex.Editable]
        public virtual string CurveName
        {
            get
            {
                if (null != Equation)
                    return Equation.Name;
                return m_CurveName;
            }
            // A name that differs from the equation's drops the equation. That also clears
            // m_CurveName through the Equation setter, before the new name is stored.
            set
            {
                if (null != Equation && Equation.Name != value)
                    Equation = null;
                m_CurveName = value;
            }
        }

        [FenbeRex.Editable]
        public virtual string CurveNameST
        {
            get
            {
                if (null != EquationST)
                    return EquationST.Name;
                return m_CurveNameST;
            }
            set
            {
                if (null != EquationST && EquationST.Name != value)
                    EquationST = null;
                m_CurveNameST = value;
            }
        }

        internal override CGraphElement CurveTop
        {
            get { return this; }
        }

        public RelayDirectionEnum Direction
        {
            get { return m_Direction; }
            set { m_Direction = value; }
        }

        /// <summary>
        /// Localized Forward or Reverse text for directional relays; empty for any other direction
        /// or when not directional.
        /// </summary>
        [FenbeRex.Editable]
        public virtual string DirectionString
        {
            get
            {
                if (m_Relay67)
                {
                    switch (m_Direction)
                    {
                        case RelayDirectionEnum.Forward:
                            return FenbeRex.ResourceText.GetText("OtiGr_Forward");
                        case RelayDirectionEnum.Reverse:
                            return FenbeRex.ResourceText.GetText("OtiGr_Reverse");
                    }
                }
                return String.Empty;
            }
        }

        [FenbeRex.Editable]
        public int MTA
        {
            get
            {
                if (m_Relay67)
                    return m_MTA;
                return -1;
            }
            set { m_MTA = value; }
        }

        [FenbeRex.Editable]
        public string Polarization
        {
            get
            {
                if (m_Relay67)
                    return m_Polarization;
                return String.Empty;
            }
            set { m_Polarization = value; }
        }

        /// <summary>
        /// Paints only the VR curve, and only when it is present and enabled.
        /// </summary>
        internal void Paint51VR(System.Drawing.Size ptOffset, System.Drawing.Graphics g)
        {
            if (PresentAndEnabled(m_Relay51VR))
                m_Relay51VR.OnPaint(ptOffset, g);
        }

        /// <summary>
        /// Mirror of ConnectLabelHandler, but gated on IndependentCurves.
        /// </summary>
        internal override void DisconnectLabelHandler(CGraphElement Original)
        {
            base.DisconnectLabelHandler(Original);
            if (IndependentCurves)
            {
                CRelay OriginalRelay = Original as CRelay;
                if (null != OriginalRelay)
                {
                    m_Relay51.DisconnectLabelHandler(OriginalRelay.m_Relay51);
                    if (null != m_Relay50)
                        m_Relay50.DisconnectLabelHandler(OriginalRelay.m_Relay50);
                    if (null != m_RelayST)
                        m_RelayST.DisconnectLabelHandler(OriginalRelay.m_RelayST);
                }
            }
        }

        /// <summary>
        /// Prefix indexed by SubFunction and used in the owner notification keys; for example, a
        /// prefix P at m_Index 0 gives "P51Pkup1".
        /// </summary>
        internal virtual string FaultPrefix
        {
            get { return FenbeRex.RelayElement.s_HostFaultPrefixes[(int)SubFunction]; }
        }

        /// <summary>
        /// When the path has more than three points and the third type byte is 0 (the
        /// System.Drawing.Drawing2D value that starts a new figure), the first two points and types
        /// are dropped before the base fixup.
        /// </summary>
        internal override void FixupGraphicPathPoints(ref System.Drawing.PointF[] Tmp, ref byte[] Types)
        {
            if (3 < Types.Length && 0 == Types[2])
            {
                System.Collections.ArrayList PointList = new System.Collections.ArrayList(Tmp);
                PointList.RemoveRange(0, 2);
                Tmp = PointList.ToArray(typeof(System.Drawing.PointF)) as System.Drawing.PointF[];
                System.Collections.ArrayList TypeList = new System.Collections.ArrayList(Types);
                TypeList.RemoveRange(0, 2);
                Types = TypeList.ToArray(typeof(byte)) as byte[];
            }
            base.FixupGraphicPathPoints(ref Tmp, ref Types);
        }

        /// <summary>
        /// Adds the present and enabled elements in the order 51, 50, short-time.
        /// </summary>
        internal override void GetAutoStarTripElements(System.Collections.Generic.List<IAutoStarPdCurve> List)
        {
            if (PresentAndEnabled(m_Relay51))
                List.Add(m_Relay51);
            if (PresentAndEnabled(m_Relay50))
                List.Add(m_Relay50);
            if (PresentAndEnabled(m_RelayST))
                List.Add(m_RelayST);
        }

        /// <summary>
        /// Returns the cached default, which is null until GetProgrammedDefaultProperties has run.
        /// </summary>
        internal static CGraphElementProperties GetDefaultProperties()
        {
            return s_DefaultProperty;
        }

        /// <summary>
        /// With independently shown curves, the present and available sub-elements go in first,
        /// then whatever the base adds.
        /// </summary>
        internal override void GetElementCurves(System.Collections.ArrayList List)
        {
            if (ShowIndependentCurves)
            {
                if (PresentAndAvailable(m_Relay51))
                    List.Add(m_Relay51);
                if (PresentAndAvailable(m_Relay50))
                    List.Add(m_Relay50);
                if (PresentAndAvailable(m_RelayST))
                    List.Add(m_RelayST);
            }
            base.GetElementCurves(List);
        }

        public override string GetElementName()
        {
            return base.Name;
        }

        /// <summary>
        /// A simple relay takes its owner's full name unchanged; otherwise the owner's full name
        /// and this name are glued with a dash.
        /// </summary>
        internal override string GetElementFullName()
        {
            if (null != m_OwnerElement)
            {
                if (IsSimpleRelay())
                    return m_OwnerElement.GetElementFullName();
                return CGraphElement.GlueNames(m_OwnerElement.GetElementFullName(), "-", GetElementName());
            }
            return GetElementName();
        }

        /// <summary>
        /// Independent curves contribute each sub-element's enabled curves; otherwise the relay
        /// itself goes in when enabled. The VR element is added under AutoShift in both cases.
        /// </summary>
        internal override void GetEnabledCurves(System.Collections.ArrayList List)
        {
            if (IndependentCurves)
            {
                if (null != m_Relay51)
                    m_Relay51.GetEnabledCurves(List);
                if (null != m_Relay50)
                    m_Relay50.GetEnabledCurves(List);
                if (null != m_RelayST)
                    m_RelayST.GetEnabledCurves(List);
            }
            else if (Enabled)
            {
                List.Add(this);
            }
            if (AutoShift && null != m_Relay51VR)
                m_Relay51VR.GetEnabledCurves(List);
        }

        internal CurrentUnitsEnum GetEquationUnits()
        {
            if (null != m_Relay51)
                return m_Relay51.EquationCurrentUnits();
            return CurrentUnitsEnum.Unknown;
        }

        /// <summary>
        /// Dotted path from the owner's index: owner "2" with m_Index 1 gives "2.1", an empty owner
        /// index gives "1", and no owner gives an empty string.
        /// </summary>
        internal override string GetIndex()
        {
            StringBuilder Result = new StringBuilder();
            if (null != m_OwnerElement)
            {
                string OwnerIndex = m_OwnerElement.GetIndex();
                if (0 < OwnerIndex.Length)
                {
                    Result.Append(OwnerIndex);
                    Result.Append(".");
                }
                Result.Append(m_Index);
            }
            return Result.ToString();
        }

        /// <summary>
        /// An empty index or this level's own m_Index selects the relay. Otherwise each
        /// sub-element's full GetIndex is compared, and no match returns null.
        /// </summary>
        internal override CGraphElement GetItem(string Index)
        {
            if (0 == Index.Length || Index == m_Index.ToString())
                return this;
            if (null != m_Relay51 && m_Relay51.GetIndex() == Index)
                return m_Relay51;
            if (null != m_Relay50 && m_Relay50.GetIndex() == Index)
                return m_Relay50;
            if (null != m_RelayST && m_RelayST.GetIndex() == Index)
                return m_RelayST;
            return null;
        }

        /// <summary>
        /// The level only counts inside a composite; a stand-alone relay is level 0.
        /// </summary>
        internal int GetLevel()
        {
            if (Top is CCompositeRelay)
                return m_Index;
            return 0;
        }

        /// <summary>
        /// When the 50 element blocks the 51 curve and X lies in the blocking range,
        /// TestBlockTocRange disables the 51 element before the base value is taken, and
        /// ProcessBlockToc enables it again. The order of these calls matters.
        /// </summary>
        internal override float GetMaxYValue(float XValue, ref string Modifier, ref string Condition)
        {
            bool bBlockToc = false;
            if (BlockTocByIoc)
                TestBlockTocRange(XValue, ref bBlockToc);
            float fyMax = base.GetMinYValue(XValue, ref Modifier, ref Condition);
            // With the delay shown, the larger of the base value and the delay curve's value at
            // the limited X wins, along with the delay's modifier and the 50 trip condition.
            if (null != m_Relay50 && m_Relay50.IsDelayShown())
            {
                string DelayModifier = String.Empty;
                float fxLimited = GetLimitedXValue(XValue, ref DelayModifier);
                float fyMax50 = Relay50Delay.GetMaxYValue(fxLimited, DelayModifier);
                if (CMathLib.ValidLogFloat(fyMax50) && fyMax < fyMax50)
                {
                    fyMax = fyMax50;
                    Modifier = DelayModifier;
                    Condition = m_Relay50.GetTripCondition();
                }
            }
            else if (ZeroDelay()
                && !CMathLib.FloatLE(XValue, m_Relay50.MinimumDataXValue, CGraphElement.nEndpointRoundingDigits4))
            {
                Modifier = "";
                Condition = m_Relay50.GetTripCondition();
                fyMax = CGraphElement.s_MinimumYValue;
            }
            ProcessBlockToc(XValue, fyMax, bBlockToc, ref Condition);
            return fyMax;
        }

        /// <summary>
        /// Same blocking steps as GetMaxYValue; only the zero-delay case changes the base result.
        /// </summary>
        internal override float GetMinYValue(float XValue, ref string Modifier, ref string Condition)
        {
            bool bBlockToc = false;
            if (BlockTocByIoc)
                TestBlockTocRange(XValue, ref bBlockToc);
            float fyMin = base.GetMinYValue(XValue, ref Modifier, ref Condition);
            if (ZeroDelay()
                && !CMathLib.FloatLE(XValue, m_Relay50.MinimumDataXValue, CGraphElement.nEndpointRoundingDigits4))
            {
                Modifier = "";
                Condition = m_Relay50.GetTripCondition();
                fyMin = CGraphElement.s_MinimumYValue;
            }
            ProcessBlockToc(XValue, fyMin, bBlockToc, ref Condition);
            return fyMin;
        }

        /// <summary>
        /// Always re-enables the 51 element. It then tags the condition when the reported time is
        /// above the 51 curve's own time: a result of 1.2 against a 51 time of 0.8 appends the
        /// note, while 0.05 against 0.8 does not.
        /// </summary>
        private void ProcessBlockToc(float XValue, float y, bool BlockToc, ref string Condition)
        {
            if (BlockToc)
            {
                m_Relay51.m_Enabled = true;
                string TocModifier = String.Empty;
                float fxLimited = m_Relay51.GetLimitedXValue(XValue, ref TocModifier);
                float fyToc = m_Relay51.GetBaseYValue(fxLimited);
                if (CMathLib.ValidLogFloat(fyToc) && !CMathLib.FloatLE(y, fyToc))
                {
                    Condition = Condition + " (TOC blocked by IOC)";
                }
            }
        }

        /// <summary>
        /// Blocking applies above the 50 element's minimum X and at or above the 51 element's. With
        /// those at 2000 and 300, X 2500 blocks and X 1500 does not. The 51 element stays disabled
        /// until ProcessBlockToc runs.
        /// </summary>
        private void TestBlockTocRange(float XValue, ref bool BlockToc)
        {
            if (!CMathLib.FloatLE(XValue, m_Relay50.MinimumDataXValue)
                && CMathLib.FloatGE(XValue, m_Relay51.MinimumDataXValue))
            {
                BlockToc = true;
                m_Relay51.m_Enabled = false;
            }
        }

        /// <summary>
        /// Built once: relay colors first, then the relay properties and three child properties
        /// placed at the Relay51, Relay50 and RelayST slots. Later calls return the cached object.
        /// </summary>
        internal static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            if (null == s_DefaultProperty)
            {
                FenbeRex.RelayElement.BuildRelayColors();
                s_DefaultProperty = new CGraphElementProperties(s_DeviceName, s_DeviceDisplayName,
                    FenbeRex.RelayElement.s_RelayColors, FenbeRex.RelayLabel.a(), FenbeRex.RelayLabel.e(), typeof(CRelay));
                CGraphElementProperties SubProperties = new CGraphElementProperties("Relay51",
                    FenbeRex.ResourceText.GetText("Relay1"), FenbeRex.RelayElement.s_RelayColors,
                    FenbeRex.Relay51PropertyFactory.a(), FenbeRex.Relay51PropertyFactory.d(), typeof(CRelay51));
                s_DefaultProperty.a(SubProperties, s_Relay51Index);
                SubProperties = new CGraphElementProperties("Relay50",
                    FenbeRex.ResourceText.GetText("Relay2"), FenbeRex.RelayElement.s_RelayColors,
                    FenbeRex.Relay50PropertyFactory.a(), FenbeRex.Relay50PropertyFactory.d(), typeof(CRelay50));
                s_DefaultProperty.a(SubProperties, s_Relay50Index);
                SubProperties = new CGraphElementProperties("RelayST",
                    FenbeRex.ResourceText.GetText("RelayST"), FenbeRex.RelayElement.s_RelayColors,
                    FenbeRex.Relay51PropertyFactory.a(), FenbeRex.Relay51PropertyFactory.f(), typeof(CRelay51ST));
                s_DefaultProperty.a(SubProperties, s_RelaySTIndex);
            }
            return s_DefaultProperty;
        }

        /// <summary>
        /// Spaces are stripped and the enum is parsed ignoring case. An unknown name is logged and
        /// becomes Instantaneous, and so does an empty string; in both cases the stored text is
        /// replaced by the enum's name. A successful parse keeps the text as given.
        /// </summary>
        [FenbeRex.Editable]
        public virtual string InstantaneousTypeString
        {
            get { return m_InstantaneousTypeString; }
            set
            {
                m_InstantaneousTypeString = value;
                if (0 < value.Length)
                {
                    try
                    {
                        InstantaneousType = (InstantaneousTypeEnum)Enum.Parse(
                            typeof(InstantaneousTypeEnum), value.Replace(" ", ""), true);
                    }
                    catch
                    {
                        Log(String.Format(
                            FenbeRex.ResourceText.GetText("Unknown_instantaneous_type_Defaulting_to_Instantaneous"),
                            value));
                        InstantaneousType = InstantaneousTypeEnum.Instantaneous;
                        m_InstantaneousTypeString = m_InstantaneousType.ToString();
                    }
                }
                else
                {
                    InstantaneousType = InstantaneousTypeEnum.Instantaneous;
                    m_InstantaneousTypeString = m_InstantaneousType.ToString();
                }
            }
        }

        /// <summary>
        /// The Instant value is stored as Instantaneous. The stored Show50 request is then
        /// reapplied, so with Shorttime and Show50 true the 50 curve is hidden and the short-time
        /// curve shown.
        /// </summary>
        public InstantaneousTypeEnum InstantaneousType
        {
            get { return m_InstantaneousType; }
            set
            {
                m_InstantaneousType = value;
                if (InstantaneousTypeEnum.Instant == m_InstantaneousType)
                    m_InstantaneousType = InstantaneousTypeEnum.Instantaneous;
                ShowInstantaneous = m_Show50;
                ShowShortTime = m_Show50;
            }
        }

        /// <summary>
        /// Read from the top element's properties.
        /// </summary>
        internal bool IsSimpleRelay()
        {
            return Top.Properties.m_SkipLevel;
        }

        /// <summary>
        /// Filled only when the delay points are present, enabled and form a band to fill.
        /// </summary>
        internal override bool IsFilledShape
        {
            get
            {
                return PresentAndEnabled(Relay50DelayPoints) && Relay50DelayPoints.HasBandToFill();
            }
        }

        /// <summary>
        /// Joins the new label to each sub-element, VR included.
        /// </summary>
        internal override FenbeRex.LabelElement Label
        {
            get { return m_Label; }
            set
            {
                m_Label = value;
                FenbeRex.RelayElement.JoinSubElementLabel(m_Relay51, value);
                FenbeRex.RelayElement.JoinSubElementLabel(m_Relay50, value);
                FenbeRex.RelayElement.JoinSubElementLabel(m_RelayST, value);
                FenbeRex.RelayElement.JoinSubElementLabel(m_Relay51VR, value);
            }
        }

        /// <summary>
        /// The pen goes only to the available sub-elements.
        /// </summary>
        internal override System.Drawing.Pen LinePen
        {
            get { return base.LinePen; }
            set
            {
                base.LinePen = value;
                if (PresentAndAvailable(m_Relay51))
                    m_Relay51.LinePen = value;
                if (PresentAndAvailable(m_Relay50))
                    m_Relay50.LinePen = value;
                if (PresentAndAvailable(m_RelayST))
                    m_RelayST.LinePen = value;
            }
        }

        internal virtual bool LinkTOCIOC
        {
            get { return m_LinkTOCIOC; }
            set { m_LinkTOCIOC = value; }
        }

        /// <summary>
        /// Multipliers are refreshed first, so the clipping test uses current scale factors. A
        /// merged level under a universal relay's composite is logged only when the short circuit
        /// current reaches the composite curve's minimum X.
        /// </summary>
        internal override void LogCompletelyClippedCurves()
        {
            UpdateMultipliers();
            if (IndependentCurves)
            {
                m_Relay51.LogCompletelyClippedCurves();
                if (null != m_Relay50)
                    m_Relay50.LogCompletelyClippedCurves();
                if (null != m_RelayST)
                    m_RelayST.LogCompletelyClippedCurves();
            }
            else if (VeryTop is CUniversalRelay && Top is CCompositeRelay)
            {
                if (CMathLib.FloatGE(Top.ShortCircuitCurrent, Top.GetCurveMinimumXValue(),
                    CGraphElement.nEndpointRoundingDigits4))
                {
                    base.LogCompletelyClippedCurves();
                }
            }
            else
            {
                base.LogCompletelyClippedCurves();
            }
        }

        #endregion

		#region Class Properties

        /// <summary>
        /// Routes to the 50 element's instantaneous range for the Instantaneous type and to the
        /// short-time pickup range otherwise; empty when the element is missing. The setter looks
        /// the name up and selects by index only when it differs from the current one.
        /// </summary>
        public virtual string ActiveInstantaneousRange
		{
			get
			{
				if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
				{
					if (null != m_Relay50)
                        return m_Relay50.ActiveInstantaneousRange;
				}
				else
				{

					if (null != m_RelayST)
                        return m_RelayST.ActivePickupRange;
				}
				return String.Empty;
			}
			set
			{
				if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
				{
					if(null != m_Relay50 
                        && m_Relay50.ActiveInstantaneousRange != value )
					{
						int n = m_Relay50.IndexOfInstantaneousRange(value);
                        m_Relay50.SelectInstantaneousRange(n);
					}
				}
				else
				{
					if(null != m_RelayST
                        && m_RelayST.ActivePickupRange != value )
					{
						int n = m_RelayST.IndexOfPickupRange(value);
                        m_RelayST.nActivePickupRange = n;
					}
				}

			}
		}

        /// <summary>
        /// Index form of ActiveInstantaneousRange; -1 when the element is missing.
        /// </summary>
        virtual internal int nActiveInstantaneousRange
		{
			get
			{
				if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
				{
					if (null != m_Relay50)
						return m_Relay50.nActiveInstantaneousRange;
				}
				else
				{

					if (null != m_RelayST)
		                return m_RelayST.nActivePickupRange;
				}
				return -1;
			}
			// Only the Instantaneous type updates the label strings. The owner is notified when an
			// element changed and Top is a composite, under a key built from FaultPrefix and
			// m_Index + 1.
			set
			{
                CGraphElement e = Top;
                CGraphElement eChanged = null;
				if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
				{
					if(null != m_Relay50
                        && m_Relay50.nActiveInstantaneousRange != value)
					{
						m_Relay50.SelectInstantaneousRange(value);
                        eChanged = m_Relay50;
                        if (this.AllowLabelUpdate())
                        {
                            m_Label.UpdateDisplayStrings(
                                "Instantaneous",
                                Relay50.Instantaneous);

                            if (Relay50.InstantaneousRange != null)
                            {
                                m_Label.UpdateDisplayStrings(
                                    "InstMinValue", Relay50.InstantaneousRange.Minimum);
                                m_Label.UpdateDisplayStrings(
                                    "InstMaxValue", Relay50.InstantaneousRange.Maximum);
                            }
                        }
					}
				}
				else if(InstantaneousTypeEnum.Shorttime == m_InstantaneousType)
				{
					if(null != m_RelayST
                        && m_RelayST.nActivePickupRange != value)
					{
						m_RelayST.nActivePickupRange = value;
                        eChanged = m_RelayST;
					}
				}
                // telling the graph element collection
                // that the ranges within this graph element changed.
                if ((null != eChanged) && (e is CCompositeRelay))
                {
                    eChanged.NotifyOwnerPropertyValueChanged(
                        String.Format("{0}50PkupRange{1}",
                            FaultPrefix,
                            (m_Index+1)),
                        m_Relay50.InstantaneousRangeName(value));
                }
			}
		}

        /// <summary>
        /// Delay ranges exist only on the 50 element: the short-time type gets an empty name, and
        /// its setter does nothing.
        /// </summary>
        public virtual string ActiveDelayRange
        {
            get
            {
                if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
                {
                    if (null != m_Relay50)
                        return m_Relay50.ActiveDelayRange;
                }
                return String.Empty;
            }
            set
            {
                if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
                {
                    if (null != m_Relay50 
                        && m_Relay50.ActiveDelayRange != value)
                    {
                        int n = m_Relay50.IndexOfDelayRange(value);
                        m_Relay50.SelectDelayRange(n);
                    }
                }
            }
        }

        /// <summary>
        /// Index form of ActiveDelayRange; -1 for the short-time type or a missing element.
        /// </summary>
        virtual internal int nActiveDelayRange
        {
            get
            {
                if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
                {
                    if (null != m_Relay50)
                        return m_Relay50.nActiveDelayRange;
                }
                return -1;
            }
            set
            {
                if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
                {
                    if (null != m_Relay50
                         && Relay50.nActiveDelayRange != value)
                    {
                        Relay50.SelectDelayRange(value);
                    }
                }
            }
        }

        public bool Show51Volt // Only valid on phase relays
        {
            get
            {
                return m_Show51Volt;
            }
            set
            {
                m_Show51Volt = value;
			}
		}

		/// <summary>
		/// Requires the stored flag, Show51Volt, valid PT values and a non-negative operating kV;
		/// the setter only enables or disables the VR element.
		/// </summary>
		public bool Show51VR
		{
			get
			{
				return m_Show51VR
                    && Show51Volt
                    && CMathLib.ValidLogFloat(PTSecondary)
                    && CMathLib.ValidLogFloat(PTPrimary)
                    && 0.0f <= m_VOperatingkV;
			}
			set
			{
				m_Show51VR = value;
				if (null != m_Relay51VR)
				{
					m_Relay51VR.Enabled	= value;
				}
			}
		}

        /// <summary>
        /// Stores the request and lets ShowInstantaneous and ShowShortTime pick the element that
        /// matches InstantaneousType.
        /// </summary>
        virtual public bool Show50
        {
            get { return m_Show50; }
            set
            {
                m_Show50 = value;
                ShowInstantaneous = value;
                ShowShortTime = value;
            }
        }

        /// <summary>
        /// Requires the instantaneous curve to be shown as well as the 50 element's own flag.
        /// </summary>
        public bool ShowDelayPoints
        {
            get
            {
                return ( ( null != m_Relay50 ) && ShowInstantaneous &&
                    m_Relay50.ShowDelayPoints );
            }
            set
            {
                if ( null != m_Relay50 )
                    m_Relay50.ShowDelayPoints = value;
            }
        }

		/// <summary>
		/// Differs from IndependentCurves in that a selected composite shows its sub-elements even
		/// while the integrated curve is on. For an independent composite with IntegratedCurveOn
		/// set and the composite selected, this is true while IndependentCurves is false.
		/// </summary>
		virtual public bool ShowIndependentCurves
		{
			get
			{
                CCompositeRelay Tclass = (Top as CCompositeRelay);
			    return Tclass != null
                    && Tclass.IndependentCurves
                    && ( ! Tclass.IntegratedCurveOn || Tclass.m_Selected )
			 	    && ! m_LinkTOCIOC;
			}
		}

        /// <summary>
        /// With independent curves, labels show separately unless the composite's j() is true.
        /// </summary>
        internal bool ShowIndependentLabels
        {
            get
            {
                if (IndependentCurves)
                {
                    CCompositeRelay Top = this.Top as CCompositeRelay;
                    return (null == Top) || !Top.j();
                }
                return false;
            }
        }

		/// <summary>
		/// The curve shows only for the Instantaneous type. The composite owner is told only when
		/// the shown state actually changes.
		/// </summary>
		virtual public bool ShowInstantaneous
		{
			get
			{
				return ((null != m_Relay50) && m_Relay50.ShowCurve);
			}
			set
			{
                if (null != m_Relay50)
                {
                    bool Value = value
                        && (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType);
                    bool bChanged = Value != m_Relay50.ShowCurve;
                    CGraphElement Top = this.Top;
                    m_Relay50.ShowCurve = Value;

                    if (bChanged && (Top is CCompositeRelay))
                    {
                        m_Relay50.NotifyOwnerPropertyValueChanged(
                            String.Format("{0}50_{1}",
                                s_InstantaneousFaultPrefixes[(int)SubFunction],
                                (m_Index + 1)),
                            Value);
                    }
                }
			}
		}

        /// <summary>
        /// A nested level reports the outermost element's ID; the relay itself, or one with no top,
        /// uses the base ID.
        /// </summary>
        public override string RelayID
        {
            get
            {
                CGraphElement Top = VeryTop;
                if (this == Top || null == Top)
                    return base.RelayID;
                return Top.ID;
            }
        }

		/// <summary>
		/// Keeps the available flag in the properties in step with Available after the base reset.
		/// </summary>
		internal override void ResetFlags()
		{
		    base.ResetFlags();
            m_Properties.AvailableFlag = Available;
		}

		/// <summary>
		/// The 51 and short-time elements and the delay points always follow the selection state;
		/// the 50 and VR elements follow it only when sub-elements show independently.
		/// </summary>
		internal override FenbeRex.SelectionState SelectionDrawState
		{
			set
			{
				base.SelectionDrawState = value;
				m_Relay51.SelectionDrawState = value;
				if (null != m_RelayST)
					m_RelayST.SelectionDrawState = value;
				if (ShowIndependentCurves)
				{
					if (null != m_Relay50)
						m_Relay50.SelectionDrawState = value;
					if (null != m_Relay51VR)
					{
						m_Relay51VR.SelectionDrawState = value;
					}
				}
				if (null != Relay50DelayPoints)
					Relay50DelayPoints.SelectionDrawState = value;
			}
		}

		public override bool Selected
		{
			get
			{
				return base.Selected;
			}
			set
			{
				base.Selected = value;
				if (null != Relay50DelayPoints)
					Relay50DelayPoints.Selected = value;
			}
		}

		/// <summary>
		/// While the parent shows an integrated curve, selection goes to the parent.
		/// </summary>
		public override FenbeRex.IGraphElement SelectTop()
		{
			FenbeRex.RelayElement IntegratedParent = Top as FenbeRex.RelayElement;
			if ((null != IntegratedParent)
				&& IntegratedParent.ShowIntegratedCurve )
			{
				return IntegratedParent;

			}
			return this;
		}

		/// <summary>
		/// Painting also defers to the parent while the parent is being moved.
		/// </summary>
		internal override FenbeRex.IGraphElement SelectTop4Paint()
		{
			FenbeRex.RelayElement IntegratedParent = Top as FenbeRex.RelayElement;
            if(null != IntegratedParent)
			{
				if (IntegratedParent.Moving
                    || IntegratedParent.ShowIntegratedCurve)
				{
					return IntegratedParent;
				}
			}
			return this;
		}

		public override CGraphElement TopForAutoStar
		{
			get { return this; }
		}

		virtual internal int Index
		{
			get
			{
				return m_Index;
			}
			set
			{
				m_Index = value;
			}
		}

        /// <summary>
        /// Loads tests for the relay's suffix, then for each available and enabled sub-element's
        /// suffix, passing the same table back in so results accumulate; a null master returns
        /// null.
        /// </summary>
        internal override System.Collections.Hashtable GetRelayTests(FenbeRex.MasterDatabase Master)
        {
            System.Collections.Hashtable Tests = null;
            if ( null != Master )
            {
                Tests = Master.LoadTests(
                    Tests, IID, RelayTestSuffix, 
                    FenbeRex.RelayTestDatabase.ToSubFunctionMap( this.SubFunction ) );

                if ( AvailableAndEnabled( m_Relay51 ) )
                {
                    Tests = Master.LoadTests(
                    Tests, IID, m_Relay51.RelayTestSuffix, 
                    FenbeRex.RelayTestDatabase.ToSubFunctionMap( this.SubFunction ) );
                }
                if ( AvailableAndEnabled( m_Relay50 ) )
                {
                    Tests = Master.LoadTests( Tests, IID, m_Relay50.RelayTestSuffix, 
                        FenbeRex.RelayTestDatabase.ToSubFunctionMap( this.SubFunction ) );
                }
                if ( AvailableAndEnabled( m_RelayST ) )
                {
                    Tests = Master.LoadTests( Tests, IID, m_RelayST.RelayTestSuffix, 
                        FenbeRex.RelayTestDatabase.ToSubFunctionMap( this.SubFunction ) );
                }
            }
            return Tests;
        }

		/// <summary>
		/// Settings tab description for this class, with its table built from the CRelay type.
		/// </summary>
		internal static SettingsTabSubtype GetSettings()
		{
            return new SettingsTabSubtype()
				{
                    TabName = "Relay",
					ClassName = "CRelay",
                    DeviceSettingsTable = SettingsProperty.BuildFromType( typeof( CRelay ) )
				};
		}

        internal override void GetSettingsElements(System.Collections.ArrayList List)
		{
            // In an Excel report, a relay with zero CT primary and secondary contributes nothing.
            if(Graph.CurrentCalculationMode() == CalculationMode.ExcelReport
                && 0.0F == CTPrimary && 0.0F == CTSecondary)
            {
                return;
            }
			if(AvailableAndEnabledFlag())
			{
                // The relay entry covers both the instantaneous and overcurrent settings; the
                // short-time and voltage-dependent elements are listed as entries of their own.
                if(this.ShowInstantaneous || m_Relay51.IsCurveShown())
                    List.Add(this);
                if(ShowShortTime)
                    List.Add(RelayST);
                if(m_Show51Volt && m_Relay51.IsCurveShown())
                {
					if(this.m_Show51VR)
					    List.Add(this.Relay51VR);
                    if(PresentAndEnabled(m_Relay51VC))
                        m_Relay51VC.GetSettingsElements(List);
                }
		    }
		}

        /// <summary>
        /// Fault current index built from the DBIDs, the device fault type and the level index.
        /// </summary>
        internal override string GetSfaFaultCurrentIndex()
        {
            return CGraphElement.GetFaultCurrentIndex(
                DBID, CTDBID, GetDeviceFaultType(), m_Index);
        }

		/// <summary>
		/// The 51 element is always listed; the 50 and short-time elements only when present,
		/// followed by any test result curves.
		/// </summary>
		public override FenbeRex.IGraphElement[] GetSubElements()
		{
            System.Collections.ArrayList AList = new System.Collections.ArrayList();
			AList.Add( m_Relay51);

            if (null != m_Relay50) AList.Add( m_Relay50 );
            if( null != m_RelayST ) AList.Add( m_RelayST );
            AList.AddRange( TestResultCurves );
			return AList.ToArray( typeof( FenbeRex.IGraphElement ) ) as FenbeRex.IGraphElement[];
		}

        /// <summary>
        /// With independent curves, the sub-element whose RelayTestID matches is returned;
        /// otherwise the relay itself when its own ID matches, and null for no match.
        /// </summary>
        public virtual CGraphElement GetTestElementAt( string Index )
        {
            if ( IndependentCurves )
            {
                if( PresentAndEnabled( m_Relay51 ) && m_Relay51.RelayTestID == Index )
                    return m_Relay51;
                if( PresentAndEnabled( m_Relay50 ) && m_Relay50.RelayTestID == Index )
                    return m_Relay50;
                if( PresentAndEnabled( m_RelayST ) && m_RelayST.RelayTestID == Index )
                    return m_RelayST;
            }
            else if( RelayTestID == Index )
                return this;
            return null;
        }

        /// <summary>
        /// The short-time curve is shown only for the Shorttime type.
        /// </summary>
        public bool ShowShortTime
        {
            get
            {
                return ( null != m_RelayST ) && m_RelayST.IsCurveShown();
            }
            set
            {
				m_RelayST.SetShowCurve(
					value
					&& (InstantaneousTypeEnum.Shorttime == m_InstantaneousType));
            }
        }

		virtual internal string[] GetLabelTags()
		{
			return s_OvercurrentLabelTags;
		}

		internal string[] GetLabelTagsInstantaneous()
		{
			return s_InstantaneousLabelTags;
		}

		internal string[] GetLabelTagsDelay()
		{
			return s_DelayLabelTags;
		}

		internal string[] GetLabelTagsST()
		{
			return s_ShortTimeLabelTags;
		}

		#endregion

		/// <summary>
		/// At or beyond the 50 element's scaled current with the delay shown, the delay curve's
		/// minimum is used when it is a valid log value; otherwise the base minimum.
		/// </summary>
		internal override float GetMinYValue(float XValue)
		{
            if ( null != m_Relay50
                && m_Relay50.IsDelayShown()
                && CMathLib.FloatLE(m_Relay50.LocalScaledCurrentValue, XValue) )
            {
                // check if minimum value collides with 50 delay
                float fyMin50 = Relay50Delay.GetMinYValue(XValue);
                if( CMathLib.ValidLogFloat( fyMin50 ) )
                {
                    return fyMin50;
                }
            }
            return base.GetMinYValue(XValue);
        }

        /// <summary>
        /// Only direction can block here, and only in calculation-only or AutoShift mode; voltage
        /// control blocking is reported by AutoShiftOperationBlocked.
        /// </summary>
        internal override bool OperationBlocked()
        {
            if( CalculationOnly
                 || AutoShift)
			{
				if(DirectionBlocked)
				{
					return true;
				}
			}
            
			return false;
        }

        /// <summary>
        /// Availability of the 51 element; Get51Pickup reads it to decide whether to search earlier
        /// levels.
        /// </summary>
        public bool OvercurrentAvailable
        {
            get { return m_Relay51.Available; }
            set { m_Relay51.Available = value; }
        }

        /// <summary>
        /// Reads the 51 element's present-and-enabled flag; the setter writes the flag directly.
        /// </summary>
        public bool OvercurrentEnabled
        {
            get
            {
				return PresentAndEnabledFlag(m_Relay51);
            }
            set
            {
                m_Relay51.m_Enabled = value;
            }
        }

        /// <summary>
        /// Linked relays report the 51 element's blocking instead of the relay's own.
        /// </summary>
        internal override bool ShowOperationBlocked()
        {
            if(LinkTOCIOC)
            {
                return m_Relay51.OperationBlocked();
            }
            return base.ShowOperationBlocked();
        }

        /// <summary>
        /// Setting notifies the composite owner under the "OC" key even when the value did not
        /// change.
        /// </summary>
        virtual internal bool ShowOvercurrent
        {
            get
            {
                return ((null != m_Relay51)
					&& m_Relay51.IsCurveShown());
            }
            set
            {
                CGraphElement Top = this.Top;
                m_Relay51.SetShowCurve(value);
                // telling the graph element collection
                // that the ranges within this graph element changed.
				if (Top is CCompositeRelay)
				{
                    m_Relay51.NotifyOwnerPropertyValueChanged(
                        String.Format("{0}OC{1}",
                            FaultPrefix,
                            (m_Index+1)),
                        value);

				}
            }
        }

#region Overcurrent Relay external properties

		/// <summary>
		/// Gets/Sets primary trip element curve type equation
		/// </summary>
		/// <remarks>
		/// used internally for calculations that need the actual equation
		/// of the trip elements.  Unfortunately, the XML subsystem does NOT
		/// know how to serialize an equation, so they can't have CATEGORIES
		/// that would serialize an equation.
		/// </remarks>
		public virtual FenbeRex.CurveEquation Equation
		{
			// Setting null clears the curve name and the VR equation. A non-null equation is given
			// to VR as a Clone() of it, so the two elements do not hold the same object. Nothing
			// happens without a 51 element.
			get
			{
				if (null != m_Relay51)
				{
					return m_Relay51.Equation as FenbeRex.CurveEquation;
				}
				return null;
			}
			set
			{
				if (null != m_Relay51)
				{
					m_Relay51.Equation = value;
					if (null == value)
					{
						m_CurveName = String.Empty;
						if (null != m_Relay51VR)
						{
							m_Relay51VR.Equation = value;
						}
					}
					else
					{
						if (null != m_Relay51VR)
						{
							m_Relay51VR.Equation = value.Clone() as FenbeRex.CurveEquation;
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets/Sets Primary trip element time dial value
		/// </summary>
		/// <remarks>
		/// since the time dial referenced in the X axis is normalized
		/// to the 51 pickup, setting the time dial changes X axis scaling.
		/// The Programmed components react to property value changes
		/// by Recalculating the graph offsets to compensate for the
		/// resulting movement of the TCC on the X axis.
		/// </remarks>
		[FenbeRex.Editable]
		virtual public float TimeDial
		{
			get
			{
				if (null != m_Relay51)
					return m_Relay51.TimeDial;
				return CGraphElement.UnknownValue;
			}
			// The value read back from the 51 element, which can differ from value, is what VR,
			// the owner notification and the event receive. Top is recalculated and the owner told
			// only without a Blocker, and only an actual change notifies; the event is raised in
			// every case.
			set
			{
				if (null != m_Relay51)
				{
                    CGraphElement Top = this.Top;
                    float OldValue = m_Relay51.TimeDial;
					m_Relay51.TimeDial = value;

					if (null != m_Relay51VR)
					{
						m_Relay51VR.TimeDial = m_Relay51.TimeDial;
					}
					if (null == Blocker)
					{
						Top.CalculateDataPoints(StdOffset, true);
                        if (OldValue != m_Relay51.TimeDial
                            && (Top is CCompositeRelay))
                        {
                            m_Relay51.NotifyOwnerPropertyValueChanged(
                                String.Format("{0}51TmDial{1}",
                                    this.FaultPrefix,
                                    (m_Index+1)),
                                m_Relay51.TimeDial);
                        }
					}
                    RaisePropertyValueChangedEvent("TimeDial",
                        m_Relay51.TimeDial);
				}
			}
		}

		[FenbeRex.Editable]
		virtual public float TimeDialST
		{
			get
			{
				if (null != m_RelayST)
					return m_RelayST.TimeDial;
				return CGraphElement.UnknownValue;
			}
			set
			{
				if (null != m_RelayST)
					m_RelayST.TimeDial = value;
			}
		}

        /// <summary>
        /// -1.0 when there is no 51 element or pickup range.
        /// </summary>
        public float PickupMinValue
        {
            get
            {
                if (null != m_Relay51
                    && null != m_Relay51.PickupRange)
                {
                    return m_Relay51.PickupRange.Minimum;
                }
                return -1.0f;
            }
        }

        public float PickupMaxValue
        {
            get
            {
                if (null != m_Relay51
                    && null != m_Relay51.PickupRange)
                {
                    return m_Relay51.PickupRange.Maximum;
                }
                return -1.0f;
            }
        }

		/// <summary>
		/// name of the pickup range of the 51 element
		/// </summary>
		[FenbeRex.Editable]
		virtual public string PickupRangeName
		{
			// Display name of the 51 pickup range; empty without one.
			get
			{
				if (null != m_Relay51
					&& null != m_Relay51.PickupRange)
				{
		            return m_Relay51.PickupRange.DisplayName;
				}
		        return String.Empty;
		    }
		}

		internal FenbeRex.RelayParameterRange PickupRange
		{
			get
			{
				if (null != m_Relay51)
				{
					return Relay51.PickupRange;
				}
				return null;
			}
		}

		internal FenbeRex.RelayParameterRange PickupRangeST
		{
			get
			{
				if (null != m_RelayST)
				{
					return m_RelayST.PickupRange;
				}
				return null;
			}
		}

		/// <summary>
		///  name of the pickup range of the short time element
		/// </summary>
		[FenbeRex.Editable]
		virtual public string PickupRangeNameST
		{
			get
			{
				if (null != m_RelayST
					&& null != m_RelayST.PickupRange)
				{
		            return m_RelayST.PickupRange.DisplayName;
				}
		        return String.Empty;
		    }
		}

		virtual internal int nActivePickupRange
		{
			get
			{
				if (null != m_Relay51)
				{
					return m_Relay51.nActivePickupRange;
				}
		        return -1;
			}
			// Runs only when the index changes. The 51 and VR elements switch range, a composite
			// owner is told the new range name, and the label's pickup, minimum and maximum
			// strings are refreshed.
			set
			{
				if (null != m_Relay51 && Relay51.nActivePickupRange != value)
				{
                    CGraphElement Top = this.Top;
					m_Relay51.nActivePickupRange = value;
					if (null != m_Relay51VR)
					{
						m_Relay51VR.nActivePickupRange = value;
					}
                    if (Top is CCompositeRelay)
                    {
                        // telling the graph element collection
                        // that the ranges within this graph element changed.
                        m_Relay51.NotifyOwnerPropertyValueChanged(
                            String.Format("{0}51PkupRange{1}",
                                FaultPrefix,
                                (m_Index+1)),
                            m_Relay51.PickupRangeNameAt(value));
                    }
                    if (this.AllowLabelUpdate())
                    {
                        m_Label.UpdateDisplayStrings(
                            "Pickup", m_Relay51.Pickup);
                        if (m_Relay51.PickupRange != null)
                        {
                            m_Label.UpdateDisplayStrings(
                                "PickupMinValue", m_Relay51.PickupRange.Minimum);
                            m_Label.UpdateDisplayStrings(
                                "PickupMaxValue", m_Relay51.PickupRange.Maximum);
                        }
                    }
				}
			}
		}

        public virtual string ActivePickupRange
        {
            get
            {
                if (null != m_Relay51)
                {
                    return m_Relay51.ActivePickupRange;
                }
                return String.Empty;
            }
            // The owner is told the requested name first; the index lookup then goes through
            // nActivePickupRange, which sends its own notification when the index changes.
            set
            {
                if (null != m_Relay51 && m_Relay51.ActivePickupRange != value)
                {
                    CGraphElement Top = this.Top;
                    if (Top is CCompositeRelay)
                    {
                        m_Relay51.NotifyOwnerPropertyValueChanged(
                            String.Format("{0}51PkupRange{1}",
                                FaultPrefix,
                                (m_Index+1)),
                            value);
                    }
                    int n = m_Relay51.IndexOfPickupRange(value);
                    nActivePickupRange = n;
                }
            }
        }

        [FenbeRex.Editable]
        virtual public float Pickup
        {
            get
            {
                if (null != m_Relay51)
                    return m_Relay51.Pickup;
                return CGraphElement.UnknownValue;
            }
            // Same steps as TimeDial: the 51 element's kept pickup is mirrored to VR, Top is
            // recalculated without a Blocker, the owner is notified on a change, and the event is
            // raised.
            set
            {
                if (null != m_Relay51)
                {
                    CGraphElement Top = this.Top;
                    float OldValue = m_Relay51.Pickup;
                    m_Relay51.Pickup = value;
                    if (null != m_Relay51VR)
                    {
                        m_Relay51VR.Pickup = m_Relay51.Pickup;
                    }
                    if (null == Blocker)
                    {
                        Top.CalculateDataPoints(StdOffset, true);
                        if (OldValue != m_Relay51.Pickup
                            && (Top is CCompositeRelay))
                        {
                            m_Relay51.NotifyOwnerPropertyValueChanged(
                                String.Format("{0}51Pkup{1}",
                                    FaultPrefix,
                                    (m_Index+1)),
                                m_Relay51.Pickup);
                        }
                    }
                    RaisePropertyValueChangedEvent("Pickup",
                        m_Relay51.Pickup);
                }
            }
        }

        [FenbeRex.Editable]
        virtual public float PickupST
        {
            get
            {
                if (null != m_RelayST)
                    return m_RelayST.Pickup;
                return CGraphElement.UnknownValue;
            }
            // Writes the short-time pickup directly, with no recalculation or notification.
            set
            {
                if (null != m_RelayST)
                    m_RelayST.Pickup = value;
            }
        }

        /// <summary>
        /// A test time is given only for multiples at or above GetMinimumMultiple() of the 51 element, and only when
        /// the curve yields a valid time there. Otherwise the string is empty.
        /// </summary>
        internal virtual string Get51TestPoint(float Multiples)
        {
            // The multiple is turned into an axis value by NominalToAxis, and the 51 curve's time
            // there is formatted; a 2.0 multiple yields an empty string when the element's minimum
            // multiple is above 2.
            if (null != m_Relay51
                && CMathLib.FloatGE(Multiples, m_Relay51.GetMinimumMultiple()))
            {
                float fxValue = m_Relay51.NominalToAxis(Multiples);
                float fyValue = m_Relay51.GetYValue(fxValue);
                if (CMathLib.ValidLogFloat(fyValue))
                {
                    return String.Format(FenbeRex.ResourceText.GetText("s1"),
                        FenbeRex.ValueFormatter.e(fyValue));
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Fixed multiples 2, 3, 4, 5, 6, 8 and 10 feed the TestPoint51 label tags listed in
        /// s_OvercurrentLabelTags.
        /// </summary>
        [FenbeRex.Editable]
        public string TestPoint51_2X
        {
            get { return Get51TestPoint(2.0f); }
        }

        [FenbeRex.Editable]
        public string TestPoint51_3X
        {
            get { return Get51TestPoint(3.0f); }
        }

        [FenbeRex.Editable]
        public string TestPoint51_4X
        {
            get { return Get51TestPoint(4.0f); }
        }

        [FenbeRex.Editable]
        public string TestPoint51_5X
        {
            get { return Get51TestPoint(5.0f); }
        }

        [FenbeRex.Editable]
        public string TestPoint51_6X
        {
            get { return Get51TestPoint(6.0f); }
        }

        [FenbeRex.Editable]
        public string TestPoint51_8X
        {
            get { return Get51TestPoint(8.0f); }
        }

        [FenbeRex.Editable]
        public string TestPoint51_10X
        {
            get { return Get51TestPoint(10.0f); }
        }

        /// <summary>
        /// Raw time at three times pickup, without the validity check Get51TestPoint makes;
        /// UnknownValue when there is no 51 element or 3 is below its minimum multiple.
        /// </summary>
        public float ThreeXPickup
        {
            get
            {
                float fMultiples = 3.0f;
                float fyValue = CGraphElement.UnknownValue;
                if (null != m_Relay51
                    && CMathLib.FloatGE(fMultiples, m_Relay51.GetMinimumMultiple()))
                {
                    float fxValue = m_Relay51.NominalToAxis(fMultiples);
                    fyValue = m_Relay51.GetYValue(fxValue);
                }
                return fyValue;
            }
        }

        /// <summary>
        /// Reported only in AutoStar graph mode for a relay whose DBID is not the default;
        /// otherwise UnknownValue.
        /// </summary>
        public override float ThroughFaultReferencekV
        {
            get
            {
                if (AutoStarGraphMode
                    && !CGraphElement.DefaultDBID.Equals(this.DBID))
                {
                    return m_ThroughFaultReferencekV;
                }
                return CGraphElement.UnknownValue;
            }
            // Invalid values are stored here as UnknownValue, but the raw value is passed to each
            // sub-element.
            set
            {
                if (CMathLib.ValidLogFloat(value))
                    m_ThroughFaultReferencekV = value;
                else
                    m_ThroughFaultReferencekV = CGraphElement.UnknownValue;
                if (null != m_Relay51)
                    m_Relay51.ThroughFaultReferencekV = value;
                if (null != m_Relay50)
                    m_Relay50.ThroughFaultReferencekV = value;
                if (null != m_RelayST)
                    m_RelayST.ThroughFaultReferencekV = value;
            }
        }

        /// <summary>
        /// Setting the range updates the VR element too.
        /// </summary>
        public FenbeRex.ParameterRange TimeDialRange
        {
            get
            {
                if (null != m_Relay51)
                    return m_Relay51.GetTimeDialRange();
                return null;
            }
            set
            {
                if (null != m_Relay51)
                {
                    m_Relay51.SetTimeDialRange(value);
                    if (null != m_Relay51VR)
                        m_Relay51VR.SetTimeDialRange(value);
                }
            }
        }

        [FenbeRex.Editable]
        virtual public string TimeDialRangeName
        {
            get
            {
                if (null != m_Relay51
                    && null != m_Relay51.GetTimeDialRange())
                {
                    return m_Relay51.GetTimeDialRange().DisplayName;
                }
                return String.Empty;
            }
        }

        public FenbeRex.ParameterRange TimeDialRangeST
        {
            get
            {
                if (null != m_RelayST)
                    return m_RelayST.GetTimeDialRange();
                return null;
            }
            set
            {
                if (null != m_RelayST)
                    m_RelayST.SetTimeDialRange(value);
            }
        }

        [FenbeRex.Editable]
        virtual public string TimeDialRangeSTName
        {
            get
            {
                if (null != m_RelayST
                    && null != m_RelayST.GetTimeDialRange())
                {
                    return m_RelayST.GetTimeDialRange().DisplayName;
                }
                return String.Empty;
            }
        }

		/// <summary>
		/// SetPickupRanges... sets the available pickup ranges of the 51 element
		/// </summary>
		public void SetValidPickupRanges(System.Collections.ArrayList values)
		{
			// Converts the library values, gives them to the 51 and VR elements, then selects
			// index 0; the label and owner are updated only if that changes the index.
			if (null != m_Relay51)
			{
			    FenbeRex.RelayParameterRange[] PickupRanges = RangesFromLibraryValues( values );
				m_Relay51.AssignPickupRanges(PickupRanges );
				if (null != m_Relay51VR)
				{
					m_Relay51VR.AssignPickupRanges(PickupRanges);
				}
				nActivePickupRange = 0;
			}
		}

		/// <summary>
		/// Gets state of the short time Overcurrent element, can't be turned
		/// on individually for composite relays, when the composite is turned
		/// on all enabled elements are added to the PlotCurves list.
		/// </summary>
		public bool ShortTimeAvailable
		{
			// False when there is no short-time element.
			get
			{
                return (null != m_RelayST) && m_RelayST.Available;
			}

            set
            {
                if( null != m_RelayST )
                {
                    m_RelayST.Available = value;
                }
            }
		}

		public bool ShortTimeEnabled
		{
			get
			{
				return ( null != m_RelayST ) && ( m_RelayST.m_Enabled );
			}

			set
			{
				if( null != m_RelayST )
				{
					m_RelayST.m_Enabled = value;
				}
			}
		}

		/// <summary>
		/// Sets short time trip element type equation
		/// </summary>
		public FenbeRex.CurveEquation EquationST
		{
			// Setting null also clears the stored short-time curve name.
			set
			{
				if (null != m_RelayST)
				{
					m_RelayST.Equation = value;
					if (null == value)
					{
						m_CurveNameST = String.Empty;
					}
				}
			}
			get
			{
				if (null != m_RelayST)
				{
					return m_RelayST.Equation as FenbeRex.CurveEquation;
				}
				return null;
			}
		}

        /// <summary>
        /// Requires an owner, a false l() and current graph properties. A 51 element without an
        /// equation only extrapolates when Top is a relay element that does not show the integrated
        /// curve; the graph setting decides the rest.
        /// </summary>
        internal override bool ExtrapolateCurve
        {
            get
            {
                FenbeRex.ValueFormatter TOwner = Owner;
                if(null != TOwner
                    && (! TOwner.l())
                    && (null != TOwner.CurrentGraphProperties()))
                {
                    if (null == m_Relay51.Equation)
                    {
                        FenbeRex.RelayElement Top
                            = (this.Top as FenbeRex.RelayElement);
                        if ((null == Top)
                            || Top.ShowIntegratedCurve)
                        {
                            return false;
                        }
                    }
                    return (TOwner.CurrentGraphProperties().m_ExtrapolateRelayCurve);
                }
                return false;
            }
        }

        /// <summary>
        /// Also needs the connect-definite setting; with the dotted style, a missing top or an
        /// integrated curve turns it off.
        /// </summary>
        internal bool ExtrapolateDefiniteCurve
        {
            get
            {
                FenbeRex.ValueFormatter TOwner = Owner;
                if(ExtrapolateCurve
                    && TOwner.CurrentGraphProperties().m_ConnectRelayDefiniteCurve)
                {
                    if( TOwner.CurrentGraphProperties().m_ExtrapolateDefiniteDotted )
                    {
                        FenbeRex.RelayElement Top
                            = (this.Top as FenbeRex.RelayElement);
                        if((null == Top)
                            || Top.ShowIntegratedCurve)
                        {
                            return false;
                        }
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Needs ExtrapolateCurve and the inverse-curve setting; UpdatePath builds the complete
        /// point set only while this holds.
        /// </summary>
        internal bool ExtrapolateInverseCurve
        {
            get
            {
                FenbeRex.ValueFormatter TOwner = Owner;
                return ExtrapolateCurve
                    && TOwner.CurrentGraphProperties().m_ExtrapolateRelayInverseCurve;
            }
        }

		/// <summary>
		/// Sets the short circuit points for the 50 instantaneous element.
		/// </summary>
		/// <remarks>
		/// AddGraphElementProperty intentionally not present to handle eventual
		/// serialization of DelayPoints via the CRelay50 AddProperty calls.
		/// </remarks>
        public void SetInstantaneousDelayPoints(
            System.Collections.ArrayList MinPoints, 
            System.Collections.ArrayList MaxPoints)
        {
			// Passes the points to the 50 element; nothing happens without one.
			if (null != m_Relay50)
			{
				m_Relay50.SetDelayPoints(MinPoints, MaxPoints);
			}
		}

		/// <summary>
		/// Sets the available delay time ranges of the 50 instantaneous element.
		/// </summary>
        public virtual void SetValidDelayRanges(
            System.Collections.ArrayList values)
        {
            // An unavailable 50 element is given null ranges; range 0 is selected either way.
            FenbeRex.RelayParameterRange[] DelayRanges = null;
			if (null != m_Relay50 )
			{
                if( m_Relay50.Available )
                {
				    DelayRanges = RangesFromLibraryValues( values );
                }
				m_Relay50.AssignDelayRanges( DelayRanges );
				m_Relay50.SelectDelayRange(0);
			}
		}

		/// <summary>
		/// Sets the available instantaneous pickup ranges values.
		/// </summary>
		/// <remarks>
		/// The parameter values is not validated since the range selection
		/// subsystem (AlneBex.cs class CGraphApp) is responsible for value
		/// validity.
		/// </remarks>
        public void SetValidInstantaneousRanges(
            System.Collections.ArrayList values)
        {
			// Same pattern as SetValidDelayRanges: null ranges for an unavailable 50 element, then
			// range 0 selected.
			if (null != m_Relay50)
			{
			    FenbeRex.RelayParameterRange[] PickupRanges = null;
                if( m_Relay50.Available )
                {
			        PickupRanges = RangesFromLibraryValues( values );
                }
			    m_Relay50.AssignInstantaneousRanges(PickupRanges );
				m_Relay50.SelectInstantaneousRange(0);
			}
		}

		/// <summary>
		/// Sets the available pickup ranges of the 51S element
		/// </summary>
		public void SetValidSTPickupRanges(
            System.Collections.ArrayList values)
		{
			// Selects index 0 on the short-time element directly.
			if (null != m_RelayST)
			{
				m_RelayST.AssignPickupRanges( RangesFromLibraryValues( values ));
				m_RelayST.nActivePickupRange = 0;
			}
		}

#endregion

		[FenbeRex.Editable]
		override public float I0Multiple
		{
			get
			{
				// Inside a composite the composite's multiple is used; otherwise the base value.
				CCompositeRelay mc = m_OwnerElement as CCompositeRelay;
				if (null != mc)
					return mc.I0Multiple;
				return base.I0Multiple;
			}
			set {}
		}

		[FenbeRex.Editable]
		override public float I2Multiple
		{
			get
			{
				CCompositeRelay mc = m_OwnerElement as CCompositeRelay;
				if (null != mc)
					return mc.I2Multiple;
				return base.I2Multiple;
			}
			set {}
		}

        /// <summary>
        /// Nested levels show the top element's ID and leave it unchanged; only the top itself can
        /// set it.
        /// </summary>
        [FenbeRex.Editable]
        public override string ID
        {
            get
            {
                CGraphElement Top = this.Top;
                if (this == Top)
                    return base.ID;
                return Top.ID;
            }
            set
            {
                CGraphElement Top = this.Top;
                if (this == Top)
                    base.ID = value;
            }
        }

        internal override bool IncludeForAutoStar()
        {
            // Sensitive ground, jam and negative sequence relays are left out of AutoStar.
            if(URSubFunctionEnum.SensitiveGround == SubFunction
                 || URSubFunctionEnum.Jam == SubFunction
                || URSubFunctionEnum.NegativeSequence == SubFunction)
                return false;
            return true;
        }

        internal override bool IncludeForCoordination()
        {
            // Also leaves out directional relays and relays with voltage-dependent elements.
            return ! (
                URSubFunctionEnum.SensitiveGround == SubFunction
                || URSubFunctionEnum.Jam == SubFunction
                || URSubFunctionEnum.NegativeSequence == SubFunction
                || Relay67
                || Show51Volt);
        }

        /// <summary>
        /// Lets GetTripElements split the relay into its sub-elements even when curves are not
        /// independent.
        /// </summary>
        public bool IgnoreIndependentCurves { get; set; }

		public override bool IndependentCurves
		{
			get
			{
                // Independent only under a composite with independent curves, no integrated curve
                // and no 51-50 link.
                CCompositeRelay CTop = Top as CCompositeRelay;
				return (null != CTop)				 
                    && CTop.IndependentCurves
                    && ! CTop.IntegratedCurveOn
					&& !m_LinkTOCIOC;
			}
		}

        internal bool IsLinked
        {
            get
            {
                // Not the plain inverse of IndependentCurves: an independent composite with the
                // integrated curve on and no link gives false for both.
                CCompositeRelay CTop = this.Top as CCompositeRelay;
                return (null == CTop)
                    || (! CTop.IndependentCurves) 
                    || m_LinkTOCIOC;
            }
        }

		internal FenbeRex.RelayParameterRange InstantaneousRange
		{
			get
			{
				if (null != m_Relay50)
				{
			        return m_Relay50.InstantaneousRange;
				}
		        return null;
		    }
		}

		/// <summary>
		/// name of the insantaneous range
		/// </summary>
		[FenbeRex.Editable]
		virtual public string InstRangeName
		{
			get
			{
				if (null != m_Relay50
					&& null != m_Relay50.InstantaneousRange)
				{
		            return m_Relay50.InstantaneousRange.DisplayName;
				}
		        return String.Empty;
		    }
		}

		/// <summary>
		/// minimum value of the insantaneous range
		/// </summary>
		internal float InstMinValue
		{
			get
			{
				if (null != m_Relay50
					&& null != m_Relay50.InstantaneousRange)
				{
		            return m_Relay50.InstantaneousRange.Minimum;
				}
		        return -1.0f;
		    }
		}

		/// <summary>
		/// maximum value of the insantaneous range
		/// </summary>
		internal float InstMaxValue
		{
			get
			{
				if (null != m_Relay50
					&& null != m_Relay50.InstantaneousRange)
				{
		            return m_Relay50.InstantaneousRange.Maximum;
				}
		        return -1.0f;
		    }
        }

        /// <summary>
        /// Instantaneous pickup value
        /// </summary>
        [FenbeRex.Editable]
        virtual public float Instantaneous
        {
            // The Instantaneous type reads the 50 pickup and the short-time type the short-time
            // pickup; UnknownValue for a missing element or any other type.
            get
            {
                if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
                {
                    if (null != m_Relay50)
                    {
                        return m_Relay50.Instantaneous;
                    }
                    return CGraphElement.UnknownValue;
                }
                else if (InstantaneousTypeEnum.Shorttime == m_InstantaneousType)
                {
                    if (null != m_RelayST)
                    {
                        return m_RelayST.Pickup;
                    }
                }
                return CGraphElement.UnknownValue;
            }
            set
            {
                // Previous and accepted values are compared to find which element changed. Without
                // a Blocker, Top is recalculated and a composite owner is told under the "50Pkup"
                // key. The event is named Instantaneous for the Instantaneous type and PickupST
                // for any other.
                CGraphElement Top = this.Top;
                float fPrevious = Instantaneous;
                float fNew = fPrevious;
                CGraphElement eChanged = null;
                if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
                {
                    if (null != m_Relay50)
                    {
                        m_Relay50.Instantaneous = value;
                        fNew = m_Relay50.Instantaneous;
                        if (fPrevious != fNew)
                        {
                            eChanged = m_Relay50;
                        }
                    }
                }
                else if (InstantaneousTypeEnum.Shorttime == m_InstantaneousType)
                {
                    if (null != m_RelayST)
                    {
                        m_RelayST.Pickup = value;
                        fNew = m_RelayST.Pickup;
                        if (fPrevious != fNew)
                        {
                            eChanged = m_RelayST;
                        }
                    }
                }
                if (null == Blocker)
                {
                    Top.CalculateDataPoints(StdOffset, true);
                    if ((null != eChanged) && (Top is CCompositeRelay))
                    {
                        // telling the parent that the instantaneous pickup setting changed.
                        eChanged.NotifyOwnerPropertyValueChanged(
                            String.Format("{0}50Pkup{1}",
                                FaultPrefix,
                                (m_Index+1)),
                            fNew);
                    }
                }
                if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
                {
                    RaisePropertyValueChangedEvent("Instantaneous", fNew);
                }
                else
                {
                    RaisePropertyValueChangedEvent("PickupST", fNew);
                }
            }
        }

		virtual public bool InstantaneousAvailable
		{
			get
			{
				// True for a present and available 50 element.
				return PresentAndAvailable(m_Relay50);
			}
			set
			{
				if( null != m_Relay50 )
				{
					m_Relay50.Available	= value;
				}
			}
		}

		virtual public bool InstantaneousEnabled
		{
			get
			{
				return PresentAndEnabledFlag(m_Relay50);
			}
			set
			{
				if( null != m_Relay50 )
				{
					m_Relay50.m_Enabled	= value;
				}
			}
		}

		virtual internal bool ShowDelay
		{
			get
			{
                // The ShowInstantaneous check comes first and already ensures the 50 element
                // exists before its delay is asked.
                return ( ShowInstantaneous && m_Relay50.IsDelayShown() );
			}
			set
			{
                if( null != m_Relay50 )
                    m_Relay50.DelayAvailable = value;
			}
		}

		internal FenbeRex.ParameterRange DelayRange
		{
			get
			{
				if (null != m_Relay50)
				{
					return m_Relay50.DelayRange;
				}
				return null;
			}
		}

		/// <summary>
		/// Delay units as an integer, 0 without a 50 element; DelayUnitsEnum defaults to Seconds
		/// instead.
		/// </summary>
		public int DelayUnits
		{
			get
			{
                if( null != m_Relay50 )
                    return (int)m_Relay50.DelayUnits;
		        return 0;
			}
		}

        public OCRDelayUnitsEnum DelayUnitsEnum
        {
            get
            {
                return ( null != m_Relay50 ) ? m_Relay50.DelayUnits : OCRDelayUnitsEnum.Seconds;
            }
        }

        /// <summary>
        /// Localized unit text through s_DelayUnit.
        /// </summary>
        [FenbeRex.Editable]
		virtual public string DelayUnit
		{
			get
			{
				if (null != m_Relay50)
				{
					int nDelayUnits = (int)m_Relay50.DelayUnits;
					if( 0 <= nDelayUnits && s_DelayUnit.Length > nDelayUnits )
					{
						return s_DelayUnit[ nDelayUnits ];
					}
					return m_Relay50.DelayUnits.ToString();
				}
				return String.Empty;
			}
		}

        /// <summary>
        /// Instantaneous delay value
        /// </summary>
        [FenbeRex.Editable]
        virtual public float Delay
        {
            // Delay for the Instantaneous type, the short-time time dial for Shorttime;
            // UnknownValue otherwise.
            get
            {
                if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
                {
                    if (null != m_Relay50)
                    {
                        return m_Relay50.Delay;
                    }
                    return CGraphElement.UnknownValue;
                }
                else if (InstantaneousTypeEnum.Shorttime == m_InstantaneousType)
                {
                    if (null != m_RelayST)
                    {
                        return m_RelayST.TimeDial;
                    }
                }
                return CGraphElement.UnknownValue;
            }
            set
            {
                // Same pattern as Instantaneous, with the "50TmDial" key and events named Delay or
                // TimeDialST.
                CGraphElement Top = this.Top;
                float fPrevious = Delay;
                float fNew = fPrevious;
                CGraphElement eChanged = null;
                if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
                {
                    if (null != m_Relay50)
                    {
                        m_Relay50.Delay = value;
                        fNew = m_Relay50.Delay;
                        if (fPrevious != fNew)
                        {
                            eChanged = m_Relay50;
                        }
                    }
                }
                else if (InstantaneousTypeEnum.Shorttime == m_InstantaneousType)
                {
                    if (null != m_RelayST)
                    {
                        m_RelayST.TimeDial = value;
                        fNew = m_RelayST.TimeDial;
                        if (fPrevious != fNew)
                        {
                            eChanged = m_RelayST;
                        }
                    }
                }
                if (null == Blocker)
                {
                    Top.CalculateDataPoints(StdOffset, true);
                    if ((null != eChanged) && (Top is CCompositeRelay))
                    {
                        // telling the parent that the instantaneous delay setting changed.
                        eChanged.NotifyOwnerPropertyValueChanged(
                            String.Format("{0}50TmDial{1}",
                                FaultPrefix,
                                (m_Index+1)),
                            fNew);
                    }
                }
                if (InstantaneousTypeEnum.Instantaneous == m_InstantaneousType)
                {
                    RaisePropertyValueChangedEvent("Delay", fNew);
                }
                else
                {
                    RaisePropertyValueChangedEvent("TimeDialST", fNew);
                }
            }
        }

		public bool DelayAvailable
		{
			get
			{
				return (null != m_Relay50) && m_Relay50.DelayAvailable;
			}
			set
			{
				if (null != m_Relay50)
				{
					m_Relay50.DelayAvailable = value;
				}
			}
		}

		/// <summary>
		/// Band state of the 50 delay points; false without a 50 element.
		/// </summary>
		public bool DelayPointsFormBand
		{
			get
			{
				return (null != m_Relay50)
					&& (m_Relay50.DelayPointsFormBand);
			}
		}

		[FenbeRex.Editable]
		public string DelayRangeName
		{
			get
			{
				if (null != m_Relay50
					&& null != m_Relay50.DelayRange)
				{
		            return m_Relay50.DelayRange.DisplayName;
				}
		        return String.Empty;
		    }
		}

		/// <summary>
		/// With independent curves or forced splitting, each sub-element's trip elements are added
		/// in the order 51, 50, short-time; otherwise the relay itself. The VR element is appended
		/// in both cases, all only while enabled.
		/// </summary>
		internal override void GetTripElements(System.Collections.ArrayList List)
		{
			if (Enabled)
			{
                if(IndependentCurves || IgnoreIndependentCurves)
			    {
                    #region Add in order of Maximum to Minimum

                    if (null != m_Relay51)
                        m_Relay51.GetTripElements(List);
                    if (null != m_Relay50)
                        m_Relay50.GetTripElements(List);
                    if (null != m_RelayST)
                        m_RelayST.GetTripElements(List);

                    #endregion
                }
				else
					List.Add(this);
                if (null != m_Relay51VR)
                    m_Relay51VR.GetTripElements(List);
			}
		}

        /// <summary>
        /// The base hit is tested first. Hitting a 51 or short-time trip line selects the whole
        /// relay, while hitting a sub-element's label selects that element; the 50 element is
        /// tested by its label only. Delay points select the relay, and the VR result, possibly
        /// null, is returned last.
        /// </summary>
        public override FenbeRex.IGraphElement HitTest(Point pt)
        {
    		FenbeRex.IGraphElement HitTestResult = base.HitTest(pt);
    		if( null != HitTestResult )
    			return HitTestResult;
    		/*Check the elements*/
            if( PresentAndEnabled(m_Relay51) )
            {
                if( null != m_Relay51.TripLine.HitTest( pt ) )
                        return this;
                else if ( null != m_Relay51.Label
                    && null != m_Relay51.Label.HitTest( pt ) )
                    return m_Relay51;
            }
            if( PresentAndEnabled(m_Relay50)
                && null != m_Relay50.Label
                && null != m_Relay50.Label.HitTest( pt ) )
                    return m_Relay50;
            if( PresentAndEnabled(m_RelayST) )
            {
                if( null != m_RelayST.TripLine.HitTest( pt ) )
                    return this;
                else if( null != m_RelayST.Label
                    && null != m_RelayST.Label.HitTest( pt ) )
                    return m_RelayST;
            }
            if( ( PresentAndEnabled( Relay50DelayPoints ) )
                && ( null != Relay50DelayPoints.HitTest( pt ) ) )
            {
                    return this;
            }
			if( PresentAndEnabled( m_Relay51VR ) )   
			{
				HitTestResult = m_Relay51VR.HitTest( pt );
			}
			return HitTestResult;
        }

        internal override void HideNonEvaluationElements(AutoStarReportTableNames tabName)
        {
            // Negative sequence and jam relays are hidden from the evaluation table outright.
            if (URSubFunctionEnum.NegativeSequence == SubFunction
                || URSubFunctionEnum.Jam == SubFunction)
            {
                m_Properties.SetVisibleFlag(false);
                m_Properties.Initialize(false);
                return;
            }
            // An out-of-service Phase relay disables both the phase and neutral relays of its
            // universal parent.
            if (URSubFunctionEnum.Phase == SubFunction && !IsInService)
            {
                CUniversalRelay ParentRelay = VeryTop as CUniversalRelay;
                if (null != ParentRelay && null != ParentRelay.PhRelay)
                {
                    ParentRelay.PhRelay.SetDisabledBy(FenbeRex.DisableFlag.OutOfService);
                    ParentRelay.NeutralRelay.SetDisabledBy(FenbeRex.DisableFlag.OutOfService);
                }
            }
            else if (URSubFunctionEnum.Ground == SubFunction && !IsInService)
            {
                CUniversalRelay ParentRelay = VeryTop as CUniversalRelay;
                if (null != ParentRelay && null != ParentRelay.GrdRelay)
                {
                    ParentRelay.GrdRelay.SetDisabledBy(FenbeRex.DisableFlag.OutOfService);
                }
            }
            else if (URSubFunctionEnum.OverloadPhase == SubFunction && !IsInService)
            {
                CUniversalRelay ParentRelay = VeryTop as CUniversalRelay;
                if (null != ParentRelay && null != ParentRelay.OverloadRelay)
                {
                    ParentRelay.OverloadRelay.SetDisabledBy(FenbeRex.DisableFlag.OutOfService);
                }
            }
        }

		/// <summary>
		/// The base suffix applies only to the top element; directional relays prepend the
		/// localized 67 text.
		/// </summary>
		internal override string GetLabelSuffix()
		{
			string NameSuffix = String.Empty;
			if (this == Top)
			{
				NameSuffix = base.GetLabelSuffix();
			}
			if (Relay67)
			{
		        NameSuffix = FenbeRex.ResourceText.GetText("OtiGr_67") + NameSuffix;
			}
			return NameSuffix;
		}
#region modeless dialog overrides

        /// <summary>
        /// Value getter for the size-selection dialog. Settings come from a CRelay51's
        /// RelaySettings or an inverse extrapolation's drawn settings; any other element, or
        /// missing settings, yields -1.0.
        /// </summary>
        static protected object GetPickup( CGraphElement e )
        {
            FenbeRex.IRelaySettings RangedElement = null;
            CRelay51 e51 = e as CRelay51 ;
            if( null != e51 )
            {
                RangedElement = e51.RelaySettings;
            }
            else
            {
                FenbeRex.ExtrapolateRelayInverseCurve ez = e as FenbeRex.ExtrapolateRelayInverseCurve;
                if( null == ez )
                    return -1.0f;
                RangedElement = ez.GetDrawnSettings();
            }
		    if (null != RangedElement)
            {
                // editor updates cell value using this getter
                return RangedElement.Pickup;
            }
            return -1.0f;
        }

        /// <summary>
        /// Writes the chosen pickup back through the same settings lookup as GetPickup.
        /// </summary>
        static protected void SetPickup( CGraphElement e, object Value )
        {
            FenbeRex.IRelaySettings RangedElement = null;
            CRelay51 e51 = e as CRelay51 ;
            if( null != e51 )
            {
                RangedElement = e51.RelaySettings;
            }
            else
            {
                FenbeRex.ExtrapolateRelayInverseCurve ez = (FenbeRex.ExtrapolateRelayInverseCurve)e;
                if( null != ez )
                    RangedElement = ez.GetDrawnSettings();
            }
		    if (null != RangedElement)
			{
				RangedElement.Pickup = (float)Value;
			}
        }

        /// <summary>
        /// Handle Y is fixed at 100. An inverse extrapolation uses its computed handle or, when
        /// that is empty, the X of one times nominal. A CRelay51 without a click uses size handle 1
        /// or the computed one. With a click, the clicked time maps to a current on the curve,
        /// divided by the shift factor; an invalid current reuses the default handle's X.
        /// </summary>
        static protected Point GetPickupHandleLocation( CGraphElement e, Point ptClick )
        {
            Point ptAnchor = Point.Empty;
            FenbeRex.ExtrapolateRelayInverseCurve ez = e as FenbeRex.ExtrapolateRelayInverseCurve;
            if( null != ez ) 
            {
                ptAnchor = ez.CalculateSizeHandleLocation();
				if (ptAnchor.IsEmpty)
				{
					ptAnchor.X = (int)(Math.Round(ez.XAxis.ToFormPoint( ez.NominalToAxis( 1.0f ),ez.PhaseBaseVoltage))
						+ ez.StdOffset.Width);
				}
                ptAnchor.Y = 100;
            }
            else
            {
				CRelay51 e51 = e as CRelay51 ;
				if( null != e51 ) 
				{
					if( ptClick.IsEmpty )
					{
						ptAnchor = e51.SizeHandleCentre( 1 );
						if( ptAnchor.IsEmpty )
						{
							ptAnchor = e51.CalculateSizeHandleLocation();
						}
					}
					else
					{
                        Size ptStdOffset = e51.StdOffset;
					    float yClick = e51.YAxis.ConvertToUser(ptClick.Y - ptStdOffset.Height);
                        float xClick = e51.GetXValue(yClick);
                        if( CMathLib.ValidLogFloat( xClick ) )
                        {
						    ptAnchor = new Point( (int)( Math.Round( e51.XAxis.ToFormPoint( xClick/e51.CalculatedShiftFactor,
							    e51.PhaseBaseVoltage) ) + ptStdOffset.Width ), 100 );
                        }
                        else
                        {
                            ptAnchor = new Point(
                                GetPickupHandleLocation( e, Point.Empty ).X, 100 );
                        }
					}
				}
            }
            return ptAnchor;
        }

        /// <summary>
        /// Requires a CRelay51; the time dial is read through its RelaySettings.
        /// </summary>
        static protected object GetTimeDial( CGraphElement e )
        {
            CRelay51 e51 = (CRelay51)e;
            FenbeRex.IRelaySettings Primary = e51.RelaySettings;
		    return Primary.TimeDial;
        }

        static protected void SetTimeDial( CGraphElement e, object Value )
        {
            CRelay51 e51 = (CRelay51)e;
            FenbeRex.IRelaySettings Primary = e51.RelaySettings;
		    Primary.TimeDial = (float)Value;
        }

        /// <summary>
        /// Without a click, size handle 0 or the computed handle is used. With a click, X is kept
        /// and Y is the curve's time at the clicked current after the shift factor; an invalid time
        /// keeps the default handle's Y.
        /// </summary>
        static protected Point GetTimeDialHandleLocation( CGraphElement e, Point ptClick )
        {
            CRelay51 e51 = ( CRelay51 ) e;
            Point ptAnchor;
            if( ptClick.IsEmpty )
            {
                ptAnchor = e51.SizeHandleCentre( 0 );
                if( ptAnchor.IsEmpty )
                {
                    ptAnchor = e51.CalculateSizeHandleLocation();
                }
                return ptAnchor;
            }
            Size ptStdOffset = e51.StdOffset;
            float xClick = e51.XAxis.ToUserPoint( ptClick.X - ptStdOffset.Width,
                e51.PhaseBaseVoltage)/e51.CalculatedShiftFactor;
            float yClick = e51.GetYValue( xClick );
            if( CMathLib.ValidLogFloat( yClick ) )
            {
                Point result = new Point( ptClick.X,
                    (int)Math.Round( e51.YAxis.ConvertToForm( yClick ) ) + ptStdOffset.Height );
                return result;
            }
			return new Point( ptClick.X,
                GetTimeDialHandleLocation( e, Point.Empty ).Y );
        }


        /// <summary>
        /// Requires a CRelay50; Instantaneous is read through the settings it reports.
        /// </summary>
        static protected object GetInstantaneous( CGraphElement e )
        {
            CRelay50 e50 = ( CRelay50 )e;
            FenbeRex.IRelaySettings Primary = e50.GetOwnerSettings();
		    return Primary.Instantaneous;
        }

        static protected void SetInstantaneous( CGraphElement e, object Value )
        {
            CRelay50 e50 = ( CRelay50 )e;
            FenbeRex.IRelaySettings Primary = e50.GetOwnerSettings();
		    Primary.Instantaneous = (float)Value;
        }

        /// <summary>
        /// Falls back to the X of the scaled current when no handle is computed; Y is fixed at 100.
        /// </summary>
        static protected Point GetInstantaneousHandleLocation( CGraphElement e, Point ptClick )
        {
            CRelay50 e50 = ( CRelay50 )e;
            Point ptAnchor = e50.CalculateSizeHandleLocation();
			if (ptAnchor.IsEmpty)
			{
				ptAnchor.X = (int)e50.XAxis.ToFormPoint(e50.LocalScaledCurrentValue,
					e50.PhaseBaseVoltage) + e50.StdOffset.Width;
			}
            ptAnchor.Y = 100;
            return ptAnchor;
        }

        /// <summary>
        /// Writes Instantaneous on the resolved settings, which on a CRelay of the Shorttime type
        /// sets the short-time pickup.
        /// </summary>
        static protected void SetPickupST( CGraphElement e, object Value )
        {
            FenbeRex.IRelaySettings RangedElement = null;
            CRelay51 e51 = e as CRelay51 ;
            if( null != e51 )
            {
                RangedElement = e51.RelaySettings;
            }
            else
            {
                FenbeRex.ExtrapolateRelayInverseCurve ez = (FenbeRex.ExtrapolateRelayInverseCurve)e;
                if( null != ez )
                    RangedElement = ez.GetDrawnSettings();
            }
		    if (null != RangedElement)
            {
                RangedElement.Instantaneous = (float)Value;
            }
        }
        /// <summary>
        /// Reads Instantaneous from the resolved settings; -1.0 when there are none.
        /// </summary>
        static protected object GetPickupST( CGraphElement e )
        {
            FenbeRex.IRelaySettings RangedElement = null;
            CRelay51 e51 = e as CRelay51 ;
            if( null != e51 )
            {
                RangedElement = e51.RelaySettings;
            }
            else
            {
                FenbeRex.ExtrapolateRelayInverseCurve ez = e as FenbeRex.ExtrapolateRelayInverseCurve;
                if( null == ez )
                    return -1.0f;
                RangedElement = ez.GetDrawnSettings();
            }
		    if (null != RangedElement)
            {
                // editor updates cell value using this getter
                return RangedElement.Instantaneous;
            }
            return -1.0f;
        }

        /// <summary>
        /// Requires a delay curve element; the delay is read through the settings it finds.
        /// </summary>
        static protected object GetDelay( CGraphElement e )
        {
            FenbeRex.DelayCurveElement e50d = ( FenbeRex.DelayCurveElement )e;
            FenbeRex.IRelaySettings Primary = e50d.FindOwnerSettings();
		    return Primary.Delay;
        }

        static protected void SetDelay( CGraphElement e, object Value )
        {
            FenbeRex.DelayCurveElement e50d = ( FenbeRex.DelayCurveElement )e;
            FenbeRex.IRelaySettings Primary = e50d.FindOwnerSettings();
		    Primary.Delay = (float)Value;
        }

        /// <summary>
        /// Keeps the computed Y and fixes X at 100.
        /// </summary>
        static protected Point GetDelayHandleLocation( CGraphElement e, Point ptClick )
        {
            FenbeRex.DelayCurveElement e50d = ( FenbeRex.DelayCurveElement )e;
            Point ptAnchor = e50d.CalculateSizeHandleLocation();
            ptAnchor.X = 100;
            return ptAnchor;
        }

        /// <summary>
        /// The short-time time dial goes through Delay, which a CRelay of the Shorttime type maps
        /// to the short-time time dial.
        /// </summary>
        static protected object GetTimeDialST( CGraphElement e )
        {
            CRelay51 e51 = (CRelay51)e;
            FenbeRex.IRelaySettings Primary = e51.RelaySettings;
		    return Primary.Delay;
        }

        static protected void SetTimeDialST( CGraphElement e, object Value )
        {
            CRelay51 e51 = (CRelay51)e;
            FenbeRex.IRelaySettings Primary = e51.RelaySettings;
		    Primary.Delay = (float)Value;
        }

#endregion
#region OnSelectSize overrides
		/*
		 *	OnSelectSize overrides
		 */
		 
		internal void StartSelectPickupSize()
		{
		    // Sizes the 51 element when its trip line draws a curve or extends to a definite time,
		    // otherwise the trip line alone.
		    if (this.Relay51.TripLine.UsesCurve
                || this.Relay51.TripLine.ExtrapolateToDefinite)
			{
				base.OnSelectSize( PickupRange, this.Relay51,
					new FenbeRex.GraphElementValueGetter( GetPickup ),
					new FenbeRex.GraphElementValueSetter( SetPickup ),
					new FenbeRex.GraphElementClickHandler( GetPickupHandleLocation ) );
			}
			else
			{
				base.OnSelectSize( PickupRange, this.Relay51.TripLine,
					new FenbeRex.GraphElementValueGetter( GetPickup ),
					new FenbeRex.GraphElementValueSetter( SetPickup ),
					new FenbeRex.GraphElementClickHandler( GetPickupHandleLocation ) );
			}
		}

        internal void StartSelectTimeDialSize()
        {
			// Time dial sizing always targets the 51 element.
			base.OnSelectSize( TimeDialRange, this.Relay51,
				new FenbeRex.GraphElementValueGetter( GetTimeDial ),
				new FenbeRex.GraphElementValueSetter( SetTimeDial ),
				new FenbeRex.GraphElementClickHandler( GetTimeDialHandleLocation ) );
        }

		internal void StartSelectPickupSTSize()
		{
		    // Same choice of target as StartSelectPickupSize, for the short-time element.
		    if (this.RelayST.TripLine.UsesCurve
                || this.RelayST.TripLine.ExtrapolateToDefinite)
			{
				base.OnSelectSize( PickupRangeST, this.RelayST,
					new FenbeRex.GraphElementValueGetter( GetPickupST ),
					new FenbeRex.GraphElementValueSetter( SetPickupST ),
					new FenbeRex.GraphElementClickHandler( GetPickupHandleLocation ) );
			}
			else
			{
				base.OnSelectSize( PickupRangeST, this.RelayST.TripLine,
					new FenbeRex.GraphElementValueGetter( GetPickupST ),
					new FenbeRex.GraphElementValueSetter( SetPickupST ),
					new FenbeRex.GraphElementClickHandler( GetPickupHandleLocation ) );
			}

		}

		internal void StartSelectTimeDialSTSize()
		{
			base.OnSelectSize( TimeDialRangeST, this.RelayST,
				new FenbeRex.GraphElementValueGetter( GetTimeDialST ),
				new FenbeRex.GraphElementValueSetter( SetTimeDialST ),
				new FenbeRex.GraphElementClickHandler( GetTimeDialHandleLocation ) );
		}

		internal void StartSelectInstantaneousSize()
		{
			base.OnSelectSize( InstantaneousRange, this.Relay50,
				new FenbeRex.GraphElementValueGetter( GetInstantaneous ),
				new FenbeRex.GraphElementValueSetter( SetInstantaneous ),
				new FenbeRex.GraphElementClickHandler( GetInstantaneousHandleLocation ) );
		}

        internal void StartSelectDelaySize()
        {
			// Sizes the 50 delay curve within DelayRange.
			base.OnSelectSize( DelayRange, (this as CRelay).Relay50Delay,
				new FenbeRex.GraphElementValueGetter( GetDelay ),
				new FenbeRex.GraphElementValueSetter( SetDelay ),
				new FenbeRex.GraphElementClickHandler( GetDelayHandleLocation ) );
        }

        internal override int SizeSelected
        {
            set 
            {    
                // Stores the index and, while it is below the number of sizes, applies the
                // candidate. With both handlers set, the inner handler's result for the
                // candidate's child at the sized position is passed with this relay's matching
                // child to the current handler; otherwise the whole candidate is copied. Moving is
                // then cleared and the relay selected.
                m_nCurrentSize = value;
                if(null != m_SelectionSizes
                    && m_nCurrentSize < m_SelectionSizes.Length)
                {
                    if (null != OTISizeHandlerInner
                        && null != ValueSizeHandlerCurrent )
                    {
                        FenbeRex.RelayElement TopThis = (FenbeRex.RelayElement)this.Top;
                        int nIndex = TopThis.IndexOf( TopThis.TopThisSizeHandler );
                        CGraphElement eSizedElement
                            = ((FenbeRex.RelayElement)TopThis.SelectionSizes[ m_nCurrentSize ]).ChildAt( nIndex );
                        ValueSizeHandlerCurrent( ChildAt( nIndex ), TopThis.OTISizeHandlerInner( eSizedElement ) );
                    }
                    else
                        Copy( m_SelectionSizes[ m_nCurrentSize ] );
                    OnDataChanged();
                }
                Moving = false;
                Selected = true;
            }
        }
#endregion
        internal override void CalculateDataPoints(
            System.Drawing.Size ptOffset, bool bUpdateChainLimits)
        {
            // With a Blocker the recalculation is held back by marking it blocked. Otherwise the
            // multipliers are refreshed, the delay points are calculated before the base, and the
            // label state is updated.
            FenbeRex.ElementBlocker eReplacement = Blocker;
            if( null == eReplacement )
            {
                UpdateMultipliers();
			    if(null != Relay50DelayPoints && Relay50DelayPoints.Enabled)
			    {
                    Relay50DelayPoints.CalculateDataPoints(ptOffset, bUpdateChainLimits);
			    }
                base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
                if (AllowLabelUpdate())
                {
                    UpdateLabelState();
                }
            }
            else
            {
                eReplacement.SetBlocked( true );
            }
        }

		/// <summary>
		/// OCR version of the property
		/// </summary>
        internal override string EditPath
        {
            get
            {

                // Edit tab path built from the localized tab, the sub function's tab name and
                // OCLevel.
                return String.Format(CGraphElement.s_XmlFormatEditTabSubFuncOC,
                    FenbeRex.ResourceText.GetText("OtiGr_Edit_tab_OCR"),
                    FenbeRex.RelayElement.s_EditTabNames[(int)SubFunction],
                    OCLevel);
            }
        }

#region CGraphElement Overrides

		public override bool Enabled
		{
			get
			{
                // A direction block disables the relay. With independent curves it needs the base
                // flag ignoring show, plus an enabled 50 or short-time element, or a flagged 51
                // element that is enabled itself or has an enabled VR. Otherwise it needs the base
                // flag and any shown curve.
                if( DisabledByOperationBlocked() )
                    return false;

                if(IndependentCurves)
                {
                    if ( BaseEnabledIgnoreShow() )
                    {   
                        if ( PresentAndEnabled(m_Relay50) || PresentAndEnabled(m_RelayST) )
                            return true;
                        else if ( PresentAndEnabledFlag(m_Relay51) )
                        {
                            return m_Relay51.Enabled || PresentAndEnabled( m_Relay51VR );
                        }
                    }
                    return false;
                }
				return ((base.Enabled)
					&& ((ShowInstantaneous) || (true == m_Relay51.IsCurveShown()) || (ShowShortTime)));
			}
			set
			{
				base.Enabled = value;
			}
		}

        internal bool Enabled51VRCFlag
        {
            get
            {
                // Flag-only test, without the PT and voltage checks that Show51VRC adds.
                return Available
                    && m_Enabled
					&& PresentAndEnabledFlag(m_Relay51)
					&& m_Show51Volt
                    && (m_Show51VC || m_Show51VR);
            }
        }

        internal bool DirectionBlocked
        {
		    get
		    {
			    // Only directional relays block: always in cable ampacity mode, otherwise when the
			    // owner composite knows the fault direction and it differs. A Forward relay with a
			    // Reverse fault is blocked; an Unknown fault direction never blocks.
			    if(m_Relay67)
			    {
                    if(Graph.CalculationModeSetting == CalculationMode.CableAmpacity)
                    {
                        return true;
                    }
                    CCompositeRelay Top = m_OwnerElement as CCompositeRelay;
                    if (null != Top
                        && RelayDirectionEnum.Unknown != Top.FaultDirection)
                    {
				        return Top.FaultDirection != m_Direction;
                    }
			    }
			    return false;
		    }
        }
		internal override float Get51Pickup()
		{
			// With the 51 element available, the pickup is scaled and divided by the CT primary
			// when that is positive: pickup 5, ScaleFactor 1 and CTPrimary 400 give 0.0125.
			// Otherwise earlier composite levels are searched from nearest to first, starting at
			// the position in Top.a() minus one; -1 when none has an available 51 element.
			if(OvercurrentAvailable)
			{
                return
                ((0 < CTPrimary)
                    ? ( Pickup * ScaleFactor ) / CTPrimary
                    : Pickup * ScaleFactor);
			}
			else
			{
				int index;
				CCompositeRelay Top = this.Top as CCompositeRelay;
				CRelay Relay;
				if( (CGraphElement)this != Top && null != Top)
				{
					index = Top.a().IndexOf(this) - 1;
					for(int j = index; j >= 0; j--)
					{
						Relay = Top.OCRelays( j );
						if(Relay.OvercurrentAvailable)
						{
							return Relay.Get51Pickup();
						}
					}
				}
			}
			return -1;
		}

        internal bool Show51VRC
        {
            get
            {
                // Adds valid PT values and a non-negative operating kV to Enabled51VRCFlag.
                return Enabled51VRCFlag
                    && CMathLib.ValidLogFloat(PTPrimary)
                    && CMathLib.ValidLogFloat(PTSecondary)
                    && 0.0f <= m_VOperatingkV;
            }
        }

        /// <summary>
        /// This builds the relay test curve points, with X divided by SettingsScale() when that is a valid log
        /// value. For example, with SettingsScale() = 2 a point at X 600 is exported at X 300.
        /// </summary>
        internal System.Drawing.PointF[] GetARTTSPoints()
        {
            float scalingFactor = 1.0f;
            if (CMathLib.ValidLogFloat(SettingsScale()))
            {
                scalingFactor = 1.0f / SettingsScale();
            }
            System.Collections.ArrayList points = new System.Collections.ArrayList();
            // An integrated curve is exported from its scaled curve points.
            if (ShowIntegratedCurve
                && 0 < CurvePoints.Length)
            {
                points.AddRange(CMathLib.ScaleX(CurvePoints, scalingFactor));
                // When the first start-point entry is 2 and the second point sits at 0.7 of the Y
                // axis maximum, that point is dropped; the first point goes too when its X is not
                // below the third's.
                if (0 < m_StartPoints.Length
                    && 2 == m_StartPoints[0]
                    && 3 <= points.Count
                    && CMathLib.FloatEqual(CurvePoints[1].Y, GetYAxisMaxValue() * .7f))
                {
                    points.RemoveAt(1);
                    if (CMathLib.FloatGE(CurvePoints[0].X, CurvePoints[2].X))
                    {
                        points.RemoveAt(0);
                    }
                }
                // Walks back from the end removing repeated neighbours, so A, B, B, C becomes A,
                // B, C.
                for (int i = points.Count-1; 0 < i; i--)
                {
                    if (points[i-1].Equals(points[i]))
                    {
                        points.RemoveAt(i);
                    }
                }
            }
            // Without integrated points, the curve is assembled from the sub-elements. The 51
            // curve comes first, with its trip line's last point when the curve's first Y is below
            // it. The first points of the 50 element and the delay curve follow, then the delay
            // points' minimum trip.
            if (0 == points.Count)
            {
                if (PresentAndEnabled(m_Relay51))
                {
                    System.Drawing.PointF[] PointArray
                        = CMathLib.ScaleX(((FenbeRex.CurveElement2)Relay51).DataPoints, scalingFactor);
                    System.Drawing.PointF Intercept = ((FenbeRex.CurveElement2)Relay51.TripLine).LastPoint;
                    if (0 < PointArray.Length
                        && PointArray[0].Y < Intercept.Y)
                    {
                        Intercept.X *= scalingFactor;
                        points.Add(Intercept);
                    }
                    points.AddRange(PointArray);
                }
                if (PresentAndEnabled(m_Relay50))
                {
                    System.Drawing.PointF Intercept = ((FenbeRex.CurveElement2)Relay50).FirstPoint;
                    Intercept.X *= scalingFactor;
                    points.Add(Intercept);
                }
                if (PresentAndEnabled(Relay50Delay))
                {
                    System.Drawing.PointF Point = ((FenbeRex.CurveElement2)Relay50Delay).FirstPoint;
                    Point.X *= scalingFactor;
                    points.Add(Point);
                }
                if (PresentAndEnabled(Relay50DelayPoints))
                {
                    System.Drawing.PointF[] PointArray
                        = CMathLib.ScaleX(Relay50DelayPoints.MinimumTrip.DataPoints, scalingFactor);
                    // A delay-points start equal to the last collected point replaces that point,
                    // so the join is not written twice.
                    if ((0 < PointArray.Length)
                        && (0 < points.Count)
                        && (PointArray[0] == (System.Drawing.PointF)points[points.Count - 1]))
                    {
                        points.RemoveAt(points.Count - 1);
                    }
                    points.AddRange(PointArray);
                }
            }
            return points.ToArray(typeof(System.Drawing.PointF)) as System.Drawing.PointF[];
        }

        internal override int nTrySize
        {
			set
			{
				// While a size is being chosen, the label shows the settings of the candidate
				// being tried.
				base.nTrySize = value;
				if ( ( m_SelectingSize ) && ( -1 < m_nTrySize ) )
				{
					UpdateLabelValues( (CRelay)Top.SelectionSizes[ m_nTrySize ] );
				}
			}
		}

		[FenbeRex.Editable]
        virtual public string OCLevel
		{
			get
			{
				return m_Level;
			}
			set
			{
				m_Level = value;
			}
		}

		[FenbeRex.Editable]
        virtual public string OCLevelSuffix
		{
			// Dash-prefixed label suffix under a composite; empty otherwise or when the suffix is
			// empty.
			get
			{
				string NameSuffix = String.Empty;
				CCompositeRelay Top = this.Top as CCompositeRelay;
				if (null != Top)
				{
					NameSuffix = GetLabelSuffix();
					if (0 < NameSuffix.Length)
					{
						return CGraphElement.s_Dash + NameSuffix;
					}
				}
				return NameSuffix;
			}
		}

        [FenbeRex.Editable]
        override public float SF
        {
            get	{ return base.SF; }
            // Passed to each available sub-element first; the SF label string shows only for a
            // nonzero value, and the base stores it last.
            set
            {
                if (PresentAndAvailable(m_Relay51))
                {
                    m_Relay51.SF = value;
                }
                if (PresentAndAvailable(m_Relay50))
                {
                    m_Relay50.SF = value;
                }
                if (PresentAndAvailable(m_RelayST))
                {
                    m_RelayST.SF = value;
                }
                if (null != m_Label)
                {
                    m_Label.EnableStrings("SF", (0 != value));
                }
                base.SF = value;
            }
        }

        [FenbeRex.Editable]
		override public float LRC
		{
			get	{ return base.LRC; }
			// Same pattern as SF, for LRC.
			set
			{
				if (PresentAndAvailable(m_Relay51))
				{
					m_Relay51.LRC = value;
				}
				if (PresentAndAvailable(m_Relay50))
				{
					m_Relay50.LRC = value;
				}
				if (PresentAndAvailable(m_RelayST))
				{
					m_RelayST.LRC = value;
				}
                if (null != m_Label)
                {
                     m_Label.EnableStrings("LRC", (0 != value));
                }
				base.LRC = value;
			}
		}

        [FenbeRex.Editable]
		override public float FullLoadAmps
		{
			get	{ return base.FullLoadAmps; }
			// Same pattern as SF, for FullLoadAmps.
			set
			{
				if (PresentAndAvailable(m_Relay51))
				{
					m_Relay51.FullLoadAmps = value;
				}
				if (PresentAndAvailable(m_Relay50))
				{
					m_Relay50.FullLoadAmps = value;
				}
				if (PresentAndAvailable(m_RelayST))
				{
					m_RelayST.FullLoadAmps = value;
				}
                if (null != m_Label)
                {
                    m_Label.EnableStrings("FullLoadAmps", (0 != value));
                }
                base.FullLoadAmps = value;
			}
		}

		public override int OnMoving(System.Drawing.PointF pt)
		{
            // While a size is being chosen, a zero step goes through the base OnMoving and a
            // nonzero one to the top's size handler. Otherwise a moving label wins, then the VR
            // label, then the 51 and 50 elements. The top's current size index is returned when
            // none of these moves.
            FenbeRex.RelayElement osOwner = (FenbeRex.RelayElement)Top;
            /*get the selected size of the graph element*/
            
			int nMelnetor = osOwner.nCurrentSize;
			if (m_SelectingSize)
			{
                if (osOwner.SelectionSizes != null)
				{
					if (CMathLib.FloatEqual(osOwner.ValueSizeHandlerLarge.Step, 0.0f))
					{
						nMelnetor = base.OnMoving(pt);
					}
					else
                        osOwner.TopThisSizeHandler.OnMoving(pt);
				}
			}
			else
			{
				if ((null != m_Label) && m_Label.Moving)
                    return m_Label.OnMoving( pt );

                if (null != m_Relay51VR
                    && null != m_Relay51VR.Label
                    && m_Relay51VR.Label.Moving)
                {
                    return m_Relay51VR.Label.OnMoving( pt );
                }

				if ((null != m_Relay51) && m_Relay51.Moving)
                    return m_Relay51.OnMoving( pt );

				if ((null != m_Relay50) && m_Relay50.Moving)
                    return m_Relay50.OnMoving( pt );
			}
            return nMelnetor;
		}

		internal override void OnPaintFill(
            System.Drawing.Size ptGridOffset,
			System.Drawing.Graphics fillG)
		{
			// Fills only the delay points band.
			if (	(null != Relay50DelayPoints)
				&& Relay50DelayPoints.Enabled
				&& Relay50DelayPoints.HasBandToFill())
			{
				Relay50DelayPoints.OnPaintFill(ptGridOffset, fillG);
			}
		}

		public override void OnPaintLabel(Size ptOffset, Graphics g, LabelDisplayOrder Order)
		{
            // The relay's own label paints when it is the selected top, or when it is enabled and
            // the top is not.
            FenbeRex.IGraphElement Top = SelectTop();
            if (this == Top || (Enabled && ! Top.Enabled))
            {
                base.OnPaintLabel(ptOffset, g, Order);
            }
            OnPaintLabelFix(ptOffset, g, Order);
		    if (ShowIndependentLabels)
		    {
			    m_Relay51.OnPaintLabel(ptOffset, g, Order);
			    if (null != m_Relay50)
			    {
				    m_Relay50.OnPaintLabel(ptOffset, g, Order);
			    }
			    if (null != m_RelayST)
			    {
				    m_RelayST.OnPaintLabel(ptOffset, g, Order);
			    }
		    }
			if (PresentAndEnabled(m_Relay51VR) 
                && !m_Relay51VR.IsObscured)
			{
				m_Relay51VR.OnPaintLabel(ptOffset, g, Order);
			}
		}

		public override void OnPaintLabelBackground(Size ptOffset, Graphics g, LabelDisplayOrder Order)
		{
            FenbeRex.IGraphElement Top = SelectTop();
			if (this == Top || (Enabled && ! Top.Enabled))
			{
				base.OnPaintLabelBackground(ptOffset, g, Order);
			}
            
			if ((null != m_Relay51VR)
				&& m_Relay51VR.Enabled
                && ! m_Relay51VR.IsObscured)
			{
				m_Relay51VR.OnPaintLabelBackground(ptOffset, g, Order);
			}
		}

		public override void OnPaintLabelForeground(Size ptOffset, Graphics g, LabelDisplayOrder Order, Graphics measure)
		{
            FenbeRex.IGraphElement Top = SelectTop();
			if (this == Top || (Enabled && !Top.Enabled))
			{
				base.OnPaintLabelForeground(ptOffset, g, Order, measure);
			}
			if ((null != m_Relay51VR)
				&& m_Relay51VR.Enabled
				&& ! m_Relay51VR.IsObscured)
			{
				m_Relay51VR.OnPaintLabelForeground(ptOffset, g, Order, measure);
			}
		}

		/// <summary>
		/// uniquely identifies the relay settings
		/// </summary>
		virtual public string RelayTestID
		{
			get
			{
				// ID and suffix joined by a dash: ID "R1" at level "2" gives "R1-2".
				return String.Format("{0}-{1}", ID, RelayTestSuffix);
			}
		}

		virtual public string RelayTestSuffix
		{
			get
			{
				return OCLevel;
			}
		}

        internal void LogBlockedSQOPCurves()
        {
            // Logs a level 1 message when a directional AutoShift relay is blocked and blocked
            // curves are hidden.
            if(AutoShift
                && (false == ShowBlockedSQOPCurves())
                && m_Relay67
                && DirectionBlocked)
            {
                LogTemporaryMessage(
                    1,
                    String.Format(
                        FenbeRex.ResourceText.GetText("OtiGr_0_operation_is_blocked_Directional_hidden_on_Norma"),
                        GetElementSubName()));
            }
        }
        internal override void LogInvisibleCurves()
        {
            // Nothing is logged for unavailable or calculation-only relays.
            if( ! Available )
            {
                return;
            }

            if( CalculationOnly )
            {
                return;
            }
            LogBlockedSQOPCurves();
            // For a merged level that the universal parent counts as active, logs a level 2 hint
            // when the phase or ground visibility flag is off and differs from the defaults while
            // the composite shows that mode; other cases go to the base.
            if( ! IndependentCurves )
            {
                CCompositeRelay MergeElement = Top as CCompositeRelay;
			    CUniversalRelay ParentRelay = VeryTop as CUniversalRelay;
			    if (null != MergeElement
				    && null != ParentRelay
				    && ParentRelay.IsLevelActive(m_Index))
                {
                    if( false == MergeElement.IsGroundSubFunction() )
                    {
                        if( m_Enabled )
                        {
                            CGraphElementProperties PropertyDefaults
                                = DefaultProperties();
                            CGraphElementProperties PropertyOwner
                                = MergeElement.Properties;
				            if (false == m_Properties.GetPhaseVisibleFlag()
					            && m_Properties.GetVisibleFlag())
					        {
                                if(null == PropertyDefaults
                                    || PropertyDefaults.m_PhaseVisible != m_Properties.GetPhaseVisibleFlag())
                                {
                                    if(null == PropertyOwner
                                        || PropertyOwner.m_PhaseVisible)
                                    {
                                        LogTemporaryMessage(2,
                                            String.Format(
                                                FenbeRex.ResourceText.GetText("hidden_in_phase_mode"),
                                                GetElementSubName()),
                                            PlotOptionsPath);
                                    }
                                }
                            }
                            if (false == m_Properties.GetGroundVisibleFlag()
                                && (null == PropertyDefaults
                                    || PropertyDefaults.m_GroundVisible != m_Properties.GetGroundVisibleFlag()))
                            {
                                if (null == PropertyOwner
                                    || PropertyOwner.m_GroundVisible)
                                {
                                    LogTemporaryMessage(2,
                                        String.Format(
                                            FenbeRex.ResourceText.GetText("hidden_in_ground_mode"),
                                            GetElementSubName()),
                                        PlotOptionsPath);
                                }
                            }
                        }
                        else
                        {
                            base.LogInvisibleCurves();
                        }
                    }
                    else if (m_Properties.MayBeShown())
					{
                        if(false == ParentRelay.Residual)
                        {
                            CGraphElementProperties PropertyDefaults
                                = DefaultProperties();
                            CGraphElementProperties PropertyOwner
                                = MergeElement.Properties;
				            if (false == m_Properties.GetGroundVisibleFlag()
					            && (null == PropertyDefaults
                                    || PropertyDefaults.m_PhaseVisible != m_Properties.GetGroundVisibleFlag()))
					        {
                                if (null == PropertyOwner
                                    || PropertyOwner.m_PhaseVisible)
                                {
                                    LogTemporaryMessage(2,
                                        String.Format(
                                            FenbeRex.ResourceText.GetText("hidden_in_ground_mode"),
                                            GetElementSubName()),
						                PlotOptionsPath);
                                }
					        }
                        }
					}
                    else
                    {
                        base.LogInvisibleCurves();
                    }
                }
            }
            // When the relay is available and enabled, each available and enabled sub-element logs
            // its own hidden curves; the 50 element also needs owner settings.
            if( m_Available && m_Enabled )
			{
                if( null != m_Relay51
                    && m_Relay51.m_Available 
                    && m_Relay51.m_Enabled )
                {
                    m_Relay51.LogInvisibleCurves();
                }
                if (null != m_RelayST 
                    && m_RelayST.m_Available
                    && m_RelayST.m_Enabled)
                {
                    m_RelayST.LogInvisibleCurves();
                }

                if(null != m_Relay50
					&& m_Relay50.m_Available 
					&& m_Relay50.m_Enabled
					&& ( null != m_Relay50.GetOwnerSettings() ) )
				{
					m_Relay50.LogInvisibleCurves();
				}
			}
		}

        public override int CompareTo(object Other)
        {
            // Orders by Pickup, then TimeDial, Instantaneous and Delay, each compared with
            // FloatEqual tolerance; the first difference decides. Pickups 5 and 6 give -1 whatever
            // the time dials. Other must be a CRelay, or the cast throws.
            CRelay ocOther = (CRelay)Other;
            int nCompare = 0;
			if( !  CMathLib.FloatEqual(ocOther.Pickup, Pickup ) )
            {
				nCompare = Math.Sign( Pickup - ocOther.Pickup );
            }
			else if( ! CMathLib.FloatEqual( ocOther.TimeDial, TimeDial))
			{
				nCompare = Math.Sign( TimeDial - ocOther.TimeDial );
			}
			else if( ! CMathLib.FloatEqual( ocOther.Instantaneous, Instantaneous))
			{
				nCompare = Math.Sign( Instantaneous - ocOther.Instantaneous );
			}
			else if( ! CMathLib.FloatEqual( ocOther.Delay, Delay))
			{
				nCompare = Math.Sign( Delay - ocOther.Delay );
			}
            return nCompare;
        }

        internal override CGraphElement MeasureTop( System.Drawing.PointF pt )
        {
            // fix for hittest when different devices are overlapped on the graph
            if( ! IndependentCurves )
            {
                return SelectTop() as CGraphElement;
            }
            System.Collections.SortedList SubGE = new System.Collections.SortedList();
            if (PresentAndEnabled(m_Relay51))
            {
                SubGE.Add(CMathLib.SqrDistanceLog(pt, m_Relay51.CrosshairIntercept(pt)), m_Relay51);
            }
            if (PresentAndEnabled(m_Relay50))
            {
                SubGE.Add(CMathLib.SqrDistanceLog(pt, m_Relay50.CrosshairIntercept(pt)), m_Relay50);
            }
            if (PresentAndEnabled(m_RelayST))
            {
                SubGE.Add(CMathLib.SqrDistanceLog(pt, m_RelayST.CrosshairIntercept(pt)), m_RelayST);
            }
            if( 0 < SubGE.Count )
            {
                return SubGE.GetByIndex( 0 ) as CGraphElement;
            }
            return null;
        }

        public override bool Moving
        {
            get
            {
                return base.Moving;
            }
            set
            {
                // Ending a move clears the sub-elements' moving state when they show
                // independently, and resets all size handlers.
                base.Moving = value;
                if( false == value )
                {
                    if (ShowIndependentCurves)
                    {
                        m_Relay51.Moving = value;
                        if (null != m_Relay50)
                            m_Relay50.Moving = value;
                        if (null != m_RelayST)
                            m_RelayST.Moving = value;
                    }

                    // reset the sizing handlers when no longer moving
                    ValueSizeHandlerLarge = null;
                    OTISizeHandlerInner = null;
                    ValueSizeHandlerCurrent = null;
                    TopThisSizeHandler = null;
                }
            }
        }

		public override string Name
		{
			get
			{
				// The phase level of a single-function relay takes the outermost element's name.
				if (URSubFunctionEnum.Phase == SubFunction
					&& SingleFunctionRelay()
					&& this != Top)
				{
					return VeryTop.Name;
				}
				return base.Name;
			}
			set
			{
				base.Name = value;
			}
		}

        internal override System.Drawing.PointF NiceIntercept(System.Drawing.PointF ptLineStart)
        {
            // Uses the complete extrapolated points when there are at least two and the integrated
            // curve is not shown.
            if( ! ShowIntegratedCurve
                && null != m_CompleteScaledPoints
                && 1 < m_CompleteScaledPoints.Length )
            {
                return CGraphElement.NiceIntercept(ptLineStart,
                    m_CompleteScaledPoints, m_CompleteStartPoints);
            }
            // allow curve use if complete curve doesn't exist.
            return base.NiceIntercept(ptLineStart);
        }
#endregion

		#region Movement/Selection Data and Cuvred

		[FenbeRex.Editable]
		public string NoAdditionalDelay
		{
			get
			{
				// Always empty; its tag shows only when AdditionalDelay is not valid.
				return String.Empty;
			}
		}

		#endregion Movement/Selection Data and Cuvred

        private void m_ContextMenuItemAdjustPickup_Click(object sender, System.EventArgs e)
        {
            StartSelectPickupSize();
        }

        private void m_ContextMenuItemAdjustTimeDial_Click(object sender, System.EventArgs e)
        {
            StartSelectTimeDialSize();
        }

        private void m_ContextMenuItemShowInstantaneous_Click(object sender, System.EventArgs e)
        {
            // Hiding the instantaneous curve also hides its delay.
            ShowInstantaneous = !ShowInstantaneous;
            if (!ShowInstantaneous)
                ShowDelay = ShowInstantaneous;
        }

        private void m_ContextMenuItemShowOvercurrent_Click(object sender, System.EventArgs e)
        {
            ShowOvercurrent = !ShowOvercurrent;
        }

        private void m_ContextMenuItemSelectPickupRange_Click(object sender, System.EventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            // The menu item's position is used as the range index, so items must be in range
            // order.
            nActivePickupRange = item.Index;
        }

        private void m_ContextMenuItemSelectInstantaneousRange_Click(object sender, System.EventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            nActiveInstantaneousRange = item.Index;
        }

        private void m_ContextMenuItemAdjustInstantaneous_Click(object sender, System.EventArgs e)
        {
            StartSelectInstantaneousSize();
        }

        private void m_ContextMenuItemShowDelay_Click(object sender, System.EventArgs e)
        {
            // Invalidated before and after the change so both the old and new areas repaint.
            Invalidate();
            ShowDelay = !ShowDelay;
            Invalidate();
        }

        private void m_ContextMenuItemAdjustDelay_Click(object sender, System.EventArgs e)
        {
            StartSelectDelaySize();
        }
	
        static internal void UpdateDefaultProperty(
            CGraphElementProperties Props, ref bool Changed )
        {
            // Applies the same version-chosen label upgrade as ApplyPropertyChanges to stored
            // defaults, ORing each result into Changed. It then lets the 51, 50 and short-time
            // classes upgrade their slots.
            if ( null != Props )
            {
                if( 5.03021f > Props.m_LabelProperties.m_Version )
                {
                    Changed =  Changed | Props.m_LabelProperties.a(FenbeRex.RelayLabel.b(),FenbeRex.RelayLabel.e());
                }
                else if( 5.03022f > Props.m_LabelProperties.m_Version )
                {
                    Changed =  Changed | Props.m_LabelProperties.a(FenbeRex.RelayLabel.c(),FenbeRex.RelayLabel.e());
                }
                else if( 6.01002f > Props.m_LabelProperties.m_Version )
                {
                    Changed =  Changed | Props.m_LabelProperties.a(FenbeRex.RelayLabel.d(),FenbeRex.RelayLabel.e());
                }
                if( 5.03029f > Props.m_LabelProperties.m_Version )
                {
                    Changed = Changed | FenbeRex.RelayLabelFormats.a( Props.m_LabelProperties );
                }
                CGraphElementProperties TheRelayProperties = Props.ely ( s_Relay51Index );
                CRelay51.Upgrade51LabelLines( TheRelayProperties, ref Changed  );
                CGraphElementProperties The50Properties = Props.ely ( s_Relay50Index );
                CRelay50.Upgrade50LabelLines( The50Properties, ref Changed  );

                CGraphElementProperties TheSTProperties = Props.ely ( s_RelaySTIndex );
                CRelay51ST.UpdateDefaultProperty( TheSTProperties, ref Changed  );

                // Property version, not label version: below 5.02 the sub-elements take line and
                // fill from the parent.
                if ( 5.02f > Props.m_Version )
                {
                    Changed = true;
                    TheRelayProperties.TakeParentLineAndFill( Props );
                    The50Properties.TakeParentLineAndFill( Props );
                    TheSTProperties.TakeParentLineAndFill( Props );
                }

                // Below 7.08014, child slots 9 to 16 get the legacy fault arrow label defaults.
                if ( 7.08014f > Props.m_Version)
                {
                    // added colors for fault current labels
                    Changed = true;

                    CGraphElementProperties FCLProperties = Props.ely(9);
                    CFaultArrow.ApplyLegacyLabelDefaults( FCLProperties );

                    FCLProperties = Props.ely(10);
                    CFaultArrow.ApplyLegacyLabelDefaults( FCLProperties );

                    FCLProperties = Props.ely(11);
                    CFaultArrow.ApplyLegacyLabelDefaults( FCLProperties );

                    FCLProperties = Props.ely(12);
                    CFaultArrow.ApplyLegacyLabelDefaults( FCLProperties );

                    FCLProperties = Props.ely(13);
                    CFaultArrow.ApplyLegacyLabelDefaults( FCLProperties );

                    FCLProperties = Props.ely(14);
                    CFaultArrow.ApplyLegacyLabelDefaults( FCLProperties );

                    FCLProperties = Props.ely(15);
                    CFaultArrow.ApplyLegacyLabelDefaults( FCLProperties );

                    FCLProperties = Props.ely(16);
                    CFaultArrow.ApplyLegacyLabelDefaults( FCLProperties );
                }
            }
        }

        protected override void UpdateGraphicsCurve(System.Drawing.Size ptOffset)
        {
            // Draws the complete extrapolated points when they exist and the integrated curve is
            // off.
            if ((!ShowIntegratedCurve)
                && (null != m_CompleteScaledPoints)
                && (0 < m_CompleteScaledPoints.Length))
            {
                UpdateGraphicsCurve(ptOffset, m_CompleteScaledPoints, m_CompleteStartPoints);
                return;
            }
            base.UpdateGraphicsCurve(ptOffset);
        }

		public override void UpdateLabelState()
		{
            // Independent sub-elements update their own labels first.
            if (IndependentCurves)
            {
                m_Relay51.UpdateLabelState();
                if (null != m_Relay50)
                    m_Relay50.UpdateLabelState();
                if (null != m_RelayST)
                    m_RelayST.UpdateLabelState();
            }
            // Each tag group follows what is shown. The OCLevel ID is hidden when the composite
            // has at most one level, and the VR label is updated last.
            if (AllowLabelUpdate())
            {
                m_Label.SetTagStatus(GetLabelTags(),ShowOvercurrent);
                m_Label.SetTagStatus("TimeDial",ShowOvercurrent && (null != TimeDialRange));
                m_Label.SetTagStatus(GetLabelTagsInstantaneous(),ShowInstantaneous);
                m_Label.SetTagStatus(GetLabelTagsDelay(),ShowDelay);
                bool bAdditionalDelay = CMathLib.ValidLogFloat(AdditionalDelay);
                m_Label.SetTagStatus("AdditionalDelay",bAdditionalDelay);
                m_Label.SetTagStatus("NoAdditionalDelay",!bAdditionalDelay);
                m_Label.SetTagStatus(GetLabelTagsST(),ShowShortTime);
                m_Label.SetTagStatus("TimeDialST",ShowShortTime && (null != TimeDialRangeST));
                m_Label.SetTagStatus("ShiftFactor",
                    !CMathLib.FloatEqual(ShiftFactor,1.0f));
                EnableAutoShiftStrings();
                m_Label.SetTagStatus("OCLevelSuffix",!IsSimpleRelay());
                m_Label.SetTagStatus("OCLevel", true);
                CCompositeRelay ThisTop = Top as CCompositeRelay;
                if (null != ThisTop)
                {
                    if (1 >= ThisTop.OCLevels)
                    {
                        m_Label.EnableIdString("OCLevel",false);
                    }
                    FenbeRex.RelayLabel ThisLabel = m_Label as FenbeRex.RelayLabel;
                    if (null != ThisLabel)
                    {
                        ThisLabel.SetIntegratedAndAutoShiftTags(ThisTop.j(),AutoShiftValid || UseAutoStarThroughFaultAmps);
                    }
                }
                m_Label.SetTagStatus("DirectionString", Relay67);
                m_Label.SetTagStatus("PrimaryAmps50",(0 < PrimaryAmps50));
                m_Label.SetTagStatus("PrimaryAmps51",(0 < PrimaryAmps51));
                m_Label.SetTagStatus("PrimaryAmpsST",(0 < PrimaryAmpsST));
                m_Label.UpdateStrings();
            }
            if (null != m_Relay51VR)
            {
                m_Relay51VR.UpdateLabelState();
            }
		}

		internal override void UpdateLabelValues(CGraphElement Element)
		{
            if(AllowLabelUpdate())
            {
                m_Label.SetSettingOwner( Element );
            }
        }

		/// <summary>
		/// Each scale factor is SettingsScale() times two factors looked up from the active range label. The
		/// 51, short-time and 50 factors are each updated only when a range is selected.
		/// </summary>
		public override void UpdateMultipliers()
		{
            FenbeRex.RelayParameterRange pkRange = PickupRange;
            float fRatioPickup;
			if (null != pkRange)
			{
				// the OCR Sizing handlers should be using content from this sublevel
				fRatioPickup = SettingsScale()
                    * RangeLabelMultiplier( pkRange.GetLabel() )
                    *  RangeLabelMultiplier( pkRange.GetLabel() ) ;
                // The 51 factor is stored as this relay's ScaleFactor, which Get51Pickup uses,
                // before the 51 element updates its multipliers. SettingsScale() 2 with both label
                // factors 1 gives 2.
                ScaleFactor = fRatioPickup;
                Relay51.UpdateMultipliers( m_CurrentMultiplier );
			}
            FenbeRex.RelayParameterRange stRange = PickupRangeST;
			if (null != stRange)
			{
                // The short-time and 50 factors are stored on those elements themselves.
                RelayST.ScaleFactor
                    = SettingsScale()
                    * RangeLabelMultiplier( stRange.GetLabel() )
                    * RangeLabelMultiplier( stRange.GetLabel() );
				RelayST.UpdateMultipliers( m_CurrentMultiplier );

			}
            FenbeRex.RelayParameterRange Instantaneous = InstantaneousRange;
			if (null != Instantaneous)
			{
				// the OCR Sizing handlers should be using content from this sublevel
                Relay50.ScaleFactor = SettingsScale()
                    * RangeLabelMultiplier( Instantaneous.GetLabel() )
                    * RangeLabelMultiplier( Instantaneous.GetLabel() );
			}
		}

		internal override void UpdatePath(System.Drawing.Size ptOffset, bool bDescend )
		{
            // Stale complete points are dropped before every rebuild.
            m_CompleteScaledPoints = null;
            m_CompleteStartPoints = null;
            // LayoutChildren ends by rebuilding this path (bDescend false): that pass builds it
            // from the children as they stand instead of laying them out again.
            if (bDescend)
                LayoutChildren(ptOffset, bDescend);
            else
                base.UpdatePath(ptOffset, bDescend);
            // Complete points are collected in the order 51, short-time, 50 and delay curve, then
            // the delay points' maximum trip, or their minimum trip when there is no maximum.
            if (ExtrapolateInverseCurve)
            {
                // retrieve maximum/minimum trip point collections
				// and add them to the completed curve points.
                 System.Collections.ArrayList points = new System.Collections.ArrayList();
                 System.Collections.ArrayList starts = new System.Collections.ArrayList();

				if (PresentAndEnabled( m_Relay51))
				{
					m_Relay51.AddCompletePointsArray( points, starts );
				}
				if (PresentAndEnabled( m_RelayST))
				{
					m_RelayST.AddCompletePointsArray( points, starts );
				}
				if (PresentAndEnabled( m_Relay50 ))
				{
                    m_Relay50.AddCompletePointsArray( points, starts );
					if (PresentAndEnabled(Relay50Delay))					
					{
						Relay50Delay.AddCompletePointsArray( points, starts );
					}
					if (PresentAndEnabled(Relay50DelayPoints))					
					{
                        if( null != Relay50DelayPoints.MaximumTrip )
                        {
                            Relay50DelayPoints.MaximumTrip.AddCompletePointsArray( points, starts );
                        }
                        else if( null != Relay50DelayPoints.MinimumTrip )
                        {
                            Relay50DelayPoints.MinimumTrip.AddCompletePointsArray( points, starts );
                        }
					}
				}
                m_CompleteScaledPoints 
				    = points.ToArray( typeof( System.Drawing.PointF ) ) as System.Drawing.PointF[];
                m_CompleteStartPoints = starts.ToArray( typeof( int ) ) as int[];
				UpdateGraphicsCurve(ptOffset);
			}
			// A nested relay also refreshes its select path and label underline.
			if (Top != this)
			{
				//Update the top's path
               	UpdateSelectPath();
			    UpdateLabelUnderlineText();
			}
		}

		internal override void UpdateSelectPath()
		{
			if (ShowIntegratedCurve)
			{
				base.UpdateSelectPath();
			}
			else
			{
				// With separate curves, the select path is rebuilt from every enabled child.
				m_SelectPath.Reset();

				foreach (CGraphElement e in childElements)
				{
					if (e.Enabled)
					{
						e.AddToTopSelectPath(this);
					}
				}
			}
		}

        internal bool VoltageControlBlocked
        {
            get
            {
                // While Show51VC holds, it is blocked when the operating kV exceeds the VC primary
                // kV: 13.0 against 12.42 blocks, 12.0 does not.
                bool Result = false;
                if (Show51VC)
                {
                    Result = !CMathLib.FloatLE(m_VOperatingkV,
                        Relay51VCPrimarykV);
                }
                return Result;
            }
        }

        /// <summary>
        /// Voltage V Operating kV for overcurrent element supervision.
        /// </summary>
        [FenbeRex.PropertyFlag]
		public float VOperatingkV
        {
            get
            {
                return m_VOperatingkV;
            }
            set
            {
                m_VOperatingkV = value;
                // Also passed to an available and enabled VR element.
                if (AvailableAndEnabled(m_Relay51VR))
                {
                    m_Relay51VR.ApplyOperatingkV( value );
                }
            }
        }

        /// <summary>
        /// Units for voltage control supervision trip item.
        /// </summary>
        public byte VRCUnits
        {
            get
            {
                return (byte)m_VRCUnits;
            }
            set
            {
                // A byte that is not a defined VRCUnitsEnum value becomes Unknown.
                if(Enum.IsDefined(typeof(VRCUnitsEnum), value))
                {
                    m_VRCUnits = (VRCUnitsEnum)value;
                }
                else
                {
                    m_VRCUnits = VRCUnitsEnum.Unknown;
                }
            }
        }

        /// <summary>
        /// True calculation of 50 element disabled by 0 delay, centrally located to avoid
        /// re-typing the condition elsewhere.
        /// </summary>
        internal bool ZeroDelay()
        {
		    // Needs a present, enabled 50 element without delay points.
		    return PresentAndEnabled( m_Relay50 )
				    && ( ! m_Relay50.ShowDelayPoints )
				    && ( m_Relay50.IsDelayZero() );
        }

    #region Overridden methods to handle overrides.

		/// <summary>
		/// Overridden to handle overriding the label evaluations
		/// used by the Excel report to force the check of all
		/// fault level variants.
		/// </summary>
		public bool OverrideForReport()
		{
			// The OCLevel ID is forced on even for a single level, and the integrated flag is
			// forced off; the false return is what RestoreOverride receives.
			CCompositeRelay Top = this.Top as CCompositeRelay;
			if (null != Top)
			{
				if (1 >= Top.OCLevels)
				{
					m_Label.EnableIdString("OCLevel",true);
				}
                FenbeRex.RelayLabel ThisLabel = m_Label as FenbeRex.RelayLabel;
                if (null != ThisLabel)
                {
                    ThisLabel.SetIntegratedAndAutoShiftTags(false,AutoShiftValid);
                }
			}
			return false;
        }

        public void RestoreOverride(bool OldValue)
        {
			// Undoes OverrideForReport, restoring the integrated flag from the composite.
			CCompositeRelay Top = this.Top as CCompositeRelay;
			if (null != Top)
			{
				if (1 >= Top.OCLevels)
				{
					m_Label.EnableIdString("OCLevel",false);
				}
                FenbeRex.RelayLabel ThisLabel = m_Label as FenbeRex.RelayLabel;
                if (null != ThisLabel)
                {
                    ThisLabel.SetIntegratedAndAutoShiftTags(Top.j(),AutoShiftValid);
                }
			}
        }

	#endregion

        public override System.Collections.Generic.HashSet<string> GetMismatchedkVMessages()
        {
            // Adds one message per enabled, shown sub-element, named by its trip element; the set
            // collapses identical names.
            System.Collections.Generic.HashSet<string> messageSet = new System.Collections.Generic.HashSet<string>();
            string curveName = "Phase";
            if (null != m_Relay51 && m_Relay51.Enabled && m_Relay51.BaseShow())
            {
                curveName = m_Relay51.TripElement;
                messageSet.Add(String.Format("{0} - Trip element reference kV is not the same as plot reference kV."
                    , curveName));
            }
            if (null != m_Relay50 && m_Relay50.Enabled && m_Relay50.BaseShow())
            {
                curveName = m_Relay50.TripElement;
                messageSet.Add(String.Format("{0} - Trip element reference kV is not the same as plot reference kV."
                    , curveName));
            }
            if (null != m_RelayST && m_RelayST.Enabled && m_RelayST.BaseShow())
            {
                curveName = m_RelayST.TripElement;
                messageSet.Add(String.Format("{0} - Trip element reference kV is not the same as plot reference kV."
                    , curveName));
            }
            if (null != m_Relay51VR && m_Relay51VR.Enabled && m_Relay51VR.BaseShow())
            {
                curveName = m_Relay51VR.TripElement;
                messageSet.Add(String.Format("{0} - Trip element reference kV is not the same as plot reference kV."
                    , curveName));
            }
            if (null != m_Relay51VC && m_Relay51VC.Enabled && m_Relay51VC.BaseShow())
            {
                curveName = m_Relay51VC.SubFunctionName;
                messageSet.Add(String.Format("{0} - Trip element reference kV is not the same as plot reference kV."
                    , curveName));
            }

            return messageSet;
        }

        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            // Warnings open on the TCC kA edit tab.
            return FenbeRex.ResourceText.GetText("OtiGr_Edit_tab_TCC_kA");
        }
    }
}
