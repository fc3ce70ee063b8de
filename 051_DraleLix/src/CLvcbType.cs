/*
 * Opaque 44-byte value block: op_Assign hands target and source pointers to Module1.jbs, and the
 * lowercase dispose hands the target pointer to Module1.jap.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=44)]
[UnsafeValueType()]
[NativeCppClass()]
internal struct CLvcbType
{
    [SpecialName()]
    public unsafe static void op_Assign(CLvcbType* target, CLvcbType* source) {
        Module1.jbs(target, source);
    }
    
    [SpecialName()]
    public unsafe static void dispose(CLvcbType* target) {
        Module1.jap(target);
    }
}

#pragma warning restore 1591
