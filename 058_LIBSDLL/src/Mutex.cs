/*
 * Mirrors a 12-byte native class. Both hooks cast their pointers to std.mu first, then MarshalCopy
 * calls Module1.cldt and MarshalDestroy calls Module1.cldz.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
internal struct Mutex
{
	[SpecialName]
	public static unsafe void MarshalCopy(Mutex* destination, Mutex* source)
	{
		Module1.cldt((std.mu*)destination, (std.mu*)source);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(Mutex* target)
	{
		Module1.cldz((std.mu*)target);
	}
}
