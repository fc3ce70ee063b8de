/*
 * Loads named patterns and their time-indexed value series from a database file into an in-memory
 * list, and hands that list to an editor dialog. ValidateDatabase runs before any read and may
 * lowercase and rename the stored filename, so the connection string always uses the validated
 * name. ReadPatterns fills m_patterns, replacing it unless a single name is requested, and
 * GetPatternByName, GetPatternsByName, Patterns and GetEditorDialog all read or refresh that
 * shared list.
 */
namespace ZalsaZo
{
	using System;
	using System.Collections;

	using System.ComponentModel;
	using System.Data;
	using System.Data.OleDb;
	using System.Diagnostics;
	using System.IO;

	using System.Windows.Forms;

	public partial class CPatternLibrary_data_CLR
	{
		/// <summary>
		/// Starts with no file and no patterns; the name and description widths of 25 and 250 stay
		/// in effect until GetColumnWidths changes them.
		/// </summary>
		unsafe public CPatternLibrary_data_CLR ()
		{
			m_libraryFilename = string.Empty;
			m_patterns = null;
			m_helpInterface = null;
			m_haveGottenFieldSizesFromTable = false;
			m_PatternNameFieldSize = 25;
			m_PatternDescFieldSize = 250;
			m_DragCurveType = 0;
		}

		/// <summary>
		/// Built from the current m_libraryFilename, so after ValidateDatabase it points at the
		/// renamed .sdf file rather than an .mdb name.
		/// </summary>
		public string ConnectionString()
		{
			return string.Format("Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source={0};SSCE:Max Database Size=4091;Persist Security Info=False", m_libraryFilename);
		}

		/// <summary>
		/// A DBNull column reads as 0; a column name absent from the result set makes GetOrdinal
		/// throw.
		/// </summary>
		public static int GetIntValue(OleDbDataReader reader, string column)
		{
			int colIndex = reader.GetOrdinal(column);

			///* 
			// * Returns a value indicating whether the field contains nonexistent or missing data. true if
			// * a nonexistent or missing value; otherwise, false.
			// * */

			if (reader.IsDBNull(colIndex))
			{
				return 0;
			}

			return reader.GetInt32(colIndex);
		}
		/// <summary>
		/// A DBNull column reads as 0.0.
		/// </summary>
		public static double GetDoubleValue(OleDbDataReader reader, string column)
		{
			int colIndex = reader.GetOrdinal(column);

			///* 
			// * Returns a value indicating whether the field contains nonexistent or missing data. true if
			// * a nonexistent or missing value; otherwise, false.
			// * */

			if (reader.IsDBNull(colIndex))
			{
				return 0.0;
			}

			return reader.GetDouble(colIndex);
		}

		/// <summary>
		/// A DBNull column reads as an empty string.
		/// </summary>
		public static string GetStringValue(OleDbDataReader reader, string column)
		{
			int colIndex = reader.GetOrdinal(column);

			///* 
			// * Returns a value indicating whether the field contains nonexistent or missing data. true if
			// * a nonexistent or missing value; otherwise, false.
			// * */

			if (reader.IsDBNull(colIndex))
			{
				return string.Empty;
			}

			return reader.GetString(colIndex);
		}

