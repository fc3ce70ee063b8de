/*
 * Pairs an IReportItem with its ReportCategory in a struct, and both properties read and write the
 * backing fields directly with no checks.
 */
namespace LorraTix
{
    public partial struct AutoStarReportSave
    {
        public FenbeRex.IReportItem Result
        {
            set { result = value; }
            get { return result; }
        }

        public FenbeRex.ReportCategory Category
        {
            set { category = value; }
            get { return category; }
        }

        public AutoStarReportSave(FenbeRex.IReportItem Result, FenbeRex.ReportCategory Category)
        {
            result = Result;
            category = Category;
        }
    }
}
