using RenvaRex;
using FenbeRex;

namespace LorraTix
{
	public partial class CUniversalRelay
	{
		/// <summary>The overcurrent levels each sub-function relay may have (settings 1 to 6).</summary>
		internal const int MaxOCLevels = 6;

		/// <summary>The CT slots of a current summer (differential) input.</summary>
		internal const int MaxSummerSlots = 8;

		/// <summary>The name of the universal relay's default properties.</summary>
		internal static readonly string DefaultPropertiesKey = "Universal Relay";

		/// <summary>
		/// The host attribute prefixes of the five overcurrent sub-functions, in m_Relays order
		/// (phase, neutral, ground, sensitive ground, negative sequence), as in Ph51Pkup1.
		/// </summary>
		protected static readonly string[] m_Labels = new string[] { "Ph", "Neu", "Grd", "SenG", "Neg" };

		/// <summary>
		/// The host attributes of an overcurrent level (after the sub-function prefix) that the
		/// element attributes drop: the host gives these settings with its one-line data. The
		/// curve names (51Curve, 50Curve) stay, they are read next.
		/// </summary>
		protected static readonly string[] LevelKeySuffixes = new string[] {
			"51Pkup", "51TmDial", "50Pkup", "50TmDial",
			"67Direction", "67Directional", "67MaxTqAngle", "67Polar" };

		/// <summary>The host range attributes each overcurrent level has, after the sub-function prefix.</summary>
		protected static readonly string[] LevelRangeKeySuffixes = new string[] {
			"51PkupRange", "50Instant", "50PkupRange", "50TmDialRange" };

		/// <summary>The host range attributes of the overload functions.</summary>
		protected static readonly string[] OverloadRangeKeys = new string[] {
			"ThermalTripRange", "AccelerationTripRange", "InstantaneousTripRange", "JamTripRange", "GroundTripRange" };

		protected FenbeRex.RelayType m_RelayType = FenbeRex.RelayType.Overcurrent;

		/// <summary>The CT the first available overcurrent sub-function measures through.</summary>
		protected string m_DefaultCT = string.Empty;

		/// <summary>Ground measured as the residual of the phase CTs (host attribute "Residual" = 1).</summary>
		public bool Residual
		{
			get { return m_Residual; }
			set { m_Residual = value; }
		}

		/// <summary>Whether the relay sums several CTs (differential input).</summary>
		public bool CurrentSummer
		{
			get { return m_CurrentSummer; }
			set { m_CurrentSummer = value; }
		}

		protected int m_PTInputs;

		/// <summary>The number of voltage (PT) inputs wired to the relay.</summary>
		public int PTInputs
		{
			get { return m_PTInputs; }
			set { m_PTInputs = value; }
		}

		internal uint CTPhaseGID
		{
			get { return null == m_CTPhaseDBID ? 0u : m_CTPhaseDBID.gid; }
		}

		/// <summary>A phase CT is wired (directly, or as the single input).</summary>
		private bool IsPhaseInputSet
		{
			get
			{
				if (1 == CTInputs)
					return null != m_CTInputDBID && m_CTInputDBID.IsValid();
				return null != m_CTPhaseDBID && m_CTPhaseDBID.IsValid();
			}
		}

		/// <summary>The host ID of the CTInput device; setting it points the CTInput DBID at it.</summary>
		public uint CTInputIID
		{
			get { return m_CTInputIID; }
			set
			{
				m_CTInputIID = value;
				if (null != m_CTInputDBID)
					m_CTInputDBID.iid = value;
			}
		}

		internal float GetUserCTInputPrim() { return m_CTInputPrim; }
		internal float GetUserCTInputSec() { return m_CTInputSec; }

		/// <summary>The host ID of the CTPhase device; setting it points the CTPhase DBID at it.</summary>
		public uint CTPhaseIID
		{
			get { return m_CTPhaseIID; }
			set
			{
				m_CTPhaseIID = value;
				if (null != m_CTPhaseDBID)
					m_CTPhaseDBID.iid = value;
			}
		}

		internal float GetUserCTPhasePrim() { return m_CTPhasePrim; }
		internal float GetUserCTPhaseSec() { return m_CTPhaseSec; }

		/// <summary>The host ID of the CTGround device; setting it points the CTGround DBID at it.</summary>
		public uint CTGroundIID
		{
			get { return m_CTGroundIID; }
			set
			{
				m_CTGroundIID = value;
				if (null != m_CTGroundDBID)
					m_CTGroundDBID.iid = value;
			}
		}

		internal float GetUserCTGroundPrim() { return m_CTGroundPrim; }
		internal float GetUserCTGroundSec() { return m_CTGroundSec; }

		/// <summary>The host ID of the CTSenGrd device; setting it points the CTSenGrd DBID at it.</summary>
		public uint CTSenGrdIID
		{
			get { return m_CTSenGrdIID; }
			set
			{
				m_CTSenGrdIID = value;
				if (null != m_CTSenGrdDBID)
					m_CTSenGrdDBID.iid = value;
			}
		}

		internal float GetUserCTSenGrdPrim() { return m_CTSenGrdPrim; }
		internal float GetUserCTSenGrdSec() { return m_CTSenGrdSec; }

