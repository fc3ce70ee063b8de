using System;
using System.Collections;
using System.Drawing;
using LorraTix;
using RenvaRex;

namespace FenbeRex
{
	/// <summary>
	/// Base of the relay devices (CRelay, CUniversalRelay, InlineOLR, COverloadRelay50 and the
	/// recloser and overload relays): a curve element with sub-function fault arrows, its
	/// sub-function, its CT/PT ratings, and the tables of names that the sub-functions use in
	/// labels, edit paths, fault prefixes and relay tests. The tables are indexed by
	/// URSubFunctionEnum (Phase = 0 ... OverloadAcceleration = 8).
	/// </summary>
	public abstract partial class RelayElement : FaultArrowElement2
	{
		#region Sub-function tables

		/// <summary>Fault prefixes of the host's fault values, by sub-function.</summary>
		internal static readonly string[] s_HostFaultPrefixes = new string[] {
			"Phase", "Neutral", "Ground", "Senground", "Negseq",
			"Phase", "Phase", "Ground", "Phase" };

		/// <summary>Edit-tab sub-function names, by sub-function.</summary>
		internal static readonly string[] s_EditTabNames = new string[] {
			"Phase", "Neutral", "Ground", "SensitiveGround", "NegativeSequence",
			"OverloadPhase", "Jam", "OverloadGround", "OverloadAcceleration" };

		/// <summary>Element names shown for each sub-function.</summary>
		internal static readonly string[] s_ElementNames = new string[] {
			"Phase Relay", "Neutral Relay", "Ground Relay", "Sensitive Ground Relay", "Negative Sequence Relay",
			"Overload Relay", "Jam Relay", "Ground Overload Relay", "Acceleration Relay" };

		/// <summary>Short sub-function names listed in a relay test summary.</summary>
		internal static readonly string[] s_TestSummaryNames = new string[] {
			"Ph", "N", "G", "SG", "NS", "OL", "Jam", "OLG", "Accl" };

		internal static readonly string[] s_Identifier = s_ElementNames;

		internal static readonly string[] s_ShortIdentifier = s_TestSummaryNames;

		internal static readonly string[] s_SubFunctionText = s_EditTabNames;

		internal static readonly string[] s_EditPathStrings = s_EditTabNames;

		/// <summary>Query strings of the recloser curve time types (seconds, cycles).</summary>
		internal static readonly string[] s_TimeTypeQueryStrings = new string[] { "Seconds", "Cycles" };

		/// <summary>The color sequence shared by the relay devices (built by BuildRelayColors).</summary>
		internal static CGraphElementColorsTableEntry s_RelayColors = null;

		/// <summary>
		/// Builds the relay color sequence once, before the first relay default properties are made.
		/// </summary>
		internal static void BuildRelayColors()
		{
			if (null == s_RelayColors)
			{
				s_RelayColors = new CGraphElementColorsTableEntry("Relay", new CGraphElementColorFillProperty[] {
					new CGraphElementColorFillProperty(Color.Red),
					new CGraphElementColorFillProperty(Color.Blue),
					new CGraphElementColorFillProperty(Color.Green),
					new CGraphElementColorFillProperty(Color.Magenta),
					new CGraphElementColorFillProperty(Color.DarkOrange),
					new CGraphElementColorFillProperty(Color.Teal),
					new CGraphElementColorFillProperty(Color.Brown),
					new CGraphElementColorFillProperty(Color.Navy)
				});
			}
		}

		/// <summary>
		/// The text of a sub-function; Unknown and None (and anything outside the tables) give an
		/// empty string.
		/// </summary>
		internal static string GetSubFunctionText(URSubFunctionEnum SubFunction)
		{
			int i = (int)SubFunction;
			return (0 <= i && i < s_SubFunctionText.Length) ? s_SubFunctionText[i] : string.Empty;
		}

		/// <summary>
		/// The saved default properties of a top device in the graph's saved properties, or null
		/// when none were saved for it.
		/// </summary>
		internal static CGraphElementProperties SavedTopDefaults(CGraphProperties Saved, CGraphElement VeryTop)
		{
			if (null == Saved || null == VeryTop)
				return null;
			CGraphElementProperties p = Saved.GetDefaultGraphElementProperty(VeryTop.DeviceName());
			return (null == p || null == p.m_ElementType) ? null : p;
		}

