namespace FenbeRex
{
using RenvaRex;
    using LorraTix;
    using Syncfusion.Grouping;
    using Table = Syncfusion.Grouping.Table;
    using Syncfusion.Windows.Forms;
    using Syncfusion.Windows.Forms.Grid;
    using Syncfusion.Windows.Forms.Grid.Grouping;
    using Syncfusion.Windows.Forms.Tools;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class AutoStarReportForm : Form
    {
        protected void BuildGraphCaches()
        {
            ElementsByCategory.Clear();
            ElementsByTable.Clear();
            ElementsByZone.Clear();
            ElementsByBus.Clear();
            IdSetsByKey.Clear();
            ElementsByLoad.Clear();
            DisplayNames.Clear();
            ElementsByFault.Clear();
            ElementGroups.Clear();

            foreach (AutoStarReportTableNames ReportTableNameKey in resultTables.Keys)
            {
                string prevZoneId = String.Empty;
                string currDnPd = String.Empty;
                Dictionary<int, List<CGraphElement>> upPdList = new Dictionary<int, List<CGraphElement>>();
                Dictionary<int, List<CGraphElement>> dnPdList = new Dictionary<int, List<CGraphElement>>();
                switch (ReportTableNameKey)
                {
                    case AutoStarReportTableNames.Coordination:
                        CoordinationTable cTable = resultTables[ReportTableNameKey] as CoordinationTable;
                        if (cTable != null && cTable.Count != 0)
                        {
                            // Sort the coordintation results in the coordination results datatable by complicated criteria:
                            //   - primary: ZoneID
                            //   - secondary: FaultLocation
                            //   - tertiary: Group
                            cTable.Sort();
                            prevZoneId = String.Empty;
                            currDnPd = String.Empty;
                            string currUpPd = String.Empty;

                            //Get data and iterate through coordination result table
                            foreach (CoordinationResult ccResult in cTable)
                            {
                                // Get id of the current zone - useful for hashing
                                string thisZoneId = ccResult.ZoneID;

                                // See if the current row represents the beginning of a new zone.  If so, perform some initialization too.
                                if (prevZoneId != thisZoneId && !ElementsByFault.ContainsKey(thisZoneId))
                                {
                                    CGraphElement zoneElement = GraphSource.GetGraphElement(thisZoneId);
                                    if (zoneElement == null)
                                    {
                                        continue;
                                    }
                                    // Start up a new zone das'n.
                                    ElementsByFault.Add(thisZoneId, new List<CGraphElement>());
                                    ElementsByFault[thisZoneId].Add(zoneElement);
                                    // Create the list of diff tcc groups
                                    ElementGroups.Add(thisZoneId, new List<List<CGraphElement>>());

                                    // Add tcc block to inter-tcc list, if there is one to add.
                                    if (ElementGroups.ContainsKey(prevZoneId))
                                    {
                                        foreach (int key in upPdList.Keys)
                                        {
                                            List<CGraphElement> upList = upPdList[key];
                                            ElementGroups[prevZoneId].Add(upList);
                                        }
                                        upPdList.Clear();

                                        foreach (int key in dnPdList.Keys)
                                        {
                                            List<CGraphElement> dnList = dnPdList[key];
                                            ElementGroups[prevZoneId].Add(dnList);
                                        }
                                        dnPdList.Clear();
                                    }
                                }

                                // Fill data structures for normal locations (not integrated functions)
                                if (currDnPd != ccResult.DownStreamPD && String.Empty != ccResult.DownStreamPD)
                                {
                                    // split coordination table downstream pd into several lines
                                    string[] ItemIDs = ccResult.DownStreamPD.Split(",\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                                    // Create the diff tcc group if it doesn't exist
                                    if (!dnPdList.ContainsKey(ccResult.Group))
                                    {
                                        dnPdList.Add(ccResult.Group, new List<CGraphElement>());
                                    }

                                    // For each downstream PD, find the tcc and get the element object.  Store off element and repeate for each downstream PD
                                    foreach (string itemID in ItemIDs)
                                    {
                                        CGraphElement downstreamElement = GraphSource.GetGraphElement(itemID);
                                        if (downstreamElement != null)
                                        {
                                            if (!ElementsByFault[thisZoneId].Contains(downstreamElement))
                                            {
                                                ElementsByFault[thisZoneId].Add(downstreamElement);
                                            }
                                            dnPdList[ccResult.Group].Add(downstreamElement);
                                        }
                                    }
                                }

                                if (currUpPd != ccResult.UpStreamPD && String.Empty != ccResult.UpStreamPD)
                                {
                                    // split coordination table upstream pd into several lines
                                    string[] ItemIDs = ccResult.UpStreamPD.Split(",\n".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

                                    // Create the diff tcc group if it doesn't exist
                                    if (!upPdList.ContainsKey(ccResult.Group))
                                    {
                                        upPdList.Add(ccResult.Group, new List<CGraphElement>());
                                    }

                                    // For each upstream, find the tcc and get the element object. Store off element and repeate for each upstream PD.
                                    foreach (string itemID in ItemIDs)
                                    {
                                        CGraphElement upstreamElement = GraphSource.GetGraphElement(itemID);
                                        if (upstreamElement != null)
                                        {
                                            if (!ElementsByFault[thisZoneId].Contains(upstreamElement))
                                            {
                                                ElementsByFault[thisZoneId].Add(upstreamElement);
                                            }
                                            upPdList[ccResult.Group].Add(upstreamElement);
                                        }
                                    }
                                }

                                // Last of all store off the current values to compare with next time through the list
                                prevZoneId = thisZoneId;
                                currDnPd = ccResult.DownStreamPD;
                                currUpPd = ccResult.UpStreamPD;
                            }
                            // OK, we got to the end of the list. 
                            if (ElementGroups.ContainsKey(prevZoneId))
                            {
                                // Add the last tcc block to inter-tcc list, if there is one to add.
                                foreach (int key in upPdList.Keys)
                                {
                                    List<CGraphElement> upList = upPdList[key];
                                    ElementGroups[prevZoneId].Add(upList);
                                }
                                upPdList.Clear();

                                foreach (int key in dnPdList.Keys)
                                {
                                    List<CGraphElement> dnList = dnPdList[key];
                                    ElementGroups[prevZoneId].Add(dnList);
                                }
                                dnPdList.Clear();
                            }
                        }
                        break;
                    case AutoStarReportTableNames.General:
                        GeneralTable gTable = resultTables[ReportTableNameKey] as GeneralTable;
                        if (gTable != null)
                        {
                            // Want final table to be sorted by ZoneID, but don't want graphing tool sorting on first column.
                            gTable.Sort();
                            prevZoneId = String.Empty;
                            String prevDeviceID = String.Empty;
                            foreach (GeneralResult gResult in gTable)
                            {
                                // Get the zone ID so we can organize anon objects by zone
                                string currZoneId = gResult.ZoneID;
                                // Start up a new zone, if we need to
                                if (prevZoneId != currZoneId && !ElementsByCategory.ContainsKey(currZoneId))     // if this is the first item in the zone, then create a map to store it
                                {
                                    ElementsByCategory.Add(currZoneId, new List<CGraphElement>());
                                }
                                // Get tne id of the current element.  Only need to process a zone/element combo once.
                                string currDevice = gResult.ElementID;
                                if (prevDeviceID != currDevice)     // If this is the first item in the zone, then need to create a map to store it
                                {
                                    CGraphElement equipment = GraphSource.GetGraphElement(currDevice);
                                    if (equipment != null)
                                    {
                                        if (!ElementsByCategory[currZoneId].Contains(equipment))
                                        {
                                            ElementsByCategory[currZoneId].Add(equipment);
                                        }
                                        if (!ElementsByTable.ContainsKey(currDevice))
                                        {
                                            ElementsByTable.Add(currDevice, new List<CGraphElement>());
                                            ElementsByTable[currDevice].Add(equipment);
                                        }
                                    }
                                    if (!DisplayNames.ContainsKey(currDevice))
                                    {
                                        DisplayNames.Add(currDevice, currZoneId);
                                    }
                                }
                                // Last of all store off the current values to compare with next time through the list
                                prevZoneId = currZoneId;
                                prevDeviceID = currDevice;
                            }
                        }

                        break;
                    case AutoStarReportTableNames.Bus:
                    case AutoStarReportTableNames.CableLine:
                    case AutoStarReportTableNames.Generator:
                    case AutoStarReportTableNames.Load:
                    case AutoStarReportTableNames.Motor:
                    case AutoStarReportTableNames.Transformer:

                        ProtectionResultTable prTable = resultTables[ReportTableNameKey] as ProtectionResultTable;
                        prTable.Sort();
                        prevZoneId = String.Empty;
                        String prevEquipmentID = String.Empty;
                        foreach (ProtectionResult pResult in prTable)
                        {
                            // Protected equipment organized by unique piece of equipment
                            string currEquipmentRef = pResult.ElementID;
                            if (prevEquipmentID != currEquipmentRef)     // If this is the first item in the zone, then need to create a map to store it
                            {
                                CGraphElement equipment = GraphSource.GetGraphElement(currEquipmentRef);
                                if (equipment == null)
                                {
                                    continue;
                                }

                                if (!ElementsByTable.ContainsKey(currEquipmentRef))
                                {
                                    ElementsByTable.Add(currEquipmentRef, new List<CGraphElement>());
                                    ElementsByTable[currEquipmentRef].Add(equipment);
                                }

                                if (!ValuesByDevice.ContainsKey(equipment.DBID))
                                {
                                    ValuesByDevice.Add(equipment.DBID, new Dictionary<String, float>());
                                }
                                ValuesByDevice[equipment.DBID][currEquipmentRef] = pResult.MaximumFault;
                            }

                            if (ReportTableNameKey == AutoStarReportTableNames.Transformer && pResult.ProtectionType == "Inrush")
                            {
                                TransformerDamageSide damageSide = TransformerDamageSide.Primary;
                                string damageSideString = ExtractBaseName(pResult.Location);
                                TransformerDamageSide damageSideTemp;
                                if (Enum.TryParse(damageSideString, out damageSideTemp))
                                {
                                    damageSide = damageSideTemp;
                                }
                                DamageSideByName[pResult.ElementID] = damageSide;
                            }

                            // Protective Device organzied by uniqe PD
                            string currPDRef = pResult.ProtectiveDeviceID;
                            if (prevZoneId != currPDRef.Trim() && currPDRef.Trim() != String.Empty)     // If this is the first item in the zone, then need to create a map to store it
                            {
                                CGraphElement pdItem = GraphSource.GetGraphElement(currPDRef);
                                if (pdItem == null)
                                {
                                    continue;
                                }

                                if (!ValuesByDevice.ContainsKey(pdItem.DBID))
                                {
                                    ValuesByDevice.Add(pdItem.DBID, new Dictionary<String, float>());
                                }
                                ValuesByDevice[pdItem.DBID][currEquipmentRef] = pResult.MaximumFault;

                                if (!ElementsByTable[currEquipmentRef].Contains(pdItem))
                                {
                                    ElementsByTable[currEquipmentRef].Add(pdItem);
                                }

                                // Ensure the protective device gets added to the correct zone
                                if (DisplayNames.ContainsKey(currEquipmentRef))
                                {
                                    String zoneId = DisplayNames[currEquipmentRef];
                                    if (!ElementsByCategory[zoneId].Contains(pdItem))
                                    {
                                        ElementsByCategory[zoneId].Add(pdItem);
                                    }
                                }

                                if (pResult.ProtectiveDeviceType == ResourceText.GetText("Contactor"))
                                {
                                    continue;
                                }

                                // only loads, buses and cables have utility, load and source designations in the denim dimension
                                if (ReportTableNameKey == AutoStarReportTableNames.Bus || ReportTableNameKey == AutoStarReportTableNames.CableLine)
                                {
                                    string location = pResult.Location;
                                    if (location == ResourceText.GetText("OtiGr_Main") || 
                                        location == ResourceText.GetText("OtiGr_Source") || location == "")
                                    {
                                        // main or source buses
                                        // inbetween the two buses, denim curves for mains are positioned just to the left of the bus
                                        AddElementToGroup(ElementsByZone, currEquipmentRef, pdItem);
                                    }
                                    else if (location == ResourceText.GetText("OtiGr_Load") || location == ResourceText.GetText("OtiGr_Tie"))
                                    {
                                        // load and tie buses
                                        // inbetween the two buses, denim curves for loads are positioned just to the right of the bus
                                        AddElementToGroup(ElementsByBus, currEquipmentRef, pdItem);
                                    }
                                }
                                // only transformers have primary, secondary and tertiary designations in the denim dimension
                                else if (ReportTableNameKey == AutoStarReportTableNames.Transformer)
                                {
                                    // denim curve xml name is concatenated with the denim dimension so that no two denim curves clobber.
                                    string denimElement = StripFaultSuffix(pResult.Location);
                                    string primaryTertiaryConcatenation = String.Format("{0}%%{1}", currEquipmentRef, denimElement);
                                    HashSet<string> denimElements;
                                    if (!IdSetsByKey.TryGetValue(currEquipmentRef, out denimElements))
                                    {
                                        denimElements = new HashSet<string>();
                                        IdSetsByKey[currEquipmentRef] = denimElements;
                                    }
                                    if (!denimElements.Contains(primaryTertiaryConcatenation))
                                    {
                                        denimElements.Add(primaryTertiaryConcatenation);
                                    }
                                    AddElementToGroup(ElementsByLoad, primaryTertiaryConcatenation, pdItem);
                                }
                                // since this is not a bus, we know we need to store open_end denims
                                // (either utility, load or source incoming are all the same for denim purposes(open end))
                                else if (ReportTableNameKey == AutoStarReportTableNames.Motor || ReportTableNameKey == AutoStarReportTableNames.Load)
                                {
                                    AddElementToGroup(ElementsByZone, currEquipmentRef, pdItem);
                                }
                                else if (ReportTableNameKey == AutoStarReportTableNames.Generator)
                                {
                                    AddElementToGroup(ElementsByBus, currEquipmentRef, pdItem);
                                }
                            }
                            prevZoneId = currPDRef.Trim();
                            prevEquipmentID = currEquipmentRef;
                        }
                        break;
                }
            }
        }

        private static void AddElementToGroup(Dictionary<string, List<CGraphElement>> denims, string id, CGraphElement pdItem)
        {
            if (!denims.ContainsKey(id))
            {
                denims.Add(id, new List<CGraphElement>());
            }
            if (!denims[id].Contains(pdItem))
            {
                denims[id].Add(pdItem);
            }
        }



        /// <summary>
        /// Function calculating the tabpage index of the current element based on the element type.
        /// 
        /// Returns the tabpage index of the current element
        /// </summary>
        /// <param name="elementID"></param>
        /// <returns></returns>
        private int FindReportTableIndex(string elementID)
        {
            int i;
            for (i = 1; i < resultTables.Count - 1; i++)  //skip coordination and general table index
            {
                DataTable tempTbl = resultTables[(AutoStarReportTableNames)i].GetViewerRows(true, false);
                foreach (DataRow dr in tempTbl.Rows)
                {
                    if (0 < dr.ItemArray.Length && dr[0].ToString() == elementID)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        public void UncheckButtonA()
        {
            PrintButton.Checked = false;
        }
        public void UncheckButtonC()
        {
            SettingsButton.Checked = false;
        }

        public void UncheckButtonB()
        {
            RefreshButton.Checked = false;
        }

        public void SetIntegrateEnabled(bool bEnable)
        {
            ZoomInButton.Enabled = bEnable;
        }

        public void SetIntegrationState(bool bEnable)
        {
            if(bEnable)
            {
                ZoomInButton.Image = ToolImages.Images["Integrated"];
                ZoomInButton.Checked = ZoomInButton.Enabled;
                return;
            }
            ZoomInButton.Image = ToolImages.Images["Unintegrated"];
            ZoomInButton.Checked = false;
        }

        private void OnRedrawClicked(object sender, System.EventArgs e)
        {
            RedrawCombinedCurves();
        }

        public void RedrawCombinedCurves()
        {
            if (tccGraph != null)
            {
                tccGraph.DoCombinedCurves();
            }
        }

        private void OnFaultSelectionChanged(object sender, System.EventArgs e)
        {
            GridGroupingControl ggc = GetSelectedGrid();
            if (null != tccGraph)
            {
                PruneGraphElements();
                if (ggc == coordinationGrid && ((Table)ggc.Table).CurrentRecord != null)  // if we're on an anonymous row get the location, else get it off the history collection
                {
                    Element e1 = ((RuntimeElementsInTableCollection)((Table)ggc.TableControl.Table).DisplayElements)[((Element)((Table)ggc.Table).CurrentRecord).GetRowIndex()];
                    Record current = e1.GetRecord();
                    string tableLocation = (current["FaultType"]).ToString() == "3Ph" ? "Phase" : "Ground";
                    if (tableLocation == tccGraph.indentifyFaultType())
                    {
                        tccGraph.ReverseFaultKey = true;
                    }
                    else
                    {
                        tccGraph.ReverseFaultKey = false;
                        tccGraph.UseCurrentRecordFaultKey = true;
                    }
                }

                LoadGraphProperties(tccGraph.AutoStarShift);

                bool IsReplot = tccGraph.HasSavedGraphProperties();

                if (tccGraph.FaultType == CoordinationFaultEnum.Phase)
                {
                    ZoomOutButton.Image = ToolImages.Images["Ground"];
                    tccGraph.FaultType = CoordinationFaultEnum.Ground;
                }
                else
                {
                    ZoomOutButton.Image = ToolImages.Images["Phase"];
                    tccGraph.FaultType = CoordinationFaultEnum.Phase;
                }
                if (!IsReplot)
                {
                    tccGraph.DoForceLabelPositionUpdate();
                }
                else
                {                    
                    tccGraph.Invalidate();
                }
            }

            // This call is necessary to keep the newly loaded graph in sync with CombinedCurvesEnable
            if (null != tccGraph)
            {
                bool combinedCurvesEnable = tccGraph.CombinedCurvesEnable;
                if (null != tccGraph.SelectedElements)
                {
                    tccGraph.SelectedElements.ClearAllGraphElements();
                }
                tccGraph.CombinedCurvesEnable = combinedCurvesEnable;
            }
            coordinationGrid.Refresh();

        }

        private void SetFaultType(CoordinationFaultEnum type)
        {
            faultType = type;
            if (null != tccGraph)
            {
                if (tccGraph.FaultType != type)
                {
                    tccGraph.ReverseFaultKey = false;
                }
                if (CoordinationFaultEnum.Phase == type)
                {
                    ZoomOutButton.Image = ToolImages.Images["Phase"];
                    tccGraph.FaultType = CoordinationFaultEnum.Phase;
                }
                else if (CoordinationFaultEnum.Ground == type)
                {
                    ZoomOutButton.Image = ToolImages.Images["Ground"];
                    tccGraph.FaultType = CoordinationFaultEnum.Ground;
                }
            }
        }

        private void SetFaultTypeByName(string fault)
        {
            if (ResourceText.GetText("OtiGr_3Ph") == fault)
            {
                SetFaultType(CoordinationFaultEnum.Phase);
            }
            else if (ResourceText.GetText("OtiGr_1Ph") == fault)
            {
                SetFaultType(CoordinationFaultEnum.Ground);
            }
        }

        internal void UpdateFaultImage(CoordinationFaultEnum fault)
        {
            if (CoordinationFaultEnum.Ground == fault)
            {
                ZoomOutButton.Image = ToolImages.Images["Ground"];
                return;
            }
            ZoomOutButton.Image = ToolImages.Images["Phase"];
        }

        private void ResizeDescriptionColumn(object sender, System.EventArgs e)
        {
            GridGroupingControl gridAnon = sender as GridGroupingControl;
            int SumTotalWidth = 0;
            // adjust column and table widths 
            for (int colindex = 0; colindex < gridAnon.TableDescriptor.VisibleColumns.Count; colindex++)
            {
                string fieldname = gridAnon.TableDescriptor.VisibleColumns[colindex].Name;
                if (fieldname != "Condition" && fieldname != "Description")
                {
                    SumTotalWidth += gridAnon.TableDescriptor.Columns[fieldname].Width;
                }
            }
            string resizeColumnFieldname = "Condition";
            if (gridAnon == coordinationGrid)
            {
                resizeColumnFieldname = "Description";
            }
            int InsideBorder = 1;
            InsideBorder += 17; // for scrollbar
            gridAnon.TableDescriptor.Columns[resizeColumnFieldname].Width = gridAnon.Width - SumTotalWidth -
                gridAnon.Margin.Left - gridAnon.Margin.Right - InsideBorder;
        }

        private void OnPlotOptionsClicked(object sender, System.EventArgs e)
        {
            if (null != tccGraph)
            {
                tccGraph.EditPlotOptions(string.Empty);
            }
        }
        private void StyleGridCells(object sender, GridTableControlPrepareViewStyleInfoEventArgs e)
        {
            GridGroupingControl gridAnon = sender as GridGroupingControl;
            GridTableCellStyleInfo GridTableCell = e.Inner.Style as GridTableCellStyleInfo;
            int selectionColumnIndex = (gridAnon == GeneralGrid) ? 2 : 1;              // selection column 
            GridCurrentCell curCell = ((GridControlBase)gridAnon.TableControl).CurrentCell;   // current mouse selection
            if (GridTableCell.TableCellIdentity.DisplayElement.Kind == DisplayElementKind.Record)
            {
                Element DisplayElement = ((RuntimeElementsInTableCollection)((Table)e.TableControl.Table).DisplayElements)[e.Inner.RowIndex];
                Record r1 = DisplayElement.GetRecord();
                Color hColor = System.Drawing.Color.LightBlue;
                
                GridTableCell.BackColor = hColor;
                GridRangeInfo rangeDotCell = gridAnon.TableModel.CoveredRanges.FindRange(curCell.RowIndex, selectionColumnIndex);   // the region containing the current selection
                if (rangeDotCell.Top > e.Inner.RowIndex || rangeDotCell.Bottom < e.Inner.RowIndex)
                {
                    //make sure only records with "." get the highlight color
                    GridTableCell.BackColor = Color.White;
                }
                if (gridAnon == coordinationGrid) // only do this column highlighting for this one grid....
                {
                    // see if we have a selection like D2:C6. If so, then highlight the selected cells:
                    //   column 1 = current selection (e.g. "B7")
                    //   column 2 = cell of interest to see if we need to highlight (e.g. "D7")           
                    GridRangeInfo rangeCurCell = gridAnon.TableModel.CoveredRanges.FindRange(curCell.RowIndex, curCell.ColIndex);   // the region containing the current mouse hover selection
                    if (rangeCurCell.IsEmpty)
                    {
                        rangeCurCell = GridRangeInfo.Cell(curCell.RowIndex, curCell.ColIndex);                      // default to single cell if we don't have a cover range
                    }
                    GridRangeInfo rangeCell = gridAnon.TableModel.CoveredRanges.FindRange(e.Inner.RowIndex, e.Inner.ColIndex);       // the region containing the coordination grid location
                    if (rangeCell.IsEmpty)
                    {
                        rangeCell = GridRangeInfo.Cell(e.Inner.RowIndex, e.Inner.ColIndex);                      // default to single cell if we don't have a cover range
                    }
                    if (rangeCell.Contains(GridRangeInfo.Cell(curCell.RowIndex, e.Inner.ColIndex)) ||      // colors an intersection
                        rangeCurCell.Contains(GridRangeInfo.Cell(e.Inner.RowIndex, curCell.ColIndex)))      // colors an intersection
                    {
                        GridTableCell.BackColor = Color.LightBlue;
                        // this is an isolation occurance which just colors a single cell aliceblue if it shares the device column & row to an anomymous selection
                        if (curCell.ColIndex <= 4 && e.Inner.ColIndex > 4)
                        {
                            GridRangeInfo rangeCellEquip = gridAnon.TableModel.CoveredRanges.FindRange(e.Inner.RowIndex, 4);       // the region containing the coordination grid equipment cell
                            if (rangeCellEquip.IsEmpty)
                            {
                                rangeCellEquip = GridRangeInfo.Cell(e.Inner.RowIndex, 4);                      // default to single cell if we don't have a cover range
                            }

                            GridRangeInfo rangeCurCellEquip = gridAnon.TableModel.CoveredRanges.FindRange(rangeCellEquip.Top, 5);   // the region containing the current description selection
                            if (rangeCurCellEquip.IsEmpty)
                            {
                                rangeCurCellEquip = GridRangeInfo.Cell(rangeCellEquip.Top, 5);                      // default to single cell if we don't have a cover range
                            }

                            // if the equipment region contains the current selection and highlight is triggered on the row of the coordination grid. make sure not to shade the equipment cell!
                            if (rangeCurCellEquip.Contains(GridRangeInfo.Cell(e.Inner.RowIndex, 5)))
                            {
                                //[on purpose] do not isolate cell highlight
                            }
                            else
                            {
                                GridTableCell.BackColor = Color.AliceBlue;
                            }
                        }
                    }
                    else
                    {
                        GridTableCell.BackColor = Color.White;
                    }
                }
                // The current cell is the simplest thing to compare 
                if (curCell.RowIndex == e.Inner.RowIndex &&
                    curCell.ColIndex == e.Inner.ColIndex && IsClickableCell(gridTableNames[gridAnon], e.Inner.ColIndex, e.Inner.RowIndex))
                {
                    e.Inner.Style.BackColor = Color.DodgerBlue;
                    e.Inner.Style.TextColor = Color.Yellow;
                }
            }
        }
        private void OnFormClosingCancelZoom(object sender, FormClosingEventArgs e)
        {
            if (null != tccGraph)
            {
                PruneGraphElements();
                tccGraph.CancelZoomWindow();
            }
        }

        private void GetActiveGrid(object sender, System.EventArgs e)
        {
            integrationToggled = !integrationToggled; // toggle integrated mode
            GridGroupingControl ggc = GetSelectedGrid();
            if (reportTabs.SelectedTab == CoordinationTab)
            {
                Element element = ((RuntimeElementsInTableCollection)((Table)coordinationGrid.Table).DisplayElements)[((GridControlBase)coordinationGrid.TableControl).CurrentCell.RowIndex];
                bool isMouseSelection = IsInFaultRange(coordinationGrid, ((GridControlBase)coordinationGrid.TableControl).CurrentCell.ColIndex, ((GridControlBase)coordinationGrid.TableControl).CurrentCell.RowIndex);
                ApplyElementSelection(element, !integrationToggled, isMouseSelection);
            }
            else
            {
                LoadCurvesForElement(selectedRecordIds[ggc], true);
            }

            if (integrationToggled)
            {
                // Remove the existing integrated curves
                tccGraph.ClearIntegratedData();
                graphPanel.Invalidate();
            }
        }

        private Element GetCurrentElement()
        {
            Element element = null;
            GridGroupingControl ggc = GetSelectedGrid();
            if (null != ggc)
            {
                element = ((RuntimeElementsInTableCollection)((Table)ggc.Table).DisplayElements)[((GridControlBase)ggc.TableControl).CurrentCell.RowIndex];
                if (!Element.IsRecord(element))
                {
                    element = ((RuntimeElementsInTableCollection)((Table)ggc.Table).DisplayElements)[2];
                    if (!Element.IsRecord(element))
                    {
                        element = ((RuntimeElementsInTableCollection)((Table)ggc.Table).DisplayElements)[3];
                    }
                }
                else
                {
                    Record r1 = element.GetRecord();
                    string zoneID;

                    string idlabel = "ID";
                    if (ggc == coordinationGrid || ggc == GeneralGrid)
                    {
                        idlabel = "ZoneID";
                    }
                    zoneID = (r1.GetValue(idlabel)).ToString();

                    // if current grid doesn't match the last grid sid selected, reset current row to the last selected sid
                    string savedCurZoneID = string.Empty;
                    if (selectedRecordIds.TryGetValue(ggc, out savedCurZoneID) && savedCurZoneID != zoneID)
                    {
                        int idx = -1;
                        foreach (Record r in ((Table)ggc.Table).Records)
                        {
                            if ((r.GetValue(idlabel)).ToString() == savedCurZoneID)
                            {
                                idx = ((Table)ggc.Table).DisplayElements.IndexOf(r);
                                r.SetCurrent();
                                element = ((RuntimeElementsInTableCollection)((Table)ggc.Table).DisplayElements)[idx];
                                break;
                            }
                        }
                    }
                }
            }
            return element;
        }

        private void OnTabSelected(object sender, System.EventArgs e)
        {
            PruneGraphElements();
            if (null != tccGraph && autoFit)
            {
                if (CoordinationTabPage != null)
                {
                    if (CoordinationTabPage == CoordinationTab || reportTabs.SelectedTab == CoordinationTab)
                    {
                        tccGraph.ClearIntegratedData();
                        tccGraph.GetPlotSettings().AutoScale = GraphSource.GetAutoScale();
                    }
                }
                GridGroupingControl ggc = GetSelectedGrid();
                if (null != ggc)
                {
                    Element currentElement = GetCurrentElement();
                    if (reportTabs.SelectedTab != CoordinationTab)
                    {
                        ZoomOutButton.Enabled = false;
                        if (CoordinationFaultEnum.Ground == tccGraph.FaultType)
                        {
                            SetFaultType(CoordinationFaultEnum.Phase);
                        }
                        LoadCurvesForElement(selectedRecordIds[ggc], true);
                    }
                    else
                    {
                        bool isMouseSelection = false;
                        Element element = ((RuntimeElementsInTableCollection)((Table)ggc.Table).DisplayElements)[((GridControlBase)ggc.TableControl).CurrentCell.RowIndex];
                        ResolveSelectedRecord(ref isMouseSelection, ref element);
                        ApplyElementSelection(element, !integrationToggled, isMouseSelection);
                        if (CoordinationTabPage != CoordinationTab)
                        {
                            ApplyThroughFaultShift(element, isMouseSelection);
                        }
                    }
                    if (Element.IsRecord(currentElement))
                    {
                        Record current = currentElement.GetRecord();
                        if (ggc == coordinationGrid || ggc == GeneralGrid)
                        {
                            selectedId = (current.GetValue("ZoneID")).ToString();
                        }
                        else
                        {
                            selectedId = (current.GetValue("ID")).ToString();
                        }
                        UpdateTccGraph();
                    }
                    if (ggc.TableControl != null && ggc.TableControl.CurrentCell != null && 0 < ggc.TableControl.CurrentCell.RowIndex)
                    {
                        ggc.TableControl.TopRowIndex = ggc.TableControl.CurrentCell.RowIndex;
                    }
                }
            }
            CoordinationTabPage = reportTabs.SelectedTab;
        }

        private void ResolveSelectedRecord(ref bool isMouseSelection, ref Element element)
        {
            string fault = string.Empty;
            GridCurrentCellInfo cellInfo = coordinationGrid.TableModel.CurrentCellInfo;
            Table table = (Table)coordinationGrid.Table;
            if (cellInfo != null)
            {
                if (3 <= cellInfo.RowIndex)
                {
                    if (IsInFaultRange(coordinationGrid, cellInfo.ColIndex, cellInfo.RowIndex))
                    {
                        isMouseSelection = true;
                    }
                    fault = (table.Records[cellInfo.RowIndex - 3].GetValue(coordinationGrid.TableDescriptor.Columns[4].Name)).ToString();
                }
            }
            else if (element == null && table.Records.Count > 0)
            {
                // nothing selected yet, so fall back to the first record
                fault = (table.Records[0].GetValue(coordinationGrid.TableDescriptor.Columns[4].Name)).ToString();
                element = table.Records[0];
                if (fault != null)
                {
                    selectedRecordIds[coordinationGrid] = (table.Records[0].GetValue(coordinationGrid.TableDescriptor.Columns[0].Name)).ToString();
                    ((GridControlBase)coordinationGrid.TableControl).CurrentCell.SetCurrentCellNoActivate(3, 1);
                }
            }
            if (string.Empty != fault)
            {
                SetFaultTypeByName(fault);
            }
        }
    }
}
