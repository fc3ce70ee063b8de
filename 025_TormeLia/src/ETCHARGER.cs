/*
 * Exposes a charger's settings as named string properties over the m_Props collection inherited
 * from ETCommonProps, one fixed slot per property. The constructor calls InitProps with "CHARGER".
 * After that, each getter returns the Val of its slot and each setter replaces it, with no
 * conversion or checks in these accessors. Slots run 0 through 87 in declaration order without
 * gaps or repeats, spread over device, common, reliability and DC groups. Of the properties that
 * share a name with ETCAPACITOR, only Bus has the same index (0), so a slot number means something
 * only together with the device type.
 */
namespace TormeLia
{
    public class ETCHARGER : ETCommonProps
    {
        public ETCHARGER()
        {
            // This call has to come first. The 88 accessors read m_Props at indices 0 to 87, so
            // what InitProps sets up for "CHARGER" must list the fields in exactly this order. One
            // entry out of place makes every later property read and write its neighbour's value.
            InitProps( "CHARGER" );
        }

        ~ETCHARGER()
        {
        }



        // ======================================================
        // DEVICE ACTUAL PROPERTIES
        // ======================================================
        public string		Bus 
        {
            get	{ return m_Props[0].Val; }
            set	{ m_Props[0].Val = value; }
        }
        public string		ChargerType
        {
            get	{ return m_Props[1].Val; }
            set	{ m_Props[1].Val = value; }
        }
        public string		ChargerXFMR 
        {
            get	{ return m_Props[2].Val; }
            set	{ m_Props[2].Val = value; }
        }
        public string		CheckerPageHarmonic 
        {
            get	{ return m_Props[3].Val; }
            set	{ m_Props[3].Val = value; }
        }
        /// <summary>
        /// The seven CheckerPage properties take slots 3 to 9. Because this device also has
        /// CheckerPageHarmonic, CheckerPageRating and CheckerPageSc, CheckerPageInfo lands at 4
        /// here rather than at 3 as in ETCAPACITOR.
        /// </summary>
        public string		CheckerPageInfo 
        {
            get	{ return m_Props[4].Val; }
            set	{ m_Props[4].Val = value; }
        }
        public string		CheckerPageLoading 
        {
            get	{ return m_Props[5].Val; }
            set	{ m_Props[5].Val = value; }
        }
        public string		CheckerPageRating 
        {
            get	{ return m_Props[6].Val; }
            set	{ m_Props[6].Val = value; }
        }
        public string		CheckerPageReliable 
        {
            get	{ return m_Props[7].Val; }
            set	{ m_Props[7].Val = value; }
        }
        public string		CheckerPageRemarks 
        {
            get	{ return m_Props[8].Val; }
            set	{ m_Props[8].Val = value; }
        }
        public string		CheckerPageSc 
        {
            get	{ return m_Props[9].Val; }
            set	{ m_Props[9].Val = value; }
        }
        public string		ConstVdcOrFixedAngle 
        {
            get	{ return m_Props[10].Val; }
            set	{ m_Props[10].Val = value; }
        }
        public string		ContDF 
        {
            get	{ return m_Props[11].Val; }
            set	{ m_Props[11].Val = value; }
        }
        public string		CZNetwork 
        {
            get	{ return m_Props[12].Val; }
            set	{ m_Props[12].Val = value; }
        }
        public string		DCGounded
        {
            get	{ return m_Props[13].Val; }
            set	{ m_Props[13].Val = value; }
        }
        public string		DCGroundR
        {
            get	{ return m_Props[14].Val; }
            set	{ m_Props[14].Val = value; }
        }
        public string		DckW
        {
            get	{ return m_Props[15].Val; }
            set	{ m_Props[15].Val = value; }
        }
        public string		DcLoadkW
        {
            get	{ return m_Props[16].Val; }
            set	{ m_Props[16].Val = value; }
        }
        public string		DcPercentIMax
        {
            get	{ return m_Props[17].Val; }
            set	{ m_Props[17].Val = value; }
        }
        public string		DcV 
        {
            get	{ return m_Props[18].Val; }
            set	{ m_Props[18].Val = value; }
        }
        public string		DcVeq 
        {
            get	{ return m_Props[19].Val; }
            set	{ m_Props[19].Val = value; }
        }
        public string		DcVFloat 
        {
            get	{ return m_Props[20].Val; }
            set	{ m_Props[20].Val = value; }
        }
        public string		FloatOrEqualizeV 
        {
            get	{ return m_Props[21].Val; }
            set	{ m_Props[21].Val = value; }
        }
        public string		InterDF 
        {
            get	{ return m_Props[22].Val; }
            set	{ m_Props[22].Val = value; }
        }
        public string		KV 
        {
            get	{ return m_Props[23].Val; }
            set	{ m_Props[23].Val = value; }
        }
        public string		KVA 
        {
            // KVA (24) and MVA (25) are separate slots. Setting KVA to "1000" writes only slot 24
            // and leaves MVA as it was, so keeping the two consistent is up to callers.
            get	{ return m_Props[24].Val; }
            set	{ m_Props[24].Val = value; }
        }
        public string		MVA 
        {
            get	{ return m_Props[25].Val; }
            set	{ m_Props[25].Val = value; }
        }
        public string		MVAButton 
        {
            get	{ return m_Props[26].Val; }
            set	{ m_Props[26].Val = value; }
        }
        public string		MVASc 
        {
            get	{ return m_Props[27].Val; }
            set	{ m_Props[27].Val = value; }
        }
        /// <summary>
        /// OperatingAlfa (28) and Alpha (83) are distinct slots, and writing one does not change
        /// the other.
        /// </summary>
        public string		OperatingAlfa 
        {
            get	{ return m_Props[28].Val; }
            set	{ m_Props[28].Val = value; }
        }
        public string		PercentDF 
        {
            get	{ return m_Props[29].Val; }
            set	{ m_Props[29].Val = value; }
        }
        public string		PercentEFF 
        {
            get	{ return m_Props[30].Val; }
            set	{ m_Props[30].Val = value; }
        }
        public string		PercentLoad0 
        {
            // PercentLoadN lives at 31 + N, so PercentLoad0 is 31 and PercentLoad9 is 31 + 9 = 40.
            // The same series starts at 14 in ETCAPACITOR.
            get	{ return m_Props[31].Val; }
            set	{ m_Props[31].Val = value; }
        }
        public string		PercentLoad1 
        {
            get	{ return m_Props[32].Val; }
            set	{ m_Props[32].Val = value; }
        }
        public string		PercentLoad2 
        {
            get	{ return m_Props[33].Val; }
            set	{ m_Props[33].Val = value; }
        }
        public string		PercentLoad3 
        {
            get	{ return m_Props[34].Val; }
            set	{ m_Props[34].Val = value; }
        }
        public string		PercentLoad4 
        {
            get	{ return m_Props[35].Val; }
            set	{ m_Props[35].Val = value; }
        }
        public string		PercentLoad5 
        {
            get	{ return m_Props[36].Val; }
            set	{ m_Props[36].Val = value; }
        }
        public string		PercentLoad6 
        {
            get	{ return m_Props[37].Val; }
            set	{ m_Props[37].Val = value; }
        }
        public string		PercentLoad7 
        {
            get	{ return m_Props[38].Val; }
            set	{ m_Props[38].Val = value; }
        }
        public string		PercentLoad8 
        {
            get	{ return m_Props[39].Val; }
            set	{ m_Props[39].Val = value; }
        }
        public string		PercentLoad9 
        {
            get	{ return m_Props[40].Val; }
            set	{ m_Props[40].Val = value; }
        }
        public string		PercentVButton 
        {
            get	{ return m_Props[41].Val; }
            set	{ m_Props[41].Val = value; }
        }
        public string		Phase 
        {
            get	{ return m_Props[42].Val; }
            set	{ m_Props[42].Val = value; }
        }
        public string		PhaseConnection 
        {
            get	{ return m_Props[43].Val; }
            set	{ m_Props[43].Val = value; }
        }
        public string		ScContribution 
        {
            get	{ return m_Props[44].Val; }
            set	{ m_Props[44].Val = value; }
        }
        public string		ScK 
        {
            get	{ return m_Props[45].Val; }
            set	{ m_Props[45].Val = value; }
        }
        public string		SpareDF 
        {
            get	{ return m_Props[46].Val; }
            set	{ m_Props[46].Val = value; }
        }
        public string		SystemR 
        {
            get	{ return m_Props[47].Val; }
            set	{ m_Props[47].Val = value; }
        }
        public string		SystemX 
        {
            get	{ return m_Props[48].Val; }
            set	{ m_Props[48].Val = value; }
        }
        public string		SystemXOverR 
        {
            // This value is stored in its own slot 49, not derived from SystemR (47) and SystemX
            // (48). Writing SystemR = "1" and SystemX = "5" leaves this getter returning whatever
            // string slot 49 already held, not "5".
            get	{ return m_Props[49].Val; }
            set	{ m_Props[49].Val = value; }
        }
        public string		UpdateZFromSc 
        {
            // Only a stored string at slot 50. Setting it touches no other slot, and nothing in
            // this class recomputes SystemR or SystemX from MVASc (27).
            get	{ return m_Props[50].Val; }
            set	{ m_Props[50].Val = value; }
        }
        public string		XfmrR 
        {
            get	{ return m_Props[51].Val; }
            set	{ m_Props[51].Val = value; }
        }
        public string		XfmrX 
        {
            get	{ return m_Props[52].Val; }
            set	{ m_Props[52].Val = value; }
        }

