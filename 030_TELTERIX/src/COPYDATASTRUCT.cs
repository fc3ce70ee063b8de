/*
 * Groups two IntPtr fields around an int, in declaration order.
 */
using System;

namespace TELTERIX
{
	public struct COPYDATASTRUCT
	{
		public IntPtr dwData;
		public int cbData;
		public IntPtr lpData;
	}
}
