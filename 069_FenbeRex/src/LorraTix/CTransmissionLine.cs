/*
 * Models a transmission line damage curve as a composite element made of a phase-conductor cable,
 * a ground-wire cable, an ampacity marker and an RX-diagram element. Most operations fan out to
 * those children: voltage, name, fault type, label, hit testing and data-point calculation go to
 * the cables, and voltage also goes to the marker. Loading runs through ApplyRequiredAttributes,
 * which reads the cable enable bitmask, library header strings and ampacity values and decides
 * whether library data is needed. ApplyPropertyChanges then migrates older property versions
 * before each child applies its own. Default properties are built once and cached in static fields
 * shared with AmpacityMarker.
 */
using RenvaRex;
using System;
using System.Drawing;
using System.Collections;

using System.Collections.Generic;
using System.Windows.Forms;

using FenbeRex;

namespace LorraTix
{
	public partial class CTransmissionLine : ElementBase, IAutoStarDamageCurve, IBranchElement
	{
        /// <summary>
        /// Internal index name used to look up global and default graph properties, while
        /// LocalizedDamageCurveName is the text shown to the user.
        /// </summary>
        internal static readonly string TransmissionLineDamageCurveName = "Transmission Line Damage Curve"; // GetIndex value
        internal static readonly string LocalizedDamageCurveName = ResourceText.GetText("Transmission_Line_Damage_Curve"); // display value
		public const string Alias = "XLINE";

		//Private Subelements
		protected CTLineCable m_ConductorCable;
		protected CTLineCable m_GroundCable;
		protected LorraTix.CRXLine m_RXElement;
        protected AmpacityMarker m_AmpacityTick;
        /// <summary>
        /// Parallel arrays in which index 0 is the phase conductor and index 1 the ground wire;
        /// they name the two cable children in the default property tree.
        /// </summary>
        internal static readonly string[] CableDeviceNames = new string[] { "Phase Conductor", "Ground wire" };
        internal static readonly string[] CableDisplayNames = new string[] { ResourceText.GetText("Phase_Conductor"), ResourceText.GetText("Ground_wire") };
        /// <summary>
        /// The shared colour table and the cached default property tree are both filled lazily by
        /// AnyChildPresentAndEnabledFlag.
        /// </summary>
        internal static CGraphElementColorsTableEntry DefaultColorTable = null;
        protected static CGraphElementProperties s_DefaultProperty = null;

		#region CONSTRUCTORS

		/// <summary>
		/// The parameterless and graph-properties constructors resolve the default property set for
		/// this device name and chain to the main constructor.
		/// </summary>
		public CTransmissionLine() : this(CGraphProperties.DefaultGraphElementProperty(TransmissionLineDamageCurveName)){}
        public CTransmissionLine(CGraphProperties GraphProps) : this(GraphProps.GetDefaultGraphElementProperty(TransmissionLineDamageCurveName)) { }
		/// <summary>
		/// Both cables are built from the same property set and added as children. The marker and
		/// RX element get Properties.ely(2) and ely(3), and the marker adds itself to this line
		/// inside its own constructor. The line's label is the conductor cable's label.
		/// </summary>
		public CTransmissionLine(CGraphElementProperties Properties) : base(Properties)
		{
			m_Properties.m_ElementType = this.GetType();

			m_ConductorCable = new CTLineCable(Properties, CoordinationFaultEnum.Phase);
			Add(m_ConductorCable);

			m_GroundCable = new CTLineCable(Properties, CoordinationFaultEnum.Ground);
			Add(m_GroundCable);

            m_AmpacityTick = new AmpacityMarker(Properties.ely(2), this);

            m_RXElement = new CRXLine(Properties.ely(3), this);
			
			m_Label = m_ConductorCable.Label;
            m_AutoStarDamageElementType = DamageElementType.TransmissionLine;
		}

		#endregion

		#region COPY FUNCTIONS