		/// <summary>The host ID of the PTInput device; setting it points the PTInput DBID at it.</summary>
		public uint PTInputIID
		{
			get { return m_PTInputIID; }
			set
			{
				m_PTInputIID = value;
				if (null != m_PTInputDBID)
					m_PTInputDBID.iid = value;
			}
		}

		internal float GetUserPTInputPrim() { return m_PTInputPrim; }
		internal float GetUserPTInputSec() { return m_PTInputSec; }

		/// <summary>The host ID of the PTPhase device; setting it points the PTPhase DBID at it.</summary>
		public uint PTPhaseIID
		{
			get { return m_PTPhaseIID; }
			set
			{
				m_PTPhaseIID = value;
				if (null != m_PTPhaseDBID)
					m_PTPhaseDBID.iid = value;
			}
		}

		internal float GetUserPTPhasePrim() { return m_PTPhasePrim; }
		internal float GetUserPTPhaseSec() { return m_PTPhaseSec; }

		/// <summary>The host ID of the PTSync device; setting it points the PTSync DBID at it.</summary>
		public uint PTSyncIID
		{
			get { return m_PTSyncIID; }
			set
			{
				m_PTSyncIID = value;
				if (null != m_PTSyncDBID)
					m_PTSyncDBID.iid = value;
			}
		}

		internal float GetUserPTSyncPrim() { return m_PTSyncPrim; }
		internal float GetUserPTSyncSec() { return m_PTSyncSec; }

		/// <summary>Where CT and PT messages lead: the relay's input tab.</summary>
		internal string IntroLogReference()
		{
			return string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Input"));
		}

		/// <summary>
		/// The CT that feeds a sub-function: the single input CT when the relay has one input,
		/// else the ground CT for ground, the sensitive ground CT for sensitive ground, and the
		/// phase CT for the others.
		/// </summary>
		internal DBID GetDBID(URSubFunctionEnum SubFunction)
		{
			if (1 == CTInputs)
				return m_CTInputDBID;
			switch (SubFunction)
			{
				case URSubFunctionEnum.Ground:
				case URSubFunctionEnum.OverloadGround:
					return m_CTGroundDBID;
				case URSubFunctionEnum.SensitiveGround:
					return m_CTSenGrdDBID;
				default:
					return m_CTPhaseDBID;
			}
		}

		/// <summary>The CT ratio's primary amps of the CT feeding a sub-function.</summary>
		internal float GetCTPrimary(URSubFunctionEnum SubFunction)
		{
			if (1 == CTInputs)
				return m_CTInputPrim;
			switch (SubFunction)
			{
				case URSubFunctionEnum.Ground:
				case URSubFunctionEnum.OverloadGround:
					return m_CTGroundPrim;
				case URSubFunctionEnum.SensitiveGround:
					return m_CTSenGrdPrim;
				default:
					return m_CTPhasePrim;
			}
		}

		internal float GetCTSecondary(URSubFunctionEnum SubFunction)
		{
			if (1 == CTInputs)
				return m_CTInputSec;
			switch (SubFunction)
			{
				case URSubFunctionEnum.Ground:
				case URSubFunctionEnum.OverloadGround:
					return m_CTGroundSec;
				case URSubFunctionEnum.SensitiveGround:
					return m_CTSenGrdSec;
				default:
					return m_CTPhaseSec;
			}
		}

		/// <summary>The PT ratio's primary volts: the single input PT, else the phase PT.</summary>
		internal float GetPTPrimary(URSubFunctionEnum SubFunction)
		{
			return (1 == PTInputs) ? m_PTInputPrim : m_PTPhasePrim;
		}

		internal float GetPTSecondary(URSubFunctionEnum SubFunction)
		{
			return (1 == PTInputs) ? m_PTInputSec : m_PTPhaseSec;
		}

		/// <summary>The attribute names of a PT's primary and secondary volts in the host.</summary>
		internal static readonly string s_PTPrimaryKey = "PrimaryVolts";
		internal static readonly string s_PTSecondaryKey = "SecondaryVolts";

		/// <summary>Takes the ratio of the PT wired to the named input (Input, Phase or Sync).</summary>
		internal void ApplyPTInfo(string InputName, DBID PT)
		{
			float primary = GetProjectValue(PT, s_PTPrimaryKey, 0f);
			float secondary = GetProjectValue(PT, s_PTSecondaryKey, 0f);
			switch (InputName)
			{
				case "Input":
					m_PTInputPrim = primary;
					m_PTInputSec = secondary;
					break;
				case "Phase":
					m_PTPhasePrim = primary;
					m_PTPhaseSec = secondary;
					break;
				case "Sync":
					m_PTSyncPrim = primary;
					m_PTSyncSec = secondary;
					break;
			}
		}

		/// <summary>The overload relay of the universal relay.</summary>
		internal COverloadRelay OverloadRelay
		{
			get { return m_OLRelay; }
		}

		/// <summary>
		/// The minimum fault current in kA the relay answers: phase unless the relay's fault type
		/// is ground, calculated or user-defined as the system calculation is on.
		/// </summary>
		internal float GetMinFaultkA()
		{
			if (CoordinationFaultEnum.Ground != FaultType)
				return SystemCalculated ? TotalSym3PhasekAPhMin : UDPhasekAPhMin;
			return SystemCalculated ? TotalSymLGkAGrdMin : UDGroundkAGrdMin;
		}
	}
}
