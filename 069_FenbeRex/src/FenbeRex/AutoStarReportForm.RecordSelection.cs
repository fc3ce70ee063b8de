/*
 * Handles clicks, sorting, cell merging and cross-grid navigation for the report grids, and passes
 * the chosen record on to the curve graph and the host viewer. A grid click clears graph elements
 * first. It then updates the sort state in GroupExpanded, GroupSortOrder and lastSortColumn, which
 * ApplyHeaderCellStyle reads back when styling header cells. Next it works out the fault type and
 * downstream devices of the clicked row and sets tccGraph flags around ApplyElementSelectionFull.
 * Most click handlers end by highlighting the clicked identifiers through ReportCache and
 * ReportOptions. Coordination rows are scanned as contiguous groups that share ZoneID and
 * UpstreamPD, and QueryCoveredRange merges runs of equal values vertically.
 */
using RenvaRex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using LorraTix;
using Syncfusion.Grouping;
using Syncfusion.GridHelperClasses;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Forms;

namespace FenbeRex;

public partial class AutoStarReportForm : Form
{
	/// <summary>
	/// Moves the current cell, within its vertically merged block, to the row and column whose key
	/// value equals identifier. Nothing changes if the current cell already shows that value or is
	/// not on a record.
	/// </summary>
	public void SelectRecordByIdentifier(string identifier)
	{
		GridGroupingControl grid = GetSelectedGrid();
		int rowIndex = grid.TableControl.CurrentCell.RowIndex;
		// The merged block is looked up in column 2 for the General table and in column 1 for
		// every other table.
		int colIndex = ((gridTableNames[grid] == AutoStarReportTableNames.General) ? 2 : 1);
		// The covered range around the current row bounds the rows searched below, so only records
		// merged with the current one can become current.
		GridRangeInfo coveredRange = grid.TableModel.CoveredRanges.FindRange(rowIndex, colIndex);
		Element currentElement = grid.Table.DisplayElements[rowIndex];
		if (!Element.IsRecord(currentElement))
		{
			return;
		}
		Record currentRecord = currentElement.GetRecord();
		// The visible column index is one less than the grid column index because grid column 0 is
		// the row header. The column name is then mapped to its data field.
		string columnName = grid.TableDescriptor.VisibleColumns[grid.TableControl.CurrentCell.ColIndex - 1].Name;
		columnName = grid.TableDescriptor.Columns[columnName].MappingName;
		string currentValue = currentRecord.GetValue(columnName).ToString();
		if (!(currentValue == identifier))
		{
			// The key columns are tried in a fixed order per table, and the first match wins.
			// General checks ZoneID then ID, Coordination checks ZoneID, DownstreamPD and
			// UpstreamPD, and the other tables check ID then PDID.
			for (int row = coveredRange.Top; row <= coveredRange.Bottom; row++)
			{
				Element rowElement = grid.Table.DisplayElements[row];
				Record rowRecord = rowElement.GetRecord();
				if (rowRecord != null)
				{
					if (gridTableNames[grid] == AutoStarReportTableNames.General)
					{
						if (rowRecord.GetValue("ZoneID").ToString() == identifier)
						{
							rowRecord.SetCurrent("ZoneID");
							break;
						}
						if (rowRecord.GetValue("ID").ToString() == identifier)
						{
							rowRecord.SetCurrent("ID");
							break;
						}
					}
					else if (gridTableNames[grid] != AutoStarReportTableNames.Coordination)
					{
						if (rowRecord.GetValue("ID").ToString() == identifier)
						{
							rowRecord.SetCurrent("ID");
							break;
						}
						if (rowRecord.GetValue("PDID").ToString() == identifier)
						{
							rowRecord.SetCurrent("PDID");
							break;
						}
					}
					else
					{
						if (rowRecord.GetValue("ZoneID").ToString() == identifier)
						{
							rowRecord.SetCurrent("ZoneID");
							break;
						}
						if (rowRecord.GetValue("DownstreamPD").ToString() == identifier)
						{
							rowRecord.SetCurrent("DownstreamPD");
							break;
						}
						if (rowRecord.GetValue("UpstreamPD").ToString() == identifier)
						{
							rowRecord.SetCurrent("UpstreamPD");
							break;
						}
					}
				}
			}
			grid.Refresh();
		}
	}

