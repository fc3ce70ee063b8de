/*
 * Builds string keys that name a saved graph layout from the report tab, the selected record's ID
 * and, on the coordination tab, the fault type, shift flag and downstream device, then uses them
 * to save and look up graph properties on tccGraph. PruneGraphElements builds the key from stored
 * selection state, saves the graph properties under it and strips transient elements from them.
 * LoadGraphProperties builds the key from the live grid selection and points the graph at a
 * matching saved entry. The rest merges grid cells whose leading columns repeat, records the
 * selected ID per grid, and handles status tips, resizing, button toggles, the export timer and
 * disposal.
 */
using RenvaRex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;

using LorraTix;

namespace FenbeRex
{
    public partial class AutoStarReportForm : Form
    {
        /// <summary>
        /// Returns "&lt;table&gt;TAB&lt;id&gt;ZONE", for example "GeneralTAB42ZONE" for record 42,
        /// and on the coordination tab appends fault key, shift flag and downstream device, such as
        /// "...ZONE" + faultKey + "TrueSHIFT" + "&lt;pd&gt;DOWNSTREAM". An empty string means no
        /// usable key, and both callers then skip saving or loading.
        /// </summary>
        private string BuildReportKey(bool useSavedState = true, bool shift = false)
        {
            AutoStarReportTableNames table;
            if (useSavedState)
            {
                if (CoordinationTabPage == null)
                {
                    table = AutoStarReportTableNames.General;
                }
                else
                {
                    // The enum value is the tab's position in reportTabs, so enum values must
                    // follow tab order.
                    table = (AutoStarReportTableNames)reportTabs.TabPages.IndexOf(CoordinationTabPage);
                }
            }
            else
            {
                table = GetSelectedReportTable();
            }

            string key;
            if (useSavedState)
            {
                key = table.ToString("g") + "TAB" + selectedId + "ZONE";
            }
            else
            {
                GridGroupingControl grid = GetSelectedGrid();
                string id = string.Empty;
                if (grid.Table != null && grid.Table.CurrentRecord != null)
                {
                    // The coordination table and the enum's zero value are keyed by ZoneID, and
                    // every other table by ID, which matches the columns RememberCurrentKey reads.
                    if (table != AutoStarReportTableNames.Coordination && table != default(AutoStarReportTableNames))
                    {
                        id = grid.Table.CurrentRecord.GetValue("ID").ToString();
                    }
                    else
                    {
                        id = grid.Table.CurrentRecord.GetValue("ZoneID").ToString();
                    }
                }
                if (string.IsNullOrEmpty(id))
                {
                    return string.Empty;
                }
                key = table.ToString("g") + "TAB" + id + "ZONE";
            }

            if (table == AutoStarReportTableNames.Coordination)
            {
                if (useSavedState)
                {
                    // The saved-state path takes fault key and shift from the graph's own state
                    // instead of the grid row.
                    key += tccGraph.FaultKey(true);
                    key = key + tccGraph.AutoStarShift + "SHIFT";
                    string downstream = tccGraph.DownStreamElementKey();
                    // When the graph reports no downstream element, the current grid row's
                    // DownstreamPD value is used, with the same suffix format.
                    if (string.IsNullOrEmpty(downstream))
                    {
                        GridGroupingControl grid = GetSelectedGrid();
                        if (grid != null && grid.TableControl.HasTable && grid.TableControl.Table.HasCurrentRecord)
                        {
                            downstream = grid.TableControl.Table.CurrentRecord["DownstreamPD"] + "DOWNSTREAM";
                        }
                    }
                    if (string.IsNullOrEmpty(downstream))
                    {
                        return string.Empty;
                    }
                    key += downstream;
                    return key;
                }

                GridGroupingControl current = GetSelectedGrid();
                if (current != null && current.TableControl.CurrentCell != null)
                {
                    if (current.TableControl.Table.HasCurrentRecord)
                    {
                        string faultType = current.TableControl.Table.CurrentRecord["FaultType"].ToString();
                        // With ReverseFaultKey set, "3Ph" becomes "L-G" and any other value
                        // becomes "3Ph".
                        if (tccGraph.ReverseFaultKey)
                        {
                            faultType = faultType.Equals("3Ph") ? "L-G" : "3Ph";
                        }
                        faultType += "FAULT";
                        string faultKey = tccGraph.FaultKey(false);
                        // Chooses between the graph's fault key and the one taken from the current
                        // row, so the same row can map to different saved layouts.
                        if (tccGraph.UseCurrentRecordFaultKey)
                        {
                            faultKey = faultType;
                        }
                        key += faultKey;
                        key = key + shift.ToString() + "SHIFT";
                        key = key + current.TableControl.Table.CurrentRecord["DownstreamPD"] + "DOWNSTREAM";
                        // Stores the shift and fault key that went into this key on the graph as
                        // its previous-load values.
                        tccGraph.PreviousLoadAutoStarShift = shift;
                        tccGraph.PreviousLoadFaultKey = faultKey;
                        return key;
                    }
                    return string.Empty;
                }
                return string.Empty;
            }
            return key;
        }

