using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using LorraTix;
using MainApp;
using QuadeVex;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Xunit;

public class ThemeTests
{
    const string Default = "NORRITIX (Default)";

    static string NewDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    static ThemeManager Manager(string dir)
    {
        ThemeManager manager = new ThemeManager(new ThemeHost(dir));
        manager.Load();
        return manager;
    }

    static System.Collections.Generic.List<string> Names(ThemeManager manager)
    {
        System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
        IEnumerator e = manager.ThemeNames;
        while (e.MoveNext()) names.Add(e.Current.ToString());
        return names;
    }

    static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    [Fact]
    public void ThemeStore_SaveAsLoadAndPurge()
    {
        string dir = NewDir();
        ThemeManager manager = Manager(dir);
        ThemeData night = manager.CloneTheme(Default);
        night.GridSize = 24;
        manager.SaveThemeAs("Night", night);
        Assert.True(File.Exists(Path.Combine(dir, "Night.oth")));

        ThemeManager reread = Manager(dir);
        Assert.Contains("Night", Names(reread));
        Assert.Equal(24, reread.GetTheme("Night").GridSize);

        reread.PurgeTheme("Night");
        Assert.False(File.Exists(Path.Combine(dir, "Night.oth")));
        Assert.DoesNotContain("Night", Names(reread));
    }

    [Fact]
    public void ThemeStore_DefaultIsSavedUnderAnotherNameWithoutTheKey()
    {
        string dir = NewDir();
        ThemeManager manager = Manager(dir);
        Assert.True(manager.SaveThemes());
        Assert.Empty(Directory.GetFiles(dir, "*.oth"));
        manager.SaveAndUpdate(Default, manager.CloneTheme(Default));
        Assert.True(File.Exists(Path.Combine(dir, "Modified Default.oth")));
        Assert.False(File.Exists(Path.Combine(dir, Default + ".oth")));
        // A theme file copied under a new name is known by its file name.
        File.Copy(Path.Combine(dir, "Modified Default.oth"), Path.Combine(dir, "Copy.oth"));
        Assert.Contains("Copy", Names(Manager(dir)));
    }

    [Fact]
    public void ThemeEditor_ApplySavesEditedColourAndAppliesTheme()
    {
        string dir = NewDir();
        ThemeManager manager = Manager(dir);
        manager.SaveThemeAs("Day", manager.CloneTheme(Default));
        ArrayList colors = new ArrayList();
        using (ThemeEditor editor = new ThemeEditor())
        {
            Call(editor, "Initialize", manager, "Day", false, true, colors);
            ColorPickerButton alarm = Field<ColorPickerButton>(editor, "comboBoxNORRITIXAlarm");
            alarm.SelectColor(Color.Orange);
            GridGroupingControl layers = Field<GridGroupingControl>(Field<PageOLVLayer>(editor, "pageOLVLayer"), "gridGroupingOLVLayers");
            Syncfusion.Grouping.Record legend = System.Linq.Enumerable.Single(layers.Table.Records, r => (OLVLayerIndexEnum)r.GetValue("Index") == OLVLayerIndexEnum.Legend);
            legend.SetValue("Zoom", 99);
            legend.SetValue("Trans.", -5f);
            Call(editor, "buttonApply_Click", editor, EventArgs.Empty);
        }
        ThemeData day = Manager(dir).GetTheme("Day");
        OLVLayer saved = System.Linq.Enumerable.Single(System.Linq.Enumerable.Cast<OLVLayer>(day.OLVLayers), l => l.Index == OLVLayerIndexEnum.Legend);
        Assert.Equal(22, saved.ZoomLevel);
        Assert.Equal(0f, saved.Transparency);
        Assert.Equal(Color.Orange.ToArgb(), day.Colors[(int)ThemeColorIndexEnum.ETAP_Alarm].Color.ToArgb());
        Assert.Contains("SetTheme Day", ((ThemeHost)manager.Callback).Log);
    }

    [Fact]
    public void ThemeEditor_DeleteSelectsDefaultAndRemovesTheTheme()
    {
        string dir = NewDir();
        ThemeManager manager = Manager(dir);
        manager.SaveThemeAs("Day", manager.CloneTheme(Default));
        using (ThemeEditor editor = new ThemeEditor())
        {
            Call(editor, "Initialize", manager, "Day", false, true, new ArrayList());
            Call(editor, "buttonDelete_Click", editor, EventArgs.Empty);
            Assert.Equal(Default, Field<System.Windows.Forms.ComboBox>(editor, "comboBoxThemeName").SelectedItem);
            Assert.True(Field<System.Windows.Forms.Button>(editor, "buttonOK").Enabled);
            Call(editor, "buttonApply_Click", editor, EventArgs.Empty);
        }
        Assert.False(File.Exists(Path.Combine(dir, "Day.oth")));
    }

