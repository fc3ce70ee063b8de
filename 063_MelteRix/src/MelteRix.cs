namespace MelteRix
{
    public interface IContingencyManagedCallBacks
    {
        void ClosingOutageList();
        void ShowOutageOnOneline();
		void ClosingAnalyzer();
        int GetDeviceType(string ElementID);
        void UpdateStatusText(string Text);
        /// <summary>
        /// Passed by ref, so the host may fill or replace the caller's instance.
        /// </summary>
        void GetCurrentStudyData(ref StudyCaseData currentStudyCase);
        void RunLF(ContingencyDataForLF lfData);
        void LocateElemInLastActivePresentation(string ElementId);
        void OnCommandHelp(uint helpID);
    }

    /// <summary>
    /// Underlying values are fixed by order: Unknown is -1, Generator 0, and each later member is
    /// one more, so PV is 10. Inserting or reordering members shifts every stored or exchanged
    /// value.
    /// </summary>
    public enum OutageTypes : int
    {
        Unknown = -1,
        Generator = 0,
        WindTurbine,
        Utility,
        Line,
        Cable,
        Impedance,
        PD,
        Transformer,
        Reactor,
        Bus,
        PV
    }

    /// <summary>
    /// Each member's value is its row position in the study summary, so spacer rows keep numbering
    /// aligned; StudyCaseName is row 0 and Mismatch_MVAR row 22.
    /// </summary>
    public enum StudyIDRowData : int
    {
        StudyCaseName = 0,  // Study Case Name
        Spacer1,            //                - for spacing
        DataRevision,       // Data Revision
        Configuration,      // Configuration
        LoadingCat,         // Loading Category
        GenerationCat,      // Generation Category
        DiversityFactor,    // Diversity Factor
        Spacer2,            //                - for spacing
        Buses,              // Buses
        Branches,           // Branches
        Generators,         // Generators
        PowerGrids,         // Power Grids
        Loads,              // Loads
        Spacer3,            //                - for spacing
        Load_MW,            // Load (MW)
        Load_MVar,          // Load (MVar)
        Generation_MW,      // Generation (MW)
        Generation_MVar,    // Generation (MVar)
        Loss_MW,            // Loss (MW)
        Loss_MVar,          // Loss (MVar)
        Spacer4,            //                - for spacing
        Mismatch_MW,        // Mismatch (MW)
        Mismatch_MVAR,      // Mismatch (MVAR)
    }

    /// <summary>
    /// Values run 0 to 4 in page order.
    /// </summary>
    public enum SummaryMelnetorPage
    {
        BaseCase = 0,
        Loading,
        Voltage,
        PerfNdx,
        Contingency
    };
}
