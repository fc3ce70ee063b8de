using System;
using System.Collections.Specialized;
using NorritixUtilService;
using Xunit;

namespace RenvaRex.Tests
{
    /// <summary>
    /// The RenvaRex utilities other parts call: names, IDs, date ranges, call home.
    /// </summary>
    public class RenvaRexToolTests
    {
        [Fact]
        public void IncrementAndUniqueName()
        {
            Assert.Equal("Item10", StringTools.Increment("Item009"));
            Assert.Equal("Pump1", StringTools.Increment("Pump"));
            Assert.Equal("A1B1", StringTools.Increment("A1B"));
            StringCollection existing = new StringCollection { "Bus", "Bus1", "Bus2" };
            Assert.Equal("Bus3", StringTools.UniqueName("Bus", existing));
            StringCollection upper = new StringCollection { "CB", "CB1" };
            Assert.Equal("cb2", StringTools.UniqueNameNoCase("cb", upper));
        }

        [Fact]
        public void NaturalCompareSortsNumbersByValue()
        {
            Assert.True(StringTools.NorritixStringCompare("text9", "text10") < 0);
            Assert.True(StringTools.NorritixStringCompare("Text10", "text9") > 0);
            Assert.True(StringTools.NorritixStringCompare("abc", "ABD") < 0);
        }

        [Fact]
        public void DbidWildcardGidMatchesAnyGid()
        {
            DBID a = new DBID(0x85140001, 40);
            Assert.Equal(a, new DBID(0x80000000, 40));
            Assert.NotEqual(a, new DBID(0x85140002, 40));
            Assert.Equal(0, a.CompareTo(new DBID(0x80000000, 40)));
            Assert.True(a.CompareTo(new DBID(0x85140001, 41)) < 0);
            Assert.Equal("DBID(2232680449,40)", a.ToString());
            Assert.Throws<ArgumentException>(() => a.CompareTo("x"));
        }

        [Fact]
        public void DateTimeOverlapCheckerMergesAndFindsOwners()
        {
            DateTime d = new DateTime(2024, 1, 1);
            DateTimeOverlapChecker c = new DateTimeOverlapChecker();
            c.Union(d.AddHours(1), d.AddHours(2), "first");
            c.Union(d.AddHours(5), d.AddHours(6), "second");
            Assert.True(c.IsVisible(d.AddHours(1.5), d.AddHours(3)));
            Assert.False(c.IsVisible(d.AddHours(2), d.AddHours(3)));
            Assert.Equal("second", c.GetOverlappedOwner(d.AddHours(5.5), d.AddHours(5.6)));
            Assert.Null(c.GetOverlappedOwner(d.AddHours(3), d.AddHours(4)));
            c.Union(d.AddHours(2), d.AddHours(5), "bridge");
            Assert.Equal(d.AddHours(1), c.Begin());
            Assert.Equal(d.AddHours(6), c.End());
            Assert.True(c.IsVisible(d.AddHours(3), d.AddHours(4)));
        }

        [Fact]
        public void CallHomeIsRefused()
        {
            using (RefusingHomeService service = new RefusingHomeService())
            {
                HomeService home = new HomeService("user", "pwd", service.Url);
                Assert.Equal(-1, home.CallHome("installed", "note"));
                Assert.Equal(1, service.Refused);
            }
            // the licence host on this machine: it answers, but loopback is no licence network
            Environment.SetEnvironmentVariable("LICMANAGER_HOST", "127.0.0.1");
            try { Assert.False(new HomeService("user", "pwd").PingLicManager()); }
            finally { Environment.SetEnvironmentVariable("LICMANAGER_HOST", null); }
        }
    }
}
