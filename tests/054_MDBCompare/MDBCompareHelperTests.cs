using System.IO;
using System.Xml;
using MDBCompare;
using Xunit;

public class MDBCompareHelperTests
{
    static string NewDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    [Fact]
    public void OptionsSavedForAScenario_LoadBackInOrder()
    {
        string dir = NewDir();
        MDBCompareHelper helper = new MDBCompareHelper();
        helper.OutputOptionXML(dir, "S1", new[] { "S1", "Yes", "No", "No", "Yes", "1.5", "sum.txt", "old", "-x" });
        helper.OutputOptionXML(dir, "S1", new[] { "S1", "No", "Yes", "Yes", "No", "2", "", "first run", "-q" });

        XmlDocument saved = new XmlDocument();
        saved.Load(dir + "\\S1.DBCompare.xml");
        Assert.Equal(1, saved.DocumentElement.SelectNodes("Scenario").Count);

        Assert.Equal("No\nYes\nYes\nNo\n2\n\nfirst run\n-q\n\n\n\n", helper.GetScenarioContent(dir, "S1", false));
        Assert.Equal("", helper.GetScenarioContent(dir, "S2", false));
    }

    [Fact]
    public void OutputOptionXML_IdOtherThanScenarioNameLeavesEmptyFile()
    {
        string dir = NewDir();
        new MDBCompareHelper().OutputOptionXML(dir, "S1", new[] { "S9", "Yes", "No", "No", "Yes", "1", "", "", "" });

        XmlDocument saved = new XmlDocument();
        saved.Load(dir + "\\S1.DBCompare.xml");
        Assert.Equal("MDBCompareOptions", saved.DocumentElement.Name);
        Assert.Null(saved.DocumentElement.SelectSingleNode("Scenario"));
    }

    [Fact]
    public void GetScenarioContent_ScenarioFileMakesPathsAbsoluteAndFallsBackToCompareFile()
    {
        string dir = NewDir();
        string file = Path.Combine(dir, "set.xml");
        File.WriteAllText(file, "<scenarios><Scenario ID=\"A\"><Compare_skipRecordsThatPass>Yes</Compare_skipRecordsThatPass>" +
            "<Compare_globalSummaryFile>/abs/sum.txt</Compare_globalSummaryFile><Compare_deviationReportFile>rep/dev.txt</Compare_deviationReportFile>" +
            "<NewFilePath>../new.mdb</NewFilePath><Compare_benchmark> </Compare_benchmark><CompareFilePath>base.mdb</CompareFilePath></Scenario>" +
            "<Scenario ID=\"\"><NewFilePath>x</NewFilePath></Scenario></scenarios>");
        // the settings file named by the platform's path, as the program passes it: its name is cut off
        string settings = file;

        string[] lines = new MDBCompareHelper().GetScenarioContent(settings, "A", true).Split('\n');
        Assert.Equal(12, lines.Length);
        Assert.Equal("Yes", lines[0]);
        Assert.Equal("/abs/sum.txt", lines[5]);
        Assert.Equal(Path.Combine(dir, "rep/dev.txt"), lines[8]);
        Assert.Equal(Path.GetFullPath(Path.Combine(dir, "../new.mdb")), lines[9]);
        Assert.Equal(Path.Combine(dir, "base.mdb"), lines[10]);
        Assert.Equal("", lines[11]);
        Assert.Equal("", new MDBCompareHelper().GetScenarioContent(settings, "", true));
    }
}
