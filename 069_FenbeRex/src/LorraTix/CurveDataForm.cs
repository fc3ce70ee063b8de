using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Text;
using System.Data;
using System.Runtime.Serialization;

using RenvaRex;
using BrivoLor;
using LorraTix;

using FenbeRex;


namespace LorraTix
{
	/// <summary>
	/// Summary description for CurveDataForm.
	/// </summary>
	public class CurveDataForm : System.Windows.Forms.Form 
	{
		private static System.Data.DataTable dataTable;
		private CTCCGraph m_owner;
		private CGraphElement  m_CurveElement;

		private System.Windows.Forms.Button buttonUpdateAmps;
		private System.Windows.Forms.Button buttonClear;
		private System.Windows.Forms.Button buttonCopy;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.DataGrid dataGrid;
		private System.Windows.Forms.Button buttonUpdateTime;
		private System.Windows.Forms.Button buttonPaste;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CurveDataForm()
		{
			InitializeComponent();
		}



		public CurveDataForm(CTCCGraph Owner) : this()
		{
			m_owner = Owner;
		}




		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CurveDataForm));
			this.dataGrid = new System.Windows.Forms.DataGrid();
			this.buttonUpdateAmps = new System.Windows.Forms.Button();
			this.buttonClear = new System.Windows.Forms.Button();
			this.buttonCopy = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.buttonUpdateTime = new System.Windows.Forms.Button();
			this.buttonPaste = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// dataGrid
			// 
			this.dataGrid.AllowSorting = false;
			resources.ApplyResources(this.dataGrid, "dataGrid");
			this.dataGrid.DataMember = "";
			this.dataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.dataGrid.Name = "dataGrid";
			// 
			// buttonUpdateAmps
			// 
			resources.ApplyResources(this.buttonUpdateAmps, "buttonUpdateAmps");
			this.buttonUpdateAmps.Name = "buttonUpdateAmps";
			this.buttonUpdateAmps.Click += new System.EventHandler(this.buttonUpdateAmps_Click);
			// 
			// buttonClear
			// 
			resources.ApplyResources(this.buttonClear, "buttonClear");
			this.buttonClear.Name = "buttonClear";
			this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
			// 
			// buttonCopy
			// 
			resources.ApplyResources(this.buttonCopy, "buttonCopy");
			this.buttonCopy.Name = "buttonCopy";
			this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
			// 
			// textBox1
			// 
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// buttonUpdateTime
			// 
			resources.ApplyResources(this.buttonUpdateTime, "buttonUpdateTime");
			this.buttonUpdateTime.Name = "buttonUpdateTime";
			this.buttonUpdateTime.Click += new System.EventHandler(this.buttonUpdateTime_Click);
			// 
			// buttonPaste
			// 
			resources.ApplyResources(this.buttonPaste, "buttonPaste");
			this.buttonPaste.Name = "buttonPaste";
			this.buttonPaste.Click += new System.EventHandler(this.buttonPaste_Click);
			// 
			// CurveDataForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.label1);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.dataGrid);
			this.Controls.Add(this.buttonUpdateTime);
			this.Controls.Add(this.buttonPaste);
			this.Controls.Add(this.buttonUpdateAmps);
			this.Controls.Add(this.buttonClear);
			this.Controls.Add(this.buttonCopy);
			this.Name = "CurveDataForm";
			this.ShowInTaskbar = false;
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CurveDataForm_HelpRequested);
			((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Data Table Creation and Preparation
		public void SetCurve(CGraphElement Curve)
		{
			// A null curve is ignored and the previous curve stays active.
			if( null != Curve)
			{

				try
				{
					m_CurveElement = Curve;

					PrepareDataTable();
					// Rebinds after preparing, because PrepareDataTable may have replaced the
					// static table.
					this.dataGrid.DataSource = dataTable;

					LabelElement label = m_CurveElement.Label;
					// With no label the text box keeps the previous curve's lines.
					if( null != label)
						this.textBox1.Lines = label.DisplayStrings;

				}
				catch( System.Exception ex )
				{
					MessageBox.Show( ex.Message );
				}
			}
		}



		private void CreateExampleDataTable()
		{
			dataTable = new DataTable("CurveDataTable");

			DataColumn column;

			//create the Time column
			column = new DataColumn();
			column.DataType = typeof(System.String);
			column.ColumnName = "Time";
			column.DefaultValue = string.Empty;
			dataTable.Columns.Add(column); 

			//and the Current (Ampere) column
			if( m_CurveElement.IsFilledShape)
			{
				column = new DataColumn();
				column.DataType = typeof(System.String);
				column.ColumnName = "Min Current";
				column.DefaultValue = string.Empty;
				dataTable.Columns.Add(column); 

				column = new DataColumn();
				column.DataType = typeof(System.String);
				column.ColumnName = "Max Current";
				column.DefaultValue = string.Empty;
				dataTable.Columns.Add(column); 
			}
			else
			{
				column = new DataColumn();
				column.DataType = typeof(System.String);
				column.ColumnName = "Current";
				column.DefaultValue = string.Empty;
				dataTable.Columns.Add(column); 
			}

		}



		private void PrepareDataTable()
		{

			// The table is static, so every instance of this form shares it, and rows survive
			// between curves. It is rebuilt only when missing or when its column count (3 for a
			// filled shape, 2 otherwise) doesn't match the new curve.
			if( null == dataTable || (dataTable.Columns.Count != (m_CurveElement.IsFilledShape? 3 : 2)) )
				CreateExampleDataTable();

		}
		#endregion


		#region Event Handler
		/// <summary>
		/// Removes all rows from the grid
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonClear_Click(object sender, EventArgs e)
		{
			dataTable.Rows.Clear();
		}


		/// <summary>
		/// Subroutine for Paste Button
		/// Paste string from the clipboard to the I-T rows in the current grid 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonPaste_Click(object sender, EventArgs e)
		{
			IDataObject data = Clipboard.GetDataObject();
			if( null != data && data.GetDataPresent(DataFormats.Text))
			{
				string theText = data.GetData(DataFormats.Text) as string;
				if( null != theText && 0 < theText.Length)
				{
					int columnIndex, rowIndex;
					string[] nonTabedStrings;
					int numberOfRowsToFill, arrayRowIndex, dataTableRowIndex;

					//current cell value
					DataGridCell currentCell;
					currentCell = dataGrid.CurrentCell;

					columnIndex = currentCell.ColumnNumber;
					rowIndex = dataGrid.CurrentCell.RowNumber;
					
					//separate the whole text by \n ((lo que es igual, por filas)
					char sep = "\n".ToCharArray()[0];
					// Each line goes whole into the current column, and tabs are not split into
					// further columns. For example "1\r\n2\r\n" splits into "1\r", "2\r" and "",
					// which gives two rows.
					nonTabedStrings = theText.Split(sep);

					numberOfRowsToFill = nonTabedStrings.Length;
					//if not previously split like the other rows, then there is an empty item in the array -> reduce its length
					if( nonTabedStrings[numberOfRowsToFill-1].Length == 0)
						numberOfRowsToFill--;

					//go through the array and fill grid (datatable) rows
					for(arrayRowIndex = 0; arrayRowIndex < numberOfRowsToFill; arrayRowIndex++)
					{
						dataTableRowIndex = arrayRowIndex + rowIndex;

						//if array has more items than datatable rows -> add a new row
						if(dataTableRowIndex == dataTable.Rows.Count)
							dataTable.Rows.Add(dataTable.NewRow());

						dataTable.Rows[dataTableRowIndex][columnIndex] = nonTabedStrings[arrayRowIndex].Replace("\r","");
					}
				}
			}
		}




		/// <summary>
		/// Subroutine for Copy Button
		/// Copy string from the grid to the clipboard
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonCopy_Click(object sender, EventArgs e)
		{
			StringBuilder[] rowsText = new StringBuilder[ dataTable.Rows.Count + 1];

			//first make the StringBuilder array same length than rows of the whole grid + 1 (header)
			int i;
			for(i=0; i<rowsText.Length; i++)
				rowsText[i] = new StringBuilder();

			//parse the whole grid simulating the tabulations and rows
			int j,k;
			for(j = 0; j<dataTable.Columns.Count; j++)
			{
				rowsText[0].Append( dataTable.Columns[j].ColumnName );
				rowsText[0].Append("\t");

				for( k=0; k<dataTable.Rows.Count; k++)
				{
					// Reads through DefaultView, so the copied order follows the view. Every cell,
					// the last one included, is followed by a tab. For example a single row copies
					// as "Time\tCurrent\t\r\n0.1\t100\t\r\n".
					rowsText[k+1].Append( dataTable.DefaultView[k].Row.ItemArray[j].ToString() );
					rowsText[k+1].Append("\t");
				}
			}

			//end each row with a line break
			StringBuilder formattedText = new StringBuilder();
			for(int l=0; l<rowsText.Length; l++)
			{
				formattedText.Append( rowsText[l].ToString() );
				formattedText.Append( "\r\n" );
			}

			//finally copy the str to the clipboard
			Clipboard.SetDataObject(formattedText.ToString(), true);
		}



		/// <summary>
		/// Subroutine of the "Update T" button
		/// Fills the Time column from the current values using the curve
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonUpdateTime_Click(object sender, EventArgs e)
		{
			for(int i=0; i<dataTable.Rows.Count; i++)
			{
				string timeGraphVal = string.Empty;

				float graphY, inputY;
				try
				{
					// Column 1 is "Current", or "Min Current" for a filled shape. float.Parse uses
					// the current culture, and a parse failure is swallowed below, leaving Time
					// blank.
					if(dataTable.Rows[i][1] is string && 0 < ((string)dataTable.Rows[i][1]).Length)
					{
						inputY = float.Parse( dataTable.Rows[i][1] as string );
						graphY  = m_CurveElement.GetMinGraphicsYValue(inputY);

						// Zero, negative, float.MaxValue and NaN results count as no intersection,
						// and the cell is left blank.
						if(graphY >float.Epsilon && float.MaxValue!=graphY && float.IsNaN(graphY)==false)
							timeGraphVal = graphY.ToString();
					}

					// if it is a filled graph (like ANSI), the second current column may give the value
					if(timeGraphVal.Length == 0 && m_CurveElement.IsFilledShape)
					{
						if(dataTable.Rows[i][2] is string && 0 < ((string)dataTable.Rows[i][2]).Length)
						{
							inputY = float.Parse( dataTable.Rows[i][2] as string );
							graphY = m_CurveElement.GetMaxGraphicsYValue(inputY);

							if(graphY >float.Epsilon && float.MaxValue!=graphY && float.IsNaN(graphY)==false)
								timeGraphVal = graphY.ToString();
						}
					}
				}
				catch{}

				// Time is always overwritten, so rows without a usable current are cleared.
				dataTable.Rows[i][0] = timeGraphVal;
			}
		}



		/// <summary>
		/// Subroutine of the "Update I" button
		/// Fills the current columns from the time values using the curve
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonUpdateAmps_Click(object sender, EventArgs e)
		{
			for(int i=0; i<dataTable.Rows.Count; i++)
			{
				string minXGraphVal = string.Empty;
				string maxXGraphVal = string.Empty;

				float graphX, inputX;
				try
				{
					if(dataTable.Rows[i][0] is string && 0 < ((string)dataTable.Rows[i][0]).Length)
					{
						inputX = float.Parse( dataTable.Rows[i][0] as string );
						graphX = m_CurveElement.GetMinGraphicsXValue( inputX );

						if(graphX >float.Epsilon && float.MaxValue!=graphX && float.IsNaN(graphX)==false)
							minXGraphVal = graphX.ToString();

						if(m_CurveElement.IsFilledShape)
						{
							graphX = m_CurveElement.GetMaxGraphicsXValue( inputX );

							if(graphX >float.Epsilon && float.MaxValue!=graphX && float.IsNaN(graphX)==false)
								maxXGraphVal = graphX.ToString();
						}
					}
				}
				catch{}

				// Both current columns are always overwritten. Column 2 exists only for filled
				// shapes, so it is written only then.
				dataTable.Rows[i][1] = minXGraphVal;
				if(m_CurveElement.IsFilledShape)
					dataTable.Rows[i][2] = maxXGraphVal;
			}
		}


		private void CurveDataForm_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			// Marks help as handled so the request does not bubble up to the parent form.
			hlpevent.Handled = true;
		}

		#endregion

	}
}
