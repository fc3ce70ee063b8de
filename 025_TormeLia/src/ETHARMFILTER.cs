/*
 * Exposes fifty-one values, slots 0 to 50 of the inherited m_Props requested with
 * InitProps("HARMFILTER"), as string properties. Every getter returns a slot's Val and every
 * setter overwrites it with no length check, conversion or logging, unlike the capped setters in
 * ETFUSE. Numeric quantities such as Kvar1, ROhm and QFactor1 are therefore held and exchanged as
 * text.
 */
namespace TormeLia
{
	public class ETHARMFILTER: ETCommonProps
	{
		public ETHARMFILTER() : base()
		{
			// Runs once per instance from the constructor, so the HARMFILTER slots are requested
			// before any property is reachable.
			InitProps("HARMFILTER");
		}

/// <summary>
/// Slot numbers are the contract here: Bus is 0 and each following property takes the next index,
/// up to UnitLength at 50.
/// </summary>
public string Bus {get{return m_Props[0].Val; } set {m_Props[0].Val = value;}}
public string CheckerPageInfo {get{return m_Props[1].Val; } set {m_Props[1].Val = value;}}
public string CheckerPageParam {get{return m_Props[2].Val; } set {m_Props[2].Val = value;}}
public string CheckerReliablePage {get{return m_Props[3].Val; } set {m_Props[3].Val = value;}}
public string CheckerRemarksPage {get{return m_Props[4].Val; } set {m_Props[4].Val = value;}}
public string Filter {get{return m_Props[5].Val; } set {m_Props[5].Val = value;}}
public string GroundingConnection {get{return m_Props[6].Val; } set {m_Props[6].Val = value;}}
/// <summary>
/// Fields ending in 1 and 2 come in adjacent pairs: Kvar at 7 and 8, QFactor at 10 and 11, RatedkV
/// at 12 and 13, XI at 15 and 16, then MaxI at 28 and 29 and MaxkV at 30 and 31.
/// </summary>
public string Kvar1 {get{return m_Props[7].Val; } set {m_Props[7].Val = value;}}
public string Kvar2 {get{return m_Props[8].Val; } set {m_Props[8].Val = value;}}
public string PhaseConnection {get{return m_Props[9].Val; } set {m_Props[9].Val = value;}}
public string QFactor1 {get{return m_Props[10].Val; } set {m_Props[10].Val = value;}}
public string QFactor2 {get{return m_Props[11].Val; } set {m_Props[11].Val = value;}}
public string RatedkV1 {get{return m_Props[12].Val; } set {m_Props[12].Val = value;}}
public string RatedkV2 {get{return m_Props[13].Val; } set {m_Props[13].Val = value;}}
public string ROhm {get{return m_Props[14].Val; } set {m_Props[14].Val = value;}}
public string XI1 {get{return m_Props[15].Val; } set {m_Props[15].Val = value;}}
public string XI2 {get{return m_Props[16].Val; } set {m_Props[16].Val = value;}}
public string DataType {get{return m_Props[17].Val; } set {m_Props[17].Val = value;}}
public string DeltaYButton {get{return m_Props[18].Val; } set {m_Props[18].Val = value;}}
/// <summary>
/// Description is slot 19 here, against 24 in ETELEMENTARYDIAGRAM and 23 in ETFUSE, so values must
/// be copied between these types by name.
/// </summary>
public string Description {get{return m_Props[19].Val; } set {m_Props[19].Val = value;}}
public string DesPF {get{return m_Props[20].Val; } set {m_Props[20].Val = value;}}
public string EquipmentName {get{return m_Props[21].Val; } set {m_Props[21].Val = value;}}
public string ExMVA {get{return m_Props[22].Val; } set {m_Props[22].Val = value;}}
public string ExPF {get{return m_Props[23].Val; } set {m_Props[23].Val = value;}}
public string FDRTag {get{return m_Props[24].Val; } set {m_Props[24].Val = value;}}
public string HCurrent {get{return m_Props[25].Val; } set {m_Props[25].Val = value;}}
public string HOrder {get{return m_Props[26].Val; } set {m_Props[26].Val = value;}}
public string LossFactorCapacitor {get{return m_Props[27].Val; } set {m_Props[27].Val = value;}}
public string MaxI1 {get{return m_Props[28].Val; } set {m_Props[28].Val = value;}}
public string MaxI2 {get{return m_Props[29].Val; } set {m_Props[29].Val = value;}}
public string MaxkV1 {get{return m_Props[30].Val; } set {m_Props[30].Val = value;}}
public string MaxkV2 {get{return m_Props[31].Val; } set {m_Props[31].Val = value;}}
public string OverLoading {get{return m_Props[32].Val; } set {m_Props[32].Val = value;}}
public string PFCorrection {get{return m_Props[33].Val; } set {m_Props[33].Val = value;}}
public string Priority {get{return m_Props[34].Val; } set {m_Props[34].Val = value;}}
public string UnitCostCapacitor {get{return m_Props[35].Val; } set {m_Props[35].Val = value;}}
public string UnitCostInductor {get{return m_Props[36].Val; } set {m_Props[36].Val = value;}}
/// <summary>
/// FailureRate through UnitLength, slots 37 to 50, repeat the fourteen-field order used in
/// ETELEMENTARYDIAGRAM and ETFUSE, shifted by the start index.
/// </summary>
public string FailureRate {get{return m_Props[37].Val; } set {m_Props[37].Val = value;}}
public string LibRating {get{return m_Props[38].Val; } set {m_Props[38].Val = value;}}
public string LibSource {get{return m_Props[39].Val; } set {m_Props[39].Val = value;}}
public string LibType {get{return m_Props[40].Val; } set {m_Props[40].Val = value;}}
public string LoadSector {get{return m_Props[41].Val; } set {m_Props[41].Val = value;}}
public string MTTR {get{return m_Props[42].Val; } set {m_Props[42].Val = value;}}
public string NoOfLoads {get{return m_Props[43].Val; } set {m_Props[43].Val = value;}}
public string OutageRate {get{return m_Props[44].Val; } set {m_Props[44].Val = value;}}
public string OutageTime {get{return m_Props[45].Val; } set {m_Props[45].Val = value;}}
public string PermFailureRate {get{return m_Props[46].Val; } set {m_Props[46].Val = value;}}
public string ReplaceTime {get{return m_Props[47].Val; } set {m_Props[47].Val = value;}}
public string SpareAvail {get{return m_Props[48].Val; } set {m_Props[48].Val = value;}}
public string SwitchTime {get{return m_Props[49].Val; } set {m_Props[49].Val = value;}}
/// <summary>
/// UnitLength at 50 is the highest index any accessor here touches.
/// </summary>
public string UnitLength {get{return m_Props[50].Val; } set {m_Props[50].Val = value;}}
		~ETHARMFILTER()
		{
		}
	} //END CLASS
}
