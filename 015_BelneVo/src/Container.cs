/*
 * Holds one DeviceProp, serialized as element "Display"; the constructor creates it, so Display
 * starts non-null unless replaced.
 */
using System.Xml.Serialization;

namespace BelneVo
{
	public class Container
	{
		#region Private Fields

		private DeviceProp prop;

		#endregion

		#region Public Properties					

		[XmlElement("Display")]
		public DeviceProp Display
		{
			get { return prop; }
			set { prop = value; }
		}		
		 
		#endregion

		#region Constructors

		public Container()
		{
			Display = new DeviceProp();
		}

		#endregion

	}
}
