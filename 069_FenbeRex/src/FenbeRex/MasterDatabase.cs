/*
 * Manages the project's master Access database of imported relay tests through the OleDb
 * connection held in Connection. The constructor sets the database path inside the project folder,
 * copying in a default database when none exists, and builds the shared fault-type table once.
 * OpenConnection must run before the query methods, which open the connection when it is not
 * already open. RunImport shows a progress dialog whose Shown event starts ImportTestFiles on a
 * worker thread. That worker writes one ARTTS_Tests row per fault type of each new or changed .mdb
 * file, plus its curve points in ARTTS_TestData, then closes the dialog.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;

namespace FenbeRex
{
	/// <summary>
	/// Provides access to the master database that holds the imported relay tests.
	/// </summary>
	public class MasterDatabase : RelayTestDatabase
	{
		#region *** Class Methods *******************************************************
		/// <summary>
		/// Initializes a new instance of the <see cref="MasterDatabase"/> class.
		/// </summary>
		/// <param name="_Doc">The open document.</param>
		internal MasterDatabase(FenbeRex.ValueFormatter _Doc)
		{
			// With a null document no path is set, so ProjectFolder and MasterDatabasePath stay
			// empty and HasMasterDatabase returns false.
			if (_Doc != null)
			{
				// Get the open project folder.
				this.ProjectFolder = _Doc.GetProjectPath();
				// An empty project path only writes a log entry and leaves MasterDatabasePath
				// empty.
				if (0 < this.ProjectFolder.Length)
				{
					// The master database always has a fixed name inside the project folder; e.g.
					// a folder Proj gives Proj\MasterDB.mdb.
					this.MasterDatabasePath = string.Format("{0}\\MasterDB.mdb", this.ProjectFolder);
					// A missing file is replaced by a copy of the default database; a failed copy
					// only shows its message when error display is enabled.
					if (false == System.IO.File.Exists(this.MasterDatabasePath))
					{
						// ARTTS master database is missing, let's try to create it.
						try
						{
							RelayTestDatabase.CopyDefaultDatabase(this.MasterDatabasePath);
						}
						catch (Exception ex)
						{
							if (RelayTestDatabase.ShowErrorMessages)
							{
								System.Windows.Forms.MessageBox.Show(ex.Message);
							}
						}

						// Do we still not have a master database to use?
						if (false == System.IO.File.Exists(this.MasterDatabasePath))
						{
							// MasterDatabasePath stays set even when the file is still missing, so
							// HasMasterDatabase still returns true.
							_Doc.Notebook.Log(ResourceText.GetText("Star_Alert_ARTTS_master_database_not_found"), LorraTix.CGraphElement.DefaultDBID, 0);
						}
					}
				}
				else
				{
					_Doc.Notebook.Log(ResourceText.GetText("Star_Alert_ARTTS_master_database_not_found"), LorraTix.CGraphElement.DefaultDBID, 0);
				}
			}

			// TableCache is static on the base class, so the first instance that finds it null
			// builds it and later instances reuse it.
			if (RelayTestDatabase.TableCache == null)
			{
				this.FillSubFunctionMapTable();
			}
		}

		/// <summary>
		/// Fills the sub function map table.
		/// </summary>
		private void FillSubFunctionMapTable()
		{
			// Keys are the fault-type labels that ReadCurves returns from test files, and
			// ImportTestFiles and SanitizeFileName look them up here. Single-phase labels map to
			// Ground, phase pairs to Phase and three-phase labels to a sequence component; e.g.
			// "L123" and "L123 (PS)" both give PositiveSequence. Lookups use the Hashtable's
			// default comparer, so they are exact and case-sensitive, and labels missing from the
			// table fall back to Unknown at the lookup sites.
			RelayTestDatabase.TableCache = new Hashtable();
			RelayTestDatabase.TableCache["L1"] = RelayTestDatabase.SubFunctionMap.Ground;
			RelayTestDatabase.TableCache["L2"] = RelayTestDatabase.SubFunctionMap.Ground;
			RelayTestDatabase.TableCache["L3"] = RelayTestDatabase.SubFunctionMap.Ground;
			RelayTestDatabase.TableCache["L12"] = RelayTestDatabase.SubFunctionMap.Phase;
			RelayTestDatabase.TableCache["L23"] = RelayTestDatabase.SubFunctionMap.Phase;
			RelayTestDatabase.TableCache["L31"] = RelayTestDatabase.SubFunctionMap.Phase;
			RelayTestDatabase.TableCache["L123 (NS)"] = RelayTestDatabase.SubFunctionMap.NegativeSequence;
			RelayTestDatabase.TableCache["L123"] = RelayTestDatabase.SubFunctionMap.PositiveSequence;
			RelayTestDatabase.TableCache["L123 (PS)"] = RelayTestDatabase.SubFunctionMap.PositiveSequence;
			RelayTestDatabase.TableCache["L123 neg"] = RelayTestDatabase.SubFunctionMap.NegativeSequence;
			RelayTestDatabase.TableCache["LSENS (I5)"] = RelayTestDatabase.SubFunctionMap.SensitiveGround;
			RelayTestDatabase.TableCache["NEUTR (I4)"] = RelayTestDatabase.SubFunctionMap.Neutral;
		}

        internal System.Data.DataSet DataSet;
        /// <summary>
        /// All query methods share this connection; it is null until OpenConnection builds it, and
        /// CloseConnection sets it back to null.
        /// </summary>
        internal System.Data.OleDb.OleDbConnection Connection;

		// ARTTS Import Members
		protected int ImportStatus;
		/// <summary>
		/// Counts files whose header could not be read. ImportStatus above counts files that went
		/// through the fault loop, and is set to -1 when the master table cannot be read or a
		/// command cannot be prepared.
		/// </summary>
		protected int SkippedCount;
		/// <summary>
		/// Non-null while an import runs; RunImport checks it to refuse a second import at the same
		/// time.
		/// </summary>
		protected System.Threading.ThreadStart ImportWorker;
		/// <summary>
		/// RunImport shows this dialog modally, and the worker thread closes it when
		/// ImportTestFiles finishes or stops early.
		/// </summary>
		protected LorraTix.ARTTSImportProgress ImportProgress;
        /// <summary>
        /// These stay empty unless the constructor finds a project folder.
        /// </summary>
        internal string ProjectFolder = string.Empty;
		internal string MasterDatabasePath = string.Empty;

        #endregion

		/// <summary>
		/// Errors from Close are only reported; Connection becomes null either way, so
		/// OpenConnection can always build a fresh one.
		/// </summary>
		internal void CloseConnection()
		{
			if(Connection != null)
				try
				{
					Connection.Close();
				}
			catch (Exception ex)
			{
				if(RelayTestDatabase.ShowErrorMessages)
					System.Windows.Forms.MessageBox.Show(ex.Message);
			}

			Connection = null;
		}

		internal void OpenConnection()
		{
			// Any existing connection is closed first, so only one connection object is held at a
			// time.
			if (Connection != null)
				CloseConnection();

			// Only builds the connection object from the base class's format string with the path
			// filled in; the file is opened later by the query methods. Without a path Connection
			// stays null, and RunImport then returns 0 without importing.
			if(0 < this.MasterDatabasePath.Length)
				try { Connection = new  System.Data.OleDb.OleDbConnection(string.Format(RelayTestDatabase.JetConnectionStringAlt, this.MasterDatabasePath)); }
				catch (Exception ex)
				{
					if(RelayTestDatabase.ShowErrorMessages)
						System.Windows.Forms.MessageBox.Show(ex.Message);

                    Connection = null;
				}
			else Connection = null;
		}

		internal void ImportTestFiles()
		{
			// Only RunImport creates the dialog, so a call made without it does nothing.
			if (null == ImportProgress) return;

			// Read all rows in the ARTTS_Tests table and keep the latest import of each test file.
			// Every .mdb file in the project folder that is new or changed since then gets imported.
			System.Collections.Hashtable testMap = new System.Collections.Hashtable();

			// Loads the whole ARTTS_Tests table into memory. The connection is opened if needed
			// and left open for the inserts that follow.
			System.Data.OleDb.OleDbDataAdapter oledbAdapter = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM ARTTS_Tests", Connection);
			System.Data.DataSet curDataSet = new System.Data.DataSet();
			System.Data.DataTable curDataTable = null;
			try
			{
				if (System.Data.ConnectionState.Open != Connection.State) 
					Connection.Open();
				oledbAdapter.Fill(curDataSet, "ARTTS_Tests");
				curDataTable = curDataSet.Tables["ARTTS_Tests"];
			}
			catch ( Exception ex )
			{ 
				// A failed read always shows a message, a generic one when detailed messages are
				// off, then ends the import with status -1.
				if(RelayTestDatabase.ShowErrorMessages)
					System.Windows.Forms.MessageBox.Show(ex.Message);
				else System.Windows.Forms.MessageBox.Show("Could not read master database.");
				ImportProgress.Close();
				ImportStatus = -1;
				return;
			}

			// Column positions are looked up by name so the row reads below do not depend on
			// column order; a missing column keeps -1.
			int nameCol = -1;
			int dbFileCol = -1;
			int relayIdCol = -1;
			int testSuffixCol = -1;
			int descCol = -1;
			int faultTypeCol = -1;
			int importTimeCol = -1;
			try
			{
				System.Data.DataColumn nextColumn = curDataTable.Columns["TestName"];
				if (null != nextColumn)
					nameCol = nextColumn.Ordinal;
				nextColumn = curDataTable.Columns["TestDBFile"];
				if (null != nextColumn)
					dbFileCol = nextColumn.Ordinal;
				nextColumn = curDataTable.Columns["RelayIID"];
				if (null != nextColumn)
					relayIdCol = nextColumn.Ordinal;
				nextColumn = curDataTable.Columns["TestSuffix"];
				if (null != nextColumn)
					testSuffixCol = nextColumn.Ordinal;
				nextColumn = curDataTable.Columns["Description"];

				if (null != nextColumn)
					descCol = nextColumn.Ordinal;
				nextColumn = curDataTable.Columns["FaultType"];
				if (null != nextColumn)
					faultTypeCol = nextColumn.Ordinal;
				nextColumn = curDataTable.Columns["Imported"];
				if (null != nextColumn)
					importTimeCol = nextColumn.Ordinal;

                System.Collections.IEnumerator testEnumerator = curDataTable.Rows.GetEnumerator();
                while (testEnumerator.MoveNext())
				{
					System.Data.DataRow nextRow = testEnumerator.Current as System.Data.DataRow;
					TestInfo arttsTest = new TestInfo();

					arttsTest.TestName = nextRow[nameCol].ToString();
					arttsTest.ProjectFile = nextRow[dbFileCol].ToString();
					arttsTest.Description = nextRow[descCol].ToString();
					arttsTest.Note = nextRow[faultTypeCol].ToString();
					// RelayIID is read as a boxed int and reinterpreted as uint.
					arttsTest.TestId = (uint)((int)nextRow[relayIdCol]);
					arttsTest.Suffix = nextRow[testSuffixCol].ToString();

					// An Imported value that does not parse leaves Date unchanged instead of
					// ending the scan.
					try { arttsTest.Date = System.DateTime.Parse(nextRow[importTimeCol].ToString()); }
					catch {}

					// Paths are upper-cased for the key, so stored paths that differ only in case
					// still match. Each fault type writes its own row, so a file can have several
					// rows; only the latest one is kept. E.g. rows imported at 10:00 and 12:00 for
					// the same file leave the 12:00 row.
					string filePath = arttsTest.ProjectFile.ToUpper();
					TestInfo test = testMap[filePath] as TestInfo;
					if (null == test || test.Date < arttsTest.Date)
						testMap[filePath] = arttsTest;
				}
			}
			catch ( Exception ex )
			{ 
				if(RelayTestDatabase.ShowErrorMessages)
					System.Windows.Forms.MessageBox.Show(ex.Message);
			}

			// Get list of databases to import.
			System.Collections.ArrayList importList = new System.Collections.ArrayList();
			// Only .mdb files directly in the project folder are considered; the master database
			// itself is left out by an upper-case comparison.
			string[] paths = System.IO.Directory.GetFiles(ProjectFolder, "*.mdb");
			string MasterDBUpperPath = this.MasterDatabasePath.ToUpper();
			for ( int i = 0; i < paths.Length; i++)
			{
				string upperPath = paths[i].ToUpper();
				if (0 != upperPath.CompareTo(MasterDBUpperPath))
				{
					TestInfo test = testMap[paths[i].ToUpper()] as TestInfo;
					if ( null != test)
					{
						System.IO.FileInfo finfo = new System.IO.FileInfo(paths[i]);
						// A file that was imported before is queued again only if it was written
						// after its latest import time; a file with no row is always queued.
						if (finfo.LastWriteTime > test.Date)
						{
							importList.Add(paths[i]);
						}
					}
					else
					{
						importList.Add(paths[i]);
					}
				}
			}


			if (0 < importList.Count)
			{
				// Max starts at the queue length and drops by one for each file that has no header
				// or no curves, so Progress can still reach Max.
				ImportProgress.Max = importList.Count;
				ImportProgress.Progress = 0;

				// Add a new test to the ARTTS_Tests table
				System.Data.OleDb.OleDbCommand addTestCommand = new  System.Data.OleDb.OleDbCommand();
				try
				{
					// OleDb parameters are matched by position, so the Add order below must follow
					// this column list.
					addTestCommand.CommandText = "INSERT INTO ARTTS_Tests(Description, Imported, TestSuffix, RelayIID, TestDBFile, TestName, TestTime, SubFunction, FaultType) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
					addTestCommand.Connection = Connection;
				}
				catch
				{
					ImportProgress.Close();
					ImportStatus = -1;
					return;
				}

				// Read back the ID of the test just added
				System.Data.OleDb.OleDbCommand lastTestIdCommand = new  System.Data.OleDb.OleDbCommand();
				try
				{
					// The highest TestID is read as the ID of the row just inserted, which holds
					// as long as IDs grow with each insert.
					lastTestIdCommand.CommandText = "SELECT TOP 1 TestID FROM ARTTS_Tests ORDER BY TestID DESC";
					lastTestIdCommand.Connection = Connection;
				}
				catch
				{
					ImportProgress.Close();
					ImportStatus = -1;
					return;
				}

				System.Data.OleDb.OleDbCommand addTestDataCommand = new  System.Data.OleDb.OleDbCommand();
				try
				{
					// Current and Time are bracketed so that Jet reads them as column names.
					addTestDataCommand.CommandText = "INSERT INTO ARTTS_TestData(TestID, [Current], [Time]) VALUES (?, ?, ?)";
					addTestDataCommand.Connection = Connection;
				}
				catch
				{
					ImportProgress.Close();
					ImportStatus = -1;
					return;
				}

				foreach (string newDbPath in importList)
				{
					// A file the base class cannot open is skipped without lowering Max or adding
					// to SkippedCount.
					RelayTestReader testFile = RelayTestDatabase.OpenRelayTestFile(newDbPath);
					if (null == testFile)
					{
						continue;
					}

					// Get the header information from the imported file.
					testFile.OpenConnection();
					TestInfo testHeader = testFile.ReadTestInfo();
					// A file without a readable header adds to SkippedCount, which ImportSucceeded
					// checks.
					if (null == testHeader)
					{
						testFile.CloseConnection();
						ImportProgress.Max -= 1;
						SkippedCount++;
						continue;
					}

					Hashtable faultSet = testFile.ReadCurves();
					testFile.CloseConnection();
					// A file with no curves is dropped from the progress total but not counted as
					// skipped.
					if ((null == faultSet) || (0 == faultSet.Count))
					{
						ImportProgress.Max -= 1;
						continue;
					}

					// Each fault type in the file becomes its own ARTTS_Tests row, with its sub
					// function taken from the shared table; e.g. key "L12" gives Phase, and an
					// unlisted key gives Unknown.
					IDictionaryEnumerator faultEnumerator = faultSet.GetEnumerator();
					while (faultEnumerator.MoveNext())
					{
						int testId = -1;
						string nextId = (string)faultEnumerator.Key;
						RelayTestDatabase.SubFunctionMap sf = RelayTestDatabase.SubFunctionMap.Unknown;
						Object subMapObj = RelayTestDatabase.TableCache[nextId];
						if (subMapObj is RelayTestDatabase.SubFunctionMap)
						{
							sf = (RelayTestDatabase.SubFunctionMap)subMapObj;
						}

						try
						{
							addTestCommand.Parameters.Clear();
							addTestCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Description", testHeader.Description));
							// Imported gets the current time, which the next run compares with the
							// file's last write time.
							addTestCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("Imported", System.DateTime.Now.ToString(RelayTestDatabase.DateTimeSecondsFormat)));
							addTestCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("TestSuffix", testHeader.Suffix));
							addTestCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("RelayIID", testHeader.TestId));
							addTestCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("TestDBFile", newDbPath));
							// TestName starts as the file name without its extension; RenameTest
							// can change it later.
							addTestCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("TestName", System.IO.Path.GetFileNameWithoutExtension(newDbPath)));
							addTestCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("TestTime", testHeader.Date.ToString(RelayTestDatabase.DateTimeSecondsFormat)));
							addTestCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("SubFunction", sf));
							addTestCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("FaultType", nextId));
							addTestCommand.ExecuteNonQuery();

							object value = lastTestIdCommand.ExecuteScalar();
							if (null != value)
								testId = (int)value;
						}
						catch (Exception ex)
						{
							if(RelayTestDatabase.ShowErrorMessages)
								System.Windows.Forms.MessageBox.Show(ex.Message);
							// A failed insert or failed ID read leaves testId at -1, so no points
							// are written for that fault type.
							testId = -1;
						}

						// Add the points for each fault type in the test
						if (-1 != testId)
						{
							ArrayList pointList = faultEnumerator.Value as System.Collections.ArrayList;
							if (null != pointList)
							{
								for (int wpoint = 0; wpoint < pointList.Count; wpoint++)
								{
									try
									{
										// Each point is stored with X as current and Y as time;
										// LoadTestData rebuilds the PointF values the same way.
										PointF nextPoint = (PointF)pointList[wpoint];

										addTestDataCommand.Parameters.Clear();
										addTestDataCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("TestID", testId));
										addTestDataCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("[Current]", (double)nextPoint.X));
										addTestDataCommand.Parameters.Add(new System.Data.OleDb.OleDbParameter("[Time]", (double)nextPoint.Y));
										addTestDataCommand.ExecuteNonQuery();
									}
									catch (Exception ex)
									{
										if(RelayTestDatabase.ShowErrorMessages)
											System.Windows.Forms.MessageBox.Show(ex.Message);
										testId = -1;
									}
								}
							}
						}
					}

					// Counts every file that reached the fault loop, even if some inserts failed,
					// and drives the progress bar.
					ImportStatus++;
					ImportProgress.Progress = ImportStatus;
				}
			}

			// Closing the dialog lets ShowDialog return in RunImport.
			ImportProgress.Close();
		}

		/// <summary>
		/// Imports the new and changed test files of the project folder.
		/// </summary>
		/// <param name="_Import">The open document.</param>
		/// <returns>The number of imported test files, or -1 if an import is already running.</returns>
		internal int RunImport(FenbeRex.ValueFormatter _Import)
		{
			// Returns -1 at once while an earlier import is still marked as running.
			if (null != ImportWorker) return -1;
			ImportStatus = 0;
			SkippedCount = 0;
			// Without a connection or a database path the result is 0 and nothing is imported.
			if ((null == Connection) || (0 == this.MasterDatabasePath.Length))
				return ImportStatus;

			// Create and start the thread that performs the import operation.
			ImportWorker = new ThreadStart(ImportTestFiles);
			ImportProgress = new LorraTix.ARTTSImportProgress();

			Thread theThread = new Thread(ImportWorker);
			// The worker starts once the dialog is on screen, so its Close always follows ShowDialog.
			ImportProgress.Shown += delegate(object sender, EventArgs e) { theThread.Start(); };

			// Launch the import progress window.
			ImportProgress.ShowDialog();
			// ShowDialog returns only after ImportTestFiles closes the dialog, so ImportStatus is
			// final here; clearing ImportWorker allows the next import.
			ImportProgress.Dispose();
			ImportProgress = null;
			ImportWorker = null;

			return ImportStatus;
		}
		
		/// <summary>
		/// Gets the sub function text for a fault type.
		/// </summary>
		/// <param name="faultType">The fault type.</param>
		/// <returns></returns>
		internal string SanitizeFileName(string faultType)
		{
			// Builds the shared table first if it is null, then maps the fault type to display
			// text; e.g. "NEUTR (I4)" gives the text for Neutral, and an unlisted type gives the
			// text for Unknown.
			if (RelayTestDatabase.TableCache == null)
			{
				this.FillSubFunctionMapTable();
			}

			// Convert fault type to sub function map
			RelayTestDatabase.SubFunctionMap subFun = RelayTestDatabase.SubFunctionMap.Unknown;
			Object subMapObj = RelayTestDatabase.TableCache[faultType];
			if (subMapObj is RelayTestDatabase.SubFunctionMap)
			{
				subFun = (RelayTestDatabase.SubFunctionMap)subMapObj;
			}
			
			string name = RelayElement.GetSubFunctionText(RelayTestDatabase.ToSubFunctionEnum(subFun));

			return name;
		}

		internal bool HasMasterDatabase()
		{
			// True whenever the constructor found a project folder; the file itself is not
			// checked.
			return (0 < this.ProjectFolder.Length)&&(0 < this.MasterDatabasePath.Length);
		}

		internal bool ImportSucceeded()
		{
			// True when no file was skipped or at least one file was processed; e.g. 2 skipped
			// with 0 processed gives false, and 2 skipped with 1 processed gives true.
			return (0 == SkippedCount)||(0 < ImportStatus);
		}
		
		/// <summary>
		/// Deletes the test.
		/// </summary>
		/// <param name="_Test">The _ test.</param>
		/// <returns></returns>
		internal int DeleteTest(TestInfo _Test)
		{
			// Returns the number of rows deleted from ARTTS_Tests, or 0 if an error occurs before
			// that delete.
			int results = 0;
			try
			{
				if(System.Data.ConnectionState.Open != Connection.State) 
					Connection.Open();

				System.Data.OleDb.OleDbCommand command = new  System.Data.OleDb.OleDbCommand();
				// The test row goes first; its points in ARTTS_TestData share the same TestID and
				// are removed by the second statement.
				command.CommandText = "DELETE * FROM ARTTS_Tests WHERE (TestID=?)";
				command.Connection = Connection;
				command.Parameters.AddWithValue("TestID",_Test.Index);
				results = command.ExecuteNonQuery();
				command.CommandText = "DELETE * FROM ARTTS_TestData WHERE (TestID=?)";
				command.Connection = Connection;
				command.Parameters.AddWithValue("TestID", _Test.Index);
				command.ExecuteNonQuery();
			}
			catch ( Exception ex )
			{ 
				if(RelayTestDatabase.ShowErrorMessages)
					System.Windows.Forms.MessageBox.Show(ex.Message);
			}

			return results;
		}

		/// <summary>
		/// Gets the tests of a relay, test suffix and sub function.
		/// </summary>
		/// <param name="_AvailableTests">The _ available tests.</param>
		/// <param name="_RelayID">The _ relay ID.</param>
		/// <param name="_TestSuffix">The _ test suffix.</param>
		/// <param name="_SubFunction">The _ sub function.</param>
		/// <returns></returns>
		internal Hashtable LoadTests(Hashtable _AvailableTests, uint _RelayID, string _TestSuffix, RelayTestDatabase.SubFunctionMap _SubFunction)
		{
			// Results are added to the caller's table when one is given, keyed by TestID, so calls
			// for several sub functions add up; a row whose key is already present replaces the
			// older entry.
			Hashtable returnTable = _AvailableTests;
			if (null == returnTable)
				returnTable = new Hashtable();

			System.Data.OleDb.OleDbDataReader oledbReader = null;
			try
			{
				if(System.Data.ConnectionState.Open != Connection.State) 
					Connection.Open();

				System.Data.OleDb.OleDbCommand command = new  System.Data.OleDb.OleDbCommand();
				command.CommandText = "SELECT TestID, TestDBFile, TestName, Description, TestSuffix, RelayIID, TestTime, SubFunction, FaultType FROM ARTTS_Tests WHERE (RelayIID=?) AND (TestSuffix=?) AND (SubFunction=?)";
				command.Connection = Connection;
				command.Parameters.AddWithValue("RelayIID", _RelayID);
				command.Parameters.AddWithValue("TestSuffix", _TestSuffix);
				// The enum is passed as int to match the stored SubFunction value.
				command.Parameters.AddWithValue("SubFunction", (int)_SubFunction);
				oledbReader = command.ExecuteReader();
				// values holds the nine selected columns in SELECT order; RelayIID and SubFunction
				// are not read back because the filter already fixes them.
				Object[] values = new Object[9];
				while(oledbReader.Read())
				{
					oledbReader.GetValues(values);
					TestInfo arttsTest = new TestInfo();
					arttsTest.ProjectFile = values[1].ToString();
					arttsTest.TestName = values[2].ToString();
					arttsTest.Description = values[3].ToString();
					arttsTest.Suffix = values[4].ToString();
					arttsTest.TestId = _RelayID;
					arttsTest.Index = (int)values[0];
					// A TestTime that does not parse throws and ends the loop, so the rows read up
					// to that point are returned.
					arttsTest.Date = System.DateTime.Parse(values[6].ToString());
					arttsTest.Note = values[8].ToString();
					returnTable[arttsTest.Index] = arttsTest;
				}
			}
			catch ( Exception ex )
			{ 
				if(RelayTestDatabase.ShowErrorMessages)
					System.Windows.Forms.MessageBox.Show(ex.Message);
			}

			if (null != oledbReader) 
				oledbReader.Close();
			return returnTable;
		}

		/// <summary>
		/// Gets all tests.
		/// </summary>
		/// <returns></returns>
		internal Hashtable LoadAllTests()
		{
			// Keyed by TestID; unlike LoadTests, RelayIID is read from each row.
			System.Collections.Hashtable avaliableTable = new Hashtable();
			System.Data.OleDb.OleDbDataReader oledbReader = null;
			try
			{
				if (System.Data.ConnectionState.Open != Connection.State) 
					Connection.Open();

				System.Data.OleDb.OleDbCommand command = new  System.Data.OleDb.OleDbCommand();
				command.CommandText = "SELECT TestID, TestDBFile, TestName, Description, TestSuffix, RelayIID, TestTime, SubFunction, FaultType FROM ARTTS_Tests";
				command.Connection = Connection;
				oledbReader = command.ExecuteReader();
				Object[] values = new Object[9];
				while(oledbReader.Read())
				{
					oledbReader.GetValues(values);
					TestInfo arttsTest = new TestInfo();
					arttsTest.Index = (int)values[0];
					arttsTest.ProjectFile = values[1].ToString();
					arttsTest.TestName = values[2].ToString();
					arttsTest.Description = values[3].ToString();
					arttsTest.Suffix = values[4].ToString();
					arttsTest.TestId = (uint)((int)values[5]);
					arttsTest.Date = System.DateTime.Parse(values[6].ToString());
					arttsTest.Note = values[8].ToString();
					avaliableTable[arttsTest.Index] = arttsTest;
				}
			}
			catch ( Exception ex )
			{ 
				if(RelayTestDatabase.ShowErrorMessages)
					System.Windows.Forms.MessageBox.Show(ex.Message);
			}
			// The reader is closed after both success and error, because the catch does not
			// return.
			if (null != oledbReader)
				oledbReader.Close();

			return avaliableTable;
		}

		/// <summary>
		/// Gets the data points of a test.
		/// </summary>
		/// <param name="_TestID">The _ test ID.</param>
		/// <returns></returns>
		internal ArrayList LoadTestData(int _TestID)
		{
			System.Data.OleDb.OleDbDataReader oledbReader = null;
			// Points come back as PointF with Current as X and Time as Y, narrowed from double to
			// float, in the order the reader returns them, since the query has no ORDER BY.
			ArrayList contentsList = new ArrayList();
			try
			{
				if(System.Data.ConnectionState.Open != Connection.State) 
					Connection.Open();

				System.Data.OleDb.OleDbCommand command = new  System.Data.OleDb.OleDbCommand();
				command.CommandText = "SELECT TestID, [Current], [Time] FROM ARTTS_TestData WHERE TestID=?";
				command.Connection = Connection;
				command.Parameters.AddWithValue("TestID", _TestID);
				oledbReader = command.ExecuteReader();
				Object[] values = new Object[3];
				while(oledbReader.Read())
				{
					oledbReader.GetValues(values);
					contentsList.Add(new PointF((float)(double)values[1],(float)(double)values[2]));
				}
			}
			catch ( Exception ex )
			{ 
				if(RelayTestDatabase.ShowErrorMessages)
					System.Windows.Forms.MessageBox.Show(ex.Message);
			}
			if (null != oledbReader) oledbReader.Close();

			return contentsList;
		}

		/// <summary>
		/// Sets the name of the test.
		/// </summary>
		/// <param name="_Test">The _ test.</param>
		internal void RenameTest(TestInfo _Test)
		{
			// Only TestName is written, for the row whose TestID equals Index; errors are only
			// reported.
			try
			{
				if(System.Data.ConnectionState.Open != Connection.State) 
					Connection.Open();

				System.Data.OleDb.OleDbCommand command = new  System.Data.OleDb.OleDbCommand();
				command.CommandText = "UPDATE ARTTS_Tests SET TestName=? WHERE TestID=? ";
				command.Connection = Connection;
				command.Parameters.AddWithValue("TestName", _Test.TestName);
				command.Parameters.AddWithValue("TestID", _Test.Index);
				command.ExecuteNonQuery();
			}
			catch ( Exception ex )
			{ 
				if(RelayTestDatabase.ShowErrorMessages)
					System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}
	}
}
