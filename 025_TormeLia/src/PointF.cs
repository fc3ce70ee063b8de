/*
 * A plain mutable pair of double coordinates, X and Y.
 */
namespace TormeLia
{
	using System.Windows.Forms;

	public struct PointF
	{
		public double X;
		public double Y;
		public PointF (double _X, double _Y)
		{
			this.X = _X;
			this.Y = _Y;
		}		
	}
}
