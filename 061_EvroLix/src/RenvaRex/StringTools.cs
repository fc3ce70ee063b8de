using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web.Services;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection;
using System.ServiceModel;

namespace RenvaRex
{
	/// <summary>
	/// Small class that provides functions to manipulate strings.
	/// </summary>
	public class StringTools
	{
		/// <summary>
		/// Digits searched for by Increment; only a trailing run of these is treated as a counter.
		/// </summary>
		static char[] s_Numbers = "0123456789".ToCharArray();

		/// <summary>
		/// Increments the string by 1. May modify numbers at the end of the string only.
		/// </summary>
		/// <param name="Name"></param>
		/// <returns></returns>
		public static string Increment( string Name )
		{
			string Prefix = Name;
			int Temp = 0;
			// Only a digit in the last position starts a counter; "A1B" has digits but no trailing
			// run, so it becomes "A1B1".
			int dotIndex = Name.LastIndexOfAny( s_Numbers );
			if (0 <= dotIndex && dotIndex == Name.Length - 1 )
			{
				int i = dotIndex - 1;
				// Walks left over the digit run; i ends on the last non-digit, or -1 when the
				// whole name is digits.
				for (; 0 <= i; i-- )
				{
					if ( '0' > Name[i] || '9' < Name[i] ) 
						break;
				}
				string s = Name.Substring( i + 1 );
				Prefix = Name.Substring( 0, i + 1 );
				try 
				{ 
					// A run too long for Int32 fails to parse and leaves Temp at 0, so
					// "x99999999999" becomes "x1", dropping the digits.
					Temp = Int32.Parse( s ); 
				}
				catch {}
			}

			// Leading zeros are not kept: "Item009" becomes "Item10", and a name with no trailing
			// digits gets "1" appended ("Pump" to "Pump1").
			Temp++;
			return Prefix + Temp.ToString();
		}

		/// <summary>
		/// Return a name that is not in the string string collection.
		/// </summary>
		/// <param name="Name">desired string.</param>
		/// <param name="ExistingNames">strings existing already.</param>
		/// <returns>a string that is guaranteed not to be in string collection.</returns>
		public static string UniqueName( string Name, StringCollection ExistingNames )
		{
			string Unique = Name;
			// Loops until a free name is found; a null collection or null Name throws here or in
			// Increment.
			while ( ExistingNames.Contains( Unique ) )
			{
				Unique = Increment( Unique );
			}
			return Unique;
		}

		/// <summary>
		/// Return a name that is not in the string string collection.
		/// IgnoreCase comparison
		/// </summary>
		/// <param name="Name">desired string.</param>
		/// <param name="ExistingNames">strings existing already.</param>
		/// <returns>a string that is guaranteed not to be in string collection.</returns>
		public static string UniqueNameNoCase( string Name, StringCollection ExistingNames )
		{
			string Unique = Name;
			// Only the upper-cased candidate is looked up, so ExistingNames must already hold
			// upper-case entries for this to ignore case.
			while ( ExistingNames.Contains( Unique.ToUpper() ) )
			{
				Unique = Increment( Unique );
			}
			return Unique;
		}

		static int S_CompareChars(Char x, Char y)
		{
			return x.CompareTo( y );
		}

		// Arguments:  string str1, string str2, char (optional) DecimalPoint parameter, char (optional) MinusSign parameter

		/// <summary>
		/// This function compares two strings using case-insensitive comparison and doing it smart with numbers by comparing number for number, not character by character.
		/// That means that this string compare function sorts 'text10' after 'text9' instead of sorting 'text10' after 'text1'.
		/// </summary>
		public static int NorritixStringCompare( string str1, string str2, char decimalPoint )
		{
			return ( NorritixStringCompare( str1, str2, decimalPoint, '\0' ) );
		}

		/// <summary>
		/// exactly as NorritixStringCompare( string str1, string str2, char decimalPoint ) but without a decimal point character.
		/// </summary>
		public static int NorritixStringCompare( string str1, string str2 )
		{
			return ( NorritixStringCompare( str1, str2, '\0', '\0' ) );
		}

		public static int S_CompareCharsInsensitive( Char x, Char y )
		{
			return S_CompareChars( Char.ToUpper( x ), Char.ToUpper( y ) );
		}

