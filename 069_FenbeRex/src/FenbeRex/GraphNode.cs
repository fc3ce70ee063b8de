using System.Collections.Generic;

namespace FenbeRex
{
    /// <summary>
    /// Direction in which the nodes of a graph container are laid out.
    /// </summary>
    public enum GraphAxis
    {
        Horizontal,
        Vertical,
    }

    /// <summary>
    /// Holds a chain of graph nodes laid out along one axis; a node finds its neighbours and its
    /// container through IGraphNode.
    /// </summary>
    public class GraphContainer
    {
        private readonly List<IGraphNode> m_Nodes = new List<IGraphNode>();

        public GraphAxis Axis { get; set; }

        public IList<IGraphNode> Nodes
        {
            get { return m_Nodes; }
        }

        /// <summary>
        /// Appends a node to the chain and links it to the last one.
        /// </summary>
        public void Add(IGraphNode Node)
        {
            if (0 < m_Nodes.Count)
            {
                IGraphNode last = m_Nodes[m_Nodes.Count - 1];
                last.Next = Node;
                Node.Previous = last;
            }
            Node.Owner = this;
            Node.Axis = Axis;
            m_Nodes.Add(Node);
        }
    }
}
