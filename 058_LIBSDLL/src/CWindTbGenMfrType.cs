using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// An opaque 32-byte native object. Copying and destroying must go through the native routines, not
/// a plain struct copy.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
[NativeCppClass]
public partial struct CWindTbGenMfrType
{
	public static unsafe void MarshalCopy(CWindTbGenMfrType* A_0, CWindTbGenMfrType* A_1)
	{
		Module1.erth(A_0, A_1);
	}

	public static unsafe void MarshalDestroy(CWindTbGenMfrType* A_0)
	{
		Module1.erti(A_0);
	}
}
