/*
 * Reads alert tables from per-scenario report databases, merges them and writes them into a
 * per-study-type copy of an Excel template workbook. Main calls ProcessArgs to fill the path and
 * switch fields, and then CreateXLReps. For each study type, CreateXLReps loads its metadata XML
 * and uses SetScenarioAndOutputRepDB to map the macro's active items to report files. GetRepTable
 * and ConsolidateAlerts then build m_dsAllAlerts, and FillWBWithAlerts writes one
 * scenario-by-device grid per worksheet through PublishTableInExcel and FormatRange. Failures show
 * a message box and return false, so the shared Excel objects are released in CleanupExcelRefs on
 * both paths.
 */
using System;
using System.IO; // System.IO.Path, System.IO.File.Copy
using System.Xml; // XmlConvert.ToSingle
using System.Drawing; // Color
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Runtime.InteropServices;
using System.Globalization; // CultureInfo
using System.Windows.Forms; // MessageBox
using Microsoft.Office.Interop.Excel; // Excel
using DataTable = System.Data.DataTable;
using Application = Microsoft.Office.Interop.Excel.Application;

namespace FentaVio
{
	/// <summary>
	/// Holds the whole run's state in fields: ProcessArgs must fill the path fields before
	/// CreateXLReps, and each helper reads m_dsMetadata and the alert fields that CreateXLReps sets
	/// for the current study type.
	/// </summary>
	public class MergeAlerts
	{
		private string m_AppName;
		/// <summary>
		/// Set from the -p switch: the project path's directory, with the file name without
		/// extension kept in the next field.
		/// </summary>
		private string m_NORRITIXProjectLoc;
		private string m_NORRITIXProjectName;
		/// <summary>
		/// Folder from the -r switch holding each study type's template "&lt;type&gt;.xls" and its
		/// "&lt;type&gt;_Metadata.xml".
		/// </summary>
		private string m_RepAnalyzerLoc;
		private string m_StudyType; // Which studies should be processed? All, STUDY_LOADFLOW, etc.
		/// <summary>
		/// Matched against the ID column of the Macro table in SetScenarioAndOutputRepDB.
		/// </summary>
		private string m_Macro; // Which macro was invoked?
		private string m_ScenarioXMLLocAndName;
		private string m_MacroXMLLocAndName;
		/// <summary>
		/// Value is the full path "&lt;project folder&gt;\&lt;Output&gt;.&lt;extension&gt;" of that
		/// scenario's report database.
		/// </summary>
		private Hashtable m_htScenarioRepDB; // Scenario Name/Report File (with Extension)
		/// <summary>
		/// Maps DeviceID to a generated column name Col_n. FillWBWithAlerts resets it to null for
		/// each worksheet, so numbering restarts, and GetDevID reads it backwards for the header
		/// row.
		/// </summary>
		private Hashtable m_htDevIDColName;
		private Hashtable m_htRepExtStudyType; // Report Extension/StudyType, e.g., LF1=STUDY_LOADFLOW

		/// <summary>
		/// Reloaded for each study type; the code reads row 0 of its Settings table and one
		/// RepSection row per worksheet.
		/// </summary>
		private DataSet m_dsMetadata;

		// reports for each scenario will be conssolidated here ...
		private DataSet m_dsAllAlerts;

		// Dynamically generate column names, starting with 0
		private long m_ColCounter;

		// After the report construction, those WS with data will be added here.
		// Later, the worksheets that don't contain any data (alert) will be deleted.
		private ArrayList m_WSWithData;

		/// <summary>
		/// Both COM wrappers are released only in CleanupExcelRefs.
		/// </summary>
		private Application m_XLApp;
		private Workbooks m_XLWBs;
		private CultureInfo m_EnglishCI;
		/// <summary>
		/// Captured at construction, before CheckExcelVersion may switch the thread to en-US, so
		/// the machine culture can be restored.
		/// </summary>
		private CultureInfo m_MachineCI = CultureInfo.CurrentCulture;

		public MergeAlerts()
		{
			m_AppName = "NORRITIX Report Analyzer";
			m_WSWithData = new ArrayList();
		}

		/// <summary>
		/// An STA thread is needed for Excel COM automation and for the WinForms message boxes.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			MergeAlerts objMergeAlerts = new MergeAlerts();
			objMergeAlerts.ProcessArgs();
			objMergeAlerts.CreateXLReps();
		}

