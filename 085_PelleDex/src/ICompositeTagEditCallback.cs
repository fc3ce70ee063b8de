using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// Native placeholder: the host's composite tag edit callback, an opaque object the editors only
/// hold and hand on by pointer.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public unsafe struct ICompositeTagEditCallback
{
    private long v;
}
