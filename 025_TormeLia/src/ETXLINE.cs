/*
 * Gives named, typed access to a flat, index-based store of string values, one value per setting,
 * kept in the inherited m_Props collection. The constructor passes the tag "XLINE" to the
 * inherited InitProps. After that, each property getter returns the Val of one fixed slot and each
 * setter overwrites that same Val. The indices run from 0 through 209 with no gaps and no repeats,
 * so each of the 210 properties owns exactly one slot. Nothing here parses, converts or checks a
 * value: numbers, flags and codes all pass through as strings. The only link between a property
 * name and its data is its hard-coded index.
 */
using System;

namespace TormeLia
{
    /// <summary>
    /// Adds no fields of its own. All state lives in m_Props, inherited from ETCommonProps, so
    /// copying or serializing that collection captures every value these properties expose.
    /// </summary>
    public class ETXLINE : ETCommonProps
    {
        /// <summary>
        /// The only constructor shown. Any instance built through it has run InitProps before a
        /// caller can reach the accessors below.
        /// </summary>
        public ETXLINE()
		{
			// The literal "XLINE" is the one thing that sets this class's InitProps call apart
			// from any other use of that method. Changing the string changes what InitProps
			// receives, while every accessor below keeps reading the same fixed indices.
			InitProps("XLINE");
		}

		~ETXLINE()
		{
		
		}

		/// <summary>
		/// Each accessor is a direct pass-through. The getter returns m_Props[0].Val as it stands,
		/// with no default or trimming, and the setter stores the given string, null included, with
		/// no validation. Because the index is the whole mapping, moving a property to another
		/// index makes it read a different slot. Giving two properties the same index would make
		/// them aliases: writing one would silently change the other.
		/// </summary>
		public String BaseTemp { get { return m_Props[ 0].Val; } set { m_Props[ 0].Val = value; } }
		public String CheckerPageConfig { get { return m_Props[ 1].Val; } set { m_Props[ 1].Val = value; } }
		public String CheckerPageGround { get { return m_Props[ 2].Val; } set { m_Props[ 2].Val = value; } }
		public String CheckerPageImped { get { return m_Props[ 3].Val; } set { m_Props[ 3].Val = value; } }
		public String CheckerPageInfo { get { return m_Props[ 4].Val; } set { m_Props[ 4].Val = value; } }
		public String CheckerPageReliable { get { return m_Props[ 5].Val; } set { m_Props[ 5].Val = value; } }
		public String CheckerPageRemarks { get { return m_Props[ 6].Val; } set { m_Props[ 6].Val = value; } }
		public String ConductorType { get { return m_Props[ 7].Val; } set { m_Props[ 7].Val = value; } }
		public String ConfigType { get { return m_Props[ 8].Val; } set { m_Props[ 8].Val = value; } }
		/// <summary>
		/// D12, DAB, DBC, DCA, DCG and DGG occupy consecutive slots 9 through 14. Like every
		/// property here, each is an independent string. For example, setting DAB to "1.5" changes
		/// only m_Props[10].Val, and DBC keeps whatever text it held.
		/// </summary>
		public String D12 { get { return m_Props[ 9].Val; } set { m_Props[ 9].Val = value; } }
		public String DAB { get { return m_Props[ 10].Val; } set { m_Props[ 10].Val = value; } }
		public String DBC { get { return m_Props[ 11].Val; } set { m_Props[ 11].Val = value; } }
		public String DCA { get { return m_Props[ 12].Val; } set { m_Props[ 12].Val = value; } }
		public String DCG { get { return m_Props[ 13].Val; } set { m_Props[ 13].Val = value; } }
		public String DGG { get { return m_Props[ 14].Val; } set { m_Props[ 14].Val = value; } }
		public String EarthResist { get { return m_Props[ 15].Val; } set { m_Props[ 15].Val = value; } }

