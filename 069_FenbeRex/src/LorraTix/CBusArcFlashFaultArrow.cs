/*
 * Fault arrow tied to a bus: it joins the bus as a group member through the base constructor,
 * keeps the bus, reports itself as not dependent, and returns its fault ID as its index, which the
 * inherited name joins to the "Fault" caption.
 */
using System.Xml.Serialization;

using FenbeRex;

namespace LorraTix
{
    public class CBusArcFlashFaultArrow : CFaultArrow
    {
        private static uint RelayGID = 2184839169u;

        // Constructors
        private CBusArcFlashFaultArrow() { }

        private CBus m_ParentBus;
        public CBusArcFlashFaultArrow(CBus Owner, CGraphElementProperties Properties, string FaultID, CoordinationFaultEnum TripFaultType, FaultArrowKind FaultArrowType)
            : base((GraphElementGroup)Owner, Properties, FaultID, TripFaultType, FaultArrowType)
        {
            m_ParentBus = Owner;
        }

        internal override bool IsDependentCurve()
        {
            return false;
        }

        internal override string GetIndex()
        {
            return GetFaultId();
        }
    }
}
