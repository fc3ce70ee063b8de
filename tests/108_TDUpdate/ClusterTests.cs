using System;
using System.IO;
using MongoDB.Bson;
using MongoDB.Driver;
using TDUpdate;
using Xunit;

public class ClusterTests : IDisposable
{
    private readonly string m_data = Path.Combine(Path.GetTempPath(), "tdupdate-test-" + Guid.NewGuid().ToString("N"));

    public ClusterTests()
    {
        Environment.SetEnvironmentVariable("MONGODB_STANDIN_DATA", m_data);
    }

    public void Dispose()
    {
        Environment.SetEnvironmentVariable("MONGODB_STANDIN_DATA", null);
        if (Directory.Exists(m_data)) Directory.Delete(m_data, true);
    }

    private static void Element(MongoDatabase db, string id, string type, string xml, params string[] cons)
    {
        db.GetCollection("Elements").Save(new BsonDocument { { "_id", id }, { "DisplayType", type }, { "XML", xml } });
        db.GetCollection("Connections").Save(new BsonDocument { { "_id", id }, { "Cons", new BsonArray(cons) } });
    }

    private static string RunMain(string name)
    {
        var output = new StringWriter();
        TextWriter old = Console.Out;
        Console.SetOut(output);
        try
        {
            object rc = typeof(TDUpdateMongoDB).Assembly.EntryPoint.Invoke(null, new object[] { new[] { "-p/tmp", "-n" + name, "-i/tmp/p.mdb" } });
            Assert.Equal(0, rc);
        }
        finally { Console.SetOut(old); }
        return output.ToString();
    }

    [Fact]
    public void Main_ClustersBusBarsJoinedByBusDucts()
    {
        MongoDatabase db = new MongoClient().GetServer().GetDatabase("bb");
        Element(db, "J1", "DISTJUNCTION", "<J/>", "BD1", "C1");
        Element(db, "BD1", "BusDuct", "<B/>", "J1", "J2");
        Element(db, "J2", "DISTJUNCTION", "<J/>", "BD1", "C2");
        Element(db, "C1", "DISTCABLE", "<C Length=\"100\"/>", "J1", "X");
        Element(db, "C2", "DISTCABLE", "<C Length=\"100\"/>", "J2", "Y");

        string output = RunMain("bb");

        Assert.Contains("cluster from bus bars: J1 BD1", output);
        Assert.Contains("1 clusters in bb", output);
    }

    [Fact]
    public void Main_BusBarClusterKeepsItsEdgesPastADeadEndBusDuct()
    {
        MongoDatabase db = new MongoClient().GetServer().GetDatabase("de");
        Element(db, "J1", "DISTJUNCTION", "<J/>", "BD0", "BD1");
        Element(db, "BD0", "BusDuct", "<B/>", "J1");
        Element(db, "BD1", "BusDuct", "<B/>", "J1", "J2");
        Element(db, "J2", "DISTJUNCTION", "<J/>", "BD1", "C2");
        Element(db, "C2", "DISTCABLE", "<C Length=\"100\"/>", "J2", "Y");

        Assert.Contains("cluster from bus bars: J1 BD1 BD0", RunMain("de"));
    }

    [Fact]
    public void Main_ClustersSwitchYardOnlyThroughShortLinesToStationSwitches()
    {
        MongoDatabase db = new MongoClient().GetServer().GetDatabase("sy");
        Element(db, "J", "DISTJUNCTION", "<J/>", "L1", "L2", "L3");
        Element(db, "L1", "DISTLINE", "<L Length=\"5\"/>", "J", "S1");
        Element(db, "L2", "DISTLINE", "<L Length=\"500\"/>", "J", "S2");
        Element(db, "L3", "DISTCABLE", "<L/>", "J", "S3");
        Element(db, "S1", "ST Switch", "<S/>", "L1");
        Element(db, "S2", "ST Switch", "<S/>", "L2");
        Element(db, "S3", "ST Switch", "<S/>", "L3");

        string output = RunMain("sy");

        Assert.Contains("cluster from switch yard: L1 J", output);
        Assert.DoesNotContain("L2", output);
        Assert.DoesNotContain("L3", output);
    }

    [Fact]
    public void Main_SwitchYardClusterWalksOnToTheNextJunction()
    {
        MongoDatabase db = new MongoClient().GetServer().GetDatabase("sy2");
        Element(db, "J", "DISTJUNCTION", "<J/>", "L1", "L2", "L3");
        Element(db, "L1", "DISTLINE", "<L Length=\"5\"/>", "J", "S1", "J2");
        Element(db, "S1", "ST Switch", "<S/>", "L1");
        Element(db, "J2", "DISTJUNCTION", "<J/>", "L1", "L4", "L5");
        Element(db, "L4", "DISTLINE", "<L Length=\"5\"/>", "J2", "S4");
        Element(db, "S4", "ST Switch", "<S/>", "L4");

        string output = RunMain("sy2");

        Assert.Contains("cluster from switch yard: L1 J L4 J2", output);
        Assert.Contains("1 clusters in sy2", output);
    }

    [Fact]
    public void WalkerLookup_UnknownElementHasNoTypeAndNoConnections()
    {
        var mongo = new TDUpdateMongoDB("/tmp", "none");
        string xml;
        Assert.Null(mongo.GetElementETAPDisplayType("nope", out xml));
        Assert.Empty(mongo.GetConnectionsForElement("nope"));
    }
}