	/// <summary>
	/// Handles a click anywhere in a report grid. Row 2, column 0 re-fits the data rows, and clicks
	/// on header rows 1–2 sort. The fault context of the clicked row is then passed to the
	/// selection and graph code.
	/// </summary>
	private void HandleGridCellClick(object sender, GridTableControlCellClickEventArgs e)
	{
		PruneGraphElements();
		GridGroupingControl grid = sender as GridGroupingControl;
		grid.Refresh();
		if (e.Inner.RowIndex == 2 && e.Inner.ColIndex == 0)
		{
			// Data rows start at index 3. Each row is fitted to its content and then made 10
			// pixels taller, so a row fitted at 20 becomes 30.
			for (int row = 3; row <= grid.TableControl.Model.RowCount; row++)
			{
				grid.TableControl.Model.RowHeights.ResizeToFit(GridRangeInfo.Row(row));
				grid.TableControl.Model.RowHeights.SetSize(row, grid.TableControl.Model.RowHeights.GetSize(row) + 10);
			}
		}
		// A click on an unsorted column makes it the only sort column and clears the expanded flag
		// of the previously sorted column. A click on the already sorted column flips its stored
		// direction and applies it.
		if ((e.Inner.RowIndex == 1 || e.Inner.RowIndex == 2) && e.Inner.ColIndex > 0)
		{
			GroupExpanded[e.Inner.ColIndex] = true;
			string columnName = grid.TableDescriptor.VisibleColumns[e.Inner.ColIndex - 1].Name;
			if (!grid.TableDescriptor.SortedColumns.Contains(columnName))
			{
				if (lastSortColumn >= 0)
				{
					GroupExpanded[lastSortColumn] = false;
				}
				grid.TableDescriptor.SortedColumns.Clear();
				grid.TableDescriptor.SortedColumns.Add(columnName);
				lastSortColumn = e.Inner.ColIndex;
			}
			else if (GroupSortOrder[e.Inner.ColIndex] == ListSortDirection.Descending)
			{
				GroupSortOrder[e.Inner.ColIndex] = ListSortDirection.Ascending;
				grid.TableDescriptor.SortedColumns[columnName].SortDirection = GroupSortOrder[e.Inner.ColIndex];
			}
			else
			{
				GroupSortOrder[e.Inner.ColIndex] = ListSortDirection.Descending;
				grid.TableDescriptor.SortedColumns[columnName].SortDirection = GroupSortOrder[e.Inner.ColIndex];
			}
		}
		else
		{
			// Any other click clears the expanded flag of the clicked column, so
			// ApplyHeaderCellStyle sets that header's tag to null.
			GroupExpanded[e.Inner.ColIndex] = false;
		}
		bool inFaultRange = false;
		// Only data rows, index 3 and up, in a non-empty grid are tested against the fault-value
		// cell range.
		if (grid.Table.Records.Count > 0 && 3 <= e.Inner.RowIndex && IsInFaultRange(grid, e.Inner.ColIndex, e.Inner.RowIndex))
		{
			inFaultRange = true;
		}
		Element clickedElement = e.TableControl.Table.DisplayElements[e.Inner.RowIndex];
		string faultType = string.Empty;
		if (Element.IsRecord(clickedElement))
		{
			Record clickedRecord = clickedElement.GetRecord();
			faultType = clickedRecord["FaultType"].ToString();
		}
		List<string> downstreamIds = null;
		// For columns up to 3, the clicked record is found by subtracting the three header rows
		// from the row index. Its ZoneID and UpstreamPD group then supplies the downstream device
		// list.
		if (e.Inner.ColIndex <= 3 && e.Inner.RowIndex >= 3)
		{
			string zoneId = grid.Table.Records[e.Inner.RowIndex - 3].GetValue("ZoneID").ToString();
			string upstreamId = grid.Table.Records[e.Inner.RowIndex - 3].GetValue("UpstreamPD").ToString();
			CollectDownstreamPDs(e.TableControl.Table.DisplayElements, grid, zoneId, upstreamId, faultType, ref downstreamIds);
		}
		if (tccGraph != null)
		{
			// faultKind is "Phase" only for "3Ph"; "L-G", an empty fault type and any other text
			// give "Ground".
			string faultKind = ((faultType == "3Ph") ? "Phase" : "Ground");
			// Flags depend on which side of column 4 the click falls and on two comparisons:
			// PreviousLoadFaultKey against faultType plus "FAULT", and faultKind against
			// tccGraph.ai(). On column 4 itself, both flags are set to true only when both
			// comparisons differ.
			if (4 < e.Inner.ColIndex)
			{
				tccGraph.ReverseFaultKey = false;
				if (tccGraph.PreviousLoadFaultKey != faultType + "FAULT")
				{
					if (faultKind != tccGraph.ai())
					{
						tccGraph.UseCurrentRecordFaultKey = true;
					}
				}
				else if (faultKind == tccGraph.ai())
				{
					tccGraph.UseCurrentRecordFaultKey = false;
				}
			}
			else if (4 > e.Inner.ColIndex)
			{
				// Left of column 4, UseCurrentRecordFaultKey starts as true. It is cleared,
				// together with ReverseFaultKey, only when both comparisons differ.
				tccGraph.UseCurrentRecordFaultKey = true;
				if (tccGraph.PreviousLoadFaultKey == faultType + "FAULT")
				{
					if (faultKind == tccGraph.ai())
					{
						tccGraph.ReverseFaultKey = false;
					}
				}
				else if (faultKind != tccGraph.ai())
				{
					tccGraph.UseCurrentRecordFaultKey = false;
					tccGraph.ReverseFaultKey = false;
				}
			}
			else if (4 == e.Inner.ColIndex)
			{
				tccGraph.UseCurrentRecordFaultKey = false;
				if (tccGraph.PreviousLoadFaultKey != faultType + "FAULT")
				{
					if (faultKind != tccGraph.ai())
					{
						tccGraph.UseCurrentRecordFaultKey = true;
						tccGraph.ReverseFaultKey = true;
					}
				}
				else if (faultKind == tccGraph.ai())
				{
					tccGraph.ReverseFaultKey = false;
				}
			}
		}
		SetFaultTypeByName(faultType);
		// The selection gets the inverse of integrationToggled. downstreamIds is still null unless
		// a column up to 3 on a data row was clicked.
		ApplyElementSelectionFull(clickedElement, !integrationToggled, inFaultRange, false, downstreamIds);
		if (tccGraph != null)
		{
			// UseCurrentRecordFaultKey is reset right after the selection, so it only affects that
			// one call.
			tccGraph.UseCurrentRecordFaultKey = false;
		}
		if (!autoFit && IsReportActive() && e.Inner.RowIndex > 2)
		{
			SetPanelExpanded(true);
		}
		// selectedId comes from the grid's current cell rather than from the clicked row.
		Element currentElement = grid.Table.DisplayElements[grid.TableControl.CurrentCell.RowIndex];
		if (Element.IsRecord(currentElement))
		{
			Record currentRecord = currentElement.GetRecord();
			selectedId = currentRecord.GetValue("ZoneID").ToString();
		}
		UpdateTccGraph();
		HighlightSelectedZones(grid, e);
	}

