using System.Threading;
using FensaRa;
using Xunit;

namespace ILSUtils.Tests
{
    /// <summary>
    /// The overload trigger's delays in the time unit the logic gives them.
    /// </summary>
    public class DelaySupportTests
    {
        [Fact]
        public void ConditionDelayInSecondsIsNotTakenAsMilliseconds()
        {
            DelaySupport delay = new DelaySupport(0, 0, 1, 0, IlsOverloadTimeUnits.s);
            Assert.False(delay.Test(true));
            Thread.Sleep(50);
            // 50 ms into a 1 s condition delay: the trigger must not fire yet
            Assert.False(delay.Test(true));
            Assert.Equal(DelayOperation.ConditionMet, delay.State);
        }
    }
}
