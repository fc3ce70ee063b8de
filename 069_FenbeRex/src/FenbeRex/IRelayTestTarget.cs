/*
 * Testable relay that adds its curves to a caller's Hashtable, builds a TestSourceInfo, finds test
 * elements by string index and exposes its test IDs.
 */
using System.Collections;

namespace FenbeRex
{
    public interface IRelayTestTarget
    {
        void AddARTTSCurves(Hashtable UniqueList);
        TestSourceInfo CreateARTTSDB();
        string GetElementName();
        LorraTix.CGraphElement GetTestElementAt(string Index);
        RelayElement GetTestResultParent();
        uint IID { get; }
        string RelayTestSuffix { get; }
        string RelayTestID { get; }
        string TripUnit { get; }
    }
}
