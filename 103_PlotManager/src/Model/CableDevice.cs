/*
 * Device subtype adding raceway and conduit identifiers and a time list, with no logic.
 */
using System.Collections.Generic;

namespace PlotManager.Model
{
    class CableDevice : Device
    {
        public string RacewayID { get; set; }
        public string ConduitID { get; set; }
        public List<float> TimeCollection { get; set; }
        public CableDevice() : base()
        {

        }
    }
}
