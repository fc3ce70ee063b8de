using System;

namespace VelneNia
{	
	/// <summary>
	/// This Class Contains the Trip Device Properties.
	/// </summary>
    public class ETapTripDev : INorritixProtDevBase
	{
		/// <summary>
		/// This Property provides the TripDevice Id.
		/// </summary>
		public string DeviceID { get; set; }
    	/// <summary>
    	/// This Property provides the Trip Device Manufacturer details.
    	/// </summary>
		public string Mfr { get; set; }
    	/// <summary>
    	/// This Property provides the Trip Device Model.
    	/// </summary>
		public string Model  { get; set; }
    	/// <summary>
    	/// This Property provides the Trip Device Type.
    	/// </summary>
		public string TripDevType { get; set; }  
    	/// <summary>
    	/// This Property provides the Trip Device Rating/Plug.
    	/// </summary>
		public string RatingPlug  { get; set; }
    	/// <summary>
    	/// This Property provides the Trip Device Function.
    	/// </summary>
		public string Function { get; set; }
    	/// <summary>
    	/// This Property will initializes whether the Long time values is True or False.
    	/// </summary>
		public bool IsLongTime { get; set; }
    	/// <summary>
    	/// This Property provides the Long Time Pickup Value.
    	/// </summary>
		public string LTPickup { get; set; }  
    	/// <summary>
    	/// This Property provides the Long Time Band Value.
    	/// </summary>
		public string LTBand { get; set; }  
    	/// <summary>
    	/// This Property will initializes whether the Short time values is True or False.
    	/// </summary>
		public bool IsShortTime { get; set; }
    	/// <summary>
    	/// This Property provides the Short Time Pickup Value.
    	/// </summary>
		public string STPickup { get; set; }  
    	/// <summary>
    	/// This Property provides the Short Time Band Value.
    	/// </summary>
		public string STBand { get; set; }
    	/// <summary>
    	/// This Property provides the Trip Device Type Text.
    	/// </summary>
    	public string txt { get; set; }
    	/// <summary>
    	/// This Property provides the Instantaneous switch from ETAP to SKM.
    	/// </summary>
		public bool Instantaneus { get; set; }
    	/// <summary>
    	/// This Property provides the Instantaneous Pickup from ETAP.
    	/// </summary>
		public string InstPickup { get; set; }  
	}
}
