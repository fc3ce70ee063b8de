/*
 * Gives named, string-valued access to the property collection m_Props inherited from
 * ETCommonProps, for the record kind passed to InitProps as "MVSSTRELAY". The constructor runs the
 * base constructor and then InitProps. Every property afterwards reads or writes the Val of one
 * fixed slot, and slots 0 through 100 are each used by exactly one property, in declaration order.
 * Nothing is parsed, converted or checked here, so strings pass through unchanged in both
 * directions. Because positions are hard-coded, the property order must stay aligned with the slot
 * order of the inherited collection, or each name would read a neighbour's value.
 */
using TormeLia;



namespace TormeLia
    {
    /// <summary>
    /// Declares no fields of its own: every value exposed here lives in the inherited m_Props, and
    /// each property is a plain getter and setter pair over one entry's Val.
    /// </summary>
    public class ETMVSSTRELAY :  TormeLia.ETCommonProps
        {
        /// <summary>
        /// The base constructor runs before this body, so InitProps is called on an object whose
        /// base part is already built. The string argument is the only thing in this class that
        /// names its record kind. The accessors below index up to 100, so they rely on m_Props
        /// holding at least 101 entries once this call returns.
        /// </summary>
        public ETMVSSTRELAY() : base()
            {
            InitProps("MVSSTRELAY");
            }
        
        /// <summary>
        /// Slot 0. Both accessors go straight to m_Props[0].Val, so a value set here is seen at
        /// once by any other code that reads that entry of the inherited collection.
        /// </summary>
        public string CheckerPageInfo
            {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
            }   
        
        /// <summary>
        /// Slot 1. The three checker page properties fill slots 0 to 2, ahead of every other group.
        /// </summary>
        public string CheckerPageInfo2
            {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
            }   
        
        public string CheckerPageRemarks
            {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
            }   
        
        /// <summary>
        /// Slots 3 to 5 hold this group. The setter stores whatever string it gets, including null
        /// or empty, because no check is made before the assignment.
        /// </summary>
        public string Instantaneous
            {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
            }   
        
        public string InstDelay
            {
            get { return m_Props[4].Val; }
            set { m_Props[4].Val = value; }
            }   
        
        public string InstSetting
            {
            get { return m_Props[5].Val; }
            set { m_Props[5].Val = value; }
            }   
        
        /// <summary>
        /// Slot 6, the last single property before the five-way device groups that start at slot 7.
        /// </summary>
        public string Description
            {
            get { return m_Props[6].Val; }
            set { m_Props[6].Val = value; }
            }   
        
        /// <summary>
        /// DevAction1 to DevAction5 fill slots 7 to 11. Device k's action sits at slot 6 + k, its
        /// GID at 11 + k and its IID at 16 + k. For example, device 3 maps to slots 9, 14 and 19.
        /// </summary>
        public string DevAction1
            {
            get { return m_Props[7].Val; }
            set { m_Props[7].Val = value; }
            }   
        
        public string DevAction2
            {
            get { return m_Props[8].Val; }
            set { m_Props[8].Val = value; }
            }   
        
        public string DevAction3
            {
            get { return m_Props[9].Val; }
            set { m_Props[9].Val = value; }
            }   
        
        public string DevAction4
            {
            get { return m_Props[10].Val; }
            set { m_Props[10].Val = value; }
            }   
        
        public string DevAction5
            {
            get { return m_Props[11].Val; }
            set { m_Props[11].Val = value; }
            }   
        
        /// <summary>
        /// DevGID1 to DevGID5 fill slots 12 to 16, five above the matching DevAction slot. For
        /// example, DevAction2 is slot 8 and DevGID2 is slot 13.
        /// </summary>
        public string DevGID1
            {
            get { return m_Props[12].Val; }
            set { m_Props[12].Val = value; }
            }   
        
        public string DevGID2
            {
            get { return m_Props[13].Val; }
            set { m_Props[13].Val = value; }
            }   
        
        public string DevGID3
            {
            get { return m_Props[14].Val; }
            set { m_Props[14].Val = value; }
            }   
        
        public string DevGID4
            {
            get { return m_Props[15].Val; }
            set { m_Props[15].Val = value; }
            }   
        
        public string DevGID5
            {
            get { return m_Props[16].Val; }
            set { m_Props[16].Val = value; }
            }   
        
        /// <summary>
        /// DevIID1 to DevIID5 fill slots 17 to 21, another five further on. For example, DevGID5 is
        /// slot 16 and DevIID5 is slot 21.
        /// </summary>
        public string DevIID1
            {
            get { return m_Props[17].Val; }
            set { m_Props[17].Val = value; }
            }   
        
        public string DevIID2
            {
            get { return m_Props[18].Val; }
            set { m_Props[18].Val = value; }
            }   
        
        public string DevIID3
            {
            get { return m_Props[19].Val; }
            set { m_Props[19].Val = value; }
            }   
        
        public string DevIID4
            {
            get { return m_Props[20].Val; }
            set { m_Props[20].Val = value; }
            }   
        
        public string DevIID5
            {
            get { return m_Props[21].Val; }
            set { m_Props[21].Val = value; }
            }   
        
        /// <summary>
        /// Slot 22, followed by FdrTag at slot 23.
        /// </summary>
        public string EquipmentName
            {
            get { return m_Props[22].Val; }
            set { m_Props[22].Val = value; }
            }   
        
        public string FdrTag
            {
            get { return m_Props[23].Val; }
            set { m_Props[23].Val = value; }
            }   
        
        /// <summary>
        /// Slots 24 and 25. These two checker properties are kept apart from the checker page ones
        /// at slots 0 to 2.
        /// </summary>
        public string CheckerSC
            {
            get { return m_Props[24].Val; }
            set { m_Props[24].Val = value; }
            }   
        
        public string CheckerSetting
            {
            get { return m_Props[25].Val; }
            set { m_Props[25].Val = value; }
            }   
        
        /// <summary>
        /// The CT properties come in three blocks of four, Ground at 26 to 29, Input at 30 to 33
        /// and Phase at 34 to 37. Each block runs GID, IID, Prim, Sec, so the same suffix is four
        /// slots apart from block to block. For example, CTGroundPrim is 28, CTInputPrim is 32 and
        /// CTPhasePrim is 36.
        /// </summary>
        public string CTGroundGID
            {
            get { return m_Props[26].Val; }
            set { m_Props[26].Val = value; }
            }   
        
        public string CTGroundIID
            {
            get { return m_Props[27].Val; }
            set { m_Props[27].Val = value; }
            }   
        
        public string CTGroundPrim
            {
            get { return m_Props[28].Val; }
            set { m_Props[28].Val = value; }
            }   
        
        public string CTGroundSec
            {
            get { return m_Props[29].Val; }
            set { m_Props[29].Val = value; }
            }   
        
        /// <summary>
        /// Input block, slots 30 to 33, laid out in the same GID, IID, Prim, Sec order as the
        /// Ground block above.
        /// </summary>
        public string CTInputGID
            {
            get { return m_Props[30].Val; }
            set { m_Props[30].Val = value; }
            }   
        
        public string CTInputIID
            {
            get { return m_Props[31].Val; }
            set { m_Props[31].Val = value; }
            }   
        
        public string CTInputPrim
            {
            get { return m_Props[32].Val; }
            set { m_Props[32].Val = value; }
            }   
        
        public string CTInputSec
            {
            get { return m_Props[33].Val; }
            set { m_Props[33].Val = value; }
            }   
        
        /// <summary>
        /// Phase block, slots 34 to 37, the last of the three CT blocks.
        /// </summary>
        public string CTPhaseGID
            {
            get { return m_Props[34].Val; }
            set { m_Props[34].Val = value; }
            }   
        
        public string CTPhaseIID
            {
            get { return m_Props[35].Val; }
            set { m_Props[35].Val = value; }
            }   
        
        public string CTPhasePrim
            {
            get { return m_Props[36].Val; }
            set { m_Props[36].Val = value; }
            }   
        
        public string CTPhaseSec
            {
            get { return m_Props[37].Val; }
            set { m_Props[37].Val = value; }
            }   
        
        /// <summary>
        /// Element1 to Element5 fill slots 38 to 42, so Element k sits at slot 37 + k.
        /// </summary>
        public string Element1
            {
            get { return m_Props[38].Val; }
            set { m_Props[38].Val = value; }
            }   
        
        public string Element2
            {
            get { return m_Props[39].Val; }
            set { m_Props[39].Val = value; }
            }   
        
        public string Element3
            {
            get { return m_Props[40].Val; }
            set { m_Props[40].Val = value; }
            }   
        
        public string Element4
            {
            get { return m_Props[41].Val; }
            set { m_Props[41].Val = value; }
            }   
        
        public string Element5
            {
            get { return m_Props[42].Val; }
            set { m_Props[42].Val = value; }
            }   
        
        /// <summary>
        /// The Grd settings fill slots 43 to 54. First comes the instantaneous Pkup and its _Label.
        /// Then the LongTime and ShortTime runs each hold Band, Band_Label, Curve, Pkup and
        /// Pkup_Label. The Ph settings at 64 to 75 repeat this layout exactly 21 slots higher. For
        /// example, GrdInstantaneousPkup is 43 and PhInstantaneousPkup is 64.
        /// </summary>
        public string GrdInstantaneousPkup
            {
            get { return m_Props[43].Val; }
            set { m_Props[43].Val = value; }
            }   
        
        public string GrdInstantaneousPkup_Label
            {
            get { return m_Props[44].Val; }
            set { m_Props[44].Val = value; }
            }   
        
        /// <summary>
        /// LongTime run, slots 45 to 49. The curve property has no _Label partner, unlike the band
        /// and pickup properties beside it.
        /// </summary>
        public string GrdLongTimeBand
            {
            get { return m_Props[45].Val; }
            set { m_Props[45].Val = value; }
            }   
        
        public string GrdLongTimeBand_Label
            {
            get { return m_Props[46].Val; }
            set { m_Props[46].Val = value; }
            }   
        
        public string GrdLongTimeCurve
            {
            get { return m_Props[47].Val; }
            set { m_Props[47].Val = value; }
            }   
        
        public string GrdLongTimePkup
            {
            get { return m_Props[48].Val; }
            set { m_Props[48].Val = value; }
            }   
        
        public string GrdLongTimePkup_Label
            {
            get { return m_Props[49].Val; }
            set { m_Props[49].Val = value; }
            }   
        
        /// <summary>
        /// ShortTime run, slots 50 to 54, laid out like the LongTime run five slots earlier. For
        /// example, GrdLongTimeCurve is 47 and GrdShortTimeCurve is 52.
        /// </summary>
        public string GrdShortTimeBand
            {
            get { return m_Props[50].Val; }
            set { m_Props[50].Val = value; }
            }   
        
        public string GrdShortTimeBand_Label
            {
            get { return m_Props[51].Val; }
            set { m_Props[51].Val = value; }
            }   
        
        public string GrdShortTimeCurve
            {
            get { return m_Props[52].Val; }
            set { m_Props[52].Val = value; }
            }   
        
        public string GrdShortTimePkup
            {
            get { return m_Props[53].Val; }
            set { m_Props[53].Val = value; }
            }   
        
        public string GrdShortTimePkup_Label
            {
            get { return m_Props[54].Val; }
            set { m_Props[54].Val = value; }
            }   
        
        /// <summary>
        /// Slots 55 to 58. Ground comes first, then its Instantaneous, LongTime and ShortTime
        /// variants in that order.
        /// </summary>
        public string Ground
            {
            get { return m_Props[55].Val; }
            set { m_Props[55].Val = value; }
            }   
        
        public string GroundInstantaneous
            {
            get { return m_Props[56].Val; }
            set { m_Props[56].Val = value; }
            }   
        
        public string GroundLongTime
            {
            get { return m_Props[57].Val; }
            set { m_Props[57].Val = value; }
            }   
        
        public string GroundShortTime
            {
            get { return m_Props[58].Val; }
            set { m_Props[58].Val = value; }
            }   
        
        /// <summary>
        /// Slots 59 and 60 sit between the ground and phase groups.
        /// </summary>
        public string Manufacturer
            {
            get { return m_Props[59].Val; }
            set { m_Props[59].Val = value; }
            }   
        
        public string Model
            {
            get { return m_Props[60].Val; }
            set { m_Props[60].Val = value; }
            }   
        
        /// <summary>
        /// Slots 61 to 63 mirror GroundInstantaneous, GroundLongTime and GroundShortTime five slots
        /// higher. They have no counterpart to the plain Ground slot. For example, GroundLongTime
        /// is 57 and PhaseLongTime is 62.
        /// </summary>
        public string PhaseInstantaneous
            {
            get { return m_Props[61].Val; }
            set { m_Props[61].Val = value; }
            }   
        
        public string PhaseLongTime
            {
            get { return m_Props[62].Val; }
            set { m_Props[62].Val = value; }
            }   
        
        public string PhaseShortTime
            {
            get { return m_Props[63].Val; }
            set { m_Props[63].Val = value; }
            }   
        
        /// <summary>
        /// Ph settings, slots 64 to 75, each 21 above its Grd counterpart. For example,
        /// GrdLongTimeCurve is 47 and PhLongTimeCurve is 68, and GrdShortTimePkup_Label is 54 and
        /// PhShortTimePkup_Label is 75.
        /// </summary>
        public string PhInstantaneousPkup
            {
            get { return m_Props[64].Val; }
            set { m_Props[64].Val = value; }
            }   
        
        public string PhInstantaneousPkup_Label
            {
            get { return m_Props[65].Val; }
            set { m_Props[65].Val = value; }
            }   
        
        public string PhLongTimeBand
            {
            get { return m_Props[66].Val; }
            set { m_Props[66].Val = value; }
            }   
        
        public string PhLongTimeBand_Label
            {
            get { return m_Props[67].Val; }
            set { m_Props[67].Val = value; }
            }   
        
        public string PhLongTimeCurve
            {
            get { return m_Props[68].Val; }
            set { m_Props[68].Val = value; }
            }   
        
        public string PhLongTimePkup
            {
            get { return m_Props[69].Val; }
            set { m_Props[69].Val = value; }
            }   
        
        public string PhLongTimePkup_Label
            {
            get { return m_Props[70].Val; }
            set { m_Props[70].Val = value; }
            }   
        
        /// <summary>
        /// ShortTime run for Ph, slots 71 to 75. It is five above the Ph LongTime run, the same
        /// spacing used on the Grd side.
        /// </summary>
        public string PhShortTimeBand
            {
            get { return m_Props[71].Val; }
            set { m_Props[71].Val = value; }
            }   
        
        public string PhShortTimeBand_Label
            {
            get { return m_Props[72].Val; }
            set { m_Props[72].Val = value; }
            }   
        
        public string PhShortTimeCurve
            {
            get { return m_Props[73].Val; }
            set { m_Props[73].Val = value; }
            }   
        
        public string PhShortTimePkup
            {
            get { return m_Props[74].Val; }
            set { m_Props[74].Val = value; }
            }   
        
        public string PhShortTimePkup_Label
            {
            get { return m_Props[75].Val; }
            set { m_Props[75].Val = value; }
            }   
        
        /// <summary>
        /// BasekV values fill slots 76 to 78 in the order Grd, Ph, SenG. The UDBasekV properties at
        /// 98 to 100 keep that order 22 slots higher. For example, BasekVPh is 77 and UDBasekVPh is
        /// 99.
        /// </summary>
        public string BasekVGrd
            {
            get { return m_Props[76].Val; }
            set { m_Props[76].Val = value; }
            }   
        
        public string BasekVPh
            {
            get { return m_Props[77].Val; }
            set { m_Props[77].Val = value; }
            }   
        
        public string BasekVSenG
            {
            get { return m_Props[78].Val; }
            set { m_Props[78].Val = value; }
            }   
        
        /// <summary>
        /// FaultArrow values fill slots 79 to 82, in the order 3Phase, LGGrd, LGPh, LGSenG.
        /// </summary>
        public string FaultArrow3Phase
            {
            get { return m_Props[79].Val; }
            set { m_Props[79].Val = value; }
            }   
        
        public string FaultArrowLGGrd
            {
            get { return m_Props[80].Val; }
            set { m_Props[80].Val = value; }
            }   
        
        public string FaultArrowLGPh
            {
            get { return m_Props[81].Val; }
            set { m_Props[81].Val = value; }
            }   
        
        public string FaultArrowLGSenG
            {
            get { return m_Props[82].Val; }
            set { m_Props[82].Val = value; }
            }   
        
        /// <summary>
        /// Slots 83 to 85 are three single properties between the fault arrows and the totals.
        /// </summary>
        public string PinSCkA
            {
            get { return m_Props[83].Val; }
            set { m_Props[83].Val = value; }
            }   
        
        public string SymRMS
            {
            get { return m_Props[84].Val; }
            set { m_Props[84].Val = value; }
            }   
        
        public string SystemCalculated
            {
            get { return m_Props[85].Val; }
            set { m_Props[85].Val = value; }
            }   
        
        /// <summary>
        /// TotalAsym values fill slots 86 to 89 and TotalSym values fill slots 90 to 93, both in
        /// the order 3PhasekAPh, LGkAGrd, LGkAPh, LGkASenG. Matching suffixes are therefore four
        /// slots apart. For example, TotalAsymLGkAGrd is 87 and TotalSymLGkAGrd is 91.
        /// </summary>
        public string TotalAsym3PhasekAPh
            {
            get { return m_Props[86].Val; }
            set { m_Props[86].Val = value; }
            }   
        
        public string TotalAsymLGkAGrd
            {
            get { return m_Props[87].Val; }
            set { m_Props[87].Val = value; }
            }   
        
        public string TotalAsymLGkAPh
            {
            get { return m_Props[88].Val; }
            set { m_Props[88].Val = value; }
            }   
        
        public string TotalAsymLGkASenG
            {
            get { return m_Props[89].Val; }
            set { m_Props[89].Val = value; }
            }   
        
        /// <summary>
        /// First of the four TotalSym slots, 90 to 93, each four above its TotalAsym partner.
        /// </summary>
        public string TotalSym3PhasekAPh
            {
            get { return m_Props[90].Val; }
            set { m_Props[90].Val = value; }
            }   
        
        public string TotalSymLGkAGrd
            {
            get { return m_Props[91].Val; }
            set { m_Props[91].Val = value; }
            }   
        
        public string TotalSymLGkAPh
            {
            get { return m_Props[92].Val; }
            set { m_Props[92].Val = value; }
            }   
        
        public string TotalSymLGkASenG
            {
            get { return m_Props[93].Val; }
            set { m_Props[93].Val = value; }
            }   
        
        /// <summary>
        /// UDGround values fill slots 94 to 96 in the order Grd, Ph, SenG. UDPhasekAPh follows
        /// alone at 97.
        /// </summary>
        public string UDGroundkAGrd
            {
            get { return m_Props[94].Val; }
            set { m_Props[94].Val = value; }
            }   
        
        public string UDGroundkAPh
            {
            get { return m_Props[95].Val; }
            set { m_Props[95].Val = value; }
            }   
        
        public string UDGroundkASenG
            {
            get { return m_Props[96].Val; }
            set { m_Props[96].Val = value; }
            }   
        
        public string UDPhasekAPh
            {
            get { return m_Props[97].Val; }
            set { m_Props[97].Val = value; }
            }   
        
        /// <summary>
        /// UDBasekV values fill slots 98 to 100. UDBasekVSenG at slot 100 is the highest index any
        /// accessor uses, which is what sets the 101-entry need on m_Props.
        /// </summary>
        public string UDBasekVGrd
            {
            get { return m_Props[98].Val; }
            set { m_Props[98].Val = value; }
            }   
        
        public string UDBasekVPh
            {
            get { return m_Props[99].Val; }
            set { m_Props[99].Val = value; }
            }   
        
        public string UDBasekVSenG
            {
            get { return m_Props[100].Val; }
            set { m_Props[100].Val = value; }
            }   
        
        /// <summary>
        /// The finalizer body is empty, so this class releases nothing of its own when collected.
        /// All state stays in the inherited collection.
        /// </summary>
        ~ETMVSSTRELAY()
            {
            }
        }  
    }
