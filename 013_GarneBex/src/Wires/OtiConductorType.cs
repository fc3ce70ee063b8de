using GarneBex.Core;
using System.Xml.Serialization;

namespace GarneBex.Wires
{
    public class OtiConductorType:OtiIdentifiedObject
    {
       /// <summary>
       /// The arrays start with ten null slots, and because the fields are private they are never
       /// serialized.
       /// </summary>
       public OtiConductorType()
       {
           sheathResistance = new Resistance();
           sheathReactance = new Reactance();
           Conductors = new OtiConductor[10];
           WireArrangements = new OtiWireArrangement[10];
       }
       private Resistance sheathResistance;
       private Reactance sheathReactance;
       private OtiConductor[] Conductors;
       private OtiWireArrangement[] WireArrangements;

    }
}
