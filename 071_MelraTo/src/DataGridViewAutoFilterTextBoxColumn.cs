/*
 * Defines a text box column that only inherits ExDataGridViewTextBoxColumn behavior, adding
 * nothing.
 */
using System.Windows.Forms;

namespace MelraTo
{
    public class DataGridViewAutoFilterTextBoxColumn : ExDataGridViewTextBoxColumn
    {
        /// <summary>
        /// Only calls the base constructor; no filter state is set here.
        /// </summary>
        public DataGridViewAutoFilterTextBoxColumn():base()
        {
        }
    }
}
