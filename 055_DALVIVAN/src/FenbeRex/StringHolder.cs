/*
 * Holds static default and null string values; DefaultName starts as the empty string from
 * EmptyStrings.
 */
namespace FenbeRex
{
	internal struct StringHolder
	{
        #region Variable

		static public string DefaultName=EmptyStrings.EmptyValue;
		static public string NullString=null;

		#endregion

		public struct EmptyStrings
		{
			public static readonly string EmptyValue = "";
		}
	}
}
