/*
 * Opaque 224-byte value block with no visible fields: op_Assign hands both pointers to
 * Module1.jbz, and the lowercase dispose hands the target pointer to Module1.iyw.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=224)]
[UnsafeValueType()]
[NativeCppClass()]
internal struct CRelayRCLType
{
    [SpecialName()]
    public unsafe static void op_Assign(CRelayRCLType* target, CRelayRCLType* source) {
        Module1.jbz(target, source);
    }
    
    [SpecialName()]
    public unsafe static void dispose(CRelayRCLType* target) {
        Module1.iyw(target);
    }
}

#pragma warning restore 1591
