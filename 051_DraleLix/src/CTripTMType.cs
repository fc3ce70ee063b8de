/*
 * Opaque 336-byte value block with no visible fields: op_Assign hands target and source pointers
 * to Module1.jbu, and Dispose hands the target pointer to Module1.izv.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=336)]
[NativeCppClass()]
[UnsafeValueType()]
internal struct CTripTMType
{
    [SpecialName()]
    public unsafe static void op_Assign(CTripTMType* target, CTripTMType* source) {
        Module1.jbu(target, source);
    }
    
    [SpecialName()]
    public unsafe static void Dispose(CTripTMType* target) {
        Module1.izv(target);
    }
}

#pragma warning restore 1591
