using System.Collections;
using System.IO;
using System.Linq;
using TalviRix;
using Xunit;

namespace TalviRix.Tests
{
    public class TalviRixTests
    {
        // The job of PDETest.Main: a sample model, here also written and read back.
        [Fact]
        public void SampleModelRoundTripsThroughTheExchangeXml()
        {
            PDETest test = new PDETest();
            test.CreateSampleData();
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            try
            {
                Assert.True(test.PDE.CreateNorritixXml(path));
                PDE back = new PDE().LoadNorritixXml(path);
                Assert.NotNull(back);
                Assert.Equal("Test Project", back.ProjectName);
                Assert.Equal("Example", back.ProjectInfo.ProjectTitle);
                Assert.Equal("Relay 1", back.LayOut.RelayList.Single().ID);
                Assert.Equal("Current Transformer 1", back.LayOut.CurrentTransformerList.Single().ID);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void UnitAttributesScaleMetricPrefixes()
        {
            var kv = (NorritixVoltageUnit)typeof(Impedance).GetProperty("KVbase").GetCustomAttributes(typeof(NorritixUnits), false).Single();
            Assert.Equal("kV", kv.Unit);
            Assert.Equal("11", kv.ConvertToNorritixUnits("11000 V"));
            Assert.Equal("0.5", kv.ConvertToNorritixUnits("500 V"));
            Assert.Equal("13.8", kv.ConvertToNorritixUnits("13.8 kV"));
            Assert.Equal("7", kv.ConvertToNorritixUnits("7"));
            // Not "value unit": nothing comes back.
            Assert.Equal(string.Empty, kv.ConvertToNorritixUnits("7  kV"));
            // Both units prefixed: from the input's prefix to the expected one.
            Assert.Equal("500", kv.ConvertToNorritixUnits("0.5 MV"));
            var ohm = (NorritixImpedanceUnit)typeof(TransmissionLine).GetProperty("RNeg").GetCustomAttributes(typeof(NorritixUnits), false).Single();
            Assert.Equal("2000", ohm.ConvertToNorritixUnits("2 kΩ"));
        }

        [Fact]
        public void PowerUnitAttributesConvertToThePropertysUnit()
        {
            var w = (NorritixPowerUnit)typeof(PVArray).GetProperty("PVAPower").GetCustomAttributes(typeof(NorritixUnits), false).Single();
            Assert.Equal("2000", w.ConvertToNorritixUnits("2 kilowatt"));
            Assert.Equal((2 * 745.699872).ToString(), w.ConvertToNorritixUnits("2 HP"));
            Assert.Equal("2000", w.ConvertToNorritixUnits("2 kVA"));
            var mva = (NorritixPowerUnit)typeof(Impedance).GetProperty("MVAbase").GetCustomAttributes(typeof(NorritixUnits), false).Single();
            Assert.Equal("100", mva.ConvertToNorritixUnits("100 MVA"));
        }

        [Fact]
        public void PowerUnitKeepsAValueThatIsNoNumber()
        {
            var kw = (NorritixPowerUnit)typeof(InductionMotor).GetProperty("HP").GetCustomAttributes(typeof(NorritixUnits), false).Single();
            Assert.Equal("TBD", kw.ConvertToNorritixUnits("TBD HP"));
        }

        [Fact]
        public void MapDataMatchesAliasBeforePropertyName()
        {
            PDE pde = new PDE();
            Impedance z = new Impedance();
            pde.MapData(z, new ArrayList { "Base kV", "ID" }, new ArrayList { "4.16", "Z1" }, "Impedance", true);
            Assert.Equal("4.16", z.KVbase);
            Assert.Equal("Z1", z.ID);
            Impedance other = new Impedance();
            pde.MapData(other, new ArrayList { "Base kV" }, new ArrayList { "4.16" }, "Impedance");
            Assert.Null(other.KVbase);
            // An aliased column does not also fill the next property, which has no alias.
            Impedance next = new Impedance();
            pde.MapData(next, new ArrayList { "Base MVA" }, new ArrayList { "100" }, "Impedance", true);
            Assert.Equal("100", next.MVAbase);
            Assert.Null(next.Amps);
        }

        [Fact]
        public void CopyCXDataCopiesIdentity()
        {
            CXDevice from = new CXDevice { ID = "CX1", OtiGUID = "g1", OtiSourceGUID = "s1", LocX = 5 };
            CXDevice to = new CXDevice();
            to.CopyCXData(from);
            Assert.Equal("CX1", to.ID);
            Assert.Equal("g1", to.OtiGUID);
            Assert.Equal("s1", to.OtiSourceGUID);
            Assert.Equal(from.LocX, to.LocX);
        }
    }
}
