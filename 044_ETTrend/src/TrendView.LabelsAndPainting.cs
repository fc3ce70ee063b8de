/*
 * Draws and manages the overlays on a trend chart form: floating series name labels with leader
 * lines to their data, live and saved cross hairs, and a calendar navigator marker. It also
 * applies the axis, grid and series styling from the trend options. The paint handlers call the
 * draw methods, and the label methods share the labelDefaultPosX/labelDefaultPosY cursor and the
 * labelArrays list. Hovering over a series selects it, builds a flattened pixel path along its
 * points and switches to cross-hair mode, where a click adds a CrossHair to crossHairTable. Y
 * values on secondary axes are mapped to and from the primary axis by matching their percentage
 * height.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using System.Globalization;

using ETTrendData;              // Trend data structure

using Syncfusion.Drawing;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;



namespace ETTrend
{
	public partial class TrendView : System.Windows.Forms.Form
	{

		private void DoPlotOption(bool quickOptions)
		{
			// Runs before the dialog is built so that the options it reads from trendView reflect
			// the chart's current state.
			UpdateTrendViewToPlotOptions();

			PlotOptions plotOptions	= new PlotOptions(this, trendView.YAxisCollection);

			if (quickOptions)
			{
				// In quick mode the page shown depends on where the mouse was pressed, converted
				// from pixels to chart values.
				ChartPoint cp = lordelinChart.ChartArea.GetValueByPoint(m_MouseDownPoint);
				double minX = lordelinChart.PrimaryXAxis.Range.Min;
				double maxX = lordelinChart.PrimaryXAxis.Range.Max;
				double minY = lordelinChart.PrimaryYAxis.Range.Min;
				
				// A press left of the X minimum, below the Y minimum, or right of the X maximum
				// (only with multiple Y axes, where the extra axes sit on the right) is taken as a
				// click on an axis.
				if (cp.X <= minX || (isMultiAxesOn && cp.X >= maxX) || cp.YValues[0] <= minY)
					plotOptions.ShowPage(PlotOptions.PlotOptionPages.AxisPage);
				else 
				{
					int sCnt = lordelinChart.Series.Count;
					// The selected series index is range-checked because it can be stale or -1, in
					// which case the grid page is shown instead.
					if (selectedSeriesIndex >= 0 && selectedSeriesIndex < sCnt)
					{
						// show trend and specurf options
						plotOptions.ShowPage(PlotOptions.PlotOptionPages.TrendPage);
						plotOptions.ShowSeriesNameNode(lordelinChart.Series[selectedSeriesIndex].Tag.ToString());
					}
					else 
						plotOptions.ShowPage(PlotOptions.PlotOptionPages.GridPage);
				}
			}

			// Chart settings are only re-applied when the user confirms with OK; Cancel leaves the
			// chart untouched.
			DialogResult result = plotOptions.ShowDialog(this);

			if( result == DialogResult.OK )
				SetupChartOptions();	
		}

		/// <summary>
		/// Decides from the data model and the series name suffix whether a label should be shown,
		/// and stores the result in IsLabelVisible as a side effect. Daily to yearly models show
		/// only "-__Real" labels, except that while forecasting they show only base series without
		/// a Rev, Real or Live suffix. Minute and hourly models show only "-__Live" labels, and any
		/// other model shows none.
		/// </summary>
		private bool TrendLabelVisible(TrendLabel trendLabel)
		{
			// Starts hidden so that any model or name not matched below returns false.
			trendLabel.IsLabelVisible = false;
			
			switch ( dataModel )
			{
				case DataModel.Daily:
				case DataModel.Weekly:
				case DataModel.Monthly:
				case DataModel.Yearly:

					if (trendLabel.TrendName.Contains(@"-__Real"))
						trendLabel.IsLabelVisible = true;

					// if we are showing forecasting trend data then show the revised data
					// but not the live and real
					if (IsForecastingTrend(DateTime.Now))
					{
						if (trendLabel.TrendName.Contains(@"-__Rev") || trendLabel.TrendName.Contains(@"-__Real") || trendLabel.TrendName.Contains(@"-__Live"))
							trendLabel.IsLabelVisible = false;
						else 
							trendLabel.IsLabelVisible = true;
					}
					break;

				case DataModel.Minute:
				case DataModel.Hourly:
				
				if (trendLabel.TrendName.Contains(@"-__Live"))
						trendLabel.IsLabelVisible = true;

					break;
			}

			return trendLabel.IsLabelVisible;
		}

		private void CreateDefaultLabelLocation(TrendLabel trendLabel)
		{
			// The limits come back in pixel coordinates; the checks below treat MinY as the bottom
			// edge (the larger pixel value) and MaxY as the top edge.
			float MinX = 0;
			float MaxX = 0;
			float MinY = 0;
			float MaxY = 0;
			GetPrimaryXYCoordinateLimit(ref MinX, ref MaxX, ref MinY, ref MaxY);

			int labelWidth = trendLabel.Width;
			int labelHeight = trendLabel.Height;

			// Clamps the default position so that the whole label fits inside the plot area. For
			// example, with MinX 50, MaxX 600 and a label 100 wide, a default X of 560 becomes
			// 500.
			if (labelDefaultPosX < (int)MinX)
				labelDefaultPosX = (int)MinX;
			
			if (labelDefaultPosX + labelWidth > (int)MaxX)
				labelDefaultPosX = (int)MaxX - labelWidth;
			
			// Bottom clamp first, then top clamp, so on a plot shorter than the label the label
			// ends up pinned to the top edge.
			if (labelDefaultPosY + labelHeight > (int)MinY)
				labelDefaultPosY = (int)MinY - labelHeight;
			
			if (labelDefaultPosY < (int)MaxY)
				labelDefaultPosY = (int)MaxY;
		}

		private void AdjustDefaultLabelLocation(TrendLabel trendLabel)
		{
			// adjust the default location for the next label
			labelDefaultPosX = labelDefaultPosX + trendLabel.Width + 5;
			// Steps diagonally by the label size plus a small gap, so that labels created one
			// after another cascade instead of stacking on the same spot.
			labelDefaultPosY = labelDefaultPosY + trendLabel.Height + 2;
		}

		/// <summary>
		/// Creates a label for one chart series and places it at its saved position if one exists,
		/// otherwise at the cascading default position. The label is added to the form and to
		/// labelArrays.
		/// </summary>
		private void CreateLabel(string chartSeriesName, string displayName)
		{
			TrendLabel trendLabel = new TrendLabel(this);

			trendLabel.TrendName = chartSeriesName;

			trendLabel.BackgroundColor = new BrushInfo(Color.White);
			trendLabel.LabelText = displayName;			
			// Ties the label to the current series count; the leader line later looks up its data
			// point with this index.
			trendLabel.OwnerSeriesIndex = seriesCount;

			if (!UseCurrentLabelsLocation(trendLabel))
			{
				CreateDefaultLabelLocation(trendLabel);
				
				trendLabel.Location = new Point(labelDefaultPosX, labelDefaultPosY);
			
				AdjustDefaultLabelLocation(trendLabel);
			}

			trendLabel.BorderSides = Border3DSide.Bottom;
			trendLabel.BorderStyle = Border3DStyle.Flat;
		
			this.SuspendLayout();
			this.Controls.Add(trendLabel);
			// Index 0 moves the label to the front of the z-order so that it sits above the chart
			// control.
			this.Controls.SetChildIndex(trendLabel, 0);
			this.ResumeLayout(false);
					
			lordelinChart.PerformLayout();

			// The order of labelArrays is the order in which UpdateLabelsLocation saves positions,
			// and that order is matched against seriesCount when labels are recreated.
			labelArrays.Add(trendLabel);		
		}
	
		/// <summary>
		/// Restores a label's saved position by matching seriesCount against the index in
		/// m_CurrentLabelsLocation. Returns false when there is no saved list or no entry at that
		/// index, so the caller falls back to the default placement.
		/// </summary>
		private bool UseCurrentLabelsLocation(TrendLabel trendLabel)
		{
			int labelIndex = seriesCount;

			bool labelCreated = false;
			
			if (m_CurrentLabelsLocation != null && labelIndex >= 0 && labelIndex < m_CurrentLabelsLocation.Count)
			{
				Point labelLoc = (Point)m_CurrentLabelsLocation[labelIndex];

				trendLabel.Location = new Point(labelLoc.X, labelLoc.Y);
				
				labelCreated = true;
			}

			return labelCreated;
		}

		/// <summary>
		/// Snapshots the current label positions in labelArrays order so that recreated labels can
		/// be put back where they were. Requires m_CurrentLabelsLocation to be non-null.
		/// </summary>
		private void UpdateLabelsLocation()
		{
			m_CurrentLabelsLocation.Clear();
		
			foreach (TrendLabel trendLabel in labelArrays)
			{
				Point labelLoc = trendLabel.Location;

				m_CurrentLabelsLocation.Add(new Point(labelLoc.X, labelLoc.Y));
			}
		}

		/// <summary>
		/// Draws a leader line from each visible label to its series and draws the label text onto
		/// the chart. At any zoom level other than 0 every label is hidden.
		/// </summary>
		private void DrawLabelsLine(Graphics g)
		{
			// check if 1st zoom level
			foreach (TrendLabel trendLabel in labelArrays)
			{
				if (zoomLevel == 0)
				{
					if ( TrendLabelVisible(trendLabel) )
					{
						// find close data point
						Point ClosePoint = lordelinChart.PointToClient(this.PointToScreen(new Point(trendLabel.Location.X + trendLabel.Width, trendLabel.Location.Y + (trendLabel.Height / 2))));
						Point thisPoint = GetClosestChartXPoint(ClosePoint.X, trendLabel.OwnerSeriesIndex);
						// An empty point means the series has no data near this X, so the label is
						// hidden rather than left pointing nowhere.
						if (thisPoint.IsEmpty)
							trendLabel.Visible = false;
						else 
						{
							trendLabel.Visible = true;
							// While the grid view is showing, the label control is hidden, but the
							// line and text are still drawn onto the chart surface.
							if (gridControl1.Visible)
								trendLabel.Visible = false;
							
							g.DrawLine(pen3, ClosePoint, thisPoint);
							g.DrawString(trendLabel.LabelText, font, brush, trendLabel.Location.X, trendLabel.Location.Y - lordelinChart.Location.Y);
						}
					}
					else {
						trendLabel.Visible = false;
					}
				}
				else
					trendLabel.Visible = false;
			}
		}

		/// <summary>
		/// Draws the live cross hair, which is only shown in cross-hair mode. It consists of a
		/// horizontal and a vertical line, a diagonal leader going 20 pixels up and right from the
		/// intersection, a small triangle at the intersection, and the value text at an offset of
		/// +25/-25.
		/// </summary>
		private void DrawChartAreaPoint(Graphics g)
		{
			if (TrendMode.CrossHair == thisTrendMode)
			{
				g.DrawLine(pen, horizontalXPosition, horizontalYPosition,
					horizontalXPosition + xWidthValue, horizontalYPosition);
				g.DrawLine(pen, verticalXPosition, verticalYPosition,
					verticalXPosition, verticalYPosition + yHeightValue);
				g.DrawLine(pen, verticalXPosition + 20, horizontalYPosition - 20,
					verticalXPosition, horizontalYPosition);
				g.FillPolygon(brush,new Point[]{
													  new Point(verticalXPosition + 2,horizontalYPosition -2),
													  new Point(verticalXPosition + 2,horizontalYPosition -6),
													  new Point(verticalXPosition + 6,horizontalYPosition -2)});
				g.DrawString(chartAreaPoint, font, brush, verticalXPosition + 25,horizontalYPosition - 25);
			}
		}

		/// <summary>
		/// Draws every saved cross hair whenever saved cross hairs are switched on. One is drawn
		/// with pen2/brush2 only when it is both flagged Selected and its key equals
		/// selectedCrossHairKey.
		/// </summary>
		private void DrawSavedChartAreaPoint(Graphics g)
		{
			if (showCrossHairs)
			{	
				Pen currentPen;
				SolidBrush currentBrush;
				
				foreach (int crossHairId in crossHairTable.Keys)
				{
					CrossHair crossHair = (CrossHair)crossHairTable[crossHairId];

					// check if this is the selected cross hair
					if (crossHair.Selected && crossHairId == selectedCrossHairKey)
					{
						currentPen = this.pen2;
						currentBrush = this.brush2;
					}
					else 
					{
						currentPen = this.pen;
						currentBrush = this.brush;
					}
					
					// The saved positions and text drawn below are the saved* fields read after
					// this call; a cross hair is skipped when the call returns false.
					if (CalculateCrossHairSavedValues(crossHair.CrossHairChartPoint, crossHair.SelectedSeriesIndex))
					{
						g.DrawLine(currentPen, savedHorizontalXPosition, savedHorizontalYPosition,
							savedHorizontalXPosition + xWidthValue, savedHorizontalYPosition);
						g.DrawLine(currentPen, savedVerticalXPosition, savedVerticalYPosition,
							savedVerticalXPosition, savedVerticalYPosition + yHeightValue);
						g.DrawLine(currentPen, savedVerticalXPosition + 20, savedHorizontalYPosition - 20,
							savedVerticalXPosition, savedHorizontalYPosition);
						
						g.DrawString(savedChartAreaPoint, font, currentBrush,
							savedVerticalXPosition + 25, savedHorizontalYPosition - 25);

						// The 6x6 handle square, centred on the intersection, is drawn for any
						// cross hair flagged Selected, even when it is not the one highlighted
						// with pen2.
						if (crossHair.Selected)
							g.FillRectangle(brush, savedVerticalXPosition - 3, savedHorizontalYPosition - 3, 6, 6);
					}
				}
			}		
		}

		/// <summary>
		/// Draws a vertical line at the calendar navigator date across the full height of the Y
		/// range, and only in calendar navigator mode.
		/// </summary>
		private void DrawCalendarNavigatorMarker(Graphics g)
		{
			if ( !m_CalendarNavigatorMode )
				return;

			double dataPointsMinY = lordelinChart.PrimaryYAxis.Range.Min;
			double dataPointsMaxY = lordelinChart.PrimaryYAxis.Range.Max;

			double dataPointsMinX = lordelinChart.PrimaryXAxis.Range.Min;
			double dataPointsMaxX = lordelinChart.PrimaryXAxis.Range.Max;

			// The corners of the axis ranges are converted to pixels and back to chart points, so
			// that only the X value needs replacing before converting back to pixels.
			int plotPointsUpperY = (int)(lordelinChart.PrimaryYAxis.GetCoordinateFromValue(dataPointsMinY));
			int plotPointsLowerY = (int)(lordelinChart.PrimaryYAxis.GetCoordinateFromValue(dataPointsMaxY));

			int plotPointsLeftX = (int)(lordelinChart.PrimaryXAxis.GetCoordinateFromValue(dataPointsMinX));
			int plotPointsRightX = (int)(lordelinChart.PrimaryXAxis.GetCoordinateFromValue(dataPointsMaxX));

			ChartPoint upperPoint = lordelinChart.ChartArea.GetValueByPoint(new Point(plotPointsLeftX, plotPointsUpperY));
			ChartPoint lowerPoint = lordelinChart.ChartArea.GetValueByPoint(new Point(plotPointsRightX, plotPointsLowerY));

			// Both ends take the navigator date as X while keeping their own Y, which makes the
			// line vertical.
			upperPoint.DateX = m_DTCalendarNavigator;
			lowerPoint.DateX = m_DTCalendarNavigator;
			
			// get back the screen cooridnates
			Point startPoint = lordelinChart.ChartArea.GetPointByValue(upperPoint);
			Point endPoint = lordelinChart.ChartArea.GetPointByValue(lowerPoint);

			g.DrawLine(m_PenCalendarMarker, startPoint, endPoint);
		}
	
		/// <summary>
		/// Draws the same overlays, in the same order, as the chart-area paint handler; labels come
		/// first so cross hairs are drawn over the leader lines.
		/// </summary>
		private void lordelinChart_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

			DrawLabelsLine(e.Graphics);

			DrawChartAreaPoint(e.Graphics);	

			DrawSavedChartAreaPoint(e.Graphics);	
		}

		private void lordelinChart_ChartAreaPaint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

			DrawLabelsLine(e.Graphics);

			DrawChartAreaPoint(e.Graphics);	

			DrawSavedChartAreaPoint(e.Graphics);	
		}

		/// <summary>
		/// Maps a Y value on a series' own axis to the primary axis at the same percentage height,
		/// in 100 steps. For example, with series range 0..200 and primary range 0..10, a value of
		/// 47 falls in step 23 (46 to 48) and maps to 2.3. Values on the primary axis, or any value
		/// when multiple axes are off, are returned unchanged.
		/// </summary>
		private double GetPrimaryYAxisValue(double yValue, int seriesIndex)
		{
			// if not multiple Y-Axes or it is primary Y-Axis
			if (!isMultiAxesOn || lordelinChart.Series[seriesIndex].YAxis == lordelinChart.PrimaryYAxis)
				return yValue;

			double primaryMin = lordelinChart.PrimaryYAxis.Range.Min;
			double primaryMax = lordelinChart.PrimaryYAxis.Range.Max;

			double seriesMin = lordelinChart.Series[seriesIndex].YAxis.Range.Min;
			double seriesMax = lordelinChart.Series[seriesIndex].YAxis.Range.Max;
			
			double step = (seriesMax - seriesMin) / 100.0;
			
			bool bValueFound = false;

			int partition = 0;

			// find the partition the yValue belongs
			for (int i = 0; i < 100 && !bValueFound; ++i)
			{
				// check if y belongs to partition i
				double leftEdge = seriesMin + step * i;
				// Each step is half-open, so a value exactly on a boundary belongs to the upper
				// step.
				double rightEdge = seriesMin + step * (i+1);

				// take care if on edges
				if (yValue >= leftEdge && yValue < rightEdge)
				{
					bValueFound = true;
					partition = i;
				}
			}

			// Values at or above the series maximum map to the primary maximum; values below the
			// series minimum keep step 0 and map to the primary minimum. A zero-width series range
			// gives a step of 0, which falls through to one of these two cases.
			if (!bValueFound && yValue >= seriesMax)
				partition = 100;

			// calcualte the approximate equavalent Y value (same percentage)
			// on the Primary Y-Axis
			step = (primaryMax - primaryMin) / 100.0;

			return primaryMin + step * partition;
		}
		
		/// <summary>
		/// Calculate the local Y value of a yAxis x,y point using same percentage height
		/// </summary>
		private double GetLocalYAxisValue(double yValue, int seriesIndex)
		{
			// if not multiple Y-Axes or it is primary Y-Axis
			if (!isMultiAxesOn || lordelinChart.Series[seriesIndex].YAxis == lordelinChart.PrimaryYAxis)
				return yValue;

			// Same approach as GetPrimaryYAxisValue but in the opposite direction and with 1000
			// steps. For example, with primary range 0..10 and series range 0..200, a value of
			// 2.345 falls in step 234 and maps to 46.8.
			double primaryMin = lordelinChart.PrimaryYAxis.Range.Min;
			double primaryMax = lordelinChart.PrimaryYAxis.Range.Max;

			double seriesMin = lordelinChart.Series[seriesIndex].YAxis.Range.Min;
			double seriesMax = lordelinChart.Series[seriesIndex].YAxis.Range.Max;
			
			double step = (primaryMax - primaryMin) / 1000.0;
			
			bool bValueFound = false;

			int partition = 0;

			// find the partition the yValue belongs
			for (int i = 0; i < 1000 && !bValueFound; ++i)
			{
				// check if y belongs to partition i
				double leftEdge = primaryMin + step * i;
				double rightEdge = primaryMin + step * (i + 1);

				// take care if on edges
				if (yValue >= leftEdge && yValue < rightEdge)
				{
					bValueFound = true;
					partition = i;
				}
			}

			// Values at or above the primary maximum map to the series maximum; values below the
			// primary minimum keep step 0 and map to the series minimum.
			if (!bValueFound && yValue >= primaryMax)
				partition = 1000;

			// calcualte the approximate equavalent Y value (same percentage)
			// on the selected Y-Axis
			step = (seriesMax - seriesMin) / 1000.0;

			return seriesMin + step * partition;
		}

		private void XAxisTitle( )
		{
			string xLabel;

			// Copies the configured label so that appending the unit never changes the string held
			// in the options.
			xLabel = new string(trendView.AxesOptions.XAxisLabel.ToCharArray());

			switch ( dataModel )
			{
				case DataModel.Daily:
					xLabel += " (hrs)";
					break;
				
				case DataModel.Hourly:
					xLabel += " (Minutes)";
					break;
				
				case DataModel.Minute:
					xLabel += " (Seconds)";
					break;
				
				case DataModel.Monthly:
					xLabel += " (Days)";
					break;
				
				case DataModel.Weekly:
					xLabel += " (Days)";
					break;
				
				case DataModel.Yearly:
					xLabel += " (Months)";
					break;
			}

			// For a data model not listed above, the title is the configured label with no unit.
			lordelinChart.PrimaryXAxis.Title = xLabel;
		}

		private void ScaleCalculation(float min, float max, ref float newmin, ref float newmax, ref float step)
		{
		}

		/// <summary>
		/// Clamps each visible label into the plot area by reusing CreateDefaultLabelLocation. The
		/// label's own position is loaded into the shared default-position fields, which are
		/// restored at the end so that the next newly created label is unaffected.
		/// </summary>
		private void ForceLabelsInsideRange()
		{
			// save the current label default location
			int origDefaultPosX = labelDefaultPosX;
			int origDefaultPosY = labelDefaultPosY;

			// try to reposition labels in available area
			foreach (TrendLabel trendLabel in labelArrays)
			{
				if (TrendLabelVisible(trendLabel))
				{
					labelDefaultPosX = trendLabel.Location.X;
					labelDefaultPosY = trendLabel.Location.Y;

					CreateDefaultLabelLocation(trendLabel);
				
					trendLabel.Location = new Point(labelDefaultPosX, labelDefaultPosY);
			
					AdjustDefaultLabelLocation(trendLabel);
				}
			}

			// restore the default location
			labelDefaultPosX = origDefaultPosX;
			labelDefaultPosY = origDefaultPosY;
		}

		/// <summary>
		/// Rectangle.IntersectsWith needs a real overlap, so labels that only share an edge do not
		/// count as overlapping.
		/// </summary>
		private bool IsLabelOverlapped(TrendLabel trendLabel1, TrendLabel trendLabel2)
		{
			Rectangle rect1 = new Rectangle(trendLabel1.Location, new Size(trendLabel1.Width, trendLabel1.Height));
			Rectangle rect2 = new Rectangle(trendLabel2.Location, new Size(trendLabel2.Width, trendLabel2.Height));

			return rect1.IntersectsWith(rect2);
		}

		/// <summary>
		/// Compares every pair of visible labels and returns true at the first overlapping pair.
		/// Hidden labels are ignored.
		/// </summary>
		private bool LabelsOverlapped()
		{
			bool bOver = false;
			
			foreach (TrendLabel trendLabel1 in labelArrays)
			{
				if (TrendLabelVisible(trendLabel1))
				{
					// first check if this label overlaps with other label
					foreach (TrendLabel trendLabel2 in labelArrays)
					{
						if (TrendLabelVisible(trendLabel2))
						{
							if (trendLabel1 != trendLabel2 &&
								IsLabelOverlapped(trendLabel1, trendLabel2))
							{
								bOver = true;
								return bOver;
							}
						}
					}
				}
			}
		
			return bOver;
		}
				
		/// <summary>
		/// Lays the visible labels out in a grid at the top-left of the plot area. Each cell is the
		/// widest and tallest visible label plus a 5-pixel gap. For example, a plot 550 pixels wide
		/// with 105-pixel cells gives 5 columns, so 7 labels fill one row of 5 and a second row of
		/// 2.
		/// </summary>
		private void PlaceLabelsInRows()
		{
			int totalWidth = 0;
			int totalHeight = 0;
			int labelCnt = 0;

			foreach (TrendLabel trendLabel in labelArrays)
			{
				if (TrendLabelVisible(trendLabel))
				{
					labelCnt++;

					if (trendLabel.Width > totalWidth)
						totalWidth = trendLabel.Width;

					if (trendLabel.Height > totalHeight)
						totalHeight = trendLabel.Height;
				}
			}

			// if zero or less labels, just return
			if (1 > labelCnt)
				return;

			int gap = 5;

			totalWidth += gap;
			totalHeight += gap;

			// find the drawing area

			float MinX = 0;
			float MaxX = 0;
			float MinY = 0;
			float MaxY = 0;
			
			GetPrimaryXYCoordinateLimit(ref MinX, ref MaxX, ref MinY, ref MaxY);

			// calc max label width
			int maxArea = (int)(MaxX - MinX);
			
			// A zero or negative plot width leaves the labels where they are, which also prevents
			// dividing by the width.
			if (maxArea > 0)
			{

			// 1-column each row
			int rowCnt = (int) ((float) (totalWidth * labelCnt) / (float) maxArea + 0.5f);
			int colCnt = maxArea / totalWidth;

			// When all labels fit in one row, colCnt is set to the label count so that the wrap
			// never triggers.
			if (labelCnt > colCnt)
			{
				if (rowCnt * colCnt > labelCnt)
					rowCnt++;
			}
			else
				colCnt = labelCnt;

			// The first cell is inset 10 pixels from the left edge and 20 pixels below the top
			// edge.
			Point movePoint = new Point((int)MinX + (int)gap * 2, (int)MaxY + (int)gap * 4);

			// on each row
			int col = 0;
			foreach (TrendLabel trendLabel in labelArrays)
			{
				if (TrendLabelVisible(trendLabel))
				{
					trendLabel.Location = movePoint;
					col++;

					if (col == colCnt)
					{
						col = 0;
						movePoint.X = (int)MinX + (int)gap * 2;
						movePoint.Y += totalHeight;
					}
					else 
					{
						movePoint.X += totalWidth;
					}
				}
			}
			}
		}

		/// <summary>
		/// Clamping runs first; the row layout is used only if the clamped labels still overlap.
		/// </summary>
		private void AdjustTrendLabelLocation()
		{
			// first try to fit the labels into the drawing area
			ForceLabelsInsideRange();

			// now check if any labels overlaps with other.
			// if so, place labels in rows
			
			if (LabelsOverlapped())
				PlaceLabelsInRows();
		}
		
		/// <summary>
		/// Builds, in pixel coordinates, a flattened path along the selected series and stores its
		/// points in the points field. Does nothing when no valid series is selected. Errors are
		/// written to the console and do not propagate.
		/// </summary>
		private void SetupHoveredOverSeries()
		{
			int seriesCnt = lordelinChart.Model.Series.Count;
			
			if (selectedSeries == null || selectedSeriesIndex < 0 || selectedSeriesIndex >= seriesCnt)
				return;

			ChartPoint currentPoint=null;
			int index=0;


			try
			{
				ptPath.Reset();
				m_PtPathTotalPointsSeries = 0;

				Matrix m=new Matrix();
				// The total comes from the raw series, before points that share a pixel X are
				// dropped below.
				m_PtPathTotalPointsSeries = selectedSeries.Points.Count;
			
				SortedList pointList = new SortedList(); 

				for(int i=0;i<selectedSeries.Points.Count;i++)
				{
					ChartPoint point = selectedSeries.Points[i];

					// Transform the point ONLY if it is not the default Primary Y-Axis
					if (this.isMultiAxesOn)
					{
						// On multiple axes the Y value is moved onto the primary axis first,
						// because the pixel conversion below uses the primary axis scale.
						double dPrimaryYAxis = this.GetPrimaryYAxisValue(point.YValues[0], selectedSeriesIndex);
						point = new ChartPoint(point.X, dPrimaryYAxis);
					}
					
					Point pt = lordelinChart.ChartArea.GetPointByValue(point);
					// Keyed by pixel X, so only the first point at each X is kept, and the
					// SortedList orders the curve from left to right.
					if(!pointList.Contains((float)pt.X))
					{	
						pointList.Add((float)pt.X,(float)pt.Y);
						index=i;
						currentPoint=point;	
					}			
				
				}
				// The array is sized to pointList.Count, so only the kept points go into the curve.
				PointF[] p = new PointF[pointList.Count];
				for(int i=0;i<pointList.Count;i++)
				{
					p[i].Y = (float)pointList.GetByIndex(i);
					p[i].X = (float)pointList.GetKey(i); 
				}
				
				ptPath.AddCurve(p);
				// Flattening turns the curve into short straight segments, so the hover path
				// becomes a plain list of points.
				ptPath.Flatten(m,0.001f);
				points = new PointF[ptPath.PointCount];
				points = ptPath.PathPoints;
								
			} 
			catch (Exception exc)
			{
				string message = "Failed to setup hover series... \n\nError message: " + exc.Message;
				System.Console.WriteLine(message);
			}
		}

		/// <summary>
		/// Makes the hovered series the selected one. If a different series was selected, its line
		/// width and chart type are restored first. The new selection gets double line width, its
		/// hover path is rebuilt, and cross-hair mode is turned on. The hover is consumed by
		/// setting hoveredOverSeries to null.
		/// </summary>
		private void DoHoveredOverSeries()
		{
			if (hoveredOverSeries == null)
				return;

			if (selectedSeries != null && !selectedSeries.Equals(hoveredOverSeries))
			{
				// restore selected series style back to normal
				int cnt = lordelinChart.Model.Series.Count;
				if (selectedSeriesIndex >= 0 && selectedSeriesIndex < cnt)
				{
					selectedSeries.Style.Border.Width = this.GetCurrentLineWidth(selectedSeriesIndex);
					this.SetChartType(selectedSeries);
					lordelinChart.Refresh();
					selectedSeries = null;
				}
			}
			if (selectedSeries == null)
			{
				selectedSeries = hoveredOverSeries;
				selectedSeries.Style.Border.Width = (this.GetCurrentLineWidth(selectedSeriesIndex)) * 2;
			
				this.SetChartType(selectedSeries);
				SetupHoveredOverSeries();
				hoveredOverSeries = null;
				
				DoHairLineAttachment();
			}
		}

		private void DoHairLineAttachment()
		{
			thisTrendMode = TrendMode.CrossHair;
			lordelinChart.Cursor = Cursors.Cross;
		}

		/// <summary>
		/// Moves the cross hair being edited to the current cross-hair position and marks it
		/// selected. Only runs when the editing index is between 0 and the table count minus one.
		/// </summary>
		private void UpdateCrossHair()
		{
			if (m_CrossHairEditingIndex >=0 && m_CrossHairEditingIndex < crossHairTable.Count)
			{
				CrossHair ch = (CrossHair)crossHairTable[m_CrossHairEditingIndex];	
	
				selectedCrossHairKey = m_CrossHairEditingIndex;
				
				ChartPoint crossHairChartPoint = lordelinChart.ChartArea.GetValueByPoint(new Point(verticalXPosition, horizontalYPosition));

				ch.CrossHairXValue = crossHairChartPoint.DateX;
				ch.CrossHairChartPoint = crossHairChartPoint;
				ch.Selected = true;
				CheckCrossHairLines(new Point(this.verticalXPosition,this.horizontalYPosition));				
			}
		}

		/// <summary>
		/// Saves the current cross hair into crossHairTable and returns to default mode. It also
		/// adds the cross hair's 6x6 handle to crossGraphicsPath.
		/// </summary>
		private void AddCrossHair()
		{
			CrossHair ch = new CrossHair();

			if (selectedSeries != null)
			{
				ch.SelectedSeriesIndex = this.selectedSeriesIndex;
				ch.CrossHairChartSeries = this.selectedSeries;
				ch.SeriesName = this.selectedSeries.Name;
			}

			// find the closest data point to the X coordinate
			ChartPoint crossHairChartPoint;

			// The minute model takes Y from the cross-hair line, while the other models take Y
			// from where the mouse was pressed.
			if (dataModel == DataModel.Minute)
				crossHairChartPoint = lordelinChart.ChartArea.GetValueByPoint(new Point(verticalXPosition, horizontalYPosition));
			else 
				crossHairChartPoint = lordelinChart.ChartArea.GetValueByPoint(new Point(verticalXPosition, m_MouseDownPoint.Y));

			ch.CrossHairXValue = crossHairChartPoint.DateX;
			ch.CrossHairChartPoint = crossHairChartPoint;

			// set it to selected by default
			ch.Selected = true;

			// Starts at the table count and counts upward past taken keys. For example, with keys
			// 0 and 2 the count is 2, which is taken, so 3 is used.
			selectedCrossHairKey = crossHairTable.Count;

			while (crossHairTable.ContainsKey(selectedCrossHairKey))
				selectedCrossHairKey++;

			crossHairTable.Add(selectedCrossHairKey, ch);

			// take back to the default trend mode 
			thisTrendMode = TrendMode.Default;			

			// Fills the saved pixel positions that the handle rectangle on the next line is built
			// from.
			CalculateCrossHairSavedValues(ch.CrossHairChartPoint, ch.SelectedSeriesIndex);

			crossGraphicsPath.AddRectangle(new Rectangle(this.savedVerticalXPosition - 3,this.savedHorizontalYPosition -3,6,6));					
		}

		/// <summary>
		/// update trend data
		/// </summary>
		public void UpdateData()
		{
			try
			{
				// In point-marker mode the chart is rebuilt with today's data, unless the calendar
				// navigator is active and no update has been forced. Otherwise only the day shown
				// in the grid view is redrawn.
				if (m_DisplayPointMarkers)
				{
					if (!m_CalendarNavigatorMode || m_ForceUpdate )
					{
						ResetChart();
					
						// update live
						GetandDrawTodaysDataPoints();

						// check if update was not successful, if so, stop checking
						foreach (ChartSeries series in lordelinChart.Series)
						{
							// The forced update is cleared when a Live series with points is
							// reached. The loop stops at the first empty Live series, which leaves
							// the flag set so that the next call tries again.
							if (series.Name.Contains("Live"))
							{
								if (series.Points.Count == 0)
								{
									break;
								}
								m_ForceUpdate = false;
							}
						}
					}
				}
				else
				{
					// update the plots for the day in the gridview
					DrawDailyDataPoints(plotDayIndex);
				}		

				// check if we are moving out of forecasting trend view time range
				if (m_LoadForecastingDataAvalable)
				{
					// Forecasting data is dropped once the navigator date has passed, but only for
					// these four models; daily and monthly keep it.
					if (dataModel == DataModel.Minute || dataModel == DataModel.Hourly
						|| dataModel == DataModel.Weekly || dataModel == DataModel.Yearly)
					{
						if (m_DTCalendarNavigator < DateTime.Now)
							m_LoadForecastingDataAvalable = false;
					}
				}
			}
			catch (Exception exc)
			{
				string message = "Failed to update Trend Live Data... \n\nError message: " + exc.Message;
				MessageBox.Show(message);

				if (logging)
				{
					// Writes a one-element XML file to the working directory, overwriting the file
					// from any earlier failure.
					XmlDocument document = new XmlDocument();
					string strException = "GetForecastedTags - " + exc.Message;

					XmlElement root = document.CreateElement("Root");
					XmlElement error = document.CreateElement("Error");
					error.InnerText = strException;
					root.AppendChild(error);
					document.AppendChild(root);
					document.Save("ETTrend16Errors.xml");
				}
			}
		}

		private void SetupXAxisPrimaryChartOptions()
		{			
			lordelinChart.PrimaryXAxis.GridLineType.ForeColor = trendView.GridsOptions.MajorGridColor;
			lordelinChart.PrimaryXAxis.GridLineType.DashStyle = trendView.GridsOptions.MajorGridStyle;
		
			// The default is 4 small ticks; a manual step must be an integer string, otherwise
			// Convert.ToInt32 throws.
			int ticksPerInterval = 4;

			if (trendView.AxesOptions.XAxisTickAuto == false && trendView.AxesOptions.XAxisTickStepByText != "")
			{
				ticksPerInterval = Convert.ToInt32(trendView.AxesOptions.XAxisTickStepByText, CultureInfo.InvariantCulture);
			}

			lordelinChart.PrimaryXAxis.SmallTicksPerInterval = ticksPerInterval;
			
			lordelinChart.PrimaryXAxis.TickColor = trendView.AxesOptions.XAxisColor;
			lordelinChart.PrimaryXAxis.LineType.ForeColor = trendView.AxesOptions.XAxisColor;
			lordelinChart.PrimaryXAxis.ForeColor = trendView.AxesOptions.XAxisColor;

			if (trendView.AxesOptions.XAxisFont != null)
				lordelinChart.PrimaryXAxis.Font = trendView.AxesOptions.XAxisFont;

			// create the title
			XAxisTitle();
		}

		private void SetupYAxisPrimaryChartOptions()
		{			
			lordelinChart.PrimaryYAxis.GridLineType.ForeColor = trendView.GridsOptions.MajorGridColor;
			lordelinChart.PrimaryYAxis.GridLineType.DashStyle = trendView.GridsOptions.MajorGridStyle;

			// Only the grid styling applies with multiple axes, because
			// SetupYMultiAxesChartOptions styles the primary axis from the series that uses it.
			if (isMultiAxesOn)
				return;
			
			// don't set this if there is no valid chart point
			if (m_isChartEmptyPoint)
				return;

			// set the default color here and this will override in
			// the SetChartType, this is the default Primary Y-Axis

			int ticksPerInterval = 4;

			if (trendView.AxesOptions.YAxisTickAuto == false && trendView.AxesOptions.YAxisTickStepByText != "")
			{
				ticksPerInterval = Convert.ToInt32(trendView.AxesOptions.YAxisTickStepByText, CultureInfo.InvariantCulture);
			}

			lordelinChart.PrimaryYAxis.SmallTicksPerInterval = ticksPerInterval;

			lordelinChart.PrimaryYAxis.TickColor = trendView.AxesOptions.YAxisColor;
			lordelinChart.PrimaryYAxis.LineType.ForeColor = trendView.AxesOptions.YAxisColor;
			lordelinChart.PrimaryYAxis.ForeColor = trendView.AxesOptions.YAxisColor;
			
			if (trendView.AxesOptions.YAxisFont != null)
				lordelinChart.PrimaryYAxis.Font = trendView.AxesOptions.YAxisFont;
			
			lordelinChart.PrimaryYAxis.Title = string.Empty;
		}

		/// <summary>
		/// Point markers force a scatter series connected by the configured connect type; without
		/// markers the connect type chooses between a line and a spline.
		/// </summary>
		private void SetChartType(ChartSeries series)
		{ 
			if (m_DisplayPointMarkers)
			{
				series.Type = ChartSeriesType.Scatter;
				series.ScatterConnectType = m_ScatterConnectType;
			}
			else
			{
				if (m_ScatterConnectType == ScatterConnectType.Line)
					series.Type = ChartSeriesType.Line;
				else
					series.Type = ChartSeriesType.Spline;
			}
		}

		/// <summary>
		/// Description:
		/// Setup the multiple Y-Axes chart options
		/// Notes:
		/// Assume the member variable yAxisTable must have been correctly setup.
		/// And the latest yAxisTable, yAxisCollection and series Tag is used.
		/// </summary>
		public void SetupYMultiAxesChartOptions()
		{
			if (!isMultiAxesOn)
				return;

			// don't set this if there is no valid chart point
			if (m_isChartEmptyPoint)
				return;

			// set the default color here and this will override in
			// the SetChartType

			foreach (ChartSeries series in lordelinChart.Model.Series)
			{
				// Only base series are styled here; their Rev, Real and Live companions are
				// attached to the same axis further down.
				if ((!series.Name.Contains(@"-__Rev")) && (!series.Name.Contains(@"-__Real")) && (!series.Name.Contains(@"-__Live")))
				{
					int arrayLen = trendView.YAxisCollection.Length;
					int index = trendView.GetYAxisCollectionIndex(series.Tag.ToString());

					// A series whose tag has no matching entry in the Y axis collection is left
					// unstyled.
					if (index >= 0 && index < arrayLen)
					{
						YAxis yAxis = trendView.YAxisCollection[index];

						// set the format label over ride

						if (IsUnitChangeable(series.Tag.ToString()) == true)
						{
							series.YAxis.FormatLabel += new Syncfusion.Windows.Forms.Chart.ChartFormatAxisLabelEventHandler(this.UnitLabelChange);
							m_bUnitLabelChanged = true;
						}

						series.YAxis.Title = GetYAxisTitle(series.Tag.ToString());
						
						int ticksPerInterval = 4;
						if (yAxis.YAxisTickAuto == false && yAxis.YAxisTickStepByText != "")
						{
							ticksPerInterval = Convert.ToInt32(yAxis.YAxisTickStepByText, CultureInfo.InvariantCulture);
						}

						series.YAxis.SmallTicksPerInterval = ticksPerInterval;

						series.YAxis.TickColor = yAxis.YAxisColor;
						series.YAxis.LineType.ForeColor = yAxis.YAxisColor;
						series.YAxis.ForeColor = yAxis.YAxisColor;
						
						if (yAxis.YAxisFont != null)
							series.YAxis.Font = yAxis.YAxisFont;

						ChartAxis axis = series.YAxis;
						// The axis is passed by reference, so SetYAxisRange can change the axis
						// object that the series uses.
						SetYAxisRange(ref axis, series);

						// A series that sits on the primary axis copies its range and styling to
						// it, because the hover and cross-hair mappings read the primary axis
						// range.
						if (series.YAxis == lordelinChart.PrimaryYAxis)
						{
							lordelinChart.PrimaryYAxis.Range.Min = series.YAxis.Range.Min;
							lordelinChart.PrimaryYAxis.Range.Max = series.YAxis.Range.Max;
						
							lordelinChart.PrimaryYAxis.SmallTicksPerInterval = ticksPerInterval;
							lordelinChart.PrimaryYAxis.TickColor = yAxis.YAxisColor;
							lordelinChart.PrimaryYAxis.LineType.ForeColor = yAxis.YAxisColor;
							lordelinChart.PrimaryYAxis.ForeColor = yAxis.YAxisColor;
						
							if (yAxis.YAxisFont != null)
								lordelinChart.PrimaryYAxis.Font = yAxis.YAxisFont;
						}

						// Each companion series whose name is the base name plus the suffix is
						// moved onto the base series' axis, so the overlays share one scale.
						if (lordelinChart.Model.Series.IndexOf(lordelinChart.Model.Series[series.Name + "-__Rev"]) >= 0)
							lordelinChart.Model.Series[series.Name + "-__Rev"].YAxis = series.YAxis;

						if (lordelinChart.Model.Series.IndexOf(lordelinChart.Model.Series[series.Name + "-__Real"]) >= 0)
							lordelinChart.Model.Series[series.Name + "-__Real"].YAxis = series.YAxis;

						if (lordelinChart.Model.Series.IndexOf(lordelinChart.Model.Series[series.Name + "-__Live"]) >= 0)
							lordelinChart.Model.Series[series.Name + "-__Live"].YAxis = series.YAxis;
							

						SetChartType(series);
					}
				}
			}
		}
	}
}
