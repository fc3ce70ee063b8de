/*
 * Mirrors a 4-byte native class whose only hook, destruction, calls Module1.eodv.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
internal struct CBitSet
{
	[SpecialName]
	public static unsafe void MarshalDestroy(CBitSet* target)
	{
		Module1.eodv(target);
	}
}
