using System.Drawing;
using RenvaRex;

namespace LorraTix
{
	public abstract partial class CGraphElement
	{
		/// <summary>The element's upper corner: its maximum X (current) and maximum Y (time).</summary>
		internal PointF MaximumValue
		{
			get { return new PointF(MaximumXValue, MaximumYValue); }
		}

		/// <summary>kV a device's currents are referred to when it holds no base kV of its own: the host's base kV for its id.</summary>
		internal float GetDeviceReferencekV(DBID DeviceId)
		{
			return GetDeviceReferencekV(DeviceId, UnknownValue, UnknownValue);
		}
	}
}
