using System.Xml;
using TELTERIX;
using Xunit;

public class NortaNoTests
{
    [Fact]
    public void ProcessArgs_TakesEachValueJoinedToItsLetter()
    {
        var gu = new NortaNo();
        gu.ProcessArgs(new[] { "/opt/prog/Importer.exe", "-dC:\\Projects\\P1", "-nP1", "-h42", "-t1", "-xC:\\ps.xml" });
        Assert.Equal("C:\\Projects\\P1", gu.NORRITIXProjectDir);
        Assert.Equal("P1", gu.ProjectName);
        Assert.Equal(42, gu.WinHandle);
        Assert.Equal(NortaNo.ElectricalStandards.IEC, gu.NORRITIXProjectStandard);
        Assert.Equal("C:\\ps.xml", gu.XMLFromPS);
    }

    [Fact]
    public void DeviceNamesAndTags_FollowE_Num()
    {
        var gu = new NortaNo();
        Assert.Equal("Two Winding Transformer", gu.DevName(E_Num.norritixXFORM2W));
        Assert.Equal("BusDuct", gu.DevName(E_Num.norritixBUSDUCT));
        Assert.Equal("DISTSPLICE", gu.DevName(E_Num.norritixDISTSPLICE, true));
        Assert.Equal("SPFEEDER", gu.DevXMLTag(E_Num.norritixSPFEEDER));
        Assert.Equal("XFORM2W", gu.DevXMLTag(E_Num.norritixXFORM2W));
        Assert.Equal(string.Empty, gu.DevName(E_Num.LAST_ELEMENT));
    }

    [Fact]
    public void CompareNumbersByValue_ComparesAtTheDisplayPrecision()
    {
        var gu = new NortaNo();
        string ext = "250.04", stored = "250";
        bool isZero;
        Assert.Equal(0, gu.CompareNumbersByValue(ref ext, ref stored, out isZero));
        Assert.Equal("250.0", ext);
        Assert.Equal("250.0", stored);
    }

    [Fact]
    public void GetRefNode_WithGivenEntryWritesWellFormedXml()
    {
        var doc = new XmlDocument();
        doc.LoadXml(new NortaNo().GetRefNode("CABLE", "C<1> & \"A\"", "7"));
        Assert.Equal("C<1> & \"A\"", doc.DocumentElement.GetAttribute("ID"));
        Assert.Equal("7", doc.DocumentElement.GetAttribute("ENTRY"));
    }
}
