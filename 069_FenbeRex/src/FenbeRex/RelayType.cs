namespace FenbeRex
{
	/// <summary>
	/// The kind of relay a time result or a relay element belongs to; NotUsed where none applies.
	/// </summary>
	public enum RelayType
	{
		NotUsed = -1,
		Overcurrent,
		Overload,
		Recloser,
		Distance
	}
}
