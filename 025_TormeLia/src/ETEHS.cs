/*
 * Maps the record keyed "EHS" to four string properties at m_Props positions 0 to 3: Checker,
 * Name, OperatingTemperature and OuterDiameter. The constructor's InitProps call prepares those
 * positions.
 */
namespace TormeLia
{
	public class ETEHS : ETCommonProps
	{

	public ETEHS()
	{
		InitProps("EHS"); // NOTRANS
	}


	// Checker
	public string Checker {
		get {
			return m_Props[0].Val;}
		set {
			m_Props[0].Val = value;}
	}
	// Name
	public string Name {
		get {
			return m_Props[1].Val;}
		set {
			m_Props[1].Val = value;}
	}
	// OperatingTemperature
	public string OperatingTemperature {
		get {
			return m_Props[2].Val;}
		set {
			m_Props[2].Val = value;}
	}
	// OuterDiameter
	public string OuterDiameter {
		get {
			return m_Props[3].Val;}
		set {
			m_Props[3].Val = value;}
	}	

	//Destructor
	~ETEHS()	{
	}
	}
}
