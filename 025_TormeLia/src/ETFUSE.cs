/*
 * Exposes sixty-one values of the inherited m_Props, requested with InitProps("FUSE"), as named
 * properties. Most are plain pass-throughs to a slot's Val. Four setters (ansiFuseClass, ansiMFR,
 * iecFuseClass, iecMFR) cap input at 12 characters, storing the truncated text and appending a
 * logged error to m_MsgList instead of rejecting the value. SetLibHeader derives a bar-separated
 * header from six slots, with Standard_Text supplying its first field, and writes it to slot 60.
 * LibHeaderData therefore reflects the other fields only as of the last call.
 */
using System;
using System.Text;

namespace TormeLia
{
	public class ETFUSE: ETCommonProps
	{
		public ETFUSE() : base()
		{
			InitProps("FUSE");
		}

/// <summary>
/// The setter copies value into strDumVal. If it is longer than 12 characters, the setter keeps the
/// first 12 and throws, so control moves to the catch, which appends LogError's result and mk_Sep
/// to m_MsgList. The finally block then stores strDumVal either way. A 15-character input leaves
/// its first 12 characters in slot 0 plus one logged message. Exactly 12 characters are stored
/// unchanged with no message.
/// </summary>
public string ansiFuseClass {get{return m_Props[0].Val; } 
	set 
	{
		string strDumVal = value;
		try
		{  
			if(strDumVal.Length > 12)
			{
				strDumVal = value.Substring(0, 12);
				// The throw comes after truncation, so the finally block stores the shortened
				// text, while the message keeps the full original value after the comma.
				throw new System.SystemException("ER_ansiFuseClassLenExceeded," + value);
			}
		}
		catch (System.SystemException ex)
		{
			// A null value also lands here: reading Length on null raises NullReferenceException,
			// which derives from SystemException, so it is logged and null is still stored by the
			// finally block.
			m_MsgList = m_MsgList + m_GU.LogError(m_RM, ex) + mk_Sep;
		}
		finally
		{
			m_Props[0].Val = strDumVal;
		}
	}
}
public string ansiLibModified {get{return m_Props[1].Val; } set {m_Props[1].Val = value;}}
/// <summary>
/// Uses the same cap, logging and store-in-finally as ansiFuseClass, applied to slot 2 with its own
/// message key.
/// </summary>
public string ansiMFR {get{return m_Props[2].Val; } 
	set 
	{
		string strDumVal = value;
		try
		{  
			if(strDumVal.Length > 12)
			{
				strDumVal = value.Substring(0, 12);
				throw new System.SystemException("ER_ansiMFRLenExceeded," + value);
			}
		}
		catch (System.SystemException ex)
		{
			m_MsgList = m_MsgList + m_GU.LogError(m_RM, ex) + mk_Sep;
		}
		finally
		{
			m_Props[2].Val = strDumVal;
		}
	}
}
public string Breaking {get{return m_Props[3].Val; } set {m_Props[3].Val = value;}}
public string Checker {get{return m_Props[4].Val; } set {m_Props[4].Val = value;}}
public string CheckerReliablePage {get{return m_Props[5].Val; } set {m_Props[5].Val = value;}}
public string CheckerRemarksPage {get{return m_Props[6].Val; } set {m_Props[6].Val = value;}}
public string Continuous {get{return m_Props[7].Val; } set {m_Props[7].Val = value;}}
public string ElectricalStandard {get{return m_Props[8].Val; } set {m_Props[8].Val = value;}}
public string FromElement {get{return m_Props[9].Val; } set {m_Props[9].Val = value;}}
public string IECCurrent {get{return m_Props[10].Val; } set {m_Props[10].Val = value;}}
/// <summary>
/// Uses the same 12-character pattern as ansiFuseClass, writing slot 11.
/// </summary>
public string iecFuseClass {get{return m_Props[11].Val; } 
	set 
	{
		string strDumVal = value;
		try
		{  
			if(strDumVal.Length > 12)
			{
				strDumVal = value.Substring(0, 12);
				throw new System.SystemException("ER_iecFuseClassLenExceeded," + value);
			}
		}
		catch (System.SystemException ex)
		{
			m_MsgList = m_MsgList + m_GU.LogError(m_RM, ex) + mk_Sep;
		}
		finally
		{
			m_Props[11].Val = strDumVal;
		}
	}
}
public string iecLibModified {get{return m_Props[12].Val; } set {m_Props[12].Val = value;}}
/// <summary>
/// Uses the same 12-character pattern, writing slot 13.
/// </summary>
public string iecMFR {get{return m_Props[13].Val; } 
	set 
	{
		string strDumVal = value;
		try
		{  
			if(strDumVal.Length > 12)
			{
				strDumVal = value.Substring(0, 12);
				throw new System.SystemException("ER_iecMFRLenExceeded," + value);
			}
		}
		catch (System.SystemException ex)
		{
			m_MsgList = m_MsgList + m_GU.LogError(m_RM, ex) + mk_Sep;
		}
		finally
		{
			m_Props[13].Val = strDumVal;
		}
	}
}
public string Interrupting {get{return m_Props[14].Val; } set {m_Props[14].Val = value;}}
public string MaxkV {get{return m_Props[15].Val; } set {m_Props[15].Val = value;}}
public string RCShortCircuitCurrent {get{return m_Props[16].Val; } set {m_Props[16].Val = value;}}
public string RevCtrl {get{return m_Props[17].Val; } set {m_Props[17].Val = value;}}
public string Status {get{return m_Props[18].Val; } set {m_Props[18].Val = value;}}
public string TestPF {get{return m_Props[19].Val; } set {m_Props[19].Val = value;}}
public string ToElement {get{return m_Props[20].Val; } set {m_Props[20].Val = value;}}
public string TRV {get{return m_Props[21].Val; } set {m_Props[21].Val = value;}}
public string Voltage {get{return m_Props[22].Val; } set {m_Props[22].Val = value;}}
public string Description {get{return m_Props[23].Val; } set {m_Props[23].Val = value;}}
public string EquipmentName {get{return m_Props[24].Val; } set {m_Props[24].Val = value;}}
public string FDRTag {get{return m_Props[25].Val; } set {m_Props[25].Val = value;}}
public string FailureRate {get{return m_Props[26].Val; } set {m_Props[26].Val = value;}}
public string LibRating {get{return m_Props[27].Val; } set {m_Props[27].Val = value;}}
public string LibSource {get{return m_Props[28].Val; } set {m_Props[28].Val = value;}}
public string LibType {get{return m_Props[29].Val; } set {m_Props[29].Val = value;}}
public string LoadSector {get{return m_Props[30].Val; } set {m_Props[30].Val = value;}}
public string MTTR {get{return m_Props[31].Val; } set {m_Props[31].Val = value;}}
public string NoOfLoads {get{return m_Props[32].Val; } set {m_Props[32].Val = value;}}
public string OutageRate {get{return m_Props[33].Val; } set {m_Props[33].Val = value;}}
public string OutageTime {get{return m_Props[34].Val; } set {m_Props[34].Val = value;}}
public string PermFailureRate {get{return m_Props[35].Val; } set {m_Props[35].Val = value;}}
public string ReplaceTime {get{return m_Props[36].Val; } set {m_Props[36].Val = value;}}
public string SpareAvail {get{return m_Props[37].Val; } set {m_Props[37].Val = value;}}
public string SwitchTime {get{return m_Props[38].Val; } set {m_Props[38].Val = value;}}
public string UnitLength {get{return m_Props[39].Val; } set {m_Props[39].Val = value;}}
public string CheckerSC {get{return m_Props[40].Val; } set {m_Props[40].Val = value;}}
/// <summary>
/// LibMaxkV, Manufacturer, Model, SizeID and Speed (slots 41 to 45) feed SetLibHeader; changing
/// them leaves LibHeaderData as it was until that method runs again.
/// </summary>
public string LibMaxkV {get{return m_Props[41].Val; } set {m_Props[41].Val = value;}}
public string Manufacturer {get{return m_Props[42].Val; } set {m_Props[42].Val = value;}}
public string Model {get{return m_Props[43].Val; } set {m_Props[43].Val = value;}}
public string SizeID {get{return m_Props[44].Val; } set {m_Props[44].Val = value;}}
public string Speed {get{return m_Props[45].Val; } set {m_Props[45].Val = value;}}
public string Standard {get{return m_Props[46].Val; } set {m_Props[46].Val = value;}}
public string BasekV {get{return m_Props[47].Val; } set {m_Props[47].Val = value;}}
public string FaultArrow3Phase {get{return m_Props[48].Val; } set {m_Props[48].Val = value;}}
public string FaultArrowLG {get{return m_Props[49].Val; } set {m_Props[49].Val = value;}}
public string PinSCkA {get{return m_Props[50].Val; } set {m_Props[50].Val = value;}}
public string SymRMS {get{return m_Props[51].Val; } set {m_Props[51].Val = value;}}
public string SystemCalculated {get{return m_Props[52].Val; } set {m_Props[52].Val = value;}}
public string TotalAsym3PhasekA {get{return m_Props[53].Val; } set {m_Props[53].Val = value;}}
public string TotalAsymLGkA {get{return m_Props[54].Val; } set {m_Props[54].Val = value;}}
public string TotalSym3PhasekA {get{return m_Props[55].Val; } set {m_Props[55].Val = value;}}
public string TotalSymLGkA {get{return m_Props[56].Val; } set {m_Props[56].Val = value;}}
public string UDGroundkA {get{return m_Props[57].Val; } set {m_Props[57].Val = value;}}
public string UDPhasekA {get{return m_Props[58].Val; } set {m_Props[58].Val = value;}}
/// <summary>
/// Returns the RalreVik in slot 59 rather than its Val. Assigning puts a different object in the
/// slot, which holders of the previous object will not see.
/// </summary>
public RalreVik UDBasekV {get{return m_Props[59]; } set {m_Props[59] = value;}}
public string LibHeaderData {get{return m_Props[60].Val; } set {m_Props[60].Val = value;}}