		private bool CreateXLReps()
		{
			try
			{
				if (!StartExcel())
				{
					return false;
				}

				String StrMetadataLocAndName;
				String StrXLRepLocAndName;
				String StrXLRepWBName;
				String StrRepExtension;
				DataTable dtMetadataSettings;
				String[] StrStudyTypes;
				String[] StrFiles;
				int i, j;

				// With "ALL", every *.xls in the analyzer folder names a study type;
				// STUDY_LOADFLOW.xls gives STUDY_LOADFLOW, which then needs
				// STUDY_LOADFLOW_Metadata.xml, or ReadXml throws into the catch and the remaining
				// types are not processed.
				if (m_StudyType.Trim().ToUpper() == "ALL")
				{
					StrFiles = Directory.GetFiles(m_RepAnalyzerLoc, "*.xls");

					StrStudyTypes = new string[StrFiles.Length];
					for (i=0; i<StrFiles.Length; i++)
					{
						StrStudyTypes[i] = Path.GetFileNameWithoutExtension(StrFiles[i]);
					};
				}
				else
				{
					StrStudyTypes = new string[] {m_StudyType};
				}

				for (j=0; j<StrStudyTypes.Length; j++)
				{
					StrMetadataLocAndName = String.Format("{0}\\{1}_Metadata.xml", m_RepAnalyzerLoc, StrStudyTypes[j]);
					m_dsMetadata = new DataSet("Metadata");
					// Makes DataTable.Select comparisons on the metadata tables ignore case.
					m_dsMetadata.CaseSensitive = false;
					m_dsMetadata.ReadXml(StrMetadataLocAndName);
					m_dsMetadata.AcceptChanges();

					dtMetadataSettings = m_dsMetadata.Tables["Settings"];

					// The extension from row 0, e.g. LF1, picks both the report file suffix and,
					// through m_htRepExtStudyType, the scenario Mode to match.
					StrRepExtension = dtMetadataSettings.Rows[0][Settings.RepExtension.ToString()].ToString();

					SetScenarioAndOutputRepDB(StrRepExtension);

					// Cleared so alerts of the previous study type are not merged in;
					// ConsolidateAlerts creates a new DataSet for the first scenario.
					m_dsAllAlerts = null;

					// To get alert table from rep file involves 2 major steps:
					//   (1) Select table from DB
					//   (2) Add a new column, Scenario and populate with scenario name
					foreach (DictionaryEntry objDE in m_htScenarioRepDB)
					{
						// Hashtable enumeration order is unspecified, so scenarios are not read in
						// the order they were added.
						DataTable dtAlerts = GetRepTable(objDE.Value.ToString(), LFRepTables.Alert);
						ConsolidateAlerts(objDE.Key.ToString(), dtAlerts);
					}

					StrXLRepWBName = String.Format("{0}\\{1}.xls", m_RepAnalyzerLoc, StrStudyTypes[j]);
					StrXLRepLocAndName = String.Format("{0}\\{1}_{2}.xls", m_NORRITIXProjectLoc, m_NORRITIXProjectName, StrStudyTypes[j]);
					// The template is copied over any earlier report of the same name; only the
					// copy is opened and filled.
					System.IO.File.Copy(StrXLRepWBName, StrXLRepLocAndName, true);

					FillWBWithAlerts(StrXLRepLocAndName);
				}

				// Excel is released once, after every study type has been written.
				CleanupExcelRefs();

				return true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(String.Format("Unexpected error message: {0}\r\n\r\nUnable to create report.", ex.Message),
					String.Format("{0}: CreateXLReps", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				CleanupExcelRefs();
				return false;
			}
		}

		/// <summary>
		/// Collects the names of sheets that got no data, then deletes them by name, because
		/// deleting while walking indexes would shift the positions of later sheets. m_WSWithData
		/// is not cleared between study types, so a sheet name filled in an earlier workbook of
		/// this run also counts as filled here.
		/// </summary>
		private bool RemoveExtraWS(Workbook XLWBRep)
		{
			DataTable dtMetadataSettings;
			Worksheet WSPrinted = null;
			Worksheet WSToBeDeleted = null;

			try
			{
				dtMetadataSettings = m_dsMetadata.Tables["Settings"];
				// Only "NO" (any case, trimmed) keeps blank sheets; any other value, including
				// empty, removes them.
				if (dtMetadataSettings.Rows[0][Settings.RemoveBlankSheets.ToString()].ToString().ToUpper().Trim() == "NO")
				{
					return true;
				}

				// Contain names of worksheets that have to be deleted (with no data)
				ArrayList WSToDel = new ArrayList();

				m_WSWithData.TrimToSize();
				int i;

				// Excel's Sheets collection is 1-based.
				for (i=1; i<=XLWBRep.Sheets.Count; i++)
				{
					WSPrinted = (Worksheet)XLWBRep.Sheets[i];
					if (m_WSWithData.IndexOf(WSPrinted.Name) < 0)
					{
						WSToDel.Add(WSPrinted.Name);
					}
					ComReleaser(WSPrinted);
					WSPrinted = null;
				}

				WSToDel.TrimToSize();

				// Remove blank worksheets; a workbook keeps at least one sheet, so when every
				// sheet is blank the last one stays.
				m_XLApp.DisplayAlerts = false;
				for (i=0; i < WSToDel.Count && XLWBRep.Sheets.Count > 1; i++)
				{
					WSToBeDeleted = (Worksheet)XLWBRep.Sheets[WSToDel[i]];
					WSToBeDeleted.Delete();
					ComReleaser(WSToBeDeleted);
					WSToBeDeleted = null;
				}
				m_XLApp.DisplayAlerts = true;

				return true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(String.Format("Unexpected error message: {0}\r\n\r\nUnable to create report.", ex.Message),
					String.Format("{0}: RemoveExtraWS", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				CleanupExcelRefs();
				return false;
			}
		}

		private bool FillWBWithAlerts(String WBName)
		{
			Workbook WB = null;
			Worksheet WS = null;

			try
			{
				DataTable dtMetadataRepSection;
				DataRow drMetadataRepSection;
				DataRow[] arWSDataRows;
				String StrWSName;
				String StrQueryPerWS;
				String StrFieldName;

				// Only the first table is read; ConsolidateAlerts merges every scenario's Alert
				// table into one table named by the enum value, so all scenarios land there.
				// Without any scenario there is no table, and every sheet stays blank.
				DataTable dtAlert = m_dsAllAlerts == null ? null : m_dsAllAlerts.Tables[0];

				// Opens the copied workbook for editing, not the template.
				WB = m_XLWBs.Open(WBName, 0, false, 5, "", "", true, XlPlatform.xlWindows, "\t", 
					true, false, 0, true, Type.Missing, Type.Missing);

				dtMetadataRepSection = m_dsMetadata.Tables["RepSection"];
				// Each RepSection row gives a sheet name, a DataTable.Select filter on the merged
				// alert table, and the one alert field shown in that sheet's cells.
				for (int i=0; i<dtMetadataRepSection.Rows.Count; i++)
				{
					drMetadataRepSection = dtMetadataRepSection.Rows[i];

					StrWSName = drMetadataRepSection[RepSectionCols.WSName.ToString()].ToString();
					StrQueryPerWS = drMetadataRepSection[RepSectionCols.WhereClause.ToString()].ToString();
					StrFieldName = drMetadataRepSection[RepSectionCols.FieldNames.ToString()].ToString();

					// An empty filter, or no merged table, leaves the sheet untouched, and
					// RemoveExtraWS may then delete it.
					if (dtAlert != null && StrQueryPerWS.Trim() != String.Empty)
					{
						arWSDataRows = dtAlert.Select(StrQueryPerWS);

						if (arWSDataRows.Length > 0)
						{
							// WS contains some data, copy the header
							WS = (Worksheet)WB.Worksheets[StrWSName];

							m_WSWithData.Add(WS.Name);

							// Resetting the map makes GetColName start again at Col_0 for this
							// sheet.
							m_htDevIDColName = null;

							// Pivots the selected alerts into one row per scenario and one Col_n
							// per device. For rows (S1,D7,1.2), (S2,D7,3.4) and (S1,D9,5.6), the
							// result has columns Scenario, Col_0=D7 and Col_1=D9, with row S1 =
							// 1.2, 5.6 and row S2 = 3.4 plus an empty cell.
							DataTable dtRepData = new DataTable();
							DataColumn dcScenario = new DataColumn("Scenario", Type.GetType("System.String"));
							dtRepData.Columns.Add(dcScenario);

							DataRow drNew;
							DataRow[] drScenarios;
							String StrValue, StrDevID, StrCol;
							String StrScenario;
							String StrFormatOptions;

							for (int j=0; j<arWSDataRows.Length; j++)
							{
								StrDevID = arWSDataRows[j]["DeviceID"].ToString();
								StrCol = GetColName(StrDevID, dtRepData);
								StrScenario = arWSDataRows[j]["Scenario"].ToString();
								StrValue = arWSDataRows[j][StrFieldName].ToString();
								// The font color key is AlertType, Condition and "Color" joined,
								// looked up in Settings. For value 1.2 the cell text becomes
								// "1.2||DecimalPlaces=1|FontColor=<color>", which
								// PublishTableInExcel splits back into value and format.
								StrFormatOptions = String.Format("|DecimalPlaces=1|FontColor={0}", GetFontColor(String.Format("{0}{1}Color", arWSDataRows[j]["AlertType"], arWSDataRows[j]["Condition"])));
								StrValue = String.Format("{0}|{1}", StrValue, StrFormatOptions);

								// Doubling single quotes keeps a scenario name with an apostrophe
								// valid in the Select filter.
								drScenarios = dtRepData.Select(String.Format("Scenario='{0}'", StrScenario.Replace("'", "''")));
								if (drScenarios.Length == 0)
								{
									drNew = dtRepData.NewRow();
								}
								else
								{
									// Reusing the scenario's row keeps one row per scenario; a
									// second alert for the same scenario and device overwrites the
									// first.
									drNew = drScenarios[0];
								}

								drNew.BeginEdit();
								drNew["Scenario"] = StrScenario;
								drNew[StrCol] = StrValue;
								drNew.EndEdit();
								if (drScenarios.Length == 0)
								{
									dtRepData.Rows.Add(drNew);
								}

								dtRepData.AcceptChanges();
							}

							PublishTableInExcel(WS, dtRepData);
							ComReleaser(WS);
							WS = null;
						}
					}
				}

				// The workbook is left open in the visible Excel instance, and only its wrapper is
				// released here.
				RemoveExtraWS(WB);

				ComReleaser(WB);
				WB = null;

				// Forces finalization of any runtime callable wrappers still unreferenced.
				GC.Collect();
				GC.WaitForPendingFinalizers();

				return true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(String.Format("Unexpected error message: {0}\r\n\r\nUnable to create report.", ex.Message),
					String.Format("{0}: FillWBWithAlerts", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				CleanupExcelRefs();
				return false;
			}
		}

		/// <summary>
		/// Returns the Settings row-0 value of the column named by colorstyle when that lookup
		/// succeeds, otherwise the DefaultFontColor value, which must exist as a column.
		/// </summary>
		private String GetFontColor(String colorstyle)
		{
			DataTable dtMetadataSettings = m_dsMetadata.Tables["Settings"];

			if (dtMetadataSettings.Columns.IndexOf(colorstyle) > 0)
			{
				return dtMetadataSettings.Rows[0][colorstyle].ToString();
			}

			return dtMetadataSettings.Rows[0]["DefaultFontColor"].ToString();
		}

		/// <summary>
		/// Reads the target block into a 1-based object[,] through Value2, fills headers and values
		/// in memory, and writes it back in one call. Formats are applied cell by cell on the sheet
		/// beforehand.
		/// </summary>
		private void PublishTableInExcel(Worksheet ws, System.Data.DataTable dt)
		{
			try
			{
				// The block reaches DataStartRow + Rows + 1. With 3 scenarios, 3 devices and
				// DataStartRow 5, lRow=4 and lCol=4 give A5:D9. Row 5 is the header, rows 6–8 hold
				// the data, and row 9 is written back unchanged.
				long lRow = dt.Rows.Count + 1;
				long lCol = dt.Columns.Count;
				Range topRange;
				Range r;
				int iDataStartRow = Convert.ToInt32(m_dsMetadata.Tables["Settings"].Rows[0][Settings.DataStartRow.ToString()]);
				int iDataStartCol = (int) 1;

				topRange = ws.get_Range(ws.Cells[iDataStartRow, iDataStartCol], ws.Cells[iDataStartRow + lRow, lCol]);
				object[,] data = (object[,])topRange.Value2;

				string colName;
				string Value;
				string[] myA;

				for (int j = 0; j < dt.Columns.Count; j++)
				{
					if (j == 0)
					{
						data[1, j + 1] = dt.Columns[j].ColumnName;
					}
					else
					{
						// Device columns show the DeviceID found by reverse lookup of Col_n, not
						// the generated name.
						data[1, j + 1] = GetDevID(dt.Columns[j].ColumnName);
					}
				}

				r = ws.get_Range(ws.Cells[iDataStartRow, iDataStartCol], ws.Cells[iDataStartRow, lCol]);
				FormatRange(ws, r, "FontStyle=Bold|HAlign=Center");
				ComReleaser(r);
				r = null;

				// Formats the first column, the scenario names, including the one extra row of the
				// block.
				r = ws.get_Range(ws.Cells[iDataStartRow, iDataStartCol], ws.Cells[iDataStartRow+lRow, iDataStartCol]);
				FormatRange(ws, r, "FontStyle=Bold|HAlign=Center");
				ComReleaser(r);
				r = null;

				for (int i = 0; i < dt.Rows.Count; i++)
				{
					for (int j = 0; j < dt.Columns.Count; j++)
					{
						Value = dt.Rows[i][j].ToString();

						// A DBNull cell yields "" for both value and format, so FormatRange
						// returns at once. A scenario name has no '|', so its leftover text has no
						// '=' and every directive is skipped.
						myA = Value.Split('|');

						Value = myA[0];
						// Removing "value|" from "1.2||DecimalPlaces=1|FontColor=Red" leaves
						// "|DecimalPlaces=1|FontColor=Red"; FormatRange skips the empty first
						// directive.
						colName = dt.Rows[i][j].ToString().Replace(String.Format("{0}|", myA[0]), "");

						data[i + 2, j + 1] = Value;

						r = (Range)ws.Cells[iDataStartRow + i + 1, iDataStartCol + j];

						FormatRange(ws, r, colName);

						ComReleaser(r);
					}
				}

				// Writing Value2 changes only cell values, so the formats set above remain.
				topRange.Value2 = data;

				for (int j = 0; j < dt.Columns.Count; j++)
				{
					// Autofits each used column through its row-1 cell.
					r = (Range)ws.Cells[1, j + 1];
					r.EntireColumn.AutoFit();

					ComReleaser(r);
					r = null;
				}

				ComReleaser(topRange);
				topRange = null;
			}
			catch (Exception ex)
			{
				MessageBox.Show(String.Format("Unexpected error message: {0}\r\n\r\nUnable to create report.", ex.Message),
					String.Format("{0}: PublishTableInExcel", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// A linear search for the device whose generated name matches, returning "Error!" when
		/// none does.
		/// </summary>
		private string GetDevID(string ColName)
		{
			foreach (DictionaryEntry objDE in m_htDevIDColName)
			{
				if (objDE.Value.ToString() == ColName)
				{
					return objDE.Key.ToString();
				}
			}

			return "Error!";
		}

		// Get the column name for the corresponding DevID
		//		First time:	Col_0
		//		Seconf time:	Col_1
		private String GetColName(String DevID, DataTable dt)
		{
			try
			{
				if (m_htDevIDColName == null)
				{
					m_ColCounter = -1;	// This will get counter 0 for first column
					m_htDevIDColName = new Hashtable();
				}

				if (m_htDevIDColName[DevID] == null)
				{
					m_ColCounter ++;
					String ColName = String.Format("Col_{0}", m_ColCounter);

					m_htDevIDColName.Add(DevID, ColName);

					DataColumn dc = new DataColumn(ColName, Type.GetType("System.String"));
					dt.Columns.Add(dc);

					dt.AcceptChanges();

					return ColName;
				}
				else
				{
					return m_htDevIDColName[DevID].ToString();
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(String.Format("Unexpected error message: {0}\r\n\r\nUnable to create report.", ex.Message),
					String.Format("{0}: GetColName", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return String.Empty;
			}
		}

		public void ProcessArgs()
		{
			// The array includes the executable path first. Each switch carries its value
			// attached, e.g. "-pC:\Proj\Grid.prj" gives folder "C:\Proj" and name "Grid". Other
			// arguments are ignored, and a repeated switch overrides the earlier one.
			String[] args = System.Environment.GetCommandLineArgs();

			// Defaults
			m_NORRITIXProjectName = m_NORRITIXProjectLoc = m_RepAnalyzerLoc = m_StudyType = m_ScenarioXMLLocAndName = m_MacroXMLLocAndName = m_Macro = String.Empty;

			String arg, strVal;

			for (int i=0; i<args.Length; i++)
			{
				arg = args[i];

				if (arg.IndexOf("-p")==0 || arg.IndexOf("-P")==0)
				{
					strVal = arg.Substring(2);
					m_NORRITIXProjectLoc = Path.GetDirectoryName(strVal);
					m_NORRITIXProjectName = Path.GetFileNameWithoutExtension(strVal);
				}
				else if (arg.IndexOf("-r")==0 || arg.IndexOf("-R")==0)
				{
					m_RepAnalyzerLoc = arg.Substring(2);
				}
				else if (arg.IndexOf("-v")==0 || arg.IndexOf("-V")==0)
				{
					m_StudyType = arg.Substring(2);
				}
				else if (arg.IndexOf("-m")==0 || arg.IndexOf("-M")==0)
				{
					m_Macro = arg.Substring(2);
				}
			}

			// With the example above this gives "C:\Proj\Grid.Scenarios.XML" and
			// "C:\Proj\Grid.Macros.XML".
			m_ScenarioXMLLocAndName = String.Format("{0}\\{1}.Scenarios.XML", m_NORRITIXProjectLoc, m_NORRITIXProjectName);
			m_MacroXMLLocAndName = String.Format("{0}\\{1}.Macros.XML", m_NORRITIXProjectLoc, m_NORRITIXProjectName);
		}

		/// <summary>
		/// Finds the Macro row whose ID equals m_Macro and follows the macros DataSet's first
		/// relation to its item rows. For each active item it picks the scenario with that ID and
		/// the Mode of this extension. Item "Peak" with Output "PeakRun" and extension LF1 maps
		/// "Peak" to "&lt;project folder&gt;\PeakRun.LF1". When no macro matches, indexing row 0
		/// throws, the catch returns false, and the table stays empty.
		/// </summary>
		private bool SetScenarioAndOutputRepDB(String RepExt)
		{
			try
			{
				SetOutputRepExtension();

				m_htScenarioRepDB = new Hashtable();

				DataSet dsScenarios = new DataSet();
				dsScenarios.ReadXml(m_ScenarioXMLLocAndName);
				DataTable dtScenarioInfo = dsScenarios.Tables[0];

				DataSet dsMacros = new DataSet();
				dsMacros.ReadXml(m_MacroXMLLocAndName);

				String StrQuery;
				StrQuery = String.Format("ID='{0}'", m_Macro.Replace("'", "''"));

				DataRow[] arMacroRowRet;
				arMacroRowRet = dsMacros.Tables["Macro"].Select(StrQuery);
				DataRow[] arMacroItemsRowRet;

				arMacroItemsRowRet = arMacroRowRet[0].GetChildRows(dsMacros.Relations[0]);

				String StrItem;
				String StrFilePath;

				for (int i=0; i<arMacroItemsRowRet.Length; i++)
				{
					// Boolean.Parse accepts only true/false text; any other value throws into the
					// catch and ends the loop.
					if (Boolean.Parse(arMacroItemsRowRet[i]["Active"].ToString()))
					{
						// An extension missing from m_htRepExtStudyType yields null, which formats
						// as an empty Mode.
						StrQuery = String.Format("ID='{0}' And Mode='{1}'", arMacroItemsRowRet[i]["Item"].ToString().Replace("'", "''"), m_htRepExtStudyType[RepExt]);

						DataRow[] arScenarioRowRet;
						arScenarioRowRet = dtScenarioInfo.Select(StrQuery);

						StrItem = arMacroItemsRowRet[i]["Item"].ToString();

						if (arScenarioRowRet.Length > 0)
						{
							StrFilePath = String.Format("{0}\\{1}.{2}", m_NORRITIXProjectLoc, arScenarioRowRet[0]["Output"], RepExt);
							// A second active item with the same name makes Add throw, ending the
							// loop through the catch.
							m_htScenarioRepDB.Add(StrItem, StrFilePath);
						}
					}
				}

				return true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(String.Format("Unexpected error message: {0}\r\n\r\nUnable to create report.", ex.Message),
					String.Format("{0}: SetScenarioAndOutputRepDB", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
		}

		/// <summary>
		/// Rebuilt on every call; LF1 is the only extension given a study mode.
		/// </summary>
		private void SetOutputRepExtension()
		{
			m_htRepExtStudyType = new Hashtable();

			m_htRepExtStudyType.Add("LF1", "STUDY_LOADFLOW");
		}

		/// <summary>
		/// Reads the whole table named by the enum member through the Jet OLE DB provider with
		/// TableDirect. Fill opens the closed connection itself and closes it again, and the method
		/// returns null on any failure.
		/// </summary>
		private DataTable GetRepTable(String DBLocAndName, LFRepTables RepTable)
		{
			try
			{
				String StrConnection;
				StrConnection = String.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", DBLocAndName);

				String TableName;
				OleDbConnection objConnection = new OleDbConnection(StrConnection);
				TableName = RepTable.ToString();
				OleDbCommand objOleDbSelectCommand = new OleDbCommand();
				objOleDbSelectCommand.Connection = objConnection;
				objOleDbSelectCommand.CommandType = CommandType.TableDirect;
				objOleDbSelectCommand.CommandText = TableName;
				OleDbDataAdapter objAdapter = new OleDbDataAdapter(objOleDbSelectCommand);

				DataTable objTable = new DataTable(TableName);

				objAdapter.Fill(objTable);

				objConnection.Close();
				objAdapter.Dispose();
				objAdapter = null;
				objOleDbSelectCommand.Dispose();
				objOleDbSelectCommand = null;
				objConnection = null;

				return objTable;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(String.Format("Unexpected error message: {0}\r\n\r\nUnable to create report.", ex.Message),
					String.Format("{0}: GetRepTable", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return null;
			}
		}

		// Attach the scenario name with each table
		// dtAlerts ie alert data from all the scenarios will be stored in m_dsAllAlerts object
		private bool ConsolidateAlerts(String Scenario, DataTable dtAlerts)
		{
			try 
			{
				DataColumn dcScenario = new DataColumn("Scenario", Type.GetType("System.String"));
				// The default value stamps every row with the scenario name as row data, which
				// merging into m_dsAllAlerts keeps in the combined table.
				dcScenario.DefaultValue = Scenario;

				dtAlerts.Columns.Add(dcScenario);
				dtAlerts.AcceptChanges();

				if (m_dsAllAlerts == null)
				{
					m_dsAllAlerts = new DataSet();
				}

				// The first merge creates a table with the source table's name; later tables with
				// the same name append rows. Fill loaded no primary key, so rows are added rather
				// than matched.
				m_dsAllAlerts.Merge(dtAlerts, true, MissingSchemaAction.Add);

				return true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(String.Format("Unexpected error message: {0}\r\n\r\nUnable to create report.", ex.Message),
					String.Format("{0}: ConsolidateAlerts", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
		}

		/// <summary>
		/// Starts a new Excel instance each call and shows it only after the version check passes.
		/// </summary>
		private bool StartExcel()
		{
			try
			{
				m_XLApp = null;
				m_XLWBs = null;

				m_XLApp = new Microsoft.Office.Interop.Excel.Application();

				//Check Excel Version
				if (!CheckExcelVersion())
				{
					return false;
				}

				m_XLWBs = m_XLApp.Workbooks;

				m_XLApp.Visible = true;

				return true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(String.Format("Unexpected error message: {0}\r\n\r\nUnable to create report.", ex.Message), 
					String.Format("{0}: StartExcel", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);

				return false;
			}
		}

		/// <summary>
		/// Parses Excel's version string and rejects versions below 10. If the culture-dependent
		/// float.Parse throws, it switches the thread to en-US and retries with the
		/// culture-invariant XmlConvert.ToSingle. When that retry passes, en-US stays in effect for
		/// the rest of the run.
		/// </summary>
		protected bool CheckExcelVersion()
		{
			bool bShouldIExit = false;
			if (m_XLApp == null)
			{
				bShouldIExit = true;
			}
			else
			{
				string strVer = String.Empty;
				try
				{
					strVer = m_XLApp.Version;
					float fVer = float.Parse(strVer);
					if (fVer < 10)
					{
						bShouldIExit = true;
					}
				}
				catch
				{
					try 
					{
						m_EnglishCI = new CultureInfo("en-US");
						System.Threading.Thread.CurrentThread.CurrentCulture = m_EnglishCI;

						strVer = m_XLApp.Version;
						float fVer = XmlConvert.ToSingle(strVer);
						if (fVer < 10)
						{
							bShouldIExit = true;
						}
					} 
					catch
					{
						MessageBox.Show("Unable to start Microsoft Excel. NORRITIX Fixed Format requires Microsoft Office XP or higher version.",
							String.Format("{0}: StartExcel", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Information);
						System.Threading.Thread.CurrentThread.CurrentCulture = m_MachineCI;
						return false;
					}
				}
			}

			if (bShouldIExit)
			{
				MessageBox.Show("Unable to start Microsoft Excel. NORRITIX Data Exchange requires Microsoft Office XP or higher version.",
					String.Format("{0}: StartExcel", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Information);
				if (m_EnglishCI != null) System.Threading.Thread.CurrentThread.CurrentCulture = m_MachineCI;
				return false;
			}

			return !bShouldIExit;
		}

		/// <summary>
		/// Applies a '|'-separated list of KEY=VALUE directives, upper-cased so keys and values
		/// ignore case, in their written order. A directive without '=' and any unknown key or
		/// value is ignored. BORDERSLINESTYLE uses a range set by an earlier DRAWOUTSIDEBORDERUPTO
		/// or MERGECOLSUPTO in the same spec.
		/// </summary>
		private bool FormatRange(Worksheet wsRep, Range xr, String FormatSpec)
		{
			Range rM = null;
			Range rCritical = null;
			Range rOutsideBorder = null;

			String[] FormatDirectives;
			String[] StringTo;
			String StrDecFormat;

			string StrStart;
			string StrEnd;
			string StrEndCol;

			int StrEndRowNum;

			try
			{
				if (FormatSpec.Trim().Length == 0)
				{
					return true;
				}

				FormatDirectives = FormatSpec.ToUpper().Split('|');

				foreach (String directive in FormatDirectives)
				{
					StringTo = directive.Split('=');
					if (StringTo.Length < 2)
					{
						continue;
					}
					switch(StringTo[0].Trim())
					{
						case "HALIGN":
							switch (StringTo[1].Trim())
							{
								case "CENTER":
									xr.HorizontalAlignment = XlHAlign.xlHAlignCenter;
									break;

								case "JUSTIFY":
									xr.HorizontalAlignment = XlHAlign.xlHAlignJustify;
									break;

								case "LEFT":
									xr.HorizontalAlignment = XlHAlign.xlHAlignLeft;
									break;

								case "RIGHT":
									xr.HorizontalAlignment = XlHAlign.xlHAlignRight;
									break;
							}
							break;

						case "VALIGN":
							switch (StringTo[1].Trim())
							{
								case "BOTTOM":
									xr.VerticalAlignment = XlVAlign.xlVAlignBottom;
									break;

								case "CENTER":
									xr.VerticalAlignment = XlVAlign.xlVAlignCenter;
									break;

								case "JUSTIFY":
									xr.VerticalAlignment = XlVAlign.xlVAlignJustify;
									break;

								case "TOP":
									xr.VerticalAlignment = XlVAlign.xlVAlignTop;
									break;
							}
							break;

						case "DECIMALPLACES":
							// There can be various nummer of decimals

							int intDecPlaces = Convert.ToInt32(StringTo[1].Trim());

							// DecimalPlaces 1 gives "0.0" and 3 gives "0.000"; zero or less gives
							// "0". A non-numeric count throws, and the method returns false.
							if (intDecPlaces <= 0)
							{
								StrDecFormat = "0";
							}
							else
							{
								StrDecFormat = "0.";
								StrDecFormat = StrDecFormat.PadRight(StrDecFormat.Length + intDecPlaces, '0');
							}
							xr.NumberFormat = StrDecFormat;
							break;

						case "MERGECOLSUPTO":
							// Merge the columns of this row up to the given column
							StrStart = xr.get_Address(false, false, XlReferenceStyle.xlA1, Type.Missing, Type.Missing);
							// MERGECOLSUPTO=F on cell B7 merges B7:F7 and draws continuous borders
							// around each cell.
							StrEnd = String.Format("{0}{1}", StringTo[1].Trim(), xr.Row);
							rM = wsRep.get_Range(StrStart, StrEnd);

							rM.Merge(false);
							rM.Borders.LineStyle = XlLineStyle.xlContinuous;
							break;

						case "DRAWOUTSIDEBORDERUPTO":
							// The range is used later by BordersLineStyle
							StrStart = xr.get_Address(false, false, XlReferenceStyle.xlA1, Type.Missing, Type.Missing);

							String StrEndRow = StringTo[1].Replace("RELCELL_", "").Trim(); // D10

							// Takes one letter as the end column. From B7, RELCELL_D10 becomes
							// "D10", the digits " 10" parse to 10, and the end row is 7+10-1=16,
							// giving B7:D16.
							StrEndCol = StrEndRow.Substring(0, 1);
							StrEndRowNum = xr.Row + Convert.ToInt32(StrEndRow.Replace(StrEndCol, " ")) - 1;

							StrEndRow = String.Format("{0}{1}", StrEndCol, StrEndRowNum);

							StrEnd = StrEndRow;

							rOutsideBorder = wsRep.get_Range(StrStart, StrEnd);

							break;


						case "FONTSTYLE":
							switch (StringTo[1].Trim())
							{
								case "BOLD":
									xr.Font.Bold = true;
									break;

								case "ITALIC":
									xr.Font.Italic = true;
									break;

								case "BOLDITALIC":
									xr.Font.Bold = true;
									xr.Font.Italic = true;
									break;
							}
							break;

						case "FONTCOLOR":
							// A known color name is converted to the OLE color value that Excel's
							// Font.Color expects.
							xr.Font.Color = System.Drawing.ColorTranslator.ToOle(Color.FromName(StringTo[1].Trim()));
							break;

						case "BORDERSLINESTYLE":
							// Here is where we use the rOutsideBorder object
							if (rOutsideBorder != null)
							{
								XlLineStyle ls = GetLineStyle(StringTo[1].Trim());
								rOutsideBorder.Borders[XlBordersIndex.xlDiagonalDown].LineStyle = XlLineStyle.xlLineStyleNone;
								rOutsideBorder.Borders[XlBordersIndex.xlDiagonalUp].LineStyle = XlLineStyle.xlLineStyleNone;
								rOutsideBorder.Borders[XlBordersIndex.xlEdgeBottom].LineStyle = ls;
								rOutsideBorder.Borders[XlBordersIndex.xlEdgeLeft].LineStyle = ls;
								rOutsideBorder.Borders[XlBordersIndex.xlEdgeRight].LineStyle = ls;
								rOutsideBorder.Borders[XlBordersIndex.xlEdgeTop].LineStyle = ls;
								rOutsideBorder.Borders[XlBordersIndex.xlInsideHorizontal].LineStyle = XlLineStyle.xlLineStyleNone;
								rOutsideBorder.Borders[XlBordersIndex.xlInsideVertical].LineStyle = XlLineStyle.xlLineStyleNone;
								break;
							}

							if (rM != null)
							{
								// Otherwise every border of the merged range, or of the cell
								// itself, gets the style.
								rCritical = rM;
							}
							else
							{
								rCritical = xr;
							}
							rCritical.Borders.LineStyle = GetLineStyle(StringTo[1].Trim());
							break;
					}
				}

				ComReleaser(rM);
				rM = null;
				ComReleaser(rCritical);
				rM = null;
				ComReleaser(rOutsideBorder);
				rM = null;

				return true;
			}
			catch (System.Exception ex)
			{
				MessageBox.Show(String.Format("Unexpected error message: {0}\r\n\r\nUnable to create report.", ex.Message),
					String.Format("{0}: FormatRange", m_AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop);
				return false;
			}
		}

		/// <summary>
		/// Expects upper-case names, as FormatRange supplies; any unknown name falls back to
		/// continuous.
		/// </summary>
		private XlLineStyle GetLineStyle(String LineStyle)
		{
			XlLineStyle xls;

			switch (LineStyle)
			{
				case "CONTINUOUS":
					xls = XlLineStyle.xlContinuous;
					break;

				case "DASH":
					xls = XlLineStyle.xlDash;
					break;

				case "DASHDOT":
					xls = XlLineStyle.xlDashDot;
					break;

				case "DASHDOTDOT":
					xls = XlLineStyle.xlDashDotDot;
					break;

				case "DOT":
					xls = XlLineStyle.xlDot;
					break;

				case "DOUBLE":
					xls = XlLineStyle.xlDouble;
					break;

				case "NONE":
					xls = XlLineStyle.xlLineStyleNone;
					break;

				case "SLANTDASHDOT":
					xls = XlLineStyle.xlSlantDashDot;
					break;

				default:
					xls = XlLineStyle.xlContinuous;
					break;
			}
			return xls;
		}

		/// <summary>
		/// Calls ReleaseComObject until the count reaches zero, so the wrapper lets go however many
		/// references it holds; null and non-COM objects are ignored.
		/// </summary>
		private void ComReleaser(Object obj)
		{
			if (obj == null)
				return;

			int intReleased;
			do
			{
				intReleased = Marshal.IsComObject(obj) ? Marshal.ReleaseComObject(obj) : 0;
			}
			while(intReleased > 0);
		}

		/// <summary>
		/// Releases the Workbooks wrapper before the Application wrapper, then collects and waits
		/// for finalizers. Quit is not called here, so the visible Excel instance stays open.
		/// </summary>
		private void CleanupExcelRefs()
		{
			ComReleaser(m_XLWBs);
			ComReleaser(m_XLApp);

			m_XLWBs = null;
			m_XLApp = null;

			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

	}

	/// <summary>
	/// GetRepTable uses member names as database table names, through ToString.
	/// </summary>
	public enum LFRepTables
	{Alert, LFR}
}
