/*
 * Loads an auto-star report database into a fixed set of result tables, then binds those tables to
 * grouping grids and sets up the header labels, cell merging, column sorting and the TCC graph.
 * LoadReport must run before RefreshViewer, because RefreshViewer reads resultTables, including
 * the Header table. ExtendCoveredRange asks IsSameValueInColumnGroup whether neighbouring source
 * rows match, and from that it merges runs of equal cells in a column. StyleSortHeaderCell and
 * OnHeaderCellClick share ColumnVisibility and ColumnSortDirections, which RefreshViewer recreates
 * on each pass. A cell click stores the current record's ID in selectedId, and UpdateTccGraph
 * passes that ID to the graph.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using Syncfusion.Grouping;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;

using LorraTix;
using System.Data;

namespace FenbeRex
{
   public partial class AutoStarReportForm : Form
   {
      /// <summary>
      /// First grid row that RefreshViewer pads for the General grid; OnHeaderCellClick also treats
      /// rows at or below it as header rows.
      /// </summary>
      private const int m_FirstRowOffset = 2;
      /// <summary>
      /// First padded row for every grid other than General, whose grids have two header rows (rows
      /// 1 and 2).
      /// </summary>
      private const int m_SecRowOffset = 3;
      /// <summary>
      /// Grid column 1 maps to VisibleColumns index 0, so subtracting this converts a grid column
      /// index into a descriptor index.
      /// </summary>
      private const int m_FirstColOffset = 1;

      private void LoadReport(string s)
      {  
         // Keeps the text after the last backslash for the title, so "C:\dir\a.db" gives "a.db".
         // With no backslash, index is -1 and Substring(0) keeps the whole string.
         int index = s.LastIndexOf('\\');
         string filename = s.Substring(index + 1);
         Text = String.Format(titleFormat, filename);

         // A new dictionary replaces any earlier one, so a second load never mixes in tables from
         // a previous report. Each key is added once, which keeps Add from throwing.
         resultTables = new Dictionary<AutoStarReportTableNames, LorraTix.IResultTable>();
         LorraTix.IResultTable tempTable;

         tempTable = new GeneralTable();
         resultTables.Add(AutoStarReportTableNames.General, tempTable);
         tempTable = new BusTable();
         resultTables.Add(AutoStarReportTableNames.Bus, tempTable);
         tempTable = new CableTable();
         resultTables.Add(AutoStarReportTableNames.CableLine, tempTable);
         tempTable = new GeneratorTable();
         resultTables.Add(AutoStarReportTableNames.Generator, tempTable);
         tempTable = new LoadTable();
         resultTables.Add(AutoStarReportTableNames.Load, tempTable);
         tempTable = new MotorTable();
         resultTables.Add(AutoStarReportTableNames.Motor, tempTable);
         tempTable = new TransformerTable();
         resultTables.Add(AutoStarReportTableNames.Transformer, tempTable);
         tempTable = new CoordinationTable();
         resultTables.Add(AutoStarReportTableNames.Coordination, tempTable);
         tempTable = new HeaderTable();
         resultTables.Add(AutoStarReportTableNames.Header, tempTable);

         // The database is opened on the full path before any table reads from it.
         ReportDatabase = new LorraTix.AutoStarReportDB(s);         
         try
         {            
            // Each table fills itself from the same open database. An exception from any table
            // stops the loop and is swallowed, which leaves the later tables unfilled. Close runs
            // on both the normal path and the exception path.
            foreach (LorraTix.IResultTable t in resultTables.Values)
            {
               t.PopulateTable(ReportDatabase);
            }            
            ReportDatabase.Close();                        
         }
         catch
         {
            ReportDatabase.Close();
         }
      }

      /// <summary>
      /// Binds every grid to its table, sizes rows, resets sort and group state, fills the header
      /// labels and moves the layout to graph mode or plain viewer mode. It is also the reload
      /// handler, and each grid's selectedRecordIds entry is reset on every pass.
      /// </summary>
      private void RefreshViewer()
      {
         // Sets the splitter position to the top panel's height scaled by BaseScale.Width.
         this.MainSplitter.SplitterDistance = (int)(this.MainSplitter.Panel1.Height * BaseScale.Width);

         // Graph mode hides and collapses the top panel and stretches reportTabs over its space.
         // The height grows by the panel height and by the gap between the tabs and the panel, and
         // then the tabs move up to the panel's location. The original location is kept in
         // lastLocation first.
         if (hasEvaluationGraph)
         {
            this.Text = ResourceText.GetText("LordelinGr_Star_Auto_Evaluation_Analysis_Viewer");
            this.MainSplitter.Panel1.Visible = false;
            reportTabs.Height += this.MainSplitter.Panel1.Height;
            this.MainSplitter.Panel1Collapsed = true;

            // Anchoring is cleared while the bounds change and is restored to all four sides
            // afterwards, so the tabs keep their new bounds relative to the parent.
            reportTabs.Anchor = AnchorStyles.None;

            lastLocation = reportTabs.Location;
            Point p = reportTabs.Location;
            int offset = p.Y - MainSplitter.Panel1.Location.Y;
            reportTabs.Location = MainSplitter.Panel1.Location;
            reportTabs.Height += offset;

            reportTabs.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right));
         }
         
         // Covered ranges are applied before the DataSource is bound. Row heights are fitted for
         // the whole table, and then each data row from rowOffset to RowCount is refitted and
         // padded by 10 pixels. For Bus this starts at row 3, so header rows 1 and 2 get no
         // padding.
         foreach (GridGroupingControl g in gridTableNames.Keys)
         {
            ApplyCoveredRanges(g);

            g.DataSource = resultTables[gridTableNames[g]].GetViewerRows(false, false);
            int rowOffset = (gridTableNames[g] == AutoStarReportTableNames.General) ? m_FirstRowOffset : m_SecRowOffset;
            g.TableControl.Model.RowHeights.ResizeToFit(GridRangeInfo.Table());
            for (int i = rowOffset; i <= g.TableControl.Model.RowCount; i++)
            {
               g.TableControl.Model.RowHeights.ResizeToFit(GridRangeInfo.Row(i));
               g.TableControl.Model.RowHeights.SetSize(i, g.TableControl.Model.RowHeights.GetSize(i) + 10);
            }
            g.TableModel.Options.ActivateCurrentCellBehavior = GridCellActivateAction.None;

            // The stored selection is cleared for every grid. It is then set to the first record's
            // ID, except on the coordination grid, so a grid with no records keeps an empty
            // string.
            this.selectedRecordIds[g] = String.Empty;

            if (g.Table.Records != null && g.Table.Records.Count > 0)
            {
               g.Table.Records[0].SetCurrent();

               if (g != coordinationGrid)
               {
                  selectedRecordIds[g] = g.Table.Records[0].GetValue("ID").ToString();
               }
            }
         }

         // Only these six grids get entries, with three slots each. The slots map to grid column 1
         // (slot 0), the second-last visible column (slot 1) and the last visible column (slot 2).
         // New arrays start as false and as Ascending, the zero value of ListSortDirection.
         this.ColumnVisibility.Clear();
         this.ColumnVisibility.Add(BusGrid, new bool[3]);
         this.ColumnVisibility.Add(CableLineGrid, new bool[3]);
         this.ColumnVisibility.Add(GeneratorGrid, new bool[3]);
         this.ColumnVisibility.Add(LoadGrid, new bool[3]);
         this.ColumnVisibility.Add(MotorGrid, new bool[3]);
         this.ColumnVisibility.Add(TransformerGrid, new bool[3]);

         this.ColumnSortDirections.Clear();
         this.ColumnSortDirections.Add(BusGrid, new ListSortDirection[3]);
         this.ColumnSortDirections.Add(CableLineGrid, new ListSortDirection[3]);
         this.ColumnSortDirections.Add(GeneratorGrid, new ListSortDirection[3]);
         this.ColumnSortDirections.Add(LoadGrid, new ListSortDirection[3]);
         this.ColumnSortDirections.Add(MotorGrid, new ListSortDirection[3]);
         this.ColumnSortDirections.Add(TransformerGrid, new ListSortDirection[3]);

         // Resets every group to collapsed and ascending. GroupSortOrder must be at least as long
         // as GroupExpanded.
         for (int i = 0; i < GroupExpanded.Length; ++i)
         {
            GroupExpanded[i] = false;
            GroupSortOrder[i] = ListSortDirection.Ascending;
         }

         // The Header table filled by LoadReport supplies every header label's text.
         HeaderTable hTable = resultTables[AutoStarReportTableNames.Header] as HeaderTable;
         studyCaseLabel.Text = String.Format(studyCaseFormat, hTable.m_StudyCase);
         LoadLabel.Text = String.Format(ruleNameFormat, hTable.m_Rulename);
         revisionLabel.Text = String.Format(revisionFormat, hTable.m_Revision);
         methodLabel.Text = String.Format(methodFormat, hTable.m_Method);
         configurationLabel.Text = String.Format(configurationFormat, hTable.m_Configuration);
         evaluationLabel.Text = String.Format(evaluationFormat, hTable.m_Evaluation);

         // Coordination-only mode is detected by searching the formatted method label for the two
         // resource strings joined by a space.
         isCoordinationOnly = methodLabel.Text.Contains(ResourceText.GetText("Overload_GroundTab") + " " + ResourceText.GetText("LordelinGr_Coordination_only"));

         // Viewer mode only: when the header date fails to parse, dateText stays empty and the
         // label shows the format with an empty value. The status, rulebook and cancel controls
         // are hidden before the labels are laid out.
         if (!hasEvaluationGraph)                  
         {
            DateTime evaluationDate = DateTime.Now;
            string dateText = String.Empty;
            if (DateTime.TryParse(hTable.Date, out evaluationDate))
            {
               dateText = GetElementLookup().GetFormatedDateString(evaluationDate);
            }
            dateLabel.Text = String.Format(dateFormat, dateText);

            StatusMessageLabel.Visible = false;
            RulebookNameBox.Visible = false;
            CancelButton.Visible = false;
            LayoutHeaderLabels();
         }

         // Graph caches are built only in graph mode, but the zone order is rebuilt on every pass.
         if (hasEvaluationGraph)
         {
            BuildGraphCaches();
         }
         BuildZoneOrder();
         SetRefreshing(false);

         // OK, Apply and Help are shown only in graph mode. The window state is captured before
         // the graph is updated with the current selectedId.
         OkButton.Enabled = hasEvaluationGraph;
         OkButton.Visible = hasEvaluationGraph;

         SetPanelExpanded(false);
         ZoomOutButton.Enabled = false;

         HighlightButton.Visible = false;
         ApplyButton.Visible = hasEvaluationGraph;
         ApplyButton.ImageIndex = 1;         
         HelpLinkButton.Visible = hasEvaluationGraph;

         previousWindowState = this.WindowState;

         UpdateTccGraph();
      }

      private void OnHelpRequested(object sender, EventArgs e)
      {
         // Tab index 0 and any index above 7 use the default command. Tabs 1 to 7 use the default
         // plus their index, so tab 4 sends 3634.
         int command = 3630;
         switch (reportTabs.SelectedIndex)
         {
            case 1:
               command = 3631;
               break;
            case 2:
               command = 3632;
               break;
            case 3:
               command = 3633;
               break;
            case 4:
               command = 3634;
               break;
            case 5:
               command = 3635;
               break;
            case 6:
               command = 3636;
               break;
            case 7:
               command = 3637;
               break;
         }
         ReportCache.OnCommandHelp((uint)command);
      }

      private void LayoutHeaderLabels()
      {
         // Places the labels in four columns, each a quarter of the top panel's width plus 25
         // pixels apart. With a width of 800, the offset is 200 and the columns fall at X 7, 232,
         // 457 and 682.
         int offset = MainSplitter.Panel1.Width / 4;

         studyCaseLabel.Location = new Point(7, studyCaseLabel.Location.Y);
         LoadLabel.Location = new Point(7, LoadLabel.Location.Y);

         revisionLabel.Location = new Point(studyCaseLabel.Location.X + offset + 25, revisionLabel.Location.Y);
         methodLabel.Location = new Point(studyCaseLabel.Location.X + offset + 25, methodLabel.Location.Y);

         configurationLabel.Location = new Point(revisionLabel.Location.X + offset + 25, configurationLabel.Location.Y);
         evaluationLabel.Location = new Point(revisionLabel.Location.X + offset + 25, evaluationLabel.Location.Y);

         dateLabel.Location = new Point(configurationLabel.Location.X + offset + 25, dateLabel.Location.Y);         
      }

      private void OnReloadRequested(object sender, EventArgs e)
      {
         RefreshViewer();
      }
      
      private void ApplyCoveredRanges(GridGroupingControl grid)
      {            
         // Clearing first keeps ranges from piling up when RefreshViewer runs again.
         grid.TableModel.CoveredRanges.Clear();
         // The coordination grid merges header rows 1 and 2 in columns 3, 4, 7, 8 and 11.
         if (gridTableNames[grid] == AutoStarReportTableNames.Coordination)
         {            
            grid.TableModel.CoveredRanges.AddRange(new GridRangeInfo[] {
                 GridRangeInfo.Cells(1, 3, 2, 3)
                ,GridRangeInfo.Cells(1, 4, 2, 4)
                ,GridRangeInfo.Cells(1, 7, 2, 7)
                ,GridRangeInfo.Cells(1, 8, 2, 8)
                ,GridRangeInfo.Cells(1, 11, 2, 11)
                });           
         }
         
         // Other grids except General merge header rows 1 and 2 in columns 0, 1, length-1 and
         // length. With 10 visible columns that is 0, 1, 9 and 10. These are the same columns
         // whose stacked headers StyleSortHeaderCell turns into sort headers.
         if (gridTableNames[grid] != AutoStarReportTableNames.General && gridTableNames[grid] != AutoStarReportTableNames.Coordination)
         {
            int length = grid.TableDescriptor.VisibleColumns.Count;
              grid.TableModel.CoveredRanges.AddRange(new GridRangeInfo[] {
                 GridRangeInfo.Cells(1, 0, 2, 0)
                ,GridRangeInfo.Cells(1, 1, 2, 1)
                ,GridRangeInfo.Cells(1, length - 1, 2, length - 1)
                ,GridRangeInfo.Cells(1, length, 2, length)
                });           
         }                                              
      }

      /// <summary>
      /// Handles the covered-range query for one cell. It extends the range up and down over
      /// neighbouring records whose source rows IsSameValueInColumnGroup reports as matching, which
      /// merges a run of equal cells into a single covered range.
      /// </summary>
      private void ExtendCoveredRange(Object sender, GridTableQueryCoveredRangeEventArgs e)
      {            
         System.Data.DataTable table = e.Table.Engine.DataSource as System.Data.DataTable;
         
         //row header cannot be merge         
         if (e.ColIndex < 1)
         {
            return;
         }

         // Only display rows that exist and hold a record are merged; other rows keep their
         // default range.
         if (e.RowIndex < e.Table.DisplayElements.Count)
         {
            Element ele = e.Table.DisplayElements[e.RowIndex];         
            if (Element.IsRecord(ele))
            {
               Record rd = ele.GetRecord();
               int minRow = e.RowIndex;
               int maxRow = e.RowIndex;
               
               int thisRow = rd.GetSourceIndex();
               // The upward scan stops before row 2, so header rows are never merged in, and it
               // also stops at the first mismatch. Grid column e.ColIndex maps to data column
               // e.ColIndex - 1. The table type is the selected tab index cast to the enum, so tab
               // order must match the enum values.
               for (int i = 1; e.RowIndex - i > 2; i++)
               {
                  Element tempEle = e.Table.DisplayElements[e.RowIndex - i];
                  Record tempRecord = tempEle.GetRecord();
                  int tempRow = tempRecord.GetSourceIndex();                                       
                  if (!IsSameValueInColumnGroup(thisRow, tempRow, e.ColIndex - 1, table, (AutoStarReportTableNames)this.reportTabs.SelectedIndex))
                  {
                     break;
                  }
                  minRow--;                                    
               }                              

               // The downward scan runs to the last display element or the first mismatch.
               // Example: querying row 4 when rows 3 to 5 match checks row 3 (4-1 is greater than
               // 2), stops at i=2, then extends down to row 5, which gives the range rows 3 to 5.
               for (int i = 1; e.RowIndex + i < e.Table.DisplayElements.Count; i++)
               {
                  Element tempEle = e.Table.DisplayElements[e.RowIndex + i];
                  Record tempRecord = tempEle.GetRecord();
                  int tempRow = tempRecord.GetSourceIndex();
                  if (!IsSameValueInColumnGroup(thisRow, tempRow, e.ColIndex - 1, table, (AutoStarReportTableNames)this.reportTabs.SelectedIndex))
                  {
                     break;
                  }
                  maxRow++;                  
               }

               // Because both scans stop at the first mismatch, the range covers only one
               // contiguous run.
               e.Range = GridRangeInfo.Cells(minRow, e.ColIndex, maxRow, e.ColIndex);

               e.Handled = true;                  
            }                        
         }
      }

      /// <summary>
      /// Compares two source rows to decide whether column col may be merged. The comparison is
      /// hierarchical: a column merges only when the leading columns it depends on also match. A
      /// column beyond the table returns false.
      /// </summary>
      private bool IsSameValueInColumnGroup(int rowA, int rowB, int col, DataTable table, AutoStarReportTableNames type) //use source row values         
      {
         if (col >= table.Columns.Count)
         {
            return false;
         }

         //exclude general, tranformer and coordination tables
         if (type != AutoStarReportTableNames.Coordination 
            && type != AutoStarReportTableNames.General
            && type != AutoStarReportTableNames.Transformer)
         {
            // Despite their names, the rowA_ and rowB_ variables below hold column indices. Column
            // 0 is compared first, then the ID column (1, or 2 for CableLine and Bus), then the
            // column after the ID.
            int idIndex = 1;
            //for bus and cable has 2 layers of subset merge
            if (type == AutoStarReportTableNames.CableLine || type == AutoStarReportTableNames.Bus)
            {
               idIndex = 2;
            }

            int rating = 0;
            int rowA_1stRatingIndex = idIndex + 1;
            int rowA_2ndRatingIndex = idIndex - 1;
            int rowB_1stRatingIndex = table.Columns.Count - 1;
            int rowB_2ndRatingIndex = rowB_1stRatingIndex - 1;
            
            if (table.Rows[rowA][rating].ToString() == table.Rows[rowB][rating].ToString())
            {
               if (col == rating)
               {
                  return true;
               }

               if (table.Rows[rowA][idIndex].ToString() == table.Rows[rowB][idIndex].ToString())
               {
                  // Once column 0 and the ID column match, the ID column, the column before it and
                  // the last two columns merge with no further check. Example: for Bus with 8
                  // columns, that means columns 2, 1, 7 and 6.
                  if (col == idIndex || col == rowA_2ndRatingIndex || col == rowB_2ndRatingIndex  || col == rowB_1stRatingIndex)
                  {
                     return true;
                  }

                  if (table.Rows[rowA][rowA_1stRatingIndex].ToString() == table.Rows[rowB][rowA_1stRatingIndex].ToString())
                  {
                     if (col == rowA_1stRatingIndex)
                     {
                        return true;
                     }

                     // Any other column merges only when columns 0, the ID column and the column
                     // after the ID all match, and its own values match too.
                     if (table.Rows[rowA][col].ToString() == table.Rows[rowB][col].ToString())
                     {
                        return true;
                     }
                  }
               }
            }

            return false;
         }

         // Transformer chain: column 0 merges on its own match, and column 1 merges when columns 0
         // and 1 match. The last two columns then compare only their own values, while columns 2
         // and 3 are added to the chain before any other column compares its own value.
         if (type == AutoStarReportTableNames.Transformer)
         {
            int hvIndex = 0;
            int lvIndex = 1;
            int rowA_1stRatingIndex = lvIndex + 1;
            int rowA_2ndRatingIndex = lvIndex + 2;            
            int rowB_1stRatingIndex = table.Columns.Count - 1;
            int rowB_2ndRatingIndex = rowB_1stRatingIndex - 1;

            if (table.Rows[rowA][hvIndex].ToString().Equals(table.Rows[rowB][hvIndex].ToString()))
            {
               if (col == hvIndex)
               {
                  return true;
               }

               if (table.Rows[rowA][lvIndex].ToString().Equals(table.Rows[rowB][lvIndex].ToString()))
               {
                  if (col == lvIndex)
                  {
                     return true;
                  }

                  if (col == rowB_2ndRatingIndex)
                  {
                     if (table.Rows[rowA][rowB_2ndRatingIndex].ToString().Equals(table.Rows[rowB][rowB_2ndRatingIndex].ToString()))
                     {
                        return true;
                     }
                     else
                     {
                        return false;
                     }
                  }

                  if (col == rowB_1stRatingIndex)
                  {
                     if (table.Rows[rowA][rowB_1stRatingIndex].ToString().Equals(table.Rows[rowB][rowB_1stRatingIndex].ToString()))
                     {
                        return true;
                     }
                     else
                     {
                        return false;
                     }       
                  }

                  if (table.Rows[rowA][rowA_1stRatingIndex].ToString().Equals(table.Rows[rowB][rowA_1stRatingIndex].ToString()))
                  {
                     if (col == rowA_1stRatingIndex)
                     {
                        return true;
                     }

                     if (table.Rows[rowA][rowA_2ndRatingIndex].ToString().Equals(table.Rows[rowB][rowA_2ndRatingIndex].ToString()))
                     {
                        if (col == rowA_2ndRatingIndex)
                        {
                           return true;
                        }

                        if (table.Rows[rowA][col].ToString().Equals(table.Rows[rowB][col].ToString()))
                        {
                           return true;
                        }
                     }
                  }
               }
            }
            return false;
         }


         
         // General and Coordination merge a column only when it and every column to its left
         // match. For General with col not 0, column 0 is left out: col 3 compares columns 3, 2
         // and 1, while Coordination would also compare column 0.
         int currentCol = col;
         int booleanColumnOffset = 0;
         if (type == AutoStarReportTableNames.General && col != 0)
         {
            booleanColumnOffset = 1;
         }
         while (currentCol >= booleanColumnOffset)
         {
            if (table.Rows[rowA][currentCol].ToString() != table.Rows[rowB][currentCol].ToString())
            {
               return false;
            }
            --currentCol;
         }
         
         return true;
      }

      /// <summary>
      /// Returns null when the path is empty, the file is missing or deserialization throws. An
      /// exception from opening the FileStream is not caught, because it is outside the try. The
      /// stream is closed after either outcome of deserialization.
      /// </summary>
      protected LorraTix.Settings LoadSettings(string fileLocation)
      {
         LorraTix.Settings settings = null;
         if (!String.IsNullOrEmpty(fileLocation) && File.Exists(fileLocation))
         {
            FileStream fileStream = new FileStream(fileLocation, FileMode.Open, FileAccess.Read);

            try
            {                     
               XmlSerializer serializer = new XmlSerializer(typeof(LorraTix.Settings));
               settings = (LorraTix.Settings)serializer.Deserialize(fileStream);
            }
            catch
            {
               settings = null;
            }
            fileStream.Close();
         }
         return settings;
      }

      /// <summary>
      /// Turns the stacked header cells in column 1, the second-last visible column and the last
      /// visible column into column-header cells. The checks run in order, so a later match
      /// overrides an earlier one.
      /// </summary>
      private void StyleSortHeaderCell(Object sender, GridTableCellStyleInfoEventArgs e)
      {
         GridGroupingControl g = sender as GridGroupingControl;
         if (e.TableCellIdentity.TableCellType == GridTableCellType.StackedHeaderCell)
         {            
            int sqcIndex = -1;
            if (e.TableCellIdentity.ColIndex == 1)
            {
               sqcIndex = 0;
            }
            if (e.TableCellIdentity.ColIndex == g.TableDescriptor.VisibleColumns.Count - 1)
            {
               sqcIndex = 1;
            }
            if (e.TableCellIdentity.ColIndex == g.TableDescriptor.VisibleColumns.Count)
            {
               sqcIndex = 2;
            }

            if (sqcIndex > -1)
            {
               e.Style.CellType = "ColumnHeaderCell";
               e.Style.Tag = null;

               // Only the slot that OnHeaderCellClick marked visible carries its sort direction in
               // Tag; the other two get null.
               if (ColumnVisibility[g][sqcIndex])
               {
                  e.Style.Tag = ColumnSortDirections[g][sqcIndex];
               }
               else
               {
                  e.Style.Tag = null;
               }
            }
         }
      }
       
      /// <summary>
      /// Prunes graph elements, then clears all three sort-header flags on every click. Only a
      /// click on header rows 1 or 2 in one of the three sortable columns sets a flag again and
      /// changes the sort.
      /// </summary>
      private void OnHeaderCellClick(object sender, GridTableControlCellClickEventArgs e)
      {            
         this.PruneGraphElements();

         GridGroupingControl g = sender as GridGroupingControl;       
         ColumnVisibility[g][0] = false;
         ColumnVisibility[g][1] = false;
         ColumnVisibility[g][2] = false;
            
         if (e.Inner.RowIndex == 1 || e.Inner.RowIndex == 2)
         {
            int index; 
            if (e.Inner.ColIndex == 1
               || e.Inner.ColIndex == g.TableDescriptor.VisibleColumns.Count 
               || e.Inner.ColIndex == g.TableDescriptor.VisibleColumns.Count - 1)
            {                  
               // The first guess is replaced by the checks below: column 1 maps to slot 0, the
               // second-last column to slot 1 and the last column to slot 2.
               index = (e.Inner.ColIndex == m_FirstColOffset) ? 0 : 1;
               if (e.Inner.ColIndex == g.TableDescriptor.VisibleColumns.Count - 1)
               {
                  index = 1;//rating column on second last row
               }
               else if (e.Inner.ColIndex == g.TableDescriptor.VisibleColumns.Count)
               {
                  index = 2;//setting column                  
               }                  
               ColumnVisibility[g][index] = true;



               // The visible column's Name is converted to its MappingName, because that is the
               // key this method looks up in SortedColumns.
               string sortColumnName = g.TableDescriptor.VisibleColumns[e.Inner.ColIndex - m_FirstColOffset].Name;
               sortColumnName = g.TableDescriptor.Columns[sortColumnName].MappingName;

               // Clicking a new column replaces the whole sort with that single column and leaves
               // the stored direction unchanged. Clicking the same column again flips the stored
               // direction and applies it, so Ascending becomes Descending.
               if (!g.TableDescriptor.SortedColumns.Contains(sortColumnName))
               {                  
                  g.TableDescriptor.SortedColumns.Clear();
                  g.TableDescriptor.SortedColumns.Add(sortColumnName);                                    
               }
               else if (ColumnSortDirections[g][index] == ListSortDirection.Descending)
               {
                  ColumnSortDirections[g][index] = ListSortDirection.Ascending;
                  (g.TableDescriptor.SortedColumns[sortColumnName] as SortColumnDescriptor).SortDirection = ColumnSortDirections[g][index];
               }
               else
               {
                  ColumnSortDirections[g][index] = ListSortDirection.Descending;                  
                  (g.TableDescriptor.SortedColumns[sortColumnName] as SortColumnDescriptor).SortDirection = ColumnSortDirections[g][index];
               }            
            }
         }
         g.Refresh();
         
         // In graph mode, a click below the header rows shows that element's curves and expands
         // the panel unless autoFit is set.
         if (hasEvaluationGraph)
         {
            if (e.Inner.RowIndex > m_FirstRowOffset)
            {
               Element ele = g.Table.DisplayElements[e.Inner.RowIndex];               
               ShowRecordDetails(ele, true);
               if (!autoFit)
               {
                  SetPanelExpanded(true);
               }               
            }            
         }
         
         // selectedId comes from the current cell, not the clicked cell. When the current cell
         // holds no record, the previous ID is kept.
         Element currentEle = g.Table.DisplayElements[g.TableControl.CurrentCell.RowIndex];
         if (Element.IsRecord(currentEle))
         {
            Record rd = currentEle.GetRecord();
            selectedId = rd.GetValue("ID").ToString();             
         }

         UpdateTccGraph();
         HighlightSelectedZones(g, e);
         
      }
      
      /// <summary>
      /// Does nothing without a graph. Otherwise it passes the selected ID and the tab name to the
      /// graph and redraws it.
      /// </summary>
      private void UpdateTccGraph()
      {
         if (tccGraph != null)
         {
            tccGraph.m_AutoStarTop.SetID(selectedId);

            char[] trimEndings = { '}' };
            // TabPage.ToString gives text like "TabPage: {Bus}". Removing through the first '{'
            // and trimming '}' leaves "Bus". With no '{', IndexOf returns -1 and Remove(0, 0)
            // leaves the string as it was.
            string tabName = reportTabs.SelectedTab.ToString();

            tabName = tabName.Remove(0, tabName.IndexOf('{') + 1);             
            tabName = tabName.TrimEnd(trimEndings);
            tccGraph.m_AutoStarTop.SetTableName(tabName);
            
            tccGraph.Refresh();
         }
      }

      /// <summary>
      /// Non-record elements are ignored. The General grid identifies curves by ZoneID and every
      /// other grid by ID before the curves are loaded.
      /// </summary>
      private void ShowRecordDetails(Element ele, bool showGraph)
      {
         if (Element.IsRecord(ele))
         {
            Record rd = ele.GetRecord();

            GridGroupingControl GridIdx = GetSelectedGrid();

            string ID = rd.GetValue("ID").ToString();
            if (GridIdx == GeneralGrid)
            {
               ID = rd.GetValue("ZoneID").ToString();
            }
            
            LoadCurvesForElement(ID, showGraph);
         }
      }

      
   }
}
