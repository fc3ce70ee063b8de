/*
 * Identified object whose constructor fills private sheath resistance and reactance wrappers and
 * creates fixed-size arrays for conductors and wire arrangements.
 */
using GarneBex.Core;
using System.Xml.Serialization;

namespace GarneBex.Wires
{
    public class LordelinConductorType:LordelinIdentifiedObject
    {
       public LordelinConductorType()
       {
           sheathResistance = new Resistance();
           sheathReactance = new Reactance();
           // Ten slots each, all null at first; arrays never grow, so holding more than ten
           // entries would need a new array.
           Conductors = new LordelinConductor[10];
           WireArrangements = new LordelinWireArrangement[10];
       }
       private Resistance sheathResistance;
       private Reactance sheathReactance;
       private LordelinConductor[] Conductors;
       private LordelinWireArrangement[] WireArrangements;

    }
}
