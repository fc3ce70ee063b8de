/*
 * Derives a date-time window from a database name by reading the digits that follow its leading
 * non-digit text as a date of 8, 6, 5 or 4 digits. Assigning DatabaseName, directly or through the
 * string constructor, sets StartTime, EndTime and Initialized. Names that match no pattern leave
 * all three as they were.
 */
using System;

namespace PeldaNia
{
    public class DataBaseItem
    {
        /// <summary>
        /// Set of digit characters used to find where the date suffix begins.
        /// </summary>
        private static readonly char[] s_digits = "01234567890".ToCharArray();
        private string m_databaseName;
        /// <summary>
        /// Becomes true once a name yields a window; a later name that does not match leaves it
        /// true.
        /// </summary>
        private bool m_initialized;

        // Start and End times
        public DateTime StartTime;
        public DateTime EndTime;

        public bool Initialized
        {
            get { return m_initialized; }
        }

        public DataBaseItem()
        {
            m_databaseName = null;
            m_initialized = false;
            StartTime = EndTime = DateTime.Now;
        }

        public DataBaseItem(string dbName)
        {
            m_databaseName = null;
            m_initialized = false;
            StartTime = EndTime = DateTime.Now;
            // Runs the setter after the defaults, so a parsed window replaces the current-time
            // values.
            DatabaseName = dbName;
        }

        public string DatabaseName
        {
            get { return m_databaseName; }
            set
            {
                m_databaseName = value;
                if (!string.IsNullOrEmpty(m_databaseName))
                {
                    int index = m_databaseName.IndexOfAny(s_digits);
                    // A digit at position 0 gives index 0 and is skipped, so the name needs a
                    // non-digit prefix; everything from the first digit to the end must parse, so
                    // "Hist1999a" fails TryParse.
                    if (index > 0)
                    {
                        string yearStr = m_databaseName.Substring(index);
                        int yearInt = 0;
                        if (Int32.TryParse(yearStr, out yearInt))
                        {
                            // 19990924
                            if (yearInt > 19000000 && yearInt < 30000000)
                            {
                                // For "Hist19990924" this gives year 1999, month 9, day 24, and
                                // the window runs from day 23 at 10:00 to day 25 at 13:59:59.999,
                                // which is 14 hours beyond each end of the day. An impossible
                                // month or day makes the DateTime constructor throw
                                // ArgumentOutOfRangeException.
                                int year = yearInt / 10000;
                                int month = (yearInt / 100) % 100;
                                int day = yearInt % 100;

                                StartTime = new DateTime(year, month, day, 0, 0, 0, 0).AddHours(-14.0);
                                EndTime = new DateTime(year, month, day, 23, 59, 59, 999).AddHours(14.0);
                                m_initialized = true;
                            }
                            // 199909
                            else if (yearInt > 190000 && yearInt < 300000)
                            {
                                // "Hist199909" gives year 1999, month 9, and the window covers the
                                // whole month plus 14 hours on each side; a month of 0 or above 12
                                // throws.
                                int year = yearInt / 100;
                                int month = yearInt % 100;

                                StartTime = new DateTime(year, month, 1, 0, 0, 0, 0).AddHours(-14.0);
                                EndTime = new DateTime(year, month, 1, 0, 0, 0, 0).AddMonths(1).AddHours(14.0);
                                m_initialized = true;
                            }
                            // 19991
                            else if (yearInt > 19000 && yearInt < 30000)
                            {
                                // A single trailing digit is the month, so only months 1 to 9 fit
                                // this form; "Hist19990" gives month 0 and throws.
                                int year = yearInt / 10;
                                int month = yearInt % 10;

                                StartTime = new DateTime(year, month, 1, 0, 0, 0, 0).AddHours(-14.0);
                                EndTime = new DateTime(year, month, 1, 0, 0, 0, 0).AddMonths(1).AddHours(14.0);
                                m_initialized = true;
                            }
                            // 1999
                            else if (yearInt > 1900 && yearInt < 3000)
                            {
                                int year = yearInt;

                                StartTime = new DateTime(year, 1, 1, 0, 0, 0, 0).AddHours(-14.0);
                                // The end is written directly as 14:00 on the first day of the
                                // next year, the same 14-hour margin that the other cases add with
                                // AddHours.
                                EndTime = new DateTime(year + 1, 1, 1, 14, 0, 0, 0);
                                m_initialized = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
