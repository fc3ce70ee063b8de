/*
 * Extension that copies length items from startIndex into a new array, leaving the source
 * untouched.
 */
using System;

namespace FenbeRex
{
	internal static class ArrayExtensions
	{
		public static T[] Slice<T>(this T[] source, int startIndex, int length)
		{
			T[] result = new T[length];
			System.Array.Copy(source, startIndex, result, 0, length);
			return result;
		}
	}
}
