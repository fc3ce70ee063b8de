// Host side of 071/070_MelraTo (grid and editor controls): the verb "melrato" puts the named
// control in a form, feeds it through its own API from a CSV file and prints what it gives back.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MelraTo;

namespace MainApp
{
    public static partial class Verbs
    {
        /// <summary>Reads a comma-separated file: the header line, then one string[] a line.</summary>
        public static List<string[]> ReadCsv(string path, out string[] header)
        {
            string[] lines = File.ReadAllLines(path).Where(l => l.Trim().Length > 0).ToArray();
            header = lines.Length > 0 ? lines[0].Split(',') : new string[0];
            return lines.Skip(1).Select(l => l.Split(',')).ToList();
        }

        /// <summary>Shows control in a form of its own (the host window stand-in) and returns the form.</summary>
        public static Form HostForm(Control control)
        {
            Form form = new Form();
            form.ShowInTaskbar = false;
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// melrato &lt;Control&gt; &lt;rows.csv&gt;: ExDataGridView (rows: sort, hide, filter),
        /// PanelEqvLoad / PhaseAdapterEqvLoad (Name,Percent: DDX_DataExchange in and out after an edit),
        /// CLoadGenCategoryGridCtrl (any columns: SetData/GetData), MotorThermalCurvePointsGrid
        /// (time TAB current lines: paste), CFilterComboBox (first column: items, unchecks the first);
        /// the editor grids and panes of S065_MelraToEditors.cs.
        /// </summary>
        public static int melrato(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine("usage: MainApp melrato <ExDataGridView|PanelEqvLoad|PhaseAdapterEqvLoad|CLoadGenCategoryGridCtrl|MotorThermalCurvePointsGrid|CFilterComboBox|CableProtectionSCCurrentGrid|VFDStartingFrequency|WTGenPQCurvePointsGrid|UREditOutputGrid|AFRAResultCtrl|WattMeterOnline|LordelinDataTbl> <rows.csv>");
                return 1;
            }
            switch (args[0])
            {
                case "ExDataGridView": return MelraToGrid(args[1]);
                case "PanelEqvLoad": return MelraToEqvLoad(new PanelEqvLoad(), args[1]);
                case "PhaseAdapterEqvLoad": return MelraToEqvLoad(new PhaseAdapterEqvLoad(), args[1]);
                case "CLoadGenCategoryGridCtrl": return MelraToCategory(args[1]);
                case "MotorThermalCurvePointsGrid": return MelraToCurve(args[1]);
                case "CFilterComboBox": return MelraToFilterCombo(args[1]);
            }
            int editorResult = MelraToEditors(args[0], args[1]);
            if (editorResult >= 0) return editorResult;
            Console.WriteLine("unknown control " + args[0]);
            return 1;
        }

