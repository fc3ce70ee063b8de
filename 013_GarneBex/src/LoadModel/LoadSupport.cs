using System;
using GarneBex.Core;
using GarneBex.Wires;
using System.Runtime.InteropServices;

namespace GarneBex.LoadModel
{
    /// <summary>
    /// Sequential layout with Pack=1 keeps the fields in declared order with no padding, matching
    /// the other data classes in this model.
    /// </summary>
    [Serializable,StructLayout(LayoutKind.Sequential,Pack=1)]
    public class LordelinAreaLoadCurve
    {
        public LordelinLoadArea LoadArea;
        public LordelinDayType DayType;
        public LordelinSeason Season;
    }
    /// <summary>
    /// Loss curve data comes from the LordelinCurve base; this class only adds the load area link.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class LordelinAreaLossCurve:LordelinCurve
    {
        public LordelinLoadArea LoadArea;
    }
}
