/*
 * Exposes a control cable record as typed properties over the m_Props entries prepared by
 * InitProps("CSDCONTROLCABLE"), with each property bound to one fixed slot. Most properties just
 * read or write the entry's Val string, and the properties themselves do no parsing or checking.
 * Three add behaviour: reading CableAccess first copies CA_Row from the base class into its slot,
 * and setting BFCShowI2t or BFCUseBaseTemp recomputes the packed BoolFieldsCable slot. The last
 * seven properties hand out and replace whole entries instead of strings.
 */
using System.ComponentModel;

namespace TormeLia
{
    /// <summary>
    /// Control cable data object with fixed m_Props slots 0 to 182. The declaration order here is
    /// not slot order, so check each slot number rather than a property's position in the file.
    /// Slots up to 175 are exposed as strings through Val, and slots 176 to 182 as whole RalreVik
    /// entries.
    /// </summary>
    public class ETCSDCONTROLCABLE : ETCableAccess
    {
        /// <summary>
        /// Every property below indexes m_Props directly, so InitProps must leave at least 183
        /// entries, slots 0 to 182, before any property is read or written.
        /// </summary>
        public ETCSDCONTROLCABLE()
        {
            InitProps("CSDCONTROLCABLE");
        }
        /// <summary>
        /// In slot order, slot 167 sits between UnitLength at 166 and Tolerance at 168.
        /// </summary>
        public string CableLibFlag
        {
            get { return (m_Props[167].Val); }
            set { m_Props[167].Val = value; }
        }

