using System.Xml.Serialization;

namespace LorraTix
{
    public partial class CGraphProperties
    {
        /// <summary>
        /// A star graph plots the devices around one faulted bus (per unit currents, autoscaled
        /// to the faulted bus voltage); it is kept with the graph's settings.
        /// </summary>
        public bool m_IsStarGraph;

        public bool IsStarGraph()
        {
            return m_IsStarGraph;
        }

        public void IsStarGraph(bool Value)
        {
            m_IsStarGraph = Value;
        }
    }
}