		/// <summary>
		/// Returns true once the pattern query has run, even if some value-series queries failed;
		/// returns false if validation fails, the file is missing, or opening or executing the main
		/// query throws.
		/// </summary>
		public bool ReadPatterns(Object argument)
		{
			PatternStruct_CLR			pse;
			OleDbDataReader				lreader = null;
			float []					temps = null;
			bool						ret = false;

			OleDbException				error = null;
			OleDbException				lerror = null;

			// Must run first because it can rewrite m_libraryFilename, for example from "lib.mdb"
			// to "lib.sdf".
			if (!ValidateDatabase())
			{
				return false;
			}

			if (!string.IsNullOrEmpty(m_libraryFilename) && File.Exists(m_libraryFilename))
			{
				string	myConnectString = string.Format("Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source={0};SSCE:Max Database Size=4091;Persist Security Info=False", m_libraryFilename);

				string  patName = null;
				char	patType = ' ';

				// A string selects one pattern by name, a char selects by type code, and an
				// ArrayList selects several names; any other argument leaves both at their
				// defaults, so all patterns are read.
				if (typeof(string).IsInstanceOfType(argument))
				{
					patName = (string)argument;
				}
				else if (typeof(char).IsInstanceOfType(argument))
				{
					patType = (char)argument;
				}

				OleDbConnection		conn = new OleDbConnection(myConnectString);

				OleDbDataReader		dreader;

				OleDbCommand		cmd = new OleDbCommand();

				cmd.CommandText = @"SELECT PAT_NAME, [PAT_DESC], PAT_TYPE,Checker1, Checker2,AlteredBy, AlteredTime, CheckedBy, CheckedTime FROM Patterns2";
				
				// OLE DB placeholders are positional, so each "?" binds to the parameter added in
				// the same order; empty names are skipped, and a list with no usable names adds no
				// WHERE clause and reads every pattern.
				if (typeof(ArrayList).IsInstanceOfType(argument))
				{
					ArrayList		patNames = (ArrayList)argument;

					bool anotherAnd = true;

					foreach (string name in patNames)
					{
						if (!string.IsNullOrEmpty(name))
						{
							if (anotherAnd)
							{
								anotherAnd = false;
								cmd.CommandText += " WHERE";
							}
							else
							{
								cmd.CommandText += " OR";
							}

							cmd.CommandText += " PAT_NAME = ?";
							cmd.Parameters.AddWithValue("@name" + cmd.Parameters.Count, name);
						}
					}
				}
				else if (!string.IsNullOrEmpty(patName))
				{
					cmd.CommandText += " WHERE PAT_NAME = ?";
					cmd.Parameters.AddWithValue("@name", patName);
				}
				else if (patType == 'T')
				{
					// Type 'T' matches both temperature codes, C and F.
					cmd.CommandText += " WHERE PAT_TYPE = 'C' OR PAT_TYPE = 'F'";
				}
				else if (patType != ' ')
				{
					cmd.CommandText += " WHERE PAT_TYPE = ?";
					cmd.Parameters.AddWithValue("@type", patType.ToString());
				}
				
				cmd.CommandType = CommandType.Text;
				
				cmd.Connection = conn;

				dreader = null;

				try 
				{
					conn.Open();

					dreader = cmd.ExecuteReader();
				}
				catch (OleDbException err) 
				{
					error = err;
					Trace.WriteLine("Error read data " + conn.ConnectionString + " - Error: " + error.Message);
					dreader = null;
				}

				if (dreader != null)
				{
					int namei = dreader.GetOrdinal("PAT_NAME");
					int typei = dreader.GetOrdinal("PAT_TYPE");
					int desci = dreader.GetOrdinal("PAT_DESC");

					// A single-name read appends to the existing list so cached patterns stay;
					// every other read starts a fresh list.
					if (m_patterns == null || string.IsNullOrEmpty(patName))
					{
						m_patterns = new ArrayList();
					}

					TypeConverter	pConv = TypeDescriptor.GetConverter(typeof(PatternTypeEnum_CLR));

					while (dreader.Read())
					{
						pse = new PatternStruct_CLR();
	
						pse.Flags = 0;
						// The name is trimmed, so a lookup by a name with trailing spaces will not
						// match it.
						pse.PatternID = dreader.GetString(namei).Trim();
						pse.OriginalName = pse.PatternID;
						
						if (dreader.IsDBNull(desci))
						{
							pse.Description = string.Empty;
						}
						else
						{
							pse.Description = dreader.GetString(desci).Trim();
						}

						// Only the first character of PAT_TYPE is used, upper-cased, so "f" and
						// "F" give the same type.
						char pt = char.ToUpper(dreader.GetString(typei)[(int)0]);
						pse.PatternType = (PatternTypeEnum_CLR)pConv.ConvertFrom(pt);

						// Null checker, alteration and check columns become 0, 0.0 or an empty
						// string through the helpers above.
						pse.checker1 = (uint)GetIntValue(dreader, "Checker1");
						pse.checker2 = (uint)GetIntValue(dreader, "Checker2");
						pse.alteredBy = GetStringValue(dreader, "AlteredBy").Trim();
						pse.alteredTime = GetDoubleValue(dreader, "AlteredTime");
						pse.checkedBy = GetStringValue(dreader, "CheckedBy");
						pse.checkedTime = GetDoubleValue(dreader, "CheckedTime");

						// The value query reuses the open connection while the pattern reader is
						// still open.
						try 
						{
							OleDbCommand	cmd2 = new OleDbCommand();

							cmd2.CommandText = "select TimeUnit, V1, V2 from PatternValues where PAT_NAME=? order by TimeUnit;";
							cmd2.Parameters.AddWithValue("@name", pse.PatternID);
		
							cmd2.CommandType = CommandType.Text;
							cmd2.Connection = conn;

							lreader = cmd2.ExecuteReader();

							if (lreader.HasRows)
							{
								// Existing values are cleared only when the query returns rows, so
								// a pattern with no stored values keeps whatever the new struct
								// started with.
								pse.values.Clear();

								while (lreader.Read())
								{
									int tu = lreader.GetInt32(0);

									double v1 = GetDoubleValue(lreader, "V1");
									double v2 = GetDoubleValue(lreader, "V2");

									// Each entry gets a three-slot array; only slots 0 and 1 are
									// filled from V1 and V2, and slot 2 stays 0.
									temps = new float[3];
									temps[(int)0] = (float)v1;
									temps[(int)1] = (float)v2;

									pse.values.Add(tu, temps);
									// Called after each point is added, in ascending TimeUnit
									// order given by the query.
									pse.CalcPF(tu);
								}
							}
							
							lreader.Close();
						}
						catch (OleDbException err) 
						{
							// A failed value query is only traced; the pattern is still added to
							// the list below.
							lerror = err;
							Trace.WriteLine("Error read data " + conn.ConnectionString + " - Error: " + lerror.Message);
						}

						m_patterns.Add(pse);
					}

					dreader.Close();

					ret = true;
				}

				conn.Close();
			}

			return ret;
		}

