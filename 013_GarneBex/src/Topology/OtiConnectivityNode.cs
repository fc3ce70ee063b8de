/*
 * Identified object that lists the terminals joined at it and the equipment container it belongs
 * to.
 */
using GarneBex.Core;

namespace GarneBex.Topology
{
    public class LordelinConnectivityNode: LordelinIdentifiedObject
    {
       
         
        public LordelinTerminal[] Terminals;
        public LordelinEquipmentContainer MemberOf_EquipmentContainer;
    }
}