		public static int NorritixStringCompare( string str1, string str2, char decimalPoint, char minusSign )
		{
			// Clamps the raw result to -1, 0 or 1, since the private routine can return
			// digit-count differences such as 3.
			int iRet = NorritixStringCompare_private( str1, str2, decimalPoint, minusSign );
			if ( iRet < 0 )
				iRet = -1;
			else if ( iRet > 0 )
				iRet = 1;
			return iRet;
		}

		static int NorritixStringCompare_private( string str1, string str2, char decimalPoint, char minusSign )
		{
			// Holds the first tie-breaking difference (case, leading zeros, punctuation) and is
			// used only if nothing decisive follows.
			int gressPosition = 0; // variable describing if a string is greater than or less than the other string.

			// -1 is less than
			//  0 is equal
			//  1 is greater than

			// first deal with null strings.
			if(str2 == null)
			{
				if( str1 == null)
				{
					return( gressPosition );
				}
				else
				{
					return( 1 );
				}
			}
			else if( str1 == null )
			{
				return(-1);
			}

			bool isDigitClause = false;
			bool isLeadingZeros = false;
			bool isDecimalPoint = false;

			// This var is used to sort negative numbers properly.
			int negativeVar = 1;

			// Parse strings for simple negative numbers.
			double num;
			// Minus-sign handling below applies only when both whole strings parse as numbers in
			// the invariant culture.
			bool IsNumeric1 = double.TryParse(str1, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out num);
			bool IsNumeric2 = double.TryParse(str2, System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out num);

			int i = 0, j = 0;
			while ( j < str2.Length )
			{
				if ( i >= str1.Length ) // str2 is greater.
					return( -1 * negativeVar ); 

				// Case-sensitive difference; a case-only difference is later kept only as a
				// tie-breaker.
				int temp = S_CompareChars( str1[i], str2[j]);
				if ( 0 != temp )
				{
					int n;
					// Digit runs are compared by value unless we are past a decimal point, where
					// digits compare one by one as fractional digits should.
					if( (! isDecimalPoint) && ( ( isDigitClause && ( Char.IsDigit(str1[i]) || Char.IsDigit(str2[j]) ) ) || ( (Char.IsDigit(str1[i])) && (Char.IsDigit(str2[j])) )) )
					{
						// Runs of digits are compared as numbers (SL7-2104 [sortNumbers ASCII]),
						// so that 2-7 sorts before 2-10.34.
						n = 0;
						if( ! isLeadingZeros )
						{
							if( (Char.IsDigit(str1[i])) && (Char.IsDigit(str2[j])) )
							{
								isDigitClause = true;// helps to special case the character '0'.
							}
							// Skips leading zeros in both strings; n ends as the leading-zero
							// count of str1 minus that of str2.
							while(i < str1.Length)
							{
								if( '0' != str1[i])
								{
									break;
								}
								++i; ++n;
							}
							while(j < str2.Length)
							{
								if( '0' != str2[j])
								{
									break;
								}
								++j; --n;
							}
							// Differing zero counts do not decide the order: "007" and "7" rank by
							// value, and more leading zeros only break a later tie.
							if( n != 0 )
							{
								if( 0 == gressPosition)
								{
									gressPosition = n;
								}
								
								continue;
								// go back to the loop
							}
						}
						// check for a difference. 
						while(i < str1.Length)
						{
							if( !Char.IsDigit(str1[i]))
							{
								break;
							}
							++i; ++n;
						}
						while(j < str2.Length)
						{
							if(! Char.IsDigit(str2[j]))
							{
								break;
							}

							++j; --n;
						}
						// Same length: the first differing digit decides, e.g. "2-7" vs "2-8".
						if( 0 == n )
						{
							return( temp * negativeVar );// SL7-4147
						}
						else
						{
							return( n * negativeVar );
						}
					}
				}
				int i1;
				if((i1 = S_CompareCharsInsensitive( str1[i], str2[j])) == 0)
				{
					if(gressPosition == 0)
					{
						gressPosition = temp;
					}
				}
				else
				{
					if( minusSign == 0 )
					{
						// The current char of each string is checked if it's a letter or digit. If not True for either, they are considered equal.
						if( (Char.IsLetterOrDigit(str1[i]) == false) || (Char.IsLetterOrDigit(str2[j]) == false))
						{

							if( gressPosition == 0)
							{
								// Tie-break: a letter or digit ranks before a symbol.
								if( Char.IsLetterOrDigit(str1[i]) == true )
								{
									gressPosition = -1;
								}
								else if( Char.IsLetterOrDigit(str2[j]) == true )
								{
									gressPosition = 1;
								}
								else
									gressPosition = i1;
							}
							while(i < str1.Length)
							{
								if (Char.IsLetterOrDigit(str1[i]) == true)
									break;
								++i;
							}							
							while(j < str2.Length)
							{
								if (Char.IsLetterOrDigit(str2[j]) == true)
									break;
								++j;
							};

							// catch special case #10 - after removing bad char's continue to compare if strings contain numbers
							if ((i < str1.Length) && (j < str2.Length))
								if ((Char.IsDigit(str1[i]) == true ) && (Char.IsDigit(str2[j]) == true))
									continue;

							return (i1 * negativeVar);

						}

					}
                    return(i1 * negativeVar);
				}

				isDigitClause = Char.IsDigit(str1[i]);
				// Becomes true once a nonzero digit is seen in the current run; later zeros in
				// that run ("100") are then ordinary digits.
				isLeadingZeros = isDigitClause && ( isLeadingZeros
					|| ( '0' != str1[i] ) );

				if( decimalPoint == str1[i])
				{
					isDecimalPoint = true;
				}
				else if( ! isDigitClause )
				{
					isDecimalPoint = false;
				}

				// Within matching negative numbers the order is reversed, so "-10" sorts before
				// "-9".
				if( ( str1[i] == minusSign ) && ( str2[j] == minusSign ) && (i+1 < str1.Length) && Char.IsDigit(str1[i + 1]) && (j+1 < str2.Length) && Char.IsDigit(str2[j + 1]) && IsNumeric1 != false && IsNumeric2 != false)
				{
					negativeVar = -1;
				}
				else if( (!isDigitClause) && (! isDecimalPoint ))
				{
					negativeVar = 1;
				}

				i++;
				j++;
			}
	
			// str2 is a prefix of str1, so the longer str1 sorts after.
			if ( i < str1.Length )
				return( 1 * negativeVar);

			return( gressPosition * negativeVar );
		}