	/// <summary>
	/// Returns the display element with the largest parsable MaxFault among rows of the wanted
	/// fault type in the first contiguous ZoneID/UpstreamPD group. Returns null if no row
	/// qualifies.
	/// </summary>
	private Element FindMaxFaultElement(DisplayElementsInTableCollection elements, GridGroupingControl grid, string zoneId, string upstreamId, string faultTypeName)
	{
		Element maxElement = null;
		int index = 0;
		// A display index minus 3 header rows is used as the record index.
		int headerRows = 3;
		float maxFault = -1f;
		bool groupFound = false;
		CoordinationFaultEnum faultEnum = CoordinationFaultEnum.Undefined;
		string faultType;
		string maxFaultText;
		foreach (Element item in elements)
		{
			index = elements.IndexOf(item);
			if (index < headerRows)
			{
				continue;
			}
			if (!(zoneId == grid.Table.Records[index - headerRows].GetValue("ZoneID").ToString()) || !(upstreamId == grid.Table.Records[index - headerRows].GetValue("UpstreamPD").ToString()))
			{
				// The scan stops at the first non-matching row after the group has started, so
				// only the first contiguous run counts.
				if (groupFound)
				{
					break;
				}
				continue;
			}
			groupFound = true;
			faultType = grid.Table.Records[index - headerRows].GetValue("FaultType").ToString();
			faultEnum = ParseFaultType(faultType);
			// Without a graph, the fault type text must equal faultTypeName. With a graph, the
			// parsed enum must equal tccGraph.FaultType.
			if (tccGraph == null && faultType != faultTypeName)
			{
				continue;
			}
			if (tccGraph != null && faultEnum != tccGraph.FaultType)
			{
				continue;
			}
			maxFaultText = grid.Table.Records[index - headerRows].GetValue("MaxFault").ToString();
			// While maxFault fails ValidLogFloat, as its starting value of -1 is checked, the
			// first parsable MaxFault is taken directly. After that only a strictly larger value
			// replaces it, so for 5, 8, 8 the second row wins.
			if (!CMathLib.ValidLogFloat(maxFault))
			{
				if (float.TryParse(maxFaultText, out maxFault))
				{
					maxElement = item;
				}
				continue;
			}
			if (!float.TryParse(maxFaultText, out var value))
			{
				continue;
			}
			if (!(maxFault < value))
			{
				continue;
			}
			maxFault = value;
			maxElement = item;
		}
		return maxElement;
	}

