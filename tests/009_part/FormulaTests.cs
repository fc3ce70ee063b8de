using Xunit;

public class FormulaTests
{
    [Fact]
    public void PowerFactorAndLoading()
    {
        Assert.Equal(60f, Module1.ComputePowerFactorPercent(3f, 4f), 3);
        Assert.Equal(50f, Module1.ComputeLoadingPercent(3f, 4f, 10f), 3);
    }

    [Fact]
    public void PowerFactorSignAndZeroCases()
    {
        Assert.Equal(-60f, Module1.ComputePowerFactorPercent(3f, -4f), 3);
        Assert.Equal(-60f, Module1.ComputePowerFactorPercent(-3f, 4f), 3);
        Assert.Equal(100f, Module1.ComputePowerFactorPercent(3f, 0f), 3);
        Assert.Equal(0f, Module1.ComputePowerFactorPercent(0f, 0f));
        Assert.Equal(0f, Module1.ComputeLoadingPercent(3f, 4f, 0f));
    }
}
