using LorraTix;

namespace FenbeRex
{
    public partial class MinimumCurrentCurve
    {
        /// <summary>the thermal-magnetic trip element whose curve this is</summary>
        internal ThermalMagneticTripElement ParentTMEcho
        {
            get { return parentShape as ThermalMagneticTripElement; }
        }
    }
}
