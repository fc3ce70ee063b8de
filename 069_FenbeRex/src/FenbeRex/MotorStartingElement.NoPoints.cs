using System.Drawing;
using LorraTix;

namespace FenbeRex
{
	/// <summary>The motor's hot and cold thermal limit curves and its stator damage points.</summary>
	public partial class MotorStartingElement
	{
		private static readonly PointF[] NoPoints = new PointF[0];
		private PointF[] hotStartDataPoints = NoPoints;
		private PointF[] coldStartDataPoints = NoPoints;

		protected CThermalLimitElement hotThermalLimit;
		protected CThermalLimitElement coldThermalLimit;

		/// <summary>Stator damage points for a start from hot, as the host supplies them.</summary>
		public PointF[] HotStartDataPoints
		{
			get { return hotStartDataPoints; }
			set { hotStartDataPoints = value ?? NoPoints; }
		}

		/// <summary>Stator damage points for a start from cold, as the host supplies them.</summary>
		public PointF[] ColdStartDataPoints
		{
			get { return coldStartDataPoints; }
			set { coldStartDataPoints = value ?? NoPoints; }
		}
	}
}
