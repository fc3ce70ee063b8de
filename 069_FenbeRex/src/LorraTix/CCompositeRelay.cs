using System.Collections;
using FenbeRex;
using RenvaRex;

namespace LorraTix
{
	/// <summary>
	/// One sub-function of a universal relay (phase, neutral, ground, sensitive ground, negative
	/// sequence): its overcurrent levels, each a CRelay built on the level's child properties,
	/// drawn as independent curves or merged into one. The host reads and writes the levels'
	/// settings by level index (0 based); an index with no level reads as unknown and is not
	/// written. The one-letter members are the same settings under their short names.
	/// </summary>
	public partial class CCompositeRelay : RelayElement
	{
		protected CUniversalRelay m_ParentRelay;
		protected ArrayList m_OCRelays = new ArrayList();
		protected bool m_GroundInputSet;
		protected string m_CurrentTransformer = string.Empty;
		protected PTConnectionEnum m_PTConnection = PTConnectionEnum.LineToGround;

		public CCompositeRelay(CUniversalRelay ParentRelay, URSubFunctionEnum SubFunction)
			: base(ParentRelay.GetSubFunctionProperties(SubFunction), SubFunction)
		{
			m_ParentRelay = ParentRelay;
			SetOwner(ParentRelay);
			int levels = System.Math.Min(Properties.ChildCount, CUniversalRelay.MaxOCLevels);
			for (int i = 0; i < levels; i++)
			{
				CRelay level = new CRelay(this, i);
				m_OCRelays.Add(level);
				Add(level);
			}
		}

		#region Levels

		/// <summary>The sub-function has no label of its own: each enabled level paints its label at its curve.</summary>
		public override void OnPaintLabelForeground(System.Drawing.Size ptOffset, System.Drawing.Graphics g, LabelDisplayOrder Order, System.Drawing.Graphics measure)
		{
			foreach (CRelay level in m_OCRelays)
				if (level.Enabled)
					level.OnPaintLabelForeground(ptOffset, g, Order, measure);
		}

		public override void OnPaintLabelBackground(System.Drawing.Size ptOffset, System.Drawing.Graphics g, LabelDisplayOrder Order)
		{
			foreach (CRelay level in m_OCRelays)
				if (level.Enabled)
					level.OnPaintLabelBackground(ptOffset, g, Order);
		}

		/// <summary>The number of overcurrent levels of this sub-function.</summary>
		public int OCLevels
		{
			get { return m_OCRelays.Count; }
		}

		/// <summary>The overcurrent level relays, in level order.</summary>
		internal ArrayList GetRelays()
		{
			return m_OCRelays;
		}

		internal ArrayList a()
		{
			return GetRelays();
		}

		/// <summary>The relay of level i, or null when there is no such level.</summary>
		public CRelay OCRelays(int i)
		{
			return (0 <= i && i < m_OCRelays.Count) ? m_OCRelays[i] as CRelay : null;
		}

		/// <summary>Whether the levels are drawn as one integrated curve.</summary>
		internal bool j()
		{
			return IntegratedCurveOn;
		}

		/// <summary>The host gives the sub-function its library data (its levels' curves).</summary>
		internal override bool ApplyLibraryData(IOneLineHost StarOwner)
		{
			return null != StarOwner && StarOwner.ApplyLibraryData(this);
		}

		/// <summary>
		/// The levels are relays that draw their own curves; only merged into one integrated
		/// curve has the sub-function a path of its own.
		/// </summary>
		internal override void UpdatePath(System.Drawing.Size ptOffset, bool bDescend)
		{
			if (ShowIntegratedCurve)
				base.UpdatePath(ptOffset, bDescend);
		}

		/// <summary>Whether level i is active (drawn).</summary>
		internal bool IsLevelDrawn(int i)
		{
			CRelay r = OCRelays(i);
			return null != r && r.Enabled;
		}

		internal void SetLevelDrawn(int i, bool Value)
		{
			CRelay r = OCRelays(i);
			if (null != r)
				r.Enabled = Value;
		}

		/// <summary>The setting (OC level name) of level i.</summary>
		internal string OCLevelName(int i)
		{
			CRelay r = OCRelays(i);
			return null == r ? string.Empty : r.OCLevel;
		}

		internal void SetLevelName(int i, string Value)
		{
			CRelay r = OCRelays(i);
			if (null != r)
				r.OCLevel = Value;
		}

		#endregion

		#region 51 (time overcurrent) settings

