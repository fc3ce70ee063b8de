using System;
using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// The overload (49) relay of a universal relay or an inline overload relay: the thermal and
	/// acceleration curves and the instantaneous trip, with its jam, ground and acceleration
	/// functions (separate relays the owner hands in), and the settings the host gives it.
	/// </summary>
	public partial class COverloadRelay : RelayElement
	{
		internal static readonly string s_DeviceName = "Overload Relay";
		internal static readonly string s_DeviceDisplayName = ResourceText.GetText("Overload_Relay");

		/// <summary>Names of the sub elements, by OverloadSubFunctionEnum.</summary>
		internal static readonly string[] s_SubElementNames = new string[] {
			"Thermal", "Accel", "Inst", "Jam", "Ground", "Acceleration" };

		/// <summary>Edit tabs of the sub elements, by OverloadSubFunctionEnum.</summary>
		internal static readonly string[] s_SubElementTabNames = new string[] {
			"Thermal", "Acceleration", "Instantaneous", "Jam", "Ground", "Acceleration" };

		protected static CGraphElementProperties s_DefaultProperty = null;

		protected OverloadSubElement m_RelayThermal;
		protected OverloadSubElement m_RelayAccel;
		protected OverloadInstantaneousElement m_Relay50;
		protected COverloadRelayJam m_JamElement;
		protected COverloadRelay50 m_GroundElement;
		protected COverloadRelayAccel m_AccelElement;
		protected string m_CurveName = string.Empty;
		protected float m_ThermalPreLoading = UnknownValue;
		protected string m_ThermalPreLoadingName = string.Empty;
		protected string m_ThermalPreLoadingRange = string.Empty;
		protected float m_AccelPreLoading = UnknownValue;
		protected string m_AccelPreLoadingName = string.Empty;
		protected string m_AccelPreLoadingRange = string.Empty;
		protected float m_Accl_K_Dial = UnknownValue;
		protected string m_Accl_K_Name = string.Empty;
		protected float m_OLR_K_Dial = UnknownValue;
		protected string m_AccelerationType = string.Empty;
		protected string m_CurrentMultiplierAccelName = string.Empty;
		protected string m_AccelerationTripRangeString = string.Empty;
		protected string m_ThermalTripRangeString = string.Empty;
		protected string m_InstantaneousTripRangeString = string.Empty;
		protected string m_DelayRangeName = string.Empty;
		protected uint m_LoadIID = 0u;
		protected uint m_LoadGID = 0u;
		protected bool m_FLAType = false;
		protected float m_UserDefinedFLA = UnknownValue;
		protected float m_UserDefinedLRC = UnknownValue;

		public COverloadRelay(CUniversalRelay ParentRelay)
			: this(ParentRelay.GetSubFunctionProperties(URSubFunctionEnum.OverloadPhase))
		{
			SetOwner(ParentRelay);
		}

		public COverloadRelay(InlineOLR ParentRelay, URSubFunctionEnum SubFunction)
			: base(ParentRelay.GetSubFunctionProperties(SubFunction), SubFunction)
		{
			SetOwner(ParentRelay);
			InitializeSubElements();
		}

		public COverloadRelay(CGraphElementProperties Props)
			: base(Props, URSubFunctionEnum.OverloadPhase)
		{
			InitializeSubElements();
		}

		/// <summary>The thermal and acceleration curves and the instantaneous trip.</summary>
		protected virtual void InitializeSubElements()
		{
			m_RelayThermal = new OverloadSubElement(OverloadSubFunctionEnum.Thermal, this, null, null);
			m_RelayAccel = new OverloadSubElement(OverloadSubFunctionEnum.Accel, this, null, null);
			m_Relay50 = new OverloadInstantaneousElement(this, null);
			Add(m_RelayThermal);
			Add(m_RelayAccel);
			Add(m_Relay50);
		}

		internal static CGraphElementProperties GetProgrammedDefaultProperties()
		{
			if (null == s_DefaultProperty)
			{
				RelayElement.BuildRelayColors();
				s_DefaultProperty = new CGraphElementProperties(s_DeviceName, s_DeviceDisplayName, RelayElement.s_RelayColors, new string[0], typeof(COverloadRelay));
			}
			return s_DefaultProperty;
		}

		/// <summary>
		/// Brings saved default properties up to date; the overload relay's own defaults have
		/// nothing to upgrade beyond what its overload functions upgrade.
		/// </summary>
		internal static void UpdateDefaultProperty(CGraphElementProperties Props, ref bool Changed)
		{
			COverloadRelay50.UpdateDefaultProperty(Props, ref Changed);
		}

		#region Sub elements

		internal OverloadSubElement RelayThermal { get { return m_RelayThermal; } }

		internal OverloadSubElement RelayAccel { get { return m_RelayAccel; } }

		internal OverloadInstantaneousElement Relay50 { get { return m_Relay50; } }

		internal COverloadRelayJam JamElement
		{
			get { return m_JamElement; }
			set { m_JamElement = value; }
		}

		internal COverloadRelay50 GroundElement
		{
			get { return m_GroundElement; }
			set { m_GroundElement = value; }
		}

		internal COverloadRelayAccel AccelElement
		{
			get { return m_AccelElement; }
			set { m_AccelElement = value; }
		}

		#endregion

		#region Settings

		/// <summary>The thermal pickup.</summary>
		public virtual float Pickup
		{
			get { return null == m_RelayThermal ? UnknownValue : m_RelayThermal.Pickup; }
			set { if (null != m_RelayThermal) m_RelayThermal.Pickup = value; }
		}

		/// <summary>The thermal time dial.</summary>
		public virtual float TimeDial
		{
			get { return null == m_RelayThermal ? UnknownValue : m_RelayThermal.TimeDial; }
			set { if (null != m_RelayThermal) m_RelayThermal.TimeDial = value; }
		}

		/// <summary>The acceleration trip (pickup of the acceleration curve).</summary>
		public virtual float AccelerationTrip
		{
			get { return null == m_RelayAccel ? UnknownValue : m_RelayAccel.Pickup; }
			set { if (null != m_RelayAccel) m_RelayAccel.Pickup = value; }
		}

		/// <summary>The acceleration time dial.</summary>
		public virtual float AcclTimeDial
		{
			get { return null == m_RelayAccel ? UnknownValue : m_RelayAccel.TimeDial; }
			set { if (null != m_RelayAccel) m_RelayAccel.TimeDial = value; }
		}

		public bool ShowThermal
		{
			get { return PresentAndEnabledFlag(m_RelayThermal); }
			set { if (null != m_RelayThermal) m_RelayThermal.Enabled = value; }
		}

		public bool ShowAcceleration
		{
			get { return PresentAndEnabledFlag(m_RelayAccel); }
			set { if (null != m_RelayAccel) m_RelayAccel.Enabled = value; }
		}

		public virtual string PickupRangeNameAccel
		{
			get { return m_AccelerationTripRangeString; }
		}

		/// <summary>The acceleration pickup in primary amps.</summary>
		public virtual float PrimaryAmpsAccel
		{
			get { return null == m_RelayAccel ? UnknownValue : m_RelayAccel.PrimaryAmps; }
		}

		/// <summary>The ground function's pickup in primary amps.</summary>
		public virtual float PrimaryAmpsGround
		{
			get { return null == m_GroundElement ? UnknownValue : m_GroundElement.Instantaneous * SettingsScale(); }
		}

		/// <summary>The jam function's pickup in primary amps.</summary>
		public virtual float PrimaryAmpsJam
		{
			get { return null == m_JamElement ? UnknownValue : m_JamElement.Instantaneous * SettingsScale(); }
		}

		/// <summary>The 49 pickup in amps: the thermal pickup in amps.</summary>
		internal override float Get49Pickup()
		{
			return null == m_RelayThermal ? UnknownValue : m_RelayThermal.GetPickupAmps();
		}

		/// <summary>The relay test suffix of the overload relay.</summary>
		public virtual string RelayTestSuffix
		{
			get { return "OL"; }
		}

		/// <summary>The description of the relay in a relay test file: its ID and its functions.</summary>
		internal string GetARTTSDescription()
		{
			return string.Format("{0} {1}", RelayID, s_DeviceName);
		}

		/// <summary>The thermal curve name.</summary>
		public virtual string CurveName
		{
			get { return m_CurveName; }
			set { m_CurveName = value; }
		}

		/// <summary>The thermal pre-loading (hot start) setting.</summary>
		public virtual float ThermalPreLoading
		{
			get { return m_ThermalPreLoading; }
			set { m_ThermalPreLoading = value; }
		}

		public virtual string ThermalPreLoadingName
		{
			get { return m_ThermalPreLoadingName; }
			set { m_ThermalPreLoadingName = value; }
		}

		public virtual string ThermalPreLoadingRange
		{
			get { return m_ThermalPreLoadingRange; }
			set { m_ThermalPreLoadingRange = value; }
		}

		/// <summary>The acceleration pre-loading setting.</summary>
		public virtual float AccelPreLoading
		{
			get { return m_AccelPreLoading; }
			set { m_AccelPreLoading = value; }
		}

		public virtual string AccelPreLoadingName
		{
			get { return m_AccelPreLoadingName; }
			set { m_AccelPreLoadingName = value; }
		}

		public virtual string AccelPreLoadingRange
		{
			get { return m_AccelPreLoadingRange; }
			set { m_AccelPreLoadingRange = value; }
		}

		/// <summary>The acceleration K (definite) tap.</summary>
		public virtual float Accl_K_Dial
		{
			get { return m_Accl_K_Dial; }
			set { m_Accl_K_Dial = value; }
		}

		public virtual string Accl_K_Name
		{
			get { return m_Accl_K_Name; }
			set { m_Accl_K_Name = value; }
		}

		/// <summary>The thermal K tap.</summary>
		public virtual float OLR_K_Dial
		{
			get { return m_OLR_K_Dial; }
			set { m_OLR_K_Dial = value; }
		}

		/// <summary>How acceleration is detected (the library name).</summary>
		public virtual string AccelerationType
		{
			get { return m_AccelerationType; }
			set { m_AccelerationType = value; }
		}

		public virtual string CurrentMultiplierAccelName
		{
			get { return m_CurrentMultiplierAccelName; }
			set { m_CurrentMultiplierAccelName = value; }
		}

		public virtual string AccelerationTripRangeString
		{
			get { return m_AccelerationTripRangeString; }
			set { m_AccelerationTripRangeString = value; }
		}

		public virtual string ThermalTripRangeString
		{
			get { return m_ThermalTripRangeString; }
			set { m_ThermalTripRangeString = value; }
		}

		public virtual string InstantaneousTripRangeString
		{
			get { return m_InstantaneousTripRangeString; }
			set { m_InstantaneousTripRangeString = value; }
		}

		public virtual string DelayRangeName
		{
			get { return m_DelayRangeName; }
			set { m_DelayRangeName = value; }
		}

		/// <summary>The protected load, by its ID in the host (0 when none is selected).</summary>
		public virtual uint LoadIID
		{
			get { return m_LoadIID; }
			set { m_LoadIID = value; }
		}

		public virtual uint LoadGID
		{
			get { return m_LoadGID; }
			set { m_LoadGID = value; }
		}

		/// <summary>Full load amps taken from the protected load (true) or user-defined.</summary>
		public virtual bool FLAType
		{
			get { return m_FLAType; }
			set { m_FLAType = value; }
		}

		public virtual float UserDefinedFLA
		{
			get { return m_UserDefinedFLA; }
			set { m_UserDefinedFLA = value; }
		}

		public virtual float UserDefinedLRC
		{
			get { return m_UserDefinedLRC; }
			set { m_UserDefinedLRC = value; }
		}


		#region Load

		protected RenvaRex.DBID m_LoadDBID = new RenvaRex.DBID();

		/// <summary>
		/// Finds the load the relay's CT protects; with full load amps taken from the load, the
		/// relay takes the load's FLA.
		/// </summary>
		internal virtual void UpdateLoad(IOneLineHost StarOwner)
		{
			if (null == StarOwner)
				return;
			RenvaRex.DBID load = new RenvaRex.DBID();
			StarOwner.GetOLRLoad(CTDBID, ref load);
			m_LoadDBID = load;
			m_LoadIID = load.iid;
			m_LoadGID = load.gid;
			if (m_FLAType && load.IsExplicit())
				FullLoadAmps = StarOwner.GetFLA(load);
		}

		/// <summary>
		/// Checks that a load is connected and selected. When every curve depends on the full
		/// load amps the relay is made unavailable and the check fails; otherwise only FLAisOK
		/// is cleared.
		/// </summary>
		internal virtual bool ValidateLoad(bool AllFLACurves, ref bool FLAisOK)
		{
			string message = null;
			if (null == CTDBID || !CTDBID.IsExplicit())
				message = ResourceText.GetText("A_load_is_not_connected_to_the_OLR");
			else if (0 == m_LoadIID)
				message = ResourceText.GetText("A_load_has_not_been_selected_for_the_OLR");
			if (null == message)
				return true;
			Log(message, OLRTab);
			if (AllFLACurves)
			{
				Available = false;
				return false;
			}
			FLAisOK = false;
			return true;
		}

		/// <summary>Takes the selected device's FLA, LRC and service factor from the host.</summary>
		internal void UpdateDeviceParameter(IOneLineHost Project)
		{
			if (null == Project)
				return;
			string devID = string.Empty;
			float fla = UnknownValue, lrc = UnknownValue, sf = UnknownValue;
			RenvaRex.DBID device = new RenvaRex.DBID();
			Project.UpdateSelectedDeviceParameter(DBID, ref devID, ref fla, ref lrc, ref sf, ref device);
			if (m_FLAType && CMathLib.ValidLogFloat(fla))
				FullLoadAmps = fla;
			if (CMathLib.ValidLogFloat(lrc))
				LRC = lrc;
			if (CMathLib.ValidLogFloat(sf))
				SF = sf;
			if (null != device && device.IsExplicit())
			{
				m_LoadDBID = device;
				m_LoadIID = device.iid;
				m_LoadGID = device.gid;
			}
		}

		#endregion

		#endregion
	}

	/// <summary>
	/// The acceleration (locked-rotor during start) function of an overload relay.
	/// </summary>
	public partial class COverloadRelayAccel : COverloadRelay50
	{
		public COverloadRelayAccel(CUniversalRelay ParentRelay)
			: base(ParentRelay, URSubFunctionEnum.OverloadAcceleration)
		{
		}

		public COverloadRelayAccel(InlineOLR ParentRelay)
			: base(ParentRelay, URSubFunctionEnum.OverloadAcceleration)
		{
		}

		internal COverloadRelayAccel(COverloadRelay OverloadRelay, CGraphElementProperties Props)
			: base(OverloadRelay, Props, URSubFunctionEnum.OverloadAcceleration)
		{
		}
	}
}
