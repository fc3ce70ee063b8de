using System.Collections;

namespace ZalsaZo
{
    /// <summary>
    /// The pattern library as the profile editor uses it: the patterns of one library file,
    /// read on demand through CPatternLibrary_data_CLR.
    /// </summary>
    public class CPatternLibrary_CLR
    {
        private CPatternLibrary_data_CLR m_data;

        public CPatternLibrary_CLR(string libraryFileName)
        {
            m_data = new CPatternLibrary_data_CLR();
            m_data.SetPatternLibraryName(libraryFileName);
        }

        public unsafe void HelpSource(IOTIHelpInterface* hi) { m_data.HelpSource(hi); }

        public unsafe IOTIHelpInterface* HelpSource() { return m_data.HelpSource(); }

        public PatternStruct_CLR GetPatternByName(string patternName) { return m_data.GetPatternByName(patternName); }

        public ArrayList GetPatternsByName(ArrayList patternIDs) { return m_data.GetPatternsByName(patternIDs); }
    }
}
