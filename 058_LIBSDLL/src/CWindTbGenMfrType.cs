/*
 * Fixed 32-byte sequential native value type whose copy and destroy hooks pass the raw pointers
 * straight to Module1 routines.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 32)]
[UnsafeValueType]
[NativeCppClass]
public partial struct CWindTbGenMfrType
{
	public static unsafe void MarshalCopy(CWindTbGenMfrType* destination, CWindTbGenMfrType* source)
	{
		Module1.erth(destination, source);
	}

	public static unsafe void MarshalDestroy(CWindTbGenMfrType* target)
	{
		Module1.erti(target);
	}
}