		/// <summary>
		/// Writes Standard_Text(), the literal AC, then Manufacturer, Model, LibMaxkV, Speed and
		/// SizeID, each followed by a bar. With ElectricalStandard "1", Manufacturer "M", Model
		/// "X", LibMaxkV "15", Speed "F" and SizeID "3", the result is "IEC|AC|M|X|15|F|3|",
		/// trailing bar included. A null field formats as nothing between its bars.
		/// </summary>
		public void SetLibHeader()
		{
			StringBuilder strBld = new StringBuilder();
			strBld.AppendFormat("{0}|AC|", this.Standard_Text());
			strBld.AppendFormat("{0}|", Manufacturer);
			strBld.AppendFormat("{0}|", Model);
			strBld.AppendFormat("{0}|", LibMaxkV);
			strBld.AppendFormat("{0}|", Speed);
			strBld.AppendFormat("{0}|", SizeID);
			m_Props[60].Val = strBld.ToString();
		}

		/// <summary>
		/// Maps slot 8 to a label; slot 8 is the slot ElectricalStandard exposes, not slot 46
		/// behind Standard. A value of 0 gives ANSI, 1 gives IEC, and any other number also gives
		/// ANSI. Convert.ToUInt32 turns null into 0, so an unset slot reads as ANSI. Text that is
		/// not a non-negative integer throws, and SetLibHeader does not catch it.
		/// </summary>
		private string Standard_Text()
		{
			if(Convert.ToUInt32(m_Props[8].Val) == 0)
				return "ANSI";
			else if(Convert.ToUInt32(m_Props[8].Val) == 1)
				return "IEC";
			else
				return "ANSI";
		}

		~ETFUSE()
		{
		}
	} //END CLASS
}