		/// <summary>
		/// Searches the cached list first with a case-sensitive comparison, and only on a miss
		/// reads that one name from the database and searches again; returns null if neither finds
		/// it.
		/// </summary>
		public PatternStruct_CLR GetPatternByName (string patternName)
		{
			PatternStruct_CLR  patStruct = null;

			if (m_patterns != null)
			{
				foreach (PatternStruct_CLR pattern in m_patterns)
				{
					if (String.Compare(pattern.PatternID, patternName) == 0)
					{
						patStruct = pattern;
						break;
					}
				}
			}

			if (patStruct == null)
			{
				if (ReadPatterns(patternName))
				{
					foreach (PatternStruct_CLR pattern in m_patterns)
					{
						if (String.Compare(pattern.PatternID, patternName) == 0)
						{
							patStruct = pattern;
							break;
						}
					}
				}
			}

			return patStruct;
		}

		/// <summary>
		/// Returns m_patterns even when the read fails, which is then the previous list or null.
		/// </summary>
		public ArrayList GetPatternsByName (ArrayList patternIDs)
		{
			ReadPatterns(patternIDs);

			return m_patterns;
		}

		public ArrayList Patterns ()
		{
			return m_patterns;
		}

		public void SetPatternLibraryName (string newName)
		{
			m_libraryFilename = newName;
		}

		public string GetPatternLibraryName ()
		{
			return m_libraryFilename;
		}
		
		unsafe public IOTIHelpInterface * HelpSource ()
		{
			return m_helpInterface;
		}

		unsafe public void HelpSource (IOTIHelpInterface * hi)
		{
			m_helpInterface = hi;
		}

		
		/// <summary>
		/// Each read calls GetColumnWidths before returning the stored width.
		/// </summary>
		public int PatternNameFieldSize
		{
			get 
			{

				GetColumnWidths();

				return m_PatternNameFieldSize;
			}
		}

