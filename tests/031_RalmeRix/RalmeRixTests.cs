using System;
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
}
