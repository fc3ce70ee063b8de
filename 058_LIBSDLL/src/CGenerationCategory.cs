/*
 * Mirrors a 32-byte native class. Its copy hook forwards destination and source to Module1.eoij,
 * and its destroy hook forwards the target to Module1.eoii.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct CGenerationCategory
{
	[SpecialName]
	public static unsafe void MarshalCopy(CGenerationCategory* destination, CGenerationCategory* source)
	{
		Module1.eoij(destination, source);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(CGenerationCategory* target)
	{
		Module1.eoii(target);
	}
}