		public int PatternDescFieldSize
		{
			get 
			{
				GetColumnWidths();

				return m_PatternDescFieldSize;
			}
		}

		public int DragCurveType
		{
			get 
			{
				return m_DragCurveType;
			}
			set 
			{
				m_DragCurveType = value;
			}
		}

		/// <summary>
		/// The dialog receives the current settings and the shared list by reference; m_patterns is
		/// null if nothing has been read yet.
		/// </summary>
		unsafe public PatternLibraryEditor GetEditorDialog(bool canEdit)
		{
			PatternLibraryEditor	pleDlg;

			pleDlg = new PatternLibraryEditor();

			pleDlg.HelpInterface(m_helpInterface);

			pleDlg.CanEdit(canEdit);

			pleDlg.DragCurveType = m_DragCurveType;

			GetColumnWidths();

			pleDlg.PatternNameFieldSize = m_PatternNameFieldSize;


			GetColumnWidths();

			pleDlg.PatternDescFieldSize = m_PatternDescFieldSize;
			

			pleDlg.SetData(m_patterns);

			return pleDlg;
		}

		/// <summary>
		/// An empty filename passes without any checks, but ReadPatterns still returns false for it
		/// because of its own filename test.
		/// </summary>
		public bool ValidateDatabase()
		{
			if (m_libraryFilename.Length < 1)
			{
				return true;
			}

			// The lowercased name replaces the stored one, so GetPatternLibraryName returns it
			// lowercased afterwards.
			string lowerCase = m_libraryFilename.ToLower();

			m_libraryFilename = lowerCase;

			// A false result stops validation before any connection is opened.
			if (ConvertDatabase(lowerCase) == false)
			{
				return false;
			}

			// IndexOf greater than zero requires at least one character before ".mdb"; a name
			// starting with it is not renamed.
			if (m_libraryFilename.IndexOf(".mdb") > 0)
			{
				m_libraryFilename = m_libraryFilename.Replace(".mdb", ".sdf");
			}

			bool	retVal = true;
			string	connectionString = string.Format("Provider=Microsoft.SQLSERVER.CE.OLEDB.3.5;Data Source={0};SSCE:Max Database Size=4091;Persist Security Info=False", m_libraryFilename);

			OleDbConnection		conn = new OleDbConnection(connectionString);

			OleDbDataReader		dreader;

			OleDbCommand		cmd = new OleDbCommand();

			OleDbException			error = null;		
			
			cmd.CommandText = @"SELECT VersionNumber FROM PatDBVersion;";

			cmd.CommandType = CommandType.Text;
			cmd.Connection = conn;

			dreader = null;

			try 
			{
				conn.Open();

				dreader = cmd.ExecuteReader();
			}
			catch (OleDbException err) 
			{
				error = err;
				Trace.WriteLine("Error read data " + conn.ConnectionString + " - Error: " + error.Message);
				dreader = null;

				retVal = false;
			}

			if (dreader != null)
			{
				// Only the first row is read, and VersionNumber is stored as text and parsed as a
				// 16-bit integer.
				dreader.Read();

				string num = dreader.GetString(dreader.GetOrdinal("VersionNumber"));

				int version = Convert.ToInt16(num);
			
				// For example, version "3" gives 3, below 4, so the open connection is passed on
				// to convert to version 4 and that result becomes the return value.
				if (version < 4)
				{
					retVal = ConvertDatabase(conn, 4);
				}
			}

			conn.Close();

			return retVal;
		}

		public string	m_libraryFilename;

		public ArrayList m_patterns;

		unsafe public IOTIHelpInterface* m_helpInterface;

		/// <summary>
		/// Starts false in the constructor and is not read in this class's code shown here.
		/// </summary>
		public bool		m_haveGottenFieldSizesFromTable;

		public int		m_PatternNameFieldSize;
		public int		m_PatternDescFieldSize;

		public int		m_DragCurveType;
	}
}
