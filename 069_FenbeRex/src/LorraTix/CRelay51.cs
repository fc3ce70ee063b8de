using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// The inverse-time (51) curve of an overcurrent or overload relay, drawn from its curve
	/// equation: its pickup and time dial,
	/// the active pickup range, and the relay-test names; the owner relay is told when the user
	/// drags the pickup or the time dial (the delegates start that sizing).
	/// </summary>
	public partial class CRelay51 : EquationCurve2, IAutoStarPdCurve
	{
		protected RelayElement m_OwnerRelay;
		protected RelayElement m_ParentRelay;
		protected RefreshRequestHandler m_PickupDelegate;
		protected RefreshRequestHandler m_TimeDialDelegate;
		protected float m_Pickup = UnknownValue;
		protected float m_TimeDial = UnknownValue;
		protected int m_nActivePickupRange = -1;
		protected bool m_ContinuationDefinite;
		protected CurrentMultiplierEnum m_CurrentMultiplier = CurrentMultiplierEnum.Pickup;
		protected string m_OCLevel = string.Empty;

		public CRelay51(RelayElement Owner, CGraphElementProperties Properties, RefreshRequestHandler PickupDelegate, RefreshRequestHandler TimeDialDelegate)
			: base(Properties)
		{
			m_OwnerRelay = Owner;
			m_ParentRelay = Owner;
			m_PickupDelegate = PickupDelegate;
			m_TimeDialDelegate = TimeDialDelegate;
			m_TripLine = new ExtrapolateRelayInverseCurve(Owner as IRelaySettings, Properties);
			if (null != Owner)
			{
				SetOwner(Owner);
			}
		}

		public CRelay51(RelayElement Owner, RefreshRequestHandler PickupDelegate, RefreshRequestHandler TimeDialDelegate)
			: this(Owner, Owner.Properties, PickupDelegate, TimeDialDelegate)
		{
		}

		/// <summary>The relay this curve belongs to.</summary>
		internal RelayElement OwnerRelay
		{
			get { return m_OwnerRelay; }
		}

		/// <summary>The pickup, in the units of the current multiplier.</summary>
		public virtual float Pickup
		{
			get { return m_Pickup; }
			set
			{
				if (m_Pickup != value)
				{
					m_Pickup = value;
					OnDataChanged();
				}
			}
		}

		/// <summary>Sets the pickup without the change being reported.</summary>
		internal void SetPickup(float Value)
		{
			m_Pickup = Value;
		}

		public virtual float TimeDial
		{
			get { return m_TimeDial; }
			set
			{
				if (m_TimeDial != value)
				{
					m_TimeDial = value;
					CurveEquation equation = Equation as CurveEquation;
					if (null != equation)
						equation.SetTimeDial(value); // the equation evaluates at its own time dial
					OnDataChanged();
				}
			}
		}

		/// <summary>A new equation takes the curve's time dial.</summary>
		internal override EquationBase Equation
		{
			get { return base.Equation; }
			set
			{
				base.Equation = value;
				CurveEquation equation = value as CurveEquation;
				if (null != equation && UnknownValue != m_TimeDial)
					equation.SetTimeDial(m_TimeDial);
			}
		}

		/// <summary>The pickup in amps: the pickup times the curve's scale (CT ratio and multiplier).</summary>
		internal virtual float GetPickupAmps()
		{
			return Pickup * ScaleFactor;
		}

		/// <summary>The pickup in primary amps on the plot's axis (one multiple of pickup); -1 while the curve is off.</summary>
		public virtual float PrimaryAmps
		{
			get { return Enabled ? NominalToAxis(1f) : -1f; }
		}

		/// <summary>
		/// The amps of one multiple of pickup, the unit the curve's equation takes: the pickup in
		/// primary amps (NominalToAxis turns multiples of pickup into axis amps).
		/// </summary>
		public override float CurveScaleFactor
		{
			get { return GetPickupAmps(); }
			set { base.CurveScaleFactor = value; }
		}

		/// <summary>The curve starts at its minimum multiple of pickup, or at its equation's lowest multiple when that is higher.</summary>
		internal override float BaseLowerLimitX()
		{
			CurveEquation equation = Equation as CurveEquation;
			return NominalToAxis(null == equation ? GetMinimumMultiple() : System.Math.Max(GetMinimumMultiple(), equation.MinXValue));
		}

		/// <summary>
		/// The curve ends at its equation's highest multiple of pickup; an equation without one is
		/// drawn to the end of the graph's current axis.
		/// </summary>
		internal override float BaseUpperLimitX()
		{
			CurveEquation equation = Equation as CurveEquation;
			if (null == equation)
				return base.BaseUpperLimitX();
			ValueFormatter graph = Owner;
			if (float.MaxValue == equation.MaxXValue && null != graph && null != graph.GetXAxis())
				return graph.GetXAxis().MaxValue();
			return NominalToAxis(equation.MaxXValue);
		}

		internal virtual int nActivePickupRange
		{
			get { return m_nActivePickupRange; }
			set { m_nActivePickupRange = value; }
		}

		internal CurrentMultiplierEnum CurrentMultiplierType
		{
			get { return m_CurrentMultiplier; }
			set { m_CurrentMultiplier = value; }
		}

		internal CurrentMultiplierEnum CurrentMultiplier
		{
			get { return m_CurrentMultiplier; }
			set { m_CurrentMultiplier = value; }
		}

		/// <summary>Beyond the curve's last point the trip time stays definite.</summary>
		public bool ContinuationDefinite
		{
			get { return m_ContinuationDefinite; }
			set { m_ContinuationDefinite = value; }
		}

		/// <summary>The overcurrent level this curve draws.</summary>
		public string OCLevel
		{
			get { return m_OCLevel; }
			set { m_OCLevel = value ?? string.Empty; }
		}

		/// <summary>The relay's ID (the owner's) and its sub-function suffix.</summary>
		public string RelayID
		{
			get { return null == m_OwnerRelay ? ID : m_OwnerRelay.RelayID; }
		}

		public string RelayIDSuffix
		{
			get { return null == m_OwnerRelay ? string.Empty : m_OwnerRelay.RelayIDSuffix; }
		}

		/// <summary>The suffix of this curve's relay tests.</summary>
		public virtual string RelayTestSuffix
		{
			get { return "51"; }
		}

		/// <summary>The ID of this curve in relay tests: the relay's full ID and the suffix.</summary>
		public string RelayTestID
		{
			get { return RelayID + RelayIDSuffix + "-" + RelayTestSuffix; }
		}

		/// <summary>The trip element named in results: the relay's ID and the function.</summary>
		internal string TripElement
		{
			get { return RelayID + RelayIDSuffix + " 51"; }
		}

		internal virtual string GetLogElementSubName()
		{
			return null == m_OwnerRelay ? "51" : m_OwnerRelay.GetLogElementSubName() + " 51";
		}

		/// <summary>A voltage-restrained curve of the same relay supersedes this one while it is on.</summary>
		protected virtual bool SupercededBy51VR()
		{
			CRelay relay = m_OwnerRelay as CRelay;
			return null != relay && relay.Show51VR;
		}

		/// <summary>Applies a new minimum multiple: the pickup follows it.</summary>
		internal virtual void UpdateMinMultiple(float Value)
		{
			SetPickup(Value);
		}

		/// <summary>The curve can be the top curve of its relay.</summary>
		internal virtual bool ValidTopCurve()
		{
			return !SupercededBy51VR();
		}

		public virtual CoordinationDeviceType PdType
		{
			get { return CoordinationDeviceType.RelayElectronic; }
		}

		#region Voltage restrained / controlled values of the owner relay

		public virtual float VCPickup { get { CRelay r = m_OwnerRelay as CRelay; return null == r ? UnknownValue : r.VCPickup; } }
		public virtual string VCPickupRangeName { get { CRelay r = m_OwnerRelay as CRelay; return null == r ? string.Empty : r.VCPickupRangeName; } }
		public virtual string VCPrimarykV { get { CRelay r = m_OwnerRelay as CRelay; return null == r ? string.Empty : r.VCPrimarykV; } }
		public virtual float VRPickup { get { CRelay r = m_OwnerRelay as CRelay; return null == r ? UnknownValue : r.VRPickup; } }
		public virtual string VRPickupRangeName { get { CRelay r = m_OwnerRelay as CRelay; return null == r ? string.Empty : r.VRPickupRangeName; } }
		public virtual string VRPrimarykV { get { CRelay r = m_OwnerRelay as CRelay; return null == r ? string.Empty : r.VRPrimarykV; } }

		#endregion

		/// <summary>Takes the settings of another curve of the same kind.</summary>
		internal void CopyCurve51Settings(CRelay51 Other)
		{
			Copy(Other);
			m_Pickup = Other.m_Pickup;
			m_TimeDial = Other.m_TimeDial;
			m_nActivePickupRange = Other.m_nActivePickupRange;
			m_ContinuationDefinite = Other.m_ContinuationDefinite;
			m_CurrentMultiplier = Other.m_CurrentMultiplier;
			m_OCLevel = Other.m_OCLevel;
		}

		/// <summary>
		/// Sets what the pickup multiplies and the scale that turns the pickup into primary amps:
		/// the CT ratio for a pickup in CT secondary amps, the full load amps for multiples of FLA,
		/// the base current for multiples of IBase; a plain pickup keeps the scale its relay set
		/// (the CT ratio and range multiplier).
		/// </summary>
		internal void UpdateMultipliers(CurrentMultiplierEnum Multiplier)
		{
			m_CurrentMultiplier = Multiplier;
			float scale = ScaleFactor;
			switch (Multiplier)
			{
				case CurrentMultiplierEnum.CTSec:
					if (null != m_OwnerRelay)
						scale = m_OwnerRelay.SettingsScale();
					break;
				case CurrentMultiplierEnum.FLA:
					scale = FullLoadAmps;
					break;
				case CurrentMultiplierEnum.IBase:
					scale = IBasePrimaryAmps;
					break;
			}
			if (CMathLib.ValidLogFloat(scale))
				ScaleFactor = scale;
		}


		protected RelayParameterRange[] m_PickupRanges;
		protected ParameterRange m_TimeDialRange;
		protected bool m_Show = true;

		/// <summary>Sets the pickup ranges the library gives; the first becomes the active one.</summary>
		internal void AssignPickupRanges(RelayParameterRange[] Ranges)
		{
			m_PickupRanges = Ranges;
			m_nActivePickupRange = (null != Ranges && 0 < Ranges.Length) ? 0 : -1;
		}

		internal RelayParameterRange[] PickupRanges
		{
			get { return m_PickupRanges; }
		}

		/// <summary>Sets the pickup ranges from the library's range list.</summary>
		internal void SetValidPickupRanges(System.Collections.ArrayList Values)
		{
			AssignPickupRanges(null == m_OwnerRelay ? new RelayParameterRange[0] : m_OwnerRelay.RangesFromLibraryValues(Values));
		}

		/// <summary>The index of the pickup range with this name; -1 when there is none.</summary>
		internal int IndexOfPickupRange(string RangeName)
		{
			if (null != m_PickupRanges && null != RangeName)
			{
				for (int i = 0; i < m_PickupRanges.Length; i++)
				{
					if (null != m_PickupRanges[i]
						&& (RangeName == m_PickupRanges[i].DisplayName || RangeName == m_PickupRanges[i].InvariantName))
						return i;
				}
			}
			return -1;
		}

		/// <summary>The name of the pickup range at Index; empty when there is none.</summary>
		internal string PickupRangeNameAt(int Index)
		{
			if (null != m_PickupRanges && 0 <= Index && Index < m_PickupRanges.Length && null != m_PickupRanges[Index])
				return m_PickupRanges[Index].DisplayName;
			return string.Empty;
		}

		/// <summary>The time dial range.</summary>
		internal ParameterRange GetTimeDialRange()
		{
			return m_TimeDialRange;
		}

		internal void SetTimeDialRange(ParameterRange Range)
		{
			m_TimeDialRange = Range;
		}

		/// <summary>Shows or hides the curve (the relay's show setting for this function).</summary>
		internal void SetShowCurve(bool Show)
		{
			m_Show = Show;
		}

		/// <summary>Whether the curve is to be shown.</summary>
		internal bool IsCurveShown()
		{
			return m_Show;
		}
		#region IAutoStarPdCurve

		/// <summary>The minimum fault current of the universal relay on top; -1 without one.</summary>
		public float MinFaultkA
		{
			get { return MinFaultkAOf(VeryTop); }
		}

		internal static float MinFaultkAOf(CGraphElement VeryTop)
		{
			CUniversalRelay top = VeryTop as CUniversalRelay;
			return null == top ? -1f : top.GetMinFaultkA();
		}

		/// <summary>The setting of Values nearest to Value; Value itself without settings.</summary>
		internal static float Nearest(float[] Values, float Value)
		{
			if (null == Values || 0 == Values.Length)
				return Value;
			float best = Values[0];
			foreach (float v in Values)
				if (System.Math.Abs(v - Value) < System.Math.Abs(best - Value))
					best = v;
			return best;
		}

		/// <summary>The next setting of Values above (Up) or below Current; UnknownValue at the end.</summary>
		internal static float Step(float[] Values, float Current, bool Up)
		{
			float found = CGraphElement.UnknownValue;
			if (null == Values)
				return found;
			foreach (float v in Values)
			{
				if (Up && v > Current && (found == CGraphElement.UnknownValue || v < found))
					found = v;
				if (!Up && v < Current && (found == CGraphElement.UnknownValue || v > found))
					found = v;
			}
			return found;
		}

		#endregion

		private float[] ActivePickupValues
		{
			get
			{
				return (null != m_PickupRanges && 0 <= m_nActivePickupRange && m_nActivePickupRange < m_PickupRanges.Length && null != m_PickupRanges[m_nActivePickupRange])
					? m_PickupRanges[m_nActivePickupRange].Values : null;
			}
		}

		/// <summary>The pickup in amps.</summary>
		public float Amps
		{
			get { return GetPickupAmps(); }
		}

		public float NearestPickup(float Value)
		{
			return Nearest(ActivePickupValues, Value);
		}

		public float NextGreaterPickup()
		{
			return Step(ActivePickupValues, Pickup, true);
		}

		public float NextLowerPickup()
		{
			return Step(ActivePickupValues, Pickup, false);
		}

		/// <summary>
		/// The multiple of pickup an inverse curve starts from when the library gives none: just
		/// above pickup (1.1), where inverse-time characteristics begin to be defined.
		/// </summary>
		internal static readonly float DefaultMinMultiple = 1.1f;

		/// <summary>The top of the time axis (seconds) when nothing gives a curve's highest time.</summary>
		internal static readonly float DefaultYAxisMaximum = 1000f;

		protected float m_MinimumMultiple = DefaultMinMultiple;

		/// <summary>The multiple of pickup the curve starts from.</summary>
		internal float MinimumMultiple
		{
			get { return m_MinimumMultiple; }
			set { m_MinimumMultiple = value; }
		}

		internal float GetMinimumMultiple()
		{
			return m_MinimumMultiple;
		}
	}

	/// <summary>
	/// The short-time (second inverse-time) curve of an overcurrent relay.
	/// </summary>
	public partial class CRelay51ST : CRelay51
	{
		public CRelay51ST(CRelay Owner, CGraphElementProperties Properties, RefreshRequestHandler PickupDelegate, RefreshRequestHandler TimeDialDelegate)
			: base(Owner, Properties, PickupDelegate, TimeDialDelegate)
		{
		}

		public override string RelayTestSuffix
		{
			get { return "ST"; }
		}
	}

	/// <summary>
	/// The voltage-restrained 51 curve: the 51 curve of the same relay, its pickup scaled by the
	/// restraint voltage.
	/// </summary>
	public partial class CRelay51VR : CRelay51
	{
		protected CRelay51 m_Relay51;

		public CRelay51VR(CRelay51 Relay51)
			: base(Relay51.OwnerRelay, Relay51.Properties, null, null)
		{
			m_Relay51 = Relay51;
		}

		public override float Pickup
		{
			get { return m_Relay51.Pickup; }
			set { m_Relay51.Pickup = value; }
		}

		public override float TimeDial
		{
			get { return m_Relay51.TimeDial; }
			set { m_Relay51.TimeDial = value; }
		}

		public override string RelayTestSuffix
		{
			get { return "51VR"; }
		}

		protected override bool SupercededBy51VR()
		{
			return false;
		}
	}

	/// <summary>
	/// The voltage-controlled 51 curve: the relay's 51 curve with the controlled pickup, active
	/// when the voltage falls below its setting.
	/// </summary>
	public partial class CRelay51VC : CRelay51
	{
		public CRelay51VC(CRelay Owner)
			: base(Owner, Owner.Relay51.Properties, null, null)
		{
		}

		public override float Pickup
		{
			get { return ((CRelay)m_OwnerRelay).Relay51VCPickup; }
			set { ((CRelay)m_OwnerRelay).Relay51VCPickup = value; }
		}

		public override float TimeDial
		{
			get { return ((CRelay)m_OwnerRelay).Relay51.TimeDial; }
			set { ((CRelay)m_OwnerRelay).Relay51.TimeDial = value; }
		}

		/// <summary>The sub-function name in labels and logs.</summary>
		internal string SubFunctionName
		{
			get { return "51VC"; }
		}

		public override string RelayTestSuffix
		{
			get { return "51VC"; }
		}
	}
}
