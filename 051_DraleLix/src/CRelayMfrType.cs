/*
 * Opaque 32-byte sequential value block with no visible fields, assigned through Module1.iyy with
 * target and source pointers and disposed through Module1.iyz with the target pointer.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=32)]
[UnsafeValueType()]
[NativeCppClass()]
internal struct CRelayMfrType
{
    [SpecialName()]
    public unsafe static void op_Assign(CRelayMfrType* target, CRelayMfrType* source) {
        Module1.iyy(target, source);
    }
    
    [SpecialName()]
    public unsafe static void Dispose(CRelayMfrType* target) {
        Module1.iyz(target);
    }
}

#pragma warning restore 1591
