/*
 * Edits a schedule filter (all dates or a date range, plus a set of status flags) and, when the
 * five-argument constructor is used, also exports the matching schedules to Excel. InitializeForm
 * copies m_Filter into the controls. buttonOK_Click validates through ValidRange, writes the
 * controls back into m_Filter and saves it to application settings. In report mode it then calls
 * GetScheduleData, which fills one list per area from the database, and GenerateITSReports, which
 * writes those lists into worksheets. The tree supplies the areas (children of the first root
 * node) and the meters under each area, and an area's index i is shared by the tree, both list
 * arrays and the sheet numbering.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Configuration;
using System.Diagnostics;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

using ZentaRa;
using Microsoft.Office.Interop.Excel;

namespace RalmeRix
{
    public partial class TransactionFilter : Form
    {
        /// <summary>
        /// Position i pairs checked-list item i with a status flag. InitializeForm and
        /// buttonOK_Click both convert between the check boxes and StatusFilter through this order,
        /// so it must follow the order of the list items.
        /// </summary>
        protected static StatusFilterType[] s_OrderedStatus = new StatusFilterType[] { StatusFilterType.Active,
            StatusFilterType.Inactive, StatusFilterType.Pending, StatusFilterType.Rejected, StatusFilterType.Deleted };
        /// <summary>
        /// Starts as an empty filter, so the dialog works without a caller-supplied filter;
        /// InitializeForm still tolerates null if the Filter setter assigns it.
        /// </summary>
        protected ScheduleFilter m_Filter = new ScheduleFilter();
        /// <summary>
        /// The controls that appear only while the date-range radio button is checked; the array is
        /// built on the first InitializeForm call.
        /// </summary>
        protected Control[] m_DateControls;

        /// <summary>
        /// Plain filter mode: with ITSReports false, OK only updates and saves the filter and never
        /// touches the database or Excel.
        /// </summary>
        public TransactionFilter()
        {
            InitializeComponent();
            // InitializeForm reads and sets designer controls, so it must run after
            // InitializeComponent.
            InitializeForm();
            ITSReports = false;
        }

        /// <summary>
        /// Report mode. Each meter node's Tag is expected to be "I" or "G", which decides which
        /// report a meter's schedules land in. A non-null selectedArea narrows the export to that
        /// area, selectedScheduleType picks its sheet and selectedMeter picks its rows.
        /// </summary>
        public TransactionFilter(TreeViewAdv dataTree, InterchangeClient dbClient, string selectedArea, string selectedMeter, string selectedScheduleType)
        {
            InitializeComponent();
            InitializeForm();
            this.Text = "ITS Reports";
            ITSReports = true;

            m_DataTree = dataTree;
            m_DBC = dbClient;
            m_SelectedArea = selectedArea;
            m_SelectedScheduleType = selectedScheduleType;
            m_SelectedMeter = selectedMeter;

            // Display names for schedule types; any type missing from the map is shown by its enum
            // name instead. The map is only built here, which is fine because only report mode
            // reads it.
            s_ScheduleTypeNameMap = new Hashtable();

            s_ScheduleTypeNameMap.Add(ZentaRa.ScheduleType.Base, "Base");
            s_ScheduleTypeNameMap.Add(ZentaRa.ScheduleType.Dynamic, "Dynamic");
            s_ScheduleTypeNameMap.Add(ZentaRa.ScheduleType.Firm, "Firm");
            s_ScheduleTypeNameMap.Add(ZentaRa.ScheduleType.NonFirm, "Non-Firm");

        }

        /// <summary>
        /// Assigning a filter immediately reloads every control from it.
        /// </summary>
        public ScheduleFilter Filter
        {
            get { return m_Filter; }
            set
            {
                m_Filter = value;
                InitializeForm();
            }
        }

        /// <summary>
        /// Write-only. The designer sets Format to Custom on both pickers, so this string decides
        /// how both the From and To values are displayed.
        /// </summary>
        public string DateTimeFormat
        {
            set
            {
                dateTimePickerAdvFrom.CustomFormat = value;
                dateTimePickerAdvTo.CustomFormat = value;
            }
        }

        /// <summary>
        /// First resets the radio buttons to All, then switches to Range if the filter asks for it.
        /// Each list item is checked when all bits of its flag are set in StatusFilter; for
        /// example, StatusFilter = Active | Pending checks items 0 and 2.
        /// </summary>
        protected void InitializeForm()
        {
            if (m_DateControls == null)
            {
                m_DateControls = new Control[] { labelFrom, labelTo, dateTimePickerAdvFrom, dateTimePickerAdvTo };
            }

            // Resetting first means a null filter, or one whose DateFilter is not Range, always
            // shows All instead of whatever the previous filter left selected.
            radioButtonAll.Checked = true;

            if (m_Filter != null)
            {
                if (m_Filter.DateFilter == DateFilterType.Range)
                {
                    radioButtonDates.Checked = true;
                }

                for (int i = 0; i < s_OrderedStatus.Length; i++)
                {
                    // Guards against the list holding fewer items than s_OrderedStatus; any extra
                    // flags are simply not shown.
                    if (i < checkedListBox1.Items.Count)
                    {
                        checkedListBox1.SetItemChecked(i, ((m_Filter.StatusFilter & s_OrderedStatus[i]) == s_OrderedStatus[i]));
                    }
                }

                // The filter stores UTC while the pickers show local time; buttonOK_Click converts
                // back with ToUniversalTime.
                dateTimePickerAdvFrom.Value = m_Filter.StartTimeUTC.ToLocalTime();
                dateTimePickerAdvTo.Value = m_Filter.EndTimeUTC.ToLocalTime();
            }

            // Called explicitly because CheckedChanged only fires when a radio button's value
            // actually changes, so visibility could otherwise be left stale.
            UpdateEnabled();
        }

        /// <summary>
        /// Sets Visible on the From/To labels and pickers to match the date-range radio button,
        /// skipping null entries.
        /// </summary>
        private void UpdateEnabled()
        {
            foreach (Control cur in m_DateControls)
            {
                if (cur != null) cur.Visible = radioButtonDates.Checked;
            }
        }

        /// <summary>
        /// The only failing case is range mode with From later than To; for example, From 10:00 and
        /// To 09:00 on the same day returns false. The error text is attached to the From picker,
        /// and buttonOK_Click and TransactionFilter_FormClosing read that text as the validity
        /// flag. Any other case clears every error on the provider.
        /// </summary>
        private bool ValidRange()
        {
            if (radioButtonDates.Checked && dateTimePickerAdvFrom.Value > dateTimePickerAdvTo.Value)
            {
                errorProvider.SetError(dateTimePickerAdvFrom,
                    "From date/time must not be greater than to date/time.");
                return false;
            }
            else
            {
                errorProvider.Clear();
                return true;
            }
        }

        /// <summary>
        /// One row of an area's Interchange sheet; the fields are written to columns A through M in
        /// declaration order.
        /// </summary>
        public struct InterchangeRecord
        {
            public String     MeterID;
            public String     ScheduleName; 
            public String     CounterpartyArea;
            public String     CounterpartyMeterID; 
            public int        POT;
            public DateTime   StartDateTime;
            public DateTime   StopDateTime; 
            public String     TypeValue;
            public String     Model;
            public String     MW;
            public String     TariffID;
            public float      MarketQuote;
            public float      HourlyAdded;
        }

        /// <summary>
        /// One row of an area's Fuel Costs sheet, written to columns A through F in declaration
        /// order.
        /// </summary>
        public struct FuelCostRecord
        {
            public String   MeterID;
            public String   ScheduleName; 
            public DateTime StartDateTime;
            public DateTime StopDateTime; 
            public String   TypeValue;
            public String   FuelCost;
        }
        #region new members

        /// <summary>
        /// True only for the report constructor; it gates the data load and the Excel export in
        /// buttonOK_Click.
        /// </summary>
        protected bool ITSReports;
        /// <summary>
        /// Declared here rather than with the other designer fields; InitializeComponent still
        /// creates it and assigns it.
        /// </summary>
        public Syncfusion.Windows.Forms.Tools.DateTimePickerAdv dateTimePickerAdvFrom;
        protected Hashtable s_ScheduleTypeNameMap;

        /// <summary>
        /// One list per area, indexed like the area nodes under the tree's first root; both arrays
        /// are replaced on every GetScheduleData call.
        /// </summary>
        private List<InterchangeRecord>[] Interchanges;
        private List<FuelCostRecord>[] FuelCosts;

        /// <summary>
        /// Report-mode inputs set by the second constructor; they stay null in plain filter mode.
        /// </summary>
        protected TreeViewAdv m_DataTree;
        protected InterchangeClient m_DBC;
        protected string m_SelectedArea;
        protected string m_SelectedScheduleType;
        protected string m_SelectedMeter;

        #endregion

        #region Private methods
        /// <summary>
        /// For every meter j of every area i, loads the ITSchedules rows where the meter is either
        /// ElementID1 or ElementID2. It builds a Schedule for each row and keeps only those
        /// m_Filter.Match accepts. Kept schedules go into Interchanges[i] when the meter's Tag is
        /// "I" and into FuelCosts[i] when it is "G"; any other tag drops them. A schedule linking
        /// two meters that are both in the tree is read once for each of them.
        /// </summary>
        private void GetScheduleData()
        {
            int AreaCount                       = m_DataTree.Nodes[0].Nodes.Count;
            Interchanges                        = new List<InterchangeRecord>[AreaCount];
            FuelCosts                           = new List<FuelCostRecord>[AreaCount];

            for (int i = 0; i < AreaCount; i++)
            {
                Interchanges[i]                 = new List<InterchangeRecord>();
                FuelCosts[i]                    = new List<FuelCostRecord>();

                int ElementCount                = m_DataTree.Nodes[0].Nodes[i].Nodes.Count;
                for (int j = 0; j < ElementCount; j++)
                {
                    string MeterType            = m_DataTree.Nodes[0].Nodes[i].Nodes[j].Tag.ToString();
                    string ElementId            = m_DataTree.Nodes[0].Nodes[i].Nodes[j].Text;
                    // Doubles single quotes so the meter text stays inside the quoted SQL literal;
                    // for example, A'B becomes A''B.
                    string SafeElementId        = (ElementId == null) ? null : ElementId.Replace("'", "''");

                    // The connection settings come from the database client passed to the report
                    // constructor.
                    DataTablePack DTP           = new DataTablePack(m_DBC.GetConnectionStringSettings(TalvaNor.DATABASE_ENTITIES.RALMERIX), string.Format("Select * from [ITSchedules] where [ElementID1]='{0}' or [ElementID2]='{0}'", SafeElementId), "ScheduleName");
                    DTP.Fill();

                    // If the fill leaves no table, this meter contributes no records.
                    if (DTP.dt != null)
                    {
                        foreach (DataRow DR in DTP.dt.Rows)
                        {
                            Schedule schedule   = new Schedule(DR, ElementId);

                            if (m_Filter.Match(schedule))
                            {
                                if (MeterType == "I")
                                {
                                    InterchangeRecord IR            = new InterchangeRecord();
                                    IR.MeterID                      = ElementId;
                                    IR.ScheduleName                 = schedule.ScheduleID;
                                    // Looks up the counterparty meter in the tree to name its
                                    // area; "Network" is used when it is not found.
                                    IR.CounterpartyArea             = FindArea(schedule.MMID2);
                                    IR.CounterpartyMeterID          = schedule.MMID2;
                                    // Written as 1 or 0 so the POT column holds a number rather
                                    // than a boolean.
                                    IR.POT                          = schedule.POT ? 1 : 0;
                                    // Schedules store UTC; the sheet shows local time.
                                    IR.StartDateTime                = schedule.StartUTC.ToLocalTime();
                                    IR.StopDateTime                 = schedule.EndUTC.ToLocalTime();
                                    // Mapped display name when the type is in the map, otherwise
                                    // the enum's own name.
                                    IR.TypeValue                    = s_ScheduleTypeNameMap[schedule.Type] != null ? s_ScheduleTypeNameMap[schedule.Type].ToString() : schedule.Type.ToString();
                                    IR.Model                        = schedule.Model.ToString();
                                    IR.MW                           = schedule.MW;
                                    IR.TariffID                     = schedule.TariffID;
                                    IR.MarketQuote                  = schedule.MarketQuote;
                                    IR.HourlyAdded                  = schedule.ModifyAdder;
                                    Interchanges[i].Add(IR);
                                }
                                else if (MeterType == "G")
                                {
                                    FuelCostRecord FCR              = new FuelCostRecord();
                                    FCR.MeterID                     = ElementId;
                                    FCR.ScheduleName                = schedule.ScheduleID;
                                    FCR.StartDateTime               = schedule.StartUTC.ToLocalTime();
                                    FCR.StopDateTime                = schedule.EndUTC.ToLocalTime();
                                    FCR.TypeValue                   = s_ScheduleTypeNameMap[schedule.Type] != null ? s_ScheduleTypeNameMap[schedule.Type].ToString() : schedule.Type.ToString();
                                    FCR.FuelCost                    = schedule.FuelCost;
                                    FuelCosts[i].Add(FCR);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Starts a new Excel instance and workbook. For each area it writes an Interchange sheet
        /// into slot 2i and a Fuel Costs sheet into slot 2i+1, each with a styled header row
        /// followed by one row per record. When an area is selected, only that area is written,
        /// into slots 0 and 1, the leftover sheets are deleted and the loop stops. Excel is left
        /// open for the user; any exception is shown in a message box instead of being passed to
        /// the caller.
        /// </summary>
        private void GenerateITSReports()
        {
            try
            {
                #region Initializing Excel Workbook Object

                Microsoft.Office.Interop.Excel.Application oXL;
                Microsoft.Office.Interop.Excel.Workbook Workbook;

                int AreaCount           = m_DataTree.Nodes[0].Nodes.Count;
                // True exactly when the caller named an area; that case writes a single area, so
                // two sheet slots are enough.
                bool NoSelectedArea     = (m_SelectedArea != null) ? true : false;
                // Two slots per area; for example, 3 areas give 6 slots.
                int NumberOfWorksheets  = (AreaCount) * 2;
                if (NoSelectedArea == true)
                    NumberOfWorksheets = 2;
                Worksheet[] Worksheets  = new Worksheet[NumberOfWorksheets];

                oXL                     = new Microsoft.Office.Interop.Excel.Application();
                // The new workbook starts with the number of sheets Excel creates by default; the
                // code below adds sheets only when that count is too small.
                Workbook                = (Microsoft.Office.Interop.Excel.Workbook)(oXL.Workbooks.Add(System.Reflection.Missing.Value));

                #endregion
                #region Adding Two Worksheets for Each Area (Interchange and Fuel Cost Schedules)

                for (int i = 0; i < AreaCount; i++)
                {
                    // Worksheets is 0-based while Excel's sheet collection is 1-based, hence
                    // get_Item(SheetNum + 1) below.
                    int SheetNum        = i * 2;
                    string AreaName     = m_DataTree.Nodes[0].Nodes[i].Text;

                    // With an area selected, every other area is skipped.
                    if (NoSelectedArea == true && m_SelectedArea != AreaName)
                        continue;
                    // The selected area always writes into the first two slots, whatever its index
                    // in the tree.
                    if (m_SelectedArea == AreaName) // For Single Area Database
                        SheetNum = 0;

                    #region Setting Up Interchange Excel Worksheet

                    // Written for every area when no area is selected; otherwise only when the
                    // requested schedule type is "I".
                    if (((NoSelectedArea == true && m_SelectedScheduleType == "I") || NoSelectedArea == false))
                    {
                        // A missing sheet is added after the sheet in the previous slot, which
                        // reads Worksheets[SheetNum - 1], so slots must be filled in ascending
                        // order.
                        if (Workbook.Worksheets.Count < SheetNum + 1)
                            Workbook.Worksheets.Add(System.Reflection.Missing.Value, Worksheets[SheetNum - 1], System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        Worksheets[SheetNum] = (Worksheet)Workbook.Worksheets.get_Item((SheetNum + 1));
                        // " - Interchange" is 14 characters, so names are cut to 17 to reach
                        // exactly 31; a 20-character name (34 in total) becomes 17 + 14. AreaName
                        // itself is shortened here, which is why the Fuel Costs branch reads the
                        // name from the tree again.
                        if ((AreaName + " - Interchange").Length > 31)  // Excel only supports sheetnames up to 31 chars
                        {
                            AreaName = AreaName.Substring(0, 17);
                        }
                        Worksheets[SheetNum].Name = string.Format("{0} - Interchange", AreaName);
                        Worksheets[SheetNum].Cells.Font.Name = "Tahoma";
                        Worksheets[SheetNum].Cells.Font.Size = 9;
                        Worksheets[SheetNum].Cells[1, 1] = "Meter ID";
                        Worksheets[SheetNum].Cells[1, 2] = "Schedule Name";
                        Worksheets[SheetNum].Cells[1, 3] = "Counterparty Area (#)";
                        Worksheets[SheetNum].Cells[1, 4] = "Counterparty Meter ID";
                        Worksheets[SheetNum].Cells[1, 5] = "POT";
                        Worksheets[SheetNum].Cells[1, 6] = "Start Date/Time";
                        Worksheets[SheetNum].Cells[1, 7] = "Stop Date/Time";
                        Worksheets[SheetNum].Cells[1, 8] = "Type";
                        Worksheets[SheetNum].Cells[1, 9] = "Model";
                        Worksheets[SheetNum].Cells[1, 10] = "MW";
                        Worksheets[SheetNum].Cells[1, 11] = "Tariff ID";
                        Worksheets[SheetNum].Cells[1, 12] = "Market Quote ($/MWh)";
                        Worksheets[SheetNum].Cells[1, 13] = "Hourly Added ($/kw)";
                        Worksheets[SheetNum].get_Range("A1", "M1").Font.Name = "Arial";
                        Worksheets[SheetNum].get_Range("A1", "M1").Font.Size = 11;
                        Worksheets[SheetNum].get_Range("A1", "M1").VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        Worksheets[SheetNum].get_Range("A1", "M1").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                        Worksheets[SheetNum].get_Range("A1", "M1").Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        // The header is colored in three bands: identity columns A–E, time columns
                        // F–G and value columns H–M.
                        Worksheets[SheetNum].get_Range("A1", "E1").Interior.Color = 16764108;
                        Worksheets[SheetNum].get_Range("F1", "G1").Interior.Color = 13434879;
                        Worksheets[SheetNum].get_Range("H1", "M1").Interior.Color = 13037518;
                        // Formats are applied to rows 2 through count + 1 ahead of writing; for
                        // example, 5 records format F2:F6.
                        int QueryRowCount = Interchanges[i].Count;
                        Microsoft.Office.Interop.Excel.Range oRange = Worksheets[SheetNum].get_Range("F2", string.Format("F{0}", QueryRowCount + 1));
                        oRange.NumberFormat = "m/d/yyyy h:mm";
                        oRange = Worksheets[SheetNum].get_Range("G2", string.Format("G{0}", QueryRowCount + 1));
                        oRange.NumberFormat = "m/d/yyyy h:mm";
                        oRange = Worksheets[SheetNum].get_Range("L2", string.Format("L{0}", QueryRowCount + 1));
                        oRange.NumberFormat = "#.00";
                        oRange = Worksheets[SheetNum].get_Range("M2", string.Format("M{0}", QueryRowCount + 1));
                        oRange.NumberFormat = "#.00";
                        // RowNum counts written rows separately from k so that skipped records
                        // leave no gaps; data starts at row 2, below the header.
                        int RowNum = 0;
                        for (int k = 0; k < QueryRowCount; k++)
                        {
                            // With an area selected, only the selected meter's records are
                            // written.
                            if (NoSelectedArea == true && m_SelectedMeter != Interchanges[i][k].MeterID)
                                continue;

                            Worksheets[SheetNum].get_Range(string.Format("A{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = Interchanges[i][k].MeterID;
                            Worksheets[SheetNum].get_Range(string.Format("B{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = Interchanges[i][k].ScheduleName;
                            Worksheets[SheetNum].get_Range(string.Format("C{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = Interchanges[i][k].CounterpartyArea;
                            Worksheets[SheetNum].get_Range(string.Format("D{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = Interchanges[i][k].CounterpartyMeterID;
                            Worksheets[SheetNum].get_Range(string.Format("E{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = Interchanges[i][k].POT;
                            Worksheets[SheetNum].get_Range(string.Format("F{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = Interchanges[i][k].StartDateTime;
                            Worksheets[SheetNum].get_Range(string.Format("G{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = Interchanges[i][k].StopDateTime;
                            Worksheets[SheetNum].get_Range(string.Format("H{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = Interchanges[i][k].TypeValue;
                            Worksheets[SheetNum].get_Range(string.Format("I{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = Interchanges[i][k].Model;
                            Worksheets[SheetNum].get_Range(string.Format("J{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = Interchanges[i][k].MW;
                            Worksheets[SheetNum].get_Range(string.Format("K{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = Interchanges[i][k].TariffID;
                            Worksheets[SheetNum].get_Range(string.Format("L{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = Interchanges[i][k].MarketQuote;
                            Worksheets[SheetNum].get_Range(string.Format("M{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = Interchanges[i][k].HourlyAdded;
                            RowNum++;
                        }
                        // The header row's EntireColumn spans all columns A–M, so autofitting it
                        // sizes and centers every data column.
                        Microsoft.Office.Interop.Excel.Range entireSheet = Worksheets[SheetNum].get_Range("A1", "M1");
                        entireSheet.EntireColumn.AutoFit();
                        entireSheet.EntireColumn.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter; // Center AutoFit-ed Columns
                    }
                    #endregion
                    #region Setting Up Fuel Cost Excel Worksheet

                    // Mirrors the Interchange branch: written for every area when no area is
                    // selected, otherwise only when the requested type is "G".
                    if ((NoSelectedArea == true && m_SelectedScheduleType == "G") || NoSelectedArea == false)
                    {
                        // This sheet needs SheetNum + 2 sheets in the workbook; a new one is
                        // placed after the sheet held in slot SheetNum.
                        if (Workbook.Worksheets.Count < SheetNum + 2)
                            Workbook.Worksheets.Add(System.Reflection.Missing.Value, Worksheets[SheetNum], System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                        Worksheets[SheetNum + 1] = (Worksheet)Workbook.Worksheets.get_Item((SheetNum + 2));
                        string FuelAreaName = m_DataTree.Nodes[0].Nodes[i].Text;
                        // " - Fuel Costs" is 13 characters, so names are cut to 18, giving 18 + 13
                        // = 31.
                        if ((FuelAreaName + " - Fuel Costs").Length > 31)
                        {
                            FuelAreaName = FuelAreaName.Substring(0, 18);
                        }
                        Worksheets[SheetNum + 1].Name = string.Format("{0} - Fuel Costs", FuelAreaName);
                        Worksheets[SheetNum + 1].Cells.Font.Name = "Tahoma";
                        Worksheets[SheetNum + 1].Cells.Font.Size = 9;
                        Worksheets[SheetNum + 1].Cells[1, 1] = "Meter ID";
                        Worksheets[SheetNum + 1].Cells[1, 2] = "Schedule Name";
                        Worksheets[SheetNum + 1].Cells[1, 3] = "Start Date/Time";
                        Worksheets[SheetNum + 1].Cells[1, 4] = "Stop Date/Time";
                        Worksheets[SheetNum + 1].Cells[1, 5] = "Type";
                        Worksheets[SheetNum + 1].Cells[1, 6] = "Fuel Cost";
                        Worksheets[SheetNum + 1].get_Range("A1", "F1").Font.Name = "Arial";
                        Worksheets[SheetNum + 1].get_Range("A1", "F1").Font.Size = 11;
                        Worksheets[SheetNum + 1].get_Range("A1", "F1").VerticalAlignment = Microsoft.Office.Interop.Excel.XlVAlign.xlVAlignCenter;
                        Worksheets[SheetNum + 1].get_Range("A1", "F1").HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                        Worksheets[SheetNum + 1].get_Range("A1", "F1").Borders.LineStyle = Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous;
                        Worksheets[SheetNum + 1].get_Range("A1", "B1").Interior.Color = 16764108;
                        Worksheets[SheetNum + 1].get_Range("C1", "D1").Interior.Color = 13434879;
                        Worksheets[SheetNum + 1].get_Range("E1", "F1").Interior.Color = 13037518;
                        // Date format goes on columns C and D and the two-decimal format on column
                        // F, over rows 2 through count + 1.
                        int QueryRowCount = FuelCosts[i].Count;
                        Microsoft.Office.Interop.Excel.Range oRange = Worksheets[SheetNum + 1].get_Range("C2", string.Format("C{0}", QueryRowCount + 1));
                        oRange.NumberFormat = "m/d/yyyy h:mm";
                        oRange = Worksheets[SheetNum + 1].get_Range("D2", string.Format("D{0}", QueryRowCount + 1));
                        oRange.NumberFormat = "m/d/yyyy h:mm";
                        oRange = Worksheets[SheetNum + 1].get_Range("F2", string.Format("F{0}", QueryRowCount + 1));
                        oRange.NumberFormat = "#.00";
                        int RowNum = 0;
                        for (int k = 0; k < QueryRowCount; k++)
                        {
                            if (NoSelectedArea == true && m_SelectedMeter != FuelCosts[i][k].MeterID)
                                continue;

                            Worksheets[SheetNum + 1].get_Range(string.Format("A{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = FuelCosts[i][k].MeterID;
                            Worksheets[SheetNum + 1].get_Range(string.Format("B{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = FuelCosts[i][k].ScheduleName;
                            Worksheets[SheetNum + 1].get_Range(string.Format("C{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = FuelCosts[i][k].StartDateTime;
                            Worksheets[SheetNum + 1].get_Range(string.Format("D{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = FuelCosts[i][k].StopDateTime;
                            Worksheets[SheetNum + 1].get_Range(string.Format("E{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = FuelCosts[i][k].TypeValue;
                            Worksheets[SheetNum + 1].get_Range(string.Format("F{0}", RowNum + 2), System.Reflection.Missing.Value).Value2 = FuelCosts[i][k].FuelCost;
                            RowNum++;
                        }
                        Microsoft.Office.Interop.Excel.Range entireSheet = Worksheets[SheetNum + 1].get_Range("A1", "F1");
                        entireSheet.EntireColumn.AutoFit();
                        entireSheet.EntireColumn.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter; // Center AutoFit-ed Columns
                    }

                    #endregion
                    #region Single Area Database Argument Parsing

                    // After the single selected area: deletes sheet 3, then sheet 2 for type "I"
                    // or sheet 1 for type "G", so the sheet written for the chosen type is the one
                    // left.
                    if (NoSelectedArea == true)
                    {
                        ((Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel.Workbook)oXL.ActiveWorkbook).Sheets[3]).Delete();

                        if (m_SelectedScheduleType == "I")
                        {
                            ((Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel.Workbook)oXL.ActiveWorkbook).Sheets[2]).Delete();
                        }
                        else if (m_SelectedScheduleType == "G")
                        {
                            ((Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel.Workbook)oXL.ActiveWorkbook).Sheets[1]).Delete();
                        }
                        // Only one area is written in this mode, so the loop ends here.
                        break;
                    }
                    #endregion

                }
                #endregion
                ((Microsoft.Office.Interop.Excel.Worksheet)((Microsoft.Office.Interop.Excel.Workbook)oXL.ActiveWorkbook).Sheets[1]).Select(System.Reflection.Missing.Value);
                // Shows Excel and gives control of it to the user, so the workbook stays open
                // after this method returns.
                oXL.Visible = true;
                oXL.UserControl = true;
            }
            catch (Exception ex)
            {
                // Builds the message from the exception text and its stack trace; the exception is
                // not rethrown, so buttonOK_Click finishes normally.
                string errorMessage;
                errorMessage = "Error: ";
                errorMessage = String.Concat(errorMessage, ex.Message);
                errorMessage = String.Concat(errorMessage, " Line: ");
                errorMessage = String.Concat(errorMessage, ex.StackTrace);
                MessageBox.Show(errorMessage, "Error");
            }
        }

        /// <summary>
        /// Scans each area's meters in tree order and returns the first matching area's name. It
        /// returns "Network" when there is no tree, the ID is empty or nothing matches. ElementID
        /// must not be null, because its Length is read.
        /// </summary>
        private string FindArea(string ElementID)
        {
            if (m_DataTree != null && 0 < ElementID.Length)
            {
                foreach (TreeNodeAdv area in m_DataTree.Nodes[0].Nodes)
                {
                    foreach (TreeNodeAdv meter in area.Nodes)
                    {
                        if (meter.Text == ElementID)
                            return area.Text;
                    }
                }
            }
            return "Network";
        }
        #endregion


        #region Event handlers

        /// <summary>
        /// Both radio buttons share this handler; it runs for the one being unchecked as well as
        /// the one being checked.
        /// </summary>
        private void radioButtonDate_CheckedChanged(object sender, EventArgs e)
        {
            UpdateEnabled();
        }

        /// <summary>
        /// With a valid range, rebuilds the filter from the controls and saves it. In report mode
        /// it then exports, but only if no error is on the From picker, so an invalid range skips
        /// both the save and the export. The button's DialogResult tries to close the form
        /// afterwards, and TransactionFilter_FormClosing blocks that while the error remains.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (ValidRange())
            {
                m_Filter.DateFilter = (radioButtonDates.Checked) ? DateFilterType.Range : DateFilterType.All;

                // Cleared before OR-ing, so flags whose items are unchecked are dropped; for
                // example, items 0 and 3 checked give Active | Rejected.
                m_Filter.StatusFilter = 0;
                for (int i = 0; i < checkedListBox1.Items.Count; i++)
                {
                    if (checkedListBox1.GetItemChecked(i)) m_Filter.StatusFilter |= s_OrderedStatus[i];
                }

                m_Filter.StartTimeUTC = dateTimePickerAdvFrom.Value.ToUniversalTime();
                m_Filter.EndTimeUTC = dateTimePickerAdvTo.Value.ToUniversalTime();


                // Stores this same filter object in user settings and saves them, so the choices
                // persist.
                Properties.Settings.Default.ScheduleFilterSettings = m_Filter;
                Properties.Settings.Default.Save();
            }

            // An empty error text on the From picker means the ValidRange call just above
            // succeeded.
            if (ITSReports && errorProvider.GetError(this.dateTimePickerAdvFrom).Length == 0)
            {
                GetScheduleData();
                GenerateITSReports();
            }
        }

        /// <summary>
        /// Cancels every close, including Cancel and the window's close box, while ValidRange's
        /// error text is on the From picker. Only OK runs ValidRange again, so the user has to
        /// correct the dates and press OK to clear it.
        /// </summary>
        private void TransactionFilter_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (0 < errorProvider.GetError(this.dateTimePickerAdvFrom).Length)
            {
                e.Cancel = true;
            }
        }
        #endregion
    }
}
