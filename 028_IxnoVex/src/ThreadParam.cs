/*
 * Holds a worksheet, a library table and an integer result together as one object.
 */
using Microsoft.Office.Interop.Excel;
namespace IxnoVex
{
    public class ThreadParam
    {
        public ThreadParam()
        {
        }

        public Syncfusion.XlsIO.IWorksheet worksheet;
        public LibraryTable libtable;
        public int result;
    }
}