		/// <summary>
		/// Joins the label of a sub element under a relay label; either may be absent.
		/// </summary>
		internal static void JoinSubElementLabel(CGraphElement SubElement, LabelElement ParentLabel)
		{
			if (null != SubElement && null != ParentLabel && null != SubElement.Label)
			{
				ParentLabel.AddChildElement(SubElement.Label);
			}
		}

		#endregion

		protected URSubFunctionEnum m_SubFunction;
		protected bool m_IndependentCurves;
		protected DBID m_CTDBID;
		protected int m_CTInputs = 1;
		protected float m_CTPrimary = UnknownValue;
		protected float m_CTSecondary = UnknownValue;
		protected float m_PTPrimary = UnknownValue;
		protected float m_PTSecondary = UnknownValue;
		protected string m_TripUnit = string.Empty;
		protected DBID m_BranchConnectDbid;
		protected bool m_ShowTestResults;

		public RelayElement(CGraphElementProperties Properties, URSubFunctionEnum SubFunction)
			: base(Properties)
		{
			m_SubFunction = SubFunction;
			LinePen = Properties.GetPen();
		}

		/// <summary>Copies the relay settings of Other (its sub-function stays this one's).</summary>
		internal void CopyRelaySettings(RelayElement Other)
		{
			m_IndependentCurves = Other.m_IndependentCurves;
			m_CTDBID = Other.m_CTDBID;
			m_CTInputs = Other.m_CTInputs;
			m_CTPrimary = Other.m_CTPrimary;
			m_CTSecondary = Other.m_CTSecondary;
			m_PTPrimary = Other.m_PTPrimary;
			m_PTSecondary = Other.m_PTSecondary;
			m_TripUnit = Other.m_TripUnit;
			m_BranchConnectDbid = Other.m_BranchConnectDbid;
		}

		public virtual URSubFunctionEnum SubFunction
		{
			get { return m_SubFunction; }
		}

		/// <summary>Each level drawn as its own curve (true) or all merged into one.</summary>
		public virtual bool IndependentCurves
		{
			get { return m_IndependentCurves; }
			set { m_IndependentCurves = value; }
		}

		public virtual DBID CTDBID
		{
			get { return m_CTDBID; }
			set { m_CTDBID = value; }
		}

		[Editable]
		public virtual int CTInputs
		{
			get { return m_CTInputs; }
			set { m_CTInputs = value; }
		}

		[Editable]
		public virtual float CTPrimary
		{
			get { return m_CTPrimary; }
			set { m_CTPrimary = value; }
		}

		[Editable]
		public virtual float CTSecondary
		{
			get { return m_CTSecondary; }
			set { m_CTSecondary = value; }
		}

		/// <summary>CT ratio, primary over secondary amps; UnknownValue until both are valid.</summary>
		internal float CTRatio
		{
			get
			{
				if (CMathLib.ValidLogFloat(CTPrimary) && CMathLib.ValidLogFloat(CTSecondary))
					return CTPrimary / CTSecondary;
				return UnknownValue;
			}
		}

		[Editable]
		public virtual float PTPrimary
		{
			get { return m_PTPrimary; }
			set { m_PTPrimary = value; }
		}

		[Editable]
		public virtual float PTSecondary
		{
			get { return m_PTSecondary; }
			set { m_PTSecondary = value; }
		}

		public virtual DBID BranchConnectDbid
		{
			get { return m_BranchConnectDbid; }
			set { m_BranchConnectDbid = value; }
		}

		/// <summary>The relay's own ID, as the host names it.</summary>
		public virtual string RelayID
		{
			get { return ID; }
		}

		public virtual string TripUnit
		{
			get { return m_TripUnit; }
			set { m_TripUnit = value ?? string.Empty; }
		}

		/// <summary>The 51 pickup in amps; a relay without a 51 function has none.</summary>
		internal virtual float Get51Pickup()
		{
			return UnknownValue;
		}

		/// <summary>The 49 (overload) pickup in amps; a relay without a 49 function has none.</summary>
		internal virtual float Get49Pickup()
		{
			return UnknownValue;
		}

		/// <summary>Where relay test results of this relay are kept: its top relay.</summary>
		public virtual RelayElement GetTestResultParent()
		{
			RelayElement top = Top as RelayElement;
			return top ?? this;
		}

		/// <summary>Shows or hides the relay test results drawn with this relay.</summary>
		public virtual void SelectTestResults(bool Value)
		{
			m_ShowTestResults = Value;
			Invalidate();
		}

