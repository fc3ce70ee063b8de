/*
 * Differs from AFRAReportRowDbColumns: AFRA_REPORT_REFERRED2 takes 1, which moves SELECTED to 2
 * and REPORTNAME to 3.
 */
namespace MelraTo
{
    using System.Runtime.CompilerServices;

    public enum AFRAReportRowTblColumns
    {
        AFRA_REPORT_REFERRED,
        AFRA_REPORT_REFERRED2,
        AFRA_REPORT_SELECTED,
        AFRA_REPORT_REPORTNAME,
        AFRA_REPORT_MAX
    }
}
