/*
 * Opaque 76-byte sequential value block whose op_Assign calls Module1.jbr with target and source,
 * and whose lowercase dispose calls Module1.jab with the target pointer.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=76)]
[UnsafeValueType()]
[NativeCppClass()]
internal struct CLvcbModelType
{
    [SpecialName()]
    public unsafe static void op_Assign(CLvcbModelType* target, CLvcbModelType* source) {
        Module1.jbr(target, source);
    }
    
    [SpecialName()]
    public unsafe static void dispose(CLvcbModelType* target) {
        Module1.jab(target);
    }
}

#pragma warning restore 1591
