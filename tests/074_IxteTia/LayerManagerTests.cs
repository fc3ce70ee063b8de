using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using IxteTia;
using MainApp;
using QuadeVex;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Xunit;

public class LayerManagerTests
{
    static string NewDir(out string layers)
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        layers = Path.Combine(dir, "layers.txt");
        File.WriteAllText(layers, "1;Transmission;255,0,0\n2;Primary Distribution;0,0,255\n4;Transmission Results;10,10,10\n");
        return Path.Combine(dir, "themes");
    }

    static LORDELINLayerData Layer(string dir, string theme, int number)
    {
        ThemeManager manager = new ThemeManager(new ThemeHost(dir));
        manager.Load();
        return manager.GetTheme(theme).ThemeGIS.aryLayer.Cast<LORDELINLayerData>().Single(l => l.nLayerNo == number);
    }

    static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    [Fact]
    public void HostApi_BufferedLayerChangesLandInTheNewTheme()
    {
        string layers;
        string dir = NewDir(out layers);
        Assert.Equal(0, Verbs.gislayers(new[] { dir, MyGlobal.DefaultThemeName, "new", "load:" + layers, "apply",
            "color:2:9,8,7", "lock:2:true", "visible:1:false", "flush" }));
        Assert.Equal(new[] { MyGlobal.DefaultThemeName, "Modified Default1" }, StaticUtility.EnumThemeName(dir));
        LORDELINLayerData two = Layer(dir, "Modified Default1", 2);
        Assert.Equal(new[] { 9, 8, 7 }, new[] { two.R, two.G, two.B });
        Assert.True(two.bIsLayerLocked);
        Assert.False(Layer(dir, "Modified Default1", 1).bIsLayerVisible);
        Assert.Equal(255, Layer(dir, "Modified Default1", 1).R);
        // Nothing buffered: flushing again changes nothing and succeeds.
        Assert.True(StaticUtility.FlushChanges(dir));
    }

    [Fact]
    public void LayerEditing_GridEditsAreKeptInRangeAndSaved()
    {
        string layers;
        string dir = NewDir(out layers);
        Directory.CreateDirectory(dir);
        ThemeManager manager = new ThemeManager(new ThemeHost(dir));
        Verbs.gislayers(new[] { dir, MyGlobal.DefaultThemeName, "new" });
        manager.Load();
        LayerManagerHost host = new LayerManagerHost(dir);
        using (IxteTiaHostDlg dlg = new IxteTiaHostDlg(host, manager))
        {
            host.Dialog = dlg;
            dlg.SelectTheme("Modified Default1");
            ArrayList colors = new ArrayList();
            dlg.MainCtrl.LoadThemeDataSet(Verbs_ReadLayers(layers), ref colors);
            dlg.MainCtrl.UpdateEditor();

            object standard = Field<object>(dlg.MainCtrl, "pageStandard");
            GridGroupingControl grid = Field<GridGroupingControl>(standard, "gridGroupingStandard1");
            Syncfusion.Grouping.Record transmission = grid.Table.Records.Single(r => (string)r.GetValue("Layer") == "Transmission");
            transmission.SetValue("Size", 50);
            Assert.Equal(12f, Convert.ToSingle(transmission.GetValue("Size")));
            transmission.SetValue("Color", Color.Green);

            GridGroupingControl phases = Field<GridGroupingControl>(Field<object>(dlg.MainCtrl, "pagePhase"), "gridGroupingPhase");
            Syncfusion.Grouping.Record abc = phases.Table.Records.Single(r => (string)r.GetValue("Phase") == "ABC");
            abc.SetValue("Color", Color.Purple);

            Assert.True(dlg.Apply());
            Assert.Equal(1, host.Applied);
        }
        LORDELINLayerData one = Layer(dir, "Modified Default1", 1);
        Assert.Equal(12.0, one.nLineTickness);
        Assert.Equal(Color.Green.G, one.G);
        ThemeManager reread = new ThemeManager(new ThemeHost(dir));
        reread.Load();
        Assert.Equal(Color.Purple.ToArgb(), reread.GetTheme("Modified Default1").Colors[(int)ThemeColorIndexEnum.Color_3P].Color.ToArgb());
    }

    static BELMEREXThemeData Verbs_ReadLayers(string file)
    {
        return (BELMEREXThemeData)typeof(Verbs).GetMethod("ReadLayers", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { file });
    }
}
