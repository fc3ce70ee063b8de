namespace TELTERIX
{
	/// <summary>
	/// Summary description for InService.
	/// </summary>
	public enum InService
	{
		/// <summary>
		/// Zero, the default, is IS_OutOfService rather than in service.
		/// </summary>
		IS_OutOfService = 0,
		IS_InService = 1
	};
}
