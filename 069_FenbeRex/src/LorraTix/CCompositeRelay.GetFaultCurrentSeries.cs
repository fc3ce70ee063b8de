using System.Collections.Generic;
using System.Drawing;

namespace LorraTix
{
	public partial class CCompositeRelay
	{
		/// <summary>
		/// True for the ground sub-function: its levels are logged as hidden in ground mode only,
		/// and only when the ground is not measured residually through the phase CTs.
		/// </summary>
		internal bool IsGroundSubFunction()
		{
			return URSubFunctionEnum.Ground == SubFunction;
		}

		/// <summary>
		/// The time-current points the sub-function trips on for the fault just calculated: the
		/// lowest of its enabled overcurrent levels (each level's exported curve), in rising
		/// current. A point of one level is kept unless another level trips sooner at that current.
		/// </summary>
		internal PointF[] GetFaultCurrentSeries()
		{
			List<PointF[]> curves = new List<PointF[]>();
			for (int i = 0; i < OCLevels; i++)
			{
				CRelay level = OCRelays(i);
				if (!CGraphElement.AvailableAndEnabled(level))
					continue;
				PointF[] points = level.GetARTTSPoints();
				if (null != points && 0 < points.Length)
					curves.Add(points);
			}
			if (1 == curves.Count)
				return curves[0];
			List<PointF> series = new List<PointF>();
			for (int c = 0; c < curves.Count; c++)
			{
				foreach (PointF point in curves[c])
				{
					bool lowest = true;
					for (int d = 0; d < curves.Count && lowest; d++)
					{
						PointF[] other = curves[d];
						if (d == c || point.X < other[0].X || point.X > other[other.Length - 1].X)
							continue;
						if (CMathLib.LinearInterpolateLogLow(point.X, other) < point.Y)
							lowest = false;
					}
					if (lowest)
						series.Add(point);
				}
			}
			series.Sort(delegate(PointF a, PointF b) { return 0 != a.X.CompareTo(b.X) ? a.X.CompareTo(b.X) : b.Y.CompareTo(a.Y); });
			return series.ToArray();
		}
	}
}
