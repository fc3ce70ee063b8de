/*
 * Mirrors a native class that has only a copy hook, which forwards to Module1.cjzy.
 */
using System.Runtime.CompilerServices;


namespace std
{
	[NativeCppClass]
	internal struct Bitset
	{
		[SpecialName]
		public static unsafe void MarshalCopy(Bitset* destination, Bitset* source)
		{
			Module1.cjzy(destination, source);
		}
	}
}
