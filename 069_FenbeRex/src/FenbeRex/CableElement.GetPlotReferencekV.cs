namespace FenbeRex
{
    public partial class CableElement
    {
        /// <summary>
        /// The kV the curve is plotted at when the cable names its bus: the kV the host refers
        /// that bus's currents to; BusDbid is the bus.
        /// </summary>
        internal float GetPlotReferencekV(RenvaRex.DBID Bus, out RenvaRex.DBID BusDbid)
        {
            BusDbid = Bus;
            return GetDeviceReferencekV(Bus);
        }
    }
}
