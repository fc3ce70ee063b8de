/*
 * Shows a grid of feeders, one row per distinct dynamic-feeder name, with an on/off checkbox
 * column and text columns for alias, static feeder, substation and network. AddRow fills the rows,
 * and the check helpers set, read and count the on/off cells. The on/off header is drawn by hand
 * as a three-state checkbox that reflects how many rows are checked, and clicking it checks or
 * unchecks every row. Any cell value change re-sets that header's text so it is drawn again. Most
 * methods read the column fields' Index, so those fields must be set before they are called.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using MelraTo;

namespace UNBLoadFlowPropEditor
{
	[DefaultMember("Item")]
	public class UNBLoadFlowFeeder : MfcDialogFilterGridView
	{
		public UNBLoadFlowFeeder()
		{
		}

		/// <summary>
		/// Only the on/off column is tested, so a true result says nothing about the text column
		/// fields.
		/// </summary>
		public bool IsInitialized()
		{
			return (null != m_colOnOff);
		}

		public void AddRow(string strDynaFeeder, string strAliasAsFeeder,
			string strStaticFeeder, string strSubstation, string strNetwork)
		{
			int nRowIndex;

			int iColDyna =  m_colDynaFeeder.Index;
			int iColAlias = m_colAliasAsFeeder.Index;
			int iColFeeder = m_colStaticFeeder.Index;
			int iColSubstation = m_colSubstation.Index;
			int iColNetwork = m_colNetwork.Index;

			// Rows are matched by the text of the dynamic-feeder cell, so an existing name returns
			// at once and leaves that row's other cells unchanged.
			for(int i = 0; i < Rows.Count; i++)
			{
				if(Rows[i].Cells[iColDyna].Value.ToString() == strDynaFeeder)
					return;
			}

			// The on/off cell of the new row is left at its default value, which the check helpers
			// read as unchecked.
			nRowIndex = Rows.Add();
			Rows[nRowIndex].Cells[iColDyna].Value = strDynaFeeder;
			Rows[nRowIndex].Cells[iColAlias].Value = strAliasAsFeeder;
			Rows[nRowIndex].Cells[iColFeeder].Value = strStaticFeeder;
			Rows[nRowIndex].Cells[iColSubstation].Value = strSubstation;
			Rows[nRowIndex].Cells[iColNetwork].Value = strNetwork;
		}

		public void SetFeederChecks(bool bCheck)
		{
			int iColFeederOnOff = m_colOnOff.Index;

			// Each assignment raises a cell value change, and OnCellValueChanged refreshes the
			// header each time.
			for(int i = 0; i < Rows.Count; i++)
				Rows[i].Cells[iColFeederOnOff].Value = (bool)bCheck;
		}

		public void SetFeederCheck(int nRowIndex)
		{
			int iColFeederOnOff = m_colOnOff.Index;
			Rows[nRowIndex].Cells[iColFeederOnOff].Value = (bool)true;
		}

		public void SetFeederCheck(string strFeeder)
		{
			int iColFeeder = m_colDynaFeeder.Index;
			int iColFeederOnOff = m_colOnOff.Index;

			// Every row with a matching name is checked, not just the first one, and a name that
			// matches no row changes nothing.
			for(int i = 0; i < Rows.Count; i++)
			{
				if(Rows[i].Cells[iColFeeder].Value.ToString() == strFeeder)
					Rows[i].Cells[iColFeederOnOff].Value = (bool)true;
			}
		}

		public bool IsFeederChecked(int nRowIndex)
		{
			int iColFeederOnOff = m_colOnOff.Index;
			// Convert.ToBoolean returns false for a null cell value, so unset cells count as
			// unchecked here and in CountCheckedFeeders.
			return Convert.ToBoolean(Rows[nRowIndex].Cells[iColFeederOnOff].Value);
		}

		public string GetFeederName(int nRowIndex)
		{
			int iColFeeder = m_colDynaFeeder.Index;
			return Rows[nRowIndex].Cells[iColFeeder].Value.ToString();
		}

		public int CountCheckedFeeders()
		{
			int iColFeederOnOff = m_colOnOff.Index;
			int nCheckedCount = 0;

			for(int i = 0; i < Rows.Count; i++)
			{
				if(Convert.ToBoolean(Rows[i].Cells[iColFeederOnOff].Value))
					++nCheckedCount;
			}
			return nCheckedCount;
		}

		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			// A row index of -1 means the column header row, so only the on/off header is custom
			// drawn.
			if(e.RowIndex == -1 && e.ColumnIndex == m_colOnOff.Index)
			{
				Rectangle rect = e.CellBounds;
				Rectangle rectBorder = new Rectangle(rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
				Rectangle rectHideAlsoTop = new Rectangle(rect.Left, rect.Top, rect.Width - 1, rect.Height - 3);

				e.Graphics.FillRectangle(SystemBrushes.ControlLightLight, rectBorder);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, rectHideAlsoTop);
				e.Graphics.DrawRectangle(SystemPens.ControlDark, rectBorder);

				int icheckBoxHeight = 14;
				int icheckBoxWidth = 14;

				int icheckmarkHeight = 8;
				int icheckmarkWidth = 8;

				// These margins centre the 14x14 box. For example, a 60x24 header gives a 59x21
				// inner rectangle, so the box sits 22 pixels from the left and 3 pixels from the
				// top.
				int marginHeight = (rectHideAlsoTop.Height - icheckBoxHeight) / 2;
				int marginWidth = (rectHideAlsoTop.Width - icheckBoxWidth) / 2;

				Rectangle rectCheckBox = new Rectangle(rectHideAlsoTop.Left + marginWidth, rectHideAlsoTop.Top + marginHeight, icheckBoxWidth, icheckBoxHeight);

				int nCheckedCount = CountCheckedFeeders();

				// An empty grid has zero checked rows and gets an empty box. All rows checked gets
				// a ticked box, and a partial selection gets a mixed box with a centred black 8x8
				// square.
				if (0 == nCheckedCount)
					ControlPaint.DrawCheckBox(e.Graphics, rectCheckBox, ButtonState.Normal);
				else if (nCheckedCount == Rows.Count)
					ControlPaint.DrawCheckBox(e.Graphics, rectCheckBox, ButtonState.Checked);
				else
				{
					marginHeight = (rectHideAlsoTop.Height - icheckmarkHeight) / 2;
					marginWidth = (rectHideAlsoTop.Width - icheckmarkWidth) / 2;

					Rectangle rectCheckmark = new Rectangle(rectHideAlsoTop.Left + marginWidth, rectHideAlsoTop.Top + marginHeight, icheckmarkWidth, icheckmarkHeight);

					ControlPaint.DrawMixedCheckBox(e.Graphics, rectCheckBox, System.Windows.Forms.ButtonState.Checked);
					e.Graphics.FillRectangle(System.Drawing.Brushes.Black, rectCheckmark);
					e.Graphics.DrawRectangle(SystemPens.ControlDark, rectCheckmark);
				}
				// Setting Handled stops the default header painting from drawing over the custom
				// box.
				e.Handled = true;
			}
		}

		protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
		{
			// Header cells are skipped, so only data cell edits cause a header redraw.
			if(e.RowIndex >= 0)
				RefreshColumnHeaders();
			base.OnCellValueChanged(e);
		}

		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			if( e.Button == MouseButtons.Right)
			{
				base.OnColumnHeaderMouseClick(e);
				return;
			}
			if( e.ColumnIndex == m_colOnOff.Index ) // On/Off column
			{
				// EndEdit commits a checkbox that is still being edited, so the count includes it.
				EndEdit();
				int nCheckedCount = CountCheckedFeeders();

				if(Rows.Count > 0)
				{
					// Only a grid with every row checked is cleared. A mixed or empty selection
					// checks all rows.
					if( Rows.Count == nCheckedCount)
						SetFeederChecks(false);
					else
						SetFeederChecks(true);
				}
				RefreshColumnHeaders();
			}
			else
			{
				base.OnColumnHeaderMouseClick (e);
			}
		}

		/// <summary>
		/// The header and name strings are read from null-terminated character pointers, which is
		/// why this method is unsafe.
		/// </summary>
		protected unsafe void SetupTextColumn(ExDataGridViewTextBoxColumn column, char* pszHeader, char* pszName, bool bReadOnly)
		{
			column.HeaderText = new string(pszHeader);
			column.Name = new string(pszName);
			column.ValueType = Type.GetType("System.String");
			column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			column.Width = 100;
			column.ReadOnly = bReadOnly;
		}

		protected unsafe void SetupCheckColumn(DataGridViewCheckBoxColumn column, char* pszHeader, char* pszName)
		{
			column.HeaderText = new string(pszHeader);
			column.Name = new string(pszName);
			column.ValueType = Type.GetType("System.Boolean");
			column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			column.Width = 60;
		}

		protected void RefreshColumnHeaders()
		{
					// Select all or Select individual...
			string strText;

			if(m_colOnOff != null)		// On/Off
			{
				// Setting the text to empty and then back makes the header change twice, so it is
				// drawn again and OnCellPainting shows the current check state.
				strText = m_colOnOff.HeaderText;
				m_colOnOff.HeaderText = "";
				m_colOnOff.HeaderText = strText;
			}
		}

		DataGridViewCheckBoxColumn m_colOnOff;

		ExDataGridViewTextBoxColumn m_colAliasAsFeeder;
		ExDataGridViewTextBoxColumn m_colStaticFeeder;
		ExDataGridViewTextBoxColumn m_colSubstation;
		ExDataGridViewTextBoxColumn m_colNetwork;
		ExDataGridViewTextBoxColumn m_colDynaFeeder;
	}
}
