/*
 * Opaque 196-byte sequential value block, assigned through Module1.jbt with both pointers and
 * released by the lowercase dispose through Module1.izq with the target pointer.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=196)]
[NativeCppClass()]
[UnsafeValueType()]
internal struct CTripMCPType
{
    [SpecialName()]
    public unsafe static void op_Assign(CTripMCPType* target, CTripMCPType* source) {
        Module1.jbt(target, source);
    }
    
    [SpecialName()]
    public unsafe static void dispose(CTripMCPType* target) {
        Module1.izq(target);
    }
}

#pragma warning restore 1591
