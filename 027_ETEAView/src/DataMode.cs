using System;

namespace ETEAView
{
	/// <summary>
	/// Defines what kind of time is being used.
	/// </summary>
	[Serializable]
	public enum DataMode
	{
		/// <summary>
		/// Numeric order matters: EAData treats values of 3 and above as Monthly or Yearly.
		/// </summary>
		Minutes,
		Hourly,
		Daily,		
		Monthly,
        Yearly
	}
}