        /// <summary>
        /// Saves the current graph properties under the stored-state key and then removes
        /// crosshairs, time measurements and child elements other than fault arrows from the
        /// graph's properties. It does nothing when there is no graph or no key.
        /// </summary>
        private void PruneGraphElements()
        {
            if (tccGraph == null)
            {
                return;
            }
            string key = BuildReportKey(true, tccGraph.AutoStarShift);
            if (string.IsNullOrEmpty(key))
            {
                return;
            }
            tccGraph.GraphPropertiesSave(key, tccGraph.GetGraphProperties());

            // IDs are gathered first and removed after the loop, because changing the dictionary
            // while it is being enumerated would break the enumeration.
            List<DBID> removedIds = new List<DBID>();
            foreach (DictionaryEntry entry in tccGraph.GetGraphProperties().m_GraphElementProps.m_GraphElementProps)
            {
                CGraphElementProperties props = entry.Value as CGraphElementProperties;
                if (props == null)
                {
                    continue;
                }
                if (props.m_ElementType == typeof(Crosshair) || props.m_ElementType == typeof(CTimeMeasurement))
                {
                    removedIds.Add(entry.Key as DBID);
                }
                else if (props.m_ChildProps != null)
                {
                    // This list holds the children to delete, namely every child that is not a
                    // CFaultArrow, so only fault arrows remain under each element.
                    List<CGraphElementProperties> children = new List<CGraphElementProperties>();
                    foreach (CGraphElementProperties child in props.m_ChildProps)
                    {
                        if (child.m_ElementType != typeof(CFaultArrow))
                        {
                            children.Add(child);
                        }
                    }
                    if (children != null && 0 < children.Count)
                    {
                        foreach (CGraphElementProperties removed in children)
                        {
                            props.m_ChildProps.Remove(removed);
                        }
                    }
                }
            }

            foreach (DBID id in removedIds)
            {
                // Each ID is removed from both the property table and the order list so the two
                // stay consistent.
                tccGraph.GetGraphProperties().m_GraphElementProps.m_GraphElementProps.Remove(id);
                tccGraph.GetGraphProperties().m_GraphElementProps.m_GraphElementOrder.Remove(id);
            }
        }

        /// <summary>
        /// Clears GraphPropertiesLoadKey unless a key built from the live selection already has a
        /// saved entry. An empty key always clears it.
        /// </summary>
        private void LoadGraphProperties(bool shift = false)
        {
            if (tccGraph == null)
            {
                return;
            }
            string key = BuildReportKey(false, shift);
            if (!string.IsNullOrEmpty(key) && tccGraph.SavedGraphProperties.ContainsKey(key))
            {
                tccGraph.GraphPropertiesLoadKey = key;
                return;
            }
            tccGraph.GraphPropertiesLoadKey = string.Empty;
        }

        /// <summary>
        /// Covered-range handler that merges a cell vertically with neighbouring records whose
        /// values match in every column from 2 up to this one. For example, if rows 5 to 7 agree in
        /// columns 2 and 3, a query at row 6, column 3 yields a range from row 5 to row 7 in column
        /// 3.
        /// </summary>
        private void ExtendCoveredRange2(object sender, GridTableQueryCoveredRangeEventArgs e)
        {
            // Columns below 2 and beyond the descriptor's column count are left unmerged.
            if (e.ColIndex < 2 || e.ColIndex > GeneralGrid.TableDescriptor.Columns.Count)
            {
                return;
            }
            DisplayElementsInTableCollection elements = e.Table.DisplayElements;
            if (e.RowIndex >= elements.Count)
            {
                return;
            }
            Element element = elements[e.RowIndex];
            if (!Element.IsRecord(element))
            {
                return;
            }
            Record record = element.GetRecord();
            int row = e.RowIndex;
            int top = e.RowIndex;
            int bottom = e.RowIndex;
            // The upward scan stops before row index 1, so merged ranges never reach that row. A
            // non-record element, such as a group caption, also ends the range.
            for (int offset = 1; row - offset > 1; offset++)
            {
                Element previous = elements[row - offset];
                if (!Element.IsRecord(previous))
                {
                    break;
                }
                if (!RowsMatchUpToColumn(e.ColIndex, record, previous.GetRecord()))
                {
                    break;
                }
                top--;
            }
            for (int offset = 1; row + offset < elements.Count; offset++)
            {
                Element next = elements[row + offset];
                if (!Element.IsRecord(next))
                {
                    break;
                }
                if (!RowsMatchUpToColumn(e.ColIndex, record, next.GetRecord()))
                {
                    break;
                }
                bottom++;
            }
            e.Range = GridRangeInfo.Cells(top, e.ColIndex, bottom, e.ColIndex);
            e.Handled = true;
        }

