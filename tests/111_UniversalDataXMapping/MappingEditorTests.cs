using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CalneTor;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Universal_DataX_Mapping;
using Xunit;

public class MappingEditorTests
{
    static T Get<T>(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (f != null) return (T)f.GetValue(o);
        }
        throw new MissingFieldException(name);
    }

    static string NewProject()
    {
        string dir = Path.Combine(Path.GetTempPath(), "i07_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    static Container Open(string dir, string module = "OSM", string name = "Demo")
    {
        Utils.ArgsObj args = new Utils.ArgsObj { ModuleName = module, ETAPProjectDir = dir, ETAPProjectName = name };
        return new Container(args);
    }

    [Fact]
    public void OpenModule_EmptyProject_CreatesTheProjectMappingAndLocksTheSource()
    {
        string dir = NewProject();
        using (Container c = Open(dir))
        {
            string file = Path.Combine(dir, "DataEx_eTrax", "Demo_eTrax.xml");
            Assert.True(File.Exists(file));
            ComboBox db = Get<ComboBox>(c, "dbCombobox");
            Assert.False(db.Enabled);
            Assert.Equal("OSM", db.SelectedItem);
            Assert.Equal("OSM", Get<ETAPMapping>(c, "etapMapping").DBName);
        }
    }
}

public class MappingEditorJobTests
{
    static T Get<T>(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (f != null) return (T)f.GetValue(o);
        }
        throw new MissingFieldException(name);
    }

    static object Call(object o, string name, params object[] args)
    {
        return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
    }

    /// <summary>A project whose OSM mapping holds one element, written the way the editor writes it.</summary>
    static string ProjectWithElement(out string file)
    {
        string dir = Path.Combine(Path.GetTempPath(), "i07_" + Guid.NewGuid().ToString("N"));
        file = Path.Combine(dir, "DataEx_eTrax", "Demo_eTrax.xml");
        ETAPMapping m = new ETAPMapping { DBName = "OSM", AlternateMappingFileDirectory = file };
        m.Elements.ElementList.Add(new CalneTor.Element { ThirdPartyElement = "highway", EtapElement = "Way", EtapType = SubType.Track });
        m.CreateXML(dir);
        return dir;
    }

    static ETAPMapping Read(string file)
    {
        using (StreamReader sr = new StreamReader(file))
            return (ETAPMapping)new System.Xml.Serialization.XmlSerializer(typeof(ETAPMapping)).Deserialize(sr);
    }

    [Fact]
    public void ElementMapping_SkipTickedAndSaved_WritesTheElementAndRaisesTheRevision()
    {
        string file;
        string dir = ProjectWithElement(out file);
        using (Container c = new Container(new Utils.ArgsObj { ModuleName = "OSM", ETAPProjectDir = dir, ETAPProjectName = "Demo" }))
        {
            c.Show();
            GridGroupingControl grid = Get<GridGroupingControl>(c, "gridGroupingControl1");
            Syncfusion.Grouping.Record rec = grid.Table.Records.Single();
            Assert.Equal("highway", rec.GetValue("Element"));
            Assert.Equal("Way", rec.GetValue("ETAP Element"));
            int row = rec.GetRowIndex();
            Assert.Equal(2, row);   // below the caption and the column header
            grid.RaiseCellClick(row, grid.TableDescriptor.VisibleColumns.IndexOf("Skip Mapping") + 1);
            rec.SetValue("Skip Mapping", true);   // the grid toggles the box after the click handlers
            Get<Button>(c, "saveButton").PerformClick();
        }
        ETAPMapping saved = Read(file);
        Assert.Equal(1, saved.RevNumber);
        CalneTor.Element el = saved.Elements.ElementList.Single();
        Assert.Equal(1, el.SkipMapping);
        Assert.Equal("Way", el.EtapElement);
    }

    [Fact]
    public void SelectAndRemove_EnablesExpandAndRedrawsTheGridWithoutTheElement()
    {
        string dir = Path.Combine(Path.GetTempPath(), "i07_" + Guid.NewGuid().ToString("N"));
        ETAPMapping m = new ETAPMapping { DBName = "CIM", AlternateMappingFileDirectory = Path.Combine(dir, "DataEx_CIM", "Demo_CIM.xml") };
        m.Elements.ElementList.Add(new CalneTor.Element { ThirdPartyElement = "ACLineSegment", EtapElement = "Cable", EtapType = SubType.Branch });
        m.Elements.ElementList.Add(new CalneTor.Element { ThirdPartyElement = "BusbarSection", EtapElement = "Bus", EtapType = SubType.Bus });
        m.CreateXML(dir);
        using (Container c = new Container(new Utils.ArgsObj { ModuleName = "CIM", ETAPProjectDir = dir, ETAPProjectName = "Demo" }))
        {
            c.Show();
            GridGroupingControl grid = Get<GridGroupingControl>(c, "gridGroupingControl1");
            int row = grid.Table.Records[0].GetRowIndex();
            grid.RaiseCellClick(row, 1);
            Assert.True(Get<Button>(c, "expandButton").Enabled);   // a selected element opens the property panel
            bool redrawn = false;
            Timer answer = new Timer { Interval = 100 };
            answer.Tick += delegate
            {
                Button ok = Application.OpenForms.Cast<Form>().Where(f => f.Modal).SelectMany(f => f.Controls.OfType<Button>()).FirstOrDefault(b => b.Text.Replace("&", "") == "OK");
                if (ok == null) return;
                answer.Dispose();
                ok.PerformClick();   // the question answered; the grid is redrawn once the element is gone
                grid.TableControl.Invalidated += delegate { redrawn = true; };
            };
            answer.Start();
            Get<Button>(c, "rmButton").PerformClick();
            Assert.True(redrawn);
            Assert.Equal("BusbarSection", grid.Table.Records.Single().GetValue("Element"));
        }
    }

    [Fact]
    public void Cancel_LeavesTheFileAsItWas()
    {
        string file;
        string dir = ProjectWithElement(out file);
        string before = File.ReadAllText(file);
        using (Container c = new Container(new Utils.ArgsObj { ModuleName = "OSM", ETAPProjectDir = dir, ETAPProjectName = "Demo" }))
        {
            c.Show();
            Get<Button>(c, "cancelButton").PerformClick();
            Assert.Equal(DialogResult.Cancel, c.DialogResult);
            Assert.False(c.OkToContinue);
        }
        Assert.Equal(before, File.ReadAllText(file));
    }

    [Fact]
    public void LogicCheck_ReportsWhatLogicMakesOfTheEquation()
    {
        using (LogicCheckForm f = new LogicCheckForm { ElementName = "Cable", LogicText = "2*3+1" })
        {
            Assert.Equal("7", f.CheckLogic());
            Assert.Equal("7", f.Result);
        }
    }

    [Fact]
    public void ModelLogic_OffersTheFunctionsOfTheElementsFunctionClass()
    {
        ModelLogic m = new ModelLogic("OSM");
        Assert.Contains("If", m.Functions.Cast<string>());
        Assert.False(string.IsNullOrEmpty(m.GetDescription("If")));
        m.FillFunctionList("InductionMotor");
        Assert.True(m.Functions.Count > new ModelLogic("OSM").Functions.Count);   // motor functions come on top of the base ones
        Assert.Equal("Operator +", m.GetDescription("+"));
    }

    [Fact]
    public void UserVariables_OkTakesTheNamedRowsOfTheGrid()
    {
        UserDefinition defs = new UserDefinition();
        defs.DefList.Add(new UserDef { Name = "kv", MappingLogic = "db(Voltage)" });
        using (UserDefVariableForm f = new UserDefVariableForm(defs, new DataBaseProp(), new System.Collections.Generic.HashSet<string>()))
        {
            f.Show();
            DataTable table = (DataTable)Get<GridGroupingControl>(f, "gridGroupingControl1").DataSource;
            table.Rows[1]["Name"] = "amps";
            table.Rows[1]["Mapping Logic"] = "2*kv";
            Call(f, "okButton_Click", f, EventArgs.Empty);
        }
        Assert.Equal(new[] { "kv", "amps" }, defs.DefList.Select(d => d.Name).ToArray());
        Assert.Equal("2*kv", defs.DefList[1].MappingLogic);
    }

    [Fact]
    public void SkipBox_ClickedOutsideTheSelectedRow_SkipsTheClickedElement()
    {
        string dir = Path.Combine(Path.GetTempPath(), "i07_" + Guid.NewGuid().ToString("N"));
        ETAPMapping m = new ETAPMapping { DBName = "CIM", AlternateMappingFileDirectory = Path.Combine(dir, "DataEx_CIM", "Demo_CIM.xml") };
        m.Elements.ElementList.Add(new CalneTor.Element { ThirdPartyElement = "ACLineSegment", EtapElement = "Cable", EtapType = SubType.Branch });
        m.Elements.ElementList.Add(new CalneTor.Element { ThirdPartyElement = "BusbarSection", EtapElement = "Bus", EtapType = SubType.Bus });
        m.CreateXML(dir);
        using (Container c = new Container(new Utils.ArgsObj { ModuleName = "CIM", ETAPProjectDir = dir, ETAPProjectName = "Demo" }))
        {
            c.Show();
            GridGroupingControl grid = Get<GridGroupingControl>(c, "gridGroupingControl1");
            grid.RaiseCellClick(grid.Table.Records.First(r => "ACLineSegment".Equals(r.GetValue("Element"))).GetRowIndex(), 1);
            int row = grid.Table.Records.First(r => "BusbarSection".Equals(r.GetValue("Element"))).GetRowIndex();
            Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs click = new Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs(row,
                grid.TableDescriptor.VisibleColumns.IndexOf("Skip Mapping") + 1, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Call(c, "gridGroupingControl1_TableControlCheckBoxClick", grid, new GridTableControlCellClickEventArgs(grid.TableControl, click));
            ETAPMapping edited = Get<ETAPMapping>(c, "etapMapping");
            Assert.Equal(1, edited.Elements.ElementList.Single(e => e.ThirdPartyElement == "BusbarSection").SkipMapping);
            Assert.Equal(0, edited.Elements.ElementList.Single(e => e.ThirdPartyElement == "ACLineSegment").SkipMapping);
        }
    }

    [Fact]
    public void UserVariables_DeleteOfAMappedCurrentVariable_KeepsIt()
    {
        UserDefinition defs = new UserDefinition();
        defs.DefList.Add(new UserDef { Name = "kv", MappingLogic = "db(Voltage)" });
        using (UserDefVariableForm f = new UserDefVariableForm(defs, new DataBaseProp(), new System.Collections.Generic.HashSet<string> { "kv" }))
        {
            f.Show();
            GridGroupingControl grid = Get<GridGroupingControl>(f, "gridGroupingControl1");
            grid.Table.SelectedRecords.Clear();
            grid.Table.CurrentRecord = grid.Table.Records.First(r => "kv".Equals(r.GetValue("Name")));
            Call(f, "deleteButton_Click", f, EventArgs.Empty);
            Assert.Single(((DataTable)grid.DataSource).Select("Name = 'kv'"));
        }
    }

    [Fact]
    public void ThirdPartyLists_ComeFromTheFieldMapDefaultsAndByReflection()
    {
        string dir = Path.Combine(Path.GetTempPath(), "i07_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllText(Path.Combine(dir, "FieldMap_Defaults.xml"),
            "<dataroot><FieldMap_Defaults><WSorTable3P>Motor</WSorTable3P><Field3P>HP</Field3P></FieldMap_Defaults>" +
            "<FieldMap_Defaults><WSorTable3P>Motor</WSorTable3P><Field3P>KV</Field3P></FieldMap_Defaults>" +
            "<FieldMap_Defaults><WSorTable3P>Cable</WSorTable3P></FieldMap_Defaults></dataroot>");
        string old = Helper.ETAPDir;
        Helper.ETAPDir = dir;
        try
        {
            Assert.Equal(new[] { "Motor", "Cable" }, Helper.GetThirdPartyDBElements("SmartPlant").ToArray());
            Assert.Equal(new[] { "HP", "KV" }, Helper.GetThirdPartyDBProps("SmartPlant")["Motor"].ToArray());
        }
        finally { Helper.ETAPDir = old; }
        Assert.NotEmpty(Helper.GetThirdPartyDBElements("CIM"));
        Assert.Contains("ACLineSegment", Helper.GetThirdPartyDBProps("CIM").Keys);
        Assert.NotEmpty(Helper.GetThirdPartyDBElements("MultiSpeak"));
        Assert.Null(Helper.GetThirdPartyDBElements("OSM"));
    }
}

public class PropertyMappingTests
{
    static T Get<T>(object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (f != null) return (T)f.GetValue(o);
        }
        throw new MissingFieldException(name);
    }

    [Fact]
    public void SelectingAnElement_FillsItsPropertiesAndSavesTheEquation()
    {
        string dir = Path.Combine(Path.GetTempPath(), "i07_" + Guid.NewGuid().ToString("N"));
        string file = Path.Combine(dir, "DataEx_PSSE", "Demo_PSSE.xml");
        ETAPMapping m = new ETAPMapping { DBName = "PSSE", AlternateMappingFileDirectory = file };
        m.Elements.ElementList.Add(new CalneTor.Element { ThirdPartyElement = "BUS", EtapElement = "Bus", EtapType = SubType.Bus });
        m.CreateXML(dir);
        using (Container c = new Container(new Utils.ArgsObj { ModuleName = "PSSE", ETAPProjectDir = dir, ETAPProjectName = "Demo" }))
        {
            c.Show();
            GridGroupingControl grid = Get<GridGroupingControl>(c, "gridGroupingControl1");
            grid.RaiseCellClick(grid.Table.Records.Single().GetRowIndex(), 1);
            Assert.Equal("Bus", Get<TextBox>(c, "etapElementText").Text);
            Get<Button>(c, "expandButton").PerformClick();   // shows the property and equation panel
            GridGroupingControl props = Get<GridGroupingControl>(c, "gridGroupingControl2");
            DataTable table = (DataTable)props.DataSource;
            Assert.NotNull(table);
            Assert.True(table.Rows.Count > 0);
            string prop = (string)table.Rows[0]["Name"];
            Syncfusion.Grouping.Record rec = props.Table.Records.First(r => prop.Equals(r.GetValue("Name")));
            props.RaiseCellClick(rec.GetRowIndex(), props.TableDescriptor.VisibleColumns.IndexOf("Logic") + 1);
            rec.SetValue("Logic", true);
            rec.SetValue("DB Name", "BASKV");
            rec.SetValue("Description", "Base kV");
            rec.SetValue("DB Unit", "kV");
            DataView logic = (DataView)props.Engine.SourceListSet["ChildTable"];
            logic.Table.Select("ParentName = '" + prop + "'")[0]["MappingLogic"] = "db(KV)*1000";
            // Copy the equation of this property and paste it onto the next one.
            string other = (string)table.Rows[1]["Name"];
            Syncfusion.Grouping.Record target = props.Table.Records.First(r => other.Equals(r.GetValue("Name")));
            Get<Button>(c, "copyButton").PerformClick();
            props.RaiseCellClick(target.GetRowIndex(), 1);
            Get<Button>(c, "pasteButton").PerformClick();
            Get<Button>(c, "saveButton").PerformClick();
            ETAPMapping saved;
            using (StreamReader sr = new StreamReader(file))
                saved = (ETAPMapping)new System.Xml.Serialization.XmlSerializer(typeof(ETAPMapping)).Deserialize(sr);
            CalneTor.Property p = saved.Properties.PropertiesList.Single(x => x.EtapProp == prop);
            Assert.Equal("db(KV)*1000", p.MappingLogic);
            Assert.Equal(1, p.LogicCheck);
            Assert.Equal("BUS", p.ThirdPartyElement);
            CalneTor.Property pasted = saved.Properties.PropertiesList.Single(x => x.EtapProp == other);
            Assert.Equal("db(KV)*1000", pasted.MappingLogic);
            Assert.Equal(1, pasted.LogicCheck);
            Assert.Equal("BASKV", pasted.ThirdPartyProp);
        }
    }

    [Fact]
    public void SmartPlantElement_GathersThePropsOfAllItsSubtypesAndLeavesTheirsAsTheyWere()
    {
        string dir = Path.Combine(Path.GetTempPath(), "i07_" + Guid.NewGuid().ToString("N"));
        // The SmartPlant editor gathers a parent's props from its subtypes; the module does not matter to that.
        using (Container c = new Container(new Utils.ArgsObj { ModuleName = "OSM", ETAPProjectDir = dir, ETAPProjectName = "Demo" }))
        {
            var map = Get<System.Collections.Generic.Dictionary<string, DataBaseProp>>(c, "propMapping");
            map["Bus_AC"] = new DataBaseProp { PropList = { new DBProp { Name = "kV" } } };
            map["Bus_DC"] = new DataBaseProp { PropList = { new DBProp { Name = "Amp" } } };
            DataBaseProp props = (DataBaseProp)typeof(Container).GetMethod("GetSPELChildProperties", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { "Bus" });
            Assert.Equal(new[] { "kV", "Amp" }, props.PropList.Select(p => p.Name));
            Assert.Equal(new[] { "kV" }, map["Bus_AC"].PropList.Select(p => p.Name));
        }
    }

    [Fact]
    public void SavedProperties_OfTwoElementsSharingAName_ReopenTickedAndOkWritesThemBack()
    {
        string dir = Path.Combine(Path.GetTempPath(), "i07_" + Guid.NewGuid().ToString("N"));
        string file = Path.Combine(dir, "DataEx_CIM", "Demo_CIM.xml");
        ETAPMapping m = new ETAPMapping { DBName = "CIM", AlternateMappingFileDirectory = file };
        m.Elements.ElementList.Add(new CalneTor.Element { ThirdPartyElement = "ACLineSegment", EtapElement = "Cable", EtapType = SubType.Branch });
        m.Elements.ElementList.Add(new CalneTor.Element { ThirdPartyElement = "BusbarSection", EtapElement = "Bus", EtapType = SubType.Bus });
        m.Properties.PropertiesList.Add(new CalneTor.Property("Bus", "BasekV", "BusbarSection") { ThirdPartyProp = "baseVoltage", LogicCheck = 1 });
        m.Properties.PropertiesList.Add(new CalneTor.Property("Cable", "BasekV", "ACLineSegment") { ThirdPartyProp = "baseVoltage", LogicCheck = 1 });
        m.CreateXML(dir);
        string written = null;
        for (int pass = 0; pass < 2; pass++)   // the second opening finds what the first OK wrote
        {
            using (Container c = new Container(new Utils.ArgsObj { ModuleName = "CIM", ETAPProjectDir = dir, ETAPProjectName = "Demo" }))
            {
                c.Show();
                GridGroupingControl grid = Get<GridGroupingControl>(c, "gridGroupingControl1");
                foreach (Syncfusion.Grouping.Record rec in grid.Table.Records)
                {
                    grid.RaiseCellClick(rec.GetRowIndex(), 1);
                    DataRow row = ((DataTable)Get<GridGroupingControl>(c, "gridGroupingControl2").DataSource).Select("Name = 'BasekV'").Single();
                    Assert.True((bool)row["Logic"]);
                    Assert.Equal("baseVoltage", row["DB Name"]);
                }
                Get<Button>(c, "okButton").PerformClick();   // Save stays disabled with no edit; OK writes the file
            }
            if (written != null)
                Assert.Equal(written, File.ReadAllText(file));
            written = File.ReadAllText(file);
        }
        ETAPMapping saved;
        using (StreamReader sr = new StreamReader(file))
            saved = (ETAPMapping)new System.Xml.Serialization.XmlSerializer(typeof(ETAPMapping)).Deserialize(sr);
        foreach (string element in new[] { "BusbarSection", "ACLineSegment" })
        {
            CalneTor.Property p = saved.Properties.PropertiesList.Single(x => x.EtapProp == "BasekV" && x.ThirdPartyElement == element);
            Assert.Equal(1, p.LogicCheck);
            Assert.Equal("baseVoltage", p.ThirdPartyProp);
            Assert.Equal("kV", p.EtapUnit);   // only the editor writes the unit, so the file was written again
        }
    }
}
