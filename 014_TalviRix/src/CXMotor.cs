/*
 * Declares a motor device that inherits every CXDevice collection and attribute unchanged.
 */
namespace TalviRix {
	using System.Xml.Serialization;

	public class CXMotor:CXDevice
	{
		public CXMotor()
		{
		}
	}
}
