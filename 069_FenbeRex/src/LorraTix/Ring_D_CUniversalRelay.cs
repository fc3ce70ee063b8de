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
		/// (phase, neutral, ground, sensitive ground, negative sequence).
		/// </summary>
		protected static readonly string[] m_Labels = new string[] { "Ph", "Neu", "Grd", "SenGrd", "Neg" };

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
	}
}
