/*
 * Holds one holiday as public fields and turns it into a date: a fixed day, the same month and day
 * each year, or the nth weekday of a month, chosen by m_HolidayType. The recurring kinds always
 * resolve in the current year, so IsActiveToday and HasPassed compare that date with the given day
 * or with today.
 */
using System;

namespace ZentaRa {
    /// <summary>
    /// This class defines one holiday in a managed calendar
    /// </summary>
    public class HolidayEntry {
        #region Members
        /// <summary>
        /// Kind selector: 0 is a one-off date, 1 recurs on m_Month and m_Day every year, and any
        /// other value is decoded as a weekday and occurrence within m_Month.
        /// </summary>
        public uint m_HolidayType;
        public string m_Description;
        /// <summary>
        /// When the XML loader finds no HEYear, HEMonth or HEDay attribute, these defaults give 1
        /// January 1900. m_Year counts only for type 0.
        /// </summary>
        public int m_Year = 1900;
        public int m_Month = 1;
        public int m_Day = 1; 
        
        #endregion

        #region Constructor(s)
        public HolidayEntry() {
        }
        #endregion

        #region public functions

        public DateTime GetDateTime() {
            if (m_HolidayType == 0)
                return SpecificDayHoliday();
            else if (m_HolidayType == 1)
                return AnnualByDateHoliday();
            return NthDayOfMonthHoliday();
        }

        public bool IsActiveToday() {
            DateTime dtNow = DateTime.Today;
            return IsActiveToday(dtNow);
        }

        /// <summary>
        /// Only year, month and day are compared, so the time of day in dt is ignored.
        /// </summary>
        public bool IsActiveToday(DateTime dt) {
            DateTime dtMe = this.GetDateTime();
            DateTime dtNow = dt;
            return (dtMe.Year == dtNow.Year) && (dtMe.Month == dtNow.Month) && (dtMe.Day == dtNow.Day);
        }

        /// <summary>
        /// A holiday falling today counts as not passed.
        /// </summary>
        public bool HasPassed() {
            bool rval = false;
            if (IsActiveToday())
                return rval;

            DateTime dtMe = this.GetDateTime();
            DateTime dtNow = DateTime.Today;
            if (dtMe.Year > dtNow.Year)
                rval = false;
            else if (dtMe.Year < dtNow.Year)
                rval = true;
            else if (dtMe.Month > dtNow.Month)
                rval = false;
            else if (dtMe.Month < dtNow.Month)
                rval = true;
            else if (dtMe.Day < dtNow.Day)
                rval = true;
            else if (dtMe.Day > dtNow.Day)
                rval = false;
            return rval;
        }
        #endregion

        #region Private functions

        private DateTime SpecificDayHoliday() {
            return new DateTime(m_Year, m_Month, m_Day);
        }

        private DateTime AnnualByDateHoliday() {
            return new DateTime(DateTime.Today.Year, m_Month, m_Day);
        }

        private DateTime NthDayOfMonthHoliday() {
            // Bits 1-3 hold weekday + 1, giving 0 = Sunday as in DayOfWeek; bits 4-6 hold
            // occurrence - 1. E.g. type 0x16: weekday (3 - 1) = 2 (Tuesday), occurrence (1 + 1) =
            // 2.
            int dayOfWeek = (int)((m_HolidayType & 0x0000000E) >> 1) - 1;
            int nOccurance = (int)((m_HolidayType & 0x00000070) >> 4) + 1;
            DateTime dateNow = DateTime.Today;
            DateTime dtFirstDayThisMonth = new DateTime(dateNow.Year, m_Month, 1);
            int weekOfFirstDay = (int)dtFirstDayThisMonth.DayOfWeek;
            // Example: the month starts on a Thursday (4) and the second Tuesday (2) is wanted: 7
            // - 4 + 2 + 1 = 6, and 4 > 2 adds 7, giving day 13.
            int applicableDay = (nOccurance - 1) * 7 - weekOfFirstDay + dayOfWeek + 1;
            if (weekOfFirstDay > dayOfWeek)
                applicableDay = applicableDay + 7;
            // Month length is the gap to the next month's first day. An occurrence past it, such
            // as a fifth Friday in a month with four, steps back one week to the last one.
            if (applicableDay > ((dtFirstDayThisMonth.AddMonths(1)) - dtFirstDayThisMonth).Days) {
                applicableDay -= 7;
            }
            return new DateTime(dateNow.Year, m_Month, applicableDay);
        }
        #endregion
    }
}
