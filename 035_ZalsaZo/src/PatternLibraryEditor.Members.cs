using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using Syncfusion.Windows.Forms.Chart;

namespace ZalsaZo
{
    public partial class PatternLibraryEditor
    {
        /// <summary>
        /// Shows the patterns of the library, one row each, and loads the first.
        /// </summary>
        public void SetData(ArrayList patterns)
        {
            this.patternArray = (patterns != null) ? patterns : new ArrayList();
            this.dataGridView1.Rows.Clear();
            foreach (PatternStruct_CLR pattern in this.patternArray)
            {
                if (!pattern.IsDeleted)
                    this.AddPatternAsRow(pattern);
            }
            this.haveAlteredSomething = false;
        }

        /// <summary>
        /// Fills the value grid and the chart from the pattern: one row per step (time, value 1,
        /// value 2, power factor, value in feet/s, step key). A pattern marked for initialising
        /// first gets its type's default values.
        /// </summary>
        private void LoadValuesFromPattern(PatternStruct_CLR pattern)
        {
            this.lastPatternLoaded = pattern;
            this.dataGridView2.Rows.Clear();
            this.seriesMW.Points.Clear();
            this.seriesMvar.Points.Clear();
            this.seriesPF.Points.Clear();
            if (pattern != null)
            {
                if (pattern.NeedToInitValues)
                {
                    pattern.InitValues();
                    float u = this.GetPatternDefault(pattern);
                    foreach (int key in new ArrayList(pattern.values.Keys))
                    {
                        pattern.AssignValue(key, 0, u);
                        if (pattern.PatternType == PatternTypeEnum_CLR.WindSpeed)
                            pattern.AssignValue(key, 1, ConvertMeterToFeet(u));
                    }
                }
                bool twoValues = pattern.PatternType == PatternTypeEnum_CLR.Load || pattern.PatternType == PatternTypeEnum_CLR.Generation;
                bool windSpeed = pattern.PatternType == PatternTypeEnum_CLR.WindSpeed;
                this.Pattern_Mvar.Visible = twoValues;
                this.Pattern_PowerFactor.Visible = twoValues;
                this.Pattern_FeetSecond.Visible = windSpeed;
                this.seriesMvar.Visible = twoValues || windSpeed;
                this.seriesPF.Visible = twoValues;
                int row = 0;
                foreach (System.Collections.Generic.KeyValuePair<int, float[]> step in pattern.values)
                {
                    int minutes = step.Key * pattern.timeUnit;
                    string time = pattern.timeUnit == 60 ? string.Format("{0:00}", step.Key) : string.Format("{0:00}:{1:00}", minutes / 60, minutes % 60);
                    float[] v = step.Value;
                    this.dataGridView2.Rows.Add(time, FormatFloat(v[0], 2), FormatFloat(v[1], 2), FormatFloat(v[2], 2), FormatFloat(v[1], 2), step.Key);
                    this.seriesMW.Points.Add(row, v[0]);
                    this.seriesMW.Styles[row].Text = FormatFloat(v[0], 0);
                    this.seriesMvar.Points.Add(row, v[1]);
                    this.seriesMvar.Styles[row].Text = FormatFloat(v[1], 0);
                    this.seriesPF.Points.Add(row, v[2]);
                    ++row;
                }
            }
            this.ResetChartRange();
        }

