// What a zone's classification visitor tells the evaluation of the study it runs in.
namespace LorraTix
{
    public partial class ZoneClassificationVisitor
    {
        /// <summary>The study checks protection (pickups against the zone's rules).</summary>
        internal bool Protection
        {
            get { return m_StudyPrm != null && m_StudyPrm.ProtectionProcessing; }
        }

        /// <summary>The study checks the coordination of the zone's devices.</summary>
        internal bool Coordination
        {
            get { return m_StudyPrm != null && m_StudyPrm.CoordinationProcessing; }
        }
    }
}
