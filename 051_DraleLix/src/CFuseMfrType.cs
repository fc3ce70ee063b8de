/*
 * Opaque 32-byte value block with no visible fields: op_Assign forwards its target and source
 * pointers to Module1.iyk, and Dispose passes the target pointer to Module1.iyl.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=32)]
[NativeCppClass()]
[UnsafeValueType()]
internal struct CFuseMfrType
{
    [SpecialName()]
    public unsafe static void op_Assign(CFuseMfrType* target, CFuseMfrType* source) {
        Module1.iyk(target, source);
    }
    
    [SpecialName()]
    public unsafe static void Dispose(CFuseMfrType* target) {
        Module1.iyl(target);
    }
}

#pragma warning restore 1591
