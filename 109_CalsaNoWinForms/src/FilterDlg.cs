/*
 * A modal dialog that edits a TraceFilter handed in by the caller. On load it copies the filter's
 * event-type flags, keyword text and field choice into the controls, and on OK it writes the
 * control values back into that same filter before closing. Cancel closes without writing
 * anything. The "Do not filter" box ticks and locks the four event-type boxes.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CalsaNo.WinForms
{
    public partial class FilterDlg : Form
    {

        private TraceFilter CurrentTraceFilter = null;
        public FilterDlg()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caller must assign this before the form loads, because FilterDlg_Load reads it
        /// without a null check; after OK it holds the edited values.
        /// </summary>
        public TraceFilter Filter { get { return CurrentTraceFilter; } set { CurrentTraceFilter = value; } }

        private void FilterDlg_Load(System.Object sender, System.EventArgs e)
        {
            chkCritical.Checked = CurrentTraceFilter.Critical;
            chkError.Checked = CurrentTraceFilter.Error;
            // CheckedChanged fires only when the value changes, so during load the handler runs
            // only for a filter with AspDotNet true. Critical and Error, set just above, are then
            // forced to true, while Information and Warning are assigned afterwards from the
            // filter.
            chkAspDotNet.Checked = CurrentTraceFilter.AspDotNet;
            chkInformation.Checked = CurrentTraceFilter.Information;
            chkWarning.Checked = CurrentTraceFilter.Warning;
            txtKeyword.Text = CurrentTraceFilter.Keywords;
            // The enum's numeric value is used as a position in the sorted combo list, so the enum
            // order must match the alphabetical item order, Callstack at 0 through Thread Id at 7.
            cboField.SelectedIndex = ((int)CurrentTraceFilter.Field);
           
        }

        private void btnOK_Click(System.Object sender, System.EventArgs e)
        {
            CurrentTraceFilter.Critical = chkCritical.Checked;
            CurrentTraceFilter.Error= chkError.Checked;
            CurrentTraceFilter.AspDotNet= chkAspDotNet.Checked;
            CurrentTraceFilter.Information = chkInformation.Checked;
            CurrentTraceFilter.Warning = chkWarning.Checked;
            CurrentTraceFilter.Keywords = txtKeyword.Text;
            // With no selection SelectedIndex is -1, and that value is cast to the enum as it is.
            CurrentTraceFilter.Field = (TraceFilter.TraceField)cboField.SelectedIndex;
            this.Close();
        }

        private void btnCancel_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both branches tick all four event-type boxes; checking disables them so they cannot be
        /// cleared, and unchecking enables them again.
        /// </summary>
        private void chkAspDotNet_CheckedChanged(System.Object sender, System.EventArgs e)
        {
            if (chkAspDotNet.Checked)
            {
                chkCritical.Checked = true;
                chkCritical.Enabled = false;
                chkError.Checked = true;
                chkError.Enabled = false;
                chkInformation.Checked = true;
                chkInformation.Enabled = false;
                chkWarning.Checked = true;
                chkWarning.Enabled = false;
            }
            else
            {
                chkCritical.Checked = true;
                chkCritical.Enabled = true;
                chkError.Checked = true;
                chkError.Enabled = true;
                chkInformation.Checked = true;
                chkInformation.Enabled = true;
                chkWarning.Checked = true;
                chkWarning.Enabled = true;
            }
        }

    }
}
