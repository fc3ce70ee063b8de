// Host side of 071_MelraTo, editor grids (cable short-circuit currents, VFD starting frequency,
// wind generator PQ curve, relay output editor) and panes (arc-flash results, watt meter, data
// table): "melrato <Control> <rows.csv>" loads the rows through the control's own API, types or
// sorts as a user would, and prints what the control gives back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MelraTo;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>Runs the editor grid named control on path; -1 when control is not one of them.</summary>
        private static int MelraToEditors(string control, string path)
        {
            switch (control)
            {
                case "CableProtectionSCCurrentGrid": return MelraToSCCurrent(path);
                case "VFDStartingFrequency": return MelraToVfdStart(path);
                case "WTGenPQCurvePointsGrid": return MelraToPQCurve(path);
                case "UREditOutputGrid": return MelraToRelayOutputs(path);
                case "AFRAResultCtrl": return MelraToArcFlashResults(path);
                case "WattMeterOnline": return MelraToWattMeter(path);
                case "LordelinDataTbl": return MelraToDataTable(path);
            }
            return -1;
        }

        /// <summary>Types text into a cell as a user would: current cell, edit, commit.</summary>
        public static void TypeInto(DataGridView grid, int col, int row, string text)
        {
            grid.CurrentCell = grid[col, row];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        /// <summary>
        /// Mono's BindingSource drops a DataMember that the designer code sets before its DataSource
        /// (while the data set's tables wait for EndInit); .NET keeps it. The grid's binding source is
        /// pointed at the data set's only table again, as the designer meant. Mono also binds a
        /// grid's columns only when its DataSource is set, so the grid is bound again.
        /// </summary>
        public static BindingSource MonoDataMember(DataGridView grid)
        {
            BindingSource source = grid.DataSource as BindingSource;
            System.Data.DataSet set = source != null ? source.DataSource as System.Data.DataSet : null;
            if (set != null && source.DataMember.Length == 0 && set.Tables.Count == 1)
                source.DataMember = set.Tables[0].TableName;
            grid.DataSource = null;
            grid.DataSource = source;
            return source;
        }

        private static double Number(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        /// <summary>Rows: fault type, calc max, calc min, user max, user min kA; the user types 9.5 as the last row's user max.</summary>
        private static int MelraToSCCurrent(string path)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            CableProtectionSCCurrentGrid ctrl = new CableProtectionSCCurrentGrid();
            Form form = HostForm(ctrl);
            CableProectionSCCDataCollection data = new CableProectionSCCDataCollection();
            foreach (string[] row in rows)
                data.Add(new CableProectionSCCData { faultType = row[0], calcMaxkA = Number(row[1]), calcMinkA = Number(row[2]), userMaxkA = Number(row[3]), userMinkA = Number(row[4]) });
            ctrl.SetColumnsVisible(true);
            ctrl.SetSCCurrentData(data);
            TypeInto(ctrl.SCCurrentGrid, 3, rows.Count - 1, "9.5");
            ctrl.SetDataItem(0, 4, 0.25);
            foreach (CableProectionSCCData item in ctrl.GetSCCurrentData())
                Console.WriteLine("  " + item.faultType + ": calc " + item.calcMaxkA + "/" + item.calcMinkA + " kA, user " + item.userMaxkA + "/" + item.userMinkA + " kA");
            form.Close();
            return 0;
        }

        /// <summary>Rows: time s, frequency %, V/Hz %, control type (0 fixed, 1 ramp); the user types 55 as the second row's frequency, then adds a row.</summary>
        private static int MelraToVfdStart(string path)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            VFDStartingFrequency grid = new VFDStartingFrequency();
            Form form = HostForm(grid);
            object[,] values = new object[rows.Count, grid.ColumnCount];
            for (int i = 0; i < rows.Count; i++)
            {
                values[i, grid.Active.Index] = true;
                values[i, grid.TimeSecond.Index] = (float)Number(rows[i][0]);
                values[i, grid.TimeSubOrder.Index] = 0f;
                values[i, grid.PercentFrequcney.Index] = (float)Number(rows[i][1]);
                values[i, grid.PercentVoltPerHz.Index] = (float)Number(rows[i][2]);
                values[i, grid.CtrlType.Index] = short.Parse(rows[i][3], CultureInfo.InvariantCulture);
            }
            grid.AddMany(values);
            TypeInto(grid, grid.PercentFrequcney.Index, 1, "55");
            grid.AddRow();
            for (int i = 0; i < grid.RowCount; i++)
            {
                object[] value = new object[grid.ColumnCount];
                grid.GetRowValue(i, ref value);
                Console.WriteLine("  active=" + value[grid.Active.Index] + " t=" + value[grid.TimeSecond.Index] + " s f=" + value[grid.PercentFrequcney.Index]
                    + " % V/Hz=" + value[grid.PercentVoltPerHz.Index] + " % type=" + value[grid.CtrlType.Index]);
            }
            Console.WriteLine("  modified=" + grid.Modified);
            form.Close();
            return 0;
        }

        /// <summary>Rows: MW %, MVar cap %, MVar ind % typed into new rows of the curve; the grid's column limits apply.</summary>
        private static int MelraToPQCurve(string path)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            WTGenPQCurvePointsGrid ctrl = new WTGenPQCurvePointsGrid();
            Form form = HostForm(ctrl);
            LoadingCategoryGridView grid = ctrl.PQCurvePointsGrid;
            BindingSource source = MonoDataMember(grid);
            System.Data.DataTable table = ((System.Data.DataView)source.List).Table;
            foreach (string[] row in rows)
            {
                table.Rows.Add(table.NewRow());
                for (int col = 0; col < 3 && col < row.Length; col++)
                    TypeInto(grid, col, table.Rows.Count - 1, row[col]);
            }
            foreach (DataGridViewRow row in grid.Rows)
                if (!row.IsNewRow)
                    Console.WriteLine("  " + string.Join(" | ", row.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value, CultureInfo.InvariantCulture))) + (row.ErrorText.Length > 0 ? " (" + row.ErrorText + ")" : ""));
            form.Close();
            return 0;
        }

        /// <summary>Rows: output ID, relay element, level; the elements are the drop-down choices, and a new row takes the first element.</summary>
        private static int MelraToRelayOutputs(string path)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            UREditOutputGrid ctrl = new UREditOutputGrid();
            Form form = HostForm(ctrl);
            ctrl.m_OCLevelNum = 2;
            ctrl.SetDropDownOptions(1, rows.Select(r => r[1]).Distinct().ToList());
            ctrl.SetData(rows.Select(r => (UREditData)new UREditOutputData { OutputID = r[0], Element = r[1], Level = r[2] }).ToList());
            ctrl.FillLevelCombo("");
            ctrl.AddTagsToRelayTagListFromDgv();
            int added = ctrl.AddRow();
            ctrl.RelayElementComboSelect(added, rows[0][1]);
            ctrl.FillLevelCombo(added, "OC2");
            ctrl.LevelComboSelect(added, "OC2");
            List<UREditData> data = new List<UREditData>();
            ctrl.GetData(data);
            foreach (UREditOutputData item in data)
                Console.WriteLine("  " + item.OutputID + ": " + item.Element + " " + item.Level);
            form.Close();
            return 0;
        }
        /// <summary>Header: ID, type, then result columns; sorted by the last column descending, then ID ascending.</summary>
        private static int MelraToArcFlashResults(string path)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            AFRAResultCtrl ctrl = new AFRAResultCtrl();
            Form form = HostForm(ctrl);
            string[] resultColumns = header.Skip(2).ToArray();
            ctrl.ResetColumns(resultColumns, resultColumns);
            MonoDataMember(ctrl.Controls.OfType<DataGridView>().First());
            ctrl.LoadData(rows.Select(r => new AFRAResultRow { id = r[0], elementType = int.Parse(r[1], CultureInfo.InvariantCulture), data = r.Skip(2).ToArray() }).ToList());
            Console.WriteLine("loaded: " + string.Join(", ", Enumerable.Range(0, ctrl.GetRowCount()).Select(row => ctrl.GetValue(row, 0))));
            ctrl.SortColumns(new List<AFRASortStru> {
                new AFRASortStru { ColName = resultColumns[resultColumns.Length - 1], Ascending = 0 },
                new AFRASortStru { ColName = ctrl.GetColumnName(0), Ascending = 1 } });
            Console.WriteLine("sorted by " + resultColumns[resultColumns.Length - 1] + " descending, then " + ctrl.GetColumnName(0) + ":");
            for (int row = 0; row < ctrl.GetRowCount(); row++)
                Console.WriteLine("  " + string.Join(" | ", Enumerable.Range(0, ctrl.GetColumnCount()).Select(col => ctrl.GetValue(row, col))));
            form.Close();
            return 0;
        }

        /// <summary>
        /// Rows: quantity (Watt, Var, Volt), scanned, set point, verified (true/false): the values go in
        /// through the Update methods, verified set points show in the verify colour once changed data
        /// is displayed, and an SLE state that disagrees with the box turns it to its SLE image.
        /// </summary>
        private static int MelraToWattMeter(string path)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            WattMeterOnline grid = new WattMeterOnline();
            Form form = HostForm(grid);
            int scanned = grid.Columns["m_scannedVal"].Index, setpoint = grid.Columns["m_setpointVal"].Index, sle = grid.Columns["m_sle"].Index;
            Dictionary<string, W_TAGVAR> tags = new Dictionary<string, W_TAGVAR> { { "Watt", W_TAGVAR.MW }, { "Var", W_TAGVAR.MVAR }, { "Volt", W_TAGVAR.VMAG } };
            foreach (string[] row in rows)
            {
                typeof(WattMeterOnline).GetMethod("UpdateScanned" + row[0]).Invoke(grid, new object[] { row[1] });
                typeof(WattMeterOnline).GetMethod("UpdateSetPoint" + row[0]).Invoke(grid, new object[] { row[2] });
                grid.VerifyBits[(int)tags[row[0]], setpoint] = bool.Parse(row[3]);
            }
            grid.DisplayChangedData = true;
            Dictionary<int, System.Drawing.Color> colours = new Dictionary<int, System.Drawing.Color>();
            grid.CellFormatting += (s, e) => { if (e.ColumnIndex == setpoint) colours[e.RowIndex] = e.CellStyle.ForeColor; };
            foreach (string[] row in rows)
            {
                int index = (int)tags[row[0]];
                object shown = grid[setpoint, index].FormattedValue;
                Console.WriteLine("  " + row[0] + ": scanned " + grid.GetCellText(index, scanned) + ", set point " + grid.GetCellText(index, setpoint)
                    + " in " + (colours.ContainsKey(index) ? colours[index].Name : "?"));
            }
            grid.VerifySleStatusWatt = !grid.GetCellBox((int)W_TAGVAR.MW, sle);
            Console.WriteLine("  Watt SLE box after a disagreeing state: " + grid[sle, (int)W_TAGVAR.MW].Value);
            form.Close();
            return 0;
        }

        /// <summary>Rows: date, time, date and time, number: shown through the table's date, time, date-time and double cells.</summary>
        private static int MelraToDataTable(string path)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            LordelinDataTbl table = new LordelinDataTbl();
            table.AllowUserToAddRows = false;
            Form form = HostForm(table);
            LordelinDtColumnSet columns = null;
            table.GetColumnSet(ref columns);
            dtDataTypeConstants[] types = { dtDataTypeConstants.dt_date, dtDataTypeConstants.dt_time, dtDataTypeConstants.dt_datetime, dtDataTypeConstants.dt_double };
            for (int col = 0; col < types.Length; col++)
            {
                columns.Append(LordelinColTypeConstants.dtColTypeText);
                LordelinDtColumn column = new LordelinDtColumn(table, col, LordelinColTypeConstants.dtColTypeText);
                column.SetHeading(header[col]);
                column.SetDataType(types[col]);
            }
            foreach (string[] row in rows)
                table.Rows.Add(row.Take(types.Length).Select((v, col) => types[col] == dtDataTypeConstants.dt_double ? (object)Number(v) : v).ToArray());
            PrintRows(table);
            form.Close();
            return 0;
        }
    }
}
