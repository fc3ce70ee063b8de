using System.Collections.Generic;

namespace BrivoLor
{
    /// <summary>
    /// Keyed view of one conduit type in a ConduitSizeRule: whether the type is used and its
    /// sizes by size name (see ConduitSizeRule.BuildConduitSizeDataList).
    /// </summary>
    public class ConduitSizeData
    {
        private bool m_IsUsed;
        private Dictionary<string, ConduitSizeAvailable> m_ConduitSizeAvalableList;

        public ConduitSizeData(bool isUsed, Dictionary<string, ConduitSizeAvailable> conduitSizeAvalableList)
        {
            m_IsUsed = isUsed;
            m_ConduitSizeAvalableList = conduitSizeAvalableList;
        }

        public bool IsUsed
        {
            get { return m_IsUsed; }
            set { m_IsUsed = value; }
        }

        public Dictionary<string, ConduitSizeAvailable> ConduitSizeAvalableList
        {
            get { return m_ConduitSizeAvalableList; }
        }
    }
}
