/*
 * A voltage source that also shows its base voltage in volts as an editable value, with
 * constructors and a type-preserving clone.
 */
using System;
using FenbeRex;

namespace LorraTix
{
    public class DcVoltageSource : VoltageSourceBase
    {
        public DcVoltageSource()
        {
        }

        public DcVoltageSource(CLVCB OwnerElement, CoordinationFaultEnum TripFaultType)
            : base(OwnerElement, TripFaultType)
        {
        }

        public DcVoltageSource(CGraphElementProperties Properties, CoordinationFaultEnum TripFaultType)
            : base(Properties, TripFaultType)
        {
        }

        [FenbeRex.Editable]
        public System.Single BaseV
        {
            get
            {
                // Converts the kilovolt base to volts, so 0.48 kV gives 480 V; there is no setter.
                return 1000.0f * BasekV;
            }
        }

        internal override VoltageSourceBase Clone(CGraphElementProperties Props)
        {
            // The clone keeps the trip fault type and takes the other state from this source.
            DcVoltageSource R = new DcVoltageSource(Props, m_TripFaultType);
            R.Initialize(this);
            return R;
        }
    };
}
