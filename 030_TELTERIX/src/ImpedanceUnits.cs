namespace TELTERIX
{
	/// <summary>
	/// This enum is to be used with property InNominalUnit in the element StaticInterface.
	/// </summary>
	public enum ImpedanceUnits
	{
		/// <summary>
		/// Explicit values; zero, the default, is IU_OhmsPer.
		/// </summary>
		IU_OhmsPer = 0,
		IU_Ohms = 1
	};
}
