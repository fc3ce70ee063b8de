using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;

// The short-circuit duty analyzer's own code that the first commit names and does not hold: the
// designer's event handlers, the duty grid (LoadData), the settings exchange and the report paths.
// Written from their callers in SCDutyAnalyzerForm*.cs.
namespace DALVIVAN
{
    // The generator breaker source check boxes and the loading kinds of a generator CB record.
    public enum GenCBSourceCheckBoxRole { NoMultiplyEnumerator = 0, SourceCapabilityEnumerator = 1 }
    public enum GenNGenPF { loading_native = 0, loading_pos = 1, loading_genpf = 2 }
    public enum GenPFCBRole
    {
        NoMultiplyLoadingEnumerator = 0, NoMultiplyPOSEnumerator = 1, NoMultiplyGenPFEnumerator = 2,
        MultiplyOvlLoadingEnumerator = 3, MultiplyOvlPOSEnumerator = 4, MultiplyOvlGenPFEnumerator = 5,
    }

    public partial class SCDutyAnalyzerForm
    {
        private System.Windows.Forms.GroupBox ReportsGroupBox;
        private System.Windows.Forms.CheckBox InfoCheck6;

        /// <summary>Name of a report's column in ReportDataTable; the grid column adds "_Grid".</summary>
        protected static readonly string STR_ID_FormatString = Module1.ReportColumnNameFormat;

        /// <summary>
        /// The report's SQL CE results (sqlCe true: the report file itself, as EvvoNo builds its
        /// own connection string) or the Jet connection string of its .mdb twin, whose extension
        /// drops the trailing "S" of the SQL CE one.
        /// </summary>
        protected string GetConnectionString(string rptName, bool sqlCe)
        {
            if (sqlCe)
                return rptName;
            string mdb = rptName.EndsWith("S", StringComparison.OrdinalIgnoreCase) ? rptName.Substring(0, rptName.Length - 1) : rptName;
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mdb + ";";
        }

        /// <summary>The extension the reports of the current standard and phase carry (all of a list share it).</summary>
        protected string GetCurrentReportExt()
        {
            SCDAStudyReportCollection reports = GetCurrentReports();
            if (reports == null || reports.Count == 0)
                return "";
            return Path.GetExtension(reports[0].rptName).TrimStart('.');
        }

        /// <summary>The alert controls apply to device duties only.</summary>
        protected bool ShowAlertsGroup()
        {
            return m_SelectionDevice;
        }

        /// <summary>No help texts ship with the analyzer (they lived in its absent resources).</summary>
        protected void ShowHelpMessage(int group, int index)
        {
        }

        /// <summary>Counterpart of CopySettingToTemp: the settings are edited in place, nothing to copy back.</summary>
        protected void SaveSettingFromTemp()
        {
        }

        #region Settings
        private static string SettingsPath()
        {
            return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DALVIVAN"), "SCDutyAnalyzer.xml");
        }

        /// <summary>Reads the units and alert settings saved by OK; a missing or broken file keeps the defaults.</summary>
        protected void GetSCDutyAnalyzerSettingsFromXML()
        {
            try
            {
                if (!File.Exists(SettingsPath()))
                    return;
                XmlDocument doc = new XmlDocument();
                doc.Load(SettingsPath());
                XmlElement e = doc.DocumentElement;
                System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
                m_CurrentUnit = int.Parse(e.GetAttribute("CurrentUnit"), ci);
                m_VoltageUnit = int.Parse(e.GetAttribute("VoltageUnit"), ci);
                m_AlertCriChk = bool.Parse(e.GetAttribute("CriticalCheck"));
                m_AlertCriVal = float.Parse(e.GetAttribute("CriticalValue"), ci);
                m_AlertCriColor = Color.FromArgb(int.Parse(e.GetAttribute("CriticalColor"), ci));
                m_AlertMagChk = bool.Parse(e.GetAttribute("MarginalCheck"));
                m_AlertMagVal = float.Parse(e.GetAttribute("MarginalValue"), ci);
                m_AlertMagColor = Color.FromArgb(int.Parse(e.GetAttribute("MarginalColor"), ci));
                m_WorstCaseChk = bool.Parse(e.GetAttribute("WorstCase"));
                m_SkipNonAlertedChk = bool.Parse(e.GetAttribute("SkipNonAlerted"));
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("SCDutyAnalyzer settings not read: " + ex.Message);
            }
        }

