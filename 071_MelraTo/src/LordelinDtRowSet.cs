/*
 * Wraps an ExDataGridView's rows with an index-based API for inserting rows filled from
 * CLordelinDtData, appending, removing, moving, counting and choosing the selection type. The grid
 * comes from the constructor or SetDgv and must be set before other calls, since they all read it.
 * Inserts and Reset hold Module1.ChangingRows, and inserts also hold ChangingColumns, for the
 * whole change.
 */
namespace MelraTo
{
	public class LordelinDtRowSet
	{
		private ExDataGridView m_Dgv;

		// C++ is: LordelinDtRowSet::LordelinDtRowSet(LordelinDtRowSet& Other)
		public LordelinDtRowSet(LordelinDtRowSet Other)
		{
			m_Dgv = Other.m_Dgv;
		}

		public LordelinDtRowSet(ExDataGridView Dgv)
		{
			m_Dgv = Dgv;
		}

		public LordelinDtRowSet()
		{
			m_Dgv = null;
		}


		// C++ is: LordelinDtRowSet& LordelinDtRowSet::operator=(const LordelinDtRowSet& rhs)
		public void op_Assign(ref LordelinDtRowSet a, LordelinDtRowSet rhs)
		{
			// Takes rhs's grid, then gives a a new wrapper copied from this one.
			m_Dgv = rhs.m_Dgv;
			a = new LordelinDtRowSet(this);
		}


		public void SetDgv(ExDataGridView Dgv)
		{
			m_Dgv = Dgv;
		}


		public void Reset()
		{
			Module1.ChangingRows = true;
			m_Dgv.Rows.Clear();
			Module1.ChangingRows = false;
		}

		// C++ is: LordelinDtRowSet::AddMany(int,CLordelinDtData)
		public void AddMany(int Row, CLordelinDtData Values)
		{
			int I;
			int j;
			CLordelinDtData ValueData;
			object Value = null;
			int Rows;

			// An empty source inserts nothing. Row -2 starts after the last row, -1 before the
			// last row, and other negatives do nothing. With 5 rows, -2 starts at 5 and -1 at 4;
			// with none, both start at 0.
			Rows = Values.GetRowCount();
			if (Rows != 0)
			{
				if ((Row >= 0) || (Row == -1) || (Row == -2))
				{
					// Module1.ChangingColumns and ChangingRows stay true for the whole insertion and are cleared only
					// after every cell is filled.
					Module1.ChangingColumns = true;
					Module1.ChangingRows = true;
					if (Row == -2)
					{ // Append
						Row = m_Dgv.RowCount;
					}
					else if (Row == -1)
					{ // Add to end
						Row = System.Math.Max(m_Dgv.RowCount - 1, 0);
					}

					for (I = 0; I < Rows; I++)
					{
						m_Dgv.Rows.Insert(I + Row, 1); // || this inserts an empty row.
						for (j = 0; j < m_Dgv.ColumnCount; j++)
						{
							Values.GetItem(ref Value, I, j);
							LordelinDtCell TempCell = new LordelinDtCell(m_Dgv, I + Row, j);

							ValueData = new CLordelinDtData(new CLordelinDtData(Value));
							TempCell.SetValue(ValueData);
						}
					}
					Module1.ChangingColumns = false;
					Module1.ChangingRows = false;
				}
			}
		}


		public int GetSelectCount()
		{
			// Returns 1 for single full-row selection even when no row is selected, and 0 under
			// cell selection.
			if (m_Dgv.SelectionMode == System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect)
			{ // In ExDg.DgvSelectionMode
				if (m_Dgv.MultiSelect == true)
				{
					return m_Dgv.SelectedRows.Count;
				}
				else
				{
					return 1;
				}
			}
			return 0;
		}

