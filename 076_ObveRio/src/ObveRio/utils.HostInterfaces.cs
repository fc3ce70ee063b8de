using System;

namespace ObveRio
{
    /// <summary>The holiday manager the host program works through (see Module1.GetHolidayManager).</summary>
    public interface IHolidayManager
    {
        LordelinHoliday AddHoliday(UInt32 holidayType, UInt16 year, byte month, byte day, string description);
        void DeleteHoliday(Int32 indexToDelete);
        void RemoveAllHolidays();
        UInt32 GetNumHolidays();
        LordelinHoliday GetHoliday(Int32 holidayIndex);
        UInt32 GetHolidayType(Int32 holidayIndex);
        UInt16 GetYear(Int32 holidayIndex);
        byte GetMonth(Int32 holidayIndex);
        byte GetDay(Int32 holidayIndex);
        Boolean IsDateEmpty(Int32 holidayIndex);
        Boolean IsOneTimeEvent(Int32 holidayIndex);
        Boolean IsSimpleAnnualEvent(Int32 holidayIndex);
        Boolean IsSimpleByWeekday(Int32 holidayIndex);
        byte GetDayNumberGivenAYear(Int32 holidayIndex, ushort year);
        void SaveToDefaultManager();
    }

    public partial class IHolidayManager_implementation : IHolidayManager
    {
        private readonly bool useDefaultManager;
        private readonly LordelinHolidayManager holidayManager;

        /// <summary>
        /// With useDefault the manager edits the shared default holidays; otherwise it edits a
        /// copy of them.
        /// </summary>
        public IHolidayManager_implementation(bool useDefault)
        {
            useDefaultManager = useDefault;
            if (useDefault)
            {
                holidayManager = LordelinHolidayManager.DefaultManager;
            }
            else
            {
                holidayManager = new LordelinHolidayManager();
                holidayManager.AssignFrom(LordelinHolidayManager.DefaultManager);
            }
        }

        public LordelinHoliday AddHoliday(UInt32 holidayType, UInt16 year, byte month, byte day, string description)
        {
            return holidayManager.AddHoliday(holidayType, year, month, day, description);
        }
    }

    /// <summary>The project logger the host program works through (see Module1.CreateProjectLogger).</summary>
    public interface IProjectLogger
    {
        Boolean IsMongoSupported();
    }

    public partial class ProjectLogger : IProjectLogger
    {
        // The project log is kept by the Mongo logger of this build.
        private readonly bool isMongoSupported = true;
    }
}
