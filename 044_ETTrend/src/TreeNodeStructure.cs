/*
 * Holds data in plain public fields; new instances allow label editing and children, while the
 * other flags start false.
 */
namespace ETTrend
{
    public class TreeNodeStructure
    {
        public string treeXml;
        public bool nodeChanged;
        public bool isTopNode;
        public bool isLabelEditable = true;
        public bool acceptChild = true;
        public TreeViewNodeType treeViewType;
        public TreeViewNodeType treeViewTopParentType;
    }
}
