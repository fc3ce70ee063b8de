using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GarneBex;
using GarneBex.Converts;
using GarneBex.Wires;
using Xunit;

namespace GarneBex.Tests
{
    public class GarneBexTests
    {
        // The CIM document model: devices written as cim10 RDF and read back into their sets.
        [Fact]
        public void CimDocumentRoundTrips()
        {
            CIM cim = new CIM();
            cim.lordelinFuse.Add(new LordelinFuse { MRID = "F1", Name = "Fuse 1" });
            cim.lordelinBreakerLVCB.Add(new LordelinBreaker { MRID = "B1" });
            XmlSerializer serializer = new XmlSerializer(typeof(CIM));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, cim);
            string xml = writer.ToString();
            Assert.Contains("http://iec.ch/TC57/2001/CIM-schema-cim10#", xml);
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xml);
            // Each device's base voltage is written in the RDF namespace.
            var kv = doc.GetElementsByTagName("BaseVoltage.nominalVoltage", "*").Cast<System.Xml.XmlNode>().ToList();
            Assert.NotEmpty(kv);
            Assert.All(kv, n => Assert.Equal("http://www.w3.org/1999/02/22-rdf-syntax-ns#", n.NamespaceURI));
            CIM back = (CIM)serializer.Deserialize(new StringReader(xml));
            Assert.Equal("Fuse 1", back.lordelinFuse.Single().Name);
            Assert.Equal("B1", back.lordelinBreakerLVCB.Single().MRID);
            Assert.Empty(back.acLines);
        }

        // A CIM element name found through the lookup table reaches the converter's case labels.
        [Fact]
        public void DeviceLookupMeetsBothSpellings()
        {
            CIMDevEnum dev = Helper.GetCIMDEVEnum("BusBarSection");
            Assert.Equal(CIMDevEnum.BusbarSection, dev);
            Assert.Equal(CIMDevMapEnum.LordelinBusbarSection, (CIMDevMapEnum)(object)dev);
            Assert.Equal(CIMDevEnum.ShuntCompensator, Helper.GetCIMDEVEnum("ShuntCompesator"));
            Assert.Equal(CIMDevEnum.NULL, Helper.GetCIMDEVEnum("breaker"));
            Assert.Equal(CIMDevEnum.none, Helper.GetCIMDEVEnum("Unknown"));
        }

        [Fact]
        public void ExchangeTablesAnswerTheConvertersNames()
        {
            Assert.Equal("CAPACITOR", Helper.NorritixDevDict[NorritixDevEnum.Capacitor]);
            Assert.Equal("GroundSwitch", Helper.NorritixDevDict[NorritixDevEnum.GroundSwitch]);
            Assert.Equal("XFORM2W", Helper.NorritixDevDict[NorritixDevEnum.Transformer]);
            Assert.Equal(19, Helper.NorritixDevDict.Keys.Distinct().Count());
            Assert.Equal("Select Norritix Xml file (*.xml)|*.xml", Helper.GetFilterString(BrowseOption.XML));
            Assert.Equal("CXNETWORK", Helper.GetProtDevName(NorritixXmlNameEnum.CXNETWORK));
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => Helper.GetProtDevName(NorritixXmlNameEnum.Summary));
        }
    }
}
