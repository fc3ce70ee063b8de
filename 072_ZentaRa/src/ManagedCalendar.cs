/*
 * Turns the XML content of a Calendar record into per-month period end days and seasons, a week
 * start day, a year start month and a list of holidays, and answers date questions from them. The
 * constructor parses the root element's attributes once into private fields, and every later query
 * reads only those fields. Holiday queries go through each HolidayEntry's own date logic. The
 * packing-interval methods turn the end days and the WeekOn and YearIn settings into week,
 * month-period and year boundaries of Local kind. Valid reports the flag of the underlying record.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace ZentaRa
{
    /// <summary>
    /// A calendar with seasons, period end dates and holidays, read from the XML content of a Calendar record.
    /// </summary>
    public class ManagedCalendar {
        #region Members
        /// <summary>
        /// Loaded from the DirtyPage1 and DirtyPage2 attributes and only exposed through NTBV1 and
        /// NTBV2.
        /// </summary>
        private uint m_NeedsToBeVerified1;
        private uint m_NeedsToBeVerified2;
        private uint m_IID;
        private string m_ID;

        /// <summary>
        /// Day of the month on which each month's period ends at 23:59:59. GetDayOfMonthRange and
        /// GetDayOfYearStart build boundaries from these, and an attribute that is left out keeps
        /// 0.
        /// </summary>
        private int m_JanEndDate;
        private int m_FebEndDate;
        private int m_MarEndDate;
        private int m_AprEndDate;
        private int m_MayEndDate;
        private int m_JunEndDate;
        private int m_JulEndDate;
        private int m_AugEndDate;
        private int m_SepEndDate;
        private int m_OctEndDate;
        private int m_NovEndDate;
        private int m_DecEndDate;

        /// <summary>
        /// Season number per month. TheSeasonNowByName maps 1 to 4 to the season names and any
        /// other value, including the default 0, to an empty string.
        /// </summary>
        private int m_JanSeason;
        private int m_FebSeason;
        private int m_MarSeason;
        private int m_AprSeason;
        private int m_MaySeason;
        private int m_JunSeason;
        private int m_JulSeason;
        private int m_AugSeason;
        private int m_SepSeason;
        private int m_OctSeason;
        private int m_NovSeason;
        private int m_DecSeason;

        /// <summary>
        /// WeekOn 0 to 6 stands for Monday to Sunday in GetDayOfWeekStart. YearIn picks the month
        /// whose end day closes the year in GetDayOfYearStart, with 0 meaning December of the
        /// previous calendar year.
        /// </summary>
        private int m_WeekOn;
        private int m_YearIn;

        /// <summary>
        /// Parsed with the invariant culture and exposed only through properties. The constructor
        /// sets both to 0 before loading.
        /// </summary>
        private float m_StartTime;
        private float m_EndTime;

        private int m_MinuteStop;

        private string m_SeasonName1;
        private string m_SeasonName2;
        private string m_SeasonName3;
        private string m_SeasonName4;

        /// <summary>
        /// Filled in HolidayCount index order, with one entry per index even when that index's
        /// attributes are missing.
        /// </summary>
        private List<HolidayEntry> holidays;
        
        /// <summary>
        /// Source record, kept so Valid can report its flag after the content has been parsed.
        /// </summary>
        private Calendar cal;

        #endregion

        #region Properties

        public uint NTBV1
        {
            get { return m_NeedsToBeVerified1; }
        }

        public uint NTBV2
        {
            get { return m_NeedsToBeVerified2; }
        }

        public uint IID
        {
            get { return m_IID; }
        }

        public string ID
        {
            get { return m_ID; }
        }

        public int JanEndDate
        {
            get { return m_JanEndDate; }
        }

        public int FebEndDate
        {
            get { return m_FebEndDate; }
        }

        public int MarEndDate
        {
            get { return m_MarEndDate; }
        }

        public int AprEndDate
        {
            get { return m_AprEndDate; }
        }

        public int MayEndDate
        {
            get { return m_MayEndDate; }
        }

        public int JunEndDate
        {
            get { return m_JunEndDate; }
        }

        public int JulEndDate
        {
            get { return m_JulEndDate; }
        }

        public int AugEndDate
        {
            get { return m_AugEndDate; }
        }

        public int SepEndDate
        {
            get { return m_SepEndDate; }
        }

        public int OctEndDate
        {
            get { return m_OctEndDate; }
        }

        public int NovEndDate
        {
            get { return m_NovEndDate; }
        }

        public int DecEndDate
        {
            get { return m_DecEndDate; }
        }

        public int JanSeason
        {
            get { return m_JanSeason; }
        }

        public int FebSeason
        {
            get { return m_FebSeason; }
        }

        public int MarSeason
        {
            get { return m_MarSeason; }
        }

        public int AprSeason
        {
            get { return m_AprSeason; }
        }

        public int MaySeason
        {
            get { return m_MaySeason; }
        }

        public int JunSeason
        {
            get { return m_JunSeason; }
        }

        public int JulSeason
        {
            get { return m_JulSeason; }
        }

        public int AugSeason
        {
            get { return m_AugSeason; }
        }

        public int SepSeason
        {
            get { return m_SepSeason; }
        }

        public int OctSeason
        {
            get { return m_OctSeason; }
        }

        public int NovSeason
        {
            get { return m_NovSeason; }
        }

        public int DecSeason
        {
            get { return m_DecSeason; }
        }

        public int WeekOn
        {
            get { return m_WeekOn; }
        }

        public int YearIn
        {
            get { return m_YearIn; }
        }

        public float StartTime
        {
            get { return m_StartTime; }
        }

        public float EndTime
        {
            get { return m_EndTime; }
        }

        public int MinuteStop
        {
            get { return m_MinuteStop; }
        }

        public string SeasonName1
        {
            get { return m_SeasonName1; }
        }

        public string SeasonName2
        {
            get { return m_SeasonName2; }
        }

        public string SeasonName3
        {
            get { return m_SeasonName3; }
        }

        public string SeasonName4
        {
            get { return m_SeasonName4; }
        }
 
        #endregion
        /// <summary>
        /// Builds this calendar from the XML content of an ITCalendar record.
        /// </summary>
        public ManagedCalendar(Calendar c) {
            // Parsing happens only here, so later changes to the record's Content do not reach the
            // parsed fields.
            cal = c;
            this.holidays = new List<HolidayEntry>();
            m_StartTime = 0.0f;
            m_EndTime = 0.0f;
            LoadFromXML(c.Content);
        }

        /// <summary>
        /// False without a record. Otherwise it follows the record's flag, which Calendar clears
        /// when a calendar cache refresh event arrives.
        /// </summary>
        public bool Valid() {
            bool rval = false;
            if (this.cal != null) {
                rval = cal.Valid;
            }
            return rval;
        }

        /// <summary>
        /// Descriptions in load order, skipping null or empty ones. Duplicate descriptions are
        /// kept.
        /// </summary>
        public List<string> GetHolidays() {
            List<string> rval = new List<string>();
            foreach (HolidayEntry he in holidays) {
                string hdescr = he.m_Description;
                if (hdescr != null && hdescr.Length > 0) {
                    rval.Add(hdescr);
                }
            }
            return rval;
        }

        /// <summary>
        /// Stops at the first holiday whose resolved date has the same year, month and day as dt.
        /// </summary>
        public bool IsHolidayNow(DateTime dt) {
            foreach (HolidayEntry he in holidays) {
                if (he.IsActiveToday(dt)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same search, but each entry checks itself against DateTime.Today.
        /// </summary>
        public bool IsHolidayNow() {
            foreach (HolidayEntry he in holidays) {
                if (he.IsActiveToday()) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Unset season fields give 0. The switch covers every month DateTime can produce, so
        /// retVal's initial 0 only shows through for unset fields.
        /// </summary>
        public int TheSeasonNow(DateTime dt) {
                DateTime dtNow =dt;
                int monthNow = dtNow.Month;
                int retVal = 0;
                switch (monthNow) {
                    case 1:
                        retVal = m_JanSeason;
                        break;
                    case 2:
                        retVal = m_FebSeason;
                        break;
                    case 3:
                        retVal = m_MarSeason;
                        break;
                    case 4:
                        retVal = m_AprSeason;
                        break;
                    case 5:
                        retVal = m_MaySeason;
                        break;
                    case 6:
                        retVal = m_JunSeason;
                        break;
                    case 7:
                        retVal = m_JulSeason;
                        break;
                    case 8:
                        retVal = m_AugSeason;
                        break;
                    case 9:
                        retVal = m_SepSeason;
                        break;
                    case 10:
                        retVal = m_OctSeason;
                        break;
                    case 11:
                        retVal = m_NovSeason;
                        break;
                    case 12:
                        retVal = m_DecSeason;
                        break;
                }
                return retVal;
        }

        public int TheSeasonNow() {
            DateTime dtNow = DateTime.Today;
            return TheSeasonNow(dtNow);
        }

        /// <summary>
        /// A season number outside 1 to 4 gives an empty string, while a valid season whose name
        /// attribute was missing gives null.
        /// </summary>
        public string TheSeasonNowByName(DateTime dt) {
            int season = TheSeasonNow(dt);
            switch (season) {
                case 1:
                    return SeasonName1;
                case 2:
                    return SeasonName2;
                case 3:
                    return SeasonName3;
                case 4:
                    return SeasonName4;
                default:
                    return "";
            }
        }

        public string TheSeasonNowByName() {
            int season = TheSeasonNow();
            switch (season) {
                case 1:
                    return SeasonName1;
                case 2:
                    return SeasonName2;
                case 3:
                    return SeasonName3;
                case 4:
                    return SeasonName4;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Exact, case-sensitive match on the description, and the first match wins. Null is
        /// returned when nothing matches, which includes a null argument.
        /// </summary>
        public HolidayEntry GetHoliday(string holidayDescr) {
            foreach (HolidayEntry he in holidays) {
                string hdescr = he.m_Description;
                if (hdescr != null && hdescr == holidayDescr) {
                    return he;
                }
            }
            return null;
        }

        #region Packing Intervals
        /// <summary>
        /// WeekOn values outside 0 to 6 keep the Sunday default.
        /// </summary>
        public DateTime GetDayOfWeekStart(DateTime dt) {
            System.DayOfWeek bd = System.DayOfWeek.Sunday;
            switch (this.WeekOn) {
                case 0:
                    bd = DayOfWeek.Monday;
                    break;
                case 1:
                    bd = DayOfWeek.Tuesday;
                    break;
                case 2:
                    bd = DayOfWeek.Wednesday;
                    break;
                case 3:
                    bd = DayOfWeek.Thursday;
                    break;
                case 4:
                    bd = DayOfWeek.Friday;
                    break;
                case 5:
                    bd = DayOfWeek.Saturday;
                    break;
                case 6:
                    bd = DayOfWeek.Sunday;
                    break;
            }
            DateTime dtMe = dt;
            // Walks back at most six days, and a date already on the start weekday stays on that
            // day. Example: WeekOn 0 and a Thursday give the Monday three days earlier.
            while (dtMe.DayOfWeek != bd) {
                dtMe = dtMe.AddDays(-1);
            }
            // The result is midnight of Local kind, whatever the kind or time of dt.
            DateTime rval = new DateTime(dtMe.Year, dtMe.Month, dtMe.Day, 0, 0, 0, DateTimeKind.Local);
            return rval;
        }

        /// <summary>
        /// Finds the month period containing dt. A period runs from one second after the previous
        /// month's end day at 23:59:59 to the current month's end day at 23:59:59. An end day can
        /// fall before dt's calendar day, so the period ending in the following month is tried as
        /// well. A date in neither period gives false and sets both outputs to dt.
        /// </summary>
        public bool GetDayOfMonthRange(DateTime dt, out DateTime bg, out DateTime end) {
            // These placeholders are replaced in every branch below.
            DateTime dStart = DateTime.Now;
            DateTime dEnd = DateTime.Now;
            DateTime dEnd2 = DateTime.Now;

            int[] endDays = new int[13];
            endDays[1] = this.JanEndDate;
            // February's end day 29 becomes 28 outside leap years, judged by dt's own year.
            if (DateTime.IsLeapYear(dt.Year))
                endDays[2] = this.FebEndDate;
            else if (this.FebEndDate == 29)
                endDays[2] = 28;
            else
                endDays[2] = this.FebEndDate;

            endDays[11] = this.NovEndDate;
            endDays[12] = this.DecEndDate;

            // December and January cross the year boundary, so they need only the November,
            // December, January and February end days, each taken with the neighbouring year.
            if (dt.Month == 12) {
                dStart = new DateTime(dt.Year, 11, endDays[11], 23, 59, 59, DateTimeKind.Local);
                dEnd = new DateTime(dt.Year, 12, endDays[12], 23, 59, 59, DateTimeKind.Local);
                dEnd2 = new DateTime(dt.Year + 1, 1, endDays[1], 23, 59, 59, DateTimeKind.Local);
            }
            else if (dt.Month == 1) {
                dStart = new DateTime(dt.Year - 1, 12, endDays[12], 23, 59, 59, DateTimeKind.Local);
                dEnd = new DateTime(dt.Year, 1, endDays[1], 23, 59, 59, DateTimeKind.Local);
                dEnd2 = new DateTime(dt.Year, 2, endDays[2], 23, 59, 59, DateTimeKind.Local);
            }
            else {
                // Other months read the end days of the months on each side of dt's month. Every
                // end day read must be a valid day of its month, or the DateTime constructor
                // throws.
                endDays[0] = 0;
                endDays[3] = this.MarEndDate;
                endDays[4] = this.AprEndDate;
                endDays[5] = this.MayEndDate;
                endDays[6] = this.JunEndDate;
                endDays[7] = this.JulEndDate;
                endDays[8] = this.AugEndDate;
                endDays[9] = this.SepEndDate;
                endDays[10] = this.OctEndDate;

                dStart = new DateTime(dt.Year, dt.Month - 1, endDays[dt.Month - 1], 23, 59, 59, DateTimeKind.Local);
                dEnd = new DateTime(dt.Year, dt.Month, endDays[dt.Month], 23, 59, 59, DateTimeKind.Local);
                dEnd2 = new DateTime(dt.Year, dt.Month + 1, endDays[dt.Month + 1], 23, 59, 59, DateTimeKind.Local);
            }
            // Adding one second turns each 23:59:59 end into the next period's first instant,
            // giving half-open ranges.
            DateTime d1 = dStart.AddSeconds(1.0);
            DateTime d2 = dEnd.AddSeconds(1.0);
            DateTime d3 = dEnd2.AddSeconds(1.0);
            // Example: AprEndDate 25, MayEndDate 24, JunEndDate 26 and dt 28 May. The first range
            // runs from 26 April to 24 May, so dt lands in the second one, 25 May 00:00:00 to 26
            // June 23:59:59.
            if (dt >= d1 && dt < d2) {
                bg = d1;
                end = dEnd;
                return true;
            }
            else if (dt >= d2 && dt < d3) {
                bg = d2;
                end = dEnd2;
                return true;
            }
            else {
                bg = dt;
                end = dt;
                return false;
            }
        }

        /// <summary>
        /// Returns the start of the year containing dt. A year begins the day after the end day of
        /// month YearIn, or of December of the previous calendar year for 0, and the next year
        /// begins twelve months later.
        /// </summary>
        public DateTime GetDayOfYearStart(DateTime dt) {
            // These values are computed before the switch, so YearIn + 1 must be a valid month
            // number, which limits YearIn to 0 to 11. The switch replaces both values for each of
            // those numbers.
            DateTime firstDayOfCalendarYear = new DateTime(dt.Year, this.YearIn + 1, 1, 0, 0, 0, DateTimeKind.Local);
            DateTime firstDayOfNextCalendarYear = new DateTime(dt.Year + 1, this.YearIn + 1, 1, 0, 0, 0, DateTimeKind.Local);
            switch (this.YearIn) {
                case 0:
                    // Example: DecEndDate 25 gives a start of 26 December of the previous year, so
                    // a dt of 28 December reaches the later branch that returns the next start.
                    firstDayOfCalendarYear = new DateTime(dt.Year - 1, 12, DecEndDate, 0, 0, 0, DateTimeKind.Local);
                    firstDayOfCalendarYear = firstDayOfCalendarYear.AddDays(1);
                    firstDayOfNextCalendarYear = firstDayOfCalendarYear.AddYears(1);
                    break;
                case 1:
                    firstDayOfCalendarYear = new DateTime(dt.Year, this.YearIn, JanEndDate, 0, 0, 0, DateTimeKind.Local);
                    firstDayOfCalendarYear = firstDayOfCalendarYear.AddDays(1);
                    firstDayOfNextCalendarYear = firstDayOfCalendarYear.AddYears(1);
                    break;
                case 2:
                    // Same leap-year clamp as in GetDayOfMonthRange, using dt's year.
                    firstDayOfCalendarYear = new DateTime(dt.Year, this.YearIn, (FebEndDate == 29 && !DateTime.IsLeapYear(dt.Year)) ? 28 : FebEndDate, 0, 0, 0, DateTimeKind.Local);
                    firstDayOfCalendarYear = firstDayOfCalendarYear.AddDays(1);
                    firstDayOfNextCalendarYear = firstDayOfCalendarYear.AddYears(1);
                    break;
                case 3:
                    firstDayOfCalendarYear = new DateTime(dt.Year, this.YearIn, MarEndDate, 0, 0, 0, DateTimeKind.Local);
                    firstDayOfCalendarYear = firstDayOfCalendarYear.AddDays(1);
                    firstDayOfNextCalendarYear = firstDayOfCalendarYear.AddYears(1);
                    break;
                case 4:
                    firstDayOfCalendarYear = new DateTime(dt.Year, this.YearIn, AprEndDate, 0, 0, 0, DateTimeKind.Local);
                    firstDayOfCalendarYear = firstDayOfCalendarYear.AddDays(1);
                    firstDayOfNextCalendarYear = firstDayOfCalendarYear.AddYears(1);
                    break;
                case 5:
                    firstDayOfCalendarYear = new DateTime(dt.Year, this.YearIn, MayEndDate, 0, 0, 0, DateTimeKind.Local);
                    firstDayOfCalendarYear = firstDayOfCalendarYear.AddDays(1);
                    firstDayOfNextCalendarYear = firstDayOfCalendarYear.AddYears(1);
                    break;
                case 6:
                    firstDayOfCalendarYear = new DateTime(dt.Year, this.YearIn, JunEndDate, 0, 0, 0, DateTimeKind.Local);
                    firstDayOfCalendarYear = firstDayOfCalendarYear.AddDays(1);
                    firstDayOfNextCalendarYear = firstDayOfCalendarYear.AddYears(1);
                    break;
                case 7:
                    firstDayOfCalendarYear = new DateTime(dt.Year, this.YearIn, JulEndDate, 0, 0, 0, DateTimeKind.Local);
                    firstDayOfCalendarYear = firstDayOfCalendarYear.AddDays(1);
                    firstDayOfNextCalendarYear = firstDayOfCalendarYear.AddYears(1);
                    break;
                case 8:
                    firstDayOfCalendarYear = new DateTime(dt.Year, this.YearIn, AugEndDate, 0, 0, 0, DateTimeKind.Local);
                    firstDayOfCalendarYear = firstDayOfCalendarYear.AddDays(1);
                    firstDayOfNextCalendarYear = firstDayOfCalendarYear.AddYears(1);
                    break;
                case 9:
                    firstDayOfCalendarYear = new DateTime(dt.Year, this.YearIn, SepEndDate, 0, 0, 0, DateTimeKind.Local);
                    firstDayOfCalendarYear = firstDayOfCalendarYear.AddDays(1);
                    firstDayOfNextCalendarYear = firstDayOfCalendarYear.AddYears(1);
                    break;
                case 10:
                    firstDayOfCalendarYear = new DateTime(dt.Year, this.YearIn, OctEndDate, 0, 0, 0, DateTimeKind.Local);
                    firstDayOfCalendarYear = firstDayOfCalendarYear.AddDays(1);
                    firstDayOfNextCalendarYear = firstDayOfCalendarYear.AddYears(1);
                    break;
                case 11:
                    firstDayOfCalendarYear = new DateTime(dt.Year, this.YearIn, NovEndDate, 0, 0, 0, DateTimeKind.Local);
                    firstDayOfCalendarYear = firstDayOfCalendarYear.AddDays(1);
                    firstDayOfNextCalendarYear = firstDayOfCalendarYear.AddYears(1);
                    break;
            }
            // Example: YearIn 3 with MarEndDate 31 starts the year on 1 April. A dt of 10 February
            // falls before that start and gets 1 April of the previous year.
            if (dt >= firstDayOfCalendarYear && dt < firstDayOfNextCalendarYear) {
                return firstDayOfCalendarYear;
            }
            if (dt >= firstDayOfNextCalendarYear) {
                return firstDayOfNextCalendarYear;
            }
            // Dates before the start fall into the year that began twelve months earlier. A date
            // on or after the next start gets the next start.
            return firstDayOfCalendarYear.AddYears(-1);
        }
        #endregion
        #region Private functions


        /// <summary>
        /// Empty content, or the word OVERWRITE in any letter case, leaves every field at its
        /// default.
        /// </summary>
        private void LoadFromXML(string content) {
            if (content.Length < 1 || string.Compare(content, "OVERWRITE", true)==0) {
                return;
            }
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs and entities named in the content are not fetched.
            doc.XmlResolver = null;
            try {
                // Only the root element's attributes are read. Malformed XML is ignored and leaves
                // the defaults in place.
                doc.LoadXml(content);
                XmlElement elem = doc.DocumentElement;
                if (elem == null) { return; }
                XmlAttributeCollection colonies = elem.Attributes;
                if (colonies == null) { return; }
                LoadAttributes(colonies);
            } catch (XmlException) { }
        }

        private void LoadAttributes(XmlAttributeCollection col) {
            // Each helper leaves its field unchanged when the attribute is missing or does not
            // parse, so one bad value does not stop the rest from loading.
            this.LoadUIntAttributeFromXML(col, "DirtyPage1", ref m_NeedsToBeVerified1);
            this.LoadUIntAttributeFromXML(col, "DirtyPage2", ref m_NeedsToBeVerified2);
            this.LoadUIntAttributeFromXML(col, "IID", ref m_IID);
            this.LoadStringAttributeFromXML(col, "ID", ref m_ID);
            this.LoadAttributeFromXML(col, "JanEndDate", ref m_JanEndDate);
            this.LoadAttributeFromXML(col, "FebEndDate", ref m_FebEndDate);
            this.LoadAttributeFromXML(col, "MarEndDate", ref m_MarEndDate);
            this.LoadAttributeFromXML(col, "AprEndDate", ref m_AprEndDate);
            this.LoadAttributeFromXML(col, "MayEndDate", ref m_MayEndDate);
            this.LoadAttributeFromXML(col, "JunEndDate", ref m_JunEndDate);
            this.LoadAttributeFromXML(col, "JulEndDate", ref m_JulEndDate);
            this.LoadAttributeFromXML(col, "AugEndDate", ref m_AugEndDate);
            this.LoadAttributeFromXML(col, "SepEndDate", ref m_SepEndDate);
            this.LoadAttributeFromXML(col, "OctEndDate", ref m_OctEndDate);
            this.LoadAttributeFromXML(col, "NovEndDate", ref m_NovEndDate);
            this.LoadAttributeFromXML(col, "DecEndDate", ref m_DecEndDate);
            this.LoadAttributeFromXML(col, "JanSeason", ref m_JanSeason);
            this.LoadAttributeFromXML(col, "FebSeason", ref m_FebSeason);
            this.LoadAttributeFromXML(col, "MarSeason", ref m_MarSeason);
            this.LoadAttributeFromXML(col, "AprSeason", ref m_AprSeason);
            this.LoadAttributeFromXML(col, "MaySeason", ref m_MaySeason);
            this.LoadAttributeFromXML(col, "JunSeason", ref m_JunSeason);
            this.LoadAttributeFromXML(col, "JulSeason", ref m_JulSeason);
            this.LoadAttributeFromXML(col, "AugSeason", ref m_AugSeason);
            this.LoadAttributeFromXML(col, "SepSeason", ref m_SepSeason);
            this.LoadAttributeFromXML(col, "OctSeason", ref m_OctSeason);
            this.LoadAttributeFromXML(col, "NovSeason", ref m_NovSeason);
            this.LoadAttributeFromXML(col, "DecSeason", ref m_DecSeason);
            this.LoadAttributeFromXML(col, "WeekOn", ref m_WeekOn);
            this.LoadAttributeFromXML(col, "YearIn", ref m_YearIn);
            this.LoadSingleAttributeFromXML(col, "StartTime", ref m_StartTime);
            this.LoadSingleAttributeFromXML(col, "EndTime", ref m_EndTime);
            this.LoadAttributeFromXML(col, "MinuteStop", ref m_MinuteStop);
            this.LoadStringAttributeFromXML(col, "SeasonName1", ref m_SeasonName1);
            this.LoadStringAttributeFromXML(col, "SeasonName2", ref m_SeasonName2);
            this.LoadStringAttributeFromXML(col, "SeasonName3", ref m_SeasonName3);
            this.LoadStringAttributeFromXML(col, "SeasonName4", ref m_SeasonName4);
            this.LoadHolidaysFromXML(col);
        }


        /// <summary>
        /// Attribute names are matched case-sensitively. Parsing uses the current culture, and
        /// format or overflow failures are swallowed, as is empty text.
        /// </summary>
        private void LoadAttributeFromXML(XmlAttributeCollection col, string key, ref int var) {
            try {
                XmlNode n = col[key];
                if (n != null && n.Value != null) {
                    Int32 tmp = Int32.Parse(n.Value);
                    var = (int)tmp;
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Negative or non-numeric text fails to parse and leaves the field as it was.
        /// </summary>
        private void LoadUIntAttributeFromXML(XmlAttributeCollection col, string key, ref uint var) {
            try {
                XmlNode n = col[key];
                if (n != null && n.Value != null) {
                    uint tmp = UInt32.Parse(n.Value);
                    var = (uint)tmp;
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// The invariant culture makes a value such as 1.5 parse the same under any regional
        /// setting.
        /// </summary>
        private void LoadSingleAttributeFromXML(XmlAttributeCollection col, string key, ref float var) {
            try {
                XmlNode n = col[key];
                if (n != null && n.Value != null) {
                    float tmp = Single.Parse(n.Value, System.Globalization.CultureInfo.InvariantCulture);
                    var = (float)tmp;
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Unlike the numeric helpers, an empty attribute value is copied in as an empty string.
        /// </summary>
        private void LoadStringAttributeFromXML(XmlAttributeCollection col, string key, ref string var) {
            try {
                XmlNode n = col[key];
                if (n != null && n.Value != null) {
                    var = n.Value;
                }
            } catch (Exception) {
            }
        }

        /// <summary>
        /// Attribute names carry the index as a suffix, so index 0 reads HEDay0, HEMonth0, HEYear0,
        /// HEType0 and HEDescription0. Missing ones keep the HolidayEntry defaults.
        /// </summary>
        private void LoadHolidayFromXML(XmlAttributeCollection col, int count) {
            string day = String.Format("HEDay{0}", count);
            string month = String.Format("HEMonth{0}", count);
            string year = String.Format("HEYear{0}", count);
            string type = String.Format("HEType{0}", count);
            string desc = String.Format("HEDescription{0}", count);
            HolidayEntry he = new HolidayEntry();
            this.LoadStringAttributeFromXML(col, desc, ref he.m_Description);
            this.LoadUIntAttributeFromXML(col, type, ref he.m_HolidayType);
            this.LoadAttributeFromXML(col, day, ref he.m_Day);
            this.LoadAttributeFromXML(col, month, ref he.m_Month);
            this.LoadAttributeFromXML(col, year, ref he.m_Year);
            // The entry is added whether or not any of its attributes were found.
            this.holidays.Add(he);
        }

        private void LoadHolidaysFromXML(XmlAttributeCollection col) {
            int count = 0;
            // A missing or unparsable HolidayCount stays 0 and loads no holidays. Indices run from
            // 0 to count minus 1.
            LoadAttributeFromXML(col, "HolidayCount", ref count);
            if (count > 0) {
                for (int i = 0; i < count; ++i) {
                    this.LoadHolidayFromXML(col, i);
                }
            }
        }
        #endregion
    }
}
