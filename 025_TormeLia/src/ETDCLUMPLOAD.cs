/*
 * Exposes the record keyed "DCLUMPLOAD" as named string properties. Each property is a view onto
 * one slot of the inherited m_Props collection. The constructor passes that key to the inherited
 * InitProps. After that, every property reads or writes the Val of its slot at a fixed position,
 * from 0 for Bus to 46 for DutyCycle1. Nothing is stored in fields of this class, so code that
 * reaches m_Props directly sees the same values. The positions only make sense if they match the
 * order in which slots exist for this key.
 */
namespace TormeLia
{
	public class ETDCLUMPLOAD : ETCommonProps
	{

	public ETDCLUMPLOAD()
	{
		// This runs before any accessor can be reached. The accessors need at least 47 entries in
		// m_Props, because DutyCycle1 indexes position 46.
		InitProps("DCLUMPLOAD"); // NOTRANS
	}


	// Bus
	public string Bus {
		get {
			// Getters return the slot's Val unchanged, with no parsing. Entries that look numeric,
			// such as KW or KFactor, stay strings, so callers must convert them.
			return m_Props[0].Val;}
		set {
			// Setters store the given value as is, with no validation or conversion. An empty or
			// null string is written into the slot just like any other value.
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
	// DCV
	public string DCV {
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
			// LoadPercent0 through LoadPercent9 occupy ten consecutive slots, so LoadPercentN is
			// at position 13 + N. For example, LoadPercent4 reads slot 17 and LoadPercent9 reads
			// slot 22.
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
	// MTLoadPercent
	public string MTLoadPercent {
		get {
			// MTLoadPercent at 23 comes straight after the ten load-percent slots. The later
			// entries continue the count without gaps up to 46.
			return m_Props[23].Val;}
		set {
			m_Props[23].Val = value;}
	}
	// SpareDF
	public string SpareDF {
		get {
			return m_Props[24].Val;}
		set {
			m_Props[24].Val = value;}
	}
	// TimeConst
	public string TimeConst {
		get {
			return m_Props[25].Val;}
		set {
			m_Props[25].Val = value;}
	}
	// DataType
	public string DataType {
		get {
			// From DataType at 26 onward, positions differ from those of same-named properties in
			// the other element classes, so a slot number cannot be reused across classes. For
			// example, Description is 27 here but 30 in ETDCMACHINE.
			return m_Props[26].Val;}
		set {
			m_Props[26].Val = value;}
	}
	// Description
	public string Description {
		get {
			return m_Props[27].Val;}
		set {
			m_Props[27].Val = value;}
	}
	// EquipmentName
	public string EquipmentName {
		get {
			return m_Props[28].Val;}
		set {
			m_Props[28].Val = value;}
	}
	// FDRTag
	public string FDRTag {
		get {
			return m_Props[29].Val;}
		set {
			m_Props[29].Val = value;}
	}
	// Priority
	public string Priority {
		get {
			return m_Props[30].Val;}
		set {
			m_Props[30].Val = value;}
	}
	// FailureRate
	public string FailureRate {
		get {
			return m_Props[31].Val;}
		set {
			m_Props[31].Val = value;}
	}
	// LibRating
	public string LibRating {
		get {
			return m_Props[32].Val;}
		set {
			m_Props[32].Val = value;}
	}
	// LibSource
	public string LibSource {
		get {
			return m_Props[33].Val;}
		set {
			m_Props[33].Val = value;}
	}
	// LibType
	public string LibType {
		get {
			return m_Props[34].Val;}
		set {
			m_Props[34].Val = value;}
	}
	// LoadSector
	public string LoadSector {
		get {
			return m_Props[35].Val;}
		set {
			m_Props[35].Val = value;}
	}
	// MTTR
	public string MTTR {
		get {
			return m_Props[36].Val;}
		set {
			m_Props[36].Val = value;}
	}
	// NoOfLoads
	public string NoOfLoads {
		get {
			return m_Props[37].Val;}
		set {
			m_Props[37].Val = value;}
	}
	// OutageRate
	public string OutageRate {
		get {
			return m_Props[38].Val;}
		set {
			m_Props[38].Val = value;}
	}
	// OutageTime
	public string OutageTime {
		get {
			return m_Props[39].Val;}
		set {
			m_Props[39].Val = value;}
	}
	// PermFailureRate
	public string PermFailureRate {
		get {
			return m_Props[40].Val;}
		set {
			m_Props[40].Val = value;}
	}
	// ReplaceTime
	public string ReplaceTime {
		get {
			return m_Props[41].Val;}
		set {
			m_Props[41].Val = value;}
	}
	// SpareAvail
	public string SpareAvail {
		get {
			return m_Props[42].Val;}
		set {
			m_Props[42].Val = value;}
	}
	// SwitchTime
	public string SwitchTime {
		get {
			return m_Props[43].Val;}
		set {
			m_Props[43].Val = value;}
	}
	// UnitLength
	public string UnitLength {
		get {
			return m_Props[44].Val;}
		set {
			m_Props[44].Val = value;}
	}
	// StaticLoadPercent
	public string StaticLoadPercent {
		get {
			// StaticLoadPercent at 45 sits apart from the LoadPercent0 to LoadPercent9 run at 13
			// to 22, so it does not follow the 13 + N pattern.
			return m_Props[45].Val;}
		set {
			m_Props[45].Val = value;}
	}
	// DutyCycle1
	public string DutyCycle1 {
		get {
			// DutyCycle1 uses 46, the highest position in this class, which sets the minimum size
			// m_Props must have for this key.
			return m_Props[46].Val;}
		set {
			m_Props[46].Val = value;}
	}	

	//Destructor
	~ETDCLUMPLOAD()	{
	}
	}
}
