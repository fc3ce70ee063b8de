/*
 * Presents the record keyed "DCMACHINE" through named string properties over the inherited m_Props
 * slots at positions 0 to 48. The constructor passes the key to InitProps. After that, each
 * accessor reads or writes Val at its fixed position and keeps nothing of its own. Positions 0 to
 * 22 match ETDCLUMPLOAD except position 8, which holds EFF here and DCV there. From 23 on, Poles,
 * Quantity, RatedV and RPM push the shared names to later slots. The positions only work if they
 * match the slot order for this key.
 */
namespace TormeLia
{
	public class ETDCMACHINE : ETCommonProps
	{

	public ETDCMACHINE()
	{
		// The accessors need at least 49 entries in m_Props, because DutyCycle1 indexes position
		// 48.
		InitProps("DCMACHINE"); // NOTRANS
	}


	// Bus
	public string Bus {
		get {
			// Every property passes the slot text through unchanged. Values such as RPM, Poles or
			// RatedV remain strings and are neither parsed nor range-checked here.
			return m_Props[0].Val;}
		set {
			// A setter writes only the Val of the indexed slot. A wrong index would silently
			// change a different entry of the same record.
			m_Props[0].Val = value;}
	}
	// CheckerPageDutyCycle
	public string CheckerPageDutyCycle {
		get {
			return m_Props[1].Val;}
		set {
			m_Props[1].Val = value;}
	}
	// CheckerPageInfo
	public string CheckerPageInfo {
		get {
			return m_Props[2].Val;}
		set {
			m_Props[2].Val = value;}
	}
	// CheckerPageRating
	public string CheckerPageRating {
		get {
			return m_Props[3].Val;}
		set {
			m_Props[3].Val = value;}
	}
	// CheckerPageSC
	public string CheckerPageSC {
		get {
			return m_Props[4].Val;}
		set {
			m_Props[4].Val = value;}
	}
	// CheckerReliablePage
	public string CheckerReliablePage {
		get {
			return m_Props[5].Val;}
		set {
			m_Props[5].Val = value;}
	}
	// CheckerRemarksPage
	public string CheckerRemarksPage {
		get {
			return m_Props[6].Val;}
		set {
			m_Props[6].Val = value;}
	}
	// ContDF
	public string ContDF {
		get {
			return m_Props[7].Val;}
		set {
			m_Props[7].Val = value;}
	}
	// EFF
	public string EFF {
		get {
			return m_Props[8].Val;}
		set {
			m_Props[8].Val = value;}
	}
	// InterDF
	public string InterDF {
		get {
			return m_Props[9].Val;}
		set {
			m_Props[9].Val = value;}
	}
	// KFactor
	public string KFactor {
		get {
			return m_Props[10].Val;}
		set {
			m_Props[10].Val = value;}
	}
	// KW
	public string KW {
		get {
			return m_Props[11].Val;}
		set {
			m_Props[11].Val = value;}
	}
	// KWButton
	public string KWButton {
		get {
			return m_Props[12].Val;}
		set {
			m_Props[12].Val = value;}
	}
	// LoadPercent0
	public string LoadPercent0 {
		get {
			// LoadPercentN is at position 13 + N, so LoadPercent0 reads 13 and LoadPercent9 reads
			// 22. This is the same mapping as in ETDCLUMPLOAD.
			return m_Props[13].Val;}
		set {
			m_Props[13].Val = value;}
	}
	// LoadPercent1
	public string LoadPercent1 {
		get {
			return m_Props[14].Val;}
		set {
			m_Props[14].Val = value;}
	}
	// LoadPercent2
	public string LoadPercent2 {
		get {
			return m_Props[15].Val;}
		set {
			m_Props[15].Val = value;}
	}
	// LoadPercent3
	public string LoadPercent3 {
		get {
			return m_Props[16].Val;}
		set {
			m_Props[16].Val = value;}
	}
	// LoadPercent4
	public string LoadPercent4 {
		get {
			return m_Props[17].Val;}
		set {
			m_Props[17].Val = value;}
	}
	// LoadPercent5
	public string LoadPercent5 {
		get {
			return m_Props[18].Val;}
		set {
			m_Props[18].Val = value;}
	}
	// LoadPercent6
	public string LoadPercent6 {
		get {
			return m_Props[19].Val;}
		set {
			m_Props[19].Val = value;}
	}
	// LoadPercent7
	public string LoadPercent7 {
		get {
			return m_Props[20].Val;}
		set {
			m_Props[20].Val = value;}
	}
	// LoadPercent8
	public string LoadPercent8 {
		get {
			return m_Props[21].Val;}
		set {
			m_Props[21].Val = value;}
	}
	// LoadPercent9
	public string LoadPercent9 {
		get {
			return m_Props[22].Val;}
		set {
			m_Props[22].Val = value;}
	}
	// Poles
	public string Poles {
		get {
			// Poles 23, Quantity 24, RatedV 25 and RPM 26 occupy the span where ETDCLUMPLOAD has
			// MTLoadPercent, SpareDF, TimeConst and DataType. As a result, SpareDF lands at 27
			// here instead of 24.
			return m_Props[23].Val;}
		set {
			m_Props[23].Val = value;}
	}
	// Quantity
	public string Quantity {
		get {
			return m_Props[24].Val;}
		set {
			m_Props[24].Val = value;}
	}
	// RatedV
	public string RatedV {
		get {
			return m_Props[25].Val;}
		set {
			m_Props[25].Val = value;}
	}
	// RPM
	public string RPM {
		get {
			return m_Props[26].Val;}
		set {
			m_Props[26].Val = value;}
	}
	// SpareDF
	public string SpareDF {
		get {
			return m_Props[27].Val;}
		set {
			m_Props[27].Val = value;}
	}
	// Time_Constant
	public string Time_Constant {
		get {
			return m_Props[28].Val;}
		set {
			m_Props[28].Val = value;}
	}
	// DataType
	public string DataType {
		get {
			// DataType at 29 is three positions later than its 26 in ETDCLUMPLOAD, as are
			// Description, EquipmentName, FDRTag and Priority after it.
			return m_Props[29].Val;}
		set {
			m_Props[29].Val = value;}
	}
	// Description
	public string Description {
		get {
			return m_Props[30].Val;}
		set {
			m_Props[30].Val = value;}
	}
	// EquipmentName
	public string EquipmentName {
		get {
			return m_Props[31].Val;}
		set {
			m_Props[31].Val = value;}
	}
	// FDRTag
	public string FDRTag {
		get {
			return m_Props[32].Val;}
		set {
			m_Props[32].Val = value;}
	}
	// Priority
	public string Priority {
		get {
			return m_Props[33].Val;}
		set {
			m_Props[33].Val = value;}
	}
	// FailureRate
	public string FailureRate {
		get {
			// The entries from FailureRate to UnitLength run from 34 to 47 here, three positions
			// later than the 31 to 44 they occupy in ETDCLUMPLOAD.
			return m_Props[34].Val;}
		set {
			m_Props[34].Val = value;}
	}
	// LibRating
	public string LibRating {
		get {
			return m_Props[35].Val;}
		set {
			m_Props[35].Val = value;}
	}
	// LibSource
	public string LibSource {
		get {
			return m_Props[36].Val;}
		set {
			m_Props[36].Val = value;}
	}
	// LibType
	public string LibType {
		get {
			return m_Props[37].Val;}
		set {
			m_Props[37].Val = value;}
	}
	// LoadSector
	public string LoadSector {
		get {
			return m_Props[38].Val;}
		set {
			m_Props[38].Val = value;}
	}
	// MTTR
	public string MTTR {
		get {
			return m_Props[39].Val;}
		set {
			m_Props[39].Val = value;}
	}
	// NoOfLoads
	public string NoOfLoads {
		get {
			return m_Props[40].Val;}
		set {
			m_Props[40].Val = value;}
	}
	// OutageRate
	public string OutageRate {
		get {
			return m_Props[41].Val;}
		set {
			m_Props[41].Val = value;}
	}
	// OutageTime
	public string OutageTime {
		get {
			return m_Props[42].Val;}
		set {
			m_Props[42].Val = value;}
	}
	// PermFailureRate
	public string PermFailureRate {
		get {
			return m_Props[43].Val;}
		set {
			m_Props[43].Val = value;}
	}
	// ReplaceTime
	public string ReplaceTime {
		get {
			return m_Props[44].Val;}
		set {
			m_Props[44].Val = value;}
	}
	// SpareAvail
	public string SpareAvail {
		get {
			return m_Props[45].Val;}
		set {
			m_Props[45].Val = value;}
	}
	// SwitchTime
	public string SwitchTime {
		get {
			return m_Props[46].Val;}
		set {
			m_Props[46].Val = value;}
	}
	// UnitLength
	public string UnitLength {
		get {
			return m_Props[47].Val;}
		set {
			m_Props[47].Val = value;}
	}
	// DutyCycle1
	public string DutyCycle1 {
		get {
			// There is no StaticLoadPercent entry in this class, so DutyCycle1 follows UnitLength
			// directly at 48.
			return m_Props[48].Val;}
		set {
			m_Props[48].Val = value;}
	}	

	//Destructor
	~ETDCMACHINE()	{
	}
	}
}
