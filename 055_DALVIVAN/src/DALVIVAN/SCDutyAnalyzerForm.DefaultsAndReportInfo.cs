/*
 * Sets up the short-circuit duty analyzer form's default selections and reads study data from a
 * report database. InitializeLocalVariables fills flag arrays for each device and standard, sets
 * the alert defaults, then loads saved settings and updates the dialog. GetInfoSetting and
 * GetResultSetting pick one of those arrays from m_DeviceType and m_ANSI. The exchange methods
 * copy between the chosen array and the form's check boxes in either direction. The report methods
 * open the report over OLE DB, read header, version, study case and summary rows, and fill an
 * SCDAStudyReport with the device data that matches m_DeviceType, m_ANSI and m_3Phase.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace DALVIVAN
{
	public partial class SCDutyAnalyzerForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Gives the state fields their starting values before the XML read and the dialog update
		/// that end the method. The exchange and report methods below read m_ANSI, m_3Phase,
		/// m_DeviceType and the arrays set here.
		/// </summary>
		protected void InitializeLocalVariables()
		{
			//update variables
			m_ANSI = Module1.cqyi(Module1.cxyn()) == 1;
			// m_ANSI, set above, is true only when Module1.cqyi returns exactly 1 for the value
			// from Module1.cxyn; any other result selects the IEC arrays throughout this class.
			// Three-phase is the starting mode, and Gen CB settings exist only while both flags
			// are true.
			m_3Phase = true;
			m_ActiveProject = true;
			m_SelectionDevice = true;
			m_DeviceType = DALVIVAN.SCDADeviceType.SCDASKIBusNM;

			//******************
			//Bus: Information
			m_BusInfoAnsi = new bool[3];
			// Each Info array's length sets how many check boxes DoInfoCtrlExchange copies.
			// infoCheckBoxes must hold at least as many entries as the longest array here, which
			// is six for ANSI LVCB and fuse, or the copy runs past its end.
			m_BusInfoAnsi[0] = true;
			m_BusInfoAnsi[1] = false;
			m_BusInfoAnsi[2] = false;

			//Bus: Result
			m_BusResultAnsi = new bool[6];
			// Every ANSI bus result entry starts checked. Most other result arrays start with a
			// single entry set, and the IEC switch result array starts with none.
			m_BusResultAnsi[0] = true;
			m_BusResultAnsi[1] = true;
			m_BusResultAnsi[2] = true;
			m_BusResultAnsi[3] = true;
			m_BusResultAnsi[4] = true;
			m_BusResultAnsi[5] = true;
			// Each result array is paired with an Opt enum value; GetResultSetting hands back both
			// together, with the enum cast to int.
			m_BusResultAnsiOpt = DALVIVAN.SCDAANSIBusResults.SCDAANSIBusResultRequired;

			//HVCB: Information
			m_HVCBInfoAnsi = new bool[5];
			m_HVCBInfoAnsi[0] = true;
			m_HVCBInfoAnsi[1] = false;
			m_HVCBInfoAnsi[2] = false;
			m_HVCBInfoAnsi[3] = false;
			m_HVCBInfoAnsi[4] = false;

			//HVCB: Result
			m_HVCBResultAnsi = new bool[8];
			//required by default for ANSI HVCB
			m_HVCBResultAnsi[0] = false;
			// Index 4 is the only entry set here; the ANSI Gen CB result array below has the same
			// length and the same single entry set.
			m_HVCBResultAnsi[1] = false;
			m_HVCBResultAnsi[2] = false;
			m_HVCBResultAnsi[3] = false;
			m_HVCBResultAnsi[4] = true;
			m_HVCBResultAnsi[5] = false;
			m_HVCBResultAnsi[6] = false;
			m_HVCBResultAnsi[7] = false;
			m_HVCBResultAnsiOpt = DALVIVAN.SCDAANSIHVCBResults.SCDAANSIHVCBIntermittentRequired;

			//LVCB: Information
			m_LVCBInfoAnsi = new bool[6];
			m_LVCBInfoAnsi[0] = true;
			m_LVCBInfoAnsi[1] = false;
			m_LVCBInfoAnsi[2] = false;
			m_LVCBInfoAnsi[3] = false;
			m_LVCBInfoAnsi[4] = false;
			m_LVCBInfoAnsi[5] = false;

			//LVCB: Result
			m_LVCBResultAnsi = new bool[4];
			m_LVCBResultAnsi[0] = true;
			m_LVCBResultAnsi[1] = false;
			m_LVCBResultAnsi[2] = false;
			m_LVCBResultAnsi[3] = false;
			m_LVCBResultAnsiOpt = DALVIVAN.SCDAANSILVCBResults.SCDAANSILVCBRequired;

			//FUSE: Information
			m_FuseInfoAnsi = new bool[6];
			m_FuseInfoAnsi[0] = true;
			m_FuseInfoAnsi[1] = false;
			m_FuseInfoAnsi[2] = false;
			m_FuseInfoAnsi[3] = false;
			m_FuseInfoAnsi[4] = false;
			m_FuseInfoAnsi[5] = false;

			//FUSE: Result
			m_FuseResultAnsi = new bool[4];
			m_FuseResultAnsi[0] = true;
			m_FuseResultAnsi[1] = false;
			m_FuseResultAnsi[2] = false;
			m_FuseResultAnsi[3] = false;
			m_FuseResultAnsiOpt = DALVIVAN.SCDAANSIFuseResults.SCDAANSIFuseRequired;

			//SWITCH: Information
			m_SwitchInfoAnsi = new bool[3];
			m_SwitchInfoAnsi[0] = true;
			m_SwitchInfoAnsi[1] = false;
			m_SwitchInfoAnsi[2] = false;

			//SWITCH: Result
			m_SwitchResultAnsi = new bool[3];
			m_SwitchResultAnsi[0] = true;
			m_SwitchResultAnsi[1] = false;
			m_SwitchResultAnsi[2] = false;
			m_SwitchResultAnsiOpt = DALVIVAN.SCDAANSISwitchResults.SCDAANSISwitchResultRequired;

			//Generator CB: Information
			m_GenCBInfoAnsi = new bool[3];
			m_GenCBInfoAnsi[0] = true;
			m_GenCBInfoAnsi[1] = false;
			m_GenCBInfoAnsi[2] = false;

			//Generator CB: Result
			m_GenCBResultAnsi = new bool[8];
			m_GenCBResultAnsi[0] = false;
			m_GenCBResultAnsi[1] = false;
			m_GenCBResultAnsi[2] = false;
			m_GenCBResultAnsi[3] = false;
			m_GenCBResultAnsi[4] = true;
			m_GenCBResultAnsi[5] = false;
			m_GenCBResultAnsi[6] = false;
			m_GenCBResultAnsi[7] = false;
			m_GenCBResultAnsiOpt = DALVIVAN.SCDAANSIGenCBResults.SCDAANSIGenCBIntermittentRequired;

			//Generator CB: Source
			m_GenCBSourceAnsi = new bool[6];
			// Only the first of the six source flags starts set. DoGenCBSourceGenPFCtrlExchange
			// turns this first flag back on whenever it finds all six clear.
			m_GenCBSourceAnsi[0] = true;
			m_GenCBSourceAnsi[1] = false;
			m_GenCBSourceAnsi[2] = false;
			m_GenCBSourceAnsi[3] = false;
			m_GenCBSourceAnsi[4] = false;
			m_GenCBSourceAnsi[5] = false;

			//******************
			//Bus: Information
			m_BusInfoIec = new bool[3];
			// The IEC arrays mirror the ANSI set but with different lengths, and there is no IEC
			// Gen CB set. Because of that, Gen CB lookups give null while m_ANSI is false.
			m_BusInfoIec[0] = true;
			m_BusInfoIec[1] = false;
			m_BusInfoIec[2] = false;
			//Bus: Result
			m_BusResultIec = new bool[3];
			m_BusResultIec[0] = false;
			m_BusResultIec[1] = true;
			m_BusResultIec[2] = false;
			m_BusResultIecOpt = DALVIVAN.SCDAIECBusResults.SCDAIECBusSThenIb;

			//HVCB: Information
			m_HVCBInfoIec = new bool[4];
			m_HVCBInfoIec[0] = true;
			m_HVCBInfoIec[1] = false;
			m_HVCBInfoIec[2] = false;
			m_HVCBInfoIec[3] = false;
			//HVCB: Result
			m_HVCBResultIec = new bool[7];
			//required by default for IEC HVCB
			m_HVCBResultIec[0] = false;
			m_HVCBResultIec[1] = false;
			m_HVCBResultIec[2] = true;
			m_HVCBResultIec[3] = false;
			m_HVCBResultIec[4] = false;
			m_HVCBResultIec[5] = false;
			m_HVCBResultIec[6] = false;
			m_HVCBResultIecOpt = DALVIVAN.SCDAIECHVCBResults.SCDAIECHVCBRequired;

			//LVCB: Information
			m_LVCBInfoIec = new bool[5];
			m_LVCBInfoIec[0] = true;
			m_LVCBInfoIec[1] = false;
			m_LVCBInfoIec[2] = false;
			m_LVCBInfoIec[3] = false;
			m_LVCBInfoIec[4] = false;
			//LVCB: Result
			m_LVCBResultIec = new bool[7];
			//required by default for IEC LVCB
			m_LVCBResultIec[0] = false;
			m_LVCBResultIec[1] = false;
			m_LVCBResultIec[2] = true;
			m_LVCBResultIec[3] = false;
			m_LVCBResultIec[4] = false;
			m_LVCBResultIec[5] = false;
			m_LVCBResultIec[6] = false;
			m_LVCBResultIecOpt = DALVIVAN.SCDAIECLVCBResults.SCDAIECLVCBRequired;

			//FUSE: Information
			m_FuseInfoIec = new bool[4];
			m_FuseInfoIec[0] = true;
			m_FuseInfoIec[1] = false;
			m_FuseInfoIec[2] = false;
			m_FuseInfoIec[3] = false;
			//FUSE: Result
			m_FuseResultIec = new bool[5];
			m_FuseResultIec[0] = false;
			m_FuseResultIec[1] = false;
			m_FuseResultIec[2] = true;
			m_FuseResultIec[3] = false;
			m_FuseResultIec[4] = false;
			m_FuseResultIecOpt = DALVIVAN.SCDAIECFuseResults.SCDAIECFuseRequired;

			//SWITCH: Information
			m_SwitchInfoIec = new bool[4];
			m_SwitchInfoIec[0] = true;
			m_SwitchInfoIec[1] = false;
			m_SwitchInfoIec[2] = false;
			m_SwitchInfoIec[3] = false;
			//SWITCH: Result
			m_SwitchResultIec = new bool[2];
			// Both IEC switch result entries start clear, but the option value still carries a
			// default.
			m_SwitchResultIec[0] = false;
			m_SwitchResultIec[1] = false;
			m_SwitchResultIecOpt = DALVIVAN.SCDAIECSwitchResults.SCDAIECSwitchIbOnly;

			//Default Settings
			m_CurrentUnit = 1;
			m_VoltageUnit = 1;

			//alert: critical
			m_AlertCriChk = true;
			m_AlertCriVal = 100.0f;
			m_AlertCriColor = System.Drawing.Color.Red;

			//alert: magnitude
			m_AlertMagChk = true;
			m_AlertMagVal = 95.0f;
			m_AlertMagColor = System.Drawing.Color.Magenta;

			//alert: others
			m_WorstCaseChk = false;
			m_PrevInWorstCase = false;
			m_SkipNonAlertedChk = false;


			//read settings from XML file
			GetSCDutyAnalyzerSettingsFromXML();

			// The hard-coded values come first, so any field the XML read leaves alone keeps them.
			// The dialog is updated last, so it sees the values that result from both.
			DoDataExchange(false);

		}


		/// <summary>
		/// Copies between the Info array for the current device and standard and infoCheckBoxes:
		/// false fills the check boxes, true reads them back. GetInfoSetting returns the field
		/// array itself, so saving writes straight into fields such as m_BusInfoAnsi. On null, as
		/// for Gen CB outside ANSI three-phase, nothing is copied. Boxes past the array length are
		/// never touched; for the three-entry bus array only boxes 0 to 2 change.
		/// </summary>
		protected void DoInfoCtrlExchange([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool bSave)
		{
			bool[] ainfoSet = GetInfoSetting();

			if ((ainfoSet != null)) {
				//data to dialog
				if (!bSave) {
					short k;
					for (k = 0; k <= ainfoSet.Length - 1; k++) {
						infoCheckBoxes[k].Checked = ainfoSet[k];
					}
				} else {
					//dialog to data
					short j;
					for (j = 0; j <= ainfoSet.Length - 1; j++) {
						ainfoSet[j] = infoCheckBoxes[j].Checked;
					}

				}
			}

		}


		/// <summary>
		/// Moves the Gen CB source flags between m_GenCBSourceAnsi and genCBSourceCheckBoxes, using
		/// the ANSI array whatever m_ANSI or m_3Phase hold. Loading also repairs the stored array
		/// when no flag is set. Saving copies the check boxes back as they are, so an all-clear
		/// selection can be stored; it is only repaired on the next load.
		/// </summary>
		protected void DoGenCBSourceGenPFCtrlExchange([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool bSave)
		{
			bool[] aSourceSet = m_GenCBSourceAnsi;

			if ((aSourceSet != null)) {
				//data to dialog
				if (!bSave) {
					short j;
					bool bOtherSelected = false;

					//check 1st item
					for (j = 0; j <= aSourceSet.Length - 1; j++) {
						// The search looks only at entries after the first, skipping j equal to 0,
						// and stops at the first set flag. With {F,F,T,F,F,F} it stops at index 2
						// with bOtherSelected true, and entry 0 stays as it is.
						if (j > 0 && aSourceSet[j] == true) {
							bOtherSelected = true;
							break;
						}
					}
					//default select top item if nothing is selected
					if (!bOtherSelected && aSourceSet[0] == false) {
						// Only an all-clear array reaches this line: {F,F,F,F,F,F} becomes
						// {T,F,F,F,F,F}. The change is kept in the field, not just shown in the
						// dialog.
						aSourceSet[0] = true;
					}

					for (j = 0; j <= aSourceSet.Length - 1; j++) {
						genCBSourceCheckBoxes[j].Checked = aSourceSet[j];
					}
				} else {
					//dialog to data
					short k;
					// The loop is bounded by the field's own length, so genCBSourceCheckBoxes
					// needs at least that many entries.
					for (k = 0; k <= m_GenCBSourceAnsi.Length - 1; k++) {
						m_GenCBSourceAnsi[k] = genCBSourceCheckBoxes[k].Checked;
					}

				}
			}

		}


		/// <summary>
		/// Maps m_DeviceType and m_ANSI to one Info field and returns that array itself, so callers
		/// that write into it change the stored settings. Gen CB gives an array only when m_ANSI
		/// and m_3Phase are both true; otherwise it gives null. An IEC HVCB selection, for example,
		/// returns m_HVCBInfoIec with its four entries.
		/// </summary>
		protected bool[] GetInfoSetting()
		{
			bool[] ainfoSet = null;
			switch (m_DeviceType) {
				//Bus
				case DALVIVAN.SCDADeviceType.SCDASKIBusNM:
					if (m_ANSI) {
						ainfoSet = m_BusInfoAnsi;
					} else {
						ainfoSet = m_BusInfoIec;
					}
					break;
				//HVCB
				case DALVIVAN.SCDADeviceType.SCDASKIHVCBNM:
					if (m_ANSI) {
						ainfoSet = m_HVCBInfoAnsi;
					} else {
						ainfoSet = m_HVCBInfoIec;
					}
					break;
				//LVCB
				case DALVIVAN.SCDADeviceType.SCDASKILVCBNM:
					if (m_ANSI) {
						ainfoSet = m_LVCBInfoAnsi;
					} else {
						ainfoSet = m_LVCBInfoIec;
					}
					break;
				//Fuse
				case DALVIVAN.SCDADeviceType.SCDASKIFuseNM:
					if (m_ANSI) {
						ainfoSet = m_FuseInfoAnsi;
					} else {
						ainfoSet = m_FuseInfoIec;
					}
					break;
				//Switch
				case DALVIVAN.SCDADeviceType.SCDASKISwitchNM:
					if (m_ANSI) {
						ainfoSet = m_SwitchInfoAnsi;
					} else {
						ainfoSet = m_SwitchInfoIec;
					}
					break;
				//Gen. CB
				case DALVIVAN.SCDADeviceType.SCDASKIGenCBNM:
					// This is the only case that tests m_3Phase. With IEC or single-phase, null is
					// returned, and DoInfoCtrlExchange then copies nothing.
					if (m_ANSI && m_3Phase) {
						ainfoSet = m_GenCBInfoAnsi;
					}

					break;
				// Device types without a case reuse the bus settings of the active standard rather
				// than returning null.
				default:
					if (m_ANSI) {
						ainfoSet = m_BusInfoAnsi;
					} else {
						ainfoSet = m_BusInfoIec;
					}
					break;
			}

			return ainfoSet;
		}


		/// <summary>
		/// Performs the same lookup as GetInfoSetting for the Result arrays, and also writes the
		/// matching option enum as an int through resultOpt. The caller must pass a valid pointer,
		/// which is why the method is unsafe. For ANSI LVCB, for example, it returns
		/// m_LVCBResultAnsi and writes (int)m_LVCBResultAnsiOpt.
		/// </summary>
		unsafe protected bool[] GetResultSetting(int * resultOpt)
		{
			bool[] aResultSet = null;
			*resultOpt = 0;

			// resultOpt was set to 0 above, so the Gen CB case outside ANSI three-phase returns
			// null together with 0.
			switch (m_DeviceType) {
				//Bus
				case DALVIVAN.SCDADeviceType.SCDASKIBusNM:
					if (m_ANSI) {
						aResultSet = m_BusResultAnsi;
						*resultOpt = (int)m_BusResultAnsiOpt;
					} else {
						aResultSet = m_BusResultIec;
						*resultOpt = (int)m_BusResultIecOpt;
					}
					break;
				//HVCB
				case DALVIVAN.SCDADeviceType.SCDASKIHVCBNM:
					if (m_ANSI) {
						aResultSet = m_HVCBResultAnsi;
						*resultOpt = (int)m_HVCBResultAnsiOpt;
					} else {
						aResultSet = m_HVCBResultIec;
						*resultOpt = (int)m_HVCBResultIecOpt;
					}
					break;
				//LVCB
				case DALVIVAN.SCDADeviceType.SCDASKILVCBNM:
					if (m_ANSI) {
						aResultSet = m_LVCBResultAnsi;
						*resultOpt = (int)m_LVCBResultAnsiOpt;
					} else {
						aResultSet = m_LVCBResultIec;
						*resultOpt = (int)m_LVCBResultIecOpt;
					}
					break;
				//Fuse
				case DALVIVAN.SCDADeviceType.SCDASKIFuseNM:
					if (m_ANSI) {
						aResultSet = m_FuseResultAnsi;
						*resultOpt = (int)m_FuseResultAnsiOpt;
					} else {
						aResultSet = m_FuseResultIec;
						*resultOpt = (int)m_FuseResultIecOpt;
					}
					break;
				//Switch
				case DALVIVAN.SCDADeviceType.SCDASKISwitchNM:
					if (m_ANSI) {
						aResultSet = m_SwitchResultAnsi;
						*resultOpt = (int)m_SwitchResultAnsiOpt;
					} else {
						aResultSet = m_SwitchResultIec;
						*resultOpt = (int)m_SwitchResultIecOpt;
					}
					break;
				//Gen. CB
				case DALVIVAN.SCDADeviceType.SCDASKIGenCBNM:
					if (m_ANSI && m_3Phase) {
						aResultSet = m_GenCBResultAnsi;
						*resultOpt = (int)m_GenCBResultAnsiOpt;
					}

					break;
				default:
					if (m_ANSI) {
						aResultSet = m_BusResultAnsi;
						*resultOpt = (int)m_BusResultAnsiOpt;
					} else {
						aResultSet = m_BusResultIec;
						*resultOpt = (int)m_BusResultIecOpt;
					}
					break;
			}
			return aResultSet;
		}


		/// <summary>
		/// Reads the project name from FileN in the report's Headr table; ExecuteScalar gives the
		/// first column of the first row only. Returns null for a null or empty name, or after a
		/// failure, which also shows a message box. With no rows or a DBNull value,
		/// Convert.ToString yields an empty string, so the result is "" rather than null.
		/// </summary>
		protected string GetReportProjectName(string rptName)
		{
			string strProjName = null;

			if ((rptName != null) && rptName.Length > 0) {
				OleDbConnection DB = null;
				OleDbCommand cmd;

				try {
					//Open database according to cPath only
					DB = new OleDbConnection(GetConnectionString(rptName, false));
					DB.Open();

					cmd = new OleDbCommand();
					cmd.Connection = DB;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "SELECT FileN FROM Headr";

					strProjName = Convert.ToString(cmd.ExecuteScalar());
					strProjName = strProjName.Trim();
				} catch (Exception ex) {
					string sMsg = string.Format("Error: Failed to retrieve project name from report {0}.\n{1}", rptName, ex.Message);
					MessageBox.Show(this, sMsg, "Short Circuit Duty Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				} finally {
					DB.Close();
				}
			}

			return strProjName;
		}


		/// <summary>
		/// Reads Version from the report's DBVersion table as an int. It returns 0 for a null or
		/// empty name, for no rows (Convert.ToInt32 turns a null scalar into 0), and after any
		/// failure, which also shows a message. A DBNull value cannot be converted and lands in
		/// that failure path.
		/// </summary>
		protected int GetReportDBVersion(string rptName)
		{
			int iVer = 0;
			if ((rptName != null) && rptName.Length > 0) {
				OleDbConnection DB = null;
				OleDbCommand cmd;

				try {
					//Open database according to cPath only
					DB = new OleDbConnection(GetConnectionString(rptName, false));
					DB.Open();

					cmd = new OleDbCommand();
					cmd.Connection = DB;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "SELECT Version FROM DBVersion";

					iVer = System.Convert.ToInt32(cmd.ExecuteScalar());
				} catch (Exception ex) {
					string sMsg = string.Format("Error: Failed to retrieve project DB version from report {0}.\n{1}", rptName, ex.Message);
					MessageBox.Show(this, sMsg, "Short Circuit Duty Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				} finally {
					DB.Close();
				}
			}

			return iVer;
		}


		/// <summary>
		/// Builds an SCDAGeneralData from the first row of ISCStudyCase and the first row of
		/// Isummary, using one connection and one command. The result is never null; after an empty
		/// name or a failure it holds what the new object held plus any fields already read. A
		/// negative ordinal from GetColumnOrdinal, or a DBNull value, gives "" for text fields and
		/// 0 for numbers.
		/// </summary>
		protected SCDAGeneralData GetReportGeneralData(string rptName, int dbVersion)
		{
			SCDAGeneralData gData = new SCDAGeneralData();

			if ((rptName != null) && rptName.Length > 0) {
				OleDbConnection DB = null;
				OleDbCommand cmd;
				OleDbDataReader rds;
				int iCol;

				try {
					//Open database according to cPath only
					DB = new OleDbConnection(GetConnectionString(rptName, false));
					DB.Open();

					cmd = new OleDbCommand();
					cmd.Connection = DB;
					cmd.CommandType = CommandType.Text;
					cmd.CommandText = "SELECT * FROM ISCStudyCase";

					//Set as read-only
					rds = cmd.ExecuteReader(CommandBehavior.SingleResult);

					// Columns are found by name, so their order in the table does not matter. Only
					// the first study case row is used; with no rows every study case field stays
					// as constructed.
					if (rds.Read()) {
						//StudyCase ID
						iCol = GetColumnOrdinal(rds, "ID");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.caseID = Convert.ToString(rds.GetValue(iCol)).Trim();
						} else {
							gData.caseID = "";
						}
						//StudyType
						iCol = GetColumnOrdinal(rds, "StudyType");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.studyType = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.studyType = 0;
						}
						//Revision
						iCol = GetColumnOrdinal(rds, "Revision");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.revision = Convert.ToString(rds.GetValue(iCol)).Trim();
						} else {
							gData.revision = "";
						}
						//Config
						iCol = GetColumnOrdinal(rds, "Config");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.config = Convert.ToString(rds.GetValue(iCol)).Trim();
						} else {
							gData.config = "";
						}
						//PreFaultMethod
						iCol = GetColumnOrdinal(rds, "PreFaultMetod");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.preFaultMethod = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.preFaultMethod = 0;
						}
						//PreFaultPercentage
						iCol = GetColumnOrdinal(rds, "PreFault%");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							// Convert.ToInt32 rounds a fractional stored value to the nearest
							// integer, with halves going to even: 97.5 becomes 98 and 96.5 becomes
							// 96.
							gData.preFaultPercent = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.preFaultPercent = 0;
						}
						//cabOLMVmtr
						iCol = GetColumnOrdinal(rds, "CabOLMVmtr");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.cabOLMVmtr = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.cabOLMVmtr = 0;
						}
						//cabOLLVmtr
						iCol = GetColumnOrdinal(rds, "CabOLLVmtr");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.cabOLLVmtr = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.cabOLLVmtr = 0;
						}
						//MachineXoverR
						iCol = GetColumnOrdinal(rds, "MachineXoverR");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.machineXoverR = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.machineXoverR = 0;
						}
						//PD Duty
						iCol = GetColumnOrdinal(rds, "PDDuty");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.PDDuty = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.PDDuty = 0;
						}

						//Standard
						iCol = GetColumnOrdinal(rds, "Standard");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.standard = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.standard = 0;
						}
						//AdjacentIntermittentkA
						iCol = GetColumnOrdinal(rds, "AdjIntkA");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.adjIntkA = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.adjIntkA = 0;
						}
						//ANSIHVCBCLMethod
						iCol = GetColumnOrdinal(rds, "ANSIHVCBCLMethod");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.ansiHVCBCLMethod = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.ansiHVCBCLMethod = 0;
						}
						//MCCBMFMethod
						iCol = GetColumnOrdinal(rds, "MCCBMFMethod");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.mccBMFMethod = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.mccBMFMethod = 0;
						}
						//CFact2
						iCol = GetColumnOrdinal(rds, "CFact2");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							// The CFact values go through Convert.ToSingle, so their fractions are
							// kept, unlike the integer fields above.
							gData.CFact2 = Convert.ToSingle(rds.GetValue(iCol));
						} else {
							gData.CFact2 = 0;
						}
						//CFact3
						iCol = GetColumnOrdinal(rds, "CFact3");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.CFact3 = Convert.ToSingle(rds.GetValue(iCol));
						} else {
							gData.CFact3 = 0;
						}
						//CFact4
						iCol = GetColumnOrdinal(rds, "CFact4");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.CFact4 = Convert.ToSingle(rds.GetValue(iCol));
						} else {
							gData.CFact4 = 0;
						}
						//IEC Method
						iCol = GetColumnOrdinal(rds, "IECMethod");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.IECMethod = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.IECMethod = 0;
						}
						//IECLVCmaxOption
						iCol = GetColumnOrdinal(rds, "IECLVCmaxOption");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.IECLVCmaxOption = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.IECLVCmaxOption = 0;
						}
						//IECLVCBBreakingRating
						iCol = GetColumnOrdinal(rds, "IECLVCBBreakingRating");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.IECLVCBBreakingRating = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.IECLVCBBreakingRating = 0;
						}
					}
					// The reader must be closed before the same command runs the next query,
					// because an open data reader keeps its connection busy.
					rds.Close();

					//read ISummary table
					cmd.CommandText = "SELECT * FROM Isummary";
					// The Isummary query reuses cmd and its open connection; when Isummary has no
					// rows, the counts stay at their constructed values.
					rds = cmd.ExecuteReader(CommandBehavior.SingleResult);

					if (rds.Read()) {
						//Bus Total
						iCol = GetColumnOrdinal(rds, "BusTotal");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.busTotal = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.busTotal = 0;
						}
						//Bch Total
						iCol = GetColumnOrdinal(rds, "BrchTotal");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.brchTotal = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.brchTotal = 0;
						}
						//synGen Total
						iCol = GetColumnOrdinal(rds, "SynGen");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.synGen = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.synGen = 0;
						}
						//Utility Total
						iCol = GetColumnOrdinal(rds, "Utility");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.utility = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.utility = 0;
						}
						//mach Total
						iCol = GetColumnOrdinal(rds, "MachTotal");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.machTotal = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.machTotal = 0;
						}
						//Cap Total
						iCol = GetColumnOrdinal(rds, "Cap");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.cap = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.cap = 0;
						}
						//Static Total
						iCol = GetColumnOrdinal(rds, "StaticLoad");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.staticLoad = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.staticLoad = 0;
						}
						//Load Total
						iCol = GetColumnOrdinal(rds, "LumpLoad");
						if (iCol >= 0 && !rds.IsDBNull(iCol)) {
							gData.lumpLoad = Convert.ToInt32(rds.GetValue(iCol));
						} else {
							gData.lumpLoad = 0;
						}
					}
					rds.Close();

				} catch (Exception ex) {
					// The method still returns gData after this message, with whatever fields were
					// read before the failure.
					string sMsg = string.Format("Error: Failed to retrieve general data from report {0}.\n{1}", rptName, ex.Message);
					MessageBox.Show(this, sMsg, "Short Circuit Duty Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				} finally {
					DB.Close();
				}
			}

			return gData;
		}


		/// <summary>
		/// Fills the device data field of theRpt chosen by m_DeviceType, m_ANSI and m_3Phase,
		/// passing rptName and dbVersion to the matching reader. Other data fields are left as they
		/// were, and a null report changes nothing. An IEC HVCB selection in single-phase mode, for
		/// example, sets only hvcbIEC1PhData from GetHVCBIECData with false.
		/// </summary>
		protected void GetReportDeviceDataSet(ref SCDAStudyReport theRpt)
		{
			if ((theRpt != null)) {


				//When add new device type, add new case and case data retrieve function
				switch (m_DeviceType) {
					case DALVIVAN.SCDADeviceType.SCDASKIBusNM:
						if (m_ANSI) {
							if (m_3Phase) {
								// ANSI bus uses separate three-phase and single-phase readers,
								// while IEC bus uses one reader with a phase flag.
								theRpt.busANSI3PhData = GetBusANSI3PhData(theRpt.rptName, theRpt.dbVersion);
							} else {
								theRpt.busANSI1PhData = GetBusANSI1PhData(theRpt.rptName, theRpt.dbVersion);
							}
						} else //IEC
						 {
							if (m_3Phase) {
								theRpt.busIEC3PhData = GetBusIECData(theRpt.rptName, theRpt.dbVersion, true);
							} else {
								theRpt.busIEC1PhData = GetBusIECData(theRpt.rptName, theRpt.dbVersion, false);
							}
						}
						break;
					case DALVIVAN.SCDADeviceType.SCDASKIHVCBNM:
						if (m_ANSI) {
							if (m_3Phase) {
								theRpt.hvcbANSI3PhData = GetHVCBANSIData(theRpt.rptName, theRpt.dbVersion, true);
							} else {
								theRpt.hvcbANSI1PhData = GetHVCBANSIData(theRpt.rptName, theRpt.dbVersion, false);
							}
						} else //IEC
						 {
							if (m_3Phase) {
								theRpt.hvcbIEC3PhData = GetHVCBIECData(theRpt.rptName, theRpt.dbVersion, true);
							} else {
								theRpt.hvcbIEC1PhData = GetHVCBIECData(theRpt.rptName, theRpt.dbVersion, false);
							}
						}
						break;
					case DALVIVAN.SCDADeviceType.SCDASKILVCBNM:
					// Gen CB falls through to the LVCB case and always loads the LVCB data for the
					// active standard and phase. In ANSI three-phase mode it also loads
					// genCBANSI3PhData first, so two fields of theRpt change.
					case DALVIVAN.SCDADeviceType.SCDASKIGenCBNM:
						//Gen CB results are in LVCB table
						if (m_DeviceType == DALVIVAN.SCDADeviceType.SCDASKIGenCBNM && m_ANSI && m_3Phase) {
							theRpt.genCBANSI3PhData = GetGenCBANSI3PhData(theRpt.rptName, theRpt.dbVersion);
						}
						if (m_ANSI)
							//ANSI
						 {
							if (m_3Phase) {
								theRpt.lvcbANSI3PhData = GetLVCBANSIData(theRpt.rptName, theRpt.dbVersion, true);
							} else {
								theRpt.lvcbANSI1PhData = GetLVCBANSIData(theRpt.rptName, theRpt.dbVersion, false);
							}
						} else //IEC
						 {
							if (m_3Phase) {
								theRpt.lvcbIEC3PhData = GetLVCBIECData(theRpt.rptName, theRpt.dbVersion, true);
							} else {
								theRpt.lvcbIEC1PhData = GetLVCBIECData(theRpt.rptName, theRpt.dbVersion, false);
							}
						}
						break;
					case DALVIVAN.SCDADeviceType.SCDASKIFuseNM:
						if (m_ANSI) {
							if (m_3Phase) {
								theRpt.fuseANSI3PhData = GetFUSEANSIData(theRpt.rptName, theRpt.dbVersion, true);
							} else {
								theRpt.fuseANSI1PhData = GetFUSEANSIData(theRpt.rptName, theRpt.dbVersion, false);
							}
						} else //IEC
						 {
							if (m_3Phase) {
								theRpt.fuseIEC3PhData = GetFUSEIECData(theRpt.rptName, theRpt.dbVersion, true);
							} else {
								theRpt.fuseIEC1PhData = GetFUSEIECData(theRpt.rptName, theRpt.dbVersion, false);
							}
						}
						break;
					case DALVIVAN.SCDADeviceType.SCDASKISwitchNM:
						if (m_ANSI) {
							if (m_3Phase) {
								theRpt.switchANSI3PhData = GetSWITCHANSIData(theRpt.rptName, theRpt.dbVersion, true);
							} else {
								theRpt.switchANSI1PhData = GetSWITCHANSIData(theRpt.rptName, theRpt.dbVersion, false);
							}
						} else //IEC
						 {
							if (m_3Phase) {
								theRpt.switchIEC3PhData = GetSWITCHIECData(theRpt.rptName, theRpt.dbVersion, true);
							} else {
								theRpt.switchIEC1PhData = GetSWITCHIECData(theRpt.rptName, theRpt.dbVersion, false);
							}
						}
						break;
					// Unlike GetInfoSetting and GetResultSetting, a device type without a case
					// does not fall back to bus, and no data is loaded.
					default:
						break;
				}
			}

		}

	}
}
