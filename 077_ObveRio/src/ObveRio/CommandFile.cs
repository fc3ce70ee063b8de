using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using ZALMEDOR;
using System.Xml.Serialization;


namespace ObveRio
{
    [XmlRoot("LordelinHoliday")]
    [Serializable]
    public class LordelinHoliday
    {

        /// <summary>
        /// Type values 0 and 1 are compared directly by Matches and NextOccurance, and any other
        /// value is treated as a weekday encoding. Changing these constants does not change that
        /// logic.
        /// </summary>
        public static uint HT_AnnualByDate              = 1; // This holiday is every year on the given day (for example, july 4th is general assumed)
        public static uint HT_OneTime                   = 0; // This holiday only falls on a single given date which actually includes the year
        /// <summary>
        /// Stored as a bit field. 0 means one time and 1 means annual by date. Bits 1-6 hold the
        /// weekday and occurrence, as described on the five-argument constructor.
        /// </summary>
        [XmlAttribute("Type")]
        private uint holidayType;                            // This is a bit field, more explanation below on the parsing of the bits


        [XmlAttribute("Year")]
        private ushort year; // If type is the one time holiday, this designates the year of the holiday, else it is ignored

        [XmlAttribute("Month")]
        private byte month; // The month of the year, january is 1

        [XmlAttribute("Day")]
        private byte day; // If the type is HT_AnnualByDate then designates the day of the holiday, 1 base - first day is 1

        [XmlAttribute("Description")]
        private string description; // The holiday description, limited to 25 characters



        /// <summary>
        /// Create a holiday for a specified day of week within a given month
        /// </summary>
        /// <param name="month_"> Month of the year, january is 1</param>
        /// <param name="dayOfWeek"> Zero based - sun is zero, saturday is 6</param>
        /// <param name="nthOccurance"> The nth occurance of that weekday, 1 to 5, for example Thanksgiving would be november with dow 4 (thursday) and occurance 4</param>
        /// <param name="desc_"> Holiday description, as a string</param>
        public LordelinHoliday( byte month_, byte dayOfWeek, byte nthOccurance, string desc_)
        {
            // Out-of-range input is clamped rather than rejected. A weekday above 6 becomes
            // Sunday, and an occurrence outside 1..5 becomes the first.
            if (6 < dayOfWeek)
                dayOfWeek = 0;
            if (1 > nthOccurance ||  5 < nthOccurance)
                nthOccurance = 1;

            // Puts (dayOfWeek+1) in bits 1-3 and (nth-1) in bits 4-6. The -14 folds in the +2 and
            // -16 those offsets add. For example, Thanksgiving (dow 4, nth 4) gives 8 + 64 - 14 =
            // 58, which is binary 0111010: bits 1-3 = 5 and bits 4-6 = 3.
            holidayType = (((uint)dayOfWeek) << 1) + (((uint)nthOccurance) << 4) -14;
            year    = 0;
            month   = month_;
            day     = 0;

            // Descriptions are always cut to 25 characters. A null description throws here on
            // Length.
            description = desc_;
            if (desc_.Length > 25)
                description = desc_.Substring(0, 25);
        }
        /// <summary>
        ///  Create a holiday for a specified day of week within a given month
        /// </summary>
        /// <param name="month_"> Month of the year, january is 1</param>
        /// <param name="dayOfWeek">Zero based - sun is zero, saturday is 6</param>
        /// <param name="nthOccurance"> The nth occurance of that weekday, 1 to 5, for example Thanksgiving would be november with dow 4 (thursday) and occurance 4</param>

