using Xunit;

public class ServiceStateTests
{
    [Fact]
    public unsafe void ChangingTheStateMarksTheChangeAndKeepsTheFlags()
    {
        uint word = 0x00020004; // running, one flag bit
        InsData* data = (InsData*)&word;
        Module1.SetServiceState(InsData.SERVICE_STATE.SERVICE_RUNNING, data);
        Assert.Equal(0x00020004u, word); // same state: untouched, no change mark
        Module1.SetServiceState(InsData.SERVICE_STATE.SERVICE_STOPPED, data);
        Assert.Equal(0x01020001u, word);
        Assert.Equal(InsData.SERVICE_STATE.SERVICE_STOPPED, Module1.GetServiceState(data));
        Assert.True(Module1.IsServiceState(data, InsData.SERVICE_STATE.SERVICE_STOPPED));
        Module1.SetServiceState((InsData.SERVICE_STATE)0x20, data); // above 0x10: bit 16 replaces bits 17-23
        Assert.Equal(0x01010020u, word);
    }
}