        /// <summary>
        /// Sets the step length (minutes) of the pattern and the x range of the chart: a day of
        /// 24 * 60 / timeUnit steps. The drag buffers follow the step count.
        /// </summary>
        private void UpdatePatternTimeRange(int timeUnit, PatternStruct_CLR pattern)
        {
            if (timeUnit <= 0)
                timeUnit = 60;
            this.patternArraySize = 24 * 60 / timeUnit;
            Array.Resize(ref this.preDragValues, this.patternArraySize);
            Array.Resize(ref this.scaleValues, this.patternArraySize);
            Array.Resize(ref this.valuesChangedInDrag, this.patternArraySize);
            this.chartControl1.PrimaryXAxis.Range = new MinMaxInfo(-1, this.patternArraySize, timeUnit == 60 ? 1 : Math.Max(1, this.patternArraySize / 24));
            if (pattern != null && pattern.timeUnit != timeUnit)
            {
                // Values of another step length are redistributed by time: each new step takes the
                // value of the old step it falls in.
                System.Collections.Generic.SortedDictionary<int, float[]> old = pattern.values;
                int oldUnit = pattern.timeUnit;
                pattern.values = new System.Collections.Generic.SortedDictionary<int, float[]>();
                for (int i = 0; i < this.patternArraySize; i++)
                {
                    float[] v;
                    if (old.TryGetValue(i * timeUnit / oldUnit, out v))
                        pattern.values.Add(i, (float[])v.Clone());
                }
                pattern.timeUnit = timeUnit;
                pattern.IsAltered = true;
                this.haveAlteredSomething = true;
            }
        }

        /// <summary>
        /// Asks a yes/no question; true if the user answers yes. The ids name the host's
        /// message and title strings, which sit behind the native help interface; the English
        /// texts below stand for them.
        /// </summary>
        private bool ShowYesNoMessageBox(uint textId, uint titleId)
        {
            string text, title;
            switch (textId)
            {
                case 0x61008BB4: text = "This action will permanently overwrite the pattern library with the changes that you have made.  Do you want to continue?"; title = "Save changes?"; break;
                case 0x61008BB6: text = "Are you sure you want to discard the changes that you have made in the editor?"; title = "Cancel changes?"; break;
                case 0x61008BB8: text = "Are you sure you want to delete this pattern?"; title = "Delete pattern?"; break;
                default: text = "Do you want to continue?"; title = string.Empty; break;
            }
            return MessageBox.Show(this, text, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes;
        }

        /// <summary>
        /// An error text for a pattern name that is empty, too long or already used by another
        /// row (names compare without case); empty when the name is valid.
        /// </summary>
        private string IsPatternNameValid(string name, int rowIndex)
        {
            if (string.IsNullOrEmpty(name))
                return "Patterns must have a name.";
            if (name.Length > this.PatternNameFieldSize)
                return string.Format("Pattern names can have at most {0} characters.", this.PatternNameFieldSize);
            foreach (DataGridViewRow row in this.dataGridView1.Rows)
            {
                if (!row.IsNewRow && row.Index != rowIndex && row.Cells[0].Value != null
                    && string.Compare(row.Cells[0].Value.ToString().Trim(), name, StringComparison.OrdinalIgnoreCase) == 0)
                    return "Patterns must have unique names.";
            }
            return string.Empty;
        }

        /// <summary>
        /// Copies the current pattern, values included, under a unique name as a new pattern.
        /// </summary>
        private void buttonCopy_Click(object sender, EventArgs e)
        {
            this.SaveValuesIntoPattern();
            PatternStruct_CLR source = this.lastPatternLoaded;
            if (source == null)
                return;
            PatternStruct_CLR copy = new PatternStruct_CLR();
            copy.PatternType = source.PatternType;
            copy.Description = source.Description;
            copy.timeUnit = source.timeUnit;
            foreach (System.Collections.Generic.KeyValuePair<int, float[]> v in source.values)
                copy.values.Add(v.Key, (float[])v.Value.Clone());
            int n = 1;
            do
            {
                string suffix = n.ToString();
                string baseName = source.PatternID.Length + suffix.Length > this.PatternNameFieldSize ? source.PatternID.Substring(0, Math.Max(0, this.PatternNameFieldSize - suffix.Length)) : source.PatternID;
                copy.PatternID = baseName + suffix;
                ++n;
            } while (!string.IsNullOrEmpty(this.IsPatternNameValid(copy.PatternID, -1)));
            copy.IsNew = true;
            copy.IsAltered = true;
            this.patternArray.Add(copy);
            this.haveAlteredSomething = true;
            DataGridViewRow row = this.AddPatternAsRow(copy);
            this.dataGridView1.CurrentCell = row.Cells[0];
        }

        /// <summary>
        /// The import button stays hidden (the constructor hides it) and the library has no
        /// pattern reader for files; patterns come from the library database.
        /// </summary>
        private void buttonImport_Click(object sender, EventArgs e)
        {
        }

        private unsafe void buttonHelp_Click(object sender, EventArgs e)
        {
            // Help is the host's, behind the native help interface (an opaque pointer here).
            if (this.helpInterface == null)
                return;
        }

        /// <summary>Prints the chart.</summary>
        private void buttonPrint_Click(object sender, EventArgs e)
        {
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = this.chartControl1.PrintDocument;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.chartControl1.PrintDocument.Print();
            }
        }

