/*
 * Opaque 468-byte value block: op_Assign passes target and source pointers to Module1.jbx, and
 * Dispose passes only the target pointer to Module1.izi.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=468)]
[UnsafeValueType()]
[NativeCppClass()]
internal struct CTripEMType
{
    [SpecialName()]
    public unsafe static void op_Assign(CTripEMType* target, CTripEMType* source) {
        Module1.jbx(target, source);
    }
    
    [SpecialName()]
    public unsafe static void Dispose(CTripEMType* target) {
        Module1.izi(target);
    }
}

#pragma warning restore 1591
