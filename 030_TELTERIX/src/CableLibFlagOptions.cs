namespace TELTERIX
{
	/// <summary>
	/// Specifies what kind of data should be loaded when CSDCable::LoadLibraryData
	/// is called
	/// </summary>
	public enum CableLibFlagOptions
	{
		/// <summary>
		/// Starts at 1, so the default value 0 names no member.
		/// </summary>
		CLFO_ZAndPhys = 1,
		CLFO_Z = 2,
		CLFO_Phys = 3
	}
}
