using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using SelroVan;
using Xunit;

public class ConfigSectionTests
{
    const string Sections = "<configSections>" +
        "<section name=\"pdControls\" type=\"SelroVan.ControlSection, SelroVan\" />" +
        "<section name=\"pmTimers\" type=\"SelroVan.TimerSection, SelroVan\" />" +
        "<section name=\"tagChangeMessages\" type=\"SelroVan.TagChangeMessageSection, SelroVan\" />" +
        "</configSections>";

    static Configuration Open(string body)
    {
        string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".config");
        File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration>" + Sections + body + "</configuration>");
        return ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = path }, ConfigurationUserLevel.None);
    }

    [Fact]
    public void ControlSection_ReadsConsolesAndSavesRebuiltList()
    {
        Configuration c = Open("<pdControls><consoles><add console=\"1\" areas=\"1,2\" zones=\"-1\" regions=\"3\" />" +
            "<add console=\"2\" areas=\"4\" zones=\"5\" regions=\"-1\" /><add console=\"1\" areas=\"9\" zones=\"9\" regions=\"9\" /></consoles></pdControls>");
        ControlSection sec = (ControlSection)c.GetSection("pdControls");
        Assert.Equal(2, sec.Consoles.Count);
        // a repeated console number replaces the earlier entry
        Assert.Equal("9", sec.Consoles.Cast<ConsoleConfigElement>().Single(e => e.Console == 1).Areas);
        Assert.Equal("5", sec.Consoles.Cast<ConsoleConfigElement>().Single(e => e.Console == 2).Zones);

        // rebuilt the way the configuration tool does it
        sec.Consoles.Clear();
        sec.Consoles.Add(new ConsoleConfigElement { Console = 7, Areas = "10", Zones = "-1", Regions = "2" });
        sec.Consoles.Add(new ConsoleConfigElement(8, "11", "12", "13"));
        sec.Consoles.Remove(7);
        c.Save();

        Configuration again = ConfigurationManager.OpenMappedExeConfiguration(new ExeConfigurationFileMap { ExeConfigFilename = c.FilePath }, ConfigurationUserLevel.None);
        ConsoleCollection consoles = ((ControlSection)again.GetSection("pdControls")).Consoles;
        Assert.Equal(1, consoles.Count);
        Assert.Equal(8, consoles[0].Console);
        Assert.Equal("13", consoles[0].Regions);
    }

    [Fact]
    public void TimerSection_ReadsTimingAndDefaultsMissingValues()
    {
        TimerSection sec = (TimerSection)Open("<pmTimers><pmTiming pmRoundTrip=\"1000\" pmTimeout=\"4000\" /></pmTimers>").GetSection("pmTimers");
        Assert.Equal(1000, sec.PMTiming.PMRoundTrip);
        Assert.Equal(4000, sec.PMTiming.PMTimeout);
        Assert.Equal(6000, sec.PMTiming.SKASend);
        Assert.Equal(3000, sec.PMTiming.KATimeout);

        Assert.Equal(2000, ((TimerSection)Open("").GetSection("pmTimers")).PMTiming.PMRoundTrip);
    }

    [Fact]
    public void TagChangeMessageSection_GetTagsFillsTagsFromTheDefaultEntry()
    {
        TagChangeMessageSection sec = (TagChangeMessageSection)Open("<tagChangeMessages><tags>" +
            "<tag dcs_tag=\"CB1\" close_message=\"CB1 closed\" close_priority=\"0\" />" +
            "<tag dcs_tag=\"\" open_message=\"{0} open\" open_priority=\"3\" />" +
            "<tag dcs_tag=\"CB2\" open_priority=\"8\" /></tags></tagChangeMessages>").GetSection("tagChangeMessages");
        Dictionary<string, TagChangeMessageElement> tags = sec.GetTags();

        Assert.Equal(3, tags.Count);
        Assert.Equal("{0} open", tags["CB1"].open_message);
        Assert.Equal("CB1 closed", tags["CB1"].close_message);
        Assert.Equal(3, tags["CB1"].open_priority);
        Assert.Equal(5, tags["CB1"].close_priority);
        Assert.Equal("{1} {0} / {2} closed at {4}", tags["CB2"].close_message);
        Assert.Equal(8, tags["CB2"].open_priority);

        Dictionary<string, TagChangeMessageElement> none = ((TagChangeMessageSection)Open("").GetSection("tagChangeMessages")).GetTags();
        Assert.Equal("{1} {0} / {2} opened at {4}", none[string.Empty].open_message);
        Assert.Equal(5, none[string.Empty].close_priority);
    }
}
