using System.IO;
using ComtradeReader;
using Xunit;

public class ComtradeHelperTests
{
    [Fact]
    public void GetIEEEStandard_ReadsRevisionYearFromFirstLine()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string cfg99 = Path.Combine(dir, "A.cfg"), cfg91 = Path.Combine(dir, "B.cfg");
        File.WriteAllText(cfg99, "STATION,1,1999\n");
        File.WriteAllText(cfg91, "STATION,1\n");
        Assert.Equal(IEEEStandard.IEEE1999, ComtradeHelper.GetIEEEStandard(cfg99));
        Assert.Equal(IEEEStandard.IEEE1991, ComtradeHelper.GetIEEEStandard(cfg91));
        Assert.Equal(IEEEStandard.INVALID, ComtradeHelper.GetIEEEStandard(Path.Combine(dir, "none.cfg")));
    }
}