		// C++ is: LordelinDtRowSet::Add(int,CLordelinDtData)
		public void Add(int Row, CLordelinDtData Value)
		{
			int I;
			CLordelinDtData ValueData;
			object LocalValue = null;
			if ((Row >= 0) || (Row == -1) || (Row == -2))
			{
				Module1.ChangingColumns = true;
				Module1.ChangingRows = true;

				// Here both -2 and -1 append at the end, unlike in AddMany.
				if (Row == -2)
				{
					m_Dgv.Rows.Add();
					Row = m_Dgv.RowCount - 1;
				}
				else if (Row == -1)
				{
					m_Dgv.Rows.Add();
					Row = m_Dgv.RowCount - 1;
				}
				else
				{
					m_Dgv.Rows.Insert(Row, 1); // || this inserts an empty row.
				}

				for (I = 0; I < m_Dgv.ColumnCount; I++)
				{
					Value.GetItem(ref LocalValue, I);
					LordelinDtCell TempCell = new LordelinDtCell(m_Dgv, Row, I);

					ValueData = new CLordelinDtData(new CLordelinDtData(LocalValue));
					TempCell.SetValue(ValueData);
				}
				Module1.ChangingColumns = false;
				Module1.ChangingRows = false;
			}
		}

		// C++ is: LordelinDtRowset::Append(CLordelinDtData)
		public void Append(CLordelinDtData Data)
		{
			CLordelinDtData NewData = new CLordelinDtData(Data); // deep copy.
			// RowCount is never negative, so Add takes its insert path and places the row after
			// the last one.
			Add(m_Dgv.RowCount, NewData);
		}

		// C++ is: LordelinDtRowSet::Remove(int)
		public void Remove(int Index)
		{
			// An index at or past the end goes to Module1._CxxThrowException before RemoveAt.
			if (Index >= m_Dgv.RowCount)
			{
				Module1._CxxThrowException(0, 0);
			}
			m_Dgv.Rows.RemoveAt(Index);
		}

		// C++ is: LordelinDtRowSet::GetItem(LordelinDtRow&, int)
		public void GetItem(ref LordelinDtRow a, int Row)
		{
			LordelinDtRow Row2 = new LordelinDtRow(m_Dgv, Row);

			a = new LordelinDtRow(Row2);
		}

		public void SetSelectType(dtSelectConstants Type)
		{
			// MultiSelect is cleared first, so only the multi-cell choice ends with it on, and
			// that choice uses full-row selection.
			m_Dgv.MultiSelect = false;
			if (Type == dtSelectConstants.lordelin_dt_select_cell)
			{
				m_Dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			}
			else if (Type == dtSelectConstants.lordelin_dt_select_row)
			{
				m_Dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			}
			else if (Type == dtSelectConstants.lordelin_dt_select_mcell)
			{
				m_Dgv.MultiSelect = true;
				m_Dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			}
		}

		public int GetCount()
		{
			return m_Dgv.RowCount;
		}

		public int GetFirstVisible(int TBPane)
		{
			return m_Dgv.FirstDisplayedScrollingRowIndex;
		}

		public void SetFirstVisible(int TBPane, int NewValue)
		{
			m_Dgv.FirstDisplayedScrollingRowIndex = NewValue;
		}

		public void Move(int Source, int Dest)
		{
			System.Windows.Forms.DataGridViewRowCollection Rows = m_Dgv.Rows;
			System.Windows.Forms.DataGridViewRow TempRow = Rows[Source];

			// Dest counts after the removal. Moving row 1 to 3 in five rows leaves four rows and
			// then inserts at 3, so the row ends at index 3 as the only selected row.
			Rows.Remove(TempRow);
			Rows.Insert(Dest, TempRow);

			m_Dgv.ClearSelection();						// Move to new position and display the row
			System.Windows.Forms.DataGridViewRow r = m_Dgv.Rows[Dest];
			r.Selected = true;
		}

		public int GetVisCount(int LRPane)
		{
			int I;
			int Visible = 0;

			// Counts rows whose Visible flag is set; LRPane is not read.
			for (I = 0; I < m_Dgv.RowCount; I++)
			{
				if (m_Dgv.Rows[I].Visible)
				{
					Visible++;
				}
			}
			return Visible;
		}
	}
}