        /// <summary>Saves the units and alert settings for the next start.</summary>
        protected void SetSCDutyAnalyzerSettingsToXML()
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath()));
                XmlDocument doc = new XmlDocument();
                XmlElement e = doc.CreateElement("SCDutyAnalyzer");
                doc.AppendChild(e);
                System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.InvariantCulture;
                e.SetAttribute("CurrentUnit", m_CurrentUnit.ToString(ci));
                e.SetAttribute("VoltageUnit", m_VoltageUnit.ToString(ci));
                e.SetAttribute("CriticalCheck", m_AlertCriChk.ToString());
                e.SetAttribute("CriticalValue", m_AlertCriVal.ToString(ci));
                e.SetAttribute("CriticalColor", m_AlertCriColor.ToArgb().ToString(ci));
                e.SetAttribute("MarginalCheck", m_AlertMagChk.ToString());
                e.SetAttribute("MarginalValue", m_AlertMagVal.ToString(ci));
                e.SetAttribute("MarginalColor", m_AlertMagColor.ToArgb().ToString(ci));
                e.SetAttribute("WorstCase", m_WorstCaseChk.ToString());
                e.SetAttribute("SkipNonAlerted", m_SkipNonAlertedChk.ToString());
                doc.Save(SettingsPath());
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("SCDutyAnalyzer settings not saved: " + ex.Message);
            }
        }

        /// <summary>
        /// bSave false: the settings to the controls; true: the controls to the settings. An alert
        /// value that is not a number keeps the setting it had.
        /// </summary>
        protected void DoDataExchange(bool bSave)
        {
            if (!bSave)
            {
                DeviceIecRadio.Checked = m_ANSI;     // radANSI
                DeviceAnsiRadio.Checked = !m_ANSI;   // radIEC
                StandardIecRadio.Checked = m_3Phase; // rad3Ph
                StandardAnsiRadio.Checked = !m_3Phase;
                ModeMultiRadio.Checked = m_ActiveProject;  // radProject
                ModeSingleRadio.Checked = !m_ActiveProject;
                BusAnsiRadio.Checked = m_SelectionDevice;  // radDeviceDuty
                BusIecRadio.Checked = !m_SelectionDevice;
                if (deviceTypeRadioes != null)
                    deviceTypeRadioes[(int)m_DeviceType].Checked = true;
                if (m_CurrentUnit < CurrentUnitCombo.Items.Count)
                    CurrentUnitCombo.SelectedIndex = m_CurrentUnit;
                if (m_VoltageUnit < VoltageUnitCombo.Items.Count)
                    VoltageUnitCombo.SelectedIndex = m_VoltageUnit;
                AlertOptionCheck4.Checked = m_AlertCriChk;
                AlertValueTextBox2.Text = m_AlertCriVal.ToString();
                AlertUnitLabel2.BackColor = m_AlertCriColor;
                AlertOptionCheck3.Checked = m_AlertMagChk;
                AlertValueTextBox1.Text = m_AlertMagVal.ToString();
                AlertUnitLabel1.BackColor = m_AlertMagColor;
                AlertOptionCheck2.Checked = m_WorstCaseChk;
                AlertOptionCheck1.Checked = m_SkipNonAlertedChk;
            }
            else
            {
                float value;
                m_AlertCriChk = AlertOptionCheck4.Checked;
                if (float.TryParse(AlertValueTextBox2.Text, out value))
                    m_AlertCriVal = value;
                m_AlertCriColor = AlertUnitLabel2.BackColor;
                m_AlertMagChk = AlertOptionCheck3.Checked;
                if (float.TryParse(AlertValueTextBox1.Text, out value))
                    m_AlertMagVal = value;
                m_AlertMagColor = AlertUnitLabel1.BackColor;
                m_WorstCaseChk = AlertOptionCheck2.Checked;
                m_SkipNonAlertedChk = AlertOptionCheck1.Checked;
                if (CurrentUnitCombo.SelectedIndex >= 0)
                    m_CurrentUnit = CurrentUnitCombo.SelectedIndex;
                if (VoltageUnitCombo.SelectedIndex >= 0)
                    m_VoltageUnit = VoltageUnitCombo.SelectedIndex;
            }
        }
        #endregion Settings

        #region UI state
        /// <summary>Shows as many info check boxes as the device has information fields, checked as set.</summary>
        protected void SetInfosUI()
        {
            bool[] infos = GetInfoSetting();
            for (int i = 0; i < infoCheckBoxes.Length; i++)
            {
                infoCheckBoxes[i].Visible = infos != null && i < infos.Length;
                if (infoCheckBoxes[i].Visible)
                    infoCheckBoxes[i].Checked = infos[i];
            }
        }

        /// <summary>Shows a check box (column shown) and a radio (result compared) for each result of the device.</summary>
        protected unsafe void SetResultsUI(bool bLoad)
        {
            int resultOpt;
            bool[] results = GetResultSetting(&resultOpt);
            for (int i = 0; i < resultCheckBoxes.Length; i++)
            {
                bool shown = results != null && i < results.Length;
                resultCheckBoxes[i].Visible = shown;
                resultRadioes[i].Visible = shown;
                if (shown && bLoad)
                {
                    resultCheckBoxes[i].Checked = results[i];
                    resultRadioes[i].Checked = i == resultOpt;
                }
            }
        }
        #endregion UI state

        #region Duty grid
        private void ClearDataGrid()
        {
            ReportBindingSource.RaiseListChangedEvents = false;
            ReportDataTable.Rows.Clear();
            while (ReportDataTable.Columns.Count > 1)
                ReportDataTable.Columns.RemoveAt(ReportDataTable.Columns.Count - 1);
            while (CategoryGrid.Columns.Count > 1)
                CategoryGrid.Columns.RemoveAt(CategoryGrid.Columns.Count - 1);
            ReportBindingSource.RaiseListChangedEvents = true;
        }

        private void AddDataGridColumn(string dataName, string header, bool visible)
        {
            ReportDataTable.Columns.Add(dataName).Caption = header;
            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.DataPropertyName = dataName;
            column.Name = string.Format("{0}_Grid", dataName);
            column.HeaderText = header;
            column.ReadOnly = true;
            column.SortMode = DataGridViewColumnSortMode.NotSortable;
            column.Visible = visible;
            CategoryGrid.Columns.Add(column);
        }

        /// <summary>A generator CB record counts when its source and loading pairing is checked.</summary>
        private bool GenCBSourceSelected(SCDADataBase record)
        {
            SCDAANSI3PhGenCBData genCB = record as SCDAANSI3PhGenCBData;
            if (genCB == null)
                return true;
            int role = GetGenCBSourceNGenPFEnumerator(genCB.SourceType, genCB.LoadingType);
            return role > -1 && role < m_GenCBSourceAnsi.Length && m_GenCBSourceAnsi[role];
        }

        private string CaseName(SCDAStudyReport report)
        {
            string name = report.rptName;
            int j = name.LastIndexOf('.');
            return j > -1 ? name.Remove(j) : name;
        }

        /// <summary>
        /// Fills the duty grid (device selection) or the general data comparison. Device duty: one
        /// row a device of the current kind, its information columns, then with one selected
        /// report a column for each of the device's results, with several a column for each report
        /// holding the compared result, or in worst case the highest compared result over the
        /// reports with the case it comes from. Skip non-alerted keeps the rows with an alert.
        /// resetData reloads the device records from the reports.
        /// </summary>
        protected unsafe void LoadData(bool worstCase, bool resetData)
        {
            CategoryGrid.SuspendLayout();
            try
            {
                ClearDataGrid();
                m_PrevInWorstCase = worstCase;
                if (!m_SelectionDevice)
                {
                    FilterTextBoxColumn.HeaderText = "Study ID";
                    LoadGeneralData(true, resetData);
                    return;
                }
                FilterTextBoxColumn.HeaderText = "ID";
                SCDAStudyReportCollection reports = GetSelectedReports();
                List<Dictionary<string, SCDADataBase>> dataSets = new List<Dictionary<string, SCDADataBase>>();
                for (int i = 0; i < reports.Count; i++)
                {
                    SCDAStudyReport report = reports[i];
                    if (resetData || ReportDeviceDataSet(ref report) == null)
                        GetReportDeviceDataSet(ref report);
                    dataSets.Add(ReportDeviceDataSet(ref report) ?? new Dictionary<string, SCDADataBase>());
                }

                int devType = (int)m_DeviceType;
                int resultOpt;
                bool[] results = GetResultSetting(&resultOpt);
                bool[] infos = GetInfoSetting();
                if (infos != null)
                    for (int i = 0; i < infos.Length; i++)
                        AddDataGridColumn(string.Format("{0:D}", i), infoCheckBoxes[i].Text, infos[i]);
                if (reports.Count == 1 && results != null)
                    for (int i = 0; i < results.Length; i++)
                        AddDataGridColumn(string.Format("ColResult_{0}", i), resultCheckBoxes[i].Text, results[i]);
                else if (worstCase)
                {
                    AddDataGridColumn("ColResult_WorstValue", "Worst Case", true);
                    AddDataGridColumn(Module1.WorstCaseColumnName, "Study Case", true);
                }
                else
                    for (int i = 0; i < reports.Count; i++)
                        AddDataGridColumn(string.Format(STR_ID_FormatString, CaseName(reports[i])), CaseName(reports[i]), true);

                // Devices in the order the reports list them, each once.
                List<string> ids = new List<string>();
                foreach (Dictionary<string, SCDADataBase> set in dataSets)
                    foreach (KeyValuePair<string, SCDADataBase> pair in set)
                        if (!ids.Contains(pair.Key) && GenCBSourceSelected(pair.Value))
                            ids.Add(pair.Key);

                foreach (string id in ids)
                {
                    System.Data.DataRow row = ReportDataTable.NewRow();
                    row[0] = id;
                    SCDADataBase first = null;
                    bool alerted = false;
                    float worst = float.NaN;
                    int worstReport = -1;
                    for (int r = 0; r < dataSets.Count; r++)
                    {
                        SCDADataBase record;
                        if (!dataSets[r].TryGetValue(id, out record))
                            continue;
                        if (first == null)
                            first = record;
                        float value = float.NaN;
                        string text = FormatResultValue(record, devType, resultOpt, ref value);
                        if (!float.IsNaN(value) && (float.IsNaN(worst) || value > worst))
                        {
                            worst = value;
                            worstReport = r;
                        }
                        if (reports.Count == 1)
                        {
                            for (int i = 0; results != null && i < results.Length; i++)
                            {
                                row[string.Format("ColResult_{0}", i)] = FormatResultValue(record, devType, i);
                                alerted |= results[i] && ResultValueAlertType(record, devType, i) != SCADAlertType.SCADAlertNone;
                            }
                        }
                        else
                        {
                            if (!worstCase)
                                row[string.Format(STR_ID_FormatString, CaseName(reports[r]))] = text;
                            alerted |= !worstCase && ResultValueAlertType(record, devType, resultOpt) != SCADAlertType.SCADAlertNone;
                        }
                    }
                    if (worstCase && reports.Count > 1 && worstReport > -1)
                    {
                        SCDADataBase worstRecord = dataSets[worstReport][id];
                        row["ColResult_WorstValue"] = FormatResultValue(worstRecord, devType, resultOpt);
                        row[Module1.WorstCaseColumnName] = CaseName(reports[worstReport]);
                        alerted = ResultValueAlertType(worstRecord, devType, resultOpt) != SCADAlertType.SCADAlertNone;
                    }
                    if (infos != null && first != null)
                        for (int i = 0; i < infos.Length; i++)
                            row[string.Format("{0:D}", i)] = FormatInfoValue(first, devType, i);
                    if (m_SkipNonAlertedChk && !alerted)
                        continue;
                    ReportDataTable.Rows.Add(row);
                }
            }
            finally
            {
                CategoryGrid.ResumeLayout();
                ReportBindingSource.ResetBindings(true);
            }
        }

        /// <summary>The result a duty grid cell shows, -1 for other columns.</summary>
        private unsafe int ResultTypeOfColumn(int column)
        {
            string name = CategoryGrid.Columns[column].DataPropertyName;
            int type;
            if (name.StartsWith("ColResult_") && int.TryParse(name.Substring("ColResult_".Length), out type))
                return type;
            if (IsDataGridReportColumn(column) || name == "ColResult_WorstValue")
            {
                int resultOpt;
                GetResultSetting(&resultOpt);
                return resultOpt;
            }
            return -1;
        }

        /// <summary>The alert of a duty grid cell: its report's record of the row's device against the alert limits.</summary>
        protected SCADAlertType CellAlertType(int column, int row)
        {
            if (!m_SelectionDevice || row < 0 || column < 0 || row >= CategoryGrid.Rows.Count)
                return SCADAlertType.SCADAlertNone;
            int resultType = ResultTypeOfColumn(column);
            if (resultType < 0)
                return SCADAlertType.SCADAlertNone;
            SCDAStudyReport report = GetReportForReportOrResultColumn(column, row);
            if (report == null)
            {
                // The worst value column: the report is named in the case column beside it.
                SCDAStudyReportCollection reports = GetSelectedReports();
                int caseCol = CategoryGrid.Columns.Contains(Module1.WorstCaseColumnName + "_Grid") ? CategoryGrid.Columns[Module1.WorstCaseColumnName + "_Grid"].Index : -1;
                if (caseCol < 0)
                    return SCADAlertType.SCADAlertNone;
                int index = reports.IndexOf(string.Format("{0}.{1}", CategoryGrid.Rows[row].Cells[caseCol].Value, GetCurrentReportExt()));
                if (index < 0)
                    return SCADAlertType.SCADAlertNone;
                report = reports[index];
            }
            Dictionary<string, SCDADataBase> set = ReportDeviceDataSet(ref report);
            SCDADataBase record;
            if (set == null || !set.TryGetValue(Convert.ToString(CategoryGrid.Rows[row].Cells[0].Value), out record))
                return SCADAlertType.SCADAlertNone;
            return ResultValueAlertType(record, (int)m_DeviceType, resultType);
        }
        #endregion Duty grid

        #region Handlers
        private void FormLoad(object sender, EventArgs e)
        {
            deviceTypeRadioes = new RadioButton[] { FuseIecRadio, FuseAnsiRadio, LvcbIecRadio, LvcbAnsiRadio, HvcbIecRadio, HvcbAnsiRadio };
            infoCheckBoxes = new CheckBox[] { SwitchAnsiCheck, SwitchIecCheck, GenCbAnsiCheck, GenCbIecCheck, GenCbSourceCheck, InfoCheck6 };
            genCBSourceCheckBoxes = new CheckBox[] { GenCbInfoCheck6, GenCbInfoCheck5, GenCbInfoCheck4, GenCbInfoCheck3, GenCbInfoCheck2, GenCbInfoCheck1 };
            resultRadioes = new RadioButton[] { ResultUnitRadio, ResultPhaseRadio, ResultWorstCaseRadio, ResultAlertRadio, ResultDetailRadio, ResultSummaryRadio, ResultIecRadio, ResultAnsiRadio };
            resultCheckBoxes = new CheckBox[] { AlertFlagCheck3, AlertFlagCheck2, AlertFlagCheck1, AlertSkipNonAlertedCheck, AlertWorstCaseCheck, AlertMagnitudeCheck, AlertCriticalCheck, AlertFlagCheck4 };
            for (int i = 0; i < deviceTypeRadioes.Length; i++)
                deviceTypeRadioes[i].AutoCheck = false;
            while (OptionsTableLayoutPanel.RowStyles.Count < 2)
                OptionsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            // The binding took its member before the designer added the table to the data set: bind again.
            ReportBindingSource.DataMember = "";
            ReportBindingSource.DataMember = ReportDataTable.TableName;
            CategoryGrid.DataSource = null;
            CategoryGrid.DataSource = ReportBindingSource;
            m_RadioChecked = RadioBitmap(ButtonState.Checked);
            m_RadioUnchecked = RadioBitmap(ButtonState.Normal);
            if (m_ANSI3PhReports == null) m_ANSI3PhReports = new SCDAStudyReportCollection();
            if (m_ANSI1PhReports == null) m_ANSI1PhReports = new SCDAStudyReportCollection();
            if (m_IEC3PhReports == null) m_IEC3PhReports = new SCDAStudyReportCollection();
            if (m_IEC1PhReports == null) m_IEC1PhReports = new SCDAStudyReportCollection();
            m_GrpInfoHeight = InfoGroup.Height;

            InitializeLocalVariables();
            NotesTextBox.Text = m_ProjectName;
            ShowHideProjectName();
            FillupStudyReports();
            UndateCheckButtonText();
            SetSelectionUI();
            SetAlertsUI();
            LoadData(ShowWorstCaseCtrl() && m_WorstCaseChk, true);
        }

        private static Bitmap RadioBitmap(ButtonState state)
        {
            Bitmap bmp = new Bitmap(13, 13);
            using (Graphics g = Graphics.FromImage(bmp))
                ControlPaint.DrawRadioButton(g, 0, 0, 13, 13, state);
            return bmp;
        }

        /// <summary>Reloads the report list and the grid after the standard, phase, project or selection changed.</summary>
        private void ReloadReports()
        {
            SaveStudyReports();
            FillupStudyReports();
            UndateCheckButtonText();
            NotesTextBox.Text = m_ProjectName;
            ShowHideProjectName();
            DoDataExchange(false);
            SetSelectionUI();
            SetAlertsUI();
            LoadData(ShowWorstCaseCtrl() && m_WorstCaseChk, true);
        }

        private void StandardRadioClick(object sender, EventArgs e)
        {
            bool ansi = sender == DeviceIecRadio; // radANSI
            if (ansi == m_ANSI)
                return;
            DoDataExchange(true);
            SaveStudyReports();
            m_ANSI = ansi;
            if (m_DeviceType == SCDADeviceType.SCDASKIGenCBNM && !(m_ANSI && m_3Phase))
                m_DeviceType = SCDADeviceType.SCDASKIBusNM;
            FillupStudyReports();
            ReloadReports();
        }

        private void StudyRadioClick(object sender, EventArgs e)
        {
            bool threePhase = sender == StandardIecRadio; // rad3Ph
            if (threePhase == m_3Phase)
                return;
            DoDataExchange(true);
            SaveStudyReports();
            m_3Phase = threePhase;
            if (m_DeviceType == SCDADeviceType.SCDASKIGenCBNM && !(m_ANSI && m_3Phase))
                m_DeviceType = SCDADeviceType.SCDASKIBusNM;
            FillupStudyReports();
            ReloadReports();
        }

        private void ProjectRadioClick(object sender, EventArgs e)
        {
            bool active = sender == ModeMultiRadio; // radProject
            if (active == m_ActiveProject)
                return;
            DoDataExchange(true);
            SaveStudyReports();
            m_ActiveProject = active;
            FillupStudyReports();
            ReloadReports();
        }

        private void SelectionRadioClick(object sender, EventArgs e)
        {
            bool device = sender == BusAnsiRadio; // radDeviceDuty
            if (device == m_SelectionDevice)
                return;
            DoDataExchange(true);
            m_SelectionDevice = device;
            ReloadReports();
        }

        private void DeviceTypeRadioClick(object sender, EventArgs e)
        {
            int index = Array.IndexOf(deviceTypeRadioes, sender);
            if (index < 0 || index == (int)m_DeviceType)
                return;
            DoInfoCtrlExchange(true);
            m_DeviceType = (SCDADeviceType)index;
            for (int i = 0; i < deviceTypeRadioes.Length; i++)
                deviceTypeRadioes[i].Checked = i == index;
            SetDeviceTypeUI();
            SetAlertsUI();
            LoadData(ShowWorstCaseCtrl() && m_WorstCaseChk, true);
        }

        /// <summary>Column 0 picks the reference report, column 1 selects or leaves a report.</summary>
        private void ReportGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex == 0)
            {
                for (int i = 0; i < ReportGrid.Rows.Count; i++)
                    ReportGrid.Rows[i].Cells[0].Value = i == e.RowIndex ? m_RadioChecked : m_RadioUnchecked;
                ReportGrid.Rows[e.RowIndex].Cells[1].Value = true;
            }
            else if (e.ColumnIndex == 1)
            {
                // The reference report stays selected.
                if (ReportGrid.Rows[e.RowIndex].Cells[0].Value == (object)m_RadioChecked)
                    return;
                ReportGrid.Rows[e.RowIndex].Cells[1].Value = !Convert.ToBoolean(ReportGrid.Rows[e.RowIndex].Cells[1].Value);
            }
            else
                return;
            SaveStudyReports();
            UndateCheckButtonText();
            SetAlertsUI();
            LoadData(ShowWorstCaseCtrl() && m_WorstCaseChk, false);
        }

        /// <summary>Check All selects every listed report, UnCheck All leaves only the reference.</summary>
        private void SelectReportButtonClick(object sender, EventArgs e)
        {
            bool check = GetSelectedReportCount() != ReportGrid.Rows.Count;
            for (int i = 0; i < ReportGrid.Rows.Count; i++)
                ReportGrid.Rows[i].Cells[1].Value = check || ReportGrid.Rows[i].Cells[0].Value == (object)m_RadioChecked;
            SaveStudyReports();
            UndateCheckButtonText();
            SetAlertsUI();
            LoadData(ShowWorstCaseCtrl() && m_WorstCaseChk, false);
        }

        /// <summary>Shows or hides the result column of the check box that was clicked.</summary>
        private unsafe void ResultCheckBoxClick(object sender, EventArgs e)
        {
            int index = Array.IndexOf(resultCheckBoxes, sender);
            int resultOpt;
            bool[] results = GetResultSetting(&resultOpt);
            if (index < 0 || results == null || index >= results.Length)
                return;
            results[index] = resultCheckBoxes[index].Checked;
            string name = string.Format("ColResult_{0}_Grid", index);
            if (CategoryGrid.Columns.Contains(name))
                CategoryGrid.Columns[name].Visible = results[index];
            ShowHelpMessage(2, index);
        }

        private void DataGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            KillEditsFocus(sender);
        }

        /// <summary>Colours a duty cell past the critical or marginal limit.</summary>
        private void DataGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            SCADAlertType alert = CellAlertType(e.ColumnIndex, e.RowIndex);
            if (alert == SCADAlertType.SCADAlertCritical)
                e.CellStyle.BackColor = m_AlertCriColor;
            else if (alert == SCADAlertType.SCADAlertMagnification)
                e.CellStyle.BackColor = m_AlertMagColor;
        }

        private void CurrentUnitChanged(object sender, EventArgs e)
        {
            m_CurrentUnit = CurrentUnitCombo.SelectedIndex;
            LoadData(m_PrevInWorstCase, false);
        }

        private void VoltageUnitChanged(object sender, EventArgs e)
        {
            m_VoltageUnit = VoltageUnitCombo.SelectedIndex;
            LoadData(m_PrevInWorstCase, false);
        }

        private void MarginalCheckClick(object sender, EventArgs e)
        {
            m_AlertMagChk = AlertOptionCheck3.Checked;
            LoadData(m_PrevInWorstCase, false);
        }

        private void CriticalCheckClick(object sender, EventArgs e)
        {
            m_AlertCriChk = AlertOptionCheck4.Checked;
            LoadData(m_PrevInWorstCase, false);
        }

        /// <summary>Takes a new alert limit when its box is left; anything not a number restores the last one.</summary>
        private void EditLeave(object sender, EventArgs e)
        {
            float old = sender == AlertValueTextBox2 ? m_AlertCriVal : m_AlertMagVal;
            DoDataExchange(true);
            if (old != (sender == AlertValueTextBox2 ? m_AlertCriVal : m_AlertMagVal))
                LoadData(m_PrevInWorstCase, false);
            ((TextBox)sender).Text = (sender == AlertValueTextBox2 ? m_AlertCriVal : m_AlertMagVal).ToString();
        }

        private void SkipNonAlertedClick(object sender, EventArgs e)
        {
            m_SkipNonAlertedChk = AlertOptionCheck1.Checked;
            LoadData(m_PrevInWorstCase, false);
        }

        private void WorstCaseClick(object sender, EventArgs e)
        {
            m_WorstCaseChk = AlertOptionCheck2.Checked;
            LoadData(ShowWorstCaseCtrl() && m_WorstCaseChk, false);
        }

        /// <summary>Writes the grid's visible columns as tab-separated text to a file the user picks.</summary>
        private void ExportButtonClick(object sender, EventArgs e)
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "Text (*.txt)|*.txt";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                    ExportDataGrid(dlg.FileName);
            }
        }

        private void ExportDataGrid(string path)
        {
            using (StreamWriter w = new StreamWriter(path))
            {
                List<DataGridViewColumn> cols = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn c in CategoryGrid.Columns)
                    if (c.Visible)
                        cols.Add(c);
                w.WriteLine(string.Join("\t", cols.ConvertAll(c => c.HeaderText).ToArray()));
                foreach (DataGridViewRow row in CategoryGrid.Rows)
                    w.WriteLine(string.Join("\t", cols.ConvertAll(c => Convert.ToString(row.Cells[c.Index].Value)).ToArray()));
            }
        }

        /// <summary>The analyzer's help lived in the main application's help file, which is absent.</summary>
        private void HelpButtonClick(object sender, EventArgs e)
        {
        }
        #endregion Handlers
    }
}
