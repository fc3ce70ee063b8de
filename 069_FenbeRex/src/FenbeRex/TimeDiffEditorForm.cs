/*
 * A dialog for repositioning a time-difference measurement between curves in one of three modes:
 * fixed current, fixed time difference, or nearest minimum. When focus leaves a text box, as on
 * clicking Apply, its Validating handler parses the text, checks it, and stores the resulting
 * current in SolvedValue. Apply then moves the measurement to that current, writes the
 * measurement's own label texts back into both boxes, and calls EndMove. Find Minimum mode
 * bypasses SolvedValue and calls MoveToClosestMinimum instead. The radio handlers set which box is
 * editable, and the Enter/Leave handlers show each control's AccessibleDescription on the host
 * status bar.
 */
using System;
using System.Drawing;
using LorraTix;
using System.ComponentModel;


using System.Windows.Forms;
namespace FenbeRex
{
    public class TimeDiffEditorForm : Form
    {
        protected IAppHost StatusHost;
        protected ValueFormatter CurveGraph;
        /// <summary>
        /// Current found by the last successful validation, or -1 until one succeeds; Apply moves
        /// the measurement only when CMathLib.ValidLogFloat accepts this value.
        /// </summary>
        protected float SolvedValue = -1f;
        protected LorraTix.CTimeMeasurement Measurement;
        private System.ComponentModel.IContainer components;
        private Label label3;
        private Label label4;
        private Button buttonApply;
        private TextBox textBoxAmps;
        private TextBox textBoxTime;
        private ErrorProvider errorProvider;
        private RadioButton radioButtonFixedCurrent;
        private RadioButton radioButtonFixedTime;
        private RadioButton radioButtonFindMinimum;
        #region NON AUTO GENERATED CODE

        /// <summary>
        /// Builds the controls only, leaving Measurement, CurveGraph and StatusHost unset.
        /// </summary>
        public TimeDiffEditorForm()
        : base()
        {
            this.InitializeComponent();
            radioButtonFixedCurrent.Select();
        }



        public TimeDiffEditorForm(LorraTix.CTimeMeasurement MeasureElement)
            : base()
        {

            // Save the input
            Measurement = MeasureElement;
            CurveGraph = Measurement.Graph;
            // StatusHost is taken from the graph's apf only when a graph exists; otherwise it
            // stays null and the status-bar handlers do nothing.
            if (CurveGraph != null)
            {
                StatusHost = CurveGraph.apf;
            }

            // Required for Windows Form Designer support
            InitializeComponent();

            // Setup values
            textBoxAmps.Text = Measurement.Amps;
            // The boxes are filled from the measurement before any edit, so they start by showing
            // its current position.
            textBoxTime.Text = Measurement.TimeDifference;
            radioButtonFixedCurrent.Select();
        }

        // Events
        void ButtonApply_Click(object sender, EventArgs e)
        {
            // Find Minimum ignores SolvedValue and anything typed in either box.
            if (radioButtonFindMinimum.Checked)
            {
                FindMinimum(sender, e);
                return;
            }

            // Reposition the CTimeMeasurement object
            if (CMathLib.ValidLogFloat(SolvedValue))
            {
                // SolvedValue is kept between clicks, so Apply with no newer validation moves to
                // the same current again; for example, typing 5 in Amps sets SolvedValue to 5 and
                // Apply moves to 5 A.
                Measurement.MoveToCurrent(SolvedValue);
            }

            // Get the updated stats
            string sAmps, sTime;
            // Reading back replaces the user's text with the measurement's own formatting of both
            // values.
            Measurement.GetLabelTexts(out sAmps, out sTime);

            // Update the form
            textBoxAmps.Text = sAmps;
            textBoxTime.Text = sTime;

            // And the CTimeMeasurement object
            Measurement.EndMove();
        }

