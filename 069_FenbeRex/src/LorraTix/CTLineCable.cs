using FenbeRex;

namespace LorraTix
{
	/// <summary>
	/// One conductor of a transmission line (phase or ground) as a cable damage curve; the line
	/// shows it only while the conductor is available.
	/// </summary>
	public partial class CTLineCable : CableElement
	{
		protected CoordinationFaultEnum m_ConductorFaultType;

		public CTLineCable(CGraphElementProperties Properties, CoordinationFaultEnum FaultType)
			: base(Properties)
		{
			m_ConductorFaultType = FaultType;
		}

		internal CoordinationFaultEnum ConductorFaultType { get { return m_ConductorFaultType; } }

		protected string m_LibHeaderData = string.Empty;

		/// <summary>The conductor's library record, as the host hands it in.</summary>
		public string LibHeaderData
		{
			get { return m_LibHeaderData; }
			set { m_LibHeaderData = value ?? string.Empty; }
		}

		/// <summary>Takes the settings of the same conductor of another line.</summary>
		internal void CopyConductorSettings(CTLineCable Other)
		{
			Copy(Other);
			m_ConductorFaultType = Other.m_ConductorFaultType;
			m_LibHeaderData = Other.m_LibHeaderData;
		}
	}
}