	/// <summary>
	/// Runs the same group scan as FindMaxFaultElement but collects the DownstreamPD of every row
	/// with the wanted fault type. downstreamIds is always replaced by a new list, which is empty
	/// when nothing matches.
	/// </summary>
	private void CollectDownstreamPDs(DisplayElementsInTableCollection elements, GridGroupingControl grid, string zoneId, string upstreamId, string faultTypeName, ref List<string> downstreamIds)
	{
		int index = 0;
		int headerRows = 3;
		downstreamIds = new List<string>();
		bool groupFound = false;
		CoordinationFaultEnum faultEnum = CoordinationFaultEnum.Undefined;
		foreach (Element item in elements)
		{
			index = elements.IndexOf(item);
			if (index < headerRows)
			{
				continue;
			}
			if (!(zoneId == grid.Table.Records[index - headerRows].GetValue("ZoneID").ToString()) || !(upstreamId == grid.Table.Records[index - headerRows].GetValue("UpstreamPD").ToString()))
			{
				if (groupFound)
				{
					break;
				}
				continue;
			}
			groupFound = true;
			string faultType = grid.Table.Records[index - headerRows].GetValue("FaultType").ToString();
			faultEnum = ParseFaultType(faultType);
			if ((tccGraph != null || !(faultType != faultTypeName)) && (tccGraph == null || faultEnum == tccGraph.FaultType))
			{
				downstreamIds.Add(grid.Table.Records[index - headerRows].GetValue("DownstreamPD").ToString());
			}
		}
	}

	/// <summary>
	/// Maps "3Ph" to Phase and "L-G" to Ground using case-sensitive ordinal comparison. Null, empty
	/// or any other text gives Undefined.
	/// </summary>
	private CoordinationFaultEnum ParseFaultType(string faultType)
	{
		if (!string.IsNullOrEmpty(faultType))
		{
			if (faultType.Equals("3Ph"))
			{
				return CoordinationFaultEnum.Phase;
			}
			if (faultType.Equals("L-G"))
			{
				return CoordinationFaultEnum.Ground;
			}
		}
		return CoordinationFaultEnum.Undefined;
	}

	private bool IsInFaultRange(GridGroupingControl grid, int colIndex, int rowIndex)
	{
		// The same CellRange, built from 4, 11 and 3, is used for every grid.
		CellRange range = new CellRange(4, 11, 3);
		return range.ContainsCell(colIndex, rowIndex);
	}

