using LorraTix;
using RenvaRex;

namespace FenbeRex
{
    /// <summary>
    /// The voltage of a load or bus duct element: the kV its bus gives, and the voltage (volts)
    /// it is set to, which its parts take over.
    /// </summary>
    public partial class ElementBase
    {
        /// <summary>kV of the bus the element is plotted at, or UnknownValue.</summary>
        internal float GetBusPlotkV()
        {
            DBID busDbid;
            return BaseGetPlotkV(out busDbid);
        }

        internal float GetVoltage()
        {
            return GetBusPlotkV();
        }

        /// <summary>Sets the element's voltage (volts; UnknownValue when none) and lays it out again.</summary>
        internal void SetVoltageVolts(float Volts)
        {
            BasekV = CMathLib.ValidLogFloat(Volts) ? Volts / 1000 : UnknownValue;
            OnLayoutChanged();
        }
    }
}
