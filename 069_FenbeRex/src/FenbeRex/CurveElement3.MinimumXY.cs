using System.Drawing;

namespace FenbeRex
{
	public partial class CurveElement3
	{
		/// <summary>The points of the minimum (melting) trip curve.</summary>
		internal PointF[] MinimumXY
		{
			get { return GetMinimumTripPoints(); }
			set { SetMinimumTripPoints(value); }
		}

		/// <summary>The points of the maximum (clearing) trip curve.</summary>
		internal PointF[] MaximumXY
		{
			get { return GetMaximumTripPoints(); }
			set { SetMaximumTripPoints(value); }
		}
	}
}
