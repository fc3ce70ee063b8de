namespace ETEAView
{
	using System;
	using System.Data;
	using Microsoft.Office.Interop.Excel;
	using System.Reflection;
	using ZentaRa;
	using System.Drawing;
	using System.Windows.Forms;
	using DataTable = System.Data.DataTable;

	/// <summary>
	/// Writes usage report rows to an Excel worksheet, starting at row 8 directly below the header
	/// block that ends at row 7.
	/// </summary>
	public class EnergyUsageReport
	{
		/// <summary>
		/// Next worksheet row to write; header rows 1-7 are filled by AddReportHeader.
		/// </summary>
		private int rowIndex = 8;

		/// <summary>
		/// Default constructor
		/// </summary>
		public EnergyUsageReport()
		{
		}

		/// <summary>
		/// Resets the row index (required when multiple sheets are created)
		/// </summary>
		public void ResetRowIndex()
		{
			rowIndex = 8;
		}

		public static void AddReportHeader(ref Worksheet sheet, string reportTitle, string containerHeaderStr, DataMode period, DateTime fromDateTime, DateTime actualFromDateTime, DateTime toDateTime, DateTime actualToDateTime)
		{
			// Insert Header.
			Range eteaHeader = sheet.get_Range("A1", "N7");
			eteaHeader.HorizontalAlignment = XlHAlign.xlHAlignCenter;
			eteaHeader.VerticalAlignment = XlVAlign.xlVAlignCenter;
			eteaHeader.Font.Bold = true;

			// Insert logo.
			Image picNorritix = Properties.Resources.NORRITIX;
			// The logo reaches the sheet through the clipboard, so any earlier clipboard content
			// is replaced.
			Clipboard.SetDataObject(picNorritix);
			Range range = sheet.Cells[2, "B"] as Range;
			range.Select();
			sheet.Paste(System.Reflection.Missing.Value, System.Reflection.Missing.Value);

			eteaHeader[2, "F"] = Properties.Resources.NorritixTitle;
			eteaHeader[3, "F"] = reportTitle;

			eteaHeader = sheet.get_Range("J2", "J4");
			eteaHeader.Font.Bold = true;
			eteaHeader.HorizontalAlignment = XlHAlign.xlHAlignLeft;
			eteaHeader[1, "A"] = string.Format(Properties.Resources.ReportPeriodFormat, period.ToString());

			// If the requested bounds differ from the actual data bounds, the period is narrowed
			// so the printed dates show the finer unit that tells them apart.
			if (DataCalc.CleanTime(period, fromDateTime) != actualFromDateTime || DataCalc.CleanTime(period, toDateTime) != actualToDateTime)
			{
				EnergyUsageReport.AdjustPeriod(fromDateTime.Subtract(actualFromDateTime), ref period);
				EnergyUsageReport.AdjustPeriod(toDateTime.Subtract(actualToDateTime), ref period);
			}

			// Monthly periods still print their dates with the daily format.
			if (DataMode.Monthly == period)
				period = DataMode.Daily;

			eteaHeader[2, "A"] = string.Format(Properties.Resources.ReportFromDateFormat, actualFromDateTime.ToString(DataCalc.CustomDateTimeFormat(period)));
			eteaHeader[3, "A"] = string.Format(Properties.Resources.ReportToDateFormat, actualToDateTime.ToString(DataCalc.CustomDateTimeFormat(period)));

			eteaHeader = sheet.get_Range("B5", "K5");
			eteaHeader.Font.Bold = false;
			eteaHeader.Font.Underline = true;
			eteaHeader.HorizontalAlignment = XlHAlign.xlHAlignLeft;

			// The cell gets 260 spaces so the underline spans a visible line across B5:K5.
			string addressString = new String(' ', 260);

			eteaHeader[1, "A"] = addressString;
			eteaHeader = sheet.get_Range("A7", "O7");

			// Font.Size comes back as an object, so it is converted before the 1-point increase.
			eteaHeader.Font.Size = System.Convert.ToSingle(eteaHeader.Font.Size) + 1.0f;
			eteaHeader.HorizontalAlignment = XlHAlign.xlHAlignLeft;
            eteaHeader.Interior.Color = Color.LightBlue.ToArgb();

			eteaHeader[1, "A"] = Properties.Resources.UsageColumn1;
			eteaHeader[1, "C"] = containerHeaderStr;
			eteaHeader[1, "E"] = Properties.Resources.UsageColumn3;
			eteaHeader[1, "G"] = Properties.Resources.UsageColumn4;
			eteaHeader[1, "I"] = Properties.Resources.UsageColumn5;
			eteaHeader[1, "K"] = Properties.Resources.UsageColumn6;
			eteaHeader[1, "M"] = Properties.Resources.UsageColumn7;

			// Leaves the selection off the pasted logo, which the Select before Paste put on B2.
			eteaHeader = sheet.get_Range("L35", "L35");
			eteaHeader.Select();
		}

		/// <summary>
		/// Narrows Period to the finest unit at which Diff is nonzero, checking minutes first;
		/// Period never becomes coarser.
		/// </summary>
		private static void AdjustPeriod(TimeSpan Diff, ref DataMode Period)
		{
			if (0 != Diff.Minutes)
			{
				Period = DataCalc.Min(DataMode.Minutes, Period);
				return;
			}

			if (0 != Diff.Hours)
			{
				Period = DataCalc.Min(DataMode.Hourly, Period);
				return;
			}

			if (0 != Diff.Days)
			{
				Period = DataCalc.Min(DataMode.Daily, Period);
			}
		}

		/// <summary>
		/// Null values leave the cell untouched so missing readings show as blank rather than zero.
		/// </summary>
		private static void AssignCell(Range r, int Row, string Column, object Value)
		{
			if (null != Value)
			{
				r[Row, Column] = Value;
			}
		}

		/// <summary>
		/// Auxiliary function to merge the cell from the current row with the cell from preceding row.
		/// </summary>
		/// <param name="Sheet">Current Excel sheet where data is already inserted in place.</param>
		/// <param name="Column1">First column to be merged.</param>
		/// <param name="Column2">Second column to be merged.</param>
		/// <param name="RowIndex">Current row index.</param>
		private void MergeColumnCells(Worksheet Sheet, string Column1, string Column2, int RowIndex)
		{
			// Merges the block from Column1 on the previous row to Column2 on this row, joining an
			// export row with the import row above it.
			int Index = RowIndex - 1;
			string Address1 = Column1 + Index.ToString();
			string Address2 = Column2 + RowIndex.ToString();
			Range cellsRange = Sheet.get_Range(Address1, Address2);
			cellsRange.Merge(false);
		}

		/// <summary>
		/// Builds one row of the Summary report in the Excel file form the supplied data. 
		/// 
		/// </summary>
		/// <param name="sheet">The excel sheet where the data is stored</param>
		/// <param name="ElementID">The data source Element ID</param>
		/// <param name="name">The name of a data source element</param>
		/// <param name="direction">interchange direction of the data</param>
		/// <param name="FromMWh">The consumed MWh metering from the beginning of the period</param>
		/// <param name="ToMWh">or the MWh energy of the period end</param>
		/// <param name="MWD">The MWD value</param>
		/// <param name="MergeMWD">If set to true, MWD cell are merged</param>
		private void AddUsageRow(Worksheet sheet, string ElementID, string name, string direction, object FromMWh, object ToMWh, object MWD, bool MergeMWD)
		{
			// first column - meter name
			string addrString1 = "A" + rowIndex.ToString();
			string addrString2 = "D" + rowIndex.ToString();
				
			Range oneColumnRange = sheet.get_Range(addrString1, addrString2);
			oneColumnRange.HorizontalAlignment = XlHAlign.xlHAlignLeft;
			oneColumnRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
			oneColumnRange.Font.Bold = false;

			// second column - direction
			addrString1 = "G" + rowIndex.ToString();
			// An export row following an import row for the same meter leaves name and MWD empty;
			// those cells are merged with the row above instead.
			if (MergeMWD)
			{
				// In case of merged MWD cell there are no meter name and MWD cells in row.
				addrString2 = "K" + rowIndex.ToString();
			}
			else
			{
				oneColumnRange[1, "A"] = ElementID.Trim();
				oneColumnRange[1, "C"] = name;
				addrString2 = "M" + rowIndex.ToString();
			}

			Range remainingRange = sheet.get_Range(addrString1, addrString2);
			remainingRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
			remainingRange.VerticalAlignment = XlVAlign.xlVAlignCenter;
			remainingRange.Font.Bold = false;
			// Applies to the entire row, so every numeric cell uses EAViewer.reportsMwPrecision
			// decimals.
			remainingRange.EntireRow.NumberFormat = String.Format("0.{0}", new String('0', EAViewer.reportsMwPrecision));

			oneColumnRange[1, "E"] = direction;

			AssignCell( remainingRange, 1, "A", FromMWh );
			AssignCell( remainingRange, 1, "C", ToMWh );

			// The period usage is the end reading minus the start reading; the result goes in
			// column K.
			object Difference = EAViewer.Subtract( ToMWh, FromMWh );
			AssignCell( remainingRange, 1, "E", Difference );

			if (MergeMWD)
			{
				//merge with upper domain rows
				MergeColumnCells(sheet, "A", "B", rowIndex);
				MergeColumnCells(sheet, "C", "D", rowIndex);
				// Merge MWD.
				MergeColumnCells(sheet, "M", "M", rowIndex);
			}
			else
			{
				AssignCell( remainingRange, 1, "G", MWD );
			}

			// Each call consumes exactly one worksheet row.
			rowIndex++;
		}

		/// <summary>
		/// Extracts maximum demand value for the Summary report row from supplied records 
		/// </summary>
		/// <param name="summaryRow">The summary report row</param>
		/// <param name="DemandTable">The EATable with ondemand metering records</param>
		/// <returns>The MWD value for the Summary report row</returns>
		internal object ExtractMaxDemand(EASummaryRow summaryRow, EASummaryDataTable DemandTable)
		{
			if (null == DemandTable)
				return null;

			object MWD = null;
			foreach (EASummaryRow row in DemandTable)
			{
				// Keeps the maximum over all matching rows; each row's values are compared with
				// the running value.
				if (!row.IsAreaNull() && row.Area == summaryRow.Area && row.ElementID == summaryRow.ElementID)
				{
					if (!row.IsOnMWDNull())
						MWD = EAViewer.Max( MWD, row.OnMWD );

					if (!row.IsOffMWDNull())
						MWD = EAViewer.Max( MWD, row.OffMWD );

					if (!row.IsMWDNoTOUNull())
						MWD = EAViewer.Max( MWD, row.MWDNoTOU );

					if (!row.IsMaxMWDNull())
						MWD = EAViewer.Max( MWD, row.MaxMWD );
				}
			}

			return MWD;
		}

		/// <summary>
		/// Builds one section of the Summary report (for one meter aggregate object in the subset) with data
		/// Check the source EATable for necessary columns. The necessary columns are discovered by name only.
		/// </summary>
		/// <param name="sheet">The Excel sheet where the data must be added</param>
		/// <param name="name">The name of a part of the energy circuit (substation)</param>
		/// <param name="metersListCollection">A list of meter description objects</param>
		/// <param name="FromTable">The EATable with the beginning period metering data</param>
		/// <param name="ToTable">The EATable with the end period metering data</param>
		/// <param name="DemandTable">The EATable with the metering data for the MWD calculation</param>
		public void AddSummaryReportBody(ref Worksheet sheet, string name, System.Collections.ArrayList metersListCollection,
			DataTable FromTable, DataTable ToTable, DataTable DemandTable)
		{
			foreach (EASummaryRow row in metersListCollection)
			{
				object FromMWh = null, FromMVARh = null;
				object ToMWh = null, ToMVARh = null;

				// With a "from" table, the meter list row supplies the start readings and the "to"
				// table supplies the end readings; without one, the list row holds end readings
				// only.
				if (FromTable != null && 0 < FromTable.Rows.Count)
				{
					if (!row.IsImpMWhTotalNull())
						FromMWh = row.ImpMWhTotal;

					if (!row.IsExpMWhTotalNull())
						FromMVARh = row.ExpMWhTotal;

					if (ToTable != null && 0 < ToTable.Rows.Count)
					{
						foreach (EASummaryRow ToRow in (EASummaryDataTable)ToTable)
						{
							// Only the first row matching Area and ElementID is used.
							if (!ToRow.IsAreaNull() && ToRow.Area == row.Area && ToRow.ElementID == row.ElementID)
							{
								if (!ToRow.IsImpMWhTotalNull())
									ToMWh = ToRow.ImpMWhTotal;

								if (!ToRow.IsExpMWhTotalNull())
									ToMVARh = ToRow.ExpMWhTotal;
								break;
							}
						}
					}
				}
				else
				{
					if (!row.IsImpMWhTotalNull())
						ToMWh = row.ImpMWhTotal;

					if (!row.IsExpMWhTotalNull())
						ToMVARh = row.ExpMWhTotal;
				}
				
				object MWD = ExtractMaxDemand( row, DemandTable as EASummaryDataTable );

				// Each meter gets an import row, an export row, or both; a meter with neither
				// still gets one row so it stays listed.
				bool importIsNull = (null == FromMWh && null == ToMWh);
				bool exportIsNull = (null == FromMVARh && null == ToMVARh);
				
				if (importIsNull)
				{
					if (exportIsNull)
						AddUsageRow( sheet, row.ElementID, name, string.Empty, FromMWh, ToMWh, MWD, false );
				}

				if (!importIsNull)
					AddUsageRow( sheet, row.ElementID, name, Properties.Resources.TypeImport, FromMWh, ToMWh, MWD, false);

				if (!exportIsNull)
					AddUsageRow( sheet, row.ElementID, name, Properties.Resources.TypeExport, FromMVARh, ToMVARh, MWD, !importIsNull);
			}
		}

		/// <summary>
		/// Unlike the summary overload, this stops at the first matching row, so only that row's
		/// demand values are combined.
		/// </summary>
		internal object ExtractMaxDemand(IEAHourlySummaryRow summaryRow, DataTable DemandTable)
		{
			if (null == DemandTable)
				return null;

			object MWD = null;
			foreach (IEAHourlySummaryRow row in DemandTable.Rows)
			{
				if (!row.IsAreaNull() && row.Area == summaryRow.Area && row.ElementID == summaryRow.ElementID)
				{
					if (!row.IsOnMWDNull())
						MWD = row.OnMWD;

					if (!row.IsOffMWDNull())
						MWD = EAViewer.Max( MWD, row.OffMWD );

					if (!row.IsMWDNoTOUNull())
						MWD = EAViewer.Max( MWD, row.MWDNoTOU );

					// A row without MaxMWD ends the search with the values taken so far.
					if (row.IsMaxMWDNull())
						break;

					MWD = EAViewer.Max( MWD, row.MaxMWD );
					break;
				}
			}

			return MWD;
		}

		/// <summary>
		/// Builds one section of the Hourly report (for one meter aggregate object in the subset) with data
		/// Check the source hourly DataTable for necessary columns. The necessary columns are discovered by name only.
		/// </summary>
		/// <param name="sheet">The Excel sheet where the data must be added</param>
		/// <param name="name">The name of a part of the energy circuit (substation)</param>
		/// <param name="metersListCollection">A list of meter description objects</param>
		/// <param name="FromTable">The DataTable with the beginning period metering data</param>
		/// <param name="ToTable">The DataTable with the end period metering data</param>
		/// <param name="DemandTable">The DataTable with the metering data for the MWD calculation</param>
		public void AddHourlyReportBody(ref Worksheet sheet, string name, System.Collections.ArrayList metersListCollection, 
			DataTable FromTable, DataTable ToTable, DataTable DemandTable)
		{
			foreach (IEAHourlySummaryRow row in metersListCollection)
			{
				object FromMWh = null, FromMVARh = null;
				object ToMWh = null, ToMVARh = null;

				if (FromTable != null && 0 < FromTable.Rows.Count)
				{
					if (!row.IsImpMWhTotalNull())
						FromMWh = row.ImpMWhTotal;

					if (!row.IsExpMWhTotalNull())
						FromMVARh = row.ExpMWhTotal;

					if (ToTable != null && 0 < ToTable.Rows.Count)
					{
						foreach (IEAHourlySummaryRow ToRow in ToTable.Rows)
						{
							if (!ToRow.IsAreaNull() && ToRow.Area == row.Area && ToRow.ElementID == row.ElementID)
							{
								if (!ToRow.IsImpMWhTotalNull())
									ToMWh = ToRow.ImpMWhTotal;

								if (!ToRow.IsExpMWhTotalNull())
									ToMVARh = ToRow.ExpMWhTotal;
								break;
							}
						}
					}
				}
				else // Special case with no "to" EATable
				{
					if (!row.IsImpMWhTotalNull())
						ToMWh = row.ImpMWhTotal;

					if (!row.IsExpMWhTotalNull())
						ToMVARh = row.ExpMWhTotal;
				}
				
				object MWD = ExtractMaxDemand( row, DemandTable );

				bool importIsNull = (null == FromMWh && null == ToMWh);
				bool exportIsNull = (null == FromMVARh && null == ToMVARh);
				
				if (importIsNull)
				{
					if (exportIsNull)
						AddUsageRow( sheet, row.ElementID, name, string.Empty, null, null, MWD, false );
				}

				if (!importIsNull)
					AddUsageRow( sheet, row.ElementID, name, Properties.Resources.TypeImport, FromMWh, ToMWh, MWD, false);

				if (!exportIsNull)
					AddUsageRow( sheet, row.ElementID, name, Properties.Resources.TypeExport, FromMVARh, ToMVARh, MWD, !importIsNull);
			}
		}
	}
}
