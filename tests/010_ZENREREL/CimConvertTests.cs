using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarneBex.Converts;
using TalviRix;
using Xunit;
using ZENREREL.Converts;

namespace ZENREREL.Tests
{
    public class CimConvertTests
    {
        private const string Pde =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><PDE ProjectName=\"P1\"><LAYOUT>" +
            "<BUS ID=\"Bus1\" NominalkV=\"13.8\" /><BUS ID=\"Bus2\" NominalkV=\"0.48\" />" +
            "<XFORM2W ID=\"T1\" PrimkV=\"13.8\" SeckV=\"0.48\" /><CABLE ID=\"Cable1\" />" +
            "<LUMPEDLOAD ID=\"Load1\" /></LAYOUT><CONNECTIONS /></PDE>";

        private static string Table
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataExRes", "CIM Mapping Table.xml"); }
        }

        private static string Temp(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            if (text != null) File.WriteAllText(path, text);
            return path;
        }

        // The export as CreateCIMFile runs it (-e0), then the import as btnCreateEtap_Click runs it on that file.
        [Fact]
        public void ExchangeXmlGoesToCimAndBack()
        {
            string pde = Temp(Pde), cim = Temp(null), back = Temp(null);
            try
            {
                Assert.True(new CIMXmlPropReader(Table).IsRead);
                ConvertNorritixToCIM toCim = new ConvertNorritixToCIM(pde, cim);
                Assert.True(toCim.NorritixToCIMMapping());
                Assert.Equal(new[] { "Bus1", "Bus2" }, toCim.CIM.busBarSections.Select(b => b.MRID).OrderBy(s => s));
                Assert.Equal("Cable1", toCim.CIM.acLines.Single().MRID);
                Assert.Equal("Load1", toCim.CIM.lordelinEnergyConsumer.Single().MRID);

                ConvertCIMToNorritix toPde = new ConvertCIMToNorritix(cim, back);
                Assert.True(toPde.CIMToNorritixMapping());
                PDE result = toPde.LoadNorritixXml(back);
                Assert.Equal(new[] { "Bus1", "Bus2" }, result.LayOut.BusList.Select(b => b.ID).OrderBy(s => s));
                Assert.Equal("Cable1", result.LayOut.CableList.Single().ID);
                Assert.Equal("Load1", result.LayOut.LumpedLoadList.Single().ID);
            }
            finally { File.Delete(pde); File.Delete(cim); File.Delete(back); }
        }

        // The mapping table is read into the helper tables; a missing table is reported.
        [Fact]
        public void MappingTableIsReadAndAMissingOneReported()
        {
            Assert.True(new CIMXmlPropReader(Table).IsRead);
            Assert.Equal("MRID", Helper.BusPropHash["ID"]);
            Assert.Equal("MRID", Helper.CablePropHash["ID"]);
            Assert.False(new CIMXmlPropReader(Temp(null)).IsRead);
        }

        [Fact]
        public void ReverseLookupFindsTheKeyAndThrowsOnAnUnknownValue()
        {
            Assert.Equal(NorritixDevEnum.Bus, Helper.NorritixDevDict.FindKeyFromValue("BUS"));
            Assert.Throws<KeyNotFoundException>(() => Helper.NorritixDevDict.FindKeyFromValue("NOSUCH"));
        }
    }
}
