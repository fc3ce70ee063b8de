/*
 * Edits a table of outputs, each row holding an ID, a relay element and a level, in a data-bound
 * grid whose cells 0, 1 and 2 the code indexes directly. A private list of IDs backs the
 * uniqueness checks. New rows and rejected edits get a generated name such as DO1 or DO2 from it,
 * and ID validation adds each accepted edit to it. The level column's choices depend on the row's
 * element, the OC level count and the differential flag, and are rebuilt when the element combo
 * selection changes. Code that writes cells itself raises m_NoCellChgEvent so the validation
 * handlers skip those writes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.CodeDom.Compiler;

namespace MelraTo
{
	/// <summary>
	/// Summary description for UREditOutputGrid.
	/// </summary>
	public class UREditOutputGrid : UREditBaseControl 
	{
		/// <summary>
		/// IDs in use, compared ignoring case and surrounding spaces. Every generated or accepted
		/// ID is added here, and the list is only cleared when AddTagsToRelayTagListFromDgv
		/// rebuilds it.
		/// </summary>
		private List<string> m_RelayTagsList = new List<string>();
		/// <summary>
		/// Element and row last seen by the element combo handler. Row -1 matches no real row, so
		/// the first selection always refills the level list.
		/// </summary>
		private string m_LastElementType = "";
		private int m_LastElementRow = -1;

		/// <summary>
		/// Level options built by the last FillLevelCombo call; cleared and refilled for each row
		/// it handles.
		/// </summary>
		public List<string> m_OcLevel = new List<string>();
		/// <summary>
		/// Count of OC levels offered. At -1 or 0 the list holds only Any.
		/// </summary>
		public int m_OCLevelNum = -1;

		public List<string> m_RelayList = new List<string>();

		/// <summary>
		/// Raised around cell writes made by code, so the validation handlers ignore them and do
		/// not recurse.
		/// </summary>
		public bool m_NoCellChgEvent = false;
		/// <summary>
		/// When true, level lists keep only Any and blank entries, never OC levels.
		/// </summary>
		public bool m_bHasDifferentialFunction = false;

		public UREditOutputGrid()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_DataTemplate = new UREditOutputData();
            
            // These subscriptions must follow InitializeComponent, which creates the grid they
            // attach to.
            m_GridControl.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(m_GridControl_DataError);
            m_GridControl.CurrentCellDirtyStateChanged += new System.EventHandler(m_GridControl_CurrentCellDirtyStateChanged);
            m_GridControl.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(m_GridControl_CellValidating);
            m_GridControl.GridLeaveCellValidating += new GridLeaveCellValidatingHandler(m_GridControl_GridLeaveCellValidating);
		}

		/// <summary>
		/// Appends a row whose ID is DO1, or the next free name such as DO2 when DO1 is taken, then
		/// selects that row and its ID cell. Returns the row's table index, which is also used as
		/// the grid row index.
		/// </summary>
		public int AddRow()
		{
			int iIndex = -1;

			DataRow drow = m_Tbl.NewRow();
			drow[0] = CreateTagInRelayTagList("DO1", "DO");

			m_Tbl.Rows.Add(drow);
			iIndex = m_Tbl.Rows.IndexOf(drow);
			m_GridControl.ClearSelection();
			if(iIndex >= 0)
			{
				m_GridControl.Rows[iIndex].Selected = true;
				m_GridControl.Rows[iIndex].Cells[0].Selected = true;
			}

			return iIndex;
		}

		/// <summary>
		/// Deletes the single selected row after a Yes answer, then selects the row that moved into
		/// its place. Example: with 5 rows, deleting index 4 leaves 4 rows, so index 3 is selected.
		/// Always returns -1.
		/// </summary>
		public int DeleteRow()
		{
			int iCount, iIndex;

			iCount = m_GridControl.Rows.Count;

			if (iCount > 0)
			{
				if (m_GridControl.SelectedRows.Count == 1)
				{
					if (ConfirmBox("Are you sure you want to delete this item. This item may be referenced in other locations of the library"))
					{
						iIndex = m_GridControl.SelectedRows[0].Index;
						// The table row is taken from the selected grid row, so sorting does not
						// change which record is removed. The removed ID stays in the tag list.
						m_Tbl.Rows.Remove(((DataRowView)m_GridControl.SelectedRows[0].DataBoundItem).Row);
						m_GridControl.ClearSelection();
						iCount = m_GridControl.Rows.Count;
						if (iCount > 0)
						{
							if (iIndex >= iCount)
								iIndex = iCount-1;

							m_GridControl.Rows[iIndex].Selected = true;
						}
					}
				}
				else
				{
					MessageBox.Show("Using the row header, please select the row to delete, then try again.");
				}
			}		

			return -1;
		}

		// Whenever the relay element selection changes, update the level list
		public void Dgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (m_GridControl.CurrentCell.ColumnIndex == 1)
			{
				ComboBox comboBox = e.Control as ComboBox;
				if (comboBox != null)
				{
					// The grid reuses its combo editing control, so the handler is removed before
					// being added to keep one subscription.
					comboBox.SelectedIndexChanged -= new System.EventHandler(RelayElementCB_SelectedIndexChanged);
					comboBox.SelectedIndexChanged += new System.EventHandler(RelayElementCB_SelectedIndexChanged);
				}
			}
		}

		/// <summary>
		/// Refills the current row's level list for the newly selected element, with no level
		/// preselected.
		/// </summary>
		public void RelayElementCB_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string RelayElementCurr;

			ComboBox cb = (ComboBox)sender;

			if (m_GridControl.CurrentCell.ColumnIndex == 1)
			{
				RelayElementCurr = GetComboSelectedItem(cb);

				// The level list is refilled only when the element or row differs from the last one
				// seen, so reselecting the same element in the same row keeps the level choices.
				if (RelayElementCurr != m_LastElementType || m_GridControl.CurrentCell.RowIndex != m_LastElementRow)
				{
					m_LastElementType = RelayElementCurr;
					m_LastElementRow = m_GridControl.CurrentCell.RowIndex;
					FillLevelCombo(m_GridControl.CurrentCell.RowIndex, RelayElementCurr,"");
				}
			}
		}

		/// <summary>
		/// Writes a row's element cell with m_NoCellChgEvent raised, so the write is not validated
		/// as a user edit.
		/// </summary>
		public void RelayElementComboSelect(int Row, string Select)
		{
			DataGridViewComboBoxCell cbCell;

			cbCell = (DataGridViewComboBoxCell)m_GridControl.Rows[Row].Cells[1];
			m_NoCellChgEvent = true;
			cbCell.Value = Select;
			m_NoCellChgEvent = false;
		}

		/// <summary>
		/// Same as RelayElementComboSelect, but for the level cell.
		/// </summary>
		public void LevelComboSelect(int Row, string Select)
		{
			DataGridViewComboBoxCell cbCell;

			cbCell = (DataGridViewComboBoxCell)m_GridControl.Rows[Row].Cells[2];
			m_NoCellChgEvent = true;
			cbCell.Value = Select;
			m_NoCellChgEvent = false;
		}

		/// <summary>
		/// 49/50, JAM, OL-GROUND, DIFFERENTIAL and LOGIC get a single blank option. Any other
		/// element gets Any followed by OC1 to OCn. Example: m_OCLevelNum 3 gives Any, OC1, OC2,
		/// OC3.
		/// </summary>
		public void FillLevelCombo(int Row, string RelayElementMelnetor, string LevelReqSelect)
		{
			int i;
			DataGridViewComboBoxCell cbCell;

			// Upper-casing and trimming lets " jam" match JAM.
			RelayElementMelnetor = RelayElementMelnetor.ToUpper().Trim();

			cbCell = (DataGridViewComboBoxCell)m_GridControl.Rows[Row].Cells[2];
			m_OcLevel.Clear();
			if(RelayElementMelnetor == "49/50" ||
				RelayElementMelnetor == "JAM" ||
				RelayElementMelnetor == "OL-GROUND" ||
				RelayElementMelnetor == "DIFFERENTIAL" ||
				RelayElementMelnetor == "LOGIC")
			{
				m_OcLevel.Add("");
			}
			else
			{
				m_OcLevel.Add("Any");
				// With the differential flag set, only Any remains.
				if (!m_bHasDifferentialFunction)
				{
				for (i = 1; i <= m_OCLevelNum; i++)
				{
					m_OcLevel.Add(string.Format("OC{0}", i));
				}
				}
			}

			FillLevelComboAndSelect(cbCell, m_OcLevel, LevelReqSelect);
		}

		/// <summary>
		/// Reads the row's element from cell 1. An empty cell is treated as Any, which is outside
		/// the blank-only set and so gets the OC list. Rows past the end are ignored.
		/// </summary>
		public void FillLevelCombo(int Row, string LevelReqSelect)
		{
			string RelayElementCurr;

			if (Row < m_GridControl.Rows.Count)
			{
				RelayElementCurr = CellToString(m_GridControl.Rows[Row].Cells[1].Value);

				if (String.IsNullOrEmpty(RelayElementCurr))
				{
					RelayElementCurr = "Any";
				}

				FillLevelCombo(Row, RelayElementCurr, LevelReqSelect);
			}
		}

		/// <summary>
		/// Rebuilds every row's level list, trying to select the same LevelReqSelect in each.
		/// </summary>
		public void FillLevelCombo(string LevelReqSelect)
		{
			int i;

			if (m_GridControl.Rows.Count > 0)
			{
				for (i = 0; i < m_GridControl.Rows.Count; i++)
				{
					// The element name is read from the element cell, column 1.
					FillLevelCombo(i, LevelReqSelect);
				}
			}
		}

		/// <summary>
		/// Replaces the cell's items, keeping only Any and blank when the differential flag is set.
		/// The value is set only if LevelReqSelect matches an item ignoring case and spaces;
		/// otherwise the old value stays. The value written is LevelReqSelect as passed, not the
		/// item's spelling.
		/// </summary>
		public void FillLevelComboAndSelect(DataGridViewComboBoxCell ComboCell, List<string> Options, string LevelReqSelect)
		{
			int i;

			ComboCell.Items.Clear();

			if (Options.Count > 0)
			{
				for (i = 0; i < Options.Count; i++)
				{
					// Don't add OC to Differential Element
					if (!m_bHasDifferentialFunction)
					{
						ComboCell.Items.Add(Options[i]);
					}
					else if (Options[i] == "Any" || Options[i] == "")
			        {
						ComboCell.Items.Add(Options[i]);
					}
				}
			}

			if (IsInComboList(ComboCell, LevelReqSelect))
			{
				m_NoCellChgEvent = true;
				ComboCell.Value = LevelReqSelect;
				m_NoCellChgEvent = false;
			}
		}

		/// <summary>
		/// Matches Select against the item texts, ignoring case and surrounding spaces. Returns
		/// false when there are no items.
		/// </summary>
		public bool IsInComboList(DataGridViewComboBoxCell ComboCell, string Select)
		{
			int i;

			if (ComboCell.Items.Count > 0)
			{
				for (i = 0; i < ComboCell.Items.Count; i++)
				{
					if (ComboCell.Items[i].ToString().ToUpper().Trim() == Select.ToUpper().Trim())
					{
						return true;
					}
				}
			}

			return false;
		}

		public bool IsInComboList(int Row, int ComboCol, string Select)
		{
			DataGridViewComboBoxCell cbCell;

			cbCell = (DataGridViewComboBoxCell)m_GridControl.Rows[Row].Cells[ComboCol];

			return IsInComboList(cbCell, Select);
		}

		public void CellValueChanged()
		{
			if (!m_NoCellChgEvent)
			{
			}
		}

        /// <summary>
        /// Runs the ID checks when a cell is left. The flag is held for the whole handler, so the
        /// replacement write below cannot re-enter validation. A rejected ID is replaced with a
        /// fresh generated name rather than restored.
        /// </summary>
        public void m_GridControl_GridLeaveCellValidating(Object sender, ExDataGridViewCellValidatingEventArgs e)
        {
			int iColumn, iRow;

            if (!m_NoCellChgEvent)
            {
                m_NoCellChgEvent = true;

                iRow = e.RowIndex;
                iColumn = e.ColumnIndex;
                e.Cancel = CurrentCellValidating(iRow, iColumn, true);
                if (e.Cancel)
                {
                    m_GridControl[iColumn, iRow].Value = CreateTagInRelayTagList("DO1", "DO");
                }
                m_NoCellChgEvent = false;
            }
        }

		/// <summary>
		/// Same checks for the grid's own CellValidating event. Here the flag is raised only around
		/// the replacement write, then restored to its saved state.
		/// </summary>
		public void m_GridControl_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			int iColumn, iRow;

			if (!m_NoCellChgEvent)
			{
				iRow = e.RowIndex;
				iColumn = e.ColumnIndex;
				e.Cancel = CurrentCellValidating(iRow, iColumn, true);
				if(e.Cancel)
				{
					bool bSaveFlag;
					bSaveFlag = m_NoCellChgEvent;
					m_NoCellChgEvent = true;
					m_GridControl[iColumn, iRow].Value = CreateTagInRelayTagList("DO1", "DO");
					m_NoCellChgEvent = bSaveFlag;
				}
			}
		}

		/// <summary>
		/// Returns true when the cell must be rejected. Only column 0 in edit mode is checked. With
		/// CellChangedChk set, an unchanged edit passes, so an ID is not reported as a duplicate of
		/// itself. Checks run in order: empty, integer-only such as 42 or -7, not a C# identifier,
		/// already listed. An ID that passes is added to the tag list.
		/// </summary>
		public bool CurrentCellValidating(int Row, int Col, bool CellChangedChk)
		{
			string Str;

			// Reads the edited text while the current cell is dirty, so the checks see what was
			// typed before it is committed.
			Str = GetCellString(Col, Row);

			if (Col == 0)
			{
				if (m_GridControl.CurrentCell != null && m_GridControl.CurrentCell.IsInEditMode)
				{
						if (CellChangedChk && !IsCellChanged())
						{
							return false;
						}

						if (string.IsNullOrEmpty(Str))
						{
							MessageBox.Show("ID cannot be empty.");
							return true;
						}

						if (IsNumeric(Str))
						{
							MessageBox.Show("ID cannot contain only numerals.");
							return true;
						}

						if (!CodeDomProvider.CreateProvider("C#").IsValidIdentifier(Str))
						{
							MessageBox.Show("'" + Str + "' is not valid. Please enter valid ID.");
							return true;
						}

						if (IsTagInRelayTagList(Str))
						{
							MessageBox.Show("'" + Str + "' already exists. ID must be unique.");
							return true;
						}

						CreateTagInRelayTagList(Str, "DO");
				} 
				else
				{
					return false;
				}
			}
			return false;
		}

		public string CellToString(object Value)
		{
			if (Value == null)
			{
				return "";
			}
			return Value.ToString();
		}

		/// <summary>
		/// Rebuilds the tag list from the ID column, skipping empty cells and keeping one entry for
		/// IDs differing only in case or spacing. Run it after loading rows so uniqueness checks
		/// and generated names account for existing IDs.
		/// </summary>
		public void AddTagsToRelayTagListFromDgv()
		{
			int i;
			string TagStr;

			m_RelayTagsList.Clear();

			if (m_GridControl.Rows.Count > 0)
			{
				for (i = 0; i < m_GridControl.Rows.Count; i++)
				{
					TagStr = CellToString(m_GridControl.Rows[i].Cells[0].Value);
					if (!string.IsNullOrEmpty(TagStr) && !IsTagInRelayTagList(TagStr))
					{
						m_RelayTagsList.Add(TagStr);
					}
				}
			}
		}

		private string GetComboSelectedItem(ComboBox cb)
		{
			if (cb.SelectedItem == null)
			{
				return "";
			}
			return cb.SelectedItem.ToString();
		}

		/// <summary>
		/// True only while the current cell is being edited and its edited text differs from the
		/// committed text.
		/// </summary>
		private bool IsCellChanged()
		{
			if (m_GridControl.CurrentCell != null && m_GridControl.CurrentCell.IsInEditMode)
			{
				if (m_GridControl.CurrentCell.FormattedValue.ToString() != m_GridControl.CurrentCell.EditedFormattedValue.ToString())
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			return false;
		}

/// <summary>
/// Any text int.TryParse accepts after trimming, such as 007 or -5, counts as numeric. 1.5 does
/// not, so it reaches the identifier check instead.
/// </summary>
private bool IsNumeric(string Str)
{
    int Val;

    Str = Str.Trim();

    if (int.TryParse(Str, out Val))
    {
        return true;
    }
    else
    {
        return false;
    }

}

		/// <summary>
		/// The grid's dirty flag belongs to the current cell and decides between edited and
		/// committed text. The result is trimmed.
		/// </summary>
		private string GetCellString(int Col, int Row)
		{
			bool bCellValChangedFlag = true;

			if (m_GridControl.IsCurrentCellDirty == bCellValChangedFlag)
			{
				return m_GridControl[Col, Row].EditedFormattedValue.ToString().Trim();
			}
			else
			{
				return m_GridControl[Col, Row].FormattedValue.ToString().Trim();
			}
		}

		/// <summary>
		/// True only when the user answers Yes.
		/// </summary>
		private bool ConfirmBox(string Message)
		{
			bool val = false;
			string Caption = "Please Confirm";

			if (MessageBox.Show(Message, Caption,
					MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				return true;
			}

			return val;
		}

		private bool IsTagInRelayTagList(string TagName)
		{
			if (IndexTagInRelayTagList(TagName) >= 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Linear search ignoring case and surrounding spaces; -1 when absent.
		/// </summary>
		private int IndexTagInRelayTagList(string TagName)
		{
			int i;

			if (m_RelayTagsList.Count > 0)
			{
				for (i = 0; i < m_RelayTagsList.Count; i++)
				{
					if (TagName.ToUpper().Trim() == m_RelayTagsList[i].ToUpper().Trim())
					{
						return i;
					}
				}
			}
		  
			return -1;
		}

		/// <summary>
		/// Returns TagName if it is unused. Otherwise it strips the trailing digits and counts up
		/// from them until a name is free, then records the result. Examples: DO1 taken gives DO2,
		/// or DO3 if DO2 is also taken. ABC taken gives ABC1. A taken all-digit name such as 12
		/// gives Default plus 1, here DO1.
		/// </summary>
		private string CreateTagInRelayTagList(string TagName, string Default)
		{
			string OptStr;
			int TagIndx;

			if (IsTagInRelayTagList(TagName))
			{
				do
				{
					OptStr = "";
					// Walks back from the end collecting digits. TagIndx stops on the last
					// non-digit, or reaches -1 when every character is a digit.
					for (TagIndx = TagName.Length-1; TagIndx >= 0; TagIndx--)
					{
						if (char.IsDigit(TagName[TagIndx]))
						{
							OptStr = TagName[TagIndx] + OptStr;
						}
						else
						{
							break;
						}
					}
					if (TagIndx < 0)
					{
						TagName = Default;
						OptStr = "";
					}
					else
					{
						TagName = TagName.Substring(0,TagIndx+1);
					}

					if (OptStr.Length > 0)
					{
						int Option = Convert.ToInt32(OptStr);
						Option++;
						OptStr = Option.ToString();
					}
					else
					{
						OptStr = "1";
					}

					TagName = TagName + OptStr;
				} while (IsTagInRelayTagList(TagName));
			}

			m_RelayTagsList.Add(TagName);

			return TagName;
		}
        #region Generated Code

		/// <summary>
		/// Disposes the component container when one was created.
		/// </summary>
		private void DisposeComponents()
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
        #endregion
        
        #region Design Generated Code

        private Container components;

        /// <summary>
        /// The data columns are bound by name to the grid columns. The grid column order ID,
        /// element, level fixes the cell indexes 0, 1 and 2 used throughout the class.
        /// </summary>
        private DataColumn ColumnOutputID;

        private DataColumn ColumnElement;

        private DataColumn ColumnLevel;

        private ExDataGridViewTextBoxColumn GridColumnOutputID;

        private ExDataGridViewComboBoxColumn GridColumnElement;

        private ExDataGridViewComboBoxColumn GridColumnLevel;

        /// <summary>
        /// Builds the data set and table, and three bound grid columns with AutoGenerateColumns
        /// off. It also sets full-row single selection, turns off user add and delete, and hooks
        /// EditingControlShowing for the element combo.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_DataSet = new DataSet();
            this.m_Tbl = new DataTable();
            this.ColumnOutputID = new DataColumn();
            this.ColumnElement = new DataColumn();
            this.ColumnLevel = new DataColumn();
            this.m_GridControl = new LoadingCategoryGridView();
            this.GridColumnOutputID = new ExDataGridViewTextBoxColumn();
            this.GridColumnElement = new ExDataGridViewComboBoxColumn();
            this.GridColumnLevel = new ExDataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Tbl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).BeginInit();
            this.SuspendLayout();
            // 
            // m_DataSet
            // 
            this.m_DataSet.DataSetName = "NewDataSet";
            this.m_DataSet.Tables.AddRange(new DataTable[] {
            this.m_Tbl});
            // 
            // m_Tbl
            // 
            this.m_Tbl.Columns.AddRange(new DataColumn[] {
            this.ColumnOutputID,
            this.ColumnElement,
            this.ColumnLevel});
            this.m_Tbl.TableName = "Table";
            // 
            // ColumnOutputID
            // 
            this.ColumnOutputID.ColumnName = "ColumnOutputID";
            // 
            // ColumnElement
            // 
            this.ColumnElement.ColumnName = "ColumnElement";
            // 
            // ColumnLevel
            // 
            this.ColumnLevel.ColumnName = "ColumnLevel";
            // 
            // m_GridControl
            // 
            this.m_GridControl.AccessLevel = 2; // normal (read-write)
            this.m_GridControl.AllowUserToAddRows = false;
            this.m_GridControl.AllowUserToDeleteRows = false;
            this.m_GridControl.AllowUserToResizeRows = false;
            this.m_GridControl.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_GridControl.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_GridControl.ColumnHeadersHeight = 35;
            this.m_GridControl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GridColumnOutputID,
            this.GridColumnElement,
            this.GridColumnLevel});
            this.m_GridControl.ColumnsLayout = "50|200|80|80";
            this.m_GridControl.DataMember = "Table";
            this.m_GridControl.DataSource = this.m_DataSet;
            this.m_GridControl.DisplayChangedData = false;
            this.m_GridControl.DoubleLineColumn = -1;
            this.m_GridControl.IsBaseRevision = true;
            this.m_GridControl.Location = new System.Drawing.Point(0, 0);
            this.m_GridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GridControl.Name = "m_GridControl";
            this.m_GridControl.ReadOnlyColor = System.Drawing.SystemColors.Control;
            this.m_GridControl.RowHeadersVisible = true;
            this.m_GridControl.RowHeadersWidth = 50;
            this.m_GridControl.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_GridControl.MultiSelect = false;
            this.m_GridControl.ShowRowNo = true;
            this.m_GridControl.Size = new System.Drawing.Size(475, 166);
            this.m_GridControl.TabIndex = 1;
            this.m_GridControl.VerifyColor = System.Drawing.Color.Red;
            this.m_GridControl.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.Dgv_EditingControlShowing);
            // 
            // GridColumnOutputID
            // 
            this.GridColumnOutputID.AllowNegative = false;
            this.GridColumnOutputID.AllowText = true;
            this.GridColumnOutputID.DataPropertyName = "ColumnOutputID";
            this.GridColumnOutputID.DecLen = 2;
            this.GridColumnOutputID.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
            this.GridColumnOutputID.HeaderText = "Output ID";
            this.GridColumnOutputID.IntegerOnly = false;
            this.GridColumnOutputID.MaxInputLength = 25;
            this.GridColumnOutputID.MaxValue = 999.99F;
            this.GridColumnOutputID.MinValue = 0F;
            this.GridColumnOutputID.MumericalGroup = false;
            this.GridColumnOutputID.Name = "GridColumnOutputID";
            this.GridColumnOutputID.ToolTipText = "Enter the ID name up to 25 characters";
            this.GridColumnOutputID.Width = 200;
            // 
            // GridColumnElement
            // 
            this.GridColumnElement.DataPropertyName = "ColumnElement";
            this.GridColumnElement.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
            this.GridColumnElement.HeaderText = "Relay Element";
            this.GridColumnElement.Name = "GridColumnElement";
            this.GridColumnElement.ToolTipText = "Select relay element";
            this.GridColumnElement.Width = 106;
            // 
            // GridColumnLevel
            // 
            this.GridColumnLevel.DataPropertyName = "ColumnLevel";
            this.GridColumnLevel.DefaultHeaderCellType = typeof(MelraTo.ExDataGridViewColumnHeaderCell);
            this.GridColumnLevel.HeaderText = "Level";
            this.GridColumnLevel.Name = "GridColumnLevel";
            this.GridColumnLevel.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.GridColumnLevel.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.GridColumnLevel.ToolTipText = "Select level/zone of the relay element";
            this.GridColumnLevel.Width = 100;
            // 
            // UREditOutputGrid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.m_GridControl);
            this.Name = "UREditOutputGrid";
            this.Size = new System.Drawing.Size(475, 166);
            ((System.ComponentModel.ISupportInitialize)(this.m_DataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_Tbl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_GridControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// When disposing, the component container is released first, and base.Dispose still runs
        /// in finally if that throws. Otherwise only the base is called.
        /// </summary>
        protected override void Dispose(bool disposing)
			{
            if (disposing)
            {
                try
                {
                    DisposeComponents();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
			}
	}
}
