namespace FenbeRex
{
    public partial class ValueFormatter
    {
        /// <summary>Electrical standard of the study the graph shows, as the host's code:
        /// "0" IEC, any other code ANSI.</summary>
        internal string m_StandardCode = "1";

        public string GetStandardCode()
        {
            return m_StandardCode;
        }

        /// <summary>After a drag on one of an element's parts ends, the part's new value lives in the
        /// element's extra properties; the graph's stored entry for the element takes them so the
        /// saved graph keeps them.</summary>
        internal void UpdateParentExtraProps(LorraTix.CGraphElement element)
        {
            LorraTix.CGraphProperties graph = GetGraphData();
            if (null == element || null == graph || null == element.Properties || null == element.Properties.m_ExtraProps) return;
            LorraTix.CGraphElementProperties stored = graph.m_GraphElementProps.Get(element.DBID);
            if (null != stored && !ReferenceEquals(stored, element.Properties))
            {
                stored.m_ExtraProps = element.Properties.m_ExtraProps.Clone() as System.Collections.Hashtable;
            }
        }
    }
}
