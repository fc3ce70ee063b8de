using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PelleDex
{
	/// <summary>
	/// Common string utilities.
	/// </summary>
	public class StringUtils
	{
		/// <summary>
		/// Returns baseName, trimmed, if it is non-empty, no longer than maxLen and not in
		/// existingNamesArray; otherwise it appends a number. Example: "Tank3" with existing
		/// {"Tank3","Tank4"} and maxLen 8 gives "Tank5", because the trailing 3 becomes the
		/// starting counter. A null array throws on the first Contains call.
		/// </summary>
		public static String UniqueName( String baseName, string[] existingNamesArray, int maxLen )
		{
			IList<String> existingNames = existingNamesArray;

			// Values below 4 are raised to 4.
			maxLen         = (maxLen >= 4) ? maxLen : 4;	// must leave room for unique suffix number

			if (baseName == null)
			{
				baseName = String.Empty;
			}
			else
			{
				baseName    = baseName.Trim();
			}
			var uniqueName  = baseName;

			// remove any numeric suffix
			var suffixlessName = baseName.TrimEnd( digits );	// remove any numeral suffix
			int suffixNumber   = 0;								// next unique value
			// If the digit run does not fit in an int, TryParse fails and the full name, digits
			// included, stays as the base.
			if (baseName.Length != suffixlessName.Length 		// old name included digits...
				&& int.TryParse( baseName.Substring( suffixlessName.Length ), out suffixNumber ) // and parsed correctly
				)
				baseName = suffixlessName;						// save the trimmed name

			var isUnique = false;
			while (! isUnique)
			{
				if (uniqueName.Length > 0					// valid length?
					&& uniqueName.Length <= maxLen
					)
				{
					isUnique = ! existingNames.Contains( uniqueName );	// see if it already exists
				}
				else
				{
					// Names that are empty or too long restart numbering at 1 and lose one
					// character per pass. Example: base "Pump" with maxLen 4 gives "Pump" (if
					// taken), "Pum1", and so on.
					suffixNumber = 0;							// start with #1
					if (baseName.Length > 0)					// when needed...
						baseName = baseName.Substring(0,baseName.Length - 1); // shorten the starting name
				}

				// A name is only checked against existingNames on the pass after it is built, so
				// an over-long candidate just triggers more shortening.
				if (!isUnique)									// still more testing needed?
				{
					++suffixNumber;								// choose next number
					uniqueName = String.Format( "{0}{1}", baseName, suffixNumber );
				}
			}

			return( uniqueName );
		}

		/// <summary>
		/// Return a path-string with a trailing slash.
		/// </summary>
		/// <param name="s">path string</param>
		/// <returns>trailing slash appended if missing</returns>
		public static String AddTrailiingSlash( String s )
		{
			// Throws on null.
			if (! s.EndsWith( "\\" ) ) s += "\\";
			return( s );
		}

		/// <summary>
		/// Return a path-string without a trailing slash.
		/// </summary>
		/// <param name="s">path string</param>
		/// <returns>trailing slash is removed if present</returns>
		public static String RemoveTrailiingSlash( String s )
		{
			if (s.EndsWith( "\\" ) ) s = s.Substring( 0, s.Length-1 );
			return( s );
		}

		public static String CleanPathString( String s )
		{
			var slash = "\\";
			// Removes double quotes, turns '/' into '\' and collapses "\.\" into "\". The slash is
			// added first so a final "\." segment is caught as well. "..\" segments are left as
			// they are.
			s = AddTrailiingSlash( s.Replace("\"", String.Empty).Replace("/", slash) ).Replace( "\\.\\", slash );
			return( RemoveTrailiingSlash( s ) );
		}

		/// <summary>
		/// Get a partial path based on a reference path.
		/// Paths will be somewhat "canonicalized" and a trailing slash is ignored.
		/// Note: no directory existence check is performed.
		/// </summary>
		/// <param name="FullPath">full path to make relative</param>
		/// <param name="BasePath">reference path</param>
		/// <returns>relative path, or the full path if no common parent is found</returns>
		public static String GetRelativePath( String FullPath, String BasePath )
		{
			// Comparisons below ignore case.
			FullPath = CleanPathString( FullPath );
			BasePath = CleanPathString( BasePath );

			// empty BasePath - nothing to compare against
			if (String.IsNullOrEmpty( BasePath )) return( FullPath );

			// paths are identical
			if (String.Compare( FullPath, BasePath, true ) == 0 ) return( "." );

			BasePath = AddTrailiingSlash( BasePath );	// make all the paths similar

			// quick way out - FullPath is a subset of BasePath
			if (FullPath.Length >= BasePath.Length
				&& String.Compare( FullPath.Substring( 0, BasePath.Length ),
				BasePath, true ) == 0
				)
			{
				// Example: Full "C:\a\b\c" with Base "C:\a" gives ".\b\c".
				return ".\\" + FullPath.Substring( BasePath.Length );
			}

			String LastBasePath = String.Empty;
			String RelPath = String.Empty;
			String TmpBasePath = BasePath;

			// Climbs Base one directory at a time, adding one "..\" per level. Example: Full
			// "C:\a\b\c" with Base "C:\a\d" gives "..\b\c".
			if (BasePath.Length > 3)
			do
			{
				// try to find the start of the farthest matching subpath
				int SubIndex = TmpBasePath.LastIndexOf( "\\", TmpBasePath.Length-2 );
				// Stops before reaching a drive root such as "C:\", so paths that share only the
				// drive come back unchanged.
				if (SubIndex < 4) break;

				// backup to the last "\" of the parent path
				TmpBasePath = TmpBasePath.Substring( 0, SubIndex+1 );

				// back up one level
				RelPath += "..\\";

				if (FullPath.Length >= TmpBasePath.Length
					&& String.Compare( FullPath.Substring( 0, TmpBasePath.Length ),
						TmpBasePath, true ) == 0
						)
				{
					// The trailing slash is removed so the result has the same form as the cleaned
					// inputs.
					return RemoveTrailiingSlash( RelPath
						+ FullPath.Substring( TmpBasePath.Length ) );
				}
			} while (TmpBasePath.Length > 3); // end when path has reached the root

			// can't find a parent-child relationhip with anything
			return FullPath;
		}

		/// <summary>
		/// If either argument is null or empty, relpath is returned as given. Otherwise the result
		/// is normalised by Path.GetFullPath. An absolute relpath replaces basepath in
		/// Path.Combine.
		/// </summary>
		public static String GetAbsolutePath( String relpath, String basepath )
		{
			var newpath = relpath;
			if (!String.IsNullOrEmpty( relpath ) && !String.IsNullOrEmpty( basepath ))
			{
				newpath = System.IO.Path.GetFullPath( System.IO.Path.Combine( basepath, relpath ) );
			}
			return( newpath );
		}

		static private char[] digits = "0123456789".ToCharArray();
	}
}
