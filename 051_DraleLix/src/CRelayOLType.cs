/*
 * Opaque 280-byte sequential value block whose op_Assign calls Module1.jca with target and source,
 * and whose Dispose calls Module1.iyu with the target pointer.
 */
#pragma warning disable 1591

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size=280)]
[UnsafeValueType()]
[NativeCppClass()]
internal struct CRelayOLType
{
    [SpecialName()]
    public unsafe static void op_Assign(CRelayOLType* target, CRelayOLType* source) {
        Module1.jca(target, source);
    }
    
    [SpecialName()]
    public unsafe static void Dispose(CRelayOLType* target) {
        Module1.iyu(target);
    }
}

#pragma warning restore 1591
