/*
 * Opaque 1580-byte value block, the largest of these: op_Assign forwards both pointers to
 * Module1.jbv, and Dispose forwards the target pointer to Module1.izn.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=1580)]
[UnsafeValueType()]
[NativeCppClass()]
internal struct CTripSSType
{
    [SpecialName()]
    public unsafe static void op_Assign(CTripSSType* target, CTripSSType* source) {
        Module1.jbv(target, source);
    }
    
    [SpecialName()]
    public unsafe static void Dispose(CTripSSType* target) {
        Module1.izn(target);
    }
}

#pragma warning restore 1591
