/*
 * Event data carrying one string, NewVal, which starts as an empty string rather than null.
 */
using System;
namespace TormeLia
{
	public class PropEventArgs : System.EventArgs
	{
		// NewVal
		string m_NewVal;

	public PropEventArgs()
	{
		m_NewVal = "";
	}
	
	//Destructor
	~PropEventArgs()
	{
	}


	public string NewVal
	{
		get { return m_NewVal; }
		set { m_NewVal = value; }
	}	//NewVal
	}
}
