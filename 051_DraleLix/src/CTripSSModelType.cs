/*
 * Opaque 52-byte sequential value block with no visible fields: op_Assign calls Module1.jbw with
 * target and source pointers, and the lowercase dispose calls Module1.izo with the target pointer.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=52)]
[NativeCppClass()]
[UnsafeValueType()]
internal struct CTripSSModelType
{
    [SpecialName()]
    public unsafe static void op_Assign(CTripSSModelType* target, CTripSSModelType* source) {
        Module1.jbw(target, source);
    }
    
    [SpecialName()]
    public unsafe static void dispose(CTripSSModelType* target) {
        Module1.izo(target);
    }
}

#pragma warning restore 1591
