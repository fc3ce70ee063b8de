using LorraTix;

namespace FenbeRex
{
	/// <summary>The motor's hot and cold thermal limit curves.</summary>
	public partial class MotorStartingElement
	{
		protected CThermalLimitElement hotThermalLimit;
		protected CThermalLimitElement coldThermalLimit;
	}
}
