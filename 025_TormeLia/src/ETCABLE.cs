/*
 * Gives string-typed, named access to a cable record held in the inherited m_Props table. The
 * constructor calls InitProps with "CABLE", and each property then reads or writes the Val text of
 * one fixed slot. Slots 0 through 220 are each used by exactly one member. Values pass through as
 * text with no parsing or checks, so numbers and flags are stored exactly as the caller gives
 * them. Three members do more than store: the CableAccess getter first copies CA_Row into slot 6,
 * the two BFC flag setters rebuild the packed BoolFieldsCable digit in slot 168, and CSDGroup
 * replaces the whole entry at slot 175.
 */
using System;

namespace TormeLia
{
	public class ETCABLE: ETCableAccess	   
	{
        /// <summary>
        /// Runs InitProps with "CABLE" before any accessor can be used. Every accessor below
        /// indexes m_Props directly, with no bounds or null check of its own. Reading or writing
        /// any property therefore depends on the table already holding an entry at that property's
        /// slot once construction finishes.
        /// </summary>
        public ETCABLE()
        {
            InitProps("CABLE");
        }

        /// <summary>
        /// CableLibFlag is declared first but uses slot 166, which lies between UnitLength (165)
        /// and Tolerance (167) in index order. Only the index inside each accessor decides where a
        /// value lives; moving a declaration changes nothing. Reusing an index that is already
        /// taken would make two properties read and write the same text.
        /// </summary>
        public string CableLibFlag
        {
            get { return m_Props[166].Val; }
            set { m_Props[166].Val = value; }
        }

        /// <summary>
        /// The four Parent members declared here use slots 0 to 3 in declaration order. ParentGUID,
        /// declared right after them, is stored far away at slot 178.
        /// </summary>
        public string ParentType
        {
            get { return m_Props[0].Val; }
            set { m_Props[0].Val = value; }
        }

        public string ParentIID
        {
            get { return m_Props[1].Val; }
            set { m_Props[1].Val = value; }
        }

        public string ParentExtRef
        {
            get { return m_Props[2].Val; }
            set { m_Props[2].Val = value; }
        }

        public string ParentName
        {
            get { return m_Props[3].Val; }
            set { m_Props[3].Val = value; }
        }

