/*
 * Drives the editor's page-level controls: text box validation and key filtering, theme deletion
 * and help, the kV-based color rows, the area color grid, the result parameter list and font
 * preview, and the load and update steps for the feeder, voltage, area, OLV layer and annotation
 * pages. In the kV section, kVList is the model, and the parallel arrays m_txtkVValue and
 * m_Colors3 are the rows that show it. Update(false) reads the rows into kVList and Update(true)
 * writes kVList back, so most handlers read, change, sort and write in that order. The shared
 * fields currentlyActiveIndex, actionType and sortType carry the selected row, a pending add and
 * the sort direction between handlers. Each Update* page method compares the page's data with the
 * theme's, ORs any difference into a ref Changed flag, and then stores the page's data in the
 * theme.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace QuadeVex
{
    public partial class ThemeEditor : Form, IThemeHandler
    {
        /// <summary>
        /// Validated only fires after Validating has not cancelled, so this clears any error icon
        /// that ValidateIntegerRange left on the box.
        /// </summary>
        private void textBoxGridSpacing_Validated(object sender, EventArgs e)
        {
            Control tb = sender as Control;

            if (tb != null)
            {
                errorProvider.SetError(tb, "");
            }
        }

        /// <summary>
        /// Returns false and sets an ErrorProvider message when the text is empty, cannot be
        /// parsed, or lies outside MinValue..MaxValue. A valid value sets no message, so clearing
        /// the icon is left to the matching Validated handler.
        /// </summary>
        private bool ValidateIntegerRange(ErrorProvider ep, TextBox tb, int MinValue, int MaxValue)
        {
            bool isValid = true;

            if (tb.Text.Length == 0)
            {
                ep.SetError(tb, string.Format("A number between {0} and {1} is required", MinValue, MaxValue));
                isValid = false;
            }
            else
            {
                try
                {
                    // Any exception from parsing lands in the catch below and is reported as "Not
                    // a valid number!".
                    float val = float.Parse(tb.Text);
                    // Both bounds are inclusive: with 4..100, "4" and "100" pass and "3" or "101"
                    // fail.
                    if ((MinValue > val) || (MaxValue < val))
                    {
                        ep.SetError(tb, string.Format("A number between {0} and {1} is required", MinValue, MaxValue));
                        isValid = false;
                    }
                }
                catch
                {
                    ep.SetError(tb, "Not a valid number!");
                    isValid = false;
                }
            }

            return isValid;
        }

        /// <summary>
        /// Cancelling keeps focus in the grid spacing box until its value lies between 4 and 100.
        /// </summary>
        private void textBoxGridSpacing_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tb = sender as TextBox;

            if (tb != null)
            {
                e.Cancel = !ValidateIntegerRange(errorProvider, tb, 4, 100);
            }
        }
        // user clicked on Delete button
        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Nulling the theme's entry and flagging it as changed records the deletion in the
            // working copy. The name is then removed from the combo box and the default theme's
            // name is selected in its place.
            m_ThemeCopy[m_SelectedTheme] = null;
            m_ChangedThemes[m_SelectedTheme] = true;

            comboBoxThemeName.Items.Remove(m_SelectedTheme);
            comboBoxThemeName.SelectedItem = ThemeData.GetDefault().Name;
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // Tag must hold a boxed int: the inner cast unboxes it and the outer cast converts it
            // to uint. Any other Tag content throws InvalidCastException.
            m_ThemeManager.Callback.OnCommandHelp((uint)(int)this.Tag);
        }

        private void ThemeEditor_Closed(object sender, EventArgs e)
        {
            // The help window is closed by this form's handle. The directory watcher's Changed
            // handler is then detached before both references are dropped, so the watcher no
            // longer calls into the closed form.
            m_ThemeManager.Callback.CloseHelpWnd(this.Handle.ToInt32());

            m_WatchReadonlyDirectory.Changed -= m_ChangedHandler;
            m_ChangedHandler = null;
            m_WatchReadonlyDirectory = null;
        }

        private void ThemeEditor_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            m_ThemeManager.Callback.OnCommandHelp((uint)(int)this.Tag);
            // Marking the event handled keeps the help request from going on to the parent
            // controls.
            hlpevent.Handled = true;
        }
        // text box key down event
        private void textBoxGridSpacing_KeyDown(object sender, KeyEventArgs e)
        {
            // The flag is reset on every key. It is only left false for the top-row digits, the
            // numeric pad digits, Backspace, Left and Right. KeyPress follows KeyDown for
            // character keys and reads this flag.
            this.nonNumberEntered = false;
            if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) && (e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9) && e.KeyCode != Keys.Back && e.KeyCode != Keys.Left && e.KeyCode != Keys.Right)
            {
                nonNumberEntered = true;
            }
        }
        // text box key press event
        private void textBoxGridSpacing_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled in KeyPress discards the character, so a flagged key such as 'a'
            // never reaches the text.
            if (nonNumberEntered == true)
            {
                // Stop the character from being entered into the control since it is non-numerical.
                e.Handled = true;
            }
        }

        // user changed the energized type radio buttons
        private void EnergizedType_CheckedChanged(object sender, EventArgs e)
        {
            // Starts from CanEdit. kV Based and Area Based force the three energized combo boxes
            // off, and only User Defined leaves them at CanEdit. If no button is checked,
            // m_EnergizedType keeps its old value and the combo boxes follow CanEdit.
            bool bEnabled = CanEdit;

            if (radioButton1.Checked == true) //kV Based
            {
                bEnabled = false;
                m_EnergizedType = Energized_Type.kVBased;
            }
            else if (radioButton3.Checked == true)  //Area Based
            {
                bEnabled = false;
                m_EnergizedType = Energized_Type.AreaBased;
            }
            else if (radioButton2.Checked == true)  //User Defined
            {
                m_EnergizedType = Energized_Type.UserDefined;
            }

            comboBoxEnergizedAC.Enabled = bEnabled;
            comboBoxEnergizedDC.Enabled = bEnabled;
            comboBoxEnergizedComp.Enabled = bEnabled;
        }

        /// <summary>
        /// A null array changes nothing. Otherwise the entries are copied, sorted ascending, and
        /// sortType is set to ASCENDING so the next Sort click flips to descending. The rows are
        /// then refilled, the selection is cleared and the buttons are refreshed. The method
        /// returns true in every case.
        /// </summary>
        private bool ShowkVBasedValues(kVValue[] kVs)
        {
            if (kVs != null)
            {
                kVList.Clear();
                foreach(kVValue kv in kVs)
                {
                    kVList.Add(kv);
                }

                IComparer sorter = new kVValuesAscendingOrder();
                kVList.Sort(sorter);
                sortType = SORT_TYPES.ASCENDING;

                Update(true);
                currentlyActiveIndex = -1;
                UpdateButtons();
            }

            return true;
        }

        private void PrepareToSavekVColors()
        {
            // Reads the rows, sorts ascending and redisplays, so kVList is ascending at save time
            // whatever direction the user chose. DoneSavedkVColors then re-sorts by sortType to
            // restore the user's order.
            Update(false);
            IComparer sorter = new kVValuesAscendingOrder();
            kVList.Sort(sorter);
            Update(true);
        }

        private void DoneSavedkVColors()
        {
            // If sortType is neither value, the list keeps its current order and is only
            // redisplayed.
            if (sortType == SORT_TYPES.ASCENDING)
            {
                IComparer sorter = new kVValuesAscendingOrder();
                kVList.Sort(sorter);
            }
            else if (sortType == SORT_TYPES.DESCENDING)
            {
                IComparer sorter = new kVValuesDescendingOrder();
                kVList.Sort(sorter);
            }

            Update(true);
        }

        private void UpdateButtons()
        {
            // Sort and Delete start disabled and Add starts at CanEdit. With zero or one entry,
            // nothing below runs, so Sort and Delete stay disabled.
            buttonSort.Enabled = false;
            buttonkVDelete.Enabled = false;
            buttonkVAdd.Enabled = CanEdit;

            int nCount = kVList.Count;

            if (nCount > 1)
            {
                buttonSort.Enabled = CanEdit;

                // Delete needs a selected row inside the list. For example, with three entries and
                // currentlyActiveIndex 1, Delete follows CanEdit, while an index of -1 or 3 leaves
                // it off.
                if ((currentlyActiveIndex > -1) && (currentlyActiveIndex < nCount))
                {
                    buttonkVDelete.Enabled = CanEdit;
                }

                if (nCount >= m_Colors3.Length)
                {
                    buttonkVAdd.Enabled = CanEdit;
                }

                // Once more than one entry exists, Add depends only on the count being below
                // MAX_COLORS, whatever CanEdit holds.
                if (nCount < MAX_COLORS)
                {
                    buttonkVAdd.Enabled = true;
                }
                else
                {
                    buttonkVAdd.Enabled = false;
                }
            }
        }

        private void Update(bool bUpdate)
        {
            // With true, kVList is pushed into the rows. With false, kVList is rebuilt from the
            // rows.
            if (bUpdate == true)
            {
                FillData();
            }
            else
            {
                // 1. Clear DataList
                kVList.Clear();

                // 2. Add new kVValues depending on the text box
                for (int i = 0; i < m_Colors3.Length; i++)
                {
                    // Enabled marks a row as in use, since FillData disables every row past the
                    // last entry.
                    if (m_Colors3[i].Enabled == true)
                    {
                        // A row whose text does not parse, or whose combo box has no selection,
                        // throws and is skipped. For example, enabled rows "13.8"/Red and ""/Blue
                        // give a list holding only 13.8.
                        try
                        {
                            float val = float.Parse(m_txtkVValue[i].Text);
                            Color col = (Color)m_Colors3[i].SelectedItem;
                            String colName = col.Name;
                            // The color is stored by its Name, and FillData turns it back into a
                            // Color through ColorUtility.FromName.
                            kVList.Add(new kVValue(val, colName));
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        private void FillData()
        {
            // Entry i is written into row i, so kVList must not hold more entries than there are
            // rows.
            int count = 0;

            foreach (kVValue kv in kVList)
            {
                m_txtkVValue[count].Enabled = CanEdit;
                // The text is the value's default ToString form, the same form IsDuplicated
                // compares against.
                m_txtkVValue[count].Text = kv.Value.ToString();

                //
                // Get the Color and get the index
                //
                Color col = ColorUtility.FromName(kv.kVColor);
                int Index = m_Colors3[count].Items.IndexOf(col);

                // The combo box is only set and enabled when the color is among its items.
                // Otherwise the row's combo box keeps its previous selection and enabled state.
                if ((Index >= 0) && (Index < m_Colors3[count].Items.Count))
                {
                    m_Colors3[count].SelectedItem = col;
                    m_Colors3[count].Enabled = CanEdit;
                }

                count++;
            }

            // Rows past the last entry are cleared and disabled, which is what excludes them from
            // Update(false).
            for (int i = count; i < m_Colors3.Length; i++)
            {
                m_txtkVValue[i].Clear();
                m_txtkVValue[i].Enabled = false;
                m_Colors3[i].Enabled = false;
            }
        }

        private System.Drawing.Color RandomAddingColor()
        {
            Random rand = new Random();
            int LowerBound = 0;
            int UpperBound = ThemeManager.StandardColors.Length-1;
            // Random.Next excludes its upper bound, so Idx falls in 0..Length-2. For example, with
            // 10 standard colors Idx is 0 to 8.
            int Idx = rand.Next(LowerBound, UpperBound);

            if (Idx >= 0 && Idx <= UpperBound)
            {
                return ThemeManager.StandardColors[Idx];
            }
            else return defAddColor;
        }
        // Add button in kV based event
        private void buttonkVAdd_Click(object sender, EventArgs e)
        {
            // The rows are synced first, so nCount is the number of valid entries. Because
            // FillData packs entries from row 0, row nCount is the first free row. That requires
            // nCount to be below the number of rows.
            Update(false);
            Button bt = (Button)sender;
            int nCount = kVList.Count;
            if (nCount < MAX_COLORS)
            {
                m_Colors3[nCount].Enabled = CanEdit;
                m_txtkVValue[nCount].Enabled = CanEdit;

                // Set the focus so that the new value is entered in the text box
                m_txtkVValue[nCount].Focus();
                m_Colors3[nCount].SelectedItem = RandomAddingColor();
                // ADDING keeps the Leave and Click handlers from moving the selection, and sends
                // the next Validated event of this box to AddNewEntryToList. Nothing enters kVList
                // until then.
                actionType = ACTION_TYPES.ADDING;
            }

            // The count is the same as above, since the new row is only enabled here and not yet
            // added to kVList.
            nCount = kVList.Count;
            if (nCount < MAX_COLORS)
            {
                buttonkVAdd.Enabled = true;
            }
            else
            {
                buttonkVAdd.Enabled = false;
            }
        }
        // Delete button in kV based event
        private void buttonkVDelete_Click(object sender, EventArgs e)
        {
            // Syncs, removes the selected entry and redisplays. For example, rows 10, 20, 30 with
            // index 1 become 10, 30, and the third row is cleared and disabled.
            Update(false);
            int nCount = kVList.Count;
            if ((currentlyActiveIndex >= 0) && (currentlyActiveIndex < nCount))
            {
                kVList.RemoveAt(currentlyActiveIndex);
                currentlyActiveIndex = -1;
                Update(true);
                UpdateButtons();
            }
            // Add is re-enabled from the new count, because a deletion can bring the list back
            // under MAX_COLORS.
            nCount = kVList.Count;
            if (nCount < MAX_COLORS)
            {
                buttonkVAdd.Enabled = true;
            }
            else
            {
                buttonkVAdd.Enabled = false;
            }
        }
        // Sort the values in the kVList
        private void SortArrayList()
        {
            // Sorts kVList in place by the current direction. Any other sortType leaves the order
            // untouched.
            if (sortType == SORT_TYPES.ASCENDING)
            {
                IComparer sorter = new kVValuesAscendingOrder();
                kVList.Sort(sorter);
            }
            else if (sortType == SORT_TYPES.DESCENDING)
            {
                IComparer sorter = new kVValuesDescendingOrder();
                kVList.Sort(sorter);
            }
        }
        // Sort button in kV based section event
        private void SortkVValues_Click(object sender, EventArgs e)
        {
            // Flips the direction. With any other sortType the click does nothing.
            if (sortType == SORT_TYPES.ASCENDING)
            {
                sortType = SORT_TYPES.DESCENDING;
            }
            else if (sortType == SORT_TYPES.DESCENDING)
            {
                sortType = SORT_TYPES.ASCENDING;
            }
            else
            {
                return;
            }

            // The rows are read first so edits not yet validated are sorted too, then written
            // back. The selection is cleared because the row positions may have changed.
            Update(false);
            SortArrayList();
            Update(true);
            currentlyActiveIndex = -1;
            UpdateButtons();
        }

        // a text box is lost focus event
        private void txtBoxkVValue_Leave(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)(sender);

            // Check whether the control is enabled
            if (tb.Enabled == false)
            {
            }
            else
            {
                // During an add, leaving the new box must not change the selection. Otherwise the
                // row index of the box just left becomes the selection. Leave fires before a
                // button's Click, so Delete sees this index.
                if (actionType == ACTION_TYPES.NONE)
                {
                    currentlyActiveIndex = -1;

                    for (int i = 0; i < m_txtkVValue.Length; i++)
                    {
                        // Equals on a control is a reference match here, so the loop finds the row
                        // by object identity.
                        if (tb.Equals(m_txtkVValue[i]))
                        {
                            currentlyActiveIndex = i;
                            UpdateButtons();
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Commits a pending add. actionType is reset to NONE first, so the add ends even if
        /// parsing fails.
        /// </summary>
        private void AddNewEntryToList(object sender)
        {
            if (actionType == ACTION_TYPES.ADDING)
            {
                actionType = ACTION_TYPES.NONE;
                TextBox txt = (TextBox)sender;
                try
                {
                    float val = float.Parse(txt.Text);
                    String colorName = String.Empty;

                    // Takes the color from the combo box in the same row as the box being
                    // validated, and stops at the first match.
                    for (int i = 0; ((i < m_txtkVValue.Length) && (colorName == String.Empty)); i++)
                    {
                        if (txt.Equals(m_txtkVValue[i]))
                        {
                            colorName = ((Color)m_Colors3[i].SelectedItem).Name;
                        }
                    }

                    // If parsing failed, nothing is added. The Update(true) below then clears and
                    // disables the unused new row, because it lies past the last entry.
                    kVList.Add(new kVValue(val, colorName));
                }
                catch
                {
                }

                // The new entry is sorted into place. For example, 20 added to ascending 10, 30
                // gives 10, 20, 30 in rows 0 to 2.
                SortArrayList();
                Update(true);
                currentlyActiveIndex = -1;
                UpdateButtons();
            }
        }

        // a text box lost focus event after the validation check
        private void txtBoxkVValue_Validated(object sender, EventArgs e)
        {
            Control tb = sender as Control;

            if (tb != null)
            {
                errorProvider.SetError(tb, "");

                // A pending add is committed. Otherwise the edited value is re-read and re-sorted,
                // so changing 10 to 40 in ascending 10, 20, 30 gives 20, 30, 40.
                if (actionType == ACTION_TYPES.ADDING)
                {
                    AddNewEntryToList(sender);
                }
                else
                {
                    Update(false);
                    SortArrayList();
                    Update(true);
                }
            }
        }

        /// <summary>
        /// Compares the text of every other enabled box with Val's default string form. For
        /// example, a box showing "13.8" matches a typed 13.8.
        /// </summary>
        private bool IsDuplicated(TextBox tb, float Val)
        {
            bool bDuplicated = false;

            for (int i = 0; ((i < m_txtkVValue.Length) && (bDuplicated == false)); i++)
            {
                if (m_txtkVValue[i].Enabled == true)
                {
                    TextBox currentTb = m_txtkVValue[i];

                    if (!tb.Equals(currentTb))
                    {
                        String stVal = currentTb.Text;

                        if (stVal.Equals(Val.ToString()))
                        {
                            bDuplicated = true;
                        }
                    }
                }
            }

            return bDuplicated;
        }

        /// <summary>
        /// Fails on empty text, on values outside LowestkV..HighestkV inclusive, and on duplicates,
        /// all with one shared message. Unparseable text gets "Not a valid number!".
        /// </summary>
        private bool ValidatekVValuesRange(ErrorProvider ep, TextBox tb)
        {
            bool isValid = true;

            if (tb.Text.Length == 0)
            {
				ep.SetError(tb, string.Format("Number is 0 or is a duplicate.", LowestkV, HighestkV));
                isValid = false;
            }
            else
            {
                try
                {
                    float val = float.Parse(tb.Text);
                    if ((val < LowestkV) || (val > HighestkV) || (IsDuplicated(tb, val)))
                    {
						ep.SetError(tb, string.Format("Number is 0 or is a duplicate.", LowestkV, HighestkV));
                        isValid = false;
                    }
                }
                catch
                {
                    ep.SetError(tb, "Not a valid number!");
                    isValid = false;
                }
            }

            return isValid;
        }

        // a text box is being validated event
        private void txtBoxkVValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tb = sender as TextBox;

            if (tb != null)
            {
                // Cancelling holds focus in the box, so Validated, and with it AddNewEntryToList,
                // only runs once a valid, unique value is entered.
                e.Cancel = !ValidatekVValuesRange(errorProvider, tb);
            }
        }

        // any one of the color combobox clicked
        private void comboBoxSelectColor_Click(object sender, EventArgs e)
        {
            // Opening a color combo box clears the row selection, so Delete turns off while a
            // color is being picked.
            currentlyActiveIndex = -1;
            UpdateButtons();
        }

        //
        // a single mouse click on a text box event
        private void txtBoxkVValue_Click(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)(sender);

            // Check whether the control is enabled
            if (tb.Enabled == false)
            {
            }
            else
            {
                // Works like the Leave handler but acts at once on a click. It also gives the box
                // focus so the later Leave is tied to this row.
                if (actionType == ACTION_TYPES.NONE)
                {
                    currentlyActiveIndex = -1;

                    for(int i = 0; i < m_txtkVValue.Length; i++)
                    {
                        if (tb.Equals(m_txtkVValue[i]))
                        {
                            if (!tb.Focused)
                            {
                                tb.Focus();
                            }
                            currentlyActiveIndex = i;

                            UpdateButtons();

                            break;
                        }
                    }
                }
            }
        }
        //
        // Fired when each control get's focus
        //
        private void control_Enter(object sender, EventArgs e)
        {
            //
            // change text every time a different control get's focus
            //
            Control control = sender as Control;

            // Shows the focused control's AccessibleDescription as status text. This is skipped
            // when no callback is set.
            if ((control != null) && (m_ThemeManager.Callback != null))
            {
                string text = control.AccessibleDescription;

                m_ThemeManager.Callback.UpdateStatusText(text);
            }
        }
        //
        // fired when each control loses focus
        //
        private void control_Leave(object sender, EventArgs e)
        {
            if (m_ThemeManager.Callback != null)
            {
                // WinForms raises Leave on the old control before Enter on the new one, so the new
                // control's text replaces this cleared text.
                m_ThemeManager.Callback.UpdateStatusText(string.Empty);	// clear the text every time a control loses focus
            }
        }

        #region Area based page
        private void InitializePageArea(AreaBasedColorEntry[] AreaColors)
        {
            // Columns, grid options and the editing hook are only set up while the grid has no
            // rows.
            int rows = dataGridView1.Rows.Count;
            if (rows <= 0)
            {
                dataGridView1.AllowUserToAddRows = false;
                dataGridView1.AllowUserToDeleteRows = false;
                dataGridView1.RowHeadersWidth = 40;

                DataGridViewTextBoxColumn tbcol = new DataGridViewTextBoxColumn();
                tbcol.HeaderText = "#";
                tbcol.ReadOnly = true;
                tbcol.Name = "ID";
                tbcol.Width = 40;
                tbcol.SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns.Add(tbcol);

                DataGridViewTextBoxColumn tbcol2 = new DataGridViewTextBoxColumn();
                tbcol2.HeaderText = "Name";
                tbcol2.Width = 250;
                tbcol2.ReadOnly = true;
                tbcol2.Name = "Name";
                tbcol2.SortMode = DataGridViewColumnSortMode.NotSortable;
                dataGridView1.Columns.Add(tbcol2);

                // ValueType Color makes each cell value a Color object, which CellPainting and
                // DataError cast back. The items are filled by InitializeColorComboBoxColumn.
                DataGridViewComboBoxColumn comboboxcol = new DataGridViewComboBoxColumn();
                comboboxcol.ValueType = typeof(System.Drawing.Color);
                comboboxcol.HeaderText = "Color";
                comboboxcol.Name = "Color";
                comboboxcol.Width = 120;

                InitializeColorComboBoxColumn(comboboxcol);
                dataGridView1.Columns.Add(comboboxcol);
                // The handler is attached in the same branch that adds the columns, so it is not
                // attached again on later loads that find rows present.
                dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridView1_EditingControlShowing);
            }

            int count = 0;
            // The entries with IsUsed set are counted first, so RowCount can be set once. If none
            // are used, RowCount is left as it was.
            for (int i = 0; i < AreaColors.Length; ++i)
            {
                AreaBasedColorEntry aColor = AreaColors[i];
                if (aColor.IsUsed)
                    count++;
            }

            if (count > 0)
            {
                dataGridView1.RowCount = count;
                int rowCount = 0;

                for (int i = 0; i < AreaColors.Length; ++i)
                {
                    AreaBasedColorEntry aColor = AreaColors[i];
                    if (aColor.IsUsed)
                    {
                        DataGridViewRow row = dataGridView1.Rows[rowCount];
                        rowCount++;

                        // The ID is the 1-based position in AreaColors, so gaps show where entries
                        // are unused. For example, with entries 0 and 2 used, the rows read "1"
                        // and "3".
                        row.Cells["ID"].Value = (i + 1).ToString();
                        row.Cells["Name"].Value = aColor.AreaName;
                        row.Cells["Color"].Value = Color.FromName(aColor.AreaColor);
                    }
                }
            }
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control, so both handlers are removed before being added
            // again. This keeps repeated edits from stacking duplicate subscriptions. Removal
            // works with new delegates because delegate equality compares target and method.
            ComboBox comboBox = e.Control as ComboBox;
            if (comboBox != null)
            {
                comboBox.DrawMode = DrawMode.OwnerDrawFixed;
                comboBox.DrawItem -= new DrawItemEventHandler(comboBoxSelectColor_DrawItem);
                comboBox.SelectedIndexChanged -= new EventHandler(ComboBox_SelectedIndexChanged);
                comboBox.DrawItem += new DrawItemEventHandler(comboBoxSelectColor_DrawItem);
                comboBox.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
            }
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // For three specific names the selection is swapped for a Color.FromArgb value, and
            // the editing combo box's background is then painted in the chosen color.
            Color selectedColor = (Color)((ComboBox)sender).SelectedItem;

            if (selectedColor.Name.ToLower() == "ffc00000")
            {
                selectedColor = Color.FromArgb(192, 0, 0);
            }
            else if (selectedColor.Name.ToLower() == "ffff8000")
            {
                selectedColor = Color.FromArgb(255, 128, 0);
            }
            else if (selectedColor.Name.ToLower() == "ffd0d0d0")
            {
                selectedColor = Color.FromArgb(208, 208, 208);
            }
            ((ComboBox)sender).BackColor = selectedColor;
        }
        
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only column index 2, the Color column, is painted, and only for data rows. Setting
            // Handled stops the grid's default painting.
            if (e.ColumnIndex == 2 && e.RowIndex >= 0)
            {
                Rectangle rectangle = e.CellBounds;
                e.Graphics.FillRectangle(new SolidBrush(Color.White), rectangle);

                Point location = rectangle.Location;
                // For a cell at (0,0) sized 120x22, rect2 is (2,2,118,20) and Inflate(-2,-2) gives
                // a swatch at (4,4,114,16).
                Rectangle rect2 = new Rectangle(location.X + 2, rectangle.Location.Y + 2, rectangle.Width - 2, rectangle.Height - 2);
                e.Handled = true;
                Rectangle rectangle3 = rect2;

                rectangle3.Inflate(-2, -2);

                Color color = (Color)dataGridView1.Rows[e.RowIndex].Cells["Color"].Value;
                e.Graphics.FillRectangle(new SolidBrush(color), rectangle3);

                ControlPaint.DrawBorder3D(e.Graphics, rect2, Border3DStyle.Sunken);
                // The button's X is the swatch's X plus rect2's width minus 20, so in the example
                // it sits at 102 and, being 16 wide, ends at 118.
                ControlPaint.DrawComboButton(e.Graphics, rectangle3.X + (rect2.Width - 20), rectangle3.Y, 16, 17, ButtonState.Normal);
            }
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // When the grid rejects a Color cell value, the same three names get a Color.FromArgb
            // value and the handler returns. Other errors are left without any action.
            Color selectedColor = (Color)dataGridView1.Rows[e.RowIndex].Cells["Color"].Value;
            if (selectedColor.Name.ToLower() == "ffc00000")
            {
                dataGridView1.Rows[e.RowIndex].Cells["Color"].Value = Color.FromArgb(192, 0, 0);
                return;
            }
            else if (selectedColor.Name.ToLower() == "ffff8000")
            {
                dataGridView1.Rows[e.RowIndex].Cells["Color"].Value = Color.FromArgb(255, 128, 0);
                return;
            }
            else if (selectedColor.Name.ToLower() == "ffd0d0d0")
            {
                dataGridView1.Rows[e.RowIndex].Cells["Color"].Value = Color.FromArgb(208, 208, 208);
                return;
            }
        }
        #endregion

        private void textBoxGSLowZ_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                // Only emptiness is checked. The characters that can be typed are limited by the
                // KeyPress handler below.
                if (tb.Text.Length == 0)
                {
                    errorProvider.SetError(tb, string.Format("A value is required"));
                    e.Cancel = true;
                }
                else
                {
                    e.Cancel = false;
                }
            }
        }

        private void textBoxGSLowZ_Validated(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                // Clears the error icon once Validating has let focus go.
                errorProvider.SetError(tb, "");
            }
        }

        private void textBoxGSLowZ_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null)
            {
                string val = tb.Text;

                // Allow only single "."
                if (val.IndexOf(".") != -1 && e.KeyChar == '.')
                {
                    e.Handled = true;
                }
                else
                {
                    // Characters other than digits, Backspace (char 8) and the single dot are
                    // discarded.
                    if (!(e.KeyChar >= '0') || !(e.KeyChar <= '9'))
                    {
                        if (!(e.KeyChar == (char)8))
                        {
                            // Allow single dot
                            if (e.KeyChar != '.')
                            {
                                e.Handled = true;
                            }
                        }
                    }
                }
            }
        }

        private void radioButtonInstrumentationUD_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioBtn = sender as RadioButton;
            // CheckedChanged fires on both checking and unchecking, so the combo boxes hide again
            // when another option in the group is chosen.
            comboBoxInstrumentColor.Visible = radioBtn.Checked;
            comboBoxInstrumentStyle.Visible = radioBtn.Checked;
        }

        private void radioButtonGEUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioBtn = sender as RadioButton;
            comboBoxGroundingColor.Visible = radioBtn.Checked;
            comboBoxGroundingStyle.Visible = radioBtn.Checked;
        }

        private void radioButtonGSUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioBtn = sender as RadioButton;
            // Shown only while the user-defined ground switch option is checked.
            comboBoxGroundSwitchAC.Visible = radioBtn.Checked;
        }

        private void radioButtonSymbol_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioBtn = sender as RadioButton;
            // The symbol list is visible only while this option is checked.
            comboBoxSymbols.Visible = radioBtn.Checked;
        }

        private void CreateResultParameterListBox()
        {
            // we are going to clear out the ResultParameter box and rebuild it to match the naming convention, but keep the
            // same ordering
            ResultParameterListBox.BeginUpdate();
            ResultParameterListBox.Items.Clear();

            ResultParameterListBox.Items.Add("Power");
            ResultParameterListBox.Items.Add("Voltage");
            ResultParameterListBox.Items.Add("Current");
            ResultParameterListBox.Items.Add("Power Angle");
            ResultParameterListBox.Items.Add("Voltage Angle");
            ResultParameterListBox.Items.Add("Current Angle");
            ResultParameterListBox.Items.Add("Power Factor");
            ResultParameterListBox.Items.Add("Time");
            ResultParameterListBox.Items.Add("Arc Flash Boundary");
            ResultParameterListBox.Items.Add("Incident Energy");
            ResultParameterListBox.Items.Add("Working Distance");
            ResultParameterListBox.Items.Add("Generator Field Voltage");
            ResultParameterListBox.Items.Add("Frequency");
            ResultParameterListBox.Items.Add("Rotational Speed");
            ResultParameterListBox.Items.Add("Impedance");
            ResultParameterListBox.Items.Add("Voltage Distortion");
            ResultParameterListBox.Items.Add("Current Distortion");
            ResultParameterListBox.Items.Add("TIF");
            ResultParameterListBox.Items.Add("Average Outage Duration");
            ResultParameterListBox.Items.Add("Annual Outage Duration");
            ResultParameterListBox.Items.Add("ECOST");
            ResultParameterListBox.Items.Add("IEAR");
            ResultParameterListBox.Items.Add("Energy");
            ResultParameterListBox.Items.Add("Location/Distance");
            ResultParameterListBox.Items.Add("Elevation");
            ResultParameterListBox.Items.Add("Speed");
            ResultParameterListBox.Items.Add("Net Acceleration");
            ResultParameterListBox.Items.Add("Tractive Effort");
            ResultParameterListBox.Items.Add("Acceleration Resistance");
            ResultParameterListBox.Items.Add("Rolling Resistance");
            ResultParameterListBox.Items.Add("Curve Resistance");
            ResultParameterListBox.Items.Add("Temperature");

            ResultParameterListBox.EndUpdate();
        }
        
        private void InitializeResultParameter(ResultParameter rp)
        {
            if (rp != null)
            {
                // The editor works on a copy in CurrentResultParameter, so rp itself is not
                // changed by later edits.
                CurrentResultParameter = new ResultParameter(rp);

                ResultParameterListBox.Items.Clear();
                rp.ParameterNames();
                CreateResultParameterListBox();

                // bSaveCurrentResultParameter is forced false while SelectedIndex is assigned,
                // which raises SelectedIndexChanged. It is restored afterward, so code reading the
                // flag during that event sees false.
                bool bFlag = bSaveCurrentResultParameter;
                bSaveCurrentResultParameter = false;

                ResultParameterListBox.SelectedIndex = (int)rp.ShowResultParameter;
                bSaveCurrentResultParameter = bFlag;
            }
        }

        private void InitializePageFeeder()
        {
            this.pageFeeder.Initialize(this);
            this.pageFeeder.ParentSizeChanged(this.tabPageFeeder);
        }

        private void LoadPageFeeder(BELMEREXThemeData themeData)
        {
            // The feeder page gets the theme's feeder list and option. The project's own feeder
            // list is then fetched to decide which feeders the page shows.
            this.pageFeeder.LoadFeederDataSet(themeData.aryFeeder, themeData.feederOption);
            List<BELMEREXProjectSpecificFeederInfo> aryFeeders = new List<BELMEREXProjectSpecificFeederInfo>();
            m_ThemeManager.GetCurrentProjectFeederData(aryFeeders);
            this.pageFeeder.SetVisibleFeeders(aryFeeders);
        }

        /// <summary>
        /// Changed is only ever ORed, never reset, so the caller can collect changes across several
        /// pages. Once it is true, the short-circuit skips the later EqualsTo calls.
        /// </summary>
        private void UpdatePageFeeder(BELMEREXThemeData themeData, ref bool Changed)
        {
            BELMEREXFeederDataList newFeederData = pageFeeder.GetFeederDataSet();
            BELMEREXFeederOptionData newFeederOptionData = new BELMEREXFeederOptionData(this.pageFeeder.FeederTransparency());

            Changed = Changed || !themeData.aryFeeder.EqualsTo(newFeederData);
            Changed = Changed || !themeData.feederOption.EqualsTo(newFeederOptionData);

            themeData.aryFeeder = newFeederData;
            themeData.feederOption = newFeederOptionData;

            //Update display flag in project
            List<BELMEREXProjectSpecificFeederInfo> aryFeeders = new List<BELMEREXProjectSpecificFeederInfo>();
            m_ThemeManager.Callback.GetCurrentProjectFeederData(aryFeeders);

            // Feeders are matched by position over the shorter of the two lists. For example, with
            // 5 project feeders and 3 in the theme, only the first 3 get bVisible from
            // bActiveHolder.
            int feederCount = (int)Math.Min(aryFeeders.Count, themeData.aryFeeder.Count);
            for (int i = 0; i < feederCount; ++i)
                aryFeeders[i].bVisible = themeData.aryFeeder[i].bActiveHolder;

            m_ThemeManager.Callback.SetCurrentProjectFeederData(aryFeeders);
        }

        private void InitializePageVoltage()
        {
            this.pageVoltage.Initialize(this);
            this.pageVoltage.ParentSizeChanged(this.tabPageVoltage);
        }

        private void LoadPageVoltage(BELMEREXThemeData themeData)
        {
            this.pageVoltage.LoadVoltageDataSet(themeData.aryVoltage);
        }

        private void InitializePageAreaTab()
        {
            this.pageArea.Initialize(this);
        }

        private void LoadPageArea(ThemeData themeData)
        {
            this.pageArea.LoadAreaColors(themeData.AreaColors);
        }

        private void UpdatePageArea(ThemeData themeData, ref bool Changed)
        {
            // The area page does its own comparison and storing, and updates Changed through the
            // ref.
            this.pageArea.UpdateAreaColors(themeData, ref Changed);
        }

        private void UpdatePageVoltage(BELMEREXThemeData themeData, ref bool Changed)
        {
            List<BELMEREXVoltageData> newVoltageData = pageVoltage.GetVoltageDataSet();

            Changed = Changed || !themeData.aryVoltage.EqualsTo(newVoltageData);

            // Unlike the other pages, the voltage data is copied into the existing list through
            // SetData rather than replacing the theme's reference.
            themeData.aryVoltage.SetData(newVoltageData);
        }

        private void InitializePageOLVLayer()
        {
            this.pageOLVLayer.Initialize(this);
            this.pageOLVLayer.ParentSizeChanged(this.tabPageOLVLayer);
        }

        private void LoadPageOLVLayer(ThemeData themeData)
        {
            this.pageOLVLayer.LoadOLVLayerDataSet(themeData.OLVLayers);
            this.pageOLVLayer.LoadOLVSymbolDataSet(themeData.OLVSymbols);
            this.pageOLVLayer.LoadServiceStateDataSet(themeData.ServiceStates);
        }

        private void UpdatePageOLVLayer(ThemeData themeData, ref bool Changed)
        {
            // The three lists are each compared with the theme's, and all three then replace the
            // theme's references whether or not they changed.
            OLVLayerList newOLVLayerData = this.pageOLVLayer.GetOLVLayerDataSet();
            OLVSymbolList newOLVSymbolData = this.pageOLVLayer.GetOLVSymbolDataSet();
            ServiceStateList newServiceStateData = this.pageOLVLayer.GetServiceStateDataSet();

            Changed = Changed || !themeData.OLVLayers.EqualsTo(newOLVLayerData);
            Changed = Changed || !themeData.OLVSymbols.EqualsTo(newOLVSymbolData);
            Changed = Changed || !themeData.ServiceStates.EqualsTo(newServiceStateData);

            themeData.OLVLayers = newOLVLayerData;
            themeData.OLVSymbols = newOLVSymbolData;
            themeData.ServiceStates = newServiceStateData;
        }

        private void InitializePageAnnotationFont()
        {
            this.pageAnnotationFont.Initialize(this);
            this.pageAnnotationFont.ParentSizeChanged(this.tabPageAnnotationFont);
        }

        private void LoadPageAnnotationFont(ThemeData themeData)
        {
            this.pageAnnotationFont.LoadAnnotationDataSet(themeData.Annotations);
        }

        private void UpdatePageAnnotationFont(ThemeData themeData, ref bool Changed)
        {
            AnnotationList newAnnotationData = this.pageAnnotationFont.GetAnnotationDataSet();

            // Changed becomes true when the page's annotation data differs from the theme's, and
            // the page's list then replaces the theme's.
            Changed = Changed || !themeData.Annotations.EqualsTo(newAnnotationData);

            themeData.Annotations = newAnnotationData;
        }
        
        #region Create font from ResultParameter
        private System.Drawing.Font CreateFont(ResultParameter rp)
        {
            // Style flags are ORed in, so bold plus italic gives Bold|Italic. Any exception, such
            // as a null rp or a font family name not found, makes the method return null.
            System.Drawing.Font font = null;

            try
            {
                ResultParameterFont rpFont = rp.RPFont;
                System.Drawing.FontStyle style = System.Drawing.FontStyle.Regular;

                if (rpFont.FontBold)
                {
                    style = style | System.Drawing.FontStyle.Bold;
                }
                if (rpFont.FontItalic)
                {
                    style = style | System.Drawing.FontStyle.Italic;
                }
                if (rpFont.FontUnderline)
                {
                    style = style | System.Drawing.FontStyle.Underline;
                }
            
                System.Drawing.FontFamily fontFamily = new System.Drawing.FontFamily(rpFont.FontName);
                font = new System.Drawing.Font(fontFamily, (float)rpFont.FontSize, style);
            }
            catch (Exception)
            {

            }

            return font;
        }

        private void ShowRPItemWithFontTextBox(ResultParameter rp)
        {
            try
            {
                // The text shows the name of the ShowResultParameter value. Any exception is
                // swallowed and leaves the box as it was.
                RPItemWithFontTextBox.Font = CreateFont(rp);
                RPItemWithFontTextBox.Text = rp.ShowResultParameter.ToString();
            }
            catch (Exception)
            {
            
            }
        }

        private void UpdateFontControls(ResultParameterFont font)
        {
            try
            {
                // Standard style marks an active toggle and Flat an inactive one.
                // NumericUpDown.Value throws if the size is outside its Minimum..Maximum, and the
                // catch then skips the three style buttons.
                RPFontNameComboBox.Text = font.FontName;
                RPFontSizeNumericUpDown.Value = (decimal)font.FontSize;
                if (font.FontBold == true)
                {
                    RPFontBoldButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else
                {
                    RPFontBoldButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                }
                if (font.FontItalic == true)
                {
                    RPFontItalicButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else
                {
                    RPFontItalicButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                }
                if (font.FontUnderline == true)
                {
                    RPFontUnderlineButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else
                {
                    RPFontUnderlineButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                }
            }
            catch (Exception)
            {
            
            }
        }
        
        #endregion
    }
}
