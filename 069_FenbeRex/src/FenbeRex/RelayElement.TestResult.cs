using LorraTix;

namespace FenbeRex
{
    public abstract partial class RelayElement
    {
        /// <summary>
        /// Takes an edited relay test (e.g. a new test name) into the result curve drawn for it,
        /// so its label shows the change at once.
        /// </summary>
        internal void ApplyEditedTest(TestInfo Test)
        {
            foreach (CRelayTestResults curve in m_TestResults)
            {
                TestInfo current = curve.GetTestParams();
                if (current != null && current.TestId == Test.TestId)
                {
                    curve.SetTestParams(Test);
                }
            }
            Invalidate();
        }
    }
}
