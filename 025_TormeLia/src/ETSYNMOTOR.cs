/*
 * Gives named access to 299 text slots of a "SYNMOTOR" record, held in the m_Props collection
 * inherited from ETCommonProps. The constructor passes "SYNMOTOR" to the base-class InitProps.
 * After that, every property is a pair of accessors that reads or writes the Val of one slot at a
 * fixed index, from 0 to 298, with each index used by exactly one property. Nothing here parses,
 * converts or validates, so values go in and come out as strings. The literal index, not the
 * declaration order, ties a name to its slot: numbered families are laid out in text order, and a
 * few declarations near the end point at the top slots.
 */
namespace TormeLia
{
    /// <summary>
    /// Adds no fields of its own, so all of an instance's state sits in the inherited m_Props
    /// slots. Two ETSYNMOTOR objects differ only in what those slots hold.
    /// </summary>
    public class ETSYNMOTOR
        : ETCommonProps
    {
        /// <summary>
        /// The only step is the InitProps call, so whatever it sets up is in place before any
        /// accessor can run. Every property below indexes m_Props with a literal as high as 298, so
        /// the accessors rely on m_Props having at least 299 entries, which is up to ETCommonProps.
        /// Every instance passes the same literal "SYNMOTOR".
        /// </summary>
        public ETSYNMOTOR()
        {
            InitProps("SYNMOTOR");
        }
        /// <summary>
        /// Slot 0. Every property follows this shape: the getter returns m_Props[i].Val and the
        /// setter assigns to that same m_Props[i].Val, with i a literal.
        /// </summary>
        public string Bus
        {
            // Nothing is cached in this class, so each read goes back to the slot and returns
            // whatever Val holds at that moment.
            get { return m_Props[0].Val; }
            // There is no null, empty or format check. An assignment of null or "" is handed to
            // Val unchanged, so any handling of such values depends on Val alone.
            set { m_Props[0].Val = value; }
        }
        /// <summary>
        /// Slots 1 to 14 hold the fourteen Checker properties, in the alphabetical order of their
        /// names rather than any page numbering. CheckerPageFive is 4, CheckerPageFour is 5,
        /// CheckerPageOne is 7 and CheckerPageTwo is 14. A slot can't be worked out from the word
        /// or number in the name, so take it from the literal.
        /// </summary>
        public string CheckerExc1
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string CheckerExc2
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string CheckerExc3
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string CheckerPageFive
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string CheckerPageFour
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string CheckerPageLoad
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string CheckerPageOne
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string CheckerPageReliable
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        public string CheckerPageSix
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        public string CheckerPageStartCat
        {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        /// <summary>
        /// CheckerPageStartCat2 takes slot 11, directly after CheckerPageStartCat at 10, because
        /// the longer name sorts right after the shorter one.
        /// </summary>
        public string CheckerPageStartCat2
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string CheckerPageThree
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        public string CheckerPageTransient
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string CheckerPageTwo
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        /// <summary>
        /// ContDF, DeltaY and DynModelType take slots 15, 16 and 17, straight after the Checker
        /// block. Nothing in this class links them beyond sitting next to each other.
        /// </summary>
        public string ContDF
        {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }
        public string DeltaY
        {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
        }
        public string DynModelType
        {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
        }
        /// <summary>
        /// EFF100, EFF50 and EFF75 take slots 18, 19 and 20 in that order, because "100" sorts
        /// before "50" as text. A loop over slots 18 to 20 therefore meets 100, 50, 75, not 50, 75,
        /// 100.
        /// </summary>
        public string EFF100
        {
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
        }
        public string EFF50
        {
            get { return m_Props[19].Val; }
            set { m_Props[19].Val = value; }
        }
        public string EFF75
        {
            get { return m_Props[20].Val; }
            set { m_Props[20].Val = value; }
        }
        /// <summary>
        /// GroundingAmp and GroundingType are separate slots, 21 and 22. Setting one has no effect
        /// on the other in this class.
        /// </summary>
        public string GroundingAmp
        {
            get { return m_Props[21].Val; }
            set { m_Props[21].Val = value; }
        }
        public string GroundingType
        {
            get { return m_Props[22].Val; }
            set { m_Props[22].Val = value; }
        }
        public string HarmType
        {
            get { return m_Props[23].Val; }
            set { m_Props[23].Val = value; }
        }
        public string HeaterR
        {
            get { return m_Props[24].Val; }
            set { m_Props[24].Val = value; }
        }
        /// <summary>
        /// HP and HP_KW are independent slots, 25 and 26. Nothing here keeps them consistent, so
        /// writing one leaves the other's string as it was.
        /// </summary>
        public string HP
        {
            get { return m_Props[25].Val; }
            set { m_Props[25].Val = value; }
        }
        public string HP_KW
        {
            get { return m_Props[26].Val; }
            set { m_Props[26].Val = value; }
        }
        public string IFL
        {
            get { return m_Props[27].Val; }
            set { m_Props[27].Val = value; }
        }
        public string InterDF
        {
            get { return m_Props[28].Val; }
            set { m_Props[28].Val = value; }
        }
        public string KV
        {
            get { return m_Props[29].Val; }
            set { m_Props[29].Val = value; }
        }
        public string LRC
        {
            get { return m_Props[30].Val; }
            set { m_Props[30].Val = value; }
        }
        public string ModelCKTType
        {
            get { return m_Props[31].Val; }
            set { m_Props[31].Val = value; }
        }
        public string MotorType
        {
            get { return m_Props[32].Val; }
            set { m_Props[32].Val = value; }
        }
        public string MVA
        {
            get { return m_Props[33].Val; }
            set { m_Props[33].Val = value; }
        }
        public string MVAButton
        {
            get { return m_Props[34].Val; }
            set { m_Props[34].Val = value; }
        }
        /// <summary>
        /// PercentLoad0 to PercentLoad9 are the one numbered family whose slot is simply 35 plus
        /// the digit. All ten suffixes are single digits, so text order equals numeric order:
        /// PercentLoad7 is 35 + 7 = 42, and PercentLoad9 is 44.
        /// </summary>
        public string PercentLoad0
        {
            get { return m_Props[35].Val; }
            set { m_Props[35].Val = value; }
        }
        public string PercentLoad1
        {
            get { return m_Props[36].Val; }
            set { m_Props[36].Val = value; }
        }
        public string PercentLoad2
        {
            get { return m_Props[37].Val; }
            set { m_Props[37].Val = value; }
        }
        public string PercentLoad3
        {
            get { return m_Props[38].Val; }
            set { m_Props[38].Val = value; }
        }
        public string PercentLoad4
        {
            get { return m_Props[39].Val; }
            set { m_Props[39].Val = value; }
        }
        public string PercentLoad5
        {
            get { return m_Props[40].Val; }
            set { m_Props[40].Val = value; }
        }
        public string PercentLoad6
        {
            get { return m_Props[41].Val; }
            set { m_Props[41].Val = value; }
        }
        public string PercentLoad7
        {
            get { return m_Props[42].Val; }
            set { m_Props[42].Val = value; }
        }
        public string PercentLoad8
        {
            get { return m_Props[43].Val; }
            set { m_Props[43].Val = value; }
        }
        public string PercentLoad9
        {
            get { return m_Props[44].Val; }
            set { m_Props[44].Val = value; }
        }
        /// <summary>
        /// PF100, PF50 and PF75 repeat the EFF layout at slots 45, 46 and 47, with the 100 variant
        /// first.
        /// </summary>
        public string PF100
        {
            get { return m_Props[45].Val; }
            set { m_Props[45].Val = value; }
        }
        public string PF50
        {
            get { return m_Props[46].Val; }
            set { m_Props[46].Val = value; }
        }
        public string PF75
        {
            get { return m_Props[47].Val; }
            set { m_Props[47].Val = value; }
        }
        /// <summary>
        /// PFlr is 48 and PFRated is 49, placed as if case were ignored: "lr" sorts before "Rated".
        /// </summary>
        public string PFlr
        {
            get { return m_Props[48].Val; }
            set { m_Props[48].Val = value; }
        }
        public string PFRated
        {
            get { return m_Props[49].Val; }
            set { m_Props[49].Val = value; }
        }
        /// <summary>
        /// Phase (50) and PhaseConnection (51) are distinct slots even though one name starts with
        /// the other.
        /// </summary>
        public string Phase
        {
            get { return m_Props[50].Val; }
            set { m_Props[50].Val = value; }
        }
        public string PhaseConnection
        {
            get { return m_Props[51].Val; }
            set { m_Props[51].Val = value; }
        }
        public string Poles
        {
            get { return m_Props[52].Val; }
            set { m_Props[52].Val = value; }
        }
        public string Quantity
        {
            get { return m_Props[53].Val; }
            set { m_Props[53].Val = value; }
        }
        public string SF
        {
            get { return m_Props[54].Val; }
            set { m_Props[54].Val = value; }
        }
        public string SP3Wire
        {
            get { return m_Props[55].Val; }
            set { m_Props[55].Val = value; }
        }
        public string SpareDF
        {
            get { return m_Props[56].Val; }
            set { m_Props[56].Val = value; }
        }
        /// <summary>
        /// Td0P is slot 57, while the similarly named Td0PP is far away at 248. The two are not
        /// adjacent, and nothing ties them together here.
        /// </summary>
        public string Td0P
        {
            get { return m_Props[57].Val; }
            set { m_Props[57].Val = value; }
        }
        public string UseDMF
        {
            get { return m_Props[58].Val; }
            set { m_Props[58].Val = value; }
        }
        public string UseSF
        {
            get { return m_Props[59].Val; }
            set { m_Props[59].Val = value; }
        }
        public string ValidEquipmentCable
        {
            get { return m_Props[60].Val; }
            set { m_Props[60].Val = value; }
        }
        /// <summary>
        /// X_R, X0 and X2 are slots 61, 62 and 63, but their look-alikes are spread out: X1 is 251,
        /// X_R0 is 297 and X_R2 is 298. A loop over 61 to 63 does not reach X1. Renumbering these
        /// so they sit together would change which slot each name reads.
        /// </summary>
        public string X_R
        {
            get { return m_Props[61].Val; }
            set { m_Props[61].Val = value; }
        }
        public string X0
        {
            get { return m_Props[62].Val; }
            set { m_Props[62].Val = value; }
        }
        public string X2
        {
            get { return m_Props[63].Val; }
            set { m_Props[63].Val = value; }
        }
        /// <summary>
        /// Xd, XdP and XdPP are slots 64, 65 and 66. Their q-named counterparts Xq, XqP and XqPP
        /// are at 252, 253 and 254, a fixed distance of 188 apart.
        /// </summary>
        public string Xd
        {
            get { return m_Props[64].Val; }
            set { m_Props[64].Val = value; }
        }
        public string XdP
        {
            get { return m_Props[65].Val; }
            set { m_Props[65].Val = value; }
        }
        public string XdPP
        {
            get { return m_Props[66].Val; }
            set { m_Props[66].Val = value; }
        }
        /// <summary>
        /// Slots 67 to 76 hold the ten BeginingTime values, ordered by suffix as text: 1 is 67, 10
        /// is 68, then 2 to 9 fill 69 to 76. For N from 2 to 9 the slot is 67 + N, so BeginingTime5
        /// is 72. Only 10 falls out of that rule.
        /// </summary>
        public string BeginingTime1
        {
            get { return m_Props[67].Val; }
            set { m_Props[67].Val = value; }
        }
        /// <summary>
        /// BeginingTime10 sits at 68, directly after BeginingTime1, not at the end of its family.
        /// </summary>
        public string BeginingTime10
        {
            get { return m_Props[68].Val; }
            set { m_Props[68].Val = value; }
        }
        public string BeginingTime2
        {
            get { return m_Props[69].Val; }
            set { m_Props[69].Val = value; }
        }
        public string BeginingTime3
        {
            get { return m_Props[70].Val; }
            set { m_Props[70].Val = value; }
        }
        public string BeginingTime4
        {
            get { return m_Props[71].Val; }
            set { m_Props[71].Val = value; }
        }
        public string BeginingTime5
        {
            get { return m_Props[72].Val; }
            set { m_Props[72].Val = value; }
        }
        public string BeginingTime6
        {
            get { return m_Props[73].Val; }
            set { m_Props[73].Val = value; }
        }
        public string BeginingTime7
        {
            get { return m_Props[74].Val; }
            set { m_Props[74].Val = value; }
        }
        public string BeginingTime8
        {
            get { return m_Props[75].Val; }
            set { m_Props[75].Val = value; }
        }
        public string BeginingTime9
        {
            get { return m_Props[76].Val; }
            set { m_Props[76].Val = value; }
        }
        /// <summary>
        /// Catgory uses the same layout ten slots higher: Catgory1 is 77, Catgory10 is 78, and
        /// Catgory N for N from 2 to 9 is 77 + N, so Catgory9 is 86.
        /// </summary>
        public string Catgory1
        {
            get { return m_Props[77].Val; }
            set { m_Props[77].Val = value; }
        }
        public string Catgory10
        {
            get { return m_Props[78].Val; }
            set { m_Props[78].Val = value; }
        }
        public string Catgory2
        {
            get { return m_Props[79].Val; }
            set { m_Props[79].Val = value; }
        }
        public string Catgory3
        {
            get { return m_Props[80].Val; }
            set { m_Props[80].Val = value; }
        }
        public string Catgory4
        {
            get { return m_Props[81].Val; }
            set { m_Props[81].Val = value; }
        }
        public string Catgory5
        {
            get { return m_Props[82].Val; }
            set { m_Props[82].Val = value; }
        }
        public string Catgory6
        {
            get { return m_Props[83].Val; }
            set { m_Props[83].Val = value; }
        }
        public string Catgory7
        {
            get { return m_Props[84].Val; }
            set { m_Props[84].Val = value; }
        }
        public string Catgory8
        {
            get { return m_Props[85].Val; }
            set { m_Props[85].Val = value; }
        }
        public string Catgory9
        {
            get { return m_Props[86].Val; }
            set { m_Props[86].Val = value; }
        }
        /// <summary>
        /// EndingTime repeats the layout from 87. EndingTime N is always exactly 20 slots above
        /// BeginingTime N, including N = 1 (67 and 87) and N = 10 (68 and 88). EndingTime3, for
        /// example, is 87 + 3 = 90.
        /// </summary>
        public string EndingTime1
        {
            get { return m_Props[87].Val; }
            set { m_Props[87].Val = value; }
        }
        public string EndingTime10
        {
            get { return m_Props[88].Val; }
            set { m_Props[88].Val = value; }
        }
        public string EndingTime2
        {
            get { return m_Props[89].Val; }
            set { m_Props[89].Val = value; }
        }
        public string EndingTime3
        {
            get { return m_Props[90].Val; }
            set { m_Props[90].Val = value; }
        }
        public string EndingTime4
        {
            get { return m_Props[91].Val; }
            set { m_Props[91].Val = value; }
        }
        public string EndingTime5
        {
            get { return m_Props[92].Val; }
            set { m_Props[92].Val = value; }
        }
        public string EndingTime6
        {
            get { return m_Props[93].Val; }
            set { m_Props[93].Val = value; }
        }
        public string EndingTime7
        {
            get { return m_Props[94].Val; }
            set { m_Props[94].Val = value; }
        }
        public string EndingTime8
        {
            get { return m_Props[95].Val; }
            set { m_Props[95].Val = value; }
        }
        public string EndingTime9
        {
            get { return m_Props[96].Val; }
            set { m_Props[96].Val = value; }
        }
        /// <summary>
        /// FinalLoad breaks the pattern of its neighbours: slot 97 is FinalLoad10, slot 98 is
        /// FinalLoad9, and FinalLoad1 to FinalLoad8 follow at 99 to 106. For N from 1 to 8 the slot
        /// is 98 + N, so FinalLoad4 is 102. Both 9 and 10 come before 1.
        /// </summary>
        public string FinalLoad10
        {
            get { return m_Props[97].Val; }
            set { m_Props[97].Val = value; }
        }
        public string FinalLoad9
        {
            get { return m_Props[98].Val; }
            set { m_Props[98].Val = value; }
        }
        public string FinalLoad1
        {
            get { return m_Props[99].Val; }
            set { m_Props[99].Val = value; }
        }
        public string FinalLoad2
        {
            get { return m_Props[100].Val; }
            set { m_Props[100].Val = value; }
        }
        public string FinalLoad3
        {
            get { return m_Props[101].Val; }
            set { m_Props[101].Val = value; }
        }
        public string FinalLoad4
        {
            get { return m_Props[102].Val; }
            set { m_Props[102].Val = value; }
        }
        public string FinalLoad5
        {
            get { return m_Props[103].Val; }
            set { m_Props[103].Val = value; }
        }
        public string FinalLoad6
        {
            get { return m_Props[104].Val; }
            set { m_Props[104].Val = value; }
        }
        public string FinalLoad7
        {
            get { return m_Props[105].Val; }
            set { m_Props[105].Val = value; }
        }
        public string FinalLoad8
        {
            get { return m_Props[106].Val; }
            set { m_Props[106].Val = value; }
        }
        /// <summary>
        /// Name is slot 107, between the FinalLoad and StartingLoad families. It has no special
        /// treatment here and is read and written like any other slot.
        /// </summary>
        public string Name
        {
            get { return m_Props[107].Val; }
            set { m_Props[107].Val = value; }
        }
        /// <summary>
        /// StartingLoad runs from 108 to 117 with 1 at 108, 10 at 109, and N from 2 to 9 at 108 +
        /// N, so StartingLoad9 is 117. Because FinalLoad is laid out differently, the gap between
        /// StartingLoad N and FinalLoad N varies: it is 9 for N = 1 (108 and 99) but 12 for N = 10
        /// (109 and 97).
        /// </summary>
        public string StartingLoad1
        {
            get { return m_Props[108].Val; }
            set { m_Props[108].Val = value; }
        }
        public string StartingLoad10
        {
            get { return m_Props[109].Val; }
            set { m_Props[109].Val = value; }
        }
        public string StartingLoad2
        {
            get { return m_Props[110].Val; }
            set { m_Props[110].Val = value; }
        }
        public string StartingLoad3
        {
            get { return m_Props[111].Val; }
            set { m_Props[111].Val = value; }
        }
        public string StartingLoad4
        {
            get { return m_Props[112].Val; }
            set { m_Props[112].Val = value; }
        }
        public string StartingLoad5
        {
            get { return m_Props[113].Val; }
            set { m_Props[113].Val = value; }
        }
        public string StartingLoad6
        {
            get { return m_Props[114].Val; }
            set { m_Props[114].Val = value; }
        }
        public string StartingLoad7
        {
            get { return m_Props[115].Val; }
            set { m_Props[115].Val = value; }
        }
        public string StartingLoad8
        {
            get { return m_Props[116].Val; }
            set { m_Props[116].Val = value; }
        }
        public string StartingLoad9
        {
            get { return m_Props[117].Val; }
            set { m_Props[117].Val = value; }
        }
        /// <summary>
        /// CtrlBusIDExc, ExciterID and ExciterType take slots 118, 119 and 120, just ahead of the
        /// ExcParameter run.
        /// </summary>
        public string CtrlBusIDExc
        {
            get { return m_Props[118].Val; }
            set { m_Props[118].Val = value; }
        }
        public string ExciterID
        {
            get { return m_Props[119].Val; }
            set { m_Props[119].Val = value; }
        }
        public string ExciterType
        {
            get { return m_Props[120].Val; }
            set { m_Props[120].Val = value; }
        }
        /// <summary>
        /// ExcParameter0 to ExcParameter59 fill the sixty slots 121 to 180, with suffixes in text
        /// order: 0, 1, 10–19, 2, 20–29, 3, 30–39, 4, 40–49, 5, 50–59, then 6, 7, 8 and 9 on their
        /// own. ExcParameter9 is therefore 180, not 130.
        /// </summary>
        public string ExcParameter0
        {
            get { return m_Props[121].Val; }
            set { m_Props[121].Val = value; }
        }
        public string ExcParameter1
        {
            get { return m_Props[122].Val; }
            set { m_Props[122].Val = value; }
        }
        public string ExcParameter10
        {
            get { return m_Props[123].Val; }
            set { m_Props[123].Val = value; }
        }
        public string ExcParameter11
        {
            get { return m_Props[124].Val; }
            set { m_Props[124].Val = value; }
        }
        public string ExcParameter12
        {
            get { return m_Props[125].Val; }
            set { m_Props[125].Val = value; }
        }
        public string ExcParameter13
        {
            get { return m_Props[126].Val; }
            set { m_Props[126].Val = value; }
        }
        public string ExcParameter14
        {
            get { return m_Props[127].Val; }
            set { m_Props[127].Val = value; }
        }
        public string ExcParameter15
        {
            get { return m_Props[128].Val; }
            set { m_Props[128].Val = value; }
        }
        public string ExcParameter16
        {
            get { return m_Props[129].Val; }
            set { m_Props[129].Val = value; }
        }
        public string ExcParameter17
        {
            get { return m_Props[130].Val; }
            set { m_Props[130].Val = value; }
        }
        public string ExcParameter18
        {
            get { return m_Props[131].Val; }
            set { m_Props[131].Val = value; }
        }
        public string ExcParameter19
        {
            get { return m_Props[132].Val; }
            set { m_Props[132].Val = value; }
        }
        /// <summary>
        /// For a leading digit d from 1 to 5, the single-digit ExcParameter d is at 122 + 11·(d −
        /// 1), and the two-digit dN is at 123 + 11·(d − 1) + N. ExcParameter2 is 122 + 11 = 133,
        /// and ExcParameter34 is 123 + 22 + 4 = 149.
        /// </summary>
        public string ExcParameter2
        {
            get { return m_Props[133].Val; }
            set { m_Props[133].Val = value; }
        }
        public string ExcParameter20
        {
            get { return m_Props[134].Val; }
            set { m_Props[134].Val = value; }
        }
        public string ExcParameter21
        {
            get { return m_Props[135].Val; }
            set { m_Props[135].Val = value; }
        }
        public string ExcParameter22
        {
            get { return m_Props[136].Val; }
            set { m_Props[136].Val = value; }
        }
        public string ExcParameter23
        {
            get { return m_Props[137].Val; }
            set { m_Props[137].Val = value; }
        }
        public string ExcParameter24
        {
            get { return m_Props[138].Val; }
            set { m_Props[138].Val = value; }
        }
        public string ExcParameter25
        {
            get { return m_Props[139].Val; }
            set { m_Props[139].Val = value; }
        }
        public string ExcParameter26
        {
            get { return m_Props[140].Val; }
            set { m_Props[140].Val = value; }
        }
        public string ExcParameter27
        {
            get { return m_Props[141].Val; }
            set { m_Props[141].Val = value; }
        }
        public string ExcParameter28
        {
            get { return m_Props[142].Val; }
            set { m_Props[142].Val = value; }
        }
        public string ExcParameter29
        {
            get { return m_Props[143].Val; }
            set { m_Props[143].Val = value; }
        }
        public string ExcParameter3
        {
            get { return m_Props[144].Val; }
            set { m_Props[144].Val = value; }
        }
        public string ExcParameter30
        {
            get { return m_Props[145].Val; }
            set { m_Props[145].Val = value; }
        }
        public string ExcParameter31
        {
            get { return m_Props[146].Val; }
            set { m_Props[146].Val = value; }
        }
        public string ExcParameter32
        {
            get { return m_Props[147].Val; }
            set { m_Props[147].Val = value; }
        }
        public string ExcParameter33
        {
            get { return m_Props[148].Val; }
            set { m_Props[148].Val = value; }
        }
        public string ExcParameter34
        {
            get { return m_Props[149].Val; }
            set { m_Props[149].Val = value; }
        }
        public string ExcParameter35
        {
            get { return m_Props[150].Val; }
            set { m_Props[150].Val = value; }
        }
        public string ExcParameter36
        {
            get { return m_Props[151].Val; }
            set { m_Props[151].Val = value; }
        }
        public string ExcParameter37
        {
            get { return m_Props[152].Val; }
            set { m_Props[152].Val = value; }
        }
        public string ExcParameter38
        {
            get { return m_Props[153].Val; }
            set { m_Props[153].Val = value; }
        }
        public string ExcParameter39
        {
            get { return m_Props[154].Val; }
            set { m_Props[154].Val = value; }
        }
        public string ExcParameter4
        {
            get { return m_Props[155].Val; }
            set { m_Props[155].Val = value; }
        }
        public string ExcParameter40
        {
            get { return m_Props[156].Val; }
            set { m_Props[156].Val = value; }
        }
        public string ExcParameter41
        {
            get { return m_Props[157].Val; }
            set { m_Props[157].Val = value; }
        }
        public string ExcParameter42
        {
            get { return m_Props[158].Val; }
            set { m_Props[158].Val = value; }
        }
        public string ExcParameter43
        {
            get { return m_Props[159].Val; }
            set { m_Props[159].Val = value; }
        }
        public string ExcParameter44
        {
            get { return m_Props[160].Val; }
            set { m_Props[160].Val = value; }
        }
        public string ExcParameter45
        {
            get { return m_Props[161].Val; }
            set { m_Props[161].Val = value; }
        }
        public string ExcParameter46
        {
            get { return m_Props[162].Val; }
            set { m_Props[162].Val = value; }
        }
        public string ExcParameter47
        {
            get { return m_Props[163].Val; }
            set { m_Props[163].Val = value; }
        }
        public string ExcParameter48
        {
            get { return m_Props[164].Val; }
            set { m_Props[164].Val = value; }
        }
        public string ExcParameter49
        {
            get { return m_Props[165].Val; }
            set { m_Props[165].Val = value; }
        }
        public string ExcParameter5
        {
            get { return m_Props[166].Val; }
            set { m_Props[166].Val = value; }
        }
        public string ExcParameter50
        {
            get { return m_Props[167].Val; }
            set { m_Props[167].Val = value; }
        }
        public string ExcParameter51
        {
            get { return m_Props[168].Val; }
            set { m_Props[168].Val = value; }
        }
        public string ExcParameter52
        {
            get { return m_Props[169].Val; }
            set { m_Props[169].Val = value; }
        }
        public string ExcParameter53
        {
            get { return m_Props[170].Val; }
            set { m_Props[170].Val = value; }
        }
        public string ExcParameter54
        {
            get { return m_Props[171].Val; }
            set { m_Props[171].Val = value; }
        }
        public string ExcParameter55
        {
            get { return m_Props[172].Val; }
            set { m_Props[172].Val = value; }
        }
        public string ExcParameter56
        {
            get { return m_Props[173].Val; }
            set { m_Props[173].Val = value; }
        }
        public string ExcParameter57
        {
            get { return m_Props[174].Val; }
            set { m_Props[174].Val = value; }
        }
        public string ExcParameter58
        {
            get { return m_Props[175].Val; }
            set { m_Props[175].Val = value; }
        }
        /// <summary>
        /// ExcParameter59 is 123 + 44 + 9 = 176, the last two-digit entry. The remaining four slots
        /// of the run go to single digits 6 to 9.
        /// </summary>
        public string ExcParameter59
        {
            get { return m_Props[176].Val; }
            set { m_Props[176].Val = value; }
        }
        /// <summary>
        /// ExcParameter6 to ExcParameter9 have no two-digit partners in this set, so they close the
        /// block at 171 + d. ExcParameter6 is 177 and ExcParameter8 is 179.
        /// </summary>
        public string ExcParameter6
        {
            get { return m_Props[177].Val; }
            set { m_Props[177].Val = value; }
        }
        public string ExcParameter7
        {
            get { return m_Props[178].Val; }
            set { m_Props[178].Val = value; }
        }
        public string ExcParameter8
        {
            get { return m_Props[179].Val; }
            set { m_Props[179].Val = value; }
        }
        public string ExcParameter9
        {
            get { return m_Props[180].Val; }
            set { m_Props[180].Val = value; }
        }
        /// <summary>
        /// SelectedUDMFileNameExc takes slot 181, right after the last ExcParameter, and ends the
        /// exciter-named run that began at 118.
        /// </summary>
        public string SelectedUDMFileNameExc
        {
            get { return m_Props[181].Val; }
            set { m_Props[181].Val = value; }
        }
        /// <summary>
        /// A0 to A3 are slots 182 to 185, so A N is 182 + N. With single-digit suffixes, text order
        /// and numeric order agree here.
        /// </summary>
        public string A0
        {
            get { return m_Props[182].Val; }
            set { m_Props[182].Val = value; }
        }
        public string A1
        {
            get { return m_Props[183].Val; }
            set { m_Props[183].Val = value; }
        }
        public string A2
        {
            get { return m_Props[184].Val; }
            set { m_Props[184].Val = value; }
        }
        public string A3
        {
            get { return m_Props[185].Val; }
            set { m_Props[185].Val = value; }
        }
        /// <summary>
        /// Coupler_Poles (186) and CouplerWR2 (187) are adjacent but independent. The Poles slot at
        /// 52 and Info_Poles at 214 are different slots again.
        /// </summary>
        public string Coupler_Poles
        {
            get { return m_Props[186].Val; }
            set { m_Props[186].Val = value; }
        }
        public string CouplerWR2
        {
            get { return m_Props[187].Val; }
            set { m_Props[187].Val = value; }
        }
        public string Damping
        {
            get { return m_Props[188].Val; }
            set { m_Props[188].Val = value; }
        }
        public string DataType
        {
            get { return m_Props[189].Val; }
            set { m_Props[189].Val = value; }
        }
        public string Description
        {
            get { return m_Props[190].Val; }
            set { m_Props[190].Val = value; }
        }
        public string EquipName
        {
            get { return m_Props[191].Val; }
            set { m_Props[191].Val = value; }
        }
        public string FDRTag
        {
            get { return m_Props[192].Val; }
            set { m_Props[192].Val = value; }
        }
        public string HarmonicSourceID
        {
            get { return m_Props[193].Val; }
            set { m_Props[193].Val = value; }
        }
        public string HeaterLibName
        {
            get { return m_Props[194].Val; }
            set { m_Props[194].Val = value; }
        }
        public string Inertia
        {
            get { return m_Props[195].Val; }
            set { m_Props[195].Val = value; }
        }
        public string Info_CableL
        {
            get { return m_Props[196].Val; }
            set { m_Props[196].Val = value; }
        }
        /// <summary>
        /// The Info_ properties occupy one run, 196 to 220. The names are alphabetical with
        /// Info_Load1–10 inside, so Info_FLA is 197, Info_HP is 199 and Info_Xsc closes the run at
        /// 220.
        /// </summary>
        public string Info_FLA
        {
            get { return m_Props[197].Val; }
            set { m_Props[197].Val = value; }
        }
        public string Info_H
        {
            get { return m_Props[198].Val; }
            set { m_Props[198].Val = value; }
        }
        public string Info_HP
        {
            get { return m_Props[199].Val; }
            set { m_Props[199].Val = value; }
        }
        public string Info_KV
        {
            get { return m_Props[200].Val; }
            set { m_Props[200].Val = value; }
        }
        /// <summary>
        /// Info_Load follows the 1, 10, 2…9 layout from 201: Info_Load10 is 202, and Info_Load N
        /// for N from 2 to 9 is 201 + N, so Info_Load9 is 210.
        /// </summary>
        public string Info_Load1
        {
            get { return m_Props[201].Val; }
            set { m_Props[201].Val = value; }
        }
        public string Info_Load10
        {
            get { return m_Props[202].Val; }
            set { m_Props[202].Val = value; }
        }
        public string Info_Load2
        {
            get { return m_Props[203].Val; }
            set { m_Props[203].Val = value; }
        }
        public string Info_Load3
        {
            get { return m_Props[204].Val; }
            set { m_Props[204].Val = value; }
        }
        public string Info_Load4
        {
            get { return m_Props[205].Val; }
            set { m_Props[205].Val = value; }
        }
        public string Info_Load5
        {
            get { return m_Props[206].Val; }
            set { m_Props[206].Val = value; }
        }
        public string Info_Load6
        {
            get { return m_Props[207].Val; }
            set { m_Props[207].Val = value; }
        }
        public string Info_Load7
        {
            get { return m_Props[208].Val; }
            set { m_Props[208].Val = value; }
        }
        public string Info_Load8
        {
            get { return m_Props[209].Val; }
            set { m_Props[209].Val = value; }
        }
        public string Info_Load9
        {
            get { return m_Props[210].Val; }
            set { m_Props[210].Val = value; }
        }
        public string Info_LRC
        {
            get { return m_Props[211].Val; }
            set { m_Props[211].Val = value; }
        }
        public string Info_LRPF
        {
            get { return m_Props[212].Val; }
            set { m_Props[212].Val = value; }
        }
        public string Info_PF
        {
            get { return m_Props[213].Val; }
            set { m_Props[213].Val = value; }
        }
        public string Info_Poles
        {
            get { return m_Props[214].Val; }
            set { m_Props[214].Val = value; }
        }
        public string Info_Roh
        {
            get { return m_Props[215].Val; }
            set { m_Props[215].Val = value; }
        }
        public string Info_SF
        {
            get { return m_Props[216].Val; }
            set { m_Props[216].Val = value; }
        }
        public string Info_Status
        {
            get { return m_Props[217].Val; }
            set { m_Props[217].Val = value; }
        }
        public string Info_Tfl
        {
            get { return m_Props[218].Val; }
            set { m_Props[218].Val = value; }
        }
        public string Info_Tnl
        {
            get { return m_Props[219].Val; }
            set { m_Props[219].Val = value; }
        }
        public string Info_Xsc
        {
            get { return m_Props[220].Val; }
            set { m_Props[220].Val = value; }
        }
        public string LdMdlPowerBase
        {
            get { return m_Props[221].Val; }
            set { m_Props[221].Val = value; }
        }
        /// <summary>
        /// LibraryField1 to LibraryField9 are slots 222 to 230. With no tenth field the order stays
        /// numeric and the slot is 221 + N, so LibraryField5 is 226.
        /// </summary>
        public string LibraryField1
        {
            get { return m_Props[222].Val; }
            set { m_Props[222].Val = value; }
        }
        public string LibraryField2
        {
            get { return m_Props[223].Val; }
            set { m_Props[223].Val = value; }
        }
        public string LibraryField3
        {
            get { return m_Props[224].Val; }
            set { m_Props[224].Val = value; }
        }
        public string LibraryField4
        {
            get { return m_Props[225].Val; }
            set { m_Props[225].Val = value; }
        }
        public string LibraryField5
        {
            get { return m_Props[226].Val; }
            set { m_Props[226].Val = value; }
        }
        public string LibraryField6
        {
            get { return m_Props[227].Val; }
            set { m_Props[227].Val = value; }
        }
        public string LibraryField7
        {
            get { return m_Props[228].Val; }
            set { m_Props[228].Val = value; }
        }
        public string LibraryField8
        {
            get { return m_Props[229].Val; }
            set { m_Props[229].Val = value; }
        }
        public string LibraryField9
        {
            get { return m_Props[230].Val; }
            set { m_Props[230].Val = value; }
        }
        public string LoadLibModelID
        {
            get { return m_Props[231].Val; }
            set { m_Props[231].Val = value; }
        }
        public string LoadRpm
        {
            get { return m_Props[232].Val; }
            set { m_Props[232].Val = value; }
        }
        public string LoadWR2
        {
            get { return m_Props[233].Val; }
            set { m_Props[233].Val = value; }
        }
        public string MachineType
        {
            get { return m_Props[234].Val; }
            set { m_Props[234].Val = value; }
        }
        public string MachineWR2
        {
            get { return m_Props[235].Val; }
            set { m_Props[235].Val = value; }
        }
        public string ModelLibApp
        {
            get { return m_Props[236].Val; }
            set { m_Props[236].Val = value; }
        }
        public string ModelLibID
        {
            get { return m_Props[237].Val; }
            set { m_Props[237].Val = value; }
        }
        public string ModelType
        {
            get { return m_Props[238].Val; }
            set { m_Props[238].Val = value; }
        }
        public string NPLibName
        {
            get { return m_Props[239].Val; }
            set { m_Props[239].Val = value; }
        }
        public string Priority
        {
            get { return m_Props[240].Val; }
            set { m_Props[240].Val = value; }
        }
        /// <summary>
        /// S100 and S120 are slots 241 and 242. Both are strings, so any numeric meaning is left to
        /// the caller.
        /// </summary>
        public string S100
        {
            get { return m_Props[241].Val; }
            set { m_Props[241].Val = value; }
        }
        public string S120
        {
            get { return m_Props[242].Val; }
            set { m_Props[242].Val = value; }
        }
        /// <summary>
        /// The four St_ properties take 243 to 246 in name order: St_Kvar, St_SwitchingTime,
        /// St_SwitchingType, St_Tap.
        /// </summary>
        public string St_Kvar
        {
            get { return m_Props[243].Val; }
            set { m_Props[243].Val = value; }
        }
        public string St_SwitchingTime
        {
            get { return m_Props[244].Val; }
            set { m_Props[244].Val = value; }
        }
        public string St_SwitchingType
        {
            get { return m_Props[245].Val; }
            set { m_Props[245].Val = value; }
        }
        public string St_Tap
        {
            get { return m_Props[246].Val; }
            set { m_Props[246].Val = value; }
        }
        public string StartType
        {
            get { return m_Props[247].Val; }
            set { m_Props[247].Val = value; }
        }
        /// <summary>
        /// Td0PP is slot 248, with Quad_Axis_StartType at 249 and Tq0PP at 250. Slot 250 is the
        /// last one reached in unbroken declaration order from slot 0.
        /// </summary>
        public string Td0PP
        {
            get { return m_Props[248].Val; }
            set { m_Props[248].Val = value; }
        }
        public string Quad_Axis_StartType
        {
            get { return m_Props[249].Val; }
            set { m_Props[249].Val = value; }
        }
        public string Tq0PP
        {
            get { return m_Props[250].Val; }
            set { m_Props[250].Val = value; }
        }
        /// <summary>
        /// TsFullLoad and TsNoLoad break the file's index order. They are declared between Tq0PP
        /// (250) and X1 (251) but read slots 296 and 295, the full-load one above the no-load one.
        /// Choosing a new index from the literals around here would collide with slots already in
        /// use.
        /// </summary>
        public string TsFullLoad
        {
            get { return m_Props[296].Val; }
            set { m_Props[296].Val = value; }
        }
        public string TsNoLoad
        {
            get { return m_Props[295].Val; }
            set { m_Props[295].Val = value; }
        }
        /// <summary>
        /// X1 returns to sequence at 251, right after Tq0PP, as though the two Ts properties above
        /// were not there.
        /// </summary>
        public string X1
        {
            get { return m_Props[251].Val; }
            set { m_Props[251].Val = value; }
        }
        public string Xq
        {
            get { return m_Props[252].Val; }
            set { m_Props[252].Val = value; }
        }
        public string XqP
        {
            get { return m_Props[253].Val; }
            set { m_Props[253].Val = value; }
        }
        public string XqPP
        {
            get { return m_Props[254].Val; }
            set { m_Props[254].Val = value; }
        }
        /// <summary>
        /// FailureRate to TypicalDataFlag form one contiguous run, 255 to 269, declared in slot
        /// order. MTTR is 260 and NoOfLoads is 261.
        /// </summary>
        public string FailureRate
        {
            get { return m_Props[255].Val; }
            set { m_Props[255].Val = value; }
        }
        public string LibRating
        {
            get { return m_Props[256].Val; }
            set { m_Props[256].Val = value; }
        }
        public string LibSource
        {
            get { return m_Props[257].Val; }
            set { m_Props[257].Val = value; }
        }
        public string LibType
        {
            get { return m_Props[258].Val; }
            set { m_Props[258].Val = value; }
        }
        public string LoadSector
        {
            get { return m_Props[259].Val; }
            set { m_Props[259].Val = value; }
        }
        public string MTTR
        {
            get { return m_Props[260].Val; }
            set { m_Props[260].Val = value; }
        }
        public string NoOfLoads
        {
            get { return m_Props[261].Val; }
            set { m_Props[261].Val = value; }
        }
        public string OutageRate
        {
            get { return m_Props[262].Val; }
            set { m_Props[262].Val = value; }
        }
        public string OutageTime
        {
            get { return m_Props[263].Val; }
            set { m_Props[263].Val = value; }
        }
        public string PermFailureRate
        {
            get { return m_Props[264].Val; }
            set { m_Props[264].Val = value; }
        }
        public string ReplaceTime
        {
            get { return m_Props[265].Val; }
            set { m_Props[265].Val = value; }
        }
        public string SpareAvail
        {
            get { return m_Props[266].Val; }
            set { m_Props[266].Val = value; }
        }
        public string SwitchTime
        {
            get { return m_Props[267].Val; }
            set { m_Props[267].Val = value; }
        }
        public string UnitLength
        {
            get { return m_Props[268].Val; }
            set { m_Props[268].Val = value; }
        }
        public string TypicalDataFlag
        {
            get { return m_Props[269].Val; }
            set { m_Props[269].Val = value; }
        }
        /// <summary>
        /// AcclTime1, X_R0 and X_R2 are declared after slot 269 but read 294, 297 and 298. Together
        /// with TsNoLoad and TsFullLoad they hold the top five slots, 294 to 298. The declarations
        /// after them go back to 270.
        /// </summary>
        public string AcclTime1
        {
            get { return m_Props[294].Val; }
            set { m_Props[294].Val = value; }
        }
        public string X_R0
        {
            get { return m_Props[297].Val; }
            set { m_Props[297].Val = value; }
        }
        /// <summary>
        /// X_R2 reads slot 298, the highest index in the class, so any m_Props with fewer than 299
        /// entries cannot serve this property.
        /// </summary>
        public string X_R2
        {
            get { return m_Props[298].Val; }
            set { m_Props[298].Val = value; }
        }
        /// <summary>
        /// CheckerPageProtect, CheckerPageStartingDevice and CheckerPageStartMode are slots 270,
        /// 271 and 272. Checker names therefore appear at both ends of the table, 1–14 and 270–272,
        /// so a search by prefix must cover both.
        /// </summary>
        public string CheckerPageProtect
        {
            get { return m_Props[270].Val; }
            set { m_Props[270].Val = value; }
        }
        public string CheckerPageStartingDevice
        {
            get { return m_Props[271].Val; }
            set { m_Props[271].Val = value; }
        }
        public string CheckerPageStartMode
        {
            get { return m_Props[272].Val; }
            set { m_Props[272].Val = value; }
        }
        public string ReactorTolerance
        {
            get { return m_Props[273].Val; }
            set { m_Props[273].Val = value; }
        }
        public string ScExciterType
        {
            get { return m_Props[274].Val; }
            set { m_Props[274].Val = value; }
        }
        public string AsyMultiplier
        {
            get { return m_Props[275].Val; }
            set { m_Props[275].Val = value; }
        }
        /// <summary>
        /// D1 and D2 are slots 276 and 277, and K1 and K2 are 281 and 282. Each pair is adjacent,
        /// but neither pair is linked to any other slot here.
        /// </summary>
        public string D1
        {
            get { return m_Props[276].Val; }
            set { m_Props[276].Val = value; }
        }
        public string D2
        {
            get { return m_Props[277].Val; }
            set { m_Props[277].Val = value; }
        }
        public string DischargeR
        {
            get { return m_Props[278].Val; }
            set { m_Props[278].Val = value; }
        }
        public string ExcitationType
        {
            get { return m_Props[279].Val; }
            set { m_Props[279].Val = value; }
        }
        public string FixedTime
        {
            get { return m_Props[280].Val; }
            set { m_Props[280].Val = value; }
        }
        public string K1
        {
            get { return m_Props[281].Val; }
            set { m_Props[281].Val = value; }
        }
        public string K2
        {
            get { return m_Props[282].Val; }
            set { m_Props[282].Val = value; }
        }
        public string LoadTorqueType
        {
            get { return m_Props[283].Val; }
            set { m_Props[283].Val = value; }
        }
        /// <summary>
        /// LockCold (284) and LockHot (285) are next to each other, and StallColdStart (290) and
        /// StallHotStart (291) form a second cold/hot pair five slots later.
        /// </summary>
        public string LockCold
        {
            get { return m_Props[284].Val; }
            set { m_Props[284].Val = value; }
        }
        public string LockHot
        {
            get { return m_Props[285].Val; }
            set { m_Props[285].Val = value; }
        }
        public string MotorSpeed
        {
            get { return m_Props[286].Val; }
            set { m_Props[286].Val = value; }
        }
        public string MsCurveType
        {
            get { return m_Props[287].Val; }
            set { m_Props[287].Val = value; }
        }
        public string MsDeviceFlag
        {
            get { return m_Props[288].Val; }
            set { m_Props[288].Val = value; }
        }
        public string MsSmoothFlag
        {
            get { return m_Props[289].Val; }
            set { m_Props[289].Val = value; }
        }
        public string StallColdStart
        {
            get { return m_Props[290].Val; }
            set { m_Props[290].Val = value; }
        }
        public string StallHotStart
        {
            get { return m_Props[291].Val; }
            set { m_Props[291].Val = value; }
        }
        public string StartDevAmpLimit
        {
            get { return m_Props[292].Val; }
            set { m_Props[292].Val = value; }
        }
        /// <summary>
        /// TorsionEffect is slot 293, the end of the contiguous run that began at 270. It is the
        /// last declaration, but not the highest index, since 294 to 298 are declared earlier.
        /// </summary>
        public string TorsionEffect
        {
            get { return m_Props[293].Val; }
            set { m_Props[293].Val = value; }
        }
        #region destructor
        /// <summary>
        /// The finalizer body is empty, so finalizing an ETSYNMOTOR does no work of this class's
        /// own beyond what the runtime and the base class do.
        /// </summary>
        ~ETSYNMOTOR()
        {
        }
        #endregion
    }
}
