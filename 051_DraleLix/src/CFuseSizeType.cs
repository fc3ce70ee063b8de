/*
 * Opaque 144-byte value block with no visible fields: op_Assign passes both pointers to
 * Module1.jcd, and Dispose passes the target pointer alone to Module1.iyi.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=144)]
[NativeCppClass]
[UnsafeValueType()]
internal struct CFuseSizeType
{
    [SpecialName()]
    public unsafe static void op_Assign(CFuseSizeType* target, CFuseSizeType* source) {
        Module1.jcd(target, source);
    }
    
    [SpecialName()]
    public unsafe static void Dispose(CFuseSizeType* target) {
        Module1.iyi(target);
    }
}

#pragma warning restore 1591
