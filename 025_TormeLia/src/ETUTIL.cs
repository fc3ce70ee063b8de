/*
 * Exposes a utility record as named string properties, each backed by one fixed slot of the
 * m_Props collection inherited from ETCommonProps. The constructor passes the key "UTIL" to
 * InitProps before anything else. Each getter and setter then reads or writes the Val of its own
 * slot, covering indices 0 through 113, each used once. Values are stored and returned as given
 * text, with no parsing or range checks. The two 30-entry runs, PMW and Price, are laid out in
 * text order of their numeric suffix rather than numeric order, which matters to any code that
 * reaches them by position.
 */
namespace TormeLia
{
    /// <summary>
    /// A property name is tied to its value only by the index in its accessor. Moving or removing a
    /// line shifts which stored value an existing name refers to, so any positional reader of
    /// m_Props has to change in step.
    /// </summary>
    public class ETUTIL : ETCommonProps
    {
        /// <summary>
        /// InitProps is called in the constructor body, so its work for the "UTIL" key is done
        /// before any caller can use an accessor.
        /// </summary>
        public ETUTIL()
        {
            InitProps("UTIL");
        }

        /// <summary>
        /// Each setter overwrites the slot's Val with whatever it is given, null and empty
        /// included. The getter returns that same stored value unchanged, since both address one
        /// index.
        /// </summary>
        public string Bus { set { m_Props[0].Val  = value; } get { return m_Props[0].Val ; } }
        public string CheckerFuelCostPage { set { m_Props[1].Val  = value; } get { return m_Props[1].Val ; } }
        public string CheckerHarmonicPage { set { m_Props[2].Val  = value; } get { return m_Props[2].Val ; } }
        public string CheckerInfoPage { set { m_Props[3].Val  = value; } get { return m_Props[3].Val ; } }
        public string CheckerRatingPage { set { m_Props[4].Val  = value; } get { return m_Props[4].Val ; } }
        public string CheckerReliablePage { set { m_Props[5].Val  = value; } get { return m_Props[5].Val ; } }
        public string CheckerRemarksPage { set { m_Props[6].Val  = value; } get { return m_Props[6].Val ; } }
        public string GroundingConnection { set { m_Props[7].Val  = value; } get { return m_Props[7].Val ; } }
        public string KV { set { m_Props[8].Val  = value; } get { return m_Props[8].Val ; } }
        public string MaxQ { set { m_Props[9].Val  = value; } get { return m_Props[9].Val ; } }
        public string MinQ { set { m_Props[10].Val  = value; } get { return m_Props[10].Val ; } }
        public string Mvar { set { m_Props[11].Val  = value; } get { return m_Props[11].Val ; } }
        public string MW { set { m_Props[12].Val  = value; } get { return m_Props[12].Val ; } }
        public string MWButton { set { m_Props[13].Val  = value; } get { return m_Props[13].Val ; } }
        public string NegR { set { m_Props[14].Val  = value; } get { return m_Props[14].Val ; } }
        public string NegX { set { m_Props[15].Val  = value; } get { return m_Props[15].Val ; } }
        public string OnePhase { set { m_Props[16].Val  = value; } get { return m_Props[16].Val ; } }
        public string OnePhaseXoverR { set { m_Props[17].Val  = value; } get { return m_Props[17].Val ; } }
        public string PosR { set { m_Props[18].Val  = value; } get { return m_Props[18].Val ; } }
        public string PosX { set { m_Props[19].Val  = value; } get { return m_Props[19].Val ; } }
        public string RevCtrl { set { m_Props[20].Val  = value; } get { return m_Props[20].Val ; } }
        public string ThreePhase { set { m_Props[21].Val  = value; } get { return m_Props[21].Val ; } }
        public string ThreePhaseXoverR { set { m_Props[22].Val  = value; } get { return m_Props[22].Val ; } }
        public string TypeOfUtility { set { m_Props[23].Val  = value; } get { return m_Props[23].Val ; } }
        public string VoltageAngle { set { m_Props[24].Val  = value; } get { return m_Props[24].Val ; } }
        public string VoltageMagnitude { set { m_Props[25].Val  = value; } get { return m_Props[25].Val ; } }
        public string ZeroR { set { m_Props[26].Val  = value; } get { return m_Props[26].Val ; } }
        public string ZeroX { set { m_Props[27].Val  = value; } get { return m_Props[27].Val ; } }
        public string Description { set { m_Props[28].Val  = value; } get { return m_Props[28].Val ; } }
        public string DeviceType { set { m_Props[29].Val  = value; } get { return m_Props[29].Val ; } }
        public string EquipmentName { set { m_Props[30].Val  = value; } get { return m_Props[30].Val ; } }
        public string FDRTag { set { m_Props[31].Val  = value; } get { return m_Props[31].Val ; } }
        public string LibAccess { set { m_Props[32].Val  = value; } get { return m_Props[32].Val ; } }
        /// <summary>
        /// MaxMW, Min_MW and ModelType are ordinary slots 33, 35 and 36. They have no link to the
        /// PMW or Price entries that follow and no check against one another here.
        /// </summary>
        public string MaxMW { set { m_Props[33].Val  = value; } get { return m_Props[33].Val ; } }
        public string MfrModelID { set { m_Props[34].Val  = value; } get { return m_Props[34].Val ; } }
        public string Min_MW { set { m_Props[35].Val  = value; } get { return m_Props[35].Val ; } }
        public string ModelType { set { m_Props[36].Val  = value; } get { return m_Props[36].Val ; } }
        /// <summary>
        /// PMW slots run from 37 to 66 in text order of the suffix: PMW0, PMW1, then PMW10 to
        /// PMW19, then PMW2, PMW20 to PMW29, and finally PMW3 to PMW9. Slot 37 + N is therefore not
        /// PMW N beyond N = 1. For example, 37 + 2 = 39 is PMW10, while PMW2 is at 49.
        /// </summary>
        public string PMW0 { set { m_Props[37].Val  = value; } get { return m_Props[37].Val ; } }
        public string PMW1 { set { m_Props[38].Val  = value; } get { return m_Props[38].Val ; } }
        public string PMW10 { set { m_Props[39].Val  = value; } get { return m_Props[39].Val ; } }
        public string PMW11 { set { m_Props[40].Val  = value; } get { return m_Props[40].Val ; } }
        public string PMW12 { set { m_Props[41].Val  = value; } get { return m_Props[41].Val ; } }
        public string PMW13 { set { m_Props[42].Val  = value; } get { return m_Props[42].Val ; } }
        public string PMW14 { set { m_Props[43].Val  = value; } get { return m_Props[43].Val ; } }
        public string PMW15 { set { m_Props[44].Val  = value; } get { return m_Props[44].Val ; } }
        public string PMW16 { set { m_Props[45].Val  = value; } get { return m_Props[45].Val ; } }
        public string PMW17 { set { m_Props[46].Val  = value; } get { return m_Props[46].Val ; } }
        public string PMW18 { set { m_Props[47].Val  = value; } get { return m_Props[47].Val ; } }
        public string PMW19 { set { m_Props[48].Val  = value; } get { return m_Props[48].Val ; } }
        /// <summary>
        /// PMW2 follows PMW19 at slot 49, and PMW3 follows PMW29 at slot 60. From PMW3 onward the
        /// single-digit suffixes are consecutive again, ending with PMW9 at 66.
        /// </summary>
        public string PMW2 { set { m_Props[49].Val  = value; } get { return m_Props[49].Val ; } }
        public string PMW20 { set { m_Props[50].Val  = value; } get { return m_Props[50].Val ; } }
        public string PMW21 { set { m_Props[51].Val  = value; } get { return m_Props[51].Val ; } }
        public string PMW22 { set { m_Props[52].Val  = value; } get { return m_Props[52].Val ; } }
        public string PMW23 { set { m_Props[53].Val  = value; } get { return m_Props[53].Val ; } }
        public string PMW24 { set { m_Props[54].Val  = value; } get { return m_Props[54].Val ; } }
        public string PMW25 { set { m_Props[55].Val  = value; } get { return m_Props[55].Val ; } }
        public string PMW26 { set { m_Props[56].Val  = value; } get { return m_Props[56].Val ; } }
        public string PMW27 { set { m_Props[57].Val  = value; } get { return m_Props[57].Val ; } }
        public string PMW28 { set { m_Props[58].Val  = value; } get { return m_Props[58].Val ; } }
        public string PMW29 { set { m_Props[59].Val  = value; } get { return m_Props[59].Val ; } }
        public string PMW3 { set { m_Props[60].Val  = value; } get { return m_Props[60].Val ; } }
        public string PMW4 { set { m_Props[61].Val  = value; } get { return m_Props[61].Val ; } }
        public string PMW5 { set { m_Props[62].Val  = value; } get { return m_Props[62].Val ; } }
        public string PMW6 { set { m_Props[63].Val  = value; } get { return m_Props[63].Val ; } }
        public string PMW7 { set { m_Props[64].Val  = value; } get { return m_Props[64].Val ; } }
        public string PMW8 { set { m_Props[65].Val  = value; } get { return m_Props[65].Val ; } }
        public string PMW9 { set { m_Props[66].Val  = value; } get { return m_Props[66].Val ; } }
        /// <summary>
        /// The Price slots from 67 to 96 use the same text order as PMW, so each PriceN is exactly
        /// 30 slots after PMW N. For example, PMW25 is 55 and Price25 is 55 + 30 = 85, and PMW2 is
        /// 49 and Price2 is 79. A pairwise loop can rely on that constant offset but not on the
        /// suffix itself.
        /// </summary>
        public string Price0 { set { m_Props[67].Val  = value; } get { return m_Props[67].Val ; } }
        public string Price1 { set { m_Props[68].Val  = value; } get { return m_Props[68].Val ; } }
        public string Price10 { set { m_Props[69].Val  = value; } get { return m_Props[69].Val ; } }
        public string Price11 { set { m_Props[70].Val  = value; } get { return m_Props[70].Val ; } }
        public string Price12 { set { m_Props[71].Val  = value; } get { return m_Props[71].Val ; } }
        public string Price13 { set { m_Props[72].Val  = value; } get { return m_Props[72].Val ; } }
        public string Price14 { set { m_Props[73].Val  = value; } get { return m_Props[73].Val ; } }
        public string Price15 { set { m_Props[74].Val  = value; } get { return m_Props[74].Val ; } }
        public string Price16 { set { m_Props[75].Val  = value; } get { return m_Props[75].Val ; } }
        public string Price17 { set { m_Props[76].Val  = value; } get { return m_Props[76].Val ; } }
        public string Price18 { set { m_Props[77].Val  = value; } get { return m_Props[77].Val ; } }
        public string Price19 { set { m_Props[78].Val  = value; } get { return m_Props[78].Val ; } }
        /// <summary>
        /// Price2 sits at 79, between Price19 at 78 and Price20 at 80. This is the same break in
        /// numeric order as PMW2 at 49.
        /// </summary>
        public string Price2 { set { m_Props[79].Val  = value; } get { return m_Props[79].Val ; } }
        public string Price20 { set { m_Props[80].Val  = value; } get { return m_Props[80].Val ; } }
        public string Price21 { set { m_Props[81].Val  = value; } get { return m_Props[81].Val ; } }
        public string Price22 { set { m_Props[82].Val  = value; } get { return m_Props[82].Val ; } }
        public string Price23 { set { m_Props[83].Val  = value; } get { return m_Props[83].Val ; } }
        public string Price24 { set { m_Props[84].Val  = value; } get { return m_Props[84].Val ; } }
        public string Price25 { set { m_Props[85].Val  = value; } get { return m_Props[85].Val ; } }
        public string Price26 { set { m_Props[86].Val  = value; } get { return m_Props[86].Val ; } }
        public string Price27 { set { m_Props[87].Val  = value; } get { return m_Props[87].Val ; } }
        public string Price28 { set { m_Props[88].Val  = value; } get { return m_Props[88].Val ; } }
        public string Price29 { set { m_Props[89].Val  = value; } get { return m_Props[89].Val ; } }
        public string Price3 { set { m_Props[90].Val  = value; } get { return m_Props[90].Val ; } }
        public string Price4 { set { m_Props[91].Val  = value; } get { return m_Props[91].Val ; } }
        public string Price5 { set { m_Props[92].Val  = value; } get { return m_Props[92].Val ; } }
        public string Price6 { set { m_Props[93].Val  = value; } get { return m_Props[93].Val ; } }
        public string Price7 { set { m_Props[94].Val  = value; } get { return m_Props[94].Val ; } }
        public string Price8 { set { m_Props[95].Val  = value; } get { return m_Props[95].Val ; } }
        /// <summary>
        /// Price9 at 96 closes the 30-entry Price run. Code that reads the run by position covers
        /// slots 67 to 96 inclusive.
        /// </summary>
        public string Price9 { set { m_Props[96].Val  = value; } get { return m_Props[96].Val ; } }
        /// <summary>
        /// SourceType through UnitLength (slots 97 to 111) share names and relative order with the
        /// ETUPS entries 39 slots lower. For example, FailureRate is 98 here and 59 there, and MTTR
        /// is 103 here and 64 there.
        /// </summary>
        public string SourceType { set { m_Props[97].Val  = value; } get { return m_Props[97].Val ; } }
        public string FailureRate { set { m_Props[98].Val  = value; } get { return m_Props[98].Val ; } }
        public string LibRating { set { m_Props[99].Val  = value; } get { return m_Props[99].Val ; } }
        public string LibSource { set { m_Props[100].Val  = value; } get { return m_Props[100].Val ; } }
        public string LibType { set { m_Props[101].Val  = value; } get { return m_Props[101].Val ; } }
        public string LoadSector { set { m_Props[102].Val  = value; } get { return m_Props[102].Val ; } }
        public string MTTR { set { m_Props[103].Val  = value; } get { return m_Props[103].Val ; } }
        public string NoOfLoads { set { m_Props[104].Val  = value; } get { return m_Props[104].Val ; } }
        public string OutageRate { set { m_Props[105].Val  = value; } get { return m_Props[105].Val ; } }
        public string OutageTime { set { m_Props[106].Val  = value; } get { return m_Props[106].Val ; } }
        public string PermFailureRate { set { m_Props[107].Val  = value; } get { return m_Props[107].Val ; } }
        public string ReplaceTime { set { m_Props[108].Val  = value; } get { return m_Props[108].Val ; } }
        public string SpareAvail { set { m_Props[109].Val  = value; } get { return m_Props[109].Val ; } }
        public string SwitchTime { set { m_Props[110].Val  = value; } get { return m_Props[110].Val ; } }
        public string UnitLength { set { m_Props[111].Val  = value; } get { return m_Props[111].Val ; } }
        /// <summary>
        /// kAsc1p and kAsc3p come after the run shared with ETUPS, at 112 and 113. They have no
        /// counterpart in that class.
        /// </summary>
        public string kAsc1p { set { m_Props[112].Val  = value; } get { return m_Props[112].Val ; } }
        /// <summary>
        /// kAsc3p at slot 113 is the highest index used, so m_Props must contain at least 114
        /// entries when any accessor runs. A shorter collection makes this and any other
        /// out-of-range access fail.
        /// </summary>
        public string kAsc3p { set { m_Props[113].Val  = value; } get { return m_Props[113].Val ; } }

        /* Put non-generated code below this line */

        ~ETUTIL()
        { }
    }
}
