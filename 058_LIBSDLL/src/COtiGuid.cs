/*
 * Mirrors a 16-byte native class. Copying calls Module1.eokw with the destination then the source,
 * and destruction calls Module1.eokx.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[UnsafeValueType]
internal struct COtiGuid
{
	[SpecialName]
	public static unsafe void MarshalCopy(COtiGuid* destination, COtiGuid* source)
	{
		Module1.eokw(destination, source);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(COtiGuid* target)
	{
		Module1.eokx(target);
	}
}
