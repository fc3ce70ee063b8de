/*
 * A DataGridView subclass that adds per-column value filters, a column context menu and custom
 * header painting to the inherited dialog grid. InitializeFilters must run after the columns
 * exist: it stores the parent window handle, prepares the filters and the menu, and hooks row
 * post-painting. The DataTable overload then marks every value present in the table as checked in
 * that column's filter. The menu handlers change column visibility or filter state and then either
 * recompute the divider widths that mark hidden and frozen columns or re-run ApplyFilter. The
 * paint helpers draw the header frames, images and tri-state check boxes themselves and set
 * Handled so the default painting is skipped.
 */
namespace MelraTo
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Reflection;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Diagnostics;

    /// <summary>
    /// The attribute names Item as the default member, which is what C# emits for a class indexer.
    /// </summary>
    [DefaultMember("Item")]
    public class MfcDialogFilterGridView : MfcDialogGridView
    {
        // menu for column
        protected ContextMenuStrip m_menuColumn;
        /// <summary>
        /// Menu items owned by m_menuColumn; they are created and wired in InitializeContextMenu,
        /// so they are null until then.
        /// </summary>
        protected ToolStripMenuItem m_menuItemHide;
        protected ToolStripMenuItem m_menuItemUnhide;
        protected ToolStripMenuItem m_menuItemUnhideAll;
        protected ToolStripMenuItem m_menuItemUnfilterAll;

        // filter form;
        protected GridViewFilterForm m_formFilter;

        /// <summary>
        /// Column collection index that the hide and unhide handlers act on; it starts at 0, so
        /// before it is set elsewhere those handlers target the first column.
        /// </summary>
        protected int m_nRightClickedColumn;
        protected int m_nRightClickedRow;

        public MfcDialogFilterGridView()
            : base()
        {
            // If construction fails, the partly built control is disposed before the exception is
            // rethrown, so its window resources are not left behind.
            try
            {
                // user parameters
                m_nRightClickedColumn = 0;
                m_nRightClickedRow    = 0;
                // The plain state; the DataTable overload of InitializeFilters switches it to true
                // once the filters are pre-filled.
                m_bSlowFilter         = false;
            }
            catch
            {
                Dispose(true);
                throw;
            }
        }

        // SPECIALIZED FUNCTION
        // These functions are normally not intended for general users of this class
        public void InitializeFilters(IntPtr hParent, DataTable dataTbl)
        {
            // The return value is not checked here, so the loop below runs even when the grid has
            // no columns.
            this.InitializeFilters(hParent);

            // Filters are looked up by the table's column position, so the filter array must have
            // at least as many entries as the table has columns.
            int nColsCount = dataTbl.Columns.Count;

            // Example: a row holding "A" and null marks key "A" in filter 0 and key "" in filter 1
            // as checked; a value that repeats only sets the same key to true again.
            foreach (DataRow dataRow in dataTbl.Rows)
            {
                for (int i = 0; i < nColsCount; i++)
                {
                    object obj = dataRow.ItemArray[i];

                    GridViewFilterItem filter = m_aryFilters[i];

                    if (obj != null)
                    {
                        filter.checkedStatus[obj.ToString()] = true;
                    }
                    else
                    {
                        filter.checkedStatus[""]             = true;
                    }
                }
            }

            m_bSlowFilter = true;
        }

        public bool InitializeFilters(IntPtr hParent)
        {
            unsafe
            {
                // The handle is kept as a native window pointer in the inherited field.
                m_hParent = (HWND__*)(hParent.ToPointer());
            }

            // Without columns there is nothing to attach filters to; debug builds stop here, and
            // release builds just return false.
            if (this.Columns.Count == 0)
            {
                Debug.Assert(false);
                return false;
            }

            this.InitializeFilters();
            this.InitializeContextMenu();

            // Each initialization call adds the handler again, so calling this method twice draws
            // the divider twice per row.
            this.RowPostPaint += new DataGridViewRowPostPaintEventHandler(grid_RowPostPaint);

            return true;
        }

        /// <summary>
        /// The null checks let this run safely before InitializeFilters has created the filters or
        /// the hidden-column set.
        /// </summary>
        public override void ClearEverything()
        {
            if (m_aryFilters != null)
            {
                for (int i = 0; i < m_aryFilters.Length; i++)
                {
                    // Filters are cleared rather than dropped, so the array keeps one entry per
                    // column for later reloads.
                    m_aryFilters[i].Clear();
                }
            }

            Rows.Clear();

            if (m_hidden != null)
            {
                m_hidden.Clear();
            }
        }

        // This function is to handle sorting for button in the column header.
        // It is not conducted automatically like DataGridView on part is clicked.
        // Parameters:
        //   bAsc: if true, a->z; if false, z->a
        public virtual void DoSort(int nColumnIndex, bool bAsc)
        {
            // Sorting is done on the column object, so nColumnIndex is a collection index, not a
            // display position.
            if (bAsc)
            {
                this.Sort(this.Columns[nColumnIndex], ListSortDirection.Ascending);
            }
            else
            {
                this.Sort(this.Columns[nColumnIndex], ListSortDirection.Descending);
            }
        }

        public override void ApplyFilter()
        {
            base.ApplyFilter();
        }

        public string GetCurrentColumnName()
        {
            // With no current cell, for example an empty grid, the caller gets null.
            if (this.CurrentCell == null)
            {
                return null;
            }

            int nIndex = this.CurrentCell.ColumnIndex;
            // Returns the header caption, not the column's Name.
            return (this.Columns[nIndex].HeaderText);
        }

        protected override bool MatchedCriteria(DataGridViewRow row)
        {
            return base.MatchedCriteria(row);
        }

        /// <summary>
        /// Empty hooks: this class does no work before or after a filter pass.
        /// </summary>
        protected override void PreApplyFilter()
        {
        }

        protected override void PostApplyFilter()
        {
        }

        /// <summary>
        /// Always false, so a filter pass started from this class is never abandoned part-way.
        /// </summary>
        protected override bool IsUserCanceled()
        {
            return false;
        }

        protected virtual void InitializeContextMenu()
        {
            this.m_menuColumn = new ContextMenuStrip();
            this.m_menuItemHide = new ToolStripMenuItem();
            this.m_menuItemUnhide = new ToolStripMenuItem();
            this.m_menuItemUnhideAll = new ToolStripMenuItem();
            this.m_menuItemUnfilterAll = new ToolStripMenuItem();
            // Layout is suspended while the four items are added and set up, then resumed without
            // forcing a layout pass.
            this.m_menuColumn.SuspendLayout();

            this.m_menuColumn.Items.AddRange(new ToolStripItem[] {
            this.m_menuItemHide,
            this.m_menuItemUnhide,
            this.m_menuItemUnhideAll,
            this.m_menuItemUnfilterAll});
            this.m_menuColumn.Name = "contextMenuColumn";
            this.m_menuColumn.Size = new System.Drawing.Size(153, 70);
            // The Opening handler is empty, so every item stays enabled whatever column was
            // clicked.
            this.m_menuColumn.Opening += new System.ComponentModel.CancelEventHandler(this.OnColumnContextMenuOpening);

            this.m_menuItemHide.Name = "menuItemHide";
            this.m_menuItemHide.Size = new System.Drawing.Size(152, 22);
            this.m_menuItemHide.Text = "Hide";
            this.m_menuItemHide.Click += new System.EventHandler(this.OnHideColumn);

            this.m_menuItemUnhide.Name = "menuItemUnhide";
            this.m_menuItemUnhide.Size = new System.Drawing.Size(152, 22);
            this.m_menuItemUnhide.Text = "Unhide";
            this.m_menuItemUnhide.Click += new System.EventHandler(this.OnUnhideColumn);

            this.m_menuItemUnhideAll.Name = "menuItemUnhideAll";
            this.m_menuItemUnhideAll.Size = new System.Drawing.Size(152, 22);
            this.m_menuItemUnhideAll.Text = "Unhide All";
            this.m_menuItemUnhideAll.Click += new System.EventHandler(this.OnUnhideAllColumn);

            this.m_menuItemUnfilterAll.Name = "menuItemUnfilterAll";
            this.m_menuItemUnfilterAll.Size = new System.Drawing.Size(152, 22);
            this.m_menuItemUnfilterAll.Text = "Clear All Filters";
            this.m_menuItemUnfilterAll.Click += new System.EventHandler(this.OnUnfilterAll);

            this.m_menuColumn.ResumeLayout(false);
        }

        // override grid callback functions
        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // Commits any cell still in edit mode before the base class handles the header click,
            // so a sort sees the edited value.
            this.EndEdit();

            base.OnColumnHeaderMouseClick(e);
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            // Row and column index -1 together mean the top-left corner cell above the row
            // headers.
            if (e.ColumnIndex == -1
                && e.RowIndex == -1)
            {
                Rectangle _cellBounds = e.CellBounds;
                // Widths and heights are reduced by 1 because DrawRectangle covers one pixel more
                // than its size; the second frame is 2 pixels shorter, which gives a double line
                // at the bottom.
                Rectangle cellBounds = new Rectangle(_cellBounds.Left, _cellBounds.Top, _cellBounds.Width - 1, _cellBounds.Height - 1);
                Rectangle cellBounds2 = new Rectangle(_cellBounds.Left, _cellBounds.Top, _cellBounds.Width - 1, _cellBounds.Height - 3);
                e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, cellBounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, cellBounds2);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, cellBounds);

                // Draws the hidden-first-column marker into the corner cell as well, so it lines
                // up with the one drawn next to each row.
                DrawRowHeaderDivider(_cellBounds, e.Graphics);

                // Handled stops the grid from painting over the custom corner.
                e.Handled = true;
            }
        }

        protected void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle rect = e.RowBounds;
            // Runs after every row is painted, so the marker sits on top of the row's own drawing.
            DrawRowHeaderDivider(rect, e.Graphics);
        }

        protected void OnColumnContextMenuOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        protected void OnHideColumn(object sender, EventArgs e)
        {
            bool bVisibled = true;

            // Counts the columns that are visible right now.
            int nColumnCount = 0;
            foreach (DataGridViewColumn col in this.Columns)
            {
                if (col.Visible == bVisibled)
                {
                    nColumnCount ++;
                }
            }

            // keep the last visible column
            if (nColumnCount != 1)
            {
                this.Columns[this.m_nRightClickedColumn].Visible = false;
            }

            // Divider widths are recomputed after each visibility change so the hidden-column
            // marks move with it.
            this.ResetDividerWidth();
        }

        protected void OnUnhideColumn(object sender, EventArgs e)
        {
            // Only the column directly left of the clicked one in display order is shown again; at
            // display index 0 the target is -1, which matches no column, and nothing changes.
            int nDisplayIndex = this.Columns[this.m_nRightClickedColumn].DisplayIndex - 1;
            foreach (DataGridViewColumn col in this.Columns)
            {
                if (col.DisplayIndex == nDisplayIndex)
                {
                    col.Visible = true;
                    break;
                }
            }

            this.ResetDividerWidth();
        }

        protected void OnUnhideAllColumn(object sender, EventArgs e)
        {
            foreach (DataGridViewColumn col in this.Columns)
            {
                bool bVisible = true;
                // Columns listed in m_alwaysHiddenCols are set hidden even if they were visible
                // before, and every other column is set visible.
                for (int i = 0; i < m_alwaysHiddenCols.Count; i ++)
                {
                    if (m_alwaysHiddenCols[i] == col.Index)
                    {
                        bVisible = false;
                        break;
                    }
                }

                col.Visible = bVisible;
            }

            this.ResetDividerWidth();
        }

        protected void OnUnfilterAll(object sender, EventArgs e)
        {
            for (int i = 0; i < m_aryFilters.Length; i++)
            {
                GridViewFilterItem eachFilter = m_aryFilters[i];
                
                // update status
                eachFilter.m_bFilterHint = false;  // no filter any more, so hint should be decreased if any
                
                SortedDictionary<string, bool>.KeyCollection keyColl = eachFilter.checkedStatus.Keys;
                if (keyColl.Count > 0)
                {
                    // The keys are copied to an array first so the loop can write to the
                    // dictionary without enumerating it at the same time.
                    string[] strKeyArray = new string[keyColl.Count];
                    keyColl.CopyTo(strKeyArray, 0);

                    for (int j = 0; j < strKeyArray.Length; j++)
                    {
                        // Every value already known to the filter is set to checked; no values are
                        // added or removed.
                        eachFilter.checkedStatus[strKeyArray[j]] = true;
                    }
                }
            }

            // Re-filters the rows with all values checked.
            this.ApplyFilter();
        }

        protected void ResetDividerWidth()
        {
            // Maps display position to column so neighbours can be compared in screen order; this
            // relies on display indexes running without gaps from 0 to Count - 1.
            Dictionary<int, DataGridViewColumn> map = new Dictionary<int, DataGridViewColumn>();

            bool bVisible = true;
            foreach (DataGridViewColumn col in this.Columns)
            {
                map[col.DisplayIndex] = col;
            }

            // The last column in display order has no right-hand neighbour and keeps its current
            // divider width.
            for (int i = 0; i < Columns.Count - 1; i++)
            {
                DataGridViewColumn srcCol = map[i];
                DataGridViewColumn dstCol = map[i + 1];

                // A 2-pixel divider marks a visible column followed by a hidden one. Example: with
                // display order A, B, C and B hidden, A gets 2 and B gets 0.
                if (srcCol.Visible == bVisible && !dstCol.Visible)
                {
                    srcCol.DividerWidth = 2;
                }
                else
                {
                    srcCol.DividerWidth = 0;
                }
            }

            int nSeperatorColumnDispIndex = 0;

            int nCurCol = 0;
            // if all columns are frozen, the range will be wrong. So a check statement is added here
            if (Columns.Count > 0)
            {
                // Walks the leading frozen columns in collection order and keeps the highest
                // display index among the visible ones.
                while (this.Columns[nCurCol].Frozen == true)
                {
                    if (this.Columns[nCurCol].Visible)
                    {
                        nSeperatorColumnDispIndex = Math.Max(nSeperatorColumnDispIndex, this.Columns[nCurCol].DisplayIndex);
                    }

                    nCurCol++;

                    // Stops once every column has been checked, which happens when all columns are
                    // frozen.
                    if (nCurCol >= Columns.Count)
                    {
                        break;
                    }
                }

                if (nSeperatorColumnDispIndex < 0)
                {
                    return;
                }
            }

            if (nSeperatorColumnDispIndex < this.Columns.Count)
            {
                // The frozen-boundary column gets a 3-pixel divider, which replaces the width set
                // in the loop above. The display index found above is used as a collection index
                // here.
                this.Columns[nSeperatorColumnDispIndex].DividerWidth = 3;
            }
        }

        protected void DrawRowHeaderDivider(Rectangle rect, Graphics graphics)
        {
            bool bIsVeryFirstHidden = false;
            // Only the column at display index 0 matters; the loop ends as soon as that column is
            // found.
            foreach (DataGridViewColumn eachCol in this.Columns)
            {
                if (eachCol.DisplayIndex == 0)
                {
                    if (eachCol.Visible)
                    {
                        break;
                    }
                    else
                    {
                        bIsVeryFirstHidden = true;
                        break;
                    }
                }
            }

            if (bIsVeryFirstHidden)
            {
                // The 3-pixel strip ends at the right edge of the row header. Example: a rect.Left
                // of 0 and RowHeadersWidth of 41 fill x from 38 to 40.
                int nLeftBias = rect.Left - 3;
                // This marks a hidden first column, since no visible column to its left can carry
                // the usual divider.
                Rectangle rectLine = new Rectangle(this.RowHeadersWidth + nLeftBias, rect.Top, 3, rect.Height);
                graphics.FillRectangle(SystemBrushes.ButtonShadow, rectLine);
            }
        }

        // DataGridView client area helper functions
        protected unsafe void SetupTextColumn(ExDataGridViewTextBoxColumn column, char* pszHeader, char* pszName, bool bReadOnly, int Width)
        {
            // The headers and names come from null-terminated UTF-16 character pointers, which
            // must stay valid for the length of the call.
            column.HeaderText = new string(pszHeader);
            column.Name = new string(pszName);
            // The value type is looked up by its full type name, which gives typeof(string).
            column.ValueType = System.Type.GetType("System.String");
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.Width = Width;
            column.ReadOnly = bReadOnly;
        }

        protected unsafe void SetupCheckColumn(DataGridViewCheckBoxColumn column, char* pszHeader, char* pszName, int Width)
        {
            column.HeaderText = new string(pszHeader);
            column.Name = new string(pszName);
            column.ValueType = System.Type.GetType("System.Boolean");
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            column.Width = Width;
        }

        protected unsafe void SetupComboColumn(DataGridViewComboBoxColumn column, char* pszHeader, char* pszName, int Width)
        {
            // The drop-down button is drawn only in the current cell; other cells show plain text.
            column.DisplayStyleForCurrentCellOnly = true;
            column.HeaderText = new string(pszHeader);
            column.Name = new string(pszName);
            column.ValueType = System.Type.GetType("System.String");
            column.ToolTipText = column.HeaderText;
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            column.Width = Width;
        }

        protected void PaintImageAndString(DataGridViewCellPaintingEventArgs e, IntPtr hBitmap, string text)
        {
            // Image.FromHbitmap copies the GDI bitmap, so the handle stays owned by the caller and
            // only the copy is disposed below.
            Image img = Image.FromHbitmap(hBitmap);

            if (img != null)
            {
                Rectangle tmp = e.CellBounds;
                Rectangle cellBounds = new Rectangle(tmp.Left, tmp.Top, tmp.Width - 1, tmp.Height - 1);
                Rectangle cellBounds2 = new Rectangle(tmp.Left, tmp.Top, tmp.Width - 1, tmp.Height - 3);
                // Draws the same framed header background as the corner cell.
                e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, cellBounds);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, cellBounds2);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, cellBounds);

                int nImageWidth = img.Width;
                int nImageHeight = img.Height;
                // Centres the image vertically. Example: an inner height of 22 and an image height
                // of 16 give an offset of 3.
                int nUpBias = (cellBounds2.Height - nImageHeight) / 2;
                Rectangle rect = new Rectangle(cellBounds2.Left + 2, cellBounds2.Top + nUpBias, nImageWidth, nImageHeight);

                e.Graphics.DrawImage(img, rect);

                // location for string
                StringFormat strFormat = null;
                strFormat = new StringFormat(StringFormat.GenericDefault);
                StringFormatFlags strFlag = strFormat.FormatFlags;
                // NoWrap keeps the caption on one line, and vertical centring places it in the
                // rectangle that starts 4 pixels to the right of the image.
                strFlag = strFlag | StringFormatFlags.NoWrap;
                strFormat.FormatFlags = strFlag;
                strFormat.LineAlignment = StringAlignment.Center;

                SizeF strTextSize = e.Graphics.MeasureString(text, this.Font);
                float nDispHeight = (float)cellBounds2.Height;
                // Half the spare height, used to centre the measured text in the frame.
                double nMoveUp = (nDispHeight - strTextSize.Height) * 0.5;

                RectangleF rectF = new RectangleF(cellBounds2.Left + nImageWidth + 4, cellBounds2.Top + 1 + (float)nMoveUp, cellBounds2.Width - 4 - nImageWidth, strTextSize.Height);
                e.Graphics.DrawString(text, this.Font, SystemBrushes.ControlText, rectF, strFormat);
                strFormat.Dispose();
                img.Dispose();
                // Handled stops the grid from painting its default header over the image and text.
                e.Handled = true;
            }
        }

        protected void PaintCheckBox(DataGridViewCellPaintingEventArgs e, int CountChecked)
        {
            Rectangle cellBounds = e.CellBounds;
            Rectangle cellBounds1 = new Rectangle(cellBounds.Left, cellBounds.Top, cellBounds.Width - 1, cellBounds.Height - 1);
            Rectangle cellBounds2 = new Rectangle(cellBounds.Left, cellBounds.Top, cellBounds.Width - 1, cellBounds.Height - 3);
            e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, cellBounds1);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, cellBounds2);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, cellBounds1);

            // Centres a 14x14 check box. Example: a 60x25 cell gives an inner frame of 59x22, so
            // the box sits 22 pixels in and 4 pixels down.
            int nUpBias = (cellBounds2.Height - 14) / 2;
            int nWidthBias = (cellBounds2.Width - 14) / 2;
            Rectangle rect = new Rectangle(cellBounds2.Left + nWidthBias, cellBounds2.Top + nUpBias, 14, 14);
            // No checked rows draw an empty box; a count equal to the row count draws a checked
            // box; any other count draws the mixed state. With zero rows and zero checked, the
            // first branch wins.
            if (CountChecked == 0)
            {
                ControlPaint.DrawCheckBox(e.Graphics, rect, ButtonState.Normal);
            }
            else if (CountChecked == this.Rows.Count)
            {
                ControlPaint.DrawCheckBox(e.Graphics, rect, ButtonState.Checked);
            }
            else
            {
                ControlPaint.DrawMixedCheckBox(e.Graphics, rect, ButtonState.Checked);
                nUpBias = (cellBounds2.Height - 8) / 2;
                nWidthBias = (cellBounds2.Width - 8) / 2;
                Rectangle rect1 = new Rectangle(cellBounds2.Left + nWidthBias, cellBounds2.Top + nUpBias, 8, 8);
                // The mixed state also gets a black 8x8 square, centred the same way, drawn over
                // the box.
                e.Graphics.FillRectangle(Brushes.Black, rect1);
                e.Graphics.DrawRectangle(SystemPens.ControlDark, rect1);
            }

            e.Handled = true;
        }
    }
}
