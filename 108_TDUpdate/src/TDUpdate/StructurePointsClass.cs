/*
 * Holds one point's X and Y coordinates as strings, with no parsing or validation; both start
 * null.
 */
namespace TDUpdate
{
    public class StructurePointsClass
    {
        private string x;

        public string X
        {
            get { return x; }
            set { x = value; }
        }
        private string y;

        public string Y
        {
            get { return y; }
            set { y = value; }
        }

        public StructurePointsClass()
        {
        }
    }
}
