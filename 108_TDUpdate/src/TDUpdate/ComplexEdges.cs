/*
 * Holds three settable string identifiers per record; each starts as null until assigned.
 */
namespace TDUpdate
{
    public class ComplexEdges
    {
        public string EdgeID { get; set; }
        public string FromID { get; set; }
        public string ToID { get; set; }        

        public ComplexEdges()
        {
        }

    }
}
