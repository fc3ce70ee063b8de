using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyneLin.Mpet;
using CyneLin.Trax.RollingStock;
using MainApp;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CyneLinTests
{
    const string Library =
        "<libraries><lib ansi='true' ac='true' selectedMfr='Alpha' selectedMdl='BC10'>" +
        "<mfr name='Alpha'><model name='AX44' type='Locomotive' typeInt='0' tractMotor='true'>" +
        "<plate i='85' group='General' name='GeneralLength' value='22000'/>" +
        "<curve list='tract' name='TE' curveType='Points'><pt a='40' b='0'/><pt a='30' b='20'/></curve></model>" +
        "<model name='BC10' type='Box Car' typeInt='5'/></mfr><mfr name='Beta'><model name='P7' type='Passenger' typeInt='2'/></mfr></lib>" +
        "<lib ansi='false' ac='false'><mfr name='Gamma'><model name='G1' type='Coach' typeInt='3'/></mfr></lib></libraries>";

    static string Xml()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string path = Path.Combine(dir, "lib.xml");
        File.WriteAllText(path, Library);
        return path;
    }

    static string Run(params string[] args)
    {
        TextWriter old = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try { Assert.Equal(0, Verbs.cynelin(args)); }
        finally { Console.SetOut(old); }
        return output.ToString().Replace("\r", "");
    }

    static T Find<T>(Control form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true)[0];
    }

    [Fact]
    public void LibraryJob_FiltersByTypeAndStandardAndHandsTheArrayBack()
    {
        string byType = Run(Xml(), "type=5");
        Assert.Contains("Manufacturers: Alpha, Beta\nModels: BC10\n", byType);
        string iecDc = Run(Xml(), "iec", "dc");
        Assert.Contains("Manufacturers: Gamma\nModels: G1\n", iecDc);
        Assert.Contains("IEC DC: Gamma\n  G1 [Coach]", iecDc);
        Assert.Contains("    GeneralLength = 22000\n    tractive TE: 40@0 30@20", iecDc);
    }

    [Fact]
    public void QuickPick_WritesTheChoiceIntoTheActiveLibraryOnly()
    {
        Assert.Contains("Selected: Alpha / BC10 ANSI AC", Run(Xml(), "qp"));
        string picked = Run(Xml(), "qp", "0");
        Assert.Contains("Selected: Alpha / AX44 ANSI AC", picked);
        Assert.Single(picked.Split('\n').Where(l => l.StartsWith("Selected:")));
    }

    [Fact]
    public void QuickPick_OpensWhenTheSlugsFilterHidesEveryModel()
    {
        TrainRollingStockSelectorQP qp = new TrainRollingStockSelectorQP();
        try
        {
            qp.WrapSetData(Verbs.ReadRollingStockXml(Xml()));
            qp.SlugsCheckBox = true;
            qp.Show();
            Application.DoEvents();
            Assert.True(Find<CheckedListBox>(qp, "FilterCKLB").GetItemChecked(1));
            Assert.Empty(Find<ListBox>(qp, "ModelsLB").Items);
        }
        finally { qp.Dispose(); }
    }

    [Fact]
    public void NameDialogs_RefuseBlankAndTakenNamesButKeepTheEditedOwnName()
    {
        HashSet<string> taken = new HashSet<string> { "alpha", "beta" };
        MfrCopy copy = new MfrCopy("Alpha") { ExistingNames = taken };
        MfrAddEdit edit = new MfrAddEdit(false, "Alpha", "r", "l", false, true) { ExistingNames = taken };
        try
        {
            copy.Show();
            Find<TextBox>(copy, "CopyToTB").Text = "BETA";
            Find<Button>(copy, "OkBTN").PerformClick();
            Assert.NotEqual(DialogResult.OK, copy.DialogResult);
            Assert.Contains("already exists", Find<Label>(copy, "ErrorLBL").Text);
            Find<TextBox>(copy, "CopyToTB").Text = " ";
            Find<Button>(copy, "OkBTN").PerformClick();
            Assert.NotEqual(DialogResult.OK, copy.DialogResult);
            Find<TextBox>(copy, "CopyToTB").Text = "Alpha 2";
            Find<Button>(copy, "OkBTN").PerformClick();
            Assert.Equal(DialogResult.OK, copy.DialogResult);
            Assert.Equal("Alpha 2", copy.CopyTo);

            edit.Show();
            Find<TextBox>(edit, "NameTB").Text = "ALPHA";
            Find<Button>(edit, "OkBTN").PerformClick();
            Assert.Equal(DialogResult.OK, edit.DialogResult);
            string name, reference, link; bool etap, locked;
            edit.GetData(out name, out reference, out link, out etap, out locked);
            Assert.Equal("ALPHA", name);
            Assert.True(locked);
        }
        finally { copy.Dispose(); edit.Dispose(); }
    }

    [Fact]
    public void ModelDialog_ReturnsTypeTextAndIndexOfTheFilterList()
    {
        ModelEditInfo dlg = new ModelEditInfo(true, "Alpha", "BC10", false, false, false, "", "Box Car", "", "", "", false, 5);
        try
        {
            dlg.Show();
            Find<ComboBox>(dlg, "TypeCB").SelectedIndex = 9;
            string name, reference, type, brand, link, descr; bool mfrLocked, etap, locked, motor; int typeInt;
            dlg.GetData(out name, out mfrLocked, out etap, out locked, out reference, out typeInt, out type, out brand, out link, out descr, out motor);
            Assert.Equal(9, typeInt);
            Assert.Equal("Tank Car", type);
        }
        finally { dlg.Dispose(); }
    }

    [Fact]
    public void ManufacturerClone_IsDeepAndDeleteEmptiesTheRemovedModel()
    {
        RollingStockLib[] rsl = Verbs.ReadRollingStockXml(Xml());
        Manufacturer alpha = rsl[0].mfrs[0];
        Manufacturer copy = new Manufacturer();
        copy.Clone(alpha);
        copy.mdls[0].tractEffort.characList[0].speedList[0].str1 = "99";
        copy.mdls[0].namePlate.groupNameValueList[85].str3 = "1";
        Assert.Equal("40", alpha.mdls[0].tractEffort.characList[0].speedList[0].str1);
        Assert.Equal("22000", alpha.mdls[0].namePlate.groupNameValueList[85].str3);

        Model removed = alpha.mdls[0];
        alpha.DeleteModel(0);
        Assert.Equal("BC10", alpha.mdls[0].mdlName);
        Assert.Null(removed.namePlate.groupNameValueList);
        Assert.Empty(removed.tractEffort.characList);
    }

    [Fact]
    public void ModelClone_CopiesANewModelWithItsTypeAndMotor()
    {
        Model copy = new Model();
        copy.Clone(new Model { mdlName = "N1", typeInt = 5, tractMotor = true });
        Assert.Equal(5, copy.typeInt);
        Assert.True(copy.tractMotor);
        Assert.Empty(copy.docs);
    }

    [Fact]
    public void ParametersJob_OkWritesTheNamePlateBackIntoTheModel()
    {
        Model mdl = Verbs.ReadRollingStockXml(Xml())[0].mfrs[0].mdls[0];
        EditParameters dlg = new EditParameters(mdl, true, true);
        try
        {
            dlg.Show();
            Application.DoEvents();
            PropertyGridEx.PropertyGridEx grid = Find<PropertyGridEx.PropertyGridEx>(dlg, "PropertyGrid");
            Assert.Equal("22000", grid.Item.First(p => p.PropertyName == "GeneralLength").Value);
            grid.Item.First(p => p.PropertyName == "GeneralLength").Value = "23500";
            Find<Button>(dlg, "OkBTN").PerformClick();
            Assert.Equal(DialogResult.OK, dlg.DialogResult);
            Model back;
            dlg.GetData(out back);
            Assert.Same(mdl, back);
            Assert.Equal("GeneralLength", back.namePlate.groupNameValueList[85].str2);
            Assert.Equal("23500", back.namePlate.groupNameValueList[85].str3);
            Assert.Equal(new[] { "40", "30" }, back.tractEffort.characList[0].speedList.Select(t => t.str1));
        }
        finally { dlg.Dispose(); }
    }

    [Fact]
    public void PointsJob_AddsAZeroRowAndClosesWithOk()
    {
        Assert.Contains("DialogResult: OK\n40 @ 0\n30 @ 20\n0 @ 0\n", Run("points", "40@0", "30@20"));
    }

    [Fact]
    public void MpetJob_DefaultsRoundTripAndEditedRowsReturn()
    {
        string output = Run("mpet", "0=1.5:2.25");
        Assert.Contains("S100=100 Rr100=1.5 Xr100=2.25 S90=90 Rr90=0", output);
        List<NonLinear> list = new List<NonLinear> { new NonLinear { S100 = 0, Rr100 = 3, Xr100 = 4 } };
        MotorCktNonLinear dlg = new MotorCktNonLinear();
        try
        {
            dlg.GridAddData(0, ref list);
            Assert.True(dlg.GridGetData(0, ref list));
            Assert.Single(list);
            Assert.Equal(100f, list[0].S100);
            Assert.Equal(3f, list[0].Rr100);
        }
        finally { dlg.Dispose(); }
    }
}
