/*
 * The constructor sets the point count to three and leaves Points null.
 */
using System.Drawing;

namespace FenbeRex
{
    public partial class ImpedanceCurve
	{
        public PointF[] Points;		
		public ImpedanceCurve()
		{
            this.m_NumberOfPoints = 3;
            this.Points = null;
		}
	}
}
