using System.Collections;

namespace LorraTix
{
    public partial class ZoneClassificationVisitor
    {
        /// <summary>
        /// The landmark curves of the zone's damage element that the evaluation visits after the
        /// upstream integrated curve is built (a motor's starting, damage and locked-rotor
        /// curves): its enabled curves, in the element's order; empty for an element without.
        /// </summary>
        internal ArrayList Landmarks
        {
            get
            {
                ArrayList landmarks = new ArrayList();
                if (null != m_DamageElement)
                {
                    m_DamageElement.GetEnabledCurves(landmarks);
                }
                return landmarks;
            }
        }
    }
}
