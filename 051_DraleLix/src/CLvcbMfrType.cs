/*
 * Opaque 32-byte value block: op_Assign forwards target and source pointers to Module1.izz, and
 * the lowercase dispose method passes only the target pointer to Module1.jaa.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=32)]
[NativeCppClass()]
[UnsafeValueType()]
internal struct CLvcbMfrType
{
    [SpecialName()]
    public unsafe static void op_Assign(CLvcbMfrType* target, CLvcbMfrType* source) {
        Module1.izz(target, source);
    }
    
    [SpecialName()]
    public unsafe static void dispose(CLvcbMfrType* target) {
        Module1.jaa(target);
    }
}

#pragma warning restore 1591
