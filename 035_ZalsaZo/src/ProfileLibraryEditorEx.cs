/*
 * Edits a library of load-profile sectors in a Windows Forms dialog. The sector grid at the top
 * picks one profile, and the tab pages below show that profile's single-year day patterns or
 * composite mix, growth curves and year factors, monthly weather patterns, holidays, interruption
 * costs and rows imported from CSV. Many grid events write a change straight into the current
 * profile object. SaveValuesIntoProfile copies whole grids back before another sector is loaded,
 * before export or import and on OK; while it or another programmatic write runs, the inSaveOrLoad
 * flag keeps the CellValueChanged handlers from treating the write as a user edit. Inherited
 * patterns appear in italic cells, and saving reads that font to tell inherited cells from cells
 * that were set. Export writes the current profile or every live profile to XML, followed by the
 * patterns those profiles use.
 */
namespace ZalsaZo
{
    using RenvaRex;
    using Syncfusion.Windows.Forms.Chart;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Xml;

    public partial class ProfileLibraryEditorEx : Form
    {
        /// <summary>
        /// Set through CanEdit. When false the grids are read-only, EnableButtons keeps the sector
        /// buttons off, copy turns paste off, and OK and Cancel skip the confirmation question.
        /// </summary>
        protected bool canEdit;
        /// <summary>
        /// Every profile the editor knows. MakeSureRowHasProfile appends new ones, deleting a
        /// profile that has no valid id removes it, and Export All writes each entry that is not
        /// marked deleted.
        /// </summary>
        protected ArrayList profileArray;
        /// <summary>
        /// Profile whose values the lower grids are taken to show. SaveValuesIntoProfile writes
        /// into it and does nothing at all while it is null.
        /// </summary>
        protected ObveRio.CLoadProfileData lastProfileLoaded;
        protected CPatternLibrary_CLR patternLib;
        /// <summary>
        /// Holiday definitions offered by the holiday name drop-down. While this is null,
        /// gridHolidays_CellBeginEdit refuses edits of the name column.
        /// </summary>
        protected ObveRio.LordelinHoliday[] m_holidays;
        /// <summary>
        /// Maps each holiday description to whether a holiday row already uses it, so the name
        /// drop-down offers only unused holidays plus the row's own. SetHolidays resets every entry
        /// to false.
        /// </summary>
        protected Dictionary<string, bool> m_holidayIsUsed;
        /// <summary>
        /// Raised by user edits and kept until the form closes. OK and Cancel ask for confirmation
        /// only while it is true, and callers read it through HaveAlteredSomething.
        /// </summary>
        protected bool haveAlteredSomething;
        /// <summary>
        /// Decided by the OK and Cancel handlers and read by the FormClosing handler, which cancels
        /// the close while this is false.
        /// </summary>
        protected bool canClose;
        /// <summary>
        /// Offset of the culture's first day name in the day headers. It is -1 until a value is
        /// set, and InitializeTables replaces -1 with 0.
        /// </summary>
        protected int firstDayOfWeek;
        protected bool m_showHolidaysFromCurrentDate;
        protected bool m_confirmChanges;
        /// <summary>
        /// True while code writes grid cells itself. The CellValueChanged handlers test it so those
        /// writes neither feed back into the profile nor mark anything as altered.
        /// </summary>
        protected bool inSaveOrLoad = false;
        /// <summary>
        /// Separator and sign of the current culture, read again in the constructor.
        /// </summary>
        protected string decimalPoint =
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString();
        protected string negativeSign =
            Thread.CurrentThread.CurrentCulture.NumberFormat.NegativeSign.ToString();
        /// <summary>
        /// Native help pointer stored by HelpInterface and passed to the XML file dialogs and to
        /// the XML exception display.
        /// </summary>
        protected unsafe IOTIHelpInterface* helpInterface = null;
        /// <summary>
        /// The twelve single-year rows indexed by month 0–11. Code finds a month's row here, so it
        /// does not depend on how the grid is currently sorted.
        /// </summary>
        protected DataGridViewRow[] loadTableRows = null;
        /// <summary>
        /// The twelve weather rows indexed by month, kept for the same reason as loadTableRows.
        /// </summary>
        protected DataGridViewRow[] weatherTableRows;
        /// <summary>
        /// Four cell styles built in InitializeTables. The weekend styles add a background colour
        /// and the inherited styles use an italic font. CellIsInherited reads the italic flag back,
        /// so the font is what marks a cell as inherited.
        /// </summary>
        protected DataGridViewCellStyle style_weekdayDefault;
        protected DataGridViewCellStyle style_weekdayInherited;
        protected DataGridViewCellStyle style_weekendDefault;
        protected DataGridViewCellStyle style_weekendInherited;
        /// <summary>
        /// Single-year clipboard: the seven day patterns of one month. copiedSectorVariations holds
        /// that month's weekday [0] and weekend [1] seasonal percent.
        /// </summary>
        protected string[] copiedSectorPatterns;
        protected float[] copiedSectorVariations;
        /// <summary>
        /// Weather clipboard: one month's temperature pattern, humidity pattern and seasonal
        /// percent.
        /// </summary>
        protected string copiedTemperaturePattern;
        protected string copiedHumidityPattern;
        protected float copiedWeatherVariation;
        /// <summary>
        /// Holiday clipboard. It is created on the first copy and reused by later copies.
        /// </summary>
        protected ObveRio.CLoadProfileData copiedHolidayData;
        /// <summary>
        /// Set to the current year in InitializeTables.
        /// </summary>
        protected int m_yearFactorBegin;
        /// <summary>
        /// Pattern lists created empty in InitializeTables. Both export handlers replace
        /// loadPatterns with a fresh empty list.
        /// </summary>
        protected ArrayList loadPatterns;
        protected ArrayList tempPatterns;
        protected ArrayList humidPatterns;
        protected string m_patternName = String.Empty;
        /// <summary>
        /// Id of the growth-curve row as it stood when the row was entered.
        /// gridTypes_CellValueChanged uses it as the old key when an id is renamed.
        /// </summary>
        protected string m_currentTypeName;
        /// <summary>
        /// Code-to-name lookups used by GetDataTypeName and GetSectorTypeName. They are null after
        /// construction, so they must be filled before a type drop-down changes.
        /// </summary>
        protected Dictionary<ushort, string> m_pDataTypeList;
        protected Dictionary<ushort, string> m_pSectorTypeList;

        /// <summary>
        /// Set to -100 and 100 in InitializeTables.
        /// </summary>
        protected float minVariation;
        protected float maxVariation;
        private GroupBox gbSector;
        private Button btnPasteSector;
        private Button btnCopySector;
        private Button btnDeleteSector;
        private Button btnEditSector;
        private Button btnNewSector;
        private DataGridView gridSector;
        private GroupBox gbProfile;
        private TabControl tabProfile;
        private TabPage tabSingleYear;
        private DataGridView gridSingleYear;
        private DataGridView gridComposite;
        private TabPage tabMultipleYears;
        private GroupBox gbBehavior;
        private TextBox txtEntries;
        private Button btnDeleteYear;
        private Button btnInsertItems;
        private Button btnInsert1Item;
        private CheckBox chkSameValue;
        private DataGridView gridYearFactor;
        private GroupBox gbTypes;
        private Button btnDeleteTypes;
        private DataGridView gridTypes;
        private Button btnNewTypes;
        private TabPage tabWeather;
        private TabPage tabHolidays;
        private TabPage tabInterruption;
        private TabPage tabExternalData;
        private DataGridViewTextBoxColumn SECTORID;
        private DataGridViewTextBoxColumn TypesId;
        private DataGridViewTextBoxColumn TypesDescription;
        private DataGridViewComboBoxColumn sectorDataType;
        private DataGridViewComboBoxColumn sectorType;
        private DataGridViewTextBoxColumn sectorDescription;
        private DataGridViewTextBoxColumn SectorArrayIndex;
        private Button btnExport;
        private Button btnExportAll;
        private Button btnImport;
        private Button btnPlot;
        private Button btnPasteProfile;
        private Button btnCopyProfile;
        private DataGridViewComboBoxColumn HolidayName;
        private DataGridViewTextBoxColumn HolidayDateString;
        private DataGridViewComboBoxColumn HolidayPattern;
        private DataGridViewTextBoxColumn HolidayDateTime;
        private DataGridViewTextBoxColumn HolidayArrayIndex;
        private DataGridView gridWeather;
        private DataGridView gridHolidays;
        private DataGridView gridInterruption;
        private DataGridView gridExternalData;
        private DataGridViewTextBoxColumn txtYear;
        private DataGridViewTextBoxColumn factorValue;
        private Button btnCancel;
        private Button btnOK;
        private Button btnHelp;
        private DataGridViewTextBoxColumn LoadMonth;
        private DataGridViewComboBoxColumn Weekday1;
        private DataGridViewComboBoxColumn Weekday2;
        private DataGridViewComboBoxColumn Weekday3;
        private DataGridViewComboBoxColumn Weekday4;
        private DataGridViewComboBoxColumn Weekday5;
        private DataGridViewTextBoxColumn WeekdayPctSeasonal;
        private DataGridViewComboBoxColumn Weekend1;
        private DataGridViewComboBoxColumn Weekend2;
        private DataGridViewTextBoxColumn WeekendPctSeasonal;
        private DataGridViewTextBoxColumn LoadMonthIndex;
        private DataGridViewTextBoxColumn WeatherMonth;
        private DataGridViewComboBoxColumn TemperaturePattern;
        private DataGridViewComboBoxColumn HumidityPattern;
        private DataGridViewTextBoxColumn WeatherPctSeasonal;
        private DataGridViewTextBoxColumn WeatherMonthIndex;
        private DataGridViewTextBoxColumn colOutageMinutes;
        private DataGridViewTextBoxColumn colOutageCost;
        private DataGridViewTextBoxColumn externalDate;
        private DataGridViewTextBoxColumn externalTime;
        private DataGridViewTextBoxColumn externalMW;
        private DataGridViewTextBoxColumn externalMvar;
        private DataGridViewTextBoxColumn externalRH;
        private DataGridViewTextBoxColumn externalTemp;
        private DataGridViewTextBoxColumn externalGenMW;
        private DataGridViewTextBoxColumn externalGenMvar;
        private DataGridViewComboBoxColumn cbSector;
        private DataGridViewTextBoxColumn txtDistribution;
        /// <summary>
        /// Name-keyed dictionary written by the sector rename handler, which stores 0 under the new
        /// name.
        /// </summary>
        private Dictionary<String, int> m_compositeList;
        private System.ComponentModel.Container components;
        
        /// <summary>
        /// Resets the state fields and then builds the controls. InitializeTables must follow
        /// InitializeComponent because it adds rows to the grids' columns. firstDayOfWeek is -1 at
        /// that point, so the table setup starts the day headers at the culture's first name.
        /// </summary>
        public unsafe ProfileLibraryEditorEx()
        {
            this.ShowInTaskbar = false;
            this.lastProfileLoaded = null;
            this.canEdit = true;
            this.profileArray = null;
            this.patternLib = null;
            this.m_holidays = null;
            this.haveAlteredSomething = false;
            this.canClose = true;
            this.firstDayOfWeek = -1;
            this.m_showHolidaysFromCurrentDate = false;
            this.helpInterface = null;
            this.loadTableRows = null;
            this.m_confirmChanges = true;
            this.m_patternName = String.Empty;
            this.InitializeComponent();
            this.InitializeTables();
            // Clipboard arrays sized for seven days and two seasonal percents.
            this.copiedSectorPatterns = new string[7];
            this.copiedSectorVariations = new float[2];
            this.copiedTemperaturePattern = null;
            this.copiedHumidityPattern = null;
            this.copiedWeatherVariation = 0.0f;
            this.copiedHolidayData = null;
            this.btnInsertItems.Enabled = false;
            this.btnDeleteYear.Enabled = false;
            this.btnDeleteTypes.Enabled = false;
            this.btnDeleteSector.Enabled = false;
            // gridTypes has no rows yet at this point, so this turns Insert 1 item off.
            this.btnInsert1Item.Enabled = (this.gridTypes.Rows.Count > 0);
            this.m_pDataTypeList = null;
            this.m_pSectorTypeList = null;
            this.m_compositeList = new Dictionary<string, int>();
            this.decimalPoint = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            this.negativeSign = Thread.CurrentThread.CurrentCulture.NumberFormat.NegativeSign;            
        }

