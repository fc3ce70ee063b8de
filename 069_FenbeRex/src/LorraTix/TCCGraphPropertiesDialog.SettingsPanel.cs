using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// The controls that the dialog's handlers use and the cut-short designer code never declared
    /// (InitializeComponent creates them), the handlers it wires that the halves lack, and the axis
    /// page's load and refresh.
    /// </summary>
    public partial class TCCGraphPropertiesDialog
    {
        private System.Windows.Forms.Panel settingsPanel;
        private System.Windows.Forms.GroupBox devicePreferencesGroup;
        private System.Windows.Forms.Label starNameLabel;
        private System.Windows.Forms.CheckBox labelFillColorCheck;
        private System.Windows.Forms.Panel damageOptionsPanel;
        private System.Windows.Forms.CheckBox checkBoxOne;
        private System.Windows.Forms.CheckBox checkBoxTwo;
        private System.Windows.Forms.ComboBox secondaryColorPicker;
        private System.Windows.Forms.Label notAdjustableLabel;
        private System.Windows.Forms.CheckBox checkBoxPlotOptionsViewCurveWithCurrentMask;
        private System.Windows.Forms.Label labelCompleteCurveGroupCount;
        private System.Windows.Forms.Label labelLegendFieldRight;
        private System.Windows.Forms.Label labelLegendFieldLeft;

        /// <summary>
        /// Scale of the element preview: the graphics are enlarged by it so a sample pen shows its
        /// width.
        /// </summary>
        private const float DefaultGap = 2F;

        /// <summary>Current multipliers: below 1 as fractions, from 1 on as whole numbers (see ToDisplayValue).</summary>
        internal static readonly object[] ScaleValues = new object[] { 0.001F, 0.01F, 0.1F, 1, 10, 100, 1000 };

        /// <summary>The 1-2-5 steps inside a decade.</summary>
        internal static readonly object[] FineScaleValues = new object[] { 1, 2, 5 };

        /// <summary>Whole decades.</summary>
        internal static readonly object[] CoarseZoneValues = new object[] { 1, 10, 100, 1000, 10000 };

        /// <summary>The primary current multiplier chosen in comboBoxPrimaryCurrentMultiplier, 1 when none is chosen.</summary>
        private float axisScale
        {
            get
            {
                float scale;
                if (null != gridElementCombo.SelectedItem &&
                    float.TryParse(gridElementCombo.SelectedItem.ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out scale))
                {
                    return scale;
                }
                return 1F;
            }
        }

        /// <summary>The dotted-inverse option is offered only while inverse curves are extended.</summary>
        private void OnPlaceholderClick(object sender, EventArgs e)
        {
            inverseDottedCheck.Visible = extrapolateInverseCheck.Checked;
        }

        /// <summary>The dotted-definite option is offered only when both extension options are checked.</summary>
        private void UpdateLimitVisibility(object sender, EventArgs e)
        {
            limitCheckBox.Visible = (firstOptionCheck.Checked && secondOptionCheck.Checked);
        }

        /// <summary>A new fault side is written to the transformer's properties at once.</summary>
        private void ApplyDamageSide(object sender, EventArgs e)
        {
            if (isInitialized)
            {
                ApplyChanges();
            }
        }

        /// <summary>Draws a value of the voltage and multiplier lists, or "Various" when none is common.</summary>
        private void DrawComboItem2(object sender, DrawItemEventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (null == comboBox)
            {
                return;
            }
            e.DrawBackground();
            string text = (0 > e.Index || e.Index >= comboBox.Items.Count)
                ? ResourceText.GetText("Various") : comboBox.GetItemText(comboBox.Items[e.Index]);
            using (Brush brush = new SolidBrush(e.ForeColor))
            {
                e.Graphics.DrawString(text, e.Font ?? comboBox.Font, brush, e.Bounds.Left, e.Bounds.Top);
            }
            e.DrawFocusRectangle();
        }

        /// <summary>
        /// Loads the axis page from the properties, the reverse of what ApplyAxisChanges saves:
        /// time scale limits, tick style and minor tick display, axis color, auto scale and the reference voltage.
        /// </summary>
        private void LoadAxisProperties()
        {
            CAxisProperties xAxis = m_Properties.m_XAxisProps;
            SelectValue(zoneCombo, m_Properties.m_YAxisProps.m_AxisMaxValue);
            SelectValue(fineScaleCombo, m_Properties.m_YAxisProps.m_AxisMinValue);
            FenbeRex.AxisTypeConverters.InitializeConverters();
            majorTicStyleCombo.SelectedItem = FenbeRex.AxisTypeConverters.TicStyleConverter.ConvertToString(xAxis.m_TicStyle);
            majorTicDisplayCombo.Text = xAxis.MinorTicDisplayString;
            SetSelectedColor(axisColorCombo, m_Properties.GetAxisColor());
            customCheckBox.Checked = m_Properties.AutoScale;
            DisplayMode = xAxis.DisplaykV();
            overrideCheckBox.Checked = DisplaykVEnum.DisplaykV == DisplayMode;
            if (0F < xAxis.BaseValue())
            {
                leftValue = xAxis.BaseValue() / 1000F;
            }
            selectedDeviceName = CTCCGraph.userDefinedLabel;
            if (DisplaykVEnum.UserDefined != DisplayMode)
            {
                foreach (System.Collections.DictionaryEntry entry in majorTicMap)
                {
                    if (xAxis.ReferenceBus().Equals(entry.Value))
                    {
                        selectedDeviceName = entry.Key.ToString();
                        break;
                    }
                }
            }
            RefreshVoltageFields();
        }

        /// <summary>Selects the item of a value list that reads as value, or none.</summary>
        private static void SelectValue(ComboBox combo, float value)
        {
            combo.SelectedItem = null;
            foreach (object item in combo.Items)
            {
                float itemValue;
                if (float.TryParse(item.ToString(), NumberStyles.Float, CultureInfo.CurrentCulture, out itemValue) &&
                    CMathLib.FloatEqual(itemValue, value))
                {
                    combo.SelectedItem = item;
                    break;
                }
            }
        }

        /// <summary>
        /// With auto scale the reference voltage follows the devices, so the voltage list and the
        /// user value are locked; the samples are redrawn.
        /// </summary>
        private void RefreshControls()
        {
            leftComboBox.Enabled = !customCheckBox.Checked;
            scaleTextBox.ReadOnly = customCheckBox.Checked || DisplaykVEnum.UserDefined != DisplayMode;
            RefreshAxisSamples();
        }
    }
}
