using System;
using System.Collections.Specialized;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using ETEAView;
using Microsoft.Office.Interop.Excel;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;
using Xunit;
using ZentaRa;

// The viewer checks its ETSnapshot connection (SqlClient) in its constructor, so these tests
// start behind that call: the options filter, the yearly query types, the print-to-fit page and
// the report header.
public class ETEAViewTests
{
    private static TreeNodeAdv Leaf(string text, bool isChecked) { return new TreeNodeAdv(text) { Checked = isChecked }; }

    [Fact]
    public void OptionsFilterListsUncheckedLeavesAndWholeUncheckedBranches()
    {
        TreeViewAdv tree = new TreeViewAdv();
        TreeNodeAdv areas = new TreeNodeAdv("All Areas");
        TreeNodeAdv north = new TreeNodeAdv("North");
        north.Nodes.Add(Leaf("Interchange", true));
        north.Nodes.Add(Leaf("Generation", false));
        TreeNodeAdv south = new TreeNodeAdv("South");
        south.Nodes.Add(Leaf("Consumption", false));
        areas.Nodes.Add(north);
        areas.Nodes.Add(south);
        tree.Nodes.Add(areas);
        TreeNodeAdv zones = new TreeNodeAdv("All Zones");
        zones.Nodes.Add(Leaf("Z1", false));
        tree.Nodes.Add(zones);

        StringCollection filter = new StringCollection { "stale entry" };
        Options.UpdateFilterCollection(filter, string.Empty, tree.Nodes);

        Assert.Equal(new[] { "All Areas|North|Generation", "All Areas|South", "All Zones" }, ToArray(filter));
    }

    private static string[] ToArray(StringCollection c) { string[] a = new string[c.Count]; c.CopyTo(a, 0); return a; }

    [Theory]
    [InlineData(DataMode.Daily, true, EAYearlyDbSummaryRangeQueryType.Daily_Aggregate)]
    [InlineData(DataMode.Monthly, false, EAYearlyDbSummaryRangeQueryType.Monthly)]
    [InlineData(DataMode.Yearly, true, EAYearlyDbSummaryRangeQueryType.Yearly_Aggregate)]
    [InlineData(DataMode.Hourly, false, (EAYearlyDbSummaryRangeQueryType)(-1))]
    public void YearlyQueryTypeFollowsModeAndAggregation(DataMode mode, bool aggregate, EAYearlyDbSummaryRangeQueryType expected)
    {
        MethodInfo m = typeof(EAViewer).Assembly.GetType("ETEAView.EAData").GetMethod("GetQueryType", BindingFlags.Static | BindingFlags.NonPublic);
        Assert.Equal(expected, m.Invoke(null, new object[] { mode, aggregate }));
    }

    private class FitDocument : GridPrintToFitDocument
    {
        public FitDocument(GridControlBase grid) : base(grid, true) { }
        public void PrintPage(PrintPageEventArgs e) { OnPrintPage(e); }
    }

