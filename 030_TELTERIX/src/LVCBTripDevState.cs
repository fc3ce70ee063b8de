namespace TELTERIX
{
	/// <summary>
	/// Summary description for LVCBState.
	/// </summary>
	public enum LVCBTripDevState
	{
		/// <summary>
		/// Implicit values 0 to 4 in listed order; inserting a member renumbers later ones.
		/// </summary>
		NoCB_NoTD,		//No Circuit breaker and No Td
		CB_TDMatch,		//Circuit breaker present, but TD does not match CB
		CB_TDMisMatch,	//Circuit breaker present, and TD is there but TD does not match with CB
		CB_NoTD,		//CB is present but there is no TD in CB
		NoCB_TD			//Just the TD without CB model
	};
}
