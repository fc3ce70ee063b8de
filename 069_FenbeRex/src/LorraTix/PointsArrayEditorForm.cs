namespace LorraTix
{
	#region Using Directives
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	using BrivoLor;
	using FenbeRex;
	#endregion

	/// <summary>
	/// Summary description for PointsArrayEditorForm.
	/// </summary>
	public partial class PointsArrayEditorForm : System.Windows.Forms.Form
	{
		#region Private Members

		// Data behind the grid
		private System.Data.DataTable dataTable1;

		// Status boolean
		protected bool m_Changed;

		// Callback to update the graph data
		private PointsHandler m_PointsHandler;
		
		// A static callback class
		protected IAppHost m_StaticCallbacks;

		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.DataGrid dataGrid1;
		private System.Windows.Forms.ToolBar toolBar1;
		private System.Windows.Forms.ToolBarButton tbbPaste;
		private System.Windows.Forms.ToolBarButton tbbInsert;
		private System.Windows.Forms.ToolBarButton tbbDelete;
		private System.Windows.Forms.ToolBarButton tbbMoveUp;
		private System.Windows.Forms.ToolBarButton tbbMoveDown;
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;

		#region Constant Variables
		/// <summary>
		/// Stands in for zero or invalid values so the point can still be drawn on a log axis.
		/// </summary>
		static readonly float ZERO = 0.0001f;
		#endregion

		#endregion

		public PointsArrayEditorForm()
		{
			InitializeComponent();

			InitializeTheBooleans();
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion Dispose

		private void InitializeTheBooleans()
		{
			dataTable1 = new System.Data.DataTable("PointsArrayDataTable");

			DataColumn m_DataColumn = new DataColumn();
			m_DataColumn.DataType = typeof(string);
			m_DataColumn.ColumnName = "Current";
			m_DataColumn.DefaultValue = string.Empty;
			dataTable1.Columns.Add(m_DataColumn);

			m_DataColumn = new DataColumn();
			m_DataColumn.DataType = typeof(string);
			m_DataColumn.ColumnName = "Time";
			m_DataColumn.DefaultValue = string.Empty;
			dataTable1.Columns.Add(m_DataColumn);
		}

		#region Property
		/// <summary>
		/// Callback to update the graph data.
		/// </summary>
		internal void SetPointArrayCallback(PointsHandler handler)
		{
			m_PointsHandler = handler;
		}

		/// <summary>
		/// Read-only property.  To test to see if the dialog 
		/// data has changed since it was first displayed.
		/// </summary>
		public bool Changed
		{
			get { return m_Changed; }
		}

		/// <summary>
		/// Get/Set an array points in this editor.
		/// Get this data only if Dialog DialogResult 
		/// is equal to DialogResult.OK
		/// </summary>
		public PointF[] PointArray
		{
			set
			{
				dataTable1.Rows.Clear();

				if (value != null)
				{
					for(int i=0;i<value.Length;i++)
					{
						DataRow dr = dataTable1.NewRow();
						// Values are stored as text in the current culture. The getter parses them
						// back with the same culture.
						dr.ItemArray = new string[] {value[i].X.ToString(), value[i].Y.ToString()};
						dataTable1.Rows.Add(dr);
					}
				}

				dataGrid1.DataSource = dataTable1;
				// Puts the cursor on the first row so the toolbar actions have a current row after
				// loading.
				dataGrid1.CurrentRowIndex = 0;
				pointsArrayEditorOK_Clicked();
			}
			get
			{
				ArrayList tArray = new ArrayList();

				for(int i=0;i<dataTable1.Rows.Count;i++)
				{
					DataRow dr = dataTable1.Rows[i];
					// Rows removed by Delete or not yet added to the table are not part of the
					// curve.
					if (dr.RowState != DataRowState.Deleted && dr.RowState != DataRowState.Detached)
					{
						try
						{
							object[] objArray = dr.ItemArray;
							// Now do convert checking.
							float f1 = 1.0f;
							// A row whose current or time does not parse is left out of the
							// result. Values that are not valid log values are kept but clamped to
							// ZERO.
							try {f1 = float.Parse(objArray[0].ToString());} 
							catch { continue; }
							if (!CMathLib.ValidLogFloat(f1))
								f1 = ZERO;
							float f2 = 1.0f;
							try {f2 = float.Parse(objArray[1].ToString());} 
							catch { continue; }
							if (!CMathLib.ValidLogFloat(f2))
								f2 = ZERO;
							tArray.Add(new PointF(f1,f2));
						}
						catch
						{
						}
					}
				}
                
				return (PointF[])tArray.ToArray(typeof(PointF));
			}
		}
		#endregion Property

		private void pointsArrayEditorOK_Clicked()
		{
		}

		private void ConvertedMetaDataNumeric(object sender, ConvertEventArgs e)
		{
			e.Value = ((float)e.Value).ToString();
		}

		private void ConvertedDataNumeric(object sender, ConvertEventArgs e)
		{
			string m_String = e.Value.ToString();
			float m_Value = 1.0f;
			try
			{
				// A tab or newline means a multi-cell block was typed or pasted into one cell. The
				// block is spread across the table from the current cell, and only its first field
				// is kept for this cell.
				int index = m_String.IndexOfAny("\n\t".ToCharArray());
				if (0 <= index)
				{
					// Chop the value.  We do not need the rest of it.
					string tData = m_String.Replace("\r","");
					// The substring stops at the first tab or newline, measured on the text after
					// carriage returns are stripped. For "12.5\t3" the cell keeps "12.5".
					m_String = tData.Substring(0, tData.IndexOfAny("\n\t".ToCharArray()));

					int col, row;
					DataGridCell myCell;
					myCell = dataGrid1.CurrentCell;
					col = myCell.ColumnNumber;
					row = dataGrid1.CurrentCell.RowNumber;
					
					string[] rowList = tData.Split("\n".ToCharArray());
					int rowCount = rowList.Length;
					while (0 < rowCount && rowList[rowCount - 1].Length == 0) rowCount--;
																	 
					// now parse the data.
					for (int i = 0; i < rowCount; i++)
					{
						int dataRow = i + row;
						// Rows are appended until the target exists, so a block longer than the
						// table grows it. Every new row starts with empty strings from the column
						// defaults.
						while (dataRow >= dataTable1.Rows.Count)
							dataTable1.Rows.Add(dataTable1.NewRow());
                         
						string[] colList = rowList[i].Split("\t".ToCharArray());
						int colCount = colList.Length;
						for (int j = 0; j < colCount; j++)
						{
							int dataCol = j + col;
							// Fields past the last column end the row only when they are
							// non-empty. An empty field there falls through to the parse, which
							// throws and is skipped.
							if (dataCol >= dataTable1.Columns.Count && 0 < colList[j].Length)
								break;
							try
							{
								// Fields that fail to parse are skipped and leave the cell
								// unchanged. A parsed value is stored as a float in a string
								// column, so it is saved in its string form.
								float l_Value1 = float.Parse(colList[j]);
								dataTable1.Rows[dataRow][dataCol] = l_Value1;
							}
							catch
							{
							}

						}
					}

				} // Done with all the data checking

				// An empty, unparsable or log-invalid value becomes 1.0, so the binding never
				// receives a bad number.
				m_Value = float.Parse(m_String);
				if (!CMathLib.ValidLogFloat(m_Value))
					m_Value = 1.0f;
			}
			catch 
			{
				m_Value = 1.0f;
			}
			e.Value = m_Value;
		}

		#region MenuCommands
		///
		///  Menu Commands
		///

		private void OnFilePointsArrayEditorChanged(object sender, System.EventArgs e)
		{
			m_Changed = true;
		}

		// Paste the data in the clipboard into the listview.  
		// If no data exists do nothing.
		protected void PasteFromClipboard()
		{
			IDataObject myData = Clipboard.GetDataObject();
			if (myData != null)
			{
				if(myData.GetDataPresent(DataFormats.Text))
				{
					string m_Data = myData.GetData(DataFormats.Text) as string;
					if (m_Data != null && 0 < m_Data.Length)
					{
						int col, row;
						DataGridCell myCell;
						myCell = dataGrid1.CurrentCell;
						col = myCell.ColumnNumber;
						row = dataGrid1.CurrentCell.RowNumber;
					
						m_Data = m_Data.Replace("\r","");
						string[] rowList = m_Data.Split("\n".ToCharArray());
						int rowCount = rowList.Length;
						// Only one trailing empty line is dropped, the usual newline after copied
						// text. The typed-entry path above drops every trailing empty line.
						if (rowList[rowCount -1].Length == 0) rowCount--;
																	 
						// now parse the data.
						for (int currentRow = 0; currentRow < rowCount; currentRow++)
						{
							int dataRow = currentRow + row;
							// Unlike the typed-entry path, this adds at most one row per pasted
							// line. It keeps up only while each line lands exactly at the end of
							// the table.
							if (dataRow == dataTable1.Rows.Count)
								dataTable1.Rows.Add(dataTable1.NewRow());
                         
							string[] colList = rowList[currentRow].Split("\t".ToCharArray());
							int colCount = colList.Length;
							for (int currentColumn = 0; currentColumn < colCount; currentColumn++)
							{
								int dataCol = currentColumn + col;
								if (dataCol >= dataTable1.Columns.Count)
									break;
								// Pasted text is stored as is, without a parse. Bad values are
								// corrected or dropped when PointArray is read.
								dataTable1.Rows[dataRow][dataCol] = colList[currentColumn];
							}
						}
					}
				}
			}
		}

		// Insert a row into the data grid.
		protected void InsertRow()
		{
			int index = this.dataGrid1.CurrentRowIndex;
			if (-1 < index)
			{
				dataTable1.Rows.Add(dataTable1.NewRow());
				// Rows are inserted by appending a row and shifting every row from the cursor down
				// by one. The current row is then reset to zeros, so the new row appears above the
				// old current row.
				for (int i = dataTable1.Rows.Count - 1; i > index; i--)
				{
					dataTable1.Rows[i].ItemArray = dataTable1.Rows[i-1].ItemArray;
				}
				dataTable1.Rows[index].ItemArray = new object[2] {0.0f, 0.0f};
			}
		}

		// Delete a row from the graph data grid.
		protected void DeleteRow()
		{
			ArrayList m_Selections = new ArrayList();
			// Selected indices are collected first. Deleting from the last one back keeps the
			// lower indices valid while rows are removed.
			for (int i = 0; i < dataTable1.Rows.Count; i++)
			{
				if (dataGrid1.IsSelected(i))
					m_Selections.Add(i);
			}

			for (int i = m_Selections.Count - 1; 0 <= i; i--)
			{
				int index = (int)m_Selections[i];
				if (-1 < index && dataTable1.Rows.Count > index)
					dataTable1.Rows.RemoveAt(index);
			}
		}
        
		// Move selected row up or down the grid list.
		protected void MoveRowUp()
		{
			int index1 = (int)this.dataGrid1.CurrentRowIndex;
			// Row 0 cannot move up. The check also covers the new-row line, whose index equals the
			// row count.
			if (0 < index1 && dataTable1.Rows.Count > index1)
			{
				int index2 = index1 - 1;
				object[] ItemArray = dataTable1.Rows[index1].ItemArray;
				dataTable1.Rows[index1].ItemArray = dataTable1.Rows[index2].ItemArray;
				dataTable1.Rows[index2].ItemArray = ItemArray;
				dataGrid1.CurrentRowIndex = index1-1;
			}
		}

		protected void MoveRowDown()
		{
			int index2 = (int)this.dataGrid1.CurrentRowIndex;
			// The last real row cannot move down.
			if (-1 < index2 && dataTable1.Rows.Count-1 > index2)
			{
				int index1 = index2 +1;
				object[] ItemArray = dataTable1.Rows[index2].ItemArray;
				dataTable1.Rows[index2].ItemArray = dataTable1.Rows[index1].ItemArray;
				dataTable1.Rows[index1].ItemArray = ItemArray;
				dataGrid1.CurrentRowIndex = index1;
			}
		}

		/// <summary>
		/// Get the static callback object.
		/// </summary>
		internal IAppHost GetStaticCallbacks()
		{
			return m_StaticCallbacks;
		}

		/// <summary>
		/// Set the static callback object.
		/// </summary>
		internal void SetStaticCallbacks(IAppHost value)
		{
			m_StaticCallbacks = value;
		}


		#region Toolbar
		private void OnToolbarPointsArrayEditorDropMenu(object sender, System.EventArgs e)
		{
			int index = this.dataGrid1.CurrentRowIndex;

			//
			// Check for copy/paste commands.
			//
			IDataObject myData = Clipboard.GetDataObject();
			// Buttons are enabled with the same bounds checks the row commands use. Running this
			// also sends the current points to the graph.
			tbbPaste.Enabled    = myData != null && myData.GetDataPresent(DataFormats.Text);  
			tbbInsert.Enabled   = (-1 < index);
			tbbDelete.Enabled   = (-1 < index) && (dataTable1.Rows.Count > index);   // There are rows to select
			tbbMoveUp.Enabled   = (0 < index) && (dataTable1.Rows.Count > index);   // There are rows to select
			tbbMoveDown.Enabled = (-1 < index) && (dataTable1.Rows.Count-1 > index); // There are rows to select

			if (null != m_PointsHandler)
			{	// tell the graph to update itself
				// The PointArray getter rebuilds and corrects the list on every call. The graph
				// always gets parsed values, never raw cell text.
				m_PointsHandler(PointArray);
			}
			// Update the status bar description.
			OnToolbarPointsArrayEditorEnter(sender, e);
		}
		#endregion Toolbar

		#region MenuCommandHelper  
		// Update the status bar field with the given text.
		private void OnToolbarPointsArrayEditorEnter(object sender, System.EventArgs e)
		{
			if (null != m_StaticCallbacks)
			{
				// Column 0 holds current and any other column holds time.
				int col = dataGrid1.CurrentCell.ColumnNumber;

				string m_String = string.Empty;
                
				if (col == 0)
				{
					m_String = ResourceText.GetText("Enter_the_current_value_in_amperes");
				}
				else
				{
					m_String = ResourceText.GetText("Enter_the_time_value_in_seconds");
				}

				m_StaticCallbacks.UpdateStatusText(m_String);
			}
		}

		// Update the status bar field with the given text.
		private void OnToolbarPointsArrayEditorMouseEnter(object sender, System.EventArgs e)
		{
			Control ctrl = sender as Control;
			if (null != ctrl && null != m_StaticCallbacks)
			{
				String description = ctrl.AccessibleDescription;
				m_StaticCallbacks.UpdateStatusText(description);
			}
		}

		// Clear the status bar field.
		private void OnToolbarPointsArrayEditorMouseLeave(object sender, System.EventArgs e)
		{
			if (null != m_StaticCallbacks)
				m_StaticCallbacks.UpdateStatusText(string.Empty);
		}
		#endregion MenuCommandHelper 
			
		// Show the help for the selected command
		private void OnHelpRequestedPointsArrayEditor(object sender, HelpEventArgs hlpevent)
		{ 
			// The help id comes from Tag. It is used only when Tag holds an int and is passed as
			// an unsigned value.
			if (null != m_StaticCallbacks && (this.Tag is int))
			{ 
				m_StaticCallbacks.OnCommandHelp((uint)(int)this.Tag);
				hlpevent.Handled = true;
			} 
		}
		#endregion MenuCommands
    }
}
