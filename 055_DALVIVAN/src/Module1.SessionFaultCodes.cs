/*
 * Reads and edits rows of the GroundGrid table in a SQL Server Compact database file, and supplies
 * small helpers that read, write, compare or offset the first 64-bit word of native blocks, plus
 * accessors that return fixed values. Every grid helper takes the database path as a
 * null-terminated char pointer, checks that the file exists, opens its own connection, and finds
 * rows by an IID string built as "first-second" from two integers. IsGridRowAbsent calls
 * ReplaceGridRow to create a missing row by copying row "first-0". EnsureGridPrimaryKey makes IID
 * an nchar(50) NOT NULL column, which is why the row scans trim IID values before comparing them.
 * Several link, node and state helpers share static fields such as cnwj, cnwk, cnwh, cnwi, gxn and
 * abwt, so one call's write is seen by every later caller.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;

internal partial class Module1
{
	/// <summary>
	/// Deletes the GroundGrid row whose IID is "firstId-secondId" (3 and 7 give "3-7"). Returns
	/// true only when the loaded table holds a matching row and the DELETE reports at least one
	/// affected row. Returns false when the file is missing, the connection is not open, or no row
	/// matches.
	/// </summary>
	internal static unsafe bool DeleteGridRow(char* databasePath, int firstId, int secondId)
	{
		string path = new string(databasePath);
		if (!global::System.IO.File.Exists(path))
		{
			return false;
		}
		// The path is used both as the data source and as the temp path.
		SqlCeConnection connection = new SqlCeConnection("DataSource=" + path + "; SSCE:Max Database Size=4091; Temp Path=" + path + ";");
		connection.Open();
		if (global::System.Data.ConnectionState.Open == connection.State)
		{
			SqlCeDataAdapter adapter = new SqlCeDataAdapter(new SqlCeCommand("select * from GroundGrid", connection));
			DataSet dataSet = new DataSet();
			// The whole table is loaded only to check in memory that the key exists before
			// anything is sent to the database.
			adapter.Fill(dataSet, "GroundGrid");
			DataRow[] rows = dataSet.Tables["GroundGrid"].Select(string.Format("IID = '{0}-{1}'", firstId, secondId));
			SqlCeCommand deleteCommand = new SqlCeCommand("Delete From GroundGrid WHERE IID=@iid", connection);
			deleteCommand.Parameters.AddWithValue("@iid", string.Format("{0}-{1}", firstId, secondId));
			// The && short-circuits, so when no row matches, the DELETE command is never executed.
			if (rows.Length > 0 && deleteCommand.ExecuteNonQuery() > 0)
			{
				// Marking the in-memory row deleted does not touch the file; the DataSet is
				// discarded on return, so the database change comes only from the DELETE command.
				rows[0].Delete();
				connection.Close();
				return true;
			}
			connection.Close();
			return false;
		}
		return false;
	}

	/// <summary>
	/// Copies the first row whose trimmed IID equals "sourceFirstId-sourceSecondId" into a new row
	/// keyed "targetFirstId-targetSecondId" with ID set to the id text, then inserts it through the
	/// adapter. Returns true only after Update succeeds. It returns false when the file is missing,
	/// no row matches, or a SqlCeException occurs; the exception message goes to Debug output.
	/// </summary>
	internal static unsafe bool UpsertGridRow(char* databasePath, int sourceFirstId, int sourceSecondId, int targetFirstId, int targetSecondId, char* id)
	{
		string idText = new string(id);
		string path = new string(databasePath);
		bool result = false;
		if (!global::System.IO.File.Exists(path))
		{
			return false;
		}
		// For example, 2 and 5 give the key "2-5".
		string sourceKey = $"{sourceFirstId}-{sourceSecondId}";
		string targetKey = $"{targetFirstId}-{targetSecondId}";
		string connectionString = "DataSource=" + path + "; SSCE:Max Database Size=4091; Temp Path=" + path + ";";
		SqlCeConnection connection = new SqlCeConnection(connectionString);
		connection.Open();
		if (connection.State == global::System.Data.ConnectionState.Open)
		{
			try
			{
				// The adapter is built from the connection string, so it opens its own connection
				// for Fill and Update; the command builder supplies the INSERT that Update needs.
				SqlCeDataAdapter adapter = new SqlCeDataAdapter("SELECT * FROM GroundGrid", connectionString);
				SqlCeCommandBuilder builder = new SqlCeCommandBuilder(adapter);
				DataSet dataSet = new DataSet();
				// The connection opened above only served to check that the database opens, and it
				// is closed before the adapter runs.
				connection.Close();
				adapter.Fill(dataSet, "GroundGrid");
				int count = dataSet.Tables["GroundGrid"].Rows.Count;
				for (int i = 0; i < count; i++)
				{
					string rowKey = dataSet.Tables["GroundGrid"].Rows[i]["IID"].ToString();
					// IID is a fixed-width nchar column, so stored values come back padded with
					// trailing spaces; without Trim, "2-5" would never equal the stored value.
					rowKey = rowKey.Trim();
					if (!rowKey.Equals(sourceKey))
					{
						continue;
					}
					DataRow newRow = dataSet.Tables["GroundGrid"].NewRow();
					int columnCount = dataSet.Tables["GroundGrid"].Columns.Count;
					// Every column is copied by index first, then IID and ID are overwritten, so
					// all other fields of the new row match the source row.
					for (int j = 0; j < columnCount; j++)
					{
						newRow[j] = dataSet.Tables["GroundGrid"].Rows[i][j];
					}
					newRow["IID"] = targetKey;
					newRow["ID"] = idText;
					dataSet.Tables["GroundGrid"].Rows.Add(newRow);
					// Update sends an INSERT for the added row. If the table rejects a duplicate
					// IID, the resulting SqlCeException is caught below and the result stays
					// false.
					adapter.Update(dataSet, "GroundGrid");
					result = true;
					// Only the first matching row is copied.
					break;
				}
			}
			catch (SqlCeException ex)
			{
				global::System.Diagnostics.Debug.WriteLine(ex.Message);
			}
		}
		return result;
	}

	/// <summary>
	/// Returns true when the file is missing, when the row keyed "firstId-secondId" already exists,
	/// when the connection is not open, or when a SqlCeException occurs. When no row has that key,
	/// it returns the result of ReplaceGridRow copying row "firstId-0" to the new key. For example,
	/// 4 and 2 with no "4-2" row copy "4-0" into "4-2"; the result is false only if that copy
	/// fails.
	/// </summary>
	internal static unsafe bool IsGridRowAbsent(char* databasePath, int firstId, int secondId)
	{
		string path = new string(databasePath);
		if (!global::System.IO.File.Exists(path))
		{
			return true;
		}
		string key = $"{firstId}-{secondId}";
		string connectionString = "DataSource=" + path + "; SSCE:Max Database Size=4091; Temp Path=" + path + ";";
		SqlCeConnection connection = new SqlCeConnection(connectionString);
		connection.Open();
		if (connection.State == global::System.Data.ConnectionState.Open)
		{
			try
			{
				// The parameterized select loads only the rows with this key, so an empty result
				// means the key is absent.
				SqlCeCommand selectCommand = new SqlCeCommand("SELECT * FROM GroundGrid WHERE IID=@iid", connection);
				selectCommand.Parameters.AddWithValue("@iid", key);
				SqlCeDataAdapter adapter = new SqlCeDataAdapter(selectCommand);
				SqlCeCommandBuilder builder = new SqlCeCommandBuilder(adapter);
				DataSet dataSet = new DataSet();
				adapter.Fill(dataSet, "GroundGrid");
				if (dataSet.Tables["GroundGrid"].Rows.Count == 0)
				{
					// ReplaceGridRow opens its own connection while this one is still open; the
					// finally block closes this one after that call returns.
					return ReplaceGridRow(databasePath, firstId, 0, firstId, secondId);
				}
			}
			catch (SqlCeException ex)
			{
				global::System.Diagnostics.Debug.WriteLine(ex.Message);
			}
			finally
			{
				// Runs on every path through the try, including the early return, so the
				// connection is closed either way.
				connection.Close();
			}
		}
		return true;
	}

	/// <summary>
	/// Makes GroundGrid.IID an nchar(50) NOT NULL column, then adds a primary key on IID if
	/// INFORMATION_SCHEMA.INDEXES lists no primary-key index for the table. The NOT NULL change has
	/// to come first because a primary-key column cannot be nullable. Nothing is done when the file
	/// is missing. Errors from the key check or from adding the key are swallowed silently; other
	/// errors are written to Debug output.
	/// </summary>
	internal static unsafe void EnsureGridPrimaryKey(char* databasePath)
	{
		string path = new string(databasePath);
		if (System.IO.File.Exists(path))
		{
			string connectionString = "Data Source=" + path + "; SSCE:Max Database Size = 4091; Temp Path=" + path + ";";
			try
			{
				SqlCeConnection sqlCeConnection = new SqlCeConnection(connectionString);
				sqlCeConnection.Open();
				if (sqlCeConnection.State == System.Data.ConnectionState.Open)
				{
					// This runs on every call. If it throws, control goes to the outer catch, so
					// the primary-key step is skipped.
					SqlCeCommand sqlCeCommand = new SqlCeCommand("ALTER TABLE [GroundGrid] ALTER COLUMN IID nchar(50) NOT NULL", sqlCeConnection);
					sqlCeCommand.ExecuteNonQuery();
					if (null != sqlCeConnection)
					{
						SqlCeCommand sqlCeCommand2 = new SqlCeCommand("SELECT INDEX_NAME, COLUMN_NAME FROM INFORMATION_SCHEMA.INDEXES WHERE PRIMARY_KEY = 1 AND TABLE_NAME = 'GroundGrid'", sqlCeConnection);
						try
						{
							// A failed Read means no primary-key index exists. The reader is
							// closed on both branches before any other command runs on this
							// connection.
							SqlCeDataReader sqlCeDataReader = sqlCeCommand2.ExecuteReader(System.Data.CommandBehavior.KeyInfo);
							if (!sqlCeDataReader.Read())
							{
								sqlCeDataReader.Close();
								SqlCeCommand sqlCeCommand3 = new SqlCeCommand("ALTER TABLE[GroundGrid] ADD PRIMARY KEY(IID)", sqlCeConnection);
								// Adding the key fails if IID values repeat; the empty catch below
								// swallows that error.
								sqlCeCommand3.ExecuteNonQuery();
							}
							else
							{
								sqlCeDataReader.Close();
							}
						}
						catch (Exception)
						{
						}
					}
				}
				sqlCeConnection.Close();
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex.Message);
			}
		}
	}

	/// <summary>
	/// Finds the first row whose trimmed IID equals the source key, deletes the first row whose IID
	/// equals the target key if one exists, and adds a copy of the source row keyed with the target
	/// key. A single Update then writes both changes. Returns false when the file is missing, the
	/// table is empty, the source row is absent, or a SqlCeException occurs.
	/// </summary>
	internal static unsafe bool ReplaceGridRow(char* databasePath, int sourceFirstId, int sourceSecondId, int targetFirstId, int targetSecondId)
	{
		string path = new string(databasePath);
		if (!global::System.IO.File.Exists(path))
		{
			return false;
		}
		string sourceKey = $"{sourceFirstId}-{sourceSecondId}";
		string targetKey = $"{targetFirstId}-{targetSecondId}";
		// This string puts spaces around the equals signs, unlike the other helpers; SQL CE
		// connection strings allow that.
		string connectionString = "DataSource = " + path + "; SSCE:Max Database Size = 4091; Temp Path = " + path + ";";
		SqlCeConnection connection = new SqlCeConnection(connectionString);
		connection.Open();
		if (connection.State == global::System.Data.ConnectionState.Open)
		{
			try
			{
				SqlCeDataAdapter adapter = new SqlCeDataAdapter("SELECT * FROM GroundGrid", connectionString);
				SqlCeCommandBuilder builder = new SqlCeCommandBuilder(adapter);
				DataSet dataSet = new DataSet();
				adapter.Fill(dataSet, "GroundGrid");
				int count = dataSet.Tables["GroundGrid"].Rows.Count;
				if (count == 0)
				{
					// Returning inside the try still runs the finally block, which closes the
					// connection.
					return false;
				}
				DataRow sourceRow = null;
				for (int i = 0; i < count; i++)
				{
					string rowKey = dataSet.Tables["GroundGrid"].Rows[i]["IID"].ToString();
					rowKey = rowKey.Trim();
					if (!rowKey.Equals(sourceKey))
					{
						continue;
					}
					sourceRow = dataSet.Tables["GroundGrid"].Rows[i];
					break;
				}
				if (sourceRow == null)
				{
					return false;
				}
				// When the source and target keys are equal, such as "5-0" to "5-0", this loop
				// deletes the source row itself.
				for (int j = 0; j < count; j++)
				{
					string rowKey2 = dataSet.Tables["GroundGrid"].Rows[j]["IID"].ToString();
					rowKey2 = rowKey2.Trim();
					if (!rowKey2.Equals(targetKey))
					{
						continue;
					}
					dataSet.Tables["GroundGrid"].Rows[j].Delete();
					break;
				}
				DataRow newRow = dataSet.Tables["GroundGrid"].NewRow();
				int columnCount = dataSet.Tables["GroundGrid"].Columns.Count;
				for (int k = 0; k < columnCount; k++)
				{
					// Reading the Original version keeps the copy working even if the source row
					// was just deleted, because a deleted row has no Current version; rows loaded
					// by Fill carry an Original version.
					newRow[k] = sourceRow[k, DataRowVersion.Original];
				}
				newRow["IID"] = targetKey;
				dataSet.Tables["GroundGrid"].Rows.Add(newRow);
				// Update walks the table's rows in order, so the DELETE for the earlier target row
				// is sent before the INSERT for the appended new row.
				adapter.Update(dataSet, "GroundGrid");
				return true;
			}
			catch (SqlCeException ex)
			{
				global::System.Diagnostics.Debug.WriteLine(ex.Message);
			}
			finally
			{
				connection.Close();
			}
		}
		return false;
	}

	/// <summary>
	/// Writes shortCircuitKa and shortCircuitXr into SCKa and SCXR of the row keyed
	/// "firstId-secondId", but only if that key is present in the loaded table. The method returns
	/// no result, so a missing file, missing row or zero-row update cannot be seen by the caller.
	/// </summary>
	internal static unsafe void UpdateGridValues(char* databasePath, double shortCircuitKa, double shortCircuitXr, int firstId, int secondId)
	{
		string path = new string(databasePath);
		if (!global::System.IO.File.Exists(path))
		{
			return;
		}
		SqlCeConnection connection = new SqlCeConnection("DataSource=" + path + "; SSCE:Max Database Size=4091; Temp Path=" + path + ";");
		connection.Open();
		if (global::System.Data.ConnectionState.Open != connection.State)
		{
			return;
		}
		SqlCeDataAdapter adapter = new SqlCeDataAdapter(new SqlCeCommand("select * from GroundGrid", connection));
		DataSet dataSet = new DataSet();
		adapter.Fill(dataSet, "GroundGrid");
		if (dataSet.Tables["GroundGrid"].Select(string.Format("IID = '{0}-{1}'", firstId, secondId)).Length > 0)
		{
			SqlCeCommand updateCommand = new SqlCeCommand("UPDATE [GroundGrid] SET SCKa = @scka, SCXR=@scxr WHERE IID = @iid", connection);
			updateCommand.Parameters.AddWithValue("@scka", shortCircuitKa);
			updateCommand.Parameters.AddWithValue("@scxr", shortCircuitXr);
			updateCommand.Parameters.AddWithValue("@iid", string.Format("{0}-{1}", firstId, secondId));
			// Both branches close the connection, so the affected-row count does not change the
			// outcome.
			if (updateCommand.ExecuteNonQuery() > 0)
			{
				connection.Close();
				return;
			}
		}
		connection.Close();
	}

	/// <summary>
	/// Returns the argument unchanged.
	/// </summary>
	internal static unsafe global::FenbeRex.NativeBuffer5* PassThroughBuffer(global::FenbeRex.NativeBuffer5* buffer)
	{
		return buffer;
	}

	internal static unsafe void ReleaseBuffer(global::FenbeRex.NativeBuffer5* buffer)
	{
	}

	/// <summary>
	/// Calls cxyg first and sets gxn to true only after that call returns.
	/// </summary>
	internal static unsafe void ResetState()
	{
		cxyg();
		gxn = true;
	}

	/// <summary>
	/// Copies the current value of abkl into abfn; later changes to abkl are not carried over.
	/// </summary>
	internal static void SyncAbfnFromAbkl()
	{
		abfn = abkl;
	}

	internal static void SyncAbatFromAbjn()
	{
		abat = abjn;
	}

	/// <summary>
	/// Reads the 64-bit value at the address held in cnuw and stores it in abwt.
	/// </summary>
	internal static unsafe void CaptureAbwtFromCnuw()
	{
		abwt = *(long*)cnuw;
	}

	internal static unsafe void ConfigureNativeContext(global::FenbeRex.ApKRef* reference, global::FenbeRex.BlockRef* block, global::FenbeRex.NativeIntRecord* record, global::FenbeRex.NativeOwner* owner)
	{
	}

	/// <summary>
	/// Returns null whatever reference is passed.
	/// </summary>
	internal static unsafe char* GetNullOwnerPointer(global::FenbeRex.ApKRef* reference)
	{
		return null;
	}

	/// <summary>
	/// Returns true for any session pointer, including null.
	/// </summary>
	internal static unsafe bool IsValidSession(global::FenbeRex.Block3640* session)
	{
		return true;
	}

	internal static unsafe bool IsReadySession(global::FenbeRex.Block3640* session)
	{
		return true;
	}

	/// <summary>
	/// Returns false for any session pointer.
	/// </summary>
	internal static unsafe bool IsDisposedSession(global::FenbeRex.Block3640* session)
	{
		return false;
	}

	internal static unsafe void SetSessionFlags(global::FenbeRex.Block3640* session, int flags)
	{
	}

	/// <summary>
	/// Returns the constant 323 whatever session is passed.
	/// </summary>
	internal static unsafe int GetSessionCode(global::FenbeRex.Block3640* session)
	{
		return 323;
	}

	internal static unsafe void ApplySessionSettings(global::FenbeRex.Block3640* session, global::FenbeRex.Comparer.CompareKind kind, int first, int second)
	{
	}

	internal static unsafe int GetSessionVersion(global::FenbeRex.Block3640* session)
	{
		return 1;
	}

	/// <summary>
	/// Reinterprets the session address as a ControlHandle pointer without reading or changing it;
	/// AsSessionDescriptorView below does the same.
	/// </summary>
	internal static unsafe global::FenbeRex.ControlHandle* AsSessionDescriptor(global::FenbeRex.Block3640* session)
	{
		return (global::FenbeRex.ControlHandle*)session;
	}

	internal static unsafe global::FenbeRex.ControlHandle* AsSessionDescriptorView(global::FenbeRex.Block3640* session)
	{
		return (global::FenbeRex.ControlHandle*)session;
	}

	/// <summary>
	/// Returns null for every index.
	/// </summary>
	internal static unsafe global::FenbeRex.NativeBufferBlock* GetSessionSlot(global::FenbeRex.Block3640* session, uint index)
	{
		return null;
	}

	internal static unsafe int GetSessionKind(global::FenbeRex.Block3640* session)
	{
		return 1;
	}

	internal static unsafe void SetFlagSetEnabled(global::FenbeRex.Block648* flagSet, bool enabled)
	{
	}

	internal static unsafe void AttachFlagSetTarget(global::FenbeRex.Block648* flagSet, global::FenbeRex.BlockRef* target)
	{
	}

	internal static unsafe void SetFlagSetLevel(global::FenbeRex.Block648* flagSet, int level)
	{
	}

	internal static unsafe int GetFlagSetLevel(global::FenbeRex.Block648* flagSet)
	{
		return 1;
	}

	internal static unsafe bool IsFlagSetOpen(global::FenbeRex.Block648* flagSet)
	{
		return false;
	}

	/// <summary>
	/// Passes the source address, reinterpreted as a NativeContext pointer, to cpcw and returns its
	/// result.
	/// </summary>
	internal static unsafe global::FenbeRex.ItemState* GetSourceRefTarget(global::FenbeRex.Block808* source)
	{
		return cpcw((global::FenbeRex.NativeContext*)(source));
	}

	internal static unsafe int GetSourceRefIndex(global::FenbeRex.Block808* source)
	{
		return 0;
	}

	/// <summary>
	/// Returns a fixed code no matter what pointer is passed; the fault-code helpers below do the
	/// same, and the transaction and counter helpers share 5629.
	/// </summary>
	internal static unsafe int GetConnectionFaultCode(global::FenbeRex.Block808B* connection)
	{
		return 5624;
	}

	internal static unsafe int GetCommandFaultCode(global::FenbeRex.Block808C* command)
	{
		return 5625;
	}

	internal static unsafe void SetBindingSource(global::FenbeRex.Block672* block, global::FenbeRex.BindingSource2* source)
	{
	}

	internal static unsafe int GetReaderFaultCode(global::FenbeRex.Block680* reader)
	{
		return 5622;
	}

	internal static unsafe int GetWriterFaultCode(global::FenbeRex.Block680B* writer)
	{
		return 5623;
	}

	internal static unsafe int GetTransactionFaultCode(global::FenbeRex.Block672B* transaction)
	{
		return 5629;
	}

	internal static unsafe void ResetTransactionState(global::FenbeRex.Block672B* transaction)
	{
	}

	internal static unsafe int GetNodeFaultCode(global::FenbeRex.Block1304* node)
	{
		return 5603;
	}

	internal static unsafe int GetNodeCount(global::FenbeRex.Block1304* node)
	{
		return 1;
	}

	/// <summary>
	/// The node argument is ignored; every node shares the static cnwj, so SetNodeTarget on one
	/// node changes what all nodes return.
	/// </summary>
	internal static unsafe global::FenbeRex.BlockRef* GetNodeTarget(global::FenbeRex.Block1304* node)
	{
		return cnwj;
	}

	internal static unsafe void SetNodeTarget(global::FenbeRex.Block1304* node, global::FenbeRex.BlockRef* target)
	{
		cnwj = target;
	}

	internal static unsafe int GetItemCount(global::FenbeRex.ItemList* list)
	{
		return 1;
	}

	internal static unsafe void SetItemSource(global::FenbeRex.ItemList* list, global::FenbeRex.ItemSource* source)
	{
	}

	internal static unsafe void SetCounterValue(global::FenbeRex.CounterHandle* counter, int value)
	{
	}

	internal static unsafe int GetCounterFaultCode(global::FenbeRex.CounterHandle* counter)
	{
		return 5629;
	}

	internal static unsafe int GetStatusHandleCode(global::FenbeRex.NativeSlotB* status)
	{
		return 5607;
	}

	internal static unsafe bool IsStatusHandleOk(global::FenbeRex.NativeSlotB* status)
	{
		return true;
	}

	internal static unsafe int GetSlotHandleCount(global::FenbeRex.SlotHandle2* slot)
	{
		return 1;
	}

	internal static unsafe long GetSlotHandleOffset(global::FenbeRex.SlotHandle2* slot)
	{
		return cpxh((global::FenbeRex.CursorState*)(slot));
	}

	internal static unsafe long GetSlotHandleOffsetAlt(global::FenbeRex.SlotHandle2* slot)
	{
		return cpxi((global::FenbeRex.CursorState*)(slot));
	}

	internal static unsafe int GetLinkFaultCode(global::FenbeRex.LinkHandle* link)
	{
		return 5603;
	}

	internal static unsafe int GetLinkCount(global::FenbeRex.LinkHandle* link)
	{
		return 1;
	}

	internal static unsafe bool TryAttachLink(global::FenbeRex.LinkHandle* link, global::FenbeRex.Element* element)
	{
		return true;
	}

	/// <summary>
	/// The primary, secondary and tertiary link targets are the static fields cnwk, cnwh and cnwi,
	/// shared by every link whatever handle is passed.
	/// </summary>
	internal static unsafe global::FenbeRex.BlockRef* GetPrimaryLinkTarget(global::FenbeRex.LinkHandle* link)
	{
		return cnwk;
	}

	internal static unsafe void SetPrimaryLinkTarget(global::FenbeRex.LinkHandle* link, global::FenbeRex.BlockRef* target)
	{
		cnwk = target;
	}

	internal static unsafe global::FenbeRex.BlockRef* GetSecondaryLinkTarget(global::FenbeRex.LinkHandle* link)
	{
		return cnwh;
	}

	internal static unsafe void SetSecondaryLinkTarget(global::FenbeRex.LinkHandle* link, global::FenbeRex.BlockRef* target)
	{
		cnwh = target;
	}

	internal static unsafe global::FenbeRex.BlockRef* GetTertiaryLinkTarget(global::FenbeRex.LinkHandle* link)
	{
		return cnwi;
	}

	internal static unsafe void SetTertiaryLinkTarget(global::FenbeRex.LinkHandle* link, global::FenbeRex.BlockRef* target)
	{
		cnwi = target;
	}

	/// <summary>
	/// Computes ComputeRatio(m_RatedAmp, phase amps) for phases A, B and C in turn, converts each
	/// ratio to float, passes it to dczv, and flags the phase when the result is below 5. Returns
	/// true if any phase is flagged. All three ratios are computed before the combined test.
	/// </summary>
	internal static bool HasOverloadedPhase(DALVIVAN.LFViewerLoadingItem item)
	{
		double ratio = 0.0;
		bool phaseC = false;
		bool phaseB = false;
		bool phaseA = false;
		ratio = ComputeRatio(item.m_RatedAmp, item.m_phAAmp);
		phaseA = dczv((float)ratio) < 5;
		ratio = ComputeRatio(item.m_RatedAmp, item.m_phBAmp);
		phaseB = dczv((float)ratio) < 5;
		ratio = ComputeRatio(item.m_RatedAmp, item.m_phCAmp);
		phaseC = dczv((float)ratio) < 5;
		return phaseC || phaseB || phaseA;
	}

	internal static unsafe global::FenbeRex.NativeControlList* GetTableCursor()
	{
		return cpuc();
	}

	internal static unsafe void RefreshJournalView(global::FenbeRex.JournalHandle* journal)
	{
		cozj((global::FenbeRex.NorritixNativeHandle*)(journal));
	}

	/// <summary>
	/// Maps a code and a success flag to a StatusCode value. For example, code 2 with success gives
	/// 1, code 5 without success gives 4, code 9 with success gives 3, and code 14 without success
	/// gives 2. Any code outside 1 to 14, such as 0 or 15, gives 7 whatever the success flag is.
	/// </summary>
	internal static global::FenbeRex.StatusCode MapStatusCode(int code, bool success)
	{
		switch (code)
		{
		case 1:
		case 2:
		case 3:
			return (global::FenbeRex.StatusCode)(success ? 1 : 6);
		case 4:
		case 5:
		case 6:
			return (global::FenbeRex.StatusCode)(success ? 1 : 4);
		case 7:
		case 8:
		case 9:
		case 10:
		case 11:
		case 12:
			return (global::FenbeRex.StatusCode)(success ? 3 : 5);
		case 13:
		case 14:
			return (global::FenbeRex.StatusCode)(success ? 0 : 2);
		default:
			return (global::FenbeRex.StatusCode)7;
		}
	}

	/// <summary>
	/// Calls coxm on the entry and then returns the same pointer, so the call can be chained.
	/// </summary>
	internal static unsafe global::FenbeRex.EntryHandle* FlushAndReturnEntry(global::FenbeRex.EntryHandle* entry)
	{
		coxm((global::FenbeRex.NativeEntry*)(entry));
		return entry;
	}

	internal static unsafe void FlushEntry(global::FenbeRex.EntryHandle* entry)
	{
		// Passes the entry, reinterpreted as a NativeEntry pointer, to FreeEn.
		FreeEn((global::FenbeRex.NativeEntry*)(entry));
	}

	internal static unsafe global::FenbeRex.NativeControlList* GetTableCursorAlt()
	{
		return cptx();
	}

	internal static unsafe global::FenbeRex.CursorRecord* GetCursorRecord(global::FenbeRex.CursorHandle* cursor)
	{
		return cybg();
	}

	/// <summary>
	/// Zeroes the first 8 bytes of the handle and returns the same pointer.
	/// </summary>
	internal static unsafe global::FenbeRex.BitSet64* ClearOffsetHandle(global::FenbeRex.BitSet64* handle)
	{
		*(long*)handle = 0L;
		return handle;
	}

	internal static unsafe global::FenbeRex.RangeRecord* CopyToRangeRecord(global::FenbeRex.RangeHandle* range, global::FenbeRex.RangeRecord* record, ulong* key)
	{
		a((global::FenbeRex.IndexHandle*)(range), record, false, key, acjk);
		return record;
	}

	internal static unsafe global::FenbeRex.NativeBlock10* CopyIndexLongValue(global::FenbeRex.IndexHandle* index, global::FenbeRex.NativeBlock10* target)
	{
		*(long*)target = *(long*)index;
		return target;
	}

	internal static unsafe global::FenbeRex.RangeTarget* CopyToRangeTarget(global::FenbeRex.RangeSource* source, global::FenbeRex.RangeTarget* target, global::FenbeRex.BlockRef** block)
	{
		a((global::FenbeRex.IndexSource*)(source), target, false, block, acjk);
		return target;
	}

	internal static unsafe global::FenbeRex.NativeBlock18* CopyIndexValue(global::FenbeRex.IndexSource* source, global::FenbeRex.NativeBlock18* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe global::FenbeRex.IndexEntry* GetIndexEntryByOffset(global::FenbeRex.IndexTable* table, ulong index)
	{
		// Treats the table's first word as a base address and steps 56 bytes per index. For
		// example, a base of 0x1000 and an index of 2 give 0x1000 + 112 = 0x1070. No bounds check
		// is made.
		return (global::FenbeRex.IndexEntry*)((long)(index * 56ul) + *(long*)table);
	}

	/// <summary>
	/// Compares only the first 64-bit word of each block.
	/// </summary>
	internal static unsafe bool AreLongValuesEqual(global::FenbeRex.NativeBlock10* left, global::FenbeRex.NativeBlock10* right)
	{
		return *(long*)left == *(long*)right;
	}

	internal static unsafe global::FenbeRex.CqgHandle* CopyCqgSource(global::FenbeRex.CqgSource* source, global::FenbeRex.CqgHandle* target)
	{
		*(long*)target = *(long*)source;
		return target;
	}

	internal static unsafe void ReleaseBtbHandle(global::FenbeRex.BtbHandle* handle)
	{
		b(handle);
	}

	internal static unsafe global::FenbeRex.CcvSlot** GetCcvSlotPointer(global::FenbeRex.CcvHandle* handle)
	{
		// Returns the address 32 bytes past the address stored in the handle's first word, not
		// past the handle itself.
		return (global::FenbeRex.CcvSlot**)(*(long*)handle + 32);
	}

	internal static unsafe global::FenbeRex.CqgHandle* ZeroCqgHandle(global::FenbeRex.CqgHandle* handle)
	{
		*(long*)handle = 0L;
		return handle;
	}

	internal static unsafe global::FenbeRex.NativeOwner* GetCqgTarget(global::FenbeRex.CqgHandle* handle)
	{
		return (global::FenbeRex.NativeOwner*)*(long*)handle;
	}

	/// <summary>
	/// Moves the stored address forward by 72 bytes in place; for example, 0x2000 becomes 0x2048.
	/// AdvanceCrqHandle below does the same.
	/// </summary>
	internal static unsafe global::FenbeRex.CqgHandle* AdvanceCqgHandle(global::FenbeRex.CqgHandle* handle)
	{
		*(long*)handle = *(long*)handle + 72;
		return handle;
	}

	internal static unsafe bool AreCrqHandlesDifferent(global::FenbeRex.CrqHandle* left, global::FenbeRex.CrqHandle* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe bool AreIndexValuesDifferent(global::FenbeRex.NativeBlock18* left, global::FenbeRex.NativeBlock18* right)
	{
		return *(long*)left != *(long*)right;
	}

	internal static unsafe global::FenbeRex.CcnHandle* ZeroCcnHandle(global::FenbeRex.CcnHandle* handle)
	{
		*(long*)handle = 0L;
		return handle;
	}

	internal static unsafe global::FenbeRex.CcnSlot** GetCcnSlotPointer(global::FenbeRex.CcnHandle* handle)
	{
		return (global::FenbeRex.CcnSlot**)(*(long*)handle + 32);
	}

	/// <summary>
	/// Passes the address stored in the handle's first word to delete; the handle's own word is
	/// left unchanged. The other Free helpers of this shape behave the same way.
	/// </summary>
	internal static unsafe void FreeAduHandle(global::FenbeRex.AduHandle* handle)
	{
		delete((void*)*(long*)handle);
	}

	internal static unsafe void FreeAecHandle(global::FenbeRex.AecHandle* handle)
	{
		delete((void*)*(long*)handle);
	}

	internal static unsafe void FreeCrvHandle(global::FenbeRex.CrvHandle* handle)
	{
		delete((void*)*(long*)handle);
	}

	internal static unsafe void FreeAfaHandle(global::FenbeRex.AfaHandle* handle)
	{
		delete((void*)*(long*)handle);
	}

	internal static unsafe void FreeAfiHandle(global::FenbeRex.AfiHandle* handle)
	{
		delete((void*)*(long*)handle);
	}

	internal static unsafe void FreeCryHandle(global::FenbeRex.CryHandle* handle)
	{
		delete((void*)*(long*)handle);
	}

	/// <summary>
	/// Stores the value bit for bit as a long, so values above long.MaxValue are kept as negative
	/// longs.
	/// </summary>
	internal static unsafe void SetOffsetHandle(global::FenbeRex.BitSet64* handle, ulong value)
	{
		*(long*)handle = (long)value;
	}

	/// <summary>
	/// The handle is ignored. The comparison is unsigned, so a stored value of -1 counts as greater
	/// than any positive value.
	/// </summary>
	internal static unsafe bool IsAhlLessThan(global::FenbeRex.AhlHandle* handle, global::FenbeRex.BlockRef** left, global::FenbeRex.BlockRef** right)
	{
		return (ulong)(*(long*)left) < (ulong)(*(long*)right);
	}

	internal static unsafe bool IsAhxLessThan(global::FenbeRex.AhxHandle* handle, ulong* left, ulong* right)
	{
		return (ulong)(*(long*)left) < (ulong)(*(long*)right);
	}

	internal static unsafe global::FenbeRex.RangeRecord* CopyToRangeRecordFromIndex(global::FenbeRex.IndexHandle* index, global::FenbeRex.RangeRecord* record, ulong* key)
	{
		a(index, record, false, key, acjk);
		return record;
	}

	internal static unsafe global::FenbeRex.NativeBlock10* CopyIndexLongWithKey(global::FenbeRex.IndexHandle* index, global::FenbeRex.NativeBlock10* target, ulong* key)
	{
		*(long*)target = a(index, key);
		return target;
	}

	internal static unsafe global::FenbeRex.NodeRecord** GetIndexHead(global::FenbeRex.IndexHandle* index)
	{
		// Returns the stored address itself as the head slot; GetIndexNext and GetIndexTail add 8
		// and 16 bytes to the same address.
		return (global::FenbeRex.NodeRecord**)*(long*)index;
	}

	internal static unsafe global::FenbeRex.NodeRecord** GetIndexTail(global::FenbeRex.IndexHandle* index)
	{
		return (global::FenbeRex.NodeRecord**)(*(long*)index + 16);
	}

	internal static unsafe global::FenbeRex.NodeRecord** GetIndexNext(global::FenbeRex.IndexHandle* index)
	{
		return (global::FenbeRex.NodeRecord**)(*(long*)index + 8);
	}

	internal static unsafe global::FenbeRex.AhxHandle* ReturnAhxHandle(global::FenbeRex.AduHandle* handle, global::FenbeRex.AhxHandle* value)
	{
		return value;
	}

	internal static unsafe void FreeAinHandle(global::FenbeRex.Record82Bytes16* handle)
	{
		delete((void*)*(long*)handle);
	}

	internal static unsafe global::FenbeRex.RangeTarget* CopyCqcWithTarget(global::FenbeRex.IndexSource* source, global::FenbeRex.RangeTarget* target, global::FenbeRex.BlockRef** block)
	{
		a(source, target, false, block, acjk);
		return target;
	}

	internal static unsafe global::FenbeRex.NativeBlock18* CopyIndexValueWithTarget(global::FenbeRex.IndexSource* source, global::FenbeRex.NativeBlock18* target, global::FenbeRex.BlockRef** block)
	{
		*(long*)target = a(source, block);
		return target;
	}

	internal static unsafe global::FenbeRex.AhlHandle* ReturnAhlHandle(global::FenbeRex.AecHandle* handle, global::FenbeRex.AhlHandle* value)
	{
		return value;
	}

	internal static unsafe void FreeAjfHandle(global::FenbeRex.Record104Bytes16* handle)
	{
		delete((void*)*(long*)handle);
	}

	/// <summary>
	/// Stores the node address into the block's first word; the options are ignored.
	/// </summary>
	internal static unsafe global::FenbeRex.NativeBlock10* SetLongValueNode(global::FenbeRex.NativeBlock10* block, global::FenbeRex.NodeRecord* node, global::FenbeRex.NodeOptions* options)
	{
		*(long*)block = (long)node;
		return block;
	}

	internal static unsafe global::FenbeRex.NodeRecord* GetAtwNode(global::FenbeRex.AtwHandle* handle)
	{
		return (global::FenbeRex.NodeRecord*)*(long*)handle;
	}

	internal static unsafe global::FenbeRex.CrsHandle* PassThroughCrs(global::FenbeRex.CrsHandle* handle)
	{
		return handle;
	}

	/// <summary>
	/// Stores the owner address into the handle's first word; the tag is ignored.
	/// </summary>
	internal static unsafe global::FenbeRex.CqgHandle* SetCqgTarget(global::FenbeRex.CqgHandle* handle, global::FenbeRex.NativeOwner* owner, global::FenbeRex.ArrayTag* tag)
	{
		*(long*)handle = (long)owner;
		return handle;
	}

	internal static unsafe global::FenbeRex.NativeOwner* GetCqgOwner(global::FenbeRex.CqgHandle* handle)
	{
		return (global::FenbeRex.NativeOwner*)*(long*)handle;
	}

	internal static unsafe global::FenbeRex.CrqHandle* ZeroCrqHandle(global::FenbeRex.CrqHandle* handle)
	{
		*(long*)handle = 0L;
		return handle;
	}

	internal static unsafe global::FenbeRex.CrqHandle* AdvanceCrqHandle(global::FenbeRex.CrqHandle* handle)
	{
		*(long*)handle = *(long*)handle + 72;
		return handle;
	}

	internal static unsafe bool AreCrqHandlesEqual(global::FenbeRex.CrqHandle* left, global::FenbeRex.CrqHandle* right)
	{
		return *(long*)left == *(long*)right;
	}

	internal static unsafe global::FenbeRex.CseHandle* PassThroughCse(global::FenbeRex.CseHandle* handle)
	{
		return handle;
	}

	internal static unsafe void FreeCsfHandle(global::FenbeRex.CsfHandle* handle)
	{
		delete((void*)*(long*)handle);
	}

	internal static unsafe global::FenbeRex.NativeBlock18* SetIndexValue(global::FenbeRex.NativeBlock18* block, global::FenbeRex.AtdValue* value, global::FenbeRex.IndexOptions* options)
	{
		*(long*)block = (long)value;
		return block;
	}

	internal static unsafe bool AreIndexValuesEqual(global::FenbeRex.NativeBlock18* left, global::FenbeRex.NativeBlock18* right)
	{
		return *(long*)left == *(long*)right;
	}

	internal static unsafe global::FenbeRex.AtdValue* GetAtdValue(global::FenbeRex.AtdHandle* handle)
	{
		return (global::FenbeRex.AtdValue*)*(long*)handle;
	}

	internal static unsafe global::FenbeRex.CkgHandle* ZeroCkgHandle(global::FenbeRex.CkgHandle* handle)
	{
		*(long*)handle = 0L;
		return handle;
	}

	internal static unsafe global::FenbeRex.NativeOwner* PassThroughOwner(global::FenbeRex.NativeOwner* owner)
	{
		return owner;
	}

	internal static unsafe void NoOpOffsetHandle(global::FenbeRex.BitSet64* handle)
	{
	}

	internal static unsafe ulong* PassThroughUlongPointer(global::FenbeRex.IndexHandle* index, ulong* value)
	{
		return value;
	}

	/// <summary>
	/// Only the node is passed to delete; the handle argument is not used.
	/// </summary>
	internal static unsafe void FreeAinNode(global::FenbeRex.Record82Bytes16* handle, global::FenbeRex.NodeRecord* node)
	{
		delete((void*)node);
	}

	internal static unsafe global::FenbeRex.AqbHandle* ReturnAqbHandle(global::FenbeRex.Record82Bytes16* handle, global::FenbeRex.AqbHandle* value)
	{
		return value;
	}

	/// <summary>
	/// Passes the node to delete; the handle and count arguments are not used.
	/// </summary>
	internal static unsafe void FreeAqbNode(global::FenbeRex.AqbHandle* handle, global::FenbeRex.NodeRecord* node, ulong count)
	{
		delete((void*)node);
	}
}
