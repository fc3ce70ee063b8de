using BeldeLio;
using TELTERIX;
using Xunit;

public class GenUtilsTests
{
    [Fact]
    public void ArgsArray_ReadsQuotedInputAndOutput()
    {
        var gu = new NORRITIX_GenUtils(new NortaNo());
        var args = gu.ArgsArray("-i \"C:\\in\\net.xml\" -O \"C:\\out\"");
        Assert.Equal("C:\\in\\net.xml", args[0]);
        Assert.Equal("C:\\out", args[1]);
        Assert.Equal("", gu.ArgsArray("-o \"x\"")[0]);
    }

    [Fact]
    public void PathHelpers_SplitAtTheLastBackslash()
    {
        var gu = new NORRITIX_GenUtils(new NortaNo());
        Assert.Equal("f.xml", gu.GetFileNameFromPath("C:\\dir\\f.xml"));
        Assert.Equal("C:\\dir\\", gu.GetPathFromFileName("C:\\dir\\f.xml"));
        Assert.Equal("", gu.GetPathFromFileName("f.xml"));
    }

    [Fact]
    public void OpenTags_AreTheDeviceXmlTags()
    {
        var gu = new NORRITIX_GenUtils(new NortaNo());
        Assert.Equal("AMMETER", gu.AmmeterOpenTag);
        Assert.Equal("OCRELAY", gu.OCRelayOpenTag);
        Assert.Equal("PXFORM", gu.PXFormOpenTag);
        Assert.Equal("UTIL", gu.UtilOpenTag);
        Assert.Equal("VOLTMETER", gu.VoltmeterOpenTag);
        Assert.Equal(1, gu.GetUniqueNum());
        Assert.Equal(2, gu.GetUniqueNum());
    }
}