        /// <summary>
        /// Starts a run where declaration order and slot order agree. Each member from here through
        /// Checker_DRating2 takes the next index, from 178 up to 220. A new member added to this
        /// run needs an unused index, for example 221, and must not take one already listed.
        /// </summary>
        public string ParentGUID
        {
            get { return m_Props[178].Val; }
            set { m_Props[178].Val = value; }
        }
        public string LocalRToEarthing
        {
            get { return m_Props[179].Val; }
            set { m_Props[179].Val = value; }
        }
        public string FactorKOptAux
        {
            get { return m_Props[180].Val; }
            set { m_Props[180].Val = value; }
        }
        public string AllowedTouchVoltage
        {
            get { return m_Props[181].Val; }
            set { m_Props[181].Val = value; }
        }
        /// <summary>
        /// The Lib values (182 to 189) and the Calc values (190 to 197) are separate slots from
        /// RPosValue and RZeroValue (37, 38) and from the X and Y Pos and Zero values (46 to 49).
        /// Nothing in this class copies between these sets, so writing RLibPosValue leaves
        /// RCalcPosValue and RPosValue unchanged.
        /// </summary>
        public string RLibPosValue
        {
            get { return m_Props[182].Val; }
            set { m_Props[182].Val = value; }
        }
        public string XLibPosValue
        {
            get { return m_Props[183].Val; }
            set { m_Props[183].Val = value; }
        }
        public string LLibPosValue
        {
            get { return m_Props[184].Val; }
            set { m_Props[184].Val = value; }
        }
        public string YLibPosValue
        {
            get { return m_Props[185].Val; }
            set { m_Props[185].Val = value; }
        }
        public string RLibZeroValue
        {
            get { return m_Props[186].Val; }
            set { m_Props[186].Val = value; }
        }
        public string XLibZeroValue
        {
            get { return m_Props[187].Val; }
            set { m_Props[187].Val = value; }
        }
        public string LLibZeroValue
        {
            get { return m_Props[188].Val; }
            set { m_Props[188].Val = value; }
        }
        public string YLibZeroValue
        {
            get { return m_Props[189].Val; }
            set { m_Props[189].Val = value; }
        }
        public string RCalcPosValue
        {
            get { return m_Props[190].Val; }
            set { m_Props[190].Val = value; }
        }
        public string XCalcPosValue
        {
            get { return m_Props[191].Val; }
            set { m_Props[191].Val = value; }
        }
        public string LCalcPosValue
        {
            get { return m_Props[192].Val; }
            set { m_Props[192].Val = value; }
        }
        public string YCalcPosValue
        {
            get { return m_Props[193].Val; }
            set { m_Props[193].Val = value; }
        }
        public string RCalcZeroValue
        {
            get { return m_Props[194].Val; }
            set { m_Props[194].Val = value; }
        }
        public string XCalcZeroValue
        {
            get { return m_Props[195].Val; }
            set { m_Props[195].Val = value; }
        }
        public string LCalcZeroValue
        {
            get { return m_Props[196].Val; }
            set { m_Props[196].Val = value; }
        }
        public string YCalcZeroValue
        {
            get { return m_Props[197].Val; }
            set { m_Props[197].Val = value; }
        }
        /// <summary>
        /// ArmorType through ConduitSizeUnit use slots 198 to 206 as plain text. HasConduit, for
        /// example, stores whatever string it is given. Unlike the BFCShowI2t and BFCUseBaseTemp
        /// setters, no setter in this group triggers any other update.
        /// </summary>
        public string ArmorType
        {
            get { return m_Props[198].Val; }
            set { m_Props[198].Val = value; }
        }
        public string ArmorThickness
        {
            get { return m_Props[199].Val; }
            set { m_Props[199].Val = value; }
        }
        public string ShieldingThickness
        {
            get { return m_Props[200].Val; }
            set { m_Props[200].Val = value; }
        }
        public string SoilResistivity
        {
            get { return m_Props[201].Val; }
            set { m_Props[201].Val = value; }
        }
        public string AxialSpacingD
        {
            get { return m_Props[202].Val; }
            set { m_Props[202].Val = value; }
        }
        public string HasConduit
        {
            get { return m_Props[203].Val; }
            set { m_Props[203].Val = value; }
        }
        public string ConduitType
        {
            get { return m_Props[204].Val; }
            set { m_Props[204].Val = value; }
        }
        public string ConduitSize
        {
            get { return m_Props[205].Val; }
            set { m_Props[205].Val = value; }
        }
        public string ConduitSizeUnit
        {
            get { return m_Props[206].Val; }
            set { m_Props[206].Val = value; }
        }
        /// <summary>
        /// TempShieldingType (207) is a different slot from ShieldingType (39) and
        /// ShieldingThickness (200). Setting one of them leaves the other two as they were.
        /// </summary>
        public string TempShieldingType
        {
            get { return m_Props[207].Val; }
            set { m_Props[207].Val = value; }
        }
        public string LoopCurrentsOnTCC
        {
            get { return m_Props[208].Val; }
            set { m_Props[208].Val = value; }
        }
        public string ArmorEndConnection
        {
            get { return m_Props[209].Val; }
            set { m_Props[209].Val = value; }
        }
        public string ArmorCableFixed
        {
            get { return m_Props[210].Val; }
            set { m_Props[210].Val = value; }
        }
        public string SheathCableFixed
        {
            get { return m_Props[211].Val; }
            set { m_Props[211].Val = value; }
        }
        /// <summary>
        /// Sheath, SheathR and SheathX use slots 212 to 214. They are independent of
        /// SheathThickness and SheathType, which are stored at 143 and 144.
        /// </summary>
        public string Sheath
        {
            get { return m_Props[212].Val; }
            set { m_Props[212].Val = value; }
        }
        public string SheathR
        {
            get { return m_Props[213].Val; }
            set { m_Props[213].Val = value; }
        }
        public string SheathX
        {
            get { return m_Props[214].Val; }
            set { m_Props[214].Val = value; }
        }
        public string LayerOrder
        {
            get { return m_Props[215].Val; }
            set { m_Props[215].Val = value; }
        }
        /// <summary>
        /// CheckerGrounding and CheckerImpedance (216, 217) sit apart from the Checker_ members at
        /// slots 13 to 16 and from CheckerReliablePage and CheckerRemarksPage at 17 and 18.
        /// </summary>
        public string CheckerGrounding
        {
            get { return m_Props[216].Val; }
            set { m_Props[216].Val = value; }
        }
        public string CheckerImpedance
        {
            get { return m_Props[217].Val; }
            set { m_Props[217].Val = value; }
        }
        public string PosOpt
        {
            get { return m_Props[218].Val; }
            set { m_Props[218].Val = value; }
        }
        public string ZeroOpt
        {
            get { return m_Props[219].Val; }
            set { m_Props[219].Val = value; }
        }
        /// <summary>
        /// Checker_DRating2 uses slot 220, the highest index in the class. It is separate from
        /// Checker_DRating at slot 13, so the two never share a value.
        /// </summary>
        public string Checker_DRating2
        {
            get { return m_Props[220].Val; }
            set { m_Props[220].Val = value; }
        }
        /// <summary>
        /// AmpacityAllowable uses slot 4, while AllowableAmpOpt and AmpacityUserDef, declared next
        /// to it, use 176 and 177, just after CSDGroup's entry at 175. AmpacityBase and
        /// AmpacityDerated are at 90 and 91. No accessor derives any of these from another.
        /// </summary>
        public string AmpacityAllowable
		{
			get { return m_Props[4].Val; }
			set { m_Props[4].Val = value; }
		}
		public string AllowableAmpOpt
		{
			get { return m_Props[176].Val; }
			set { m_Props[176].Val = value; }
		}
		public string AmpacityUserDef
		{
			get { return m_Props[177].Val; }
			set { m_Props[177].Val = value; }
		}
		/// <summary>
		/// BaseTemp (slot 5) is independent of BFCUseBaseTemp (slot 174). Changing BaseTemp does
		/// not rebuild BoolFieldsCable.
		/// </summary>
		public string BaseTemp
		{
			get { return m_Props[5].Val; }
			set { m_Props[5].Val = value; }
		}
        /// <summary>
        /// Reading CableAccess has a side effect: it first overwrites slot 6 with the current
        /// CA_Row text and then returns that same text. Each read therefore reflects CA_Row at the
        /// moment of the call, not what was last stored in slot 6.
        /// </summary>
        public string CableAccess
		{
			get { m_Props[6].Val = CA_Row;  return m_Props[6].Val; }
			// The setter stores the given text in slot 6. The next read through the getter
			// replaces it with CA_Row, so a value written here is returned by CableAccess only if
			// CA_Row holds the same text at that time.
			set { m_Props[6].Val = value; }
		}
		public string CableLengthUnit
		{
			get { return m_Props[7].Val; }
			set { m_Props[7].Val = value; }
		}
		public string CableLoading
		{
			get { return m_Props[8].Val; }
			set { m_Props[8].Val = value; }
		}
		public string CableODValue
		{
			get { return m_Props[9].Val; }
			set { m_Props[9].Val = value; }
		}
		public string CableSizing
		{
			get { return m_Props[10].Val; }
			set { m_Props[10].Val = value; }
		}
		public string CableType
		{
			get { return m_Props[11].Val; }
			set { m_Props[11].Val = value; }
		}
		public string CabSize
		{
			get { return m_Props[12].Val; }
			set { m_Props[12].Val = value; }
		}
		public string Checker_DRating
		{
			get { return m_Props[13].Val; }
			set { m_Props[13].Val = value; }
		}
		public string Checker_FRDAmpacity
		{
			get { return m_Props[14].Val; }
			set { m_Props[14].Val = value; }
		}
		public string Checker_Misc
		{
			get { return m_Props[15].Val; }
			set { m_Props[15].Val = value; }
		}
		public string Checker_Sizing
		{
			get { return m_Props[16].Val; }
			set { m_Props[16].Val = value; }
		}
		public string CheckerReliablePage
		{
			get { return m_Props[17].Val; }
			set { m_Props[17].Val = value; }
		}
		public string CheckerRemarksPage
		{
			get { return m_Props[18].Val; }
			set { m_Props[18].Val = value; }
		}
		public string DCCable
		{
			get { return m_Props[19].Val; }
			set { m_Props[19].Val = value; }
		}
		public string DynLinkToLib
		{
			get { return m_Props[20].Val; }
			set { m_Props[20].Val = value; }
		}
		public string EquipID
		{
			get { return m_Props[21].Val; }
			set { m_Props[21].Val = value; }
		}
		public string EquipmentCable
		{
			get { return m_Props[22].Val; }
			set { m_Props[22].Val = value; }
		}
        /// <summary>
        /// FromBus and ToBus are not adjacent: they use slots 23 and 41. Any code that walks slots
        /// by index has to treat them as unrelated positions.
        /// </summary>
        public string FromBus
        {
            get { return m_Props[23].Val; }
            set { m_Props[23].Val = value; }
        }
        public string ImpedanceUnits
        {
            get { return m_Props[24].Val; }
            set { m_Props[24].Val = value; }
        }
        /// <summary>
        /// LengthValue (25), CableLengthUnit (7) and UnitLength (165) are three separate text
        /// slots. Nothing here converts a length when a unit field changes.
        /// </summary>
        public string LengthValue 
        {
            get { return m_Props[25].Val; }
            set { m_Props[25].Val = value; }
        }
		public string LibDataAccessed
		{
			get { return m_Props[26].Val; }
			set { m_Props[26].Val = value; }
		}
		public string LibDataModified
		{
			get { return m_Props[27].Val; }
			set { m_Props[27].Val = value; }
		}
		public string LoadingAmp
		{
			get { return m_Props[28].Val; }
			set { m_Props[28].Val = value; }
		}
		public string MaxTempValue
		{
			get { return m_Props[29].Val; }
			set { m_Props[29].Val = value; }
		}
		public string MinTempValue
		{
			get { return m_Props[30].Val; }
			set { m_Props[30].Val = value; }
		}
		public string NumberOfWires
		{
			get { return m_Props[31].Val; }
			set { m_Props[31].Val = value; }
		}
		/// <summary>
		/// OhmsPerLengthUnit and OhmsPerLengthValue are adjacent (32, 33). ImpedanceUnits sits at
		/// 24, and no accessor keeps these in step.
		/// </summary>
		public string OhmsPerLengthUnit
		{
			get { return m_Props[32].Val; }
			set { m_Props[32].Val = value; }
		}
		public string OhmsPerLengthValue
		{
			get { return m_Props[33].Val; }
			set { m_Props[33].Val = value; }
		}
		public string OperatingLoad
		{
			get { return m_Props[34].Val; }
			set { m_Props[34].Val = value; }
		}
		public string Phase
		{
			get { return m_Props[35].Val; }
			set { m_Props[35].Val = value; }
		}
		public string PhaseValue
		{
			get { return m_Props[36].Val; }
			set { m_Props[36].Val = value; }
		}
		public string RPosValue
		{
			get { return m_Props[37].Val; }
			set { m_Props[37].Val = value; }
		}
		public string RZeroValue
		{
			get { return m_Props[38].Val; }
			set { m_Props[38].Val = value; }
		}
		public string ShieldingType
		{
			get { return m_Props[39].Val; }
			set { m_Props[39].Val = value; }
		}
		public string SizingFlag
		{
			get { return m_Props[40].Val; }
			set { m_Props[40].Val = value; }
		}
		public string ToBus
		{
			get { return m_Props[41].Val; }
			set { m_Props[41].Val = value; }
		}
		public string TransparentCable
		{
			get { return m_Props[42].Val; }
			set { m_Props[42].Val = value; }
		}
		public string UGSFixedCurrent
		{
			get { return m_Props[43].Val; }
			set { m_Props[43].Val = value; }
		}
		public string UGSFixedSize
		{
			get { return m_Props[44].Val; }
			set { m_Props[44].Val = value; }
		}
		public string VoltageDrop
		{
			get { return m_Props[45].Val; }
			set { m_Props[45].Val = value; }
		}
		public string XPosValue
		{
			get { return m_Props[46].Val; }
			set { m_Props[46].Val = value; }
		}
		public string XZeroValue
		{
			get { return m_Props[47].Val; }
			set { m_Props[47].Val = value; }
		}
		public string YPosValue
		{
			get { return m_Props[48].Val; }
			set { m_Props[48].Val = value; }
		}
		public string YZeroValue
		{
			get { return m_Props[49].Val; }
			set { m_Props[49].Val = value; }
		}
		/// <summary>
		/// Slots 50 to 69 follow the text order of the names, not numeric order. Current0 is 50 and
		/// Current1 is 51, Current10 to Current19 take 52 to 61, and Current2 to Current9 take 62
		/// to 69. Current2 is therefore at 62, not 52, and the formula 50 + i gives the right slot
		/// only for i of 0 and 1.
		/// </summary>
		public string Current0
		{
			get { return m_Props[50].Val; }
			set { m_Props[50].Val = value; }
		}
		public string Current1
		{
			get { return m_Props[51].Val; }
			set { m_Props[51].Val = value; }
		}
		public string Current10
		{
			get { return m_Props[52].Val; }
			set { m_Props[52].Val = value; }
		}
		public string Current11
		{
			get { return m_Props[53].Val; }
			set { m_Props[53].Val = value; }
		}
		public string Current12
		{
			get { return m_Props[54].Val; }
			set { m_Props[54].Val = value; }
		}
		public string Current13
		{
			get { return m_Props[55].Val; }
			set { m_Props[55].Val = value; }
		}
		public string Current14
		{
			get { return m_Props[56].Val; }
			set { m_Props[56].Val = value; }
		}
		public string Current15
        {
            get { return m_Props[57].Val; }
            set { m_Props[57].Val = value; }
        }
        public string Current16
        {
            get { return m_Props[58].Val; }
            set { m_Props[58].Val = value; }
        }
        public string Current17
        {
            get { return m_Props[59].Val; }
            set { m_Props[59].Val = value; }
        }
        public string Current18
        {
            get { return m_Props[60].Val; }
            set { m_Props[60].Val = value; }
        }
        public string Current19
        {
            get { return m_Props[61].Val; }
            set { m_Props[61].Val = value; }
        }
        public string Current2
        {
            get { return m_Props[62].Val; }
            set { m_Props[62].Val = value; }
        }
        public string Current3
        {
            get { return m_Props[63].Val; }
            set { m_Props[63].Val = value; }
        }
        public string Current4
        {
            get { return m_Props[64].Val; }
            set { m_Props[64].Val = value; }
        }
        public string Current5
        {
            get { return m_Props[65].Val; }
            set { m_Props[65].Val = value; }
        }
        public string Current6
        {
            get { return m_Props[66].Val; }
            set { m_Props[66].Val = value; }
        }
        public string Current7
        {
            get { return m_Props[67].Val; }
            set { m_Props[67].Val = value; }
        }
        public string Current8
        {
            get { return m_Props[68].Val; }
            set { m_Props[68].Val = value; }
        }
        public string Current9
        {
            get { return m_Props[69].Val; }
            set { m_Props[69].Val = value; }
        }
		/// <summary>
		/// The Time members use the same text ordering across slots 70 to 89. For every k, Time k
		/// sits exactly 20 slots after Current k. For example, Current2 is 62 and Time2 is 82, and
		/// Current10 is 52 and Time10 is 72.
		/// </summary>
		public string Time0
		{
			get { return m_Props[70].Val; }
			set { m_Props[70].Val = value; }
		}
		public string Time1
		{
			get { return m_Props[71].Val; }
			set { m_Props[71].Val = value; }
		}
		public string Time10
		{
			get { return m_Props[72].Val; }
			set { m_Props[72].Val = value; }
		}
		public string Time11
		{
			get { return m_Props[73].Val; }
			set { m_Props[73].Val = value; }
		}
		public string Time12
		{
			get { return m_Props[74].Val; }
			set { m_Props[74].Val = value; }
		}
		public string Time13
		{
			get { return m_Props[75].Val; }
			set { m_Props[75].Val = value; }
		}
		public string Time14
		{
			get { return m_Props[76].Val; }
			set { m_Props[76].Val = value; }
		}
		public string Time15
        {
            get { return m_Props[77].Val; }
            set { m_Props[77].Val = value; }
        }
        public string Time16
        {
            get { return m_Props[78].Val; }
            set { m_Props[78].Val = value; }
        }
        public string Time17
        {
            get { return m_Props[79].Val; }
            set { m_Props[79].Val = value; }
        }
        public string Time18
        {
            get { return m_Props[80].Val; }
            set { m_Props[80].Val = value; }
        }
        public string Time19
        {
            get { return m_Props[81].Val; }
            set { m_Props[81].Val = value; }
        }
        public string Time2
        {
            get { return m_Props[82].Val; }
            set { m_Props[82].Val = value; }
        }
        public string Time3
        {
            get { return m_Props[83].Val; }
            set { m_Props[83].Val = value; }
        }
        public string Time4
        {
            get { return m_Props[84].Val; }
            set { m_Props[84].Val = value; }
        }
        public string Time5
        {
            get { return m_Props[85].Val; }
            set { m_Props[85].Val = value; }
        }
        public string Time6
        {
            get { return m_Props[86].Val; }
            set { m_Props[86].Val = value; }
        }
        public string Time7
        {
            get { return m_Props[87].Val; }
            set { m_Props[87].Val = value; }
        }
        public string Time8
        {
            get { return m_Props[88].Val; }
            set { m_Props[88].Val = value; }
        }
        public string Time9
        {
            get { return m_Props[89].Val; }
            set { m_Props[89].Val = value; }
        }
        /// <summary>
        /// Starts a second run where declaration order and slot order agree. AmpacityBase is 90,
        /// and each member after it takes the next index through UnitLength at 165.
        /// </summary>
        public string AmpacityBase
		{
			get { return m_Props[90].Val; }
			set { m_Props[90].Val = value; }
		}
		public string AmpacityDerated
		{
			get { return m_Props[91].Val; }
			set { m_Props[91].Val = value; }
		}
		public string Application
		{
			get { return m_Props[92].Val; }
			set { m_Props[92].Val = value; }
		}
		public string ArmorCurrentValue
		{
			get { return m_Props[93].Val; }
			set { m_Props[93].Val = value; }
		}
		public string BaseAGConduit
		{
			get { return m_Props[94].Val; }
			set { m_Props[94].Val = value; }
		}
		public string BaseAGTrays
		{
			get { return m_Props[95].Val; }
			set { m_Props[95].Val = value; }
		}
		public string BaseUGBurried
		{
			get { return m_Props[96].Val; }
			set { m_Props[96].Val = value; }
		}
		public string BaseUGDuct
		{
			get { return m_Props[97].Val; }
			set { m_Props[97].Val = value; }
		}
		public string BottomCover
		{
			get { return m_Props[98].Val; }
			set { m_Props[98].Val = value; }
		}
		/// <summary>
		/// Coating, FireStop and FireWrap each take six consecutive slots in the same pattern: the
		/// base field, then ACF, Config, LibAccessed, Manufacturer and Material. Coating uses 99 to
		/// 104, FireStop 114 to 119 and FireWrap 120 to 125. As a result, each FireWrap field is
		/// six slots after the matching FireStop field.
		/// </summary>
		public string Coating
		{
			get { return m_Props[99].Val; }
			set { m_Props[99].Val = value; }
		}
		public string CoatingACF
		{
			get { return m_Props[100].Val; }
			set { m_Props[100].Val = value; }
		}
		public string CoatingConfig
		{
			get { return m_Props[101].Val; }
			set { m_Props[101].Val = value; }
		}
		public string CoatingLibAccessed
		{
			get { return m_Props[102].Val; }
			set { m_Props[102].Val = value; }
		}
		public string CoatingManufacturer
		{
			get { return m_Props[103].Val; }
			set { m_Props[103].Val = value; }
		}
		public string CoatingMaterial
		{
			get { return m_Props[104].Val; }
			set { m_Props[104].Val = value; }
		}
		public string CondODValue
		{
			get { return m_Props[105].Val; }
			set { m_Props[105].Val = value; }
		}
		public string ConductorsPerLocation
		{
			get { return m_Props[106].Val; }
			set { m_Props[106].Val = value; }
		}
		public string CumulativeEffect
		{
			get { return m_Props[107].Val; }
			set { m_Props[107].Val = value; }
		}
		public string Description
		{
			get { return m_Props[108].Val; }
			set { m_Props[108].Val = value; }
		}
		public string DesignMF
		{
			get { return m_Props[109].Val; }
			set { m_Props[109].Val = value; }
		}
		public string EndConnection
		{
			get { return m_Props[110].Val; }
			set { m_Props[110].Val = value; }
		}
		public string EquipmentName
		{
			get { return m_Props[111].Val; }
			set { m_Props[111].Val = value; }
		}
		public string FDRTag
		{
			get { return m_Props[112].Val; }
			set { m_Props[112].Val = value; }
		}
		public string FillPercentage
		{
			get { return m_Props[113].Val; }
			set { m_Props[113].Val = value; }
		}
		public string FireStop
		{
			get { return m_Props[114].Val; }
			set { m_Props[114].Val = value; }
		}
		public string FireStopACF
		{
			get { return m_Props[115].Val; }
			set { m_Props[115].Val = value; }
		}
		public string FireStopConfig
		{
			get { return m_Props[116].Val; }
			set { m_Props[116].Val = value; }
		}
		public string FireStopLibAccessed
		{
			get { return m_Props[117].Val; }
			set { m_Props[117].Val = value; }
		}
		public string FireStopManufacturer
		{
			get { return m_Props[118].Val; }
			set { m_Props[118].Val = value; }
		}
		public string FireStopMaterial
		{
			get { return m_Props[119].Val; }
			set { m_Props[119].Val = value; }
		}
		public string FireWrap
		{
			get { return m_Props[120].Val; }
			set { m_Props[120].Val = value; }
		}
		public string FireWrapACF
		{
			get { return m_Props[121].Val; }
			set { m_Props[121].Val = value; }
		}
		public string FireWrapConfig
		{
			get { return m_Props[122].Val; }
			set { m_Props[122].Val = value; }
		}
		public string FireWrapLibAccessed
		{
			get { return m_Props[123].Val; }
			set { m_Props[123].Val = value; }
		}
		public string FireWrapManufacturer
		{
			get { return m_Props[124].Val; }
			set { m_Props[124].Val = value; }
		}
		public string FireWrapMaterial
		{
			get { return m_Props[125].Val; }
			set { m_Props[125].Val = value; }
		}
		public string FullLoadAmp
		{
			get { return m_Props[126].Val; }
			set { m_Props[126].Val = value; }
		}
		public string GroupingEffect
		{
			get { return m_Props[127].Val; }
			set { m_Props[127].Val = value; }
		}
		public string InsulThickness
		{
			get { return m_Props[128].Val; }
			set { m_Props[128].Val = value; }
		}
		public string JacketThickness
		{
			get { return m_Props[129].Val; }
			set { m_Props[129].Val = value; }
		}
		public string JacketType
		{
			get { return m_Props[130].Val; }
			set { m_Props[130].Val = value; }
		}
		public string LoadDiversity
		{
			get { return m_Props[131].Val; }
			set { m_Props[131].Val = value; }
		}
		public string LoadFactor
		{
			get { return m_Props[132].Val; }
			set { m_Props[132].Val = value; }
		}
		public string MaintainedSpacing
		{
			get { return m_Props[133].Val; }
			set { m_Props[133].Val = value; }
		}
		public string MaxSWPres
		{
			get { return m_Props[134].Val; }
			set { m_Props[134].Val = value; }
		}
		public string MaxTension
		{
			get { return m_Props[135].Val; }
			set { m_Props[135].Val = value; }
		}
		public string NEC
		{
			get { return m_Props[136].Val; }
			set { m_Props[136].Val = value; }
		}
		public string NumberOfColumns
		{
			get { return m_Props[137].Val; }
			set { m_Props[137].Val = value; }
		}
		public string NumberOfRows
		{
			get { return m_Props[138].Val; }
			set { m_Props[138].Val = value; }
		}
		public string ProjectionMF
		{
			get { return m_Props[139].Val; }
			set { m_Props[139].Val = value; }
		}
		public string RacewayType
		{
			get { return m_Props[140].Val; }
			set { m_Props[140].Val = value; }
		}
		public string Rdc25Value
		{
			get { return m_Props[141].Val; }
			set { m_Props[141].Val = value; }
		}
		public string RHO
		{
			get { return m_Props[142].Val; }
			set { m_Props[142].Val = value; }
		}
		public string SheathThickness
		{
			get { return m_Props[143].Val; }
			set { m_Props[143].Val = value; }
		}
		public string SheathType
		{
			get { return m_Props[144].Val; }
			set { m_Props[144].Val = value; }
		}
		public string Ta
		{
			get { return m_Props[145].Val; }
			set { m_Props[145].Val = value; }
		}
		public string Tc
		{
			get { return m_Props[146].Val; }
			set { m_Props[146].Val = value; }
		}
		public string TimeUnit
		{
			get { return m_Props[147].Val; }
			set { m_Props[147].Val = value; }
		}
		public string TopCover
		{
			get { return m_Props[148].Val; }
			set { m_Props[148].Val = value; }
		}
		public string TrayDepth
		{
			get { return m_Props[149].Val; }
			set { m_Props[149].Val = value; }
		}
		public string TrayWidth
		{
            get { return m_Props[150].Val; }
            set { m_Props[150].Val = value; }
        }
        public string Weight
        {
            get { return m_Props[151].Val; }
            set { m_Props[151].Val = value; }
        }
        public string FailureRate
        {
            get { return m_Props[152].Val; }
            set { m_Props[152].Val = value; }
        }
        /// <summary>
        /// LibRating, LibSource and LibType (153 to 155) are separate from LibDataAccessed and
        /// LibDataModified at 26 and 27, and from CableLibFlag at 166.
        /// </summary>
        public string LibRating
        {
            get { return m_Props[153].Val; }
            set { m_Props[153].Val = value; }
        }
        public string LibSource
        {
            get { return m_Props[154].Val; }
            set { m_Props[154].Val = value; }
        }
        public string LibType
        {
            get { return m_Props[155].Val; }
            set { m_Props[155].Val = value; }
        }
        public string LoadSector
        {
            get { return m_Props[156].Val; }
            set { m_Props[156].Val = value; }
        }
        public string MTTR
        {
            get { return m_Props[157].Val; }
            set { m_Props[157].Val = value; }
        }
        public string NoOfLoads
        {
            get { return m_Props[158].Val; }
            set { m_Props[158].Val = value; }
        }
        public string OutageRate
        {
            get { return m_Props[159].Val; }
            set { m_Props[159].Val = value; }
        }
        public string OutageTime
        {
            get { return m_Props[160].Val; }
            set { m_Props[160].Val = value; }
        }
        public string PermFailureRate
        {
            get { return m_Props[161].Val; }
            set { m_Props[161].Val = value; }
        }
        public string ReplaceTime
        {
            get { return m_Props[162].Val; }
            set { m_Props[162].Val = value; }
        }
        public string SpareAvail
        {
            get { return m_Props[163].Val; }
            set { m_Props[163].Val = value; }
        }
        public string SwitchTime
        {
            get { return m_Props[164].Val; }
            set { m_Props[164].Val = value; }
        }
        public string UnitLength
        {
			get { return m_Props[165].Val; }
			set { m_Props[165].Val = value; }
		}
        /// <summary>
        /// Tolerance uses 167 and skips 166, which is held by CableLibFlag near the top of the
        /// class. From here the indices rise by one per member through BFCUseBaseTemp at 174.
        /// </summary>
        public string Tolerance
        {
          get { return m_Props[167].Val; }
          set { m_Props[167].Val = value; }
        }
        /// <summary>
        /// Holds the digit that SetBoolFieldsCable builds. Its own setter only stores text and does
        /// not split it back into BFCShowI2t and BFCUseBaseTemp. A value written here stays until
        /// either of those setters runs and overwrites it.
        /// </summary>
        public string BoolFieldsCable
        {
            get { return m_Props[168].Val; }
            set { m_Props[168].Val = value; }
        }
        public string CheckerProtect
        {
            get { return m_Props[169].Val; }
            set { m_Props[169].Val = value; }
        }
        /// <summary>
        /// The three phase loads (170 to 172) are stored apart from OperatingLoad at 34. Nothing
        /// here sums them or checks them against it.
        /// </summary>
        public string OperatingLoadPhaseA
        {
            get { return m_Props[170].Val; }
            set { m_Props[170].Val = value; }
        }
        public string OperatingLoadPhaseB
        {
            get { return m_Props[171].Val; }
            set { m_Props[171].Val = value; }
        }
        public string OperatingLoadPhaseC
        {
            get { return m_Props[172].Val; }
            set { m_Props[172].Val = value; }
        }

