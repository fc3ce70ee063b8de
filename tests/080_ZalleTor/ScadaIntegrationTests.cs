using System;
using System.Linq;
using MongoDB.Bson;
using MongoDB.Driver;
using SelriRel;
using Xunit;
using ZalleTor;

public class ScadaIntegrationTests : IDisposable
{
    // each test works in its own databases of the MongoDB stand-in
    private readonly string db = "scada_" + Guid.NewGuid().ToString("N");
    private const string Conn = "mongodb://localhost";

    public void Dispose()
    {
        var server = new MongoClient(Conn).GetServer();
        server.DropDatabase(db);
        server.DropDatabase(db + "_log");
    }

    private ScadaIntegrationLibrary Connect()
    {
        var lib = new ScadaIntegrationLibrary();
        Assert.Equal("", lib.InitializeConnection(Conn, db));
        return lib;
    }

    [Fact]
    public void ConnectOnEmptyStoreBuildsStateTablesAndAlarmManager()
    {
        var lib = Connect();
        Assert.NotNull(lib.AlarmManager);
        Assert.NotNull(lib.StateTableManager);
        Assert.Equal("", lib.GetCommittedVersionName());
        Assert.Equal("", lib.SetIndexes());
    }

    [Fact]
    public void VersionIsSavedCommittedAndDeleted()
    {
        var lib = Connect();
        Assert.Equal("", lib.SaveDocumentsForVersion("V1", new ScadaVersionData(), "first"));
        Assert.Contains("V1", lib.GetVersionNames());
        Assert.Equal("", lib.CommitVersionToServer("V1", string.Empty, "go"));
        string committed = lib.GetCommittedVersionName();
        Assert.StartsWith("V1", committed);
        Assert.Equal("V1", ScadaIntegrationLibrary.GetVersionBaseName(committed));
        Assert.Equal("", lib.DeleteVersion("V1"));
        Assert.DoesNotContain("V1", lib.GetVersionNames());
    }

    [Fact]
    public void DefaultTagsFollowTheProtocol()
    {
        var modbus = new DefaultMeasurementSet("Ammeter", DefaultMeasurementSet.Protocol.Modbus);
        var dnp = new DefaultMeasurementSet("Ammeter", DefaultMeasurementSet.Protocol.DNP3);
        var amp = modbus.GetMeasurement("amp");
        Assert.Equal(MeasurementDefault.TagType.Analog, amp.tagType);
        Assert.Equal("Input Register", amp.defaultProperties["registerType"]);
        Assert.Equal("Analog Input", dnp.GetMeasurement("amp").defaultProperties["dnpObject"]);
        Assert.False(dnp.GetMeasurement("amp").defaultProperties.ContainsKey("registerType"));
        // copies: editing one protocol's defaults leaves the other alone
        Assert.NotSame(amp, new DefaultMeasurementSet("Ammeter", DefaultMeasurementSet.Protocol.Modbus).GetMeasurement("amp"));
        // OTHER and an unlisted protocol have no measurements
        Assert.Empty(new DefaultMeasurementSet("Other", DefaultMeasurementSet.Protocol.DNP3).measurements);
        Assert.Empty(new DefaultMeasurementSet("Ammeter", DefaultMeasurementSet.Protocol.OPCARSQL).measurements);
    }

    [Fact]
    public void CheckDefaultMeasurementComparesTheStoredField()
    {
        var lib = Connect();
        var data = new ScadaVersionData();
        data.componentAssociations.Add(new BsonDocument { { "_id", new BsonDocument { { "version", "V2" }, { "name", "Meter1" } } }, { "deviceModel", "Dev1" } });
        data.deviceModels.Add(new BsonDocument { { "_id", new BsonDocument { { "version", "V2" }, { "name", "Dev1" } } },
            { "measurements", new BsonArray { new BsonDocument { { "_id", "amp" }, { "type", "Analog Input" } } } } });
        Assert.Equal("", lib.SaveDocumentsForVersion("V2", data, "tags"));
        Assert.False(lib.CheckDefaultMeasurement("V2", "Meter1", "type", "analog input", "amp"));
        Assert.True(lib.CheckDefaultMeasurement("V2", "Meter1", "type", "Digital Input", "amp"));
        Assert.Empty(lib.GetMeterTags());
    }

    private static BsonDocument Id(string version, string name)
    {
        return new BsonDocument { { "version", version }, { "name", name } };
    }

