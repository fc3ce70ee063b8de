/*
 * Gives a load record named "LUMPEDLOAD" typed string properties, each a get/set pair over one
 * entry of the m_Props collection from ETCommonProps. The constructor runs the base constructor
 * and then passes the "LUMPEDLOAD" tag to InitProps; after that every property reads or writes the
 * Val of one fixed slot. The 116 properties use the indexes 0 to 115, each exactly once, so no two
 * properties share a slot. Nothing is parsed or checked: numbers, flags and names all pass through
 * as strings.
 */
using System;


namespace TormeLia
{
    #region ETLUMPEDLOAD class
    /// <summary>
    /// ETCommonProps is where m_Props and InitProps come from; this class adds no fields of its
    /// own, only the index-to-name mapping in the properties below.
    /// </summary>
    public class ETLUMPEDLOAD : ETCommonProps
    {
        /// <summary>
        /// The base() call runs first, so ETCommonProps has finished its own setup before InitProps
        /// is called with the record tag.
        /// </summary>
        public ETLUMPEDLOAD()
            : base()
        {
            // The properties never assign m_Props themselves, so every index below depends on the
            // state left by the base constructor and this InitProps call. Reading XDP, the highest
            // slot, needs an entry at index 115.
            this.InitProps("LUMPEDLOAD");
        }

        /// <summary>
        /// The finalizer has an empty body, so it releases nothing; no cleanup for this record
        /// takes place here.
        /// </summary>
        ~ETLUMPEDLOAD()
        {
        }