        /// <summary>
        /// Stores the flag text first and then rebuilds slot 168. The order matters because
        /// SetBoolFieldsCable reads the flag back through the getter, so rebuilding before the
        /// store would pack the previous value.
        /// </summary>
        public string BFCShowI2t
        {
            get { return m_Props[173].Val; }
            set
            {
                m_Props[173].Val = value;
                SetBoolFieldsCable();
            }
        }

        /// <summary>
        /// Uses the same store-then-rebuild order as BFCShowI2t. Each rebuild reads both current
        /// flags, so the two can be set in either order with the same result. After ShowI2t is set
        /// to "True" and UseBaseTemp to "False", in either order, BoolFieldsCable is "3".
        /// </summary>
        public string BFCUseBaseTemp
        {
            get { return m_Props[174].Val; }
            set
            {
                m_Props[174].Val = value;
                SetBoolFieldsCable();
            }
        }

        /// <summary>
        /// Builds BoolFieldsCable from BFCShowI2t and BFCUseBaseTemp.
        /// </summary>
        private void SetBoolFieldsCable()
        {
            // Packs the two flag slots into BoolFieldsCable as a single digit, "0" to "3". Both
            // tests are exact, case-sensitive string matches against "True" and "False". Any other
            // text, such as "true", an empty string or null, matches neither test.
            int e = BFCShowI2t == Boolean.TrueString ? 1 : 0;
            // This test sets bit 2. For example, ShowI2t "True" with UseBaseTemp "True" gives "1",
            // and ShowI2t "False" with UseBaseTemp "False" gives "2". The result is "0" only when
            // ShowI2t is not exactly "True" and UseBaseTemp is not exactly "False".
            e |= BFCUseBaseTemp == Boolean.FalseString ? 2 : 0;
            // Each call overwrites slot 168 completely. Anything BoolFieldsCable held before is
            // replaced, including text written directly through its own setter.
            BoolFieldsCable = e.ToString();
        }

        /// <summary>
        /// Unlike every other member, this exposes the RalreVik entry itself rather than its Val
        /// text. The setter replaces the whole entry at slot 175 instead of changing its text.
        /// </summary>
        public RalreVik CSDGroup
        {
            get {return m_Props[175];}
            // Assigning here replaces slot 175 itself rather than a Val string. No other member of
            // this class reads or writes slot 175, so the change does not affect any string
            // property.
            set {m_Props[175] = value;}
        }

		/// <summary>
		/// The finalizer body is empty, so finalizing an instance runs no code from this class.
		/// </summary>
		~ETCABLE(){}		
	}
}
