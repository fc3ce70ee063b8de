namespace FenbeRex
{
	/// <summary>
	/// The phase arrangement the host reports for a bus or branch (IOneLineHost.GetPhaseType gives
	/// its number): the number of phases, 0 when it is not known.
	/// </summary>
	public enum PhaseKind
	{
		Unknown = 0,
		SinglePhase = 1,
		TwoPhase = 2,
		ThreePhase = 3
	}
}
