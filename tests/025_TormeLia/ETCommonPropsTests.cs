using System.Collections;
using TormeLia;
using Xunit;

public class ETCommonPropsTests
{
    [Fact]
    public void MapData_FillsPropertiesByDisplayName()
    {
        var bus = new ETBUS();
        bus.MapData(new ArrayList { "ID", "In Service", "NominalkV" }, new ArrayList { "B1", "", "13.8" });
        Assert.Equal("B1", bus.ID);
        Assert.Equal("1", bus.InService);          // an empty In Service column means in service
        Assert.Equal("13.8", bus.NominalkV);
        Assert.Contains("NominalkV=\"13.8\"", bus.PDERow);
    }

    [Fact]
    public void ValidatedId_IsCutToItsLimitAndReported()
    {
        var bus = new ETBUS();
        bus.ValidateProps = true;
        bus.ID = new string('x', 30);
        Assert.Equal((int)ComPMaxProp.MaxIDLen, bus.ID.Length);
        Assert.NotEqual("", bus.MsgList);
    }

    [Fact]
    public void TypicalZ_DependsOnLowSideAndTapChangerSide()
    {
        var lv = new ETXFORM2W { PrimkV = "13.8", SeckV = "0.48", AnsiMVA = "1000" };
        Assert.Equal(5.75, lv.GetXFORM2W_TypicalZ());
        var ltc = new ETXFORM2W { PrimkV = "69", SeckV = "13.8", AnsiMVA = "10000", SecCheckBox = "1" };
        Assert.Equal(8, ltc.GetXFORM2W_TypicalZ());
        var noLtc = new ETXFORM2W { PrimkV = "69", SeckV = "13.8", AnsiMVA = "10000", SecCheckBox = "0" };
        Assert.Equal(8.5, noLtc.GetXFORM2W_TypicalZ());
    }

    [Fact]
    public void DistributionDevice_KeepsItsCommonPropsInTheShortSet()
    {
        var load = new ETCommonProps("DISTSPOTLOAD", true);
        load.SubType = "1";
        load.FeederID = "F7";
        Assert.Equal("1", load.SubType);
        Assert.Equal("F7", load.FeederID);
        Assert.Contains("SubType=\"1\"", load.PDERow);
    }

    [Fact]
    public void LumpedLoad_ExchangeRowKeepsPercentTotalLoadBesideLoadType()
    {
        var load = new ETLUMPEDLOAD { PercentTotalLoad = "80", LoadType = "1" };
        Assert.Contains("PercentTotalLoad=\"80\"", load.PDERow);
        Assert.Contains("LoadType=\"1\"", load.PDERow);
    }

    [Fact]
    public void CableBoolFields_KeepEachFlagInItsOwnBit()
    {
        var cable = new ETCABLE { BFCShowI2t = "True", BFCUseBaseTemp = "True" };
        var control = new ETCSDCONTROLCABLE { BFCShowI2t = "True", BFCUseBaseTemp = "True" };
        Assert.Equal("1", cable.BoolFieldsCable);
        Assert.Equal("1", control.BoolFieldsCable);
        cable.BFCShowI2t = control.BFCShowI2t = "False";
        cable.BFCUseBaseTemp = control.BFCUseBaseTemp = "False";
        Assert.Equal("2", cable.BoolFieldsCable);
        Assert.Equal("2", control.BoolFieldsCable);
    }
}
