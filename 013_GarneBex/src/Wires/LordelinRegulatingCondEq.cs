/*
 * Serves as a base for regulating conducting equipment, adding one measurement and an array of
 * controls.
 */
using GarneBex.Core;
using GarneBex.Meas;

namespace GarneBex.Wires
{
    public class LordelinRegulatingCondEq : LordelinConductingEquipment
    {
        public LordelinMeasurement Measurement;
        public LordelinControl[] Controls;
    }
}
