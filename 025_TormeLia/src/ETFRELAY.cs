/*
 * Exposes slots 0 to 6 of the inherited m_Props, requested with InitProps("FRELAY"), as seven
 * string properties that read and write each slot's Val directly with no checks; Description is
 * slot 3 here.
 */
namespace TormeLia
{
	public class ETFRELAY: ETCommonProps
	{
		public ETFRELAY() : base()
		{
			InitProps("FRELAY");
		}

public string CheckerPageInfo {get{return m_Props[0].Val; } set {m_Props[0].Val = value;}}
public string CheckerPageRemarks {get{return m_Props[1].Val; } set {m_Props[1].Val = value;}}
public string CheckerPageSetting {get{return m_Props[2].Val; } set {m_Props[2].Val = value;}}
public string Description {get{return m_Props[3].Val; } set {m_Props[3].Val = value;}}
public string EquipmentName {get{return m_Props[4].Val; } set {m_Props[4].Val = value;}}
public string FDRTag {get{return m_Props[5].Val; } set {m_Props[5].Val = value;}}
public string RevCtrl {get{return m_Props[6].Val; } set {m_Props[6].Val = value;}}
		~ETFRELAY()
		{
		}
	} //END CLASS
}