        public LordelinHoliday(byte month_, byte dayOfWeek, byte nthOccurance)
        {
            if (6 < dayOfWeek)
                dayOfWeek = 0;
            if (1 > nthOccurance || 5 < nthOccurance)
                nthOccurance = 1;

            // Same encoding as the constructor above, so the two overloads must stay in step.
            holidayType = (((uint)dayOfWeek) << 1) + (((uint)nthOccurance) << 4) -14;
            year = 0;
            month = month_;
            day = 0;

            description = "";
 
        }
        /// <summary>
        /// An annual holiday on the specified day of the specified month
        /// </summary>
        /// <param name="month_">Month of the year, january is 1</param>
        /// <param name="day_"> Day of the month, first day is 1</param>
        /// <param name="desc_">Holiday description, as a string</param>
        public LordelinHoliday(byte month_, byte day_, string desc_)
        {
            holidayType = LordelinHoliday.HT_AnnualByDate;
            year = 0;
            month = month_;
            day = day_;

            description = desc_;
            if (desc_.Length > 25)
                description = desc_.Substring(0, 25);
        }
        /// <summary>
        /// An annual holiday on the specified day of the specified month
        /// </summary>
        /// <param name="month_">Month of the year, january is 1</param>
        /// <param name="day_"> Day of the month, first day is 1</param>
        public LordelinHoliday(byte month_, byte day_)
        {
            holidayType = LordelinHoliday.HT_AnnualByDate;
            year = 0;
            month = month_;
            day = day_;

            description = "";
        }
        /// <summary>
        /// A one time holiday, on the specified year/day/month, as described by the LORDELIN Specs
        /// </summary>
        /// <param name="year_">year of holiday, since this is a one time holiday representing a specific date</param>
        /// <param name="month_">month of holiday</param>
        /// <param name="day_">day of holiday in the month</param>
        /// <param name="desc_">the text describing the holiday</param>
        public LordelinHoliday(ushort year_, byte month_, byte day_, string desc_)
        {
            holidayType = LordelinHoliday.HT_OneTime;
            year = year_;
            month = month_;
            day = day_;

            description = desc_;
            if (desc_.Length > 25)
                description = desc_.Substring(0, 25);
        }
        /// <summary>
        /// A one time holiday, on the specified year/day/month, as described by the LORDELIN Specs
        /// </summary>
        /// <param name="year_">year of holiday, since this is a one time holiday representing a specific date</param>
        /// <param name="month_">month of holiday</param>
        /// <param name="day_">day of holiday in the month</param>
        public LordelinHoliday(ushort year_, byte month_, byte day_)
        {
            holidayType = LordelinHoliday.HT_OneTime;
            year = year_;
            month = month_;
            day = day_;

            description = "";
        }
        /// <summary>
        /// Constructor, which allows customization of that holiday type field. The bits in that field are described here:
        ///All bits are zero based, bit 0 is the least significant, and so on
        ///A value of 0 is a one time event on the given year, month and day
        ///A value of 1 (bit 0 alone) is a simple annual holiday on the given month and day, like fourth of july
        ///Bits 1-3 - for holidays by weekday, the day of week plus one, with sunday being 1 and saturday being 7
        ///Bits 4-6 - for holidays by weekday, the nth occurance of the day of week minus one, for example if all bits are zero, then it is the first occurance, if they were 001 then it would be the 2nd occurance
        /// 
        /// For holidays by weekday (only bits 1-6 in use) the day is ignored when calculating holidays for a given year; the day is found from the weekday and occurance within the given month. If the 5th occurance does not exist in that month, the 4th occurance is used instead.
        /// </summary>
        /// <param name="type_"> See above, describes how the actual holiday day will be calculated.</param>
        /// <param name="year_"> Year of the 1 time holiday (not used when other bits set indicating an annual or day of the week holiday)</param>
        /// <param name="month_"> Month of the year, january is 1</param>
        /// <param name="day_"> Day of the month, the first day is 1</param>
        /// <param name="desc_">Holiday description, as a string</param>