    [Fact]
    public void SelectPresentations_ReturnsTheChosenNames()
    {
        using (SelectPresentationsDlg dlg = new SelectPresentationsDlg())
        {
            PropertyInfo presentations = typeof(SelectPresentationsDlg).GetProperty("Presentations", BindingFlags.NonPublic | BindingFlags.Instance);
            presentations.SetValue(dlg, new ArrayList { "OLV1", "OLV2", "OLV3" });
            Call(dlg, "buttonCheckAll_Click", dlg, EventArgs.Empty);
            Assert.Equal(3, ((ArrayList)presentations.GetValue(dlg)).Count);
            Call(dlg, "buttonUncheckAll_Click", dlg, EventArgs.Empty);
            Assert.Empty((ArrayList)presentations.GetValue(dlg));
        }
    }

    [Fact]
    public void PhaseList_WritesPensIntoTheThemeColours()
    {
        ThemeManager manager = Manager(NewDir());
        ThemeData theme = manager.CloneTheme(Default);
        BELMEREXPhaseData phase = new BELMEREXPhaseData { nType = (int)BELMEREXPhaseData.PhaseType.eAB, R = 1, G = 2, B = 3, fLineThickness = 4, nLineStyle = (int)PenStyles.Dot };
        theme.ThemeGIS.aryPhase.SetData(new System.Collections.Generic.List<BELMEREXPhaseData> { phase });
        IThemePen pen = (IThemePen)theme.Colors[(int)ThemeColorIndexEnum.Color_SP2AB];
        Assert.Equal(Color.FromArgb(1, 2, 3).ToArgb(), pen.Color.ToArgb());
        Assert.Equal(4f, pen.LineThickness);
        Assert.Equal(PenStyles.Dot, pen.Style);
        BELMEREXPhaseData back = theme.ThemeGIS.aryPhase[2];
        Assert.Equal((int)BELMEREXPhaseData.PhaseType.Phase2Wire2_PhaseAB, back.nType);
        Assert.Equal(3, back.B);
    }

    [Fact]
    public void PageHelper_FixesEditedValuesAndNamesLayers()
    {
        DataTable table = new DataTable();
        PageHelper.AddColumn(table, "Size", typeof(float));
        PageHelper.AddColumn(table, "Color", typeof(Color));
        table.Rows.Add(40f, Color.FromArgb(10, 1, 2, 3));
        GridGroupingControl grid = new GridGroupingControl { DataSource = table };
        Syncfusion.Grouping.Record record = grid.Table.Records[0];
        PageHelper.CheckAndFixLineThickness("Size", record);
        PageHelper.CheckAndFixColor("Color", record);
        PageHelper.ApplyRange(record, "Size", 5f, 2f);
        Assert.Equal(5f, (float)table.Rows[0]["Size"]);
        Assert.Equal(255, ((Color)table.Rows[0]["Color"]).A);

        PageHelper.PopulateLayerGroupNames();
        Assert.Equal("Transmission", PageHelper.LayerNameToAlias["Transmission Results"]);
        Assert.Equal("Track Junction", PageHelper.GetRealName("Track", "112. " + PageHelper.GroupTrackJunction));
        Assert.True(PageHelper.IsResultGroup("102. Results"));
        Assert.False(PageHelper.IsResultGroup("100. Segments"));
        Assert.True(PageHelper.IsTractionEquipment(PageHelper.TrackEquipGroupEx["Signal"]));
    }

    [Fact]
    public void ResultParameters_PrecisionPerUnitSurvivesSaving()
    {
        string dir = NewDir();
        ThemeManager manager = Manager(dir);
        ThemeData theme = manager.CloneTheme(Default);
        PowerResultParameter power = theme.ResultParameterData.PowerResult;
        power.Unit = PowerResultParameter.PR_Units.MW;
        power.PrecisionResult.Precision(0, 4);
        Assert.False(new ResultParameter(theme.ResultParameterData).Equals(new ResultParameter()));
        manager.SaveThemeAs("Precise", theme);
        PowerResultParameter reread = Manager(dir).GetTheme("Precise").ResultParameterData.PowerResult;
        Assert.Equal(PowerResultParameter.PR_Units.MW, reread.Unit);
        Assert.Equal(4, reread.PrecisionResult.Precision(0));
        Assert.Equal(4, reread.ResultPrecisionMW.Precision(0));
        Assert.NotEqual(4, reread.ResultPrecisionkW.Precision(0));
    }

