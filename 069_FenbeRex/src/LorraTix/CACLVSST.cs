/*
 * Adds no behaviour of its own to the voltage source base beyond constructors and a clone override
 * that keeps the concrete type.
 */
using FenbeRex;

namespace LorraTix
{
    public class CACLVSST : VoltageSourceBase
    {
        public CACLVSST()
        {
        }

        public CACLVSST(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType)
            : base(OwnerElement, TripFaultType)
        {
        }

        public CACLVSST(CGraphElementProperties Properties, CoordinationFaultEnum TripFaultType)
            : base(Properties, TripFaultType)
        {
        }

        internal override VoltageSourceBase Clone(CGraphElementProperties Props)
        {
            // The clone keeps the trip fault type, takes the supplied properties and copies the
            // remaining state through Initialize.
            CACLVSST R = new CACLVSST(Props, m_TripFaultType);
            R.Initialize(this);
            return R;
        }
    };
}
