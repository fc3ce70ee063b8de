/*
 * Holds two unmanaged plot reader pointers, comparison thresholds, the two file names and a
 * one-sheet SmartXLS workbook for comparison output. Setters store the limits and names, chart
 * formatting strips markers from the first two series, and Dispose calls
 * ClearDevicesAndReleaseReaders.
 */
using System;
using System.Collections.Generic;
using SmartXLS;


namespace PlotFileReader
{
	public unsafe partial class ExcelPlotComparer : IDisposable
	{
		/// <summary>
		/// Only the pointers are stored, so the PlotReader instances they address must stay valid
		/// while this comparer is used.
		/// </summary>
		private PlotReader *readerOne;
		private PlotReader *readerTwo;
		
		private Dictionary<string, Device> deviceCollectionOne;
		private Dictionary<string, Device> deviceCollectionTwo;
		private readonly List<DeviceSummary> summary = new List<DeviceSummary>();
		
		private float m_maxDiff;
		private float m_totalDiff;
		private SmartXLS.WorkBook workBook;
		
		
		private string fileOne;
		private string fileTwo;
				
		public ExcelPlotComparer(PlotReader* readerOne, PlotReader* readerTwo)
		{			
			this.readerOne = readerOne;
			this.readerTwo = readerTwo;
			
			this.workBook = new SmartXLS.WorkBook();
			// One sheet with index 0 selected, so later cell writes go to that sheet.
			this.workBook.NumSheets = 1;
			this.workBook.Sheet = 0;
		}
		
		public void SetMaxDiff(float max)
		{
			m_maxDiff = max;	
		}
		
		public void SetTotalDiff(float total)
		{
			m_totalDiff = total;
		}
		
		public void SetFileNamesToCompare(string file1, string file2)
		{
			fileOne = file1;
			fileTwo = file2;
		}
		
		public void ApplyChartFormatting(SmartXLS.ChartShape chart)
		{
			SmartXLS.ChartFormat cf1 = chart.getSeriesFormat(0);
			SmartXLS.ChartFormat cf2 = chart.getSeriesFormat(1);
			
			cf1.MarkerStyle = 0;
			cf2.MarkerStyle = 0;
			
			chart.setSeriesFormat(0, cf1);
			chart.setSeriesFormat(1, cf2);
		}
				
		protected virtual void Dispose(bool disposing)
		{
			// Cleanup runs only when disposing is true, which the public Dispose passes.
			if (disposing)
				ClearDevicesAndReleaseReaders();
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