		internal bool GetTOC(int i) { CRelay r = OCRelays(i); return null != r && r.OvercurrentEnabled; }
		internal void SetTOC(int i, bool Value) { CRelay r = OCRelays(i); if (null != r) r.OvercurrentEnabled = Value; }

		internal string GetCurveString(int i) { CRelay r = OCRelays(i); return null == r ? string.Empty : r.CurveName; }
		internal void SetCurveString(int i, string Value) { CRelay r = OCRelays(i); if (null != r) r.CurveName = Value; }

		internal float Pkup(int i) { CRelay r = OCRelays(i); return null == r ? UnknownValue : r.Pickup; }
		internal void Pkup(int i, float Value) { CRelay r = OCRelays(i); if (null != r) r.Pickup = Value; }
		internal float ept(int i) { return Pkup(i); }
		internal void a(int i, float Value) { Pkup(i, Value); }

		internal float GetTmDial(int i) { CRelay r = OCRelays(i); return null == r ? UnknownValue : r.TimeDial; }
		internal void SetTmDial(int i, float Value) { CRelay r = OCRelays(i); if (null != r) r.TimeDial = Value; }

		internal void SetPkupRangeString(int i, string Value) { CRelay r = OCRelays(i); if (null != r) r.ActivePickupRange = Value; }

		internal bool GetLinkTOCIOC(int i) { CRelay r = OCRelays(i); return null != r && r.LinkTOCIOC; }
		internal void SetLinkTOCIOC(int i, bool Value) { CRelay r = OCRelays(i); if (null != r) r.LinkTOCIOC = Value; }

		#endregion

		#region 50 (instantaneous) settings

		internal bool GetIOC(int i) { CRelay r = OCRelays(i); return null != r && r.Show50; }
		internal void SetIOC(int i, bool Value) { CRelay r = OCRelays(i); if (null != r) r.Show50 = Value; }
		internal bool e(int i) { return GetIOC(i); }
		internal void e(int i, bool Value) { SetIOC(i, Value); }

		internal float GetIOCPkup(int i) { CRelay r = OCRelays(i); return null == r ? UnknownValue : r.Instantaneous; }
		internal void SetIOCPkup(int i, float Value) { CRelay r = OCRelays(i); if (null != r) r.Instantaneous = Value; }
		internal float eqc(int i) { return GetIOCPkup(i); }
		internal void e(int i, float Value) { SetIOCPkup(i, Value); }

		internal float GetIOCTimeDelay(int i) { CRelay r = OCRelays(i); return null == r ? UnknownValue : r.Delay; }
		internal void SetIOCTimeDelay(int i, float Value) { CRelay r = OCRelays(i); if (null != r) r.Delay = Value; }
		internal float eqa(int i) { return GetIOCTimeDelay(i); }
		internal void d(int i, float Value) { SetIOCTimeDelay(i, Value); }

		internal string GetIOCCurveString(int i) { CRelay r = OCRelays(i); return null == r ? string.Empty : r.InstantaneousTypeString; }
		internal void SetIOCCurveString(int i, string Value) { CRelay r = OCRelays(i); if (null != r) r.InstantaneousTypeString = Value ?? string.Empty; }
		internal string GetIOCString(int i) { return GetIOCCurveString(i); }
		internal void SetIOCString(int i, string Value) { SetIOCCurveString(i, Value); }
		internal void SetIOCInstantString(int i, string Value) { SetIOCCurveString(i, Value); }
		internal string a(int i) { return GetIOCCurveString(i); }
		internal void a(int i, string Value) { SetIOCCurveString(i, Value); }

		internal void SetIOCPkupRangeString(int i, string Value) { CRelay r = OCRelays(i); if (null != r) r.ActiveInstantaneousRange = Value; }
		internal void SetIOCTmDialRangeString(int i, string Value) { CRelay r = OCRelays(i); if (null != r) r.ActiveDelayRange = Value; }

		#endregion

		#region 67 (directional) settings

		internal bool Directional(int i) { CRelay r = OCRelays(i); return null != r && r.Relay67; }
		internal void Directional(int i, bool Value) { CRelay r = OCRelays(i); if (null != r) r.Relay67 = Value; }
		internal bool d(int i) { return Directional(i); }
		internal void d(int i, bool Value) { Directional(i, Value); }

		internal RelayDirectionEnum Direction(int i) { CRelay r = OCRelays(i); return null == r ? RelayDirectionEnum.Unknown : r.Direction; }
		internal void Direction(int i, RelayDirectionEnum Value) { CRelay r = OCRelays(i); if (null != r) r.Direction = Value; }
		internal RelayDirectionEnum epv(int i) { return Direction(i); }
		internal void a(int i, RelayDirectionEnum Value) { Direction(i, Value); }

