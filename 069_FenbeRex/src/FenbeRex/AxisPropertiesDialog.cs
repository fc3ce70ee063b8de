using System;
using System.Globalization;
using System.Windows.Forms;

namespace FenbeRex
{
    /// <summary>
    /// The axis properties dialog that Axis.OnEditProperties opens: it edits a copy of the axis
    /// (range, log scale, non-positive values), and GetAxis hands the copy back on OK.
    /// </summary>
    public class AxisPropertiesDialog : Form
    {
        private Axis m_Axis;
        private TextBox minText = new TextBox();
        private TextBox maxText = new TextBox();
        private CheckBox logScaleCheck = new CheckBox();
        private CheckBox allowNonPositiveCheck = new CheckBox();
        private Button okButton = new Button();
        private Button cancelButton = new Button();
        private ErrorProvider errorProvider = new ErrorProvider();

        public AxisPropertiesDialog()
        {
            Label minLabel = new Label();
            Label maxLabel = new Label();
            minLabel.Text = ResourceText.GetText("Minimum");
            minLabel.SetBounds(12, 15, 90, 20);
            minText.SetBounds(110, 12, 120, 20);
            maxLabel.Text = ResourceText.GetText("Maximum");
            maxLabel.SetBounds(12, 45, 90, 20);
            maxText.SetBounds(110, 42, 120, 20);
            logScaleCheck.Text = ResourceText.GetText("Logarithmic");
            logScaleCheck.SetBounds(12, 72, 218, 22);
            allowNonPositiveCheck.Text = ResourceText.GetText("Allow_zero_and_negative_values");
            allowNonPositiveCheck.SetBounds(12, 98, 218, 22);
            okButton.Text = ResourceText.GetText("OK");
            okButton.SetBounds(74, 132, 75, 23);
            okButton.Click += new EventHandler(OnOkClicked);
            cancelButton.Text = ResourceText.GetText("Cancel");
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.SetBounds(155, 132, 75, 23);
            Controls.AddRange(new Control[] { minLabel, minText, maxLabel, maxText, logScaleCheck, allowNonPositiveCheck, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(244, 168);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = ResourceText.GetText("Axis_Properties");
        }

        /// <summary>Takes a copy of axis to edit and shows its values.</summary>
        internal void SetAxis(Axis axis)
        {
            m_Axis = (Axis)axis.Clone();
            m_Axis.SetAllowNonPositive(axis.GetAllowNonPositive());
            minText.Text = m_Axis.GetAxisMinimum().ToString(CultureInfo.CurrentCulture);
            maxText.Text = m_Axis.GetAxisMaximum().ToString(CultureInfo.CurrentCulture);
            logScaleCheck.Checked = m_Axis.LogScale;
            allowNonPositiveCheck.Checked = m_Axis.GetAllowNonPositive();
        }

        /// <summary>The edited copy.</summary>
        internal Axis GetAxis()
        {
            return m_Axis;
        }

        /// <summary>
        /// The range must hold two numbers, the minimum below the maximum, and on a log scale both
        /// above zero unless non-positive values are allowed; then the copy takes the values.
        /// </summary>
        private void OnOkClicked(object sender, EventArgs e)
        {
            float min, max;
            bool log = logScaleCheck.Checked, allowNonPositive = allowNonPositiveCheck.Checked;
            errorProvider.SetError(maxText, string.Empty);
            if (!float.TryParse(minText.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out min))
            {
                errorProvider.SetError(minText, ResourceText.GetText("Enter_a_number"));
                return;
            }
            errorProvider.SetError(minText, string.Empty);
            if (!float.TryParse(maxText.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out max) || max <= min)
            {
                errorProvider.SetError(maxText, ResourceText.GetText("Enter_a_number"));
                return;
            }
            if (log && !allowNonPositive && min <= 0f)
            {
                errorProvider.SetError(minText, ResourceText.GetText("Enter_a_number"));
                return;
            }
            m_Axis.SetAllowNonPositive(allowNonPositive);
            m_Axis.SetMinValue(min);
            m_Axis.SetMaxValue(max);
            m_Axis.LogScale = log;
            DialogResult = DialogResult.OK;
        }
    }

    public abstract partial class Axis
    {
        /// <summary>Takes the settings of an edited copy of this axis (see AxisPropertiesDialog).</summary>
        public void SetProperties(Axis edited)
        {
            SetAllowNonPositive(edited.GetAllowNonPositive());
            CopyPropertiesFrom(edited);
        }
    }
}
