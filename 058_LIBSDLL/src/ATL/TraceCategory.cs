/*
 * Mirrors a 4-byte native class. Its copy and destroy hooks pass their raw pointers on to
 * Module1.eois and Module1.eoiu.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


namespace ATL
{
	[StructLayout(LayoutKind.Sequential, Size = 4)]
	[NativeCppClass]
	internal struct TraceCategory
	{
		[SpecialName]
		public static unsafe void MarshalCopy(TraceCategory* destination, TraceCategory* source)
		{
			Module1.eois(destination, source);
		}

		[SpecialName]
		public static unsafe void MarshalDestroy(TraceCategory* target)
		{
			Module1.eoiu(target);
		}
	}
}
