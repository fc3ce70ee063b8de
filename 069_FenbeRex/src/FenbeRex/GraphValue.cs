/*
 * Defines an equation type attached to a graph element that evaluates to -1 for any input, copies
 * only the kept value between instances and clones with the same graph element.
 */
namespace FenbeRex
{
    using LorraTix;

    public class GraphValue : EquationBase
    {
        private CGraphElement graphElement;

        public GraphValue()
        {
        }

        public GraphValue(CGraphElement parentGraphElement)
        {
            this.graphElement = parentGraphElement;
        }

        internal void CopyFrom(GraphValue other)
        {
            // Null or self input leaves keptValue unchanged, and graphElement is never copied
            // here.
            if ((other != null) && (this != other))
            {
                base.keptValue = other.keptValue;
            }
        }

        public override object Clone()
        {
            // Only the graph element carries over; keptValue is not copied by Clone.
            return new GraphValue(this.graphElement);
        }

        internal override void Copy(EquationBase Other)
        {
            // A null Other passes the cast and is ignored by CopyFrom, while any object that is
            // not a GraphValue throws InvalidCastException.
            this.CopyFrom((GraphValue) Other);
        }

        internal override float Evaluate(float x)
        {
            return -1f;
        }

        public override string ToString()
        {
            return "";
        }
    }
}
