/*
 * Numbers four members 0 to 3 in order; AFRA_REPORT_MAX equals 4, their count.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum AFRAReportRowDbColumns
    {
        AFRA_REPORT_REFERRED,
        AFRA_REPORT_SELECTED,
        AFRA_REPORT_REPORTNAME,
        AFRA_REPORT_REPORTEXT,
        AFRA_REPORT_MAX
    }
}
