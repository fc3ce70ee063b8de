/*
 * Opaque 32-byte value block with no visible fields: op_Assign forwards target and source pointers
 * to Module1.izc, and Dispose forwards the target pointer to Module1.izd.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=32)]
[UnsafeValueType()]
[NativeCppClass()]
internal struct CTripMfrType
{
    [SpecialName()]
    public unsafe static void op_Assign(CTripMfrType* target, CTripMfrType* source) {
        Module1.izc(target, source);
    }
    
    [SpecialName()]
    public unsafe static void Dispose(CTripMfrType* target) {
        Module1.izd(target);
    }
}

#pragma warning restore 1591