		// Helper function for case where parameters x,y are type of .NET object.
		public static int NorritixStringCompare(object x, object y)
		{
			return (NorritixStringCompare(x, y, '\0', '\0'));
		}

		// Helper function for case where parameters x,y are type of .NET object and char (optional) DecimalPoint parameter.
		public static int NorritixStringCompare(object x, object y, char decimalPoint)
		{
			return (NorritixStringCompare(x, y, decimalPoint, '\0'));
		}

		// Helper function for case where parameters x,y are type of .NET object and char (optional) DecimalPoint parameter and a char MinusSign parameter
		public static int NorritixStringCompare(object x, object y, char decimalPoint, char minusSign)
		{
			if (x == null && y == null)
			{
				return (0);
			}
			else if (x == null)
			{
				return (-1);
			}
			else if (y == null)
			{
				return (1);
			}

			// Non-string values are compared by their ToString text.
			string str1 = x.ToString();
			string str2 = y.ToString();

			return ( NorritixStringCompare(str1, str2, decimalPoint, minusSign) );

		}

		/// <summary>
		/// This function compares sorts by TreatNullOrEmptyLast, and then by comparing two strings
		/// using case-insensitive comparison and doing it smart with numbers by comparing number for number,
		/// not character by character.
		/// That means that this string compare function sorts 'text10' after 'text9' instead of sorting 
		/// 'text10' after 'text1'.
		/// </summary>
		public static int NorritixStringCompare(object x, object y, char decimalPoint, char minusSign, bool treatNullOrEmptyLast)
		{

			if (treatNullOrEmptyLast)
			{
				bool zeroSortLength_x = false;
				bool zeroSortLength_y = false;

				// See if either x or y are null empty sorting strings
				if (x == null)
					zeroSortLength_x = true;
				else
				{
					string sortString = x.ToString();
					// Whitespace-only text counts as empty and, with treatNullOrEmptyLast, sorts
					// after any non-empty value.
					if (string.IsNullOrEmpty(sortString) || string.IsNullOrWhiteSpace(sortString))
						zeroSortLength_x = true;
				}

				if (y == null)
					zeroSortLength_y = true;
				else
				{
					string sortString = y.ToString();
					if (string.IsNullOrEmpty(sortString) || string.IsNullOrWhiteSpace(sortString))
						zeroSortLength_y = true;
				}

				if (zeroSortLength_x && !zeroSortLength_y)
					return 1;
				else if (!zeroSortLength_x && zeroSortLength_y)
					return -1;
				else
					return (NorritixStringCompare(x, y, decimalPoint, minusSign));

			}
			else
			{
				return (NorritixStringCompare(x, y, decimalPoint, minusSign));
			}

		}

	}

