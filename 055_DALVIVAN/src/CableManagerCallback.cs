/*
 * Declares an opaque 16-byte native C++ struct whose only field covers eight bytes.
 */
using System;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[CLSCompliant(false)]
[System.Runtime.CompilerServices.NativeCppClass]
public struct CableManagerCallback
{
	private long _data;
}
