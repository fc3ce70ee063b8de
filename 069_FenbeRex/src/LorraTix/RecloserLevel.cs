using System;
using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// One level of a recloser controller: an entry of its operation sequence, with the settings
	/// the host gives it (trip, alternate trip, high current and lockout, response and
	/// interrupting times, adders and multipliers) and the relays that draw it. Settings start
	/// unknown (or neutral: a multiplier of 1, an adder of 0) until the host sets them.
	/// </summary>
	public partial class RecloserLevel
	{
		public enum RecloserUnitsEnum
		{
			Seconds,
			Cycles
		}

		/// <summary>The label tags of the high-current trip, its delay and its lockout.</summary>
		internal static readonly string[] s_HighCurrentStrings = new string[] { "HighCurrent", "HCRangeName" };
		internal static readonly string[] s_HighCurrentDelayStrings = new string[] { "HighCurrentDelay" };
		internal static readonly string[] s_HighCurrentLockoutStrings = new string[] { "LockoutTrip", "LockoutTripRangeName" };

		private static readonly float UnknownValue = CGraphElement.UnknownValue;

		protected CompositeRecloserRelay m_OwnerElement;
		protected int m_Index;
		protected RecloserClearingRelay m_RelayClearing;
		protected float m_AltTrip = UnknownValue;
		protected bool m_AltTripEnabled = false;
		protected string m_AltTripID = string.Empty;
		protected bool m_AvailableAltTrip = false;
		protected bool m_AvailableCTA = false;
		protected bool m_AvailableMRT = false;
		protected bool m_AvailableResponse = true;
		protected bool m_AvailableVSM = false;
		protected string m_CTA = string.Empty;
		protected string m_CTALabel = string.Empty;
		protected string m_CTAUnit = string.Empty;
		protected float m_CTAValue = 0f;
		protected float m_CoilRating = UnknownValue;
		protected float m_ConstantTimeAdder = 0f;
		protected ControllerTypeEnum m_ControllerType = ControllerTypeEnum.Unknown;
		protected string m_CoordType = string.Empty;
		protected float m_CurrentShift = 1f;
		protected bool m_HCLockout = false;
		protected string m_HCRangeName = string.Empty;
		protected bool m_IndependentCurves = true;
		protected float m_InterruptTime = UnknownValue;
		protected string m_InterruptTimeUnit = string.Empty;
		protected float m_InterruptingkA = UnknownValue;
		protected float m_LGkA = UnknownValue;
		protected string m_LevelName = string.Empty;
		protected float m_LockoutTrip = UnknownValue;
		protected string m_LockoutTripRangeName = string.Empty;
		protected string m_MRT = string.Empty;
		protected string m_MRTLabel = string.Empty;
		protected float m_MRTMaximum = UnknownValue;
		protected float m_MRTMinimum = UnknownValue;
		protected UnitParameter m_MRTRange = null;
		protected string m_MRTUnit = string.Empty;
		protected RecloserUnitsEnum m_MRTUnits = RecloserUnitsEnum.Seconds;
		protected float m_MRTValue = UnknownValue;
		protected string m_MaxTripTime = string.Empty;
		protected string m_MinTripTime = string.Empty;
		protected float m_MinimumResponseTime = UnknownValue;
		protected int m_Operations = 0;
		protected float m_Pickup = UnknownValue;
		protected string m_PickupID = string.Empty;
		protected float m_PrimaryAmpsHC = UnknownValue;
		protected float m_RatedkV = UnknownValue;
		protected float m_ShiftFactor = 1f;
		protected bool m_TCCModifier = false;
		protected float m_ThreePhasekA = UnknownValue;
		protected float m_TimeMult = 1f;
		protected float m_Trip = UnknownValue;
		protected string m_TripID = string.Empty;
		protected string m_VSM = string.Empty;
		protected string m_VSMLabel = string.Empty;
		protected float m_VSMValue = 1f;

		public RecloserLevel(CompositeRecloserRelay OwnerElement, int Index)
		{
			m_OwnerElement = OwnerElement;
			m_Index = Index;
		}

		internal CompositeRecloserRelay OwnerElement { get { return m_OwnerElement; } }

		/// <summary>The level's position in the controller's sequence (0 based).</summary>
		internal int Index { get { return m_Index; } }

		/// <summary>The number of levels of the controller this level belongs to.</summary>
		internal int ParentLevels
		{
			get { return null == m_OwnerElement ? 0 : m_OwnerElement.Levels; }
		}

		/// <summary>The relay that draws this level's clearing curve.</summary>
		internal RecloserClearingRelay RelayClearing
		{
			get { return m_RelayClearing; }
			set { m_RelayClearing = value; }
		}

		/// <summary>The trip current in amps: the minimum trip.</summary>
		internal float Amps { get { return m_Trip; } }

		/// <summary>The first TCC of the sequence is the one the K factor starts from.</summary>
		internal bool IsFirstTCC()
		{
			return 0 == m_Index;
		}

		/// <summary>A hydraulic controller draws its time curve as a plain recloser curve.</summary>
		internal bool IsSimpleRecloserTOC()
		{
			return ControllerTypeEnum.Hydraulic == m_ControllerType;
		}

		/// <summary>A hydraulic controller's high current trip is a plain instantaneous trip.</summary>
		internal bool IsSimpleRecloserHC()
		{
			return ControllerTypeEnum.Hydraulic == m_ControllerType;
		}

		/// <summary>The interrupting time is known (positive).</summary>
		internal bool ValidInterruptingTime
		{
			get { return CMathLib.ValidLogFloat(m_InterruptTime); }
		}

		/// <summary>The lockout trip has a usable value (positive).</summary>
		internal bool ValidLockoutRange()
		{
			return CMathLib.ValidLogFloat(m_LockoutTrip);
		}

		/// <summary>The interrupting time in seconds (cycles are divided by the system frequency).</summary>
		internal float InterruptTimeSeconds
		{
			get
			{
				if (!ValidInterruptingTime)
					return 0f;
				if (string.Equals(m_InterruptTimeUnit, "Cycles", StringComparison.OrdinalIgnoreCase))
					return m_InterruptTime / SystemFrequency(null == m_OwnerElement ? null : m_OwnerElement.Owner);
				return m_InterruptTime;
			}
		}

		/// <summary>The minimum response time in seconds (0 while it is not set).</summary>
		internal float MRTSeconds
		{
			get
			{
				if (!CMathLib.ValidLogFloat(m_MRTValue))
					return 0f;
				if (RecloserUnitsEnum.Cycles == m_MRTUnits)
					return m_MRTValue / SystemFrequency(null == m_OwnerElement ? null : m_OwnerElement.Owner);
				return m_MRTValue;
			}
		}

		/// <summary>
		/// A time in seconds expressed in Units: seconds as they are, cycles at the graph's system
		/// frequency (60 Hz without a graph).
		/// </summary>
		internal static float ConvertFromSeconds(float Value, RecloserUnitsEnum Units, ValueFormatter Owner)
		{
			if (RecloserUnitsEnum.Cycles == Units)
				return Value * SystemFrequency(Owner);
			return Value;
		}

		private static float SystemFrequency(ValueFormatter Owner)
		{
			float f = (null == Owner) ? 0f : (float)Owner.SystemFrequency;
			return (0f < f) ? f : 60f;
		}

		/// <summary>A minimum response time kept inside the level's MRT range.</summary>
		internal float CleanMRTValue(float Value)
		{
			if (CMathLib.ValidLogFloat(m_MRTMinimum) && Value < m_MRTMinimum)
				return m_MRTMinimum;
			if (CMathLib.ValidLogFloat(m_MRTMaximum) && Value > m_MRTMaximum)
				return m_MRTMaximum;
			return Value;
		}

		/// <summary>The level's name in trip conditions.</summary>
		internal string GetElementSubName()
		{
			return m_LevelName;
		}

		/// <summary>Measurements on a level are made on its controller.</summary>
		internal CGraphElement MeasurementTop()
		{
			return m_OwnerElement;
		}

		/// <summary>The alternate trip (minimum pickup) setting.</summary>
		internal float AltTrip
		{
			get { return m_AltTrip; }
			set { m_AltTrip = value; }
		}

		/// <summary>Whether the alternate trip is in use.</summary>
		internal bool AltTripEnabled
		{
			get { return m_AltTripEnabled; }
			set { m_AltTripEnabled = value; }
		}

		/// <summary>The library ID of the alternate trip.</summary>
		internal string AltTripID
		{
			get { return m_AltTripID; }
			set { m_AltTripID = value; }
		}

		internal bool AvailableAltTrip
		{
			get { return m_AvailableAltTrip; }
			set { m_AvailableAltTrip = value; }
		}

		internal bool AvailableCTA
		{
			get { return m_AvailableCTA; }
			set { m_AvailableCTA = value; }
		}

		internal bool AvailableMRT
		{
			get { return m_AvailableMRT; }
			set { m_AvailableMRT = value; }
		}

		internal bool AvailableResponse
		{
			get { return m_AvailableResponse; }
			set { m_AvailableResponse = value; }
		}

		internal bool AvailableVSM
		{
			get { return m_AvailableVSM; }
			set { m_AvailableVSM = value; }
		}

		/// <summary>The constant time adder as the library names it.</summary>
		internal string CTA
		{
			get { return m_CTA; }
			set { m_CTA = value; }
		}

		internal string CTALabel
		{
			get { return m_CTALabel; }
			set { m_CTALabel = value; }
		}

		internal string CTAUnit
		{
			get { return m_CTAUnit; }
			set { m_CTAUnit = value; }
		}

		/// <summary>The constant time adder in seconds.</summary>
		internal float CTAValue
		{
			get { return m_CTAValue; }
			set { m_CTAValue = value; }
		}

		/// <summary>The series coil rating in amps.</summary>
		internal float CoilRating
		{
			get { return m_CoilRating; }
			set { m_CoilRating = value; }
		}

		/// <summary>The user-defined constant time adder of a coordination curve.</summary>
		internal float ConstantTimeAdder
		{
			get { return m_ConstantTimeAdder; }
			set { m_ConstantTimeAdder = value; }
		}

		internal ControllerTypeEnum ControllerType
		{
			get { return m_ControllerType; }
			set { m_ControllerType = value; }
		}

		internal string CoordType
		{
			get { return m_CoordType; }
			set { m_CoordType = value; }
		}

		/// <summary>The user-defined current multiplier of a coordination curve.</summary>
		internal float CurrentShift
		{
			get { return m_CurrentShift; }
			set { m_CurrentShift = value; }
		}

		/// <summary>Whether the high-current trip locks out.</summary>
		internal bool HCLockout
		{
			get { return m_HCLockout; }
			set { m_HCLockout = value; }
		}

		internal string HCRangeName
		{
			get { return m_HCRangeName; }
			set { m_HCRangeName = value; }
		}

		internal bool IndependentCurves
		{
			get { return m_IndependentCurves; }
			set { m_IndependentCurves = value; }
		}

		/// <summary>The interrupting time, in InterruptTimeUnit.</summary>
		internal float InterruptTime
		{
			get { return m_InterruptTime; }
			set { m_InterruptTime = value; }
		}

		/// <summary>"Cycles" or "Seconds".</summary>
		internal string InterruptTimeUnit
		{
			get { return m_InterruptTimeUnit; }
			set { m_InterruptTimeUnit = value; }
		}

		internal float InterruptingkA
		{
			get { return m_InterruptingkA; }
			set { m_InterruptingkA = value; }
		}

		internal float LGkA
		{
			get { return m_LGkA; }
			set { m_LGkA = value; }
		}

		internal string LevelName
		{
			get { return m_LevelName; }
			set { m_LevelName = value; }
		}

		/// <summary>The high-current lockout trip setting.</summary>
		internal float LockoutTrip
		{
			get { return m_LockoutTrip; }
			set { m_LockoutTrip = value; }
		}

		internal string LockoutTripRangeName
		{
			get { return m_LockoutTripRangeName; }
			set { m_LockoutTripRangeName = value; }
		}

		/// <summary>The minimum response time as the library names it.</summary>
		internal string MRT
		{
			get { return m_MRT; }
			set { m_MRT = value; }
		}

		internal string MRTLabel
		{
			get { return m_MRTLabel; }
			set { m_MRTLabel = value; }
		}

		internal float MRTMaximum
		{
			get { return m_MRTMaximum; }
			set { m_MRTMaximum = value; }
		}

		internal float MRTMinimum
		{
			get { return m_MRTMinimum; }
			set { m_MRTMinimum = value; }
		}

		internal UnitParameter MRTRange
		{
			get { return m_MRTRange; }
			set { m_MRTRange = value; }
		}

		internal string MRTUnit
		{
			get { return m_MRTUnit; }
			set { m_MRTUnit = value; }
		}

		internal RecloserUnitsEnum MRTUnits
		{
			get { return m_MRTUnits; }
			set { m_MRTUnits = value; }
		}

		/// <summary>The minimum response time in MRTUnits.</summary>
		internal float MRTValue
		{
			get { return m_MRTValue; }
			set { m_MRTValue = value; }
		}

		internal string MaxTripTime
		{
			get { return m_MaxTripTime; }
			set { m_MaxTripTime = value; }
		}

		internal string MinTripTime
		{
			get { return m_MinTripTime; }
			set { m_MinTripTime = value; }
		}

		internal float MinimumResponseTime
		{
			get { return m_MinimumResponseTime; }
			set { m_MinimumResponseTime = value; }
		}

		/// <summary>The operations on this level.</summary>
		internal int Operations
		{
			get { return m_Operations; }
			set { m_Operations = value; }
		}

		internal float Pickup
		{
			get { return m_Pickup; }
			set { m_Pickup = value; }
		}

		internal string PickupID
		{
			get { return m_PickupID; }
			set { m_PickupID = value; }
		}

		internal float PrimaryAmpsHC
		{
			get { return m_PrimaryAmpsHC; }
			set { m_PrimaryAmpsHC = value; }
		}

		internal float RatedkV
		{
			get { return m_RatedkV; }
			set { m_RatedkV = value; }
		}

		internal float ShiftFactor
		{
			get { return m_ShiftFactor; }
			set { m_ShiftFactor = value; }
		}

		/// <summary>Whether the level's TCC is modified (coordination curve shown).</summary>
		internal bool TCCModifier
		{
			get { return m_TCCModifier; }
			set { m_TCCModifier = value; }
		}

		internal float ThreePhasekA
		{
			get { return m_ThreePhasekA; }
			set { m_ThreePhasekA = value; }
		}

		/// <summary>The user-defined time multiplier of a coordination curve.</summary>
		internal float TimeMult
		{
			get { return m_TimeMult; }
			set { m_TimeMult = value; }
		}

		/// <summary>The minimum trip (51 pickup) setting.</summary>
		internal float Trip
		{
			get { return m_Trip; }
			set { m_Trip = value; }
		}

		internal string TripID
		{
			get { return m_TripID; }
			set { m_TripID = value; }
		}

		/// <summary>The vertical shift multiplier as the library names it.</summary>
		internal string VSM
		{
			get { return m_VSM; }
			set { m_VSM = value; }
		}

		internal string VSMLabel
		{
			get { return m_VSMLabel; }
			set { m_VSMLabel = value; }
		}

		internal float VSMValue
		{
			get { return m_VSMValue; }
			set { m_VSMValue = value; }
		}
	}
}