        /// <summary>
        /// Slots 0 to 3 hold the four Parent values. Each is set on its own, and nothing here keeps
        /// them consistent with one another.
        /// </summary>
        public string ParentType
        { get { return (m_Props[0].Val); } set { m_Props[0].Val = value; } }
        public string ParentIID
        { get { return (m_Props[1].Val); } set { m_Props[1].Val = value; } }
        public string ParentExtRef
        { get { return (m_Props[2].Val); } set { m_Props[2].Val = value; } }
        public string ParentName
        { get { return (m_Props[3].Val); } set { m_Props[3].Val = value; } }
        /// <summary>
        /// Slot 4 is separate from AmpacityBase (91) and AmpacityDerated (92). Writing one leaves
        /// the other two as they were.
        /// </summary>
        public string AmpacityAllowable
        { get { return (m_Props[4].Val); } set { m_Props[4].Val = value; } }
        /// <summary>
        /// The BFCUseBaseTemp flag is kept apart in slot 175 and does not change when this slot
        /// changes.
        /// </summary>
        public string BaseTemp
        { get { return (m_Props[5].Val); } set { m_Props[5].Val = value; } }
        /// <summary>
        /// Reading copies CA_Row into slot 6 before returning it, so the getter has a side effect
        /// and always reports CA_Row's current value. A string written through the setter stays in
        /// the slot only until the next read overwrites it.
        /// </summary>
        public string CableAccess
        {
            get
            {
                // The value is stored before it is returned so that the slot matches what this
                // getter returned as of this read. Code that reads m_Props[6] directly, without
                // the getter, sees whatever was stored last.
                m_Props[6].Val = CA_Row;
                return (m_Props[6].Val);
            }
            set { m_Props[6].Val = value; }
        }
        public string CableLengthUnit
        { get { return (m_Props[7].Val); } set { m_Props[7].Val = value; } }
        public string CableLoading
        { get { return (m_Props[8].Val); } set { m_Props[8].Val = value; } }
        public string CableODValue
        { get { return (m_Props[9].Val); } set { m_Props[9].Val = value; } }
        public string CableSizing
        { get { return (m_Props[10].Val); } set { m_Props[10].Val = value; } }
        public string CableType
        { get { return (m_Props[11].Val); } set { m_Props[11].Val = value; } }
        /// <summary>
        /// CableSize is slot 12, CableSizing is slot 10 and SizingFlag is slot 40. The three are
        /// independent strings.
        /// </summary>
        public string CableSize
        { get { return (m_Props[12].Val); } set { m_Props[12].Val = value; } }
        /// <summary>
        /// The four Checker_ values use slots 13 to 16, and the two checker page values follow at
        /// 17 and 18. CheckerProtect is kept apart at slot 170.
        /// </summary>
        public string Checker_DRating
        { get { return (m_Props[13].Val); } set { m_Props[13].Val = value; } }
        public string Checker_FRDAmpacity
        { get { return (m_Props[14].Val); } set { m_Props[14].Val = value; } }
        public string Checker_Misc
        { get { return (m_Props[15].Val); } set { m_Props[15].Val = value; } }
        public string Checker_Sizing
        { get { return (m_Props[16].Val); } set { m_Props[16].Val = value; } }
        /// <summary>
        /// ETCONTACTOR keeps the same two page names at slots 1 and 2. Only the property names
        /// match across the classes, so code that works by slot number must use 17 and 18 here.
        /// </summary>
        public string CheckerReliablePage
        { get { return (m_Props[17].Val); } set { m_Props[17].Val = value; } }
        public string CheckerRemarksPage
        { get { return (m_Props[18].Val); } set { m_Props[18].Val = value; } }
        public string DCCable
        { get { return (m_Props[19].Val); } set { m_Props[19].Val = value; } }
        public string DynLinkToLib
        { get { return (m_Props[20].Val); } set { m_Props[20].Val = value; } }
        public string EquipID
        { get { return (m_Props[21].Val); } set { m_Props[21].Val = value; } }
        public string EquipmentCable
        { get { return (m_Props[22].Val); } set { m_Props[22].Val = value; } }
        public string FromBus
        { get { return (m_Props[23].Val); } set { m_Props[23].Val = value; } }
        public string ImpedanceUnits
        { get { return (m_Props[24].Val); } set { m_Props[24].Val = value; } }
        public string LengthValue
        { get { return (m_Props[25].Val); } set { m_Props[25].Val = value; } }
        public string LibDataAccessed
        { get { return (m_Props[26].Val); } set { m_Props[26].Val = value; } }
        public string LibDataModified
        { get { return (m_Props[27].Val); } set { m_Props[27].Val = value; } }
        public string LoadingAmp
        { get { return (m_Props[28].Val); } set { m_Props[28].Val = value; } }
        public string MaxTempValue
        { get { return (m_Props[29].Val); } set { m_Props[29].Val = value; } }
        public string MinTempValue
        { get { return (m_Props[30].Val); } set { m_Props[30].Val = value; } }
        public string NumberOfWires
        { get { return (m_Props[31].Val); } set { m_Props[31].Val = value; } }
        public string OhmsPerLengthUnit
        { get { return (m_Props[32].Val); } set { m_Props[32].Val = value; } }
        public string OhmsPerLengthValue
        { get { return (m_Props[33].Val); } set { m_Props[33].Val = value; } }
        /// <summary>
        /// Slot 34 is independent of the per-phase loads in slots 171 to 173. Setting those does
        /// not total them or copy them into this slot.
        /// </summary>
        public string OperatingLoad
        { get { return (m_Props[34].Val); } set { m_Props[34].Val = value; } }
        public string Phase
        { get { return (m_Props[35].Val); } set { m_Props[35].Val = value; } }
        public string PhaseValue
        { get { return (m_Props[36].Val); } set { m_Props[36].Val = value; } }
        /// <summary>
        /// The R values are at 37 and 38, but the X and Y values with the same suffixes are at 46
        /// to 49. These six values therefore do not form one contiguous run.
        /// </summary>
        public string RPosValue
        { get { return (m_Props[37].Val); } set { m_Props[37].Val = value; } }
        public string RZeroValue
        { get { return (m_Props[38].Val); } set { m_Props[38].Val = value; } }
        public string ShieldingType
        { get { return (m_Props[39].Val); } set { m_Props[39].Val = value; } }
        public string SizingFlag
        { get { return (m_Props[40].Val); } set { m_Props[40].Val = value; } }
        public string ToBus
        { get { return (m_Props[41].Val); } set { m_Props[41].Val = value; } }
        public string TransparentCable
        { get { return (m_Props[42].Val); } set { m_Props[42].Val = value; } }
        public string UGSFixedCurrent
        { get { return (m_Props[43].Val); } set { m_Props[43].Val = value; } }
        public string UGSFixedSize
        { get { return (m_Props[44].Val); } set { m_Props[44].Val = value; } }
        public string VoltageDrop
        { get { return (m_Props[45].Val); } set { m_Props[45].Val = value; } }
        public string XPosValue
        { get { return (m_Props[46].Val); } set { m_Props[46].Val = value; } }
        public string XZeroValue
        { get { return (m_Props[47].Val); } set { m_Props[47].Val = value; } }
        public string YPosValue
        { get { return (m_Props[48].Val); } set { m_Props[48].Val = value; } }
        public string YZeroValue
        { get { return (m_Props[49].Val); } set { m_Props[49].Val = value; } }
        /// <summary>
        /// Current0 to Current19 fill slots 50 to 69 in text order, not numeric order. Current0 is
        /// 50 and Current1 is 51, then Current10 to Current19 take 52 to 61, and Current2 to
        /// Current9 take 62 to 69. The slot for CurrentN is therefore not 50 + N: Current2 is 62
        /// and Current10 is 52.
        /// </summary>
        public string Current0
        { get { return (m_Props[50].Val); } set { m_Props[50].Val = value; } }
        public string Current1
        { get { return (m_Props[51].Val); } set { m_Props[51].Val = value; } }
        public string Current10
        { get { return (m_Props[52].Val); } set { m_Props[52].Val = value; } }
        public string Current11
        { get { return (m_Props[53].Val); } set { m_Props[53].Val = value; } }
        public string Current12
        { get { return (m_Props[54].Val); } set { m_Props[54].Val = value; } }
        public string Current13
        { get { return (m_Props[55].Val); } set { m_Props[55].Val = value; } }
        public string Current14
        { get { return (m_Props[56].Val); } set { m_Props[56].Val = value; } }
        public string Current15
        { get { return (m_Props[57].Val); } set { m_Props[57].Val = value; } }
        public string Current16
        { get { return (m_Props[58].Val); } set { m_Props[58].Val = value; } }
        public string Current17
        { get { return (m_Props[59].Val); } set { m_Props[59].Val = value; } }
        public string Current18
        { get { return (m_Props[60].Val); } set { m_Props[60].Val = value; } }
        public string Current19
        { get { return (m_Props[61].Val); } set { m_Props[61].Val = value; } }
        /// <summary>
        /// Slot 62 is twelve past Current0, because Current10 to Current19 come before Current2 in
        /// slot order.
        /// </summary>
        public string Current2
        { get { return (m_Props[62].Val); } set { m_Props[62].Val = value; } }
        public string Current3
        { get { return (m_Props[63].Val); } set { m_Props[63].Val = value; } }
        public string Current4
        { get { return (m_Props[64].Val); } set { m_Props[64].Val = value; } }
        public string Current5
        { get { return (m_Props[65].Val); } set { m_Props[65].Val = value; } }
        public string Current6
        { get { return (m_Props[66].Val); } set { m_Props[66].Val = value; } }
        public string Current7
        { get { return (m_Props[67].Val); } set { m_Props[67].Val = value; } }
        public string Current8
        { get { return (m_Props[68].Val); } set { m_Props[68].Val = value; } }
        public string Current9
        { get { return (m_Props[69].Val); } set { m_Props[69].Val = value; } }
        /// <summary>
        /// Slot 70 separates the Current and Time runs. It is a different slot from
        /// Equipment_EquipmentName at 112, and nothing here copies between the two.
        /// </summary>
        public string EquipmentName
        { get { return (m_Props[70].Val); } set { m_Props[70].Val = value; } }
        /// <summary>
        /// Time0 to Time19 use slots 71 to 90 in the same text order as the Current run, so TimeN
        /// sits exactly 21 slots after CurrentN. For example, Time2 is 83 = 62 + 21 and Time10 is
        /// 73 = 52 + 21.
        /// </summary>
        public string Time0
        { get { return (m_Props[71].Val); } set { m_Props[71].Val = value; } }
        public string Time1
        { get { return (m_Props[72].Val); } set { m_Props[72].Val = value; } }
        public string Time10
        { get { return (m_Props[73].Val); } set { m_Props[73].Val = value; } }
        public string Time11
        { get { return (m_Props[74].Val); } set { m_Props[74].Val = value; } }
        public string Time12
        { get { return (m_Props[75].Val); } set { m_Props[75].Val = value; } }
        public string Time13
        { get { return (m_Props[76].Val); } set { m_Props[76].Val = value; } }
        public string Time14
        { get { return (m_Props[77].Val); } set { m_Props[77].Val = value; } }
        public string Time15
        { get { return (m_Props[78].Val); } set { m_Props[78].Val = value; } }
        public string Time16
        { get { return (m_Props[79].Val); } set { m_Props[79].Val = value; } }
        public string Time17
        { get { return (m_Props[80].Val); } set { m_Props[80].Val = value; } }
        public string Time18
        { get { return (m_Props[81].Val); } set { m_Props[81].Val = value; } }
        public string Time19
        { get { return (m_Props[82].Val); } set { m_Props[82].Val = value; } }
        /// <summary>
        /// Slot 83 is paired with Current2 at slot 62.
        /// </summary>
        public string Time2
        { get { return (m_Props[83].Val); } set { m_Props[83].Val = value; } }
        public string Time3
        { get { return (m_Props[84].Val); } set { m_Props[84].Val = value; } }
        public string Time4
        { get { return (m_Props[85].Val); } set { m_Props[85].Val = value; } }
        public string Time5
        { get { return (m_Props[86].Val); } set { m_Props[86].Val = value; } }
        public string Time6
        { get { return (m_Props[87].Val); } set { m_Props[87].Val = value; } }
        public string Time7
        { get { return (m_Props[88].Val); } set { m_Props[88].Val = value; } }
        public string Time8
        { get { return (m_Props[89].Val); } set { m_Props[89].Val = value; } }
        public string Time9
        { get { return (m_Props[90].Val); } set { m_Props[90].Val = value; } }
        public string AmpacityBase
        { get { return (m_Props[91].Val); } set { m_Props[91].Val = value; } }
        public string AmpacityDerated
        { get { return (m_Props[92].Val); } set { m_Props[92].Val = value; } }
        public string Application
        { get { return (m_Props[93].Val); } set { m_Props[93].Val = value; } }
        public string ArmorCurrentValue
        { get { return (m_Props[94].Val); } set { m_Props[94].Val = value; } }
        /// <summary>
        /// The four Base values with these suffixes take slots 95 to 98. They are stored apart from
        /// BaseTemp at slot 5 and from AmpacityBase at slot 91.
        /// </summary>
        public string BaseAGConduit
        { get { return (m_Props[95].Val); } set { m_Props[95].Val = value; } }
        public string BaseAGTrays
        { get { return (m_Props[96].Val); } set { m_Props[96].Val = value; } }
        public string BaseUGBurried
        { get { return (m_Props[97].Val); } set { m_Props[97].Val = value; } }
        public string BaseUGDuct
        { get { return (m_Props[98].Val); } set { m_Props[98].Val = value; } }
        public string BottomCover
        { get { return (m_Props[99].Val); } set { m_Props[99].Val = value; } }
        /// <summary>
        /// Coating, FireStop and FireWrap each own six slots in the same suffix order: base value,
        /// ACF, Config, LibAccessed, Manufacturer, Material. The groups start at 100, 115 and 121,
        /// so a suffix sits at the same offset in each group. Material is start + 5, giving 105,
        /// 120 and 126. Slots 106 to 114 lie between the Coating and FireStop groups.
        /// </summary>
        public string Coating
        { get { return (m_Props[100].Val); } set { m_Props[100].Val = value; } }
        public string CoatingACF
        { get { return (m_Props[101].Val); } set { m_Props[101].Val = value; } }
        public string CoatingConfig
        { get { return (m_Props[102].Val); } set { m_Props[102].Val = value; } }
        /// <summary>
        /// Each group's LibAccessed value has its own slot, 103, 118 or 124. LibDataAccessed at
        /// slot 26 is another separate slot.
        /// </summary>
        public string CoatingLibAccessed
        { get { return (m_Props[103].Val); } set { m_Props[103].Val = value; } }
        public string CoatingManufacturer
        { get { return (m_Props[104].Val); } set { m_Props[104].Val = value; } }
        public string CoatingMaterial
        { get { return (m_Props[105].Val); } set { m_Props[105].Val = value; } }
        public string CondODValue
        { get { return (m_Props[106].Val); } set { m_Props[106].Val = value; } }
        public string ConductorsPerLocation
        { get { return (m_Props[107].Val); } set { m_Props[107].Val = value; } }
        public string CumulativeEffect
        { get { return (m_Props[108].Val); } set { m_Props[108].Val = value; } }
        public string Description
        { get { return (m_Props[109].Val); } set { m_Props[109].Val = value; } }
        public string DesignMF
        { get { return (m_Props[110].Val); } set { m_Props[110].Val = value; } }
        public string EndConnection
        { get { return (m_Props[111].Val); } set { m_Props[111].Val = value; } }
        /// <summary>
        /// Slot 112 is not linked to EquipmentName at slot 70. Writing one leaves the other
        /// unchanged.
        /// </summary>
        public string Equipment_EquipmentName
        { get { return (m_Props[112].Val); } set { m_Props[112].Val = value; } }
        /// <summary>
        /// FDRTag is slot 113 here but slot 9 in ETCONTACTOR, and Description is 109 here against 7
        /// there. Properties with the same name do not share slot numbers across the two classes.
        /// </summary>
        public string FDRTag
        { get { return (m_Props[113].Val); } set { m_Props[113].Val = value; } }
        public string FillPercentage
        { get { return (m_Props[114].Val); } set { m_Props[114].Val = value; } }
        public string FireStop
        { get { return (m_Props[115].Val); } set { m_Props[115].Val = value; } }
        public string FireStopACF
        { get { return (m_Props[116].Val); } set { m_Props[116].Val = value; } }
        public string FireStopConfig
        { get { return (m_Props[117].Val); } set { m_Props[117].Val = value; } }
        public string FireStopLibAccessed
        { get { return (m_Props[118].Val); } set { m_Props[118].Val = value; } }
        public string FireStopManufacturer
        { get { return (m_Props[119].Val); } set { m_Props[119].Val = value; } }
        public string FireStopMaterial
        { get { return (m_Props[120].Val); } set { m_Props[120].Val = value; } }
        public string FireWrap
        { get { return (m_Props[121].Val); } set { m_Props[121].Val = value; } }
        public string FireWrapACF
        { get { return (m_Props[122].Val); } set { m_Props[122].Val = value; } }
        public string FireWrapConfig
        { get { return (m_Props[123].Val); } set { m_Props[123].Val = value; } }
        public string FireWrapLibAccessed
        { get { return (m_Props[124].Val); } set { m_Props[124].Val = value; } }
        public string FireWrapManufacturer
        { get { return (m_Props[125].Val); } set { m_Props[125].Val = value; } }
        public string FireWrapMaterial
        { get { return (m_Props[126].Val); } set { m_Props[126].Val = value; } }
        /// <summary>
        /// Slot 127 is independent of LoadingAmp at 28 and of the operating load slots.
        /// </summary>
        public string FullLoadAmp
        { get { return (m_Props[127].Val); } set { m_Props[127].Val = value; } }
        public string GroupingEffect
        { get { return (m_Props[128].Val); } set { m_Props[128].Val = value; } }
        public string InsulThickness
        { get { return (m_Props[129].Val); } set { m_Props[129].Val = value; } }
        public string JacketThickness
        { get { return (m_Props[130].Val); } set { m_Props[130].Val = value; } }
        public string JacketType
        { get { return (m_Props[131].Val); } set { m_Props[131].Val = value; } }
        public string LoadDiversity
        { get { return (m_Props[132].Val); } set { m_Props[132].Val = value; } }
        public string LoadFactor
        { get { return (m_Props[133].Val); } set { m_Props[133].Val = value; } }
        public string MaintainedSpacing
        { get { return (m_Props[134].Val); } set { m_Props[134].Val = value; } }
        public string MaxSWPres
        { get { return (m_Props[135].Val); } set { m_Props[135].Val = value; } }
        public string MaxTension
        { get { return (m_Props[136].Val); } set { m_Props[136].Val = value; } }
        public string NEC
        { get { return (m_Props[137].Val); } set { m_Props[137].Val = value; } }
        public string NumberOfColumns
        { get { return (m_Props[138].Val); } set { m_Props[138].Val = value; } }
        public string NumberOfRows
        { get { return (m_Props[139].Val); } set { m_Props[139].Val = value; } }
        public string ProjectionMF
        { get { return (m_Props[140].Val); } set { m_Props[140].Val = value; } }
        public string RacewayType
        { get { return (m_Props[141].Val); } set { m_Props[141].Val = value; } }
        public string Rdc25Value
        { get { return (m_Props[142].Val); } set { m_Props[142].Val = value; } }
        public string RHO
        { get { return (m_Props[143].Val); } set { m_Props[143].Val = value; } }
        public string SheathThickness
        { get { return (m_Props[144].Val); } set { m_Props[144].Val = value; } }
        public string SheathType
        { get { return (m_Props[145].Val); } set { m_Props[145].Val = value; } }
        public string Ta
        { get { return (m_Props[146].Val); } set { m_Props[146].Val = value; } }
        public string Tc
        { get { return (m_Props[147].Val); } set { m_Props[147].Val = value; } }
        /// <summary>
        /// Slot 148 is separate from the Time0 to Time19 run at 71 to 90.
        /// </summary>
        public string TimeUnit
        { get { return (m_Props[148].Val); } set { m_Props[148].Val = value; } }
        public string TopCover
        { get { return (m_Props[149].Val); } set { m_Props[149].Val = value; } }
        public string TrayDepth
        { get { return (m_Props[150].Val); } set { m_Props[150].Val = value; } }
        public string TrayWidth
        { get { return (m_Props[151].Val); } set { m_Props[151].Val = value; } }
        public string Weight
        { get { return (m_Props[152].Val); } set { m_Props[152].Val = value; } }
        /// <summary>
        /// FailureRate to UnitLength (slots 153 to 166) repeat, in the same order, the fourteen
        /// names that ETCONTACTOR keeps at slots 10 to 23. Each one here is exactly 143 slots
        /// higher, so MTTR is 15 + 143 = 158 and UnitLength is 23 + 143 = 166.
        /// </summary>
        public string FailureRate
        { get { return (m_Props[153].Val); } set { m_Props[153].Val = value; } }
        public string LibRating
        { get { return (m_Props[154].Val); } set { m_Props[154].Val = value; } }
        public string LibSource
        { get { return (m_Props[155].Val); } set { m_Props[155].Val = value; } }
        public string LibType
        { get { return (m_Props[156].Val); } set { m_Props[156].Val = value; } }
        public string LoadSector
        { get { return (m_Props[157].Val); } set { m_Props[157].Val = value; } }
        public string MTTR
        { get { return (m_Props[158].Val); } set { m_Props[158].Val = value; } }
        public string NoOfLoads
        { get { return (m_Props[159].Val); } set { m_Props[159].Val = value; } }
        public string OutageRate
        { get { return (m_Props[160].Val); } set { m_Props[160].Val = value; } }
        public string OutageTime
        { get { return (m_Props[161].Val); } set { m_Props[161].Val = value; } }
        public string PermFailureRate
        { get { return (m_Props[162].Val); } set { m_Props[162].Val = value; } }
        public string ReplaceTime
        { get { return (m_Props[163].Val); } set { m_Props[163].Val = value; } }
        public string SpareAvail
        { get { return (m_Props[164].Val); } set { m_Props[164].Val = value; } }
        public string SwitchTime
        { get { return (m_Props[165].Val); } set { m_Props[165].Val = value; } }
        public string UnitLength
        { get { return (m_Props[166].Val); } set { m_Props[166].Val = value; } }
        /// <summary>
        /// Slot 168 follows CableLibFlag's slot 167.
        /// </summary>
        public string Tolerance
        { get { return (m_Props[168].Val); } set { m_Props[168].Val = value; } }

