/*
 * Opaque 36-byte value block: op_Assign passes both pointers to Module1.jby, and Dispose passes
 * the target pointer alone to Module1.ize.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=36)]
[UnsafeValueType()]
[NativeCppClass()]
internal struct CTripModelType
{
    [SpecialName()]
    public unsafe static void op_Assign(CTripModelType* target, CTripModelType* source) {
        Module1.jby(target, source);
    }
    
    [SpecialName()]
    public unsafe static void Dispose(CTripModelType* target) {
        Module1.ize(target);
    }
}

#pragma warning restore 1591
