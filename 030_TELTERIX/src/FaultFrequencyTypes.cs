namespace TELTERIX
{
	/// <summary>
	/// Summary description for FaultFrequencyTypes.
	/// </summary>
	public enum FaultFrequencyTypes
	{
		/// <summary>
		/// Explicit values; zero, the default, is InFrequent.
		/// </summary>
		InFrequent = 0,
		Frequent = 1
	};
}
