using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Universal_DataX_Mapping
{
    /// <summary>
    /// Base for table sources; the defaults return null or an empty string, so callers must use a
    /// subclass that overrides them.
    /// </summary>
    class AccessDatabase
    {

        protected string filePath;

        public virtual System.Data.DataTable GetTableList()
        {
            return null;
        }

        public virtual System.Data.DataTable GetTableData(string tableName)
        {
            return null;
        }

        public virtual string ConnectionString()
        {
            return "";
        }

    }
}
