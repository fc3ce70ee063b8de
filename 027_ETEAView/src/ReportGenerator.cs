/*
 * Builds an Excel energy usage workbook from meter data fetched for a time window and a data mode.
 * The constructor does all the fetching: it normalises the requested times, loads the from, to and
 * demand tables (plus a table just before the window in hourly mode), works out the times the data
 * actually covers, and groups meters into area, region and zone collections. GenerateEUR can then
 * be called to add one sheet per grouping level that the viewer's report filter has not excluded.
 * GenerateReports fills each sheet with one block per container and meter category.
 */
using System;
using System.Collections;
using System.Data;
using Microsoft.Office.Interop.Excel;
using ETEAView.Properties;
using ZentaRa;
using DataTable = System.Data.DataTable;


namespace ETEAView
{
	/// <summary>
	/// Summary description for ReportGenerator.
	/// </summary>
	internal class ReportGenerator
	{
		private DataMode dataMode;
		private DateTime toDateTime;
		private DateTime fromDateTime;
		/// <summary>
		/// Times of the first row actually found in the to and from data, falling back to the
		/// requested times; the header shows both the requested and the actual times.
		/// </summary>
		private DateTime actualToDateTime;
		private DateTime actualFromDateTime;
		/// <summary>
		/// Keyed by container name and filled once by GetCollections; GenerateReports casts each
		/// value to MeterCollectionObjects.
		/// </summary>
		internal Hashtable areasCollection = new Hashtable();
		internal Hashtable regionsCollection = new Hashtable();
		internal Hashtable zonesCollection = new Hashtable();
		private EAData eaData;
		private DataTable FromTable;
		private DataTable ToTable;
		private DataTable DemandTable;
		private DataTable PreTable;

		public ReportGenerator( DataMode dMode, DateTime fromDTime, DateTime toDTime, InterchangeClient _DBClient )
		{
			dataMode = dMode;
			toDateTime = DataCalc.CleanTime( dMode, toDTime ); //get rid of seconds and millis
			fromDateTime = DataCalc.CleanTime( dMode, fromDTime ); //get rid of seconds and millis
			eaData = new EAData( _DBClient, true );

			if( dMode == DataMode.Hourly )
			{ // add a pretable for calculation of first value
				// Fetches a single instant 15 minutes before the start. GenerateReports uses it as
				// the earlier table for hourly summaries.
				DateTime preFromTime = fromDateTime.AddMinutes( -15 );
				PreTable = eaData.GetDataTable( dataMode, preFromTime, preFromTime, false ) as DataTable;
			}

			DateTime tempFromDateTime = fromDateTime;
			DateTime tempToDateTime = toDateTime;
			bool isDaily = (dMode >= DataMode.Daily);

			// Modes above Hourly widen the start with DefaultFromTime. The end is widened too only
			// for modes below Daily; Daily and higher keep the requested end.
			if( dMode > DataMode.Hourly )
			{
				tempFromDateTime = DataCalc.DefaultFromTime( dMode, fromDateTime );
				if( !isDaily )
					tempToDateTime = DataCalc.DefaultFromTime( dMode, toDateTime );
			}

			FromTable = eaData.GetDataTable( dataMode, tempFromDateTime, tempToDateTime, false ) as DataTable;
			// Same bounds as FromTable with the two times swapped, so the two tables come from
			// opposite ends of the window.
			ToTable = eaData.GetDataTable( dataMode, tempToDateTime, tempFromDateTime, false ) as DataTable;

			DemandTable = eaData.GetDataTable( dataMode, fromDateTime, toDateTime, true ) as DataTable;

			// Must come before ProcessMonthlyFromTable, which compares FromTable's times against
			// actualToDateTime.
			actualToDateTime = GetFirstValue( toDateTime, ToTable );
			if( isDaily )
			{ // remove rows with different values for ScheduleName
				ProcessMonthlyFromTable();
				actualFromDateTime = GetFirstValue( fromDateTime, FromTable );
			}
			else
				actualFromDateTime = GetFirstValue( fromDateTime, DemandTable );

			// Only for modes strictly between Hourly and Daily: when data ends before the
			// requested end, the actual end is widened with DefaultToTime.
			if( dMode != DataMode.Hourly && dMode < DataMode.Daily && actualToDateTime < toDateTime )
				actualToDateTime = DataCalc.DefaultToTime( dMode, actualToDateTime );
			
			GetCollections();
		}

