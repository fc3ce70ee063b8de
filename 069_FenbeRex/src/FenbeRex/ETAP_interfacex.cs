using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.IO;
using System.Drawing;

namespace FenbeRex
{
	/// <summary>
	/// Class representing the relationship between AlneBex.exe and Microsoft Access database for Star.
	/// </summary>
	public class RelayTestReader : RelayTestDatabase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="TestName">Full path and file name of the test database.</param>
		internal RelayTestReader(string TestName)
		{
			DatabasePath = TestName;
		}

		internal RelayElement Relay;

		internal string DatabasePath = string.Empty;

		internal string Comment = string.Empty;

		internal string Version = string.Empty;

		internal string Summary = string.Empty;

		internal DataSet Data;

		internal System.Data.OleDb.OleDbConnection Connection;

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
					if (ShowErrorMessages == true)
					{
						MessageBox.Show(ex.Message);
					}
				}
			}
			Connection = null;
		}
		
		/// <summary>
		/// Creates the connection to the database.
		/// </summary>
		internal void OpenConnection()
		{
			if (Connection != null)
			{
				this.CloseConnection();
			}

			// A missing file leaves Connection null, and the later reads then fail on it and
			// report an error.
			if (!File.Exists(DatabasePath))
			{
				// File doesn't exist
				if (ShowErrorMessages == true)
				{
					MessageBox.Show(string.Format(ResourceText.GetText("Relay_test_database_not_found"), DatabasePath));
				}
				Connection = null;
				return;
			}

			try
			{
				Connection = new System.Data.OleDb.OleDbConnection(string.Format(RelayTestDatabase.JetConnectionString, DatabasePath));
			}
			catch (Exception ex)
			{
				if (ShowErrorMessages == true)
				{
					MessageBox.Show(ex.Message);
				}
				Connection = null;
			}
		}

		/// <summary>
		/// Reads the test information from the database.
		/// </summary>
		/// <returns>Test information (Null if Unsuccessful).</returns>
		internal TestInfo ReadTestInfo()
		{
			TestInfo riResult = new TestInfo();
			System.Data.OleDb.OleDbDataReader reader = null;

			try
			{
				// Open the connection if it isn't already open.
				if (ConnectionState.Open != Connection.State)
				{
					Connection.Open();
				}

				System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();

				cmd.CommandText = "SELECT dbDate FROM Table_Main";
				cmd.Connection = Connection;
				object dbDate = cmd.ExecuteScalar();
				if (dbDate != null)
				{
					string dt = dbDate.ToString();
					try
					{
						// The date is parsed with the same format used when saving. An unparsable
						// or missing date falls back to the current time, not to failure.
						riResult.Date = DateTime.ParseExact(dt, RelayTestDatabase.DateTimeMinutesFormat, DateTimeFormatInfo.CurrentInfo);
					}
					catch
					{
						riResult.Date = DateTime.Now;
					}
				}
				else
				{
					riResult.Date = DateTime.Now;
				}

				cmd.CommandText = "SELECT TestName, Description, RelayIID, TestSuffix, TestID FROM ARTTS_Tests";
				reader = cmd.ExecuteReader();
				// Only four slots, so GetValues fills TestName through TestSuffix and TestID is
				// left out.
				object[] values = new object[4];
				// Only the first test row is used. An empty table yields null.
				if (reader.Read() == true)
				{
					reader.GetValues(values);

					riResult.TestName = values[0].ToString();
					riResult.Description = values[1].ToString();
					// RelayIID is read as an Int32 and reinterpreted as unsigned, so a negative
					// stored value becomes a large uint.
					riResult.TestId = (uint)((int)values[2]);
					riResult.Suffix = values[3].ToString();
				}
				else
				{
					riResult = null;
				}
			}
			catch (Exception ex)
			{
				if (ShowErrorMessages == true)
				{
					MessageBox.Show(ex.Message);
				}
				riResult = null;
			}

			if (reader != null)
			{
				reader.Close();
			}

			return riResult;
		}

		private static float ParseFloat(string Text)
		{
			try
			{
				// Commas are treated as decimal points so values saved under a comma-decimal
				// culture still parse. Any failure gives 0, not an exception.
				string ek = Text.Replace(',', '.');
				return float.Parse(ek, CultureInfo.InvariantCulture.NumberFormat);
			}
			catch
			{
			}
			return 0F;
		}
		
		/// <summary>
		/// Read Data from "Table_5051".
		/// </summary>
		/// <returns>Collection of curve data (Null if Unsuccessful).</returns>
		internal Hashtable ReadCurves()
		{
			Hashtable riResult = new Hashtable();
			int points = 0;
			System.Data.OleDb.OleDbDataReader reader = null;

			
			try
			{
				// Open the connection if it isn't already open.
				if (ConnectionState.Open != Connection.State)
				{
					Connection.Open();
				}

				System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand();
				cmd.CommandText = "SELECT dbType, dbFlt, dbI, dbTmis FROM Table_5051";
				cmd.Connection = Connection;
				reader = cmd.ExecuteReader();
				object[] values = new object[4];
				while (reader.Read() == true)
				{
					reader.GetValues(values);
					// Rows whose time column holds "Timeout" are not stored as points.
					if (0 != "Timeout".CompareTo(values[3]))
					{
						PointF ptriPoint = PointF.Empty;
						try
						{
							ptriPoint.X = RelayTestReader.ParseFloat(values[2].ToString());
							ptriPoint.Y = RelayTestReader.ParseFloat(values[3].ToString());
						}
						catch
						{
							continue;
						}
						// Points are grouped by the raw dbFlt value as the key, in row order.
						ArrayList sequence = riResult[values[1]] as ArrayList;
						if (sequence == null)
						{
							sequence = new ArrayList();
							riResult[values[1]] = sequence;
						}
						sequence.Add(ptriPoint);
						points++;
					}
				}
			}
			catch (Exception ex)
			{
				if (ShowErrorMessages == true)
				{
					MessageBox.Show(ex.Message);
				}
			}

			if (reader != null)
			{
				reader.Close();
			}

			// No points at all, including after an error, is reported as null, not as an empty
			// table.
			if (points == 0)
			{
				riResult = null;
			}

			return riResult;
		}
	}


	/// <summary>
	/// Class containing ARTTS test information.
	/// </summary>
	public class TestInfo
	{
		public TestInfo()
		{

		}

		internal object Clone()
		{
			TestInfo riResult = new TestInfo();
			riResult.CopyFrom(this);
			return riResult;
		}

		/// <summary>
		/// Utility function to transfer the information from an ARTTS_Test object into this object.
		/// </summary>
		/// <param name="me">The object that should be cloned into this one.</param>
		internal void CopyFrom(TestInfo me)
		{
			Date = me.Date;
			TestId = me.TestId;
			ProjectFile = me.ProjectFile;
			TestName = me.TestName;
			Suffix = me.Suffix;
			Description = me.Description;
			Note = me.Note;
			Index = me.Index;

		}

		internal uint TestId;

		internal DateTime Date = System.DateTime.Now;

		internal int Index;

		internal string ProjectFile = string.Empty;

		internal string TestName = string.Empty;

		internal string Suffix = string.Empty;

		internal string Description = string.Empty;

		internal string Note = string.Empty;
	}
}