		/// <summary>
		/// Constructs a fresh line first so its children exist before CopyFrom writes their
		/// settings.
		/// </summary>
		internal override object Clone()
		{
			CTransmissionLine CTransmissionLine = new CTransmissionLine(Properties);
			CTransmissionLine.CopyFrom(this);
			return CTransmissionLine;
		}
		/// <summary>
		/// Copies the cable settings, the enable bitmask and the ampacity fields, then recalculates
		/// data points with StdOffset so the copied curves reflect the copied settings.
		/// </summary>
		internal void CopyFrom( CTransmissionLine d) 
        {
			base.CopyFrom(d);
			m_ConductorCable.CopyConductorSettings(d.m_ConductorCable);
			m_GroundCable.CopyConductorSettings(d.m_GroundCable);
			m_BoolFields = d.m_BoolFields;
		    m_AllowableAmpOpt = d.m_AllowableAmpOpt;
            m_CalculatedAmp = d.m_CalculatedAmp;
            m_AllowableAmp = d.m_AllowableAmp;
			CalculateDataPoints(StdOffset, true);
		}
		/// <summary>
		/// Only another transmission line receives the full copy; any other element falls back to
		/// the base copy.
		/// </summary>
		internal override void Copy(CGraphElement Other) 
		{
			if (Other is CTransmissionLine) {
				this.CopyFrom((CTransmissionLine)Other);
				return;
			}
			base.Copy(Other);
		}

		#endregion

		/// <summary>
		/// Bitmask of enabled cables, where bit value 1 is the phase conductor and 2 the ground
		/// wire. The default 3 enables both, while 2 leaves only the ground wire enabled.
		/// </summary>
		protected int m_BoolFields = 3;
        /// <summary>
        /// Both ampacity values stay at UnknownValue until they are set or loaded from attributes.
        /// </summary>
        protected float m_CalculatedAmp = CGraphElement.UnknownValue;
        protected float m_AllowableAmp = CGraphElement.UnknownValue;
		/// <summary>
		/// Library data is applied by the host; with no host the call returns false.
		/// </summary>
		internal override bool ApplyLibraryData(IOneLineHost StarOwner)
		{
			bool Success = false;

			if (StarOwner != null)
				Success = StarOwner.ApplyLibraryData(this);

			return Success;
		}
		/// <summary>
		/// Reads through GetFLA on each access; the ampacity marker's displayed value comes from
		/// the same method.
		/// </summary>
		public float FLA { get { return GetFLA(); } }
		
		public override float AutoShiftkV {
		    get { return base.AutoShiftkV; }
		    // Pushes the same shift kV to every element in childElements2.
		    set { 
				base.AutoShiftkV = value;

				foreach (CGraphElement LineElements in childElements2)
					LineElements.AutoShiftkV = value;
		    }
		}
		
		public int AllowableAmpOpt 
		{
			get { return m_AllowableAmpOpt; }
			set { m_AllowableAmpOpt = value; }
		}
		/// <summary> Calculated Ampacity </summary>
		public float CalculatedAmp 
		{
			get { return m_CalculatedAmp; }
			set { m_CalculatedAmp = value; }
		}
		/// <summary> Allowable Ampacity </summary>
		public float AllowableAmp 
		{
			get { return m_AllowableAmp; }
			set { m_AllowableAmp = value; }
		}

		#region FILE INPUT/OUTPUT FUNCTIONS

		/// <summary>
		/// Older property sets lack separate marker and RX properties. Below 12.5004, the marker's
		/// properties are seeded from the line's own, their label position is reset, and they are
		/// passed to m_Properties.a with index 2. Below 12.5006, the RX element gets the same
		/// treatment with index 3, so a set saved at 12.5005 runs only the second step. The line's
		/// own changes are applied first, then each child's in turn.
		/// </summary>
		internal override void ApplyPropertyChanges()
		{
			if (m_Properties.m_Version < 12.5004f) {
				m_AmpacityTick.Properties.Copy(m_Properties);
				m_AmpacityTick.Properties.m_LabelProperties.ResetPosition();
				m_Properties.a(m_AmpacityTick.Properties, 2);
			}

			if (m_Properties.m_Version < 12.5006f) {
				m_RXElement.Properties.Copy(m_Properties);
				m_RXElement.Properties.m_LabelProperties.ResetPosition();
				m_Properties.a(m_RXElement.Properties, 3);
			}

			BaseApplyPropertyChanges();
			m_ConductorCable.ApplyPropertyChanges();
			m_GroundCable.ApplyPropertyChanges();
            m_AmpacityTick.ApplyPropertyChanges();
			m_RXElement.ApplyPropertyChanges();
		}

