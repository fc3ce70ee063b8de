/*
 * Opaque 216-byte value block: op_Assign passes target and source pointers to Module1.jcc, and
 * Dispose passes the target pointer alone to Module1.iyx.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=216)]
[NativeCppClass()]
[UnsafeValueType()]
internal struct CRelayModelType
{
    [SpecialName()]
    public unsafe static void op_Assign(CRelayModelType* target, CRelayModelType* source) {
        Module1.jcc(target, source);
    }
    
    [SpecialName()]
    public unsafe static void Dispose(CRelayModelType* target) {
        Module1.iyx(target);
    }
}

#pragma warning restore 1591
