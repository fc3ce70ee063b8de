/*
 * Gives a transformer object named by the tag "XFORM2W" a set of named string properties, each
 * mapped onto one fixed slot of the inherited m_Props collection. The constructor hands the tag to
 * InitProps, and every accessor afterwards reads or writes the Val of its own slot, so the slot
 * number is the only link between a property name and the stored entry. Values are kept as text
 * whatever they hold (kV, percentages, flags, names), and no accessor here converts, checks or
 * ranges them. Slots run from 0 to 175 in order, then 202 and 203.
 */
using System.Windows.Forms;
namespace TormeLia
{
	/// <summary>
	/// ETCommonProps supplies m_Props and InitProps; this class adds only the name-to-slot mapping
	/// and keeps no state of its own.
	/// </summary>
	public class ETXFORM2W: ETCommonProps
	{
		/// <summary>
		/// Accessors index m_Props up to slot 203 (DeratedSelection), so after InitProps m_Props
		/// must hold at least 204 entries, or reading DeratedSelection or ZBaseMVA would index past
		/// its end.
		/// </summary>
		public ETXFORM2W()
		{
			InitProps("XFORM2W");
		}
		/// <summary>
		/// The finalizer body is empty, so finalization does no work of its own here; declaring it
		/// still makes the runtime queue every instance for finalization before its memory is
		/// reclaimed.
		/// </summary>
		~ETXFORM2W()
		{
		}
		/// <summary>
		/// Each setter passes the string straight to the slot's Val with no check or conversion, so
		/// a numeric field set to "12.5" holds "12.5" and callers must parse it. Swapping two slot
		/// numbers silently moves data between names.
		/// </summary>
		public string ansiLibModified
		{
			get{ return m_Props[0].Val; }
			set { m_Props[0].Val = value;}
		}
		/// <summary>
		/// AnsiMaxMVA and AnsiMVA sit in neighbouring slots 1 and 2, but nothing here ties one to
		/// the other; any limit between them has to be enforced by callers.
		/// </summary>
		public string AnsiMaxMVA
		{
			get{ return m_Props[1].Val; }
			set { m_Props[1].Val = value;}
		}
		public string AnsiMVA
		{
			get{ return m_Props[2].Val; }
			set { m_Props[2].Val = value;}
		}
		/// <summary>
		/// Slots 3 to 6 hold the positive and zero sequence pairs in the order AnsiPosXR, AnsiPosZ,
		/// AnsiZeroXoverR, AnsiZeroZ, so ratio and impedance alternate rather than being grouped.
		/// </summary>
		public string AnsiPosXR
		{
			get{ return m_Props[3].Val; }
			set { m_Props[3].Val = value;}
		}
		public string AnsiPosZ
		{
			get{ return m_Props[4].Val; }
			set { m_Props[4].Val = value;}
		}
		public string AnsiZeroXoverR
		{
			get{ return m_Props[5].Val; }
			set { m_Props[5].Val = value;}
		}
		public string AnsiZeroZ
		{
			get{ return m_Props[6].Val; }
			set { m_Props[6].Val = value;}
		}
		public string CenterTap
		{
			get{ return m_Props[7].Val; }
			set { m_Props[7].Val = value;}
		}
		/// <summary>
		/// Slots 8 to 18 are a contiguous run of Checker properties; CheckerGroundingPage and
		/// CheckerProtection do not join this run but sit much later, at slots 140 and 141.
		/// </summary>
		public string CheckerConnect
		{
			get{ return m_Props[8].Val; }
			set { m_Props[8].Val = value;}
		}
		public string CheckerHarmonicPage
		{
			get{ return m_Props[9].Val; }
			set { m_Props[9].Val = value;}
		}
		public string CheckerImpedancePage
		{
			get{ return m_Props[10].Val; }
			set { m_Props[10].Val = value;}
		}
		public string CheckerInfoPage
		{
			get{ return m_Props[11].Val; }
			set { m_Props[11].Val = value;}
		}
		public string CheckerLTCPage
		{
			get{ return m_Props[12].Val; }
			set { m_Props[12].Val = value;}
		}
		public string CheckerOptimizingPage
		{
			get{ return m_Props[13].Val; }
			set { m_Props[13].Val = value;}
		}
		public string CheckerRatingPage
		{
			get{ return m_Props[14].Val; }
			set { m_Props[14].Val = value;}
		}
		public string CheckerReliablePage
		{
			get{ return m_Props[15].Val; }
			set { m_Props[15].Val = value;}
		}
		public string CheckerRemarksPage
		{
			get{ return m_Props[16].Val; }
			set { m_Props[16].Val = value;}
		}
		public string CheckerSizingPage
		{
			get{ return m_Props[17].Val; }
			set { m_Props[17].Val = value;}
		}
		public string CheckerTapPage
		{
			get{ return m_Props[18].Val; }
			set { m_Props[18].Val = value;}
		}
		/// <summary>
		/// FromBus is slot 19 while ToBus is slot 61, so the two ends are not neighbours and code
		/// walking m_Props by position will meet them far apart.
		/// </summary>
		public string FromBus
		{
			get{ return m_Props[19].Val; }
			set { m_Props[19].Val = value;}
		}
		/// <summary>
		/// iecLibModified (slot 20) pairs with ansiLibModified (slot 0) by name only; the slots are
		/// unrelated.
		/// </summary>
		public string iecLibModified
		{
			get{ return m_Props[20].Val; }
			set { m_Props[20].Val = value;}
		}
		public string MVAButton
		{
			get{ return m_Props[21].Val; }
			set { m_Props[21].Val = value;}
		}
		public string Phase
		{
			get{ return m_Props[22].Val; }
			set { m_Props[22].Val = value;}
		}
		public string PhaseShiftPS
		{
			get{ return m_Props[23].Val; }
			set { m_Props[23].Val = value;}
		}
		public string PhaseShiftType
		{
			get{ return m_Props[24].Val; }
			set { m_Props[24].Val = value;}
		}
		/// <summary>
		/// Primary regulator settings occupy slots 25 to 33 and the Secondary ones occupy 50 to 58
		/// in the same order, so each Secondary slot is its Primary slot plus 25; for example
		/// PrimaryOperatingTime 30 matches SecondaryOperatingTime 55.
		/// </summary>
		public string PrimaryInitialTimeDelay
		{
			get{ return m_Props[25].Val; }
			set { m_Props[25].Val = value;}
		}
		public string PrimarykVTapButton
		{
			get{ return m_Props[26].Val; }
			set { m_Props[26].Val = value;}
		}
		public string PrimaryLTCOpTap
		{
			get{ return m_Props[27].Val; }
			set { m_Props[27].Val = value;}
		}
		public string PrimaryMaxPercentTap
		{
			get{ return m_Props[28].Val; }
			set { m_Props[28].Val = value;}
		}
		public string PrimaryMinPercentTap
		{
			get{ return m_Props[29].Val; }
			set { m_Props[29].Val = value;}
		}
		public string PrimaryOperatingTime
		{
			get{ return m_Props[30].Val; }
			set { m_Props[30].Val = value;}
		}
		public string PrimaryRegBusID
		{
			get{ return m_Props[31].Val; }
			set { m_Props[31].Val = value;}
		}
		public string PrimaryRegVolPercent
		{
			get{ return m_Props[32].Val; }
			set { m_Props[32].Val = value;}
		}
		public string PrimaryStepPercentTap
		{
			get{ return m_Props[33].Val; }
			set { m_Props[33].Val = value;}
		}
		/// <summary>
		/// Slots 34 to 40 (PrimCheckBox through PrimLTCVUpper) mirror slots 43 to 49 (SecCheckBox
		/// through SecLTCVUpper) at an offset of 9, for example PrimkV 38 and SeckV 47.
		/// </summary>
		public string PrimCheckBox
		{
			get{ return m_Props[34].Val; }
			set { m_Props[34].Val = value;}
		}
		public string PrimConnectionButton
		{
			get{ return m_Props[35].Val; }
			set { m_Props[35].Val = value;}
		}
		public string PrimGroundingAmpers
		{
			get{ return m_Props[36].Val; }
			set { m_Props[36].Val = value;}
		}
		public string PrimGroundingType
		{
			get{ return m_Props[37].Val; }
			set { m_Props[37].Val = value;}
		}
		public string PrimkV
		{
			get{ return m_Props[38].Val; }
			set { m_Props[38].Val = value;}
		}
		public string PrimLTCVLower
		{
			get{ return m_Props[39].Val; }
			set { m_Props[39].Val = value;}
		}
		public string PrimLTCVUpper
		{
			get{ return m_Props[40].Val; }
			set { m_Props[40].Val = value;}
		}
		/// <summary>
		/// PrimPercentTap is slot 41 but its counterpart SecPercentTap is slot 59, so the offset of
		/// 9 used by the neighbouring Prim and Sec pairs does not hold for this pair.
		/// </summary>
		public string PrimPercentTap
		{
			get{ return m_Props[41].Val; }
			set { m_Props[41].Val = value;}
		}
		/// <summary>
		/// RevCtrl at slot 42 sits between the Prim run ending at 41 and the Sec run starting at
		/// 43.
		/// </summary>
		public string RevCtrl
		{
			get{ return m_Props[42].Val; }
			set { m_Props[42].Val = value;}
		}
		public string SecCheckBox
		{
			get{ return m_Props[43].Val; }
			set { m_Props[43].Val = value;}
		}
		public string SecConnectionButton
		{
			get{ return m_Props[44].Val; }
			set { m_Props[44].Val = value;}
		}
		public string SecGroundingAmpers
		{
			get{ return m_Props[45].Val; }
			set { m_Props[45].Val = value;}
		}
		public string SecGroundingType
		{
			get{ return m_Props[46].Val; }
			set { m_Props[46].Val = value;}
		}
		public string SeckV
		{
			get{ return m_Props[47].Val; }
			set { m_Props[47].Val = value;}
		}
		public string SecLTCVLower
		{
			get{ return m_Props[48].Val; }
			set { m_Props[48].Val = value;}
		}
		public string SecLTCVUpper
		{
			get{ return m_Props[49].Val; }
			set { m_Props[49].Val = value;}
		}
		/// <summary>
		/// First of the Secondary regulator block, slots 50 to 58, at the offset of 25 from slots
		/// 25 to 33 described above.
		/// </summary>
		public string SecondaryInitialTimeDelay
		{
			get{ return m_Props[50].Val; }
			set { m_Props[50].Val = value;}
		}
		public string SecondarykVTapButton
		{
			get{ return m_Props[51].Val; }
			set { m_Props[51].Val = value;}
		}
		public string SecondaryLTCOpTap
		{
			get{ return m_Props[52].Val; }
			set { m_Props[52].Val = value;}
		}
		public string SecondaryMaxPercentTap
		{
			get{ return m_Props[53].Val; }
			set { m_Props[53].Val = value;}
		}
		public string SecondaryMinPercentTap
		{
			get{ return m_Props[54].Val; }
			set { m_Props[54].Val = value;}
		}
		public string SecondaryOperatingTime
		{
			get{ return m_Props[55].Val; }
			set { m_Props[55].Val = value;}
		}
		public string SecondaryRegBusID
		{
			get{ return m_Props[56].Val; }
			set { m_Props[56].Val = value;}
		}
		public string SecondaryRegVolPercent
		{
			get{ return m_Props[57].Val; }
			set { m_Props[57].Val = value;}
		}
		public string SecondaryStepPercentTap
		{
			get{ return m_Props[58].Val; }
			set { m_Props[58].Val = value;}
		}
		/// <summary>
		/// SecPercentTap (slot 59) comes after the Secondary regulator block rather than beside the
		/// other Sec slots 43 to 49.
		/// </summary>
		public string SecPercentTap
		{
			get{ return m_Props[59].Val; }
			set { m_Props[59].Val = value;}
		}
		public string TapButton
		{
			get{ return m_Props[60].Val; }
			set { m_Props[60].Val = value;}
		}
		public string ToBus
		{
			get{ return m_Props[61].Val; }
			set { m_Props[61].Val = value;}
		}
		public string Tolerance
		{
			get{ return m_Props[62].Val; }
			set { m_Props[62].Val = value;}
		}
		/// <summary>
		/// TRODBIID is an ordinary string slot (63) like the rest; its value is neither read nor
		/// formed here.
		/// </summary>
		public string TRODBIID
		{
			get{ return m_Props[63].Val; }
			set { m_Props[63].Val = value;}
		}
		public string XFMRStandard
		{
			get{ return m_Props[64].Val; }
			set { m_Props[64].Val = value;}
		}
		/// <summary>
		/// ZNeg5PercentTap and ZPos5PercentTap take slots 65 and 66, the last two before the run
		/// that starts with Altitude at slot 67.
		/// </summary>
		public string ZNeg5PercentTap
		{
			get{ return m_Props[65].Val; }
			set { m_Props[65].Val = value;}
		}
		public string ZPos5PercentTap
		{
			get{ return m_Props[66].Val; }
			set { m_Props[66].Val = value;}
		}
		/// <summary>
		/// From slot 67 the names run in an order unrelated to the first block, so a new property
		/// should be placed by its slot number, not by where similar names appear.
		/// </summary>
		public string Altitude
		{
			get{ return m_Props[67].Val; }
			set { m_Props[67].Val = value;}
		}
		public string AmbientTemp
		{
			get{ return m_Props[68].Val; }
			set { m_Props[68].Val = value;}
		}
		/// <summary>
		/// AuxLoadkVA, AuxLoadMvar and AuxLoadMW are three separate slots (69 to 71); nothing here
		/// derives one from the others, so keeping them consistent is up to callers.
		/// </summary>
		public string AuxLoadkVA
		{
			get{ return m_Props[69].Val; }
			set { m_Props[69].Val = value;}
		}
		public string AuxLoadMvar
		{
			get{ return m_Props[70].Val; }
			set { m_Props[70].Val = value;}
		}
		public string AuxLoadMW
		{
			get{ return m_Props[71].Val; }
			set { m_Props[71].Val = value;}
		}
		public string BIL
		{
			get{ return m_Props[72].Val; }
			set { m_Props[72].Val = value;}
		}
		public string ClassName
		{
			get{ return m_Props[73].Val; }
			set { m_Props[73].Val = value;}
		}
		public string DataFromLib
		{
			get{ return m_Props[74].Val; }
			set { m_Props[74].Val = value;}
		}
		public string Description
		{
			get{ return m_Props[75].Val; }
			set { m_Props[75].Val = value;}
		}
		public string DeviceTypeName
		{
			get{ return m_Props[76].Val; }
			set { m_Props[76].Val = value;}
		}
		public string EquipmentName
		{
			get{ return m_Props[77].Val; }
			set { m_Props[77].Val = value;}
		}
		public string FDRTag
		{
			get{ return m_Props[78].Val; }
			set { m_Props[78].Val = value;}
		}
		/// <summary>
		/// Generator fields GenMaxMvar, GenMinMvar, GenMW, GenRatedkV and GenVariation use
		/// consecutive slots 79 to 83; min and max are stored as independent strings with no
		/// ordering enforced.
		/// </summary>
		public string GenMaxMvar
		{
			get{ return m_Props[79].Val; }
			set { m_Props[79].Val = value;}
		}
		public string GenMinMvar
		{
			get{ return m_Props[80].Val; }
			set { m_Props[80].Val = value;}
		}
		public string GenMW
		{
			get{ return m_Props[81].Val; }
			set { m_Props[81].Val = value;}
		}
		public string GenRatedkV
		{
			get{ return m_Props[82].Val; }
			set { m_Props[82].Val = value;}
		}
		public string GenVariation
		{
			get{ return m_Props[83].Val; }
			set { m_Props[83].Val = value;}
		}
		public string GrowthFactor
		{
			get{ return m_Props[84].Val; }
			set { m_Props[84].Val = value;}
		}
		public string HarmonicRc
		{
			get{ return m_Props[85].Val; }
			set { m_Props[85].Val = value;}
		}
		public string HarmonicXm
		{
			get{ return m_Props[86].Val; }
			set { m_Props[86].Val = value;}
		}
		public string IncludeSpareLoads
		{
			get{ return m_Props[87].Val; }
			set { m_Props[87].Val = value;}
		}
		public string LibAccess
		{
			get{ return m_Props[88].Val; }
			set { m_Props[88].Val = value;}
		}
		public string LoadFactor
		{
			get{ return m_Props[89].Val; }
			set { m_Props[89].Val = value;}
		}
		public string ManufacturerName
		{
			get{ return m_Props[90].Val; }
			set { m_Props[90].Val = value;}
		}
		public string MaxSCContribution
		{
			get{ return m_Props[91].Val; }
			set { m_Props[91].Val = value;}
		}
		public string MfrModelID
		{
			get{ return m_Props[92].Val; }
			set { m_Props[92].Val = value;}
		}
		public string OptimizeFields
		{
			get{ return m_Props[93].Val; }
			set { m_Props[93].Val = value;}
		}
		/// <summary>
		/// Prim cable and fixed-tap slots 94 to 101 mirror the Sec slots 102 to 109 in the same
		/// order, so each Sec slot is its Prim slot plus 8; for example PrimNumSteps 101 matches
		/// SecNumSteps 109.
		/// </summary>
		public string PrimCableR
		{
			get{ return m_Props[94].Val; }
			set { m_Props[94].Val = value;}
		}
		public string PrimCableX
		{
			get{ return m_Props[95].Val; }
			set { m_Props[95].Val = value;}
		}
		public string PrimCableY
		{
			get{ return m_Props[96].Val; }
			set { m_Props[96].Val = value;}
		}
		public string PrimkA
		{
			get{ return m_Props[97].Val; }
			set { m_Props[97].Val = value;}
		}
		/// <summary>
		/// Fixed-tap settings (PrimkVFixedTapButton through PrimNumSteps) are kept apart from the
		/// regulator tap settings at slots 25 to 33 and share no slots with them.
		/// </summary>
		public string PrimkVFixedTapButton
		{
			get{ return m_Props[98].Val; }
			set { m_Props[98].Val = value;}
		}
		public string PrimMaxPercentFixedTap
		{
			get{ return m_Props[99].Val; }
			set { m_Props[99].Val = value;}
		}
		public string PrimMinPercentFixedTap
		{
			get{ return m_Props[100].Val; }
			set { m_Props[100].Val = value;}
		}
		public string PrimNumSteps
		{
			get{ return m_Props[101].Val; }
			set { m_Props[101].Val = value;}
		}
		public string SecCableR
		{
			get{ return m_Props[102].Val; }
			set { m_Props[102].Val = value;}
		}
		public string SecCableX
		{
			get{ return m_Props[103].Val; }
			set { m_Props[103].Val = value;}
		}
		public string SecCableY
		{
			get{ return m_Props[104].Val; }
			set { m_Props[104].Val = value;}
		}
		public string SeckA
		{
			get{ return m_Props[105].Val; }
			set { m_Props[105].Val = value;}
		}
		public string SeckVFixedTapButton
		{
			get{ return m_Props[106].Val; }
			set { m_Props[106].Val = value;}
		}
		public string SecMaxPercentFixedTap
		{
			get{ return m_Props[107].Val; }
			set { m_Props[107].Val = value;}
		}
		public string SecMinPercentFixedTap
		{
			get{ return m_Props[108].Val; }
			set { m_Props[108].Val = value;}
		}
		public string SecNumSteps
		{
			get{ return m_Props[109].Val; }
			set { m_Props[109].Val = value;}
		}
		/// <summary>
		/// Slots 110 to 125 mix sizing, system, temperature and XFMR rating fields; XFMRPercentZ
		/// and XFMRXOverR are slots 121 and 125 and are not derived from each other here.
		/// </summary>
		public string SizingLoadkVA
		{
			get{ return m_Props[110].Val; }
			set { m_Props[110].Val = value;}
		}
		public string SourceTypeName
		{
			get{ return m_Props[111].Val; }
			set { m_Props[111].Val = value;}
		}
		public string SysNominalkV
		{
			get{ return m_Props[112].Val; }
			set { m_Props[112].Val = value;}
		}
		public string SysVariation
		{
			get{ return m_Props[113].Val; }
			set { m_Props[113].Val = value;}
		}
		public string Temp1
		{
			get{ return m_Props[114].Val; }
			set { m_Props[114].Val = value;}
		}
		public string Temp2
		{
			get{ return m_Props[115].Val; }
			set { m_Props[115].Val = value;}
		}
		public string Temperature
		{
			get{ return m_Props[116].Val; }
			set { m_Props[116].Val = value;}
		}
		public string TypeName
		{
			get{ return m_Props[117].Val; }
			set { m_Props[117].Val = value;}
		}
		public string UpdateOpLoad
		{
			get{ return m_Props[118].Val; }
			set { m_Props[118].Val = value;}
		}
		public string UseANSISize
		{
			get{ return m_Props[119].Val; }
			set { m_Props[119].Val = value;}
		}
		public string UseGFForMaxRating
		{
			get{ return m_Props[120].Val; }
			set { m_Props[120].Val = value;}
		}
		public string XFMRPercentZ
		{
			get{ return m_Props[121].Val; }
			set { m_Props[121].Val = value;}
		}
		public string XFMRRatedkVA
		{
			get{ return m_Props[122].Val; }
			set { m_Props[122].Val = value;}
		}
		public string XFMRSubTypeName
		{
			get{ return m_Props[123].Val; }
			set { m_Props[123].Val = value;}
		}
		public string XFMRTypeName
		{
			get{ return m_Props[124].Val; }
			set { m_Props[124].Val = value;}
		}
		public string XFMRXOverR
		{
			get{ return m_Props[125].Val; }
			set { m_Props[125].Val = value;}
		}
		/// <summary>
		/// Slots 126 to 139 hold the reliability group from FailureRate to UnitLength; each value
		/// is stored as given, so rates and times keep whatever units and text the caller supplied.
		/// </summary>
		public string FailureRate
		{
			get{ return m_Props[126].Val; }
			set { m_Props[126].Val = value;}
		}
		public string LibRating
		{
			get{ return m_Props[127].Val; }
			set { m_Props[127].Val = value;}
		}
		public string LibSource
		{
			get{ return m_Props[128].Val; }
			set { m_Props[128].Val = value;}
		}
		public string LibTypeName
		{
			get{ return m_Props[129].Val; }
			set { m_Props[129].Val = value;}
		}
		public string LoadSector
		{
			get{ return m_Props[130].Val; }
			set { m_Props[130].Val = value;}
		}
		public string MTTR
		{
			get{ return m_Props[131].Val; }
			set { m_Props[131].Val = value;}
		}
		public string NoOfLoads
		{
			get{ return m_Props[132].Val; }
			set { m_Props[132].Val = value;}
		}
		public string OutageRate
		{
			get{ return m_Props[133].Val; }
			set { m_Props[133].Val = value;}
		}
		public string OutageTime
		{
			get{ return m_Props[134].Val; }
			set { m_Props[134].Val = value;}
		}
		public string PermFailureRate
		{
			get{ return m_Props[135].Val; }
			set { m_Props[135].Val = value;}
		}
		public string ReplaceTime
		{
			get{ return m_Props[136].Val; }
			set { m_Props[136].Val = value;}
		}
		public string SpareAvail
		{
			get{ return m_Props[137].Val; }
			set { m_Props[137].Val = value;}
		}
		public string SwitchTime
		{
			get{ return m_Props[138].Val; }
			set { m_Props[138].Val = value;}
		}
		public string UnitLength
		{
			get{ return m_Props[139].Val; }
			set { m_Props[139].Val = value;}
		}
		/// <summary>
		/// CheckerGroundingPage and CheckerProtection (slots 140 and 141) extend the Checker set
		/// whose first part is at slots 8 to 18.
		/// </summary>
		public string CheckerGroundingPage
		{
			get{ return m_Props[140].Val; }
			set { m_Props[140].Val = value;}
		}
		public string CheckerProtection
		{
			get{ return m_Props[141].Val; }
			set { m_Props[141].Val = value;}
		}
		public string KFactor
		{
			get{ return m_Props[142].Val; }
			set { m_Props[142].Val = value;}
		}
		/// <summary>
		/// LastPrimGroundingRX and LastSecGroundingRX are adjacent slots 143 and 144, unlike the
		/// larger Prim and Sec grounding groups that follow.
		/// </summary>
		public string LastPrimGroundingRX
		{
			get{ return m_Props[143].Val; }
			set { m_Props[143].Val = value;}
		}
		public string LastSecGroundingRX
		{
			get{ return m_Props[144].Val; }
			set { m_Props[144].Val = value;}
		}
		/// <summary>
		/// Prim grounding and full-load slots 145 to 151 mirror Sec slots 152 to 158 at an offset
		/// of 7; for example PrimGroundingKVA 150 matches SecGroundingKVA 157.
		/// </summary>
		public string PrimFLA
		{
			get{ return m_Props[145].Val; }
			set { m_Props[145].Val = value;}
		}
		/// <summary>
		/// PrimGroundingAmpers1 and PrimGroundingAmpers2 are separate slots from
		/// PrimGroundingAmpers at slot 36; writing one does not update the others.
		/// </summary>
		public string PrimGroundingAmpers1
		{
			get{ return m_Props[146].Val; }
			set { m_Props[146].Val = value;}
		}
		public string PrimGroundingAmpers2
		{
			get{ return m_Props[147].Val; }
			set { m_Props[147].Val = value;}
		}
		public string PrimGroundingKV1
		{
			get{ return m_Props[148].Val; }
			set { m_Props[148].Val = value;}
		}
		public string PrimGroundingKV2
		{
			get{ return m_Props[149].Val; }
			set { m_Props[149].Val = value;}
		}
		public string PrimGroundingKVA
		{
			get{ return m_Props[150].Val; }
			set { m_Props[150].Val = value;}
		}
		public string PrimGroundingSecOhms
		{
			get{ return m_Props[151].Val; }
			set { m_Props[151].Val = value;}
		}
		public string SecFLA
		{
			get{ return m_Props[152].Val; }
			set { m_Props[152].Val = value;}
		}
		public string SecGroundingAmpers1
		{
			get{ return m_Props[153].Val; }
			set { m_Props[153].Val = value;}
		}
		public string SecGroundingAmpers2
		{
			get{ return m_Props[154].Val; }
			set { m_Props[154].Val = value;}
		}
		public string SecGroundingKV1
		{
			get{ return m_Props[155].Val; }
			set { m_Props[155].Val = value;}
		}
		public string SecGroundingKV2
		{
			get{ return m_Props[156].Val; }
			set { m_Props[156].Val = value;}
		}
		public string SecGroundingKVA
		{
			get{ return m_Props[157].Val; }
			set { m_Props[157].Val = value;}
		}
		public string SecGroundingSecOhms
		{
			get{ return m_Props[158].Val; }
			set { m_Props[158].Val = value;}
		}
		/// <summary>
		/// Slots 159 to 166 hold the curve and inrush group; InrushDuration and InrushMultiplier
		/// are independent strings with no link kept between them.
		/// </summary>
		public string CurveShift
		{
			get{ return m_Props[159].Val; }
			set { m_Props[159].Val = value;}
		}
		public string FaultFrequency
		{
			get{ return m_Props[160].Val; }
			set { m_Props[160].Val = value;}
		}
		public string InrushDuration
		{
			get{ return m_Props[161].Val; }
			set { m_Props[161].Val = value;}
		}
		public string InrushMultiplier
		{
			get{ return m_Props[162].Val; }
			set { m_Props[162].Val = value;}
		}
		public string InrushTypeName
		{
			get{ return m_Props[163].Val; }
			set { m_Props[163].Val = value;}
		}
		public string ITotalPercent
		{
			get{ return m_Props[164].Val; }
			set { m_Props[164].Val = value;}
		}
		public string PlotDamage
		{
			get{ return m_Props[165].Val; }
			set { m_Props[165].Val = value;}
		}
		public string SystemImpedance
		{
			get{ return m_Props[166].Val; }
			set { m_Props[166].Val = value;}
		}
		/// <summary>
		/// Short-circuit slots 167 to 170 are separate from the UD-prefixed kA slots 171 and 172;
		/// setting PrimarykA does not touch UDPrimarykA.
		/// </summary>
		public string PinSCkA
		{
			get{ return m_Props[167].Val; }
			set { m_Props[167].Val = value;}
		}
		public string PrimarykA
		{
			get{ return m_Props[168].Val; }
			set { m_Props[168].Val = value;}
		}
		public string SecondarykA
		{
			get{ return m_Props[169].Val; }
			set { m_Props[169].Val = value;}
		}
		public string SystemCalculated
		{
			get{ return m_Props[170].Val; }
			set { m_Props[170].Val = value;}
		}
		/// <summary>
		/// DeratedSelection is declared here but uses slot 203, the highest slot read, so
		/// declaration order does not follow slot order; slot 203 is what sets the minimum size of
		/// m_Props.
		/// </summary>
		public string DeratedSelection
		{
			get{ return m_Props[203].Val; }
			set { m_Props[203].Val = value;}
		}
		/// <summary>
		/// The UD slots alternate Primary and Secondary: kA at 171 and 172, XoverR at 173 and 174.
		/// </summary>
		public string UDPrimarykA
		{
			get{ return m_Props[171].Val; }
			set { m_Props[171].Val = value;}
		}
		public string UDSecondarykA
		{
			get{ return m_Props[172].Val; }
			set { m_Props[172].Val = value;}
		}
		public string UDPrimaryXoverR
		{
			get{ return m_Props[173].Val; }
			set { m_Props[173].Val = value;}
		}
		public string UDSecondaryXoverR
		{
			get{ return m_Props[174].Val; }
			set { m_Props[174].Val = value;}
		}
		/// <summary>
		/// Class1MVA at slot 175 ends the contiguous run that starts at slot 0.
		/// </summary>
		public string Class1MVA
		{
			get{ return m_Props[175].Val; }
			set { m_Props[175].Val = value;}
		}
		/// <summary>
		/// ZBaseMVA uses slot 202, and no property in this class reads slots 176 to 201.
		/// </summary>
		public string ZBaseMVA
		{
			get{ return m_Props[202].Val; }
			set { m_Props[202].Val = value;}
		}
	}
}
