using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// A recloser controller: its levels (the operation sequence), each drawn by recloser relays,
	/// and the controller settings the host gives (type, coordination, enforcement). The
	/// "in current units" setters write a setting to every level, as a hydraulic (simple)
	/// controller's one coil sets all its levels.
	/// </summary>
	public partial class CompositeRecloserRelay : RelayElement
	{
		/// <summary>The label tags underlined on the controller's curves.</summary>
		internal static readonly string[] s_UnderlineStrings = new string[] { "LevelName" };

		protected System.Collections.Generic.List<RecloserLevel> m_Levels = new System.Collections.Generic.List<RecloserLevel>();
		protected ControllerTypeEnum m_ControllerType = ControllerTypeEnum.Unknown;
		protected string m_ControllerMFR = string.Empty;
		protected string m_ControllerModel = string.Empty;
		protected CoordinationTypeEnum m_CoordinationType = CoordinationTypeEnum.None;
		protected int m_ApplyCurveType;
		protected bool m_CalculationOnly;
		protected bool m_EnforceHC;
		protected bool m_EnforceTOC;
		protected bool m_TotalTime;
		protected float m_CurrentValue = UnknownValue;
		protected string m_RecloserIDSuffix = string.Empty;

		public CompositeRecloserRelay(CGraphElementProperties Properties)
			: base(Properties, URSubFunctionEnum.Phase)
		{
		}

		/// <summary>The query-type index of a curve time unit (seconds 0, cycles 1).</summary>
		internal static int ConvertUnitsToQueryType(RecloserLevel.RecloserUnitsEnum Units)
		{
			return (int)Units;
		}

		/// <summary>Adds a level at the end of the sequence.</summary>
		internal RecloserLevel AddLevel()
		{
			RecloserLevel level = new RecloserLevel(this, m_Levels.Count);
			m_Levels.Add(level);
			return level;
		}

		internal RecloserLevel GetLevel(int i)
		{
			return (0 <= i && i < m_Levels.Count) ? m_Levels[i] : null;
		}

		internal int Levels
		{
			get { return m_Levels.Count; }
		}

		/// <summary>The operations of the whole sequence: the sum over the levels.</summary>
		internal int Operations
		{
			get
			{
				int n = 0;
				foreach (RecloserLevel level in m_Levels)
					n += level.Operations;
				return n;
			}
		}

		internal ControllerTypeEnum ControllerType
		{
			get { return m_ControllerType; }
			set
			{
				m_ControllerType = value;
				foreach (RecloserLevel level in m_Levels)
					level.ControllerType = value;
			}
		}

		internal string ControllerTypeString
		{
			get { return ControllerTypeEnum.Unknown == m_ControllerType ? string.Empty : m_ControllerType.ToString(); }
		}

		internal string ControllerMFR
		{
			get { return m_ControllerMFR; }
			set { m_ControllerMFR = value ?? string.Empty; }
		}

		internal string ControllerModel
		{
			get { return m_ControllerModel; }
			set { m_ControllerModel = value ?? string.Empty; }
		}

		internal CoordinationTypeEnum CoordinationType
		{
			get { return m_CoordinationType; }
			set { m_CoordinationType = value; }
		}

		/// <summary>0 when user-defined coordination scales the curves, else the curve type applied.</summary>
		internal int ApplyCurveType
		{
			get { return m_ApplyCurveType; }
			set { m_ApplyCurveType = value; }
		}

		internal bool CalculationOnly
		{
			get { return m_CalculationOnly; }
			set { m_CalculationOnly = value; }
		}

		internal bool EnforceHC
		{
			get { return m_EnforceHC; }
			set { m_EnforceHC = value; }
		}

		internal bool EnforceTOC
		{
			get { return m_EnforceTOC; }
			set { m_EnforceTOC = value; }
		}

		/// <summary>A cumulative sequence drawn as the total time of all operations.</summary>
		internal bool TotalTime
		{
			get { return m_TotalTime; }
			set { m_TotalTime = value; }
		}

		/// <summary>The current at which the coordination (K factor) is computed.</summary>
		internal float CurrentValue
		{
			get { return m_CurrentValue; }
			set { m_CurrentValue = value; }
		}

		internal string RecloserID
		{
			get { return RelayID; }
		}

		internal string RecloserIDSuffix
		{
			get { return m_RecloserIDSuffix; }
			set { m_RecloserIDSuffix = value ?? string.Empty; }
		}

		internal void SetTripValue(float Value)
		{
			foreach (RecloserLevel level in m_Levels)
				level.Trip = Value;
			OnLevelSettingChanged();
		}

		internal void SetAltTripValue(float Value)
		{
			foreach (RecloserLevel level in m_Levels)
				level.AltTrip = Value;
			OnLevelSettingChanged();
		}

		internal void SetMrtInCurrentUnits(float Value)
		{
			foreach (RecloserLevel level in m_Levels)
				level.MRTValue = level.CleanMRTValue(Value);
			OnLevelSettingChanged();
		}

		internal void SetHighCurrentInCurrentUnits(float Value)
		{
			foreach (RecloserLevel level in m_Levels)
				level.PrimaryAmpsHC = Value;
			OnLevelSettingChanged();
		}

		internal void SetDelayInCurrentUnits(float Value)
		{
			foreach (RecloserLevel level in m_Levels)
				level.MinimumResponseTime = Value;
			OnLevelSettingChanged();
		}

		/// <summary>Redraws the levels after a setting common to all of them changed.</summary>
		private void OnLevelSettingChanged()
		{
			CalculateDataPoints(StdOffset, true);
			OnDataChanged();
		}
	}

	/// <summary>
	/// A recloser level's relay that clears the fault (the base of the coordination relay).
	/// </summary>
	public partial class RecloserClearingRelay : RecloserRelay
	{
		/// <summary>The minimum response time of the relay's level, in seconds.</summary>
		internal float GetMRT()
		{
			return null == ParentLevel ? 0f : ParentLevel.MRTSeconds;
		}

		public RecloserClearingRelay(CGraphElementProperties Properties, URSubFunctionEnum SubFunction, string DisplayName)
			: base(Properties, SubFunction, DisplayName)
		{
		}

		public RecloserClearingRelay(RecloserLevel Parent, CGraphElementProperties Properties, URSubFunctionEnum SubFunction, string DisplayName)
			: base(Parent, Properties, SubFunction, DisplayName)
		{
		}
	}

	/// <summary>
	/// The inverse-time curve of a recloser relay.
	/// </summary>
	public partial class RecloserCurve : CRelay51
	{
		internal static readonly string s_SubElementName = "Recloser Curve";
		internal static readonly string s_RelayTypeString = ResourceText.GetText("LordelinGr_Recloser_Curve");
		internal static readonly string s_InverseElementName = "Inverse";
		internal static readonly string s_InverseElementLabel = ResourceText.GetText("LordelinGr_Inverse");

		public RecloserCurve(RecloserRelay Owner, CGraphElementProperties Properties, RefreshRequestHandler PickupDelegate, RefreshRequestHandler TimeDialDelegate, string RelayTypeString)
			: base(Owner, Properties, PickupDelegate, TimeDialDelegate)
		{
		}
	}

	/// <summary>
	/// The coordination curve of a recloser's coordination relay.
	/// </summary>
	public partial class RecloserCoordinationCurve : RecloserCurve
	{
		/// <summary>The recloser level this coordination curve belongs to.</summary>
		internal RecloserLevel ParentLevel
		{
			get { RecloserRelay r = m_OwnerRelay as RecloserRelay; return null == r ? null : r.ParentLevel; }
		}

		public RecloserCoordinationCurve(RecloserCoordinationRelay Owner, CGraphElementProperties Properties, RefreshRequestHandler PickupDelegate, RefreshRequestHandler TimeDialDelegate, string RelayTypeString)
			: base(Owner, Properties, PickupDelegate, TimeDialDelegate, RelayTypeString)
		{
		}
	}

	/// <summary>
	/// The high-current trip of a recloser relay.
	/// </summary>
	public partial class RecloserHC : CRelay50
	{
		internal static readonly string s_SubElementName = "High Current";
		internal static readonly string s_RelayTypeString = ResourceText.GetText("LordelinGr_High_Current");
		internal static readonly string s_RelayName = "HighCurrent";
		internal static readonly string s_RelayLabel = ResourceText.GetText("LordelinGr_High_Current_Trip");

		public RecloserHC(RecloserRelay Owner, CGraphElementProperties Properties, RefreshRequestHandler InstantaneousDelegate)
			: base(Owner, Properties, InstantaneousDelegate)
		{
		}
	}

	/// <summary>The high-current trip of a recloser coordination relay.</summary>
	public partial class RecloserCoordinationHC : RecloserHC
	{
		public RecloserCoordinationHC(RecloserCoordinationRelay Owner, CGraphElementProperties Properties, RefreshRequestHandler InstantaneousDelegate)
			: base(Owner, Properties, InstantaneousDelegate)
		{
		}
	}

	/// <summary>The total clearing curve of a recloser's operation sequence.</summary>
	public partial class RecloserTotalCurve : CRelay51
	{
		internal static readonly string TotalTocName = ResourceText.GetText("LordelinGr_Total_TOC");
		internal static readonly string TotalTocLabelText = "Total TOC";

		public RecloserTotalCurve(RecloserTotalRelay Owner, CGraphElementProperties Properties)
			: base(Owner, Properties, null, null)
		{
		}
	}

	/// <summary>The high-current trip of a recloser's total clearing relay.</summary>
	public partial class RecloserTotalHC : CRelay50
	{
		public RecloserTotalHC(RecloserTotalRelay Owner, CGraphElementProperties Properties)
			: base(Owner, Properties, null)
		{
		}
	}
}
