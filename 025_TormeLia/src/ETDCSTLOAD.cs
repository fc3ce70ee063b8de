/*
 * Maps the record keyed "DCSTLOAD" to 43 string properties over m_Props positions 0 to 42, after
 * the constructor passes that key to InitProps. Many names use underscores, such as
 * Checker_Page_Info or Continuous_Demand_Factor, where ETDCLUMPLOAD uses forms like
 * CheckerPageInfo or ContDF. This class also has no CheckerPageSC, DCV, KFactor or MTLoadPercent
 * entry. Its positions therefore drift away from ETDCLUMPLOAD from position 4 onward. Copying
 * values between these classes has to go by name, not by slot number.
 */
namespace TormeLia
{
	public class ETDCSTLOAD : ETCommonProps
	{

	public ETDCSTLOAD()
	{
		// The accessors need at least 43 entries in m_Props, because DutyCycle1 indexes position
		// 42.
		InitProps("DCSTLOAD"); // NOTRANS
	}


	// Bus
	public string Bus {
		get {
			return m_Props[0].Val;}
		set {
			m_Props[0].Val = value;}
	}
	// Checker_Page_DutyCycle
	public string Checker_Page_DutyCycle {
		get {
			return m_Props[1].Val;}
		set {
			m_Props[1].Val = value;}
	}
	// Checker_Page_Info
	public string Checker_Page_Info {
		get {
			return m_Props[2].Val;}
		set {
			m_Props[2].Val = value;}
	}
	// Checker_Page_Rating
	public string Checker_Page_Rating {
		get {
			return m_Props[3].Val;}
		set {
			m_Props[3].Val = value;}
	}
	// Checker_Reliable_Page
	public string Checker_Reliable_Page {
		get {
			return m_Props[4].Val;}
		set {
			m_Props[4].Val = value;}
	}
	// Checker_Remarks_Page
	public string Checker_Remarks_Page {
		get {
			return m_Props[5].Val;}
		set {
			m_Props[5].Val = value;}
	}
	// Continuous_Demand_Factor
	public string Continuous_Demand_Factor {
		get {
			// Continuous_Demand_Factor at 6 and Intermittent_Demand_Factor at 7 sit together.
			// Spare_Demand_Factor is separated from them at 22, after the load-percent run.
			return m_Props[6].Val;}
		set {
			m_Props[6].Val = value;}
	}
	// Intermittent_Demand_Factor
	public string Intermittent_Demand_Factor {
		get {
			return m_Props[7].Val;}
		set {
			m_Props[7].Val = value;}
	}
	// KW
	public string KW {
		get {
			// KW is at 8 here versus 11 in ETDCLUMPLOAD, because there are no DCV or KFactor
			// entries in between.
			return m_Props[8].Val;}
		set {
			m_Props[8].Val = value;}
	}
	// KWButton
	public string KWButton {
		get {
			return m_Props[9].Val;}
		set {
			m_Props[9].Val = value;}
	}
	// LoadPercent0
	public string LoadPercent0 {
		get {
			// LoadPercentN is at position 10 + N, so LoadPercent0 reads 10 and LoadPercent9 reads
			// 19. That is three below the lump load and machine classes.
			return m_Props[10].Val;}
		set {
			m_Props[10].Val = value;}
	}
	// LoadPercent1
	public string LoadPercent1 {
		get {
			return m_Props[11].Val;}
		set {
			m_Props[11].Val = value;}
	}
	// LoadPercent2
	public string LoadPercent2 {
		get {
			return m_Props[12].Val;}
		set {
			m_Props[12].Val = value;}
	}
	// LoadPercent3
	public string LoadPercent3 {
		get {
			return m_Props[13].Val;}
		set {
			m_Props[13].Val = value;}
	}
	// LoadPercent4
	public string LoadPercent4 {
		get {
			return m_Props[14].Val;}
		set {
			m_Props[14].Val = value;}
	}
	// LoadPercent5
	public string LoadPercent5 {
		get {
			return m_Props[15].Val;}
		set {
			m_Props[15].Val = value;}
	}
	// LoadPercent6
	public string LoadPercent6 {
		get {
			return m_Props[16].Val;}
		set {
			m_Props[16].Val = value;}
	}
	// LoadPercent7
	public string LoadPercent7 {
		get {
			return m_Props[17].Val;}
		set {
			m_Props[17].Val = value;}
	}
	// LoadPercent8
	public string LoadPercent8 {
		get {
			return m_Props[18].Val;}
		set {
			m_Props[18].Val = value;}
	}
	// LoadPercent9
	public string LoadPercent9 {
		get {
			return m_Props[19].Val;}
		set {
			m_Props[19].Val = value;}
	}
	// Quantity
	public string Quantity {
		get {
			return m_Props[20].Val;}
		set {
			m_Props[20].Val = value;}
	}
	// Rated_Voltage
	public string Rated_Voltage {
		get {
			return m_Props[21].Val;}
		set {
			m_Props[21].Val = value;}
	}
	// Spare_Demand_Factor
	public string Spare_Demand_Factor {
		get {
			return m_Props[22].Val;}
		set {
			m_Props[22].Val = value;}
	}
	// DataType
	public string DataType {
		get {
			return m_Props[23].Val;}
		set {
			m_Props[23].Val = value;}
	}
	// Equipment_Description
	public string Equipment_Description {
		get {
			// Equipment_Description at 24 and Equipment_Name at 25 fill the roles that Description
			// and EquipmentName hold at 27 and 28 in ETDCLUMPLOAD.
			return m_Props[24].Val;}
		set {
			m_Props[24].Val = value;}
	}
	// Equipment_Name
	public string Equipment_Name {
		get {
			return m_Props[25].Val;}
		set {
			m_Props[25].Val = value;}
	}
	// FDR_Tag
	public string FDR_Tag {
		get {
			return m_Props[26].Val;}
		set {
			m_Props[26].Val = value;}
	}
	// Priority
	public string Priority {
		get {
			return m_Props[27].Val;}
		set {
			m_Props[27].Val = value;}
	}
	// FailureRate
	public string FailureRate {
		get {
			// FailureRate through UnitLength run from 28 to 41, keeping the same relative order as
			// in the other load classes.
			return m_Props[28].Val;}
		set {
			m_Props[28].Val = value;}
	}
	// LibRating
	public string LibRating {
		get {
			return m_Props[29].Val;}
		set {
			m_Props[29].Val = value;}
	}
	// LibSource
	public string LibSource {
		get {
			return m_Props[30].Val;}
		set {
			m_Props[30].Val = value;}
	}
	// LibType
	public string LibType {
		get {
			return m_Props[31].Val;}
		set {
			m_Props[31].Val = value;}
	}
	// LoadSector
	public string LoadSector {
		get {
			return m_Props[32].Val;}
		set {
			m_Props[32].Val = value;}
	}
	// MTTR
	public string MTTR {
		get {
			return m_Props[33].Val;}
		set {
			m_Props[33].Val = value;}
	}
	// NoOfLoads
	public string NoOfLoads {
		get {
			return m_Props[34].Val;}
		set {
			m_Props[34].Val = value;}
	}
	// OutageRate
	public string OutageRate {
		get {
			return m_Props[35].Val;}
		set {
			m_Props[35].Val = value;}
	}
	// OutageTime
	public string OutageTime {
		get {
			return m_Props[36].Val;}
		set {
			m_Props[36].Val = value;}
	}
	// PermFailureRate
	public string PermFailureRate {
		get {
			return m_Props[37].Val;}
		set {
			m_Props[37].Val = value;}
	}
	// ReplaceTime
	public string ReplaceTime {
		get {
			return m_Props[38].Val;}
		set {
			m_Props[38].Val = value;}
	}
	// SpareAvail
	public string SpareAvail {
		get {
			return m_Props[39].Val;}
		set {
			m_Props[39].Val = value;}
	}
	// SwitchTime
	public string SwitchTime {
		get {
			return m_Props[40].Val;}
		set {
			m_Props[40].Val = value;}
	}
	// UnitLength
	public string UnitLength {
		get {
			return m_Props[41].Val;}
		set {
			m_Props[41].Val = value;}
	}
	// DutyCycle1
	public string DutyCycle1 {
		get {
			// DutyCycle1 at 42 is the last position used and sets the minimum size of m_Props for
			// this key.
			return m_Props[42].Val;}
		set {
			m_Props[42].Val = value;}
	}	

	//Destructor
	~ETDCSTLOAD()	{
	}
	}
}
