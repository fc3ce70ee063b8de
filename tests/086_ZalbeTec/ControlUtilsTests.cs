using ZalbeTec;
using Xunit;

// Mono has no WPF assemblies, and the host interface returns a WPF brush, so no host can be made
// here: the host calls are followed through the code and these tests run without a host.
public class ControlUtilsTests
{
    [Fact]
    public void Values_LiteralNumbersParseAndOtherTextFallsBackWithoutHost()
    {
        Assert.Equal(3.5, ControlUtils.GetValueAsDouble(null, "3.5", 1));
        Assert.Equal(1, ControlUtils.GetValueAsDouble(null, "[[Boiler.Temp]]", 1));
        Assert.Equal(2, ControlUtils.GetValueAsDouble(null, "", 2));
        Assert.Equal(-4, ControlUtils.GetValueAsInt(null, "-4", 0));
        Assert.Equal(9, ControlUtils.GetValueAsInt(null, "3.5", 9));
        Assert.Equal("units", ControlUtils.GetValue(null, "units"));
        Assert.Equal("T = #T#", ControlUtils.ApplyFormatSubstitutions(null, "T = #T#", "#T#==units"));
    }
}
