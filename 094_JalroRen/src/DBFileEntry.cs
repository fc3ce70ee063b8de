namespace JalroRen
{
	using System;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Class to represent database filesnames and comparisons between them
	/// </summary>
	public class DBFileEntry : IComparable
	{
		// default constructor
		public DBFileEntry()
		{
			// BaseName and FullPath start empty rather than null, so later string calls such as
			// ToUpper in CheckAttachedDatabases don't fail on a default entry.
			this.BaseName = String.Empty;
			this.FullPath = String.Empty; 
			this.Year = 0;
			this.Month = 0;
			this.Day = 0;
			this.SizeInBytes = 0;
			this.Attached = false;
			this.TryToDelete = false;
		}

		// specialized constructor
		public DBFileEntry(string name, int y, int m, int d)
		{
			this.BaseName = name;
			this.FullPath = String.Empty; 
			this.Year = y;
			this.Month = m;
			this.Day = d;
			this.SizeInBytes = 0;
			this.Attached = false;
			this.TryToDelete = false;
		}

		// constructor with a target date
		public DBFileEntry(DateTime dt)
		{
			this.BaseName = String.Empty;
			this.FullPath = String.Empty; 
			this.Year = dt.Year;
			this.Month = dt.Month;
			this.Day = dt.Day;
			this.SizeInBytes = 0;
			this.Attached = false;
			this.TryToDelete = false;
		}

		/// <summary>
		/// Factory method to determine if a file appears to be a database file, and, if
		/// so, to create a DBFileEntry object
		/// </summary>
		/// <param name="thisFile">Name of the database file</param>
		/// <param name="matchSummaryDbs">true to match monthly and annual databases</param>
		/// <returns>The DBFileEntry object, or null</returns>
		public static DBFileEntry CreateFromEtapDataBaseFile(string thisFile, bool matchSummaryDbs)
		{
			DBFileEntry dbEntry = null;
			// strip off the path, if any
			int slashpos = thisFile.LastIndexOf('\\');
			if (slashpos >= 0)
			{
				thisFile = thisFile.Substring(slashpos+1);
			}
			// try to match the patterns
			Match m = etapDailyFilePattern.Match(thisFile);
			if (m.Success)
			{
				int yr = 0;
				int mo = 0;
				int da = 0;
				if (Int32.TryParse(m.Groups[2].Value, out yr) &&
					Int32.TryParse(m.Groups[3].Value, out mo) &&
					Int32.TryParse(m.Groups[4].Value, out da))
				{
					// create a file entry object
					dbEntry = new DBFileEntry(m.Groups[0].Value, yr, mo, da);
				}
			}
			else if (matchSummaryDbs)
			{
				m = etapMonthlyFilePattern.Match(thisFile);
				if (m.Success)
				{
					int yr = 0;
					int mo = 0;
					if (Int32.TryParse(m.Groups[2].Value, out yr) &&
						Int32.TryParse(m.Groups[3].Value, out mo))
					{
						// create a file entry object
						dbEntry = new DBFileEntry(m.Groups[0].Value, yr, mo, 0);
					}
				}
				else
				{
					// annual database testing
					m = etapAnnualFilePattern.Match(thisFile);
					if (m.Success)
					{
						int yr = 0;
						if (Int32.TryParse(m.Groups[2].Value, out yr))
						{
							// create a file entry object
							dbEntry = new DBFileEntry(m.Groups[0].Value, yr, 0, 0);
						}
					}
				}
			}
			return dbEntry;
		}

		/// <summary>
		/// Determine file entry ordering (earlier defined as lower)
		/// </summary>
		/// <param name="Arg1">first file entry</param>
		/// <param name="Arg2">second file entry</param>
		/// <returns>1 if first entry is later, -1 if second entry is later, or 0 if they are the same</returns>
		public static int Compare(DBFileEntry Arg1, DBFileEntry Arg2)
		{
			int result = 0;
			if (Arg1 == null)
			{
				result = (Arg2 == null) ? 0 : -1;
			}
			else if (Arg2 == null)
			{
				result = 1;
			}
			else if (Arg1.Year != Arg2.Year)
			{
				result = (Arg1.Year < Arg2.Year) ? (-1) : 1;
			}
			else if (Arg1.Month != Arg2.Month)
			{
				if (Arg1.Month == 0)
				{
					result = 1;
				}
				else if (Arg2.Month == 0)
				{
					result = -1;
				}
				else
				{
					result = (Arg1.Month < Arg2.Month) ? (-1) : 1;
				}
			}
			else if (Arg1.Day != Arg2.Day)
			{
				if (Arg1.Day == 0)
				{
					result = 1;
				}
				else if (Arg2.Day == 0)
				{
					result = -1;
				}
				else
				{
					result = (Arg1.Day < Arg2.Day) ? (-1) : 1;
				}
			}
			else
			{
				// compare base names
				result = String.Compare(Arg1.BaseName, Arg2.BaseName);
			}
			return result;
		}

		// Implements the std interface IComparable
		public int CompareTo(Object obj)
		{
			if (obj is DBFileEntry)
			{
				DBFileEntry o = (DBFileEntry)obj;
				return DBFileEntry.Compare(this, o);
			}
			else
			{
				// The argument must be a DBFileEntry. Null also ends up here, because "is" is
				// false for null.
				throw new System.ArgumentException("object is not a DBFileEntry");
			}
		}

		// Comparison operators (using the static method)

		public static bool operator < (DBFileEntry Arg1, DBFileEntry Arg2)
		{
			return (Compare(Arg1, Arg2) < 0);
		}

		public static bool operator <= (DBFileEntry Arg1, DBFileEntry Arg2)
		{
			return (Compare(Arg1, Arg2) <= 0);
		}

		public static bool operator > (DBFileEntry Arg1, DBFileEntry Arg2)
		{
			return (Compare(Arg1, Arg2) > 0);
		}

		public static bool operator >= (DBFileEntry Arg1, DBFileEntry Arg2)
		{
			return (Compare(Arg1, Arg2) >= 0);
		}

		// data members
		public string BaseName;
		public string FullPath;	
		public int Year;
		public int Month;
		public int Day;
		public long SizeInBytes;
		public bool Attached;
		public bool TryToDelete;

		/// <summary>
		/// Groups 2 to 4 hold the year, month and day that the factory parses. The patterns are
		/// anchored only at the start, so any suffix is allowed.
		/// </summary>
		public static Regex etapDailyFilePattern = new Regex(@"^(ETArc|ETPB|ETPB2_|ETTest)(\d\d\d\d)(\d\d)(\d\d)", RegexOptions.IgnoreCase);
		/// <summary>
		/// The month may be one or two digits, so both "ETMonthAvg20243" and "ETMonthAvg202403"
		/// match.
		/// </summary>
		public static Regex etapMonthlyFilePattern = new Regex(@"^(ETMonthAvg)(\d\d\d\d)(\d\d?)", RegexOptions.IgnoreCase);
		public static Regex etapAnnualFilePattern = new Regex(@"^(ETAvg)(\d\d\d\d)", RegexOptions.IgnoreCase);
	}
}
