namespace TELTERIX
{
	/// <summary>
	/// Summary description for LVCBTripDevices.
	/// </summary>
	public enum LVCBTripDevices
	{
		/// <summary>
		/// Explicit values; zero, the default, is LTD_ThermalMagnetic.
		/// </summary>
		LTD_ThermalMagnetic = 0,
		LTD_MCP = 1,
		LTD_SolidState = 2,
		LTD_ElectroMechanical = 3,
		// Names some importers compare or cast.
		Thermal = LTD_ThermalMagnetic,
		SOLID_STATE = LTD_SolidState,
		EMTripUnit = LTD_ElectroMechanical
	};
}