		/// <summary>
		/// The indices continue from 16 straight after EarthResist at 15. The blank line above is
		/// layout only and leaves no gap in the slot numbering.
		/// </summary>
		public String FromBus { get { return m_Props[ 16].Val; } set { m_Props[ 16].Val = value; } }
		public String GroundWireNumber { get { return m_Props[ 17].Val; } set { m_Props[ 17].Val = value; } }
		public String GroundWireSeparation { get { return m_Props[ 18].Val; } set { m_Props[ 18].Val = value; } }
		/// <summary>
		/// GrundWireDiameter, GrundWireGMR, GrundWirePerLengthUnit and GrundWireResist use slots 19
		/// to 22. They are separate from GroundWireDiameter, GroundWireGMR, GroundWirePerLengthUnit
		/// and GroundWireResist at slots 122, 123, 126 and 127. Writing a value through one
		/// spelling does not change the property with the other spelling.
		/// </summary>
		public String GrundWireDiameter { get { return m_Props[ 19].Val; } set { m_Props[ 19].Val = value; } }
		public String GrundWireGMR { get { return m_Props[ 20].Val; } set { m_Props[ 20].Val = value; } }
		public String GrundWirePerLengthUnit { get { return m_Props[ 21].Val; } set { m_Props[ 21].Val = value; } }
		public String GrundWireResist { get { return m_Props[ 22].Val; } set { m_Props[ 22].Val = value; } }
		public String Height { get { return m_Props[ 23].Val; } set { m_Props[ 23].Val = value; } }
		public String Length { get { return m_Props[ 24].Val; } set { m_Props[ 24].Val = value; } }
		public String LengthUnit { get { return m_Props[ 25].Val; } set { m_Props[ 25].Val = value; } }
		public String LineDiameter { get { return m_Props[ 26].Val; } set { m_Props[ 26].Val = value; } }
		public String LineGMR { get { return m_Props[ 27].Val; } set { m_Props[ 27].Val = value; } }
		/// <summary>
		/// LinePerLengthUnit uses slot 28, and LinePerLength, further down, uses slot 199. Despite
		/// the shared prefix they are unrelated slots, and code that sets one must not expect the
		/// other to follow.
		/// </summary>
		public String LinePerLengthUnit { get { return m_Props[ 28].Val; } set { m_Props[ 28].Val = value; } }
		public String LineResist { get { return m_Props[ 29].Val; } set { m_Props[ 29].Val = value; } }
		public String LineSeparation { get { return m_Props[ 30].Val; } set { m_Props[ 30].Val = value; } }
		public String MaxTemp { get { return m_Props[ 31].Val; } set { m_Props[ 31].Val = value; } }
		public String MinTemp { get { return m_Props[ 32].Val; } set { m_Props[ 32].Val = value; } }
		public String NumberOfGroundWirePerBundle { get { return m_Props[ 33].Val; } set { m_Props[ 33].Val = value; } }
		public String NumberOfLinePerBundle { get { return m_Props[ 34].Val; } set { m_Props[ 34].Val = value; } }
		/// <summary>
		/// PerLength uses slot 35 and PerLengthUnit uses slot 36. Any pairing of a value with its
		/// unit happens outside this class, because nothing here reads one slot when the other is
		/// set.
		/// </summary>
		public String PerLength { get { return m_Props[ 35].Val; } set { m_Props[ 35].Val = value; } }
		public String PerLengthUnit { get { return m_Props[ 36].Val; } set { m_Props[ 36].Val = value; } }
		public String Phase { get { return m_Props[ 37].Val; } set { m_Props[ 37].Val = value; } }

		/// <summary>
		/// RPos, RZero, XPos, XZero, YPos and YZero take slots 38, 39 and 42 to 45, with ToBus and
		/// UnitSystem between them at 40 and 41. Grouping by name does not follow grouping by
		/// index, so locate a value by its index rather than by its neighbours in the source.
		/// </summary>
		public String RPos { get { return m_Props[ 38].Val; } set { m_Props[ 38].Val = value; } }
		public String RZero { get { return m_Props[ 39].Val; } set { m_Props[ 39].Val = value; } }
		public String ToBus { get { return m_Props[ 40].Val; } set { m_Props[ 40].Val = value; } }
		public String UnitSystem { get { return m_Props[ 41].Val; } set { m_Props[ 41].Val = value; } }
		public String XPos { get { return m_Props[ 42].Val; } set { m_Props[ 42].Val = value; } }
		public String XZero { get { return m_Props[ 43].Val; } set { m_Props[ 43].Val = value; } }
		public String YPos { get { return m_Props[ 44].Val; } set { m_Props[ 44].Val = value; } }
		public String YZero { get { return m_Props[ 45].Val; } set { m_Props[ 45].Val = value; } }