        /// <summary>
        /// Works like the Apply path but takes its new position from MoveToClosestMinimum rather
        /// than from SolvedValue.
        /// </summary>
        private void FindMinimum(object sender, EventArgs e)
        {
            // Reposition the CTimeMeasurement object
            Measurement.MoveToClosestMinimum();

            // Get the updated stats
            string sAmps, sTime;
            Measurement.GetLabelTexts(out sAmps, out sTime);

            // Update the form
            textBoxAmps.Text = sAmps;
            textBoxTime.Text = sTime;

            // And the CTimeMeasurement object
            Measurement.EndMove();
        }

        /// <summary>
        /// CheckedChanged also fires on the radio being unchecked, so leaving this mode makes the
        /// Amps box read-only again.
        /// </summary>
        void RadioButtonFixedCurrent_CheckedChanged(object sender, EventArgs e)
        {
            textBoxAmps.ReadOnly = !radioButtonFixedCurrent.Checked;
        }

        /// <summary>
        /// For example, entering the Amps box shows "Current in amperes" on the status bar.
        /// </summary>
        void StatusBarUpdater_Enter(object sender, EventArgs e)
        {
            Control senderControl = sender as Control;
            if (senderControl != null)
            {
                if (StatusHost != null)
                {
                    string statusBarString = senderControl.AccessibleDescription;
                    StatusHost.UpdateStatusText(statusBarString);
                }
            }
        }

        void StatusBarUpdater_Leave(object sender, EventArgs e)
        {
            if (StatusHost != null)
            {
                StatusHost.UpdateStatusText(string.Empty);
            }
        }

        void TextBoxAmps_Validating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps focus in the box until its value passes.
            e.Cancel = !ValidateAmps(errorProvider, textBoxAmps);
        }

        /// <summary>
        /// Checks run in order: non-empty, parses as a float, within the fixed range, then within
        /// the measurement's own bounds; only when all pass is SolvedValue set to the parsed
        /// current.
        /// </summary>
        bool ValidateAmps(ErrorProvider ep, TextBox tb)
        {
            bool ok = true;

            // Check for non-empty
            if (tb.Text.Length == 0)
            {
                ep.SetError(tb, ResourceText.GetText("LordelinGr_A_current_value_is_required1"));
                return false;
            }

            // Check value
            try
            {
                float newCurrent = float.Parse(tb.Text);

                // Rejects zero, negatives and anything above 1e8.
                if (newCurrent <= 0.001 ||
                    newCurrent > 1e+08f)
                {
                    ep.SetError(tb, string.Format(ResourceText.GetText("LordelinGr_The_current_value_must_be_between_0_and_1"),
                        ValueFormatter.b(0.001f), ValueFormatter.b(1e+08f)));
                    return false;
                }

                // A current that passes the fixed 0.001 A to 1e8 A range can still fall outside
                // the span this measurement covers; the lower limit comes from
                // ResolveLowerBound and the upper from ResolveUpperBound.
                if (Measurement.ResolveLowerBound() > newCurrent || Measurement.ResolveUpperBound() < newCurrent)
                {
                    ep.SetError(tb, string.Format(ResourceText.GetText("LordelinGr_0_is_not_a_valid_point_on_the_curve"), tb.Text));
                    return false;
                }

                // OK
                SolvedValue = newCurrent;
            }
            catch
            {
                // Catches any exception in the try block, including failures from the bounds
                // calls, and reports each as an invalid number.
                ep.SetError(tb, ResourceText.GetText("LordelinGr_The_current_is_not_a_valid_number"));
                ok = false;
            }

            return ok;
        }

        void TextBoxTime_Validating(object sender, CancelEventArgs e)
        {
            e.Cancel = !ValidateTime(errorProvider, textBoxTime);
        }

