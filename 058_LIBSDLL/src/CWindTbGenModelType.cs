using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// An opaque 772-byte native object. Use MarshalCopy and MarshalDestroy rather than copying it by
/// value.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 772)]
[NativeCppClass]
[UnsafeValueType]
public partial struct CWindTbGenModelType
{
	public static unsafe void MarshalCopy(CWindTbGenModelType* A_0, CWindTbGenModelType* A_1)
	{
		Module1.ertk(A_0, A_1);
	}

	public static unsafe void MarshalDestroy(CWindTbGenModelType* A_0)
	{
		Module1.ertj(A_0);
	}
}
