using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using IxveFen;
using MainApp;
using Xunit;

public class MapDataGridTests
{
    static DataSet Map()
    {
        return Verbs.FieldMapDataSet(new[]
        {
            new[] { "Buses", "Bus", "BUSNAME", "" },
            new[] { "Buses", "Bus", "OtiGUID", "" },
            new[] { "Buses", "Bus", "", "BasekV" },
            new[] { "Loads", "Lumped Load", "LOADNAME", "" },
        });
    }

    static UltraGridRow Field(UltraGrid grid, string table, string field)
    {
        UltraGridRow t = grid.Rows.First(r => r.Cells["Table3P"].Text == table);
        t.Activated = true;
        return Verbs.Children(t).First(r => r.Cells["Field3P"].Text == field);
    }

    [Fact]
    public void ThirdPartyField_TakesOnlyAPropertyOfItsElement()
    {
        DataSet ds = Map();
        using (MapDataGrid form = new MapDataGrid(ref ds))
        {
            form.Show();
            UltraGrid grid = (UltraGrid)FormDriver.Find(form, "ugTableMap");
            Assert.True(grid.EditCell(Field(grid, "Buses", "BUSNAME").Cells["NORRITIXField"], "ID"));
            Assert.False(grid.EditCell(Field(grid, "Buses", "BUSNAME").Cells["NORRITIXField"], "NoSuchProperty"));
            FormDriver.Apply(form, "btnOK");
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
        Assert.Equal("ID", ds.Tables["FieldMap"].Select("Field3P = 'BUSNAME'")[0]["NORRITIXField"]);
    }

    [Fact]
    public void BlockedGuidField_IsRefused()
    {
        DataSet ds = Map();
        using (MapDataGrid form = new MapDataGrid(ref ds))
        {
            form.Show();
            UltraGrid grid = (UltraGrid)FormDriver.Find(form, "ugTableMap");
            UltraGridRow guid = Field(grid, "Buses", "OtiGUID");
            Assert.Equal(Activation.NoEdit, guid.Activation);
            Assert.False(grid.EditCell(guid.Cells["NORRITIXField"], "ID"));
            form.Close();
        }
    }

    [Fact]
    public void Save_DropsFieldRowsWithoutAThirdPartyField()
    {
        DataSet ds = Map();
        using (MapDataGrid form = new MapDataGrid(ref ds))
        {
            form.Show();
            FormDriver.Apply(form, "btnSave");
            form.Close();
        }
        DataRow[] live = ds.Tables["FieldMap"].Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToArray();
        Assert.Equal(3, live.Length);
        Assert.DoesNotContain(live, r => (string)r["Field3P"] == "");
    }
}
