/*
 * Fixed 772-byte sequential native value type; its copy and destroy hooks pass raw pointers
 * unchanged to Module1 routines, with destination first for copy.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 772)]
[NativeCppClass]
[UnsafeValueType]
public partial struct CWindTbGenModelType
{
	public static unsafe void MarshalCopy(CWindTbGenModelType* destination, CWindTbGenModelType* source)
	{
		Module1.ertk(destination, source);
	}

	public static unsafe void MarshalDestroy(CWindTbGenModelType* target)
	{
		Module1.ertj(target);
	}
}
