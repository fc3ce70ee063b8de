/*
 * Opaque 168-byte value block, declared public, with no visible fields: op_Assign forwards both
 * pointers to Module1.jcb, and Dispose forwards the target pointer to Module1.iyr.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=168)]
[NativeCppClass]
[UnsafeValueType()]
public struct CRelayOCType
{
    [SpecialName()]
    public unsafe static void op_Assign(CRelayOCType* target, CRelayOCType* source) {
        Module1.jcb(target, source);
    }
    
    [SpecialName()]
    public unsafe static void Dispose(CRelayOCType* target) {
        Module1.iyr(target);
    }
}

#pragma warning restore 1591