		/// <summary>Recomputes the pickup multipliers after a CT/PT or base change.</summary>
		public virtual void UpdateMultipliers()
		{
		}

		/// <summary>Adds this relay to the list of relay-test targets, once, by its ID.</summary>
		public virtual void AddARTTSCurves(Hashtable UniqueList)
		{
			if (!UniqueList.ContainsKey(ID))
			{
				UniqueList.Add(ID, this);
			}
		}

		/// <summary>The relay tests stored in the test database for this relay and sub-function.</summary>
		internal virtual Hashtable GetRelayTests(MasterDatabase Master)
		{
			if (null == Master)
				return null;
			return Master.LoadTests(null, IID, string.Empty, RelayTestDatabase.ToSubFunctionMap(SubFunction));
		}

		/// <summary>The edit tab of an overload relay function.</summary>
		internal virtual string OLREditTab
		{
			get { return GetSubFunctionText(SubFunction); }
		}

		/// <summary>
		/// Selects the fault arrows of the given sub-function in this relay and its sub elements.
		/// </summary>
		internal override void SelectFaultArrows(URSubFunctionEnum SubFunction, bool Value)
		{
			if (SubFunction != this.SubFunction)
				return;
			IGraphElement[] subs = GetSubElements();
			if (null == subs)
				return;
			foreach (IGraphElement e in subs)
			{
				CFaultArrow arrow = e as CFaultArrow;
				if (null != arrow)
				{
					arrow.Selected = Value;
				}
			}
		}

		#region Fault currents

		protected float m_TotalSym3PhasekA = UnknownValue;
		protected float m_TotalAsym3PhasekA = UnknownValue;
		protected float m_TotalSymLGkA = UnknownValue;
		protected float m_TotalAsymLGkA = UnknownValue;

		public virtual float TotalSym3PhasekA
		{
			get { return m_TotalSym3PhasekA; }
			set { m_TotalSym3PhasekA = value; }
		}

		public virtual float TotalAsym3PhasekA
		{
			get { return m_TotalAsym3PhasekA; }
			set { m_TotalAsym3PhasekA = value; }
		}

		public virtual float TotalSymLGkA
		{
			get { return m_TotalSymLGkA; }
			set { m_TotalSymLGkA = value; }
		}

		public virtual float TotalAsymLGkA
		{
			get { return m_TotalAsymLGkA; }
			set { m_TotalAsymLGkA = value; }
		}

		/// <summary>Whether the relay answers a kind of fault: it does while it is shown.</summary>
		internal virtual bool FaultEnabled(FaultArrowKind FaultType)
		{
			return PresentAndEnabled(this);
		}

		#endregion

		#region Names

		/// <summary>
		/// The suffix of the relay ID that names the sub-function: none for phase, else a dash and
		/// the short name (a neutral relay is "-N").
		/// </summary>
		public virtual string RelayIDSuffix
		{
			get
			{
				int i = (int)SubFunction;
				if (i <= (int)URSubFunctionEnum.Phase || i >= s_TestSummaryNames.Length)
					return string.Empty;
				return "-" + s_TestSummaryNames[i];
			}
		}

		/// <summary>The relay's full ID (ID and suffix), which marks its part of a test description.</summary>
		internal string FullRelayID()
		{
			return RelayID + RelayIDSuffix;
		}

		/// <summary>The sub-function's name in log messages.</summary>
		internal virtual string GetLogElementSubName()
		{
			return GetSubFunctionText(SubFunction);
		}

		/// <summary>The suffix a level adds to the relay label; a relay without levels has none.</summary>
		internal virtual string GetLabelSuffix()
		{
			return string.Empty;
		}

		/// <summary>The edit path of an overload relay sub-function.</summary>
		internal string OLREditPath(string SubFunctionName)
		{
			return string.Format(s_XmlFormatEditTabSubFunc, ResourceText.GetText("OtiGr_Edit_tab_OLR"), SubFunctionName);
		}

