/*
 * ETINDMOTOR presents one record of motor settings as named string properties, and each property
 * is a thin view onto one slot of the m_Props collection that the class inherits from
 * ETCommonProps. The constructor runs the base constructor and then InitProps with the key
 * "INDMOTOR". After that, every accessor reads or writes the Val of a slot at a fixed position.
 * Together the accessors cover positions 0 through 221, each used by exactly one property, so the
 * hard-coded numbers tie a name to its data, not the order of the declarations. Nothing here
 * converts, validates or caches a value: numbers and flags stay as text and pass through
 * unchanged.
 */
namespace TormeLia
{
    /// <summary>
    /// Declares no fields of its own. All state lives in the inherited m_Props, and every member
    /// below is a named window onto one position in it.
    /// </summary>
    public class ETINDMOTOR : ETCommonProps
    {
        /// <summary>
        /// C# runs base() before this body, so by the time InitProps is called the inherited part
        /// of the object is already built. None of the accessors below does its own setup. They all
        /// assume m_Props has been filled before any of them is used.
        /// </summary>
        public ETINDMOTOR()
            : base()
        {
            // The accessors hard-code positions 0 through 221 in m_Props. Whatever this call
            // places there has to line up with those numbers, or a property silently reads another
            // property's slot. The key and the index numbers therefore have to change together.
            InitProps("INDMOTOR");
        }
        //{{ PROPERTIES
        public string ANSIMF
        {
            // Position 0. The getter hands back the stored Val as it is, and the setter overwrites
            // it with whatever string arrives, including null or an empty string. No parsing or
            // range check happens here, so a numeric text value must be converted by the caller.
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }
        public string Bus
        {
            // Position 1. Writing Bus changes only this slot. No other property in this class is
            // recalculated or notified.
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }
        public string CheckerPageEstimation
        {
            // The CheckerPage family at positions 2 to 12 is ordered by the text of the names, not
            // by page number. For example, CheckerPageFive is at 3, CheckerPageOne at 6 and
            // CheckerPageTwo at 12, so an index can't be worked out from the number word.
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }
        public string CheckerPageFive
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }
        public string CheckerPageFour
        {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
        }
        public string CheckerPageLoad
        {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
        }
        public string CheckerPageOne
        {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
        }
        public string CheckerPageReliable
        {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
        }
        public string CheckerPageSix
        {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
        }
        public string CheckerPageStartCat
        {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
        }
        public string CheckerPageStartCat2
        {
            // Position 10 comes right after CheckerPageStartCat at 9. The two are separate slots,
            // and setting one leaves the other untouched.
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
        }
        public string CheckerPageThree
        {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
        }
        public string CheckerPageTwo
        {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
        }
        public string ContDF
        {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
        }
        public string DeltaY
        {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
        }
        public string EFF100
        {
            // EFF100 takes 15, ahead of EFF50 at 16 and EFF75 at 17. The order follows the text of
            // the suffix, not its numeric size, so "100" lands before "50".
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
        }
        public string EFF50
        {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
        }
        public string EFF75
        {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
        }
        public string GroundingAmp
        {
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
        }
        public string GroundingType
        {
            get { return m_Props[19].Val; }
            set { m_Props[19].Val = value; }
        }
        public string HarmType
        {
            get { return m_Props[20].Val; }
            set { m_Props[20].Val = value; }
        }
        public string HeaterR
        {
            get { return m_Props[21].Val; }
            set { m_Props[21].Val = value; }
        }
        public string HP
        {
            get { return m_Props[22].Val; }
            set { m_Props[22].Val = value; }
        }
        public string HP_KW
        {
            // HP at 22 and HP_KW at 23 are independent slots. This class does nothing to keep them
            // consistent, so a caller that changes one has to update the other itself if both are
            // meant to agree.
            get { return m_Props[23].Val; }
            set { m_Props[23].Val = value; }
        }
        public string IFL
        {
            get { return m_Props[24].Val; }
            set { m_Props[24].Val = value; }
        }
        public string InterDF
        {
            get { return m_Props[25].Val; }
            set { m_Props[25].Val = value; }
        }
        public string KV
        {
            get { return m_Props[26].Val; }
            set { m_Props[26].Val = value; }
        }
        public string LRC
        {
            get { return m_Props[27].Val; }
            set { m_Props[27].Val = value; }
        }
        public string ModelCKTType
        {
            get { return m_Props[28].Val; }
            set { m_Props[28].Val = value; }
        }
        public string MotorType
        {
            get { return m_Props[29].Val; }
            set { m_Props[29].Val = value; }
        }
        public string MVA
        {
            get { return m_Props[30].Val; }
            set { m_Props[30].Val = value; }
        }
        public string MVAButton
        {
            get { return m_Props[31].Val; }
            set { m_Props[31].Val = value; }
        }
        public string PEDBIID
        {
            get { return m_Props[32].Val; }
            set { m_Props[32].Val = value; }
        }
        public string PercentLoad0
        {
            // PercentLoad0 through PercentLoad9 run in plain numeric order from 33. PercentLoadN
            // is at 33 + N, so PercentLoad7 is at 40 and PercentLoad9 at 42.
            get { return m_Props[33].Val; }
            set { m_Props[33].Val = value; }
        }
        public string PercentLoad1
        {
            get { return m_Props[34].Val; }
            set { m_Props[34].Val = value; }
        }
        public string PercentLoad2
        {
            get { return m_Props[35].Val; }
            set { m_Props[35].Val = value; }
        }
        public string PercentLoad3
        {
            get { return m_Props[36].Val; }
            set { m_Props[36].Val = value; }
        }
        public string PercentLoad4
        {
            get { return m_Props[37].Val; }
            set { m_Props[37].Val = value; }
        }
        public string PercentLoad5
        {
            get { return m_Props[38].Val; }
            set { m_Props[38].Val = value; }
        }
        public string PercentLoad6
        {
            get { return m_Props[39].Val; }
            set { m_Props[39].Val = value; }
        }
        public string PercentLoad7
        {
            get { return m_Props[40].Val; }
            set { m_Props[40].Val = value; }
        }
        public string PercentLoad8
        {
            get { return m_Props[41].Val; }
            set { m_Props[41].Val = value; }
        }
        public string PercentLoad9
        {
            get { return m_Props[42].Val; }
            set { m_Props[42].Val = value; }
        }
        public string PF100
        {
            // The PF trio repeats the EFF layout: PF100 at 43, PF50 at 44 and PF75 at 45. PFlr
            // follows at 46.
            get { return m_Props[43].Val; }
            set { m_Props[43].Val = value; }
        }
        public string PF50
        {
            get { return m_Props[44].Val; }
            set { m_Props[44].Val = value; }
        }
        public string PF75
        {
            get { return m_Props[45].Val; }
            set { m_Props[45].Val = value; }
        }
        public string PFlr
        {
            get { return m_Props[46].Val; }
            set { m_Props[46].Val = value; }
        }
        public string Phase
        {
            get { return m_Props[47].Val; }
            set { m_Props[47].Val = value; }
        }
        public string PhaseConnection
        {
            get { return m_Props[48].Val; }
            set { m_Props[48].Val = value; }
        }
        public string Poles
        {
            get { return m_Props[49].Val; }
            set { m_Props[49].Val = value; }
        }
        public string Quantity
        {
            get { return m_Props[50].Val; }
            set { m_Props[50].Val = value; }
        }
        public string RatedSlip
        {
            get { return m_Props[51].Val; }
            set { m_Props[51].Val = value; }
        }
        public string SF
        {
            get { return m_Props[52].Val; }
            set { m_Props[52].Val = value; }
        }
        public string SP3Wire
        {
            get { return m_Props[53].Val; }
            set { m_Props[53].Val = value; }
        }
        public string SpareDF
        {
            get { return m_Props[54].Val; }
            set { m_Props[54].Val = value; }
        }
        public string TdP
        {
            get { return m_Props[55].Val; }
            set { m_Props[55].Val = value; }
        }
        public string UseDMF
        {
            get { return m_Props[56].Val; }
            set { m_Props[56].Val = value; }
        }
        public string UseSF
        {
            get { return m_Props[57].Val; }
            set { m_Props[57].Val = value; }
        }
        public string ValidEquipmentCable
        {
            get { return m_Props[58].Val; }
            set { m_Props[58].Val = value; }
        }
        public string X
        {
            // X is at 59, then X_R at 60, X0 at 61, X2 at 62, XP at 63 and XPP at 64. These names
            // are neighbours in the code, but each has its own slot, and none is derived from the
            // others here.
            get { return m_Props[59].Val; }
            set { m_Props[59].Val = value; }
        }
        public string X_R
        {
            get { return m_Props[60].Val; }
            set { m_Props[60].Val = value; }
        }
        public string X0
        {
            get { return m_Props[61].Val; }
            set { m_Props[61].Val = value; }
        }
        public string X2
        {
            get { return m_Props[62].Val; }
            set { m_Props[62].Val = value; }
        }
        public string XP
        {
            get { return m_Props[63].Val; }
            set { m_Props[63].Val = value; }
        }
        public string XPP
        {
            get { return m_Props[64].Val; }
            set { m_Props[64].Val = value; }
        }
        public string BeginingTime1
        {
            // The ten-member families use the order 1, 10, 2 through 9. Member 1 sits at the
            // family's base, member 10 at base + 1, and member N from 2 to 9 at base + N.
            // BeginingTime has base 65, so BeginingTime7 is at 72 and BeginingTime10 at 66.
            get { return m_Props[65].Val; }
            set { m_Props[65].Val = value; }
        }
        public string BeginingTime10
        {
            // BeginingTime10 sits between BeginingTime1 and BeginingTime2. Moving it to the end of
            // the family would shift positions 67 to 74 by one and misroute eight properties.
            get { return m_Props[66].Val; }
            set { m_Props[66].Val = value; }
        }
        public string BeginingTime2
        {
            get { return m_Props[67].Val; }
            set { m_Props[67].Val = value; }
        }
        public string BeginingTime3
        {
            get { return m_Props[68].Val; }
            set { m_Props[68].Val = value; }
        }
        public string BeginingTime4
        {
            get { return m_Props[69].Val; }
            set { m_Props[69].Val = value; }
        }
        public string BeginingTime5
        {
            get { return m_Props[70].Val; }
            set { m_Props[70].Val = value; }
        }
        public string BeginingTime6
        {
            get { return m_Props[71].Val; }
            set { m_Props[71].Val = value; }
        }
        public string BeginingTime7
        {
            get { return m_Props[72].Val; }
            set { m_Props[72].Val = value; }
        }
        public string BeginingTime8
        {
            get { return m_Props[73].Val; }
            set { m_Props[73].Val = value; }
        }
        public string BeginingTime9
        {
            get { return m_Props[74].Val; }
            set { m_Props[74].Val = value; }
        }
        public string Catgory1
        {
            // Catgory uses the same layout from base 75. The same-numbered member of each family
            // is a fixed distance from BeginingTime: Catgory N is 10 slots later, EndingTime N 20
            // later and FinalLoad N 30 later. Catgory3, for example, is at 75 + 3 = 78.
            get { return m_Props[75].Val; }
            set { m_Props[75].Val = value; }
        }
        public string Catgory10
        {
            get { return m_Props[76].Val; }
            set { m_Props[76].Val = value; }
        }
        public string Catgory2
        {
            get { return m_Props[77].Val; }
            set { m_Props[77].Val = value; }
        }
        public string Catgory3
        {
            get { return m_Props[78].Val; }
            set { m_Props[78].Val = value; }
        }
        public string Catgory4
        {
            get { return m_Props[79].Val; }
            set { m_Props[79].Val = value; }
        }
        public string Catgory5
        {
            get { return m_Props[80].Val; }
            set { m_Props[80].Val = value; }
        }
        public string Catgory6
        {
            get { return m_Props[81].Val; }
            set { m_Props[81].Val = value; }
        }
        public string Catgory7
        {
            get { return m_Props[82].Val; }
            set { m_Props[82].Val = value; }
        }
        public string Catgory8
        {
            get { return m_Props[83].Val; }
            set { m_Props[83].Val = value; }
        }
        public string Catgory9
        {
            get { return m_Props[84].Val; }
            set { m_Props[84].Val = value; }
        }
        public string EndingTime1
        {
            // EndingTime has base 85. EndingTime9 is at 85 + 9 = 94, and EndingTime10 is at 86.
            get { return m_Props[85].Val; }
            set { m_Props[85].Val = value; }
        }
        public string EndingTime10
        {
            get { return m_Props[86].Val; }
            set { m_Props[86].Val = value; }
        }
        public string EndingTime2
        {
            get { return m_Props[87].Val; }
            set { m_Props[87].Val = value; }
        }
        public string EndingTime3
        {
            get { return m_Props[88].Val; }
            set { m_Props[88].Val = value; }
        }
        public string EndingTime4
        {
            get { return m_Props[89].Val; }
            set { m_Props[89].Val = value; }
        }
        public string EndingTime5
        {
            get { return m_Props[90].Val; }
            set { m_Props[90].Val = value; }
        }
        public string EndingTime6
        {
            get { return m_Props[91].Val; }
            set { m_Props[91].Val = value; }
        }
        public string EndingTime7
        {
            get { return m_Props[92].Val; }
            set { m_Props[92].Val = value; }
        }
        public string EndingTime8
        {
            get { return m_Props[93].Val; }
            set { m_Props[93].Val = value; }
        }
        public string EndingTime9
        {
            get { return m_Props[94].Val; }
            set { m_Props[94].Val = value; }
        }
        public string FinalLoad1
        {
            // FinalLoad has base 95. FinalLoad5 is at 100, and FinalLoad10 at 96 closes the gap
            // between FinalLoad1 and FinalLoad2.
            get { return m_Props[95].Val; }
            set { m_Props[95].Val = value; }
        }
        public string FinalLoad10
        {
            get { return m_Props[96].Val; }
            set { m_Props[96].Val = value; }
        }
        public string FinalLoad2
        {
            get { return m_Props[97].Val; }
            set { m_Props[97].Val = value; }
        }
        public string FinalLoad3
        {
            get { return m_Props[98].Val; }
            set { m_Props[98].Val = value; }
        }
        public string FinalLoad4
        {
            get { return m_Props[99].Val; }
            set { m_Props[99].Val = value; }
        }
        public string FinalLoad5
        {
            get { return m_Props[100].Val; }
            set { m_Props[100].Val = value; }
        }
        public string FinalLoad6
        {
            get { return m_Props[101].Val; }
            set { m_Props[101].Val = value; }
        }
        public string FinalLoad7
        {
            get { return m_Props[102].Val; }
            set { m_Props[102].Val = value; }
        }
        public string FinalLoad8
        {
            get { return m_Props[103].Val; }
            set { m_Props[103].Val = value; }
        }
        public string FinalLoad9
        {
            get { return m_Props[104].Val; }
            set { m_Props[104].Val = value; }
        }
        public string Name
        {
            // Name occupies 105 between FinalLoad9 at 104 and StartingLoad1 at 106. That one slot
            // is why StartingLoad N is 41 positions after BeginingTime N, not 40.
            get { return m_Props[105].Val; }
            set { m_Props[105].Val = value; }
        }
        public string StartingLoad1
        {
            // StartingLoad has base 106. StartingLoad4 is at 110 and StartingLoad10 at 107, the
            // same 1, 10, 2–9 pattern as the other families.
            get { return m_Props[106].Val; }
            set { m_Props[106].Val = value; }
        }
        public string StartingLoad10
        {
            get { return m_Props[107].Val; }
            set { m_Props[107].Val = value; }
        }
        public string StartingLoad2
        {
            get { return m_Props[108].Val; }
            set { m_Props[108].Val = value; }
        }
        public string StartingLoad3
        {
            get { return m_Props[109].Val; }
            set { m_Props[109].Val = value; }
        }
        public string StartingLoad4
        {
            get { return m_Props[110].Val; }
            set { m_Props[110].Val = value; }
        }
        public string StartingLoad5
        {
            get { return m_Props[111].Val; }
            set { m_Props[111].Val = value; }
        }
        public string StartingLoad6
        {
            get { return m_Props[112].Val; }
            set { m_Props[112].Val = value; }
        }
        public string StartingLoad7
        {
            get { return m_Props[113].Val; }
            set { m_Props[113].Val = value; }
        }
        public string StartingLoad8
        {
            get { return m_Props[114].Val; }
            set { m_Props[114].Val = value; }
        }
        public string StartingLoad9
        {
            get { return m_Props[115].Val; }
            set { m_Props[115].Val = value; }
        }
        public string A0
        {
            // A0 to A3 are at 116 to 119 in numeric order. AN is at 116 + N, since the suffixes
            // are single digits.
            get { return m_Props[116].Val; }
            set { m_Props[116].Val = value; }
        }
        public string A1
        {
            get { return m_Props[117].Val; }
            set { m_Props[117].Val = value; }
        }
        public string A2
        {
            get { return m_Props[118].Val; }
            set { m_Props[118].Val = value; }
        }
        public string A3
        {
            get { return m_Props[119].Val; }
            set { m_Props[119].Val = value; }
        }
        public string CouplerRpm
        {
            get { return m_Props[120].Val; }
            set { m_Props[120].Val = value; }
        }
        public string CouplerWR2
        {
            get { return m_Props[121].Val; }
            set { m_Props[121].Val = value; }
        }
        public string DataType
        {
            get { return m_Props[122].Val; }
            set { m_Props[122].Val = value; }
        }
        public string Description
        {
            get { return m_Props[123].Val; }
            set { m_Props[123].Val = value; }
        }
        public string EquipName
        {
            get { return m_Props[124].Val; }
            set { m_Props[124].Val = value; }
        }
        public string FDRTag
        {
            get { return m_Props[125].Val; }
            set { m_Props[125].Val = value; }
        }
        public string HarmonicSourceID
        {
            get { return m_Props[126].Val; }
            set { m_Props[126].Val = value; }
        }
        public string HeaterLibName
        {
            get { return m_Props[127].Val; }
            set { m_Props[127].Val = value; }
        }
        public string Inertia
        {
            get { return m_Props[128].Val; }
            set { m_Props[128].Val = value; }
        }
        public string Info_CableL
        {
            get { return m_Props[129].Val; }
            set { m_Props[129].Val = value; }
        }
        public string Info_FLA
        {
            get { return m_Props[130].Val; }
            set { m_Props[130].Val = value; }
        }
        public string Info_H
        {
            get { return m_Props[131].Val; }
            set { m_Props[131].Val = value; }
        }
        public string Info_HP
        {
            get { return m_Props[132].Val; }
            set { m_Props[132].Val = value; }
        }
        public string Info_KV
        {
            get { return m_Props[133].Val; }
            set { m_Props[133].Val = value; }
        }
        public string Info_Load1
        {
            // Info_Load has base 134. Info_Load6 is at 140, Info_Load10 at 135 and Info_Load9 at
            // 143, which ends the family just before Info_LRC at 144.
            get { return m_Props[134].Val; }
            set { m_Props[134].Val = value; }
        }
        public string Info_Load10
        {
            get { return m_Props[135].Val; }
            set { m_Props[135].Val = value; }
        }
        public string Info_Load2
        {
            get { return m_Props[136].Val; }
            set { m_Props[136].Val = value; }
        }
        public string Info_Load3
        {
            get { return m_Props[137].Val; }
            set { m_Props[137].Val = value; }
        }
        public string Info_Load4
        {
            get { return m_Props[138].Val; }
            set { m_Props[138].Val = value; }
        }
        public string Info_Load5
        {
            get { return m_Props[139].Val; }
            set { m_Props[139].Val = value; }
        }
        public string Info_Load6
        {
            get { return m_Props[140].Val; }
            set { m_Props[140].Val = value; }
        }
        public string Info_Load7
        {
            get { return m_Props[141].Val; }
            set { m_Props[141].Val = value; }
        }
        public string Info_Load8
        {
            get { return m_Props[142].Val; }
            set { m_Props[142].Val = value; }
        }
        public string Info_Load9
        {
            get { return m_Props[143].Val; }
            set { m_Props[143].Val = value; }
        }
        public string Info_LRC
        {
            get { return m_Props[144].Val; }
            set { m_Props[144].Val = value; }
        }
        public string Info_LRPF
        {
            get { return m_Props[145].Val; }
            set { m_Props[145].Val = value; }
        }
        public string Info_PF
        {
            get { return m_Props[146].Val; }
            set { m_Props[146].Val = value; }
        }
        public string Info_Poles
        {
            get { return m_Props[147].Val; }
            set { m_Props[147].Val = value; }
        }
        public string Info_Roh
        {
            get { return m_Props[148].Val; }
            set { m_Props[148].Val = value; }
        }
        public string Info_SF
        {
            get { return m_Props[149].Val; }
            set { m_Props[149].Val = value; }
        }
        public string Info_Status
        {
            get { return m_Props[150].Val; }
            set { m_Props[150].Val = value; }
        }
        public string Info_Tfl
        {
            get { return m_Props[151].Val; }
            set { m_Props[151].Val = value; }
        }
        public string Info_Tnl
        {
            get { return m_Props[152].Val; }
            set { m_Props[152].Val = value; }
        }
        public string Info_Xsc
        {
            get { return m_Props[153].Val; }
            set { m_Props[153].Val = value; }
        }
        public string LdMdlPowerBase
        {
            get { return m_Props[154].Val; }
            set { m_Props[154].Val = value; }
        }
        public string LibraryField1
        {
            // LibraryField has nine members and no tenth, so there is no 1, 10, 2 jump.
            // LibraryField N is at 154 + N, from 155 for LibraryField1 to 163 for LibraryField9.
            get { return m_Props[155].Val; }
            set { m_Props[155].Val = value; }
        }
        public string LibraryField2
        {
            get { return m_Props[156].Val; }
            set { m_Props[156].Val = value; }
        }
        public string LibraryField3
        {
            get { return m_Props[157].Val; }
            set { m_Props[157].Val = value; }
        }
        public string LibraryField4
        {
            get { return m_Props[158].Val; }
            set { m_Props[158].Val = value; }
        }
        public string LibraryField5
        {
            get { return m_Props[159].Val; }
            set { m_Props[159].Val = value; }
        }
        public string LibraryField6
        {
            get { return m_Props[160].Val; }
            set { m_Props[160].Val = value; }
        }
        public string LibraryField7
        {
            get { return m_Props[161].Val; }
            set { m_Props[161].Val = value; }
        }
        public string LibraryField8
        {
            get { return m_Props[162].Val; }
            set { m_Props[162].Val = value; }
        }
        public string LibraryField9
        {
            get { return m_Props[163].Val; }
            set { m_Props[163].Val = value; }
        }
        public string LoadLibModelID
        {
            get { return m_Props[164].Val; }
            set { m_Props[164].Val = value; }
        }
        public string LoadRpm
        {
            get { return m_Props[165].Val; }
            set { m_Props[165].Val = value; }
        }
        public string LoadWR2
        {
            get { return m_Props[166].Val; }
            set { m_Props[166].Val = value; }
        }
        public string LRTorque
        {
            get { return m_Props[167].Val; }
            set { m_Props[167].Val = value; }
        }
        public string MachineWR2
        {
            get { return m_Props[168].Val; }
            set { m_Props[168].Val = value; }
        }
        public string MaxTorque
        {
            get { return m_Props[169].Val; }
            set { m_Props[169].Val = value; }
        }
        public string ModelLibApp
        {
            get { return m_Props[170].Val; }
            set { m_Props[170].Val = value; }
        }
        public string ModelLibID
        {
            get { return m_Props[171].Val; }
            set { m_Props[171].Val = value; }
        }
        public string ModelType
        {
            get { return m_Props[172].Val; }
            set { m_Props[172].Val = value; }
        }
        public string NPLibName
        {
            get { return m_Props[173].Val; }
            set { m_Props[173].Val = value; }
        }
        public string Priority
        {
            get { return m_Props[174].Val; }
            set { m_Props[174].Val = value; }
        }
        public string St_Kvar
        {
            get { return m_Props[175].Val; }
            set { m_Props[175].Val = value; }
        }
        public string St_SwitchingTime
        {
            get { return m_Props[176].Val; }
            set { m_Props[176].Val = value; }
        }
        public string St_SwitchingType
        {
            get { return m_Props[177].Val; }
            set { m_Props[177].Val = value; }
        }
        public string St_Tap
        {
            get { return m_Props[178].Val; }
            set { m_Props[178].Val = value; }
        }
        public string StartType
        {
            // StartType is at 179. The next position, 180, is not used here: TsNoLoad claims it at
            // the end of this block, and FailureRate continues at 181.
            get { return m_Props[179].Val; }
            set { m_Props[179].Val = value; }
        }
        public string FailureRate
        {
            // Positions 181 to 195 run without gaps from FailureRate to TypicalDataFlag. The
            // members after the closing PROPERTIES marker take up the numbering again at 196.
            get { return m_Props[181].Val; }
            set { m_Props[181].Val = value; }
        }
        public string LibRating
        {
            get { return m_Props[182].Val; }
            set { m_Props[182].Val = value; }
        }
        public string LibSource
        {
            get { return m_Props[183].Val; }
            set { m_Props[183].Val = value; }
        }
        public string LibType
        {
            get { return m_Props[184].Val; }
            set { m_Props[184].Val = value; }
        }
        public string LoadSector
        {
            get { return m_Props[185].Val; }
            set { m_Props[185].Val = value; }
        }
        public string MTTR
        {
            get { return m_Props[186].Val; }
            set { m_Props[186].Val = value; }
        }
        public string NoOfLoads
        {
            get { return m_Props[187].Val; }
            set { m_Props[187].Val = value; }
        }
        public string OutageRate
        {
            get { return m_Props[188].Val; }
            set { m_Props[188].Val = value; }
        }
        public string OutageTime
        {
            get { return m_Props[189].Val; }
            set { m_Props[189].Val = value; }
        }
        public string PermFailureRate
        {
            get { return m_Props[190].Val; }
            set { m_Props[190].Val = value; }
        }
        public string ReplaceTime
        {
            get { return m_Props[191].Val; }
            set { m_Props[191].Val = value; }
        }
        public string SpareAvail
        {
            get { return m_Props[192].Val; }
            set { m_Props[192].Val = value; }
        }
        public string SwitchTime
        {
            get { return m_Props[193].Val; }
            set { m_Props[193].Val = value; }
        }
        public string UnitLength
        {
            get { return m_Props[194].Val; }
            set { m_Props[194].Val = value; }
        }
        public string TypicalDataFlag
        {
            get { return m_Props[195].Val; }
            set { m_Props[195].Val = value; }
        }
        public string AcclTime1
        {
            // AcclTime1 jumps to 218 because 196 to 217 are held by the accessors declared after
            // the block marker. AcclTime1, TsFullLoad, MotorLibID and LoadType fill 218 to 221 in
            // that order.
            get { return m_Props[218].Val; }
            set { m_Props[218].Val = value; }
        }
        public string TsFullLoad
        {
            get { return m_Props[219].Val; }
            set { m_Props[219].Val = value; }
        }
        public string MotorLibID
        {
            get { return m_Props[220].Val; }
            set { m_Props[220].Val = value; }
        }
        public string LoadType
        {
            get { return m_Props[221].Val; }
            set { m_Props[221].Val = value; }
        }
        public string TsNoLoad
        {
            // TsNoLoad is declared last in the block but uses 180, between StartType and
            // FailureRate. Only the index decides which slot a property reaches, so the
            // declarations can be reordered freely, while the numbers must stay as they are.
            get { return m_Props[180].Val; }
            set { m_Props[180].Val = value; }
        }
        //}} PROPERTIES
        public string CheckerPageProtect
        {
            // These accessors after the marker use 196 to 217. Together with the block above, they
            // give every position from 0 to 221 exactly one property. A new accessor needs a
            // position none of these uses, and that slot has to exist in what InitProps lays out.
            get { return m_Props[196].Val; }
            set { m_Props[196].Val = value; }
        }
        public string CheckerPageStartingDevice
        {
            get { return m_Props[197].Val; }
            set { m_Props[197].Val = value; }
        }
        public string CheckerPageStartMode
        {
            get { return m_Props[198].Val; }
            set { m_Props[198].Val = value; }
        }
        public string AsyMultiplier
        {
            get { return m_Props[199].Val; }
            set { m_Props[199].Val = value; }
        }
        public string D1
        {
            // D1 at 200 and D2 at 201 are separate slots. So are K1 and K2 at 205 and 206, and
            // this class does nothing to keep the values of a pair consistent.
            get { return m_Props[200].Val; }
            set { m_Props[200].Val = value; }
        }
        public string D2
        {
            get { return m_Props[201].Val; }
            set { m_Props[201].Val = value; }
        }
        public string DischargeR
        {
            get { return m_Props[202].Val; }
            set { m_Props[202].Val = value; }
        }
        public string ExcitationType
        {
            get { return m_Props[203].Val; }
            set { m_Props[203].Val = value; }
        }
        public string FixedTime
        {
            get { return m_Props[204].Val; }
            set { m_Props[204].Val = value; }
        }
        public string K1
        {
            get { return m_Props[205].Val; }
            set { m_Props[205].Val = value; }
        }
        public string K2
        {
            get { return m_Props[206].Val; }
            set { m_Props[206].Val = value; }
        }
        public string LoadTorqueType
        {
            get { return m_Props[207].Val; }
            set { m_Props[207].Val = value; }
        }
        public string LockCold
        {
            // LockCold at 208 and LockHot at 209 each keep their own text. StallColdStart and
            // StallHotStart at 214 and 215 follow the same pattern, and writing one member of a
            // pair never touches the other.
            get { return m_Props[208].Val; }
            set { m_Props[208].Val = value; }
        }
        public string LockHot
        {
            get { return m_Props[209].Val; }
            set { m_Props[209].Val = value; }
        }
        public string MotorSpeed
        {
            get { return m_Props[210].Val; }
            set { m_Props[210].Val = value; }
        }
        public string MsCurveType
        {
            get { return m_Props[211].Val; }
            set { m_Props[211].Val = value; }
        }
        /// <summary>
        /// MsDeviceFlag at 212 and MsSmoothFlag at 213 are held as strings like every other member.
        /// Any true or false reading of them is up to the caller.
        /// </summary>
        public string MsDeviceFlag
        {
            get { return m_Props[212].Val; }
            set { m_Props[212].Val = value; }
        }
        public string MsSmoothFlag
        {
            get { return m_Props[213].Val; }
            set { m_Props[213].Val = value; }
        }
        public string StallColdStart
        {
            get { return m_Props[214].Val; }
            set { m_Props[214].Val = value; }
        }
        public string StallHotStart
        {
            get { return m_Props[215].Val; }
            set { m_Props[215].Val = value; }
        }
        public string StartDevAmpLimit
        {
            get { return m_Props[216].Val; }
            set { m_Props[216].Val = value; }
        }
        public string TorsionEffect
        {
            // TorsionEffect at 217 is the highest position in this group. It sits directly below
            // AcclTime1 at 218, so the two parts of the class meet with no gap and no overlap.
            get { return m_Props[217].Val; }
            set { m_Props[217].Val = value; }
        }
        // Destructor
        ~ETINDMOTOR()
        {
        }
    }
}