	/// <summary>
	/// Treats column header cells, and the cell at column 6, row 2, as header cells. They are
	/// tagged with the column's sort direction only while that column is expanded, and with null
	/// otherwise.
	/// </summary>
	private void ApplyHeaderCellStyle(object sender, GridTableCellStyleInfoEventArgs e)
	{
		if (e.TableCellIdentity.TableCellType == GridTableCellType.ColumnHeaderCell || (e.TableCellIdentity.ColIndex == 6 && e.TableCellIdentity.RowIndex == 2))
		{
			e.Style.CellType = "ColumnHeaderCell";
			e.Style.Tag = null;
			if (GroupExpanded[e.TableCellIdentity.ColIndex])
			{
				e.Style.Tag = GroupSortOrder[e.TableCellIdentity.ColIndex];
			}
			else
			{
				e.Style.Tag = null;
			}
		}
	}

	/// <summary>
	/// Merges vertically adjacent cells in columns 1–8 that IsSameValueInColumnGroup treats as
	/// equal for the Coordination table. From the queried row it walks up to no earlier than row 3
	/// and down to the last display element. For example, if rows 5–7 match in column 2, a query at
	/// row 6 returns rows 5 to 7.
	/// </summary>
	private void QueryCoveredRange(object sender, GridTableQueryCoveredRangeEventArgs e)
	{
		DataTable dataTable = e.Table.Engine.DataSource as DataTable;
		if (e.ColIndex < 1 || e.ColIndex > 8)
		{
			return;
		}
		if (e.RowIndex < e.Table.DisplayElements.Count)
		{
			Element element = e.Table.DisplayElements[e.RowIndex];
			if (Element.IsRecord(element))
			{
				Record record = element.GetRecord();
				int rowIndex = e.RowIndex;
				int topRow = e.RowIndex;
				int bottomRow = e.RowIndex;
				int iterCol = e.ColIndex - 1;
				// Source indexes are compared, so the check reads the DataTable rows behind each
				// record whatever the current sort order.
				int sourceIndex = record.GetSourceIndex();
				for (int i = 1; rowIndex - i > 2; i++)
				{
					Element previousElement = e.Table.DisplayElements[rowIndex - i];
					Record previousRecord = previousElement.GetRecord();
					int previousSourceIndex = previousRecord.GetSourceIndex();
					if (!IsSameValueInColumnGroup(sourceIndex, previousSourceIndex, iterCol, dataTable, AutoStarReportTableNames.Coordination))
					{
						break;
					}
					topRow--;
				}
				for (int j = 1; rowIndex + j < e.Table.DisplayElements.Count; j++)
				{
					Element nextElement = e.Table.DisplayElements[rowIndex + j];
					Record nextRecord = nextElement.GetRecord();
					int nextSourceIndex = nextRecord.GetSourceIndex();
					if (!IsSameValueInColumnGroup(sourceIndex, nextSourceIndex, iterCol, dataTable, AutoStarReportTableNames.Coordination))
					{
						break;
					}
					bottomRow++;
				}
				e.Range = GridRangeInfo.Cells(topRow, e.ColIndex, bottomRow, e.ColIndex);
				e.Handled = true;
			}
		}
	}

	/// <summary>
	/// When auto-fit is on, shows the current row's details, stores its ZoneID and refreshes the
	/// graph. Highlighting runs in every case.
	/// </summary>
	private void HandleEditCellClick(object sender, GridTableControlCellClickEventArgs e)
	{
		PruneGraphElements();
		GridGroupingControl grid = sender as GridGroupingControl;
		if (autoFit)
		{
			Element element = grid.Table.DisplayElements[grid.TableControl.CurrentCell.RowIndex];
			ShowRecordDetails(element, true);
			grid.Refresh();
			if (Element.IsRecord(element))
			{
				Record record = element.GetRecord();
				selectedId = record.GetValue("ZoneID").ToString();
			}
			UpdateTccGraph();
		}
		HighlightSelectedZones(grid, e);
	}

