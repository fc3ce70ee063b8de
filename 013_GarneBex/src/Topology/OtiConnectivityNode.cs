using GarneBex.Core;

namespace GarneBex.Topology
{
    /// <summary>
    /// Node joining terminals, placed in one equipment container.
    /// </summary>
    public class OtiConnectivityNode: OtiIdentifiedObject
    {
       
         
        public OtiTerminal[] Terminals;
        public OtiEquipmentContainer MemberOf_EquipmentContainer;
    }
}
