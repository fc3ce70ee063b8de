// Stand-in addition (issue 29, 035 pattern export): writing the workbook as .xlsx (OOXML) whatever the name.
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace SmartXLS
{
    public partial class WorkBook
    {
        public void writeXLSX(string fileName)
        {
            IWorkbook target = book is XSSFWorkbook ? book : CopyTo(new XSSFWorkbook());
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                target.Write(stream);
        }
    }
}