        private bool RowsMatchUpToColumn(int colIndex, Record first, Record second)
        {
            // Column 1 or lower never counts as a match, so the first column is never merged.
            if (colIndex <= 1)
            {
                return false;
            }
            for (int col = 2; col <= colIndex; col++)
            {
                // The grid column index is one greater than the descriptor column index, which is
                // why col - 1 is used.
                string mappingName = GeneralGrid.TableDescriptor.Columns[col - 1].MappingName;
                if (first.GetValue(mappingName).ToString() != second.GetValue(mappingName).ToString())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Records the key value of the newly selected record per grid in selectedRecordIds. The
        /// coordination and general grids use ZoneID, and the other grids use ID.
        /// </summary>
        private void RememberCurrentKey(object sender, GridTableControlCurrentCellMovedEventArgs e)
        {
            GridGroupingControl grid = sender as GridGroupingControl;
            Element element = grid.Table.DisplayElements[grid.TableControl.CurrentCell.RowIndex];
            if (Element.IsRecord(element))
            {
                Record record = element.GetRecord();
                string keyColumn = "ID";
                if (grid == coordinationGrid || grid == GeneralGrid)
                {
                    keyColumn = "ZoneID";
                }
                selectedRecordIds[grid] = record.GetValue(keyColumn).ToString();
            }
        }

        public void SetStatusText(string messageText)
        {
            EmptyLabel.Text = messageText;
        }

        internal void OnGraphPanelResize(object sender, System.EventArgs e)
        {
            // The plot is resized to the panel only when autoFit is on.
            if (autoFit && tccGraph != null)
            {
                ((ValueFormatter)tccGraph).SetPlotSize(graphPanel.Size);
            }
        }

        /// <summary>
        /// Opens the rulebook editor on its tab 2 when report tab 7 is selected and on its tab 1
        /// otherwise. Without a rule set no dialog is shown, but the editor is still disposed.
        /// </summary>
        private void OpenRulebookEditor(object sender, EventArgs e)
        {
            RulebookEditor editor = new RulebookEditor(true, true);
            editor.StaticCallbacks = new StaticCallbackSet(ReportCache);
            if (LordelinRuleSet != null)
            {
                editor.Rule = LordelinRuleSet;
                if (reportTabs.SelectedIndex == 7)
                {
                    editor.TabControl.SelectedIndex = 2;
                }
                else
                {
                    editor.TabControl.SelectedIndex = 1;
                }
                editor.ShowDialog(this);
            }
            editor.Dispose();
        }

        private void OnConfirmButtonClick(object sender, EventArgs e)
        {
            // LawnGreen marks the state as already evaluated, so ReEvaluate runs only when the
            // highlight button is not yet green.
            if (ReportOptions != null && HighlightButton.BackColor != Color.LawnGreen)
            {
                ReportOptions.ReEvaluate();
            }
            ((Control)sender).BackColor = Color.LawnGreen;
        }

        /// <summary>
        /// Switches ApplyButton between image 0 and image 1. Switching to 1 hides the highlight
        /// button, runs any pending re-evaluation and marks it green. Switching back to 0 shows it
        /// again.
        /// </summary>
        private void OnToggleButtonClick(object sender, EventArgs e)
        {
            if (ApplyButton.ImageIndex == 0)
            {
                ApplyButton.ImageIndex = 1;
                HighlightButton.Visible = false;
                if (ReportOptions != null && HighlightButton.BackColor != Color.LawnGreen)
                {
                    ReportOptions.ReEvaluate();
                }
                HighlightButton.BackColor = Color.LawnGreen;
                return;
            }
            ApplyButton.ImageIndex = 0;
            HighlightButton.Visible = true;
        }

        private void OnSaveTimerTick(object sender, EventArgs e)
        {
            // The timer is disabled first so the export runs once: the workbook is saved, closed,
            // and its engine disposed.
            RefreshTimer.Enabled = false;
            Workbook.SaveAs(ExportFileName);
            Workbook.Close();
            XlsEngine.Dispose();
        }

        private void ShowColumnTip(object sender, GridTableControlCellMouseEventArgs e)
        {
            GridGroupingControl grid = sender as GridGroupingControl;
            if (ReportCache == null || grid == null)
            {
                return;
            }
            int colIndex = e.Inner.ColIndex;
            // Only grid columns 1 through 12 show their header tip text in the status bar. Any
            // other column clears the status text.
            if (colIndex >= 1 && colIndex <= 12)
            {
                ReportCache.UpdateStatusText(grid.TableDescriptor.Columns[colIndex - 1].Appearance.ColumnHeaderCell.CellTipText);
                return;
            }
            ReportCache.UpdateStatusText("");
        }

        private void ClearStatusText(object sender, GridTableControlCellMouseEventArgs e)
        {
            if (ReportCache != null)
            {
                ReportCache.UpdateStatusText(string.Empty);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on an explicit dispose, not when finalizing.
            if (disposing && Components != null)
            {
                Components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
