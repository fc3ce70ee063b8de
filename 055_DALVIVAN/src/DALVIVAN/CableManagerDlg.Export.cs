// Own code for the cable manager: the tab-4 alert settings and the export path are absent from the files.
// The alert boxes set the thresholds FormattingChangeRemainingColors reads; the export builds, from the
// cable table, one LFRA worksheet a report sheet (GetdjustSheetIndex, GetAdjustedTabIndex) with the colours
// the dialog's rules give and the cables whose size unit differs, and hands them to the LFRA exporter.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarlaRia;
using MelraTo;

namespace DALVIVAN
{
    public partial class CableManagerDlg
    {
        /// <summary>The run info the host gives for the export's header (project, engineer, units...).</summary>
        public CableManagerHeaderInfo ReportHeaderInfo;

        /// <summary>Tab 4's red and magenta alerts follow their enable boxes and thresholds (blank or unparsable: 0).</summary>
        private void AmpacityAlert_Changed(object sender, EventArgs e)
        {
            this.IsRedEnabled = this.OptionCheck10.Checked;
            this.IsMagentaEnabled = this.OptionCheck11.Checked;
            this.RedThreshold = ParseThreshold(this.DetailsTextBox1.Text);
            this.MagentaThreshold = ParseThreshold(this.DetailsTextBox2.Text);
            this.CableGrid.Invalidate();
        }

        private static float ParseThreshold(string text)
        {
            float value;
            return float.TryParse(text, out value) ? value : 0f;
        }

        private void ActionButton1_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Excel Workbook (*.xlsx)|*.xlsx", DefaultExt = "xlsx" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.ExportCableSchedule(dialog.FileName);
            }
        }

        /// <summary>
        /// Writes every report sheet of the cables the grid shows (its filter and order) to an .xlsx file:
        /// the leading columns (up to GridColumn006) and the tab's columns, less the excluded ones.
        /// </summary>
        public unsafe void ExportCableSchedule(string fileName)
        {
            CableManagerHeaderInfo header = this.ReportHeaderInfo;
            header.cableIdsWithMismatchedUnit = new List<string>();
            header.cableColorOverride = new Dictionary<WorksheetCellLocation, CellColorOverride>();
            if (header.mismatchedUnit == null)
                header.mismatchedUnit = "*";
            this.LfraWorkSheets = new List<CManagedLFRAWorkSheet>();
            this.ReportNames = new List<string>();
            List<DataRowView> rows = new List<DataRowView>();
            foreach (object item in this.CableBindingSource)
            {
                DataRowView rowView = (DataRowView)item;
                rows.Add(rowView);
                string id = Convert.ToString(rowView[0]);
                if (this.FormattingAppendAsteriskToSize(rowView, this.UnitSystem) && !header.cableIdsWithMismatchedUnit.Contains(id))
                    header.cableIdsWithMismatchedUnit.Add(id);
            }
            for (int tab = 0; tab < (int)CableManagerTabPages.tab_Count; tab++)
            {
                DataGridViewAutoFilterTextBoxColumn[] tabColumns = this.GetFilterColumnsForTab(tab);
                foreach (DataGridViewAutoFilterTextBoxColumn column in tabColumns)
                {
                    if (this.ExcludedIds.Contains(column.Index))
                        continue;
                    int sheet = this.GetdjustSheetIndex(tab, column.Index);
                    while (this.LfraWorkSheets.Count <= sheet)
                    {
                        this.LfraWorkSheets.Add(new CManagedLFRAWorkSheet());
                        this.ReportNames.Add(null);
                    }
                    CManagedLFRAWorkSheet ws = this.LfraWorkSheets[sheet];
                    if (ws.Count == 0)
                    {
                        this.ReportNames[sheet] = this.MainTabControl.TabPages[tab].Text + (sheet > 0 && this.GetdjustSheetIndex(tab, -1) != sheet ? " 2" : "");
                        for (int lead = 0; lead <= this.GridColumn006.Index; lead++)
                            ws.Add(this.ExportColumn((DataGridViewAutoFilterTextBoxColumn)this.CableGrid.Columns[lead], tab, sheet, lead, rows, header));
                    }
                    int sheetColumn = this.GetAdjustedTabIndex(column.Index, tab, tabColumns);
                    while (ws.Count <= sheetColumn)
                        ws.Add(new CManagedLFRAColumnData());
                    ws[sheetColumn] = this.ExportColumn(column, tab, sheet, sheetColumn, rows, header);
                }
            }
            this.LfraExporter = new CManagedLFRAExporter(false, fileName, this.IsHandleCreated ? this.Handle.ToInt32() : 0);
            this.LfraExporter.ExportCableManager(this.LfraWorkSheets, this.ReportNames, header);
        }

        /// <summary>One column of a sheet: its heading and each row's value, with the cell colours the tab's rules give.</summary>
        private unsafe CManagedLFRAColumnData ExportColumn(DataGridViewAutoFilterTextBoxColumn column, int tab, int sheet, int sheetColumn,
            List<DataRowView> rows, CableManagerHeaderInfo header)
        {
            CManagedLFRAColumnData data = new CManagedLFRAColumnData();
            data.ColHead.Name = column.HeaderText;
            for (int r = 0; r < rows.Count; r++)
            {
                object value = rows[r][column.DataPropertyName];
                data.ColData.Add(new CManagedLFRACellData { RowNo = r, Value = Convert.ToString(value) });
                bool isForeRed = false, isBackRed = false, isBackMagenta = false;
                this.FormattingChangeRemainingColors(tab, rows[r], r, column.Index, value ?? string.Empty, &isForeRed, &isBackRed, &isBackMagenta);
                if (!(rows[r][1] is DBNull) && this.CableDataById.ContainsKey((uint)rows[r][1]) && this.FormattingChangeColorToRedQuick(tab, column.Index, rows[r]))
                    isForeRed = true;
                if (!isForeRed && !isBackRed && !isBackMagenta)
                    continue;
                CellColorOverride colors = new CellColorOverride();
                if (isForeRed)
                    colors.SetForground(Color.Red);
                if (isBackRed)
                    colors.SetBackground(Color.Red);
                else if (isBackMagenta)
                    colors.SetBackground(Color.Magenta);
                header.cableColorOverride[new WorksheetCellLocation(sheet, Convert.ToString(rows[r][0]), sheetColumn)] = colors;
            }
            return data;
        }
    }
}
