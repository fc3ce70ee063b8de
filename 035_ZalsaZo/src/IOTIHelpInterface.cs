/*
 * An opaque eight-byte native type, held by pointer in the profile data.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
public unsafe struct IOTIHelpInterface
{
    // Fields
    private long v;
}
