/*
 * Shows a read-only, three-level grid built from a flat list of area, summary and detail rows,
 * bound to AGCViewTable. It keeps two in-memory copies of that list: m_TableData holds current
 * values, and m_LastTableData holds the values seen just before the latest change. SetAGCViewData
 * and ResetAGCViewData replace m_TableData, and LoadTableData then flattens it into grid rows
 * according to each row's subRowsExpanded flag. UpdateAGCViewData patches single cells and,
 * through UpdateTableData, moves the old value into m_LastTableData. This lets the cell-drawn
 * handler draw up or down arrows by comparing the two copies at the current precision. Clicks
 * toggle expansion in place through ExpandSubrows, while toolbar toggles and precision changes
 * clear and rebuild the whole table from m_TableData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Resources;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.VisualC.MFC;

using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Grouping;
using Syncfusion.GridExcelConverter;
using Syncfusion.GroupingGridExcelConverter;
using Syncfusion.XlsIO;

namespace JalleTo
{
	public partial class JalleToControl : System.Windows.Forms.UserControl, Microsoft.VisualC.MFC.ICommandTarget 
	{
		#region Methods of the ICommandTarget interface to get the CommandSource

		/// <summary>
		/// Keeps the command source that the host passes in through the ICommandTarget interface.
		/// </summary>
		public void Initialize(ICommandSource  cmdSrc)
		{
			m_CmdSrc = cmdSrc ;
		}

		#endregion

		private ICommandSource     m_CmdSrc ;
		/// <summary>
		/// Minimum client size, captured in the constructor from the design size of
		/// BottomMiddleFlowLayoutPanel and handed out by MinimumClientWidth and
		/// MinimumClientHeight.
		/// </summary>
		private int m_MinWidth = 0;
		private int m_MinHeight = 0;
		/// <summary>
		/// Text colour for alert level 2; SetCellAlertColor picks it when a row's alert byte equals
		/// 2.
		/// </summary>
		private Color m_AlarmColor = Color.Red;
		/// <summary>
		/// Text colour for alert level 1.
		/// </summary>
		private Color m_WarningColor = Color.Magenta;
		/// <summary>
		/// Background colour that greys out DP, DF and ACE p.f. cells on interchange rows.
		/// </summary>
		private Color m_BlankoutColor = Color.FromArgb(192, 192, 192);
		/// <summary>
		/// Background colour for the name cell of a generator detail row that is out of service and
		/// not shut down.
		/// </summary>
		private Color m_GenOOSColor = Color.FromArgb(192, 192, 192);
		/// <summary>
		/// Name-cell background for a generator detail row with no alert whose control mode number
		/// is within 0 to 11.
		/// </summary>
		private Color m_GenAGCModeNoAlertColor = Color.FromArgb(146, 208, 80);
		/// <summary>
		/// Name-cell background for a generator detail row whose GeneratorAlert flag is set.
		/// </summary>
		private Color m_GenWithAlertColor = Color.FromArgb(255, 204, 51);
		/// <summary>
		/// UC cell background when the unit commit value is 0; a value of 1 uses the start colour
		/// below, and any other value keeps the default background.
		/// </summary>
		private Color m_UCStopColor = Color.FromArgb(230, 230, 0);
		private Color m_UCStartColor = Color.FromArgb(100, 180, 0);
		/// <summary>
		/// Control-mode cell background for generator detail rows whose mode number is within 2 to
		/// 6.
		/// </summary>
		private Color m_AutoCtrlModeColor = Color.FromArgb(146, 208, 80);

		/// <summary>
		/// Loads the arrow and alert images from the assembly's resources in the constructor.
		/// </summary>
		private ResourceManager m_RM = null;
		/// <summary>
		/// Arrow images are drawn next to values whose rounded value went down or up since the
		/// previous update; the up arrow's width also sets the space reserved in every value cell.
		/// </summary>
		private Image m_ArrowDnImg = null;
		private Image m_ArrowUpImg = null;
		private Image m_AlertImg = null;

		/// <summary>
		/// Allowed range and current number of decimal places. FormatValue builds an "F" format
		/// from m_CurPrecision, so with 2 places 12.3456 is shown as "12.35".
		/// </summary>
		private uint m_MinPrecision = 0;
		private uint m_MaxPrecision = 5;
		private uint m_CurPrecision = 2;

		/// <summary>
		/// Page settings are created on first use by GetDefaultPageSettings and then shared by
		/// print and print preview.
		/// </summary>
		private PageSettings defaultPageSettings = null;

		/// <summary>
		/// The full row list in input order, including rows hidden by collapsing. Every rebuild and
		/// every in-place expansion reads from here, because AGCViewTable only holds the visible
		/// part.
		/// </summary>
		private JalleToRowDataCollection m_TableData = null;
		/// <summary>
		/// Values as they stood before the most recent change of each cell; GetDataChangeDirection
		/// compares against these to choose an arrow.
		/// </summary>
		private JalleToRowDataCollection m_LastTableData = null;

		/// <summary>
		/// Set by the KeyDown handler and read by the KeyPress handler that follows it for the same
		/// key.
		/// </summary>
		private bool m_PrecisionBoxNonNumberEntered = false;

		/// <summary>
		/// One entry per optional column, at the same index as its item in ColumnMenuStrip; the
		/// menu handlers pair item i with entry i.
		/// </summary>
		private VisColumnDescript[] m_VisColumnDescript;

		/// <summary>
		/// Spin reserve unit selector, kept in 0 to 2 by SetAGCViewUnit.
		/// </summary>
		private int m_Unit = 0;

		/// <summary>
		/// Builds the designer controls first, because every later step reads them. It then creates
		/// empty row lists, loads images, sets the precision defaults and fills the column menu.
		/// </summary>
		public JalleToControl()
		{
			//
			// This call is required by the Windows.Forms Designer.
			//
			InitializeComponent();

			//
			// Initialize the table data
			//
			m_TableData = new JalleToRowDataCollection();
			// Both lists start empty, so change arrows stay off until an update stores a previous
			// value.
			m_LastTableData = new JalleToRowDataCollection();

			// The design size of the bottom middle panel, 938 by 69, becomes the minimum client
			// size.
			m_MinHeight = BottomMiddleFlowLayoutPanel.Size.Height;
			m_MinWidth = BottomMiddleFlowLayoutPanel.Size.Width;

			// The base name "JalleTo.Resource" must match the embedded resource. GetObject returns
			// null for a missing name, which leaves the matching image field null.
			m_RM = new ResourceManager("JalleTo.Resource", typeof(JalleToControl).Assembly);
			if ( m_RM != null )
			{
				m_ArrowDnImg	= (Image) m_RM.GetObject("ArrowDown");
				m_ArrowUpImg	= (Image) m_RM.GetObject("ArrowUp");
				m_AlertImg		= (Image) m_RM.GetObject("GenAlert");
			}

			// Re-applies the defaults: precision 0 to 5, currently 2, and the text box shows the
			// same current value.
			m_MinPrecision = 0;
			m_MaxPrecision = 5;
			m_CurPrecision = 2;

			defaultPageSettings = null;
			precisionEdit.Text = m_CurPrecision.ToString();

			int i = 0;
			// Fifteen optional columns that the user can show or hide. Each pair is a grid mapping
			// name and the menu caption; the array order is the menu order.
			m_VisColumnDescript = new VisColumnDescript[15];
			m_VisColumnDescript[i++] = new VisColumnDescript("UnitCommit", "UC");
			m_VisColumnDescript[i++] = new VisColumnDescript("ActualMW", "op-MW");
			m_VisColumnDescript[i++] = new VisColumnDescript("ActualSpinRsv", "op-%SR");
			m_VisColumnDescript[i++] = new VisColumnDescript("ActualCapacity", "op-Capacity");
			m_VisColumnDescript[i++] = new VisColumnDescript("ActualPercentkV", "op-kV");
			m_VisColumnDescript[i++] = new VisColumnDescript("ActualMvar", "op-Mvar");
			m_VisColumnDescript[i++] = new VisColumnDescript("ActualFreq", "op-Freq");
			m_VisColumnDescript[i++] = new VisColumnDescript("AGCCalcACEPartF", "ACE-PF");
			m_VisColumnDescript[i++] = new VisColumnDescript("SetPointsMW", "Target-MW");
			m_VisColumnDescript[i++] = new VisColumnDescript("SetPointsMvar", "Target-Mvar");
			m_VisColumnDescript[i++] = new VisColumnDescript("SetPointsDP", "Target-DP");
			m_VisColumnDescript[i++] = new VisColumnDescript("SetPointsDF", "Target-DF");
			m_VisColumnDescript[i++] = new VisColumnDescript("EDMW", "ED-MW");
			m_VisColumnDescript[i++] = new VisColumnDescript("EDMvar", "ED-Mvar");
			m_VisColumnDescript[i++] = new VisColumnDescript("EDPercentkV", "ED-%kV");

			// AutoClose is off so that clicking an item toggles it without closing the menu. The
			// menu closes from its MouseLeave handler, and its Closed handler applies the choices.
			ColumnMenuStrip.AutoClose = false;
			ColumnMenuStrip.Items.Clear();
			foreach (VisColumnDescript desc in m_VisColumnDescript)
			{
				ToolStripMenuItem newItem = new ToolStripMenuItem(desc.menuItemName);
				newItem.CheckOnClick = false;
				// Indeterminate marks a column as visible and Unchecked marks it as hidden;
				// ItemClicked switches between only these two states.
				if (AGCViewGridGroupingCtrl.TableDescriptor.VisibleColumns.IndexOf(desc.colName) > -1)
				{
					newItem.CheckState = CheckState.Indeterminate;
				}
				else
				{
					newItem.CheckState = CheckState.Unchecked;
				}
				ColumnMenuStrip.Items.Add(newItem);
			}
		}

		/// <summary>
		/// Replaces the whole data set. Call ResetAGCViewData instead to keep the user's expand and
		/// collapse choices and to keep a previous copy for the arrows.
		/// </summary>
		public void SetAGCViewData(ref JalleToRowDataCollection theData)
		{
			//
			// Reset pervious data
			//
			AGCViewTable.Rows.Clear();
			// AcceptChanges right after Clear commits the removal, so the table holds no pending
			// deleted rows before new rows are added.
			AGCViewTable.AcceptChanges();

			//
			// Enable the precision box
			//
			precisionEdit.Enabled = true;

			//
			// Copy the data table
			//
			m_TableData.Clear();
			// Each incoming row is wrapped in a new JalleToRowData built from it, so m_TableData
			// holds its own row objects and later edits do not go through the caller's instances.
			for ( int i = 0; i < theData.Count; i++)
			{
				m_TableData.Add(new JalleToRowData(theData[i]));
			}

			//
			// Load the data in to the database
			//
			LoadTableData(ref m_TableData);
		}

		/// <summary>
		/// Chooses how the spin reserve column is labelled. Any value outside 0 to 2 falls back to
		/// 0, so 5 gives "%SR". Only the header text and the menu caption change; the values
		/// themselves are not converted here.
		/// </summary>
		public void SetAGCViewUnit(int unit)
		{
			m_Unit = unit;
			if ( (m_Unit < 0) || (m_Unit > 2) )
			{
				m_Unit = 0;
			}

			if ( m_Unit == 0 )
			{
				AGCViewGridGroupingCtrl.TableDescriptor.Columns["ActualSpinRsv"].HeaderText = "%SR";
				// Index 2 of m_VisColumnDescript is the ActualSpinRsv entry, so its menu caption
				// follows the header.
				m_VisColumnDescript[2].menuItemName = "op-%SR";
			}
			else if ( m_Unit == 1 )
			{
				AGCViewGridGroupingCtrl.TableDescriptor.Columns["ActualSpinRsv"].HeaderText = "SR MW";
				m_VisColumnDescript[2].menuItemName = "op-SR MW";
			}
			else
			{
				AGCViewGridGroupingCtrl.TableDescriptor.Columns["ActualSpinRsv"].HeaderText = "SR kW";
				m_VisColumnDescript[2].menuItemName = "op-SR kW";
			}
		}

		/// <summary>
		/// Fills a new, detached row by column index. Indexes 0 to 34 must match the order of the
		/// columns added to AGCViewTable in InitializeComponent, from AreaNo to GeneratorShutdown.
		/// </summary>
		private DataRow GetTableRow(JalleToRowData rowData)
		{
			DataRow dbRow = AGCViewTable.NewRow();
			dbRow[0]  = (int)rowData.areaNo;
			dbRow[1]  = (int)rowData.subSysNo;
			dbRow[2]  = (int)rowData.dataType;			
			dbRow[3]  = (string)rowData.dataTypeName;
			dbRow[4]  = (uint)rowData.gid;
			dbRow[5]  = (uint)rowData.iid;
			dbRow[6]  = (bool)rowData.genAsFreqEDSharing;
			dbRow[7]  = (int)rowData.controlModeNumber;
			dbRow[8]  = (string)rowData.controlMode;
			// Measurement columns store text already rounded to the current precision. Changing
			// precision therefore needs a full rebuild, which the Precision setter does.
			dbRow[9]  = FormatValue(rowData.actualMW);
			dbRow[10] = FormatValue(rowData.actualSpinRsv);
			dbRow[11] = FormatValue(rowData.actualCapacity);
			dbRow[12] = FormatValue(rowData.actualPercentLoaded);
			dbRow[13] = FormatValue(rowData.actualkV);
			dbRow[14] = FormatValue(rowData.actualMvar);
			dbRow[15] = FormatValue(rowData.actualFreq);
			// ActualMode is stored as given, with no formatting.
			dbRow[16] = rowData.actualMode;
			dbRow[17] = FormatValue(rowData.agcCalcACEPartF);
			dbRow[18] = FormatValue(rowData.setPointMW);
			dbRow[19] = FormatValue(rowData.setPointMvar);
			dbRow[20] = FormatValue(rowData.setPointPercentkV);
			dbRow[21] = FormatValue(rowData.setPointDP);
			dbRow[22] = FormatValue(rowData.setPointDFreq);
			dbRow[23] = FormatValue(rowData.edMW);
			dbRow[24] = FormatValue(rowData.edMvar);
			dbRow[25] = FormatValue(rowData.edPercentkV);
			// Alert levels are stored as bytes so SetCellAlertColor can compare them with 1 and 2.
			dbRow[26] = (byte)rowData.agcCalcACEAlert;
			dbRow[27] = (byte)rowData.actualFreqAlert;
			dbRow[28] = (byte)rowData.actualSpinRsvAlert;
			dbRow[29] = (bool)rowData.subRowsExpanded;

			// Generator status fields in columns 30 to 34, read by the style and drawing handlers.
			dbRow[30] = (bool)rowData.genAlert;
			dbRow[31] = (int)rowData.unitCommitValue;
			dbRow[32] = (string)rowData.unitCommit;
			dbRow[33] = (bool)rowData.oOS;
			dbRow[34] = (bool)rowData.shutDown;

			return dbRow;
		}

		/// <summary>
		/// Appends the visible rows to AGCViewTable by walking the flat list once. The list must be
		/// grouped by area and subsystem: an area row first, then each summary row followed
		/// directly by its detail rows.
		/// </summary>
		private void LoadTableData(ref JalleToRowDataCollection theData)
		{
			// The area and subsystem of the most recent expanded area row; only summary rows of
			// that group get displayed.
			int nActiveGenAreaNo = 0;
			int nActiveGenSubSysNo = 0;
			for ( int i = 0; i < theData.Count; i++ )
			{
				//
				// One or two levels of nesting
				// For area row (level 1)
				// -- Summary row (level 2)
				//    -- Details row (level 3)
				//
				if ( theData[i].dataType == JalleToRowTypes.AreaRow )
				{
					// An area row is always shown, whatever its own flag.
					DataRow dbRow = GetTableRow(theData[i]);
					if ( dbRow != null )
					{
						AGCViewTable.Rows.Add(dbRow);
					}

					//
					// Skip the sub rows
					//
					if ( theData[i].subRowsExpanded )
					{
						// Expanded: remember the group, so the following summary rows pass the
						// check below.
						nActiveGenAreaNo = theData[i].areaNo;
						nActiveGenSubSysNo = theData[i].subSysNo;
					}
					else
					{
						// Collapsed: skip every following row with the same area and subsystem.
						// For example, an area at 3 with its rows at 4 to 9 and a new area at 10
						// gives j = 10 and i = 9, and the loop's increment then lands on 10.
						int j = i+1;
						while ( j < theData.Count )
						{
							if ( (theData[j].areaNo != theData[i].areaNo) || (theData[j].subSysNo != theData[i].subSysNo) )
							{
								break;
							}
							j++;
						}
						i = j-1;
					}
				}

				//
				// Generator/Interchange rows, show the corresponding detailed rows
				//
				else if ( (theData[i].dataType == JalleToRowTypes.GeneratorSummaryRow) || 
					(theData[i].dataType == JalleToRowTypes.InterchangeSummaryRow) )
				{
					// Summary rows of a group whose area row is collapsed were already skipped
					// above. Detail rows match no branch, so the outer loop never adds them on its
					// own; they come only from the inner loop here.
					if ( (nActiveGenAreaNo == theData[i].areaNo) && (nActiveGenSubSysNo == theData[i].subSysNo) )
					{
						// The detail type that may directly follow this summary type.
						JalleToRowTypes rowType = JalleToRowTypes.InvalidRow;
						if ( theData[i].dataType == JalleToRowTypes.GeneratorSummaryRow )
						{
							rowType = JalleToRowTypes.GeneratorDetailRow;
						}
						else
						{
							rowType = JalleToRowTypes.InterchangeDetailRow;
						}

						//
						// Add the summary row
						DataRow dbRow = GetTableRow(theData[i]);
						if ( dbRow != null )
						{
							AGCViewTable.Rows.Add(dbRow);
						}

						//
						// Add the sub rows
						//
						int j = i+1;
						while ( j < theData.Count )
						{
							// The run of detail rows ends at the first row of any other type.
							if ( theData[j].dataType != rowType )
							{
								break;
							}

							// Details are added only when the summary is expanded, but j still
							// steps over them so the outer loop resumes after the run.
							if ( theData[i].subRowsExpanded )
							{
								dbRow = GetTableRow(theData[j]);
								if ( dbRow != null )
								{
									AGCViewTable.Rows.Add(dbRow);
								}
							}

							j++;
						}

						i = j-1;
					}
				}
			}

			// With an empty list there is nothing to commit.
			if ( theData.Count > 0 )
			{
				AGCViewTable.AcceptChanges();
			}
		}

		/// <summary>
		/// Replaces the data but keeps the expand state of each matching row and saves the current
		/// values as the previous copy for arrows. The snapshot must be taken before SetAGCViewData
		/// clears m_TableData. Matching compares every new row with every old row.
		/// </summary>
		public void ResetAGCViewData(ref JalleToRowDataCollection theData)
		{
			//
			// Save the last Table data
			//
			m_LastTableData.Clear();
			for ( int i = 0; i < m_TableData.Count; i++)
			{
				m_LastTableData.Add(new JalleToRowData(m_TableData[i]));
			}

			//
			// Remember user expand/collapse preferences
			//
			for ( int i = 0; i < theData.Count; i++)
			{
				for ( int j = 0; j < m_TableData.Count; j++)
				{
					// Matching relies on JalleToRowData.Equals. This carries the user's expand
					// state from the previous data onto the same row in the new data.
					if ( theData[i].Equals(m_TableData[j]) )
					{
						theData[i].subRowsExpanded = m_TableData[j].subRowsExpanded;
						break;
					}
				}
			}

			//
			// Set the new data to the grid
			//
			SetAGCViewData(ref theData);
		}

		/// <summary>
		/// Blanks all live values while keeping the row structure, names, keys and expand flags.
		/// Emptying m_LastTableData means GetDataChangeDirection finds no previous row, so no
		/// arrows are drawn afterwards.
		/// </summary>
		public void ClearAGCViewData()
		{
			//
			// Save the last Table data
			//
			m_LastTableData.Clear();

			// A freshly constructed row serves only as the source of default field values.
			JalleToRowData rowData = new JalleToRowData();
			for ( int i = 0; i < m_TableData.Count; i++)
			{
				m_TableData[i].actualMW				= rowData.actualMW;
				m_TableData[i].actualSpinRsv		= rowData.actualSpinRsv;
				m_TableData[i].actualCapacity		= rowData.actualCapacity;
				m_TableData[i].actualPercentLoaded	= rowData.actualPercentLoaded;
				m_TableData[i].actualkV				= rowData.actualkV;
				m_TableData[i].actualMvar			= rowData.actualMvar;
				m_TableData[i].actualFreq			= rowData.actualFreq;
				m_TableData[i].agcCalcACEPartF		= rowData.agcCalcACEPartF;
				m_TableData[i].setPointMW			= rowData.setPointMW;
				m_TableData[i].setPointMvar			= rowData.setPointMvar;
				m_TableData[i].setPointPercentkV	= rowData.setPointPercentkV;
				m_TableData[i].setPointDP			= rowData.setPointDP;
				m_TableData[i].setPointDFreq		= rowData.setPointDFreq;
				m_TableData[i].edMW					= rowData.edMW;
				m_TableData[i].edMvar				= rowData.edMvar;
				m_TableData[i].edPercentkV			= rowData.edPercentkV;
				m_TableData[i].agcCalcACEAlert		= rowData.agcCalcACEAlert;
				m_TableData[i].actualFreqAlert		= rowData.actualFreqAlert;
				m_TableData[i].actualSpinRsvAlert	= rowData.actualSpinRsvAlert;

				m_TableData[i].genAlert				= rowData.genAlert;
				m_TableData[i].unitCommitValue		= rowData.unitCommitValue;
				m_TableData[i].unitCommit			= rowData.unitCommit;
				m_TableData[i].oOS					= rowData.oOS;
				m_TableData[i].shutDown				= rowData.shutDown;
			}

			//
			// Reset the grid
			//
			AGCViewTable.Rows.Clear();
			AGCViewTable.AcceptChanges();
			LoadTableData(ref m_TableData);
		}

		/// <summary>
		/// Applies one cell update to the first row in AGCViewTable whose area, row type,
		/// subsystem, GID and IID, read from columns 0, 2, 1, 4 and 5, all match. AGCViewTable only
		/// holds the rows currently expanded.
		/// </summary>
		public void UpdateAGCViewData(ref JalleToUpdateRowData updatedRowData)
		{
			//
			// Find row from grid table data
			//
			for ( int i = 0; i < AGCViewTable.Rows.Count; i++ )
			{
				DataRow dbRow = AGCViewTable.Rows[i];
				if ( dbRow == null )
				{
					continue;
				}

				//
				// Compare the data values
				//
				if ( (Convert.ToInt32(dbRow[0]) == updatedRowData.areaNo) && 
					 (Convert.ToInt32(dbRow[2]) == (int)updatedRowData.dataType) &&
					 (Convert.ToInt32(dbRow[1]) == updatedRowData.subSysNo) &&
					 (Convert.ToUInt32(dbRow[4]) == updatedRowData.gid) &&
					 (Convert.ToUInt32(dbRow[5]) == updatedRowData.iid) 
					)
				{
					//
					// Update the row in the grid
					//
					if ( updatedRowData.isDoubleValue )
					{
						// UpdateTableData runs first so the current and previous copies hold new
						// and old values before the cell is redrawn. SetGridDoubleValue then
						// formats or converts the value for the cell.
						UpdateTableData(ref updatedRowData);
						SetGridDoubleValue(i, updatedRowData);
					}
					else
					{
						// For text updates, the col value is used directly as the AGCViewTable
						// column index.
						AGCViewTable.Rows[i][(int)updatedRowData.col] = updatedRowData.sValue;
					}
					AGCViewTable.AcceptChanges();
					return;
				}
			}
		}

		/// <summary>
		/// Applies a batch of updates. For each visible row it builds a probe for each value column
		/// and looks it up in the collection. Each applied entry is removed, so on return the
		/// caller's collection holds only the entries that matched no visible row.
		/// </summary>
		public void UpdateAGCViewData(ref JalleToUpdateRowDataCollection updatedRowDataCollection)
		{
			//
			// Find a row in the grid
			//
			for ( int nGridRow = 0; nGridRow < AGCViewTable.Rows.Count; nGridRow++ )
			{
				// Stops as soon as every entry has been applied.
				if ( updatedRowDataCollection.Count == 0 )
				{
					return;
				}

				//
				// Find row data from grid table data
				//
				DataRow dbRow = AGCViewTable.Rows[nGridRow];
				if ( dbRow != null )
				{
					//
					// Exclude columns: RowTypeName, ControlMode, ActualMode
					//
					for ( int nColumn = 9; nColumn < 35; nColumn++ )
					{
						if ( updatedRowDataCollection.Count == 0 )
						{
							break;
						}

						if ( nColumn == 16 )
						{
							/* reserved for ActualMode */
							continue;
						}

						// A fresh probe per column carries the row key plus the column being
						// looked for.
						JalleToUpdateRowData theUpdateRowData = new JalleToUpdateRowData();
						theUpdateRowData.areaNo		= Convert.ToInt32(dbRow[0]);
						theUpdateRowData.dataType	= (JalleToRowTypes)(dbRow[2]);
						theUpdateRowData.subSysNo	= Convert.ToInt32(dbRow[1]);
						theUpdateRowData.gid		= Convert.ToUInt32(dbRow[4]);
						theUpdateRowData.iid		= Convert.ToUInt32(dbRow[5]);
						theUpdateRowData.col		= (JalleToDataColumns)nColumn;

						// Lookup depends on JalleToUpdateRowData equality matching on the row key
						// plus the column. Each match is removed from the collection, so the
						// collection shrinks to empty and the loops stop early.
						int recordIndex = updatedRowDataCollection.IndexOf(theUpdateRowData);
						if ( recordIndex > -1 )
						{
							// Swaps the probe for the stored entry, which carries the actual
							// value.
							theUpdateRowData = updatedRowDataCollection[recordIndex];
							if ( theUpdateRowData.isDoubleValue )
							{
								UpdateTableData(ref theUpdateRowData);
								SetGridDoubleValue(nGridRow, theUpdateRowData);
							}
							else
							{
								AGCViewTable.Rows[nGridRow][(int)theUpdateRowData.col] = theUpdateRowData.sValue;
							}

							// Committed per applied entry.
							AGCViewTable.AcceptChanges();
							updatedRowDataCollection.RemoveAt(recordIndex);
						}

						theUpdateRowData = null;
					}
				}
			}
		}

		/// <summary>
		/// Writes a numeric update into grid row nGridRow, for a single update and a batch alike.
		/// </summary>
		private void SetGridDoubleValue(int nGridRow, JalleToUpdateRowData updatedRowData)
		{
			// One unit commit update sets both the number in column 31, which drives the UC cell
			// colour, and the text in column 32 shown in that cell.
			if ( updatedRowData.col == JalleToDataColumns.COLUMN_UNIT_COMMIT_VALUE )
			{
				AGCViewTable.Rows[nGridRow][31] = (int)updatedRowData.dValue;
				AGCViewTable.Rows[nGridRow][32] = updatedRowData.sValue;
			}
			else if ( AGCViewTable.Columns[(int)updatedRowData.col].DataType == typeof(bool) )
			{
				// The flag is set for any non-zero whole value, the same rule that
				// SetColumnDataValue uses, whatever the current precision.
				AGCViewTable.Rows[nGridRow][(int)updatedRowData.col] = (((int)updatedRowData.dValue == 0) ? false : true);
			}
			else
			{
				// Other numeric columns get text rounded to the current precision; a non-finite
				// value becomes an empty cell.
				AGCViewTable.Rows[nGridRow][(int)updatedRowData.col] = FormatValue(updatedRowData.dValue);
			}
		}

		/// <summary>
		/// Keeps the two copies one step apart for a single cell: the old current value moves into
		/// m_LastTableData, then the new value goes into m_TableData. For example, MW current 100
		/// and previous 95 with an update of 102 become current 102 and previous 100, which gives
		/// an up arrow.
		/// </summary>
		private void UpdateTableData(ref JalleToUpdateRowData updatedRowData)
		{
			if ( !updatedRowData.isDoubleValue )
			{
				return;
			}

			// A probe with only the key fields set, matched through the collections' IndexOf.
			JalleToRowData lookFor = new JalleToRowData();
			lookFor.areaNo = updatedRowData.areaNo;
			lookFor.subSysNo = updatedRowData.subSysNo;
			lookFor.dataType = updatedRowData.dataType;
			lookFor.gid = updatedRowData.gid;
			lookFor.iid = updatedRowData.iid;

			int tableRowIdx = m_TableData.IndexOf(lookFor);
			int lastTableRowIdx = m_LastTableData.IndexOf(lookFor);
			// A row found in neither copy leaves both unchanged.
			if ( (tableRowIdx < 0) && (lastTableRowIdx < 0) )
			{
				return;
			}

			//
			// Back up row data
			//
			if ( tableRowIdx >= 0 )
			{
				JalleToRowData orgTableRowData = new JalleToRowData(m_TableData[tableRowIdx]);
				if ( lastTableRowIdx >= 0 )
				{
					// Gives NaN for columns that GetColumnDataValue does not map, and the previous
					// copy is then left untouched for this cell.
					double dummy = GetColumnDataValue(ref orgTableRowData, updatedRowData.col);
					if ( !Double.IsInfinity(dummy) && 
						 !Double.IsNaN(dummy) && 
						 !Double.IsNegativeInfinity(dummy) && 
						 !Double.IsPositiveInfinity(dummy)
						)
					{
						JalleToRowData lastTableRowData = new JalleToRowData(m_LastTableData[lastTableRowIdx]);
						SetColumnDataValue(ref lastTableRowData, dummy, updatedRowData.col);
						//
						// Don't override UC flag
						//
						if ( updatedRowData.col == JalleToDataColumns.COLUMN_UNIT_COMMIT_VALUE )
						{
							// SetColumnDataValue only sets the number, so the UC text in the
							// previous copy is taken from the current row to keep the pair
							// consistent.
							lastTableRowData.unitCommit = orgTableRowData.unitCommit;
						}
						// The edited copy is written back into the stored row object, so the list
						// keeps the same instances.
						m_LastTableData[lastTableRowIdx].assign(lastTableRowData);
					}
				}
				else
				{
					// A row with no previous entry gets a full copy of its current values as its
					// baseline.
					m_LastTableData.Add(new JalleToRowData(orgTableRowData));
				}
			}

			//
			// Update new record
			//
			if ( tableRowIdx >= 0 )
			{
				// Edits a copy and writes it back. If SetColumnDataValue rejects the value,
				// because it is non-finite or its column is unmapped, the copy is unchanged and
				// the same values are written back.
				JalleToRowData newTableRowData = new JalleToRowData(m_TableData[tableRowIdx]);
				SetColumnDataValue(ref newTableRowData, updatedRowData.dValue, updatedRowData.col);
				if ( updatedRowData.col == JalleToDataColumns.COLUMN_UNIT_COMMIT_VALUE )
				{
					newTableRowData.unitCommit = updatedRowData.sValue;
				}
				m_TableData[tableRowIdx].assign(newTableRowData);
			}
		}

		/// <summary>
		/// Design width of the bottom middle panel, captured in the constructor.
		/// </summary>
		public int MinimumClientWidth()
		{
			return m_MinWidth;
		}

		public int MinimumClientHeight()
		{
			return m_MinHeight;
		}

		/// <summary>
		/// Read at paint time, so a new colour shows on the next repaint of the affected cells.
		/// </summary>
		public Color AlarmColor
		{
			get
			{
				return m_AlarmColor;
			}
			set
			{
				m_AlarmColor = value;
			}
		}

		public Color WarningColor
		{
			get
			{
				return m_WarningColor;
			}
			set
			{
				m_WarningColor = value;
			}
		}

		public Color BlankoutColor
		{
			get
			{
				return m_BlankoutColor;
			}
			set
			{
				m_BlankoutColor = value;
			}
		}

		/// <summary>
		/// Never set below the minimum: with a minimum of 2, setting 1 stores 2. The current
		/// precision is not adjusted.
		/// </summary>
		public uint MaximumPrecision 
		{
			get
			{
				return m_MaxPrecision;
			}

			set
			{
				if ( value < m_MinPrecision )
				{
					m_MaxPrecision = m_MinPrecision;
				}
				else
				{
					m_MaxPrecision = value;
				}
			}
		}

		/// <summary>
		/// Never set above the maximum: with a maximum of 5, setting 7 stores 5.
		/// </summary>
		public uint MinimumPrecision 
		{
			get
			{
				return m_MinPrecision;
			}
			set
			{
				if ( value > m_MaxPrecision )
				{
					m_MinPrecision = m_MaxPrecision;
				}
				else
				{
					m_MinPrecision = value;
				}
			}
		}

		/// <summary>
		/// The setter accepts any value; only the precision box checks it against the minimum and
		/// maximum.
		/// </summary>
		public uint Precision 
		{
			get
			{
				return m_CurPrecision;
			}
			set
			{
				if ( value != m_CurPrecision )
				{
					m_CurPrecision = value;
					// Skips rewriting the text box when it already shows the value.
					if ( precisionEdit.Text != m_CurPrecision.ToString() )
					{
						precisionEdit.Text = m_CurPrecision.ToString();
					}

					// Cells hold text formatted at the old precision, so the table is rebuilt from
					// m_TableData.
					AGCViewTable.Rows.Clear();
					AGCViewTable.AcceptChanges();
					LoadTableData(ref m_TableData);
				}
			}
		}

		/// <summary>
		/// Writes the grid to a one-sheet workbook at fileName and then opens it through Process,
		/// which relies on the file type's shell association. Any exception along the way is caught
		/// and the method returns false.
		/// </summary>
		public bool DoBtnExport(string fileName)
		{
			bool fileSaved = false;

			try
			{
				GroupingGridExcelConverterControl conv = new GroupingGridExcelConverterControl();
				conv.ExportStyle = true;
				conv.ExportBorders = true;
				conv.ExportPreviewRows = true;
				// The element handler cancels group and record display elements during the
				// conversion.
				conv.ExportElement += new GroupingGridExcelConverterControl.GridExportElementEventHandler(converter_ExportElement);

				IWorkbook workbook = ExcelUtils.CreateWorkbook(1);
				IWorksheet worksheet = workbook.Worksheets[0];
				worksheet.Name = "AGC View";

				//
				// Export the data.
				//
				conv.GroupingGridToExcel(AGCViewGridGroupingCtrl, worksheet, ConverterOptions.None);

				//
				// Adjust the column header
				//
				for (int i = 1; i <= AGCViewGridGroupingCtrl.TableDescriptor.VisibleColumns.Count; ++i)
				{
					// Row 3 of the sheet is treated as the header row. Its mapping names are
					// replaced by the grid's header text, matching columns by name.
					string mapName = worksheet[3, i].Text;
					for ( int j = 0; j < AGCViewGridGroupingCtrl.TableDescriptor.Columns.Count; j++ )
					{
						if ( AGCViewGridGroupingCtrl.TableDescriptor.Columns[j].Name == mapName )
						{
							worksheet[3, i].Text = AGCViewGridGroupingCtrl.TableDescriptor.Columns[j].HeaderText;
							// Converts the grid's pixel width to sheet width units by dividing by
							// 7, so 60 pixels become about 8.57.
							worksheet[3, i].ColumnWidth = AGCViewGridGroupingCtrl.TableDescriptor.Columns[j].Width / 7.0;
							break;
						}
					}
				}

				// Data rows are taken to start at sheet row 4.
				for (int rec = 0; rec < AGCViewGridGroupingCtrl.TableModel.RowCount; ++rec)
				{
					int rowNo = rec + 4;
					worksheet[rowNo, 1].VerticalAlignment = Syncfusion.XlsIO.ExcelVAlign.VAlignCenter;

					// A row whose next row's first cell reads "Generation" is styled as an area
					// row, left-aligned and bold.
					if (worksheet[rowNo + 1, 1].Text == "Generation")
					{
						worksheet[rowNo, 1].HorizontalAlignment = ExcelHAlign.HAlignLeft;
						worksheet[rowNo, 1].CellStyle.Font.Bold = true;
					}
					else
					{
						worksheet[rowNo, 1].HorizontalAlignment = ExcelHAlign.HAlignCenter;

						if (worksheet[rowNo, 1].Text == "Generation" ||
							worksheet[rowNo, 1].Text == "Interchange")
						{
							worksheet[rowNo, 1].CellStyle.Font.Bold = true;
						}
					}

					// Every other visible column is centred, starting at column 2.
					for (int col = 2; col <= AGCViewGridGroupingCtrl.TableDescriptor.VisibleColumns.Count; ++col)
					{
						worksheet[rowNo, col].VerticalAlignment = Syncfusion.XlsIO.ExcelVAlign.VAlignCenter;
						worksheet[rowNo, col].HorizontalAlignment = ExcelHAlign.HAlignCenter;
					}
				}

				workbook.SaveAs(fileName);
				workbook.Close();

				worksheet = null;
				workbook = null;
				conv.Dispose();
				conv = null;

				fileSaved = true;

				if ( fileSaved )
				{
					System.Diagnostics.Process excel = new System.Diagnostics.Process();
					excel.StartInfo.FileName = fileName;
					excel.Start();
				}
			}
			catch
			{
			}

			return fileSaved;
		}

		/// <summary>
		/// Shows the data-source button's caption and icon for its current Checked state.
		/// </summary>
		public void SetToolStripFunlDataStatus()
		{
			if ( ToolStripBtnFunlData.Checked )
			{
				ToolStripBtnFunlData.Text = "Engine Input Data";
				ToolStripBtnFunlData.Image = Resource.toolBarEngineData;
			}
			else
			{
				ToolStripBtnFunlData.Text = "Scanned Data";
				ToolStripBtnFunlData.Image = Resource.toolBarScannedData;
			}
		}

		/// <summary>
		/// Green filter icon when a filter is active, plain icon otherwise.
		/// </summary>
		public void SetToolStripBtnFilterStatus(bool bFiltered)
		{
			if ( bFiltered )
			{
				ToolStripBtnFilter.Image = Resource.toolBarFilterGreen;
			}
			else
			{
				ToolStripBtnFilter.Image = Resource.toolBarFilter;
			}
		}

		public void SetToolStripBtnTimeCorrectionStatus(bool bTimerStarted)
		{
			if ( bTimerStarted )
			{
				ToolStripBtnTimeCorrection.Image = Resource.toolBarTimeErrorGreen;
			}
			else
			{
				ToolStripBtnTimeCorrection.Image = Resource.toolBarTimeError;
			}
		}

		#region Events and Event Delegates

		/// <summary>
		/// Checked collapses every area row and leaves summary flags alone, so re-expanding an area
		/// restores its previous summary state. Unchecked expands every area and summary row. The
		/// caption then names the next action and the grid is rebuilt.
		/// </summary>
		void DoToolStripBtnCollapseAll()
		{
			if (ToolStripBtnCollapseAll.Checked)
			{
				for ( int i = 0; i < m_TableData.Count; i++ )
				{
					if ( m_TableData[i].dataType == JalleToRowTypes.AreaRow )
					{
						m_TableData[i].subRowsExpanded = false;
					}
				}
				ToolStripBtnCollapseAll.Text = "Expands All";
				ToolStripBtnCollapseAll.Image = Resource.toolBarExpandAll;
			}
			else
			{
				for ( int i = 0; i < m_TableData.Count; i++ )
				{
					if ( (m_TableData[i].dataType == JalleToRowTypes.AreaRow) || 
						 (m_TableData[i].dataType == JalleToRowTypes.GeneratorSummaryRow) ||
						 (m_TableData[i].dataType == JalleToRowTypes.InterchangeSummaryRow) 
						)
					{
						m_TableData[i].subRowsExpanded = true;
					}
				}
				ToolStripBtnCollapseAll.Text = "Collapses All";
				ToolStripBtnCollapseAll.Image = Resource.toolBarCollapseAll;
			}

			//
			// Reset the grid
			//
			AGCViewTable.Rows.Clear();
			AGCViewTable.AcceptChanges();
			LoadTableData(ref m_TableData);
		}

		/// <summary>
		/// Checked expands areas and collapses summaries, so two levels show with detail rows
		/// hidden. Unchecked expands all three levels.
		/// </summary>
		void DoToolStripBtnCollapseThird()
		{
			if (ToolStripBtnCollapseThird.Checked)
			{
				for ( int i = 0; i < m_TableData.Count; i++ )
				{
					if ( m_TableData[i].dataType == JalleToRowTypes.AreaRow )
					{
						m_TableData[i].subRowsExpanded = true;
					}
					else if ( m_TableData[i].dataType == JalleToRowTypes.GeneratorSummaryRow || 
						m_TableData[i].dataType == JalleToRowTypes.InterchangeSummaryRow )
					{
						m_TableData[i].subRowsExpanded = false;
					}
				}
				ToolStripBtnCollapseThird.Text = "Expands Generation/Interchange";
				ToolStripBtnCollapseThird.Image = Resource.toolBarExpandThird;
			}
			else
			{
				for ( int i = 0; i < m_TableData.Count; i++ )
				{
					if ( (m_TableData[i].dataType == JalleToRowTypes.AreaRow) || 
						 (m_TableData[i].dataType == JalleToRowTypes.GeneratorSummaryRow) ||
						 (m_TableData[i].dataType == JalleToRowTypes.InterchangeSummaryRow) 
						)
					{
						m_TableData[i].subRowsExpanded = true;
					}
				}
				ToolStripBtnCollapseThird.Text = "Collapses Generation/Interchange";
				ToolStripBtnCollapseThird.Image = Resource.toolBarCollapseThird;
			}

			//
			// Reset the grid
			//
			AGCViewTable.Rows.Clear();
			AGCViewTable.AcceptChanges();
			LoadTableData(ref m_TableData);
		}

		/// <summary>
		/// Created once and reused. Margins are in hundredths of an inch, so 10 is a tenth of an
		/// inch on the left and 50 is half an inch top and bottom.
		/// </summary>
		PageSettings GetDefaultPageSettings()
		{
			if (defaultPageSettings == null)
			{
				defaultPageSettings = new PageSettings();
				defaultPageSettings.Landscape = true;
				defaultPageSettings.Margins.Left = 10;
				defaultPageSettings.Margins.Right = 20;
				defaultPageSettings.Margins.Top = 50;
				defaultPageSettings.Margins.Bottom = 50;
			}
			return defaultPageSettings;
		}

		/// <summary>
		/// Prints the grid's table control only when the dialog returns OK. Any exception shows a
		/// warning instead of propagating.
		/// </summary>
		void DoToolStripBtnPrint()
		{
			try
			{
				GridPrintDocument doc = new GridPrintDocument(AGCViewGridGroupingCtrl.TableControl);
				PrintDialog dlg = new PrintDialog();
				dlg.Document = doc;
				dlg.UseEXDialog = true;
				dlg.AllowPrintToFile = true;
				dlg.AllowSomePages = true;

				doc.DefaultPageSettings = GetDefaultPageSettings();
				doc.OriginAtMargins = true;

				if (dlg.ShowDialog() == DialogResult.OK)
					doc.Print();
			}
			catch
			{
				MessageBox.Show("Printing failed. Please try again", "AGC View", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}

		/// <summary>
		/// The preview icon is optional: any failure finding or setting it is ignored and the
		/// preview still opens.
		/// </summary>
		void DoToolStripBtnPrintPreview()
		{
			GridPrintDocument doc = new GridPrintDocument(AGCViewGridGroupingCtrl.TableControl, true);
			PrintPreviewDialog preview = new PrintPreviewDialog();
			preview.Document = doc;
			doc.DefaultPageSettings = GetDefaultPageSettings();
			doc.OriginAtMargins = true;
			try
			{
				Icon icon = new Icon(Syncfusion.Windows.Forms.WinFormsUtils.FindFile("Icon", "sfgrid.ico"));
				Form f = preview.FindForm();
				f.Icon = icon;
			}
			catch {}
			preview.ShowDialog();
		}
		
		/// <summary>
		/// Cancels export of display elements of kind Group or Record; all other kinds pass.
		/// </summary>
		private void converter_ExportElement(object sender, GridExportElementEventArgs e)
		{
			if ((e.Element.Kind == DisplayElementKind.Group) ||
				(e.Element.Kind == DisplayElementKind.Record))
			{
				e.Cancel = true;
			}
		}

		#endregion

		/// <summary>
		/// Returns an empty string for NaN or infinite values; otherwise it uses fixed-point text
		/// with m_CurPrecision decimals. At 2 places 59.987 gives "59.99", and at 0 places it gives
		/// "60".
		/// </summary>
		private string FormatValue(double dataVal)
		{
			string sValue = "";

			try
			{
				if ( Double.IsInfinity(dataVal) || Double.IsNaN(dataVal) || 
					Double.IsNegativeInfinity(dataVal) || Double.IsPositiveInfinity(dataVal) )
					return sValue;

				string formatVal = String.Format("F{0}", m_CurPrecision);
				sValue = dataVal.ToString(formatVal);
			}
			catch(Exception)
			{
				sValue = "";
			}

			return sValue;
		}

		/// <summary>
		/// Colours the cell's text only when the record's row type equals rowType. Alert level 2
		/// selects the alarm colour and 1 the warning colour; any other level leaves the style
		/// unchanged.
		/// </summary>
		private void SetCellAlertColor(ref GridTableCellStyleInfoEventArgs e, ref System.Data.DataColumn alertColumn, 
			JalleToRowTypes rowType)
		{
			Record theRecord = e.TableCellIdentity.DisplayElement.GetRecord();
			if ( theRecord != null )
			{
				object theRowTypeVal = theRecord.GetValue(this.RowTypeColumn.ColumnName);
				if ( (theRowTypeVal != null) && (Convert.ToInt32(theRowTypeVal) == (int)rowType) )
				{
					object theAlertVal = theRecord.GetValue(alertColumn.ColumnName);
					if ( theAlertVal != null )
					{
						byte level = Convert.ToByte(theAlertVal);
						if ( level == 2 )
						{
							e.Style.TextColor = m_AlarmColor;
						}
						else if ( level == 1 )
						{
							e.Style.TextColor = m_WarningColor;
						}
					}
				}
			}
		}

		/// <summary>
		/// Greys the cell background only on records of the given row type.
		/// </summary>
		private void SetCellBlankoutBackgroundColor(ref GridTableCellStyleInfoEventArgs e, JalleToRowTypes rowType)
		{
			Record theRecord = e.TableCellIdentity.DisplayElement.GetRecord();
			if ( theRecord != null )
			{
				object theRowTypeVal = theRecord.GetValue(this.RowTypeColumn.ColumnName);
				if ( (theRowTypeVal != null) && (Convert.ToInt32(theRowTypeVal) == (int)rowType) )
				{
					e.Style.BackColor = m_BlankoutColor;
				}
			}
		}

		/// <summary>
		/// Decides the arrow for one cell by comparing the current and previous values of its row.
		/// Both are rounded to the current precision first, so a change hidden by rounding counts
		/// as unchanged. At 1 place, 50.04 versus 49.96 gives "50.0" and "50.0", so NotChanged; at
		/// 2 places it gives Increased.
		/// </summary>
		private JalleToDataChangeTypes GetDataChangeDirection(ref Record record, string columnName)
		{
			if ( (record == null) || (columnName.Length == 0) )
			{
				return JalleToDataChangeTypes.NotApplied;
			}

			try
			{
				object theVal = record.GetValue(columnName);
				if ( theVal == null )
				{
					return JalleToDataChangeTypes.NotApplied;
				}
				string sTemp = theVal.ToString();
				if ( sTemp.Length == 0 )
				{
					return JalleToDataChangeTypes.NotApplied;
				}

				//
				// Only visible colmn will be shown
				//
				bool bColumnVisible = false;
				// Only columns the user currently shows get an arrow.
				for ( int i = 0; i < AGCViewGridGroupingCtrl.TableDescriptor.VisibleColumns.Count; i++ )
				{
					if ( AGCViewGridGroupingCtrl.TableDescriptor.VisibleColumns[i].Name == columnName )
					{
						bColumnVisible = true;
						break;
					}
				}
				if ( !bColumnVisible )
				{
					return JalleToDataChangeTypes.NotApplied;
				}

				// RowType and ActualMode never get arrows.
				if ( (columnName == RowTypeColumn.ColumnName) || (columnName == ActualModeColumn.ColumnName) )
				{
					//
					// Hidden column, don't check the data change
					//
					return JalleToDataChangeTypes.NotApplied;
				}


				//
				// Find the matching data column in m_TableData
				//
				theVal = record.GetValue(AreaNoColumn.ColumnName);
				if ( theVal == null )
				{
					return JalleToDataChangeTypes.NotApplied;
				}
				int areaNo = Convert.ToInt32(theVal);

				theVal = record.GetValue(SubSysNoColumn.ColumnName);
				if ( theVal == null )
				{
					return JalleToDataChangeTypes.NotApplied;
				}
				int subSysNo = Convert.ToInt32(theVal);

				theVal = record.GetValue(RowTypeColumn.ColumnName);
				if ( theVal == null )
				{
					return JalleToDataChangeTypes.NotApplied;
				}
				int dataType = Convert.ToInt32(theVal);

				theVal = record.GetValue(GIDColumn.ColumnName);
				if ( theVal == null )
				{
					return JalleToDataChangeTypes.NotApplied;
				}
				uint gid = Convert.ToUInt32(theVal);

				theVal = record.GetValue(IIDColumn.ColumnName);
				if ( theVal == null )
				{
					return JalleToDataChangeTypes.NotApplied;
				}
				uint iid = Convert.ToUInt32(theVal);

				// Builds the key from the record's AreaNo, SubSysNo, RowType, GID and IID to find
				// the same row in both copies.
				JalleToRowData srchData = new JalleToRowData();
				srchData.areaNo = areaNo;
				srchData.subSysNo = subSysNo;
				srchData.dataType = (JalleToRowTypes)dataType;
				srchData.gid = gid;
				srchData.iid = iid;

				//
				// Find the data major record
				//
				int nMajorTableIdx = m_TableData.IndexOf(srchData);
				if ( nMajorTableIdx < 0 )
				{
					//
					// This seems to happen occasionally when system are busy
					//
					return JalleToDataChangeTypes.NotApplied;
				}
				JalleToRowData nMajorTableRow = m_TableData[nMajorTableIdx];
				// The name-based lookup gives NaN for columns it does not map, such as UnitCommit,
				// so those columns never get arrows.
				double nWholeNumMajor = GetColumnDataValue(ref nMajorTableRow, columnName);
				if (double.IsNaN(nWholeNumMajor) || 
					double.IsInfinity(nWholeNumMajor) || 
					double.IsNegativeInfinity(nWholeNumMajor) || 
					double.IsPositiveInfinity(nWholeNumMajor)
					)
				{
					//
					// This is a non-numeric data
					//
					return JalleToDataChangeTypes.NotApplied;
				}

				//
				// Find the data record prior the update
				//
				int nMinorTableIdx = m_LastTableData.IndexOf(srchData);
				// With no previous row, the value is treated as unchanged rather than not
				// applicable.
				if ( nMinorTableIdx < 0 )
				{
					return JalleToDataChangeTypes.NotChanged;
				}
				JalleToRowData nMinorTableRow = m_LastTableData[nMinorTableIdx];
				double nWholeNumMinor = GetColumnDataValue(ref nMinorTableRow, columnName);
				if (double.IsNaN(nWholeNumMinor) || 
					double.IsInfinity(nWholeNumMinor) || 
					double.IsNegativeInfinity(nWholeNumMinor) || 
					double.IsPositiveInfinity(nWholeNumMinor)
					)
				{
					//
					// This is a non-numeric data
					//
					return JalleToDataChangeTypes.NotChanged;
				}

				string picVal = FormatValue(nWholeNumMajor);
				string preVal = FormatValue(nWholeNumMinor);
				nWholeNumMajor = Convert.ToDouble(picVal);
				nWholeNumMinor = Convert.ToDouble(preVal);

				//
				// Now check the change
				//
				if ( picVal == preVal )
				{
					// Equal rounded text means no arrow; the numbers are compared only to choose
					// the direction.
					return JalleToDataChangeTypes.NotChanged;
				}
				else if ( nWholeNumMajor > nWholeNumMinor )
				{
					return JalleToDataChangeTypes.Increased;
				}
				else
				{
					return JalleToDataChangeTypes.Decreased;
				}
			}
			catch(Exception)
			{
				return JalleToDataChangeTypes.NotApplied;
			}
		}

		/// <summary>
		/// Sets one area or summary row to the requested expand state by inserting or removing the
		/// rows below it in AGCViewTable, without a full rebuild. The row is found by area,
		/// subsystem, type, GID and IID. The click handler passes GID and IID of 0, so only rows
		/// stored with 0 in both can match.
		/// </summary>
		private void ExpandSubrows(ref JalleToRowData theRowData)
		{
			//
			// Row data types that we recongnize, others are why we don't do anything
			//
			if ( (theRowData.dataType != JalleToRowTypes.AreaRow) && 
				 (theRowData.dataType != JalleToRowTypes.GeneratorSummaryRow) && 
				 (theRowData.dataType != JalleToRowTypes.InterchangeSummaryRow) )
			{
				return;
			}

			for(int i = 0; i < AGCViewTable.Rows.Count; i++ )
			{
				DataRow dbRow = AGCViewTable.Rows[i];
				if ( dbRow == null )
				{
					continue;
				}

				//
				// Only accept those with sub rows
				//
				JalleToRowTypes rowType = (JalleToRowTypes)Convert.ToInt32(dbRow[2]);
				if ( (rowType != JalleToRowTypes.AreaRow) &&
					 (rowType != JalleToRowTypes.GeneratorSummaryRow) &&
					 (rowType != JalleToRowTypes.InterchangeSummaryRow)
					)
				{
					continue;
				}

				//
				// Find the record, ignore the expansion indicator
				//
				if ( (Convert.ToInt32(dbRow[0]) != theRowData.areaNo) ||
					 (Convert.ToInt32(dbRow[1]) != theRowData.subSysNo) ||
					 (Convert.ToInt32(dbRow[2]) != (int)theRowData.dataType) ||
					 (Convert.ToUInt32(dbRow[4]) != theRowData.gid) ||
					 (Convert.ToUInt32(dbRow[5]) != theRowData.iid)
					)
				{
					continue;
				}
				// Already in the requested state: leave the loop. The final loop still copies the
				// flag into m_TableData.
				if ( Convert.ToBoolean(AGCViewTable.Rows[i][29]) == theRowData.subRowsExpanded )
				{
					break;
				}

				//
				// Show or hide the sub rows from dataset table, m_TableData
				// m_TableData order is as the order of its input
				//
				// Expand the sub rows in the AGCViewTable
				//
				if ( theRowData.dataType == JalleToRowTypes.AreaRow )
				{
					if ( theRowData.subRowsExpanded )
					{
						// nOffset is the insertion point, just below the area row, and moves down
						// with each inserted row so input order is kept.
						int nOffset = i+1;
						for ( int j = 0; j < m_TableData.Count; j++ )
						{
							if ( m_TableData[j].Equals(theRowData) )
							{
								int k = j + 1;
								while ( k < m_TableData.Count )
								{
									// The group ends at the first row of another area or
									// subsystem.
									if ( (m_TableData[k].areaNo != theRowData.areaNo) || 
										 (m_TableData[k].subSysNo != theRowData.subSysNo) )
									{
										break;
									}

									JalleToRowTypes layer2Type = JalleToRowTypes.InvalidRow;
									if ( m_TableData[k].dataType == JalleToRowTypes.GeneratorSummaryRow )
									{
										layer2Type = JalleToRowTypes.GeneratorDetailRow;
									}
									else if ( m_TableData[k].dataType == JalleToRowTypes.InterchangeSummaryRow )
									{
										layer2Type = JalleToRowTypes.InterchangeDetailRow;
									}
									else
									{
										// Any row that is not a summary row ends the insertion for
										// this area.
										break;
									}

									DataRow dbRow2 = GetTableRow(m_TableData[k]);
									if ( dbRow2 != null )
									{
										AGCViewTable.Rows.InsertAt(dbRow2, nOffset);
									}
									nOffset++;

									// Each summary's own flag decides whether its detail rows are
									// inserted too; k steps over them either way.
									bool bGenInExpandMode = m_TableData[k].subRowsExpanded;

									k++;
									while ( k < m_TableData.Count )
									{
										if ( m_TableData[k].dataType != layer2Type )
										{
											break;
										}

										if ( bGenInExpandMode )
										{
											dbRow2 = GetTableRow(m_TableData[k]);
											if ( dbRow2 != null )
											{
												AGCViewTable.Rows.InsertAt(dbRow2, nOffset);
											}
											nOffset++;
										}
										k++;
									}
								}
								break;
							}
						}
					}
					else
					{
						// Collapsing an area removes every following row of the same area and
						// subsystem, both summaries and details. RemoveAt shifts the next row into
						// nOffset, so the index stays put.
						int nOffset = i+1;
						while ( nOffset < AGCViewTable.Rows.Count )
						{
							DataRow dbRow2 = AGCViewTable.Rows[nOffset];
							if ( dbRow2 == null )
							{
								break;
							}
							else if ( (Convert.ToInt32(dbRow2[0]) != theRowData.areaNo) ||
									  (Convert.ToInt32(dbRow2[1]) != theRowData.subSysNo) )
							{
								break;
							}

							AGCViewTable.Rows.RemoveAt(nOffset);
						}
					}
				}
				else
				{
					//
					// Generation and Interchange
					//
					if ( theRowData.subRowsExpanded )
					{
						int nOffset = i+1;
						for ( int j = 0; j < m_TableData.Count; j++ )
						{
							if ( m_TableData[j].Equals(theRowData) )
							{
								JalleToRowTypes layer3Type = JalleToRowTypes.InvalidRow;
								if ( m_TableData[j].dataType == JalleToRowTypes.GeneratorSummaryRow )
								{
									layer3Type = JalleToRowTypes.GeneratorDetailRow;
								}
								else if ( m_TableData[j].dataType == JalleToRowTypes.InterchangeSummaryRow )
								{
									layer3Type = JalleToRowTypes.InterchangeDetailRow;
								}
								else
								{
									break;
								}

								// Detail rows of the matching type directly follow their summary
								// in m_TableData.
								for ( int k = j+1; k < m_TableData.Count; k++ )
								{
									if ( m_TableData[k].dataType != layer3Type )
									{
										break;
									}

									DataRow dbRow2 = GetTableRow(m_TableData[k]);
									if ( dbRow2 != null )
									{
										AGCViewTable.Rows.InsertAt(dbRow2, nOffset);
										nOffset++;
									}
								}
								break;
							}
						}
					}
					else
					{
						JalleToRowTypes layer3Type = JalleToRowTypes.InvalidRow;
						// The detail type is taken from the displayed row's type, then the run of
						// such rows below it is removed.
						if (Convert.ToInt32(dbRow[2]) == (int)JalleToRowTypes.GeneratorSummaryRow)
						{
							layer3Type = JalleToRowTypes.GeneratorDetailRow;
						}
						else if (Convert.ToInt32(dbRow[2]) == (int)JalleToRowTypes.InterchangeSummaryRow)
						{
							layer3Type = JalleToRowTypes.InterchangeDetailRow;
						}
						else
						{
							break;
						}

						int nOffset = i+1;
						while ( nOffset < AGCViewTable.Rows.Count )
						{
							DataRow dbRow2 = AGCViewTable.Rows[nOffset];
							if ( dbRow2 == null )
							{
								break;
							}
							else if ( Convert.ToInt32(dbRow2[2]) != (int)layer3Type )
							{
								break;
							}

							AGCViewTable.Rows.RemoveAt(nOffset);
						}
					}
				}

				// Column 29 is what the name-cell prefix and the row-header sign read, so it must
				// change with the rows.
				AGCViewTable.Rows[i][29] = theRowData.subRowsExpanded;
				AGCViewTable.AcceptChanges();
				break;
			}

			//
			// Need to update m_TableData in case updated by server
			//
			for ( int j = 0; j < m_TableData.Count; j++ )
			{
				if ( m_TableData[j].Equals(theRowData) )
				{
					m_TableData[j].subRowsExpanded = theRowData.subRowsExpanded;
					return;
				}
			}
		}

		/// <summary>
		/// Maps a grid column name to a numeric field of the row. Names not listed give NaN, which
		/// callers treat as a non-numeric column.
		/// </summary>
		private double GetColumnDataValue(ref JalleToRowData rowData, string columnName)
		{
			double val = Double.NaN;
			if ( columnName == ActualMWColumn.ColumnName )				{ val = rowData.actualMW;}
			else if ( columnName == ActualSpinRsvColumn.ColumnName )	{ val = rowData.actualSpinRsv;}
			else if ( columnName == ActualCapacityColumn.ColumnName )	{ val = rowData.actualCapacity;}
			else if ( columnName == ActualPercentLoadColumn.ColumnName ) { val = rowData.actualPercentLoaded;}
			else if ( columnName == ActualPercentkVColumn.ColumnName )	{ val = rowData.actualkV;}
			else if ( columnName == ActualMvarColumn.ColumnName )		{ val = rowData.actualMvar;}
			else if ( columnName == ActualFreqColumn.ColumnName )		{ val = rowData.actualFreq;}
			else if ( columnName == AGCCalcACEPartFColumn.ColumnName )	{ val = rowData.agcCalcACEPartF;}
			else if ( columnName == SetPointsMWColumn.ColumnName )		{ val = rowData.setPointMW;}
			else if ( columnName == SetPointsMvarColumn.ColumnName )	{ val = rowData.setPointMvar;}
			else if ( columnName == SetPointsPercentkVColumn.ColumnName ) { val = rowData.setPointPercentkV;}
			else if ( columnName == SetPointsDPColumn.ColumnName )		{ val = rowData.setPointDP;}
			else if ( columnName == SetPointsDFColumn.ColumnName )		{ val = rowData.setPointDFreq;}
			else if ( columnName == EDMWColumn.ColumnName )				{ val = rowData.edMW;}
			else if ( columnName == EDMvarColumn.ColumnName )			{ val = rowData.edMvar;}
			else if ( columnName == EDPercentkVColumn.ColumnName )		{ val = rowData.edPercentkV;}
 
			return val;
		}

		/// <summary>
		/// Same mapping keyed by column enum, plus unit commit value and generator alert, the alert
		/// giving 1 or 0.
		/// </summary>
		private double GetColumnDataValue(ref JalleToRowData rowData, JalleToDataColumns column)
		{
			double val = Double.NaN;
			if ( column == JalleToDataColumns.COLUMN_ACTUAL_MW )				{ val = rowData.actualMW;}
			else if ( column == JalleToDataColumns.COLUMN_ACTUAL_SPINRSV )	{ val = rowData.actualSpinRsv;}
			else if ( column == JalleToDataColumns.COLUMN_ACTUAL_CAPACITY )	{ val = rowData.actualCapacity;}
			else if ( column == JalleToDataColumns.COLUMN_ACTUAL_PERCENTLOAD ) { val = rowData.actualPercentLoaded;}
			else if ( column == JalleToDataColumns.COLUMN_ACTUAL_KV )		{ val = rowData.actualkV;}
			else if ( column == JalleToDataColumns.COLUMN_ACTUAL_MVAR )		{ val = rowData.actualMvar;}
			else if ( column == JalleToDataColumns.COLUMN_ACTUAL_FREQ )		{ val = rowData.actualFreq;}
			else if ( column == JalleToDataColumns.COLUMN_AGCCALC_ACE_PARTF ) { val = rowData.agcCalcACEPartF;}
			else if ( column == JalleToDataColumns.COLUMN_SETPOINT_MW )		{ val = rowData.setPointMW;}
			else if ( column == JalleToDataColumns.COLUMN_SETPOINT_MVAR )	{ val = rowData.setPointMvar;}
			else if ( column == JalleToDataColumns.COLUMN_SETPOINT_PERCENTKV ) { val = rowData.setPointPercentkV;}
			else if ( column == JalleToDataColumns.COLUMN_SETPOINT_DP )		{ val = rowData.setPointDP;}
			else if ( column == JalleToDataColumns.COLUMN_SETPOINT_DFREQ )	{ val = rowData.setPointDFreq;}
			else if ( column == JalleToDataColumns.COLUMN_ED_MW )			{ val = rowData.edMW;}
			else if ( column == JalleToDataColumns.COLUMN_ED_MVAR )			{ val = rowData.edMvar;}
			else if ( column == JalleToDataColumns.COLUMN_ED_PERCENTKV )		{ val = rowData.edPercentkV;}
			else if ( column == JalleToDataColumns.COLUMN_UNIT_COMMIT_VALUE ) { val = rowData.unitCommitValue;}
			else if ( column == JalleToDataColumns.COLUMN_GEN_ALERT )		{ val = (rowData.genAlert) ? 1 : 0;}
			return val;
		}

		/// <summary>
		/// Returns false for non-finite values and for columns it does not map, leaving the row
		/// unchanged. Unit commit is truncated, so 1.9 stores 1. The alert is true for any value
		/// whose integer part is non-zero, so 0.7 gives false.
		/// </summary>
		private bool SetColumnDataValue(ref JalleToRowData rowData, double theVal, JalleToDataColumns column)
		{
			if ( Double.IsInfinity(theVal) || Double.IsNaN(theVal) || 
				Double.IsNegativeInfinity(theVal) || Double.IsPositiveInfinity(theVal) )
				return false;

			if ( column == JalleToDataColumns.COLUMN_ACTUAL_MW )				{ rowData.actualMW = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_ACTUAL_SPINRSV )	{ rowData.actualSpinRsv = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_ACTUAL_CAPACITY )	{ rowData.actualCapacity = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_ACTUAL_PERCENTLOAD ) { rowData.actualPercentLoaded = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_ACTUAL_KV )		{ rowData.actualkV = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_ACTUAL_MVAR )		{ rowData.actualMvar = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_ACTUAL_FREQ )		{ rowData.actualFreq = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_AGCCALC_ACE_PARTF ) { rowData.agcCalcACEPartF = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_SETPOINT_MW )		{ rowData.setPointMW = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_SETPOINT_MVAR )	{ rowData.setPointMvar = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_SETPOINT_PERCENTKV ) { rowData.setPointPercentkV = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_SETPOINT_DP )		{ rowData.setPointDP = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_SETPOINT_DFREQ )	{ rowData.setPointDFreq = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_ED_MW )			{ rowData.edMW = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_ED_MVAR )			{ rowData.edMvar = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_ED_PERCENTKV )		{ rowData.edPercentkV = theVal;}
			else if ( column == JalleToDataColumns.COLUMN_UNIT_COMMIT_VALUE ) { rowData.unitCommitValue = (int)theVal;}
			else if ( column == JalleToDataColumns.COLUMN_GEN_ALERT )		{ rowData.genAlert = (((int)theVal == 0) ? false : true);}
			else
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Draws an icon so its white pixels take the cell's background colour, which lets it blend
		/// into coloured cells.
		/// </summary>
		private void DrawBackgroundImage(Graphics graphics, Image image, Rectangle bounds, Color backColor)
		{
			if ( (graphics == null) || (image == null) )
			{
				return;
			}

			//
			// Map the white pixels to the cell background color
			//
			System.Drawing.Imaging.ImageAttributes imgAttr = new System.Drawing.Imaging.ImageAttributes();
			System.Drawing.Imaging.ColorMap cmap = new System.Drawing.Imaging.ColorMap();
			cmap.OldColor = Color.White;
			cmap.NewColor = backColor;
			System.Drawing.Imaging.ColorMap[] cmapList = new System.Drawing.Imaging.ColorMap[1] {cmap};

			imgAttr.SetRemapTable(cmapList, System.Drawing.Imaging.ColorAdjustType.Bitmap);

			// An identity colour matrix leaves every colour except the remapped white unchanged.
			float [][] colorMatrixElements = { 
												 new float[] {1, 0, 0, 0, 0},
												 new float[] {0, 1, 0, 0, 0},
												 new float[] {0, 0, 1, 0, 0},
												 new float[] {0, 0, 0, 1, 0},
												 new float[] {0, 0, 0, 0, 1}
											 };

			System.Drawing.Imaging.ColorMatrix colorMatrix = 
				new System.Drawing.Imaging.ColorMatrix(colorMatrixElements);

			imgAttr.SetColorMatrix(
				colorMatrix, 
				System.Drawing.Imaging.ColorMatrixFlag.Default, 
				System.Drawing.Imaging.ColorAdjustType.Bitmap);


			//
			// Draw the image
			//
			graphics.DrawImage(image, bounds,
				0, 0, bounds.Width, bounds.Height,
				GraphicsUnit.Pixel,
				imgAttr);
			// The source rectangle has the same pixel size as the destination, so the image is
			// drawn unscaled and cut to the bounds.
			imgAttr.Dispose();
		}


#region Syncfusion Grid Events

		private void JalleToControl_Resize(object sender, System.EventArgs e)
		{
		}

		private void JalleToControl_SizeChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Adjusts each value cell's style as it is requested. Name cells get alignment, generator
		/// status colours and a +/- prefix; UC and control mode cells get state colours. DP, DF and
		/// p.f. cells are greyed on interchange rows, and alert cells get text colours. Area rows
		/// then have most of their text blanked.
		/// </summary>
		private void AGCViewGridGroupingCtrl_QueryCellStyleInfo(object sender,
			Syncfusion.Windows.Forms.Grid.Grouping.GridTableCellStyleInfoEventArgs e)
		{
			if (e.TableCellIdentity.TableCellType == GridTableCellType.RecordFieldCell || 
				e.TableCellIdentity.TableCellType == GridTableCellType.FilterRowRecordFieldCell)
			{
				if ( e.TableCellIdentity.Column.MappingName == RowTypeNameColumn.ColumnName )
				{
					Record theRecord = e.TableCellIdentity.DisplayElement.GetRecord();
					if ( theRecord != null )
					{
						object theRowTypeVal = theRecord.GetValue(RowTypeColumn.ColumnName);
						if ( theRowTypeVal != null)
						{
							
							// Area names are left-aligned; other names keep the designer's
							// alignment.
							if ( Convert.ToInt32(theRowTypeVal) == (int)JalleToRowTypes.AreaRow )
							{
								e.Style.HorizontalAlignment = GridHorizontalAlignment.Left;
							}
							else if ( Convert.ToInt32(theRowTypeVal) == (int)JalleToRowTypes.GeneratorDetailRow )
							{
								// Detail-row colouring follows a fixed priority. A shut-down unit
								// gets no colour; otherwise out of service wins, then the alert,
								// then control mode 0 to 11.
								bool shutDown = false;

								object theShutDownVal = theRecord.GetValue(GeneratorShutdownColumn.ColumnName);
								if ( theShutDownVal != null )
								{
									shutDown = Convert.ToBoolean(theShutDownVal);
								}

								if ( !shutDown )
								{
									bool oOS = false;

									object theOOSVal = theRecord.GetValue(GeneratorOOSColumn.ColumnName);
									if ( theOOSVal != null )
									{
										oOS = Convert.ToBoolean(theOOSVal);
									}

									if ( oOS )
									{
										e.Style.BackColor = m_GenOOSColor;
									}
									else
									{
										bool genAlert = false;

										object theAlertVal = theRecord.GetValue(GeneratorAlertColumn.ColumnName);
										if ( theAlertVal != null )
										{
											genAlert = Convert.ToBoolean(theAlertVal);
										}

										if ( genAlert )
										{
											e.Style.BackColor = m_GenWithAlertColor;
										}
										else
										{
											object theControlModeVal = theRecord.GetValue(ControlModeNumberColumn.ColumnName);
											if ( theControlModeVal != null )
											{
												int nControlMode = Convert.ToInt32(theControlModeVal);
												if ( (nControlMode >= 0) && (nControlMode <= 11) )
												{
													e.Style.BackColor = m_GenAGCModeNoAlertColor;
												}
											}
										}
									}
								}
							}
							else if ( (Convert.ToInt32(theRowTypeVal) == (int)JalleToRowTypes.GeneratorSummaryRow) ||
								(Convert.ToInt32(theRowTypeVal) == (int)JalleToRowTypes.InterchangeSummaryRow) )
							{
								// Summary names get a "- " prefix when expanded and "+ " when
								// collapsed, so "Name" shows as "- Name". A missing flag counts as
								// expanded.
								string txtStr = e.Style.Text;

								object theIndicatorVal = theRecord.GetValue(SubRowExpandedColumn.ColumnName);
								bool bExpanded = true;
								if ( theIndicatorVal != null )
								{
									bExpanded = Convert.ToBoolean(theIndicatorVal);
								}

								if ( bExpanded )
								{
									txtStr = txtStr.Insert(0, "- ");
								}
								else
								{
									txtStr = txtStr.Insert(0, "+ ");
								}

								e.Style.Text = txtStr;

							}
						}
					}
				}
				else if ( e.TableCellIdentity.Column.MappingName == UnitCommitColumn.ColumnName )
				{
					Record theRecord = e.TableCellIdentity.DisplayElement.GetRecord();
					if ( theRecord != null )
					{
						object theRowTypeVal = theRecord.GetValue(RowTypeColumn.ColumnName);
						if ( (theRowTypeVal != null) && (Convert.ToInt32(theRowTypeVal) == (int)JalleToRowTypes.GeneratorDetailRow) )
						{
							e.Style.HorizontalAlignment = GridHorizontalAlignment.Right;

							//
							// Unit commitment state
							//
							object theUCVal = theRecord.GetValue(UnitCommitValueColumn.ColumnName);
							if ( theUCVal != null )
							{
								int nCommit = Convert.ToInt32(theUCVal);
								// UC colour by unit commit value: 0 uses the stop colour, 1 the
								// start colour, and other values keep the default.
								if ( nCommit == 0 )
								{
									e.Style.BackColor = m_UCStopColor;
								}
								else if ( nCommit == 1 )
								{
									e.Style.BackColor = m_UCStartColor;
								}
							}
						}
					}
				}


				else if ( e.TableCellIdentity.Column.MappingName == ControlModeColumn.ColumnName )
				{
					Record theRecord = e.TableCellIdentity.DisplayElement.GetRecord();
					if ( theRecord != null )
					{
						object theRowTypeVal = theRecord.GetValue(RowTypeColumn.ColumnName);
						if ( (theRowTypeVal != null) && (Convert.ToInt32(theRowTypeVal) == (int)JalleToRowTypes.GeneratorDetailRow) )
						{
							//
							// Auto ctrl mode
							//
							object theControlModeVal = theRecord.GetValue(ControlModeNumberColumn.ColumnName);
							if ( theControlModeVal != null )
							{
								int nControlMode = Convert.ToInt32(theControlModeVal);
								// Control modes 2 to 6 on generator detail rows get the
								// auto-control colour.
								if ( (nControlMode >= 2) && (nControlMode <= 6) )
								{
									e.Style.BackColor = m_AutoCtrlModeColor;
								}
							}
						}
					}
				}


				else if ( (e.TableCellIdentity.Column.MappingName == SetPointsDPColumn.ColumnName) ||
					(e.TableCellIdentity.Column.MappingName == SetPointsDFColumn.ColumnName) )
				{
					//
					// Set high light for interchange rows
					//
					SetCellBlankoutBackgroundColor(ref e, JalleToRowTypes.InterchangeSummaryRow);
					// Both interchange row kinds are greyed; each call checks one row type.
					SetCellBlankoutBackgroundColor(ref e, JalleToRowTypes.InterchangeDetailRow);
				}
				else if ( (e.TableCellIdentity.Column.MappingName == AGCCalcACEPartFColumn.ColumnName) )
				{
					//
					// Set alert text color
					//
					SetCellAlertColor(ref e, ref AGCCalcACEAlertColumn, JalleToRowTypes.AreaRow);
					SetCellBlankoutBackgroundColor(ref e, JalleToRowTypes.InterchangeSummaryRow);
					SetCellBlankoutBackgroundColor(ref e, JalleToRowTypes.InterchangeDetailRow);
				}
				else if ( (e.TableCellIdentity.Column.MappingName == ActualFreqColumn.ColumnName) )
				{
					//
					// Set alert text color
					//
					SetCellAlertColor(ref e, ref ActualFreqAlertColumn, JalleToRowTypes.AreaRow);
				}
				else if ( (e.TableCellIdentity.Column.MappingName == ActualSpinRsvColumn.ColumnName) )
				{
					//
					// Set alert text color
					//
					SetCellAlertColor(ref e, ref ActualSpinRsvAlertColumn, JalleToRowTypes.AreaRow);
					// Spin reserve alerts colour area, generator summary and generator detail
					// rows.
					SetCellAlertColor(ref e, ref ActualSpinRsvAlertColumn, JalleToRowTypes.GeneratorSummaryRow);
					SetCellAlertColor(ref e, ref ActualSpinRsvAlertColumn, JalleToRowTypes.GeneratorDetailRow);
				}

				//
				// Blank out some of the value for hightlight rows on column 1
				//
				if ( e.TableCellIdentity.Column.MappingName != RowTypeNameColumn.ColumnName &&
					 e.TableCellIdentity.Column.MappingName != ControlModeColumn.ColumnName &&
					 e.TableCellIdentity.Column.MappingName != ActualFreqColumn.ColumnName &&
					 e.TableCellIdentity.Column.MappingName != AGCCalcACEPartFColumn.ColumnName
					)
				{
					// Only the displayed text is cleared; the value stays in the table. The
					// cell-drawn handler likewise drops arrows on area rows except in the
					// frequency and p.f. columns.
					Record theRecord = e.TableCellIdentity.DisplayElement.GetRecord();
					if ( theRecord != null )
					{
						object theRowTypeVal = theRecord.GetValue(RowTypeColumn.ColumnName);
						if ( (theRowTypeVal != null) && (Convert.ToInt32(theRowTypeVal) == (int)JalleToRowTypes.AreaRow) )
						{
							e.Style.Text = "";
						}
					}
				}
			}
		}
		
		private void AGCViewGridGroupingCtrl_TableControlPrepareViewStyleInfo(object sender, 
			Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlPrepareViewStyleInfoEventArgs e)
		{
		}

		/// <summary>
		/// Runs before a cell is drawn. It widens the right text margin of every value cell by the
		/// up-arrow width, whether or not an arrow will appear, so numbers line up. It also indents
		/// names: summary rows by 10 pixels and detail rows by 30.
		/// </summary>
		private void AGCViewGridGroupingCtrl_TableControlDrawCell(object sender,
			Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlDrawCellEventArgs e)
		{
			GridTableCellStyleInfo info = ((GridTableCellStyleInfo)(e.Inner.Style));
			GridTableCellStyleInfoIdentity tableCellIdentity = info.TableCellIdentity;
			// The grid's header row and column counts separate header cells from data cells.
			GridControlBase grid = AGCViewGridGroupingCtrl.TableControl.CurrentCell.Grid;

			//
			// Reserve room for the up/down pictures next to values
			//
			if ( (tableCellIdentity.TableCellType == GridTableCellType.RecordFieldCell) || 
				(tableCellIdentity.TableCellType == GridTableCellType.FilterRowRecordFieldCell) )
			{
				if ( (tableCellIdentity.Column != null) &&
					(tableCellIdentity.Column.MappingName != RowTypeNameColumn.ColumnName) &&
					(tableCellIdentity.Column.MappingName != ControlModeColumn.ColumnName) &&
					(tableCellIdentity.Column.MappingName != ActualModeColumn.ColumnName) &&
					(tableCellIdentity.RowIndex > grid.Model.Rows.HeaderCount) &&
					(tableCellIdentity.ColIndex > grid.Model.Cols.HeaderCount) 
					)
				{
					{
						//
						// Always reserve room for the arrow to align the text, 
						// otherwise, the text may or may not be aligned
						//
						Image image = m_ArrowUpImg;
						Rectangle bounds = e.Inner.Bounds;
						bounds = GridMargins.RemoveMargins(bounds, info.TextMargins.ToMargins());
						bounds = GridMargins.RemoveMargins(bounds, info.BorderMargins.ToMargins());
						// Space is reserved only when the cell is larger than the image. With a
						// 2-pixel margin and a 12-pixel arrow, the margin becomes 14.
						if (bounds.Width > image.Width && bounds.Height > image.Height)
						{
							info.TextMargins.Right = info.TextMargins.Right + image.Width;
						}
					}
				}
				else if ((tableCellIdentity.Column != null) && 
					(tableCellIdentity.Column.MappingName == RowTypeNameColumn.ColumnName))
				{
					Record theRecord = tableCellIdentity.DisplayElement.GetRecord();
					if ( theRecord != null )
					{
						object theRowTypeVal = theRecord.GetValue(RowTypeColumn.ColumnName);
						if ( theRowTypeVal != null)
						{
							if ( (Convert.ToInt32(theRowTypeVal) == (int)JalleToRowTypes.GeneratorSummaryRow) || 
								(Convert.ToInt32(theRowTypeVal) == (int)JalleToRowTypes.InterchangeSummaryRow) )
							{
								int rectWidth = 10;
								info.TextMargins.Left = info.TextMargins.Left + 1 * rectWidth;
							}
							else if ( (Convert.ToInt32(theRowTypeVal) == (int)JalleToRowTypes.GeneratorDetailRow) || 
								(Convert.ToInt32(theRowTypeVal) == (int)JalleToRowTypes.InterchangeDetailRow) )
							{
								int rectWidth = 10;
								info.TextMargins.Left = info.TextMargins.Left + 3 * rectWidth;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs after default drawing and paints overlays. These are a +/- sign in the row header
		/// of area rows, the alert icon in the GeneratorAlert column of generator detail rows, and
		/// an up or down arrow in the space reserved by the draw-cell handler.
		/// </summary>
		private void AGCViewGridGroupingCtrl_TableControlCellDrawn(object sender, 
			Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlDrawCellEventArgs e)
		{
			GridTableCellStyleInfo info = ((GridTableCellStyleInfo)(e.Inner.Style));
			GridTableCellStyleInfoIdentity tableCellIdentity = info.TableCellIdentity;
			GridControlBase grid = AGCViewGridGroupingCtrl.TableControl.CurrentCell.Grid;

			//
			// Draw the expand/collapse sign in the row header of area rows
			//
			if ( (tableCellIdentity.TableCellType == GridTableCellType.RecordRowHeaderCell) || 
				(tableCellIdentity.TableCellType == GridTableCellType.AlternateRecordRowHeaderCell) )
			{
				Record theRecord = tableCellIdentity.DisplayElement.GetRecord();
				if ( theRecord != null )
				{
					object rowType = theRecord.GetValue(RowTypeColumn.ColumnName);
					if ( rowType != null)
					{
						int theRowType = Convert.ToInt32(rowType);
						if ( theRowType == (int)JalleToRowTypes.AreaRow )
						{
							//
							// Draw the sub row indicator
							//
							object theIndicatorVal = theRecord.GetValue(SubRowExpandedColumn.ColumnName);
							// A missing flag counts as expanded, the same default the click
							// handler uses.
							bool bExpanded = true;
							if ( theIndicatorVal != null )
							{
								bExpanded = Convert.ToBoolean(theIndicatorVal);
							}

							Graphics g = e.Inner.Graphics;
							Rectangle theBounds = e.Inner.Bounds;
							string theDrawText = "+";
							if ( bExpanded )
							{
								theDrawText = "-";
							}
							SizeF theTextBounds = new SizeF(theBounds.Width, theBounds.Height);
							StringFormat theFormat = new StringFormat();
							theFormat.Alignment = StringAlignment.Center;
							theFormat.LineAlignment = StringAlignment.Center;

							// The sign is drawn in bold, 4 points larger than the cell font.
							float fontSize = info.GdipFont.Size;
							fontSize += 4; 
							Font theDrawFont = new Font(info.GdipFont.Name, fontSize, info.GdipFont.Style, info.GdipFont.Unit);
							Font theExtDrawFont = new Font(theDrawFont, FontStyle.Bold);
							SizeF theDrawTextBounds = g.MeasureString(theDrawText, theExtDrawFont, theTextBounds, theFormat);

							// Drawn only if the measured sign fits, centred in the header cell.
							if ( (theDrawTextBounds.Width <= theBounds.Width) && 
								 (theDrawTextBounds.Height <= theBounds.Height) )
							{
								SolidBrush theTextBrush = new SolidBrush(Color.Black);
								RectangleF textRect = new RectangleF(
									theBounds.Left + (theBounds.Width - theDrawTextBounds.Width) / 2,
									theBounds.Top + (theBounds.Height - theDrawTextBounds.Height) / 2,
									theDrawTextBounds.Width, theDrawTextBounds.Height); 
								g.DrawString(theDrawText, theExtDrawFont, theTextBrush, textRect, theFormat);
							}
						}
					}
				}
			}
			//
			// Draw up/down red pixtures next to values
			//
			else if ( (tableCellIdentity.TableCellType == GridTableCellType.RecordFieldCell) || 
				(tableCellIdentity.TableCellType == GridTableCellType.FilterRowRecordFieldCell) )
			{
				if ( tableCellIdentity.Column.MappingName == GeneratorAlertColumn.ColumnName )
				{
					Record theRecord = tableCellIdentity.DisplayElement.GetRecord();
					if ( theRecord != null )
					{
						object rowType = theRecord.GetValue(RowTypeColumn.ColumnName);
						if ( (rowType != null) && (Convert.ToInt32(rowType) == (int)JalleToRowTypes.GeneratorDetailRow) )
						{
							bool genAlert = false;

							object theAlertVal = theRecord.GetValue(GeneratorAlertColumn.ColumnName);
							if ( theAlertVal != null )
							{
								genAlert = Convert.ToBoolean(theAlertVal);
							}

							if ( genAlert )
							{
								Graphics graphics = e.Inner.Graphics;
								Rectangle theBounds = e.Inner.Bounds;
								int nWidth = theBounds.Width;
								// The icon is a square whose side is the smaller of the cell's
								// width and height, capped at 24, centred in the cell. A 30 by 22
								// cell gives 22.
								if ( nWidth > theBounds.Height )
								{
									nWidth = theBounds.Height;
								}
								if ( nWidth > 24 )
								{
									nWidth = 24;
								}
								int nLeft = theBounds.Left + (theBounds.Width - nWidth) / 2;
								int nTop = theBounds.Top + (theBounds.Height - nWidth) / 2;
								theBounds = new Rectangle(nLeft, nTop, nWidth, nWidth);

								DrawBackgroundImage(graphics, m_AlertImg, theBounds, info.BackColor);
							}
						}
					}
				}
				//
				// Draw icon next to the value
				//
				else if ( (tableCellIdentity.Column != null) &&
					(tableCellIdentity.Column.MappingName != RowTypeNameColumn.ColumnName) &&
					(tableCellIdentity.Column.MappingName != ControlModeColumn.ColumnName) &&
					(tableCellIdentity.Column.MappingName != ActualModeColumn.ColumnName) &&
					(tableCellIdentity.Column.MappingName != GeneratorAlertColumn.ColumnName) &&
					(tableCellIdentity.Column.MappingName != UnitCommitColumn.ColumnName) &&
					(tableCellIdentity.RowIndex > grid.Model.Rows.HeaderCount) &&
					(tableCellIdentity.ColIndex > grid.Model.Cols.HeaderCount) 
					)
				{
					//
					// Image to draw
					//
					Image image = null;
		
					//
					// Find out the direction of last scan value change
					//
					Record record = tableCellIdentity.DisplayElement.GetRecord();
					// Picks the arrow from the change direction; NotChanged and NotApplied draw
					// nothing.
					JalleToDataChangeTypes preVal = GetDataChangeDirection(ref record, tableCellIdentity.Column.MappingName);
					if ( preVal == JalleToDataChangeTypes.Increased )
					{
						image = m_ArrowUpImg;
					}
					else if ( preVal == JalleToDataChangeTypes.Decreased )
					{
						image = m_ArrowDnImg;
					}

					//
					// For some record type, we don't care 
					//
					if ( record != null )
					{
						object theRowTypeVal = record.GetValue(RowTypeColumn.ColumnName);
						// Area rows keep arrows only in the frequency and ACE p.f. columns, the
						// same columns whose text is not blanked for area rows.
						if ( (theRowTypeVal != null) && 
							(Convert.ToInt32(theRowTypeVal) == (int)JalleToRowTypes.AreaRow) && 
							(tableCellIdentity.Column.MappingName != ActualFreqColumn.ColumnName) && 
							(tableCellIdentity.Column.MappingName != AGCCalcACEPartFColumn.ColumnName)
							)
						{
							image = null;
						}
					}

					if ( image != null )
					{
						Graphics graphics = e.Inner.Graphics;
						Rectangle bounds = e.Inner.Bounds;
						bounds = GridMargins.RemoveMargins(bounds, info.TextMargins.ToMargins());
						// After removing the text margins, the width is widened by the image width
						// to regain the strip reserved in the draw-cell handler, so the arrow
						// lands at its right edge.
						bounds.Width = bounds.Width + image.Width;
						bounds = GridMargins.RemoveMargins(bounds, info.BorderMargins.ToMargins());

						if (bounds.Width > image.Width && bounds.Height > image.Height)
						{
							//
							// Draws it at the text margin boundry
							//
							int nLeft = bounds.Right - image.Width;
							int nTop = bounds.Top + (bounds.Height - image.Height) / 2;
							bounds = new Rectangle(nLeft, nTop, image.Width, image.Height);

							DrawBackgroundImage(graphics, image, bounds, info.BackColor);
						}
					}
				}
			}
		}

		/// <summary>
		/// Column header clicks are cancelled. A right click on a row with no record, past column
		/// 0, opens the column menu. A click in the row header of an area row, or on the name cell
		/// of a summary row, toggles that row.
		/// </summary>
		private void AGCViewGridGroupingCtrl_TableControlCellClick(object sender, 
			Syncfusion.Windows.Forms.Grid.Grouping.GridTableControlCellClickEventArgs e)
		{
			//
			// Ignore the clicks on the column header
			//
			if ( e.Inner.RowIndex <= e.TableControl.Model.Rows.HeaderCount )
			{
				e.Inner.Cancel = true;
				return;
			}

			GridTableCellStyleInfo theStyle = e.TableControl.GetTableViewStyleInfo(e.Inner.RowIndex, e.Inner.ColIndex);
			if ( theStyle == null )
			{
				e.Inner.Cancel = true;
				return;
			}
			GridTableCellStyleInfoIdentity theIdentity = theStyle.TableCellIdentity;
			if ( theIdentity == null )
			{
				e.Inner.Cancel = true;
				return;
			}
			// The element at the clicked row index; rows without a record lead to the menu path
			// below.
			Element theElem = e.TableControl.Table.DisplayElements[e.Inner.RowIndex];
			if ( theElem == null )
			{
				e.Inner.Cancel = true;
				return;
			}
			Record theRecord = theElem.GetRecord();
			if ( theRecord == null )
			{
				//
				// Call back to show the header context menu
				//
				if ( e.Inner.MouseEventArgs.Button == MouseButtons.Right )
				{
					//
					// Ignore the column 0
					//
					if ( e.Inner.ColIndex >=1 )
					{
						// Item states are recomputed from VisibleColumns each time, so the menu
						// reflects the grid as it is now.
						for (int i = 0; i < ColumnMenuStrip.Items.Count; i++)
						{
							ToolStripMenuItem item = (ToolStripMenuItem)(ColumnMenuStrip.Items[i]);
							if (AGCViewGridGroupingCtrl.TableDescriptor.VisibleColumns.IndexOf(m_VisColumnDescript[i].colName) > -1)
							{
								item.CheckState = CheckState.Indeterminate;
							}
							else
							{
								item.CheckState = CheckState.Unchecked;
							}
						}
						ColumnMenuStrip.Show(AGCViewGridGroupingCtrl, e.Inner.MouseEventArgs.X, e.Inner.MouseEventArgs.Y);
					}
				}

				e.Inner.Cancel = true;
				return;
			}

			//
			// Filter out those rows with intended expansion
			// Only Generation summary rows with sub-rows will be expanded
			// Or record row with sub rows
			//
			object theRowType = theRecord.GetValue(RowTypeColumn.ColumnName);
			if ( theRowType == null )
				return;
			int nRowType = Convert.ToInt32(theRowType);
			bool bDoExpand = false;
			// Area rows toggle only from the row header column.
			if ( (e.Inner.ColIndex <= e.TableControl.Model.Cols.HeaderCount) && 
				(nRowType == (int)JalleToRowTypes.AreaRow) 
				)
			{
				bDoExpand = true;
			}
			else if ( (nRowType == (int)JalleToRowTypes.GeneratorSummaryRow) ||
				(nRowType == (int)JalleToRowTypes.InterchangeSummaryRow) )
			{
				if ( theIdentity.Column != null && theIdentity.Column.MappingName == RowTypeNameColumn.ColumnName  )
				{
					bDoExpand = true;
				}
			}
			if ( !bDoExpand )
			{
				return;
			}

			//
			// Retrieve the expand/collapse field
			//
			object theArea = theRecord.GetValue(AreaNoColumn.ColumnName);
			if ( theArea == null )
				return;
			int nArea = Convert.ToInt32(theArea);
			// Area numbers of 0 or below are ignored.
			if ( nArea <= 0 )
				return;

			object theSubSys = theRecord.GetValue(SubSysNoColumn.ColumnName);
			int nSubSys = 0;
			if ( theSubSys != null )
				nSubSys = Convert.ToInt32(theSubSys);
			if ( nSubSys < 0 )
				return;

			object theIndicatorVal = theRecord.GetValue(SubRowExpandedColumn.ColumnName);
			// A missing flag counts as expanded, so the click collapses the row.
			bool bExpanded = true;
			if ( theIndicatorVal != null )
			{
				bExpanded = Convert.ToBoolean(theIndicatorVal);
			}

			//
			// Build the row to toggle
			//
			JalleToRowData toggleData = new JalleToRowData();
			toggleData.areaNo = nArea;
			toggleData.subSysNo = nSubSys;
			toggleData.dataType = (JalleToRowTypes)nRowType;
			// GID and IID of 0 form the key ExpandSubrows matches against.
			toggleData.gid = 0;
			toggleData.iid = 0;
			toggleData.subRowsExpanded = !bExpanded;


			//
			// Expand/contract the rows
			//
			ExpandSubrows(ref toggleData);
		}

#endregion

		/// <summary>
		/// precisionEdit field must be a number.
		/// </summary>
		private void precisionEdit_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Cleared on every key, then set for anything other than top-row digits, keypad digits
			// or Backspace. The KeyPress handler then drops that character.
			m_PrecisionBoxNonNumberEntered = false;

			if((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) &&
				(e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9) &&
				(e.KeyCode != Keys.Back))
			{
				m_PrecisionBoxNonNumberEntered = true;
			}
		}

		/// <summary>
		/// precisionEdit field must be a number.
		/// </summary>
		private void precisionEdit_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(m_PrecisionBoxNonNumberEntered == true)
			{
				e.Handled = true;
			}
		}
		
		/// <summary>
		/// Validates the precision box when focus leaves it. Empty text, unparsable text or a value
		/// outside the minimum and maximum restores the current precision; with a maximum of 5, "7"
		/// reverts. A valid value goes through the Precision setter, which rebuilds the grid.
		/// </summary>
		private void precisionEdit_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// If empty, just put current precision value.
				if(precisionEdit.Text.Length == 0)
				{
					precisionEdit.Text = m_CurPrecision.ToString();
					return;
				}
				UInt32 userInput = Convert.ToUInt32(precisionEdit.Text);
				if(userInput < m_MinPrecision || userInput > m_MaxPrecision)
				{
					precisionEdit.Text = m_CurPrecision.ToString();
				}
				else
				{
					Precision = userInput;
				}
			}
			catch(Exception)
			{
				precisionEdit.Text = m_CurPrecision.ToString();
			}
		}

		#region Toolstrip button events

		/// <summary>
		/// With CheckOnClick set, Checked has already flipped when Click fires, so the handler sees
		/// the new state.
		/// </summary>
		private void ToolStripBtnCollapseAll_Click(object sender, EventArgs e)
		{
			DoToolStripBtnCollapseAll();
		}

		private void ToolStripBtnCollapseThird_Click(object sender, EventArgs e)
		{
			DoToolStripBtnCollapseThird();
		}

		private void ToolStripBtnPrint_Click(object sender, EventArgs e)
		{
			DoToolStripBtnPrint();
		}

		private void ToolStripBtnPrintPreview_Click(object sender, EventArgs e)
		{
			DoToolStripBtnPrintPreview();
		}

		#endregion

		#region Header context menu events

		/// <summary>
		/// Applies the menu choices when it closes. Shown columns are inserted at visible index 3
		/// onwards, after GeneratorAlert, RowTypeName and ControlMode, in menu order; hidden ones
		/// are removed. j advances for every checked item, whether inserted now or already present.
		/// </summary>
		private void ColumntMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
		{
			int j = 3;
			for (int i = 0; i < ColumnMenuStrip.Items.Count; i++)
			{
				ToolStripMenuItem item = (ToolStripMenuItem)(ColumnMenuStrip.Items[i]);
				if (item.CheckState == CheckState.Indeterminate)
				{
					if (AGCViewGridGroupingCtrl.TableDescriptor.VisibleColumns.IndexOf(m_VisColumnDescript[i].colName) == -1)
					{
						AGCViewGridGroupingCtrl.TableDescriptor.VisibleColumns.Insert(j, m_VisColumnDescript[i].colName);
					}
					j++;
				}
				else
				{
					if (AGCViewGridGroupingCtrl.TableDescriptor.VisibleColumns.IndexOf(m_VisColumnDescript[i].colName) > -1)
					{
						AGCViewGridGroupingCtrl.TableDescriptor.VisibleColumns.Remove(
							m_VisColumnDescript[i].colName);
					}
				}
			}
		}
		/// <summary>
		/// AutoClose is off, so leaving the menu with the mouse is what closes it and triggers the
		/// Closed handler.
		/// </summary>
		private void ColumnMenuStrip_MouseLeave(object sender, EventArgs e)
		{
			ColumnMenuStrip.Close();
		}

		/// <summary>
		/// Only flips the item between Indeterminate and Unchecked; the grid changes when the menu
		/// closes.
		/// </summary>
		private void ColumnMenuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
		{
			ToolStripMenuItem item = (ToolStripMenuItem)e.ClickedItem;
			if (item.CheckState == CheckState.Indeterminate)
			{
				item.CheckState = CheckState.Unchecked;
			}
			else
			{
				item.CheckState = CheckState.Indeterminate;
			}
		}

		#endregion

	};
};
