namespace LorraTix
{
    // A damage curve or a load writes its results to the report as the graph element it is
    // (CGraphElement.Output): every implementer is a CGraphElement.
    public partial interface IAutoStarDamageCurve
    {
        void Output(FenbeRex.IReportItem Result, FenbeRex.ReportCategory Category, AutoStarReportDB ReportDB);
    }
}

namespace FenbeRex
{
    public partial interface IFlaSettable
    {
        void Output(IReportItem Result, ReportCategory Category, LorraTix.AutoStarReportDB ReportDB);
    }
}
