/*
 * Field-only holder: verify flag, TableNames value, kGUID string and associated editor Form.
 */
using System.Windows.Forms;

namespace BrivoLor
{
    public class TreeNodeProp
    {
        public bool needToBeVerified;
        public TableNames rID;
        public string kGUID;
        public Form editor;
        public TreeNodeProp()
            : base()
        {
        }
    }
}
