using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// The one-line host under the short name some elements read it by (project values, buses,
    /// phases, service state), and the graph as the project node its legend and header read
    /// their tags from: the values of the graph's STAR record.
    /// </summary>
    public partial class ValueFormatter : IProjectNode
    {
        private StarProjectValue m_StarProjectValue;

        internal IOneLineHost db
        {
            get { return etap; }
        }

        /// <summary>The graph's STAR record, made when it is first read.</summary>
        internal StarProjectValue StarProjectNode
        {
            get
            {
                if (null == m_StarProjectValue)
                    m_StarProjectValue = new StarProjectValue(this);
                return m_StarProjectValue;
            }
        }

        /// <summary>The value of a tag of the graph's record; the tag itself when there is none.</summary>
        public string GetProjectValue(string TagName)
        {
            return StarProjectNode.GetProjectValue(TagName);
        }

        public bool UpdateProjectValue(string TagName)
        {
            return StarProjectNode.UpdateProjectValue(TagName);
        }

        public bool Equals(IProjectNode Other)
        {
            return ReferenceEquals(this, Other);
        }

        /// <summary>The graph is related to itself, its record and the elements drawn on it.</summary>
        public bool IsRelatedTo(IProjectNode Other)
        {
            CGraphElement element = Other as CGraphElement;
            return ReferenceEquals(this, Other) || ReferenceEquals(m_StarProjectValue, Other)
                || (null != element && ReferenceEquals(element.Graph, this));
        }

        /// <summary>No tag of the graph is switched off.</summary>
        public bool IsDisabled(string Tag)
        {
            return false;
        }

        /// <summary>The graph's STAR name; the control's name without a host.</summary>
        public string ID
        {
            get { return null == etap ? Name : etap.GetSTARName(); }
        }
    }
}
