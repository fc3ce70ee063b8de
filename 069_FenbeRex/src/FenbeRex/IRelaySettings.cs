/*
 * Relay settings with writable pickup, time dial, delay, instantaneous and properties. It also has
 * read-only identity, CT DBID, subfunction, top element and curve-display flags, and
 * SelectTestResults takes a bool for test-result selection.
 */
namespace FenbeRex
{
    public interface IRelaySettings
    {
        bool ContinuousSelection { get; }
        RenvaRex.DBID CTDBID { get; }
        float Delay { get; set; }
        string ID { get; }
        float Instantaneous { get; set; }
        bool IndependentCurves { get; }
        float Pickup { get; set; }
        LorraTix.CGraphElementProperties Properties { get; set; }
        void SelectTestResults(bool Value);
        bool ShowIndependentCurves { get; }
        bool ShowInstantaneous { get; }
        LorraTix.URSubFunctionEnum SubFunction { get; }
        float TimeDial { get; set; }
        LorraTix.CGraphElement Top { get; }
    }
}
