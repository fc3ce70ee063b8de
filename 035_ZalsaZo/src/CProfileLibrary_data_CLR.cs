/*
 * Holds the settings of a profile library: the load profiles, the pattern library file name,
 * calendar and holiday display options, a confirm-changes flag, a save flag and a native help
 * interface pointer. Each setting has a getter and setter, and some use the same name for both as
 * overloads. The bool accessors are marshalled as one-byte values so native callers can use them.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZalsaZo
{
    public class CProfileLibrary_data_CLR
    {
        // profiles

        public System.Collections.ArrayList m_profiles;
        public string m_patternLibraryFileName;
        public unsafe IOTIHelpInterface* m_helpInterface;
        public bool m_shouldSave;
        public int m_firstDayOfWeek;
        public bool m_showHolidaysFromCurrentDate;
        public ObveRio.LordelinHoliday[] m_holidays;
        public bool m_confirmChanges;

        // CProfileLibrary_data ////////////////////////////////////////////////////////////

        public unsafe CProfileLibrary_data_CLR()
        {
            // The defaults leave only confirmation switched on, with an empty file name, an empty
            // profile list and no help pointer or holidays set.
            m_shouldSave = false;
            m_firstDayOfWeek = 0;
            m_showHolidaysFromCurrentDate = false;
            m_confirmChanges = true;
            m_profiles = new System.Collections.ArrayList();
            m_patternLibraryFileName = string.Empty;
            m_helpInterface = null;
            m_holidays = null;
        }

        public void SetPatternLibraryName(string newName)
        { m_patternLibraryFileName = newName; }

        public string GetPatternLibraryName()
        { return m_patternLibraryFileName; }

        public void SetFirstDayOfWeek(int weekBegin)
        { m_firstDayOfWeek = weekBegin; }

        public int GetFirstDayOfWeek()
        { return m_firstDayOfWeek; }

        /// <summary>
        /// U1 marshalling sends the bool as a single byte instead of the four-byte Win32 BOOL.
        /// </summary>
        public void SetShowHolidaysFromCurrentDate([MarshalAs(UnmanagedType.U1)] bool newValue)
        { m_showHolidaysFromCurrentDate = newValue; }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetShowHolidaysFromCurrentDate()
        { return m_showHolidaysFromCurrentDate; }

        public void SetConfirmChanges([MarshalAs(UnmanagedType.U1)] bool newValue)
        { m_confirmChanges = newValue; }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool GetConfirmChanges()
        { return m_confirmChanges; }

        /// <summary>
        /// Returns the stored raw pointer unchanged, which stays null until the setter overload
        /// below is called.
        /// </summary>
        public unsafe IOTIHelpInterface* HelpSource()
        { return m_helpInterface; }

        public unsafe void HelpSource(IOTIHelpInterface* hi)
        { m_helpInterface = hi; }

        /// <summary>
        /// Returns the live list itself, so callers that add or remove items change this object's
        /// profiles.
        /// </summary>
        public System.Collections.ArrayList Profiles()
        { return m_profiles; }

        public void ClearProfileList()
        { m_profiles.Clear(); }

        public void AddProfileToList(ObveRio.CLoadProfileData lpd)
        {
            // A null profile is ignored and nothing is added.
            if (null != lpd)
            {
                // A new instance is built from the argument, so the list never holds the caller's
                // own object.
                ObveRio.CLoadProfileData lp = new ObveRio.CLoadProfileData(lpd);
                m_profiles.Add(lp);
            }
        }

        public void ShouldSave([MarshalAs(UnmanagedType.U1)] bool newValue)
        { m_shouldSave = newValue; }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ShouldSave()
        { return m_shouldSave; }
    }
}
