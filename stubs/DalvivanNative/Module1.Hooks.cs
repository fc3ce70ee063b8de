// Stand-in of the native functions of the DALVIVAN module that its report-grid sink (NativeStateBlock2) and
// layer-manager callback call (compiled into 055): the native report dialog and one-line drawing they feed
// are absent, so these take the call and do nothing. Also the namespaces of native and test libraries that
// the managed files import and use nothing from (OTI_Ctl64_forWPF, OTMISLib, OTSTDDLLLib, MbUnit.Framework).
using System.Windows.Forms;

internal partial class Module1
{
    // A mouse press on the native report dialog's grid: handed to the native report dialog.
    internal static unsafe void Sender_Manage(FenbeRex.NativeStateBlock2* sink, object sender, DataGridViewCellMouseEventArgs e) { }
    // A mouse release on a report column's cell: handed to the native report dialog.
    internal static unsafe void AllReportsColCellClick(FenbeRex.NativeStateBlock2* sink, object sender, DataGridViewCellMouseEventArgs e) { }
    // The layer manager's theme applied to the native one-line drawing.
    internal static void Dpd_Manage(QuadeVex.BELMEREXThemeData theme) { }
}

namespace OTI_Ctl64_forWPF { }
namespace OTMISLib { }
namespace OTSTDDLLLib { }
namespace MbUnit.Framework { }

internal partial class Module1
{
    // A WPF toolbar command handed to the native main frame, which runs it: absent here.
    internal static unsafe void SendToolbarCommand(FenbeRex.ccE* mainFrame, string command, string parameter) { }
}
