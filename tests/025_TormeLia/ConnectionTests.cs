using System.Collections;
using System.Data;
using System.Text;
using System.Threading;
using System.Xml;
using TELTERIX;
using TormeLia;
using Xunit;

public class ConnectionTests
{
    static ETConResolver Resolver(params string[][] cons)
    {
        ETConResolver res = new ETConResolver();
        res.SetEquipClass(EquipClass.Other, "Cable,Motor");
        res.SetEquipClass(EquipClass.PD, "Fuse,Switch");
        foreach (string[] c in cons)
            res.FromToList.Rows.Add(c[0], c[1], c[2], c[3], c.Length > 4 ? c[4] : "", c.Length > 5 ? c[5] : "", "", "");
        return res;
    }

    [Fact]
    public void UpdateConnections_EndsOnARingOfProtectiveDevices_AndGivesSpelCablesABusWithoutAProjectFile()
    {
        ETConResolver ring = Resolver(
            new[] { "C1", "Cable", "F1", "Fuse" },
            new[] { "F1", "Fuse", "F2", "Fuse" },
            new[] { "F2", "Fuse", "S1", "Switch" },
            new[] { "S1", "Switch", "F1", "Fuse" });
        Thread t = new Thread(ring.UpdateConnections) { IsBackground = true };
        t.Start();
        Assert.True(t.Join(10000), "UpdateConnections did not end");

        string third = ETConnect.ThirdPartyName;
        ETConnect.ThirdPartyName = "SPEL";
        try
        {
            ETConResolver res = Resolver(new[] { "C1", "Cable", "C2", "Cable" });
            res.XmlInputDoc = new XmlDocument();
            res.XmlInputDoc.LoadXml("<Publish/>");
            res.UpdateConnections();
            Assert.Equal(1, res.DummyBuses.Rows.Count);
        }
        finally { ETConnect.ThirdPartyName = third; }
    }

    [Fact]
    public void Junction_TakesTheLongestPhaseOfItsNeighbours()
    {
        ETConResolver res = Resolver(
            new[] { "J1", "Junction", "C1", "Cable", "", "A" },
            new[] { "J1", "Junction", "C2", "Cable", "", "AB" },
            new[] { "J1", "Junction", "C3", "Cable", "", "ABC" });
        Assert.Equal("ABC", res.GetJunctionConnections("J1"));
    }

    [Fact]
    public void DirectedSection_RebuildsTheParentChainOfAnAddedDevice()
    {
        XmlDocument fromPs = new XmlDocument();
        fromPs.LoadXml("<PS><LAYOUT><CXNETWORK ID=\"N1\"><CXNETWORK ID=\"N2\"><BUS ID=\"B1\"/></CXNETWORK></CXNETWORK></LAYOUT></PS>");
        DataTable actions = new DataTable();
        actions.Columns.Add("ItemNo");
        actions.Columns.Add("XmlCommand");
        actions.Rows.Add("1", "<INDMOTOR ID=\"M1\"/>");
        Hashtable dirProps = new Hashtable { { "1", "CXNETWORK|N2|100|200|7|INDMOTOR" } };
        StringBuilder refs = new StringBuilder();
        NortaNo gu = new NortaNo();
        string[] eqCabs;
        string xml = ETConnect.CreateDirectedSection(fromPs, actions.Select(), new Hashtable(), dirProps, new Hashtable(), ref refs, ref gu, out eqCabs);
        XmlDocument dir = new XmlDocument();
        dir.LoadXml(xml);
        XmlElement motor = (XmlElement)dir.SelectSingleNode("/DIRECTED/CXNETWORK[@ID='N1']/CXNETWORK[@ID='N2']/INDMOTOR[@ID='M1']");
        Assert.NotNull(motor);
        Assert.Equal("7", motor.GetAttribute("RefEntry"));
        Assert.Equal("100", motor.GetAttribute("LocX"));
    }
}
