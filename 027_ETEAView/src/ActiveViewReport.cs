/*
 * Writes the given grid's model to an Excel file in the current working directory, then starts a
 * process on that file path so it opens for viewing.
 */
using System.IO;
using System.Diagnostics;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.GridExcelConverter;

namespace ETEAView
{
    class ActiveViewReport
    {
        public static void GenerateAVR(GridControl eaGrid)
        {
            GridExcelConverterControl grexceltoexcel = new GridExcelConverterControl();
            string temppath = Directory.GetCurrentDirectory() + "\\ActiveViewReport.xls";
            grexceltoexcel.GridToExcel(eaGrid.Model, temppath);            

            Process explorer = new Process();
            explorer.StartInfo.FileName = temppath;
            explorer.Start();
        }
    }
}