        #region Dispose
        /// <summary>
        /// base.Dispose sits in a finally block, so it runs even if disposing the component
        /// container throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) {
                try {
                    if (this.components != null) {
                        this.components.Dispose();
                    }
                } finally {
                    base.Dispose(disposing);
                }
            } else {
                base.Dispose(false);
            }
        }
        #endregion

        /// <summary>
        /// Applies edit permission to the grids and buttons. Delete, Copy and Edit of sectors start
        /// disabled either way, and the interruption grid is always read-only and fixed in size.
        /// </summary>
        public void CanEdit(bool canEdit)
        {
            this.canEdit = canEdit;
            this.gridSector.ReadOnly = !canEdit;
            this.gridSector.AllowUserToDeleteRows = this.canEdit;            
            this.gridSingleYear.ReadOnly = !this.canEdit;
            this.gridWeather.ReadOnly = !this.canEdit;
            this.gridHolidays.ReadOnly = !this.canEdit;
            this.gridHolidays.AllowUserToAddRows = this.canEdit;
            this.gridHolidays.AllowUserToDeleteRows = this.canEdit;
            this.btnDeleteSector.Enabled = false;
            this.btnCopySector.Enabled = false;
            this.btnNewSector.Enabled = this.canEdit;
            this.btnEditSector.Enabled = false;
            this.btnImport.Enabled = this.canEdit;
            // Recomputes the sector grid height from button positions. With the designer layout
            // (grid height 150, New and Copy both at Y 175) the result is 175 + (150 − 175) = 150,
            // so the height is unchanged.
            Point location = this.gridSector.Location;
            Point point2 = this.btnNewSector.Location;
            int height = this.gridSector.Height - point2.Y;
            int y = (location.Y + height);
            Point point1 = this.btnCopySector.Location;
            Point point = this.gridSector.Location;
            int num2 = y - point.Y;
            this.gridSector.Height = (point1.Y + num2);
            this.btnCopySector.Enabled = false;
            this.btnPasteSector.Enabled = false;
            this.gridInterruption.ReadOnly = true;
            this.gridInterruption.AllowUserToAddRows = false;
            this.gridInterruption.AllowUserToDeleteRows = false;
        }

        /// <summary>
        /// Stores the pointer only. The import and export dialogs read it later.
        /// </summary>
        public unsafe void HelpInterface(IOTIHelpInterface* help)
        {
            this.helpInterface = help;
        }

        /// <summary>
        /// Rotates the day headers: position i gets culture day (weekBegin + i) mod 7. Positions
        /// 0–4 go to columns 1–5 and positions 5–6 to columns 7–8, skipping column 6, the weekday
        /// seasonal percent. Example: weekBegin 1 puts Mon…Fri in columns 1–5 and Sat and Sun in 7
        /// and 8, because AbbreviatedDayNames starts at Sunday. Only headers change, and weekBegin
        /// must be 0 or more or the index goes negative.
        /// </summary>
        public void SetFirstDayOfWeek(int weekBegin)
        {
            string[] abbreviatedDayNames = Thread.CurrentThread.CurrentCulture.DateTimeFormat.AbbreviatedDayNames;
            this.firstDayOfWeek = weekBegin;
            for (int i = 0; i < 7; i++) {
                int index = (this.firstDayOfWeek + i) % 7;
                int column = (i < 5) ? (i + 1) : (i + 2);
                this.gridSingleYear.Columns[column].HeaderText = abbreviatedDayNames[index];
            }
        }

        public void SetShowHolidaysFromCurrentDate(bool newValue)
        {
            this.m_showHolidaysFromCurrentDate = newValue;
        }

        /// <summary>
        /// Replaces the holiday list and rebuilds the used map with every description unused. Equal
        /// descriptions share one key, and a null list leaves the map empty.
        /// </summary>
        public void SetHolidays(ObveRio.LordelinHoliday[] holidays)
        {
            m_holidays = holidays;
            m_holidayIsUsed = new Dictionary<string, bool>();
            if (holidays != null) {
                for (int index = 0; index < m_holidays.Length; ++index) {
                    m_holidayIsUsed[m_holidays[index].Description] = false;
                }
            }
        }

        public void SetConfirmChanges(bool newValue)
        {
            m_confirmChanges = newValue;
        }

        /// <summary>
        /// Hands the list to SetDataInternal with false as its second argument.
        /// </summary>
        public void SetData(ArrayList data)
        {
            SetDataInternal(data, false);
        }
        
        public ObveRio.CLoadProfileData LastProfileSelected()
        {
            return lastProfileLoaded;
        }

        public bool HaveAlteredSomething()
        {
            return haveAlteredSomething;
        }

        /// <summary>
        /// Prepares the fixed tables once. It builds the four inherited and weekend styles from the
        /// single-year grid's default style, sets the variation limits, then adds twelve month rows
        /// to the single-year and weather grids and records each row by month index.
        /// </summary>
        private void InitializeTables()
        {
            DataGridViewColumn typeColumn = this.gridTypes.Columns[0];
            typeColumn.MinimumWidth = 50;
            typeColumn.Width = 100;

            this.m_yearFactorBegin = DateTime.Now.Year;
            this.loadPatterns = new ArrayList();
            this.tempPatterns = new ArrayList();
            this.humidPatterns = new ArrayList();
            DataGridViewCellStyle templateStyle = new DataGridViewCellStyle(this.gridSingleYear.DefaultCellStyle);
            this.style_weekdayDefault = templateStyle;
            DataGridViewCellStyle style2 = new DataGridViewCellStyle(templateStyle);
            this.style_weekdayInherited = style2;
            this.style_weekdayInherited.Font = new Font(style2.Font, FontStyle.Italic);
            // Background colour shared by the two weekend styles. The inherited weekend style gets
            // both this colour and the italic font.
            Color color = Color.FromArgb(0xff, 0xe0, 0xc0);
            DataGridViewCellStyle style4 = new DataGridViewCellStyle(this.style_weekdayDefault);
            this.style_weekendDefault = style4;
            style4.BackColor = color;
            DataGridViewCellStyle style3 = new DataGridViewCellStyle(this.style_weekdayInherited);
            this.style_weekendInherited = style3;
            style3.BackColor = color;
            string[] abbreviatedMonthNames = Thread.CurrentThread.CurrentCulture.DateTimeFormat.AbbreviatedMonthNames;
            this.minVariation = -100f;
            this.maxVariation = 100f;
            // Runs from the constructor while firstDayOfWeek is still -1, so the headers start at
            // the culture's first day name.
            if (this.firstDayOfWeek < 0) {
                this.SetFirstDayOfWeek(0);
            }
            // Columns 1–9 start as empty strings rather than null. The save and parse code later
            // calls ToString on these cells. Column 10, the hidden index, holds the month number
            // that IndexFromRow returns.
            this.loadTableRows = new DataGridViewRow[12];
            for (int i = 0; i < 12; i++) {
                DataGridViewRow row = new DataGridViewRow();
                row.CreateCells(this.gridSingleYear);
                row.Cells[0].Value = abbreviatedMonthNames[i];
                row.Cells[1].Value = string.Empty;
                row.Cells[2].Value = string.Empty;
                row.Cells[3].Value = string.Empty;
                row.Cells[4].Value = string.Empty;
                row.Cells[5].Value = string.Empty;
                row.Cells[6].Value = string.Empty;
                row.Cells[7].Value = string.Empty;
                row.Cells[8].Value = string.Empty;
                row.Cells[9].Value = string.Empty;
                row.Cells[10].Value = i;
                gridSingleYear.Rows.Add(row);
                this.loadTableRows[i] = row;
            }
            // Sorting by the hidden month index keeps calendar order. LoadMonth sorting in
            // gridSingleYear_SortCompare uses the same index.
            gridSingleYear.Sort(LoadMonthIndex, ListSortDirection.Ascending);
            // Weather rows: month name, temperature (1), humidity (2), seasonal percent (3) and
            // hidden month index (4).
            this.weatherTableRows = new DataGridViewRow[12];
            for (int j = 0; j < 12; j++) {
                DataGridViewRow row2 = new DataGridViewRow();
                row2.CreateCells(this.gridWeather);
                row2.Cells[0].Value = abbreviatedMonthNames[j];
                row2.Cells[1].Value = string.Empty;
                row2.Cells[2].Value = string.Empty;
                row2.Cells[3].Value = string.Empty;
                row2.Cells[4].Value = j;
                gridWeather.Rows.Add(row2);
                this.weatherTableRows[j] = row2;
            }
            gridWeather.Sort(WeatherMonthIndex, ListSortDirection.Ascending);
        }      
                
        /// <summary>
        /// Math.Round without a mode rounds a midpoint to the even digit, and ToString uses the
        /// current culture. Example: 3.14159 with precision 2 gives "3.14".
        /// </summary>
        private string FormatFloat(float value, int precision)
        {
            double num = Math.Round((double) value, precision);
            return num.ToString();
        }

        /// <summary>
        /// Profile of the sector grid's current row, or null when there is no current row, it is
        /// the new-row placeholder, or its cell 4 holds no profile.
        /// </summary>
        private ObveRio.CLoadProfileData GetCurrentProfile()
        {
            ObveRio.CLoadProfileData profData = null;
            DataGridViewRow currentRow = this.gridSector.CurrentRow;
            if (currentRow != null) {
                profData = this.ProfileForRow(currentRow);
            }
            return profData;
        }

        /// <summary>
        /// Returns the profile stored in the row's hidden cell 4, creating one on first use. A new
        /// profile takes its name from cell 0 and its description from cell 3, gets data and sector
        /// type 0, is marked altered, is appended to profileArray and is stored back into cell 4.
        /// Later calls therefore return the same object.
        /// </summary>
        private ObveRio.CLoadProfileData MakeSureRowHasProfile(DataGridViewRow row)
        {
            ObveRio.CLoadProfileData profData = null;
            if (row != null) {
                if (row.Cells[4].Value is ObveRio.CLoadProfileData) {
                    profData = (ObveRio.CLoadProfileData) row.Cells[4].Value;
                } else {
                    profData = new ObveRio.CLoadProfileData();
                    if (row.Cells[0].Value != null) {
                        profData.SzalsaZoName(row.Cells[0].Value.ToString());
                        profData.SetSectorDataType(0);
                        profData.SetSectorType(0);
                        // Cell 3 must hold a value whenever cell 0 does. btnNewSector fills both
                        // with "".
                        profData.SetDescription(row.Cells[3].Value.ToString());
                    }
                    profData.SetAltered();
                    // profileArray must already be set, otherwise the Add fails.
                    profileArray.Add(profData);
                    this.haveAlteredSomething = true;
                    row.Cells[4].Value = profData;
                }
            }
            return profData;
        }
        
        /// <summary>
        /// Read-only lookup: unlike MakeSureRowHasProfile it never creates a profile. It returns
        /// null for the new-row placeholder or a row whose cell 4 holds anything else.
        /// </summary>
        private ObveRio.CLoadProfileData ProfileForRow(DataGridViewRow row)
        {
            ObveRio.CLoadProfileData p = null;
            if (row != null) {
                if (!row.IsNewRow) {
                    if (row.Cells[4].Value is ObveRio.CLoadProfileData) {
                        p = (ObveRio.CLoadProfileData)row.Cells[4].Value;
                    }
                }
            }
            return p;
        }

        /// <summary>
        /// Builds a sector row from a profile. Cell 4 keeps the profile object itself, which
        /// ProfileForRow and MarkRowAsChange read back.
        /// </summary>
        private DataGridViewRow AddProfileAsRow(ObveRio.CLoadProfileData p)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(this.gridSector);
            row.Cells[0].Value = p.GzalsaZoName();
            row.Cells[1].Value = p.GetSectorDataType();
            row.Cells[2].Value = p.GetSectorType();
            row.Cells[3].Value = p.GetSectorDescription();
            row.Cells[4].Value = p;
            gridSector.Rows.Add(row);
            return row;
        }

        /// <summary>
        /// Reads the integer in the row's last cell. That cell is the hidden month index (0–11) in
        /// the single-year and weather grids and the holiday array index in the holiday grid. A
        /// null or non-integer value gives -1. Example: a holiday row made by DefaultValuesNeeded
        /// yields -1 until AddHoliday assigns an index.
        /// </summary>
        private int IndexFromRow(DataGridViewRow row)
        {
            int num = -1;
            if (row != null) {
                int index = row.Cells.Count - 1;
                if ((row.Cells[index].Value == null) || !int.TryParse(row.Cells[index].Value.ToString(), out num)) {
                    num = -1;
                }
            }
            return num;
        }

        /// <summary>
        /// Shows one day of one month from the profile. It finds the row through loadTableRows,
        /// maps the day to its column, optionally writes the pattern text, and picks the style. The
        /// italic style is used only when a non-empty pattern is inherited, and days 5 and 6 get
        /// the weekend colour. A null profile yields an empty value and a plain style.
        /// </summary>
        private void FormatCell(ObveRio.CLoadProfileData profile, int month, int day, bool setValueAlso)
        {
            DataGridViewRow row = this.loadTableRows[month];
            // Day 0–4 maps to column 1–5 and day 5–6 to column 7–8. Example: day 6 maps to column
            // 8, Weekend2.
            int num = (day < 5) ? (day + 1) : (day + 2);
            DataGridViewCell cell = row.Cells[num];
            string str = string.Empty;
            if (profile != null) {
                str = profile.GetLoadPattern(month, day);
            }
            if (setValueAlso) {
                cell.Value = str;
            }
            if (day < 5) {
                // The empty-string test comes first, so profile is dereferenced only when a
                // pattern actually came from it.
                if (!(string.IsNullOrEmpty(str) || !profile.IsLoadPatternInherited(month, day))) {
                    cell.Style = this.style_weekdayInherited;
                } else {
                    cell.Style = this.style_weekdayDefault;
                }
            } else if (!string.IsNullOrEmpty(str) && profile.IsLoadPatternInherited(month, day)) {
                cell.Style = this.style_weekendInherited;
            } else {
                cell.Style = this.style_weekendDefault;
            }
        }

        /// <summary>
        /// Weather counterpart of FormatCell: column 1 for temperature, column 2 for humidity. It
        /// always uses the weekday styles, italic when a non-empty pattern is inherited.
        /// </summary>
        private void FormatWeatherCell(ObveRio.CLoadProfileData profile, int month, bool isTemperature, bool setValueAlso)
        {
            DataGridViewRow row = this.weatherTableRows[month];
            int column = isTemperature ? 1 : 2;
            DataGridViewCell cell = row.Cells[column];
            string pat = string.Empty;
            bool isInherited = false;
            if (profile != null) {
                if (isTemperature) {
                    pat = profile.GetTempPattern(month);
                    isInherited = profile.IsTempPatternInherited(month);
                } else {
                    pat = profile.GetHumidPattern(month);
                    isInherited = profile.IsHumidPatternInherited(month);
                }
            }
            if (setValueAlso) {
                cell.Value = pat;
            }
            // An empty pattern is never italic, even when the profile reports it as inherited.
            if (!(string.IsNullOrEmpty(pat) || !isInherited)) {
                cell.Style = this.style_weekdayInherited;
            } else {
                cell.Style = this.style_weekdayDefault;
            }
        }

        /// <summary>
        /// True only when the cell's own style has an italic font. Every null link in the chain
        /// counts as not inherited.
        /// </summary>
        private bool CellIsInherited(DataGridViewCell cell)
        {
            bool flag = false;
            if ((((cell != null) && (cell.Style != null)) && (cell.Style.Font != null))
                    && cell.Style.Font.Italic) {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Index of the first holiday whose description matches name under a case-sensitive,
        /// culture-aware compare. Returns -1 when nothing matches or no list is set.
        /// </summary>
        private int LookupHolidayByName(string name)
        {
            int lookupIndex = -1;
            if (m_holidays != null) {
                for (int i = 0; i < m_holidays.Length; i++) {
                    // String.Compare treats null as less than any string, so a null name matches
                    // only a null description.
                    if (String.Compare(name, m_holidays[i].Description) == 0) {
                        lookupIndex = i;
                        break;
                    }
                }
            }
            return lookupIndex;
        }        

        /// <summary>
        /// Sector buttons turn on only when both canEdit and wantEnable are true.
        /// </summary>
        private void EnableButtons(bool wantEnable)
        {
            bool isReady = (canEdit && wantEnable) ? true : false;
            btnNewSector.Enabled = isReady;
            btnCopySector.Enabled = isReady;
            btnDeleteSector.Enabled = isReady;
            btnExport.Enabled = isReady;
            btnCopySector.Enabled = isReady;
        }

        /// <summary>
        /// Copies every grid of the sector editor back into lastProfileLoaded: the sector row's
        /// types and description, the 12×7 day patterns and seasonal percents, the monthly weather
        /// patterns and percents, and the holiday rows. It runs before a different profile is
        /// loaded, before copy and paste of holidays, before import and export, and on OK.
        /// </summary>
        private void SaveValuesIntoProfile()
        {
            if (lastProfileLoaded != null) {
                // Keeps the CellValueChanged handlers quiet while pending edits are committed
                // below.
                inSaveOrLoad = true;
                // Commits any cell still being typed into, so the loops below read the final
                // values. A commit that cannot finish is dropped.
                GetOutOfEdit(gridSector);
                GetOutOfEdit(gridSingleYear);
                GetOutOfEdit(gridWeather);
                GetOutOfEdit(gridHolidays);
                GetOutOfEdit(gridTypes);
                GetOutOfEdit(gridYearFactor);
                GetOutOfEdit(gridComposite);

                /* Save sector */
                if (this.gridSector.CurrentRow != null)
                {
                    // The sector id keys the type list where the same-P-and-Q choice is stored.
                    String strSectorID = this.gridSector.CurrentRow.Cells[0].Value.ToString();
                    ObveRio.CProfileSector profile;
                    if (this.lastProfileLoaded.m_ProfileTypeList.TryGetValue(strSectorID, out profile))
                    {
                        bool bSameValue = (this.chkSameValue.Checked == true) ? true : false;
                        profile.m_bSamePQScaling = bSameValue;
                    }

                    // When the row has a profile, its data and sector types are copied to
                    // lastProfileLoaded. Otherwise the cell value is cast straight to ushort,
                    // which needs the cell to hold a ushort.
                    ObveRio.CLoadProfileData p = ProfileForRow(this.gridSector.CurrentRow);
                    if (p != null)
                    {
                        Debug.WriteLine("Sector {0} Composite size {1}", p.GzalsaZoName(), p.m_compositeList.Count.ToString());
                    }
                    if (this.gridSector.CurrentRow.Cells[1].Value != null)
                    {
                        if (p != null)
                        {
                            Debug.WriteLine("Sector datatype {0}", p.GetSectorDataType());
                            this.lastProfileLoaded.SetSectorDataType(p.GetSectorDataType());
                        }
                        else
                        {
                            // An unboxing cast: a cell holding any other type throws here.
                            this.lastProfileLoaded.SetSectorDataType(
                                        (ushort)this.gridSector.CurrentRow.Cells[1].Value);
                        }
                    }
                    if (this.gridSector.CurrentRow.Cells[2].Value != null)
                    {
                        if (p != null)
                        {
                            Debug.WriteLine("Sector type {0}", p.GetSectorType());
                            this.lastProfileLoaded.SetSectorType(p.GetSectorType());
                        }
                        else
                        {
                            this.lastProfileLoaded.SetSectorType(
                                        (ushort)this.gridSector.CurrentRow.Cells[2].Value);
                        }
                    }
                    if (this.gridSector.CurrentRow.Cells[3].Value != null)
                    {
                        this.lastProfileLoaded.SetSectorDescription(
                                        this.gridSector.CurrentRow.Cells[3].Value.ToString());
                    }
                }

                /* Save single-year sites info */
                for (int i = 0; i < 12; i++)
                {
                    // Each of the seven day cells maps to a column as in FormatCell. Inherited
                    // (italic) cells are saved as an empty pattern, so the profile keeps
                    // inheriting them instead of fixing the displayed value.
                    DataGridViewRow row = loadTableRows[i];
                    for (int j = 0; j < 7; j++)
                    {
                        int col = (j < 5) ? (j + 1) : (j + 2);
                        DataGridViewCell cell = row.Cells[col];
                        string pattern = string.Empty;
                        // An inherited cell is skipped even though it shows text.
                        if (!CellIsInherited(cell) && cell.Value != null)
                        {
                            pattern = cell.Value.ToString();
                        }
                        lastProfileLoaded.SetLoadPattern(i, j, pattern);
                    }
                    // TryParse overwrites variation. When the text does not parse, the profile
                    // keeps its current value, because the setter is skipped.
                    float variation = lastProfileLoaded.GetLoadVariation(i, true);
                    if (float.TryParse(row.Cells[6].Value.ToString(), out variation))
                    {
                        lastProfileLoaded.SetLoadVariation(i, true, variation);
                    }
                    variation = lastProfileLoaded.GetLoadVariation(i, false);
                    if (float.TryParse(row.Cells[9].Value.ToString(), out variation))
                    {
                        lastProfileLoaded.SetLoadVariation(i, false, variation);
                    }
                }

                /* Save weather info */
                for (int k = 0; k < 12; k++)
                {
                    // Same rule as the load patterns: italic weather cells are saved as empty, and
                    // column 3 must parse as a float to replace the seasonal percent.
                    DataGridViewRow row2 = weatherTableRows[k];
                    DataGridViewCell cell = row2.Cells[1];
                    string pattern = string.Empty;
                    if (!this.CellIsInherited(cell) && (cell.Value != null))
                    {
                        pattern = cell.Value.ToString();
                    }
                    this.lastProfileLoaded.SetTempPattern(k, pattern);
                    cell = row2.Cells[2];
                    pattern = string.Empty;
                    if (!this.CellIsInherited(cell) && (cell.Value != null))
                    {
                        pattern = cell.Value.ToString();
                    }
                    this.lastProfileLoaded.SetHumidPattern(k, pattern);
                    // The value read here is discarded by TryParse, and an unparsable cell leaves
                    // the stored percent as it was.
                    float variation = lastProfileLoaded.GetWeatherVariation(k);
                    if (float.TryParse(row2.Cells[3].Value.ToString(), out variation)) {
                        lastProfileLoaded.SetWeatherVariation(k, variation);
                    }
                }

                /* Save holidays info */
                foreach (DataGridViewRow row3 in (IEnumerable)this.gridHolidays.Rows)
                {
                    if (row3.IsNewRow)
                    {
                        continue;
                    }
                    // -1 means the row has not been added to the profile yet, which is how
                    // DefaultValuesNeeded leaves new rows.
                    int holidayIndex = this.IndexFromRow(row3);
                    string holidayName = string.Empty;
                    if (row3.Cells[0].Value != null)
                    {
                        holidayName = row3.Cells[0].Value.ToString();
                    }
                    string patternName = string.Empty;
                    if (row3.Cells[2].Value != null)
                    {
                        patternName = row3.Cells[2].Value.ToString();
                    }
                    if (!string.IsNullOrEmpty(holidayName) && !string.IsNullOrEmpty(patternName))
                    {
                        // A new complete row gets a profile slot, and the slot index goes into
                        // hidden column 4 so later saves reuse it instead of adding again.
                        if (holidayIndex < 0)
                        {
                            holidayIndex = lastProfileLoaded.AddHoliday();
                            row3.Cells[4].Value = holidayIndex;
                        }
                        // The holiday definition is copied in only when the name is a known
                        // holiday and its description differs from the stored one. An unchanged
                        // holiday keeps its stored data.
                        int knownHoliday = LookupHolidayByName(holidayName);
                        if (((knownHoliday >= 0) && (String.Compare(m_holidays[knownHoliday].Description,
                                            lastProfileLoaded.GetHolidayDescription(holidayIndex)) != 0)))
                        {
                            lastProfileLoaded.SetHolidayStruct(holidayIndex, m_holidays[knownHoliday]);
                        }
                        this.lastProfileLoaded.SetHolidayPattern(holidayIndex, patternName);
                    }
                    else if (holidayIndex >= 0)
                    {
                        // Deletes by array index. OptimizeHolidays runs once after all rows are
                        // processed.
                        lastProfileLoaded.DeleteHoliday(holidayIndex);
                    }
                }
                // Runs once after every row has been handled.
                this.lastProfileLoaded.OptimizeHolidays();

                this.inSaveOrLoad = false;
            }
        }

        /// <summary>
        /// EndEdit commits the value being typed. If the grid is still editing afterwards, the
        /// commit was refused, for example by validation, and CancelEdit throws the pending text
        /// away so the grid leaves edit mode.
        /// </summary>
        private void GetOutOfEdit(DataGridView dgv)
        {
            if (dgv.IsCurrentCellInEditMode) {
                dgv.EndEdit();
                if (dgv.IsCurrentCellInEditMode) {
                    dgv.CancelEdit();
                }
            }
        }

        /// <summary>
        /// Records the pattern name for btnPlot_Click. Plot is enabled only when the pattern
        /// library exists and finds a pattern of that name, so a null or empty name disables it.
        /// </summary>
        private void EnablePlotButton(string patternName)
        {
            m_patternName = patternName;
            PatternStruct_CLR structR = null;
            if (patternLib != null && !String.IsNullOrEmpty(patternName)) {
                structR = patternLib.GetPatternByName(patternName);
            }
            if (structR != null) {
                this.btnPlot.Enabled = true;
            } else {
                this.btnPlot.Enabled = false;
            }
        }
        private void PlotGrowthChart()
        {
        }

        /// <summary>
        /// Copies the selected month's seven patterns and both seasonal percents from the profile,
        /// not from the grid text. The month comes from the row's hidden index, so sorting does not
        /// matter.
        /// </summary>
        private void SingleYearCopyToClipboard()
        {
            ObveRio.CLoadProfileData prodData = GetCurrentProfile();
            if ((prodData != null) && (gridSingleYear.CurrentRow != null)) {
                // Month 0–11 read from hidden column 10.
                int row = IndexFromRow(gridSingleYear.CurrentRow);
                for (int i = 0; i < 7; i++) {
                    copiedSectorPatterns[i] = prodData.GetLoadPattern(row, i);
                }
                copiedSectorVariations[0] = prodData.GetLoadVariation(row, true);
                copiedSectorVariations[1] = prodData.GetLoadVariation(row, false);
                this.btnPasteProfile.Enabled = this.canEdit;
            }
        }

        /// <summary>
        /// Writes the clipboard month into the profile and refreshes that row's cells and percent
        /// columns. Following months that inherit are then redrawn. inSaveOrLoad keeps these writes
        /// from firing the user-edit path.
        /// </summary>
        private void SingleYearPasteFromClipboard()
        {
            ObveRio.CLoadProfileData prodData = GetCurrentProfile();
            if ((prodData != null) && (gridSingleYear.CurrentRow != null)) {
                int row = IndexFromRow(gridSingleYear.CurrentRow);
                this.inSaveOrLoad = true;
                for (int i = 0; i < 7; i++) {
                    // Each day's FormatCell rewrites the value and reapplies the italic or plain
                    // style from the profile.
                    prodData.SetLoadPattern(row, i, copiedSectorPatterns[i]);
                    FormatCell(prodData, row, i, true);
                }
                prodData.SetLoadVariation(row, true, copiedSectorVariations[0]);
                prodData.SetLoadVariation(row, false, copiedSectorVariations[1]);
                DataGridViewRow row3 = gridSingleYear.CurrentRow;
                float variation = copiedSectorVariations[0];
                row3.Cells[6].Value = variation.ToString();
                row3 = gridSingleYear.CurrentRow;
                variation = copiedSectorVariations[1];
                row3.Cells[9].Value = variation.ToString();
                this.haveAlteredSomething = true;
                bool reachedOwnPattern = false;
                // Walks later months, redrawing inherited cells so they show the pasted patterns.
                // The walk stops at the first day in any later month that has its own pattern.
                // Example: paste into March when April Wednesday is set: April's Mon and Tue are
                // redrawn, then the walk ends.
                for (int j = row + 1; j < 12 && !reachedOwnPattern; j++) {
                    for (int k = 0; k < 7; k++) {
                        if (!prodData.IsLoadPatternInherited(j, k)) {
                            reachedOwnPattern = true;
                            break;
                        }
                        FormatCell(prodData, j, k, true);
                    }
                }
                this.inSaveOrLoad = false;
            }
        }

        /// <summary>
        /// Copies one month's temperature and humidity patterns and its seasonal percent from the
        /// profile into the weather clipboard.
        /// </summary>
        private void WeatherCopyToClipboard()
        {
            ObveRio.CLoadProfileData p = GetCurrentProfile();
            if ((p != null) && (gridWeather.CurrentRow != null)) {
                int index = IndexFromRow(gridWeather.CurrentRow);
                copiedTemperaturePattern = p.GetTempPattern(index);
                copiedHumidityPattern = p.GetHumidPattern(index);
                copiedWeatherVariation = p.GetWeatherVariation(index);
                this.btnPasteProfile.Enabled = this.canEdit;
            }
        }

        /// <summary>
        /// Applies the weather clipboard to the selected month. Each pattern column is then walked
        /// forward separately, redrawing later months until the first month that holds its own
        /// pattern for that column. This path does not set inSaveOrLoad, so the weather
        /// CellValueChanged handler also sees these writes.
        /// </summary>
        private void WeatherPasteFromClipboard()
        {
            ObveRio.CLoadProfileData p = GetCurrentProfile();
            if ((p != null) && (gridWeather.CurrentRow != null)) {
                int row = IndexFromRow(gridWeather.CurrentRow);
                p.SetTempPattern(row, copiedTemperaturePattern);
                FormatWeatherCell(p, row, true, true);
                p.SetHumidPattern(row, copiedHumidityPattern);
                FormatWeatherCell(p, row, false, true);
                p.SetWeatherVariation(row, copiedWeatherVariation);
                DataGridViewRow row3 = gridWeather.CurrentRow;
                float variation = copiedWeatherVariation;
                row3.Cells[3].Value = variation.ToString();
                haveAlteredSomething = true;
                // i = 0 walks temperature and i = 1 walks humidity. Each stops independently.
                for (int i = 0; i < 2; i++) {
                    bool isTemperature = i == 0;
                    int month = row + 1;
                    while (month < 12) {
                        if (isTemperature) {
                            if (!p.IsTempPatternInherited(month)) {
                                break;
                            }
                        } else if (!p.IsHumidPatternInherited(month)) {
                            break;
                        }
                        this.FormatWeatherCell(p, month, isTemperature, true);
                        month++;
                    }
                }
            }
        }

        /// <summary>
        /// Commits the grids first so holiday rows still being edited reach the profile, then
        /// copies the profile's holiday data into the reusable clipboard profile.
        /// </summary>
        private void HolidaysCopyToClipboard()
        {
            ObveRio.CLoadProfileData curProfile = GetCurrentProfile();
            if (curProfile != null) {
                // Without this, a holiday typed but not yet saved would be left out of the copy.
                SaveValuesIntoProfile();
                if (copiedHolidayData == null) {
                    copiedHolidayData = new ObveRio.CLoadProfileData();
                }
                copiedHolidayData.CopyHolidayData(curProfile);
                this.btnCopyProfile.Enabled = this.canEdit;
            }
        }

        /// <summary>
        /// Saves the grids, copies the clipboard's holidays into the current profile, and then
        /// passes that profile to LoadValuesFromProfile.
        /// </summary>
        private void HolidaysPasteFromClipboard()
        {
            ObveRio.CLoadProfileData curProfile = GetCurrentProfile();
            if ((curProfile != null) && (copiedHolidayData != null)) {
                // Saving first keeps unsaved grid edits from landing after the paste in the wrong
                // place.
                SaveValuesIntoProfile();
                curProfile.CopyHolidayData(copiedHolidayData);
                LoadValuesFromProfile(curProfile);
            }
        }

        private void InterruptionCopyToClipboard()
        {
            this.GetCurrentProfile();
        }

        private void InterruptionPasteFromClipboard()
        {
            this.GetCurrentProfile();
        }

        /// <summary>
        /// Clears the first series of the given chart control and hides it. A null argument does
        /// nothing, and an object of any other type throws on the cast.
        /// </summary>
        private void ClearChart(object chartControl)
        {
            if (null != chartControl) {
                ChartControl control = (ChartControl) chartControl;
                control.Series[0].Points.Clear();
                control.Visible = false;
            }
        }

        private void InitializeMultiYearChart()
        {
        }

        /// <summary>
        /// With show set, the Single-Year page turns into the composite editor. The sector
        /// drop-down lists every sector whose data type and sector type are both 1. The grid then
        /// gets one row per component, blank rows up to five, and a read-only total row at index 5.
        /// Without show, the page goes back to the single-year grid.
        /// </summary>
        private void ShowCompositeTab(bool show, ObveRio.CLoadProfileData p)
        {
            if (show) {
                this.tabSingleYear.Text = "Composite";
                this.gridComposite.Show();
                this.gridSingleYear.Hide();
                this.cbSector.Items.Clear();
                this.gridComposite.Rows.Clear();
                ObveRio.CLoadProfileData prodData;
                List<string> list = new List<string>();
                // Only the sector grid's rows are scanned, so a profile with no row is never
                // offered.
                for (int i = 0; i < this.gridSector.RowCount; i++) {
                    DataGridViewRow row = this.gridSector.Rows[i];
                    if (row != null) {
                        ObveRio.CLoadProfileData profileData = ProfileForRow(row);
                        if ((profileData != null) && (profileData.m_sectorDataType == 1) && (profileData.m_sectorType == 1)) {
                            list.Add(this.gridSector.Rows[i].Cells[0].Value.ToString());
                            this.cbSector.Items.Add(this.gridSector.Rows[i].Cells[0].Value.ToString());
                        }
                    }
                }
                // A blank entry is added last, after the eligible sector ids.
                this.cbSector.Items.Add("");
                int totalPercent = 0;
                // Uses the profile passed in, or the current sector row's profile when null is
                // passed.
                if (p != null) {
                    prodData = p;
                } else {
                    prodData = GetCurrentProfile();
                }
                if (prodData != null) {
                    for (int j = 0; j < prodData.m_compositeList.Count; j++) {
                        DataGridViewRow row3 = new DataGridViewRow();
                        row3.CreateCells(this.gridComposite);
                        row3.Cells[0].Value = prodData.m_compositeList[j].m_sectorId;
                        row3.Cells[1].Value = prodData.m_compositeList[j].m_percent;
                        totalPercent += prodData.m_compositeList[j].m_percent;
                        this.gridComposite.Rows.Add(row3);
                    }
                    // Pads to five component rows. Example: two components of 60 and 40 fill rows
                    // 0–1, three blank rows follow, and the total row shows 100.
                    if (prodData.m_compositeList.Count < 5) {
                        int componentCount = prodData.m_compositeList.Count;
                        if (componentCount < 5) {
                            int missingRows = 5 - componentCount;
                            do {
                                DataGridViewRow row5 = new DataGridViewRow();
                                gridComposite.Rows.Add(row5);
                            } while (--missingRows > 0);
                        }
                    }
                }
                // The total row lands at index 5 only when a profile was found with at most five
                // components. The fixed index below relies on that.
                DataGridViewRow row2 = new DataGridViewRow();
                row2.CreateCells(this.gridComposite);
                this.gridComposite.Rows.Add(row2);
                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                // Plain read-only text cells replace the drop-down and the editable percent in the
                // total row.
                this.gridComposite.Rows[5].Cells[0] = cell;
                this.gridComposite.Rows[5].Cells[0].Value = "Total";
                cell.ReadOnly = true;
                DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                this.gridComposite.Rows[5].Cells[1] = cell2;
                this.gridComposite.Rows[5].Cells[1].Value = totalPercent;
                cell2.ReadOnly = true;
            } else {
                this.tabSingleYear.Text = "Single-Year Profile";
                this.gridComposite.Hide();
                this.gridSingleYear.Show();
            }
        }

        /// <summary>
        /// TryGetValue sets name to null when the code is missing, so a missing code returns null
        /// rather than "". The list must be set before this is called.
        /// </summary>
        private string GetDataTypeName(ushort nDataType)
        {
            string name = "";
            // A null dictionary throws here.
            m_pDataTypeList.TryGetValue(nDataType, out name);
            return name;
        }

        /// <summary>
        /// Same lookup against the sector-type list, with the same null result for an unknown code.
        /// </summary>
        private string GetSectorTypeName(ushort nSectorType)
        {
            string name = "";
            m_pSectorTypeList.TryGetValue(nSectorType, out name);
            return name;
        }

        #region gridSector Events

        /// <summary>
        /// Checks the sector id (column 0) of existing rows with IsProfileNameValid. A non-empty
        /// message cancels the edit, so focus stays in the cell, and the message is shown as the
        /// row's error text.
        /// </summary>
        private void gridSector_CellValidating(object sender,
                DataGridViewCellValidatingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (!this.gridSector.Rows[e.RowIndex].IsNewRow)
                {
                    if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                    {
                        string proName = e.FormattedValue.ToString().Trim();
                        string strErr = IsProfileNameValid(proName, e.RowIndex);
                        if (!String.IsNullOrEmpty(strErr))
                        {
                            e.Cancel = true;
                            this.gridSector.Rows[e.RowIndex].ErrorText = strErr;
                        }
                        else
                        {
                            this.gridSector.Rows[e.RowIndex].ErrorText = String.Empty;
                        }
                    }
                }
            } 
        }

        /// <summary>
        /// Keeps the profile in step with the sector id (column 0) and description (column 3).
        /// Renaming a sector that already had a name also rewrites that name inside the component
        /// lists of every other composite (type 2) sector.
        /// </summary>
        private void gridSector_CellValueChanged(object sender,
                DataGridViewCellEventArgs e)
        {
            // If we are loading a profile and causing it to trigger
            // we don't want to mark the profile as altered.
            if (e.RowIndex >= 0)
            {
                if (!this.inSaveOrLoad)
                {
                    // Only a real change counts: writing the same name back leaves the profile
                    // unaltered.
                    if (e.ColumnIndex == 0)
                    {
                        DataGridViewRow row = this.gridSector.Rows[e.RowIndex];
                        ObveRio.CLoadProfileData p = ProfileForRow(row);
                        if (p != null)
                        {
                            if (row.Cells[0].Value != null)
                            {
                                string pname = row.Cells[0].Value.ToString();
                                if (pname != p.GzalsaZoName())
                                {
                                    string preProName = p.GzalsaZoName();
                                    p.SzalsaZoName(row.Cells[0].Value.ToString());
                                    p.SetAltered();
                                    this.haveAlteredSomething = true;
                                    // A profile with no previous name cannot be referenced by any
                                    // composite, so the rename scan is skipped.
                                    if (preProName.Length > 0)
                                    {
                                        for (int j = 0; j < this.gridSector.Rows.Count; j++)
                                        {
                                            if (j != e.RowIndex)
                                            {
                                                ObveRio.CLoadProfileData tmpP = ProfileForRow(this.gridSector.Rows[j]);
                                                // Skips rows without a profile and sectors that are
                                                // not composite (type 2).
                                                if (tmpP == null || tmpP.GetSectorType() != 2)
                                                    continue;
                                                for (int nLoop = 0; nLoop < tmpP.m_compositeList.Count; nLoop++)
                                                {
                                                    ObveRio.CCompositeSector comp = tmpP.m_compositeList[nLoop];
                                                    if (comp != null && comp.m_sectorId == preProName)
                                                    {
                                                        comp.m_sectorId = pname;
                                                    }
                                                }
                                                // Runs once for each composite row visited, always
                                                // with the same new name.
                                                this.m_compositeList[p.GzalsaZoName()] = 0;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else if (e.ColumnIndex == 3)
                    {
                        // Description edits are stored only when the text differs from the
                        // profile's.
                        DataGridViewRow row = this.gridSector.Rows[e.RowIndex];
                        ObveRio.CLoadProfileData p = ProfileForRow(row);
                        if (p != null)
                        {
                            if (row.Cells[3].Value != null &&
                                row.Cells[3].Value.ToString() != p.GetSectorDescription())
                            {
                                p.SetSectorDescription(row.Cells[3].Value.ToString());
                                p.SetAltered();
                                this.haveAlteredSomething = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Leaving one sector row for another first saves the grids into the old profile and then
        /// loads the new one. Entering a sector row without a profile creates one for it.
        /// </summary>
        private void gridSector_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = this.gridSector.Rows[e.RowIndex];
            ObveRio.CLoadProfileData prodData = null;
            if (!row.IsNewRow) {
                prodData = MakeSureRowHasProfile(row);
            }
            // Save has to come first: loading would overwrite the grids and lose edits made to the
            // previous profile.
            if (prodData != lastProfileLoaded) {
                SaveValuesIntoProfile();
                LoadValuesFromProfile(prodData);
            }

            // Buttons stay off on the new-row placeholder.
            EnableButtons(!row.IsNewRow);
        }

        /// <summary>
        /// Creates the profile for a row the user just added and loads it into the lower grids.
        /// Nothing is saved first.
        /// </summary>
        private void gridSector_UserAddedRow(object sender, DataGridViewRowEventArgs e)
        {
            DataGridViewRow row = this.gridSector.CurrentRow;
            ObveRio.CLoadProfileData prodData = MakeSureRowHasProfile(row);
            LoadValuesFromProfile(prodData);

            this.EnableButtons(!row.IsNewRow);
        }

        /// <summary>
        /// Asks for confirmation before the user deletes a sector row, and a "no" cancels the
        /// deletion. Afterwards the profile is either marked deleted or dropped, as in
        /// btnDeleteSector_Click, but without that button's composite reference check.
        /// </summary>
        private void gridSector_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            DataGridViewRow row = e.Row;
            if ((row != null) && !row.IsNewRow) {
                if (this.ShowYesNoMessageBox(1627425758u, 1627425759u)) {
                    ObveRio.CLoadProfileData prodData = ProfileForRow(row);
                    if (prodData != null) {
                        // A profile with a valid id stays in profileArray, marked deleted, and
                        // Export All skips it. One without a valid id is simply removed.
                        if (prodData.Id().IsValid()) {
                            prodData.SetDeleted();
                        } else {
                            this.profileArray.Remove(prodData);
                        }
                        prodData.SetAltered();
                    }
                    this.haveAlteredSomething = true;
                } else {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Wired to CellClick. While the interruption grid is visible, it refills that grid from
        /// lastProfileLoaded's cost list, sorted by minutes. Any exception while filling is
        /// swallowed, leaving whatever rows were added so far.
        /// </summary>
        private void gridSector_SelectionChange(object sender, DataGridViewCellEventArgs e)
        {
            if (lastProfileLoaded != null && e.RowIndex >= 0 && gridInterruption.Visible) {                
                gridInterruption.Rows.Clear();
                if (e.RowIndex < this.gridSector.Rows.Count)
                {
                    DataGridViewRow row = this.gridSector.Rows[e.RowIndex];
                    try
                    {
                        string strSectorID = row.Cells[0].Value.ToString();
                        for (int i = 0; i < lastProfileLoaded.m_InterruptionCostList.Count; ++i)
                        {
                            DataGridViewRow r = new DataGridViewRow();
                            r.CreateCells(this.gridInterruption);
                            // Minutes are converted to int for display.
                            r.Cells[0].Value = Convert.ToInt32(
                                           lastProfileLoaded.m_InterruptionCostList[i].m_nMinutes);
                            float fCost = lastProfileLoaded.m_InterruptionCostList[i].m_dbCost;
                            // Rounds the cost to three decimals through text. Example: 12.34567
                            // becomes "12.346" and then 12.346. Both steps use the current
                            // culture, so the round trip agrees.
                            r.Cells[1].Value = Convert.ToDouble(fCost.ToString("F3"));
                            gridInterruption.Rows.Add(r);
                        }
                        gridInterruption.Sort(gridInterruption.Columns[0], ListSortDirection.Ascending);
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Draws the 1-based row number in the row header, 10 pixels right and 4 down from the
        /// row's corner. gridComposite uses the same handler.
        /// </summary>
        private void gridSector_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            SolidBrush brush = new SolidBrush(((DataGridView)sender).
                                            RowHeadersDefaultCellStyle.ForeColor);
            string strSectorID = Convert.ToString(e.RowIndex + 1);
            // The inherited row style has no font under Mono; the grid's font is what it inherits on Windows.
            e.Graphics.DrawString(strSectorID, e.InheritedRowStyle.Font ?? ((DataGridView)sender).Font, brush, e.RowBounds.Location.X + 10f, e.RowBounds.Location.Y + 4f);
        }

        private void gridSector_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Hooks gridSector_TypeChanged to the drop-down of the data type (1) and sector type (2)
        /// columns only. Any other column unhooks it, because the grid can reuse the same editing
        /// control across columns.
        /// </summary>
        private void gridSector_EditingControlShowing(object sender,
                DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox combo = e.Control as ComboBox;
            if (combo != null)
            {                
                if (this.gridSector.CurrentCell.ColumnIndex == 1)
                {
                    // Removing before adding keeps a single subscription however often the editor
                    // is shown.
                    combo.SelectedIndexChanged -= 
                            new EventHandler(this.gridSector_TypeChanged);
                    combo.SelectedIndexChanged +=
                            new EventHandler(this.gridSector_TypeChanged);
                }
                else if (this.gridSector.CurrentCell.ColumnIndex == 2)
                {
                    combo.SelectedIndexChanged -=
                            new EventHandler(this.gridSector_TypeChanged);
                    combo.SelectedIndexChanged +=
                            new EventHandler(this.gridSector_TypeChanged);
                }
                else {
                    // Removing a handler that was never added is harmless.
                    combo.SelectedIndexChanged -=
                            new EventHandler(this.gridSector_TypeChanged);
                }
            }
        }

        /// <summary>
        /// Handles a choice in the sector's type drop-downs. A data type choice (column 1) is
        /// stored and locked. A sector type choice (column 2) switches the Single-Year page between
        /// composite and single view, and then stores and locks the type. Choosing composite also
        /// clears the data type to 0.
        /// </summary>
        private void gridSector_TypeChanged(object sender, EventArgs e)
        {
            ObveRio.CLoadProfileData prodProof = GetCurrentProfile();
            if (prodProof != null)
            {
                DataGridViewRow row = this.gridSector.CurrentRow;
                if (row != null)
                {
                    ComboBox comboBox = sender as ComboBox;
                    if (comboBox != null)
                    {
                        if (this.gridSector.CurrentCell.ColumnIndex == 1)
                        {
                            // Index 0 is ignored, so picking it changes nothing.
                            if (comboBox.SelectedIndex > 0)
                            {
                                // Unboxing cast: the drop-down's values must be ushort.
                                ushort melnetorDataType = (UInt16)comboBox.SelectedValue;
                                DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                                // Replacing the drop-down cell with a read-only text cell that
                                // shows the type's name locks the choice. The value stored in the
                                // profile remains the numeric code.
                                row.Cells[1] = cell;
                                row.Cells[1].Value = GetDataTypeName(melnetorDataType);
                                cell.ReadOnly = true;

                                ObveRio.CLoadProfileData p = ProfileForRow(row);
                                if (p != null && row.Cells[1].Value != null &&
                                    melnetorDataType != p.GetSectorDataType())
                                {
                                    p.SetSectorDataType(melnetorDataType);
                                    p.SetAltered();
                                    this.haveAlteredSomething = true;
                                }
                            }
                        }
                        else if (this.gridSector.CurrentCell.ColumnIndex == 2 &&
                                    comboBox.SelectedItem != null)
                        {

                            SectorTypeDesc melnetorItem = comboBox.SelectedItem as SectorTypeDesc;
                            if (melnetorItem != null)
                            {
                                ushort melnetorSectorType = melnetorItem.SectorType;
                                // Type 2 is composite. Any other choice sets type 1 on the current
                                // profile before the index test below.
                                if (melnetorSectorType == 2)
                                {
                                    prodProof.SetSectorType(2);
                                    this.ShowCompositeTab(true, null);
                                }
                                else
                                {
                                    prodProof.SetSectorType(1);
                                    this.ShowCompositeTab(false, null);
                                }
                                // As with the data type, only indexes above 0 are stored and
                                // locked.
                                if (comboBox.SelectedIndex > 0)
                                {
                                    ObveRio.CLoadProfileData p = ProfileForRow(row);
                                    if (p != null)
                                    {
                                        p.SetSectorType(melnetorSectorType);
                                        p.SetAltered();
                                        this.haveAlteredSomething = true;
                                        DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                                        row.Cells[2] = cell;
                                        row.Cells[2].Value = GetSectorTypeName(melnetorSectorType);
                                        cell.ReadOnly = true;

                                        // A composite sector carries no data type, so its data
                                        // type cell is blanked and locked, and the type is set to
                                        // 0.
                                        if (melnetorSectorType == 2)
                                        {
                                            DataGridViewTextBoxCell cell2 = new DataGridViewTextBoxCell();
                                            row.Cells[1] = cell2;
                                            row.Cells[1].Value = "";
                                            cell2.ReadOnly = true;

                                            p.SetSectorDataType(0);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Mirrors growth-curve rows into lastProfileLoaded's type list, keyed by id. Renaming an
        /// id moves its entry to the new key, a first id adds an entry, and a description edit
        /// updates the entry. Each change marks the current sector row as altered.
        /// </summary>
        private void gridTypes_CellValueChanged(object sender,
                DataGridViewCellEventArgs e)
        {     
            if (lastProfileLoaded != null)
            {
                // Get the new values in the row of the new cell value.
                DataGridViewRow row = this.gridTypes.Rows[e.RowIndex];
                if (row.Cells[0].Value != null)
                {
                    string name = row.Cells[0].Value.ToString();
                    string desc = string.Empty;
                    if (row.Cells[1].Value != null)
                    {
                        desc = row.Cells[1].Value.ToString();
                    }

                    // Update the id as a key and description as value pair
                    // in the profile type list. 
                    ObveRio.CProfileSector prosec = null;
                    // m_currentTypeName, captured in gridTypes_RowEnter, is the id before this
                    // edit.
                    if (e.ColumnIndex == 0)
                    {
                        // An empty previous id means the row is new, so its entry is added rather
                        // than moved.
                        if (this.m_currentTypeName.Length > 0)
                        {
                            // Remove and add if the ProfileType.
                            if (String.Compare(m_currentTypeName, name) != 0)
                            {
                                if (lastProfileLoaded.m_ProfileTypeList.TryGetValue(m_currentTypeName, out prosec))
                                {
                                    prosec.m_strName = name;
                                    prosec.m_strDescription = desc;
                                    // Dictionary.Add throws if the new id is already a key.
                                    // gridTypes_CellValidating rejects ids already shown in the
                                    // grid.
                                    lastProfileLoaded.m_ProfileTypeList.Add(name, prosec);
                                    // The old key is removed only after the entry is stored under
                                    // the new key.
                                    lastProfileLoaded.m_ProfileTypeList.Remove(m_currentTypeName);
                                }
                                else
                                {
                                    // An old id that is not in the list gets a new entry under the
                                    // new id.
                                    lastProfileLoaded.m_ProfileTypeList.Add(name,
                                                new ObveRio.CProfileSector(name, desc));
                                }
                                // Requires a current sector row, otherwise reading its Index
                                // throws.
                                MarkRowAsChange(this.gridSector.CurrentRow.Index);
                            }

                            this.btnInsert1Item.Enabled = true;
                            this.btnInsertItems.Enabled = true;
                        }
                        else
                        {
                            // Add throws if the id already exists in the list.
                            lastProfileLoaded.m_ProfileTypeList.Add(name,
                                            new ObveRio.CProfileSector(name, desc));
                            MarkRowAsChange(this.gridSector.CurrentRow.Index);
                        }
                    }
                    else if (e.ColumnIndex == 1 && e.RowIndex >= 0)
                    {
                        // Update the description in the same row of the id.
                        if (lastProfileLoaded.m_ProfileTypeList.TryGetValue(name, out prosec))
                        {
                            prosec.m_strDescription = desc;
                            MarkRowAsChange(this.gridSector.CurrentRow.Index);
                        }
                    }

                    // Check the buttons activation every time the new cell is updated
                    this.btnDeleteTypes.Enabled = (this.gridTypes.Rows.Count > 0);
                }
            }
        }

        /// <summary>
        /// Records the entered row's id before any edit, for the rename logic in
        /// gridTypes_CellValueChanged. The id is cleared first, so a row without one leaves it
        /// empty.
        /// </summary>
        private void gridTypes_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Cleared first, so a header click or an empty row leaves no stale name behind.
            this.m_currentTypeName = string.Empty;
            if (e.RowIndex >= 0) {
                DataGridViewRow row = this.gridTypes.Rows[e.RowIndex];
                if (row.Cells[0].Value != null) {
                    string str = row.Cells[0].Value.ToString();
                    this.m_currentTypeName = str;
                    this.btnInsertItems.Enabled = str.Length > 0;
                    this.btnDeleteTypes.Enabled = m_currentTypeName.Length > 0;
                }
            }
        }

        /// <summary>
        /// Validate the input before commit the changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridTypes_CellValidating(object sender,
                DataGridViewCellValidatingEventArgs e)
        {
            // Validation applies to existing rows. A negative row index also passes this test, but
            // the column-0 check below then filters it out.
            if (e.RowIndex < 0 || !this.gridTypes.Rows[e.RowIndex].IsNewRow)
            {
                if (e.ColumnIndex == 0 && e.RowIndex >= 0)
                {
                    // Ids are compared after trimming, so "A " and "A" collide. An empty id is not
                    // checked at all.
                    string newWord = e.FormattedValue.ToString().Trim();
                    bool uniq = true;
                    if (newWord.Length > 0)
                    {
                        int count = this.gridTypes.Rows.Count;
                        // Stops at the first duplicate. The row being edited is skipped so it does
                        // not collide with its own old value.
                        for (int i = 0; i < count && uniq == true; i++)
                        {
                            if (e.RowIndex != i)
                            {
                                string strID = this.gridTypes.Rows[i].Cells[0].Value.ToString().Trim();
                                uniq = ((newWord == strID) ? false : true);
                            }
                        }
                        // Cancelling keeps the user in the cell until the id is unique.
                        if (!uniq)
                        {
                            MessageBox.Show("The new Type must be unique.",
                                         "NORRITIX", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            e.Cancel = true;
                        }
                    }
                }
            }
        }

        private void gridTypes_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void gridTypes_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #region gridSingleYear Events

        /// <summary>
        /// Without a selected sector profile there is nothing to edit into, so every edit is
        /// refused.
        /// </summary>
        private void gridSingleYear_CellBeginEdit(object sender, 
                DataGridViewCellCancelEventArgs e)
        {
            if (GetCurrentProfile() == null)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Reformats an edited seasonal percent (column 6 or 9) to two decimals. Example: "7.126"
        /// becomes "7.13". Text that does not parse is left as typed.
        /// </summary>
        private void gridSingleYear_CellEndEdit(object sender, 
                DataGridViewCellEventArgs e)
        {
            if (GetCurrentProfile() != null && 
                    (e.ColumnIndex == 6 || e.ColumnIndex == 9))
            {
                DataGridViewRow row = this.gridSingleYear.Rows[e.RowIndex];
                float num;
                if (float.TryParse(row.Cells[e.ColumnIndex].Value.ToString(), out num)) {
                    // FormatFloat is the rounding helper defined above.
                    row.Cells[e.ColumnIndex].Value = FormatFloat(num, 2);
                }
            }
        }

        /// <summary>
        /// In a pattern column (1–8 except 6) the drop-down button appears while the cell has
        /// focus, and Plot follows the cell's pattern. Any other column disables Plot.
        /// </summary>
        private void gridSingleYear_CellEnter(object sender, 
                DataGridViewCellEventArgs e)
        {
            if (((e.ColumnIndex >= 1) && 
                 (e.ColumnIndex <= 8)) && 
                 (e.ColumnIndex != 6) && 
                 (e.RowIndex >= 0)) {
                DataGridViewRow row = this.gridSingleYear.Rows[e.RowIndex];
                if (row.Cells[e.ColumnIndex] is DataGridViewComboBoxCell) {
                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell) row.Cells[e.ColumnIndex];
                    // The columns are designed with DisplayStyle Nothing. CellLeave restores that
                    // style.
                    cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                    string patternName = null;
                    if (cell.Value != null) {
                        patternName = cell.Value.ToString();
                    }
                    // A cell without a value passes null, which disables Plot.
                    this.EnablePlotButton(patternName);
                }
            } else {
                this.EnablePlotButton(string.Empty);
            }
        }

        /// <summary>
        /// Hides the drop-down button again when focus leaves a pattern cell.
        /// </summary>
        private void gridSingleYear_CellLeave(object sender, 
                DataGridViewCellEventArgs e)
        {
            if ((e.ColumnIndex >= 1) && (e.ColumnIndex <= 8) && (e.ColumnIndex != 6) && (e.RowIndex >= 0)) {
                DataGridViewRow row = this.gridSingleYear.Rows[e.RowIndex];
                if (row.Cells[e.ColumnIndex] is DataGridViewComboBoxCell) {
                    ((DataGridViewComboBoxCell) row.Cells[e.ColumnIndex]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                }
            }
        }

        /// <summary>
        /// Handles user edits of the single-year grid. A pattern cell that was emptied is redrawn
        /// from the profile, so an inherited pattern reappears in italic. A seasonal percent that
        /// parses is stored, and the profile is marked altered only when the number changed.
        /// </summary>
        private void gridSingleYear_CellValueChanged(object sender, 
                DataGridViewCellEventArgs e)
        {
            if ((!this.inSaveOrLoad && (e.RowIndex >= 0)) && (e.ColumnIndex >= 0)) {
                ObveRio.CLoadProfileData prodProof = GetCurrentProfile();
                if ((e.ColumnIndex >= 1) && (e.ColumnIndex <= 8) && (e.ColumnIndex != 6)) {
                    DataGridViewRow row = this.gridSingleYear.Rows[e.RowIndex];
                    if (row != null) {
                        DataGridViewCell cell = row.Cells[e.ColumnIndex];
                        if (cell != null) {
                            // Only a cleared cell is redrawn here. A chosen pattern was already
                            // written by the drop-down handler.
                            if ((cell.Value == null) || string.IsNullOrEmpty(cell.Value.ToString())) {
                                int rowIndex = this.IndexFromRow(row);
                                // Column 1–5 maps to day 0–4 and column 7–8 to day 5–6. Example:
                                // column 8 maps to day 6.
                                int dayIndex = (e.ColumnIndex < 6) ? (e.ColumnIndex - 1) : (e.ColumnIndex - 2);
                                this.inSaveOrLoad = true;
                                this.FormatCell(prodProof, rowIndex, dayIndex, true);
                                this.inSaveOrLoad = false;
                            }
                        }
                        prodProof.SetAltered();
                        haveAlteredSomething = true;
                    }
                } else if (prodProof != null && (e.ColumnIndex == 6 || e.ColumnIndex == 9)) {
                    DataGridViewRow row = this.gridSingleYear.Rows[e.RowIndex];
                    if (row != null) {
                        bool weekdayRec = (e.ColumnIndex == 6) ? true : false;
                        int rowIndex = this.IndexFromRow(row);
                        float percent = prodProof.GetLoadVariation(rowIndex, weekdayRec);
                        // Text that does not parse leaves the stored percent untouched.
                        if (float.TryParse(row.Cells[e.ColumnIndex].Value.ToString(), out percent)) {
                            double dbpercent = percent;
                            // Compares as double. The value is stored either way, and only a
                            // difference marks the profile altered.
                            if (dbpercent != prodProof.GetLoadVariation(rowIndex, weekdayRec))
                            {
                                prodProof.SetAltered();
                                haveAlteredSomething = true;
                            }
                            prodProof.SetLoadVariation(rowIndex, weekdayRec, percent);
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Fires as the user picks from a pattern drop-down. It stores the pattern for that month
        /// and day at once, restyles the cell, and redraws later cells that inherit, so the change
        /// shows through the rest of the year. Without a profile, the choice is blanked.
        /// </summary>
        private void gridSingleYear_ComboBoxSelectionChanged(object sender, EventArgs e)
        {
            ObveRio.CLoadProfileData curProfile;
            if (sender is DataGridViewComboBoxEditingControl) {
                DataGridViewComboBoxEditingControl ctl = (DataGridViewComboBoxEditingControl) sender;
                DataGridView dgv = ctl.EditingControlDataGridView;
                DataGridViewRow selectedRow = dgv.CurrentRow;
                if (selectedRow != null) {
                    curProfile = GetCurrentProfile();
                    if (curProfile != null) {
                        Point point = dgv.CurrentCellAddress;
                        int columnIndex = point.X;
                        int rowIndex = this.IndexFromRow(selectedRow);
                        // Maps the current column to a day index the same way as
                        // gridSingleYear_CellValueChanged.
                        int dayIndex = (columnIndex < 6) ? (columnIndex - 1) : (columnIndex - 2);
                        string patternName = ctl.EditingControlFormattedValue.ToString();
                        curProfile.SetLoadPattern(rowIndex, dayIndex, patternName);
                        // Style only: the editing control still owns the value, so the text is not
                        // overwritten.
                        this.FormatCell(curProfile, rowIndex, dayIndex, false);
                        int i = dayIndex + 1;
                        // Walks forward through the year, day by day: the rest of the edited month
                        // first, then each later month from day 0. Inherited cells are redrawn. A
                        // later month that owns the edited day ends the walk; one that owns a
                        // different day is skipped from that day on. Example: editing March
                        // Tuesday, if April Wednesday is set, April Mon and Tue are redrawn and
                        // the walk jumps to May.
                        while (rowIndex < 12) {
                            if (i >= 7) {
                                i = 0;
                                rowIndex++;
                            } else if (!curProfile.IsLoadPatternInherited(rowIndex, i)) {
                                // The edited day set again in a later month starts a new chain, so
                                // nothing after it inherits from this edit.
                                if (i == dayIndex) {
                                    break;
                                }
                                // Skips the rest of this month and continues with the next month
                                // from day 0.
                                i = 0;
                                rowIndex++;
                            } else {
                                this.inSaveOrLoad = true;
                                this.FormatCell(curProfile, rowIndex, i, true);
                                this.inSaveOrLoad = false;
                                i++;
                            }
                        }
                        this.EnablePlotButton(patternName);
                    } else {
                        // A choice made without a profile is cleared in the editor.
                        ctl.EditingControlFormattedValue = string.Empty;
                        this.EnablePlotButton(string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Hooks the pattern drop-down's selection change. Removing first keeps exactly one
        /// subscription when the grid reuses its editing control.
        /// </summary>
        private void gridSingleYear_EditingControlShowing(object sender, 
                DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is ComboBox) {
                ComboBox control = (ComboBox) e.Control;
                control.SelectedIndexChanged -= 
                        new EventHandler(this.gridSingleYear_ComboBoxSelectionChanged);
                control.SelectedIndexChanged += 
                        new EventHandler(this.gridSingleYear_ComboBoxSelectionChanged);
            }
        }

        /// <summary>
        /// Sorts the month column by the hidden month index and the seasonal percent columns by
        /// number rather than by text. Other columns keep the default sort.
        /// </summary>
        private void gridSingleYear_SortCompare(object sender, 
                DataGridViewSortCompareEventArgs e)
        {
            // Month names sort in calendar order, not alphabetically.
            if (e.Column == LoadMonth) {
                int index1 = this.IndexFromRow(this.gridSingleYear.Rows[e.RowIndex1]);
                int index2 = this.IndexFromRow(this.gridSingleYear.Rows[e.RowIndex2]);
                e.SortResult = index1.CompareTo(index2);
                e.Handled = true;
            } else if ((e.Column == WeekdayPctSeasonal) || 
                        (e.Column == WeekendPctSeasonal)) {
                float value1 = 0f;
                float value2 = 0f;
                // Unparsable text sorts before any number, and two unparsable values compare
                // equal. Example: "5" vs "10" gives -1, where a text compare would put "10" first.
                bool parsed1 = float.TryParse(e.CellValue1.ToString(), out value1);
                bool parsed2 = float.TryParse(e.CellValue2.ToString(), out value2);
                // Only the first value failed to parse here, so it sorts before a parsed second
                // value.
                if (!parsed1) {
                    e.SortResult = parsed2 ? -1 : 0;
                } else if (!parsed2) {
                    e.SortResult = 1;
                } else if (value1 < value2) {
                    e.SortResult = -1;
                } else {
                    e.SortResult = (value1 > value2) ? 1 : 0;
                }
                e.Handled = true;
            }
        }

        private void gridSingleYear_CellFormatting(object sender, 
                DataGridViewCellFormattingEventArgs e)
        {
        }

        private void gridSingleYear_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        #region gridWeather Events
        /// <summary>
        /// Without a current profile, no weather cell can be edited.
        /// </summary>
        private void gridWeather_CellBeginEdit(object sender, 
                DataGridViewCellCancelEventArgs e)
        {
            if (GetCurrentProfile() == null) {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Rounds the edited seasonal percent (column 3) to two decimals, as in the single-year
        /// grid.
        /// </summary>
        private void gridWeather_CellEndEdit(object sender, 
                DataGridViewCellEventArgs e)
        {
            if ((GetCurrentProfile() != null) && (e.ColumnIndex == 3)) {
                DataGridViewRow row = this.gridWeather.Rows[e.RowIndex];
                float num;
                if (float.TryParse(row.Cells[e.ColumnIndex].Value.ToString(), out num)) {
                    row.Cells[e.ColumnIndex].Value = FormatFloat(num, 2);
                }
            }
        }

        /// <summary>
        /// Temperature (1) and humidity (2) cells show their drop-down button while focused and
        /// drive Plot. Any other cell disables Plot.
        /// </summary>
        private void gridWeather_CellEnter(object sender, 
                DataGridViewCellEventArgs e)
        {
            if (((e.ColumnIndex == 1) || (e.ColumnIndex == 2)) && (e.RowIndex >= 0)) {
                if (gridWeather.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewComboBoxCell) {
                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell) this.gridWeather.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                    string patternName = null;
                    if (cell.Value != null) {
                        patternName = cell.Value.ToString();
                    }
                    this.EnablePlotButton(patternName);
                }
            } else {
                this.EnablePlotButton(string.Empty);
            }
        }

        /// <summary>
        /// Hides the drop-down button when a pattern cell loses focus.
        /// </summary>
        private void gridWeather_CellLeave(object sender, 
                DataGridViewCellEventArgs e)
        {
            if (((e.ColumnIndex == 1) || (e.ColumnIndex == 2)) && (e.RowIndex >= 0)) {
                DataGridViewRow row = this.gridWeather.Rows[e.RowIndex];
                if (row.Cells[e.ColumnIndex] is DataGridViewComboBoxCell) {
                    ((DataGridViewComboBoxCell) row.Cells[e.ColumnIndex]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                }
            }
        }

        /// <summary>
        /// Weather counterpart of gridSingleYear_CellValueChanged. A cleared pattern cell is
        /// redrawn from the profile. A parsable percent is stored, marking the editor altered only
        /// when the number changed. Unlike the single-year grid, the profile itself is not marked
        /// altered here.
        /// </summary>
        private void gridWeather_CellValueChanged(object sender, 
                DataGridViewCellEventArgs e)
        {
            if ((!this.inSaveOrLoad && (e.RowIndex >= 0)) && (e.ColumnIndex >= 0))
            {
                ObveRio.CLoadProfileData prodProof = GetCurrentProfile();
                if ((e.ColumnIndex == 1) || (e.ColumnIndex == 2)) {
                    DataGridViewRow row = this.gridWeather.Rows[e.RowIndex];
                    if (row != null) {
                        DataGridViewCell cell = row.Cells[e.ColumnIndex];
                        if (cell != null) {
                            // Only an emptied cell is redrawn, so an inherited value reappears in
                            // italic.
                            if ((cell.Value == null) || string.IsNullOrEmpty(cell.Value.ToString())) {
                                int index = this.IndexFromRow(row);
                                // The int only carries the column: 1 means temperature, which
                                // FormatWeatherCell takes as a bool.
                                int temperatureColumn = (e.ColumnIndex == 1) ? 1 : 0;
                                this.FormatWeatherCell(prodProof, index, temperatureColumn != 0, true);
                            }
                        }
                        haveAlteredSomething = true;
                    }
                } else if ((prodProof != null) && (e.ColumnIndex == 3)) {
                    DataGridViewRow row = this.gridWeather.Rows[e.RowIndex];
                    if (row != null) {
                        int index = this.IndexFromRow(row);
                        float variation = prodProof.GetWeatherVariation(index);
                        // The setter runs only when the text parses, so bad input keeps the stored
                        // percent.
                        if (float.TryParse(row.Cells[e.ColumnIndex].Value.ToString(), out variation)) {
                            double enteredVariation = variation;
                            if (enteredVariation != prodProof.GetWeatherVariation(index)) {
                                haveAlteredSomething = true;
                            }
                            prodProof.SetWeatherVariation(index, variation);
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// Stores the chosen temperature or humidity pattern for the month. Later months are then
        /// redrawn until the first month that holds its own value for that column. Without a
        /// profile, the choice is blanked.
        /// </summary>
        private void gridWeather_ComboBoxSelectionChanged(object sender, EventArgs e)
        {
            ObveRio.CLoadProfileData curProfile;
            if ((sender is DataGridViewComboBoxEditingControl) && 
                    (((DataGridViewComboBoxEditingControl)sender).EditingControlDataGridView.CurrentRow != null)) {
                DataGridViewComboBoxEditingControl ctl = (DataGridViewComboBoxEditingControl)sender;
                DataGridView dgv = ctl.EditingControlDataGridView;
                DataGridViewRow currentRow = dgv.CurrentRow;
                if (currentRow != null) {
                    curProfile = GetCurrentProfile();
                    if (curProfile != null) {
                        Point point = dgv.CurrentCellAddress;
                        int curColumn = point.X;
                        int rowIndex = this.IndexFromRow(currentRow);
                        bool isTemp = curColumn == 1;
                        string patternName = ctl.EditingControlFormattedValue.ToString();
                        if (isTemp) {
                            curProfile.SetTempPattern(rowIndex, patternName);
                        } else {
                            curProfile.SetHumidPattern(rowIndex, patternName);
                        }
                        // Style only; the editing control still holds the text.
                        this.FormatWeatherCell(curProfile, rowIndex, isTemp, false);
                        // The walk starts at the following month and ends at the first month with
                        // its own pattern.
                        rowIndex++;
                        while (rowIndex < 12) {
                            if (isTemp) {
                                if (!curProfile.IsTempPatternInherited(rowIndex)) {
                                    break;
                                }
                            } else if (!curProfile.IsHumidPatternInherited(rowIndex)) {
                                break;
                            }
                            this.FormatWeatherCell(curProfile, rowIndex, isTemp, true);
                            rowIndex++;
                        }
                        this.EnablePlotButton(patternName);
                    } else {
                        ctl.EditingControlFormattedValue = string.Empty;
                        this.EnablePlotButton(string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Same single-subscription hookup as the single-year grid.
        /// </summary>
        private void gridWeather_EditingControlShowing(object sender, 
                DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is ComboBox) {
                ComboBox control = (ComboBox)e.Control;
                control.SelectedIndexChanged -= 
                        new EventHandler(this.gridWeather_ComboBoxSelectionChanged);
                control.SelectedIndexChanged += 
                        new EventHandler(this.gridWeather_ComboBoxSelectionChanged);
            }
        }

        /// <summary>
        /// Months sort by hidden index and the seasonal percent by number, with unparsable values
        /// first.
        /// </summary>
        private void gridWeather_SortCompare(object sender, 
                DataGridViewSortCompareEventArgs e)
        {
            if (e.Column == WeatherMonth) {
                int index1 = this.IndexFromRow(this.gridWeather.Rows[e.RowIndex1]);
                int index2 = this.IndexFromRow(this.gridWeather.Rows[e.RowIndex2]);
                e.SortResult = index1.CompareTo(index2);
                e.Handled = true;
            } else if (e.Column == this.WeatherPctSeasonal) {
                float value1 = 0f;
                float value2 = 0f;
                bool parsed1 = float.TryParse(e.CellValue1.ToString(), out value1);
                bool parsed2 = float.TryParse(e.CellValue2.ToString(), out value2);
                if (!parsed1) {
                    e.SortResult = parsed2 ? -1 : 0;
                } else if (!parsed2) {
                    e.SortResult = 1;
                } else if (value1 < value2) {
                    e.SortResult = -1;
                } else {
                    e.SortResult = (value1 > value2) ? 1 : 0;
                }
                e.Handled = true;
            }
        }

        private void gridWeather_CellFormatting(object sender, 
                DataGridViewCellFormattingEventArgs e)
        {
        }

        private void gridWeather_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion

        #region gridHolidays Events
        private void gridHolidays_CellBeginEdit(object sender,
                DataGridViewCellCancelEventArgs e)
        {
            // Do not allow editable if there is no profile loaded
            if (GetCurrentProfile() == null)
            {
                e.Cancel = true;
            }
            // Force to use the holiday name when choosing the name
            else if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                // Without holiday definitions the name column cannot be edited.
                if (this.m_holidays == null)
                {
                    e.Cancel = true;
                }
                else {
                    // Rebuilds this cell's drop-down on each edit: a blank entry, then the cell's
                    // current name, then every unused non-empty holiday description. Example:
                    // holidays A (used by this row), B and C give "", "A", "B", "C".
                    DataGridViewComboBoxCell cell = 
                            (DataGridViewComboBoxCell)this.gridHolidays.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    int oldItemCount;
                    // Names already used in other rows stay out of the list. The row's own name is
                    // put back in below.
                    ArrayList items = new ArrayList();
                    ObveRio.LordelinHoliday[] holidays = this.m_holidays;
                    for (int i = 0; i < holidays.Length; i++) {
                        ObveRio.LordelinHoliday holiday = holidays[i];
                        if (!this.m_holidayIsUsed[holiday.Description]) {
                            string aString = holiday.Description;
                            if (!string.IsNullOrEmpty(aString)) {
                                items.Add(aString);
                            }
                        }
                    }
                    // The current value goes in front so it stays selectable even though it is
                    // marked used.
                    if (cell.Value != null) {
                        string currentValue = cell.Value.ToString();
                        if (!string.IsNullOrEmpty(currentValue)) {
                            items.Insert(0, currentValue);
                        }
                    }
                    // Inserted last, so it ends up first.
                    items.Insert(0, string.Empty);
                    object[] newItems = items.ToArray();
                    // The new entries are appended first. Exactly oldItemCount entries are then
                    // removed from the front, leaving only the new list.
                    oldItemCount = cell.Items.Count;
                    cell.Items.AddRange(newItems);
                    if (oldItemCount > 0) {
                        do {
                            cell.Items.RemoveAt(0);
                        } while (--oldItemCount > 0);
                    }
                }
            }
            else if (e.ColumnIndex == 2 && e.RowIndex >= 0 &&
                                gridHolidays.Rows[e.RowIndex].IsNewRow)
            {
                // A pattern cannot be chosen on the new-row placeholder before a holiday exists.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Shows the drop-down button on name and pattern cells. Plot follows the pattern only in
        /// column 2; a name cell passes null, which disables Plot.
        /// </summary>
        private void gridHolidays_CellEnter(object sender, 
                DataGridViewCellEventArgs e)
        {
            if ((((e.ColumnIndex == 0) || (e.ColumnIndex == 2)) && (e.RowIndex >= 0)) && (gridHolidays.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewComboBoxCell)) {
                DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell) this.gridHolidays.Rows[e.RowIndex].Cells[e.ColumnIndex];
                cell.DisplayStyle = DataGridViewComboBoxDisplayStyle.DropDownButton;
                string patternName = null;
                if ((e.ColumnIndex == 2) && (cell.Value != null)) {
                    patternName = cell.Value.ToString();
                }
                this.EnablePlotButton(patternName);
            }
        }

        /// <summary>
        /// Hides the drop-down button again when focus leaves a name or pattern cell.
        /// </summary>
        private void gridHolidays_CellLeave(object sender, 
                DataGridViewCellEventArgs e)
        {
            if ((((e.ColumnIndex == 0) || (e.ColumnIndex == 2)) && (e.RowIndex >= 0)) && 
                    (gridHolidays.Rows[e.RowIndex].Cells[e.ColumnIndex] is DataGridViewComboBoxCell)) {
                DataGridViewRow row = this.gridHolidays.Rows[e.RowIndex];
                ((DataGridViewComboBoxCell) row.Cells[e.ColumnIndex]).DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            }
        }

        /// <summary>
        /// Handles a user change of a holiday's name or pattern. A new name frees the old one in
        /// the used map, and a known holiday is added to the profile when the row has no slot yet
        /// and is copied into that slot. The row is then redrawn through LoadHolidayIntoRow. A
        /// pattern change only marks the editor altered and updates Plot.
        /// </summary>
        private void gridHolidays_CellValueChanged(object sender,
                DataGridViewCellEventArgs e)
        {
            ObveRio.LordelinHoliday holidayD = null;
            ObveRio.CLoadProfileData curProfile = GetCurrentProfile();
            if (!this.inSaveOrLoad && (curProfile != null) && (e.RowIndex >= 0)) {
                int index;
                string holidayName;
                string desp;
                string str = null;
                int knownHoliday = -1;
                // The name column ties the row to a holiday definition.
                if (e.ColumnIndex == 0) {
                    DataGridViewRow row = this.gridHolidays.Rows[e.RowIndex];
                    index = this.IndexFromRow(row);
                    holidayName = string.Empty;
                    if (row.Cells[0].Value != null) {
                        holidayName = row.Cells[0].Value.ToString();
                    }
                    // An existing slot whose description already equals the name needs no work.
                    if (index >= 0) {
                        desp = curProfile.GetHolidayDescription(index);
                        // Same name, nothing changed.
                        if (String.Compare(desp, holidayName) == 0) {
                            return;
                        }
                        // The previous holiday becomes available again in other rows' drop-downs.
                        this.m_holidayIsUsed[desp] = false;
                    }
                    // A cleared name passes a null holiday for this slot.
                    if (String.IsNullOrEmpty(holidayName)) {
                        curProfile.SetHolidayStruct(index, holidayD);
                    } else {
                        // An unknown name neither marks anything used nor creates a slot.
                        knownHoliday = this.LookupHolidayByName(holidayName);
                        if (knownHoliday >= 0) {
                            this.m_holidayIsUsed[holidayName] = true;
                            if (index < 0) {
                                index = curProfile.AddHoliday();
                                row.Cells[4].Value = index;
                            }
                            curProfile.SetHolidayStruct(index, m_holidays[knownHoliday]);
                        }
                    }
                    // The row is redrawn from the profile after every name change.
                    LoadHolidayIntoRow(row, curProfile, index, false, false);
                    this.haveAlteredSomething = true;
                } else if (e.ColumnIndex == 2) {
                    // The pattern is not written to the profile here. SaveValuesIntoProfile picks
                    // it up from column 2.
                    this.haveAlteredSomething = true;
                    DataGridViewRow row2 = this.gridHolidays.Rows[e.RowIndex];
                    str = string.Empty;
                    if (row2.Cells[2].Value != null) {
                        str = row2.Cells[2].Value.ToString();
                    }
                    this.EnablePlotButton(str);
                }
            }
        }

        /// <summary>
        /// Defaults for the holiday new-row placeholder. The name drop-down holds only a blank
        /// entry, the date is DateTime.MinValue, and the hidden index is -1, so the row is treated
        /// as not yet in the profile.
        /// </summary>
        private void gridHolidays_DefaultValuesNeeded(object sender, 
                DataGridViewRowEventArgs e)
        {
            DataGridViewComboBoxCell cell = e.Row.Cells[0] as DataGridViewComboBoxCell;
            if (cell != null) {
                cell.Items.Clear();
                cell.Items.Add(string.Empty);
            }
            e.Row.Cells[0].Value = string.Empty;
            e.Row.Cells[1].Value = string.Empty;
            e.Row.Cells[2].Value = string.Empty;
            e.Row.Cells[3].Value = DateTime.MinValue;
            // -1 is the "no profile slot" value that IndexFromRow returns and that the save code
            // checks.
            e.Row.Cells[4].Value = -1;
        }

        /// <summary>
        /// Hooks the holiday drop-downs to gridHolidays_ComboBoxSelectionChanged, removing first so
        /// the shared editing control keeps one subscription.
        /// </summary>
        private void gridHolidays_EditingControlShowing(object sender, 
                DataGridViewEditingControlShowingEventArgs e)
        {
            ComboBox ctl = e.Control as ComboBox;
            if (ctl != null) {
                ctl.SelectedIndexChanged -= 
                        new EventHandler(this.gridHolidays_ComboBoxSelectionChanged);
                ctl.SelectedIndexChanged +=
                        new EventHandler(this.gridHolidays_ComboBoxSelectionChanged);
            }
        }

        /// <summary>
        /// Plot follows the entered row's pattern. The placeholder row and rows without a pattern
        /// disable it.
        /// </summary>
        private void gridHolidays_RowEnter(object sender, 
                DataGridViewCellEventArgs e)
        {
            DataGridViewRow row = this.gridHolidays.Rows[e.RowIndex];
            string patternName = string.Empty;
            if (!row.IsNewRow && (row.Cells[2].Value != null)) {
                patternName = row.Cells[2].Value.ToString();
            }
            this.EnablePlotButton(patternName);
        }

        /// <summary>
        /// The date text column sorts by the hidden DateTime in column 3. A value that is not a
        /// DateTime counts as DateTime.MinValue and sorts first.
        /// </summary>
        private void gridHolidays_SortCompare(object sender, 
                DataGridViewSortCompareEventArgs e)
        {
            if (e.Column == HolidayDateString) {
                DateTime time;
                DateTime time2 = time = DateTime.MinValue;
                DataGridViewCell cell1 = this.gridHolidays.Rows[e.RowIndex1].Cells[3];
                DataGridViewCell cell = this.gridHolidays.Rows[e.RowIndex2].Cells[3];
                // The is test also covers a null value.
                if (cell1.Value is DateTime) {
                    time = (DateTime)cell1.Value;
                }
                if (cell.Value is DateTime) {
                    time2 = (DateTime)cell.Value;
                }
                e.SortResult = DateTime.Compare(time, time2);
                e.Handled = true;
            }
        }

        // Ask the user if the selected holiday is OK to be deleted.
        private void gridHolidays_UserDeletingRow(object sender, 
                DataGridViewRowCancelEventArgs e)
        {
            string description;
            int index;
            ObveRio.CLoadProfileData curProfile = GetCurrentProfile();
            DataGridViewRow row = e.Row;
            if (((curProfile != null) && (row != null)) && !row.IsNewRow) {
                // On "yes", the profile slot (if any) is deleted and the holiday's name is freed
                // for other rows. On "no", the deletion is cancelled.
                if (this.ShowYesNoMessageBox(1627425760u, 1627425761u)) {
                    index = this.IndexFromRow(row);
                    if (index >= 0) {
                        curProfile.DeleteHoliday(index);
                    }
                    description = string.Empty;
                    if (row.Cells[0].Value != null) {
                        description = row.Cells[0].Value.ToString();
                    }
                    // A row without a name frees the "" key.
                    this.m_holidayIsUsed[description] = false;
                    this.haveAlteredSomething = true;
                    return;
                }
                e.Cancel = true;
            }
        }

        private void gridHolidays_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        #endregion

        #region gridYear events
        /// <summary>
        /// Delete becomes available whenever at least one year row is selected.
        /// </summary>
        private void gridYear_MultiSelectChanged(object sender, EventArgs e)
        {
            this.btnDeleteYear.Enabled = (this.gridYearFactor.SelectedRows.Count > 0);
        }

        private void gridYear_CellValueChanged(object sender,
                DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Keeps focus off the year cells of later rows and turns Plot on when any growth factor is
        /// filled in.
        /// </summary>
        private void gridYear_CellEntered(object sender, 
                DataGridViewCellEventArgs e)
        {
            // Entering the year cell of any row but the first sends a Tab key, moving focus on to
            // the next cell, so only the first row's year can be typed into.
            if (e.RowIndex != 0 && e.ColumnIndex == 0)
            {
                SendKeys.Send("{TAB}");
            }
            // Scans until the first row with a non-empty factor.
            bool wantEnable = false;
            for (int i = 0; i < this.gridYearFactor.Rows.Count && !wantEnable; i++)
            {
                if (this.gridYearFactor.Rows[i].Cells[1].Value != null)
                {
                    wantEnable = (this.gridYearFactor.Rows[i].Cells[1].Value.ToString().Length > 0) ? true : wantEnable;
                }
            }
            this.btnPlot.Enabled = wantEnable;
        }
        #endregion

        /// <summary>
        /// Paints the percent cell of the total row (row 5) light grey.
        /// </summary>
        private void gridComposite_CellFormatting(Object sender,
                DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex == 5 && e.ColumnIndex == 1)
            {
                Color color = System.Drawing.Color.LightGray;
                e.CellStyle.BackColor = color;
            }
        }

        /// <summary>
        /// Limits the composite percent editor to digits by hooking editPercent_KeyPress, only
        /// while column 1 is edited.
        /// </summary>
        private void gridComposite_EditControlShowing(object sender,
                DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (this.gridComposite.CurrentCell.ColumnIndex == 1 && tb != null)
            {
                tb.KeyPress -= new KeyPressEventHandler(editPercent_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(editPercent_KeyPress);
            }
        }

        /// <summary>
        /// Swallows every key that is neither a digit nor a control key, such as Backspace, so
        /// percents are whole non-negative numbers.
        /// </summary>
        private void editPercent_KeyPress(Object sender,
                KeyPressEventArgs e)
        {
            if (this.gridComposite.CurrentRow.Cells[0] == null)
            {
                e.Handled = true;
            }
            else if (this.gridComposite.CurrentCell.ColumnIndex == 1 &&
                        !Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) )
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Like editPercent_KeyPress but also lets '-' through, so a growth factor can be negative.
        /// '-' is accepted at any position.
        /// </summary>
        private void editFactor_KeyPress(Object sender,
                KeyPressEventArgs e)
        {
            if (this.gridYearFactor.CurrentRow != null)
            {
                if (this.gridYearFactor.CurrentRow.Cells[1] == null)
                {
                    e.Handled = true;
                }
                else
                {
                    if (this.gridYearFactor.CurrentCell.ColumnIndex == 1 &&
                            e.KeyChar != '-' && !Char.IsControl(e.KeyChar) &&
                            !Char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Hooks the factor key filter only for the growth-factor column.
        /// </summary>
        private void gridYearFactor_EditControlShowing(Object sender,
                DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (this.gridYearFactor.CurrentCell.ColumnIndex == 1 && tb != null)
            {
                tb.KeyPress -= new KeyPressEventHandler(editFactor_KeyPress);
                tb.KeyPress += new KeyPressEventHandler(editFactor_KeyPress);
            }
        }
        
        /// <summary>
        /// Updates button availability for the newly selected tab. Pages are indexed in the order
        /// they were added: 0 single-year, 1 multi-year, 2 weather, 3 holidays, 4 interruption, 5
        /// external data. Edit is allowed only on the first page, copy and paste are off on the
        /// multi-year and external pages, and Plot is off only on the external page.
        /// </summary>
        private void TabPage_SelectionChange(object sender, EventArgs e)
        {
            if (this.tabProfile.SelectedIndex == 0)
            {
                btnEditSector.Enabled = this.canEdit;
            }
            else
            {
                btnEditSector.Enabled = false;
            }

            // Copy and paste have no multi-year or external-data branch in the copy and paste
            // handlers.
            if (this.tabProfile.SelectedIndex == 1)
            {
                this.btnCopyProfile.Enabled = false;
                this.btnPasteProfile.Enabled = false;
                this.btnPlot.Enabled = true;
            }
            else if (this.tabProfile.SelectedIndex == 5)
            {
                this.btnCopyProfile.Enabled = false;
                this.btnPasteProfile.Enabled = false;
                this.btnPlot.Enabled = false;
            }
            else
            {
                this.btnCopyProfile.Enabled = true;
                this.btnPasteProfile.Enabled = true;
                this.btnPlot.Enabled = true;
            }

            // Opening the interruption page refills its grid by replaying a click on the current
            // sector row.
            if (this.tabProfile.SelectedIndex == 4 && this.gridSector.CurrentCell != null)
            {
                int nRow = this.gridSector.CurrentCell.RowIndex;
                if (nRow >= 0)
                {
                    DataGridViewCellEventArgs args =
                        new DataGridViewCellEventArgs(0, nRow);
                    this.gridSector_SelectionChange(this.gridSector, args);
                }
            }
        }

        /// <summary>
        /// Adds a sector row with empty text in the id, type and description cells, then starts
        /// editing its id. The profile itself is created when the row is entered.
        /// </summary>
        private void btnNewSector_Click(object sender, EventArgs e)
        {           
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(this.gridSector);
            row.Cells[0].Value = "";
            row.Cells[1].Value = "";
            row.Cells[2].Value = "";
            row.Cells[3].Value = "";
            int rowId = this.gridSector.Rows.Add(row);
            this.gridSector.Focus();
            this.gridSector.CurrentCell = this.gridSector.Rows[rowId].Cells[0];
            // BeginEdit(true) selects the cell's text.
            this.gridSector.BeginEdit(true);
        }

        /// <summary>
        /// Deletes the current sector after confirmation. A single (type 1) sector still named in
        /// any composite's component list is kept, and a message lists the composites that use it.
        /// Otherwise the profile is marked deleted or dropped as in gridSector_UserDeletingRow, and
        /// the row is removed.
        /// </summary>
        private void btnDeleteSector_Click(object sender, EventArgs e)
        {
            if (this.gridSector.Rows.Count < 1) return;

            DataGridViewRow row = this.gridSector.CurrentRow;
            if (row == null || row.IsNewRow)
            {
                return;
            }
            if (!this.ShowYesNoMessageBox(1627425758u, 1627425759u))
            {
                return;
            }

            ObveRio.CLoadProfileData p = ProfileForRow(row);
            if (p != null)
            {
                // Only single sectors can be components, so only they are checked for references.
                if (p.GetSectorType() == 1)
                {
                    bool bRefExist = false;
                    List<string> refNames = new List<string>();

                    // The row being deleted is skipped, so a sector is not counted against itself.
                    for (int nRow = 0; nRow < this.gridSector.Rows.Count; ++nRow)
                    {
                        if (nRow == row.Index) continue;

                        DataGridViewRow secRow = this.gridSector.Rows[nRow];
                        if (secRow != null)
                        {
                            ObveRio.CLoadProfileData secProfile = ProfileForRow(secRow);
                            if (secProfile != null && secProfile.GetSectorType() == 2)
                            {
                                for (int nLoop = 0; nLoop < secProfile.m_compositeList.Count; nLoop++)
                                {
                                    if (secProfile.m_compositeList[nLoop].m_sectorId == p.GzalsaZoName())
                                    {
                                        bRefExist = true;
                                        refNames.Add(secProfile.GzalsaZoName());
                                    }
                                }
                            }
                        }
                    }

                    // Example message for sector A used by C1 and C2: "Sector 'A' is used by
                    // Sector 'C1' , 'C2' ".
                    if (bRefExist)
                    {
                        // A composite that lists A more than once is named once for each listing.
                        string strMessage = "Sector '" + p.GzalsaZoName() + "' is used by Sector ";
                        for (int nLoop = 0; nLoop < refNames.Count; nLoop++)
                        {
                            if (nLoop > 0) strMessage += ", ";
                            strMessage += "'" + refNames[nLoop] + "' ";
                        }
                        MessageBox.Show(strMessage);
                        return;
                    }
                }

                // A profile with a valid id stays in profileArray, marked deleted, so Export All
                // skips it. A profile without one is removed.
                if (p.Id().IsValid())
                {
                    p.SetDeleted();
                }
                else
                {
                    this.profileArray.Remove(p);
                }
                p.SetAltered();
            }

            this.gridSector.Rows.Remove(row);
            this.haveAlteredSomething = true;
        }

        private void btnCopySector_Click(object sender, EventArgs e)
        {
        }
        private void btnPasteSector_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Writes the current sector's profile to a chosen XML file under a ProfileData root that
        /// carries the first-day offset. A PatternData element follows with every library pattern
        /// the profile uses, except deleted ones.
        /// </summary>
        private unsafe void btnExport_Click(object sender, EventArgs e)
        {
            // Saving first puts the grid edits into the profile being written.
            this.SaveValuesIntoProfile();
            ObveRio.CLoadProfileData curProfile = this.GetCurrentProfile();
            if (curProfile != null) {
                SaveFileDialog wndSave = XMLFileDialogs.CreateSaveFileDialog(this.helpInterface);
                if ((wndSave != null) && (wndSave.ShowDialog() == DialogResult.OK))
                {
                    XmlTextWriter oWriter = new XmlTextWriter(
                                    wndSave.FileName, Encoding.UTF8);
                    oWriter.Formatting = System.Xml.Formatting.Indented;
                    oWriter.Indentation = 4;
                    // The true argument writes standalone="yes" in the XML declaration.
                    oWriter.WriteStartDocument(true);
                    oWriter.WriteStartElement("ProfileData");
                    oWriter.WriteAttributeString("xmlns:ns1", "Profile");
                    oWriter.WriteAttributeString("FirstDayOfWeek",
                                             this.firstDayOfWeek.ToString());
                    ArrayList arList = new ArrayList();
                    // Optimize runs before the used patterns are gathered and the profile is
                    // written, so both reflect the optimised data.
                    curProfile.Optimize();
                    curProfile.AccumulateAllUsedPatterns(arList);
                    curProfile.WriteXml(oWriter);
                    // PatternData is written only when a library exists and at least one pattern
                    // name was gathered.
                    if (patternLib != null && arList.Count > 0) {
                        loadPatterns = new ArrayList();
                        ArrayList patterns = patternLib.GetPatternsByName(arList);
                        if (patterns != null) {
                            oWriter.WriteStartElement("PatternData");
                            foreach (PatternStruct_CLR structR in patterns) {
                                if (structR.IsDeleted) {
                                    continue;
                                }
                                structR.WriteXml(oWriter);
                            }
                            oWriter.WriteEndElement();
                        }
                    }
                    oWriter.WriteEndElement();
                    oWriter.Flush();
                    oWriter.Close();
                }
            }
        }

        /// <summary>
        /// Same layout as btnExport_Click, but writes every profile in profileArray that is not
        /// marked deleted. Pattern names from all of them are gathered into one list for the single
        /// PatternData block.
        /// </summary>
        private unsafe void btnExportAll_Click(object sender, EventArgs e)
        {
            this.SaveValuesIntoProfile();
            SaveFileDialog wndSave = XMLFileDialogs.CreateSaveFileDialog(this.helpInterface);
            if ((wndSave != null) && (wndSave.ShowDialog() == DialogResult.OK))
            {
                XmlTextWriter oWriter = new XmlTextWriter(wndSave.FileName,
                                            Encoding.UTF8);
                oWriter.Formatting = System.Xml.Formatting.Indented;
                oWriter.Indentation = 4;
                oWriter.WriteStartDocument(true);
                oWriter.WriteStartElement("ProfileData");
                oWriter.WriteAttributeString("xmlns:ns1", "Profile");
                oWriter.WriteAttributeString("FirstDayOfWeek",
                                             this.firstDayOfWeek.ToString());
                ArrayList arList = new ArrayList();
                // Each profile is optimised and adds its own pattern names before being written.
                foreach (ObveRio.CLoadProfileData p in profileArray) {
                    if (p.IsDeleted()) {
                        continue;
                    }
                    p.Optimize();
                    p.AccumulateAllUsedPatterns(arList);
                    p.WriteXml(oWriter);
                }
                if (patternLib != null && arList.Count > 0) {
                    loadPatterns = new ArrayList();
                    ArrayList patterns = patternLib.GetPatternsByName(arList);
                    if (patterns != null) {
                        oWriter.WriteStartElement("PatternData");
                        foreach (PatternStruct_CLR structR in patterns) {
                            if (structR.IsDeleted) {
                                continue;
                            }
                            structR.WriteXml(oWriter);
                        }
                        oWriter.WriteEndElement();
                    }
                }
                oWriter.WriteEndElement();
                oWriter.Flush();
                oWriter.Close();
            }
        }

        /// <summary>
        /// Saves the grids, lets the user pick a file, and routes it by extension: XML or XLS
        /// first, then CSV.
        /// </summary>
        private unsafe void btnImport_Click(object sender, EventArgs e)
        {
            this.SaveValuesIntoProfile();
            OpenFileDialog wndFile = XMLFileDialogs.CreateOpenFileDialog(this.helpInterface);
            if ((wndFile != null) && (wndFile.ShowDialog() == DialogResult.OK))
            {
                // Upper-casing makes the extension test case-insensitive. The upper-cased path is
                // what the importers receive.
                string sFileName = wndFile.FileName.ToUpper();
                if (sFileName.Contains(".XML"))
                    this.ImportXmlFile(sFileName);
                else if (sFileName.Contains(".XLS"))
                    this.ImportXlsFile(sFileName);
                
                // A separate if rather than else if, so a path containing both ".XML" and ".CSV"
                // runs two imports. The tests look for the text anywhere in the path, not only at
                // its end.
                if (sFileName.Contains(".CSV"))
                    this.ImportCsvFile(sFileName);
            }
        }

        /// <summary>
        /// On the multi-year page, plots the selected growth curve from the year and factor rows,
        /// with an empty factor counting as 0. On other pages, plots the pattern last recorded by
        /// EnablePlotButton, titled with the tab's text.
        /// </summary>
        private void btnPlot_Click(object sender, EventArgs e)
        {
            PlotChart chart;
            // Index 1 is the Multi-Year page.
            if (this.tabProfile.SelectedIndex == 1) {
                if (this.gridTypes.CurrentRow != null && this.gridTypes.CurrentRow.Cells[0].Value != null) {
                    string cellValue = this.gridTypes.CurrentRow.Cells[0].Value.ToString();
                    List<ObveRio.CYearFactor> patterns = new List<ObveRio.CYearFactor>();
                    DataGridViewRowCollection rows = this.gridYearFactor.Rows;
                    for (int i = 0; i < rows.Count; i++) {
                        if (rows[i].Cells[0].Value != null) {
                            int factor = 0;
                            if (rows[i].Cells[1].Value != null) {
                                // Convert.ToInt16 throws on text that is not a 16-bit integer.
                                factor = Convert.ToInt16(rows[i].Cells[1].Value.ToString());
                            }
                            patterns.Add(new ObveRio.CYearFactor(Convert.ToInt16(rows[i].Cells[0].Value.ToString()), factor));
                        }
                    }
                    chart = new PlotChart(cellValue, true);
                    chart.PlotPattern(patterns);
                    chart.ShowDialog();
                }
            } else {
                // m_patternName is whatever the last cell enter or selection passed to
                // EnablePlotButton.
                chart = new PlotChart(this.tabProfile.SelectedTab.Text);
                chart.PlotPattern(this.patternLib, this.m_patternName);
                chart.ShowDialog();
            }
        }

        /// <summary>
        /// Routes Paste to the clipboard of the selected page. Pages 1 and 5 have no paste.
        /// </summary>
        private void btnPasteProfile_Click(object sender, EventArgs e)
        {
            switch (this.tabProfile.SelectedIndex) {
                case 0:
                    this.SingleYearPasteFromClipboard();
                    break;

                case 2:
                    this.WeatherPasteFromClipboard();
                    break;

                case 3:
                    this.HolidaysPasteFromClipboard();
                    break;

                case 4:
                    this.InterruptionPasteFromClipboard();
                    break;
            }
        }

        /// <summary>
        /// Routes Copy to the selected page, matching the paste routing.
        /// </summary>
        private void btnCopyProfile_Click(object sender, EventArgs e)
        {
            switch (this.tabProfile.SelectedIndex) {
                case 0:
                    this.SingleYearCopyToClipboard();
                    break;

                case 2:
                    this.WeatherCopyToClipboard();
                    break;

                case 3:
                    this.HolidaysCopyToClipboard();
                    break;

                case 4:
                    this.InterruptionCopyToClipboard();
                    break;
            }
        }


        /// <summary>
        /// Adds a growth-curve row with an empty id and starts editing it. The year-factor grid is
        /// emptied first, so stale factors from the previous curve do not show.
        /// </summary>
        private void btnNewTypes_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = new DataGridViewRow();
            row.CreateCells(this.gridTypes);
            row.Cells[0].Value = "";
            // Clears the year rows before the new curve row is added.
            if (this.gridYearFactor.Rows.Count > 0) {
                this.gridYearFactor.Rows.Clear();
            }
            int rowIndex = this.gridTypes.Rows.Add(row);
            this.gridTypes.Focus();
            this.gridTypes.CurrentCell = this.gridTypes.Rows[rowIndex].Cells[0];
            this.gridTypes.BeginEdit(true);
            this.haveAlteredSomething = true;
        }

        /// <summary>
        /// Removes the current growth curve from both lastProfileLoaded's type list and the grid.
        /// Nothing happens while no profile is loaded.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.gridTypes.Rows.Count >= 1) {
                DataGridViewRow row = this.gridTypes.CurrentRow;
                if (this.lastProfileLoaded != null) {
                    lastProfileLoaded.m_ProfileTypeList.Remove(row.Cells[0].Value.ToString());
                    this.gridTypes.Rows.Remove(row);
                }
            }
        }

        /// <summary>
        /// Appends a year one past the latest year in the grid and puts the cursor in its factor
        /// cell. The start value is last year, so an empty grid gives the current year. Example:
        /// with the current year Y and rows Y+1 and Y+2, the new row is Y+3.
        /// </summary>
        private void btnInsert1Item_Click(object sender, EventArgs e)
        {
            // Start value for the maximum, one less than the current year.
            int minYear = DateTime.Now.Year - 1;
            int numRow = this.gridYearFactor.Rows.Count;
            for (int i = 0; i < numRow; i++)
            {
                DataGridViewRow row = this.gridYearFactor.Rows[i];
                try
                {
                    int year = Convert.ToInt16(row.Cells[0].Value.ToString());
                    minYear = minYear > year ? minYear : year;
                }
                catch (Exception)
                {
                }
            }

            // Year cells that fail to parse were skipped above.
            minYear++;
            DataGridViewRow row2 = new DataGridViewRow();
            row2.CreateCells(this.gridYearFactor);
            row2.Cells[0].Value = minYear.ToString();
            int rowIndex = this.gridYearFactor.Rows.Add(row2);
            this.gridYearFactor.Focus();
            this.gridYearFactor.CurrentCell = this.gridYearFactor.Rows[rowIndex].Cells[1];
            this.gridYearFactor.BeginEdit(true);
            this.haveAlteredSomething = true;
        }

        /// <summary>
        /// Removes the grid's bottom row, whatever rows are selected, and deletes that year's
        /// factor from the selected curve in lastProfileLoaded.
        /// </summary>
        private void btnDeleteYear_Click(object sender, EventArgs e)
        {
            ObveRio.CProfileSector profileSec = null;
            int numRow = this.gridYearFactor.Rows.Count;
            string profileName = this.gridTypes.CurrentRow.Cells[0].Value.ToString();
            // Index of the last row.
            int melnetorIndex = numRow - 1;
            int Year2Delete = Convert.ToInt32(this.gridYearFactor.Rows[melnetorIndex].Cells[0].Value.ToString());
            this.gridYearFactor.Rows.RemoveAt(melnetorIndex);
            ObveRio.CLoadProfileData curLoadProfile = this.lastProfileLoaded;
            if (curLoadProfile != null &&
                    curLoadProfile.m_ProfileTypeList.TryGetValue(profileName, out profileSec))
            {
                profileSec.DeleteYearFactor(Year2Delete);
            }
            this.haveAlteredSomething = true;
        }
        
        /// <summary>
        /// Closes with Cancel. If something was altered in an editable session and confirmation is
        /// on, the yes/no answer decides whether the form may close.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.canClose = true;
            if (haveAlteredSomething && this.canEdit) {
                // Confirmation off always allows the close. Otherwise the yes/no answer decides.
                this.canClose = !m_confirmChanges ||
                               this.ShowYesNoMessageBox(1627425756u, 1627425757u);
            }
            if (this.canClose) {
                this.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Saves the grids into the profile, asks for confirmation under the same rules as Cancel,
        /// and on consent sets the OK result and closes.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.canClose = true;
            // The save runs before the question, so the profile holds the edits whatever the
            // answer.
            this.SaveValuesIntoProfile();
            if (haveAlteredSomething && this.canEdit) {
                this.canClose = !m_confirmChanges ||
                               this.ShowYesNoMessageBox(1627425754u, 1627425755u);
            }
            if (canClose) {
                this.DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// Refuses to close while canClose is false, which covers a "no" answer to the
        /// confirmation.
        /// </summary>
        private void ProfileLibraryEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !this.canClose;
        }
    
        /// <summary>
        /// Stores the check box state as the selected growth curve's same-P-and-Q flag. Nothing
        /// happens while no profile is loaded or no curve is selected.
        /// </summary>
        private void chkSameValue_Click(object sender, EventArgs e)
        {
            string strSectorID;
            ObveRio.CProfileSector prosec = null;
            if (this.gridTypes.CurrentRow != null && this.lastProfileLoaded != null)
            {
                strSectorID = this.gridTypes.CurrentRow.Cells[0].Value.ToString();
                if (this.lastProfileLoaded.m_ProfileTypeList.TryGetValue(strSectorID, out prosec))
                {
                    prosec.m_bSamePQScaling = ((this.chkSameValue.Checked) ? true : false);
                }
            }
        }

        #region Import Methonds
        /// <summary>
        /// Loads a comma-separated file into the External Data page for the selected sector. The
        /// page is shown, cleared and selected first. Each line is split on every comma, and only
        /// lines with exactly eight fields become rows; others, such as "a,b,c", are skipped. XML
        /// and I/O errors are reported in message boxes, and any other exception propagates.
        /// </summary>
        private unsafe void ImportCsvFile(string fileName)
        {
            DataGridViewRow curRow = this.gridSector.CurrentRow;
            if (curRow == null)
            {
                MessageBox.Show("Please select Sector ID before import", fileName,
                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            string strSectorID = curRow.Cells[0].ToString();
            // Shows, clears and selects the external page (index 5) before the file is read.
            this.tabExternalData.Visible = true;
            this.gridExternalData.Rows.Clear();
            this.tabProfile.SelectedIndex = 5;
            try
            {
                string[] fields;
                DataGridViewRow r;
                using (StreamReader sr = new StreamReader(fileName))
                {
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Split honours no quoting, so a quoted field containing a comma adds an
                        // extra field, and such a line is skipped.
                        fields = line.Split(',');
                        // A header line of eight names would be loaded as a data row.
                        if (fields.Length == 8)
                        {
                            r = new DataGridViewRow();
                            r.CreateCells(this.gridExternalData);
                            r.Cells[0].Value = fields[0];
                            r.Cells[1].Value = fields[1];
                            r.Cells[2].Value = fields[2];
                            r.Cells[3].Value = fields[3];
                            r.Cells[4].Value = fields[4];
                            r.Cells[5].Value = fields[5];
                            r.Cells[6].Value = fields[6];
                            r.Cells[7].Value = fields[7];

                            this.gridExternalData.Rows.Add(r);
                        }
                    }
                    sr.Close();
                }
                PatternStruct_CLR aPattern = new PatternStruct_CLR();
                aPattern.PatternID = strSectorID;
            }
            catch (System.Xml.XmlException eXML)
            {
                XMLFileDialogs.ShowXmlException(eXML, fileName, this.helpInterface);
            }
            catch (IOException eIO)
            {
                MessageBox.Show(eIO.Message, fileName,
                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private void ImportXlsFile(string fileName)
        {
        }
        #endregion

        /// <summary>
        /// Balances the composite percentages. Percents of filled component rows before the last
        /// filled one are summed, and the last one gets 100 minus that sum. The total row is then
        /// set to 100. Example: 40 and 35 give the last row 25; 70 and 50 would give it -20.
        /// </summary>
        private void UpdateGridCompositeSelectList()
        {
            int numCases = 100;
            int num = 0;
            for (int i = 0; i < 5; ++i)
            {
                DataGridViewRow row = gridComposite.Rows[i];
                if (row == null || row.Cells[0].Value == null)
                {
                    continue;
                }
                // Stops at the last row whose sector is set, so rows after it are not counted.
                if (IsGridCompositeLastRow(i))
                {
                    num = i;
                    break;
                }
                else {
                    int percent = 0;
                    if (gridComposite.Rows[i].Cells[1].Value != null)
                    {
                        Int32.TryParse(gridComposite.Rows[i].Cells[1].Value.ToString(), out percent);
                    }
                    numCases -= percent;
                }
            }
            // When no row has a sector, num stays 0 and row 0 receives 100.
            gridComposite.Rows[num].Cells[1].Value = numCases;
            gridComposite.Rows[5].Cells[1].Value = 100;
        }

        /// <summary>
        /// True when nRow is the highest of rows 0–4 whose sector cell holds a value.
        /// </summary>
        private bool IsGridCompositeLastRow(int nRow)
        {
            int lastRowSelected = 0;
            for (int i = 0; i < 5; i++)
            {
                lastRowSelected = (gridComposite.Rows[i].Cells[0].Value == null) ?
                                 lastRowSelected : i;
            }
            return ((lastRowSelected == nRow) ? true : false);
        }

        /// <summary>
        /// Marks the given sector row's profile as altered, and the editor too. The cast on cell 4
        /// needs the cell to hold a profile or null.
        /// </summary>
        private void MarkRowAsChange(int nRow)
        {
            ObveRio.CLoadProfileData curProfile = (ObveRio.CLoadProfileData)
                    this.gridSector.Rows[nRow].Cells[4].Value;
            if (curProfile != null)
            {
                curProfile.SetAltered();
            }
            this.haveAlteredSomething = true;
        }

        /// <summary>
        /// Sets the percent of the first component whose sector id matches. Ids not found are
        /// ignored.
        /// </summary>
        private void UpdateValue(string sectorId, int value)
        {
            ObveRio.CLoadProfileData melnetorProfileData = this.GetCurrentProfile();
            int melnetorIndex = -1;
            int end = melnetorProfileData.m_compositeList.Count;
            if (end > 0) {
                for (int i = 0; melnetorIndex == -1 && i < end; i++) {
                    if (melnetorProfileData.m_compositeList[i].m_sectorId == sectorId) {
                        melnetorProfileData.m_compositeList[i].m_percent = value;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Copies each component row's percent back into the matching entry of the current
        /// profile's component list. Rows whose percent does not parse, or whose sector is not
        /// already in the list, change nothing.
        /// </summary>
        private void UpdateCompositeList()
        {
            ObveRio.CLoadProfileData p = this.GetCurrentProfile();
            int numRows = p.m_compositeList.Count;
            for (int i = 0; i < 5; i++) {
                DataGridViewRow row = this.gridComposite.Rows[i];
                if ((row != null) && (row.Cells[0].Value != null)) {
                    int newValue = 0;
                    if (int.TryParse(row.Cells[1].Value.ToString(), out newValue)) {
                        int index3;
                        string sectorId = row.Cells[0].Value.ToString();
                        bool flag = false;
                        for (index3 = 0; !flag && (index3 < numRows); index3++) {
                            if (p.m_compositeList[index3].m_sectorId == sectorId) {
                                flag = true;
                                p.m_compositeList[index3].m_percent = newValue;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the controls and wires the event handlers. The column order fixes every cell
        /// index used above. Sector grid: id 0, data type 1, sector type 2, description 3, profile
        /// object 4. Single-year grid: month 0, weekdays 1–5, weekday percent 6, weekend 7–8,
        /// weekend percent 9, month index 10. Weather grid: month 0, temperature 1, humidity 2,
        /// percent 3, index 4. Holiday grid: name 0, date text 1, pattern 2, DateTime 3, index 4.
        /// The tab pages are added in the order the tab-index switches rely on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ProfileLibraryEditorEx));
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle style40 = new DataGridViewCellStyle();
            DataGridViewCellStyle style41 = new DataGridViewCellStyle();
            DataGridViewCellStyle style42 = new DataGridViewCellStyle();
            DataGridViewCellStyle style39 = new DataGridViewCellStyle();
            DataGridViewCellStyle style38 = new DataGridViewCellStyle();
            DataGridViewCellStyle style43 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle style44 = new DataGridViewCellStyle();
            this.HolidayName = new DataGridViewComboBoxColumn();
            this.HolidayDateString = new DataGridViewTextBoxColumn();
            this.HolidayPattern = new DataGridViewComboBoxColumn();
            this.HolidayDateTime = new DataGridViewTextBoxColumn();
            this.HolidayArrayIndex = new DataGridViewTextBoxColumn();
            this.SECTORID = new DataGridViewTextBoxColumn();
            this.TypesId = new DataGridViewTextBoxColumn();
            this.TypesDescription = new DataGridViewTextBoxColumn();
            this.sectorDataType = new DataGridViewComboBoxColumn();
            this.sectorType = new DataGridViewComboBoxColumn();
            this.sectorDescription = new DataGridViewTextBoxColumn();
            this.SectorArrayIndex = new DataGridViewTextBoxColumn();
            this.LoadMonth = new DataGridViewTextBoxColumn();
            this.Weekday1 = new DataGridViewComboBoxColumn();
            this.Weekday2 = new DataGridViewComboBoxColumn();
            this.Weekday3 = new DataGridViewComboBoxColumn();
            this.Weekday4 = new DataGridViewComboBoxColumn();
            this.Weekday5 = new DataGridViewComboBoxColumn();
            this.WeekdayPctSeasonal = new DataGridViewTextBoxColumn();
            this.Weekend1 = new DataGridViewComboBoxColumn();
            this.Weekend2 = new DataGridViewComboBoxColumn();
            this.WeekendPctSeasonal = new DataGridViewTextBoxColumn();
            this.LoadMonthIndex = new DataGridViewTextBoxColumn();
            this.factorValue = new DataGridViewTextBoxColumn();
            this.cbSector = new DataGridViewComboBoxColumn();
            this.txtDistribution = new DataGridViewTextBoxColumn();
            this.txtYear = new DataGridViewTextBoxColumn();
            this.gbSector = new GroupBox();
            this.gridSector = new DataGridView();
            this.btnNewSector = new Button();
            this.btnEditSector = new Button();
            this.btnDeleteSector = new Button();
            this.btnCopySector = new Button();
            this.btnPasteSector = new Button();
            this.gbProfile = new GroupBox();
            this.btnExport = new Button();
            this.btnExportAll = new Button();
            this.btnImport = new Button();
            this.tabProfile = new TabControl();
            this.tabSingleYear = new TabPage();
            this.tabMultipleYears = new TabPage();
            this.tabWeather = new TabPage();
            this.tabHolidays = new TabPage();
            this.tabInterruption = new TabPage();
            this.tabExternalData = new TabPage();
            this.gridSingleYear = new DataGridView();
            this.gridComposite = new DataGridView();
            this.btnPlot = new Button();
            this.btnPasteProfile = new Button();
            this.btnCopyProfile = new Button();
            this.gbTypes = new GroupBox();
            this.btnDeleteTypes = new Button();
            this.btnNewTypes = new Button();
            this.gridTypes = new DataGridView();
            this.gbBehavior = new GroupBox();
            this.txtEntries = new TextBox();
            this.btnDeleteYear = new Button();
            this.btnInsertItems = new Button();
            this.btnInsert1Item = new Button();
            this.chkSameValue = new CheckBox();
            this.gridYearFactor = new DataGridView();
            this.gridWeather = new DataGridView();
            this.gridExternalData = new DataGridView();
            this.gridHolidays = new DataGridView();
            this.gridInterruption = new DataGridView();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.btnHelp = new Button();
            this.WeatherMonth = new DataGridViewTextBoxColumn();
            this.TemperaturePattern = new DataGridViewComboBoxColumn();
            this.HumidityPattern = new DataGridViewComboBoxColumn();
            this.WeatherPctSeasonal = new DataGridViewTextBoxColumn();
            this.WeatherMonthIndex = new DataGridViewTextBoxColumn();
            this.colOutageMinutes = new DataGridViewTextBoxColumn();
            this.colOutageCost = new DataGridViewTextBoxColumn();
            this.externalDate = new DataGridViewTextBoxColumn();
            this.externalTime = new DataGridViewTextBoxColumn();
            this.externalMW = new DataGridViewTextBoxColumn();
            this.externalMvar = new DataGridViewTextBoxColumn();
            this.externalRH = new DataGridViewTextBoxColumn();
            this.externalTemp = new DataGridViewTextBoxColumn();
            this.externalGenMW = new DataGridViewTextBoxColumn();
            this.externalGenMvar = new DataGridViewTextBoxColumn();
            this.gbSector.SuspendLayout();
            (this.gridSector as System.ComponentModel.ISupportInitialize).BeginInit();
            this.gbProfile.SuspendLayout();
            this.tabProfile.SuspendLayout();
            this.tabSingleYear.SuspendLayout();
            this.tabMultipleYears.SuspendLayout();
            this.tabWeather.SuspendLayout();
            this.tabHolidays.SuspendLayout();
            this.tabInterruption.SuspendLayout();
            this.tabExternalData.SuspendLayout();
            (this.gridSingleYear as System.ComponentModel.ISupportInitialize).BeginInit();
            (this.gridComposite as System.ComponentModel.ISupportInitialize).BeginInit();
            this.gbTypes.SuspendLayout();
            this.gbBehavior.SuspendLayout();
            (this.gridYearFactor as System.ComponentModel.ISupportInitialize).BeginInit();
            (this.gridWeather as System.ComponentModel.ISupportInitialize).BeginInit();
            (this.gridHolidays as System.ComponentModel.ISupportInitialize).BeginInit();
            (this.gridInterruption as System.ComponentModel.ISupportInitialize).BeginInit();
            (this.gridExternalData as System.ComponentModel.ISupportInitialize).BeginInit();
            this.SuspendLayout();
            this.StartPosition = FormStartPosition.CenterScreen;
            //
            // gbSector
            //
            this.gbSector.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gbSector.Controls.Add(this.btnPasteSector);
            this.gbSector.Controls.Add(this.btnCopySector);
            this.gbSector.Controls.Add(this.btnDeleteSector);
            this.gbSector.Controls.Add(this.btnNewSector);
            this.gbSector.Controls.Add(this.gridSector);
            this.gbSector.Location = new Point(13, 13);
            this.gbSector.Name = "gbSector";
            this.gbSector.Size = new Size(807, 204);
            this.gbSector.TabIndex = 0;
            this.gbSector.TabStop = false;
            this.gbSector.Text = "Sector Definition";
            //
            // HolidayName
            //
            this.HolidayName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.HolidayName.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.HolidayName.Name = "HolidayName";
            this.HolidayName.SortMode = DataGridViewColumnSortMode.Automatic;
            this.HolidayName.HeaderText = "Holiday";
            //
            // HolidayDateString
            //
            this.HolidayDateString.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.HolidayDateString.Name = "HolidayDateString";
            this.HolidayDateString.ReadOnly = true;
            this.HolidayDateString.Resizable = DataGridViewTriState.True;
            this.HolidayDateString.HeaderText = "Date";
            //
            // HolidayPattern
            //
            this.HolidayPattern.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.HolidayPattern.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.HolidayPattern.Name = "HolidayPattern";
            this.HolidayPattern.SortMode = DataGridViewColumnSortMode.Automatic;
            this.HolidayPattern.HeaderText = "Pattern";
            //
            // HolidayDateTime
            //
            this.HolidayDateTime.Name = "HolidayDateTime";
            this.HolidayDateTime.Visible = false;
            //
            // HolidayArrayIndex
            //
            this.HolidayArrayIndex.Name = "HolidayArrayIndex";
            this.HolidayArrayIndex.Visible = false;
            //
            // SECTORID
            //
            this.SECTORID.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.SECTORID, "SECTORID");
            this.SECTORID.MaxInputLength = 25;
            this.SECTORID.Name = "SECTORID";
            this.SECTORID.HeaderText = "Sector ID";
            //
            // TypesId
            //
            this.TypesId.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.TypesId, "TypesId");
            this.TypesId.MaxInputLength = 25;
            this.TypesId.Name = "TypesId";
            this.TypesId.HeaderText = "Id";
            //
            // TypesDescription
            //
            this.TypesDescription.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.TypesDescription.MaxInputLength = 25;
            this.TypesDescription.Name = "TypesDescription";
            this.TypesDescription.HeaderText = "Description";
            //
            // factorValue
            //
            this.factorValue.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.factorValue, "factorValue");
            this.factorValue.MaxInputLength = 3;
            this.factorValue.Name = "factorValue";
            this.factorValue.HeaderText = "Growth Factor";
            //
            // txtYear
            //
            this.txtYear.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            resources.ApplyResources(this.txtYear, "txtYear");
            this.txtYear.MaxInputLength = 4;
            this.txtYear.Name = "txtYear";
            this.txtYear.HeaderText = "Year";
            //
            // sectorDataType
            //
            this.sectorDataType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.sectorDataType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.sectorDataType.Name = "sectorDataType";
            this.sectorDataType.SortMode = DataGridViewColumnSortMode.Automatic;
            this.sectorDataType.HeaderText = "Data Type";
            //
            // sectorType
            //
            this.sectorType.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.sectorType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.sectorType.Name = "sectorType";
            this.sectorType.SortMode = DataGridViewColumnSortMode.Automatic;
            this.sectorType.HeaderText = "Sector Type";
            //
            // sectorDescription
            //
            this.sectorDescription.Name = "sectorDescription";
            this.sectorDescription.HeaderText = "Description";
            //
            // SectorArrayIndex
            //
            this.SectorArrayIndex.Name = "SectorArrayIndex";
            this.SectorArrayIndex.Visible = false;
            //
            // gridSector
            //
            this.gridSector.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.gridSector.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSector.Location = new Point(7, 20);
            this.gridSector.Name = "gridSector";
            this.gridSector.Size = new Size(794, 150);
            this.gridSector.TabIndex = 0;
            this.gridSector.ColumnHeadersDefaultCellStyle = defaultCellStyle;
            this.gridSector.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSector.Columns.AddRange(new DataGridViewColumn[] { this.SECTORID, this.sectorDataType,
                                                         this.sectorType, this.sectorDescription,
                                                         this.SectorArrayIndex });
            this.gridSector.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridSector.AllowUserToAddRows = false;
            this.gridSector.AllowUserToDeleteRows = false;
            this.gridSector.MultiSelect = false;
            this.gridSector.CellValueChanged += new DataGridViewCellEventHandler(this.gridSector_CellValueChanged);
            this.gridSector.RowEnter += new DataGridViewCellEventHandler(this.gridSector_RowEnter);
            this.gridSector.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridSector_CellValidating);
            this.gridSector.CellClick += new DataGridViewCellEventHandler(this.gridSector_SelectionChange);
            this.gridSector.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.gridSector_RowPostPaint);
            this.gridSector.DataError += new DataGridViewDataErrorEventHandler(this.gridSector_DataError);
            this.gridSector.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridSector_EditingControlShowing);
            this.gridSector.EditMode = DataGridViewEditMode.EditOnEnter;
            //
            // btnNewSector
            //
            this.btnNewSector.Location = new Point(6, 175);
            this.btnNewSector.Name = "btnNewSector";
            this.btnNewSector.Size = new Size(75, 23);
            this.btnNewSector.TabIndex = 1;
            this.btnNewSector.Text = "New";
            this.btnNewSector.UseVisualStyleBackColor = true;
            this.btnNewSector.Click += new EventHandler(this.btnNewSector_Click);
            //
            // btnDeleteSector
            //
            this.btnDeleteSector.Location = new Point(88, 175);
            this.btnDeleteSector.Name = "btnDeleteSector";
            this.btnDeleteSector.Size = new Size(75, 23);
            this.btnDeleteSector.TabIndex = 3;
            this.btnDeleteSector.Text = "Delete";
            this.btnDeleteSector.UseVisualStyleBackColor = true;
            this.btnDeleteSector.Click += new EventHandler(this.btnDeleteSector_Click);
            //
            // btnCopySector
            //
            this.btnCopySector.Location = new Point(419, 175);
            this.btnCopySector.Name = "btnCopySector";
            this.btnCopySector.Size = new Size(75, 23);
            this.btnCopySector.TabIndex = 4;
            this.btnCopySector.Text = "Copy";
            this.btnCopySector.UseVisualStyleBackColor = true;
            this.btnCopySector.Click += new EventHandler(this.btnCopySector_Click);
            //
            // btnPasteSector
            //
            this.btnPasteSector.Location = new Point(500, 175);
            this.btnPasteSector.Name = "btnPasteSector";
            this.btnPasteSector.Size = new Size(75, 23);
            this.btnPasteSector.TabIndex = 5;
            this.btnPasteSector.Text = "Paste";
            this.btnPasteSector.UseVisualStyleBackColor = true;
            this.btnPasteSector.Click += new EventHandler(this.btnPasteSector_Click);
            //
            // gbProfile
            //
            this.gbProfile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbProfile.Controls.Add(this.tabProfile);
            this.gbProfile.Location = new Point(13, 224);
            this.gbProfile.Name = "gbProfile";
            this.gbProfile.Size = new Size(726, 323);
            this.gbProfile.TabIndex = 1;
            this.gbProfile.TabStop = false;
            this.gbProfile.Text = "Profile Assignment";
            //
            // btnExport
            //
            this.btnExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnExport.Location = new Point(13, 553);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(75, 23);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            //
            // btnExportAll
            //
            this.btnExportAll.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnExportAll.Location = new Point(95, 553);
            this.btnExportAll.Name = "btnExportAll";
            this.btnExportAll.Size = new Size(75, 23);
            this.btnExportAll.TabIndex = 3;
            this.btnExportAll.Text = "Export All";
            this.btnExportAll.UseVisualStyleBackColor = true;
            this.btnExportAll.Click += new EventHandler(this.btnExportAll_Click);
            //
            // btnImport
            //
            this.btnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnImport.Location = new Point(177, 553);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(75, 23);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            //
            // tabProfile
            //
            this.tabProfile.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabProfile.Controls.Add(this.tabSingleYear);
            this.tabProfile.Controls.Add(this.tabMultipleYears);
            this.tabProfile.Controls.Add(this.tabWeather);
            this.tabProfile.Controls.Add(this.tabHolidays);
            this.tabProfile.Controls.Add(this.tabInterruption);
            this.tabProfile.Controls.Add(this.tabExternalData);
            this.tabProfile.Location = new Point(7, 20);
            this.tabProfile.Name = "tabProfile";
            this.tabProfile.SelectedIndex = 0;
            this.tabProfile.Size = new Size(713, 297);
            this.tabProfile.TabIndex = 0;
            this.tabProfile.SelectedIndexChanged += new EventHandler(this.TabPage_SelectionChange);
            //
            // tabSingleYear
            //
            this.tabSingleYear.Controls.Add(this.gridSingleYear);
            this.tabSingleYear.Controls.Add(this.gridComposite);
            this.tabSingleYear.Location = new Point(7, 7);
            this.tabSingleYear.Name = "tabSingleYear";
            this.tabSingleYear.Padding = new Padding(3);
            this.tabSingleYear.Size = new Size(705, 271);
            this.tabSingleYear.TabIndex = 0;
            this.tabSingleYear.Text = "Single-Year Profile";
            this.tabSingleYear.UseVisualStyleBackColor = true;
            //
            // tabMultipleYears
            //
            this.tabMultipleYears.Controls.Add(this.gbBehavior);
            this.tabMultipleYears.Controls.Add(this.gbTypes);
            this.tabMultipleYears.Location = new Point(4, 22);
            this.tabMultipleYears.Name = "tabMultipleYears";
            this.tabMultipleYears.Padding = new Padding(3);
            this.tabMultipleYears.Size = new Size(705, 271);
            this.tabMultipleYears.TabIndex = 2;
            this.tabMultipleYears.Text = "Multi-Year Profile";
            this.tabMultipleYears.UseVisualStyleBackColor = true;
            //
            // tabWeather
            //
            this.tabWeather.Controls.Add(this.gridWeather);
            this.tabWeather.Location = new Point(4, 22);
            this.tabWeather.Name = "tabWeather";
            this.tabWeather.Padding = new Padding(3);
            this.tabWeather.Size = new Size(705, 271);
            this.tabWeather.TabIndex = 3;
            this.tabWeather.Text = "Weather";
            this.tabWeather.UseVisualStyleBackColor = true;
            //
            // tabHolidays
            //
            this.tabHolidays.Controls.Add(this.gridHolidays);
            this.tabHolidays.Location = new Point(4, 22);
            this.tabHolidays.Name = "tabHolidays";
            this.tabHolidays.Padding = new Padding(3);
            this.tabHolidays.Size = new Size(705, 271);
            this.tabHolidays.TabIndex = 4;
            this.tabHolidays.Text = "Holidays";
            this.tabHolidays.UseVisualStyleBackColor = true;
            //
            // tabInterruption
            //
            this.tabInterruption.Controls.Add(this.gridInterruption);
            this.tabInterruption.Location = new Point(4, 22);
            this.tabInterruption.Name = "tabInterruption";
            this.tabInterruption.Padding = new Padding(3);
            this.tabInterruption.Size = new Size(705, 271);
            this.tabInterruption.TabIndex = 5;
            this.tabInterruption.Text = "Interruption / Outage Cost";
            this.tabInterruption.UseVisualStyleBackColor = true;
            //
            // tabExternalData
            //
            this.tabExternalData.Controls.Add(this.gridExternalData);
            this.tabExternalData.Location = new Point(4, 22);
            this.tabExternalData.Name = "tabExternalData";
            this.tabExternalData.Padding = new Padding(3);
            this.tabExternalData.Size = new Size(705, 271);
            this.tabExternalData.TabIndex = 6;
            this.tabExternalData.Text = "External Data";
            this.tabExternalData.UseVisualStyleBackColor = true;
            this.tabExternalData.Visible = false;
            //
            // defaultCellStyle
            //
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = SystemColors.Control;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25f,
                    FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = SystemColors.WindowText;
            defaultCellStyle.SelectionBackColor = SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.True;
            //
            // dataGridViewCellStyle2
            //
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular,
                                       GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            // 
            // dataGridViewCellStyle3
            // 
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = SystemColors.Control;
            dataGridViewCellStyle3.Font = new Font("Microsoft Sans Serif", 8.25f,
                         FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            // 
            // dataGridViewCellStyle4
            // 
            dataGridViewCellStyle4.BackColor = SystemColors.Control;
            // 
            // style38
            // 
            style38.BackColor = Color.FromArgb(255, 224, 192);
            // 
            // style39
            // 
            style39.BackColor = Color.FromArgb(255, 224, 192);
            // 
            // style40
            // 
            style40.BackColor = Color.FromArgb(255, 224, 192);
            // 
            // style41
            // 
            style41.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style41.BackColor = SystemColors.Window;
            style41.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular,
                                GraphicsUnit.Point, ((byte)(0)));
            style41.ForeColor = SystemColors.ControlText;
            style41.SelectionBackColor = SystemColors.Highlight;
            style41.SelectionForeColor = SystemColors.HighlightText;
            style41.WrapMode = DataGridViewTriState.False;
            // 
            // style42
            // 
            style42.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style42.BackColor = SystemColors.Control;
            style42.Font = new Font("Microsoft Sans Serif", 8.25f,
                      FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            style42.ForeColor = SystemColors.WindowText;
            style42.SelectionBackColor = SystemColors.Highlight;
            style42.SelectionForeColor = SystemColors.HighlightText;
            style42.WrapMode = DataGridViewTriState.True;
            // 
            // dataGridViewCellStyle6
            // 
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25f,
                 FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            // 
            // style43
            // 
            style43.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style43.BackColor = SystemColors.Control;
            style43.Font = new Font("Microsoft Sans Serif", 8.25f,
                     FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            style43.ForeColor = SystemColors.WindowText;
            style43.SelectionBackColor = SystemColors.Highlight;
            style43.SelectionForeColor = SystemColors.HighlightText;
            style43.WrapMode = DataGridViewTriState.True;
            // 
            // style44
            // 
            style44.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style44.BackColor = SystemColors.Window;
            style44.Font = new Font("Microsoft Sans Serif", 8.25f,
                  FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            style44.ForeColor = SystemColors.ControlText;
            style44.SelectionBackColor = SystemColors.Highlight;
            style44.SelectionForeColor = SystemColors.HighlightText;
            style44.WrapMode = DataGridViewTriState.False;
            // 
            // Weekday1
            // 
            this.Weekday1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Weekday1.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.Weekday1.Name = "Weekday1";
            this.Weekday1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Weekday1.HeaderText = "Mon";
            this.Weekday1.Width = 85;
            // 
            // Weekday2
            // 
            this.Weekday2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Weekday2.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.Weekday2, "Weekday2");
            this.Weekday2.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Weekday2.HeaderText = "Tues";
            this.Weekday2.Width = 85;
            // 
            // Weekday3
            // 
            this.Weekday3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Weekday3.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.Weekday3, "Weekday3");
            this.Weekday3.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Weekday3.HeaderText = "Wed";
            this.Weekday3.Width = 85;
            // 
            // Weekday4
            // 
            this.Weekday4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Weekday4.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.Weekday4, "Weekday4");
            this.Weekday4.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Weekday4.HeaderText = "Thur";
            this.Weekday4.Width = 85;
            // 
            // Weekday5
            // 
            this.Weekday5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Weekday5.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            resources.ApplyResources(this.Weekday5, "Weekday5");
            this.Weekday5.Name = "Weekday5";
            this.Weekday5.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Weekday5.HeaderText = "Fri";
            this.Weekday5.Width = 85;
            // 
            // WeekdayPctSeasonal
            // 
            this.WeekdayPctSeasonal.MaxInputLength = 6;
            this.WeekdayPctSeasonal.Name = "WeekdayPctSeasonal";
            this.WeekdayPctSeasonal.Resizable = DataGridViewTriState.True;
            this.WeekdayPctSeasonal.HeaderText = "% Seasonal";
            this.WeekdayPctSeasonal.Width = 85;
            // 
            // Weekend1
            // 
            this.Weekend1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Weekend1.DefaultCellStyle = style38;
            this.Weekend1.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.Weekend1.Name = "Weekend1";
            this.Weekend1.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Weekend1.HeaderText = "Sat";
            this.Weekend1.Width = 85;
            // 
            // Weekend2
            // 
            this.Weekend2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.Weekend2.DefaultCellStyle = style39;
            this.Weekend2.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.Weekend2.Name = "Weekend2";
            this.Weekend2.HeaderText = "Sun";
            this.Weekend2.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Weekend2.Width = 85;
            // 
            // WeekendPctSeasonal
            // 
            this.WeekendPctSeasonal.DefaultCellStyle = style40;
            this.WeekendPctSeasonal.MaxInputLength = 6;
            this.WeekendPctSeasonal.Name = "WeekendPctSeasonal";
            this.WeekendPctSeasonal.Resizable = DataGridViewTriState.True;
            this.WeekendPctSeasonal.HeaderText = "% Seasonal";
            this.WeekendPctSeasonal.Width = 85;
            // 
            // LoadMonthIndex
            // 
            this.LoadMonthIndex.Name = "LoadMonthIndex";
            this.LoadMonthIndex.HeaderText = "LoadMonthIndex";
            this.LoadMonthIndex.HeaderText = "Month";
            this.LoadMonthIndex.Visible = false;
            //
            // gridSingleYear
            //
            this.gridSingleYear.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridSingleYear.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSingleYear.Location = new Point(7, 7);
            this.gridSingleYear.Name = "gridSingleYear";
            this.gridSingleYear.Size = new Size(692, 259);
            this.gridSingleYear.TabIndex = 0;
            this.gridSingleYear.AllowUserToAddRows = false;
            this.gridSingleYear.AllowUserToDeleteRows = false;
            this.gridSingleYear.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridSingleYear.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridSingleYear.DefaultCellStyle = style41;
            this.gridSingleYear.Columns.AddRange(
                new DataGridViewColumn[] { LoadMonth, Weekday1, Weekday2,
                                           Weekday3, Weekday4, Weekday5,
                                           WeekdayPctSeasonal, Weekend1,
                                           Weekend2, WeekendPctSeasonal,
                                           LoadMonthIndex });
            this.gridSingleYear.CellValueChanged += new DataGridViewCellEventHandler(this.gridSingleYear_CellValueChanged);
            this.gridSingleYear.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.gridSingleYear_CellBeginEdit);
            this.gridSingleYear.SortCompare += new DataGridViewSortCompareEventHandler(this.gridSingleYear_SortCompare);
            this.gridSingleYear.CellLeave += new DataGridViewCellEventHandler(this.gridSingleYear_CellLeave);
            this.gridSingleYear.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gridSingleYear_CellFormatting);
            this.gridSingleYear.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridSingleYear_CellValidating);
            this.gridSingleYear.CellEndEdit += new DataGridViewCellEventHandler(this.gridSingleYear_CellEndEdit);
            this.gridSingleYear.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridSingleYear_EditingControlShowing);
            this.gridSingleYear.DataError += new DataGridViewDataErrorEventHandler(this.gridSingleYear_DataError);
            this.gridSingleYear.CellEnter += new DataGridViewCellEventHandler(this.gridSingleYear_CellEnter);
            //
            // gridComposite
            //
            this.gridComposite.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.gridComposite.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridComposite.Location = new Point(7, 7);
            this.gridComposite.Name = "gridComposite";
            this.gridComposite.Size = new Size(692, 259);
            this.gridComposite.TabIndex = 0;
            this.gridComposite.AllowUserToAddRows = false;
            this.gridComposite.AllowUserToDeleteRows = false;
            this.gridComposite.ColumnHeadersDefaultCellStyle = defaultCellStyle;
            this.gridComposite.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridComposite.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridComposite.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.gridSector_RowPostPaint);
            this.gridComposite.CellValueChanged += new DataGridViewCellEventHandler(this.gridComposite_CellValueChanged);
            this.gridComposite.DataError += new DataGridViewDataErrorEventHandler(this.gridSector_DataError);
            this.gridComposite.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gridComposite_CellFormatting);
            this.gridComposite.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridComposite_EditControlShowing);
            //
            // gridComposite.Columns.cbSector
            //
            this.gridComposite.Columns.AddRange(new DataGridViewColumn[] { cbSector, txtDistribution });
            this.cbSector.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.cbSector.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.cbSector.Name = "cbSector";
            this.cbSector.SortMode = DataGridViewColumnSortMode.Automatic;
            this.cbSector.HeaderText = "Sector";
            // 
            // gridComposite.Columns.txtDistribution
            // 
            this.txtDistribution.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.txtDistribution.Name = "txtDistribution";
            this.txtDistribution.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.txtDistribution.HeaderText = "% Distribution";
            this.txtDistribution.MaxInputLength = 3;
            //
            // btnPlot
            //
            this.btnPlot.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPlot.Location = new Point(745, 513);
            this.btnPlot.Name = "btnPlot";
            this.btnPlot.Size = new Size(75, 23);
            this.btnPlot.TabIndex = 5;
            this.btnPlot.Text = "Plot >>";
            this.btnPlot.UseVisualStyleBackColor = true;
            this.btnPlot.Click += new EventHandler(this.btnPlot_Click);
            //
            // btnPasteProfile
            //
            this.btnPasteProfile.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnPasteProfile.Location = new Point(745, 459);
            this.btnPasteProfile.Name = "btnPasteProfile";
            this.btnPasteProfile.Size = new Size(75, 23);
            this.btnPasteProfile.TabIndex = 7;
            this.btnPasteProfile.Text = "Paste";
            this.btnPasteProfile.UseVisualStyleBackColor = true;
            this.btnPasteProfile.Click += new EventHandler(this.btnPasteProfile_Click);
            //
            // btnCopyProfile
            //
            this.btnCopyProfile.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCopyProfile.Location = new Point(745, 430);
            this.btnCopyProfile.Name = "btnCopyProfile";
            this.btnCopyProfile.Size = new Size(75, 23);
            this.btnCopyProfile.TabIndex = 6;
            this.btnCopyProfile.Text = "Copy";
            this.btnCopyProfile.UseVisualStyleBackColor = true;
            this.btnCopyProfile.Click += new EventHandler(this.btnCopyProfile_Click);
            //
            // gbTypes
            //
            this.gbTypes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gbTypes.Controls.Add(this.btnDeleteTypes);
            this.gbTypes.Controls.Add(this.gridTypes);
            this.gbTypes.Controls.Add(this.btnNewTypes);
            this.gbTypes.Location = new Point(6, 6);
            this.gbTypes.Name = "gbTypes";
            this.gbTypes.Size = new Size(459, 261);
            this.gbTypes.TabIndex = 1;
            this.gbTypes.TabStop = false;
            this.gbTypes.Text = "Growth Curves";
            //
            // btnDeleteTypes
            //
            this.btnDeleteTypes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnDeleteTypes.Location = new Point(89, 232);
            this.btnDeleteTypes.Name = "btnDeleteTypes";
            this.btnDeleteTypes.Size = new Size(75, 23);
            this.btnDeleteTypes.TabIndex = 2;
            this.btnDeleteTypes.Text = "Delete";
            this.btnDeleteTypes.UseVisualStyleBackColor = true;
            this.btnDeleteTypes.Click += new EventHandler(this.btnDelete_Click);
            //
            // btnNewTypes
            //
            this.btnNewTypes.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnNewTypes.Location = new Point(7, 232);
            this.btnNewTypes.Name = "btnNewTypes";
            this.btnNewTypes.Size = new Size(75, 23);
            this.btnNewTypes.TabIndex = 1;
            this.btnNewTypes.Text = "New";
            this.btnNewTypes.UseVisualStyleBackColor = true;
            this.btnNewTypes.Click += new EventHandler(this.btnNewTypes_Click);
            //
            // gridTypes
            //
            this.gridTypes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridTypes.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridTypes.Location = new Point(7, 13);
            this.gridTypes.Name = "gridTypes";
            this.gridTypes.Size = new Size(446, 212);
            this.gridTypes.TabIndex = 0;
            this.gridTypes.Columns.AddRange(new DataGridViewColumn[] { TypesId, TypesDescription });
            this.gridTypes.RowHeadersVisible = false;
            this.gridTypes.ColumnHeadersDefaultCellStyle = defaultCellStyle;
            this.gridTypes.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridTypes.AllowUserToAddRows = false;
            this.gridTypes.AllowUserToDeleteRows = false;
            this.gridTypes.MultiSelect = false;
            this.gridTypes.CellValueChanged += new DataGridViewCellEventHandler(this.gridTypes_CellValueChanged);            
            this.gridTypes.RowEnter += new DataGridViewCellEventHandler(this.gridTypes_RowEnter);
            this.gridTypes.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridTypes_CellValidating);
            this.gridTypes.CellClick += new DataGridViewCellEventHandler(this.gridTypes_CellClick);
            this.gridTypes.DataError += new DataGridViewDataErrorEventHandler(this.gridTypes_DataError);
            this.gridTypes.SelectionChanged += new EventHandler(this.gridTypes_SelectionChanged);
            //
            // gbBehavior
            //
            this.gbBehavior.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.gbBehavior.Controls.Add(this.txtEntries);
            this.gbBehavior.Controls.Add(this.btnDeleteYear);
            this.gbBehavior.Controls.Add(this.btnInsertItems);
            this.gbBehavior.Controls.Add(this.chkSameValue);
            this.gbBehavior.Controls.Add(this.gridYearFactor);
            this.gbBehavior.Location = new Point(471, 6);
            this.gbBehavior.Name = "gbBehavior";
            this.gbBehavior.Size = new Size(250, 261);
            this.gbBehavior.TabIndex = 5;
            this.gbBehavior.TabStop = false;
            this.gbBehavior.Text = "Growth Curve Definition";
            //
            // txtEntries
            //
            this.txtEntries.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.txtEntries.Location = new Point(193, 205);
            this.txtEntries.Name = "txtEntries";
            this.txtEntries.Size = new Size(24, 20);
            this.txtEntries.TabIndex = 6;
            this.txtEntries.MaxLength = 2;
            this.txtEntries.TextChanged += new EventHandler(this.txtEntries_TextChanged);
            //
            // btnDeleteYear
            //
            this.btnDeleteYear.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnDeleteYear.Location = new Point(112, 232);
            this.btnDeleteYear.Name = "btnDeleteYear";
            this.btnDeleteYear.Size = new Size(75, 23);
            this.btnDeleteYear.TabIndex = 5;
            this.btnDeleteYear.Text = "Delete";
            this.btnDeleteYear.UseVisualStyleBackColor = true;
            this.btnDeleteYear.Click += new EventHandler(this.btnDeleteYear_Click);
            //
            // btnInsertItems
            //
            this.btnInsertItems.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnInsertItems.Location = new Point(112, 203);
            this.btnInsertItems.Name = "btnInsertItems";
            this.btnInsertItems.Size = new Size(75, 23);
            this.btnInsertItems.TabIndex = 4;
            this.btnInsertItems.Text = "Insert";
            this.btnInsertItems.UseVisualStyleBackColor = true;
            this.btnInsertItems.Click += new EventHandler(this.btnInsertItems_Click);
            //
            // btnInsert1Item
            //
            this.btnInsert1Item.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnInsert1Item.Location = new Point(109, 152);
            this.btnInsert1Item.Name = "btnInsert1Item";
            this.btnInsert1Item.Size = new Size(75, 23);
            this.btnInsert1Item.TabIndex = 3;
            this.btnInsert1Item.Text = "Insert 1 item";
            this.btnInsert1Item.UseVisualStyleBackColor = true;
            this.btnInsert1Item.Click += new EventHandler(this.btnInsert1Item_Click);
            //
            // chkSameValue
            //
            this.chkSameValue.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.chkSameValue.AutoSize = false;
            this.chkSameValue.Location = new Point(112, 157);
            this.chkSameValue.Name = "chkSameValue";
            this.chkSameValue.Size = new Size(130, 34);
            this.chkSameValue.TabIndex = 2;
            this.chkSameValue.Text = "Same values for P and Q scaling";
            this.chkSameValue.UseVisualStyleBackColor = true;
            this.chkSameValue.Click += new EventHandler(this.chkSameValue_Click);
            //
            // gridYearFactor
            //
            this.gridYearFactor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.gridYearFactor.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridYearFactor.Location = new Point(7, 20);
            this.gridYearFactor.Name = "gridYearFactor";
            this.gridYearFactor.Size = new Size(102, 235);
            this.gridYearFactor.TabIndex = 0;
            this.gridYearFactor.AllowUserToAddRows = false;
            this.gridYearFactor.AllowUserToDeleteRows = false;
            this.gridYearFactor.MultiSelect = true;
            this.gridYearFactor.RowHeadersVisible = false;
            this.gridYearFactor.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.gridYearFactor.Columns.AddRange(new DataGridViewColumn[] { txtYear, factorValue });
            this.gridYearFactor.CellValueChanged += new DataGridViewCellEventHandler(this.gridYear_CellValueChanged);            
            this.gridYearFactor.CellEndEdit += new DataGridViewCellEventHandler(this.gridYear_CellEndEdit);
            this.gridYearFactor.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridYear_CellValidating);
            this.gridYearFactor.SelectionChanged += new EventHandler(this.gridYear_MultiSelectChanged);
            this.gridYearFactor.CellEnter += new DataGridViewCellEventHandler(this.gridYear_CellEntered);
            this.gridYearFactor.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridYearFactor_EditControlShowing);
            // 
            // WeatherMonth
            // 
            this.WeatherMonth.DefaultCellStyle = dataGridViewCellStyle5;
            this.WeatherMonth.MaxInputLength = 30;
            this.WeatherMonth.Name = "WeatherMonth";
            this.WeatherMonth.ReadOnly = true;
            this.WeatherMonth.HeaderText = "Month";
            this.WeatherMonth.Width = 50;
            // 
            // gridWeather.Columns.TemperaturePattern
            // 
            this.TemperaturePattern.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.TemperaturePattern.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.TemperaturePattern.Name = "TemperaturePattern";
            this.TemperaturePattern.SortMode = DataGridViewColumnSortMode.Automatic;
            this.TemperaturePattern.HeaderText = "Temperature";
            // 
            // gridWeather.Columns.HumidityPattern
            // 
            this.HumidityPattern.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.HumidityPattern.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            this.HumidityPattern.Name = "HumidityPattern";
            this.HumidityPattern.SortMode = DataGridViewColumnSortMode.Automatic;
            this.HumidityPattern.HeaderText = "Relative Humidity";
            // 
            // gridWeather.Columns.WeatherPctSeasonal
            // 
            this.WeatherPctSeasonal.MaxInputLength = 6;
            this.WeatherPctSeasonal.Name = "WeatherPctSeasonal";
            this.WeatherPctSeasonal.Resizable = DataGridViewTriState.True;
            this.WeatherPctSeasonal.Width = 85;
            this.WeatherPctSeasonal.HeaderText = "% Seasonal";
            // 
            // gridWeather.Columns.WeatherMonthIndex
            // 
            this.WeatherMonthIndex.MaxInputLength = 10;
            this.WeatherMonthIndex.Name = "WeatherMonthIndex";
            this.WeatherMonthIndex.Visible = false;
            //
            // gridWeather
            //
            this.gridWeather.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridWeather.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridWeather.Location = new Point(7, 7);
            this.gridWeather.Name = "gridWeather";
            this.gridWeather.Size = new Size(692, 259);
            this.gridWeather.TabIndex = 0;
            this.gridWeather.AllowUserToAddRows = false;
            this.gridWeather.AllowUserToDeleteRows = false;
            this.gridWeather.ColumnHeadersDefaultCellStyle = style42;
            this.gridWeather.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridWeather.Columns.AddRange(new DataGridViewColumn[] { WeatherMonth, TemperaturePattern,
                                                      HumidityPattern,
                                                      WeatherPctSeasonal,
                                                      WeatherMonthIndex });
            this.gridWeather.DefaultCellStyle = dataGridViewCellStyle6;
            this.gridWeather.MultiSelect = false;
            this.gridWeather.CellValueChanged += new DataGridViewCellEventHandler(this.gridWeather_CellValueChanged);
            this.gridWeather.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.gridWeather_CellBeginEdit);
            this.gridWeather.SortCompare += new DataGridViewSortCompareEventHandler(this.gridWeather_SortCompare);
            this.gridWeather.CellLeave += new DataGridViewCellEventHandler(this.gridWeather_CellLeave);
            this.gridWeather.CellFormatting += new DataGridViewCellFormattingEventHandler(this.gridWeather_CellFormatting);
            this.gridWeather.CellValidating += new DataGridViewCellValidatingEventHandler(this.gridWeather_CellValidating);
            this.gridWeather.CellEndEdit += new DataGridViewCellEventHandler(this.gridWeather_CellEndEdit);
            this.gridWeather.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridWeather_EditingControlShowing);
            this.gridWeather.DataError += new DataGridViewDataErrorEventHandler(this.gridWeather_DataError);
            this.gridWeather.CellEnter += new DataGridViewCellEventHandler(this.gridWeather_CellEnter);
            //
            // gridHolidays
            //
            this.gridHolidays.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridHolidays.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridHolidays.Location = new Point(7, 7);
            this.gridHolidays.Name = "gridHolidays";
            this.gridHolidays.Size = new Size(692, 259);
            this.gridHolidays.TabIndex = 0;
            this.gridHolidays.ColumnHeadersDefaultCellStyle = style43;
            this.gridHolidays.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridHolidays.Columns.AddRange(new DataGridViewColumn[] {
                HolidayName,HolidayDateString,HolidayPattern,HolidayDateTime,HolidayArrayIndex
            });
            this.gridHolidays.DefaultCellStyle = style44;
            this.gridHolidays.MultiSelect = false;
            this.gridHolidays.CellValueChanged += new DataGridViewCellEventHandler(this.gridHolidays_CellValueChanged);
            this.gridHolidays.UserDeletingRow += new DataGridViewRowCancelEventHandler(this.gridHolidays_UserDeletingRow);
            this.gridHolidays.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.gridHolidays_CellBeginEdit);
            this.gridHolidays.SortCompare += new DataGridViewSortCompareEventHandler(this.gridHolidays_SortCompare);
            this.gridHolidays.CellLeave += new DataGridViewCellEventHandler(this.gridHolidays_CellLeave);
            this.gridHolidays.RowEnter += new DataGridViewCellEventHandler(this.gridHolidays_RowEnter);
            this.gridHolidays.DefaultValuesNeeded += new DataGridViewRowEventHandler(this.gridHolidays_DefaultValuesNeeded);
            this.gridHolidays.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.gridHolidays_EditingControlShowing);
            this.gridHolidays.DataError += new DataGridViewDataErrorEventHandler(this.gridHolidays_DataError);
            this.gridHolidays.CellEnter += new DataGridViewCellEventHandler(this.gridHolidays_CellEnter);
            // 
            // colOutageMinutes
            // 
            this.colOutageMinutes.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colOutageMinutes, "colOutageMinutes");
            this.colOutageMinutes.MaxInputLength = 30;
            this.colOutageMinutes.Name = "colOutageMinutes";
            this.colOutageMinutes.ReadOnly = true;
            this.colOutageMinutes.HeaderText = "Minutes";
            // 
            // colOutageCost
            // 
            this.colOutageCost.DefaultCellStyle = dataGridViewCellStyle5;
            resources.ApplyResources(this.colOutageCost, "colOutageCost");
            this.colOutageCost.MaxInputLength = 30;
            this.colOutageCost.Name = "colOutageMinutes";
            this.colOutageCost.ReadOnly = true;
            this.colOutageCost.HeaderText = "Cost ($/kW)";
            //
            // gridInterruption
            //
            this.gridInterruption.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridInterruption.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridInterruption.Location = new Point(7, 7);
            this.gridInterruption.Name = "gridInterruption";
            this.gridInterruption.Size = new Size(692, 259);
            this.gridInterruption.TabIndex = 0;
            this.gridInterruption.ColumnHeadersDefaultCellStyle = style43;
            this.gridInterruption.DefaultCellStyle = style44;
            this.gridInterruption.MultiSelect = false;
            this.gridInterruption.Columns.AddRange(new DataGridViewColumn[] { colOutageMinutes, colOutageCost });
            //
            // gridExternalData
            //
            this.gridExternalData.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.gridExternalData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridExternalData.Location = new Point(7, 7);
            this.gridExternalData.Name = "gridExternalData";
            this.gridExternalData.Size = new Size(692, 259);
            this.gridExternalData.TabIndex = 0;
            this.gridExternalData.AllowUserToAddRows = false;
            this.gridExternalData.AllowUserToDeleteRows = false;
            this.gridExternalData.ColumnHeadersDefaultCellStyle = style42;
            this.gridExternalData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridExternalData.Columns.AddRange(new DataGridViewColumn[] {
                externalDate,
                externalTime,
                externalMW,
                externalMvar,
                externalRH,
                externalTemp,
                externalGenMW,
                externalGenMvar});
            this.gridExternalData.DefaultCellStyle = dataGridViewCellStyle6;
            this.gridExternalData.MultiSelect = false;
            // 
            // gridExternalData.Columns.externalDate
            // 
            this.externalDate.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.externalDate.MaxInputLength = 10;
            this.externalDate.Name = "externalDate";
            this.externalDate.HeaderText = "Date";
            // 
            // gridExternalData.Columns.externalTime
            // 
            this.externalTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.externalTime.MaxInputLength = 5;
            this.externalTime.Name = "externalTime";
            this.externalTime.HeaderText = "Time";
            // 
            // gridExternalData.Columns.externalMW
            // 
            this.externalMW.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.externalMW.MaxInputLength = 5;
            this.externalMW.Name = "externalMW";
            this.externalMW.HeaderText = "MW";
            // 
            // externalMvar
            // 
            this.externalMvar.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.externalMvar.MaxInputLength = 5;
            this.externalMvar.Name = "externalMvar";
            this.externalMvar.HeaderText = "MVar";
            // 
            // externalRH
            // 
            this.externalRH.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.externalRH.MaxInputLength = 5;
            this.externalRH.Name = "externalRH";
            this.externalRH.HeaderText = "RH";
            // 
            // externalTemp
            // 
            this.externalTemp.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.externalTemp.MaxInputLength = 5;
            this.externalTemp.Name = "externalTemp";
            this.externalTemp.HeaderText = "Temperature";
            // 
            // externalGenMW
            // 
            this.externalGenMW.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.externalGenMW.MaxInputLength = 5;
            this.externalGenMW.Name = "externalGenMW";
            this.externalGenMW.HeaderText = "MW";
            // 
            // externalGenMvar
            // 
            this.externalGenMvar.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.externalGenMvar.MaxInputLength = 5;
            this.externalGenMvar.Name = "externalGenMvar";
            this.externalGenMvar.HeaderText = "MW";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.Location = new Point(745, 552);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new Point(664, 553);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 9;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btnHelp
            //
            this.btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnHelp.Location = new Point(583, 553);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(75, 23);
            this.btnHelp.TabIndex = 10;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Visible = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            //
            // Form
            //
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(832, 588);
            this.Controls.Add(this.btnPasteProfile);
            this.Controls.Add(this.btnCopyProfile);
            this.Controls.Add(this.btnPlot);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.btnExportAll);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.gbProfile);
            this.Controls.Add(this.gbSector);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProfileLibraryEditorEx";
            this.Text = "Sector Library";
            this.ShowIcon = false;
            this.FormClosing += new FormClosingEventHandler(this.ProfileLibraryEditor_FormClosing);
            this.gbSector.ResumeLayout(false);
            (this.gridSector as System.ComponentModel.ISupportInitialize).EndInit();
            this.gbProfile.ResumeLayout(false);
            this.tabProfile.ResumeLayout(false);
            this.tabSingleYear.ResumeLayout(false);
            this.tabMultipleYears.ResumeLayout(false);
            this.tabMultipleYears.PerformLayout();
            this.tabWeather.ResumeLayout(false);
            this.tabHolidays.ResumeLayout(false);
            this.tabInterruption.ResumeLayout(false);
            this.tabExternalData.ResumeLayout(false);
            (this.gridSingleYear as System.ComponentModel.ISupportInitialize).EndInit();
            this.gbTypes.ResumeLayout(false);
            this.gbBehavior.ResumeLayout(false);
            this.gbBehavior.PerformLayout();
            (this.gridYearFactor as System.ComponentModel.ISupportInitialize).EndInit();
            (this.gridWeather as System.ComponentModel.ISupportInitialize).EndInit();
            (this.gridHolidays as System.ComponentModel.ISupportInitialize).EndInit();
            (this.gridInterruption as System.ComponentModel.ISupportInitialize).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Data-type codes. Profile = 1 is the data type ShowCompositeTab requires before offering
        /// a sector as a component.
        /// </summary>
        public enum ProfileDataType
        {
            Undefined = 0,
            Profile = 1,
            ExternalData = 2
        }

        /// <summary>
        /// Sector-type codes. Single = 1 and Composite = 2 match the literal numbers the handlers
        /// compare sector types against.
        /// </summary>
        public enum ProfileType
        {
            Undefined = 0,
            Single = 1,
            Composite = 2
        }
    }
}
