using System;
using System.IO;
using System.Linq;
using TalviRix;
using Xunit;

namespace AvevaXMLImport.Tests
{
    public class AvevaXMLParserTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "aveva_" + Guid.NewGuid().ToString("N"));

        public AvevaXMLParserTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        AvevaXMLParser Run(string xml)
        {
            File.WriteAllText(Path.Combine(dir, "plant.xml"), xml);
            AvevaXMLParser p = new AvevaXMLParser();
            p.ProcessArgs(new[] { "-d" + dir, "-nPlant", "-x" + Path.Combine(dir, "plant.xml"), "-h0" });
            Assert.True(p.Import());
            return p;
        }

        [Fact]
        public void Import_WritesModelWithoutDcItemsAndLogsErrors()
        {
            AvevaXMLParser p = Run("<AVEVA><Bus ID='B1' NominalkV='13.8'/><Bus ID='B2'/>" +
                "<Cable ID='C1' DCCable='0' From='B1' To='B2'/><Cable ID='C2' DCCable='1' From='B2' To='B9'/>" +
                "<Cable ID='C3' DCCable='0' From='C1' Colour='red'/><Relay ID='R1' From='B1'/><Pump ID='P1'/></AVEVA>");
            Assert.Equal(Path.Combine(dir, "DataEx_AVEVA", "Plant_pde.xml"), p.OutputPath);
            PDE pde = new PDE().LoadNorritixXml(p.OutputPath);
            Assert.Equal(new[] { "C1", "C3" }, pde.LayOut.CableList.Select(c => c.ID).OrderBy(s => s));
            Assert.Empty(pde.LayOut.RelayList);
            Assert.Equal("13.8", pde.LayOut.BusList.Single(b => b.ID == "B1").NominalkV);
            // C3 meets C1 directly, so a dummy bus joins them.
            Bus dummy = pde.LayOut.BusList.Single(b => b.ID == "Bus_C3_C1");
            Assert.Equal(2, pde.Connections.ConnectList.Count(c => c.ToIID == dummy.IID));
            Assert.Contains(pde.Connections.ConnectList, c => c.FromID == "C1" && c.FromPin == 1 && c.ToID == "B2");
            Assert.DoesNotContain(pde.Connections.ConnectList, c => c.FromID == "C2" || c.FromID == "R1");

            string log = File.ReadAllText(p.ErrorLogPath);
            Assert.Contains("Cable 'C2': To element 'B9' not found", log);
            Assert.Contains("Cable 'C3': property Colour is not known", log);
            Assert.Contains("Element not supported: Pump", log);
            Assert.Contains("Bus IID:" + dummy.IID + " is connected from C3 to C1", log);
        }

        [Fact]
        public void Import_MissingFileOnlyWritesTheLog()
        {
            AvevaXMLParser p = new AvevaXMLParser();
            p.ProcessArgs(new[] { "-d" + dir, "-nPlant", "-x" + Path.Combine(dir, "none.xml") });
            Assert.False(p.Import());
            Assert.False(File.Exists(p.OutputPath));
            Assert.Contains("Plant-design XML not found", File.ReadAllText(p.ErrorLogPath));
        }
    }
}
