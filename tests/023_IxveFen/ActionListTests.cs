using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using IxveFen;
using MainApp;
using Xunit;

public class ActionListTests
{
    static DataTable Table()
    {
        return Verbs.ActionListTable(new[]
        {
            new[] { "A1", "Bus", "Add", "false" },
            new[] { "A2", "Cable", "Modify", "false" },
            new[] { "A3", "Eq. Cable", "Delete", "true" },
            new[] { "A4", "Eq. Cable", "Modify", "false" },
            new[] { "A5", "Load", "Rename", "true" },
        });
    }

    static bool Accept(DataTable dt, string item) { return (bool)dt.Rows.Find(new object[] { item, dt.Select("ItemNo = '" + item + "'")[0]["ActionType"] })["Accept"]; }

    [Fact]
    public void Continue_WritesPerKindChoicesAndDumpsterIntoTheCallersTable()
    {
        DataTable dt = Table();
        using (ActionList form = new ActionList(ref dt, false, "MSExcel"))
        {
            form.Show();
            FormDriver.Apply(form, "btnAcAdd");
            FormDriver.Apply(form, "btnAcModify");
            FormDriver.Apply(form, "btnRRename");
            FormDriver.Apply(form, "chkDumpster");
            FormDriver.Apply(form, "btnContinue");
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.True(form.AddToDumpster);
        }
        Assert.True(Accept(dt, "A1"));
        Assert.True(Accept(dt, "A2"));
        Assert.True(Accept(dt, "A3"));   // deletes untouched
        Assert.True(Accept(dt, "A4"));
        Assert.True(Accept(dt, "A5"));   // 005 opens it with renames off: the reject-rename button does nothing
    }

    [Fact]
    public void EquipmentCableRows_OnlyModifyRowsTakeATick_AndRowsAreNeverDeleted()
    {
        DataTable dt = Table();
        using (ActionList form = new ActionList(ref dt, false, "MSExcel"))
        {
            form.Show();
            UltraGrid grid = (UltraGrid)FormDriver.Find(form, "ugActionList");
            UltraGridRow delete = grid.Rows.First(r => r.Cells["ItemNo"].Text == "A3");
            UltraGridRow modify = grid.Rows.First(r => r.Cells["ItemNo"].Text == "A4");
            Assert.False(grid.EditCell(delete.Cells["Accept"], false));
            Assert.True(grid.EditCell(modify.Cells["Accept"], true));
            Assert.False(grid.DeleteRows(new[] { modify }));
            FormDriver.Apply(form, "btnCancel");
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
        }
        Assert.Equal(5, dt.Rows.Count);
        Assert.True(Accept(dt, "A3"));
        Assert.True(Accept(dt, "A4"));
    }

    [Fact]
    public void TickingARow_CarriesTheTickToItsRelatedRow()
    {
        DataTable dt = Verbs.ActionListTable(new[]
        {
            new[] { "A7", "Bus", "Add", "false" },
            new[] { "BUS001A7", "Bus", "Modify", "false" },
            new[] { "BUS001A8", "Bus", "Modify", "false" },
        });
        using (ActionList form = new ActionList(ref dt, false, "MSExcel"))
        {
            form.Show();
            UltraGrid grid = (UltraGrid)FormDriver.Find(form, "ugActionList");
            Assert.True(grid.EditCell(grid.Rows[0].Cells["Accept"], true));
            form.Close();
        }
        Assert.True((bool)dt.Rows[0]["Accept"]);
        Assert.True((bool)dt.Rows[1]["Accept"]);
        Assert.False((bool)dt.Rows[2]["Accept"]);
    }

    [Fact]
    public void Spel_TickingTheFirstOfTwoRowsOfAnItem_CarriesTheTickToTheOther()
    {
        DataTable dt = Verbs.ActionListTable(new[]
        {
            new[] { "A7", "Bus", "Add", "false" },
            new[] { "A7", "Bus", "Modify", "false" },
        });
        using (ActionList form = new ActionList(ref dt, false, "SPEL"))
        {
            form.Show();
            UltraGrid grid = (UltraGrid)FormDriver.Find(form, "ugActionList");
            Assert.True(grid.EditCell(grid.Rows[0].Cells["Accept"], true));
            form.Close();
        }
        Assert.True((bool)dt.Rows[0]["Accept"]);
        Assert.True((bool)dt.Rows[1]["Accept"]);
    }
}
