/*
 * Wraps an untyped list of column widths that starts empty.
 */
using System.Collections;
namespace LIBSDLL
{
    public class CablePropColumnWidth
    {
        public ArrayList columnWidths;
        public CablePropColumnWidth()
        {
            columnWidths = new ArrayList();
        }

        public void Copy(CablePropColumnWidth src)
        {
            // Shares src's list instead of copying its entries, so edits through either object
            // show in both.
            columnWidths = src.columnWidths;
        }
    }
}