        /// <summary>
        /// Unlike ValidateAmps, the typed time difference is turned into a current through
        /// FindIntersectionX, and that current goes into SolvedValue.
        /// </summary>
        bool ValidateTime(ErrorProvider ep, TextBox tb)
        {
            bool ok = true;

            // Check for non-empty
            if (tb.Text.Length == 0)
            {
                ep.SetError(tb, ResourceText.GetText("LordelinGr_A_time_difference_value_is_required"));
                return false;
            }

            // Check value
            try
            {
                float newTD = float.Parse(tb.Text);

                if (newTD <= 0.0001 ||
                    newTD > 10000f)
                {
                    ep.SetError(tb, string.Format(ResourceText.GetText("LordelinGr_The_time_difference_value_must_be_between_0_and_1"),
                        ValueFormatter.b(0.0001f), ValueFormatter.b(10000f)));
                    return false;
                }

                // OK
                SolvedValue = Measurement.FindIntersectionX(newTD);
                // A time difference the curves never reach gives a value ValidLogFloat rejects and
                // is reported, but SolvedValue keeps that value.
                if (!CMathLib.ValidLogFloat(SolvedValue))
                {
                    ep.SetError(tb, string.Format(ResourceText.GetText("LordelinGr_0_time_difference_cannot_be_found"), tb.Text));
                    return false;
                }
            }
            catch
            {
                ep.SetError(tb, ResourceText.GetText("LordelinGr_The_time_difference_is_not_a_valid_number"));
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// Clears the error icon once a box's Validated event fires, which WinForms raises only
        /// after Validating completes without cancelling.
        /// </summary>
        private void CloseErrorOnValidated(object sender, EventArgs e)
        {
            Control senderControl = sender as Control;
            if (senderControl != null)
            {
                errorProvider.SetError(senderControl, "");
            }
        }

        #endregion

        /// <summary>
        /// Locks both boxes; when another radio is checked, its own handler unlocks just its box.
        /// </summary>
        private void RadioButtonFindMinimum_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxAmps.ReadOnly = true;
            this.textBoxTime.ReadOnly = true;
        }

        private void RadioButtonFixedTime_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxTime.ReadOnly = !this.radioButtonFixedTime.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Time box starts read-only to match the default Current mode, and the error provider
        /// is wrapped in BeginInit/EndInit while its container is assigned.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new Label();
            this.label4 = new Label();
            this.buttonApply = new Button();
            this.textBoxAmps = new TextBox();
            this.textBoxTime = new TextBox();
            this.errorProvider = new ErrorProvider(this.components);
            this.radioButtonFixedCurrent = new RadioButton();
            this.radioButtonFixedTime = new RadioButton();
            this.radioButtonFindMinimum = new RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            base.SuspendLayout();

            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(208, 68);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(24, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "sec";
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(208, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(14, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "A";
            
            
            this.buttonApply.AccessibleDescription = "Apply / Calculate new location";
            this.buttonApply.Location = new System.Drawing.Point(172, 106);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(76, 23);
            this.buttonApply.TabIndex = 6;
            this.buttonApply.Text = "Apply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.ButtonApply_Click);
            this.buttonApply.Enter += new System.EventHandler(this.StatusBarUpdater_Enter);
            this.buttonApply.Leave += new System.EventHandler(this.StatusBarUpdater_Leave);

            this.textBoxAmps.AccessibleDescription = "Current in amperes";
            this.textBoxAmps.Location = new System.Drawing.Point(130, 24);
            this.textBoxAmps.Name = "textBoxAmps";
            this.textBoxAmps.Size = new System.Drawing.Size(72, 20);
            this.textBoxAmps.TabIndex = 11;
            this.textBoxAmps.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxAmps.Enter += new System.EventHandler(this.StatusBarUpdater_Enter);
            this.textBoxAmps.Leave += new System.EventHandler(this.StatusBarUpdater_Leave);
            this.textBoxAmps.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxAmps_Validating);
            this.textBoxAmps.Validated += new System.EventHandler(this.CloseErrorOnValidated);
            
            this.textBoxTime.AccessibleDescription = "Time difference in seconds";
            this.textBoxTime.Location = new System.Drawing.Point(130, 64);
            this.textBoxTime.Name = "textBoxTime";
            this.textBoxTime.ReadOnly = true;
            this.textBoxTime.Size = new System.Drawing.Size(72, 20);
            this.textBoxTime.TabIndex = 12;
            this.textBoxTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxTime.Enter += new System.EventHandler(this.StatusBarUpdater_Enter);
            this.textBoxTime.Leave += new System.EventHandler(this.StatusBarUpdater_Leave);
            this.textBoxTime.Validating += new System.ComponentModel.CancelEventHandler(this.TextBoxTime_Validating);
            this.textBoxTime.Validated += new System.EventHandler(this.CloseErrorOnValidated);

            this.errorProvider.ContainerControl = this; 

            this.radioButtonFixedCurrent.AccessibleDescription = "Select to find time difference based on current";
            this.radioButtonFixedCurrent.AutoSize = true;
            this.radioButtonFixedCurrent.Checked = true;
            this.radioButtonFixedCurrent.Location = new System.Drawing.Point(24, 25);
            this.radioButtonFixedCurrent.Name = "radioButtonFixedCurrent";
            this.radioButtonFixedCurrent.Size = new System.Drawing.Size(59, 17);
            this.radioButtonFixedCurrent.TabIndex = 16;
            this.radioButtonFixedCurrent.TabStop = true;
            this.radioButtonFixedCurrent.Text = "Current";
            this.radioButtonFixedCurrent.UseVisualStyleBackColor = true;
            this.radioButtonFixedCurrent.CheckedChanged += new System.EventHandler(this.RadioButtonFixedCurrent_CheckedChanged);
            this.radioButtonFixedCurrent.Enter += new System.EventHandler(this.StatusBarUpdater_Enter);
            this.radioButtonFixedCurrent.Leave += new System.EventHandler(this.StatusBarUpdater_Leave);

            this.radioButtonFixedTime.AccessibleDescription = "Select to find current based on time difference";
            this.radioButtonFixedTime.AutoSize = true;
            this.radioButtonFixedTime.Location = new System.Drawing.Point(24, 65);
            this.radioButtonFixedTime.Name = "radioButtonFixedTime";
            this.radioButtonFixedTime.Size = new System.Drawing.Size(100, 17);
            this.radioButtonFixedTime.TabIndex = 15;
            this.radioButtonFixedTime.Text = "Time Difference";
            this.radioButtonFixedTime.UseVisualStyleBackColor = true;
            this.radioButtonFixedTime.CheckedChanged += new System.EventHandler(this.RadioButtonFixedTime_CheckedChanged);
            
            this.radioButtonFixedTime.Enter += new System.EventHandler(this.StatusBarUpdater_Enter);
            this.radioButtonFixedTime.Leave += new System.EventHandler(this.StatusBarUpdater_Leave);

            this.radioButtonFindMinimum.AccessibleDescription = "Select to Find minimum time difference between the curves";
            this.radioButtonFindMinimum.AutoSize = true;
            this.radioButtonFindMinimum.Location = new System.Drawing.Point(24, 104);
            this.radioButtonFindMinimum.Name = "radioButtonFindMinimum";
            this.radioButtonFindMinimum.Size = new System.Drawing.Size(89, 17);
            this.radioButtonFindMinimum.TabIndex = 17;
            this.radioButtonFindMinimum.Text = "Find Minimum";
            this.radioButtonFindMinimum.UseVisualStyleBackColor = true;
            this.radioButtonFindMinimum.CheckedChanged += new System.EventHandler(this.RadioButtonFindMinimum_CheckedChanged);
            this.radioButtonFindMinimum.Enter += new System.EventHandler(this.StatusBarUpdater_Enter);
            this.radioButtonFindMinimum.Leave += new System.EventHandler(this.StatusBarUpdater_Leave);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 147);
            
            this.Controls.Add(this.radioButtonFindMinimum);
            this.Controls.Add(this.radioButtonFixedCurrent);
            this.Controls.Add(this.radioButtonFixedTime);
            this.Controls.Add(this.textBoxTime);
            this.Controls.Add(this.textBoxAmps);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeDiffEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            
            this.Text = "Time Difference";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