        // ======================================================
        // DEVICE COMMON PROPERTIES
        // ======================================================
        public string 		DataType 
        { 
            // Numbering runs from XfmrX at 52 straight into this group, and the headings only
            // group the code. Adding a property above means renumbering every later index and
            // changing the InitProps order to match. In ETCAPACITOR the same common group starts
            // at 31.
            get	{ return m_Props[53].Val; }
            set	{ m_Props[53].Val = value; }
        }
        public string 		DcVeqMax 
        {
            get	{ return m_Props[54].Val; }
            set	{ m_Props[54].Val = value; }
        }
        public string 		DcVeqMin 
        {
            get	{ return m_Props[55].Val; }
            set	{ m_Props[55].Val = value; }
        }
        public string 		DcVFloatMax
        {
            get	{ return m_Props[56].Val; }
            set	{ m_Props[56].Val = value; }
        }
        public string 		DcVFloatMin
        {
            get	{ return m_Props[57].Val; }
            set	{ m_Props[57].Val = value; }
        }
        public string 		Description
        {
            get	{ return m_Props[58].Val; }
            set	{ m_Props[58].Val = value; }
        }
        public string 		DeviceType 
        {
            get	{ return m_Props[59].Val; }
            set	{ m_Props[59].Val = value; }
        }
        /// <summary>
        /// The name is EquipmentName here but EquipName in ETCAPACITOR, so code that reaches both
        /// types by property name has to use each spelling.
        /// </summary>
        public string 		EquipmentName
        {
            get	{ return m_Props[60].Val; }
            set	{ m_Props[60].Val = value; }
        }
        public string 		FDRTag
        {
            get	{ return m_Props[61].Val; }
            set	{ m_Props[61].Val = value; }
        }
        public string 		LibAccess
        {
            get	{ return m_Props[62].Val; }
            set	{ m_Props[62].Val = value; }
        }
        public string 		LibOrCalc
        {
            get	{ return m_Props[63].Val; }
            set	{ m_Props[63].Val = value; }
        }
        public string 		MfrModelID
        {
            get	{ return m_Props[64].Val; }
            set	{ m_Props[64].Val = value; }
        }
        public string 		NumberOfPulse 
        {
            get	{ return m_Props[65].Val; }
            set	{ m_Props[65].Val = value; }
        }
        public string 		Priority
        {
            get	{ return m_Props[66].Val; }
            set	{ m_Props[66].Val = value; }
        }
        public string 		SourceType
        {
            get	{ return m_Props[67].Val; }
            set	{ m_Props[67].Val = value; }
        }
        public string 		UC
        {
            get	{ return m_Props[68].Val; }
            set	{ m_Props[68].Val = value; }
        }