	#region comparer classes

	/// <summary>
	/// String comparer for sorting strings
	/// </summary>
	public class CDalvivanLessThanComparer : IComparer
	{
		/// <summary>
		/// '\0' when not given; it never matches a real character, which disables decimal and minus
		/// handling.
		/// </summary>
		char decimalPoint;
		char minusSign;

		public CDalvivanLessThanComparer() : base()
		{
		}

		public CDalvivanLessThanComparer( char decimalPoint ) : base()
		{
			this.decimalPoint = decimalPoint;
		}

		public CDalvivanLessThanComparer(char decimalPoint, char minusSign)
		{
			this.decimalPoint = decimalPoint;
			this.minusSign = minusSign;
		}

		#region IComparer Members

		public int Compare(object x, object y)
		{
			return( StringTools.NorritixStringCompare( x, y, this.decimalPoint, this.minusSign ) );
		}

		#endregion

	}

	/// <summary>
	/// Generic String comparer for sorting strings
	/// </summary>
	public class CDalvivanLessThanGenericComparer : IComparer<object>
	{

		#region IComparer Members

		public int Compare(object x, object y)
		{
			return (StringTools.NorritixStringCompare(x, y));
		}

		#endregion

	}

	/// <summary>
	/// string comparer
	/// </summary>
	public class CDalvivanLessThanStringComparer: IComparer<string>
	{

		#region IComparer<string> Members

		public int Compare(string x, string y)
		{
			return (StringTools.NorritixStringCompare(x, y));
		}

		public int Compare(string x, string y, char decimalPoint)
		{
			return (StringTools.NorritixStringCompare(x, y, decimalPoint));
		}

		public int Compare(string x, string y, char decimalPoint, char minusSign)
		{
			return (StringTools.NorritixStringCompare(x, y, decimalPoint, minusSign));
		}

		#endregion
	}

	/// <summary>
	/// Comparer class for sorting list objects that contain arrays of sort data. The sorting
	/// is off of multiple array items in the horizontal direction instead of a single column.
	/// </summary>
	public class CDalvivanLessThanGenericArrayComparer : IComparer<object[]>
	{
		protected int[] m_SortItemIndices;
		char m_decimalPoint;
		char m_minusSign;
		bool[] m_TreatNullorEmptyLast;

		protected bool[] m_SortItemDirection;

		public CDalvivanLessThanGenericArrayComparer( int[] sortItemIndices )
		{
			m_SortItemIndices = sortItemIndices;
			// example code from https://msdn.microsoft.com/en-us/library/system.globalization.culturetypes.aspx#Examples
			System.Globalization.NumberFormatInfo numberInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
			// Only the first character of the culture separator is used.
			m_decimalPoint = numberInfo.NumberDecimalSeparator[0];
			m_minusSign = numberInfo.NegativeSign[0];
		}

		public CDalvivanLessThanGenericArrayComparer(int[] sortItemIndices, bool []treatNullOrEmptyLast)
		{
			m_SortItemIndices = sortItemIndices;
			// example code from https://msdn.microsoft.com/en-us/library/system.globalization.culturetypes.aspx#Examples
			System.Globalization.NumberFormatInfo numberInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
			m_decimalPoint = numberInfo.NumberDecimalSeparator[0];
			m_minusSign = numberInfo.NegativeSign[0];
			m_TreatNullorEmptyLast = treatNullOrEmptyLast;
		}