    [Fact]
    public void PrintToFitPrintsTheWholeGridOnOnePage()
    {
        GridControl grid = new GridControl { RowCount = 40, ColCount = 12 };
        for (int r = 1; r <= 40; r++) { grid[r, 1].Text = "row " + r; grid[r, 1].BackColor = System.Drawing.Color.Red; }
        grid.GridBounds = new System.Drawing.Rectangle(0, 0, 100, 100);
        using (System.Drawing.Bitmap page = new System.Drawing.Bitmap(850, 1100))
        using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(page))
        {
            g.Clear(System.Drawing.Color.White);
            PrintPageEventArgs e = new PrintPageEventArgs(g, new System.Drawing.Rectangle(100, 100, 650, 900), new System.Drawing.Rectangle(0, 0, 850, 1100), null);
            e.HasMorePages = true;
            new FitDocument(grid).PrintPage(e);
            Assert.False(e.HasMorePages);
            // The last row's first cell is drawn inside the margins: the whole grid fits the page.
            int gridHeight = grid.Model.RowHeights.GetTotal(0, 40), gridWidth = grid.Model.ColWidths.GetTotal(0, 12);
            float scale = Math.Min(650f / gridWidth, 900f / gridHeight);
            int y = 100 + (int)((gridHeight - grid.Model.RowHeights[40] / 2) * scale);
            int x = 100 + (int)((grid.Model.ColWidths[0] + 2) * scale);
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), page.GetPixel(x, y).ToArgb());
        }
        Assert.Equal(new System.Drawing.Rectangle(0, 0, 100, 100), grid.GridBounds);
    }

    [Fact]
    public void ReportHeaderWritesTitleAndPeriodIntoTheSheet()
    {
        Application excel = new Application();
        Workbook book = excel.Workbooks.Add();
        Worksheet sheet = (Worksheet)book.Sheets[1];
        DateTime from = new DateTime(2024, 3, 1), to = new DateTime(2024, 3, 2);
        EnergyUsageReport.AddReportHeader(ref sheet, "Energy Usage by Area", "Area", DataMode.Daily, from, from, to, to);
        string path = Path.Combine(Path.GetTempPath(), "i26_header_" + Guid.NewGuid().ToString("N") + ".xls");
        try
        {
            book.SaveAs(path);
            Assert.Equal("Energy Usage by Area", Convert.ToString(((Range)sheet.Cells[3, "F"]).Value2));
        }
        finally { File.Delete(path); }
    }

    private class TestRowsViewer : EAViewer
    {
        public void FillTestRows() { GetTestRows(); }
    }

    [Fact]
    public void TestRowsFillBothAreasWithTheirCategories()
    {
        // The connection check passes on the App.config's provider; the rows come from the viewer's own test set.
        using (TestRowsViewer viewer = new TestRowsViewer())
        {
            viewer.FillTestRows();
            GridControl grid = null;
            foreach (System.Windows.Forms.Control c in viewer.Controls) { grid = grid ?? c as GridControl; }
            Assert.Equal("   Consumption", grid[23, 1].Text);
            Assert.Equal("      MM62", grid[26, 1].Text);
        }
    }

    private class RowsViewer : TestRowsViewer
    {
        public RowsViewer()
        {
            FieldInfo data = typeof(EAViewer).GetField("eaData", BindingFlags.Instance | BindingFlags.NonPublic);
            data.SetValue(this, Activator.CreateInstance(data.FieldType, new object[] { null }));
            SetupGridColumns();
        }
        public void Rebuild(object table) { typeof(EAViewer).GetField("dataTableObject", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(this, table); GetRows(); }
    }

    private static EAHourlySummaryDataTable Meters(params string[] ids)
    {
        EAHourlySummaryDataTable t = new EAHourlySummaryDataTable();
        foreach (string id in ids)
        {
            EAHourlySummaryRow r = t.NewEAHourlySummaryRow();
            r.ElementID = id; r.ScheduleName = "S"; r.MType = "I"; r.AtTime = new DateTime(2024, 3, 1);
            r.Area = "A"; r.Zone = "Z"; r.Region = "R"; r.ImpOnMWh = 1;
            t.AddEAHourlySummaryRow(r);
        }
        return t;
    }

    [Fact]
    public void CollapsedCategoryStaysCollapsedOverItsMetersWhenTheGridIsRebuilt()
    {
        // The zone group comes last, so a meter fewer in the area and region groups moves it up two rows.
        using (RowsViewer viewer = new RowsViewer())
        {
            GridControl grid = viewer.EAGrid;
            Func<int> category = () => { int i = 1; while (grid[i, 1].Text != "All Zones") i++; return i + 2; };
            viewer.Rebuild(Meters("M1", "M2", "M3"));
            viewer.ShowHideRows(category(), false, true);
            viewer.Rebuild(Meters("M1", "M2"));
            int c = category();
            Assert.Equal(new[] { false, false, true, true }, new[] { grid.HideRows[c - 1], grid.HideRows[c], grid.HideRows[c + 1], grid.HideRows[c + 2] });
        }
    }

    [Fact]
    public void ReportGroupsYearlyRowsOverNullsAndKeepsTheLargestDemand()
    {
        // Two yearly rows of one meter: the first has no import energy, the second a lower on-peak demand.
        EASummaryDataTable t = new EASummaryDataTable();
        foreach (short period in new short[] { 1, 2 })
        {
            EASummaryRow r = t.NewEASummaryRow();
            r.ElementID = "M1"; r.ScheduleName = "S"; r.Period = period; r.MType = "G";
            r.Area = "A"; r.Zone = "Z"; r.Region = "R"; r.OnMWD = period == 1 ? 50 : 30;
            if (period == 2) r.ImpOnMWh = 7;
            t.AddEASummaryRow(r);
        }
        Assert.Equal(50f, typeof(EnergyUsageReport).GetMethod("ExtractMaxDemand", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EASummaryRow), typeof(EASummaryDataTable) }, null)
            .Invoke(new EnergyUsageReport(), new object[] { t[0], t }));
        System.Collections.Hashtable generators = new System.Collections.Hashtable();
        typeof(EAViewer).Assembly.GetType("ETEAView.DataCalc").GetMethod("GetAreasData")
            .Invoke(null, new object[] { t, DataMode.Yearly, generators, new System.Collections.Hashtable(), new System.Collections.Hashtable() });
        EASummaryRow kept = (EASummaryRow)((System.Collections.ArrayList)generators["A"])[0];
        Assert.Equal(7f, kept.ImpOnMWh);
    }
}
