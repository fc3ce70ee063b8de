namespace TELTERIX
{
	/// <summary>
	/// Summary description for ImpedanceZUnit.
	/// </summary>
	public enum ImpedanceZUnit
	{
		/// <summary>
		/// Explicit values; zero, the default, is IZU_Percent.
		/// </summary>
		IZU_Percent = 0,
		IZU_Ohms = 1,
		// Name some importers compare or cast.
		PER_UNIT_Z = IZU_Percent
	};
}