		/// <summary>
		/// Returns the first row's AtTime converted to local time. A null table, no rows, a missing
		/// column or a non-DateTime value all return CurrentValue, because the exception or the
		/// type check is swallowed.
		/// </summary>
		private static DateTime GetFirstValue( DateTime CurrentValue, DataTable Table  )
		{
			try
			{
				object obj = Table.Rows[0]["AtTime"];
				if( obj is DateTime )
				{
					return ((DateTime)obj).ToLocalTime();
				}
			}
			catch {}
			return CurrentValue;
		}

		/// <summary>
		/// Same as GetFirstValue but for the last row; on an empty table the index -1 throws, and
		/// the catch returns CurrentValue.
		/// </summary>
		private static DateTime GetLastValue( DateTime CurrentValue, DataTable Table  )
		{
			try
			{
				object obj = Table.Rows[Table.Rows.Count-1]["AtTime"];
				if( obj is DateTime )
				{
					return ((DateTime)obj).ToLocalTime();
				}
			}
			catch {}
			return CurrentValue;
		}

		private string GetScheduleName( DataTable Table, int Index )
		{
			// Indexes past the end return an empty string. A negative index throws inside the try
			// and also returns empty. The table itself must not be null.
			if( Index < Table.Rows.Count )
			{
				try
				{
					object obj = Table.Rows[Index]["ScheduleName"];
					if( obj != null )
					{
						return obj.ToString();
					}
				}
				catch {}
			}
			return string.Empty;
		}

		/// <summary>
		/// Keeps only one ScheduleName in FromTable when its first and last rows differ in time.
		/// Both lookups default to MaxValue, so an empty or single-row table is left alone.
		/// Example: first row at 00:00 with schedule A, last at 01:00 with schedule B, actual end
		/// 05:00. Neither matches, first &lt; last, so all B rows are removed.
		/// </summary>
		private void ProcessMonthlyFromTable()
		{
			if( FromTable != null )
			{
				DateTime firstValue = GetFirstValue( DateTime.MaxValue, FromTable );
				DateTime lastValue = GetLastValue( DateTime.MaxValue, FromTable );
				if( firstValue != lastValue )
				{
					string firstSchedule = GetScheduleName( FromTable, 0 );
					string lastSchedule = GetScheduleName( FromTable, FromTable.Rows.Count-1 );
					if( lastValue == actualToDateTime )
					{
						RemoveTableRowsWithScheduleName( FromTable,lastSchedule );
					}
					else if( firstValue == actualToDateTime )
					{
						RemoveTableRowsWithScheduleName( FromTable,firstSchedule );
					}
					else if( firstValue < lastValue )
					{
						RemoveTableRowsWithScheduleName( FromTable,lastSchedule );
					}
					else
					{
						RemoveTableRowsWithScheduleName( FromTable,firstSchedule );
					}
				}
			}
		}

		private void RemoveTableRowsWithScheduleName( DataTable Table, string Schedule )
		{
			// Walks backwards so RemoveAt does not shift rows not yet visited. Matching uses
			// string.CompareTo against the cell value.
			for( int Index = Table.Rows.Count-1; Index >= 0; Index-- )
			{
				if( Schedule.CompareTo( Table.Rows[Index]["ScheduleName"] ) == 0 )
					Table.Rows.RemoveAt( Index );
			}
		}

