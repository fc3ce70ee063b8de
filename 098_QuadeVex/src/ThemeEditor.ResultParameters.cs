/*
 * Edits the display settings of result parameters: an owner-drawn name list that previews each
 * font, font controls, a unit list and a grid of precision ranges. Choosing a parameter first
 * saves the grid into the parameter still shown, then loads its units, font controls and grid
 * state. Choosing a unit rebuilds the grid through CreateResultPrecision. The flag
 * bSaveCurrentResultParameter decides whether the grid is saved before it is rebuilt. Each grid
 * row pairs a range bound with a digit count; the last row is a "> max" bucket whose text is kept
 * in RPMaxRangeValueStr, and user edits re-sort the rows ascending by range.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuadeVex
{
    public partial class ThemeEditor : System.Windows.Forms.Form, IThemeHandler
    {
        /// <summary>
        /// Draws each list entry in its own font. A new ResultParameter built from the current one
        /// is switched to the entry's name, and CreateFont turns its settings into the font used
        /// for the text.
        /// </summary>
        private void ResultParameterListBox_DrawItemHandler(object sender, DrawItemEventArgs e)
        {
            ResultParameter rp = new ResultParameter(CurrentResultParameter);
            // The list index is cast straight to the enum, so list item i must stand for Names
            // value i.
            rp.ShowResultParameter = (ResultParameter.Names)e.Index;
            if (rp != null)
            {
              
                // Background and focus rectangle are painted before the text so the selection
                // highlight sits behind the name.
                e.DrawBackground();
                e.DrawFocusRectangle();

                // Text is drawn in the list's ForeColor inside the item bounds, using the font of
                // the parameter at this index.
                e.Graphics.DrawString(rp.ShowResultParameter.ToString(), CreateFont(rp), new SolidBrush(ResultParameterListBox.ForeColor), e.Bounds);
            }
        }

        /// <summary>
        /// Sets each entry's height to twice that entry's font size, so a size of 10 gives a
        /// 20-pixel row. This is the same rule the size control applies to ItemHeight.
        /// </summary>
        private void ResultParameterListBox_MeasureItemHandler(
            object sender, MeasureItemEventArgs e)
        {
            ResultParameter rp = new ResultParameter(CurrentResultParameter);
            rp.ShowResultParameter = (ResultParameter.Names)e.Index;
            if (rp != null)
            {
                ResultParameterFont rpf = rp.RPFont;
                e.ItemHeight = (rpf.FontSize * 2);
            }
        }
        /// <summary>
        /// Stores the chosen font name in the current parameter, refreshes the preview text box and
        /// repaints the list. A selection outside the item range or empty text leaves the font
        /// unchanged, and any exception is caught and ignored.
        /// </summary>
        private void RPFontNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox cb = (ComboBox)sender;
                if (cb != null)
                {
                    if (cb.SelectedIndex >= 0 && cb.SelectedIndex < cb.Items.Count)
                    {
                        if (cb.Text != "")
                        {
                            this.CurrentResultParameter.RPFont.FontName = cb.Text;
                            ShowRPItemWithFontTextBox(this.CurrentResultParameter);
                            ResultParameterListBox.Invalidate();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Copies the spinner value into the current parameter's font size. The decimal goes
        /// through its text form into int.Parse, so text that is not a whole number throws and the
        /// catch leaves the size as it was.
        /// </summary>
        private void RPFontSizeNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                NumericUpDown nc = (NumericUpDown)sender;
                if (nc != null)
                {
                    ResultParameter rp = this.CurrentResultParameter;
                    if (rp != null)
                    {
                        this.CurrentResultParameter.RPFont.FontSize = int.Parse(nc.Value.ToString());
                        ShowRPItemWithFontTextBox(this.CurrentResultParameter);
                        // The list item height follows the same twice-the-font-size rule as the
                        // MeasureItem handler, so rows grow or shrink with the font.
                        this.ResultParameterListBox.ItemHeight = this.CurrentResultParameter.RPFont.FontSize * 2;
                        this.ResultParameterListBox.Invalidate();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Toggles underline on the current parameter's font, writes the font back, refreshes the
        /// preview and the list, and shows the state on the button: Standard style means on, Flat
        /// means off.
        /// </summary>
        private void RPFontUnderlineButton_Click(object sender, EventArgs e)
        {
            try
            {
                Button btn = (Button)sender;
                if (btn != null)
                {
                    ResultParameterFont rpf = this.CurrentResultParameter.RPFont;
                    rpf.FontUnderline = !rpf.FontUnderline;
                    this.CurrentResultParameter.RPFont = rpf;
                    ShowRPItemWithFontTextBox(this.CurrentResultParameter);
                    this.ResultParameterListBox.Invalidate();
                    if (rpf.FontUnderline == true)
                    {
                        this.RPFontUnderlineButton.FlatStyle = FlatStyle.Standard;
                    }
                    else
                    {
                        this.RPFontUnderlineButton.FlatStyle = FlatStyle.Flat;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Toggles bold in the same way as underline. The button's FlatStyle reflects the new
        /// state, Standard for on and Flat for off.
        /// </summary>
        private void RPFontBoldButton_Click(object sender, EventArgs e)
        {
            try
            {
                Button btn = (Button)sender;
                if (btn != null)
                {
                    ResultParameterFont rpf = this.CurrentResultParameter.RPFont;
                    rpf.FontBold = !rpf.FontBold;
                    this.CurrentResultParameter.RPFont = rpf;
                    ShowRPItemWithFontTextBox(this.CurrentResultParameter);
                    this.ResultParameterListBox.Invalidate();
                    if (rpf.FontBold == true)
                    {
                        this.RPFontBoldButton.FlatStyle = FlatStyle.Standard;
                    }
                    else
                    {
                        this.RPFontBoldButton.FlatStyle = FlatStyle.Flat;
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Toggles italic in the same way as underline and bold, with Standard button style for on
        /// and Flat for off.
        /// </summary>
        private void RPFontItalicButton_Click(object sender, EventArgs e)
        {
            try
            {
                Button btn = (Button)sender;
                if (btn != null)
                {
                    ResultParameterFont rpf = this.CurrentResultParameter.RPFont;
                    rpf.FontItalic = !rpf.FontItalic;
                    this.CurrentResultParameter.RPFont = rpf;
                    ShowRPItemWithFontTextBox(this.CurrentResultParameter);
                    this.ResultParameterListBox.Invalidate();
                    if (rpf.FontItalic == true)
                    {
                        this.RPFontItalicButton.FlatStyle = FlatStyle.Standard;
                    }
                    else
                    {
                        this.RPFontItalicButton.FlatStyle = FlatStyle.Flat;
                    }
                }
            }
            catch (Exception ex)
            {

            }

        }
        /// <summary>
        /// Switches the editor to the selected parameter. The grid is saved into the parameter
        /// still shown, then the name, unit list, font controls and grid enablement are loaded for
        /// the new one.
        /// </summary>
        private void ResultParameterListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResultParameter.Names currentParameter = this.CurrentResultParameter.ShowResultParameter;
            ListBox listBox = (ListBox)sender;
            if (listBox.SelectedIndex >= 0 && listBox.SelectedIndex < listBox.Items.Count)
            {
                if (bSaveCurrentResultParameter == true)
                {
                    // CurrentResultParameter still shows the old name here, so the grid's values
                    // are stored under the parameter they were loaded from.
                    this.SaveCurrentPrecisionResult();
                }

                // Clearing the flag matters because setting UnitListBox.SelectedIndex below raises
                // UnitListBox_SelectedIndexChanged. With the flag false, that handler rebuilds the
                // grid without first saving it, so the old parameter's rows are not written into
                // the new one.
                bSaveCurrentResultParameter = false;
                this.CurrentResultParameter.ShowResultParameter = (ResultParameter.Names)listBox.SelectedIndex;
                // The unit list is refilled from the new parameter's unit names before its stored
                // unit index is selected.
                string[] Units = this.CurrentResultParameter.NameUnits();
                this.UnitListBox.Items.Clear();
                foreach (string Unit in Units)
                {
                    UnitListBox.Items.Add(Unit);
                }
                // This assignment raises the unit handler, which sets Unit and calls
                // CreateResultPrecision, so the grid is rebuilt for the new parameter here.
                this.UnitListBox.SelectedIndex = this.CurrentResultParameter.Unit;

                this.ShowRPItemWithFontTextBox(this.CurrentResultParameter);
                this.UpdateFontControls(this.CurrentResultParameter.RPFont);
                // DeviceID and DeviceGrounding have the precision grid disabled and greyed out.
                // Setting CurrentCell to null clears the grid's selection.
                if (this.CurrentResultParameter.ShowResultParameter == ResultParameter.Names.DeviceID ||
                    this.CurrentResultParameter.ShowResultParameter == ResultParameter.Names.DeviceGrounding)
                {
                    this.dataGridViewResultPrecision.Enabled = false;
                    this.dataGridViewResultPrecision.DefaultCellStyle.BackColor = SystemColors.Control;
                    this.dataGridViewResultPrecision.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                    this.dataGridViewResultPrecision.CurrentCell = null;

                }
                else
                {
                    this.dataGridViewResultPrecision.Enabled = true;
                    this.dataGridViewResultPrecision.DefaultCellStyle.BackColor = SystemColors.Window;
                    this.dataGridViewResultPrecision.DefaultCellStyle.ForeColor = SystemColors.ControlText;

                }
                // Re-armed so that the next parameter or unit change saves the grid before
                // replacing it.
                bSaveCurrentResultParameter = true;
            }
        }

        /// <summary>
        /// Counts precision entries by walking RP.Range(i) until a positive value repeats the one
        /// before it, counting the repeat as well. For example, values 2, 3, 3 stop at i = 2 and
        /// return 3. If no value repeats, the count reaches DataGridViewRP_MAX_RowsCount. Each pass
        /// adds one, so the result is 0 only when that maximum is not positive.
        /// </summary>
        private int ResultPrecisionCount()
        {
            int count = 0;
            bool end = false;
            ResultPrecision RP = this.CurrentResultParameter.PrecisionResult;
            int nLast = 0;
            for (int i = 0; i < DataGridViewRP_MAX_RowsCount && !end; i++)
            {
                int nCurrent = RP.Range(i);
                // The nLast > 0 test means a run of zeros never ends the count early.
                if (nLast > 0 && nLast == nCurrent)
                {
                    //Ensure that MAX value is found
                    //Max value is a value that keep a value equal to the previous one
                    end = true;
                }
                count++;
                nLast = nCurrent;
            }
            return count;
        }

        /// <summary>
        /// Fills the precision grid for the current parameter and unit. The first call builds the
        /// columns and rows; later calls add or trim rows to the entry count and overwrite their
        /// values. Every call then re-attaches the grid events, formats the range text, hides the
        /// ID column, selects the first row and resets which range cells are read-only.
        /// </summary>
        private void CreateResultPrecision()
        {
            ResultPrecision RP = this.CurrentResultParameter.PrecisionResult;

            // Initialize the DataGridView.
            if (0 >= dataGridViewResultPrecision.Rows.Count)
            {
                //generate the id column that will help us to follow the sort order 

                dataGridViewResultPrecision.AllowUserToAddRows = false;
                // Users cannot delete or add rows through the grid itself. Row changes go through
                // the Delete and Insert keys in the KeyDown handler, which keep the last row as
                // the "> max" bucket.
                dataGridViewResultPrecision.AllowUserToDeleteRows = false;
                dataGridViewResultPrecision.RowHeadersWidth = 40;


                // An ID column is created first, so it is column 0, the one hidden at the end of
                // this method.
                DataGridViewTextBoxColumn columnId = new DataGridViewTextBoxColumn();
                columnId.HeaderText = "#";
                columnId.ReadOnly = true;
                columnId.Name = "ID";
                columnId.Width = 40;
                columnId.ReadOnly = true;
                columnId.SortMode = DataGridViewColumnSortMode.NotSortable;
                columnId.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //Add column
                this.dataGridViewResultPrecision.Columns.Add(columnId);

                //generate the range column
                DataGridViewTextBoxColumn columnRange = new DataGridViewTextBoxColumn();
                columnRange.HeaderText = "Range (<)";
                columnRange.Width = 145;
                columnRange.Name = "Range";
                columnRange.SortMode = DataGridViewColumnSortMode.NotSortable;
                columnRange.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                //Add column
                this.dataGridViewResultPrecision.Columns.Add(columnRange);

                //generate the digits column
                DataGridViewTextBoxColumn columnDigits = new DataGridViewTextBoxColumn();
                columnDigits.HeaderText = "Precision";
                columnDigits.Width = 55;
                columnDigits.Name = "Digits";
                // Precision is limited to one typed character, so digit counts are 0 to 9.
                // Digits_KeyPress also blocks anything that is not a digit.
                columnDigits.MaxInputLength = 1;
                columnDigits.SortMode = DataGridViewColumnSortMode.NotSortable;
                columnDigits.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                //Add column
                this.dataGridViewResultPrecision.Columns.Add(columnDigits);
                int Count = this.ResultPrecisionCount();

                // A fixed table of six rows is used when the count is zero. The precision values
                // come from Range1 to Range6, and the last row is the "> 1,000,000" bucket.
                if (Count == 0)
                {
                    this.dataGridViewResultPrecision.Rows.Add(new object[] { "1", "100", RP.Range1});
                    this.dataGridViewResultPrecision.Rows.Add(new object[] { "2", "1,000", RP.Range2 });
                    this.dataGridViewResultPrecision.Rows.Add(new object[] { "3", "10,000", RP.Range3 });
                    this.dataGridViewResultPrecision.Rows.Add(new object[] { "4", "100,000", RP.Range4 });
                    this.dataGridViewResultPrecision.Rows.Add(new object[] { "5", "1,000,000", RP.Range5 });
                    this.dataGridViewResultPrecision.Rows.Add(new object[] { "6", "> 1,000,000", RP.Range6 });
                    RPMaxRangeValueStr = "> 1,000,000";
                }
                else
                {
                    // Each row shows RP.Range(i) with thousands commas as its bound and
                    // RP.Precision(i) as its digit count.
                    for (int i = 0; i < Count; i++)
                    {
                        int rangeValue = RP.Range(i);
                        string range = DisplayRange(rangeValue.ToString());
                        if (i == Count) range = "> " + range; //last one

                        this.dataGridViewResultPrecision.Rows.Add(new object[] { (i + 1).ToString(), range, RP.Precision(i) });
                    }
                    // The bound of the last counted entry becomes the bucket text. For example, a
                    // last value of 1000000 gives "> 1,000,000".
                    RPMaxRangeValueStr = "> " + DisplayRange(RP.Range(Count - 1).ToString());
                }

                // The two checkboxes and the default-settings checkbox are loaded from the
                // parameter, so they always match the grid being shown.
                HideZeroValuesCheckBox.Checked = RP.HideZeroValues;
                SuppressLaggingZerosCheckBox.Checked = RP.SuppressLaggingZeros;
                UseNORRITIXDeafultSettingsCheckBox.Checked = this.CurrentResultParameter.UseNORRITIXDefaultSettings; 
            }
            else
            {
                //Create to control all changes with datagridview
                int[] RL = new int[10] { RP.Range1, RP.Range2, RP.Range3, RP.Range4, RP.Range5, RP.Range6, RP.Range7, RP.Range8, RP.Range9, RP.Range10 };
                // On a rebuild, RL holds Range1 to Range10 as digit counts and RV holds
                // RangeValue1 to RangeValue10 as bounds. This matches the way
                // SaveCurrentPrecisionResult stores them.
                int[] RV = new int[10] { RP.RangeValue1, RP.RangeValue2, RP.RangeValue3, RP.RangeValue4, RP.RangeValue5, RP.RangeValue6, RP.RangeValue7, RP.RangeValue8, RP.RangeValue9, RP.RangeValue10 };

                // The count is capped at ten, the size of RL and RV, so the indexing below stays
                // in bounds.
                int Count = Math.Min(this.ResultPrecisionCount(), RV.Length);
                // Surplus rows are removed from the end. A count of zero removes nothing.
                while (Count > 0 && dataGridViewResultPrecision.Rows.Count > Count)
                {
                    dataGridViewResultPrecision.Rows.RemoveAt(dataGridViewResultPrecision.Rows.Count - 1);
                }
                // Missing rows are appended with the next ID and empty cells, which the loop below
                // fills.
                while (dataGridViewResultPrecision.Rows.Count < Count)
                {
                    dataGridViewResultPrecision.Rows.Add(new object[] { (dataGridViewResultPrecision.Rows.Count + 1).ToString(), "", "" });
                }

                // Every row gets its bound and digit count from the same slot index. For the last
                // row, the bound becomes the bucket text, so RV = 5000 gives "> 5,000" there and
                // in RPMaxRangeValueStr.
                int index = 0;
                foreach (DataGridViewRow row in dataGridViewResultPrecision.Rows)
                {
                    string range = this.DisplayRange(RV[index].ToString());
                    if (index == dataGridViewResultPrecision.Rows.Count - 1)
                    {
                        range = "> " + range; //Last one
                        RPMaxRangeValueStr = range;
                    }

                    row.Cells[this.RPRangeColumnIndex].Value = range;
                    row.Cells[this.RPPrecisionColumnIndex].Value = RL[index++].ToString();
                }
                HideZeroValuesCheckBox.Checked = RP.HideZeroValues;
                SuppressLaggingZerosCheckBox.Checked = RP.SuppressLaggingZeros;
                UseNORRITIXDeafultSettingsCheckBox.Checked = this.CurrentResultParameter.UseNORRITIXDefaultSettings; 
            }

            //Add events
            dataGridViewResultPrecision.EditingControlShowing -= dataGridViewResultPrecision_EditingControlShowing;
            // Each handler is removed before it is added, so calling this method again leaves one
            // subscription per event. In C#, removing a handler that was never attached does
            // nothing.
            dataGridViewResultPrecision.CellEndEdit -= dataGridViewResultPrecision_CellEndEdit;
            dataGridViewResultPrecision.CellBeginEdit -= this.dataGridViewResultPrecision_CellBeginEdit;
            dataGridViewResultPrecision.CellFormatting -= dataGridViewResultPrecision_CellFormatting;
            dataGridViewResultPrecision.CellValueChanged -= dataGridViewResultPrecision_CellValueChanged;
            dataGridViewResultPrecision.CellValidating -= dataGridViewResultPrecision_CellValidating;
            dataGridViewResultPrecision.SortCompare -= dataGridViewResultPrecision_SortCompare;
            dataGridViewResultPrecision.KeyDown -= dataGridViewResultPrecision_KeyDown;
            dataGridViewResultPrecision.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewResultPrecision_EditingControlShowing);
            dataGridViewResultPrecision.CellEndEdit += new DataGridViewCellEventHandler(dataGridViewResultPrecision_CellEndEdit);
            dataGridViewResultPrecision.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridViewResultPrecision_CellBeginEdit);
            dataGridViewResultPrecision.CellFormatting += new DataGridViewCellFormattingEventHandler(dataGridViewResultPrecision_CellFormatting);
            dataGridViewResultPrecision.CellValueChanged += new DataGridViewCellEventHandler(dataGridViewResultPrecision_CellValueChanged);
            dataGridViewResultPrecision.CellValidating += new DataGridViewCellValidatingEventHandler(dataGridViewResultPrecision_CellValidating);
            dataGridViewResultPrecision.SortCompare += new DataGridViewSortCompareEventHandler(dataGridViewResultPrecision_SortCompare);
            dataGridViewResultPrecision.KeyDown += new KeyEventHandler(dataGridViewResultPrecision_KeyDown);

            // Sorts the rows if the grid has no sort order, adds commas to every range, and writes
            // RPMaxRangeValueStr into the last row.
            this.ShowDataGridViewResultPrecision();

            // Hide the NRow column.
            this.dataGridViewResultPrecision.Columns[0].Visible = false;
            this.dataGridViewResultPrecision.Rows[0].Selected = true;
            // Called after the sort and refill so that the last two range cells are read-only
            // again.
            ChangeReadOnlyRows();
        }

        /// <summary>
        /// Copies the grid into the current parameter's ten precision slots. Rows are sorted
        /// ascending, and each row's range text is stripped of "&gt; " and commas before it is
        /// converted to an int.
        /// </summary>
        private void SaveCurrentPrecisionResult()
        {
            int numRows = this.dataGridViewResultPrecision.Rows.Count;
            if(numRows>0)
            {
                // Sorting first means slot 1 receives the row that sorts first by range.
                dataGridViewResultPrecision.Sort(dataGridViewResultPrecision.Columns[RPRangeColumnIndex], ListSortDirection.Ascending);
                ChangeReadOnlyRows();
                ResultPrecision RP = this.CurrentResultParameter.PrecisionResult;
                int[] RL = new int[10];
                int[] RV = new int[10];

                //normalize each grid value
                try
                {
                    int index = 0;
                    foreach (DataGridViewRow row in dataGridViewResultPrecision.Rows)
                    {
                        // index advances only after both cells of a row convert, so a row that
                        // fails to convert leaves no gap and the next good row takes its slot.
                        // With more than ten rows, the eleventh row throws on the array index, and
                        // this catch drops it and every row after it.
                        try
                        {
                            string rangeStr = row.Cells[RPRangeColumnIndex].Value.ToString();
                            rangeStr = rangeStr.Replace("> ", ""); //delete the greater than signal
                            rangeStr = rangeStr.Replace(",", "");
                            RV[index] = Convert.ToInt32(rangeStr);
                            RL[index++] = Convert.ToInt32(row.Cells[RPPrecisionColumnIndex].Value.ToString());
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }

                // All ten slots are written. Slots beyond the number of rows converted keep the
                // array default of 0.
                RP.Range1 = RL[0];
                RP.Range2 = RL[1];
                RP.Range3 = RL[2];
                RP.Range4 = RL[3];
                RP.Range5 = RL[4];
                RP.Range6 = RL[5];
                RP.Range7 = RL[6];
                RP.Range8 = RL[7];
                RP.Range9 = RL[8];
                RP.Range10 = RL[9];

                RP.RangeValue1 = RV[0];
                RP.RangeValue2 = RV[1];
                RP.RangeValue3 = RV[2];
                RP.RangeValue4 = RV[3];
                RP.RangeValue5 = RV[4];
                RP.RangeValue6 = RV[5];
                RP.RangeValue7 = RV[6];
                RP.RangeValue8 = RV[7];
                RP.RangeValue9 = RV[8];
                RP.RangeValue10 = RV[9];
                // The checkbox states are taken at save time, which is why their CheckedChanged
                // handlers are empty.
                RP.HideZeroValues = HideZeroValuesCheckBox.Checked;
                RP.SuppressLaggingZeros = SuppressLaggingZerosCheckBox.Checked;
                this.CurrentResultParameter.PrecisionResult = RP;
                this.CurrentResultParameter.UseNORRITIXDefaultSettings = UseNORRITIXDeafultSettingsCheckBox.Checked;
            }
            
        }

        /// <summary>
        /// Applies a new unit choice. When armed, it saves the grid first, while the previous unit
        /// is still set. It then stores the new unit index and rebuilds the grid.
        /// </summary>
        private void UnitListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListBox unitListBox = (ListBox)sender;
            if (unitListBox.SelectedIndex >= 0 && unitListBox.SelectedIndex < unitListBox.Items.Count)
            {
                if (bSaveCurrentResultParameter == true)
                {
                    this.SaveCurrentPrecisionResult();
                }
                else
                {
                    // Reached when the parameter list has just cleared the flag. The grid still
                    // shows the previous parameter, so saving is skipped and the flag is turned
                    // back on for later unit changes.
                    bSaveCurrentResultParameter = true;
                }
                this.CurrentResultParameter.Unit = unitListBox.SelectedIndex;
                this.CreateResultPrecision();
            }
        }

        /// <summary>
        /// Key filter for the grid's text editor. Marking a key handled drops the character, so
        /// only digits and backspace get through.
        /// </summary>
        void Digits_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)8)
                //8 is the BACKSPACE key
                e.Handled = true;
        }

        //Used to edit the number of digits of the precision result
        private void dataGridViewResultPrecision_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only the range and precision columns get the digit filter. Other columns keep free
            // text.
            DataGridView dg = (DataGridView)sender;

            if (dg.CurrentCell.ColumnIndex == RPRangeColumnIndex ||
            dg.CurrentCell.ColumnIndex == RPPrecisionColumnIndex)
            {
                if (e.Control is TextBox)
                {
                    TextBox tb = e.Control as TextBox;
                    // The filter only sets Handled, so attaching it to the same editor more than
                    // once gives the same result.
                    tb.KeyPress += new KeyPressEventHandler(Digits_KeyPress);
                }
            }
        }

        private void HideZeroValuesCheckBox_CheckedChanged(object sender, EventArgs e)
        { 
        }

        private void SuppressLaggingZerosCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// After a user edit of a range cell, the bucket bound may be raised and the rows are
        /// re-sorted ascending, with read-only cells reset. RPNewValueFlag makes this run only
        /// between CellBeginEdit and CellEndEdit on the range column, not on programmatic writes.
        /// </summary>
        private void dataGridViewResultPrecision_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridViewResultPrecision.CurrentCell == null) return;
                if (dataGridViewResultPrecision.CurrentCell.ColumnIndex == RPRangeColumnIndex && RPNewValueFlag == true)
                {
                    // SetMaxRangeValue only ever raises the stored maximum. A smaller value leaves
                    // the bucket text unchanged.
                    this.SetMaxRangeValue(dataGridViewResultPrecision.CurrentCell.Value.ToString());
                    ListSortDirection direction = new ListSortDirection();
                    direction = ListSortDirection.Ascending;
                    dataGridViewResultPrecision.Sort(dataGridViewResultPrecision.Columns[RPRangeColumnIndex], direction);
                    ChangeReadOnlyRows();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Rejects bad range input before it is committed. Unchanged text passes at once. For the
        /// range column, text longer than ten characters, non-numeric text, a number above
        /// int.MaxValue, or a bound already used by another row cancels the edit.
        /// </summary>
        private void dataGridViewResultPrecision_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                //Validation to avoid repeated values on the range. That can be big trouble.
                if (dataGridViewResultPrecision.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == e.FormattedValue.ToString())
                {
                    return;
                }
                if (e.ColumnIndex == RPRangeColumnIndex)
                {
                    string rangeValue = e.FormattedValue.ToString();
                    //range value must fit in an integer.
                    double parsedValue;
                    // For example, "2147483648" is ten characters and parses, but it is above
                    // int.MaxValue, so the edit is cancelled. "12345678901" fails on length alone.
                    if(rangeValue.Length>10 || !double.TryParse(rangeValue, out parsedValue) || parsedValue> int.MaxValue)
                    {
                        e.Cancel = true;
                        return;
                    }
                    foreach (DataGridViewRow row in dataGridViewResultPrecision.Rows)
                    {
                        if (row.Index != e.RowIndex)
                        {
                            // Other rows hold comma-formatted text, so commas are removed before
                            // comparing. "1,000" in the grid therefore matches a typed "1000".
                            string value = row.Cells[RPRangeColumnIndex].Value.ToString().Replace(",", "");
                            if (value == rangeValue)
                            {
                                e.Cancel = true;
                                return;
                            }
                        }

                    }


                }

            }
        }
        /// <summary>
        /// Raises RPMaxRangeValueStr when the new bound is larger than the current maximum. Both
        /// strings are stripped of "&gt; " and commas and parsed. For example, an old "&gt;
        /// 1,000,000" and a new "2000000" give "&gt; 2,000,000". A value that fails to parse leaves
        /// the maximum unchanged.
        /// </summary>
        private void SetMaxRangeValue(string newValueStr)
        {
            try
            {
                string oldValueStr = this.RPMaxRangeValueStr;

                newValueStr = newValueStr.Replace("> ", "");
                newValueStr = newValueStr.Replace(",", "");

                oldValueStr = oldValueStr.Replace("> ", "");
                oldValueStr = oldValueStr.Replace(",", "");

                int oldValue = int.Parse(oldValueStr);
                int newValue = int.Parse(newValueStr);
                if (newValue > oldValue)
                {
                    RPMaxRangeValueStr = "> " + DisplayRange(newValue.ToString());
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Removes any "&gt; " prefix and existing commas, then inserts a comma every three digits
        /// from the right. amount is length / 3, minus one when the length is a multiple of 3.
        /// "1000000" has length 7 and amount 2, so commas go at 4 and then 1 to give "1,000,000".
        /// "100000" has amount 1 and gives "100,000". Inserting right to left keeps the earlier
        /// positions valid.
        /// </summary>
        private string DisplayRange(string str)
        {
            str = str.Replace("> ", "");
            str = str.Replace(",", "");
            int index = str.Length;
            int diff = 1;
            if (index % 3 > 0) diff =0;
            int amount = (index / 3)-diff;
            
            for (int i = 1; i <= amount; i++)
            {
                str = str.Insert(index - (3 * i), ",");
            }
            return str;
        }
        /// <summary>
        /// Brings the grid into display form. It sorts if there is no sort order, puts commas in
        /// every range cell, and replaces the last row's range with RPMaxRangeValueStr.
        /// </summary>
        private void ShowDataGridViewResultPrecision()
        {
            try
            {
                if (dataGridViewResultPrecision.SortOrder == SortOrder.None)
                {
                    dataGridViewResultPrecision.Sort(dataGridViewResultPrecision.Columns[RPRangeColumnIndex], ListSortDirection.Ascending);
                    ChangeReadOnlyRows();
                }

                foreach (DataGridViewRow row in dataGridViewResultPrecision.Rows)
                {
                    string range = row.Cells[RPRangeColumnIndex].Value.ToString();
                    range = this.DisplayRange(range);
                    row.Cells[RPRangeColumnIndex].Value = range;

                }
                // On an empty grid, index Count - 1 throws ArgumentOutOfRangeException, which
                // derives from ArgumentException and is caught below.
                dataGridViewResultPrecision.Rows[dataGridViewResultPrecision.Rows.Count - 1].Cells[RPRangeColumnIndex].Value = this.RPMaxRangeValueStr;
                dataGridViewResultPrecision.Invalidate();
            }
            catch (ArgumentException ex)
            {
            }

        }

        /// <summary>
        /// Makes the range cell read-only on the last two rows and editable on all rows above them.
        /// With six rows, rows 4 and 5 are locked; with two or fewer rows, every range cell is
        /// locked.
        /// </summary>
        private void ChangeReadOnlyRows()
        {
            for (int i = 0; i < dataGridViewResultPrecision.Rows.Count; i++)
            {
                dataGridViewResultPrecision.Rows[i].Cells[RPRangeColumnIndex].ReadOnly = (i >= dataGridViewResultPrecision.Rows.Count - 2);

            }
        }

        private void dataGridViewResultPrecision_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == this.RPRangeColumnIndex)
            {
                // The flag stays set until CellEndEdit commits the edit, and it lets
                // CellValueChanged tell a user's range edit apart from values written by code.
                RPNewValueFlag = true;
            }
        }
        private void dataGridViewResultPrecision_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Ends an edit of a range cell. If the commit succeeds, the edit flag is cleared and the
        /// grid is reformatted so the new value gets its commas and the last row keeps the bucket
        /// text.
        /// </summary>
        private void dataGridViewResultPrecision_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == RPRangeColumnIndex) //Do this only for the range column
                {
                    if (dataGridViewResultPrecision.EndEdit())
                    {
                        RPNewValueFlag = false;
                        this.ShowDataGridViewResultPrecision();
                    }
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
        }
        /// <summary>
        /// Custom range comparison for sorting. Any comparison involving the last row is marked
        /// handled with SortResult left at its default. Other cells are compared as integers after
        /// removing "&gt; " and commas, so "1,000" sorts before "10,000", not by its text.
        /// </summary>
        private void dataGridViewResultPrecision_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if(e.RowIndex1== dataGridViewResultPrecision.Rows.Count -1 || e.RowIndex2 == (dataGridViewResultPrecision.Rows.Count - 1)) // if row is the last
            {
                e.Handled = true;
                return; 
            }
            string str1 = e.CellValue1.ToString();
            string str2 = e.CellValue2.ToString();
            str1 = str1.Replace("> ", "");
            str2 = str2.Replace("> ", "");
            str1 = str1.Replace(",", "");
            str2 = str2.Replace(",", "");
            int value1 = int.Parse(str1);
            int value2 = int.Parse(str2);
            if (dataGridViewResultPrecision.SortOrder == SortOrder.Ascending)
            {
                if (value1 > value2)
                {
                    e.SortResult = 1;
                }
                else if (value1 < value2)
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }
                e.Handled = true;
            }
            else if (dataGridViewResultPrecision.SortOrder == SortOrder.Descending)
            {
                if (value1 > value2)
                {
                    e.SortResult = 1;
                }
                else if (value1 < value2)
                {
                    e.SortResult = -1;
                }
                else
                {
                    e.SortResult = 0;
                }
                e.Handled = true;
            }
        }

        /// <summary>
        /// Delete removes the current row and Insert adds one above it. Neither acts on the last
        /// row. Delete needs more than two rows; Insert needs fewer rows than
        /// DataGridViewRP_MAX_RowsCount.
        /// </summary>
        private void dataGridViewResultPrecision_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Handle the DEL and INS keys
                int totalRows = dataGridViewResultPrecision.Rows.Count;
                int currentRow = dataGridViewResultPrecision.CurrentCell.RowIndex;
                if (e.KeyCode == Keys.Delete && dataGridViewResultPrecision.CurrentCell.Selected &&
                   currentRow >= 0 && currentRow < totalRows - 1 && totalRows>2)
                {
                    // Deleting the second-to-last row makes the bucket start from the row above
                    // it. With 100 | 1,000 | 10,000 | > 10,000, deleting 10,000 leaves the last
                    // row as "> 1,000".
                    if (currentRow == totalRows - 2) //need to edit next row
                    {
                        // the last row takes the range of the previous one
                        string rangeData = dataGridViewResultPrecision.Rows[currentRow - 1].Cells[RPRangeColumnIndex].Value.ToString();
                        rangeData = this.DisplayRange(rangeData);
                        rangeData = "> " + rangeData;
                        dataGridViewResultPrecision.Rows[currentRow + 1].Cells[RPRangeColumnIndex].Value = rangeData;
                    }
                    //DEL key
                    dataGridViewResultPrecision.Rows.RemoveAt(currentRow);
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Insert && dataGridViewResultPrecision.CurrentCell.Selected &&
                         currentRow >= 0 && currentRow < totalRows - 1 && totalRows < this.DataGridViewRP_MAX_RowsCount)
                {
                    // The new row goes in at currentRow, which pushes the selected row down to
                    // currentRow + 1.
                    dataGridViewResultPrecision.Rows.InsertCopy(currentRow == 0 ? 0 : currentRow - 1, currentRow);
                    //will edit the inserted row and decrement in 1 unit
                    System.Windows.Forms.DataGridViewRow row = dataGridViewResultPrecision.Rows[currentRow + 1];
                    string rangeData = row.Cells[RPRangeColumnIndex].Value.ToString();
                    string precisionData = row.Cells[RPPrecisionColumnIndex].Value.ToString();
                    rangeData = rangeData.Replace(",", "");
                    rangeData = rangeData.Replace("> ", "");
                    // The new row takes the selected row's bound minus one and its digit count. A
                    // selected "1,000" with precision 2 gives a new row of "999" with 2 above it.
                    int value = int.Parse(rangeData) - 1;
                    rangeData = DisplayRange(value.ToString()); 
                    // The ID cell of the inserted row is set to "0".
                    dataGridViewResultPrecision.Rows[currentRow].Cells[0].Value = "0"; //Don't read id in the row
                    dataGridViewResultPrecision.Rows[currentRow].Cells[RPRangeColumnIndex].Value = rangeData;
                    dataGridViewResultPrecision.Rows[currentRow].Cells[RPPrecisionColumnIndex].Value = precisionData;
                    //INS key
                    e.Handled = true;
                }
            }
            catch(Exception ex)
            {
                string msg = ex.Message;
            }
        }

        /// <summary>
        /// Reads m_bInternalChange, the flag that SetInternalChange writes.
        /// </summary>
        public bool InternalChange()
        {
            return m_bInternalChange;
        }

        public void SetInternalChange(bool bInternalChange)
        {
            m_bInternalChange = bInternalChange;
        }
        #region ITheme Methods

        /// <summary>
        /// Using this function in all global themes, normally for PresetModel themes.
        /// </summary>		
        public void ApplyTheme()
        {
        }

        /// <summary>
        /// Applies the default theme when it is not a global theme.
        /// </summary>		
        public bool HandleDefaultTheme()
        {
            return false;
        }

        /// <summary>	
        /// If the theme handles the Line Thickness, then it will be use.
        /// </summary>		
        public bool HasLineThickness()
        {
            return false;
        }

        /// <summary>
        /// Returns the value of the property that the page has.
        /// </summary>
        /// <returns></returns>
        public bool IsThemeReadOnly()
        {
            // The theme is read-only exactly when CanEdit is false.
            return !CanEdit;
        }
        #endregion
        private void tabPageOLVLayer_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Disposes the components container only on an explicit dispose (disposing true), then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }

}
