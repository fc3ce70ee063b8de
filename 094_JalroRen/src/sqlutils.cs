namespace JalroRen
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Collections.Generic;
	using System.Data.SqlClient;
	using System.Data.SqlTypes;

	/// <summary>
	/// SQL utility functions
	/// </summary>
	public class SQLUtils
	{
		/// <summary>
		/// Failures are only logged, never thrown. A caller must check that the connection is
		/// non-null and open.
		/// </summary>
		public static SqlConnection CreateDbConnection(string connString, TextWriter errorLog)
		{
			SqlConnection conn = null;
			try
			{
				conn = new SqlConnection(connString);
				conn.Open();
			}
			catch (Exception eConn)
			{
				// error log may be omitted in some cases
				if (errorLog != null)
				{
					errorLog.WriteLine("Error opening database server connection: '{0}'", eConn.Message);   
				}
			}
			return conn;
		}

		/// <summary>
		/// Calculate SQL data path for databases in use on SQL server attached to a connection
		/// </summary>
		/// <param name="conn">An open database connection</param>
		/// <param name="existingDatabaseName">Optional name of a specific database to check</param>
		/// <param name="errorLog">Error message log</param>
		/// <returns>The directory used by SQL server to store databases</returns>
		public static string CalculateSQLDataPath(SqlConnection conn, string existingDatabaseName, TextWriter errorLog)
		{
			string result = string.Empty;
			if (!string.IsNullOrEmpty(existingDatabaseName))
			{
				result = GetSQLDataPath(conn, existingDatabaseName, errorLog);
			}
			if (string.IsNullOrEmpty(result))
			{
				result = GetSQLDataPath(conn, "PSMSPlayback", null);
			}
			if (string.IsNullOrEmpty(result))
			{
				result = GetSQLDataPath(conn, "ETSnapshot", null);
			}
			if (string.IsNullOrEmpty(result))
			{
				result = GetSQLDataPath(conn, "master", errorLog);
				if ((!string.IsNullOrEmpty(result)) && (errorLog != null))
				{
					errorLog.WriteLine("Used 'master' database to get path - may not match paths for user databases - please check results");
				}
			}
			return result;
		}

		/// <summary>
		/// Get SQL data path for databases in use on SQL server
		/// </summary>
		/// <param name="conn">An open database connection</param>
		/// <param name="existingDatabaseName">Name of a database to use</param>
		/// <param name="errorLog">Error message log</param>
		/// <returns>The directory used by SQL server to store databases</returns>
		public static string GetSQLDataPath(SqlConnection conn, string existingDatabaseName, TextWriter errorLog)
		{
			string result = string.Empty;
			if ((!string.IsNullOrEmpty(existingDatabaseName)) &&
				(conn != null))
			{
				// TSQL command
				string sql = "select left(physical_name, len(physical_name) - charindex('\\', reverse(physical_name))) As current_file_location FROM sys.master_files where database_id = db_id(@dbName) and type = 0 order by file_id";
				using (SqlCommand command = new SqlCommand(sql, conn))
				{
					command.Parameters.AddWithValue("@dbName", existingDatabaseName);
					try
					{
						// ExecuteScalar returns the folder of the named database's data file, so
						// the result holds only the directory part of that path.
						result = Convert.ToString(command.ExecuteScalar());
					}
					catch (SqlException ex)
					{
						if (errorLog != null)
						{
							errorLog.WriteLine("Error accessing database {1}: '{0}'", ex.Message, existingDatabaseName);   
						}						
					}
				}
			}

			// remove trailing characters so we can use consistent formatting later
			return result.TrimEnd(slashSpaceChars);
		}

		/// <summary>
		/// Fix up absent / incomplete db file path
		/// </summary>
		/// <param name="conn">Database connection</param>
		/// <param name="dbFilePath">original path, could be empty</param>
		/// <param name="errorLog">Error log</param>
		/// <returns>path</returns>
		public static string FixupDbFilePath(SqlConnection conn, string dbFilePath, TextWriter errorLog)
		{
			if (string.IsNullOrEmpty(dbFilePath))
			{
				dbFilePath = CalculateSQLDataPath(conn, null, errorLog);
			}
			// Callers concatenate this path directly with a file name, so it must end in a
			// backslash. An empty path stays empty.
			if ((!string.IsNullOrEmpty(dbFilePath)) && (!dbFilePath.EndsWith("\\")))
			{
				dbFilePath = dbFilePath + @"\";
			}
			return dbFilePath;
		}

		/// <summary>
		/// Attempt to make database files for a detached database deleteable - used by ETAP
		/// </summary>
		/// <param name="conn">Database connection</param>
		/// <param name="dbFilePath">Directory where database files are stored</param>
		/// <param name="detachedDatabaseName">Name of the database if it is attached to SQL Server - name or wild pattern</param>
		/// <param name="userName">Windows user name of account to grant permission</param>
		/// <param name="errorLog">Error log</param>
		/// <returns>true for OK, or false if error</returns>
		public static bool FixPermissionsForDetachedDb(SqlConnection conn, string dbFilePath, string detachedDatabaseName, string userName, TextWriter errorLog)
		{
			bool result = false;
			if ((!string.IsNullOrEmpty(detachedDatabaseName)) &&
				(conn != null))
			{
				dbFilePath = FixupDbFilePath(conn, dbFilePath, errorLog);

				// A plain name gets "*" appended, so every file that starts with it is covered,
				// for example the data file and the log file.
				if (0 > detachedDatabaseName.IndexOfAny(wildCardChars))
				{
					detachedDatabaseName = detachedDatabaseName + "*";
				}

				if (string.IsNullOrEmpty(userName))
				{
					userName = @"%username%";
				}

				// shell command run by SQL server
				string shellCmd = string.Format("cacls \"{0}{1}\" /c /e /g \"{2}:F\"", ShellArg(dbFilePath), ShellArg(detachedDatabaseName), ShellArg(userName));
				using (SqlCommand command = CreateShellCommand(shellCmd, conn))
				{
					try
					{
						// result message is not meaningful, should be "processed 1 file(s) successfully."
						command.ExecuteScalar().ToString();
						result = true;
					}
					catch (SqlException ex)
					{
						if (errorLog != null)
						{
							errorLog.WriteLine("Error changing permissions for database {1} (need xp_cmdshell or cacls?): '{0}'", ex.Message, detachedDatabaseName);					
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Get list of database files in folder used by SQL server
		/// </summary>
		/// <param name="conn">Database connection</param>
		/// <param name="dbFilePath">Directory where database files are stored</param>
		/// <param name="dbFileSpec">File spec to match (*.MDF if not specified)</param>
		/// <param name="errorLog">Error log</param>
		/// <returns>Array of database file entries</returns>
		public static DBFileEntry[] GetListOfFilesFromSQLFolder(SqlConnection conn, string dbFilePath, string dbFileSpec, TextWriter errorLog)
		{
			DBFileEntry[] result = null;
			if (conn != null)
			{
				dbFilePath = FixupDbFilePath(conn, dbFilePath, errorLog);

				if (string.IsNullOrEmpty(dbFileSpec))
				{
					// The default spec lists every data file in the folder. Only names that match
					// a daily, monthly or annual pattern are kept.
					dbFileSpec = "*.MDF";
				}
				try
				{
					ArrayList fileEntryList = new ArrayList();
					string shellCmd = string.Format("dir /b \"{0}{1}\"", ShellArg(dbFilePath), ShellArg(dbFileSpec));
					using (SqlCommand command = CreateShellCommand(shellCmd, conn))
					{
						using (SqlDataReader reader = command.ExecuteReader())
						{
							// Loop over the results
							while (reader.Read())
							{
								// Get fields for this db entry
								string dbName = reader[0].ToString();
								DBFileEntry file = DBFileEntry.CreateFromEtapDataBaseFile(dbName, true);
								if (file != null)
								{
									file.FullPath = dbFilePath + dbName;
									fileEntryList.Add(file);
								}
							}
						}
					}
					// The sort uses CompareTo, so the array comes back oldest first, with
					// summaries after the periods they cover.
					fileEntryList.Sort();

					// convert to an array to return our results
					result = (DBFileEntry[])fileEntryList.ToArray(typeof(DBFileEntry));
				}
				catch (SqlException ex)
				{
					if (errorLog != null)
					{
						errorLog.WriteLine("Error listing files for database (need xp_cmdshell?): '{0}'", ex.Message);
					}
				}
			}
			else if (errorLog != null)
			{
				errorLog.WriteLine("No connection, cannot list files for database");
			}
			return result;
		}

		/// <summary>
		/// Check whether database files have corresponding attached databases
		/// </summary>
		/// <param name="conn">Database connection</param>
		/// <param name="fileEntryArray">Array of database files to check</param>
		/// <param name="errorLog">Error log</param>
		/// <returns>true for OK, false for error</returns>
		public static bool CheckAttachedDatabases(SqlConnection conn, DBFileEntry[] fileEntryArray, TextWriter errorLog)
		{
			bool result = false;

			// to improve our lookup, set up a dictionary table lookup for our array
			Dictionary<string, int> dictionaryLookup = new Dictionary<string, int>();
			if (fileEntryArray != null)
			{
				for (int i = 0; i < fileEntryArray.Length; ++i)
				{
					if (fileEntryArray[i] != null)
					{
						// Flags are cleared first so a result from an earlier call can't remain.
						// If two entries share a name, the later index overwrites the earlier one
						// in the dictionary, and only that entry can be marked attached.
						fileEntryArray[i].Attached = false;
						// store in dictionary ignorant of case
						dictionaryLookup[fileEntryArray[i].BaseName.ToUpper()] = i;
					}
				}
			}

			if (conn != null)
			{
				try
				{
					// See if database is attached
					string sqlCmd = "SELECT name FROM master.dbo.sysdatabases";
					using (SqlCommand command = new SqlCommand(sqlCmd, conn))
					{
						using (SqlDataReader reader = command.ExecuteReader())
						{
							// Loop over the results, making sure to ignore letter case (could be different depending upon how database was created)
							while (reader.Read())
							{
								// Get name of attached db
								string dbName = reader["name"].ToString().ToUpper();
								if (dictionaryLookup.ContainsKey(dbName))
								{
									// found a database file with an attached database
									fileEntryArray[dictionaryLookup[dbName]].Attached = true;
								}
							}
							// Success requires both a completed query and an array to mark.
							result = (fileEntryArray != null);
						}
					}
				}
				catch (SqlException ex)
				{
					if (errorLog != null)
					{
						errorLog.WriteLine(ex.Message);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Delete file corresponding to older databases if they are attached (or detach first)
		/// </summary>
		/// <param name="conn">Database connection</param>
		/// <param name="dbFilePath">Directory where database files are stored</param>
		/// <param name="dbLogFilePath">Directory where database log files are stored</param>
		/// <param name="dbFileSpec">File spec to match (*.MDF if not specified)</param>
		/// <param name="numDays">Minimum age in days for files to delete</param>
		/// <param name="errorLog">Error log</param>
		/// <returns>true for OK, false for error</returns>
		/// 
		public static bool DeleteOlderDbs(SqlConnection conn, string dbFilePath, string dbLogFilePath, string dbFileSpec, int numDays, TextWriter errorLog)
		{
			bool result = false;
			if (conn != null)
			{
				dbFilePath = FixupDbFilePath(conn, dbFilePath, errorLog);
				dbLogFilePath = string.IsNullOrEmpty(dbLogFilePath) ? dbFilePath : FixupDbFilePath(conn, dbLogFilePath, errorLog);

				// A plain prefix becomes a data-file spec, so "ETArc" becomes "ETArc*.MDF". A spec
				// that already contains a wildcard is used unchanged.
				if ((!string.IsNullOrEmpty(dbFileSpec)) && (0 > dbFileSpec.IndexOfAny(wildCardChars)))
				{
					dbFileSpec = dbFileSpec + "*.MDF";
				}

				DBFileEntry[] fileEntryArray = GetListOfFilesFromSQLFolder(conn, dbFilePath, dbFileSpec, errorLog);
				bool haveAttachmentsList = CheckAttachedDatabases(conn, fileEntryArray, errorLog);
				if (!haveAttachmentsList)
				{
					if (errorLog != null)
					{
						errorLog.WriteLine("DeleteOlderDbs - Unable to determine attached databases");
					}
				}

				// use min to avoid deleting SetParams database
				numDays = Math.Min(Math.Max(Math.Abs(numDays), 2), 10000);
				DateTime oldDateCutoff = DateTime.Now.AddDays((0 - numDays));
				
				// anything earlier than (or equal to) this date will be older and eligible for deletion
				DBFileEntry targetDbEntry = new DBFileEntry(oldDateCutoff);

				// loop through all files, checking for eligible candidates for deletion
				int numFiles = (fileEntryArray != null) ? fileEntryArray.Length : 0;
				for (int i = 0; i < numFiles; ++i)
				{
					DBFileEntry dbEntry = fileEntryArray[i];
					// When attachment couldn't be determined, every entry still has Attached
					// false, so each one takes the file-deletion path.
					if ((dbEntry != null) && (dbEntry <= targetDbEntry))
					{
						// found a candidate
						if (dbEntry.Attached)
						{
							// try to delete via DROP DATABASE
							try
							{
								if (errorLog != null)
								{
									errorLog.WriteLine("Dropping database '{0}'", dbEntry.BaseName);							
								}

								// TSQL command
								string sql = string.Format("DROP DATABASE [{0}];", dbEntry.BaseName.Replace("]", "]]"));
								using (SqlCommand sqlCommand = new SqlCommand(sql, conn))
								{
									sqlCommand.ExecuteNonQuery();
								}
							}
							catch (Exception ex)
							{
								if (errorLog != null)
								{
									errorLog.WriteLine(ex.Message);
								}
							}
						}
						else if (!dbEntry.Attached)
						{
							// try to delete via DOS commands if not able to do it otherwise
							if (errorLog != null)
							{
								errorLog.WriteLine("Deleting detached database files for '{0}'", dbEntry.BaseName);
							}

							// Permissions are granted before the delete so SQL Server's shell
							// account can remove files left by a detach. A failure here is logged
							// but doesn't stop the delete.
							FixPermissionsForDetachedDb(conn, dbFilePath, dbEntry.BaseName, null, errorLog);

							// delete files in db folder that match our detached database name
							// shell command run by SQL server
							string shellCmd = string.Format("del /q \"{0}{1}*\"", ShellArg(dbFilePath), ShellArg(dbEntry.BaseName));
							using (SqlCommand sqlCommand = CreateShellCommand(shellCmd, conn))
							{
								try
								{
									// result message is not meaningful
									sqlCommand.ExecuteScalar().ToString();
								}
								catch (SqlException ex)
								{
									if (errorLog != null)
									{
										errorLog.WriteLine("Error deleting database files for {1} (need xp_cmdshell?): '{0}'", ex.Message, dbEntry.BaseName);					
									}
								}
							}


							// delete files in db log file folder that match our detached database name
							// shell command run by SQL server
							shellCmd = string.Format("del /q \"{0}{1}*\"", ShellArg(dbLogFilePath), ShellArg(dbEntry.BaseName + "_log"));
							using (SqlCommand sqlCommand = CreateShellCommand(shellCmd, conn))
							{
								try
								{
									// result message is not meaningful
									sqlCommand.ExecuteScalar().ToString();
								}
								catch (SqlException ex)
								{
									if (errorLog != null)
									{
										errorLog.WriteLine("Error deleting database log files for {1} (need xp_cmdshell?): '{0}'", ex.Message, dbEntry.BaseName + "_log");					
									}
								}
							}
						}
					}
				}
				// This reports that the pass ran. Individual drop or delete failures are only
				// logged.
				result = true;
			}
			return result;
		}

		// run a shell command through xp_cmdshell, passing it as a parameter
		private static SqlCommand CreateShellCommand(string shellCmd, SqlConnection conn)
		{
			// The shell text is passed as a parameter, so quotes in it can't alter the T-SQL
			// statement. xp_cmdshell must be enabled on the server.
			SqlCommand command = new SqlCommand("EXEC master..xp_cmdshell @cmd;", conn);
			command.Parameters.AddWithValue("@cmd", shellCmd);
			return command;
		}

		// keep a value from closing the quotes around it in a shell command
		private static string ShellArg(string value)
		{
			// A null value becomes empty.
			return (value ?? string.Empty).Replace("\"", string.Empty);
		}

		// internal data
		static char[] wildCardChars = new char[] { '*', '?' };
		static char[] slashSpaceChars = new char[] { '\\', ' ', '\t' };
	}
}
