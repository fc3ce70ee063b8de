// Stand-in of the native side of DALVIVAN for the short-circuit duty analyzer (compiled into 055): the
// native main window is absent, so the parent window is none, closing the analyzer closes its open form,
// and the names of the duty grid's report and worst-case columns are the ones the form's own column
// tests (IsDataGridReportColumn, IsDataGridResultColumn) look for.
using System;
using System.Windows.Forms;

internal partial class Module1
{
    internal static readonly string ReportColumnNameFormat = "ColReport_{0}";
    internal static readonly string WorstCaseColumnName = "ColResult_WorstCase";

    internal static IntPtr GetParentHwnd() => IntPtr.Zero;

    internal static void GetFocus(IntPtr hwnd) { }

    internal static void CloseSCDAForm(IntPtr parent)
    {
        foreach (Form f in new System.Collections.ArrayList(Application.OpenForms))
            if (f is DALVIVAN.SCDutyAnalyzerForm)
                f.Close();
    }
}