		/// <summary>
		/// The slots from 46 through 62 continue the same numbering with no break. A new property
		/// can only be added without disturbing existing ones if it takes an index above the
		/// highest in use, and then only if m_Props actually provides that slot.
		/// </summary>
		public String Description { get { return m_Props[ 46].Val; } set { m_Props[ 46].Val = value; } }
		public String EquipmentName { get { return m_Props[ 47].Val; } set { m_Props[ 47].Val = value; } }
		public String FDRTag { get { return m_Props[ 48].Val; } set { m_Props[ 48].Val = value; } }
		public String FailureRate { get { return m_Props[ 49].Val; } set { m_Props[ 49].Val = value; } }
		public String LibRating { get { return m_Props[ 50].Val; } set { m_Props[ 50].Val = value; } }
		public String LibSource { get { return m_Props[ 51].Val; } set { m_Props[ 51].Val = value; } }
		public String LibType { get { return m_Props[ 52].Val; } set { m_Props[ 52].Val = value; } }
		public String LoadSector { get { return m_Props[ 53].Val; } set { m_Props[ 53].Val = value; } }
		/// <summary>
		/// MTTR is accessed exactly as written, as slot 54, like every other short name in this
		/// class.
		/// </summary>
		public String MTTR { get { return m_Props[ 54].Val; } set { m_Props[ 54].Val = value; } }
		public String NoOfLoads { get { return m_Props[ 55].Val; } set { m_Props[ 55].Val = value; } }
		public String OutageRate { get { return m_Props[ 56].Val; } set { m_Props[ 56].Val = value; } }
		public String OutageTime { get { return m_Props[ 57].Val; } set { m_Props[ 57].Val = value; } }
		public String PermFailureRate { get { return m_Props[ 58].Val; } set { m_Props[ 58].Val = value; } }
		public String ReplaceTime { get { return m_Props[ 59].Val; } set { m_Props[ 59].Val = value; } }
		public String SpareAvail { get { return m_Props[ 60].Val; } set { m_Props[ 60].Val = value; } }
		public String SwitchTime { get { return m_Props[ 61].Val; } set { m_Props[ 61].Val = value; } }
		public String UnitLength { get { return m_Props[ 62].Val; } set { m_Props[ 62].Val = value; } }
		
