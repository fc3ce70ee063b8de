using System.Drawing;

namespace FenbeRex
{
    public partial class ImpedanceCurve
    {
        /// <summary>Colour the segment is drawn in; a split segment keeps its source's colour.</summary>
        public Color m_Color;

        /// <summary>Number of points that define the segment (3 for an arc).</summary>
        public int m_NumberOfPoints;
    }
}
