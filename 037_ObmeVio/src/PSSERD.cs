/*
 * Numbers the sections of a raw case file for three PSSE versions, and adds a short version tag
 * and a message node count. The same section can have a different number in each version:
 * Generator is 3 in V29 and V30 but 4 in V32, and SwitchedShunt moves from 13 to 21. A value from
 * one enum therefore can't be cast to another.
 */
namespace ObmeVio
{
    //	PSSE V29
    public enum RDFSects29
    {
        CaseIdentification,
        Bus,
        Load,
        Generator,
        NontransformerBranch,
        Transformer,
        /// <summary>
        /// Numbering jumps from Transformer at 5 to 10, so 6 to 9 name no section and NumOfRDFSects
        /// comes out at 21.
        /// </summary>
        AreaInterchange = 10,
        TwoTerminalDCLine,
        VoltageSourceConverterDCLine,
        SwitchedShunt,
        TransformerImpedanceCorrectionTables,
        MultiTerminalDCLine,
        MultiSectionLineGrouping,
        Zone,
        InterareaTransfer,
        Owner,
        FACTSControlDevice,

        NumOfRDFSects,
        NODECNT = NumOfRDFSects,
        // Line labels of the reader's comments; they stay apart from the section values so that
        // each section keeps its own name.
        ByBus, Title, ByGenerator, Facts, ByLoad, MultiSectionLine, NTB, SixtyOneCodes, SevenCodes,
        Winding, VoltageControlBus, DCNeutralBus, DCConverter, InductionMachine, Substation, NegativeSequence,
        // Sections of the older reader in DataEx.Transformer.cs.
        ETAP, Power, StuKVout, StuKVin, StuFreq, Branch, PrefaultV, Desc, End
    };
    //	PSSE V30
    public enum RDFSects30
    {
        CaseIdentification,
        Bus,
        Load,
        Generator,
        NontransformerBranch,
        Transformer,
        AreaInterchange = 10,
        TwoTerminalDCLine,
        VoltageSourceConverterDCLine,
        SwitchedShunt,
        TransformerImpedanceCorrectionTables,
        MultiTerminalDCLine,
        MultiSectionLineGrouping,
        Zone,
        InterareaTransfer,
        Owner,
        FACTSControlDevice,

        NumOfRDFSects
    };
    //	PSSE V32
    public enum RDFSects32
    {
		CaseIdentification,
		Bus,
		Load,
		FixedShuntData,
		Generator,
		NontransformerBranch,
		Transformer,
        /// <summary>
        /// Here the jump runs from 6 to 11, since FixedShuntData takes 3; with SwitchedShunt and
        /// GNE at the end, NumOfRDFSects is 23.
        /// </summary>
        AreaInterchange = 11,
        TwoTerminalDCLine,
        VoltageSourceConverterDCLine,
        TransformerImpedanceCorrectionTables,
        MultiTerminalDCLine,
        MultiSectionLineGrouping,
        Zone,
        InterareaTransfer,
        Owner,
        FACTSControlDevice,
        SwitchedShunt,
		GNE,
		
        NumOfRDFSects,
        NODECNT = NumOfRDFSects
    };

    public enum PSSEVersionEnum : short
    {
        /// <summary>
        /// Being 0, NULL is what an unset field of this type holds.
        /// </summary>
        NULL,
        V29,
        V30,
        V32
    }

    public enum  RMsg
    {
        NumOfRMsgNodes,
        /// <summary>
        /// Both members equal 0, so a count taken from NODECNT is zero.
        /// </summary>
        NODECNT = NumOfRMsgNodes
    }
}