		/// <summary>
		/// Slots 63 to 75 hold CheckerComment through YNeg. RNeg and XNeg here, at 72 and 74, sit
		/// well apart from RPos and XPos at 38 and 42, even though their names suggest a set.
		/// </summary>
		public String CheckerComment { get { return m_Props[ 63].Val; } set { m_Props[ 63].Val = value; } }
		public String CheckerConfig { get { return m_Props[ 64].Val; } set { m_Props[ 64].Val = value; } }
		public String CheckerImped { get { return m_Props[ 65].Val; } set { m_Props[ 65].Val = value; } }
		public String CheckerInfo { get { return m_Props[ 66].Val; } set { m_Props[ 66].Val = value; } }
		public String CheckerParameter { get { return m_Props[ 67].Val; } set { m_Props[ 67].Val = value; } }
		public String CheckerReliable { get { return m_Props[ 68].Val; } set { m_Props[ 68].Val = value; } }
		public String CheckerRemarks { get { return m_Props[ 69].Val; } set { m_Props[ 69].Val = value; } }
		/// <summary>
		/// GroupNumber uses slot 70, while GroupNum and GroupID further down use 192 and 190. Each
		/// holds its own string, so reading GroupNumber after setting GroupNum returns the old
		/// GroupNumber text.
		/// </summary>
		public String GroupNumber { get { return m_Props[ 70].Val; } set { m_Props[ 70].Val = value; } }
		public String LineSize { get { return m_Props[ 71].Val; } set { m_Props[ 71].Val = value; } }
		public String RNeg { get { return m_Props[ 72].Val; } set { m_Props[ 72].Val = value; } }
		public String Tolerance { get { return m_Props[ 73].Val; } set { m_Props[ 73].Val = value; } }
		public String XNeg { get { return m_Props[ 74].Val; } set { m_Props[ 74].Val = value; } }
		public String YNeg { get { return m_Props[ 75].Val; } set { m_Props[ 75].Val = value; } }
		/// <summary>
		/// From slot 76 onward the properties run in a single block up to 163.
		/// </summary>
		public String AlCuDensity { get { return m_Props[ 76].Val; } set { m_Props[ 76].Val = value; } }
		public String AmbientTemp { get { return m_Props[ 77].Val; } set { m_Props[ 77].Val = value; } }
		public String Azimuth { get { return m_Props[ 78].Val; } set { m_Props[ 78].Val = value; } }
		public String BaseAmp { get { return m_Props[ 79].Val; } set { m_Props[ 79].Val = value; } }
		/// <summary>
		/// BoolFieldsXLine is typed as String like all the rest. Any packing of several flags into
		/// this one value, and any decoding of it, happens outside this class.
		/// </summary>
		public String BoolFieldsXLine { get { return m_Props[ 80].Val; } set { m_Props[ 80].Val = value; } }
		/// <summary>
		/// CalcButton is only a stored string in slot 81. Reading or writing it starts no
		/// calculation here.
		/// </summary>
		public String CalcButton { get { return m_Props[ 81].Val; } set { m_Props[ 81].Val = value; } }
		public String CalcDuration { get { return m_Props[ 82].Val; } set { m_Props[ 82].Val = value; } }
		public String CalculatedAmp { get { return m_Props[ 83].Val; } set { m_Props[ 83].Val = value; } }
		public String CheckerAmpacity { get { return m_Props[ 84].Val; } set { m_Props[ 84].Val = value; } }
		public String CheckerEarth { get { return m_Props[ 85].Val; } set { m_Props[ 85].Val = value; } }
		public String CheckerProtect { get { return m_Props[ 86].Val; } set { m_Props[ 86].Val = value; } }
		public String CheckerSag { get { return m_Props[ 87].Val; } set { m_Props[ 87].Val = value; } }
		public String Condition { get { return m_Props[ 88].Val; } set { m_Props[ 88].Val = value; } }
		public String CondMaxTemp { get { return m_Props[ 89].Val; } set { m_Props[ 89].Val = value; } }
		public String CondOpTemp { get { return m_Props[ 90].Val; } set { m_Props[ 90].Val = value; } }
		public String CondPerPhase { get { return m_Props[ 91].Val; } set { m_Props[ 91].Val = value; } }
		public String ConductorXa { get { return m_Props[ 92].Val; } set { m_Props[ 92].Val = value; } }
		public String ConductorXaPrime { get { return m_Props[ 93].Val; } set { m_Props[ 93].Val = value; } }
		public String CondWeight { get { return m_Props[ 94].Val; } set { m_Props[ 94].Val = value; } }
		public String CouplingXOffset { get { return m_Props[ 95].Val; } set { m_Props[ 95].Val = value; } }
		public String CouplingYOffset { get { return m_Props[ 96].Val; } set { m_Props[ 96].Val = value; } }
		public String DiameterALCU { get { return m_Props[ 97].Val; } set { m_Props[ 97].Val = value; } }
		public String DiameterSteel { get { return m_Props[ 98].Val; } set { m_Props[ 98].Val = value; } }
		public String EarthLayer1Depth { get { return m_Props[ 99].Val; } set { m_Props[ 99].Val = value; } }
		/// <summary>
		/// The EarthLayer entries take slots 99 to 109. Layer 3 has no Depth property among the
		/// shown accessors, so its block is three slots long, 107 to 109, against four for layers 1
		/// and 2.
		/// </summary>
		public String EarthLayer1e { get { return m_Props[100].Val; } set { m_Props[100].Val = value; } }
		public String EarthLayer1p { get { return m_Props[101].Val; } set { m_Props[101].Val = value; } }
		public String EarthLayer1u { get { return m_Props[102].Val; } set { m_Props[102].Val = value; } }
		public String EarthLayer2Depth { get { return m_Props[103].Val; } set { m_Props[103].Val = value; } }
		public String EarthLayer2e { get { return m_Props[104].Val; } set { m_Props[104].Val = value; } }
		public String EarthLayer2p { get { return m_Props[105].Val; } set { m_Props[105].Val = value; } }
		public String EarthLayer2u { get { return m_Props[106].Val; } set { m_Props[106].Val = value; } }
		public String EarthLayer3e { get { return m_Props[107].Val; } set { m_Props[107].Val = value; } }
		public String EarthLayer3p { get { return m_Props[108].Val; } set { m_Props[108].Val = value; } }
		public String EarthLayer3u { get { return m_Props[109].Val; } set { m_Props[109].Val = value; } }
		public String ElasticityALCU { get { return m_Props[110].Val; } set { m_Props[110].Val = value; } }
		public String ElasticitySteel { get { return m_Props[111].Val; } set { m_Props[111].Val = value; } }
		public String Elevation { get { return m_Props[112].Val; } set { m_Props[112].Val = value; } }
		public String ElongCoeff { get { return m_Props[113].Val; } set { m_Props[113].Val = value; } }
		public String Emissivity { get { return m_Props[114].Val; } set { m_Props[114].Val = value; } }
		/// <summary>
		/// GroundG1Check, GroundG1X and GroundG1Y, at 115 to 117, and the matching G2 trio at 118
		/// to 120, are plain strings. Nothing here checks that the Check value agrees with the
		/// coordinates.
		/// </summary>
		public String GroundG1Check { get { return m_Props[115].Val; } set { m_Props[115].Val = value; } }
		public String GroundG1X { get { return m_Props[116].Val; } set { m_Props[116].Val = value; } }
		public String GroundG1Y { get { return m_Props[117].Val; } set { m_Props[117].Val = value; } }
		public String GroundG2Check { get { return m_Props[118].Val; } set { m_Props[118].Val = value; } }
		public String GroundG2X { get { return m_Props[119].Val; } set { m_Props[119].Val = value; } }
		public String GroundG2Y { get { return m_Props[120].Val; } set { m_Props[120].Val = value; } }
		public String GroundLibHeaderData { get { return m_Props[121].Val; } set { m_Props[121].Val = value; } }
		/// <summary>
		/// GroundWireDiameter and GroundWireGMR at 122 and 123 are the counterparts, by name only,
		/// of the GrundWire slots 19 and 20. Both sets exist side by side in m_Props.
		/// </summary>
		public String GroundWireDiameter { get { return m_Props[122].Val; } set { m_Props[122].Val = value; } }
		public String GroundWireGMR { get { return m_Props[123].Val; } set { m_Props[123].Val = value; } }
		public String GroundWireLibDataAccessed { get { return m_Props[124].Val; } set { m_Props[124].Val = value; } }
		public String GroundWireLibDataModified { get { return m_Props[125].Val; } set { m_Props[125].Val = value; } }
		public String GroundWirePerLengthUnit { get { return m_Props[126].Val; } set { m_Props[126].Val = value; } }
		public String GroundWireResist { get { return m_Props[127].Val; } set { m_Props[127].Val = value; } }
		public String GroundWireType { get { return m_Props[128].Val; } set { m_Props[128].Val = value; } }
		public String GroundWireXa { get { return m_Props[129].Val; } set { m_Props[129].Val = value; } }
		public String GroundWireXaPrime { get { return m_Props[130].Val; } set { m_Props[130].Val = value; } }
		public String InitCurrent { get { return m_Props[131].Val; } set { m_Props[131].Val = value; } }
		public String InitTemp { get { return m_Props[132].Val; } set { m_Props[132].Val = value; } }
		public String LibHeaderData { get { return m_Props[133].Val; } set { m_Props[133].Val = value; } }
		public String LineLibDataAccessed { get { return m_Props[134].Val; } set { m_Props[134].Val = value; } }
		public String LineLibDataModified { get { return m_Props[135].Val; } set { m_Props[135].Val = value; } }
		public String NorthLatitude { get { return m_Props[136].Val; } set { m_Props[136].Val = value; } }
		public String NumOfEarthLayers { get { return m_Props[137].Val; } set { m_Props[137].Val = value; } }
		public String OperatingAmp { get { return m_Props[138].Val; } set { m_Props[138].Val = value; } }
		/// <summary>
		/// PhaseAX through PhaseCY fill slots 139 to 144 in the order A, B, C, with X before Y in
		/// each pair. The Phase property at slot 37 is a separate value.
		/// </summary>
		public String PhaseAX { get { return m_Props[139].Val; } set { m_Props[139].Val = value; } }
		public String PhaseAY { get { return m_Props[140].Val; } set { m_Props[140].Val = value; } }
		public String PhaseBX { get { return m_Props[141].Val; } set { m_Props[141].Val = value; } }
		public String PhaseBY { get { return m_Props[142].Val; } set { m_Props[142].Val = value; } }
		public String PhaseCX { get { return m_Props[143].Val; } set { m_Props[143].Val = value; } }
		public String PhaseCY { get { return m_Props[144].Val; } set { m_Props[144].Val = value; } }
		public String PhaseDomain { get { return m_Props[145].Val; } set { m_Props[145].Val = value; } }
		public String SagInitTemp { get { return m_Props[146].Val; } set { m_Props[146].Val = value; } }
		public String SagInitTension { get { return m_Props[147].Val; } set { m_Props[147].Val = value; } }
		public String SecRulingSpan { get { return m_Props[148].Val; } set { m_Props[148].Val = value; } }
		public String SecTemperature { get { return m_Props[149].Val; } set { m_Props[149].Val = value; } }
		public String SecTension { get { return m_Props[150].Val; } set { m_Props[150].Val = value; } }
		public String SolarAbsorb { get { return m_Props[151].Val; } set { m_Props[151].Val = value; } }
		/// <summary>
		/// SteadyTransient, at slot 152, is held as text like everything else, so the choice it
		/// records is interpreted wherever the string is read.
		/// </summary>
		public String SteadyTransient { get { return m_Props[152].Val; } set { m_Props[152].Val = value; } }
		public String SteelDensity { get { return m_Props[153].Val; } set { m_Props[153].Val = value; } }
		public String StrandsALCU { get { return m_Props[154].Val; } set { m_Props[154].Val = value; } }
		public String StrandsSteel { get { return m_Props[155].Val; } set { m_Props[155].Val = value; } }
		public String SunTime { get { return m_Props[156].Val; } set { m_Props[156].Val = value; } }
		public String TowerAvgDistance { get { return m_Props[157].Val; } set { m_Props[157].Val = value; } }
		public String TowerAvgUnit { get { return m_Props[158].Val; } set { m_Props[158].Val = value; } }
		public String TowerGroundResistance { get { return m_Props[159].Val; } set { m_Props[159].Val = value; } }
		public String TowerSegmented { get { return m_Props[160].Val; } set { m_Props[160].Val = value; } }
		public String Transposed { get { return m_Props[161].Val; } set { m_Props[161].Val = value; } }
		public String WindDirection { get { return m_Props[162].Val; } set { m_Props[162].Val = value; } }
		public String WindSpeed { get { return m_Props[163].Val; } set { m_Props[163].Val = value; } }

