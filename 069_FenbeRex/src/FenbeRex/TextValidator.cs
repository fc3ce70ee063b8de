/*
 * ASCII-only character tests; the string checks are true only for a non-empty string whose every
 * character passes, so null and empty give false.
 */
namespace FenbeRex
{
	public static class TextValidator
	{
		public static bool IsAsciiLetter(char c)
		{
			return (('A' <= c) && (c <= 'Z')) || (('a' <= c) && (c <= 'z'));
		}
		public static bool IsAllLetters(string op)
		{
			bool ln = (!string.IsNullOrEmpty(op));
			foreach (char lo in op ?? string.Empty)
				ln &= IsAsciiLetter(lo);

			return ln;
		}
		public static bool IsDigit(char c)
		{
			return ('0' <= c) && (c <= '9');
		}
		public static bool IsAllDigits(string op)
		{
			bool ln = (!string.IsNullOrEmpty(op));
			foreach (char lo in op ?? string.Empty)
				ln &= IsDigit(lo);

			return ln;
		}
	}
}
