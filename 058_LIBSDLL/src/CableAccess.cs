/*
 * Mirrors a 64-byte native class. Copying forwards destination and source to Module1.eolx, and
 * destruction forwards the target to Module1.eoly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[UnsafeValueType]
internal struct CableAccess
{
	[SpecialName]
	public static unsafe void MarshalCopy(CableAccess* destination, CableAccess* source)
	{
		Module1.eolx(destination, source);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(CableAccess* target)
	{
		Module1.eoly(target);
	}
}