		internal void MaxTqAngle(int i, int Value) { CRelay r = OCRelays(i); if (null != r) r.MTA = Value; }
		internal void a(int i, int Value) { MaxTqAngle(i, Value); }

		internal void SetDirectionPolarity(int i, string Value) { CRelay r = OCRelays(i); if (null != r) r.Polarization = Value ?? string.Empty; }
		internal void d(int i, string Value) { SetDirectionPolarity(i, Value); }

		#endregion

		#region 51V (voltage restrained / controlled) settings

		internal bool GetShow51Volt(int i) { CRelay r = OCRelays(i); return null != r && r.Show51Volt; }
		internal void SetShow51Volt(int i, bool Value) { CRelay r = OCRelays(i); if (null != r) r.Show51Volt = Value; }

		internal bool GetShow51VR(int i) { CRelay r = OCRelays(i); return null != r && r.Show51VR; }
		internal void SetShow51VR(int i, bool Value) { CRelay r = OCRelays(i); if (null != r) r.Show51VR = Value; }
		internal float GetRelay51VRPickup(int i) { CRelay r = OCRelays(i); return null == r ? UnknownValue : r.Relay51VRPickup; }
		internal void SetRelay51VRPickup(int i, float Value) { CRelay r = OCRelays(i); if (null != r) r.Relay51VRPickup = Value; }
		internal string GetVRCUnitsString(int i) { CRelay r = OCRelays(i); return null == r ? string.Empty : r.VRCUnitsString; }
		internal void SetVRCUnitsString(int i, string Value) { CRelay r = OCRelays(i); if (null != r) r.VRCUnitsString = Value; }

		internal bool GetShow51VC(int i) { CRelay r = OCRelays(i); return null != r && r.Show51VC; }
		internal void SetShow51VC(int i, bool Value) { CRelay r = OCRelays(i); if (null != r) r.Show51VC = Value; }
		internal float GetRelay51VCPickup(int i) { CRelay r = OCRelays(i); return null == r ? UnknownValue : r.Relay51VCPickup; }
		internal void SetRelay51VCPickup(int i, float Value) { CRelay r = OCRelays(i); if (null != r) r.Relay51VCPickup = Value; }

		#endregion

		#region CT / PT

		/// <summary>Whether the ground input of the relay is wired (a ground CT).</summary>
		public bool GroundInputSet
		{
			get { return m_GroundInputSet; }
			set { m_GroundInputSet = value; }
		}

		/// <summary>The CT this sub-function measures through.</summary>
		public string CurrentTransformer
		{
			get { return m_CurrentTransformer; }
			set { m_CurrentTransformer = value ?? string.Empty; }
		}

		/// <summary>A sensitive ground (earth fault) sub-function shows sensitive fault arrows.</summary>
		public bool UsesSensitiveEarthFault
		{
			get { return URSubFunctionEnum.SensitiveGround == SubFunction; }
		}

		public PTConnectionEnum PTConnection
		{
			get { return m_PTConnection; }
			set { m_PTConnection = value; }
		}

		/// <summary>Gives every level this sub-function's CT ratio.</summary>
		public void UpdateCTInfo()
		{
			foreach (CRelay r in m_OCRelays)
			{
				r.CTPrimary = CTPrimary;
				r.CTSecondary = CTSecondary;
			}
		}

		/// <summary>
		/// Gives every level this sub-function's PT ratio, on which the voltage-restrained and
		/// voltage-controlled pickups (and so the clipping voltage) depend.
		/// </summary>
		internal void UpdateClippingVoltage()
		{
			foreach (CRelay r in m_OCRelays)
			{
				r.PTPrimary = PTPrimary;
				r.PTSecondary = PTSecondary;
			}
		}

		/// <summary>The sub-function takes part in the report while it is available and shown.</summary>
		internal bool IsReportEnabled()
		{
			return AvailableAndEnabled(this);
		}

		#endregion

		/// <summary>Brings saved default properties of a sub-function up to date, level by level.</summary>
		internal static void UpdateDefaultProperty(CGraphElementProperties Props, ref bool Changed)
		{
			if (null == Props)
				return;
			for (int i = 0; i < Props.ChildCount; i++)
			{
				CRelay.UpdateDefaultProperty(Props.GetChild(i), ref Changed);
			}
		}
	}
}