		public CDalvivanLessThanGenericArrayComparer( int[] sortItemIndices, char decimalPoint, char minusSign)
		{
			m_SortItemIndices = sortItemIndices;
			m_decimalPoint = decimalPoint;
			m_minusSign = minusSign;
		}

		public CDalvivanLessThanGenericArrayComparer(bool []SortItemDirection, int[] sortItemIndices)
		{
			m_SortItemIndices = sortItemIndices;
			// example code from https://msdn.microsoft.com/en-us/library/system.globalization.culturetypes.aspx#Examples
			System.Globalization.NumberFormatInfo numberInfo = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
			m_decimalPoint = numberInfo.NumberDecimalSeparator[0];
			m_minusSign = numberInfo.NegativeSign[0];
			m_SortItemDirection = SortItemDirection;
		}

		/// <summary>
		/// Function used to sort multiple items from a single array. The array consists of multiple items already and 
		/// any of the items can be used in the sort. If no valid item position is given, the first item of the array
		/// is used (if an item positon in the array is not defined, no error is generated).
		/// </summary>
		/// <param name="arr1">array item1</param>
		/// <param name="arr2">array item2</param>
		/// <returns>
		/// The sort logic is as follows:
		///  x &lt; y : return &lt; 0
		///  x == y : return = 0
		///  x &gt; y : return &gt; 0
		/// </returns>
		public int Compare(object[] arr1, object[] arr2)
		{
			if (arr1 == null && arr2 == null)
			{
				return 0;
			}
			else if (arr1 == null)
			{
				return (-1);
			}
			else if (arr2 == null)
			{
				return (1);
			}

			List<int> SortItemIndices = new List<int>();
			if (m_SortItemIndices != null)
			{
				foreach (int i in m_SortItemIndices)
				{
					// Out-of-range and repeated indices are dropped for this pair only, so valid
					// columns can differ between pairs of unequal length.
					if (!SortItemIndices.Contains(i) && i >= 0 && i < arr1.Length && i < arr2.Length)
					{
						SortItemIndices.Add(i);
					}
				}
			}

			// Always have a default first item
			if (SortItemIndices.Count == 0)
			{
				// Column 0 is always present after this; an empty array still throws when it is
				// read.
				SortItemIndices.Add(0);
			}

			int res = 0;
			int idx;
			bool treatNullasEmpty = false;

			for (int i = 0; i < SortItemIndices.Count; i++)
			{
				idx = SortItemIndices[i];
				treatNullasEmpty = false;

				if (m_TreatNullorEmptyLast != null)
					if (i < m_TreatNullorEmptyLast.Length)
					{
						treatNullasEmpty = m_TreatNullorEmptyLast[i];
					}

				res = StringTools.NorritixStringCompare(arr1[idx], arr2[idx], m_decimalPoint, m_minusSign, treatNullasEmpty);
				if ( m_SortItemDirection != null )
					if ( !m_SortItemDirection[ i ] && res != 0)
					{
						res *= -1;
					}
				if ( res != 0 )
					break; // The first significant comparison terminates the loop
			}

			return res;
		}

	}

	#endregion

	#region LORDELIN DLL handling

	/// <summary>
	/// Provides version and folder information of this assembly.
	/// </summary>
	public static class NorritixAssemblyInfo
	{
		#region Public message functions

		/// <summary>
		/// function to get the Norritix in Major, Minor format.
		/// </summary>
		/// <returns></returns>
		public static string GetNorritixVersion()
		{
			String fv = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			return fv.Substring(0, fv.LastIndexOf('.'));
		}
		/// <summary>
		/// Returns the per-user roaming application data folder of this version.
		/// If that folder does not exist, the folder of this assembly is returned instead.
		/// </summary>
		/// <returns></returns>
		public static string GetNorritixRoamingFolderPath()
		{
			String path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
			// Returns the assembly folder when the per-version folder is missing, so callers
			// cannot tell which one they got.
			path = path + @"\OTI\DALVIVAN\" + RenvaRex.NorritixAssemblyInfo.GetNorritixVersion();
			if (!System.IO.Directory.Exists(path))
				path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
			return path;
		}
		#endregion
	}

	#endregion
}