		#endregion

		#region Charting

		/// <summary> Make an API call to get the line kV </summary> 		
		internal override void ApplyDataUpdates() 
		{
			// UpdateVoltage runs before the base update and may change RawVoltage on the line,
			// both cables and the marker.
			UpdateVoltage();
			base.ApplyDataUpdates();
		}

		/// <summary>
		/// With no host nothing is read and false is returned. Otherwise the phase type is read
		/// from the host by DBID, a zero ground-wire count is logged against the configuration tab,
		/// both cables reload from the database, the layout is refreshed, and the result is true.
		/// </summary>
		internal override bool ApplyOLElementData(IOneLineHost StarOwner) {
			bool Success = false;

			if (StarOwner != null) 
			{
				Success = true;
				PhaseType = (FenbeRex.PhaseKind)StarOwner.GetPhaseType(this.DBID);
				if (GroundWireNumber == 0)
					Log(ResourceText.GetText("The_number_of_ground_wires_is_zero"), String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Configuration")));

				m_ConductorCable.UpdateItemFromDB();
				m_GroundCable.UpdateItemFromDB();
			    OnLayoutChanged();
			}

			return Success;
		}

		
		
		#endregion

		#region SPECIALPROPERTIES
		
		/// <summary>
		/// Reads the loading attributes and removes the keys it handles. It returns true when
		/// either cable's library data is available. bNeedLibData becomes true when an already
		/// available cable receives a different library header outside an RxcGraph.
		/// </summary>
		internal override bool ApplyRequiredAttributes(System.Collections.Hashtable Attrs, out bool bNeedLibData) 
		{
			if (!base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
				return false;

			string name = "BoolFieldsXLine";
			string StringValue;
            // An empty or non-numeric value becomes 0, which disables both cables, while "1" keeps
            // only the conductor. The setter also updates each cable's Available flag.
            if (Attrs.ContainsKey(name))
            {
                StringValue = (string)Attrs[name];
                if (0 == StringValue.Length)
                {
                    BoolFieldsXLine = 0;
                }
                else
                {
                    try { BoolFieldsXLine = int.Parse(StringValue); }
                    catch { BoolFieldsXLine = 0; }
                }
                // Let the user know if conductor or ground wire is disabled
                if (ConductorDisabled())
                    LogMessage(ResourceText.GetText("Phase_Conductor_disabled"));
                if (GroundDisabled())
                    LogMessage(ResourceText.GetText("Ground_wire_disabled"));

                // The marker is disabled only when both cables are disabled; this choice is
                // revisited once the ampacity values have been read.
                if (ConductorDisabled() && GroundDisabled())
				    m_AmpacityTick.Enabled = false;
				else
					m_AmpacityTick.Enabled = true;

                Attrs.Remove(name);
            }

			
            // Both flags start true and are cleared only when header data is missing or unusable.
            bool bCondCableDataAvailable = true, bGndCableDataAvailable = true;

			name = "LibHeaderData";
            string libHeaderData;
            // A missing LibHeaderData attribute marks conductor data as unavailable. A present one
            // is ignored for a disabled conductor, which leaves the flag true.
            if (Attrs.ContainsKey(name))
            {
                if (!ConductorDisabled())
                {
                    libHeaderData = (string)Attrs[name];
                    if (libHeaderData.Length == 0)
                    {
                        Log(ResourceText.GetText("A_specific_phase_conductor_has_not_been_selected_from_the_library"), String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Parameter")));
                        bCondCableDataAvailable = Graph is RxcGraph; // Only add data from missing data mdp
                    }
                    else
                    {
                        // Headers are compared case-insensitively, so "ABC" against a stored "abc"
                        // counts as unchanged and nothing is stored.
                        bool HeaderChanged = (0 != LibHeaderData.ToLower().CompareTo(libHeaderData.ToLower()));
                        if (HeaderChanged)
                        {
                            LibHeaderData = libHeaderData;
                            // A changed header on an already available cable requests library
                            // data, while on an unavailable cable it marks the data missing. On an
                            // RxcGraph neither happens and availability stays as it was.
                            if (m_ConductorCable.Available && !(Graph is RxcGraph))
                                bNeedLibData = true;
                            else if (!(Graph is RxcGraph)) // leave data available if it was available in default data
                                bCondCableDataAvailable = false;
                        }
                    }
                }
                Attrs.Remove(name);
            }
            else
                bCondCableDataAvailable = false;

            // This step can only switch the cable off; a true flag leaves the cable's current
            // Available state in place.
            if (!bCondCableDataAvailable)
                m_ConductorCable.Available = false;

			// The ground wire follows the same rules, using its own attribute and header.
			name = "GroundLibHeaderData";
            if (Attrs.ContainsKey(name))
            {
                if (!GroundDisabled())
                {
                    libHeaderData = (string)Attrs[name];
                    if (libHeaderData.Length == 0)
                    {
                        Log(ResourceText.GetText("A_specific_ground_wire_has_not_been_selected_from_the_library"), String.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Parameter")));
						bGndCableDataAvailable = Graph is RxcGraph; // Only add data from missing data mdp
                    }
                    else
                    {
                        bool HeaderChanged = (0 != GroundLibHeaderData.ToLower().CompareTo(libHeaderData.ToLower()));
                        if (HeaderChanged)
                        {
                            GroundLibHeaderData = libHeaderData;
                            if (m_GroundCable.Available && !(Graph is RxcGraph))
                                bNeedLibData = true;
                            else if (!(Graph is RxcGraph)) // leave data available if it was available in default data
                                bGndCableDataAvailable = false;
                        }
                    }
                }
                Attrs.Remove(name);
            }
            else
                bGndCableDataAvailable = false;

            if (!bGndCableDataAvailable)
                m_GroundCable.Available = false;

			//Ampacity fields were added in 12.00.05
			float FloatValue = 0.0f;
			// A value that fails CMathLib.ValidLogFloat is logged against the ampacity tab, and
			// the previously held value is kept.
			if (ProcessXMLAttribute("AllowableAmp", Attrs, ref FloatValue))
			{
				if (!CMathLib.ValidLogFloat(FloatValue))
					Log(ResourceText.GetText("LordelinGr_Ampacity_is_not_specified"), String.Format(s_XmlFormatEditTab, "Ampacity"));
				else
					AllowableAmp = FloatValue;
				Attrs.Remove("AmpacityAllowable");
			}

			FloatValue = 0.0f;
			if (ProcessXMLAttribute("CalculatedAmp", Attrs, ref FloatValue))
            {
				if (!CMathLib.ValidLogFloat(FloatValue))
					Log(ResourceText.GetText("LordelinGr_Ampacity_is_not_specified"), String.Format(s_XmlFormatEditTab, "Ampacity"));
				else
					CalculatedAmp = FloatValue;
                Attrs.Remove("AmpacityCalculated");
            }

			int IntValue = 0;
			// The option is stored only when the attribute is processed successfully, but its key
			// is removed either way.
			if (ProcessXMLAttribute("AllowableAmpOpt", Attrs, ref IntValue))
				m_AllowableAmpOpt = IntValue;
			Attrs.Remove("AllowableAmpOpt");
			// Unless both cables are disabled, the marker is enabled only for a positive FLA,
			// which overrides the earlier choice. For example, an FLA of 0 disables it even when
			// the conductor is enabled.
			if (!(ConductorDisabled() && GroundDisabled()))
                m_AmpacityTick.Enabled = GetFLA() > 0 ? true : false;

			return (bCondCableDataAvailable || bGndCableDataAvailable);
		}
		
		/// <summary>
		/// Write-only setter that stores the bitmask and derives each cable's Available flag from
		/// its bit.
		/// </summary>
		public int BoolFieldsXLine { set 
		{ 
			m_BoolFields = value;
			m_ConductorCable.Available = !ConductorDisabled();
			m_GroundCable.Available = !GroundDisabled();
		} }
		#endregion SPECIAL PROPERTIES

		public override void Accept(IElementVisitor V) { V.VisitCable(this); }
		/// <summary>
		/// When a blocker is present, it is marked blocked and no points are calculated; otherwise
		/// each cable calculates its own points.
		/// </summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits) 
		{
			ElementBlocker blocker = Blocker;
			if (blocker != null) {
				blocker.SetBlocked(true);
				return;
			}
			m_ConductorCable.CalculateDataPoints(ptOffset, bUpdateChainLimits);
			m_GroundCable.CalculateDataPoints(ptOffset, bUpdateChainLimits);
		}

		/// <summary>
		/// True when bit value 1 is clear, so a mask of 2 disables the conductor.
		/// </summary>
		protected bool ConductorDisabled() { return 0 == (m_BoolFields & 1); }
		/// <summary> Provides read access to the Conductor cable </summary>
		public LorraTix.CTLineCable ConductorCable { get { return m_ConductorCable; } }
		/// <summary> Provides read access to the Ground cable </summary>
		public LorraTix.CTLineCable GroundCable { get { return m_GroundCable; } }

		/// <summary> Gets and sets whether the conductor is selected from a library </summary>
		public bool ConductorAvailable
		{
			get { return m_ConductorCable.Available; }
			set { m_ConductorCable.Available = value; }
		}

		/// <summary>
		/// With no graph or an empty load key, the global or built-in defaults apply. Otherwise
		/// saved properties for this element's DBID are looked up, with the same fallback.
		/// </summary>
		internal override LorraTix.CGraphElementProperties DefaultProperties() 
		{
            if (Graph == null || string.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
				return LoadDefaultProperties();
			return FindSavedElementProperties(Graph.GetSavedGraphProperties(), this);
		}

		internal override string DeviceName() 
		{
			return TransmissionLineDamageCurveName;
		}

		/// <summary>
		/// Prefers a globally registered property set for this device name and builds the cached
		/// default tree only when none is found.
		/// </summary>
		internal static CGraphElementProperties LoadDefaultProperties() 
		{
			CGraphElementProperties gelementproperties = CGraphProperties.FindGlobalElementProperty(TransmissionLineDamageCurveName);
			if (gelementproperties != null)
				return gelementproperties;
			return AnyChildPresentAndEnabledFlag();
		}

		/// <summary>
		/// Returns the saved entry for the element's DBID when the graph properties and their
		/// element table exist and emg reports the DBID; otherwise it returns the defaults.
		/// </summary>
		internal static CGraphElementProperties FindSavedElementProperties(CGraphProperties GraphProps, CTransmissionLine Element) 
		{
			if (GraphProps != null && GraphProps.m_GraphElementProps != null && GraphProps.m_GraphElementProps.emg(Element.DBID))
				return GraphProps.m_GraphElementProps.a(Element.DBID);
			return LoadDefaultProperties();
		}

		/// <summary>
		/// Compares the index by string equality against each cable and then the marker; an empty
		/// index or no match returns null.
		/// </summary>
		internal override CGraphElement GetItem(string Index) 
		{
			if (0 < Index.Length) {
				if (m_ConductorCable != null && m_ConductorCable.GetIndex() == Index)
					return m_ConductorCable;
				if (m_GroundCable != null && m_GroundCable.GetIndex() == Index)
					return m_GroundCable;
                if (m_AmpacityTick != null && m_AmpacityTick.GetIndex() == Index)
                    return m_AmpacityTick;
            }
			return null;
		}

		/// <summary>
		/// Builds the default property tree on the first call and caches it in s_DefaultProperty,
		/// so later calls return that same instance. Children are added in the order phase
		/// conductor, ground wire, ampacity marker, RX line. The root is not user-adjustable, the
		/// conductor is hidden from the tree and the ground wire's ground-visible flag is off.
		/// </summary>
		internal static CGraphElementProperties AnyChildPresentAndEnabledFlag()
		{
            if (s_DefaultProperty == null)
            {
                // The ten-entry colour table is shared by every property set built here and by
                // AmpacityMarker's own default.
                DefaultColorTable = new CGraphElementColorsTableEntry(TransmissionLineDamageCurveName, new CGraphElementColorFillProperty[] { new CGraphElementColorFillProperty(Color.Blue, LORDELINLineStyleEnum.Solid, 1f), new CGraphElementColorFillProperty(Color.Green, LORDELINLineStyleEnum.Solid, 1f), new CGraphElementColorFillProperty(Color.Black, LORDELINLineStyleEnum.Solid, 1f), new CGraphElementColorFillProperty(Color.DarkViolet, LORDELINLineStyleEnum.Solid, 1f), new CGraphElementColorFillProperty(SystemColors.Highlight, LORDELINLineStyleEnum.Solid, 1f), new CGraphElementColorFillProperty(Color.Goldenrod, LORDELINLineStyleEnum.Solid, 1f), new CGraphElementColorFillProperty(Color.Magenta, LORDELINLineStyleEnum.Solid, 1f), new CGraphElementColorFillProperty(Color.Olive, LORDELINLineStyleEnum.Solid, 1f), new CGraphElementColorFillProperty(Color.Gold, LORDELINLineStyleEnum.Solid, 1f), new CGraphElementColorFillProperty(Color.LightSeaGreen, LORDELINLineStyleEnum.Solid, 1f) });
                s_DefaultProperty = new CGraphElementProperties(TransmissionLineDamageCurveName, LocalizedDamageCurveName, DefaultColorTable, new string[0],
                    typeof(CTransmissionLine));
                // Conductor line default properties
                CGraphElementProperties cCtorDefProp = new CGraphElementProperties(CableDeviceNames[0], CableDisplayNames[0], DefaultColorTable,
                    PropertyFactory.GetFunctionLabelFormats(), typeof(CTLineCable));
                // Ground wire default properties
                CGraphElementProperties cGndDefProp = new CGraphElementProperties(CableDeviceNames[1], CableDisplayNames[1], DefaultColorTable,
                    PropertyFactory.GetFunctionLabelFormats(), typeof(CTLineCable));

                s_DefaultProperty.m_UserAdjustable = false;
                cCtorDefProp.SetShowInTree(false);
                cGndDefProp.SetGroundVisibleFlag(false);
                s_DefaultProperty.ReplaceOrAddChild(cCtorDefProp);
                s_DefaultProperty.ReplaceOrAddChild(cGndDefProp);

                CGraphElementProperties defoptlable = new CGraphElementProperties(AmpacityMarker.AmpacityMarkerIndexName, AmpacityMarker.AmpacityMarkerDeviceName, DefaultColorTable,
                    PropertyFactory.GetAmpacityFormats(), PropertyFactory.GetIdAmpacityHeaders(), typeof(AmpacityMarker));
                defoptlable.SetLabelArrowShown(false);
                s_DefaultProperty.ReplaceOrAddChild(defoptlable);

                CGraphElementProperties txDefaultProp = new CGraphElementProperties(CRXLine.s_DeviceName,
                    CRXLine.s_DeviceDisplayName, DefaultColorTable, RxLineLabelProperties.LayoutMode(), typeof(CRXLine));
                s_DefaultProperty.ReplaceOrAddChild(txDefaultProp);
            }

			return s_DefaultProperty;
		}

		/// <summary>
		/// A negative Index1 collects trip elements from the conductor, the ground wire and the
		/// marker in that order. Values 0, 1 and 2 select just one of them, and any other value
		/// returns an empty list.
		/// </summary>
		internal override ArrayList GetTripElements(int Index1, int Index2, DBID cdDBID) 
		{
			ArrayList TripElements = new ArrayList();
			if (0 > Index1) {
				m_ConductorCable.GetTripElements(TripElements);
				m_GroundCable.GetTripElements(TripElements);
                m_AmpacityTick.GetTripElements(TripElements);
            }
			else {
                switch (Index1)
                {
                    case 0: m_ConductorCable.GetTripElements(TripElements); break;
                    case 1: m_GroundCable.GetTripElements(TripElements); break;
                    case 2: m_AmpacityTick.GetTripElements(TripElements); break;
                }
            }
			return TripElements;
		}
		/// <summary> Provides xml attribute read/write to the number of cables </summary>
		[Editable]
		public int CondPerPhase
		{
			get { return m_ConductorCable.ConductorsPerPhase; }
			// Setting conductors per phase also resets conductors per cable to 1.
			set { m_ConductorCable.ConductorsPerPhase = value; m_ConductorCable.ConductorsPerCable = 1; }
		}
		/// <summary> Provides xml attribute read/write to the conductor size </summary>
		public string ConductorSize 
		{
			// Reads as an empty string while the conductor is disabled, whatever size is stored.
			get { return m_ConductorCable.Enabled ? m_ConductorCable.SizeID : String.Empty; }
			set { m_ConductorCable.SizeID = value; }
		}
        internal override string EditPath { get { return string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Protection")); } }

        /// <summary>
        /// Reads from the conductor but writes to both cables, keeping them on the same fault type.
        /// </summary>
        internal override CoordinationFaultEnum FaultType
		{
			get { return m_ConductorCable.FaultType; }
			set {
				m_ConductorCable.FaultType = value;
				m_GroundCable.FaultType = value;
			}
		}
		/// <summary>
		/// The conductor is tested first, and the ground wire only when the conductor is disabled
		/// or yields no handle.
		/// </summary>
		public override SizeHandleControl GetHitTestSizeHandle(Point pt)
		{
			SizeHandleControl sizeHandle = null;
			if (m_ConductorCable.Enabled)
				sizeHandle = m_ConductorCable.GetHitTestSizeHandle(pt);
			if (sizeHandle == null && m_GroundCable.Enabled)
				sizeHandle = m_GroundCable.GetHitTestSizeHandle(pt);
			return sizeHandle;
		}

		/// <summary>
		/// Taken from the conductor cable if present, else the ground cable, else null.
		/// </summary>
		public override ValueFormatter Graph { 
			get {	
				if (m_ConductorCable != null)
					return m_ConductorCable.Graph;
				if (m_GroundCable != null)
					return m_GroundCable.Graph;
				return null;
			}
		}
		/// <summary>
		/// True when bit value 2 is clear, so a mask of 1 disables the ground wire.
		/// </summary>
		protected bool GroundDisabled() { return 0 == (m_BoolFields & 2); }
		/// <summary> Gets and sets whether the ground wire is selected from a library </summary>
		public bool GroundAvailable
		{
			get { return m_GroundCable.Available; }
			set { m_GroundCable.Available = value; }
		}
		/// <summary> Provides read/write access to the ground cable library json string </summary>
		public string GroundLibHeaderData
		{
			get { return m_GroundCable.LibHeaderData; }
			set { m_GroundCable.LibHeaderData = value; }
		}
		/// <summary> Provides xml attribute read/write access to the ground wire size </summary>
		public string GroundSize 
		{
			get { return m_GroundCable.Enabled ? m_GroundCable.SizeID : String.Empty; }
			set { m_GroundCable.SizeID = value; }
		}
		/// <summary> Provides xml attribute read/write access to number of ground wires </summary>
		public int GroundWireNumber
		{
			get { return m_GroundCable.ConductorsPerPhase; }
			// Setting the ground-wire count also resets conductors per cable to 1.
			set { m_GroundCable.ConductorsPerPhase = value; m_GroundCable.ConductorsPerCable = 1; }
		}
		/// <summary>
		/// Returns whichever cable is hit, checking the conductor first; a disabled cable is
		/// skipped.
		/// </summary>
		public override IGraphElement HitTest(Point pt)
		{
			if (m_ConductorCable.Enabled && m_ConductorCable.HitTest(pt) != null)
				return m_ConductorCable;
			if (m_GroundCable.Enabled && m_GroundCable.HitTest(pt) != null)
				return m_GroundCable;
			return null;
		}
		/// <summary>
		/// Setting null also clears both cables' labels, while a non-null label is not passed down
		/// to them.
		/// </summary>
		internal override LabelElement Label { get { return base.Label; }
			set {
				base.Label = value;
				if (value == null) {
					m_ConductorCable.Label = null;
					m_GroundCable.Label = null;
				}
			}
		}
		/// <summary> Cable library, Manufacturer and description data stored as a json string </summary>
		public string LibHeaderData
		{
			get { return m_ConductorCable.LibHeaderData; }
			set { m_ConductorCable.LibHeaderData = value; }
		}
		internal override void LogCompletelyClippedCurves()
		{
			m_ConductorCable.LogCompletelyClippedCurves();
			m_GroundCable.LogCompletelyClippedCurves();
		}
		/// <summary>
		/// Logging is skipped when the line is unavailable or when Graph.l() is true.
		/// </summary>
		internal override void LogInvisibleCurves()
		{
			if (!Available)
				return;
			if (Graph != null && Graph.l())
				return;
			m_ConductorCable.LogInvisibleCurves();
			m_GroundCable.LogInvisibleCurves();
		}
		/// <summary> Provides xml attribute read/write access to the element name </summary>
        [PropertyFlag]
		public override string Name 
		{ 
			get {return base.Name;}
			// Renaming the line renames each existing cable too.
			set { 
				base.Name = value; 
				if (m_ConductorCable != null)
					m_ConductorCable.Name = value;
				if (m_GroundCable != null)
					m_GroundCable.Name = value;
			}
		}

        public override string GetDefaultTabForMismatchedkVWarningMessage() { return ResourceText.GetText("LordelinGr_Edit_tab_Protection"); }

		/// <summary> Provides xml attribute read access to the voltage </summary>
		public float NominalkV { get { return BasekV; } }

		/// <summary> Overrides the base implementation to set the voltage in all the cable objects as well </summary>
		public override float RawVoltage 
		{ 
			get {return base.RawVoltage;}
			// Propagates the raw voltage to both cables and the ampacity marker, but not to the RX
			// element.
			set 
			{
				base.RawVoltage = value;
				m_ConductorCable.RawVoltage = value;
				m_GroundCable.RawVoltage = value;
            	m_AmpacityTick.RawVoltage = value;
			}
		}

		/// <summary> Updates the root (base) element and all the particle elements with the same data </summary>
		protected void UpdateVoltage()
		{
			// For AutoStar, start with total due to XDN device ambiguity and use AutoShift if possible
			float Voltage = GetDeviceReferencekV( this.DBID );
			// In AutoStar mode a valid AutoShiftkV replaces the device reference kV. A positive kV
			// is stored in volts, so 13.8 kV becomes RawVoltage 13800. Zero or negative leaves the
			// voltage unchanged and logs that the plot kV is used.
			if (AutoStarGraphMode && CMathLib.ValidLogFloat(AutoShiftkV))
                Voltage = AutoShiftkV;
			if (Voltage > 0) {
				RawVoltage = Voltage * 1000;
			} else {
				// note the plotting kV will provide the kV
				LogTemporaryMessage(ResourceText.GetText("LordelinGr_Device_using_Plot_kV_as_Reference_kV") );
			}
		}

		/// <summary>
		/// For property sets older than 12.5006, a clone of the default tree's ely(3) entry is
		/// passed to a with index 3 and flag is set to true; flag is never cleared.
		/// </summary>
		internal static void UpgradeRxLineProperties(CGraphElementProperties gelementproperties, ref bool flag) 
		{
			if (gelementproperties != null && 12.50060081481934 > gelementproperties.m_Version) {
				CGraphElementProperties gelementproperties1 = (CGraphElementProperties) CTransmissionLine.AnyChildPresentAndEnabledFlag().ely(3).Clone();
				gelementproperties.a(gelementproperties1, 3);
				flag = true;
			}
		}

        #region RX Element
        /// <summary>
        /// These methods forward to the RX element and do nothing when it is null.
        /// </summary>
        public void SetImpedance(PointF Origin, PointF Total)
        {
            if (null != m_RXElement)
                m_RXElement.SetImpedance(Origin, Total);
        }

        public void SetFromBus(CGraphElement FromBus)
        {
            if (null != m_RXElement)
                m_RXElement.SetFromBus(FromBus);
        }

        public void SetToBus(CGraphElement ToBus)
        {
            if (null != m_RXElement)
                m_RXElement.SetToBus(ToBus);
        }

        #endregion
    }
}
