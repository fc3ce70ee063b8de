/*
 * Conducting equipment subclass that adds no members; LordelinBusbarSection builds on it.
 */
using GarneBex.Core;

namespace GarneBex.Wires
{
    public class LordelinConnector: LordelinConductingEquipment
    {
    }
}
