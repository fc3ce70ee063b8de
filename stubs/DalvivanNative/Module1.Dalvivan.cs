// Stand-in of the native functions of the DALVIVAN module that its managed forms call (compiled into 055):
// the native window wrappers are absent, so these give what an empty native side gives (no window object).
using FenbeRex;

internal partial class Module1
{
    // The native window object wrapping a window handle: none without the native main application.
    internal static unsafe NorritixNativeHandle* cpfr(IntValue4* hwnd) => null;
}