        /// <summary>
        /// Slot 169 holds the packed text of the two flags, written by SetBoolFieldsCable. This
        /// setter stores whatever it is given and does not update slots 174 or 175. A value written
        /// here therefore lasts only until the next flag assignment recomputes it.
        /// </summary>
        public string BoolFieldsCable
        { get { return (m_Props[169].Val); } set { m_Props[169].Val = value; } }
        public string CheckerProtect
        { get { return (m_Props[170].Val); } set { m_Props[170].Val = value; } }
        /// <summary>
        /// Phases A, B and C take consecutive slots 171 to 173. They are stored independently of
        /// each other and of OperatingLoad at 34.
        /// </summary>
        public string OperatingLoadPhaseA
        { get { return (m_Props[171].Val); } set { m_Props[171].Val = value; } }
        public string OperatingLoadPhaseB
        { get { return (m_Props[172].Val); } set { m_Props[172].Val = value; } }
        public string OperatingLoadPhaseC
        { get { return (m_Props[173].Val); } set { m_Props[173].Val = value; } }

        /// <summary>
        /// Only assignment through this property triggers the repack. Writing m_Props[174] directly
        /// leaves BoolFieldsCable unchanged.
        /// </summary>
        public string BFCShowI2t
        {
            get { return (m_Props[174].Val); }
            set
            {
                // The slot is written before the repack because SetBoolFieldsCable reads the new
                // value back through the getter. Reversing these two lines would pack the previous
                // value.
                m_Props[174].Val = value;
                SetBoolFieldsCable();
            }
        }

