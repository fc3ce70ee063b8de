/*
 * Opaque 44-byte value block with no visible fields: op_Assign passes both pointers to
 * Module1.jbq, and the lowercase dispose sends the target pointer to Module1.jao.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=44)]
[UnsafeValueType()]
[NativeCppClass()]
internal struct CLvcbSCType
{
    [SpecialName()]
    public unsafe static void op_Assign(CLvcbSCType* target, CLvcbSCType* source) {
        Module1.jbq(target, source);
    }
    
    [SpecialName()]
    public unsafe static void dispose(CLvcbSCType* target) {
        Module1.jao(target);
    }
}

#pragma warning restore 1591
