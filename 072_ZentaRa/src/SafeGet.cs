/*
 * Turns loosely typed values, such as DataRow fields, into typed results without throwing. Each
 * getter accepts only the exact boxed runtime types it checks for and otherwise returns a fixed
 * default, so a boxed long passed to Int32 gives 0 rather than a converted value. The unsigned
 * getters reuse the signed ones and cast their results.
 */
using System;

namespace ZentaRa
{
	/// <summary>
	/// provide wrappers for "get" methods that return value, or safe default value
	/// </summary>
	public class SafeGet
	{
		/// <summary>
		/// A non-string or unparsable value returns Modified.
		/// </summary>
		public static ProjectChangeActionTypes Action( object obj )
		{
			if (obj is string)
			{
				try
				{
					// Enum.Parse matches names case-sensitively here, so "Modified" parses but
					// "modified" throws and falls back to Modified below.
					return (ProjectChangeActionTypes)Enum.Parse(typeof(ProjectChangeActionTypes), obj.ToString());
				}
				catch { }
			}

			return ProjectChangeActionTypes.Modified;
		}

		public static bool Boolean( object obj, bool Default )
		{
			if (obj is bool)
				return ((bool)obj);
			return (Default);
		}

		public static bool Boolean( object obj )
		{
			return (Boolean(obj, false));
		}

		internal static long BytesToInt64( byte[] Data )
		{
			long val = 0;

			// Bytes are read least significant first, so {0x01, 0x02} gives 0x0201, which is 513.
			// A null array, or one longer than eight bytes, gives 0.
			if (Data != null && 8 >= Data.Length)
				for (int i = Data.Length - 1; 0 <= i; --i)
				{
					// shift up 8 bits each byte
					val <<= 8;
					val += Data[i];
				}

			return (val);

		}

		public static DateTime DateTime( object obj )
		{
			if (obj is DateTime)
				return ((DateTime)obj);
			// Unlike the other getters, this fallback is the current UTC time, so it differs from
			// one call to the next.
			return (System.DateTime.UtcNow);
		}

		public static float Float( object obj )
		{
			if (obj is float)
				return ((float)obj);
			if (obj is decimal)
				return ((float)(decimal)obj);
			if (obj is double)
				return ((float)(double)obj);
			if (obj is string)
			{
				float f = 0;
				// A failed parse leaves f at 0.
				float.TryParse((string)obj, out f);
				return f;
			}
			return (0);
		}

		public static InactiveType InactiveEnum( object obj )
		{
			if (obj is short)
				return ((InactiveType)(short)obj);
			return (InactiveType.New);
		}

		public static short Int16( object obj )
		{
			if (obj is short)
				return ((Int16)(short)obj);
			return (0);
		}

		public static int Int32( object obj )
		{
			if (obj is int)
				return ((int)obj);
			if (obj is short)
				return ((int)(short)obj);
			return (0);
		}

		public static long Int64( object obj )
		{
			if (obj is long)
				return ((long)obj);
			if (obj is int)
				return ((int)obj);
			if (obj is short)
				return ((long)(short)obj);
			if (obj is byte[])
				return (SafeGet.BytesToInt64((byte[])obj));

			return 0;
		}

		/// <summary>
		/// A non-string or unparsable value returns UNK.
		/// </summary>
		public static ProjectChangeModuleTypes Module( object obj )
		{

			if (obj is string)
			{
				try
				{
					return (ProjectChangeModuleTypes)Enum.Parse(typeof(ProjectChangeModuleTypes), obj.ToString());
				}
				catch { }
			}

			return ProjectChangeModuleTypes.UNK;
		}

		public static string String( object obj )
		{
			if (obj is string)
			{
				string s = (string)obj;
				// Strings come back trimmed, so padded fixed-width column values lose their
				// trailing spaces.
				return s.Trim();
			}
			return (string.Empty);
		}

		public static uint UInt32( object obj )
		{
			if (obj is uint)
				return ((uint)obj);
			return ((uint)Int32(obj));
		}

		public static ulong UInt64( object obj )
		{
			if (obj is ulong)
				return ((ulong)obj);
			if (obj is uint)
				return ((ulong)(uint)obj);
			return ((ulong)Int64(obj));
		}
	}
}
