using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using DBExtractConsoleApp;
using Microsoft.Office.Interop.Excel;
using Xunit;

namespace DBExtractConsoleApp.Tests
{
    // DBExtractInfo opens the library through OleDb (Jet or SQL Server) from its constructor on,
    // which Mono does not implement; this test begins behind it with the sheet writes that every
    // Extract* method makes for each library row.
    public class DBExtractInfoTests
    {
        private static object Call(object target, string name, params object[] args)
        {
            MethodInfo m = typeof(DBExtractInfo).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        [Fact]
        public void Library_rows_land_in_their_column_at_the_current_row_and_are_saved()
        {
            string path = Path.Combine(Path.GetTempPath(), "pdlib-" + Guid.NewGuid().ToString("N") + ".xls");
            try
            {
                DBExtractInfo info = (DBExtractInfo)FormatterServices.GetUninitializedObject(typeof(DBExtractInfo));
                Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.Application();
                Workbook wb = app.Workbooks.Add(Type.Missing);
                wb.SaveAs(path, XlFileFormat.xlWorkbookNormal, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                wb.Close(true, Type.Missing, Type.Missing);
                wb = app.Workbooks.Open(path, 1, false, 5, Type.Missing, Type.Missing, false, XlPlatform.xlWindows, ",", true, true, 1, false, true, XlCorruptLoad.xlNormalLoad);
                Worksheet ws = (Worksheet)wb.Worksheets[1];
                ((_Worksheet)ws).Name = "Fuse";

                typeof(DBExtractInfo).GetField("curRow", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(info, 5);
                Call(info, "WriteToCell", ws, "B", "FUSE-100");
                Call(info, "WriteToCell", ws, "E", "15.5");
                Call(info, "SetColumnWidth", ws, "E", 22);
                wb.Save();
                wb.Close(false, Type.Missing, Type.Missing);

                Workbook back = app.Workbooks.Open(path);
                Worksheet fuse = (Worksheet)back.Worksheets["Fuse"];
                Assert.Equal("FUSE-100", fuse.get_Range("B5").Value2);
                Assert.Equal(15.5, fuse.get_Range("E5").Value2);
                Assert.Null(fuse.get_Range("E4").Value2);
                Assert.Equal(22.0, fuse.get_Range("E1").ColumnWidth);
                Assert.Equal(3, back.Worksheets.Count);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