        /// <summary>
        /// As with BFCShowI2t, every assignment repacks slot 169, even one that stores the same
        /// text again.
        /// </summary>
        public string BFCUseBaseTemp
        {
            get { return (m_Props[175].Val); }
            set
            {
                m_Props[175].Val = value;
                SetBoolFieldsCable();
            }
        }
        /// <summary>
        /// Packs the two flag slots into one number, adding 1 for ShowI2t and 2 for UseBaseTemp, so
        /// the result is "0" to "3". Both slots null gives "0", both "True" gives "1", and both
        /// "False" gives "2".
        /// </summary>
        void SetBoolFieldsCable()
        {
            // String == is ordinal and case-sensitive, so only the exact text "True" sets the 1.
            // Text such as "true" or "TRUE", an empty string or null leaves it clear, and null
            // does not throw.
            int i = (BFCShowI2t == bool.TrueString) ? (1) : (0);

            // UseBaseTemp counts inverted: it sets bit 2 only when exactly "False". ShowI2t "False"
            // with UseBaseTemp "True" gives "0", and ShowI2t "True" with UseBaseTemp "False" gives "3".
            i |= ((BFCUseBaseTemp == bool.FalseString) ? (2) : (0));
            // The result goes through the BoolFieldsCable property into slot 169. For the values 0
            // to 3 the stored text is a single digit.
            BoolFieldsCable = i.ToString();
        }

