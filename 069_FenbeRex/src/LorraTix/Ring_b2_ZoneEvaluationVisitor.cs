using System.Collections;

namespace LorraTix
{
    public partial class ZoneEvaluationVisitor
    {
        /// <summary>The bus elements one CollectBusInfo walk has visited, so that a bus tied back
        /// to itself is collected once.</summary>
        private readonly ArrayList AldaNex = new ArrayList();
    }
}
