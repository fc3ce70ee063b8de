/*
 * Opaque 76-byte sequential value block whose assignment goes through Module1.jce with target and
 * source pointers, while Dispose hands the target pointer to Module1.iyj.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=76)]
[UnsafeValueType()]
[NativeCppClass()]
internal struct CFuseModelType
{
    [SpecialName()]
    public unsafe static void op_Assign(CFuseModelType* target, CFuseModelType* source) {
        Module1.jce(target, source);
    }
    
    [SpecialName()]
    public unsafe static void Dispose(CFuseModelType* target) {
        Module1.iyj(target);
    }
}

#pragma warning restore 1591
