using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using SmartXLS;
using Xunit;
using ZalsaZo;

namespace ZalsaZo.Tests
{
    public class PatternEditorTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), "zalsazo-" + Guid.NewGuid().ToString("N"));
        public PatternEditorTests() { Directory.CreateDirectory(m_dir); }
        public void Dispose() { try { Directory.Delete(m_dir, true); } catch (IOException) { } }

        private static T Find<T>(Control form, string name) where T : Control { return (T)form.Controls.Find(name, true)[0]; }

        private static PatternStruct_CLR Pattern(string name)
        {
            PatternStruct_CLR p = new PatternStruct_CLR { PatternID = name, OriginalName = name, Description = "base load" };
            p.InitValues();
            for (int h = 0; h < 24; h++) p.AssignValue(h, 0, 50 + h);
            return p;
        }

        // Moving from a 15-minute pattern to an hourly one leaves the 15-minute pattern as it was.
        [Fact]
        public void MovingToAnHourlyPatternLeavesTheMinutePatternAlone()
        {
            PatternStruct_CLR quarter = new PatternStruct_CLR { PatternID = "Quarter", OriginalName = "Quarter", timeUnit = 15 };
            quarter.InitValues();
            ArrayList patterns = new ArrayList { quarter, Pattern("Base") };
            PatternLibraryEditor dlg = new PatternLibraryEditor();
            try
            {
                dlg.SetData(patterns);
                dlg.Show();
                DataGridView grid = Find<DataGridView>(dlg, "dataGridView1");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Assert.Equal(96, Find<DataGridView>(dlg, "dataGridView2").Rows.Count);
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Assert.Equal(24, Find<DataGridView>(dlg, "dataGridView2").Rows.Count);
                Assert.Equal(15, quarter.timeUnit);
                Assert.False(quarter.IsAltered);
            }
            finally
            {
                dlg.Dispose();
            }
        }

        // The pattern editor shows a library's pattern, copies it and changes its step;
        // the export writes the patterns as XML and XLSX (behind the save dialog).
        [Fact]
        public void EditorCopiesAPatternAndItsExportIsWritten()
        {
            ArrayList patterns = new ArrayList { Pattern("Base") };
            PatternLibraryEditor dlg = new PatternLibraryEditor();
            try
            {
                dlg.SetData(patterns);
                dlg.Show();
                DataGridView values = Find<DataGridView>(dlg, "dataGridView2");
                Find<DataGridView>(dlg, "dataGridView1").CurrentCell = Find<DataGridView>(dlg, "dataGridView1").Rows[0].Cells[0];
                Assert.Equal(24, values.Rows.Count);
                Assert.Equal(PatternLibraryEditor.FormatFloat(73f, 2), values.Rows[23].Cells[1].Value);

                Find<Button>(dlg, "buttonCopy").PerformClick();
                Assert.Equal(2, patterns.Count);
                PatternStruct_CLR copy = (PatternStruct_CLR)patterns[1];
                Assert.Equal("Base1", copy.PatternID);
                Assert.True(copy.IsNew);
                Assert.Equal(73f, copy.values[23][0]);
                Assert.True(dlg.HaveAlteredSomething());
            }
            finally
            {
                dlg.Dispose();
            }

            string xml = Path.Combine(m_dir, "patterns.xml");
            using (XmlTextWriter writer = new XmlTextWriter(xml, Encoding.UTF8))
            {
                writer.WriteStartElement("PatternData");
                foreach (PatternStruct_CLR p in patterns) p.WriteXml(writer);
                writer.WriteEndElement();
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(xml);
            Assert.Equal(2, doc.GetElementsByTagName("OtiPattern").Count);

            string xlsx = Path.Combine(m_dir, "patterns.xlsx");
            WorkBook book = new WorkBook();
            int row = 1;
            foreach (PatternStruct_CLR p in patterns) row = p.WriteExcel(book, row, 0, 0);
            book.writeXLSX(xlsx);
            Assert.Equal(49, row);
            using (FileStream stream = File.OpenRead(xlsx))
            {
                NPOI.SS.UserModel.ISheet sheet = new NPOI.XSSF.UserModel.XSSFWorkbook(stream).GetSheetAt(0);
                Assert.Equal("Base1", sheet.GetRow(25).GetCell(0).StringCellValue);
                Assert.Equal(73.0, sheet.GetRow(48).GetCell(4).NumericCellValue);
            }
        }
    }
}