		/// <summary>The overload relay tab, where its messages lead.</summary>
		internal string OLRTab
		{
			get { return string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Edit_tab_OLR")); }
		}

		/// <summary>A relay of one sub-function only (its top is itself).</summary>
		internal virtual bool SingleFunctionRelay()
		{
			return null == Top || ReferenceEquals(Top, this);
		}

		/// <summary>The relay's own enabled state, whether or not it is shown on the plot.</summary>
		internal bool BaseEnabledIgnoreShow()
		{
			return PresentAndEnabledFlag(this);
		}

		/// <summary>
		/// A relay of a multi-function relay takes its owner's enabled flag, not its owner's
		/// enabled state (which asks the relays in turn), as the distance relay does.
		/// </summary>
		public override bool Enabled
		{
			get { return Available && m_Enabled && Show() && (null == m_OwnerElement || m_OwnerElement.m_Enabled); }
			set { base.Enabled = value; }
		}

		#endregion

		#region CT

		/// <summary>The attribute names of a CT's primary and secondary ratings in the host.</summary>
		internal static readonly string s_CTPrimaryAttribute = "PrimaryAmps";
		internal static readonly string s_CTSecondaryAttribute = "SecondaryAmps";

		/// <summary>
		/// Whether a CT feeding the input gives usable ratings (both above zero); a CT without
		/// them is logged against the input.
		/// </summary>
		internal bool CheckCTRatings(string InputName, DBID CT)
		{
			if (0f < GetProjectValue(CT, s_CTPrimaryAttribute, 0f) && 0f < GetProjectValue(CT, s_CTSecondaryAttribute, 0f))
				return true;
			LogExternalTemporary(string.Format(ResourceText.GetText("LordelinGr_0_not_specified"), InputName), CT,
				string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating")));
			return false;
		}

		/// <summary>Takes this relay's CT ratio from the CT feeding the named input.</summary>
		internal void ApplyCTInfo(string InputName, DBID CT)
		{
			if (CheckCTRatings(InputName, CT))
			{
				CTPrimary = GetProjectValue(CT, s_CTPrimaryAttribute, 0f);
				CTSecondary = GetProjectValue(CT, s_CTSecondaryAttribute, 0f);
				m_CTDBID = CT;
			}
		}

		/// <summary>The base scale of the relay's settings: its CT ratio, 1 while it has none.</summary>
		internal float SettingsScale()
		{
			float ratio = CTRatio;
			return CMathLib.ValidLogFloat(ratio) ? ratio : 1.0f;
		}

		protected DBID m_PTDBID;
		protected CoordinationFaultEnum m_CTFaultType = CoordinationFaultEnum.Phase;

		/// <summary>The fault type of the CT that feeds the relay (a phase relay on a ground CT answers ground faults).</summary>
		public virtual CoordinationFaultEnum CTFaultType
		{
			get { return m_CTFaultType; }
			set { m_CTFaultType = value; }
		}

		internal void SetPTDBID(DBID PT)
		{
			m_PTDBID = PT;
		}

		/// <summary>Copies the protective-device settings of another relay: its base copy and relay settings.</summary>
		internal void CGraphProtectiveDevice_Copy(RelayElement Other)
		{
			base.Copy(Other);
			CopyRelaySettings(Other);
			m_TotalSym3PhasekA = Other.m_TotalSym3PhasekA;
			m_TotalAsym3PhasekA = Other.m_TotalAsym3PhasekA;
			m_TotalSymLGkA = Other.m_TotalSymLGkA;
			m_TotalAsymLGkA = Other.m_TotalAsymLGkA;
		}

		#endregion

		#region Size selection

		/// <summary>The active instantaneous range index; -1 while none is active.</summary>
		protected internal int m_nActiveInstantaneousRange = -1;

		/// <summary>The element whose setting is being stepped through.</summary>
		internal CGraphElement TopThisSizeHandler;
		/// <summary>Reads the setting from an element.</summary>
		internal GraphElementValueGetter OTISizeHandlerInner;
		/// <summary>Writes the setting to an element.</summary>
		internal GraphElementValueSetter ValueSizeHandlerCurrent;
		/// <summary>The range the setting steps through.</summary>
		internal ParameterRange ValueSizeHandlerLarge;

		internal CGraphElement cmu { get { return TopThisSizeHandler; } }
		internal GraphElementValueGetter cms { get { return OTISizeHandlerInner; } }
		internal GraphElementValueSetter cmt { get { return ValueSizeHandlerCurrent; } }

		/// <summary>
		/// Starts stepping a setting of Element through Range: one copy of the top relay a range
		/// value, each with Element's counterpart set to that value, so moving picks a copy; the
		/// current size is the copy whose value equals Element's.
		/// </summary>
		internal void OnSelectSize(ParameterRange Range, CGraphElement Element, GraphElementValueGetter Getter, GraphElementValueSetter Setter, GraphElementClickHandler Click)
		{
			RelayElement top = Top as RelayElement ?? this;
			top.TopThisSizeHandler = Element;
			top.OTISizeHandlerInner = Getter;
			top.ValueSizeHandlerCurrent = Setter;
			top.ValueSizeHandlerLarge = Range;
			ValueSizeHandlerCurrent = Setter;
			if (null == Range || null == Element)
				return;
			float[] values = Range.Values;
			if (null == values || 0 == values.Length)
				return;
			int index = top.IndexOf(Element);
			object current = Getter(Element);
			CGraphElement[] sizes = new CGraphElement[values.Length];
			int currentSize = values.Length - 1;
			for (int i = 0; i < values.Length; i++)
			{
				RelayElement copy = (RelayElement)top.Clone();
				CGraphElement child = copy.ChildAt(index);
				if (null != child)
				{
					Setter(child, values[i]);
					copy.m_ptFastHitTest = Click(child, System.Drawing.Point.Empty);
				}
				sizes[i] = copy;
				if (null != current && CMathLib.Equal(System.Convert.ToSingle(current), values[i]))
					currentSize = i;
			}
			top.SelectionSizes = sizes;
			Element.SelectionSizes = sizes;
			top.m_nCurrentSize = currentSize;
			Element.nCurrentSize = currentSize;
			top.nTrySize = currentSize;
			top.Moving = true;
		}

		#endregion

		#region Relay tests

		protected ArrayList m_TestResultIDs = new ArrayList();
		protected ArrayList m_TestResults = new ArrayList();

		/// <summary>The IDs of the relay tests drawn with this relay.</summary>
		internal ArrayList GetTestResultIDs()
		{
			return m_TestResultIDs;
		}

		/// <summary>
		/// Draws the results of the given relay tests (TestInfo) with this relay: one curve a
		/// test, its points read from the test database.
		/// </summary>
		internal void SetTestResultCurves(MasterDatabase Database, ArrayList TestIDs)
		{
			m_TestResults.Clear();
			m_TestResultIDs = new ArrayList();
			if (null == TestIDs)
				return;
			foreach (TestInfo test in TestIDs)
			{
				int testID = test.Index;
				m_TestResultIDs.Add(testID);
				if (null == Database)
					continue;
				ArrayList points = Database.LoadTestData(testID);
				CRelayTestResults curve = new CRelayTestResults();
				curve.SetMaximumData((System.Drawing.PointF[])points.ToArray(typeof(System.Drawing.PointF)));
				curve.SetOwner(this);
				curve.SetTestParams(test);
				m_TestResults.Add(curve);
			}
			Invalidate();
		}

		#endregion

		/// <summary>The kind of protective device in coordination results.</summary>
		public virtual CoordinationDeviceType PdType
		{
			get { return CoordinationDeviceType.RelayElectronic; }
		}

		/// <summary>The three-phase fault current the relay sees, in kA.</summary>
		public virtual float PhasekA
		{
			get { return m_TotalSym3PhasekA; }
		}

		/// <summary>The line-to-ground fault current the relay sees, in kA.</summary>
		public virtual float LGkA
		{
			get { return m_TotalSymLGkA; }
		}

		/// <summary>Underlines the label texts the relay marks; a plain relay marks none.</summary>
		protected virtual void UpdateLabelUnderlineText()
		{
		}

		/// <summary>The name of the relay's part in messages: its sub-function.</summary>
		internal override string GetElementSubName()
		{
			return GetSubFunctionText(SubFunction);
		}

		/// <summary>The relay test result curves drawn with the relay (its extra sub elements).</summary>
		internal ArrayList TestResultCurves
		{
			get { return m_TestResults; }
		}

		/// <summary>The setting ranges among the library's range values, in their order.</summary>
		internal RelayParameterRange[] RangesFromLibraryValues(ArrayList Values)
		{
			ArrayList ranges = new ArrayList();
			if (null != Values)
			{
				foreach (object value in Values)
				{
					RelayParameterRange range = value as RelayParameterRange;
					if (null != range)
						ranges.Add(range);
				}
			}
			return (RelayParameterRange[])ranges.ToArray(typeof(RelayParameterRange));
		}
	}
}
