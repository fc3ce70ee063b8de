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
	}
}