    [Fact]
    public void CMathLib_InterpolatesAndIntersects()
    {
        PointF[] curve = { new PointF(0, 0), new PointF(10, 100), new PointF(20, 150) };
        Assert.Equal(50f, CMathLib.LinearInterpolate(5f, curve));
        Assert.Equal(125f, CMathLib.LinearInterpolate(15f, curve));
        PointF cross = PointF.Empty;
        Assert.True(CMathLib.CalculateIntecept(new PointF(0, 0), new PointF(10, 10), new PointF(0, 10), new PointF(10, 0), ref cross));
        Assert.Equal(5f, cross.X, 3);
        Assert.Equal(5f, cross.Y, 3);
        double x1, x2;
        Assert.True(CMathLib.QuadraticEquation(1, -3, 2, out x1, out x2));
        Assert.Equal(new[] { 1.0, 2.0 }, new[] { Math.Min(x1, x2), Math.Max(x1, x2) });
    }
    [Fact]
    public void CMathLib_WalksProjectsAndCrossesVerticalSegments()
    {
        Assert.Equal(new Point(0, 5), CMathLib.FindPointAtSpecifiedDistance(5, new[] { new PointF(0, 10), new PointF(0, 0) }));
        Assert.Equal(new PointF(3, 3), CMathLib.NearestPointInterpolate(new PointF(2, 4), new[] { new PointF(0, 0), new PointF(10, 10) }));
        PointF cross = PointF.Empty;
        Assert.True(CMathLib.CalculateInteceptLog(new PointF(1, 1), new PointF(100, 100), new PointF(10, 1), new PointF(10, 1000), ref cross));
        Assert.Equal(10f, cross.Y, 3);
        Assert.False(CMathLib.CalculateInteceptLog(new PointF(1, 1), new PointF(10, 10), new PointF(1, 10), new PointF(10, 100), ref cross));
    }

    [Fact]
    public void ThemePens_CopiesKeepThicknessAndActive()
    {
        IThemePen named = new ThemeNamedColorPen(ThemePenIndexEnum.Pen_SP2AB, Color.Red, PenStyles.Dot) { LineThickness = 4, Active = false };
        IThemePen unnamed = (IThemePen)Call(named, "ReplaceColor", Color.FromArgb(1, 2, 3));
        foreach (IThemePen pen in new[] { unnamed, (IThemePen)Call(unnamed, "ReplaceColor", Color.Red), (IThemePen)Call(named, "Clone"), (IThemePen)Call(unnamed, "Clone") })
        {
            Assert.Equal(4f, pen.LineThickness);
            Assert.False(pen.Active);
        }
    }

    [Fact]
    public void ThemeStore_RenameWithoutAHostKeepsTheDefault()
    {
        string dir = NewDir();
        ThemeManager manager = new ThemeManager(null);
        new ThemeManager(new ThemeHost(dir)); // the theme folder is shared, so this one points it at dir
        manager.SaveThemeAs("Day", manager.CloneTheme(Default));
        File.Move(Path.Combine(dir, "Day.oth"), Path.Combine(dir, "Night.oth"));
        Call(manager, "OnFileRenamed", manager, new RenamedEventArgs(WatcherChangeTypes.Renamed, dir, "Night.oth", "Day.oth"));
        Assert.Contains(Default, Names(manager));
        Assert.Contains("Night", Names(manager));
    }

    [Fact]
    public void PageArea_UpdateWritesOnlyTheLoadedAreas()
    {
        ThemeData theme = Manager(NewDir()).CloneTheme(Default);
        theme.AreaColors[2].IsUsed = true;
        bool changed = false;
        using (PageArea page = new PageArea())
        {
            page.Initialize(null);
            page.LoadAreaColors(theme.AreaColors);
            page.UpdateAreaColors(theme, ref changed);
        }
        Assert.False(changed);
        Assert.Equal("Silver", theme.AreaColors[1].AreaColor);
    }

    [Fact]
    public void ThemeEditor_PrecisionGridFollowsTheParameterAndDeletesOneRow()
    {
        string dir = NewDir();
        ThemeManager manager = Manager(dir);
        ThemeData day = manager.CloneTheme(Default);
        day.ResultParameterData.PowerResult.PrecisionResult.Range(5, 2000000);
        day.ResultParameterData.PowerResult.PrecisionResult.Range(6, 2000000);
        manager.SaveThemeAs("Day", day);
        using (ThemeEditor editor = new ThemeEditor())
        {
            Call(editor, "Initialize", manager, "Day", false, true, new ArrayList());
            System.Windows.Forms.DataGridView grid = Field<System.Windows.Forms.DataGridView>(editor, "dataGridViewResultPrecision");
            System.Windows.Forms.ListBox parameters = Field<System.Windows.Forms.ListBox>(editor, "ResultParameterListBox");
            Assert.Equal(7, grid.Rows.Count);
            parameters.SelectedIndex = (int)ResultParameter.Names.Voltage;
            Assert.Equal(6, grid.Rows.Count);
            grid.CurrentCell = grid.Rows[1].Cells[1];
            typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Delete) });
            Assert.Equal(5, grid.Rows.Count);
        }
    }
}