		public void GenerateEUR()
		{
			EnergyUsageReport eur = new EnergyUsageReport();
			 
			object oMissing = System.Reflection.Missing.Value;
			// Starts a new Excel instance. It is only made visible at the end and is never closed
			// here, so the user takes it over.
			Microsoft.Office.Interop.Excel.Application appExcel = new ApplicationClass();
			Workbook newworkbook = appExcel.Workbooks.Add(XlSheetType.xlWorksheet);

			if( !EAViewer.reportsFilter.Contains(Resources.AllZones) )
			{
				// With Before and After missing, Excel inserts the new sheet before the active one
				// and makes it active. So the zone, region and area sheets end up in reverse
				// order, and ActiveWindow refers to the new sheet.
				Worksheet newWorksheet = (Worksheet)newworkbook.Sheets.Add(oMissing, oMissing, oMissing, XlSheetType.xlWorksheet);
				newWorksheet.Application.ActiveWindow.DisplayGridlines = false;
				newWorksheet.Name = string.Format(Resources.SheetTitleFormat, Resources.EnergyUsageTitle, Resources.SuffixZone);
				// add content
				string reportTitle = string.Format(Resources.ReportTitleFormat, Resources.EnergyUsageTitle, Resources.SuffixZone);

				GenerateReports(eur, ref newWorksheet, reportTitle, Resources.TypeZone, Resources.AllZones, zonesCollection);
			}

			if( !EAViewer.reportsFilter.Contains(Resources.AllRegions) )
			{
				Worksheet newWorksheet = (Worksheet)newworkbook.Sheets.Add(oMissing, oMissing, oMissing, XlSheetType.xlWorksheet);
				newWorksheet.Application.ActiveWindow.DisplayGridlines = false;
				newWorksheet.Name = string.Format(Resources.SheetTitleFormat, Resources.EnergyUsageTitle, Resources.SuffixRegion);
				// add content
				string reportTitle = string.Format(Resources.ReportTitleFormat, Resources.EnergyUsageTitle, Resources.SuffixRegion);

				GenerateReports(eur, ref newWorksheet, reportTitle, Resources.TypeRegion, Resources.AllRegions, regionsCollection);
			}

			if( !EAViewer.reportsFilter.Contains(Resources.AllAreas) )
			{
				Worksheet newWorksheet = (Worksheet)newworkbook.Sheets.Add(oMissing, oMissing, oMissing, XlSheetType.xlWorksheet);
				newWorksheet.Application.ActiveWindow.DisplayGridlines = false;
				newWorksheet.Name = string.Format(Resources.SheetTitleFormat, Resources.EnergyUsageTitle, Resources.SuffixArea);
				// add content
				string reportTitle = string.Format(Resources.ReportTitleFormat, Resources.EnergyUsageTitle, Resources.SuffixArea);

				GenerateReports(eur, ref newWorksheet, reportTitle, Resources.TypeArea, Resources.AllAreas, areasCollection);
			}
			
			appExcel.Visible = true;
		}

		/// <summary>
		/// Builds all three collections from the first non-empty table in the order PreTable,
		/// FromTable, ToTable. If all are empty, the collections stay empty and the sheets get
		/// headers only.
		/// </summary>
		protected void GetCollections()
		{
			if( PreTable != null && PreTable.Rows.Count > 0 )
			{
				GetAreas( PreTable );
				GetZones( PreTable );
				GetRegions( PreTable );
			}
			else if( FromTable != null && FromTable.Rows.Count > 0 )
			{
				GetAreas( FromTable );
				GetZones( FromTable );
				GetRegions( FromTable );
			}
			else if( ToTable != null && ToTable.Rows.Count > 0 )
			{
				GetAreas( ToTable );
				GetZones( ToTable );
				GetRegions( ToTable );
			}

		}

		protected void GetAreas( DataTable Table )
		{
			DataCalc.GetAreasDataCollection( Table, dataMode, ref areasCollection );
		}

		protected void GetZones( DataTable Table )
		{
			DataCalc.GetZonesDataCollection( Table, dataMode, ref zonesCollection );
		}

		protected void GetRegions( DataTable Table )
		{
			DataCalc.GetRegionsDataCollection( Table, dataMode, ref regionsCollection );
		}

