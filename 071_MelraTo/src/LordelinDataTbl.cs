/*
 * Extends MfcDialogGridView with a method-based table API: it selects combo items by index or
 * text, reads cell text as numbers, shows or enables the grid, converts keys to character codes
 * and exports headers and values to XML. Native handlers arrive through AddEvent as pointers with
 * GCHandles. Each is kept in m_EventHdlrs, the matching grid event is subscribed, and FindHandler
 * looks the pointer up later by event index. Checkbox, button and combo edits pass through
 * DgvCellValidatingLow, and a zero result is what lets such an edit be committed or ended. The
 * four set wrappers are bound to this grid at construction and handed out as copies, and disposal
 * frees every stored GCHandle.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace MelraTo
{
	[DefaultMember("Item")]
	public partial class LordelinDataTbl : MfcDialogGridView
	{
		public bool m_NoEvent;
		/// <summary>
		/// Wrappers for the current cell, cells, columns and rows. Each is created once in the
		/// constructor and bound to this grid with SetDgv, and the Get* methods hand out new copies
		/// rather than these instances.
		/// </summary>
		private readonly LordelinDtCurCell m_CurrentCell;
		private readonly LordelinDtCellSet m_CellSet;
		private readonly LordelinDtColumnSet m_ColumnSet;
		private readonly LordelinDtRowSet m_RowSet;

		/// <summary>
		/// One entry per AddEvent call, in call order. FindHandler returns the first entry with a
		/// given index, and disposal frees each entry's GCHandle before clearing the list.
		/// </summary>
		private List<EventHdlrs> m_EventHdlrs;

		/// <summary>
		/// Both start at -1, which lies outside every valid row and column index.
		/// </summary>
		private int m_PriorRow;
		private int m_PriorCol;

		public bool m_ON_DT_EV_CHANGE;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent runs first, so the designer settings and base handlers are in place
		/// before this constructor overrides row numbers, filtering and header height and creates
		/// the wrappers.
		/// </summary>
		public LordelinDataTbl()
		{
			InitializeComponent();
			m_ON_DT_EV_CHANGE = false;
			this.IsLordelinDataTbl(true);
			this.ShowRowNo = false;
			this.FilteringEnabled = false;
			this.ColumnHeadersHeight = 46;

			this.m_NoEvent = false;
			this.m_PriorRow = -1;
			this.m_PriorCol = -1;

			m_EventHdlrs = new List<EventHdlrs>();

			m_CurrentCell = new LordelinDtCurCell();
			m_CurrentCell.SetDgv(this);

			m_CellSet = new LordelinDtCellSet();
			m_CellSet.SetDgv(this);

			m_ColumnSet = new LordelinDtColumnSet();
			m_ColumnSet.SetDgv(this);

			m_RowSet = new LordelinDtRowSet();
			m_RowSet.SetDgv(this);
		}


		/// <summary>
		/// Stores the handler and subscribes this grid's own handler to the WinForms event tied to
		/// Index. Only the seven dt_ev_* indexes tested here subscribe anything; any other index is
		/// only stored. Calling it twice with one index adds a second entry and a second
		/// subscription, so the grid handler then runs twice per event while FindHandler still
		/// returns the first pointer.
		/// </summary>
		public void AddEvent(IntPtr EventHdlr, System.Runtime.InteropServices.GCHandle Gch, int Index)
		{
			EventHdlrs TheEvent = new EventHdlrs(EventHdlr, Gch, Index);
			m_EventHdlrs.Add(TheEvent);

			if (Index == dt_ev_beginedit)
			{
				CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.DgvCellBeginEdit);
			}
			else if (Index == dt_ev_endedit)
			{
				CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvCellEndEdit);
			}
			else if (Index == dt_ev_validate)
			{
				// The validate index hooks two paths, leaving the grid while a cell is in edit and
				// ordinary cell validation, and both end in DgvCellValidatingLow.
				this.GridLeaveCellValidating += this.DgvLeavingGridCellValidating;
				CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.DgvCellValidating);
			}
			else if (Index == dt_ev_changecell)
			{
				CurrentCellChanged += new System.EventHandler(this.DgvCurrentCellChanged);
			}
			else if (Index == dt_ev_clickd)
			{
				CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.DgvCellMouseDown);
			}
			else if (Index == dt_ev_singleclick)
			{
				CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvCellClick);
			}
			else if (Index == dt_ev_setfocus)
			{
				GotFocus += new System.EventHandler(DgvGotFocus);
			}
		}

		/// <summary>
		/// Returns the position in Items of the value's text, or -1 when the value is null, empty
		/// text or equal to no item. IndexOf matches by equality, so an item that is not that exact
		/// string is not found.
		/// </summary>
		public int GetComboSelectedItem(ExDataGridViewComboBoxCell Combo)
		{
			int Selected = -1;

			if ((Combo.Value != null) && (!String.IsNullOrEmpty(Combo.Value.ToString())))
			{
				Selected = Combo.Items.IndexOf(Combo.Value.ToString());
			}
			return Selected;
		}

		public int GetComboSelectedItem(ExDataGridView Dgv, int Row, int Col)
		{
			System.Windows.Forms.DataGridViewComboBoxCell Combo;
			int Selected = -1;

			// The cast needs the cell at that row and column to be a DataGridViewComboBoxCell or a
			// subclass; any other cell type throws InvalidCastException.
			Combo = (System.Windows.Forms.DataGridViewComboBoxCell)Dgv.Rows[Row].Cells[Col];

			if ((Combo.Value != null) && (!String.IsNullOrEmpty(Combo.Value.ToString())))
			{
				Selected = Combo.Items.IndexOf(Combo.Value.ToString());
			}
			return Selected;
		}

		public void SetComboSelectedItem(int Row, int Col, int ComboRow)
		{
			ExDataGridViewComboBoxCell Combo = (ExDataGridViewComboBoxCell)(Rows[Row].Cells[Col]);
			// An out-of-range ComboRow leaves the cell unchanged. A valid one is turned into that
			// item's text and matched again by the string overload.
			if ((ComboRow >= 0) && (ComboRow < Combo.Items.Count))
			{
				string Text = Combo.Items[ComboRow].ToString();
				SetComboSelectedItem(Row, Col, Text);
			}
		}

		public void SetComboSelectedItem(int Row, int Col, string Select)
		{
			int I;
			ExDataGridViewComboBoxCell Combo = (ExDataGridViewComboBoxCell)(Rows[Row].Cells[Col]);

			for (I = 0; I < Combo.Items.Count; I++)
			{
				if (Combo.Items[I].ToString() == Select) break;
			}
			if (I < Combo.Items.Count)
			{
				Combo.Value = Select;
			}
		}

		/// <summary>
		/// Unlike the row and column overload, this one does not leave the value as it was when
		/// items exist: empty or unmatched text falls back to the first item, and only an empty
		/// Items list leaves Value untouched.
		/// </summary>
		public void SetComboSelectedItem(ExDataGridViewComboBoxCell combo, string Select)
		{
			if (!String.IsNullOrEmpty(Select))
			{
				int i;
				for (i = 0; i < combo.Items.Count; i++)
				{
					// The match ignores surrounding spaces and case, and Value receives the matching
					// item. For example, " abc" matches "ABC" and is stored as "ABC".
					if (combo.Items[i].ToString().Trim().ToUpper() == Select.Trim().ToUpper())
					{
						break;
					}
				}
				if (i < combo.Items.Count)
				{
					combo.Value = combo.Items[i];
					return;
				}
			}
			// String is empty or not found
			if (combo.Items.Count > 0)
			{
				combo.Value = combo.Items[0];
			}
		}


		/// <summary>
		/// Reads the cell's trimmed display text and parses it. For example, "abc" returns
		/// DefaultValue and "42" returns 42.0.
		/// </summary>
		public double CellToDoubleDefault(double DefaultValue, int Row, int Col)
		{
			string Text = GetCellString(Row, Col);
			return StrToDoubleDefault(DefaultValue, Text);
		}

		public double StrToDoubleDefault(double DefaultValue, string Value)
		{
			double Return;

			Return = DefaultValue;
			if (IsNumeric(Value))
			{
				Return = Convert.ToDouble(Value);
			}
			return Return;
		}

		public string GetCellString(int Row, int Col)
		{
			bool commit = true;

			// IsCurrentCellDirty reflects only the current cell, yet the choice applies to
			// whichever cell is asked for. While an edit is pending, every cell is read through
			// EditedFormattedValue, which for a cell not in edit equals its formatted value.
			if (this.IsCurrentCellDirty == commit)
				return this[Col, Row].EditedFormattedValue.ToString().Trim();
			else
				return this[Col, Row].FormattedValue.ToString().Trim();
		}

		public bool IsNumeric(string Str)
		{
			bool Return = false;
			double DblValue;
			int IntValue;

			// Null returns false. Otherwise the trimmed text counts as numeric when it parses as
			// int or double, so "1e3" and " 7 " are numeric and an empty string is not.
			if (Str != null)
			{
				Str = Str.Trim();
				if ((int.TryParse(Str, out IntValue)) || (double.TryParse(Str, out DblValue)))
				{
					Return = true;
				}
			}
			return Return;
		}

		public void ShowWindow(int Show)
		{
			// Any value other than 5 hides the grid, including other show commands.
			byte Visible = (byte)((Show == 5 ? 1 : 0)); // 5 = SW_SHOW
			this.Visible = (Visible != (byte)0);
		}

		public void EnableWindow([MarshalAs(UnmanagedType.U1)] bool Enable)
		{
			this.Enabled = Enable;
		}

		internal override void OnEditingControlLostFocusByExternal(ExDataGridViewCellValidatingEventArgs e)
		{
			base.OnEditingControlLostFocusByExternal(e);
		} // end OnEditingControlLostFocusByExternal(ExDataGridViewCellValidatingEventArgs e)

		protected override void OnLostFocus(EventArgs e) // without this handler, grid checkboxes do not set cell values until user clicks elsewhere
		{
			// Base handling runs first. A checkbox edit still open is then ended only when
			// DgvCellValidatingLow returns 0 and focus has really left the grid. The validation
			// call comes before the edit-mode test, so it also runs for a checkbox that is not in
			// edit.
			base.OnLostFocus(e);
			// currently only used for checkboxes...
			if ((this.CurrentCell != null) && (this.CurrentCell.GetType() == typeof(ExDataGridViewCheckBoxCell)) &&
				(DgvCellValidatingLow(this.CurrentCell.RowIndex, this.CurrentCell.ColumnIndex) == 0) && this.IsCurrentCellInEditMode && !this.Focused)
			{
				this.EndEdit();
			}
		} // end OnLostFocus(EventArgs e)

		/// <summary>
		/// Writes a character code to *ConvKey. ModifierKeys must equal exactly Shift, Control or
		/// Alt to enter those branches, so a mix such as Shift+Control takes the unmodified
		/// mapping. A key with no mapping stores its raw Keys value cut to short, and the result is
		/// false only for an unmapped key under Shift.
		/// </summary>
		protected unsafe bool KeyToShort(Keys Key, short* ConvKey)
		{
			bool Return = true;
			bool Found = true;
			short LocalConvKey = 0;
			int LocalKey;

			Debug.Print("Key = {0}", (int)Key);

			if (Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
			{
				// Masking with 0xffff drops modifier bits from Key, so the range tests see the
				// bare key code.
				LocalKey = (int)Key & 0xffff;
				if ((LocalKey >= (int)System.Windows.Forms.Keys.A) && (LocalKey <= (int)System.Windows.Forms.Keys.Z))
				{
					// Shifted letters keep the key code, which is already the upper-case
					// character: Keys.A is 65, which is 'A'.
					LocalConvKey = (short)LocalKey;
				}
				else if ((LocalKey >= (int)System.Windows.Forms.Keys.D0) && (LocalKey <= (int)System.Windows.Forms.Keys.D9))
				{
					if (LocalKey == (int)System.Windows.Forms.Keys.D0) LocalConvKey = (short)')';
					else if (LocalKey == (int)System.Windows.Forms.Keys.D1) LocalConvKey = (short)'!';
					else if (LocalKey == (int)System.Windows.Forms.Keys.D2) LocalConvKey = (short)'@';
					else if (LocalKey == (int)System.Windows.Forms.Keys.D3) LocalConvKey = (short)'#';
					else if (LocalKey == (int)System.Windows.Forms.Keys.D4) LocalConvKey = (short)'$';
					else if (LocalKey == (int)System.Windows.Forms.Keys.D5) LocalConvKey = (short)'%';
					else if (LocalKey == (int)System.Windows.Forms.Keys.D6) LocalConvKey = (short)'^';
					else if (LocalKey == (int)System.Windows.Forms.Keys.D7) LocalConvKey = (short)'&';
					else if (LocalKey == (int)System.Windows.Forms.Keys.D8) LocalConvKey = (short)'*';
					else if (LocalKey == (int)System.Windows.Forms.Keys.D9) LocalConvKey = (short)'(';
					else Found = false;
				}
				else if ((LocalKey == (int)System.Windows.Forms.Keys.OemPeriod) || (LocalKey == (int)System.Windows.Forms.Keys.Decimal))
				{
					LocalConvKey = (short)'>';
				}
				else if (LocalKey == (int)System.Windows.Forms.Keys.Escape)
				{
					LocalConvKey = (short)(int)System.Windows.Forms.Keys.Escape;
				}
				else if (LocalKey == (int)System.Windows.Forms.Keys.OemSemicolon)
				{
					LocalConvKey = (short)':';
				}
				else if (LocalKey == (int)System.Windows.Forms.Keys.OemPipe)
				{
					LocalConvKey = (short)'|';
				}
				else if (LocalKey == (int)System.Windows.Forms.Keys.Oemplus)
				{
					LocalConvKey = (short)'+';
				}
				else if (LocalKey == (int)System.Windows.Forms.Keys.OemMinus)
				{
					LocalConvKey = (short)'_';
				}
				else
				{
					Return = false;
					Found = false;
				}
			}
			else if (Control.ModifierKeys == System.Windows.Forms.Keys.Control)
			{
				// Control and Alt compare Key unmasked, so a Key that carries modifier bits
				// matches none of these and ends as its raw value.
				if (Key == System.Windows.Forms.Keys.Escape)
				{
					LocalConvKey = (short)(int)System.Windows.Forms.Keys.Escape;
				}
				else if (Key == System.Windows.Forms.Keys.OemSemicolon)
				{
					LocalConvKey = (short)';';
				}
				else if (Key == System.Windows.Forms.Keys.OemPipe)
				{
					LocalConvKey = (short)'\\';
				}
				else if (Key == System.Windows.Forms.Keys.Oemplus)
				{
					LocalConvKey = (short)'=';
				}
				else if (Key == System.Windows.Forms.Keys.OemMinus)
				{
					LocalConvKey = (short)'-';
				}
				else
				{
					Found = false;
				}
			}
			else if (Control.ModifierKeys == System.Windows.Forms.Keys.Alt)
			{
				if (Key == System.Windows.Forms.Keys.Escape)
				{
					LocalConvKey = (short)(int)System.Windows.Forms.Keys.Escape;
				}
				else if (Key == System.Windows.Forms.Keys.OemSemicolon)
				{
					LocalConvKey = (short)';';
				}
				else if (Key == System.Windows.Forms.Keys.OemPipe)
				{
					LocalConvKey = (short)'\\';
				}
				else if (Key == System.Windows.Forms.Keys.Oemplus)
				{
					LocalConvKey = (short)'=';
				}
				else if (Key == System.Windows.Forms.Keys.OemMinus)
				{
					LocalConvKey = (short)'-';
				}
				else
				{
					Found = false;
				}
			}
			else if ((LocalKey = (int)Key) >= (int)System.Windows.Forms.Keys.A && LocalKey <= (int)System.Windows.Forms.Keys.Z)
			{
				// Adding 32 gives lower case: Keys.A (65) becomes 97, which is 'a'.
				LocalConvKey = (short)(LocalKey + 32); // lower case 'a' - 'A' 
			}
			else if (Key >= System.Windows.Forms.Keys.D0 && Key <= System.Windows.Forms.Keys.D9)
			{
				// Keys.D0 to Keys.D9 already equal '0' to '9'.
				LocalConvKey = (short)Key;
			}
			else if (Key >= System.Windows.Forms.Keys.NumPad0 && Key <= System.Windows.Forms.Keys.NumPad9)
			{
				// Keypad digits are offset from NumPad0: NumPad7 gives 7 + 48 = 55, which is '7'.
				LocalConvKey = (short)(Key - System.Windows.Forms.Keys.NumPad0 + 48); // + '0'
			}
			else if (Key == System.Windows.Forms.Keys.OemPeriod || Key == System.Windows.Forms.Keys.Decimal)
			{
				LocalConvKey = (short)'.';
			}
			else if (Key == System.Windows.Forms.Keys.Escape)
			{
				LocalConvKey = (short)(int)System.Windows.Forms.Keys.Escape;
			}
			else if (Key == System.Windows.Forms.Keys.OemSemicolon)
			{
				LocalConvKey = (short)';';
			}
			else if (Key == System.Windows.Forms.Keys.OemPipe)
			{
				LocalConvKey = (short)'\\';
			}
			else if (Key == System.Windows.Forms.Keys.Oemplus)
			{
				LocalConvKey = (short)'=';
			}
			else if (Key == System.Windows.Forms.Keys.OemMinus)
			{
				LocalConvKey = (short)'-';
			}
			else
			{
				Found = false;
			}
			// Every branch without a mapping clears Found, and the raw key value then becomes the
			// result.
			if (!Found)
			{
				LocalConvKey = (short)Key;
			}

			*ConvKey = LocalConvKey;
			return Return;
		} // end bool KeyToShort(Keys Key, short* ConvKey)

		/// <summary>
		/// Frees each stored GCHandle, empties the list and disposes the designer container. Only
		/// Dispose(true) calls it, so the handles are not freed on the finalizer path.
		/// </summary>
		private void no()
		{

			int I;
			System.Runtime.InteropServices.GCHandle Gch;

			for (I = 0; I < m_EventHdlrs.Count; I++)
			{
				Gch = m_EventHdlrs[I].GetGCHandle();
				Gch.Free();
			}
			m_EventHdlrs.Clear();

			if (components != null)
			{
				components.Dispose();
			}
		}

		protected override void OnDataError([MarshalAs(UnmanagedType.U1)] bool displayErrorDialogIfNoHandler, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
		{
			System.Windows.Forms.DataGridViewComboBoxCell Combo;
			int Row, Col;
			System.Type theType;

			Row = e.RowIndex;
			Col = e.ColumnIndex;

			// For a combo cell, the value is reset to the first item's text, with an empty item
			// added first if the list is empty, so the cell ends with a value that exists in
			// Items.
			if (Rows[Row].Cells[Col] != null)
			{
				theType = Rows[Row].Cells[Col].GetType();
				if ((theType == typeof(ExDataGridViewComboBoxCell)) || (theType == typeof(System.Windows.Forms.DataGridViewComboBoxCell)))
				{
					Combo = (System.Windows.Forms.DataGridViewComboBoxCell)Rows[Row].Cells[Col];
					if (Combo.Items.Count == 0)
					{
						Combo.Items.Add("");
					}
					Combo.Value = Combo.Items[0].ToString();
				}
			}
			// Every data error is then suppressed: nothing is thrown, the operation is cancelled,
			// and passing false keeps the base class from showing its error dialog.
			e.ThrowException = false;
			e.Cancel = true;
			base.OnDataError(false, e);
		}


		/// <summary>
		/// Wired in InitializeComponent. It commits the current cell's pending edit as soon as the
		/// cell turns dirty, so checkbox, button and combo changes reach the cell value without
		/// leaving the cell.
		/// </summary>
		protected void DgvCurrentCellDirtyStateChanged(object sender, System.EventArgs e)
		{
			// Module1.ValidatingCell blocks re-entry while this handler validates and commits.
			if (Module1.ValidatingCell == false)
			{
				if (CurrentCell != null)
				{
					Module1.ValidatingCell = true;
					System.Type theType = CurrentCell.GetType();

					if (theType == typeof(ExDataGridViewCheckBoxCell) || theType == typeof(System.Windows.Forms.DataGridViewCheckBoxCell))
					{
						// Checkbox and button cells commit only when DgvCellValidatingLow returns
						// 0; otherwise the edit stays pending.
						if (this.IsCurrentCellDirty)
						{
							if (DgvCellValidatingLow(CurrentCell.RowIndex, CurrentCell.ColumnIndex) == 0)
							{
								this.CommitEdit(DataGridViewDataErrorContexts.Commit);
							}
						}
					}
					else if ((theType == typeof(ExDataGridViewButtonCell)) || (theType == typeof(System.Windows.Forms.DataGridViewButtonCell)))
					{
						if (this.IsCurrentCellDirty)
						{
							if (DgvCellValidatingLow(CurrentCell.RowIndex, CurrentCell.ColumnIndex) == 0)
							{
								this.CommitEdit(DataGridViewDataErrorContexts.Commit);
							}
						}
					}
					else if ((theType == typeof(ExDataGridViewComboBoxCell)) || (theType == typeof(System.Windows.Forms.DataGridViewComboBoxCell)))
					{
						if (this.IsCurrentCellDirty)
						{
							// Combo cells are validated but committed whatever the result.
							DgvCellValidatingLow(CurrentCell.RowIndex, CurrentCell.ColumnIndex);
							this.CommitEdit(DataGridViewDataErrorContexts.Commit);
						}
					}
					// The flag is cleared only inside the CurrentCell check, the one place where
					// it was set.
					Module1.ValidatingCell = false;
				}
			}
		}


		/// <summary>
		/// Rewrites the display text of date, time, datetime and double columns, based on the type
		/// held in each column's Tag. The Tag must hold a boxed int, and the date and time parts
		/// come from Module1.ParseDateTime.
		/// </summary>
		protected void DgvCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			System.Text.StringBuilder dtText;
			System.Text.StringBuilder theTime;
			System.Text.StringBuilder theDate;
			string theDateStr;

			int Col = e.ColumnIndex;
			dtDataTypeConstants Type = (dtDataTypeConstants)(int)(Columns[Col].Tag);
			if (e.Value != null)
			{
				theDateStr = e.Value.ToString();
				if (Type == dtDataTypeConstants.dt_date)
				{
					theTime = new StringBuilder();
					System.DateTime CDate = Module1.ParseDateTime(theDateStr);
					// Parts are appended without padding, so a single-digit month or day shows as
					// one digit.
					theTime.Append(CDate.Month);
					theTime.Append("/");
					theTime.Append(CDate.Day);
					theTime.Append("/");
					theTime.Append(CDate.Year);
					e.Value = theTime.ToString();
					e.FormattingApplied = true;
				}
				else if (Type == dtDataTypeConstants.dt_time)
				{
					theDate = new StringBuilder();
					System.DateTime CTime = Module1.ParseDateTime(theDateStr);
					// Time parts are unpadded too: hour 9, minute 5 and second 0 show as 9:5:0.
					theDate.Append(CTime.Hour);
					theDate.Append(":");
					theDate.Append(CTime.Minute);
					theDate.Append(":");
					theDate.Append(CTime.Second);
					e.Value = theDate.ToString();
					e.FormattingApplied = true;
				}
				else if (Type == dtDataTypeConstants.dt_datetime)
				{
					dtText = new StringBuilder();
					System.DateTime CTime = Module1.ParseDateTime(theDateStr);
					dtText.Append(CTime.Month);
					dtText.Append("/");
					dtText.Append(CTime.Day);
					dtText.Append("/");
					dtText.Append(CTime.Year);
					dtText.Append(" ");
					dtText.Append(CTime.Hour);
					dtText.Append(":");
					dtText.Append(CTime.Minute);
					dtText.Append(":");
					dtText.Append(CTime.Second);
					e.Value = dtText.ToString();
					e.FormattingApplied = true;
				}
				else if (Type == dtDataTypeConstants.dt_double)
				{
					// A numeric value shows two decimals, so 3.14159 becomes "3.14" and 0.5
					// becomes "0.50". A string value is not formattable and passes through as it
					// is.
					e.Value = string.Format("{0:#0.00}", e.Value);
					e.FormattingApplied = true;
				}
			}
		}


		protected void DgvRowLeaving(object sender, DataGridViewCellEventArgs e)
		{
		}


		protected void DgvCellValidated(object sender, DataGridViewCellEventArgs e)
		{

		}


		protected void DgvCellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
		}


		protected void DgvCellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// The result is not used and e.Cancel is left unset, so this path runs the checks
			// without holding the user in the cell.
			DgvCellValidatingLow(e.RowIndex, e.ColumnIndex);
		}

		// validates the cell... which goes through the cell value changed event... BUT
		// Leaving a grid in which the current cell is within Edit Mode is not the same as validating the grid...
		// (e.g. a checkbox is checked, but it never loses focus, so the code below never determine if the
		// user is leaving the grid...
		protected void DgvLeavingGridCellValidating(object sender, ExDataGridViewCellValidatingEventArgs e)
		{
			DgvCellValidatingLow(e.RowIndex, e.ColumnIndex);
		}

		/// <summary>
		/// Searches in registration order and returns the pointer of the first entry with Index, or
		/// IntPtr.Zero when none was added.
		/// </summary>
		protected IntPtr FindHandler(int Index)
		{
			int I;

			for (I = 0; I < m_EventHdlrs.Count; I++)
			{
				if (m_EventHdlrs[I].GetIndex() == Index) break;
			}
			if (I < m_EventHdlrs.Count)
			{
				return m_EventHdlrs[I].GetHdlr();
			}
			return IntPtr.Zero;
		}


		internal override char OnEditKeyPress([MarshalAs(UnmanagedType.U2)] char ch)
		{
			// Characters typed into the editing control pass through unchanged.
			return ch;
		}


		public void GetCurCell(ref LordelinDtCurCell a)
		{
			// Each getter replaces the caller's reference with a new wrapper built by the copy
			// constructor from the stored instance, so the object passed in is discarded rather
			// than filled.
			a = new LordelinDtCurCell(m_CurrentCell);
		}

		public void GetCellSet(ref LordelinDtCellSet a)
		{
			a = new LordelinDtCellSet(m_CellSet);
		}

		public void GetColumnSet(ref LordelinDtColumnSet a)
		{
			a = new LordelinDtColumnSet(m_ColumnSet);
		}

		public void GetRowSet(ref LordelinDtRowSet a)
		{
			a = new LordelinDtRowSet(m_RowSet);
		}

		public void OpenResize()
		{
			// Using 'WinForm' - do nothing
		}


		public void CloseResize()
		{
			// Using 'WinForm' - do nothing
		}


		public void SetRedraw([MarshalAs(UnmanagedType.U1)] bool redraw)
		{
			// No Redraw control here for 'WinForm'
		}


		public void SetAllowPaintCellEvent([MarshalAs(UnmanagedType.U1)] bool allow)
		{
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public bool ExportToXML(string FilePathName, [MarshalAs(UnmanagedType.U1)] bool SkipHiddenCols, [MarshalAs(UnmanagedType.U1)] bool UseColors, [MarshalAs(UnmanagedType.U1)] bool UseFonts)
		{
			// Writes a Table element with one Header holding a Cell per column header, then one
			// Row per grid row holding a Cell per value. With SkipHiddenCols set, hidden columns
			// are skipped in both places, so row cells stay aligned with header cells. A null
			// value becomes an empty Cell because Convert.ToString returns an empty string for
			// null, and an existing file at the path is overwritten.
			System.Xml.XmlTextWriter XmlWrite = new System.Xml.XmlTextWriter(FilePathName, null);

			XmlWrite.Formatting = Formatting.Indented;
			XmlWrite.WriteStartDocument();
			XmlWrite.WriteStartElement("Table");
			XmlWrite.WriteStartElement("Header");
			for (int I = 0; I < ColumnCount; I++)
			{
				if (SkipHiddenCols && !this.Columns[I].Visible)
				{
					continue;
				}
				string sHdr = this.Columns[I].HeaderText;
				XmlWrite.WriteStartElement("Cell");
				XmlWrite.WriteString(sHdr);
				XmlWrite.WriteEndElement(); // "Cell"
			}
			XmlWrite.WriteEndElement(); // "Header"
			for (int I = 0; I < RowCount; I++)
			{
				XmlWrite.WriteStartElement("Row");
				for (int J = 0; J < ColumnCount; J++)
				{
					if (SkipHiddenCols && !this.Columns[J].Visible)
					{
						continue;
					}
					string sCell = Convert.ToString(Rows[I].Cells[J].Value);
					XmlWrite.WriteStartElement("Cell");
					XmlWrite.WriteString(sCell);
					XmlWrite.WriteEndElement(); // "Cell"
				}
				XmlWrite.WriteEndElement(); // "Row"
			}
			XmlWrite.WriteEndElement(); // "Table"
			XmlWrite.WriteEndDocument();
			XmlWrite.Flush();
			XmlWrite.Close();

			return false;
		}


		public void SetFocus()
		{
		}




		public void IgnoreEvent(int EventId)
		{
			// Using 'WinForm' - nothing to do...
		}


		public void GetWindowRect(CLordelinRect Rect)
		{
			System.Drawing.Point Pt;

			Pt = this.Location;

			// Location is relative to the parent control, not the screen. Only top, left, width
			// and height are written; bottom and right keep whatever the caller put there.
			Rect.top = Pt.Y;
			Pt = this.Location;
			Rect.left = Pt.X;
			Rect.width = this.Width;
			Rect.height = this.Height;
		}

		/* Required method for Designer support - do not modify the contents of this method with the code editor. */
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

			this.AllowUserToAddRows = false;
			this.AllowUserToDeleteRows = false;
			this.AllowUserToOrderColumns = false; 
			this.AllowUserToResizeColumns = true;
			this.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;

			this.MultiSelect = false;
			this.Name = "LordelinDataTbl";
			this.RowHeadersVisible = true; /* Show current record marker */
			this.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.EnableResizing;
			this.RowHeadersWidth = 25;
			this.AllowUserToResizeRows = false; /* Hard coded to false - otherwise 'Resize Rows' is sticky (stays in effect) */
			this.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;

			this.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvRowLeaving);
			this.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvCellValidated);

			this.CurrentCellDirtyStateChanged += new System.EventHandler(this.DgvCurrentCellDirtyStateChanged);
			CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.DgvCellValueChanged);
			this.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DgvCellFormatting);

			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}


		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void
			Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Managed disposal frees the native handler GCHandles first, and the finally block
			// still disposes the base grid if freeing one of them throws.
			if (disposing)
			{
				try
				{
					no();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
				base.Dispose(false);
		}
	}
}