	/// <summary>
	/// Highlights the identifiers held in a key-column cell, which may list several separated by
	/// commas or newlines. Each identifier that ReportCache resolves to a valid DBID is highlighted
	/// in the viewer and selected alone in the graph. Returns the last DBID looked up, valid or
	/// not, or null for the row header or a non-key column.
	/// </summary>
	private DBID HighlightSelectedZones(GridGroupingControl grid, GridTableControlCellClickEventArgs e)
	{
		DBID dbId = null;
		if (e.Inner.ColIndex < 1)
		{
			return dbId;
		}
		string name = grid.TableDescriptor.VisibleColumns[e.Inner.ColIndex - 1].Name;
		name = grid.TableDescriptor.Columns[name].MappingName;
		if (name == "ID" || name == "PDID" || name == "DownstreamPD" || name == "UpstreamPD" || name == "ZoneID")
		{
			Element element = e.TableControl.Table.DisplayElements[e.Inner.RowIndex];
			if (element.IsRecord())
			{
				Record record = element.GetRecord();
				string text = record.GetValue(name).ToString();
				if (ReportCache != null)
				{
					string[] ids = text.Split(",\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
					List<DBID> list = new List<DBID>();
					foreach (string item in ids)
					{
						dbId = ReportCache.GetDBID(item);
						if (dbId.IsValid())
						{
							list.Add(dbId);
						}
					}
					if (ReportOptions != null)
					{
						ReportOptions.HighlightZone(list, new List<DBID>(), true);
					}
					if (tccGraph != null)
					{
						((ValueFormatter)tccGraph).SelectOnlyIds(list.ToArray());
						graphPanel.Invalidate();
					}
					// Focus returns to the form after the viewer and graph are updated.
					Focus();
				}
			}
		}
		return dbId;
	}

	/// <summary>
	/// Shows the entered control's AccessibleDescription as host status text; OnChildLeave clears
	/// it again.
	/// </summary>
	private void OnChildEnter(object sender, EventArgs e)
	{
		Control control = sender as Control;
		if (ReportCache != null && control != null)
		{
			ReportCache.UpdateStatusText(control.AccessibleDescription);
		}
	}

	private void OnChildLeave(object sender, EventArgs e)
	{
		if (ReportCache != null)
		{
			ReportCache.UpdateStatusText(string.Empty);
		}
	}

	/// <summary>
	/// ReportOptions and ReportCache are the viewer and lookup hosts used for highlighting and
	/// closing. These accessors only read or replace them.
	/// </summary>
	public IStarViewHost GetViewer()
	{
		return ReportOptions;
	}

	public void SetViewer(IStarViewHost viewer)
	{
		ReportOptions = viewer;
	}

	public IAppHost GetElementLookup()
	{
		return ReportCache;
	}

	public void SetElementLookup(IAppHost lookup)
	{
		ReportCache = lookup;
	}

	/// <summary>
	/// Notifies the viewer host, if one is set, that the results viewer has closed.
	/// </summary>
	private void OnResultsViewerClosed(object sender, FormClosedEventArgs e)
	{
		if (ReportOptions != null)
		{
			ReportOptions.ResultsViewerClosing();
		}
	}

	/// <summary>
	/// Jumps from a clicked cell to the matching record in a type-specific tab. Only cells inside
	/// one of GetCellRanges(grid) count. The row's Type is used if it is a damage element name;
	/// otherwise its ZoneType is used and the target becomes its ZoneID.
	/// </summary>
	private void SelectMatchingRecord(object sender, GridTableControlCellClickEventArgs e)
	{
		PruneGraphElements();
		GridGroupingControl grid = sender as GridGroupingControl;
		DataTable dataTable = grid.DataSource as DataTable;
		if (e.Inner.ColIndex < 1)
		{
			return;
		}
		List<CellRange> ranges = GetCellRanges(grid);
		bool inRange = false;
		foreach (CellRange range in ranges)
		{
			if (range.ContainsCell(e.Inner.ColIndex, e.Inner.RowIndex))
			{
				inRange = true;
			}
		}
		if (inRange && e.Inner.RowIndex < e.TableControl.Table.DisplayElements.Count)
		{
			Element element = e.TableControl.Table.DisplayElements[e.Inner.RowIndex];
			if (Element.IsRecord(element))
			{
				Record record = element.GetRecord();
				int sourceIndex = record.GetSourceIndex();
				string typeName = dataTable.Rows[sourceIndex]["Type"].ToString();
				bool useZone = false;
				if (!AutoStarDefaultData.DamageElementNames.ContainsValue(typeName))
				{
					typeName = dataTable.Rows[sourceIndex]["ZoneType"].ToString();
					useZone = true;
				}
				int tabIndex = 0;
				if (AutoStarDefaultData.DamageElementNames.ContainsValue(typeName))
				{
					switch (AutoStarDefaultData.GetDamageElementKey(typeName))
					{
					default:
						tabIndex = 0;
						break;
					case DamageElementType.Bus:
						tabIndex = 1;
						break;
					case DamageElementType.Cable:
					case DamageElementType.TransmissionLine:
						tabIndex = 2;
						break;
					case DamageElementType.Generator:
						tabIndex = 3;
						break;
					case DamageElementType.StaticLoad:
					case DamageElementType.LumpedLoad:
						tabIndex = 4;
						break;
					case DamageElementType.SynchronousMotor:
					case DamageElementType.InductionMotor:
						tabIndex = 5;
						break;
					case DamageElementType.Transformer2W:
					case DamageElementType.Transformer3W:
						tabIndex = 6;
						break;
					}
				}
				// When the type gives no tab, RowCounts keyed by ZoneID supplies one. A missing
				// key leaves 0, and tab 0 is not searched.
				if (tabIndex == 0)
				{
					string key = dataTable.Rows[sourceIndex]["ZoneID"].ToString();
					RowCounts.TryGetValue(key, out tabIndex);
				}
				string targetId = dataTable.Rows[sourceIndex]["ID"].ToString();
				if (useZone)
				{
					targetId = dataTable.Rows[sourceIndex]["ZoneID"].ToString();
				}
				GridGroupingControl targetGrid = GetGridByIndex(tabIndex);
				bool found = false;
				if (targetGrid != null && tabIndex != 0)
				{
					int recordIndex = 0;
					foreach (Record targetRecord in targetGrid.Table.Records)
					{
						// A record matches when it has no ID and its ZoneID equals targetId, or no
						// ZoneID and its ID equals targetId. The first match becomes current.
						if (targetRecord.GetValue("ID") == null && targetRecord.GetValue("ZoneID").ToString() == targetId || targetRecord.GetValue("ZoneID") == null && targetRecord.GetValue("ID").ToString() == targetId)
						{
							targetRecord.SetCurrent();
							// recordIndex counts records, not display rows, and is used as the top
							// row index.
							targetGrid.TableControl.TopRowIndex = recordIndex;
							found = true;
							break;
						}
						recordIndex++;
					}
					if (found)
					{
						targetGrid.Refresh();
					}
				}
				if (found)
				{
					// The tab switches only after a match. Curves load only when an evaluation
					// graph exists and ElementsByTable has the id.
					reportTabs.SelectedIndex = tabIndex;
					if (hasEvaluationGraph && ElementsByTable.ContainsKey(targetId))
					{
						LoadCurvesForElement(targetId, true);
						if (!autoFit)
						{
							SetPanelExpanded(!autoFit);
						}
					}
				}
			}
		}
		HighlightSelectedZones(grid, e);
	}

	/// <summary>
	/// On mouse-up after a column resize, any width under 22 pixels is raised to 22, and the
	/// horizontal scrollbar is set to automatic.
	/// </summary>
	private void OnColumnResizing(object sender, GridTableControlResizingColumnsEventArgs e)
	{
		if (e.Inner.Reason == GridResizeCellsReason.MouseUp)
		{
			if (e.Inner.Width < 22)
			{
				e.Inner.Width = 22;
			}
			e.TableControl.HScrollBehavior = GridScrollbarMode.Automatic;
		}
	}
}