        public LordelinHoliday(uint type_, ushort year_, byte month_, byte day_, string desc_)
        {
            // The type is taken as given, with no masking. A value that is neither 0, 1 nor a
            // valid weekday encoding makes Matches return false and NextOccurance fail.
            holidayType = type_;
            year = year_;
            month = month_;
            day = day_;

            description = desc_;
            if (desc_.Length > 25)
                description = desc_.Substring(0, 25);
        }
        /// <summary>
        /// Copy constructor, provides a copy where the description is overridden with the passed in description instead of copying the original description
        /// </summary>
        /// <param name="src">Holiday to create a copy of</param>
        /// <param name="desc_">the description to use for the constructed item instead of the one in the copied item</param>
        public LordelinHoliday(LordelinHoliday src, string desc_)
        {
            holidayType = src.holidayType;
            year = src.year;
            month = src.month;
            day = src.day;

            description = desc_;
            if (desc_.Length > 25)
                description = desc_.Substring(0, 25);
        }
        /// <summary>
        /// Copy constructor, simply copies all the values
        /// </summary>
        /// <param name="src">Holiday being copied</param>
        public LordelinHoliday(LordelinHoliday src)
        {
            holidayType = src.holidayType;
            year = src.year;
            month = src.month;
            day = src.day;

            description = src.description;
            // The source was already limited by its own constructor, but the cut is repeated so
            // every instance keeps the 25-character rule.
            if (description.Length > 25)
                description = description.Substring(0, 25);
        }
        /// <summary>
        /// Default constructor - creates an invalid holiday
        /// </summary>
        public LordelinHoliday()
        {
            // All-zero type, year and day with an empty description is exactly what IsEmpty
            // reports, so CleanList drops such entries.
            holidayType = LordelinHoliday.HT_OneTime;
            year = 0;
            month = 0;
            day = 0;

            description = "";

        }

        public uint HolidayType { get { return holidayType; } }
        public ushort Year { get { return year; } }
        public byte Month { get { return month; } }
        public byte Day { get { return day; } }
        public string Description { get { return description; } }

