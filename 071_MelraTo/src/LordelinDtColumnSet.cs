/*
 * Adds text, dropdown, check, button and image columns to the grid with defaults for each type,
 * and hands out LordelinDtColumn objects for existing columns. Add records the requested type in
 * m_ColType. GetColType falls back to that stored type when an index is out of range or the column
 * is not one of the five known types. The sort getters return fixed values, and the sort setters
 * do nothing except SetSortEnabled for text columns. Counts are read from the grid on each call.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MelraTo
{
    /// <summary>
    /// Column collection wrapper; it remembers the type of the last column added, and GetItem
    /// hands out each column with the type of the grid column at that index.
    /// </summary>
    public class LordelinDtColumnSet
    {
        private ExDataGridView m_Dgv = null;
        /// <summary>
        /// Holds the type passed to the most recent Add; it starts at 0 and is copied by the copy
        /// constructor and op_Assign.
        /// </summary>
        private LordelinColTypeConstants m_ColType = (LordelinColTypeConstants)0;

        #region Copy Construction and Assignment
        public LordelinDtColumnSet(LordelinDtColumnSet rhs)
        {
            m_Dgv = rhs.m_Dgv;
            m_ColType = rhs.m_ColType;
        }

        /// <summary>
        /// m_ColType keeps its initial value of 0 here.
        /// </summary>
        public LordelinDtColumnSet(ExDataGridView Dgv)
        {
            m_Dgv = Dgv;
        }

        public LordelinDtColumnSet()
        {
            m_Dgv = null;
            m_ColType = (LordelinColTypeConstants)0;
            m_Dgv = null;
        }

        public void op_Assign(ref LordelinDtColumnSet a, LordelinDtColumnSet rhs)
        {
            m_Dgv = rhs.m_Dgv;
            m_ColType = rhs.m_ColType;
            a = new LordelinDtColumnSet(this);
        }
        #endregion // Copy Construction and Assignment

        #region Function Calls

        public void SetDgv(ExDataGridView Dgv)
        {
            m_Dgv = Dgv;
        }

        public void GetItem(ref LordelinDtColumn a, int Index)
        {
            // Each column returned gets the type of the grid column at Index.
            LordelinDtColumn tmp = new LordelinDtColumn(m_Dgv, Index, GetColType(Index));
            a = new LordelinDtColumn(tmp);
        }

        private LordelinColTypeConstants GetColType(int Index)
        {
            // With no grid, or an index outside 0 to Count-1, the last-added type is returned
            // instead of throwing.
            if (m_Dgv == null || Index < 0 || Index >= m_Dgv.Columns.Count)
                return m_ColType;
            DataGridViewColumn col = m_Dgv.Columns[Index];
            if (col is ExDataGridViewTextBoxColumn) return LordelinColTypeConstants.dtColTypeText;
            if (col is ExDataGridViewComboBoxColumn) return LordelinColTypeConstants.dtColTypeDropDown;
            if (col is ExDataGridViewCheckBoxColumn) return LordelinColTypeConstants.dtColTypeCheck;
            if (col is ExDataGridViewButtonColumn) return LordelinColTypeConstants.dtColTypeButton;
            if (col is ExDataGridViewImageColumn) return LordelinColTypeConstants.dtColTypeImage;
            return m_ColType;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public Boolean GetSortAsc(int Index)
        {
            // Returns a fixed result whatever Index is.
            return true;
        }

        public int GetSortKey(int Index)
        {
            // Returns 1 for any index.
            return 1;
        }

        // Currently we don't support any function calls to set any columns for sorting
        public void SetSortAsc(int Index, [MarshalAs(UnmanagedType.U1)] bool bNewValue)
        {
        }

        public void SetSortKey(int Index, int bNewValue)
        {
        }

        // Set sorting / column header options
        public void SetSortEnabled(int ColIndex, LordelinColTypeConstants ColType, [MarshalAs(UnmanagedType.U1)] bool Enabled)
        {
            // Only text columns can toggle automatic sorting. The ColType argument decides this,
            // not the actual column, and the cast below requires an ExDataGridViewTextBoxColumn at
            // that index.
            if (
                ColIndex >= 0
                && ColIndex < m_Dgv.Columns.Count
                && ColType == LordelinColTypeConstants.dtColTypeText
            )
            {
                ExDataGridViewTextBoxColumn col = (ExDataGridViewTextBoxColumn)m_Dgv.Columns[ColIndex];
                col.AutomaticSortingEnabled = Enabled;
            }
        }

        public void SetSortEnabled([MarshalAs(UnmanagedType.U1)] bool Enabled)
        {
        }

        // Count of visible columns
        public int GetVisCount(int LRPane)
        {
            int pcnt = 0;
            // Counts every column whose Visible is true.
            for (int i = 0; i < m_Dgv.ColumnCount; ++i)
            {
                if (m_Dgv.Columns[i].Visible)
                {
                    ++pcnt;
                }
            }
            return pcnt;
        }

        // Count of total columns
        public int GetCount()
        {
            return m_Dgv.ColumnCount;
        }

        public void Append(LordelinColTypeConstants ColType)
        {
            // Uses the current column count as the index, so with three columns the new one is
            // named "DgvCol_3".
            Add(m_Dgv.ColumnCount, ColType);
        }

        // Add a new column to the end of the grid
        public void Add(Int32 ColIndex, LordelinColTypeConstants ColType)
        {
            // The type is recorded before the column is built, so GetColType's fallback reflects
            // this call even when the type matches no branch.
            m_ColType = ColType;
            System.Windows.Forms.DataGridViewColumn newCol = null;

            if (ColType == LordelinColTypeConstants.dtColTypeText)
            {
                ExDataGridViewTextBoxColumn textCol = new ExDataGridViewTextBoxColumn();
                // Text columns start accepting text with two decimals, no negatives and a numeric
                // range of 0 to 999.99. SetFloatColumnDefaults and SetIntColumnDefaults overwrite
                // these limits.
                textCol.AllowNegative = false;
                textCol.AllowText = true;
                textCol.AutomaticSortingEnabled = false;
                textCol.DecLen = 2;
                // ColIndex only shapes the name and header text; it does not set the column's
                // position.
                textCol.Name = "DgvCol_" + ColIndex.ToString();
                textCol.HeaderText = textCol.Name;
                textCol.IntegerOnly = false;
                textCol.MaxValue = (float)999.99;
                textCol.MinValue = (float)0.0;
                textCol.MumericalGroup = false;
                textCol.ReadOnly = false;
                textCol.Resizable = DataGridViewTriState.True;

                textCol.Width = 100;

                newCol = textCol;
            }
            else if (ColType == LordelinColTypeConstants.dtColTypeDropDown)
            {
                ExDataGridViewComboBoxColumn comboCol = new ExDataGridViewComboBoxColumn();
                comboCol.Name = "DgvCol_" + ColIndex.ToString();
                comboCol.HeaderText = comboCol.Name;
                comboCol.ReadOnly = false;
                comboCol.Resizable = DataGridViewTriState.True;

                comboCol.Width = 100;
                newCol = comboCol;
            }
            else if (ColType == LordelinColTypeConstants.dtColTypeCheck)
            {
                ExDataGridViewCheckBoxColumn checkCol = new ExDataGridViewCheckBoxColumn();
                checkCol.Name = "DgvCol_" + ColIndex.ToString();
                checkCol.HeaderText = checkCol.Name;
                // Check columns start read-only, unlike the other types.
                checkCol.ReadOnly = true;
                checkCol.Resizable = DataGridViewTriState.True;

                checkCol.Width = 50;

                newCol = checkCol;
            }
            else if (ColType == LordelinColTypeConstants.dtColTypeButton)
            {
                ExDataGridViewButtonColumn buttonCol = new ExDataGridViewButtonColumn();
                buttonCol.Name = "DgvCol_" + ColIndex.ToString();
                buttonCol.HeaderText = buttonCol.Name;
                buttonCol.Resizable = DataGridViewTriState.True;

                // Buttons show each cell's own value until LordelinDtColumn.SetButtonText switches
                // the column to one shared text.
                buttonCol.UseColumnTextForButtonValue = false;

                buttonCol.Width = 60;

                newCol = buttonCol;
            }
            else if (ColType == LordelinColTypeConstants.dtColTypeImage)
            {
                ExDataGridViewImageColumn imgCol = new ExDataGridViewImageColumn();
                imgCol.Name = "DgvCol_" + ColIndex.ToString();
                imgCol.HeaderText = imgCol.Name;
                imgCol.ReadOnly = false;
                imgCol.Resizable = DataGridViewTriState.True;

                imgCol.Width = 50;

                newCol = imgCol;
            }

            // The column is always appended at the end of the collection.
            m_Dgv.Columns.Add(newCol);
        }
        #endregion // function calls


    } // public class LordelinDtColumnSet

}
