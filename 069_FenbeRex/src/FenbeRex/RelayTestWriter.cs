/*
 * Writes one relay test into an Access database through OleDb. The constructor captures the relay,
 * the names and the maximum test current. OpenConnection must run first so that Connection is set.
 * SaveTest then inserts one row each into ARTTS_Tests, Table_Main and Nom5051. SaveCurves inserts
 * the curve points into Table_nom_5051 and builds the TestSourceInfo that GetResult hands back.
 * All steps share the IsOk flag, so any caught failure makes the later save steps return early and
 * makes GetResult return null.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace FenbeRex
{
	/// <summary>
	/// Class representing the relationship between AlneBex.exe and Microsoft Access database for Star.
	/// </summary>
	public class RelayTestWriter : RelayTestDatabase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="FileName">Full path and file name of Microsoft Access database.</param>
		/// <param name="TestName">Test Name.</param>
		/// <param name="Relay">Relay Document.</param>
		/// <param name="RelayLevel">The relay level short code or '-'.</param>
		/// <param name="Description">Description of test.</param>
		internal RelayTestWriter(string FileName, string TestName, RelayElement Relay, string RelayLevel, string Description)
		{
			this.FileName = FileName;
			this.TestName = TestName;
			this.Relay = Relay;
			this.RelayLevel = RelayLevel;
			this.Description = Description;
			// Field initializers run before this body, so MaxTestCurrent keeps the graph default
			// from its declaration unless the relay's current graph properties are available to
			// override it.
			if (Relay != null && Relay.Graph != null && Relay.Graph.CurrentGraphProperties() != null)
			{
				MaxTestCurrent = Relay.Graph.CurrentGraphProperties().m_ARTTSMaxTestCurrent;
			}
        }

		internal RelayElement Relay;

		internal string FileName = string.Empty;

		internal string TestName = string.Empty;

		internal string RelayLevel = string.Empty;

		internal DataSet Data;

		internal string Description = string.Empty;

		/// <summary>
		/// Starts true and is only ever set to false by a caught failure, so a single failed step
		/// disables every later save step and the result for the life of this writer.
		/// </summary>
		internal bool IsOk = true;

		/// <summary>
		/// Upper current limit for written curve points; SaveCurves clamps each curve at this value
		/// and also writes it to Nom5051 as dbI_max.
		/// </summary>
		internal float MaxTestCurrent = LorraTix.CTCCGraph.defaultGraphProperties.m_ARTTSMaxTestCurrent;

		internal System.Data.OleDb.OleDbConnection Connection;

		/// <summary>
		/// Set only by SaveCurves after all of its inserts and the summary have been built without
		/// an exception.
		/// </summary>
		internal TestSourceInfo Result;

		/// <summary>
		/// Closes the connection to the database.
		/// </summary>
		internal void CloseConnection()
		{
			if (Connection != null)
			{
				try
				{
					Connection.Close();
				}
				catch (Exception ex)
				{
					IsOk = false;
					if (ShowErrorMessages == true)
					{
						MessageBox.Show(ex.Message);
					}
				}
			}
			// Cleared even when Close threw, so the next OpenConnection always builds a new
			// connection object.
			Connection = null;
		}

		/// <summary>
		/// Creates the connection to the database.
		/// </summary>
		internal void OpenConnection()
		{
			if (Connection != null)
			{
				CloseConnection();
			}

			// With an empty FileName no connection is created, and Connection stays null after the
			// close above.
			if (FileName.Length > 0)
			{
				try
				{
					// The file name is substituted into the shared Jet connection string; this
					// only builds the object, and the save methods open it on demand.
					Connection = new System.Data.OleDb.OleDbConnection(string.Format(RelayTestDatabase.JetConnectionString, FileName));
				}
				catch (Exception ex)
				{
					IsOk = false;
					if (ShowErrorMessages == true)
					{
						MessageBox.Show(ex.Message);
					}
					Connection = null;
				}
			}
		}

		/// <summary>
		/// Writes the test information.
		/// </summary>
		internal void SaveTest()
		{
			if (Relay == null)
			{
				// No Relay specified.
				return;
			}

			// Skips all inserts once any earlier open, close or save step has failed.
			if (IsOk == false)
			{
				// An earlier step failed.
				return;
			}

			try
			{
				// Open the connection if it isn't already open.
				if (ConnectionState.Open != Connection.State)
				{
					Connection.Open();
				}

				// Parameters are positional for OleDb, so their order must match the '?'
				// placeholders in the column list.
				System.Data.OleDb.OleDbCommand hh = new System.Data.OleDb.OleDbCommand()
				{
					CommandText = "INSERT INTO ARTTS_Tests(Description, RelayIID, TestName, TestSuffix) VALUES (?, ?, ?, ?)",
					Connection = Connection,
					Parameters =
					{
						new System.Data.OleDb.OleDbParameter("Description", Description),
						new System.Data.OleDb.OleDbParameter("RelayIID", Relay.IID),
						new System.Data.OleDb.OleDbParameter("TestName", TestName),
						new System.Data.OleDb.OleDbParameter("TestSuffix", RelayLevel)
					}
				};
				hh.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				IsOk = false;
				if (ShowErrorMessages == true)
				{
					MessageBox.Show(ex.Message);
				}
				return;
			}

			// Each insert has its own try, and a failure returns at once, so later tables are not
			// written after an earlier insert fails.
			try
			{
				// Open the connection if it isn't already open.
				if (ConnectionState.Open != Connection.State)
				{
					Connection.Open();
				}

				string zzRelayDB = Relay.Owner.ProjectFile;
				string note = Description;
				// The dbFilePath value is kept to at most 50 characters. A 60-character path
				// becomes its first 47 characters plus "...", and the full path is moved into the
				// note ahead of the description, separated by a newline.
				if (zzRelayDB.Length > 50)
				{
					note = string.Format("{0}\n{1}", zzRelayDB, Description);
					zzRelayDB = string.Format("{0}...", zzRelayDB.Substring(0, 47));
				}

				System.Data.OleDb.OleDbCommand mm = new System.Data.OleDb.OleDbCommand()
				{
					CommandText = "INSERT INTO Table_Main(dbDate, dbExtraText1, dbExtraText2, dbFeeder, dbFilePath, dbFreqRef, dbInstrument, dbLocation, dbNote, dbOperator, dbPlant, dbRelayManuf, dbRelayModel, dbSerialN, dbTA, dbTAPrimary, dbTASecondary, dbTAWhichTern, dbTimeCycles, dbVersion, dbZeroPI0, dbZeroPI1, dbZeroPMax, dbZeroPV0, dbZeroPV1) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
					Connection = Connection,
					Parameters =
					{
						new System.Data.OleDb.OleDbParameter("dbDate", DateTime.Now.ToString(RelayTestDatabase.DateTimeMinutesFormat)),
						new System.Data.OleDb.OleDbParameter("dbExtraText1", ""),
						new System.Data.OleDb.OleDbParameter("dbExtraText2", ""),
						new System.Data.OleDb.OleDbParameter("dbFeeder", Relay.FDRTag),
						new System.Data.OleDb.OleDbParameter("dbFilePath", zzRelayDB),
						new System.Data.OleDb.OleDbParameter("dbFreqRef", Relay.Owner.SystemFrequency.ToString()),
						new System.Data.OleDb.OleDbParameter("dbInstrument", ""),
						new System.Data.OleDb.OleDbParameter("dbLocation", Relay.Owner.Site),
						new System.Data.OleDb.OleDbParameter("dbNote", note),
						new System.Data.OleDb.OleDbParameter("dbOperator", Relay.Owner.Engineer),
						new System.Data.OleDb.OleDbParameter("dbPlant", Relay.Owner.ProjectTitle),
						new System.Data.OleDb.OleDbParameter("dbRelayManuf", Relay.Manufacturer),
						new System.Data.OleDb.OleDbParameter("dbRelayModel", Relay.Model),
						new System.Data.OleDb.OleDbParameter("dbSerialN", ""),
						new System.Data.OleDb.OleDbParameter("dbTA", "0"),
						new System.Data.OleDb.OleDbParameter("dbTAPrimary", "15"),
						new System.Data.OleDb.OleDbParameter("dbTASecondary", "1"),
						new System.Data.OleDb.OleDbParameter("dbTAWhichTern", "333"),
						new System.Data.OleDb.OleDbParameter("dbTimeCycles", "0"),
						new System.Data.OleDb.OleDbParameter("dbVersion", "v 3.3.1LORDELIN"),
						new System.Data.OleDb.OleDbParameter("dbZeroPI0", "50.0"),
						new System.Data.OleDb.OleDbParameter("dbZeroPI1", "7.0"),
						new System.Data.OleDb.OleDbParameter("dbZeroPMax", "0"),
						new System.Data.OleDb.OleDbParameter("dbZeroPV0", "300.0"),
						new System.Data.OleDb.OleDbParameter("dbZeroPV1", "7.0")
					}
				};
				mm.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				IsOk = false;
				if (ShowErrorMessages == true)
				{
					MessageBox.Show(ex.Message);
				}
				return;
			}

			try
			{
				// Open the connection if it isn't already open.
				if (ConnectionState.Open != Connection.State)
				{
					Connection.Open();
				}
				System.Data.OleDb.OleDbCommand mm = new System.Data.OleDb.OleDbCommand()
				{
					CommandText = "INSERT INTO Nom5051(dbU_nom, dbI_nom, dbI_max, dbF_nom, dbV_dc, dbRamp_Vdc, dbMaxErr, dbIsDir, dbMTA, dbAssignContacts, dbColumns) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)",
					Connection = Connection,
					Parameters =
					{
						new System.Data.OleDb.OleDbParameter("dbU_nom", "0"),
						new System.Data.OleDb.OleDbParameter("dbI_nom", Relay.CTSecondary.ToString()),
						new System.Data.OleDb.OleDbParameter("dbI_max", MaxTestCurrent.ToString()),
						new System.Data.OleDb.OleDbParameter("dbF_nom", ((int)Relay.Owner.SystemFrequency).ToString()),
						new System.Data.OleDb.OleDbParameter("dbV_dc", "110"),
						new System.Data.OleDb.OleDbParameter("dbRamp_Vdc", "0"),
						new System.Data.OleDb.OleDbParameter("dbMaxErr", "5"),
						new System.Data.OleDb.OleDbParameter("dbIsDir", "0"),
						new System.Data.OleDb.OleDbParameter("dbMTA", "0"),
						new System.Data.OleDb.OleDbParameter("dbAssignContacts", "0000000000000000"),
						new System.Data.OleDb.OleDbParameter("dbColumns", "111111111111111111111")
					}
				};
				// Unlike the two inserts above, a failure here does not return, so the connection
				// close below still runs.
				mm.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				IsOk = false;
				if (ShowErrorMessages == true)
				{
					MessageBox.Show(ex.Message);
				}
			}

			// Closes the connection after the three inserts; SaveCurves reopens it through its own
			// state check.
			Connection.Close();
		}

		/// <summary>
		/// Writes the curves to Table_nom_5051.
		/// </summary>
		/// <param name="Values">Collection of curves.</param>
		internal void SaveCurves(Hashtable Values)
		{
			if (Relay == null)
			{
				// No Relay specified.
				return;
			}

			if (IsOk == false)
			{
				// An earlier step failed.
				return;
			}

			try
			{
				// Open the connection if it isn't already open.
				if (ConnectionState.Open != Connection.State)
				{
					Connection.Open();
				}

				// Written currents are divided by the CT secondary value, so a point at 10 with a
				// secondary of 5 is stored as dbIPKP 2.
				float ins = Relay.CTSecondary;
				
				System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
				cmd.CommandText = "INSERT INTO Table_nom_5051(dbCRV, dbCRV_NR, dbFlt, dbIPKP, dbKT, dbPK, dbT, dbUnit, dbUnit_1, dbUnit_2, dbUnit_3) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
				cmd.Connection = Connection;

				List<int> v = new List<int>();
				// Walks the SubFunctionMap values from Ground up to integer value 5 and looks up
				// each curve by the enum name. An entry that is missing or is not a PointF array
				// is skipped.
				for (SubFunctionMap m = SubFunctionMap.Ground; (int)m < 6; m = (SubFunctionMap)(m + 1))
				{
					string key = m.ToString();
					PointF[] sequence = Values[key] as PointF[];
					if (sequence != null)
					{
						// Records the summary index of each sub-function that had a curve, for the
						// summary text built after the loop.
						v.Add((int)ToSubFunctionEnum(m));
						// The enum's integer value is stored as the fault type in dbFlt.
						int type = (int)m;
						for (int i = 0; i < sequence.Length; i++)
						{
							try
							{
								float k = sequence[i].X;
								float p = sequence[i].Y;
								// A point beyond MaxTestCurrent is clamped to that current, and
								// its time is interpolated from the same sequence. With a maximum
								// of 20 and X values 10, 25 and 40, the rows written are 10 and
								// then 20 with an interpolated time, and 40 is never reached.
								if (false == LorraTix.CMathLib.FloatLE(sequence[i].X, MaxTestCurrent))
								{
									// Current > Max, so re-evaluate "p" value based on "k".
									k = MaxTestCurrent;
									p = LorraTix.CMathLib.LinearInterpolateLogLow(k, sequence);
								}

								k = k / ins;

								// The single command object is reused for every row, so its
								// parameters must be cleared before each new set is added.
								cmd.Parameters.Clear();
								cmd.Parameters.Add(new System.Data.OleDb.OleDbParameter("dbCRV", "16: Custom Curve"));
								cmd.Parameters.Add(new System.Data.OleDb.OleDbParameter("dbCRV_NR", "16"));
								cmd.Parameters.Add(new System.Data.OleDb.OleDbParameter("dbFlt", type.ToString()));
								cmd.Parameters.Add(new System.Data.OleDb.OleDbParameter("dbIPKP", k.ToString()));
								cmd.Parameters.Add(new System.Data.OleDb.OleDbParameter("dbKT", "1"));
								cmd.Parameters.Add(new System.Data.OleDb.OleDbParameter("dbPK", ""));
								cmd.Parameters.Add(new System.Data.OleDb.OleDbParameter("dbT", p.ToString()));
								cmd.Parameters.Add(new System.Data.OleDb.OleDbParameter("dbUnit", "16"));
								cmd.Parameters.Add(new System.Data.OleDb.OleDbParameter("dbUnit_1", ""));
								cmd.Parameters.Add(new System.Data.OleDb.OleDbParameter("dbUnit_2", ""));
								cmd.Parameters.Add(new System.Data.OleDb.OleDbParameter("dbUnit_3", ""));
								cmd.ExecuteNonQuery();
							}
							catch
							{
								// Likely this value is out of range (e.g. too big, too small, etc.), so skip.
							}

							// Checked even when the insert above failed, so the loop stops after
							// the first point above the limit in either case.
							if (false == LorraTix.CMathLib.FloatLE(sequence[i].X, MaxTestCurrent))
							{
								// Max Current exceeded, no need to add further points.
								break;
							}
						}
					}
				}

				System.Text.StringBuilder scd = new System.Text.StringBuilder();

				// Sorting puts the summary names in index order whatever order the curves were
				// found in. Indices [3, 1] yield the name at 1, then ", ", then the name at 3.
				v.Sort();
				for (int j = 0; j < v.Count; j++)
				{
					if (0 < j)
					{
						scd.Append(", ");
					}
					scd.Append(RelayElement.s_TestSummaryNames[v[j]]);
				}
				// Built only when every step above in this try succeeded; an exception leaves any
				// Result set earlier unchanged.
				Result = new TestSourceInfo(Relay.ID, TestName, scd.ToString(), Relay.Graph.STARName);
			}
			catch (Exception ex)
			{
				IsOk = false;
				if (ShowErrorMessages == true)
				{
					MessageBox.Show(ex.Message);
				}
			}

			Connection.Close();
		}

		/// <summary>
		/// Get the Graphs that were added to the RTS.
		/// </summary>
		/// <returns>Information about the written test (null if unsuccessful).</returns>
		internal TestSourceInfo GetResult()
		{
			// Returns null if any step failed, and also when SaveCurves never set Result.
			return (IsOk ? Result : null);
		}
	}
}
