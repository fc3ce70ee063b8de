/*
 * Mirrors a 32-byte native class. Copying goes through Module1.epdu with the destination first,
 * and destruction goes through Module1.epdv.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
internal struct CDTData
{
	[SpecialName]
	public static unsafe void MarshalCopy(CDTData* destination, CDTData* source)
	{
		Module1.epdu(destination, source);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(CDTData* target)
	{
		Module1.epdv(target);
	}
}
