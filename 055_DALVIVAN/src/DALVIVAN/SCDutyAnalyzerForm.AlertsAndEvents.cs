/*
 * Turns short-circuit results into alert levels and handles the analyzer form's option controls,
 * alert edits and closing. ResultValueAlertType picks a result and its rating from a typed data
 * record, using the device type, the ANSI or IEC mode and the result choice. It then compares the
 * result, as a percentage of the rating, against the alert thresholds. The radio and check
 * handlers store the chosen option in form fields and reload data through LoadData. The key
 * handlers share m_AlertEdtNonNumberEntered: KeyDown decides whether a key is rejected and
 * KeyPress rejects it. FormClosingCheck cancels any close while canClose is false; OK and Cancel
 * set canClose before asking Module1 to close the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MelraTo;
using ZalvaDor;
using FenbeRex;

namespace DALVIVAN
{
	public partial class SCDutyAnalyzerForm : System.Windows.Forms.Form
	{
		#region Events
		/// <summary>
		/// Returns the alert level for one record and one result choice. resultType is read as the
		/// ANSI or IEC result enum of the given device type, so the same number means different
		/// results under each standard. Any of these leaves resultValue NaN and yields
		/// SCADAlertNone: a record of the wrong concrete type (the as-cast gives null), an
		/// unmatched device type or result choice, or a NaN result.
		/// </summary>
		protected SCADAlertType ResultValueAlertType(SCDADataBase dataRecord, int devType, int resultType)
		{
			SCADAlertType alertType = SCADAlertType.SCADAlertNone;
			if (dataRecord == null)
				return SCADAlertType.SCADAlertNone;
			// There is nothing to compute when neither alert check is on.
			if (!m_AlertCriChk && !m_AlertMagChk)
				return SCADAlertType.SCADAlertNone;

			// NaN marks that no result pair was chosen; both values stay NaN unless a case below
			// assigns them.
			float resultValue = float.NaN;
			float ratedValue = float.NaN;
			
			switch (devType)
			{
				case (int)SCDADeviceType.SCDADeviceTypeBUS:
					if (m_ANSI)
					{
						SCDAANSIBusData aBusData = dataRecord as SCDAANSIBusData;
						if (aBusData != null)
						{
							switch (resultType)
							{
								case (int)SCDAANSIBusResults.SCDAANSIBusResultsSymmetrical:
									// Symmetrical is used only below 1.0 NomkV and Peak only at or
									// above it, so a bus record yields at most one of the two.
									if (!float.IsNaN(aBusData.SymmkA) && aBusData.NomkV < 1.0f)
									{
										resultValue = aBusData.SymmkA;
										ratedValue = aBusData.SymmRatedkA;
									}
									break;
								case (int)SCDAANSIBusResults.SCDAANSIBusResultsAsymmetrical:
									if (!float.IsNaN(aBusData.AsymmkA))
									{
										resultValue = aBusData.AsymmkA;
										ratedValue = aBusData.AsymmRatedkA;
									}
									break;
								case (int)SCDAANSIBusResults.SCDAANSIBusResultsPeak:
									if (!float.IsNaN(aBusData.PeakkA) && aBusData.NomkV >= 1.0f)
									{
										resultValue = aBusData.PeakkA;
										ratedValue = aBusData.PeakRatedkA;
									}
									break;
							}
						}
					}
					else
					{
						SCDAIECBusData aBusData = dataRecord as SCDAIECBusData;
						if (aBusData != null)
						{
							switch (resultType)
							{
								case (int)SCDAIECBusResults.SCDAIECBusResultsipkA:
									if (!float.IsNaN(aBusData.ip))
									{
										resultValue = aBusData.ip;
										ratedValue = aBusData.MakingPeak;
									}
									break;
							}
						}
					}
					break;
				case (int)SCDADeviceType.SCDADeviceTypeHVCB:
					if (m_ANSI)
					{
						SCDAANSIHVCBData aHVCBData = dataRecord as SCDAANSIHVCBData;
						if (aHVCBData != null)
						{
							switch (resultType)
							{
								case (int)SCDAANSIHVCBResults.SCDAANSIHVCBResultsAsymDuty:
									if (!float.IsNaN(aHVCBData.MomAsymmkA))
									{
										resultValue = aHVCBData.MomAsymmkA;
										ratedValue = aHVCBData.MomAsymmRatedkA;
									}
									break;
								case (int)SCDAANSIHVCBResults.SCDAANSIHVCBResultsPeakDuty:
									if (!float.IsNaN(aHVCBData.MomPeakkA))
									{
										resultValue = aHVCBData.MomPeakkA;
										ratedValue = aHVCBData.MomPeakRatedkA;
									}
									break;
								case (int)SCDAANSIHVCBResults.SCDAANSIHVCBResultsIntAdjForm:
									if (!float.IsNaN(aHVCBData.IntAdjSymmkA))
									{
										resultValue = aHVCBData.IntAdjSymmkA;
										ratedValue = aHVCBData.IntAdjSymmRatedkA;
									}
									break;
							}
						}
					}
					else
					{
						SCDAIECHVCBData aHVCBData = dataRecord as SCDAIECHVCBData;
						if (aHVCBData != null)
						{
							switch (resultType)
							{
								case (int)SCDAIECHVCBResults.SCDAIECHVCBResultsipkA:
									if (!float.IsNaN(aHVCBData.ip))
									{
										resultValue = aHVCBData.ip;
										ratedValue = aHVCBData.ratedip;
									}
									break;
								case (int)SCDAIECHVCBResults.SCDAIECHVCBResultsbkAsynmComp:
									if (!float.IsNaN(aHVCBData.Ibsymm))
									{
										resultValue = aHVCBData.Ibsymm;
										ratedValue = aHVCBData.ratedIbsymm;
									}
									break;
								case (int)SCDAIECHVCBResults.SCDAIECHVCBResultsbkAsynmSC:
									if (!float.IsNaN(aHVCBData.Ibasymm))
									{
										resultValue = aHVCBData.Ibasymm;
										ratedValue = aHVCBData.ratedIbasymm;
									}
									break;
								case (int)SCDAIECHVCBResults.SCDAIECHVCBResultsdc:
									if (!float.IsNaN(aHVCBData.Idc))
									{
										resultValue = aHVCBData.Idc;
										ratedValue = aHVCBData.ratedIdc;
									}
									break;
								case (int)SCDAIECHVCBResults.SCDAIECHVCBResultsThermalEnergy:
									if (!float.IsNaN(aHVCBData.ThermalEnergy))
									{
										resultValue = aHVCBData.ThermalEnergy;
										ratedValue = aHVCBData.RatedThermalEnergy;
									}
									break;
							}
						}
					}
					break;
				case (int)SCDADeviceType.SCDADeviceTypeLVCB:
					if (m_ANSI)
					{
						SCDAANSILVCBData aLVCBData = dataRecord as SCDAANSILVCBData;
						if (aLVCBData != null)
						{
							switch (resultType)
							{
								case (int)SCDAANSILVCBResults.SCDAANSILVCBResultsIntAdjForm:
									if (!float.IsNaN(aLVCBData.IntAdjSymmkA))
									{
										resultValue = aLVCBData.IntAdjSymmkA;
										ratedValue = aLVCBData.IntAdjSymmRatedkA;
									}
									break;
							}
						}
					}
					else
					{
						SCDAIECLVCBData aLVCBData = dataRecord as SCDAIECLVCBData;
						if (aLVCBData != null)
						{
							switch (resultType)
							{
								case (int)SCDAIECLVCBResults.SCDAIECLVCBResultsipkA:
									if (!float.IsNaN(aLVCBData.ip))
									{
										resultValue = aLVCBData.ip;
										ratedValue = aLVCBData.ratedip;
									}
									break;
								case (int)SCDAIECLVCBResults.SCDAIECLVCBResultsbkAsynmComp:
									if (!float.IsNaN(aLVCBData.Ibsymm))
									{
										resultValue = aLVCBData.Ibsymm;
										ratedValue = aLVCBData.ratedIbsymm;
									}
									break;
								case (int)SCDAIECLVCBResults.SCDAIECLVCBResultsbkAsynmSC:
									if (!float.IsNaN(aLVCBData.Ibasymm))
									{
										resultValue = aLVCBData.Ibasymm;
										ratedValue = aLVCBData.ratedIbasymm;
									}
									break;
								case (int)SCDAIECLVCBResults.SCDAIECLVCBResultsThermalEnergy:
									if (!float.IsNaN(aLVCBData.ThermalEnergy))
									{
										resultValue = aLVCBData.ThermalEnergy;
										ratedValue = aLVCBData.RatedThermalEnergy;
									}
									break;
							}
						}
					}
					break;
				case (int)SCDADeviceType.SCDADeviceTypeFUSE:
					if (m_ANSI)
					{
						SCDAANSIFUSEData aFUSEData = dataRecord as SCDAANSIFUSEData;
						if (aFUSEData != null)
						{
							switch (resultType)
							{
								case (int)SCDAANSIFuseResults.SCDAANSIFuseResultsIntAdjForm:
									if (!float.IsNaN(aFUSEData.IntAdjSymmkA))
									{
										resultValue = aFUSEData.IntAdjSymmkA;
										ratedValue = aFUSEData.IntAdjSymmRatedkA;
									}
									break;
							}
						}
					}
					else
					{
						SCDAIECFUSEData aFUSEData = dataRecord as SCDAIECFUSEData;
						if (aFUSEData != null)
						{
							switch (resultType)
							{
								case (int)SCDAIECFuseResults.SCDAIECFuseResultsipkA:
									if (!float.IsNaN(aFUSEData.ip))
									{
										resultValue = aFUSEData.ip;
										ratedValue = aFUSEData.ratedip;
									}
									break;
								case (int)SCDAIECFuseResults.SCDAIECFuseResultsbkAsynmSC:
									if (!float.IsNaN(aFUSEData.Ibsymm))
									{
										resultValue = aFUSEData.Ibsymm;
										ratedValue = aFUSEData.ratedIbsymm;
									}
									break;
								case (int)SCDAIECFuseResults.SCDAIECFuseResultsbkAsynmComp:
									if (!float.IsNaN(aFUSEData.Ibasymm))
									{
										resultValue = aFUSEData.Ibasymm;
										ratedValue = aFUSEData.ratedIbasymm;
									}
									break;
							}
						}
					}
					break;
				case (int)SCDADeviceType.SCDADeviceTypeSWITCH:
					if (m_ANSI)
					{
						SCDAANSISWITCHData aSWITCHData = dataRecord as SCDAANSISWITCHData;
						if (aSWITCHData != null)
						{
							switch (resultType)
							{
								case (int)SCDAANSISwitchResults.SCDAANSISwitchResultsMomDuty:
									if (!float.IsNaN(aSWITCHData.MomAsymmkA))
									{
										resultValue = aSWITCHData.MomAsymmkA;
										ratedValue = aSWITCHData.MomAsymmRatedkA;
									}
									break;
							}
						}
					}
					else
					{
						SCDAIECSWITCHData aSWITCHData = dataRecord as SCDAIECSWITCHData;
						if (aSWITCHData != null)
						{
							switch (resultType)
							{
								case (int)SCDAIECSwitchResults.SCDAIECSwitchResultsipkA:
									if (!float.IsNaN(aSWITCHData.ip))
									{
										resultValue = aSWITCHData.ip;
										ratedValue = aSWITCHData.ratedip;
									}
									break;
							}
						}
					}
					break;
			}

			if (!float.IsNaN(resultValue)&&!float.IsNaN(ratedValue))
			{
				// A zero rating gives no alert rather than a division by zero.
				if (ratedValue == 0)
					return SCADAlertType.SCADAlertNone;
				// Percentage of rating: for example, 45 kA against 50 kA rated gives 90.
				float proportion = (float)(resultValue*100.0/ratedValue);
			
				// Critical is tested first and wins. With a proportion of 90, m_AlertCriVal 100
				// and m_AlertMagVal 80, the result is SCADAlertMagnification; with m_AlertCriVal
				// 85 it is SCADAlertCritical. Both comparisons are inclusive.
				if (m_AlertCriChk && proportion >= m_AlertCriVal)
					alertType = SCADAlertType.SCADAlertCritical;
				if (m_AlertMagChk && alertType == SCADAlertType.SCADAlertNone && proportion >= m_AlertMagVal)
					alertType = SCADAlertType.SCADAlertMagnification;

				return alertType;
			}
			return SCADAlertType.SCADAlertNone;
		}

		/// <summary>
		/// Ends editing in the two alert text boxes by clearing ActiveControl, but only when one of
		/// them has focus and the event came from some other control. A click on either box itself
		/// leaves focus alone. Any exception is shown in a message box instead of propagating.
		/// </summary>
		protected void KillEditsFocus(object sender)
		{
			try
			{
				if (sender != AlertValueTextBox2 && sender != AlertValueTextBox1)
				{
					if (AlertValueTextBox2.Focused || AlertValueTextBox1.Focused)
					{
						this.ActiveControl = null;
					}
				}
			}
			catch (Exception ex)
			{
				string msg = String.Format("Error: KillEditsFocus Exception \"{0}\".", ex.Message);
				MessageBox.Show(this, msg, "Short Circuit Duty Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		protected bool ContainColumn(string columnName, System.Data.DataTable table)
		{
			return (table.Columns.Contains(columnName) ? true : false);
		}

		/// <summary>
		/// Fetches a table for a report through EvvoNo, using the connection string for rptName. On
		/// failure it shows an error box naming deviceType and returns null, so callers must check
		/// for null.
		/// </summary>
		protected System.Data.DataTable GetTableData(string rptName, string tblName,
											string condition, string deviceType,
											bool bCnnect)
		{
			System.Data.DataTable dataTable;
			bool bError = false;

			dataTable = EvvoNo.GetTableDataFromSQLCE(GetConnectionString(rptName, true), tblName, condition, deviceType, ref bError);
			if (bError)
			{
				// show error quit
				string msg = string.Format("Short-Circuit Result Analyzer Error: Failed to retrieve {0} data from report {1}.", deviceType, rptName);
				MessageBox.Show(this, msg, "Short Circuit Duty Analyzer", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
			return dataTable;
		}

		protected void ShowHideProjectName()
		{
			if (m_ActiveProject)
				NotesTextBox.Show();
			else
				NotesTextBox.Hide();
		}

		protected void CopySettingToTemp()
		{
		}
		/// <summary>
		/// Only nToCol is checked against the column count; nFromCol must already be a valid column
		/// index.
		/// </summary>
		protected void MoveColumn(int nFromCol, int nToCol)
		{
			if (nToCol < CategoryGrid.Columns.Count)
				CategoryGrid.Columns[nFromCol].DisplayIndex = nToCol;
		}

		/// <summary>
		/// Returns true only for HVCB or LVCB in IEC mode, and only when some checked report row
		/// names a report in the current collection whose summary table lacks a ThermalEnergy
		/// column. Otherwise it returns false.
		/// </summary>
		protected bool DisableThermalEnergyButton()
		{
			switch (m_DeviceType)
			{
				case SCDADeviceType.SCDADeviceTypeHVCB:
				case SCDADeviceType.SCDADeviceTypeLVCB:
					if (!m_ANSI)
					{
						// query whether all reports are thermal Energy
						SCDAStudyReportCollection reports = GetCurrentReports();
						string rptExt = GetCurrentReportExt();

						for (int i = 0; i < ReportGrid.Rows.Count; ++i)
						{
							// Cell 1 holds the check state and cell 2 the report name without
							// extension; the name is joined to the current extension as name.ext
							// for the lookup.
							if (Convert.ToBoolean(ReportGrid.Rows[i].Cells[1].Value))
							{
								string strFile = String.Format("{0}", ReportGrid.Rows[i].Cells[2].Value);
								string fileName = String.Format("{0}.{1}", strFile, rptExt);

								if (reports.IndexOf(fileName) > -1)
								{
									// One report without thermal energy is enough, so the loop
									// stops at the first one found.
									if (!GetReportThermalEnergy(fileName))
										return true;
								}
							}
						}
					}
					break;
			}
			return false;
		}
		/// <summary>
		/// Reports whether the report's summary table, chosen by m_3Phase, has a ThermalEnergy
		/// column. A read failure counts as false and is only written to debug output.
		/// </summary>
		protected bool GetReportThermalEnergy(string rptName)
		{
			string tblName = "SCIEC3phSum2";

			if (!m_3Phase)
			{
				tblName = "SCIEC1phSum2";
			}

			bool bError = false;
			string strCondition = "";
			// The condition is empty, and the table name also fills the deviceType argument.
			System.Data.DataTable dataTable = EvvoNo.GetTableDataFromSQLCE(GetConnectionString(rptName, true), tblName, strCondition, tblName, ref bError);
			if (bError)
			{
				System.Diagnostics.Debug.WriteLine(String.Format("Short Circuit Duty Analyzer Error: Failed to retrieve {0} data from report {1}.", tblName, rptName));
				// Here we do not show message box, because if duty analyzer is opened,
				// the caption of the form will be wrong in messagebox
				return false;
			}
			if (!ContainColumn("ThermalEnergy", dataTable))
				return false;
			return true;
		}
		#endregion
		#region Handlers
		
		/// <summary>
		/// Finds which info check box fired, stores its state in the info settings and shows or
		/// hides the matching grid column. A sender not found in infoCheckBoxes is ignored.
		/// </summary>
		private void InfoCheckBoxCheckedChanged(object  sender, EventArgs e)
		{
			int nIndex = -1;
			for (int i = 0; i < infoCheckBoxes.Length; ++ i)
			{
				if (sender == infoCheckBoxes[i])
				{
					nIndex = i;
					break;
				}
			}

			if (nIndex != -1)
			{
				// save to temp
				bool[] infoValue = GetInfoSetting();
				infoValue[nIndex] = infoCheckBoxes[nIndex].Checked;

				// Columns are matched by index: for box 3 the data property is "3" and the column
				// name "3_Grid". Column 0 is never considered.
				string strDataCol = string.Format("{0:D}", nIndex);
				string strColName = string.Format("{0}_Grid", strDataCol);

				for (int i = 1; i < CategoryGrid.Columns.Count; ++i)
				{
					DataGridViewColumn col = CategoryGrid.Columns[i];
					if (col.DataPropertyName == strDataCol && col.Name == strColName)
					{
						col.Visible = infoValue[nIndex];
						break;
					}
				}
				this.CategoryGrid.RefreshColumnHeader();

				ShowHelpMessage(0, nIndex); 
			}
		}
		/// <summary>
		/// Stores the chosen result option for the current device type and standard, then refreshes
		/// the alert controls and reloads data.
		/// </summary>
		private void ResultRadioCheckedChanged(object  sender, EventArgs e)
		{
			// Defaults to 0, so a sender not found in resultRadioes behaves as the first radio.
			int nIndex = 0;
			for (int i = 0; i < resultRadioes.Length; ++ i)
			{
				if (sender == resultRadioes[i])
				{
					nIndex = i;
					break;
				}
			}

			switch (m_DeviceType)
			{
				case SCDADeviceType.SCDADeviceTypeBUS:
					if (m_ANSI)
					{
						// The radio's position is cast to the enum, so the radio order must match
						// the enum's value order.
						m_BusResultAnsiOpt = (SCDAANSIBusResults)nIndex;
					}
					else
					{
						m_BusResultIecOpt = (SCDAIECBusResults)nIndex;
					}
					break;
				case SCDADeviceType.SCDADeviceTypeHVCB:
					if (m_ANSI)
					{
						m_HVCBResultAnsiOpt = (SCDAANSIHVCBResults)nIndex;
					}
					else
					{
						m_HVCBResultIecOpt = (SCDAIECHVCBResults)nIndex;
					}
					break;
				case SCDADeviceType.SCDADeviceTypeLVCB:
					if (m_ANSI)
					{
						m_LVCBResultAnsiOpt = (SCDAANSILVCBResults)nIndex;
					}
					else
					{
						m_LVCBResultIecOpt = (SCDAIECLVCBResults)nIndex;
					}
					break;
				case SCDADeviceType.SCDADeviceTypeFUSE:
					if (m_ANSI)
					{
						m_FuseResultAnsiOpt = (SCDAANSIFuseResults)nIndex;
					}
					else
					{
						m_FuseResultIecOpt = (SCDAIECFuseResults)nIndex;
					}
					break;
				case SCDADeviceType.SCDADeviceTypeSWITCH:
					if (m_ANSI)
					{
						m_SwitchResultAnsiOpt = (SCDAANSISwitchResults)nIndex;
					}
					else
					{
						m_SwitchResultIecOpt = (SCDAIECSwitchResults)nIndex;
					}
					break;
				case SCDADeviceType.SCDADeviceTypeGEN:
					// GEN keeps a result option only in ANSI three-phase mode; otherwise the click
					// just reloads data.
					if (m_ANSI && m_3Phase)
					{
						m_GenCBResultAnsiOpt = (SCDAANSIGenCBResults)nIndex;
					}
					break;
			}

			SetAlertsUI();
			// && binds tighter than ||, so worst-case loading happens when the worst-case control
			// is shown and checked, or whenever m_PrevInWorstCase is set.
			if (ShowWorstCaseCtrl() && m_WorstCaseChk || m_PrevInWorstCase)
				LoadData(true, true);
			else
				LoadData(false, true);

			ShowHelpMessage(2, nIndex);
		}

		/// <summary>
		/// Identifies the source check box and runs the GenCB source and generator PF exchange in
		/// both directions, true first and then false. It then updates which controls are enabled
		/// and reloads data.
		/// </summary>
		private void GenCBSourceCheckedChanged(object sender, EventArgs e)
		{
			int nIndex = -1;

			for (int i = 0; i < genCBSourceCheckBoxes.Length; ++i)
			{
				if (genCBSourceCheckBoxes[i] == sender)
				{
					nIndex = i;
					break;
				}
			}
			// only process when control is enabled! Do not want to save data when control is
			// disabled due to no source exists
			if (nIndex != -1 && genCBSourceCheckBoxes[nIndex].Enabled)
			{
				DoGenCBSourceGenPFCtrlExchange(true);
				DoGenCBSourceGenPFCtrlExchange(false);
				SetGenCBSourceGenPFUIEnability();
				LoadData(false, true);
				ShowHelpMessage(1, nIndex);
			}
		}

		/// <summary>
		/// Decides at KeyDown whether the coming KeyPress is rejected. Digits and Backspace pass.
		/// The decimal or period key passes only while the text holds no decimal separator of the
		/// current culture. Every other key sets m_AlertEdtNonNumberEntered. For example, with text
		/// "2.5" and "." as the separator, pressing period sets the flag.
		/// </summary>
		private void EditKeyDown(object sender, KeyEventArgs e)
		{
			// The flag is reset on every key, so one rejected key does not block the next.
			m_AlertEdtNonNumberEntered = false;
			if ((e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9) || 
				(e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9))
				return;
			if (e.KeyCode == Keys.Back)
				return;

			string strDecimal = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

			TextBox box = (TextBox)sender;
			// Allow only one "strDecimal" character
			if ((box.Text.IndexOf(strDecimal) > -1) && 
				(e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemPeriod))
			{
				// KeyPress will be treated
				m_AlertEdtNonNumberEntered = true;
				return;
			}

			if (!(e.KeyCode == Keys.Decimal || e.KeyCode == Keys.OemPeriod))
			{
				// KeyPress will be treated
				m_AlertEdtNonNumberEntered = true;
				return;
			}
			// decimal separator can be pressed!
		}

		/// <summary>
		/// Consumes the character when the preceding KeyDown flagged it, so it never reaches the
		/// text box.
		/// </summary>
		private void EditKeyPress(object sender, KeyPressEventArgs e)
		{
			if (m_AlertEdtNonNumberEntered)
			{
				e.Handled = true;
			}
		}

		/// <summary>
		/// Clicks in the first three columns may change which reports are checked, so the Check All
		/// caption is recomputed.
		/// </summary>
		private void ResultGridCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex == 0 || e.ColumnIndex == 1 || e.ColumnIndex == 2)
			{
				UndateCheckButtonText();
			}
		}

		/// <summary>
		/// Lets the user pick a new color for an alert label. On a real change it stores the color
		/// as m_AlertCriColor for AlertUnitLabel2 or as m_AlertMagColor for AlertUnitLabel1.
		/// </summary>
		private void AlertColorLabelClick(object sender, EventArgs e)
		{
			Label label = (Label)sender;
			if (label != null)
			{
				ColorDialog clrDlg = new ColorDialog();
				clrDlg.AllowFullOpen = true;
				clrDlg.ShowHelp = false;
				clrDlg.Color = label.BackColor;

				if (clrDlg.ShowDialog() == DialogResult.OK)
				{
					if (label.BackColor != clrDlg.Color)
					{
						label.BackColor = clrDlg.Color;

						if (label == AlertUnitLabel2)
							m_AlertCriColor = AlertUnitLabel2.BackColor;
						if (label == AlertUnitLabel1)
							m_AlertMagColor = AlertUnitLabel1.BackColor;

						// The grid is redrawn only when the option check tied to that label is on.
						if (label == AlertUnitLabel2 &&	AlertOptionCheck4.Checked
							|| ((label == AlertUnitLabel1 && AlertOptionCheck3.Checked)))
						{
							this.CategoryGrid.Refresh();
						}
					}
				}
			}
		}

		/// <summary>
		/// canClose must be set before CloseSCDAForm, or FormClosingCheck cancels the close.
		/// Settings are copied from temp and from the form into variables before being written to
		/// XML, so the XML gets the final values.
		/// </summary>
		private unsafe void OkButtonClick(object sender, EventArgs e)
		{
			canClose = true;
			SaveSettingFromTemp();

			DoDataExchange(true);	// SCDA form to internal variables

			SetSCDutyAnalyzerSettingsToXML();

			Module1.CloseSCDAForm(Module1.GetParentHwnd());
		}

		/// <summary>
		/// Closes the form without saving any settings.
		/// </summary>
		private unsafe void CancelButtonClick(object sender, EventArgs e)
		{
			canClose = true;
			Module1.CloseSCDAForm(Module1.GetParentHwnd());
		}

		private void EditsKillFocusOnClick(object sender, EventArgs e)
		{
			KillEditsFocus(sender);
		}

		private void PanelMouseDownKillFocus(object sender, MouseEventArgs e)
		{
			KillEditsFocus(sender);
		}

		private void PanelMouseUpKillFocus(object sender, MouseEventArgs e)
		{
			KillEditsFocus(sender);
		}

		private void PanelMouseMoveKillFocus(object sender, MouseEventArgs e)
		{
			KillEditsFocus(sender);
		}

		/// <summary>
		/// Blocks any close while canClose is false and returns focus through Module1.GetFocus with
		/// the parent window handle.
		/// </summary>
		private unsafe void FormClosingCheck(object sender, FormClosingEventArgs e)
		{
			
			if (!canClose)
			{
				e.Cancel = true;
				Module1.GetFocus(Module1.GetParentHwnd());
			}
		}
		#endregion

		// help functions for check all button
		public void UndateCheckButtonText()
		{
			// Counts the reports that belong in the grid and compares that count with the selected
			// count to choose between the Check All and UnCheck All captions. In active-project
			// mode, reports with no project name, or with another project name (compared
			// case-insensitively), are skipped; a null m_ProjectName keeps every named report. For
			// example, three reports with one from another project gives 2; if 2 are selected, the
			// caption becomes UnCheck All.
			SCDAStudyReportCollection reports = GetCurrentReports();
			int nMelnetorCount = 0;

			for (int i = 0; i < reports.Count; ++i)
			{
				// if the report is located in current prj but 
				// there is not in GridView
				// ignore it
				if (m_ActiveProject)
				{
					if (reports[i].projName == null)
						continue;
					if (m_ProjectName != null && String.Compare(reports[i].projName, m_ProjectName, true) != 0)
						continue;
				}

				nMelnetorCount += 1;
			}

			if (nMelnetorCount == GetSelectedReportCount())
				this.AlertApplyButton.Text = "UnCheck All";
			else
				this.AlertApplyButton.Text = "Check All";
		}
		/// <summary>
		/// Disposes the form components when disposing. The finally block ensures
		/// base.Dispose(true) still runs if DisposeComponents throws.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
