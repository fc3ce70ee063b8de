using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using GarneBex.Converts;
using TalviRix;
using Xunit;
using ZENREREL.Converts;

namespace ZENREREL.Tests
{
    public class CimConvertTests
    {
        private static readonly string Pde =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><PDE ProjectName=\"P1\"><LAYOUT>" +
            "<BUS ID=\"Bus1\" NominalkV=\"13.8\" /><BUS ID=\"Bus2\" NominalkV=\"0.48\" /><BUS ID=\"Bus3\" NominalkV=\"0.48\" />" +
            "<XFORM2W ID=\"T1\" PrimkV=\"13.8\" SeckV=\"0.48\" /><CABLE ID=\"Cable1\" /><CABLE ID=\"Cable2\" />" +
            "<LUMPEDLOAD ID=\"Load1\" /></LAYOUT><CONNECTIONS>" + Link("XFORM2W", "T1", 0, "Bus1") + Link("XFORM2W", "T1", 1, "Bus2") +
            Link("CABLE", "Cable1", 0, "Bus2") + Link("CABLE", "Cable1", 1, "Bus3") + Link("CABLE", "Cable2", 0, "Bus2") +
            Link("CABLE", "Cable2", 1, "Bus3") + Link("LUMPEDLOAD", "Load1", 0, "Bus3") + "</CONNECTIONS></PDE>";

        private static string Link(string element, string id, int pin, string bus)
        {
            return string.Format("<CONNECT FromElement=\"{0}\" FromID=\"{1}\" FromPin=\"{2}\" ToElement=\"BUS\" ToID=\"{3}\" />", element, id, pin, bus);
        }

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

                ConvertCIMToNorritix toPde = new ConvertCIMToNorritix(cim, back);
                Assert.True(toPde.CIMToNorritixMapping());
                PDE result = toPde.LoadNorritixXml(back);
                Assert.Equal(new[] { "Bus1 13.8", "Bus2 0.48", "Bus3 0.48" }, result.LayOut.BusList.Select(b => b.ID + " " + b.NominalkV).OrderBy(s => s));
                Assert.Equal("T1 13.8 0.48", result.LayOut.Transformer2WList.Select(t => t.ID + " " + t.PrimkV + " " + t.SeckV).Single());
                Assert.Equal(new[] { "Cable1", "Cable2" }, result.LayOut.CableList.Select(c => c.ID).OrderBy(s => s));
                Assert.Equal("Load1", result.LayOut.LumpedLoadList.Single().ID);
                Func<PDE, IEnumerable<string>> links = p => p.Connections.ConnectList.Select(c => c.FromElement + c.FromID + c.FromPin + c.ToElement + c.ToID).OrderBy(s => s);
                Assert.Equal(links(toCim.PDE), links(result));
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

        // Tool-named keys of a property dictionary are renamed through the mapping table before they are set.
        [Fact]
        public void DictionaryKeysAreRenamedForMotorsAndBreakers()
        {
            string table = Temp("<?xml version=\"1.0\"?><CIMMapping><SynchronousMachine MRID=\"ID\" /><Breaker MRID=\"ID\" /></CIMMapping>");
            try
            {
                Assert.True(new CIMXmlPropReader(table).IsRead);
                Dictionary<string, string> props = new Dictionary<string, string> { { "ID", "M1" } };
                Assert.Equal("M1", ((GarneBex.Core.LordelinEquipment)new CIMObject().CreateCIMObject(NorritixDevEnum.SynchronousMotor, props)).MRID);
                Assert.Equal("M1", ((GarneBex.Core.LordelinEquipment)new CIMObject().CreateCIMObject(NorritixDevEnum.HVCB, props)).MRID);
            }
            finally { File.Delete(table); Assert.True(new CIMXmlPropReader(Table).IsRead); }
        }

        // A ground disconnector row of the mapping table serves both ways: the ground switch's ID reaches CIM and comes back.
        [Fact]
        public void GroundSwitchGoesToCimAndBackThroughTheMappingTable()
        {
            string table = Temp("<?xml version=\"1.0\"?><CIMMapping><ElementMapping GroundDisconnector=\"GroundSwitch\" /><GroundDisconnector MRID=\"ID\" /></CIMMapping>");
            string pde = Temp("<PDE ProjectName=\"P1\"><LAYOUT><GroundSwitch ID=\"GS1\" /></LAYOUT><CONNECTIONS /></PDE>"), cim = Temp(null), back = Temp(null);
            try
            {
                Assert.True(new CIMXmlPropReader(table).IsRead);
                Assert.True(new ConvertNorritixToCIM(pde, cim).NorritixToCIMMapping());
                ConvertCIMToNorritix toPde = new ConvertCIMToNorritix(cim, back);
                Assert.True(toPde.CIMToNorritixMapping());
                Assert.Equal("GS1", toPde.LoadNorritixXml(back).LayOut.GroundSwitchList.Single().ID);
            }
            finally { File.Delete(table); File.Delete(pde); File.Delete(cim); File.Delete(back); Assert.True(new CIMXmlPropReader(Table).IsRead); }
        }

        // A capacitor's kvar per bank is written to CIM in MVAr.
        [Fact]
        public void CapacitorKvarPerBankGoesToCimAsMvar()
        {
            string pde = Temp("<PDE ProjectName=\"P1\"><LAYOUT><BUS ID=\"Bus1\" NominalkV=\"0.48\" /><CAPACITOR ID=\"C1\" KvarPerBank=\"300\" NumBanks=\"2\" />" +
                "</LAYOUT><CONNECTIONS>" + Link("CAPACITOR", "C1", 0, "Bus1") + "</CONNECTIONS></PDE>"), cim = Temp(null);
            try
            {
                Assert.True(new CIMXmlPropReader(Table).IsRead);
                Assert.True(new ConvertNorritixToCIM(pde, cim).NorritixToCIMMapping());
                Assert.Contains("<cim:ShuntCompensator.mVArPerSection>0.3</cim:ShuntCompensator.mVArPerSection>", File.ReadAllText(cim));
            }
            finally { File.Delete(pde); File.Delete(cim); }
        }

        // The export (-e0) fails and writes no CIM file when the mapping table beside the running program (here the test runner) cannot be read.
        [Fact]
        public void ExportFailsWhenTheMappingTableCannotBeRead()
        {
            string pde = Temp(Pde), cim = Temp(null);
            try
            {
                CimDataEx form = (CimDataEx)FormatterServices.GetUninitializedObject(typeof(CimDataEx));
                GC.SuppressFinalize(form);
                typeof(CimDataEx).GetField("m_ETAPProjectFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, pde);
                typeof(CimDataEx).GetField("m_OutputXMLFileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, cim);
                Assert.False((bool)typeof(CimDataEx).GetMethod("CreateCIMFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null));
                Assert.False(File.Exists(cim));
            }
            finally { File.Delete(pde); File.Delete(cim); }
        }
    }
}