        /// <summary>A step picked in minute mode becomes the pattern's step length.</summary>
        private void cbStep_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ApplyStep(this.cbStep.Text);
        }

        private void cbStep_TextUpdate(object sender, EventArgs e)
        {
            this.ApplyStep(this.cbStep.Text);
        }

        private void ApplyStep(string text)
        {
            int step;
            if (this.cbTimeFormat.SelectedIndex != 1 || !int.TryParse(text, out step) || step <= 0 || step > 60 || 60 % step != 0)
                return;
            this.SaveValuesIntoPattern();
            PatternStruct_CLR pattern = this.lastPatternLoaded;
            this.UpdatePatternTimeRange(step, pattern);
            if (pattern != null)
                this.LoadValuesFromPattern(pattern);
        }

        /// <summary>A pattern row cannot be left with an invalid name.</summary>
        private void dataGridView1_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            DataGridViewRow row = this.dataGridView1.Rows[e.RowIndex];
            if (row.IsNewRow || this.PatternForRow(row) == null)
                return;
            string name = row.Cells[0].Value == null ? string.Empty : row.Cells[0].Value.ToString().Trim();
            string error = this.IsPatternNameValid(name, e.RowIndex);
            row.ErrorText = error;
            if (!string.IsNullOrEmpty(error))
                e.Cancel = true;
        }

        /// <summary>Value cells take numbers only.</summary>
        private void dataGridView2_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex < 1 || e.ColumnIndex > 4)
                return;
            float value;
            if (!float.TryParse(e.FormattedValue.ToString().Trim(), out value))
            {
                e.Cancel = true;
                this.dataGridView2.Rows[e.RowIndex].ErrorText = "Entry must be a floating point number.";
            }
            else
            {
                this.dataGridView2.Rows[e.RowIndex].ErrorText = string.Empty;
            }
        }

        /// <summary>A press on a point of the MW or Mvar curve starts dragging it.</summary>
        private void chartControl1_ChartRegionMouseDown(object sender, ChartRegionMouseEventArgs e)
        {
            if (!this.canEdit || this.lastPatternLoaded == null || e.Region == null || !e.Region.IsChartPoint)
                return;
            int series = e.Region.SeriesIndex;
            ChartSeries s = this.chartControl1.Series[series];
            if (s != this.seriesMW && s != this.seriesMvar)
                return;
            this.seriesBeingDragged = s == this.seriesMW ? 1 : 2;
            this.pointBeingDragged = e.Region.PointIndex;
            this.currentRegion = e.Region;
            this.mouseDown = true;
            this.overValidPoint = true;
            this.Cursor = Cursors.SizeNS;
        }

        /// <summary>While dragging, the point follows the mouse and its grid cell and pattern value follow the point.</summary>
        private void chartControl1_ChartRegionMouseMove(object sender, ChartRegionMouseEventArgs e)
        {
            if (!this.mouseDown || this.pointBeingDragged < 0)
                return;
            double value = this.chartControl1.ChartArea.GetValueByPoint(e.Point).YValues[0];
            ChartSeries s = this.seriesBeingDragged == 1 ? this.seriesMW : this.seriesMvar;
            if (this.pointBeingDragged >= s.Points.Count)
                return;
            s.Points[this.pointBeingDragged].YValues[0] = value;
            s.Styles[this.pointBeingDragged].Text = FormatFloat((float)value, 0);
            this.ChangeDataGridCellValue(this.pointBeingDragged, value);
            this.haveAlteredSomething = true;
            this.chartControl1.Refresh();
        }
    }
}
