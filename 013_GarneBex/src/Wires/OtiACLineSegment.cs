using System.Xml.Serialization;
using GarneBex.Core;

namespace GarneBex.Wires
{
    /// <summary>
    /// Adds nothing to OtiConductor.
    /// </summary>
    public class OtiACLineSegment : OtiConductor
    {
        
    }
}
