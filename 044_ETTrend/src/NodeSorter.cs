using System.Collections;
using System.Windows.Forms;

namespace ETTrend
{
    /// <summary>
    /// This class is an implementation of the 'IComparer' interface.
    /// </summary>
    public class NodeSorter : IComparer
    {
        private RenvaRex.CDalvivanLessThanComparer etapComparer = new RenvaRex.CDalvivanLessThanComparer();
        
        // Nodes from the second level down are ordered by their text;
        // nodes above that keep their order.
        public int Compare(object x, object y)
        {
            TreeNode tx = x as TreeNode;
            TreeNode ty = y as TreeNode;

            int retVal = 0;

            // Only the level of x is checked, so pairs across levels below two compare as equal
            // and keep their order.
            if (tx.Level >= 2)
            {
                // Text goes through the study-aware comparer rather than plain string order.
                retVal = etapComparer.Compare(tx.Text, ty.Text);              
            }
            return retVal;
        }
    }
}
