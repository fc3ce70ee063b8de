using System.Collections;
using IxveFen;
using PrideNo;
using Xunit;

// The lookup lists the phase and line-configuration tabs bind their drop-downs to; a stored code
// is shown by finding its value in the list (MapData's phase map and PhaseMapGrid_Load).
public class MappingListTests
{
    [Fact]
    public void PhaseLists_StartBlank_FindByValue_AndListTheGisCodes()
    {
        NORRITIXPhaseCollection phases = NORRITIXPhaseCollection.FillDistributionPhases();
        Assert.Equal(" ", phases[0].NORRITIXPhase);
        Assert.Equal(2, phases.FindPhase(new NORRITIXPhaseData("TD_A")));
        Assert.Equal(-1, phases.FindPhase(new NORRITIXPhaseData("no such phase")));

        Hashtable gis = new Hashtable { { "7", "ABC" }, { "1", "A" } };
        ArcGISPhaseCollection codes = ArcGISPhaseCollection.FillDistributionPhases(gis);
        Assert.Equal(2, codes.Count);
        Assert.True(codes.Contains("7") && codes.Contains("1"));
    }

    [Fact]
    public void LineConfigList_MatchesExactTextOnly()
    {
        MapData.NORRITIXLineConfigCollection configs = MapData.NORRITIXLineConfigCollection.FillDistributionLineConfigs();
        Assert.Equal(2, configs.FindLineConfig(new MapData.NORRITIXLineConfigData("Vertical")));
        Assert.Equal(-1, configs.FindLineConfig(new MapData.NORRITIXLineConfigData("vertical")));
    }
}