        #region Object properties
        /// <summary>
        /// Bus is slot 0. From here through XPP the slots run in declaration order with no gaps, so
        /// a property's index matches its position in this run, counting from zero. Each getter
        /// returns Val exactly as stored, and each setter stores the given string unchanged, null
        /// included.
        /// </summary>
        public string Bus
        {
            get { return this.m_Props[0].Val; }
            set { this.m_Props[0].Val = value; }
        }
        /// <summary>
        /// The CheckerPage properties here use slots 1 to 5. CheckerPageDM and CheckerPageNP2
        /// further down use 58 and 59. CheckerPageNP (2) and CheckerPageNP2 (59) are separate
        /// slots, so writing one leaves the other as it was.
        /// </summary>
        public string CheckerPageInfo
        {
            get { return this.m_Props[1].Val; }
            set { this.m_Props[1].Val = value; }
        }
        public string CheckerPageNP
        {
            get { return this.m_Props[2].Val; }
            set { this.m_Props[2].Val = value; }
        }
        public string CheckerPageReliable
        {
            get { return this.m_Props[3].Val; }
            set { this.m_Props[3].Val = value; }
        }
        public string CheckerPageRemarks
        {
            get { return this.m_Props[4].Val; }
            set { this.m_Props[4].Val = value; }
        }
        public string CheckerPageSC
        {
            get { return this.m_Props[5].Val; }
            set { this.m_Props[5].Val = value; }
        }
        /// <summary>
        /// ContDF, InterDF and SpareDF use slots 6, 11 and 32. They are not next to each other, so
        /// their values are stored apart despite the shared suffix.
        /// </summary>
        public string ContDF
        {
            get { return this.m_Props[6].Val; }
            set { this.m_Props[6].Val = value; }
        }
        public string DeltaY
        {
            get { return this.m_Props[7].Val; }
            set { this.m_Props[7].Val = value; }
        }
        public string GroundingAmp
        {
            get { return this.m_Props[8].Val; }
            set { this.m_Props[8].Val = value; }
        }
        public string GroundingType
        {
            get { return this.m_Props[9].Val; }
            set { this.m_Props[9].Val = value; }
        }
        public string IFL
        {
            get { return this.m_Props[10].Val; }
            set { this.m_Props[10].Val = value; }
        }
        public string InterDF
        {
            get { return this.m_Props[11].Val; }
            set { this.m_Props[11].Val = value; }
        }
        public string KV
        {
            get { return this.m_Props[12].Val; }
            set { this.m_Props[12].Val = value; }
        }
        /// <summary>
        /// LoadPercent0 through LoadPercent9 fill slots 13 to 22 in order, so LoadPercentN is slot
        /// 13 + N. For example, LoadPercent4 gives 13 + 4 = 17, which matches the accessor below.
        /// </summary>
        public string LoadPercent0
        {
            get { return this.m_Props[13].Val; }
            set { this.m_Props[13].Val = value; }
        }
        public string LoadPercent1
        {
            get { return this.m_Props[14].Val; }
            set { this.m_Props[14].Val = value; }
        }
        public string LoadPercent2
        {
            get { return this.m_Props[15].Val; }
            set { this.m_Props[15].Val = value; }
        }
        public string LoadPercent3
        {
            get { return this.m_Props[16].Val; }
            set { this.m_Props[16].Val = value; }
        }
        public string LoadPercent4
        {
            get { return this.m_Props[17].Val; }
            set { this.m_Props[17].Val = value; }
        }
        public string LoadPercent5
        {
            get { return this.m_Props[18].Val; }
            set { this.m_Props[18].Val = value; }
        }
        public string LoadPercent6
        {
            get { return this.m_Props[19].Val; }
            set { this.m_Props[19].Val = value; }
        }
        public string LoadPercent7
        {
            get { return this.m_Props[20].Val; }
            set { this.m_Props[20].Val = value; }
        }
        public string LoadPercent8
        {
            get { return this.m_Props[21].Val; }
            set { this.m_Props[21].Val = value; }
        }
        public string LoadPercent9
        {
            get { return this.m_Props[22].Val; }
            set { this.m_Props[22].Val = value; }
        }
        /// <summary>
        /// LRC at 23 comes straight after LoadPercent9 at 22. It restarts the one-by-one run that
        /// carries on through MVA, PF, Phase and the rest up to slot 38.
        /// </summary>
        public string LRC
        {
            get { return this.m_Props[23].Val; }
            set { this.m_Props[23].Val = value; }
        }
        public string MTLoadPercent
        {
            get { return this.m_Props[24].Val; }
            set { this.m_Props[24].Val = value; }
        }
        public string MVA
        {
            get { return this.m_Props[25].Val; }
            set { this.m_Props[25].Val = value; }
        }
        public string MVAButton
        {
            get { return this.m_Props[26].Val; }
            set { this.m_Props[26].Val = value; }
        }
        public string PF
        {
            get { return this.m_Props[27].Val; }
            set { this.m_Props[27].Val = value; }
        }
        public string Phase
        {
            get { return this.m_Props[28].Val; }
            set { this.m_Props[28].Val = value; }
        }
        public string PhaseConnection
        {
            get { return this.m_Props[29].Val; }
            set { this.m_Props[29].Val = value; }
        }
        public string SCBitSet
        {
            get { return this.m_Props[30].Val; }
            set { this.m_Props[30].Val = value; }
        }
        public string SP3Wire
        {
            get { return this.m_Props[31].Val; }
            set { this.m_Props[31].Val = value; }
        }
        public string SpareDF
        {
            get { return this.m_Props[32].Val; }
            set { this.m_Props[32].Val = value; }
        }
        public string TdP
        {
            get { return this.m_Props[33].Val; }
            set { this.m_Props[33].Val = value; }
        }
        /// <summary>
        /// X uses slot 34. The reactance-style names that follow, Open_Circuit_XdP (35), XOverR
        /// (36), XP (37) and XPP (38), close the first run of slots.
        /// </summary>
        public string X
        {
            get { return this.m_Props[34].Val; }
            set { this.m_Props[34].Val = value; }
        }
        /// <summary>
        /// Open_Circuit_XdP at 35 and XDP at 115 are different slots even though the names look
        /// alike. A value set through one is not seen through the other.
        /// </summary>
        public string Open_Circuit_XdP
        {
            get { return this.m_Props[35].Val; }
            set { this.m_Props[35].Val = value; }
        }
        public string XOverR
        {
            get { return this.m_Props[36].Val; }
            set { this.m_Props[36].Val = value; }
        }
        public string XP
        {
            get { return this.m_Props[37].Val; }
            set { this.m_Props[37].Val = value; }
        }
        public string XPP
        {
            get { return this.m_Props[38].Val; }
            set { this.m_Props[38].Val = value; }
        }
        /// <summary>
        /// XDP is declared between XPP (38) and DataType (39) but uses slot 115, the highest index
        /// in the class. It is the only property whose index is out of declaration order. Anyone
        /// renumbering or inserting slots must check this entry on its own rather than by its
        /// position.
        /// </summary>
        public string XDP
        {
            get { return this.m_Props[115].Val; }
            set { this.m_Props[115].Val = value; }
        }
        /// <summary>
        /// DataType restarts the run at 39, right after XPP's 38. From here the slots go up by one
        /// per declaration until LoadType at 114, with no gaps.
        /// </summary>
        public string DataType
        {
            get { return this.m_Props[39].Val; }
            set { this.m_Props[39].Val = value; }
        }
        public string Description
        {
            get { return this.m_Props[40].Val; }
            set { this.m_Props[40].Val = value; }
        }
        public string EquipName
        {
            get { return this.m_Props[41].Val; }
            set { this.m_Props[41].Val = value; }
        }
        public string FDRTag
        {
            get { return this.m_Props[42].Val; }
            set { this.m_Props[42].Val = value; }
        }
        public string Priority
        {
            get { return this.m_Props[43].Val; }
            set { this.m_Props[43].Val = value; }
        }
        public string FailureRate
        {
            get { return this.m_Props[44].Val; }
            set { this.m_Props[44].Val = value; }
        }
        public string LibRating
        {
            get { return this.m_Props[45].Val; }
            set { this.m_Props[45].Val = value; }
        }
        public string LibSource
        {
            get { return this.m_Props[46].Val; }
            set { this.m_Props[46].Val = value; }
        }
        public string LibType
        {
            get { return this.m_Props[47].Val; }
            set { this.m_Props[47].Val = value; }
        }
        public string LoadSector
        {
            get { return this.m_Props[48].Val; }
            set { this.m_Props[48].Val = value; }
        }
        public string MTTR
        {
            get { return this.m_Props[49].Val; }
            set { this.m_Props[49].Val = value; }
        }
        public string NoOfLoads
        {
            get { return this.m_Props[50].Val; }
            set { this.m_Props[50].Val = value; }
        }
        public string OutageRate
        {
            get { return this.m_Props[51].Val; }
            set { this.m_Props[51].Val = value; }
        }
        public string OutageTime
        {
            get { return this.m_Props[52].Val; }
            set { this.m_Props[52].Val = value; }
        }
        public string PermFailureRate
        {
            get { return this.m_Props[53].Val; }
            set { this.m_Props[53].Val = value; }
        }
        public string ReplaceTime
        {
            get { return this.m_Props[54].Val; }
            set { this.m_Props[54].Val = value; }
        }
        public string SpareAvail
        {
            get { return this.m_Props[55].Val; }
            set { this.m_Props[55].Val = value; }
        }
        public string SwitchTime
        {
            get { return this.m_Props[56].Val; }
            set { this.m_Props[56].Val = value; }
        }
        public string UnitLength
        {
            get { return this.m_Props[57].Val; }
            set { this.m_Props[57].Val = value; }
        }
        /// <summary>
        /// The index is the only link between a property name and its value. Shifting any number in
        /// the run from 39 to 114 would make a property read and write a neighbouring slot's value.
        /// </summary>
        public string CheckerPageDM
        {
            get { return this.m_Props[58].Val; }
            set { this.m_Props[58].Val = value; }
        }
        /// <summary>
        /// CheckerPageNP2 at 59 and GroundingOhm at 60 come after CheckerPageDM at 58. GroundingOhm
        /// is stored apart from GroundingAmp (8) and GroundingType (9).
        /// </summary>
        public string CheckerPageNP2
        {
            get { return this.m_Props[59].Val; }
            set { this.m_Props[59].Val = value; }
        }
        public string GroundingOhm
        {
            get { return this.m_Props[60].Val; }
            set { this.m_Props[60].Val = value; }
        }
        public string ModelType
        {
            get { return this.m_Props[61].Val; }
            set { this.m_Props[61].Val = value; }
        }
        public string PercentTotalLoad
        {
            get { return this.m_Props[62].Val; }
            set { this.m_Props[62].Val = value; }
        }
        /// <summary>
        /// Slots 63 to 68 hold a_Type3, a1_Type5, a2_Type5, b_Type3, b1_Type5 and b2_Type5. They
        /// are in name order, not grouped by their Type suffix. So a_Type3 at 63 and b_Type3 at 66
        /// are three slots apart.
        /// </summary>
        public string a_Type3
        {
            get { return this.m_Props[63].Val; }
            set { this.m_Props[63].Val = value; }
        }
        public string a1_Type5
        {
            get { return this.m_Props[64].Val; }
            set { this.m_Props[64].Val = value; }
        }
        public string a2_Type5
        {
            get { return this.m_Props[65].Val; }
            set { this.m_Props[65].Val = value; }
        }
        public string b_Type3
        {
            get { return this.m_Props[66].Val; }
            set { this.m_Props[66].Val = value; }
        }
        public string b1_Type5
        {
            get { return this.m_Props[67].Val; }
            set { this.m_Props[67].Val = value; }
        }
        public string b2_Type5
        {
            get { return this.m_Props[68].Val; }
            set { this.m_Props[68].Val = value; }
        }
        public string Gamma
        {
            get { return this.m_Props[69].Val; }
            set { this.m_Props[69].Val = value; }
        }
        public string H
        {
            get { return this.m_Props[70].Val; }
            set { this.m_Props[70].Val = value; }
        }
        /// <summary>
        /// The Kpf and Kqf groups each take four slots in the same pattern: one Type3 entry, one
        /// Type5 entry with suffix 1, then Type4 and Type5 entries with suffix 2. That gives 71–74
        /// for Kpf and 75–78 for Kqf. For example, Kqf2_Type4 = 75 + 2 = 77.
        /// </summary>
        public string Kpf_Type3
        {
            get { return this.m_Props[71].Val; }
            set { this.m_Props[71].Val = value; }
        }
        public string Kpf1_Type5
        {
            get { return this.m_Props[72].Val; }
            set { this.m_Props[72].Val = value; }
        }
        public string Kpf2_Type4
        {
            get { return this.m_Props[73].Val; }
            set { this.m_Props[73].Val = value; }
        }
        public string Kpf2_Type5
        {
            get { return this.m_Props[74].Val; }
            set { this.m_Props[74].Val = value; }
        }
        public string Kqf_Type3
        {
            get { return this.m_Props[75].Val; }
            set { this.m_Props[75].Val = value; }
        }
        public string Kqf1_Type5
        {
            get { return this.m_Props[76].Val; }
            set { this.m_Props[76].Val = value; }
        }
        public string Kqf2_Type4
        {
            get { return this.m_Props[77].Val; }
            set { this.m_Props[77].Val = value; }
        }
        public string Kqf2_Type5
        {
            get { return this.m_Props[78].Val; }
            set { this.m_Props[78].Val = value; }
        }
        public string MotorLoadPercent
        {
            get { return this.m_Props[79].Val; }
            set { this.m_Props[79].Val = value; }
        }
        /// <summary>
        /// P0_Type3 through P5_Type5 fill slots 80 to 90. Type3 has only P0, Type4 has P0 to P3,
        /// and Type5 has P0 to P5. Within each P number the Type entries are listed in increasing
        /// order. For example, P2_Type4 is 85 and P2_Type5 is 86.
        /// </summary>
        public string P0_Type3
        {
            get { return this.m_Props[80].Val; }
            set { this.m_Props[80].Val = value; }
        }
        public string P0_Type4
        {
            get { return this.m_Props[81].Val; }
            set { this.m_Props[81].Val = value; }
        }
        public string P0_Type5
        {
            get { return this.m_Props[82].Val; }
            set { this.m_Props[82].Val = value; }
        }
        public string P1_Type4
        {
            get { return this.m_Props[83].Val; }
            set { this.m_Props[83].Val = value; }
        }
        public string P1_Type5
        {
            get { return this.m_Props[84].Val; }
            set { this.m_Props[84].Val = value; }
        }
        public string P2_Type4
        {
            get { return this.m_Props[85].Val; }
            set { this.m_Props[85].Val = value; }
        }
        public string P2_Type5
        {
            get { return this.m_Props[86].Val; }
            set { this.m_Props[86].Val = value; }
        }
        public string P3_Type4
        {
            get { return this.m_Props[87].Val; }
            set { this.m_Props[87].Val = value; }
        }
        public string P3_Type5
        {
            get { return this.m_Props[88].Val; }
            set { this.m_Props[88].Val = value; }
        }
        public string P4_Type5
        {
            get { return this.m_Props[89].Val; }
            set { this.m_Props[89].Val = value; }
        }
        public string P5_Type5
        {
            get { return this.m_Props[90].Val; }
            set { this.m_Props[90].Val = value; }
        }
        /// <summary>
        /// The per-phase values use slots 91 to 99, ordered first by phase and then by Amp, MVA,
        /// PF. So a phase property's slot is 91 + 3 × (A=0, B=1, C=2) + (Amp=0, MVA=1, PF=2). For
        /// example, PhaseB_PF is 91 + 3 + 2 = 96, the slot in its accessor.
        /// </summary>
        public string PhaseA_Amp
        {
            get { return this.m_Props[91].Val; }
            set { this.m_Props[91].Val = value; }
        }
        public string PhaseA_MVA
        {
            get { return this.m_Props[92].Val; }
            set { this.m_Props[92].Val = value; }
        }
        public string PhaseA_PF
        {
            get { return this.m_Props[93].Val; }
            set { this.m_Props[93].Val = value; }
        }
        public string PhaseB_Amp
        {
            get { return this.m_Props[94].Val; }
            set { this.m_Props[94].Val = value; }
        }
        public string PhaseB_MVA
        {
            get { return this.m_Props[95].Val; }
            set { this.m_Props[95].Val = value; }
        }
        public string PhaseB_PF
        {
            get { return this.m_Props[96].Val; }
            set { this.m_Props[96].Val = value; }
        }
        public string PhaseC_Amp
        {
            get { return this.m_Props[97].Val; }
            set { this.m_Props[97].Val = value; }
        }
        public string PhaseC_MVA
        {
            get { return this.m_Props[98].Val; }
            set { this.m_Props[98].Val = value; }
        }
        public string PhaseC_PF
        {
            get { return this.m_Props[99].Val; }
            set { this.m_Props[99].Val = value; }
        }
        /// <summary>
        /// The Q values follow the same layout as the P values, starting at 100. Q0 has Type3,
        /// Type4 and Type5 entries (100–102), Q1 to Q3 have Type4 and Type5 pairs (103–108), and Q4
        /// and Q5 have only Type5 (109, 110).
        /// </summary>
        public string Q0_Type3
        {
            get { return this.m_Props[100].Val; }
            set { this.m_Props[100].Val = value; }
        }
        public string Q0_Type4
        {
            get { return this.m_Props[101].Val; }
            set { this.m_Props[101].Val = value; }
        }
        public string Q0_Type5
        {
            get { return this.m_Props[102].Val; }
            set { this.m_Props[102].Val = value; }
        }
        public string Q1_Type4
        {
            get { return this.m_Props[103].Val; }
            set { this.m_Props[103].Val = value; }
        }
        public string Q1_Type5
        {
            get { return this.m_Props[104].Val; }
            set { this.m_Props[104].Val = value; }
        }
        public string Q2_Type4
        {
            get { return this.m_Props[105].Val; }
            set { this.m_Props[105].Val = value; }
        }
        public string Q2_Type5
        {
            get { return this.m_Props[106].Val; }
            set { this.m_Props[106].Val = value; }
        }
        public string Q3_Type4
        {
            get { return this.m_Props[107].Val; }
            set { this.m_Props[107].Val = value; }
        }
        public string Q3_Type5
        {
            get { return this.m_Props[108].Val; }
            set { this.m_Props[108].Val = value; }
        }
        public string Q4_Type5
        {
            get { return this.m_Props[109].Val; }
            set { this.m_Props[109].Val = value; }
        }
        public string Q5_Type5
        {
            get { return this.m_Props[110].Val; }
            set { this.m_Props[110].Val = value; }
        }
        /// <summary>
        /// StaticLoadPercent (111) is stored apart from MotorLoadPercent (79), PercentTotalLoad
        /// (62), MTLoadPercent (24) and the LoadPercent0–9 run. No property here computes one from
        /// the others.
        /// </summary>
        public string StaticLoadPercent
        {
            get { return this.m_Props[111].Val; }
            set { this.m_Props[111].Val = value; }
        }
        public string Ta
        {
            get { return this.m_Props[112].Val; }
            set { this.m_Props[112].Val = value; }
        }
        public string WR
        {
            get { return this.m_Props[113].Val; }
            set { this.m_Props[113].Val = value; }
        }
        /// <summary>
        /// LoadType at 114 is the last slot in the run that starts at DataType. Together with XDP
        /// at 115, every index from 0 to 115 is used exactly once, so a new property would need
        /// index 116 to avoid taking an existing slot.
        /// </summary>
        public string LoadType
        {
            get { return this.m_Props[114].Val; }
            set { this.m_Props[114].Val = value; }
        }
        #endregion
    };
    #endregion
}
