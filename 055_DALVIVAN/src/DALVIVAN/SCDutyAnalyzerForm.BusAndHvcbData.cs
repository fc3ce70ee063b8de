/*
 * Reads short-circuit report tables through GetTableData and turns their rows into dictionaries of
 * result objects keyed by trimmed bus or device ID. It covers ANSI buses (three-phase and
 * single-phase) and high-voltage breakers (ANSI and IEC). Each method follows the same path: a
 * first query creates one entry per ID, later queries only add fields to entries that already
 * exist, and a null table at any step returns what has been collected so far. Every column is
 * checked with ContainColumn before it is read, and a missing column yields float.NaN or an empty
 * string instead of a value. Each DataTable is cleared once its rows have been copied.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DALVIVAN
{
	public partial class SCDutyAnalyzerForm : Form
	{
		/// <summary>
		/// Builds three-phase ANSI bus results in three passes. SCDuty rows whose ToBus is 'Total'
		/// create one SCDAANSIBusData per faulted bus, IBus rows add the rated capacities, and
		/// SCDSumMom rows for the listed equipment types add type, momentary duty, multiplying
		/// factor and X/R. A bus missing from the first pass is never added later, so the first
		/// table decides which buses the result contains.
		/// </summary>
		protected Dictionary<string, SCDADataBase> GetBusANSI3PhData(string rptName, int dbVersion)
		{
			var dictionary = new Dictionary<string, SCDADataBase>();
			// A null or empty report name returns an empty dictionary without querying anything.
			if (null == rptName || rptName.Length == 0)
			{
				return dictionary;
			}

			const string tableName = "SCDuty";
			const string condition = "WHERE ToBus = 'Total'";
			const string nodeName = "bus";

			// If this first query yields no table, the caller gets an empty dictionary.
			var resultDataTable1 = GetTableData(rptName, tableName, condition, nodeName, true);
			if (null == resultDataTable1)
			{
				return dictionary;
			}

			var rowNumber = resultDataTable1.Rows.Count;
			for (var ix = 0; ix < rowNumber; ++ix)
			{
				// The FaultedBus check sits inside the loop, so without that column every row is
				// skipped and the dictionary stays empty, which leaves the next two passes nothing
				// to update.
				if (ContainColumn("FaultedBus", resultDataTable1))
				{
					var busName = resultDataTable1.Rows[ix]["FaultedBus"].ToString();
					busName = busName.Trim();
					if (busName.Length == 0)
					{
						continue;
					}
					// Only the first row per trimmed bus name is kept: ' B1' and 'B1 ' both trim
					// to 'B1' and the second row is dropped. Keys use the dictionary's default
					// string comparer, so 'b1' and 'B1' are different buses.
					if (dictionary.ContainsKey(busName))
					{
						continue;
					}
					var data = new SCDAANSIBusData {ID = busName};
					// Each optional column falls back to float.NaN, so callers can tell a missing
					// column from a real zero. Convert.ToSingle throws on a DBNull or non-numeric
					// cell, and nothing here catches it, so the exception leaves the method.
					if (ContainColumn("kVNom", resultDataTable1))
					{
						data.NomkV = Convert.ToSingle(resultDataTable1.Rows[ix]["kVNom"]);
					}
					else
					{
						data.NomkV = float.NaN;
					}

					if (ContainColumn("VprefaultNom", resultDataTable1))
					{
						data.VprefaultNom = Convert.ToSingle(resultDataTable1.Rows[ix]["VprefaultNom"]);
					}
					else
					{
						data.VprefaultNom = float.NaN;
					}

					if (ContainColumn("kASymm1", resultDataTable1))
					{
						data.SymmkA = Convert.ToSingle(resultDataTable1.Rows[ix]["kASymm1"]);
					}
					else
					{
						data.SymmkA = float.NaN;
					}

					if (ContainColumn("NACD", resultDataTable1))
					{
						data.NACD = Convert.ToSingle(resultDataTable1.Rows[ix]["NACD"]);
					}
					else
					{
						data.NACD = float.NaN;
					}
					dictionary.Add(busName, data);
				}
			}
			// The result objects hold copies of the floats and strings, so clearing the table here
			// does not affect them.
			resultDataTable1.Clear();

			const string tableName2 = "IBus";
			const string condition2 = "WHERE IDBus<>''";
			var resultDataTable2 = GetTableData(rptName, tableName2, condition2, nodeName, false);

			// A null second table returns buses that carry only the SCDuty fields; the rating
			// fields and the whole third pass are then not filled in.
			if (null == resultDataTable2)
			{
				return dictionary;
			}

			var rowNumber2 = resultDataTable2.Rows.Count;
			for (var ix2 = 0; ix2 < rowNumber2; ++ix2)
			{
				if (ContainColumn("IDBus", resultDataTable2))
				{
					var busName2 = resultDataTable2.Rows[ix2]["IDBus"].ToString();
					busName2 = busName2.Trim();
					if (busName2.Length == 0)
					{
						continue;
					}
					// IBus rows only enrich buses found in SCDuty. There is no duplicate check in
					// this loop, so when several rows name the same bus, the ratings from the last
					// row win.
					if (!dictionary.ContainsKey(busName2))
					{
						continue;
					}

					// Every entry this method adds is an SCDAANSIBusData, so the as-cast succeeds
					// here; the null check keeps the loop going if a value of another SCDADataBase
					// subtype were ever present.
					var data2 = dictionary[busName2] as SCDAANSIBusData;
					if (null == data2)
					{
						continue;
					}
					if (ContainColumn("BracAsym", resultDataTable2))
					{
						data2.AsymmRatedkA = Convert.ToSingle(resultDataTable2.Rows[ix2]["BracAsym"]);
					}
					else
					{
						data2.AsymmRatedkA = float.NaN;
					}

					if (ContainColumn("BracSym", resultDataTable2))
					{
						data2.SymmRatedkA = Convert.ToSingle(resultDataTable2.Rows[ix2]["BracSym"]);
					}
					else
					{
						data2.SymmRatedkA = float.NaN;
					}

					if (ContainColumn("BracCrest", resultDataTable2))
					{
						data2.PeakRatedkA = Convert.ToSingle(resultDataTable2.Rows[ix2]["BracCrest"]);
					}
					else
					{
						data2.PeakRatedkA = float.NaN;
					}
				}
			}
			resultDataTable2.Clear();

			const string tableName3 = "SCDSumMom";
			// The literal 'Switcrack' in this filter is the spelling that the type mapping below
			// turns into 'Switchrack'.
			const string condition3 = "WHERE PDType = 'Bus' OR PDType = 'Switchgear' OR PDType = 'Switchboard' " +
									"OR PDType = 'MCC' OR PDType = 'Open Air' OR PDType = 'Switcrack' OR PDType = 'Panelboard'" +
									" OR PDType = 'Cable Bus'";
			var resultDataTable3 = GetTableData(rptName, tableName3, condition3, nodeName, false);
			if (null == resultDataTable3)
			{
				return dictionary;
			}

			var rowNumber3 = resultDataTable3.Rows.Count;
			for (var ix3 = 0; ix3 < rowNumber3; ++ix3)
			{
				if (ContainColumn("FaultedBus", resultDataTable3))
				{
					var busName3 = resultDataTable3.Rows[ix3]["FaultedBus"].ToString();
					busName3 = busName3.Trim();
					if (busName3.Length == 0) continue;
					// As with IBus, rows for buses not created in the first pass are ignored. A
					// later row for the same bus overwrites the type, momentary kA, MF and X/R set
					// by an earlier one.
					if (!dictionary.ContainsKey(busName3)) continue;
					var data3 = dictionary[busName3] as SCDAANSIBusData;

					if (null == data3)
					{
						continue;
					}
					// A missing PDType column or a blank value leaves Type as an empty string
					// rather than null.
					if (ContainColumn("PDType", resultDataTable3))
					{
						var tmpstr = resultDataTable3.Rows[ix3]["PDType"].ToString();
						tmpstr = tmpstr.Trim();
						if (tmpstr.Length > 0 && tmpstr != "")
						{
							var tmpWStr = tmpstr.Trim();
							data3.Type = tmpWStr;
							// Type keeps the trimmed PDType unless it matches one of these
							// spellings. 'Switcrack' becomes 'Switchrack', the 'Swtch' forms gain
							// the missing letters, and plain 'Bus' is reported as 'Other'; 'MCC'
							// is stored unchanged.
							if (tmpWStr == "Switcrack")
							{
								data3.Type = "Switchrack";
							}
							else if (data3.Type == "SwtchRack")
							{
								data3.Type = "SwitchRack";
							}
							else if (data3.Type == "SwtchBoard")
							{
								data3.Type = "SwitchBoard";
							}
							else if (data3.Type == "SwtchGear")
							{
								data3.Type = "SwitchGear";
							}
							else if (data3.Type == "Bus")
							{
								data3.Type = "Other";
							}
						}
						else
						{
							data3.Type = "";
						}
					}
					else
					{
						data3.Type = "";
					}

					// These fill the momentary duty fields, which sit beside the BracAsym and
					// BracCrest ratings taken from IBus.
					if (ContainColumn("kAASymm", resultDataTable3))
					{
						data3.AsymmkA = Convert.ToSingle(resultDataTable3.Rows[ix3]["kAASymm"]);
					}
					else
					{
						data3.AsymmkA = float.NaN;
					}

					if (ContainColumn("kACrestAsym", resultDataTable3))
					{
						data3.PeakkA = Convert.ToSingle(resultDataTable3.Rows[ix3]["kACrestAsym"]);
					}
					else
					{
						data3.PeakkA = float.NaN;
					}

					if (ContainColumn("MF", resultDataTable3))
					{
						data3.MF = Convert.ToSingle(resultDataTable3.Rows[ix3]["MF"]);
					}
					else
					{
						data3.MF = float.NaN;
					}

					if (ContainColumn("X/R", resultDataTable3))
					{
						data3.XR = Convert.ToSingle(resultDataTable3.Rows[ix3]["X/R"]);
					}
					else
					{
						data3.XR = float.NaN;
					}
				}
			}
			resultDataTable3.Clear();
			return dictionary;
		}

		/// <summary>
		/// Builds single-phase ANSI bus results from two tables. ISCStudyCase supplies one prefault
		/// voltage that is shared by every bus. SCDSumMom1Ph supplies both the calculated duties
		/// and the ratings (CapSym, CapAsym, Capcrest), so each bus is filled in a single pass
		/// instead of the three used for three-phase.
		/// </summary>
		protected Dictionary<string, SCDADataBase> GetBusANSI1PhData(string rptName, int dbVersion)
		{
			var dictionary = new Dictionary<string, SCDADataBase>();
			if (null == rptName || rptName.Length == 0)
			{
				return dictionary;
			}

			const string tableName = "ISCStudyCase";
			const string condition = "";
			const string nodeName = "BUS";
			// The study-case table is read first because its prefault value must be known before
			// any bus object is built.
			var resultDataTable3 = GetTableData(rptName, tableName, condition, nodeName, true);
			if (null == resultDataTable3)
			{
				return dictionary;
			}
			// preFaultVoltage stays NaN when the table has no rows. Otherwise each row overwrites
			// it, so with rows 100 and 105 every bus gets 105.
			var preFaultVoltage = float.NaN;
			var rowNumber3 = resultDataTable3.Rows.Count;
			for (var ix3 = 0; ix3 < rowNumber3; ++ix3)
			{
				// Without a PreFault% column, the value is reset to NaN on every row.
				if (ContainColumn("PreFault%", resultDataTable3))
				{
					preFaultVoltage = Convert.ToSingle(resultDataTable3.Rows[ix3]["PreFault%"]);
				}
				else
				{
					preFaultVoltage = float.NaN;
				}
			}
			resultDataTable3.Clear();

			const string tableName2 = "SCDSumMom1Ph";
			const string condition2 = "";
			const string nodeName2 = "BUS";
			// The query passes an empty condition, and the loop does not filter by PDType, so
			// every row with a nonblank FaultedBus becomes a bus entry.
			var resultDataTable2 = GetTableData(rptName, tableName2, condition2, nodeName2, false);
			// If the bus table is missing, the empty dictionary is returned even though the
			// prefault voltage was already read.
			if (null == resultDataTable2)
			{
				return dictionary;
			}
			var rowNumber2 = resultDataTable2.Rows.Count;
			for (var ix2 = 0; ix2 < rowNumber2; ++ix2)
			{
				if (ContainColumn("FaultedBus", resultDataTable2))
				{
					var busName = resultDataTable2.Rows[ix2]["FaultedBus"].ToString();
					busName = busName.Trim();
					if (busName.Length == 0)
					{
						continue;
					}
					// The first SCDSumMom1Ph row per trimmed bus name wins; later rows for the
					// same bus are skipped whole.
					if (dictionary.ContainsKey(busName))
					{
						continue;
					}
					var data = new SCDAANSIBusData {ID = busName};

					if (ContainColumn("kVNom", resultDataTable2))
					{
						data.NomkV = Convert.ToSingle(resultDataTable2.Rows[ix2]["kVNom"]);
					}
					else
					{
						data.NomkV = float.NaN;
					}

					if (ContainColumn("PDType", resultDataTable2))
					{
						// Convert.ToString turns a DBNull cell into an empty string, so the Trim
						// below does not fail on an empty cell.
						var pdType = Convert.ToString(resultDataTable2.Rows[ix2]["PDType"]);
						data.Type = pdType;
						var tmp = pdType.Trim();
						data.Type = tmp;
						// Only 'Bus' is remapped, to 'Other'; the single-phase path applies none
						// of the 'Swtch' spelling changes used for three-phase.
						if (tmp == "Bus")
						{
							data.Type = "Other";
						}
					}
					else
					{
						data.Type = "";
					}

					if (ContainColumn("kASymm", resultDataTable2))
					{
						data.SymmkA = Convert.ToSingle(resultDataTable2.Rows[ix2]["kASymm"]);
					}
					else
					{
						data.SymmkA = float.NaN;
					}

					if (ContainColumn("kAASymm", resultDataTable2))
					{
						data.AsymmkA = Convert.ToSingle(resultDataTable2.Rows[ix2]["kAASymm"]);
					}
					else
					{
						data.AsymmkA = float.NaN;
					}

					if (ContainColumn("kACrestAsym", resultDataTable2))
					{
						data.PeakkA = Convert.ToSingle(resultDataTable2.Rows[ix2]["kACrestAsym"]);
					}
					else
					{
						data.PeakkA = float.NaN;
					}

					if (ContainColumn("MF", resultDataTable2))
					{
						data.MF = Convert.ToSingle(resultDataTable2.Rows[ix2]["MF"]);
					}
					else
					{
						data.MF = float.NaN;
					}

					if (ContainColumn("X/R", resultDataTable2))
					{
						data.XR = Convert.ToSingle(resultDataTable2.Rows[ix2]["X/R"]);
					}
					else
					{
						data.XR = float.NaN;
					}

					if (ContainColumn("CapSym", resultDataTable2))
					{
						data.SymmRatedkA = Convert.ToSingle(resultDataTable2.Rows[ix2]["CapSym"]);
					}
					else
					{
						data.SymmRatedkA = float.NaN;
					}

					if (ContainColumn("CapAsym", resultDataTable2))
					{
						data.AsymmRatedkA = Convert.ToSingle(resultDataTable2.Rows[ix2]["CapAsym"]);
					}
					else
					{
						data.AsymmRatedkA = float.NaN;
					}

					if (ContainColumn("Capcrest", resultDataTable2))
					{
						data.PeakRatedkA = Convert.ToSingle(resultDataTable2.Rows[ix2]["Capcrest"]);
					}
					else
					{
						data.PeakRatedkA = float.NaN;
					}

					// Every bus shares the single prefault value read above. NACD is not read for
					// single-phase results and is always NaN.
					data.VprefaultNom = preFaultVoltage;
					data.NACD = float.NaN;

					dictionary.Add(busName, data);
				}
			}
			resultDataTable2.Clear();

			return dictionary;
		}

		/// <summary>
		/// Builds ANSI high-voltage breaker results keyed by PDID. b3Phase selects the three-phase
		/// tables (SCDSumInt, SCDSumMom) or the single-phase ones (SCDSumInt1Ph, SCDSumMom1Ph), and
		/// the filters and column names are the same for both. The interrupting pass creates the
		/// entries, then the momentary pass fills the momentary fields of those entries.
		/// </summary>
		protected Dictionary<string, SCDADataBase> GetHVCBANSIData(string rptName, int dbVersion, bool b3Phase)
		{
			var dictionary = new Dictionary<string, SCDADataBase>();

			// A null or empty report name skips both passes and returns an empty dictionary.
			if (rptName != null && rptName.Length > 0)
			{
				var tableName = "SCDSumInt";
				const string condition = "WHERE PDID<>'' AND PDType LIKE '%Sym CB%' OR PDType LIKE '%Tot CB%'";

				const string nodeName = "HVCB";
				if (!b3Phase)
				{
					tableName = "SCDSumInt1Ph";
				}
				// Breaker rows are selected by the query text only; the loop itself never checks
				// PDType.
				var resultDataTable1 = GetTableData(rptName, tableName, condition, nodeName, true);
				if (null == resultDataTable1)
				{
					return dictionary;
				}
				var rowNumber = resultDataTable1.Rows.Count;

				for (var ix = 0; ix < rowNumber; ++ix)
				{
					if (ContainColumn("PDID", resultDataTable1))
					{
						var deviceName = resultDataTable1.Rows[ix]["PDID"].ToString();
						deviceName = deviceName.Trim();
						if (deviceName.Length == 0)
						{
							continue;
						}
						// The two branches differ only in how a repeated PDID is handled.
						// Single-phase keeps the first row and ignores later ones, while
						// three-phase keeps the row with the largest interrupting duty.
						if (!b3Phase)
						{
							if (dictionary.ContainsKey(deviceName))
							{
								continue;
							}

							var data = new SCDAANSIHVCBData {ID = deviceName};
							if (ContainColumn("kVnom", resultDataTable1))
							{
								data.kV = Convert.ToSingle(resultDataTable1.Rows[ix]["kVnom"]);
							}
							else
							{
								data.kV = float.NaN;
							}

							if (ContainColumn("PDType", resultDataTable1))
							{
								var pdType = Convert.ToString(resultDataTable1.Rows[ix]["PDType"]);
								data.Type = pdType;
								data.Type = pdType.Trim();
							}
							else
							{
								data.Type = "";
							}

							if (ContainColumn("CapInt", resultDataTable1))
							{
								data.RatedIntkA = Convert.ToSingle(resultDataTable1.Rows[ix]["CapInt"]);
							}
							else
							{
								data.RatedIntkA = float.NaN;
							}

							if (ContainColumn("CapPF", resultDataTable1))
							{
								data.TestPF = Convert.ToSingle(resultDataTable1.Rows[ix]["CapPF"]);
							}
							else
							{
								data.TestPF = float.NaN;
							}

							if (ContainColumn("CPT", resultDataTable1))
							{
								data.CPT = Convert.ToSingle(resultDataTable1.Rows[ix]["CPT"]);
							}
							else
							{
								data.CPT = float.NaN;
							}

							if (ContainColumn("FaultedBus", resultDataTable1))
							{
								var faultedBus = Convert.ToString(resultDataTable1.Rows[ix]["FaultedBus"]);
								data.Bus = faultedBus;
								data.Bus = faultedBus.Trim();
							}
							else
							{
								data.Bus = "";
							}

							if (ContainColumn("AdjSym", resultDataTable1))
							{
								data.IntAdjSymmkA = Convert.ToSingle(resultDataTable1.Rows[ix]["AdjSym"]);
							}
							else
							{
								data.IntAdjSymmkA = float.NaN;
							}

							if (ContainColumn("KASymm", resultDataTable1))
							{
								data.IntSymmkA = Convert.ToSingle(resultDataTable1.Rows[ix]["KASymm"]);
							}
							else
							{
								data.IntSymmkA = float.NaN;
							}

							if (ContainColumn("MF", resultDataTable1))
							{
								data.IntMF = Convert.ToSingle(resultDataTable1.Rows[ix]["MF"]);
							}
							else
							{
								data.IntMF = float.NaN;
							}

							if (ContainColumn("X/R", resultDataTable1))
							{
								data.IntXR = Convert.ToSingle(resultDataTable1.Rows[ix]["X/R"]);
							}
							else
							{
								data.IntXR = float.NaN;
							}

							if (ContainColumn("CapAdjInt", resultDataTable1))
							{
								data.IntAdjSymmRatedkA = Convert.ToSingle(resultDataTable1.Rows[ix]["CapAdjInt"]);
							}
							else
							{
								data.IntAdjSymmRatedkA = float.NaN;
							}
							dictionary.Add(deviceName, data);
						}
						else
						{
							// The first row for a breaker creates the full record, copying the
							// same columns as the single-phase branch above.
							if (!dictionary.ContainsKey(deviceName))
							{
								var data = new SCDAANSIHVCBData {ID = deviceName};
								if (ContainColumn("kVnom", resultDataTable1))
								{
									data.kV = Convert.ToSingle(resultDataTable1.Rows[ix]["kVnom"]);
								}
								else
								{
									data.kV = float.NaN;
								}

								if (ContainColumn("PDType", resultDataTable1))
								{
									var pdType = Convert.ToString(resultDataTable1.Rows[ix]["PDType"]);
									data.Type = pdType;
									data.Type = pdType.Trim();
								}
								else
								{
									data.Type = "";
								}

								if (ContainColumn("CapInt", resultDataTable1))
								{
									data.RatedIntkA = Convert.ToSingle(resultDataTable1.Rows[ix]["CapInt"]);
								}
								else
								{
									data.RatedIntkA = float.NaN;
								}

								if (ContainColumn("CapPF", resultDataTable1))
								{
									data.TestPF = Convert.ToSingle(resultDataTable1.Rows[ix]["CapPF"]);
								}
								else
								{
									data.TestPF = float.NaN;
								}

								if (ContainColumn("CPT", resultDataTable1))
								{
									data.CPT = Convert.ToSingle(resultDataTable1.Rows[ix]["CPT"]);
								}
								else
								{
									data.CPT = float.NaN;
								}

								if (ContainColumn("FaultedBus", resultDataTable1))
								{
									var faultedBus = Convert.ToString(resultDataTable1.Rows[ix]["FaultedBus"]);
									data.Bus = faultedBus;
									data.Bus = faultedBus.Trim();
								}
								else
								{
									data.Bus = "";
								}

								if (ContainColumn("AdjSym", resultDataTable1))
								{
									data.IntAdjSymmkA = Convert.ToSingle(resultDataTable1.Rows[ix]["AdjSym"]);
								}
								else
								{
									data.IntAdjSymmkA = float.NaN;
								}

								if (ContainColumn("KASymm", resultDataTable1))
								{
									data.IntSymmkA = Convert.ToSingle(resultDataTable1.Rows[ix]["KASymm"]);
								}
								else
								{
									data.IntSymmkA = float.NaN;
								}

								if (ContainColumn("MF", resultDataTable1))
								{
									data.IntMF = Convert.ToSingle(resultDataTable1.Rows[ix]["MF"]);
								}
								else
								{
									data.IntMF = float.NaN;
								}

								if (ContainColumn("X/R", resultDataTable1))
								{
									data.IntXR = Convert.ToSingle(resultDataTable1.Rows[ix]["X/R"]);
								}
								else
								{
									data.IntXR = float.NaN;
								}

								if (ContainColumn("CapAdjInt", resultDataTable1))
								{
									data.IntAdjSymmRatedkA = Convert.ToSingle(resultDataTable1.Rows[ix]["CapAdjInt"]);
								}
								else
								{
									data.IntAdjSymmRatedkA = float.NaN;
								}

								dictionary.Add(deviceName, data);
							}
							else
							{
								// For a breaker seen before, only the interrupting duty fields
								// (AdjSym, KASymm, MF, X/R, CapAdjInt) may be replaced. kV, Type,
								// CapInt, CapPF, CPT and FaultedBus keep the values from the first
								// row.
								var data = dictionary[deviceName] as SCDAANSIHVCBData;
								if (null == data)
								{
									continue;
								}
								// Without a KASymm column there is nothing to compare, so the
								// stored row stands.
								if (!ContainColumn("KASymm", resultDataTable1))
								{
									continue;
								}
								// float.CompareTo returns zero or more when the stored value is at
								// least the new one, so a row is used only if its KASymm is
								// strictly larger. With KASymm 20 then 25 the second row replaces
								// the first; with 25 then 20 the 25 row stays. A stored NaN ranks
								// below every number, so any numeric row replaces it.
								var intSym = data.IntSymmkA;
								if (intSym.CompareTo(Convert.ToSingle(resultDataTable1.Rows[ix]["KASymm"])) >= 0)
								{
									continue;
								}
								if (ContainColumn("AdjSym", resultDataTable1))
								{
									data.IntAdjSymmkA = Convert.ToSingle(resultDataTable1.Rows[ix]["AdjSym"]);
								}
								else
								{
									data.IntAdjSymmkA = float.NaN;
								}
								data.IntSymmkA = Convert.ToSingle(resultDataTable1.Rows[ix]["KASymm"]);
								if (ContainColumn("MF", resultDataTable1))
								{
									data.IntMF = Convert.ToSingle(resultDataTable1.Rows[ix]["MF"]);
								}
								else
								{
									data.IntMF = float.NaN;
								}
								if (ContainColumn("X/R", resultDataTable1))
								{
									data.IntXR = Convert.ToSingle(resultDataTable1.Rows[ix]["X/R"]);
								}
								else
								{
									data.IntXR = float.NaN;
								}
								if (ContainColumn("CapAdjInt", resultDataTable1))
								{
									data.IntAdjSymmRatedkA = Convert.ToSingle(resultDataTable1.Rows[ix]["CapAdjInt"]);
								}
								else
								{
									data.IntAdjSymmRatedkA = float.NaN;
								}
							}
						}
					}
				}
				resultDataTable1.Clear();

				// The momentary pass reads all rows with a PDID, without the breaker-type filter
				// used above, and updates only the breakers created by the interrupting pass.
				var tableName2 = "SCDSumMom";
				var condition2 = "WHERE PDID<>''";
				if (!b3Phase)
				{
					tableName2 = "SCDSumMom1Ph";
				}
				var resultDataTable2 = GetTableData(rptName, tableName2, condition2, nodeName, false);
				if (null == resultDataTable2)
				{
					return dictionary;
				}

				var rowNumber2 = resultDataTable2.Rows.Count;
				for (var ix2 = 0; ix2 < rowNumber2; ++ix2)
				{
					if (ContainColumn("PDID", resultDataTable2))
					{
						var deviceName = resultDataTable2.Rows[ix2]["PDID"].ToString();
						deviceName = deviceName.Trim();
						if (deviceName.Length == 0)
						{
							continue;
						}
						// Momentary rows for devices that the interrupting pass did not create are
						// ignored, so rows for other devices add nothing.
						if (!dictionary.ContainsKey(deviceName))
						{
							continue;
						}
						var data = dictionary[deviceName] as SCDAANSIHVCBData;
						if (null == data)
						{
							continue;
						}
						if (!ContainColumn("kAASymm", resultDataTable2))
						{
							continue;
						}
						// Momentary values follow the row with the largest value; the
						// comparison reads "kAASymm", the same column the stored value comes from.
						var oldMomAsymmkA = data.MomAsymmkA;
						// If the stored MomAsymmkA is NaN, CompareTo ranks it below any number, so
						// the first numeric row is taken. With rows of 30 then 28, the 28 row is
						// skipped.
						if (oldMomAsymmkA.CompareTo(Convert.ToSingle(resultDataTable2.Rows[ix2]["kAASymm"])) >= 0)
						{
							continue;
						}
						data.MomAsymmkA = Convert.ToSingle(resultDataTable2.Rows[ix2]["kAASymm"]);
						// Peak, MF, X/R and the momentary ratings are copied from the same winning
						// row, so all momentary fields of a breaker describe one row.
						if (ContainColumn("kACrestAsym", resultDataTable2))
						{
							data.MomPeakkA = Convert.ToSingle(resultDataTable2.Rows[ix2]["kACrestAsym"]);
						}
						else
						{
							data.MomPeakkA = float.NaN;
						}

						if (ContainColumn("MF", resultDataTable2))
						{
							data.MomMF = Convert.ToSingle(resultDataTable2.Rows[ix2]["MF"]);
						}
						else
						{
							data.MomMF = float.NaN;
						}
						if (ContainColumn("X/R", resultDataTable2))
						{
							data.MomXR = Convert.ToSingle(resultDataTable2.Rows[ix2]["X/R"]);
						}
						else
						{
							data.MomXR = float.NaN;
						}
						if (ContainColumn("CapAsym", resultDataTable2))
						{
							data.MomAsymmRatedkA =
								Convert.ToSingle(resultDataTable2.Rows[ix2]["CapAsym"]);
						}
						else
						{
							data.MomAsymmRatedkA = float.NaN;
						}

						if (ContainColumn("Capcrest", resultDataTable2))
						{
							data.MomPeakRatedkA =
								Convert.ToSingle(resultDataTable2.Rows[ix2]["Capcrest"]);
						}
						else
						{
							data.MomPeakRatedkA = float.NaN;
						}
					}
				}
				resultDataTable2.Clear();
			}
			return dictionary;
		}

		/// <summary>
		/// Builds IEC high-voltage breaker results keyed by DeviceID, with b3Phase choosing the
		/// three-phase or single-phase summary tables. The first table, limited to rows with kVnom
		/// above 1, creates entries only for rows whose DeviceType is exactly 'CB'. The second
		/// table then adds the thermal rating and energy fields to those entries.
		/// </summary>
		protected Dictionary<string, SCDADataBase> GetHVCBIECData(string rptName, int dbVersion, bool b3Phase)
		{
			var dictionary = new Dictionary<string, SCDADataBase>();
			if (rptName != null && rptName.Length > 0)
			{
				var tableName = "SCIEC3phSum";
				// The kVnom > 1 limit applies only to this first query. The second query updates
				// only entries created here, so it needs no voltage filter.
				const string condition = "WHERE DeviceID<>'' AND kVnom > 1";

				const string nodeName = "HVCB";
				if (!b3Phase)
				{
					tableName = "SCIEC1phSum";
				}

				var resultDataTable1 = GetTableData(rptName, tableName, condition, nodeName, true);
				if (null == resultDataTable1)
				{
					return dictionary;
				}
				var rowNumber1 = resultDataTable1.Rows.Count;

				for (var ix = 0; ix < rowNumber1; ++ix)
				{
					if (!ContainColumn("DeviceID", resultDataTable1))
					{
						continue;
					}

					var deviceName = resultDataTable1.Rows[ix]["DeviceID"].ToString();
					deviceName = deviceName.Trim();
					if (deviceName.Length == 0)
					{
						continue;
					}
					// The first row per device wins. Because the duplicate check comes before the
					// type check, a non-CB row does not block a later CB row with the same ID.
					if (dictionary.ContainsKey(deviceName))
					{
						continue;
					}

					if (!ContainColumn("DeviceType", resultDataTable1))
					{
						continue;
					}
					var deviceType = resultDataTable1.Rows[ix]["DeviceType"].ToString();
					deviceType = deviceType.Trim();
					if (deviceType.Length == 0)
					{
						continue;
					}
					// After trimming, the comparison is exact and case-sensitive, so ' CB ' passes
					// while 'cb' is skipped.
					if (deviceType != "CB")
					{
						continue;
					}
					var data = new SCDAIECHVCBData {ID = deviceName};

					if (ContainColumn("kVnom", resultDataTable1))
					{
						data.kVnom = Convert.ToSingle(resultDataTable1.Rows[ix]["kVnom"]);
					}
					else
					{
						data.kVnom = float.NaN;
					}

					if (ContainColumn("DeviceType", resultDataTable1))
					{
						var devType = Convert.ToString(resultDataTable1.Rows[ix]["DeviceType"]);
						data.DeviceType = devType;
						data.DeviceType = devType.Trim();
					}
					else
					{
						data.DeviceType = "";
					}

					if (ContainColumn("VoltageFact", resultDataTable1))
					{
						data.VoltageFact = Convert.ToSingle(resultDataTable1.Rows[ix]["VoltageFact"]);
					}
					else
					{
						data.VoltageFact = float.NaN;
					}

					if (ContainColumn("FaultedBus", resultDataTable1))
					{
						var bus = Convert.ToString(resultDataTable1.Rows[ix]["FaultedBus"]);
						data.FaultedBus = bus;
						data.FaultedBus = bus.Trim();
					}
					else
					{
						data.FaultedBus = "";
					}

					if (ContainColumn("DeviceTD", resultDataTable1))
					{
						data.DeviceTD = Convert.ToSingle(resultDataTable1.Rows[ix]["DeviceTD"]);
					}
					else
					{
						data.DeviceTD = float.NaN;
					}

					if (ContainColumn("Ippk", resultDataTable1))
					{
						data.Ippk = Convert.ToSingle(resultDataTable1.Rows[ix]["Ippk"]);
					}
					else
					{
						data.Ippk = float.NaN;
					}

					if (ContainColumn("ip", resultDataTable1))
					{
						data.ip = Convert.ToSingle(resultDataTable1.Rows[ix]["ip"]);
					}
					else
					{
						data.ip = float.NaN;
					}

					if (ContainColumn("Ibsymm", resultDataTable1))
					{
						data.Ibsymm = Convert.ToSingle(resultDataTable1.Rows[ix]["Ibsymm"]);
					}
					else
					{
						data.Ibsymm = float.NaN;
					}

					if (ContainColumn("Ibasymm", resultDataTable1))
					{
						data.Ibasymm = Convert.ToSingle(resultDataTable1.Rows[ix]["Ibasymm"]);
					}
					else
					{
						data.Ibasymm = float.NaN;
					}

					if (ContainColumn("Idc", resultDataTable1))
					{
						data.Idc = Convert.ToSingle(resultDataTable1.Rows[ix]["Idc"]);
					}
					else
					{
						data.Idc = float.NaN;
					}

					// Rated values come from the Device columns. DeviceMaking fills ratedip, and
					// DeviceIbsymm, DeviceIbasym and DeviceIdc fill the rated fields beside the
					// calculated ip, Ibsymm, Ibasymm and Idc.
					if (ContainColumn("DeviceMaking", resultDataTable1))
					{
						data.ratedip = Convert.ToSingle(resultDataTable1.Rows[ix]["DeviceMaking"]);
					}
					else
					{
						data.ratedip = float.NaN;
					}

					if (ContainColumn("DeviceIbsymm", resultDataTable1))
					{
						data.ratedIbsymm =
							Convert.ToSingle(resultDataTable1.Rows[ix]["DeviceIbsymm"]);
					}
					else
					{
						data.ratedIbsymm = float.NaN;
					}

					if (ContainColumn("DeviceIbasym", resultDataTable1))
					{
						data.ratedIbasymm =
							Convert.ToSingle(resultDataTable1.Rows[ix]["DeviceIbasym"]);
					}
					else
					{
						data.ratedIbasymm = float.NaN;
					}

					if (ContainColumn("DeviceIdc", resultDataTable1))
					{
						data.ratedIdc = Convert.ToSingle(resultDataTable1.Rows[ix]["DeviceIdc"]);
					}
					else
					{
						data.ratedIdc = float.NaN;
					}
					dictionary.Add(deviceName, data);
				}
				resultDataTable1.Clear();

				var tableName2 = "SCIEC3phSum2";
				const string condition2 = "WHERE DeviceID<>''";
				if (!b3Phase)
				{
					tableName2 = "SCIEC1phSum2";
				}
				var resultDataTable2 = GetTableData(rptName, tableName2, condition2, nodeName, false);
				// A null second table leaves the thermal fields unfilled but still returns the
				// breakers from the first pass.
				if (null == resultDataTable2)
				{
					return dictionary;
				}
				var rowNumber2 = resultDataTable2.Rows.Count;

				for (var ix2 = 0; ix2 < rowNumber2; ++ix2)
				{
					if (!ContainColumn("DeviceID", resultDataTable2))
					{
						continue;
					}
					var deviceName = resultDataTable2.Rows[ix2]["DeviceID"].ToString();
					deviceName = deviceName.Trim();
					if (deviceName.Length == 0)
					{
						continue;
					}
					// Rows without a matching entry are ignored, including devices dropped by the
					// kV or CB filter above. When several rows name one device, the values from
					// the last row remain.
					if (!dictionary.ContainsKey(deviceName))
					{
						continue;
					}

					var data = dictionary[deviceName] as SCDAIECHVCBData;
					if (null == data)
					{
						continue;
					}
					if (ContainColumn("DeviceIthr", resultDataTable2))
					{
						data.ratedIth = Convert.ToSingle(resultDataTable2.Rows[ix2]["DeviceIthr"]);
					}
					else
					{
						data.ratedIth = float.NaN;
					}

					if (ContainColumn("DeviceTkr", resultDataTable2))
					{
						data.DeviceTkr = Convert.ToSingle(resultDataTable2.Rows[ix2]["DeviceTkr"]);
					}
					else
					{
						data.DeviceTkr = float.NaN;
					}

					if (ContainColumn("Ith", resultDataTable2))
					{
						data.Ith = Convert.ToSingle(resultDataTable2.Rows[ix2]["Ith"]);
					}
					else
					{
						data.Ith = float.NaN;
					}

					// IthrFlag is converted to a float like the other columns, so a non-numeric
					// flag value throws here.
					if (ContainColumn("IthrFlag", resultDataTable2))
					{
						data.IthrFlag = Convert.ToSingle(resultDataTable2.Rows[ix2]["IthrFlag"]);
					}
					else
					{
						data.IthrFlag = float.NaN;
					}

					if (ContainColumn("RatedThermalEnergy", resultDataTable2))
					{
						data.RatedThermalEnergy = Convert.ToSingle(resultDataTable2.Rows[ix2]["RatedThermalEnergy"]);
					}
					else
					{
						data.RatedThermalEnergy = float.NaN;
					}

					if (ContainColumn("ThermalEnergy", resultDataTable2))
					{
						data.ThermalEnergy = Convert.ToSingle(resultDataTable2.Rows[ix2]["ThermalEnergy"]);
					}
					else
					{
						data.ThermalEnergy = float.NaN;
					}
				}
				resultDataTable2.Clear();
			}

			return dictionary;
		}
	}
}
