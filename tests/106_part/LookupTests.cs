using System;
using System.IO;
using Xunit;

namespace StlfSupport.Tests
{
    public class LookupTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "stlf_" + Guid.NewGuid().ToString("N"));

        public LookupTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        [Fact]
        public unsafe void PatternValueOfTheHour()
        {
            string name = Path.Combine(dir, "Base");
            File.WriteAllText(name + "_pattern.xml",
                "<PatternData xmlns=\"http://www.norritix.com/xml\"><OtiPattern><Value Index=\"7\" Value1=\"80.25\" /></OtiPattern></PatternData>");
            double v = 0;
            Assert.Equal(0, Module1.dhp(name, 7.9, &v));
            Assert.Equal(80.25, v);
            Assert.Equal(-1, Module1.dhp(name, 8, &v));
            Assert.Equal(-1, Module1.dhp(Path.Combine(dir, "Missing"), 7, &v));
            File.WriteAllText(name + "_pattern.xml", "<PatternData><OtiPattern><Value Index=\"7\" Value1=\"1\" /></OtiPattern></PatternData>");
            Assert.Equal(-1, Module1.dhp(name, 7, &v));   // elements outside the namespace match nothing
        }

        [Fact]
        public unsafe void ProfileValueOfAMetersHour()
        {
            string name = Path.Combine(dir, "Feeder");
            File.WriteAllText(name + "_profile.xml",
                "<P xmlns=\"http://www.vendor.example/xml\"><Meter Value1=\"M1\"><D><H><Hour Index=\"7\" Value3=\"68.5\" Value4=\"412\" /></H></D></Meter></P>");
            double v = 0;
            Assert.Equal(0, Module1.GetDailyLoadProfileVarriable(name, "M1", 0, 7.5, true, &v));
            Assert.Equal(68.5, v);
            Assert.Equal(0, Module1.GetDailyLoadProfileVarriable(name, "M1", 0, 7, false, &v));
            Assert.Equal(412, v);
            Assert.Equal(-1, Module1.GetDailyLoadProfileVarriable(name, "M2", 0, 7, false, &v));
        }

        [Fact]
        public unsafe void EffectiveTemperature()
        {
            Assert.Equal((80 - 15.95) / 0.725, Module1.dze(null, 80, 100, 0, 0), 6);
            Assert.Equal(Module1.dze(null, 80, 1, 0, 0), Module1.dze(null, 80, 250, 0, 0), 6);
            Assert.Equal(60, Module1.dze(null, 60, 50, 10, 0), 6);     // mild: no humidity, no wind chill
            double chill = Module1.dze(null, 30, 0, 16, 0);
            Assert.Equal(30 - (10 * 4 + 16) / 61.0, chill, 6);
            Assert.Equal(chill, Module1.dze(null, (30 - 32) * 5.0 / 9.0, 0, 16, 1), 6);   // Celsius input
        }
    }
}
