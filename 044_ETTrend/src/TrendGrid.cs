/*
 * Shows the numbers behind a chart's series as a read-only grid, in one of three layouts picked
 * from the grid's right-click menu. FillDataGrid stores the chart and a points-per-series limit in
 * fields and calls the fill method for the current layout. The menu handlers change the layout
 * flags and call a fill method again with those same fields, so FillDataGrid has to run first.
 * Each fill reads DateX and YValues[0] of the chart's points, skips series without points and puts
 * NaN where a series has no value. It ends with CleanupGrid blanking those NaN cells, then
 * EndUpdate and ReadOnly lock the grid again.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Syncfusion.Drawing;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Chart;
using System.ComponentModel;

using Syncfusion.Windows.Forms;

namespace ETTrend
{
    internal class TrendGrid : GridControl
    {
        /// <summary>
        /// True selects the vertical layout, one row per date and one column per series; it is also
        /// the layout used before any menu choice.
        /// </summary>
        private bool isVertical = true;
        private ChartControl otiChart;
        /// <summary>
        /// Only the "Horizontal W/Separate Dates" item sets this true. FillDataGrid reads it only
        /// when isVertical is false, and then it picks the two-rows-per-series layout over the
        /// plain horizontal one.
        /// </summary>
        private bool isVerticalWithDates = false;
        /// <summary>
        /// Upper bound on the points taken from each series, counted from the start of its point
        /// list; zero or less means every point.
        /// </summary>
        private int totalDataPointsPerGraph = 0;
        private ContextMenuStrip gridContextMenuStrip;

        public TrendGrid()
        {
            // 
            // Initialize grid attributes
            // 
            InitializeGrid();
            this.MouseClick += new MouseEventHandler(TrendGrid_MouseClick);

            gridContextMenuStrip = new ContextMenuStrip();
            // The items are built in the Opening handler rather than here, so
            // CreateContextMenuItems only attaches the strip to the grid.
            gridContextMenuStrip.Opening += new CancelEventHandler(gridContextMenuStrip_Opening);
            CreateContextMenuItems();
        }

        private void gridContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // This runs on every opening, and clearing first keeps the menu at exactly three items
            // instead of adding three more each time.
            gridContextMenuStrip.Items.Clear();
            gridContextMenuStrip.Items.Add("Horizontal W/Separate Dates", null, new EventHandler(menuItem_OnClickHorizontalWithDates));
            gridContextMenuStrip.Items.Add("Horizontal", null, new EventHandler(menuItem_OnClickHorizontal));
            gridContextMenuStrip.Items.Add("Vertical", null, new EventHandler(menuItem_OnClickVertical));


            e.Cancel = false;

        }
        
        private void menuItem_OnClickHorizontalWithDates(object sender, EventArgs e)
        {
            // Each handler sets both flags before refilling, so a later FillDataGrid call, for
            // example with new chart data, keeps the chosen layout.
            isVerticalWithDates = true;
            isVertical = false;
            FillGridHorizontally();
        }

        private void menuItem_OnClickHorizontal(object sender, EventArgs e)
        {
            isVerticalWithDates = false;
            isVertical = false;
            FillGridHorizontallyShowZeros();
        }

        private void menuItem_OnClickVertical(object sender, EventArgs e)
        {
            isVerticalWithDates = false;
            isVertical = true;
            FillGridVerticallyShowZeros();
        }

        private void InitializeGrid()
        {
            this.DefaultRowHeight = 18;
            this.DefaultColWidth = 70;

           
            this.Properties.GridLineColor = Color.FromArgb(208, 215, 229);
            // Apply our GridBorderStyle.XPThin on the GridControl.
            this.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.XPThin;

            // Set the TextColor and Facename of "Header" style.
            Syncfusion.Windows.Forms.Grid.GridStyleInfo style;
            style = this.BaseStylesMap["Header"].StyleInfo;
            style.TextColor = Color.MidnightBlue;
            style.Font.Facename = "Verdana";

            // Set the TextColor and Facename of "Standard" style.
            style = this.BaseStylesMap["Standard"].StyleInfo;
            style.TextColor = Color.MidnightBlue;
            style.Font.Facename = "Verdana";

            // With activation set to None, clicking a cell does not put it into edit mode.
            this.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.None;
        }

        /// <summary>
        /// Example: with isVertical false and isVerticalWithDates true, FillGridHorizontally runs;
        /// with both false, FillGridHorizontallyShowZeros runs. The chart and limit are kept so
        /// that later menu choices can refill the grid without being passed them again.
        /// </summary>
        public void FillDataGrid(ChartControl otiChartControl, int totalDataPerGraph)
        {
            otiChart = otiChartControl;
            totalDataPointsPerGraph = totalDataPerGraph;
            if (this.isVertical)
            {
                FillGridVerticallyShowZeros();
            }
            else if (this.isVerticalWithDates)
            {
                FillGridHorizontally();
            }
            else
            {
                FillGridHorizontallyShowZeros();
            }

        }

        protected void CreateContextMenuItems()
        {
            this.ContextMenuStrip = this.gridContextMenuStrip;
        }

        #region VERTICAL

        /// <summary>
        /// Vertical layout: row 0 holds the series names, column 0 is a narrow blank column, column
        /// 1 holds the dates, and columns 2 onward hold one series each.
        /// </summary>
        protected void FillGridVerticallyShowZeros()
        {
            ReadOnly = false;
            BeginUpdate();

            // The column count is the number of series with points plus one for the date column;
            // the header column 0 is not counted. Example: three series with one empty gives
            // ColCount 3, so columns 1 to 3.
            ColCount = 0;
            for (int seriesCnt = 0; seriesCnt < otiChart.Model.Series.Count; seriesCnt++)
            {
                if (otiChart.Model.Series[seriesCnt].Points.Count > 0)
                {
                    ColCount = ColCount + 1;
                }
            }
            ColCount = ColCount + 1; // dates in the first column

            // Every column index up to the series count first gets a width of 150, and then column
            // 0 is narrowed.
            for (int colCount = 0; colCount <= otiChart.Model.Series.Count; colCount++)
            {
                ColWidths[colCount] = 150;
            }
            // The 0th column is narrower - used for the text in the row header
            ColWidths[0] = 10;

            //Get the sortedList of dates - that would be used as rows

            SortedList dates = new SortedList();

            for (int seriesCount = 0; seriesCount < otiChart.Model.Series.Count; seriesCount++)
            {
                if (0 < otiChart.Model.Series[seriesCount].Points.Count)
                {
                    // When the shared limit is zero or less, it is swapped for this series' own
                    // point count. It is put back at the end of the loop body, so the next series
                    // and later fills still see the caller's value.
                    int tempTotalDataPoints = totalDataPointsPerGraph;
                    if (totalDataPointsPerGraph <= 0)
                    {
                        totalDataPointsPerGraph = otiChart.Model.Series[seriesCount].Points.Count; // if no value is supplied for TOTALNUMTRENDS then plot all points of the plots
                    }
                    for (int pointCount = 0; pointCount < totalDataPointsPerGraph; pointCount++)
                    {
                        if (pointCount < otiChart.Model.Series[seriesCount].Points.Count)
                        {
                            DateTime pointTime = otiChart.Model.Series[seriesCount].Points[pointCount].DateX;
                            // The SortedList keeps one key per distinct DateTime in ascending
                            // order, so the dates from several series merge into one sorted row
                            // axis; the stored value 1 is never read.
                            if (!dates.ContainsKey(pointTime))
                            {
                                dates.Add(pointTime, 1);
                            }
                        }
                    }
                    totalDataPointsPerGraph = tempTotalDataPoints;
                }
            }

            string[,] FirstDates = new string[dates.Count, 1];    // This 2D array is created to populate the 1st column

            string[,] SecondDates = new string[dates.Count, 1];   // This 2D array is created to populate the 2nd column

            // One grid row per distinct date, so rows 1 to dates.Count hold the data under header
            // row 0.
            RowCount = dates.Count;

            // Clearing the covered ranges removes merged name cells that the two-rows-per-series
            // layout may have left.
            CoveredRanges.Clear();
            for (int i = 0; i < (RowCount); i++)
            {
                RowHeights[i] = 18;
                RowStyles[i + 1].Interior = new BrushInfo(Color.White);
            }

            int rowCount = 0;
            foreach(DateTime tempDate in dates.Keys)
            {
                SecondDates[rowCount, 0] = tempDate.ToString();
                // Column 0 gets empty text so that text left from an earlier layout does not stay
                // beside the new rows.
                FirstDates[rowCount, 0] = string.Empty;

                rowCount = rowCount + 1;
            }

            // Populate values into the cells.
            this.Model.PopulateValues(GridRangeInfo.Cells(1, 0, dates.Count, 0), FirstDates);
            this.Model.PopulateValues(GridRangeInfo.Cells(1, 1, dates.Count, 1), SecondDates);

            // One column buffer is reused for every series, which is why it is reset to NaN before
            // each series is written.
            float[,] values = new float[dates.Count, 1];
            int colCnt = 2;
            for (int seriesCount = 0; seriesCount < otiChart.Model.Series.Count; seriesCount++)
            {
                if (0 < otiChart.Model.Series[seriesCount].Points.Count)
                {
                    // Populate headings.
                    this[0, colCnt].Text = ReplaceSuffix(otiChart.Model.Series[seriesCount].Name);

                    // The heading set just above went through ReplaceSuffix; only this layout does
                    // that for its headings.
                    for (int pointCount = 0; pointCount < dates.Count; pointCount++)
                    {
                        values[pointCount, 0] = float.NaN;
                    }

                    // Looks at the series' points at positions below dates.Count and puts each
                    // value in the row whose date matches it. A point whose date is not in the
                    // list gets index -1 and is left out. Example: series A with dates t1, t2 and
                    // series B with t2, t3 give rows t1, t2, t3. A fills the first two rows, and
                    // its t3 cell stays NaN and is later blanked.
                    for (int pointCount = 0; pointCount < dates.Count; pointCount++)
                    {
                        if (pointCount < otiChart.Model.Series[seriesCount].Points.Count)
                        {
                            DateTime pointTime = otiChart.Model.Series[seriesCount].Points[pointCount].DateX;

                            int tempIndex = dates.IndexOfKey(pointTime);

                            if (tempIndex >= 0)
                            {
                                values[tempIndex, 0] = (float)(otiChart.Model.Series[seriesCount].Points[pointCount].YValues[0]);
                            }

                        }
                    }

                    Model.PopulateValues(GridRangeInfo.Cells(1, colCnt, dates.Count, colCnt), values);

                    colCnt = colCnt + 1;
                }
            }

            CleanupGrid();
            EndUpdate();
            ReadOnly = true;
        }

        #endregion // VERTICAL

        #region HORIZONTAL_WITH_DATES

        /// <summary>
        /// Each series with points takes two rows, dates above and values below, with the name cell
        /// merged over both rows. Columns come from totalDataPointsPerGraph, or from the longest
        /// series when it is zero or less.
        /// </summary>
        protected void FillGridHorizontally()
        {
            ReadOnly = false;
            BeginUpdate();

            // Each series with points gets two rows, its dates and then its values, under a blank
            // header row 0.
            RowCount = 0;
            for (int seriesCnt = 0; seriesCnt < otiChart.Model.Series.Count; seriesCnt++)
            {
                if (otiChart.Model.Series[seriesCnt].Points.Count > 0)
                {
                    RowCount = RowCount + 2;
                }
            }
            // As in the vertical layout, a limit of zero or less is replaced by the point count,
            // here that of the longest series. It sets the column count and array sizes.
            int pointColumns = totalDataPointsPerGraph;
            if (pointColumns <= 0)
            {
                pointColumns = 0;
                for (int seriesCnt = 0; seriesCnt < otiChart.Model.Series.Count; seriesCnt++)
                {
                    pointColumns = Math.Max(pointColumns, otiChart.Model.Series[seriesCnt].Points.Count);
                }
            }
            ColCount = pointColumns;
            // Column 0, 200 wide, holds the name merged over its two rows. Columns 1 to
            // pointColumns take one point each, and their header text in row 0 is cleared.
            ColWidths[0] = 200;
            RowHeights[0] = 18;
            for (int pointCount = 0; pointCount < pointColumns; pointCount++)
            {
                ColWidths[pointCount + 1] = 140;
                this[0, pointCount + 1].Text = "";
            }

            SortedList dates = new SortedList();

            // One row of buffers is reused for every series. Each slot is reset to NaN or empty
            // before the series is read, so a shorter series leaves blank cells at its end.
            float[,] tagData = new float[1, pointColumns];
            string[,] tagDates = new string[1, pointColumns];

            int seriesRowCount = 1;
            for (int seriesCount = 0; seriesCount < otiChart.Model.Series.Count; seriesCount++)
            {
                // The date list here is per series, so the columns line up by position in each
                // series' own sorted dates, not by a date shared across series.
                dates.Clear();

                if (0 < otiChart.Model.Series[seriesCount].Points.Count)
                {
                    CoveredRanges.Add(GridRangeInfo.Cells(seriesRowCount, 0, seriesRowCount + 1, 0));

                    // Only the date row of each pair gets the light steel blue background; the
                    // value row keeps its style.
                    RowStyles[seriesRowCount].Interior = new BrushInfo(Color.LightSteelBlue);

                    this[seriesRowCount, 0].Text = otiChart.Model.Series[seriesCount].Name;

                    for (int pointCount = 0; pointCount < pointColumns; pointCount++)
                    {
                        tagData[0, pointCount] = float.NaN;
                        tagDates[0, pointCount] = "";

                        if (pointCount < otiChart.Model.Series[seriesCount].Points.Count)
                        {
                            DateTime pointTime = otiChart.Model.Series[seriesCount].Points[pointCount].DateX;

                            // If a series has two points with the same DateX, only the first one's
                            // value is kept.
                            if (!dates.ContainsKey(pointTime))
                            {
                                dates.Add(pointTime, (float)otiChart.Model.Series[seriesCount].Points[pointCount].YValues[0]);
                            }

                        }
                    }

                    int sortedRowCount = 0;
                    // Writes the values sorted by date from column 1 on. Example: points at t3, t1
                    // and t2 with values 30, 10 and 20 go to columns 1 to 3 as t1/10, t2/20 and
                    // t3/30.
                    foreach (DateTime tempDate in dates.Keys)
                    {
                        // The cast unboxes the float that was stored in the SortedList at Add.
                        tagData[0, sortedRowCount] = (float)dates[tempDate];
                        tagDates[0, sortedRowCount] = tempDate.ToString();

                        sortedRowCount = sortedRowCount + 1;
                    }

                    Model.PopulateValues(GridRangeInfo.Cells(seriesRowCount, 1, seriesRowCount, pointColumns), tagDates);
                    Model.PopulateValues(GridRangeInfo.Cells(seriesRowCount + 1, 1, seriesRowCount + 1, pointColumns), tagData);

                    seriesRowCount = seriesRowCount + 2;
                }
            }

            CleanupGrid();
            EndUpdate();
            ReadOnly = true;
        }

        #endregion // HORIZONTAL_WITH_DATES

        #region HORIZONTAL

        /// <summary>
        /// Horizontal layout: row 0 holds the dates, column 0 holds the series names, and each
        /// series with points has one row of values.
        /// </summary>
        protected void FillGridHorizontallyShowZeros()
        {
            ReadOnly = false;
            BeginUpdate();

            RowCount = 0;
            for (int seriesCnt = 0; seriesCnt < otiChart.Model.Series.Count; seriesCnt++)
            {
                if (otiChart.Model.Series[seriesCnt].Points.Count > 0)
                {
                    RowCount = RowCount + 1;
                }
            }

            ColWidths[0] = 200;
            // Header row 0 is given a height of 35 instead of 18 to make room for the date text
            // above each column.
            RowHeights[0] = 35;

            // As in the vertical layout, clearing the covered ranges drops merged cells left by
            // the two-rows-per-series layout.
            CoveredRanges.Clear();
            for (int i = 1; i < (RowCount); i++)
            {
                RowHeights[i] = 18;
                RowStyles[i].Interior = new BrushInfo(Color.White);
            }

            //Get the sortedList of dates - that would be used as columns

            SortedList dates = new SortedList();            

            for (int seriesCount = 0; seriesCount < otiChart.Model.Series.Count; seriesCount++)
            {
                if (0 < otiChart.Model.Series[seriesCount].Points.Count)
                {
                    // A limit of zero or less means take every point of this series, as in the
                    // vertical layout.
                    for (int pointCount = 0; pointCount < (totalDataPointsPerGraph > 0 ? totalDataPointsPerGraph : otiChart.Model.Series[seriesCount].Points.Count); pointCount++)
                    {
                        if (pointCount < otiChart.Model.Series[seriesCount].Points.Count)
                        {
                            DateTime pointTime = otiChart.Model.Series[seriesCount].Points[pointCount].DateX;
                            if (!dates.ContainsKey(pointTime))
                            {
                                dates.Add(pointTime, 1);
                            }

                        }
                    }
                }
            }

            string[,] TimeValues = new string[1, dates.Count];    // This 2D array is created to populate the 1st row
                     
            // One column per distinct date, each 100 wide, while column 0 stays at 200 for the
            // names.
            ColCount = dates.Count;
            for (int i = 0; i < (ColCount); i++)
            {
                ColWidths[i + 1] = 100;
            }

            int colCount = 0;
            foreach (DateTime tempDate in dates.Keys)
            {
                TimeValues[0, colCount] = tempDate.ToString();
                colCount = colCount + 1;
            }

            // Populate values into the cells.
            this.Model.PopulateValues(GridRangeInfo.Cells(0, 1, 0, dates.Count), TimeValues);

            // The row buffer is reused for every series and is reset to NaN before it is filled.
            float[,] values = new float[1, dates.Count];
            int rowCount = 1;
            for (int seriesCount = 0; seriesCount < otiChart.Model.Series.Count; seriesCount++)
            {
                if (0 < otiChart.Model.Series[seriesCount].Points.Count)
                {
                    // Populate headings.
                    this[rowCount, 0].Text = otiChart.Model.Series[seriesCount].Name;

                    for (int pointCount = 0; pointCount < dates.Count; pointCount++)
                    {
                        values[0, pointCount] = float.NaN;
                    }

                    // Works like the vertical layout, but across columns: only the points at
                    // positions below dates.Count are placed, each in the column whose date
                    // matches; a date that is not found is skipped.
                    for (int pointCount = 0; pointCount < dates.Count; pointCount++)
                    {
                        if (pointCount < otiChart.Model.Series[seriesCount].Points.Count)
                        {
                            DateTime pointTime = otiChart.Model.Series[seriesCount].Points[pointCount].DateX;

                            int tempIndex = dates.IndexOfKey(pointTime);

                            if (tempIndex >= 0)
                            {
                                values[0, tempIndex] = (float)(otiChart.Model.Series[seriesCount].Points[pointCount].YValues[0]);
                            }

                        }
                    }

                    Model.PopulateValues(GridRangeInfo.Cells(rowCount, 1, rowCount, dates.Count), values);

                    rowCount = rowCount + 1;
                }
            }

            CleanupGrid();
            EndUpdate();
            ReadOnly = true;
        }

        #endregion // HORIZONTAL

        /// <summary>
        /// Blanks every data cell, in rows 1 to RowCount and columns 1 to ColCount, whose text is
        /// "NaN", the text left by the NaN placeholders. Header row 0 and column 0 are not touched.
        /// Each fill calls it after all values are written and before EndUpdate.
        /// </summary>
        protected void CleanupGrid()
        {
            // remove the NaN strings from the grid.
            int count1, count2;
            int rows, cols;

            count1 = 1;
            rows = RowCount;
            cols = ColCount;


            while (count1 <= rows)
            {
                for (count2 = 1; count2 <= cols; count2++)
                {
                    if (this[count1, count2].Text == "NaN")
                        this[count1, count2].Text = "";
                }
                count1++;
            }
        }

        private void TrendGrid_MouseClick(object sender, MouseEventArgs e)
        {
        }

        #region PROPERTIES

        private ChartControl otiChartControl
        {
            set { otiChart = value; }
        }

        #endregion // PROPERTIES

        /// <summary>
        /// For names containing "-__Real", "-__Live" or "-__Rev", every "__" is removed, not only
        /// the one in the suffix: "Flow-__Live" becomes "Flow-Live" and "A__B-__Rev" becomes
        /// "AB-Rev". Other names are returned unchanged. A null name throws at Contains.
        /// </summary>
        private string ReplaceSuffix(string input)
        {
            if (input.Contains("-__Real") || input.Contains("-__Live") || input.Contains("-__Rev"))
            {
                return input.Replace("__", "");
            }
            else
            {
                return input;
            }
        }
    }
}