        public static void PrintRows(DataGridView grid)
        {
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow || !row.Visible) continue;
                Console.WriteLine("  " + string.Join(" | ", row.Cells.Cast<DataGridViewCell>()
                    .Where(c => grid.Columns[c.ColumnIndex].Visible)
                    .Select(c => Convert.ToString(c.FormattedValue))));
            }
        }

        public static ExDataGridView BuildGrid(string[] header, List<string[]> rows)
        {
            ExDataGridView grid = new ExDataGridView();
            grid.AllowUserToAddRows = false;
            foreach (string name in header)
            {
                ExDataGridViewTextBoxColumn column = new ExDataGridViewTextBoxColumn();
                column.Name = name;
                column.HeaderText = name;
                grid.Columns.Add(column);
            }
            foreach (string[] row in rows)
                grid.Rows.Add(row.Cast<object>().ToArray());
            grid.InitializeFilters();
            grid.RebuildAllFilters();
            return grid;
        }

        private static int MelraToGrid(string path)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            ExDataGridView grid = BuildGrid(header, rows);
            Form form = HostForm(grid);
            grid.NORRITIXSortColumn(0, ListSortDirection.Descending);
            Console.WriteLine("sorted by " + header[0] + " descending:");
            PrintRows(grid);
            grid.NORRITIXHideColumn(header.Length - 1, false);
            Console.WriteLine("column " + header[header.Length - 1] + " hidden:");
            PrintRows(grid);
            grid.NORRITIXHideColumn(-1, true);
            GridViewFilterItem filter = grid.GetColumnFilterItem(0);
            string first = filter.checkedStatus.Keys.First();
            filter.checkedStatus[first] = false;
            Console.WriteLine("filter " + header[0] + " without " + first + ":");
            try
            {
                grid.ApplyFilter();
                PrintRows(grid);
            }
            catch (EntryPointNotFoundException e)
            {
                Console.WriteLine("  ApplyFilter ends at user32 (" + e.Message.Split(' ')[0] + ")");
            }
            form.Close();
            return 0;
        }

        private static unsafe int MelraToEqvLoad(LoadingCategoryGridView grid, string path)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            Form form = HostForm(grid);
            grid.RowCount = rows.Count;
            grid.DisplayChangedData = true;
            object[] names = rows.Select(r => (object)r[0]).ToArray();
            grid.SetColumnValue(0, names);
            float[] values = rows.Select(r => float.Parse(r[1], System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            bool[] modified = new bool[rows.Count];
            fixed (float* pv = values)
            fixed (bool* pm = modified)
            {
                Exchange(grid, false, pv, pm);
                // the user types a new percentage in the last row
                int percent = grid is PanelEqvLoad ? ((PanelEqvLoad)grid).PercentLoading.Index : ((PhaseAdapterEqvLoad)grid).PercentLoading.Index;
                grid.CurrentCell = grid[percent, rows.Count - 1];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "75";
                grid.EndEdit();
                Exchange(grid, true, pv, pm);
            }
            for (int i = 0; i < rows.Count; i++)
                Console.WriteLine("  " + rows[i][0] + ": " + values[i] + "% modified=" + modified[i]);
            form.Close();
            return 0;
        }

        private static unsafe void Exchange(LoadingCategoryGridView grid, bool save, float* values, bool* modified)
        {
            PanelEqvLoad panel = grid as PanelEqvLoad;
            if (panel != null) panel.DDX_DataExchange(save, values, modified);
            PhaseAdapterEqvLoad phase = grid as PhaseAdapterEqvLoad;
            if (phase != null) phase.DDX_DataExchange(save, values, modified);
        }

        private static int MelraToCategory(string path)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            CLoadGenCategoryGridCtrl ctrl = new CLoadGenCategoryGridCtrl();
            Form form = HostForm(ctrl);
            LoadGenCategoryGridColumnList columns = new LoadGenCategoryGridColumnList();
            for (int i = 0; i < header.Length; i++)
            {
                CLoadGenCategoryGridColumn column = new CLoadGenCategoryGridColumn();
                column.columnHeader = header[i];
                column.columnAllowText = i == 0;
                column.columnMinValue = 0;
                column.columnMaxValue = 100;
                column.columnDecLen = 1;
                columns.Add(column);
            }
            ctrl.AddCategoryColumns(columns);
            LoadGenCategoryGridRowDataCollection data = new LoadGenCategoryGridRowDataCollection();
            foreach (string[] row in rows)
            {
                LoadGenCategoryGridRowData rowData = new LoadGenCategoryGridRowData();
                for (int i = 0; i < header.Length && i < row.Length; i++)
                    rowData.Add(new CLoadGenCategoryGridCellData(i, i == 0 ? (object)row[i] : double.Parse(row[i], System.Globalization.CultureInfo.InvariantCulture)));
                data.Add(rowData);
            }
            ctrl.SetData(data);
            foreach (LoadGenCategoryGridRowData rowData in ctrl.GetData())
                Console.WriteLine("  " + string.Join(" | ", rowData.Select(c => Convert.ToString(c.value))));
            form.Close();
            return 0;
        }

        private static int MelraToCurve(string path)
        {
            MotorThermalCurvePointsGrid ctrl = new MotorThermalCurvePointsGrid();
            Form form = HostForm(ctrl);
            MotorThermalCurvePoints points = new MotorThermalCurvePoints();
            foreach (string line in File.ReadAllLines(path).Skip(1))
            {
                string[] parts = line.Split('\t');
                if (parts.Length < 2) continue;
                MotorThermalCurvePoint point = new MotorThermalCurvePoint();
                point.time = double.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture);
                point.current = double.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture);
                points.Add(point);
            }
            ctrl.PastePoints(points);
            foreach (MotorThermalCurvePoint point in ctrl.GetThermalCurvePoints())
                Console.WriteLine("  t=" + point.time + " s  I=" + point.current + " %");
            form.Close();
            return 0;
        }

        private static int MelraToFilterCombo(string path)
        {
            string[] header;
            List<string[]> rows = ReadCsv(path, out header);
            CFilterComboBox combo = new CFilterComboBox();
            Form form = HostForm(combo);
            combo.FilterSelectionChanged += (s, e) => Console.WriteLine("FilterSelectionChanged: " + string.Join(",", combo.CheckedItems));
            combo.AddItems(rows.Select(r => r[0]).ToArray());
            combo.AddUncheckedItems(rows.Take(1).Select(r => r[0]).ToArray());
            Console.WriteLine("  items: " + string.Join(",", combo.Items));
            Console.WriteLine("  checked: " + string.Join(",", combo.CheckedItems));
            Console.WriteLine("  unchecked: " + string.Join(",", combo.UncheckedItems));
            form.Close();
            return 0;
        }
    }
}