        // ======================================================
        // COMMON RELIABILITY PROPS
        // ======================================================
        public string 		FailureRate 
        { 
            // The fourteen reliability properties match ETCAPACITOR's in name and order, but they
            // sit at 69 through 82 instead of 36 through 49, an offset of 33. FailureRate is
            // therefore slot 69 here and slot 36 there.
            get	{ return m_Props[69].Val; }
            set	{ m_Props[69].Val = value; }
        }
        public string 		LibRating 
        {
            get	{ return m_Props[70].Val; }
            set	{ m_Props[70].Val = value; }
        }
        public string 		LibSource 
        {
            get	{ return m_Props[71].Val; }
            set	{ m_Props[71].Val = value; }
        }
        public string 		LibType 
        {
            get	{ return m_Props[72].Val; }
            set	{ m_Props[72].Val = value; }
        }
        public string 		LoadSector 
        {
            get	{ return m_Props[73].Val; }
            set	{ m_Props[73].Val = value; }
        }
        public string 		MTTR 
        {
            get	{ return m_Props[74].Val; }
            set	{ m_Props[74].Val = value; }
        }
        public string 		NoOfLoads 
        {
            get	{ return m_Props[75].Val; }
            set	{ m_Props[75].Val = value; }
        }
        public string 		OutageRate 
        {
            get	{ return m_Props[76].Val; }
            set	{ m_Props[76].Val = value; }
        }
        public string 		OutageTime 
        {
            get	{ return m_Props[77].Val; }
            set	{ m_Props[77].Val = value; }
        }
        public string 		PermFailureRate 
        {
            get	{ return m_Props[78].Val; }
            set	{ m_Props[78].Val = value; }
        }
        public string 		ReplaceTime 
        {
            get	{ return m_Props[79].Val; }
            set	{ m_Props[79].Val = value; }
        }
        public string 		SpareAvail 
        {
            get	{ return m_Props[80].Val; }
            set	{ m_Props[80].Val = value; }
        }
        public string 		SwitchTime 
        {
            get	{ return m_Props[81].Val; }
            set	{ m_Props[81].Val = value; }
        }
        public string 		UnitLength 
        {
            get	{ return m_Props[82].Val; }
            set	{ m_Props[82].Val = value; }
        }

        // ======================================================
        // DC CUSTOM PROPERTIES
        // ======================================================
        public string 		Alpha 
        {
            // This group has no counterpart in ETCAPACITOR and ends the layout at Xc, slot 87. A
            // new property appended after Xc would take slot 88.
            get	{ return m_Props[83].Val; }
            set	{ m_Props[83].Val = value; }
        }
        public string 		Beta 
        {
            get	{ return m_Props[84].Val; }
            set	{ m_Props[84].Val = value; }
        }
        public string 		MaxOrder 
        {
            get	{ return m_Props[85].Val; }
            set	{ m_Props[85].Val = value; }
        }
        public string 		ShiftAngle 
        {
            get	{ return m_Props[86].Val; }
            set	{ m_Props[86].Val = value; }
        }
        public string 		Xc 
        {
            get	{ return m_Props[87].Val; }
            set	{ m_Props[87].Val = value; }
        }
    }
}
