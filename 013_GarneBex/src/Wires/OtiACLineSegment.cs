using System.Xml.Serialization;
using GarneBex.Core;

namespace GarneBex.Wires
{
    /// <summary>
    /// Adds nothing to LordelinConductor.
    /// </summary>
    public class LordelinACLineSegment : LordelinConductor
    {
        
    }
}
