/*
 * Exposes the record keyed "DCSINGLESWITCH" as 28 string properties. After the constructor passes
 * that key to InitProps, each property reads or writes Val at a fixed position from 0 to 27 of the
 * inherited m_Props slots. Unlike the load and machine classes, it has no load-percent or
 * duty-cycle entries. Its endpoints are named through FromElement and ToElement. All values live
 * in m_Props.
 */
namespace TormeLia
{
	public class ETDCSINGLESWITCH : ETCommonProps
	{

	public ETDCSINGLESWITCH()
	{
		// The accessors need at least 28 entries in m_Props, because UnitLength indexes position
		// 27.
		InitProps("DCSINGLESWITCH"); // NOTRANS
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
	// FromElement
	public string FromElement {
		get {
			// FromElement at 5 and ToElement at 8 are plain strings with no lookup. Nothing here
			// checks that they name an existing element.
			return m_Props[5].Val;}
		set {
			m_Props[5].Val = value;}
	}
	// Interrupting
	public string Interrupting {
		get {
			return m_Props[6].Val;}
		set {
			m_Props[6].Val = value;}
	}
	// Status
	public string Status {
		get {
			// Status stores whatever text it is given; this class does not restrict it to
			// particular values.
			return m_Props[7].Val;}
		set {
			m_Props[7].Val = value;}
	}
	// ToElement
	public string ToElement {
		get {
			return m_Props[8].Val;}
		set {
			m_Props[8].Val = value;}
	}
	// EquipDesc
	public string EquipDesc {
		get {
			return m_Props[9].Val;}
		set {
			m_Props[9].Val = value;}
	}
	// EquipName
	public string EquipName {
		get {
			return m_Props[10].Val;}
		set {
			m_Props[10].Val = value;}
	}
	// FDRTag
	public string FDRTag {
		get {
			return m_Props[11].Val;}
		set {
			m_Props[11].Val = value;}
	}
	// Name
	public string Name {
		get {
			return m_Props[12].Val;}
		set {
			m_Props[12].Val = value;}
	}
	// Voltage
	public string Voltage {
		get {
			return m_Props[13].Val;}
		set {
			m_Props[13].Val = value;}
	}
	// FailureRate
	public string FailureRate {
		get {
			// FailureRate through UnitLength run from 14 to 27, in the same relative order as the
			// reliability entries of the other element classes.
			return m_Props[14].Val;}
		set {
			m_Props[14].Val = value;}
	}
	// LibRating
	public string LibRating {
		get {
			return m_Props[15].Val;}
		set {
			m_Props[15].Val = value;}
	}
	// LibSource
	public string LibSource {
		get {
			return m_Props[16].Val;}
		set {
			m_Props[16].Val = value;}
	}
	// LibType
	public string LibType {
		get {
			return m_Props[17].Val;}
		set {
			m_Props[17].Val = value;}
	}
	// LoadSector
	public string LoadSector {
		get {
			return m_Props[18].Val;}
		set {
			m_Props[18].Val = value;}
	}
	// MTTR
	public string MTTR {
		get {
			return m_Props[19].Val;}
		set {
			m_Props[19].Val = value;}
	}
	// NoOfLoads
	public string NoOfLoads {
		get {
			return m_Props[20].Val;}
		set {
			m_Props[20].Val = value;}
	}
	// OutageRate
	public string OutageRate {
		get {
			return m_Props[21].Val;}
		set {
			m_Props[21].Val = value;}
	}
	// OutageTime
	public string OutageTime {
		get {
			return m_Props[22].Val;}
		set {
			m_Props[22].Val = value;}
	}
	// PermFailureRate
	public string PermFailureRate {
		get {
			return m_Props[23].Val;}
		set {
			m_Props[23].Val = value;}
	}
	// ReplaceTime
	public string ReplaceTime {
		get {
			return m_Props[24].Val;}
		set {
			m_Props[24].Val = value;}
	}
	// SpareAvail
	public string SpareAvail {
		get {
			return m_Props[25].Val;}
		set {
			m_Props[25].Val = value;}
	}
	// SwitchTime
	public string SwitchTime {
		get {
			return m_Props[26].Val;}
		set {
			m_Props[26].Val = value;}
	}
	// UnitLength
	public string UnitLength {
		get {
			return m_Props[27].Val;}
		set {
			m_Props[27].Val = value;}
	}	

	//Destructor
	~ETDCSINGLESWITCH()	{
	}
	}
}