		/// <summary>
		/// Adds a report for each container of the given meters collection to the sheet.
		/// </summary>
		/// <param name="energyUsageReport"></param>
		/// <param name="sheet"></param>
		/// <param name="reportTitle"></param>
		/// <param name="containerHeaderStr"></param>
		/// <param name="paramOpStr"></param>
		/// <param name="metersCollection"></param>
		private void GenerateReports( EnergyUsageReport energyUsageReport, ref Worksheet sheet, string reportTitle, string containerHeaderStr, string paramOpStr, Hashtable metersCollection )
		{
			// The same report object is reused for every sheet, so its row position is reset
			// before writing the header.
			energyUsageReport.ResetRowIndex();
			EnergyUsageReport.AddReportHeader( ref sheet, reportTitle, containerHeaderStr, dataMode, fromDateTime, actualFromDateTime, toDateTime, actualToDateTime );

			// Hashtable key order is not sorted, so container blocks appear in enumeration order.
			foreach( string container in metersCollection.Keys )
			{
				// Filter keys are built as paramOpStr|container, and
				// paramOpStr|container|category, so a single container or just one of its
				// categories can be excluded.
				string paramOp = paramOpStr + "|" + container;
				if( !EAViewer.reportsFilter.Contains( paramOp ) )
				{
					MeterCollectionObjects meterObjects = (MeterCollectionObjects)metersCollection[ container ];
					if( meterObjects != null )
					{
						if( meterObjects.interchangeList != null &&
							meterObjects.interchangeList.Count > 0 &&
							!EAViewer.reportsFilter.Contains(paramOp + "|" + Resources.CategoryInterchange ) )
						{
							// Hourly mode writes summaries. With a PreTable, that table is the
							// earlier reading and FromTable the later one; otherwise FromTable and
							// ToTable are used. All other modes write the detailed body.
							if( dataMode == DataMode.Hourly )
							{
								if( PreTable == null )
									energyUsageReport.AddSummaryReportBody( ref sheet, container, meterObjects.interchangeList, FromTable, ToTable, DemandTable );
								else
									energyUsageReport.AddSummaryReportBody( ref sheet, container, meterObjects.interchangeList, PreTable, FromTable, DemandTable );
							}
							else
							{
								energyUsageReport.AddHourlyReportBody( ref sheet, container, meterObjects.interchangeList, FromTable, ToTable, DemandTable );
							}
						}

						if( meterObjects.generatorsList != null &&
							meterObjects.generatorsList.Count > 0 &&
							!EAViewer.reportsFilter.Contains( paramOp + "|" + Resources.CategoryGeneration ) )
						{
							if( dataMode == DataMode.Hourly )
							{
								if( PreTable == null )
									energyUsageReport.AddSummaryReportBody( ref sheet, container, meterObjects.generatorsList, FromTable, ToTable, DemandTable );
								else
									energyUsageReport.AddSummaryReportBody( ref sheet, container, meterObjects.generatorsList, PreTable, FromTable, DemandTable );
							}
							else
							{
								energyUsageReport.AddHourlyReportBody( ref sheet, container, meterObjects.generatorsList, FromTable, ToTable, DemandTable );
							}
						}

						if( meterObjects.consumptionList != null &&
							meterObjects.consumptionList.Count > 0 &&
							!EAViewer.reportsFilter.Contains( paramOp + "|" + Resources.CategoryConsumption ) )
						{
							if( dataMode == DataMode.Hourly )
							{
								if( PreTable == null )
									energyUsageReport.AddSummaryReportBody( ref sheet, container, meterObjects.consumptionList, FromTable, ToTable, DemandTable );
								else
									energyUsageReport.AddSummaryReportBody( ref sheet, container, meterObjects.consumptionList, PreTable, FromTable, DemandTable );
							}
							else
							{
								energyUsageReport.AddHourlyReportBody( ref sheet, container, meterObjects.consumptionList, FromTable, ToTable, DemandTable );
							}
						}
					}
				}
			}
		}
	}
}
