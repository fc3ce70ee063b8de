using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using MongoDB.Bson;
using PrideNo;
using TDUpdate;
using Xunit;

public class ExchangeTests : IDisposable
{
    private readonly string m_dir = Path.Combine(Path.GetTempPath(), "prideno-test-" + Guid.NewGuid().ToString("N"));

    public ExchangeTests()
    {
        Directory.CreateDirectory(m_dir);
        Environment.SetEnvironmentVariable("MONGODB_STANDIN_DATA", Path.Combine(m_dir, "mongo"));
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("MONGODB_STANDIN_DATA", null);
        Directory.Delete(m_dir, true);
    }

    private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    private static object Call(object target, string name, params object[] args)
    {
        Type t = target as Type ?? target.GetType();
        try { return t.GetMethod(name, Any, null, Array.ConvertAll(args, a => a.GetType()), null).Invoke(target is Type ? null : target, args); }
        catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
    }

    private static object Field(object target, string name)
    {
        Type t = target as Type ?? target.GetType();
        return t.GetField(name, Any).GetValue(target is Type ? null : target);
    }

    private static void SetField(object target, string name, object value)
    {
        Type t = target as Type ?? target.GetType();
        t.GetField(name, Any).SetValue(target is Type ? null : target, value);
    }

    /// <summary>A map with one dataset: two junctions joined by one primary conductor, in a geometric network.</summary>
    private string WriteMap()
    {
        string file = Path.Combine(m_dir, "feeder.mxd.xml");
        File.WriteAllText(file,
@"<MapDocument><Map Name='Layers' Units='3'><Dataset Name='Electric' Network='ElectricNet'>
  <FeatureClass Name='ElectricJunction' Alias='Electric Junction' ID='1' ShapeType='Point' FeatureType='SimpleJunction'>
    <Feature OID='1' Shape='0 0'/><Feature OID='2' Shape='100 0'/>
  </FeatureClass>
  <FeatureClass Name='PriOHConductor' Alias='Primary OH Conductor' ID='2' ShapeType='Polyline' FeatureType='SimpleEdge' SubtypeField='SUBTYPECD'>
    <Field Name='SUBTYPECD' Type='Integer'/><Field Name='FEEDERID' Type='String'/><Field Name='PHASEDESIGNATION' Type='Integer'/>
    <Subtype Code='1' Name='Single Phase'/><Subtype Code='3' Name='Three Phase'/>
    <Feature OID='7' Shape='0 0;50 10;100 0' SUBTYPECD='3' FEEDERID='F1' PHASEDESIGNATION='7'/>
  </FeatureClass>
</Dataset></Map></MapDocument>".Replace('\'', '"'));
        return file;
    }

    private DataEx StartAsMain(string map, string direction = "-e1")
    {
        // Main after the licence check: the arguments, then the project's GIS database.
        DataEx ex = new DataEx();
        // The storage file (-s) holds the area to read; with no points the whole map is read.
        string storage = Path.Combine(m_dir, "storage.xml");
        File.WriteAllText(storage, "<Storage/>");
        ex.ProcessArgs(new[] { "-s" + storage, "-d" + m_dir, "-nFeeder", "-h0", "-i" + Path.Combine(m_dir, "Feeder.mdb"), "-f" + map, "-mLayers", "-gElectricNet", direction });
        ETMongoDB mongo = new ETMongoDB((string)Field(typeof(DataEx), "m_Details").GetType().GetField("ProjectPath").GetValue(Field(typeof(DataEx), "m_Details")), "Feeder");
        Assert.True(mongo.StartMongo());
        mongo.DopDatabase();
        SetField(typeof(DataEx), "MongoDB", mongo);
        return ex;
    }

    [Fact]
    public void Licence_StandInRefusesEveryProduct_MainIsToldToShutDown()
    {
        string error = "";
        object[] args = { ESRI.ArcGIS.ProductCode.Desktop, error };
        bool ok = (bool)typeof(DataEx).GetMethod("CheckOutLic", Any).Invoke(null, args);
        Assert.False(ok);
        Assert.Contains("will shutdown", (string)args[1]);
    }

    [Fact]
    public void NewProjectImport_ReadsArgumentsAndFindsTheNamedMapFrame()
    {
        DataEx ex = StartAsMain(WriteMap());
        Assert.True((bool)Field(typeof(DataEx), "m_IsNewProject"));
        Assert.True(ex.ETAPPDEImport);
        // InitNewProject's first step: the map frame named by -m, and its units.
        Assert.Equal("0", Call(ex, "GetMapIndex"));
        Assert.Equal(3d, (double)Field(ex, "m_MapUnits"));
        // The next step copies the template .mdb and opens it through Jet (OleDb): the job is
        // followed up to there.
    }

    [Fact]
    public void Connectivity_SimpleEdgeRowNamesTheJunctionsAtItsEnds()
    {
        string map = WriteMap();
        DataEx ex = StartAsMain(map);
        var mc = (ESRI.ArcGIS.Controls.AxMapControl)Field(ex, "m_MC");
        mc.LoadMxFile(map);
        // What the project set-up leaves: the map's feature layers and the layers mapped to devices.
        SetField(ex, "m_FLayers", mc.Map.Layers[new ESRI.ArcGIS.esriSystem.UIDClass { Value = "{E156D7E5-22AF-11D3-9F99-00C04F6BC78E}" }, true]);
        SetField(ex, "m_htMappedFeatures", new System.Collections.Hashtable { { "Electric Junction", "DISTJUNCTION" }, { "Primary OH Conductor", "DISTLINE" } });
        // As CreateConsFromGeoNet begins: the class names by id, then the connection table.
        Call(ex, "SetFeatureClassNameAndIDs");
        Assert.True((bool)Call(ex, "InitConnectionDataSet"));
        SetField(ex, "m_htLineKV", new System.Collections.Hashtable());
        SetField(ex, "m_htUniqueOIDEquipIDList", new Dictionary<string, string> { { "7_2", "Line7" }, { "1_1", "J1" }, { "2_1", "J2" } });
        var edges = ((ESRI.ArcGIS.Carto.IFeatureLayer)mc.get_Layer(1)).FeatureClass;

        // The walk ends by releasing the host's cursor as a COM object, which the stand-in's
        // managed cursor is not: the rows are written before that call.
        var end = Assert.Throws<TargetInvocationException>(() => typeof(DataEx).GetMethod("CreateConnectionsForFeatureClass", Any, null,
            new[] { typeof(ESRI.ArcGIS.Geodatabase.IFeatureClass) }, null).Invoke(ex, new object[] { edges }));
        Assert.Contains("ReleaseComObject", end.InnerException.StackTrace);

        var cons = (Dictionary<string, List<GNConsData>>)Field(ex, "dictGNConData");
        GNConsData edge = cons["7_2"][0];
        Assert.Equal("Line7", edge.UID);
        Assert.Equal("1_1", edge.FromOID);
        Assert.Equal("2_1", edge.To1OID);
        // The same connections are in the project's GIS database, as TDUpdate reads them.
        Assert.Contains("2_1", new TDUpdateMongoDB(m_dir, "Feeder").GetConnectionsForElement("7_2"));
    }

    private class RasterLayer : ESRI.ArcGIS.Carto.ILayer
    {
        public string Name { get; set; }
        public bool Valid { get { return true; } }
        public bool Visible { get; set; }
    }

    [Fact]
    public void Connectivity_LayerWalkPassesOverALayerThatHoldsNoFeatures()
    {
        string map = Path.Combine(m_dir, "points.mxd.xml");
        File.WriteAllText(map,
@"<MapDocument><Map Name='Layers' Units='3'><Dataset Name='Electric' Network='ElectricNet'>
  <FeatureClass Name='ElectricJunction' Alias='Electric Junction' ID='1' ShapeType='Point' FeatureType='SimpleJunction'><Feature OID='1' Shape='0 0'/></FeatureClass>
  <FeatureClass Name='ServicePoint' Alias='Service Point' ID='3' ShapeType='Point' FeatureType='SimpleJunction'><Feature OID='4' Shape='50 0'/></FeatureClass>
</Dataset></Map></MapDocument>".Replace('\'', '"'));
        DataEx ex = StartAsMain(map);
        var mc = (ESRI.ArcGIS.Controls.AxMapControl)Field(ex, "m_MC");
        mc.LoadMxFile(map);
        // An image layer between the two junction layers.
        ((List<ESRI.ArcGIS.Carto.ILayer>)Field(mc.Map, "Layers_")).Insert(1, new RasterLayer { Name = "Photo" });
        SetField(ex, "m_FLayers", mc.Map.Layers[new ESRI.ArcGIS.esriSystem.UIDClass { Value = "{E156D7E5-22AF-11D3-9F99-00C04F6BC78E}" }, true]);
        SetField(ex, "m_htMappedFeatures", new System.Collections.Hashtable { { "Electric Junction", "DISTJUNCTION" }, { "Service Point", "DISTSPOTLOAD" } });
        SetField(ex, "m_LAYERS", new System.Collections.Specialized.StringCollection[18]);
        SetField(ex, "m_htUniqueOIDEquipIDList", new Dictionary<string, string>());

        Call(ex, "CreateConsFromGeoNet");

        var cons = (Dictionary<string, List<GNConsData>>)Field(ex, "dictGNConData");
        Assert.True(cons.ContainsKey("1_1"));
        Assert.True(cons.ContainsKey("4_3"));
    }

    [Fact]
    public void Connectivity_BusBarsJoinedAtAJunctionAreMergedInEveryBusBarLayer()
    {
        string map = Path.Combine(m_dir, "busbars.mxd.xml");
        File.WriteAllText(map,
@"<MapDocument><Map Name='Layers' Units='3'><Dataset Name='Electric' Network='ElectricNet'>
  <FeatureClass Name='ElectricJunction' Alias='ELECTRIC JUNCTION' ID='1' ShapeType='Point' FeatureType='SimpleJunction'>
    <Feature OID='1' Shape='0 0'/><Feature OID='2' Shape='10 0'/><Feature OID='3' Shape='20 0'/><Feature OID='4' Shape='100 0'/><Feature OID='5' Shape='110 0'/><Feature OID='6' Shape='120 0'/>
  </FeatureClass>
  <FeatureClass Name='BusBarA' Alias='BUSBAR A' ID='10' ShapeType='Polyline' FeatureType='ComplexEdge'><Feature OID='7' Shape='0 0;10 0'/><Feature OID='9' Shape='10 0;20 0'/></FeatureClass>
  <FeatureClass Name='BusBarB' Alias='BUSBAR B' ID='11' ShapeType='Polyline' FeatureType='ComplexEdge'><Feature OID='8' Shape='100 0;110 0'/><Feature OID='12' Shape='110 0;120 0'/></FeatureClass>
</Dataset></Map></MapDocument>".Replace('\'', '"'));
        DataEx ex = StartAsMain(map);
        var mc = (ESRI.ArcGIS.Controls.AxMapControl)Field(ex, "m_MC");
        mc.LoadMxFile(map);
        SetField(ex, "m_FLayers", mc.Map.Layers[new ESRI.ArcGIS.esriSystem.UIDClass { Value = "{E156D7E5-22AF-11D3-9F99-00C04F6BC78E}" }, true]);
        SetField(ex, "m_htMappedFeatures", new System.Collections.Hashtable { { "ELECTRIC JUNCTION", "DISTJUNCTION" }, { "BUSBAR A", "BUSBAR" }, { "BUSBAR B", "BUSBAR" } });
        var layers = new System.Collections.Specialized.StringCollection[18];
        for (int i = 0; i < 18; i++) layers[i] = new System.Collections.Specialized.StringCollection();
        layers[0].Add("ELECTRIC JUNCTION");
        layers[1].AddRange(new[] { "BUSBAR A", "BUSBAR B" });
        SetField(ex, "m_LAYERS", layers);
        var ids = new Dictionary<string, string>();
        foreach (string k in new[] { "1_1", "2_1", "3_1", "4_1", "5_1", "6_1", "7_10", "9_10", "8_11", "12_11" }) ids.Add(k, k);
        SetField(ex, "m_htUniqueOIDEquipIDList", ids);
        SetField(ex, "m_htLineKV", new System.Collections.Hashtable());

        Call(ex, "CreateConsFromGeoNet");

        // The second bar of each layer meets the first at a junction and is merged into it.
        foreach (string bar in new[] { "9_10", "12_11" })
        {
            SetField(ex, "m_ItemNum", bar);
            object[] args = { null };
            Assert.True((bool)typeof(DataEx).GetMethod("IsMergedBusBar", Any).Invoke(ex, args), bar);
        }
    }

    [Fact]
    public void FeatureMapping_FuseFeatureBecomesDistributionFuseRow()
    {
        DataEx ex = StartAsMain(WriteMap());
        // What the distribution read sets up before it maps each feature (after the Jet element map).
        SetField(ex, "m_DFuse", new TormeLia.ETDISTFUSE());
        SetField(ex, "m_DBreaker", new TormeLia.ETDISTBREAKER());
        SetField(ex, "m_htPDAmps", new System.Collections.Hashtable());
        var fields = new System.Collections.ArrayList { "FeederID", "SubType", "RatedKV" };
        var values = new System.Collections.ArrayList { "F1", "", "12.47" };
        object[] args = { values, fields, null, "5_3", "", "", "" };
        string row = (string)typeof(DataEx).GetMethod("UpdateDistFuse", Any).Invoke(ex, args);
        Assert.StartsWith("<DISTFUSE ", row);
        Assert.Contains("ID=\"Fuse_5_3\"", row);
        Assert.Contains("FeederID=\"F1\"", row);
        Assert.Contains("RatedKV=\"12.47\"", row);
        // A fuse without a standard gets ANSI.
        Assert.Contains("Standard=\"ANSI\"", row);
    }

    [Fact]
    public void FeatureMapping_SpotLoadWithoutSubtypesAndWithUnknownPhaseIsOutOfService()
    {
        DataEx ex = StartAsMain(WriteMap());
        SetField(ex, "m_DSPLoad", new TormeLia.ETDISTSPOTLOAD());
        ex.bPhaseToOutOfService = true;
        var fields = new System.Collections.ArrayList { "FeederID" };
        var values = new System.Collections.ArrayList { "F1" };
        // No subtype table: the feature class has no subtypes.
        object[] args = { values, fields, null, "9_4", "", "", "", 0 };
        string row = (string)typeof(DataEx).GetMethod("UpdateDistSPLoad", Any).Invoke(ex, args);
        Assert.Contains("ID=\"SpotLoad_9_4\"", row);
        Assert.Contains("InService=\"0\"", row);
    }

    [Fact]
    public void FeatureMapping_EdgeBecomesCableRowWithTheEdgeID()
    {
        DataEx ex = StartAsMain(WriteMap());
        SetField(ex, "m_DEdge", new TormeLia.ETDISTEDGE());
        SetField(ex, "m_DCable", new TormeLia.ETDISTCABLE());
        var fields = new System.Collections.ArrayList { "FeederID", "RatedKV" };
        var values = new System.Collections.ArrayList { "F1", "12.47" };
        object[] args = { values, fields, null, "4_6", "", "", "" };
        string row = (string)typeof(DataEx).GetMethod("UpdateDistEdge", Any).Invoke(ex, args);
        Assert.StartsWith("<DISTCABLE ", row);
        Assert.Contains("ID=\"Edge_4_6\"", row);
        Assert.Contains("OID=\"4_6\"", row);
    }

    [Fact]
    public void TransformerSide_KVOfTheLowerOfTwoConnectedEdgesIsTheSecondary()
    {
        DataEx ex = StartAsMain(WriteMap());
        SetField(ex, "m_htLineKV", new System.Collections.Hashtable { { "7_2", new[] { "12.47", "" } }, { "8_2", new[] { "0.24", "" } } });
        var edges = new HashSet<string> { "7_2", "8_2" };
        Assert.False((bool)Call(ex, "GetCorrectCons", edges, 0.24));
        Assert.True((bool)Call(ex, "GetCorrectCons", edges, 12.47));
    }

    [Fact]
    public void FieldMap_SubLayerThatIsAlsoAMapLayerKeepsItsLayer()
    {
        DataEx ex = StartAsMain(WriteMap());
        var mc = (ESRI.ArcGIS.Controls.AxMapControl)Field(ex, "m_MC");
        mc.LoadMxFile(WriteMap());
        var dpd = (ESRI.ArcGIS.Carto.IFeatureLayer)mc.get_Layer(0);
        var sub = (ESRI.ArcGIS.Carto.IFeatureLayer)mc.get_Layer(1);
        var layers = new System.Collections.Specialized.StringCollection[18];
        layers[7] = new System.Collections.Specialized.StringCollection { "DPD" };
        layers[12] = new System.Collections.Specialized.StringCollection { "DPD Sub" };
        SetField(ex, "m_LAYERS", layers);
        var map = new Dictionary<string, ESRI.ArcGIS.Carto.IFeatureLayer> { { "DPD", dpd }, { "DPD Sub", sub } };
        SetField(ex, "m_htFeatureMap", map);
        Call(ex, "AddSubDPDLayers");
        Assert.Same(sub, map["DPD Sub"]);
    }

    [Fact]
    public void FieldMap_ClassWithoutSubtypesTakesEveryRefNameAsSubtype()
    {
        string file = Path.Combine(m_dir, "dgn.mxd.xml");
        File.WriteAllText(file,
@"<MapDocument><Map Name='Layers' Units='3'><Dataset Name='Dgn'>
  <FeatureClass Name='Devices' Alias='Devices' ID='4' ShapeType='Point' FeatureType='Simple'>
    <Field Name='RefName' Type='String'/><Feature OID='1' Shape='0 0' RefName='Fuse'/><Feature OID='2' Shape='1 0' RefName='Switch'/>
  </FeatureClass>
</Dataset></Map></MapDocument>".Replace('\'', '"'));
        DataEx ex = StartAsMain(file);
        var mc = (ESRI.ArcGIS.Controls.AxMapControl)Field(ex, "m_MC");
        mc.LoadMxFile(file);
        Call(ex, "GetSubTypesFromLayerField", "Devices", ((ESRI.ArcGIS.Carto.IFeatureLayer)mc.get_Layer(0)).FeatureClass);
        Assert.Equal(new HashSet<string> { "Fuse", "Switch" }, ((Dictionary<string, TELTERIX.MappingStruct>)Field(ex, "SubTypesCodes"))["Devices"].subTypes);
    }

    [Fact]
    public void Transformer_ConnectedElementsAreMatchedToTheSideOfTheirKV()
    {
        DataEx ex = StartAsMain(WriteMap());
        // The transformer X1 (13.8/0.48 kV) touches a primary line, a junction with no kV and a
        // secondary line.
        var cons = new DataTable();
        foreach (string c in new[] { "UID", "To1ID", "To2ID", "To3ID" }) cons.Columns.Add(c);
        cons.Rows.Add("X1", "L1", "J9", "L2");
        SetField(ex, "m_dtConToXform", cons);
        SetField(ex, "m_htETAPIDkVList", new System.Collections.Hashtable { { "L1", "13.8" }, { "L2", "0.48" } });
        object[] args = { "X1", "13.8", "0.48", null, null };
        typeof(DataEx).GetMethod("GetXFORMPrimSecCons", Any).Invoke(ex, args);
        Assert.Equal("L1", args[3]);
        Assert.Equal("L2", args[4]);
    }

    [Fact]
    public void Geometry_ElementsWrittenForTDUpdateAreReadBackWithTypeXmlAndConnections()
    {
        StartAsMain(WriteMap());
        var mongo = (ETMongoDB)Field(typeof(DataEx), "MongoDB");
        var line = new DistData { GuidGis = "7_2", ETAPDistType = "DISTLINE", PdeRowExchange = "<DISTLINE Length=\"5\"/>" };
        mongo.WriteMongoDB(line, new List<PointsData> { new PointsData { TableName = "7_2", XCoordinate = "0", YCoordinate = "0" } }, "7_2");
        mongo.AddGNConToMongoDB(new GNConsData { OID = "7_2", FeatureType = "Primary OH Conductor", To1OID = "1_1", To2OID = "2_1" });

        var reader = new TDUpdateMongoDB(m_dir, "Feeder");
        string xml;
        Assert.Equal("DISTLINE", reader.GetElementETAPDisplayType("7_2", out xml));
        Assert.Equal("<DISTLINE Length=\"5\"/>", xml);
        // Unset "to" slots are not stored as connections.
        Assert.Equal(new HashSet<string> { "1_1", "2_1" }, reader.GetConnectionsForElement("7_2"));
    }

    [Fact]
    public void FeatureMapping_JunctionWithoutPhaseBecomesThreePhaseBusAtItsStoredKV()
    {
        DataEx ex = StartAsMain(WriteMap());
        SetField(ex, "m_ItemNum", "1_1");
        // As the new-project import sets up the data file (messages, log, map) and the bus type
        // node before it maps the junctions.
        SetField(ex, "m_XmlLog", new TELTERIX.ETXmlLog());
        Call(ex, "InitDataFile");
        var log = (TELTERIX.ETXmlLog)Field(ex, "m_XmlLog");
        log.Add3PTypeNode("BUS");
        log.Init3PTypeMsgNodes((TELTERIX.Msg[])Field(ex, "m_3PMsgs"));
        log.Type3P_ID = "BUS";
        SetField(ex, "m_htFClassNameAndIDs", new System.Collections.Hashtable { { "1", "Electric Junction" } });
        SetField(ex, "m_htETAPIDPhaseList", new System.Collections.Hashtable());
        SetField(ex, "m_htJunctionPhaseAndkV", new System.Collections.Hashtable { { "1_1", new[] { "12.47", "Phase_ABC" } } });
        var fields = new System.Collections.ArrayList { "ID" };
        var values = new System.Collections.ArrayList { "J1_1" };

        string row = (string)Call(ex, "UpdateWELVEREL", fields, values, "1");

        Assert.StartsWith("<BUS ", row);
        Assert.Contains("NominalkV=\"12.47\"", row);
        Assert.Contains("OneLineDWG=\"Electric Junction\"", row);
        Assert.Equal("Phase_ABC", ((System.Collections.Hashtable)Field(ex, "m_htETAPIDPhaseList"))["1_1"]);
    }

    [Fact]
    public void Export_ExistingProjectIsExportedOnlyWithACheckedOutLicence_MapFileMadeWritable()
    {
        // Main's export re-check: the refused licence leaves nothing checked out, so an export
        // stops with "ETAPPDEExportLicense".
        string error = "";
        typeof(DataEx).GetMethod("CheckOutLic", Any).Invoke(null, new object[] { ESRI.ArcGIS.ProductCode.Desktop, error });
        object licence = Field(typeof(DataEx), "m_LicenseInitializer");
        Assert.NotEqual(ESRI.ArcGIS.esriSystem.esriLicenseStatus.esriLicenseCheckedOut,
            licence.GetType().GetProperty("ESRILicenseStatus").GetValue(licence));

        // Behind it: -e0 on a project whose exchange file exists is an export of that project.
        File.WriteAllText(Path.Combine(m_dir, "Feeder.mdb"), "");
        string map = WriteMap();
        File.SetAttributes(map, FileAttributes.ReadOnly);
        DataEx ex = StartAsMain(map, "-e0");
        Assert.False((bool)Field(typeof(DataEx), "m_IsNewProject"));
        Assert.True(ex.ETAPPDEExport);

        // OpenProject reads the project through Jet, then loads the map: an export first makes
        // the map file writable, so the features can be stored back.
        SetField(ex, "m_XmlLog", new TELTERIX.ETXmlLog());
        Call(ex, "InitDataFile");
        Assert.Equal(0, (int)(File.GetAttributes(map) & FileAttributes.ReadOnly));
        Assert.Equal(100d, Convert.ToDouble(Field(ex, "maxXExtent")));
        // An export builds no action list from the incoming rows.
        Assert.Empty((Array)Call(ex, "DetermineAction", "<BUS ID=\"J1\"/>"));
    }
}