        public bool op_Equality(LordelinHoliday src)
        {
            // Compares every field, including the description, so two holidays on the same date
            // with different text are not equal.
            return (0 == String.Compare(description, src.description) &&
                holidayType == src.holidayType &&
                year == src.year &&
                month == src.month &&
                day == src.day
                );
        }
        /// <summary>
        /// Returns true if the holday as configured is incapable of being used for calculating user defined holidays (does not check the validity of the description)
        /// </summary>
        public bool IsEmpty { get { return (0u == holidayType && 0 == year && String.IsNullOrEmpty(description)); } }
        /// <summary>
        /// Returns true if the year/type values are zero. This ignores the description.
        /// </summary>
        public bool IsDateEmpty { get { return (0u == holidayType && 0 == year); } }
        /// <summary>
        /// Returns true if this is a one time holiday setting a specific date for a holiday that occurs on the exact day & year specified
        /// </summary>
        public bool IsOneTimeEvent { get { return (0u == holidayType); } }
        /// <summary>
        /// Returns true if this is a simple annual holiday where the day and month specify the date for this holiday, candidates would be july 1st, christmas, or other holidays that occur on the same day each year
        /// </summary>
        public bool IsSimpleAnnualEvent { get { return (1u == holidayType); } }
        /// <summary>
        /// Returns true if this is an annual holiday where the day of the month, and day of the week can only be determined given a day within the calculation year
        /// </summary>
        public bool IsSimpleByWeekday
        {
            get
            {
                uint t = holidayType;
                // True only when bit 0 and every bit above bit 6 are clear and some
                // weekday/occurrence bit is set. Type 0 (one time) is excluded by the nonzero
                // test, and type 1 by bit 0.
                return (0 != t && ((t & 0xffffff81) == 0));
            }
        }
        /// <summary>
        /// Returns the day of the week for an event, where sun is 0 and sat is 6, and -1 indicates that this is not calculated by day of the week
        /// </summary>
        public int GetWeekday { get { return ((int)((holidayType >> 1) & 0x7)) - 1; } }
        /// <summary>
        /// Day occurance for a regular day in month where the weekday is used to determine actual date, not defined when DayOfWeek is -1 (none), 1 is first, 2 is second, and so on until 5 which is the fifth day
        /// </summary>
        public int GetDayOccurance { get { return ((int)((holidayType >> 4) & 0x7) + 1); } }
        /// <summary>
        /// Compares a day/month/year given and return true if that day matches any of the criteria of a custom holiday.
        /// </summary>
        public bool Matches(int year_, int month_, int day_)
        {
            // The casts keep only the low bits, so out-of-range ints wrap instead of failing.
            return Matches((ushort)year_, (byte)month_, (byte)day_);
        }
        public bool Matches(ushort year_, byte month_, byte day_)
        {
            bool rslt = false;

            uint t = holidayType;
            if (0u == t)
                rslt = (year == year_ && month == month_ && day == day_);
            else if (1u == t)
                rslt = (month == month_ && day == day_);
            else if (IsSimpleByWeekday)
            {
                // Weekday holidays match only in their own month. The day is then worked out for
                // the year being tested.
                if ((month == month_))
                    rslt = (GetDayNumberGivenAYear(year_) == day_);
            }

            return rslt;
        }
        /// <summary>
        /// This algorithm can only find a holiday that occurred on the given month/year or later, returns false if no date found
        /// after the date*year passed in, where the holiday occurs (in a year case, a month should be supplied - this algorithm does
        /// not handle the issue of finding when a yearly holiday or holiday based on a day of the week occurs in some specific month 
        /// without a valid year).
        /// </summary>
        /// <param name="year_">On call, the year to check first for the holiday, it will be overwritten with the year that has the holiday
        /// that matches what is being searched for. The holiday could occur on a later day in that month in that year, or any other month in any 
        /// succeeding year.
        /// </param>
        /// <param name="month_">The month the holiday occurred in ( or will occur in)</param>
        /// <param name="day_">The day the holiday occurred in ( or will occur in)</param>
        public unsafe bool NextOccurance(ushort* year_, byte* month_, byte* day_)
        {
            bool success = true;

            // The inputs are copied first because the same pointers are overwritten with the
            // result.
            ushort yearIn = *year_;
            byte monthIn = *month_;
            byte dayIn = *day_;

            uint t = holidayType;
            if (0u == t)
            {
                // A one-time holiday before the start date fails. Its own date is still written
                // back through the pointers even on failure.
                if (year < yearIn)
                    success = false;
                else if (year == yearIn)
                {
                    if (month < monthIn)
                        success = false;
                    else if (month == monthIn)
                    {
                        // A holiday falling on the start day itself counts as the next occurrence.
                        success = success && (day >= dayIn);
                    }
                }

                *year_ = year;
                *month_ = month;
                *day_ = day;
            }
            else if (1u == t)
            {
                // If this year's date has already passed, the result moves to next year. The same
                // day counts as not yet passed.
                if (month < monthIn || (month == monthIn && day < dayIn))
                    *year_ = (ushort)(*year_ + 1);

                *month_ = month;
                *day_ = day;
            }
            else if (IsSimpleByWeekday)
            {
                // This is an annual event by weekday (like labor day, for example)
                byte newDay = 0;
                byte testMon = month;

                // The weekday date is computed for the start year first. If it is already past,
                // the year moves on and the day is recomputed for that new year, because the
                // weekday date differs from year to year.
                if (testMon > monthIn ||
                    (testMon == monthIn && GetDayNumberGivenAYear(*year_) >= dayIn))
                    newDay = GetDayNumberGivenAYear(*year_);
                else
                    *year_ = (ushort)(*year_ + 1);

                *month_ = month;

                // A zero newDay means the year was advanced. Day numbers from
                // GetDayNumberGivenAYear are never 0 for a valid weekday holiday.
                if (0 == newDay)
                    newDay = GetDayNumberGivenAYear(*year_);

                *day_ = newDay;
            }
            else
                success = false;

            return success;
        }
        /// <summary>
        /// Given the year, return the day of the month this user defined holiday
        /// occurs on, for example if it was 2nd wednesday in april, and year was
        /// 2010, this would return wednesday's day number.. the month is in the data
        /// member so not returned.
        /// Holidays that are not calculated by weekday simply return the stored day.
        /// When the fifth occurance does not exist in the month, the fourth is returned.
        /// </summary>
        /// <param name="year_"> Year of the event to base the date of the holiday off</param>
        public byte GetDayNumberGivenAYear(ushort year_)
        {
            byte dayNum = day;

            if (IsSimpleByWeekday)
            {
                // Needs the weekday of the 1st of the month. Month must be 1..12 and year a valid
                // DateTime year, or this throws.
                DateTime justAfter = new DateTime((int)year_, (int)month, 1);
                int dayOfWeek = (int)justAfter.DayOfWeek;

                uint t = holidayType;
                int nth = ((int)(t >> 4) & 0x7) + 1;
                // The stored field is weekday+1, so ((w - firstDow + 6) % 7) is the offset from
                // the 1st to the first wanted weekday. Adding (nth-1)*7 + 1 gives the day. For
                // example, in November 2010 the 1st is Monday (1); Thursday (w = 5) gives offset
                // 3, and nth 4 gives 3 + 28 - 6 = 25.
                int dayNumber = ((((int)((t >> 1) & 0x7u)) - dayOfWeek + 6) % 7) + (nth * 7) - 6;
                if (5 == nth)
                {
                    int daysEom = 31;
                    // January and December both have 31 days, so the default covers them. It also
                    // avoids building month 13 for December.
                    if (month > 1 && month < 12)
                    {
                        DateTime endOfMonth = new DateTime((int)year_, month + 1, 1).AddDays(-1);
                        daysEom = endOfMonth.Day;
                    }
                    // A fifth occurrence past the month end falls back to the fourth, 7 days
                    // earlier.
                    if (dayNumber > daysEom)
                        dayNumber = dayNumber - 7;
                }

                dayNum = (byte)dayNumber;
            }

            return dayNum;
        }
        /// <summary>
        /// Returns a zero based day of week from given year/month/day, zero is sunday
        /// </summary>
        public static int GetDayOfWeekForDate(int year_, int month_, int day_)
        {
            return GetDayOfWeekForDate((ushort)year_, (byte)month_, (byte)day_);
        }
        public static int GetDayOfWeekForDate( ushort year_, byte month_, byte day_)
        {
            // Returns a zero based day of week from the given date, where 0 is sunday
            DateTime justAfter = new DateTime((int)year_, (int)month_, (int)day_);
            int dayOfWeek = (int)justAfter.DayOfWeek;

            return dayOfWeek;
        }
        // Name of the XML element written for a holiday
        public static string XmlTag { get { return xmlTag; } }
        /// <summary>
        /// These names must match the XmlAttribute names on the fields, so written output and
        /// serialized output agree.
        /// </summary>
        static private string xmlTag = "LordelinHoliday";
        static private string xmlAttrDesc = "Description";
        static private string xmlAttrType = "Type";
        static private string xmlAttrYear = "Year";
        static private string xmlAttrMonth= "Month";
        static private string xmlAttrDay = "Day";
        /// <summary>
        /// Limits a string to the 25 characters allowed for a holiday description
        /// </summary>
        public static String LimitSringLength(String s)
        {
            if (s.Length > 25)
                s = s.Substring(0, 25);
            return s;
        }
        public void WriteXml(System.Xml.XmlWriter writer)
        {
            if (null != writer)
            {
                writer.WriteStartElement(xmlTag);

                writer.WriteAttributeString(xmlAttrDesc, description);
                writer.WriteAttributeString(xmlAttrType, holidayType.ToString());
                // Zero year, month or day are left out of the element. A reader has to treat a
                // missing attribute as 0.
                if (0 < year)
                    writer.WriteAttributeString(xmlAttrYear, year.ToString());
                if (0 < month)
                    writer.WriteAttributeString(xmlAttrMonth, month.ToString());
                if (0 < day)
                    writer.WriteAttributeString(xmlAttrDay, day.ToString());


                writer.WriteEndElement();
            }
        }
    }
    /// <summary>
    /// Keep a list of all the holidays in this circuit
    /// </summary>
    public class LordelinHolidayManager
    {
        /// <summary>
        /// Holds only LordelinHoliday instances. Lookups cast with "as", and CleanList dereferences
        /// the result.
        /// </summary>
        ArrayList holidays;