        /// <summary>
        /// From here on, properties return and replace the whole RalreVik entry rather than its
        /// Val. Assigning puts a different entry into slots 176 to 182 themselves.
        /// </summary>
        public RalreVik CSDGroup
        {
            get { return m_Props[176]; }
            set { m_Props[176] = value; }
        }
        /// <summary>
        /// FromLocation and ToLocation (177 and 178) are entries, while FromBus and ToBus at 23 and
        /// 41 are strings. The two pairs are stored apart and nothing here copies between them.
        /// </summary>
        public RalreVik FromLocation
        {
            get { return m_Props[177]; }
            set { m_Props[177] = value; }
        }
        public RalreVik ToLocation
        {
            get { return m_Props[178]; }
            set { m_Props[178] = value; }
        }
        /// <summary>
        /// WireList (179) and AssignedWires (182) are separate entries, so replacing one does not
        /// affect the other. NumberOfWires at slot 31 is a plain string that is not derived from
        /// either.
        /// </summary>
        public RalreVik WireList
        {
            get { return m_Props[179]; }
            set { m_Props[179] = value; }
        }
        /// <summary>
        /// CableR and CableX at 180 and 181 are whole entries, distinct from the R and X strings at
        /// slots 37, 38, 46 and 47. Nothing here keeps them in step.
        /// </summary>
        public RalreVik CableR
        {
            get { return m_Props[180]; }
            set { m_Props[180] = value; }
        }
        public RalreVik CableX
        {
            get { return m_Props[181]; }
            set { m_Props[181] = value; }
        }
        public RalreVik AssignedWires
        {
            get { return m_Props[182]; }
            set { m_Props[182] = value; }
        }


        ~ETCSDCONTROLCABLE()
        {

        }
    }
}
