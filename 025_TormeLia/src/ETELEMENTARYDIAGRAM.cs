/*
 * Exposes forty-four values of the inherited m_Props as named properties; the constructor requests
 * them with InitProps("ELEMENTARYDIAGRAM"). Slots 0 to 41 appear as strings whose getters return
 * the slot's Val and whose setters overwrite it with no check or conversion, so numeric fields
 * such as KW and RatedV are held as text. Slots 42 and 43 appear as RalreVik objects. Every member
 * is a direct read or write of one slot, with no state beyond m_Props.
 */
namespace TormeLia
{
	public class ETELEMENTARYDIAGRAM: ETCommonProps
	{
		public ETELEMENTARYDIAGRAM() : base()
		{
			// InitProps runs after the base constructor and before the object reaches any caller,
			// so no property can be touched before the slots for this key have been requested.
			InitProps("ELEMENTARYDIAGRAM");
		}

/// <summary>
/// Each accessor is tied to a fixed position in m_Props: Bus is slot 0, CheckerPageDutyCycle slot
/// 1, and so on. Inserting or renumbering a property moves every later name onto a different stored
/// value.
/// </summary>
public string Bus {get{return m_Props[0].Val; } set {m_Props[0].Val = value;}}
public string CheckerPageDutyCycle {get{return m_Props[1].Val; } set {m_Props[1].Val = value;}}
public string CheckerPageInfo {get{return m_Props[2].Val; } set {m_Props[2].Val = value;}}
public string CheckerPageRating {get{return m_Props[3].Val; } set {m_Props[3].Val = value;}}
public string CheckerReliablePage {get{return m_Props[4].Val; } set {m_Props[4].Val = value;}}
public string CheckerRemarksPage {get{return m_Props[5].Val; } set {m_Props[5].Val = value;}}
public string ContDF {get{return m_Props[6].Val; } set {m_Props[6].Val = value;}}
public string InterDF {get{return m_Props[7].Val; } set {m_Props[7].Val = value;}}
public string KW {get{return m_Props[8].Val; } set {m_Props[8].Val = value;}}
public string KWButton {get{return m_Props[9].Val; } set {m_Props[9].Val = value;}}
/// <summary>
/// LoadPercent0 to LoadPercent9 occupy the consecutive slots 10 to 19, so LoadPercentN is slot 10 +
/// N; for example, LoadPercent7 is slot 17.
/// </summary>
public string LoadPercent0 {get{return m_Props[10].Val; } set {m_Props[10].Val = value;}}
public string LoadPercent1 {get{return m_Props[11].Val; } set {m_Props[11].Val = value;}}
public string LoadPercent2 {get{return m_Props[12].Val; } set {m_Props[12].Val = value;}}
public string LoadPercent3 {get{return m_Props[13].Val; } set {m_Props[13].Val = value;}}
public string LoadPercent4 {get{return m_Props[14].Val; } set {m_Props[14].Val = value;}}
public string LoadPercent5 {get{return m_Props[15].Val; } set {m_Props[15].Val = value;}}
public string LoadPercent6 {get{return m_Props[16].Val; } set {m_Props[16].Val = value;}}
public string LoadPercent7 {get{return m_Props[17].Val; } set {m_Props[17].Val = value;}}
public string LoadPercent8 {get{return m_Props[18].Val; } set {m_Props[18].Val = value;}}
public string LoadPercent9 {get{return m_Props[19].Val; } set {m_Props[19].Val = value;}}
public string Quantity {get{return m_Props[20].Val; } set {m_Props[20].Val = value;}}
public string RatedV {get{return m_Props[21].Val; } set {m_Props[21].Val = value;}}
public string SpareDF {get{return m_Props[22].Val; } set {m_Props[22].Val = value;}}
public string DataType {get{return m_Props[23].Val; } set {m_Props[23].Val = value;}}
/// <summary>
/// Description is slot 24 here but slot 3 in ETFRELAY, 23 in ETFUSE and 19 in ETHARMFILTER, so
/// values copied between these types must go by property name, not slot number.
/// </summary>
public string Description {get{return m_Props[24].Val; } set {m_Props[24].Val = value;}}
public string EquipmentName {get{return m_Props[25].Val; } set {m_Props[25].Val = value;}}
public string FDRTag {get{return m_Props[26].Val; } set {m_Props[26].Val = value;}}
public string Priority {get{return m_Props[27].Val; } set {m_Props[27].Val = value;}}
/// <summary>
/// The fourteen fields from FailureRate to UnitLength (slots 28 to 41) keep the same order in
/// ETFUSE and ETHARMFILTER, where they start at slots 26 and 37.
/// </summary>
public string FailureRate {get{return m_Props[28].Val; } set {m_Props[28].Val = value;}}
public string LibRating {get{return m_Props[29].Val; } set {m_Props[29].Val = value;}}
public string LibSource {get{return m_Props[30].Val; } set {m_Props[30].Val = value;}}
public string LibType {get{return m_Props[31].Val; } set {m_Props[31].Val = value;}}
public string LoadSector {get{return m_Props[32].Val; } set {m_Props[32].Val = value;}}
public string MTTR {get{return m_Props[33].Val; } set {m_Props[33].Val = value;}}
public string NoOfLoads {get{return m_Props[34].Val; } set {m_Props[34].Val = value;}}
public string OutageRate {get{return m_Props[35].Val; } set {m_Props[35].Val = value;}}
public string OutageTime {get{return m_Props[36].Val; } set {m_Props[36].Val = value;}}
public string PermFailureRate {get{return m_Props[37].Val; } set {m_Props[37].Val = value;}}
public string ReplaceTime {get{return m_Props[38].Val; } set {m_Props[38].Val = value;}}
public string SpareAvail {get{return m_Props[39].Val; } set {m_Props[39].Val = value;}}
public string SwitchTime {get{return m_Props[40].Val; } set {m_Props[40].Val = value;}}
public string UnitLength {get{return m_Props[41].Val; } set {m_Props[41].Val = value;}}
/// <summary>
/// These two return the whole RalreVik, not its Val. Their setter replaces the object in the slot
/// instead of changing its text, so references taken earlier keep the old object.
/// </summary>
public RalreVik CSDGroup {get{return m_Props[42]; } set {m_Props[42] = value;}}
public RalreVik DutyCycle1 {get{return m_Props[43]; } set {m_Props[43] = value;}}
		~ETELEMENTARYDIAGRAM()
		{
		}
	} //END CLASS
}
