namespace TELTERIX
{
	/// <summary>
	/// Summary description for IECExciterTypes.
	/// </summary>
	public enum IECExciterTypes
	{
		/// <summary>
		/// Explicit values 0 to 4; default is IET_Turbine_130.
		/// </summary>
		IET_Turbine_130 = 0,
		IET_Turbine_160 = 1,
		IET_SalientPole_160 = 2,
		IET_SalientPole_200 = 3,
		IET_TurbineFed = 4
	};
}
