/*
 * Maps the record keyed "DOUBLESWITCH" to 29 string properties over m_Props positions 0 to 28,
 * after the constructor passes that key to InitProps. The first four entries match
 * ETDCSINGLESWITCH. Interrupting and Status each sit one position lower because there is no
 * FromElement. Three terminal entries at 7 to 9 take the place of ToElement. As a result,
 * EquipDesc through UnitLength sit one position higher, at 10 to 28 against 9 to 27.
 */
namespace TormeLia
{
	public class ETDOUBLESWITCH : ETCommonProps
	{

	public ETDOUBLESWITCH()
	{
		// The accessors need at least 29 entries in m_Props, because UnitLength indexes position
		// 28.
		InitProps("DOUBLESWITCH"); // NOTRANS
	}


	// BIL
	public string BIL {
		get {
			return m_Props[0].Val;}
		set {
			m_Props[0].Val = value;}
	}
	// CheckerPageInfo
	public string CheckerPageInfo {
		get {
			return m_Props[1].Val;}
		set {
			m_Props[1].Val = value;}
	}
	// CheckerReliablePage
	public string CheckerReliablePage {
		get {
			return m_Props[2].Val;}
		set {
			m_Props[2].Val = value;}
	}
	// CheckerRemarksPage
	public string CheckerRemarksPage {
		get {
			return m_Props[3].Val;}
		set {
			m_Props[3].Val = value;}
	}
	// ContinCurrent
	public string ContinCurrent {
		get {
			return m_Props[4].Val;}
		set {
			m_Props[4].Val = value;}
	}
	// Interrupting
	public string Interrupting {
		get {
			return m_Props[5].Val;}
		set {
			m_Props[5].Val = value;}
	}
	// Status
	public string Status {
		get {
			return m_Props[6].Val;}
		set {
			m_Props[6].Val = value;}
	}
	// ToTerminalA
	public string ToTerminalA {
		get {
			// ToTerminalA, ToTerminalB and ToTerminalN are stored text only. Nothing here resolves
			// them or checks them against other elements.
			return m_Props[7].Val;}
		set {
			m_Props[7].Val = value;}
	}
	// ToTerminalB
	public string ToTerminalB {
		get {
			return m_Props[8].Val;}
		set {
			m_Props[8].Val = value;}
	}
	// ToTerminalN
	public string ToTerminalN {
		get {
			return m_Props[9].Val;}
		set {
			m_Props[9].Val = value;}
	}
	// EquipDesc
	public string EquipDesc {
		get {
			return m_Props[10].Val;}
		set {
			m_Props[10].Val = value;}
	}
	// EquipName
	public string EquipName {
		get {
			return m_Props[11].Val;}
		set {
			m_Props[11].Val = value;}
	}
	// FDRTag
	public string FDRTag {
		get {
			return m_Props[12].Val;}
		set {
			m_Props[12].Val = value;}
	}
	// Name
	public string Name {
		get {
			return m_Props[13].Val;}
		set {
			m_Props[13].Val = value;}
	}
	// Voltage
	public string Voltage {
		get {
			return m_Props[14].Val;}
		set {
			m_Props[14].Val = value;}
	}
	// FailureRate
	public string FailureRate {
		get {
			// FailureRate through UnitLength run from 15 to 28, the same sequence as in
			// ETDCSINGLESWITCH shifted up by one.
			return m_Props[15].Val;}
		set {
			m_Props[15].Val = value;}
	}
	// LibRating
	public string LibRating {
		get {
			return m_Props[16].Val;}
		set {
			m_Props[16].Val = value;}
	}
	// LibSource
	public string LibSource {
		get {
			return m_Props[17].Val;}
		set {
			m_Props[17].Val = value;}
	}
	// LibType
	public string LibType {
		get {
			return m_Props[18].Val;}
		set {
			m_Props[18].Val = value;}
	}
	// LoadSector
	public string LoadSector {
		get {
			return m_Props[19].Val;}
		set {
			m_Props[19].Val = value;}
	}
	// MTTR
	public string MTTR {
		get {
			return m_Props[20].Val;}
		set {
			m_Props[20].Val = value;}
	}
	// NoOfLoads
	public string NoOfLoads {
		get {
			return m_Props[21].Val;}
		set {
			m_Props[21].Val = value;}
	}
	// OutageRate
	public string OutageRate {
		get {
			return m_Props[22].Val;}
		set {
			m_Props[22].Val = value;}
	}
	// OutageTime
	public string OutageTime {
		get {
			return m_Props[23].Val;}
		set {
			m_Props[23].Val = value;}
	}
	// PermFailureRate
	public string PermFailureRate {
		get {
			return m_Props[24].Val;}
		set {
			m_Props[24].Val = value;}
	}
	// ReplaceTime
	public string ReplaceTime {
		get {
			return m_Props[25].Val;}
		set {
			m_Props[25].Val = value;}
	}
	// SpareAvail
	public string SpareAvail {
		get {
			return m_Props[26].Val;}
		set {
			m_Props[26].Val = value;}
	}
	// SwitchTime
	public string SwitchTime {
		get {
			return m_Props[27].Val;}
		set {
			m_Props[27].Val = value;}
	}
	// UnitLength
	public string UnitLength {
		get {
			return m_Props[28].Val;}
		set {
			m_Props[28].Val = value;}
	}	

	//Destructor
	~ETDOUBLESWITCH()	{
	}
	}
}