        public static LordelinHolidayManager DefaultManager
        {
            get
            {
                // Created lazily on first use and shared by every caller of DefaultManager.
                if (null == defaultManager)
                    defaultManager = new LordelinHolidayManager();
                return defaultManager;
            }
        }
        private static LordelinHolidayManager defaultManager = null; 
        /// <summary>
        /// Constructs a default holiday manager, which is really no more than a container, no
        /// holidays are predefined in it.
        /// </summary>
        public LordelinHolidayManager()
        {
            holidays = new ArrayList();
        }
        /// <summary>
        /// Returns a copy of the list of holidays as an array.
        /// </summary>
        public LordelinHoliday[] Holidays
        {
            get
            {
                // The array is new, but the holidays in it are the same instances held by the
                // list.
                return holidays.ToArray(typeof(LordelinHoliday)) as LordelinHoliday[];
            }
        }
        /// <summary>
        /// Load the passed holiday into the list of holidays
        /// </summary>
        /// <param name="h">Holiday to add</param>
        /// <returns>The added holiday</returns>
        public LordelinHoliday AddHoliday( LordelinHoliday h)
        {
            // Duplicates and nulls are not checked. A null entry makes CleanList throw.
            holidays.Add(h);
            return h;
        }
        /// <summary>
        /// Create a new holiday and load it into the list
        /// </summary>
        public LordelinHoliday AddHoliday(uint holidayType, ushort year, byte month, byte day, string description)
        {
            LordelinHoliday holiday = new LordelinHoliday(holidayType, year, month, day, description);

            holidays.Add(holiday);

            return holiday;
        }
        /// <summary>
        /// Returns null if not found, otherwise the first user defined holiday entry
        /// that has the same description as passed in
        /// </summary>
        public LordelinHoliday FindHoliday(String description)
        {
            LordelinHoliday retVal = null;

            foreach (LordelinHoliday h in holidays)
            {
                // Compares exactly, with case sensitivity. The first match in list order wins when
                // descriptions repeat.
                if (0 == String.Compare(h.Description, description))
                {
                    retVal = h;
                    break;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Returns -1 if no such entry is found, otherwise the index that can be used to
        /// retrieve the custom holiday record [See GetHoliday(index)]
        /// </summary>
        public int FindHolidayIndex(String description)
        {
            int retVal = -1;
            for (int i = 0; i < holidays.Count; ++i)
            {
                if( 0 == String.Compare((holidays[i] as LordelinHoliday).Description,description))
                {
                    retVal = i;
                    break;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Removes the holiday from the list, the holiday must be the same instance or it will not
        /// be removed
        /// </summary>
        public void RemoveHoliday(LordelinHoliday h)
        {
            // ArrayList.Remove uses Equals. LordelinHoliday does not override it, so only the same
            // instance is removed.
            holidays.Remove(h);
        }
        /// <summary>
        /// Removes the holiday that matches the desription if any, does nothing if none matches
        /// </summary>
        public void RemoveHoliday(String description)
        {
            LordelinHoliday h = FindHoliday(description);
            if (null != h)
                holidays.Remove(h);

        }
        public void RemoveAllHolidays()
        {
            holidays.Clear();
        }
        public void SetHoliday(int holidayIndex, LordelinHoliday h)
        {
            // Out-of-range indices are ignored silently, so this can never grow the list.
            if (holidayIndex >= 0 && holidayIndex < holidays.Count)
                holidays[holidayIndex] = h;
        }
        public void SetHoliday(int holidayIndex, uint holidayType, ushort year, byte month, byte day, string description)
        {
            LordelinHoliday h = new LordelinHoliday(holidayType, year, month, day, description);
            SetHoliday(holidayIndex, h);
        }
        public uint GetNumHolidays()
        {
            return (uint)holidays.Count;
        }
        public LordelinHoliday GetHoliday(int holidayIndex)
        {
            LordelinHoliday h = null;
            if (holidayIndex >= 0 && holidayIndex < holidays.Count)
                h = holidays[holidayIndex] as LordelinHoliday;
            return h;
        }
        /// <summary>
        /// Removes all empty holidays from the list
        /// </summary>
        public void CleanList()
        {
            // Walks backwards so removing an entry does not shift the ones still to be checked.
            for (int i = holidays.Count -1; i >= 0; --i)
            {
                LordelinHoliday h = holidays[i] as LordelinHoliday;
                if (h.IsEmpty)
                    holidays.Remove(h);
            }
        }
        public void AssignFrom(LordelinHolidayManager other)
        {
            // Modifies the source manager too, since its empty holidays are removed before
            // copying.
            other.CleanList();
            LordelinHoliday[] hol = other.Holidays;
            holidays.Clear();
            // Copies references, so both managers then share the same holiday instances.
            holidays.InsertRange(0, hol);
        }

    }
}
