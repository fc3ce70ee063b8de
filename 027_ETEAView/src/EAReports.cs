/*
 * A report dialog opened from an EAViewer: it copies the viewer's precisions and filter into
 * EAViewer's static report settings, then lets the user pick either an active-view report or an
 * energy-usage report over a period or a From/To range. Checking boxes and radio buttons calls
 * SetActiveViewReportStatus or SetOtherReportsStatus, which swap which pickers, combos and buttons
 * are shown or enabled. The data-mode combo sets the shared dataMode field, which drives picker
 * formats, calendar modes and the derived To time. OK validates with CheckForErrors, runs
 * GenerateReport, and always closes the dialog unless validation fails.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Compression;
using ZentaRa;
using Microsoft.Office.Interop;
using ExcelApp = Microsoft.Office.Interop.Excel;

namespace ETEAView {
    public partial class EAReports : Form {
        EAViewer parent = null;
        /// <summary>
        /// Holds the current report granularity; the constructor's combo assignment overwrites this
        /// default through comboDataMode_SelectedIndexChanged.
        /// </summary>
        DataMode dataMode = DataMode.Hourly;
        public EAReports(EAViewer callingParent) {
            InitializeComponent();
            parent = callingParent;
            EAViewer.reportsCostPrecision = callingParent.CostPrecision;
            EAViewer.reportsMwPrecision = callingParent.MWPrecision;
            // The shared static filter is cleared before copying so filters from an earlier dialog
            // are not added twice.
            EAViewer.reportsFilter.Clear();
            string[] filterData = new string[callingParent.Filter.Count];
            callingParent.Filter.CopyTo(filterData, 0);
            EAViewer.reportsFilter.AddRange(filterData);

            buttonOptions.Click += new System.EventHandler(this.button1_Click);
            // The index is forced to -1 before the handler is attached, so setting it to the
            // viewer's mode below is always a change, fires the handler, and sets dataMode and the
            // picker formats.
            comboDataMode.SelectedIndex = -1;
            comboDataMode.SelectedIndexChanged += new System.EventHandler(this.comboDataMode_SelectedIndexChanged);            
            comboDataMode.SelectedIndex = (int)parent.ViewerDataMode;
            comboActiveDataMode.SelectedIndex = (int)parent.ViewerDataMode;
            dateTimePickerAdv1.Value = parent.ViewerDateTime;            
            // Must follow the combo assignment, because DefaultToTime reads dataMode, which the
            // handler has just set.
            dateTimePickerAdv2.Value = DataCalc.DefaultToTime(dataMode, dateTimePickerAdv1.Value);
            dateTimePickerAdvActive.Value = parent.ViewerDateTime;
            SetDialogDateTimeOptions(radioPeriod.Checked);
        }


        #region Methods

        /// <summary>
        /// Opens ReportsOptions with the same mode, From/To times and shared filter that a report
        /// would use, but only if the inputs pass CheckForErrors.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            if (!CheckForErrors()) {
                return;
            }
            ReportsOptions ro=new ReportsOptions(dataMode, GetFromDateTime(), GetToDateTime(), parent.DBClient, EAViewer.reportsFilter );
            ro.ShowDialog();
            ro.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            try {
                // The active-view report needs no data mode or date range, so validation is
                // skipped for it.
                if (!radioActiveView.Checked) {
                    if (!CheckForErrors()) {
                        return;
                    }
                }

                Cursor = Cursors.WaitCursor;
                statusBarAdvPanel1.Text = "Generating Report(s)...";
                statusBarAdvPanel1.Refresh();
                GenerateReport();
                statusBarAdvPanel1.Text = "Ready";
                Cursor = Cursors.Default;
            } catch (Exception ex) {
                statusBarAdvPanel1.Text = "Ready";
                Cursor = Cursors.Default;
                string errorMessage = ex.Message;
                MessageBox.Show(errorMessage);
            }
            this.Close();
        }

        private void comboDataMode_SelectedIndexChanged(object sender, EventArgs e) {
            dataMode = (DataMode)comboDataMode.SelectedIndex;
            SetCalendarMode();
        }

        private void radioLastValue_CheckedChanged(object sender, EventArgs e) {
            SetDialogDateTimeOptions(radioPeriod.Checked);
        }

        private void radioRange_CheckedChanged(object sender, EventArgs e) {
            SetDialogDateTimeOptions(radioPeriod.Checked);
        }

        private void radioActiveView_CheckedChanged(object sender, EventArgs e) {
            SetOtherReportsStatus(!radioActiveView.Checked);
        }

        private void radioEnergyUsage_CheckedChanged(object sender, EventArgs e) {
            SetActiveViewReportStatus();
        }

        private void checkBoxEnergyCostUsage_CheckedChanged(object sender, EventArgs e) {
            SetActiveViewReportStatus();
        }

        private void checkBoxEnergyProfileUsage_CheckedChanged(object sender, EventArgs e) {
            SetActiveViewReportStatus();
        }

        private void checkBoxEnergyCostChart_CheckedChanged(object sender, EventArgs e) {
            SetActiveViewReportStatus();
        }

        /// <summary>
        /// True means period mode: only the From picker is shown, under labelDateTime. False means
        /// range mode: both pickers with From/To labels. The active-view picker is hidden either
        /// way.
        /// </summary>
        protected void SetDialogDateTimeOptions(bool status) {
            dateTimePickerAdv1.Visible = true;
            dateTimePickerAdv2.Visible = !status;
            dateTimePickerAdvActive.Visible = false;
            labelTo.Visible = !status;
            labelFrom.Visible = !status;
            labelDateTime.Visible = status;
        }

        private void SetCustomFormat(string Format) {
            dateTimePickerAdv1.CustomFormat = Format;
            dateTimePickerAdv2.CustomFormat = Format;
            dateTimePickerAdvActive.CustomFormat = Format;
        }

        protected void SetFullCalendarMode() {
            EAViewer.SetFullCalendarMode(this.dateTimePickerAdv1);
            EAViewer.SetFullCalendarMode(this.dateTimePickerAdv2);
            EAViewer.SetFullCalendarMode(this.dateTimePickerAdvActive);
        }

        protected void SetMonthCalendarMode() {
            EAViewer.SetMonthCalendarMode(this.dateTimePickerAdv1);
            EAViewer.SetMonthCalendarMode(this.dateTimePickerAdv2);
            EAViewer.SetMonthCalendarMode(this.dateTimePickerAdvActive);
        }

        protected void SetYearCalendarMode() {
            EAViewer.SetYearCalendarMode(this.dateTimePickerAdv1);
            EAViewer.SetYearCalendarMode(this.dateTimePickerAdv2);
            EAViewer.SetYearCalendarMode(this.dateTimePickerAdvActive);
        }

        /// <summary>
        /// Maps the data mode to a picker display format and calendar style, e.g. Monthly uses
        /// MonthFormat with month-only calendars. Any other value leaves both unchanged.
        /// </summary>
        protected void SetCalendarMode() {

            switch (dataMode) {
                case DataMode.Minutes:
                    SetCustomFormat(ZentaRa.DefaultValues.DateTimeFormat);
                    SetFullCalendarMode();
                    break;

                case DataMode.Hourly:
                    SetCustomFormat(ZentaRa.DefaultValues.DateTimeHoursFormat);
                    SetFullCalendarMode();
                    break;

                case DataMode.Daily:
                    SetCustomFormat(ZentaRa.DefaultValues.DateFormat);
                    SetFullCalendarMode();
                    break;

                case DataMode.Monthly:
                    SetCustomFormat(ZentaRa.DefaultValues.MonthFormat);
                    SetMonthCalendarMode();
                    break;

                case DataMode.Yearly:
                    SetCustomFormat(ZentaRa.DefaultValues.YearFormat);
                    SetYearCalendarMode();
                    break;

                default:
                    break;
            }

        }

        /// <summary>
        /// Fails if no data period is chosen, or, in range mode only, if From is not strictly
        /// before To. The times are compared in UTC. Period mode needs no order check because its
        /// To time is derived. The message is shown here, so callers only return.
        /// </summary>
        protected bool CheckForErrors() {
            bool result = true;
            string msg = "";
            if (this.comboDataMode.SelectedIndex < 0) {
                result = false;
                msg = "Please select a valid data period";
            } else {
                if (this.radioRange.Checked) {
                    DateTime FromDateTime = dateTimePickerAdv1.Value;
                    DateTime FromDateTimeUTC = FromDateTime.ToUniversalTime();
                    DateTime ToDateTime = dateTimePickerAdv2.Value;
                    if (FromDateTimeUTC.CompareTo(ToDateTime.ToUniversalTime()) >= 0) {
                        result = false;
                        msg = "\"From\" date should be earlier than \"To\" date";
                    }
                }
            }

            if (!result) {
                MessageBox.Show(msg);
            }
            return result;


        }

        /// <summary>
        /// With no energy report chosen, OK and Options are disabled. Otherwise the active-view
        /// radio is unchecked and the period combo replaces the active-view combo.
        /// </summary>
        protected void SetActiveViewReportStatus() {
            if (!radioEnergyUsage.Checked &&
                !checkBoxEnergyCostUsage.Checked &&
                !checkBoxEnergyCostChart.Checked &&
                !checkBoxEnergyProfileUsage.Checked) {
                btnOK.Enabled = false;
                buttonOptions.Enabled = false;
            } else {
                radioActiveView.Checked = false;
                btnOK.Enabled = true;
                buttonOptions.Enabled = true;
                comboDataMode.Visible = true;
                comboActiveDataMode.Visible = false;
                labelPeriod.Visible = true;
            }
        }

        /// <summary>
        /// False switches to active-view mode, true back to the energy reports. Clearing the check
        /// boxes fires SetActiveViewReportStatus, which disables OK when nothing is checked, so OK
        /// is re-enabled only after the boxes are cleared.
        /// </summary>
        protected void SetOtherReportsStatus(bool status) {
            if (!status) {
                checkBoxEnergyCostUsage.Checked = status;
                checkBoxEnergyProfileUsage.Checked = status;
                checkBoxEnergyCostChart.Checked = status;
                btnOK.Enabled = true;
                buttonOptions.Enabled = false;
                dateTimePickerAdv1.Visible = status;
                dateTimePickerAdv2.Visible = status;
                labelTo.Visible = status;
                labelFrom.Visible = status;
            } else {
                // OK stays disabled until an energy report is chosen and SetActiveViewReportStatus
                // enables it again.
                btnOK.Enabled = false;
                SetDialogDateTimeOptions(radioPeriod.Checked);
            }
            comboActiveDataMode.Visible = !status;
            comboDataMode.Visible = status;
            dateTimePickerAdvActive.Visible = !status;
            labelDateTime.Visible = !status;
            checkBoxEnergyCostUsage.Enabled = status;
            checkBoxEnergyProfileUsage.Enabled = status;
            checkBoxEnergyCostChart.Enabled = status;
            radioRange.Visible = status;
            radioPeriod.Visible = status;
        }

        protected DateTime GetDefaultToTime() {
            DateTime ToDateTime = DataCalc.DefaultToTime(this.dataMode, dateTimePickerAdv1.Value);
            return ToDateTime;
        }

        protected DateTime GetFromDateTime() {
            DateTime FromDateTime = dateTimePickerAdv1.Value;
            return FromDateTime;
        }

        /// <summary>
        /// In period mode the To time is derived from From and the data mode, and picker 2 is
        /// ignored. In range mode it is picker 2's value.
        /// </summary>
        protected DateTime GetToDateTime() {
            DateTime ToDateTime;
            if (radioPeriod.Checked) {
                ToDateTime = DataCalc.DefaultToTime(this.dataMode, dateTimePickerAdv1.Value);

            } else {
                ToDateTime = dateTimePickerAdv2.Value;
            }
            return ToDateTime;
        }

        /// <summary>
        /// In 15-minute mode, snaps a picker's value to a quarter hour. Examples: minute 16 gives
        /// quarters 1+1, so :30; minute 14 gives :00; minute 59 gives 3-4 = -1, so :45 of the
        /// previous hour. The new value is a multiple of 15, so any re-raised event leaves it
        /// unchanged.
        /// </summary>
        private void dateTimePickerAdv_ValueChanged(object sender, System.EventArgs e) {
            if (dataMode == DataMode.Minutes) {
                Syncfusion.Windows.Forms.Tools.DateTimePickerAdv inputBox = sender as Syncfusion.Windows.Forms.Tools.DateTimePickerAdv;

                if (null != inputBox) {
                    DateTime dateTimeValue = inputBox.Value;

                    DateTime hourStart = new DateTime(dateTimeValue.Year, dateTimeValue.Month, dateTimeValue.Day,
                        dateTimeValue.Hour, 0, 0);
                    int quarters = dateTimeValue.Minute/15;
                    if (dateTimeValue.Minute % 15 == 1) {
                        quarters++;
                    } else if (59 == dateTimeValue.Minute) {
                        quarters -= 4;
                    }
                    inputBox.Value = hourStart.AddMinutes(quarters * 15);
                }
            }
        }

        /// <summary>
        /// Only the energy-usage radio and the active-view radio start report generation here.
        /// Energy usage reads its times through GetFromDateTime and GetToDateTime, and active view
        /// uses the viewer's grid.
        /// </summary>
        protected void GenerateReport() {
            if (this.radioEnergyUsage.Checked) {
                DateTime estimatedFromDateTime = GetFromDateTime();
                DateTime estimatedToDateTime = GetToDateTime();
                ReportGenerator rg = new ReportGenerator(this.dataMode, estimatedFromDateTime, estimatedToDateTime, parent.DBClient);
                rg.GenerateEUR();
            }
            if (this.radioActiveView.Checked) {
                ActiveViewReport.GenerateAVR(parent.EAGrid);
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Each control's Enter shows its AccessibleDescription in the status bar, and Leave clears
        /// it.
        /// </summary>
        private void ReportControl_Enter(object sender, EventArgs e) {
            Control ctl = sender as Control;
            if (ctl != null) {
                statusBarAdvPanel1.Text = ctl.AccessibleDescription;
            }
        }

        private void ReportControl_Leave(object sender, EventArgs e) {
            statusBarAdvPanel1.Text = string.Empty;

        }

        /// <summary>
        /// The Help button and the form's HelpRequested handler open the same topic in the viewer's
        /// help file.
        /// </summary>
        private void buttonHelp_Click(object sender, System.EventArgs e) {
            Help.ShowHelp(this, EAViewer.s_HelpFile, HelpNavigator.TopicId, "2000");
        }

        private void EAReports_HelpRequested(object sender, HelpEventArgs hlpevent) {
            Help.ShowHelp(this, EAViewer.s_HelpFile, HelpNavigator.TopicId, "2000");
        }
        #endregion


    }
}
