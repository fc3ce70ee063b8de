using System;
using System.Windows.Forms;

using System.Security.AccessControl;

namespace ObveRio
{
    public partial class IHolidayManager_implementation
    {
        /// <summary>
        /// Removes the holiday at the given index, if there is one.
        ///</summary>
        public  void DeleteHoliday
        (
            Int32 indexToDelete
        )
        {
            // An index with no holiday is ignored, so deleting past the end or deleting twice
            // leaves the set unchanged.
            LordelinHoliday holiday = holidayManager.GetHoliday(indexToDelete);
            if (null != holiday)
            {
                holidayManager.RemoveHoliday(holiday);
            }
        }

        /// <summary>
        /// Removes all holidays.
        ///</summary>
        public  void RemoveAllHolidays
        ()
        {
            // When this manager works on the default holidays, this clears the shared set for
            // every other default manager as well.
            holidayManager.RemoveAllHolidays();
        }

        /// <summary>
        /// Returns the number of holidays.
        ///</summary>
        public  UInt32 GetNumHolidays
        ()
        {
            return holidayManager.GetNumHolidays();
        }

        /// <summary>
        /// Returns the holiday at holidayIndex, or an empty holiday if there is none.
        ///</summary>
        public  LordelinHoliday GetHoliday
        (
            Int32 holidayIndex
        )
        {
            // An index with no holiday yields null here; returning an empty holiday instead lets
            // the accessors below read its fields without a null check.
            LordelinHoliday holiday = holidayManager.GetHoliday(holidayIndex);
            if (null == holiday)
            {
                holiday = new LordelinHoliday();
            }
            return holiday;
        }

        /// <summary>
        /// returns the holiday type of the holiday at holidayIndex
        ///</summary>
        public  UInt32 GetHolidayType
        (
            Int32 holidayIndex
        )
        {
            // For an index with no holiday, this reads the type of a new empty holiday rather than
            // throwing, so callers cannot tell a bad index from a real holiday by this value
            // alone.
            return GetHoliday(holidayIndex).HolidayType;
        }

        /// <summary>
        /// returns the year of the holiday at holidayIndex
        ///</summary>
        public  UInt16 GetYear
        (
            Int32 holidayIndex
        )
        {
            return GetHoliday(holidayIndex).Year;
        }

        /// <summary>
        /// returns the month of the holiday at holidayIndex
        ///</summary>
        public  byte GetMonth
        (
            Int32 holidayIndex
        )
        {
            return GetHoliday(holidayIndex).Month;
        }

        /// <summary>
        /// returns the day of the holiday at holidayIndex
        ///</summary>
        public  byte GetDay
        (
            Int32 holidayIndex
        )
        {
            return GetHoliday(holidayIndex).Day;
        }

        /// <summary>
        /// returns true if the holiday at holidayIndex has no date associated with it
        ///</summary>
        public  Boolean IsDateEmpty
        (
            Int32 holidayIndex
        )
        {
            return GetHoliday(holidayIndex).IsDateEmpty;
        }

        /// <summary>
        /// returns true if the holiday at holidayIndex is a one time event
        ///</summary>
        public  Boolean IsOneTimeEvent
        (
            Int32 holidayIndex
        )
        {
            return GetHoliday(holidayIndex).IsOneTimeEvent;
        }

        /// <summary>
        /// returns true if the holiday at holidayIndex is a simple annual event
        ///</summary>
        public  Boolean IsSimpleAnnualEvent
        (
            Int32 holidayIndex
        )
        {
            return GetHoliday(holidayIndex).IsSimpleAnnualEvent;
        }

        /// <summary>
        /// returns true if the holiday at holidayIndex is defined by weekday
        ///</summary>
        public  Boolean IsSimpleByWeekday
        (
            Int32 holidayIndex
        )
        {
            return GetHoliday(holidayIndex).IsSimpleByWeekday;
        }

        /// <summary>
        /// returns the day number for a holiday given a year
        ///</summary>
        public  byte GetDayNumberGivenAYear
        (
            Int32 holidayIndex,
            ushort year
        )
        {
            // The holiday's own rule gives the day for this year; an index with no holiday gives
            // the answer of an empty holiday.
            return GetHoliday(holidayIndex).GetDayNumberGivenAYear(year);
        }

        /// <summary>
        /// Copies the holidays of a duplicate manager into the default holiday manager.
        ///</summary>
        public  void SaveToDefaultManager
        ()
        {
            if (!useDefaultManager)
            {
                // Only a duplicate manager needs its holidays copied back; a default manager
                // already edits the default holidays directly, so this call does nothing for it.
                LordelinHolidayManager.DefaultManager.AssignFrom(holidayManager);
            }
        }
    }

    public partial class ProjectLogger
    {
        public  Boolean IsMongoSupported
        (
        )
        {
            return isMongoSupported;
        }
    }

    internal partial class Module1
    {
        /// <summary>
        /// Returns a holiday manager working on the default holidays.
        ///</summary>
        internal static  IHolidayManager GetHolidayManager
        (
        )
        {
            // Passing true makes this manager edit the shared default holidays, so its changes are
            // seen by all default managers at once.
            return new IHolidayManager_implementation(true);
        }

        /// <summary>
        /// Returns a holiday manager working on a duplicate of the default holidays.
        ///</summary>
        internal static  IHolidayManager MakeDuplicateHolidayManager
        (
        )
        {
            // Passing false gives a manager whose edits stay apart from the default holidays until
            // SaveToDefaultManager is called.
            return new IHolidayManager_implementation(false);
        }

        internal static  void ObveRioDllEnsureInit()
        {
        }

        internal static  void ObveRioDllForceTerm()
        {
        }

        internal static  IProjectLogger CreateProjectLogger
        (
        )
        {
            // Each call returns a new logger.
            return new ProjectLogger();
        }
    }
}