    private static BsonDocument Action(string version, string name)
    {
        return new BsonDocument { { "_id", Id(version, name) }, { "name", name }, { "category", "Alarm" }, { "message", "high" },
            { "priority", 2 }, { "sms", "" }, { "email", "ops@example.org" }, { "audible", "" } };
    }

    // Connecting to a committed version with alarm groups reaches WPF's Color (state and alarm
    // range colours), which Mono lacks: the test starts behind it, at the loaders connect calls.
    [Fact]
    public void AlarmNotificationsAndActionsLoadFromAVersion()
    {
        var lib = Connect();
        var data = new ScadaVersionData();
        data.notificationGroups.Add(new BsonDocument { { "_id", Id("A", "Ops") },
            { "notificationItems", new BsonArray { new BsonDocument { { "name", "op" }, { "email", "ops@example.org" }, { "sms", "" } } } } });
        data.alarmActions.Add(Action("A", "Hi"));
        Assert.Equal("", lib.SaveDocumentsForVersion("A", data, "alarms"));

        var manager = new AlarmManager(null);
        Assert.Equal("", lib.CreateAlarmNotifications(manager, "A"));
        Assert.Equal("", lib.CreateAlarmActions(manager, "A"));
        // a measurement with no alarm association raises nothing
        Assert.False(manager.AlarmCheck("Meter1", "amp", 1, 2, false));

        // two actions of one name: the load stops with the error
        var dup = Action("A", "Hi");
        dup["_id"] = Id("A", "Hi2");
        data.alarmActions.Add(dup);
        Assert.Equal("", lib.SaveDocumentsForVersion("A", data, "dup"));
        Assert.NotEqual("", lib.CreateAlarmActions(new AlarmManager(null), "A"));
    }

    [Fact]
    public void DictionaryAndManufacturersRoundTrip()
    {
        var lib = Connect();
        Assert.True(lib.AddToDictionary("unit", "kV"));
        Assert.Equal("kV", lib.GetFromDictionary("unit"));
        Assert.True(lib.DeleteFromDictionary("unit"));
        string[] builtIn = DefaultMeasurementSet.Manufacturers;
        try
        {
            DefaultMeasurementSet.Manufacturers = new[] { "Acme" };
            Assert.True(string.IsNullOrEmpty(lib.SaveDeviceManufacturerNames()));
            DefaultMeasurementSet.Manufacturers = new[] { "Zeta", "ACME" };
            Assert.Equal("", lib.LoadDeviceManufacturerNames());
            // merged without regard to case, then sorted
            Assert.Equal(new[] { "ACME", "Zeta" }, DefaultMeasurementSet.Manufacturers);
        }
        finally
        {
            DefaultMeasurementSet.Manufacturers = builtIn;
        }
    }

    [Fact]
    public void ProjectLoggerWritesOpenThenOneClosingRecord()
    {
        var logger = new NorritixProjectLogger();
        Assert.Equal("", logger.InitializeConnection(Conn, db + "_log"));
        Assert.Equal("No project set for logging", logger.LogProject());
        Assert.Equal("", logger.OpenProject(@"C:\Projects\Plant.OTI", "eng", "admin"));
        Assert.Equal("Plant", logger.ProjectName);
        Assert.Equal("", logger.LogProject());
        Assert.Equal("", logger.CloseProject());
        Assert.False(logger.IsProjectOpen);
        var events = new MongoClient(Conn).GetServer().GetDatabase(db + "_log").GetCollection(logger.CollectionName).FindAll().ToList();
        // the periodic record is updated in place by the close
        Assert.Equal(new[] { "ProjOpen", "ProjClose" }, events.Select(e => e["SubCat"].AsString).ToArray());
        Assert.True(events[1]["ProjectClosed"].AsBoolean);
        Assert.False(events[1].Contains("InitialPadding"));
    }

    [Fact]
    public void CompareNamesTheDifferingField()
    {
        var a = new BsonDocument { { "_id", 1 }, { "name", "x" }, { "sub", new BsonDocument("v", 1) } };
        var b = new BsonDocument { { "_id", 2 }, { "name", "x" }, { "sub", new BsonDocument("v", 2) } };
        Assert.Contains("'sub'", BsonDocumentCompare.CompareBsonDocuments(a, b));
        Assert.Equal("", BsonDocumentCompare.CompareBsonDocuments(a, new BsonDocument(a).Set("_id", 3)));
        Assert.Contains("_id", BsonDocumentCompare.CompareBsonDocuments(a, b, false));
        Assert.Contains("Missing element 'extra'", BsonDocumentCompare.CompareBsonDocuments(a, new BsonDocument(a).Add("extra", 1)));
    }
}
