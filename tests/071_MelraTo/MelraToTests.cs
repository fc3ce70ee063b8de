using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MainApp;
using MelraTo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MelraToTests
{
    static string Csv(string text)
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".csv");
        File.WriteAllText(path, text);
        return path;
    }

    static string Run(params string[] args)
    {
        TextWriter old = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { Assert.Equal(0, Verbs.melrato(args)); }
        finally { Console.SetOut(old); }
        return output.ToString();
    }

    const string Rows = "Name,Type,kV\nB1,Bus,13.8\nL2,Line,13.8\nT3,Xfmr,4.16\n";

    /// <summary>A grid whose filter rule can be called behind ApplyFilter (which ends at user32).</summary>
    class FilterGrid : ExDataGridView
    {
        public bool Matches(DataGridViewRow row) { return MatchedCriteria(row); }
        public void SetHint(int col) { m_aryFilters[col].m_bFilterHint = true; }
    }

    [Fact]
    public void GridJob_SortsHidesAndReachesTheFilter()
    {
        string output = Run("ExDataGridView", Csv(Rows));
        Assert.Contains("sorted by Name descending:\n  T3 | Xfmr | 4.16\n  L2 | Line | 13.8\n  B1 | Bus | 13.8", output.Replace("\r", ""));
        Assert.Contains("column kV hidden:\n  T3 | Xfmr\n", output.Replace("\r", ""));
        Assert.Contains("ApplyFilter ends at user32", output);
    }

    [Fact]
    public void Filter_UncheckedValueFailsAndListedItemsKeepHiddenValues()
    {
        FilterGrid grid = new FilterGrid();
        grid.AllowUserToAddRows = false;
        grid.Columns.Add(new ExDataGridViewTextBoxColumn { Name = "Type" });
        grid.Rows.Add("Bus");
        grid.Rows.Add("Line");
        grid.Rows.Add(new object[] { null });
        grid.InitializeFilters();
        grid.RebuildAllFilters();
        GridViewFilterItem item = grid.GetColumnFilterItem(0);
        Assert.Equal(new[] { "", "Bus", "Line" }, item.checkedStatus.Keys.ToArray());
        item.checkedStatus["Line"] = false;
        grid.SetHint(0);
        Assert.True(grid.Matches(grid.Rows[0]));
        Assert.False(grid.Matches(grid.Rows[1]));
        Assert.True(grid.Matches(grid.Rows[2]));
    }

    [Fact]
    public void WattMeterFilter_RowRejectedByOneActiveFilterStaysHidden()
    {
        WattMeterOnline grid = new WattMeterOnline();
        GridViewFilterItem online = grid.GetColumnFilterItem(grid.Columns["m_inputVal"].Index), tag = grid.GetColumnFilterItem(grid.Columns["m_tag"].Index);
        online.checkedStatus["Blank"] = false;
        online.m_bFilterHint = true;
        tag.m_bFilterHint = true;
        MethodInfo matches = typeof(WattMeterOnline).GetMethod("MatchedCriteria", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.False((bool)matches.Invoke(grid, new object[] { grid.Rows[(int)W_TAGVAR.MW] }));
    }

    [Fact]
    public void HideColumn_MinusOneUnhidesAllAndHandlerCanTakeOver()
    {
        ExDataGridView grid = Verbs.BuildGrid(new[] { "A", "B" }, new List<string[]> { new[] { "1", "2" } });
        grid.NORRITIXHideColumn(0, false);
        grid.NORRITIXHideColumn(1, false);
        Assert.False(grid.Columns[0].Visible || grid.Columns[1].Visible);
        grid.NORRITIXHideColumn(-1, true);
        Assert.True(grid.Columns[0].Visible && grid.Columns[1].Visible);
        grid.NORRITIXHideColumnEvent += (s, e) => e.Applied = true;
        grid.NORRITIXHideColumn(0, false);
        Assert.True(grid.Columns[0].Visible);
    }

    [Fact]
    public void BoundGrid_SortsTheTableAndHeaderFilterBuildsARowFilter()
    {
        DataTable table = new DataTable();
        table.Columns.Add("Name");
        foreach (string name in new[] { "b", "c", "a" }) table.Rows.Add(name);
        BindingSource source = new BindingSource { DataSource = table };
        ExDataGridView grid = new ExDataGridView();
        grid.AutoGenerateColumns = false;
        ExDataGridViewTextBoxColumn column = new ExDataGridViewTextBoxColumn { Name = "Name", DataPropertyName = "Name" };
        grid.Columns.Add(column);
        Form form = Verbs.HostForm(grid);
        grid.DataSource = source;
        grid.NORRITIXSortColumn(0, ListSortDirection.Ascending);
        Assert.Equal(new[] { "a", "b", "c" }, table.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray());
        DataGridViewAutoFilterColumnHeaderCell header = (DataGridViewAutoFilterColumnHeaderCell)column.HeaderCell;
        header.ApplyCheckedValues(grid, new Dictionary<string, bool> { { "a", true }, { "b", false }, { "c", true } });
        Assert.Equal(2, source.Count);
        Assert.Contains("IN ('a','c')", source.Filter);
        form.Close();
    }

    [Fact]
    public void BoundGrid_SortKeepsUnsavedEditsAndAddedRows()
    {
        DataTable table = new DataTable();
        table.Columns.Add("Name");
        foreach (string name in new[] { "b", "c" }) table.Rows.Add(name);
        table.AcceptChanges();
        table.Rows[1][0] = "d";
        table.Rows.Add("a");
        ExDataGridView grid = new ExDataGridView();
        grid.Columns.Add(new ExDataGridViewTextBoxColumn { Name = "Name", DataPropertyName = "Name" });
        Form form = Verbs.HostForm(grid);
        grid.DataSource = new BindingSource { DataSource = table };
        grid.NORRITIXSortColumn(0, ListSortDirection.Descending);
        Assert.Equal(new[] { "d", "b", "a" }, table.Rows.Cast<DataRow>().Select(r => (string)r[0]).ToArray());
        Assert.Equal(new[] { DataRowState.Modified, DataRowState.Unchanged, DataRowState.Added }, table.Rows.Cast<DataRow>().Select(r => r.RowState).ToArray());
        Assert.Equal("c", table.Rows[0][0, DataRowVersion.Original]);
        form.Close();
    }

    [Fact]
    public void BoundGrid_FailedSortGivesTheFilterAndEventsBack()
    {
        DataTable table = new DataTable();
        table.Columns.Add("Name");
        foreach (string name in new[] { "b", "c", "a" }) table.Rows.Add(name);
        table.AcceptChanges();
        BindingSource source = new BindingSource { DataSource = table, Filter = "Name <> 'c'" };
        ExDataGridView grid = new ExDataGridView();
        grid.Columns.Add(new ExDataGridViewTextBoxColumn { Name = "Name", DataPropertyName = "Name" });
        Form form = Verbs.HostForm(grid);
        grid.DataSource = source;
        table.Rows[0].Delete();
        grid.NORRITIXSortColumn(0, ListSortDirection.Ascending);
        Assert.Equal("Name <> 'c'", source.Filter);
        Assert.True(source.RaiseListChangedEvents);
        form.Close();
    }

    [Fact]
    public void ArcFlashResults_SortByAnUnknownColumnKeepsTheRows()
    {
        AFRAResultCtrl ctrl = new AFRAResultCtrl();
        Form form = Verbs.HostForm(ctrl);
        ctrl.ResetColumns(new[] { "kA" }, new[] { "kA" });
        Verbs.MonoDataMember(ctrl.Controls.OfType<DataGridView>().First());
        ctrl.LoadData(new List<AFRAResultRow> { new AFRAResultRow { id = "B1", data = new[] { "2" } }, new AFRAResultRow { id = "B2", data = new[] { "1" } } });
        ctrl.SortColumns(new List<AFRASortStru> { new AFRASortStru { ColName = "none", Ascending = 1 } });
        Assert.Equal(2, ctrl.GetTableRowCount());
        form.Close();
    }

    [Fact]
    public void NumericColumn_ClampsRoundsAndFormats()
    {
        ExDataGridViewTextBoxColumn column = new ExDataGridViewTextBoxColumn { AllowText = false, MinValue = 0, MaxValue = 100, DecLen = 2 };
        Assert.Equal("100", ExDataGridViewTextBoxEditingControl.CheckNumeric(column, "250"));
        Assert.Equal("3.46", ExDataGridViewTextBoxEditingControl.CheckNumeric(column, "3.456"));
        Assert.Equal("0", ExDataGridViewTextBoxEditingControl.CheckNumeric(column, ""));
        Assert.Equal("abc", ExDataGridViewTextBoxEditingControl.CheckNumeric(column, "abc"));
        column.IntegerOnly = true;
        Assert.Equal("4", ExDataGridViewTextBoxEditingControl.CheckNumeric(column, "3.7"));
        Assert.Equal("{0:0}", column.Formatter);
        column.AllowText = true;
        Assert.Equal("250", ExDataGridViewTextBoxEditingControl.CheckNumeric(column, "250"));
        Assert.Equal("1.5", new ExDataGridViewTextBoxColumn { DecLen = 1 }.ValueInText(1.46f));
    }

    [Fact]
    public void Search_FindsRowsAfterTheStart()
    {
        ExDataGridView grid = Verbs.BuildGrid(new[] { "Order" }, new List<string[]> { new[] { "5" }, new[] { "7" }, new[] { "5" } });
        ExDataGridViewTextBoxColumn column = (ExDataGridViewTextBoxColumn)grid.Columns[0];
        Assert.Equal(0, column.Search(5, -1));
        Assert.Equal(2, column.Search("5", 0));
        Assert.Equal(-1, column.Search("9", -1));
    }

    [Fact]
    public void LoadingGrids_DataExchangeReturnsEditedValuesAndFlags()
    {
        string csv = Csv("Name,Percent\nContinuous,100\nSpare,0\n");
        foreach (string control in new[] { "PanelEqvLoad", "PhaseAdapterEqvLoad" })
        {
            string output = Run(control, csv);
            Assert.Contains("Continuous: 100% modified=False", output);
            Assert.Contains("Spare: 75% modified=True", output);
        }
    }

    [Fact]
    public void LoadingGrids_HeaderCellsFormatWithChangedDataShown()
    {
        MethodInfo format = typeof(DataGridView).GetMethod("OnCellFormatting", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(DataGridViewCellFormattingEventArgs) }, null);
        foreach (LoadingCategoryGridView grid in new LoadingCategoryGridView[] { new PanelEqvLoad(), new PhaseAdapterEqvLoad() })
        {
            grid.DisplayChangedData = true;
            int column = grid is PanelEqvLoad ? ((PanelEqvLoad)grid).PercentLoading.Index : ((PhaseAdapterEqvLoad)grid).PercentLoading.Index;
            format.Invoke(grid, new object[] { new DataGridViewCellFormattingEventArgs(column, -1, "% Loading", typeof(string), new DataGridViewCellStyle()) });
        }
    }

    [Fact]
    public void CategoryGrid_GivesBackTheNumbersSet()
    {
        string output = Run("CLoadGenCategoryGridCtrl", Csv("Name,Percent,kW\nA,40,10\nB,60,20\n"));
        Assert.Equal(new[] { "40 | 10", "60 | 20" }, output.Replace("\r", "").Split('\n').Where(l => l.Length > 0).Select(l => l.Trim()).ToArray());
    }

    [Fact]
    public void SCCurrentGrid_SetDataItemStoresACalculatedValue()
    {
        CableProtectionSCCurrentGrid ctrl = new CableProtectionSCCurrentGrid();
        ctrl.SetSCCurrentData(new CableProectionSCCDataCollection { new CableProectionSCCData { faultType = "3-Phase", calcMaxkA = 10, calcMinkA = 8, userMaxkA = 10, userMinkA = 8 } });
        ctrl.SetDataItem(0, 1, 12.5);
        Assert.Equal(12.5, ctrl.GetSCCurrentData()[0].calcMaxkA);
    }

    [Fact]
    public void VoltageStabilityGrid_StudyTickedInTheGridReachesGetData()
    {
        VoltageStabilityModalGrid ctrl = new VoltageStabilityModalGrid();
        Form form = Verbs.HostForm(ctrl);
        DataGridView grid = ctrl.Controls.OfType<DataGridView>().First();
        Verbs.MonoDataMember(grid);
        ctrl.SetData(new VoltageStabilityDataCollection { new VoltageStabilityData { ID = "Bus1" } });
        grid[0, 0].Value = true;
        grid.EndEdit();
        Assert.True(ctrl.GetData()[0].Study);
        form.Close();
    }

    [Fact]
    public void MotorCurve_PasteStopsAtThePointLimit()
    {
        MotorThermalCurvePointsGrid grid = new MotorThermalCurvePointsGrid();
        grid.SetMaxThermalCurvePoints(2);
        MotorThermalCurvePoints points = new MotorThermalCurvePoints();
        for (int i = 1; i <= 3; i++) points.Add(new MotorThermalCurvePoint { time = i, current = 100 * i });
        grid.PastePoints(points);
        MotorThermalCurvePoints back = grid.GetThermalCurvePoints();
        Assert.Equal(2, back.Count);
        Assert.Equal(200, back[1].current);
        Assert.Contains("t=10 s  I=300 %", Run("MotorThermalCurvePointsGrid", Csv("Time,Current\n1\t600\n10\t300\n")));
    }

    [Fact]
    public void TimeDial_AddManyLoadsTheFlagsGiven()
    {
        OlrlibTccTimeDial grid = new OlrlibTccTimeDial();
        object[] row = new object[32];
        grid.AddMany(new object[,] { { 1f, 0.2f, 2f, 1f, 0f, 0f } });
        grid.GetRowValue(0, ref row);
        Assert.Equal(new object[] { true, false }, row.Skip(3).Take(2).ToArray());
        grid.AddMany(new object[,] { { 1f, 0.2f, 2f, 0f, 0f, 0f } });
        grid.GetRowValue(0, ref row);
        Assert.Equal(false, row[3]);
    }

    [Fact]
    public void RelaySources_AddManyWithTheDataColumnsOnlyLeavesTheFlags()
    {
        RelaySourceDefinition grid = new RelaySourceDefinition();
        object[] row = new object[6];
        grid.AddMany(new object[,] { { "CT1", "Voltage", "Bus 1" } });
        grid.GetRowValue(0, ref row);
        Assert.Equal(new object[] { "CT1", "Voltage", "Bus 1", false, false, false }, row);
    }

    [Fact]
    public void FilterCombo_ItemsAreOnlyThoseAdded()
    {
        string output = Run("CFilterComboBox", Csv(Rows)).Replace("\r", "");
        Assert.Contains("items: B1,L2,T3\n", output);
        Assert.Contains("checked: L2,T3\n", output);
        Assert.Contains("unchecked: B1\n", output);
    }

    [Fact]
    public void FilterList_SearchNarrowsTheItemsAndKeepsChecks()
    {
        CFilterCtrl ctrl = new CFilterCtrl();
        ctrl.Items.Clear();
        ctrl.AddItems(new[] { DataGridViewAutoFilterColumnHeaderCell.SELECT_ALL, "Bus 1", "Bus 2", "Line" });
        ctrl.SetItemChecked(2, true);
        TextBox search = (TextBox)typeof(CFilterCtrl).GetField("edtSearch", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ctrl);
        search.Text = "bus";
        Assert.Equal(new[] { DataGridViewAutoFilterColumnHeaderCell.SELECT_ALL, "Bus 1", "Bus 2" }, ctrl.Items.Cast<TreeNode>().Select(n => n.Text).ToArray());
        Assert.True(ctrl.GetItemChecked(2));
        search.Text = "";
        Assert.Equal(4, ctrl.Items.Count);
    }

    [Fact]
    public void DataTableCell_SetValueConvertsToTheColumnType()
    {
        ExDataGridView grid = new ExDataGridView();
        grid.AllowUserToAddRows = false;
        grid.Columns.Add(new DataGridViewTextBoxColumn { ValueType = typeof(int) });
        grid.Rows.Add();
        CLordelinDtData data = new CLordelinDtData();
        data.Put("42");
        new LordelinDtCell(grid, 0, 0).SetValue(data);
        Assert.Equal(42, grid[0, 0].Value);
        new LordelinDtCell(grid, 5, 0).SetValue(data);
    }

    [Fact]
    public void Matrix_NewRowKeepsTheGridWidthAndACopyKeepsEveryCell()
    {
        Matrix grid = new Matrix();
        grid.PutItem("wide", 0, 4);
        grid.PutItem("next", 1, 0);
        Assert.Equal(5, grid.GetColCount());
        string text = null;
        new Matrix(grid).GetItem(ref text, 0, 4);
        Assert.Equal("wide", text);
    }

    [Fact]
    public void Matrix_FloatsCompareByValue()
    {
        Assert.True(new Matrix(2.5f).op_Equality(new Matrix(2.5f)));
        Matrix a = new Matrix(), b = new Matrix();
        a.PutItem(1.5f, 0, 0);
        b.PutItem(2.5f, 0, 0);
        Assert.False(a.op_Equality(b));
    }

    [Fact]
    public void ImageColumn_CellValueIndexesTheColumnImages()
    {
        ExDataGridView grid = new ExDataGridView();
        grid.AllowUserToAddRows = false;
        ExDataGridViewImageColumn column = new ExDataGridViewImageColumn();
        System.Drawing.Bitmap first = new System.Drawing.Bitmap(2, 2), second = new System.Drawing.Bitmap(2, 2);
        column.AppendImage(first);
        column.AppendImage(null);
        column.AppendImage(second);
        grid.Columns.Add(column);
        grid.Rows.Add();
        grid[0, 0].Value = 1;
        Assert.Same(second, grid[0, 0].FormattedValue);
        grid[0, 0].Value = 7;
        Assert.Null(grid[0, 0].FormattedValue);
    }
}
