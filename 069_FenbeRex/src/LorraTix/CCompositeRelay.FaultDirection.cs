namespace LorraTix
{
	public partial class CCompositeRelay
	{
		/// <summary>
		/// The direction in which the fault current of the study flows through the sub-function's
		/// CT; Unknown until the host sets it. A directional level set the other way is blocked
		/// (CRelay.DirectionBlocked).
		/// </summary>
		protected RelayDirectionEnum m_FaultDirection = RelayDirectionEnum.Unknown;

		internal RelayDirectionEnum FaultDirection
		{
			get { return m_FaultDirection; }
			set { m_FaultDirection = value; }
		}
	}
}
