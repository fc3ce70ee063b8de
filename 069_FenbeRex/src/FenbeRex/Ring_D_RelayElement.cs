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
		internal static readonly string[] cma = new string[] {
			"Phase", "Neutral", "Ground", "Senground", "Negseq",
			"Phase", "Phase", "Ground", "Phase" };

		/// <summary>Edit-tab sub-function names, by sub-function.</summary>
		internal static readonly string[] cmg = new string[] {
			"Phase", "Neutral", "Ground", "SensitiveGround", "NegativeSequence",
			"OverloadPhase", "Jam", "OverloadGround", "OverloadAcceleration" };

		/// <summary>Element names shown for each sub-function.</summary>
		internal static readonly string[] cmf = new string[] {
			"Phase Relay", "Neutral Relay", "Ground Relay", "Sensitive Ground Relay", "Negative Sequence Relay",
			"Overload Relay", "Jam Relay", "Ground Overload Relay", "Acceleration Relay" };

		/// <summary>Short sub-function names listed in a relay test summary.</summary>
		internal static readonly string[] cmd = new string[] {
			"Ph", "N", "G", "SG", "NS", "OL", "Jam", "OLG", "Accl" };

		internal static readonly string[] s_Identifier = cmf;

		internal static readonly string[] s_ShortIdentifier = cmd;

		internal static readonly string[] s_SubFunctionText = cmg;

		internal static readonly string[] s_EditPathStrings = cmg;

		/// <summary>Query strings of the recloser curve time types (seconds, cycles).</summary>
		internal static readonly string[] s_TimeTypeQueryStrings = new string[] { "Seconds", "Cycles" };

		/// <summary>The color sequence shared by the relay devices (built by eov).</summary>
		internal static CGraphElementColorsTableEntry cmp = null;

		/// <summary>
		/// Builds the relay color sequence once, before the first relay default properties are made.
		/// </summary>
		internal static void eov()
		{
			if (null == cmp)
			{
				cmp = new CGraphElementColorsTableEntry("Relay", new CGraphElementColorFillProperty[] {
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
		internal static CGraphElementProperties a(CGraphProperties Saved, CGraphElement VeryTop)
		{
			if (null == Saved || null == VeryTop)
				return null;
			CGraphElementProperties p = Saved.GetDefaultGraphElementProperty(VeryTop.DeviceName());
			return (null == p || null == p.m_ElementType) ? null : p;
		}

		/// <summary>
		/// Joins the label of a sub element under a relay label; either may be absent.
		/// </summary>
		internal static void a(CGraphElement SubElement, LabelElement ParentLabel)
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
		protected string m_IBaseAmps = string.Empty;
		protected string m_IBaseRange = string.Empty;
		protected float m_IBaseSetting = UnknownValue;
		protected string m_TripUnit = string.Empty;
		protected DBID m_BranchConnectDbid;
		protected bool m_ShowTestResults;

		public RelayElement(CGraphElementProperties Properties, URSubFunctionEnum SubFunction)
			: base(Properties)
		{
			m_SubFunction = SubFunction;
		}

		/// <summary>Copies the relay settings of Other (its sub-function stays this one's).</summary>
		internal void a(RelayElement Other)
		{
			m_IndependentCurves = Other.m_IndependentCurves;
			m_CTDBID = Other.m_CTDBID;
			m_CTInputs = Other.m_CTInputs;
			m_CTPrimary = Other.m_CTPrimary;
			m_CTSecondary = Other.m_CTSecondary;
			m_PTPrimary = Other.m_PTPrimary;
			m_PTSecondary = Other.m_PTSecondary;
			m_IBaseAmps = Other.m_IBaseAmps;
			m_IBaseRange = Other.m_IBaseRange;
			m_IBaseSetting = Other.m_IBaseSetting;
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

		[Editable]
		public virtual string IBaseAmps
		{
			get { return m_IBaseAmps; }
			set { m_IBaseAmps = value ?? string.Empty; }
		}

		[Editable]
		public virtual string IBaseRange
		{
			get { return m_IBaseRange; }
			set { m_IBaseRange = value ?? string.Empty; }
		}

		[Editable]
		public virtual float IBaseSetting
		{
			get { return m_IBaseSetting; }
			set { m_IBaseSetting = value; }
		}

		/// <summary>The base current in primary amps: the setting times the CT ratio.</summary>
		public virtual float IBasePrimaryAmps
		{
			get
			{
				float ratio = CTRatio;
				if (CMathLib.ValidLogFloat(m_IBaseSetting) && CMathLib.ValidLogFloat(ratio))
					return m_IBaseSetting * ratio;
				return UnknownValue;
			}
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

		/// <summary>The relay-test targets of this relay, by ID.</summary>
		internal virtual Hashtable GetRelayTests()
		{
			Hashtable tests = new Hashtable();
			AddARTTSCurves(tests);
			return tests;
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
	}
}