		/// <summary>
		/// A second block starts at 164 and runs to 209. BaseTemp1 and BaseTemp2 here are separate
		/// from BaseTemp at slot 0.
		/// </summary>
		public String BaseTemp1 { get { return m_Props[164].Val; } set { m_Props[164].Val = value; } }
		public String BaseTemp2 { get { return m_Props[165].Val; } set { m_Props[165].Val = value; } }
		/// <summary>
		/// RNeg2, RPos2 and RZero2 take 166 to 168, apart from RNeg, RPos and RZero at 72, 38 and
		/// 39. Setting one set leaves the other unchanged.
		/// </summary>
		public String RNeg2 { get { return m_Props[166].Val; } set { m_Props[166].Val = value; } }
		public String RPos2 { get { return m_Props[167].Val; } set { m_Props[167].Val = value; } }
		public String RZero2 { get { return m_Props[168].Val; } set { m_Props[168].Val = value; } }
		public String CheckerCoupling { get { return m_Props[169].Val; } set { m_Props[169].Val = value; } }
		public String CheckerLibData { get { return m_Props[170].Val; } set { m_Props[170].Val = value; } }
		public String CheckUseOp { get { return m_Props[171].Val; } set { m_Props[171].Val = value; } }
		public String CondLibCode { get { return m_Props[172].Val; } set { m_Props[172].Val = value; } }
		public String CondLineSize { get { return m_Props[173].Val; } set { m_Props[173].Val = value; } }
		public String CondRDC { get { return m_Props[174].Val; } set { m_Props[174].Val = value; } }
		public String CondStrength { get { return m_Props[175].Val; } set { m_Props[175].Val = value; } }
		public String CondTa { get { return m_Props[176].Val; } set { m_Props[176].Val = value; } }
		public String CondTc { get { return m_Props[177].Val; } set { m_Props[177].Val = value; } }
		public String DirectionState { get { return m_Props[178].Val; } set { m_Props[178].Val = value; } }
		/// <summary>
		/// GrdBaseTemp1 through GrdTc, at 179 to 184, follow the same order of names as BaseTemp1,
		/// BaseTemp2 and CondRDC through CondTc, but each occupies its own slot.
		/// </summary>
		public String GrdBaseTemp1 { get { return m_Props[179].Val; } set { m_Props[179].Val = value; } }
		public String GrdBaseTemp2 { get { return m_Props[180].Val; } set { m_Props[180].Val = value; } }
		public String GrdRDC { get { return m_Props[181].Val; } set { m_Props[181].Val = value; } }
		public String GrdStrength { get { return m_Props[182].Val; } set { m_Props[182].Val = value; } }
		public String GrdTa { get { return m_Props[183].Val; } set { m_Props[183].Val = value; } }
		public String GrdTc { get { return m_Props[184].Val; } set { m_Props[184].Val = value; } }
		public String GroundWireLibCode { get { return m_Props[185].Val; } set { m_Props[185].Val = value; } }
		public String GroundWireLineSize { get { return m_Props[186].Val; } set { m_Props[186].Val = value; } }
		public String GroundWirePerLength { get { return m_Props[187].Val; } set { m_Props[187].Val = value; } }
		/// <summary>
		/// GroundWireResistT1 and GroundWireResistT2 are stored independently of GroundWireResist
		/// at 127. Nothing here derives any one of them from the others.
		/// </summary>
		public String GroundWireResistT1 { get { return m_Props[188].Val; } set { m_Props[188].Val = value; } }
		public String GroundWireResistT2 { get { return m_Props[189].Val; } set { m_Props[189].Val = value; } }
		public String GroupID { get { return m_Props[190].Val; } set { m_Props[190].Val = value; } }
		public String GroupLength { get { return m_Props[191].Val; } set { m_Props[191].Val = value; } }
		public String GroupNum { get { return m_Props[192].Val; } set { m_Props[192].Val = value; } }
		/// <summary>
		/// KnownIce through KnownWind, at 193 to 198, and LoadedIce through LoadedWind, at 205 to
		/// 208, are listed here in alphabetical order. Their numbering simply follows that listing.
		/// </summary>
		public String KnownIce { get { return m_Props[193].Val; } set { m_Props[193].Val = value; } }
		public String KnownKFactor { get { return m_Props[194].Val; } set { m_Props[194].Val = value; } }
		public String KnownSag { get { return m_Props[195].Val; } set { m_Props[195].Val = value; } }
		public String KnownTemp { get { return m_Props[196].Val; } set { m_Props[196].Val = value; } }
		public String KnownTension { get { return m_Props[197].Val; } set { m_Props[197].Val = value; } }
		public String KnownWind { get { return m_Props[198].Val; } set { m_Props[198].Val = value; } }
		public String LinePerLength { get { return m_Props[199].Val; } set { m_Props[199].Val = value; } }
		/// <summary>
		/// LineResistT1 and LineResistT2, at 200 and 201, have no link to LineResist at slot 29 in
		/// this class.
		/// </summary>
		public String LineResistT1 { get { return m_Props[200].Val; } set { m_Props[200].Val = value; } }
		public String LineResistT2 { get { return m_Props[201].Val; } set { m_Props[201].Val = value; } }
		public String LineRulingSpan { get { return m_Props[202].Val; } set { m_Props[202].Val = value; } }
		public String LineTemp { get { return m_Props[203].Val; } set { m_Props[203].Val = value; } }
		public String LineTension { get { return m_Props[204].Val; } set { m_Props[204].Val = value; } }
		public String LoadedIce { get { return m_Props[205].Val; } set { m_Props[205].Val = value; } }
		public String LoadedKFactor { get { return m_Props[206].Val; } set { m_Props[206].Val = value; } }
		public String LoadedWeight { get { return m_Props[207].Val; } set { m_Props[207].Val = value; } }
		public String LoadedWind { get { return m_Props[208].Val; } set { m_Props[208].Val = value; } }
		/// <summary>
		/// RadionTension is used exactly as spelled and holds the highest index, 209. Any code that
		/// walks m_Props up to the last named property should stop at this slot.
		/// </summary>
		public String RadionTension { get { return m_Props[209].Val; } set { m_Props[209].Val = value; } }
	}
}
