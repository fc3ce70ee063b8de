using System.Drawing;
using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// The instantaneous (50) pickup of an overcurrent relay: a constant current line at the
	/// instantaneous setting, with an optional definite delay (seconds or cycles) and delay
	/// points; the owner relay is told when the user drags the pickup.
	/// </summary>
	public partial class CRelay50 : ConstantCurrentLine, IAutoStarPdCurve
	{
		protected IRelaySettings m_Settings;
		protected RefreshRequestHandler m_InstantaneousDelegate;
		protected float m_Instantaneous = UnknownValue;
		protected float m_Delay;
		protected OCRDelayUnitsEnum m_DelayUnits;
		protected bool m_DelayAvailable;
		protected bool m_DelayPointsFormBand;
		protected float m_AdditionalDelay;
		protected CGraphElement m_Relay50Delay;
		protected PointF[] m_MinDelayPoints;
		protected PointF[] m_MaxDelayPoints;
		protected string m_OCLevel = string.Empty;

		public CRelay50(IRelaySettings Settings, CGraphElementProperties Properties, RefreshRequestHandler InstantaneousDelegate)
			: base(Properties)
		{
			m_Settings = Settings;
			m_InstantaneousDelegate = InstantaneousDelegate;
			CGraphElement owner = Settings as CGraphElement;
			if (null != owner)
			{
				SetOwner(owner);
			}
		}

		/// <summary>The settings of the relay this pickup belongs to.</summary>
		internal IRelaySettings GetOwnerSettings()
		{
			return m_Settings;
		}

		/// <summary>The instantaneous pickup.</summary>
		public virtual float Instantaneous
		{
			get { return m_Instantaneous; }
			set
			{
				if (m_Instantaneous != value)
				{
					m_Instantaneous = value;
					OnDataChanged();
				}
			}
		}

		/// <summary>The definite delay, in DelayUnits.</summary>
		public virtual float Delay
		{
			get { return m_Delay; }
			set
			{
				if (m_Delay != value)
				{
					m_Delay = value;
					OnDataChanged();
				}
			}
		}

		public OCRDelayUnitsEnum DelayUnits
		{
			get { return m_DelayUnits; }
			set { m_DelayUnits = value; }
		}

		public bool DelayAvailable
		{
			get { return m_DelayAvailable; }
			set { m_DelayAvailable = value; }
		}

		/// <summary>The delay points bound a band (minimum and maximum) rather than one curve.</summary>
		public bool DelayPointsFormBand
		{
			get { return m_DelayPointsFormBand; }
			set { m_DelayPointsFormBand = value; }
		}

		/// <summary>A delay added to the trip, in DelayUnits.</summary>
		public float AdditionalDelay
		{
			get { return m_AdditionalDelay; }
			set { m_AdditionalDelay = value; }
		}

		/// <summary>The added delay in seconds (cycles at the graph's frequency, 60 Hz without one).</summary>
		internal float AdditionalDelaySeconds
		{
			get { return ToSeconds(m_AdditionalDelay); }
		}

		/// <summary>The delay in seconds.</summary>
		internal float DelaySeconds
		{
			get { return ToSeconds(m_Delay); }
		}

		private float ToSeconds(float Value)
		{
			if (OCRDelayUnitsEnum.Seconds == m_DelayUnits)
				return Value;
			float f = (null == Owner) ? 0f : (float)Owner.SystemFrequency;
			return Value / ((0f < f) ? f : 60f);
		}

		/// <summary>The delay curve drawn from this pickup.</summary>
		internal CGraphElement Relay50Delay
		{
			get { return m_Relay50Delay; }
			set { m_Relay50Delay = value; }
		}

		/// <summary>Sets the minimum and maximum delay points (time against current).</summary>
		internal void SetDelayPoints(PointF[] MinPoints, PointF[] MaxPoints)
		{
			m_MinDelayPoints = MinPoints;
			m_MaxDelayPoints = MaxPoints;
			OnDataChanged();
		}

		/// <summary>The delay is shown: it is available and non-zero.</summary>
		internal bool IsDelayShown()
		{
			return m_DelayAvailable && !IsDelayZero();
		}

		/// <summary>The delay is zero.</summary>
		internal bool IsDelayZero()
		{
			return CMathLib.FloatEqual(0f, m_Delay);
		}

		/// <summary>Whether the pickup line is drawn: the element's own flag (Enabled asks the relay, which asks this).</summary>
		internal bool ShowCurve
		{
			get { return m_Enabled; }
			set { Enabled = value; }
		}

		public string OCLevel
		{
			get { return m_OCLevel; }
			set { m_OCLevel = value ?? string.Empty; }
		}

		/// <summary>The pickup in primary amps on the plot's axis; -1 while it is off.</summary>
		public virtual float PrimaryAmps
		{
			get { return Enabled ? NominalToAxis(m_Instantaneous) : -1f; }
		}

		/// <summary>The trip current in amps (the pickup scaled).</summary>
		public virtual float Amps
		{
			get { return m_Instantaneous * ScaleFactor; }
		}

		public string RelayID
		{
			get { RelayElement r = m_Settings as RelayElement; return null == r ? ID : r.RelayID; }
		}

		public string RelayIDSuffix
		{
			get { RelayElement r = m_Settings as RelayElement; return null == r ? string.Empty : r.RelayIDSuffix; }
		}

		public virtual string RelayTestSuffix
		{
			get { return "50"; }
		}

		public string RelayTestID
		{
			get { return RelayID + RelayIDSuffix + "-" + RelayTestSuffix; }
		}

		internal string TripElement
		{
			get { return RelayID + RelayIDSuffix + " 50"; }
		}

		public virtual CoordinationDeviceType PdType
		{
			get { return CoordinationDeviceType.RelayElectronic; }
		}

		protected RelayParameterRange[] m_InstantaneousRanges;
		protected RelayParameterRange[] m_DelayRanges;
		protected int m_nActiveInstantaneousRange = -1;
		protected int m_nActiveDelayRange = -1;

		/// <summary>Sets the instantaneous pickup ranges the library gives.</summary>
		internal void AssignInstantaneousRanges(RelayParameterRange[] Ranges)
		{
			m_InstantaneousRanges = Ranges;
			m_nActiveInstantaneousRange = -1;
		}

		/// <summary>Sets the delay ranges the library gives.</summary>
		internal void AssignDelayRanges(RelayParameterRange[] Ranges)
		{
			m_DelayRanges = Ranges;
			m_nActiveDelayRange = -1;
		}

		/// <summary>The index of the instantaneous range with this name; -1 when there is none.</summary>
		internal int IndexOfInstantaneousRange(string RangeName)
		{
			return IndexOfRange(m_InstantaneousRanges, RangeName);
		}

		/// <summary>Makes the instantaneous range at Index the active one (-1 for none).</summary>
		internal void SelectInstantaneousRange(int Index)
		{
			m_nActiveInstantaneousRange = ValidIndex(m_InstantaneousRanges, Index);
		}

		/// <summary>The index of the delay range with this name; -1 when there is none.</summary>
		internal int IndexOfDelayRange(string RangeName)
		{
			return IndexOfRange(m_DelayRanges, RangeName);
		}

		/// <summary>Makes the delay range at Index the active one (-1 for none).</summary>
		internal void SelectDelayRange(int Index)
		{
			m_nActiveDelayRange = ValidIndex(m_DelayRanges, Index);
		}

		/// <summary>The name of the instantaneous range at Index; empty when there is none.</summary>
		internal string InstantaneousRangeName(int Index)
		{
			return (0 <= ValidIndex(m_InstantaneousRanges, Index)) ? m_InstantaneousRanges[Index].DisplayName : string.Empty;
		}

		internal int nActiveInstantaneousRange
		{
			get { return m_nActiveInstantaneousRange; }
		}

		internal int nActiveDelayRange
		{
			get { return m_nActiveDelayRange; }
		}

		private static int IndexOfRange(RelayParameterRange[] Ranges, string RangeName)
		{
			if (null != Ranges && null != RangeName)
			{
				for (int i = 0; i < Ranges.Length; i++)
				{
					if (null != Ranges[i] && (RangeName == Ranges[i].DisplayName || RangeName == Ranges[i].InvariantName))
						return i;
				}
			}
			return -1;
		}

		private static int ValidIndex(RelayParameterRange[] Ranges, int Index)
		{
			return (null != Ranges && 0 <= Index && Index < Ranges.Length && null != Ranges[Index]) ? Index : -1;
		}

		private float[] ActiveInstantaneousValues
		{
			get { return (0 <= m_nActiveInstantaneousRange) ? m_InstantaneousRanges[m_nActiveInstantaneousRange].Values : null; }
		}

		/// <summary>The minimum fault current of the universal relay on top; -1 without one.</summary>
		public float MinFaultkA
		{
			get { return CRelay51.MinFaultkAOf(VeryTop); }
		}

		public float NearestPickup(float Value)
		{
			return CRelay51.Nearest(ActiveInstantaneousValues, Value);
		}

		public float NextGreaterPickup()
		{
			return CRelay51.Step(ActiveInstantaneousValues, m_Instantaneous, true);
		}

		public float NextLowerPickup()
		{
			return CRelay51.Step(ActiveInstantaneousValues, m_Instantaneous, false);
		}
	}
}
