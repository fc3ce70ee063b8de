namespace TELTERIX
{
	/// <summary>
	/// Summary description for Grounding.
	/// </summary>
	public enum GroundingTypes
	{
		/// <summary>
		/// Explicit values; zero, the default, is GT_Open.
		/// </summary>
		GT_Open = 0,
		GT_Solid = 1,
		GT_Resistor = 2,
		GT_Reactor = 3
	};
}
