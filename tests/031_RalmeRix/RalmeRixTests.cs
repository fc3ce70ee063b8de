using System;
using System.Collections;
using System.Data;
using System.Linq;
using RalmeRix;
using Syncfusion.Windows.Forms.Grid;
using Xunit;
using ZentaRa;

// The scheduler checks its RalmeRix and ETSnapshot connections (SqlClient) when its main window
// loads, so these tests start behind that call: access levels, schedule status mapping and the
// date cell type of the schedule grids.
public class RalmeRixTests
{
    [Theory]
    [InlineData("2", true)]
    [InlineData("3", true)]
    [InlineData("6", true)]
    [InlineData("8", true)]
    [InlineData("9", true)]
    [InlineData("5", false)]
    [InlineData("", false)]
    public void OnlyTheLauncherAccessLevelsAreValid(string level, bool valid)
    {
        ITSAccessLevelClass.ITSAccessLevel al = ITSAccessLevelClass.GetAccessLevel(level);
        Assert.Equal(valid, al != ITSAccessLevelClass.ITSAccessLevel.USER_INVALID_ACCESS_LEVEL);
    }

    [Theory]
    [InlineData(ScheduleStatus.Pending, InactiveType.Active)]
    [InlineData(ScheduleStatus.Expired, InactiveType.Expired)]
    [InlineData(ScheduleStatus.Inactive, InactiveType.Deactivated)]
    [InlineData(ScheduleStatus.ClosedAndNotActive, InactiveType.Deactivated)]
    public void ScheduleStatusGivesInactiveState(ScheduleStatus status, InactiveType expected)
    {
        Assert.Equal(expected, ScheduleForm.SafeGetInactiveEnum(status));
    }

    [Fact]
    public void AnythingButAStatusIsNewAndEditable()
    {
        Assert.Equal(InactiveType.New, ScheduleForm.SafeGetInactiveEnum("Active"));
        Assert.Equal(InactiveType.New, ScheduleForm.SafeGetInactiveEnum(null));
    }

    [Fact]
    public void DateCellsShowTheirValueInTheStyleFormat()
    {
        GridControl grid = new GridControl { RowCount = 1, ColCount = 1 };
        grid.CellModels.Add("DateTimePicker", new DateTimeCellModel(grid.Model));
        GridStyleInfo style = grid[1, 1];
        style.CellType = "DateTimePicker";
        style.Format = "yyyy-MM-dd HH:mm";
        style.CellValue = new DateTime(2024, 5, 6, 7, 8, 0);
        Assert.Equal("2024-05-06 07:08", DateTimeCellModel.FormatValue(style));

        DateTimeCellRenderer renderer = (DateTimeCellRenderer)grid.CellModels["DateTimePicker"].CreateRenderer(grid);
        System.Windows.Forms.DateTimePicker editor = renderer.CreateEditor(style);
        editor.Value = new DateTime(2024, 5, 7, 9, 0, 0);
        Assert.Equal(new DateTime(2024, 5, 7, 9, 0, 0), style.CellValue);

        style.CellValue = "not a date";
        Assert.Equal("not a date", DateTimeCellModel.FormatValue(style));
    }

    // Renaming stored schedules leaves their old names to be deleted on save; each removal from the
    // table moves the later rows up, and the schedules that stay keep finding their own rows.
    [Fact]
    public void SavingAfterRenamingTwoStoredSchedulesRemovesJustThose()
    {
        using (StoredSchedules form = new StoredSchedules("S1", "S2", "S3", "S4"))
        {
            form.SaveAfterRenaming("S1", "S2");
            Assert.Equal(new[] { "S3", "S4" }, form.TableNames);
            Assert.Equal(new[] { "S3", "S4" }, form.StoredNames);
            Assert.Equal(0, form.RowOf("S3"));
            Assert.Equal(1, form.RowOf("S4"));
        }
    }

    // The schedule window's stored state as LoadSchedules leaves it for a device's rows.
    class StoredSchedules : ScheduleForm
    {
        public StoredSchedules(params string[] names)
        {
            m_DBClient = new InterchangeClient();
            m_ScheduleTable = new DataTablePack(null, null, "ScheduleName") { dt = new DataTable() };
            foreach (string column in new[] { "ScheduleName", "ElementID1", "ElementID2", "StartUTC", "EndUTC", "Inactive", "UpdateTS", "Content" })
                m_ScheduleTable.dt.Columns.Add(column);
            foreach (string name in names)
            {
                DataRow row = m_ScheduleTable.dt.Rows.Add(name, "G1", "", null, null, null, null, "");
                Schedule S = new Schedule(row, string.Empty);
                m_ScheduleOrder[S.Key] = m_OriginalScheduleData.Count;
                m_OriginalScheduleData.Add(S);
            }
        }

        public void SaveAfterRenaming(params string[] names)
        {
            foreach (string name in names)
                RemoveScheduleName(name);
            CleanupSourceTable(new Hashtable());
        }

        public string[] TableNames { get { return m_ScheduleTable.dt.Rows.Cast<DataRow>().Select(r => (string)r["ScheduleName"]).ToArray(); } }
        public string[] StoredNames { get { return m_OriginalScheduleData.Select(S => S.ScheduleID).ToArray(); } }
        public int RowOf(string name) { return (int)m_ScheduleOrder[Schedule.CreateKey(name)]; }
    }
}
