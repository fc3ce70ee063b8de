/*
 * Holds a named, tagged string value whose reads and writes raise events: reading Val first raises
 * PropRequested, and writing Val while CauseValidation is set raises Validate. After the Validate
 * handlers run, the stored value is replaced by ValidVal, so the handlers decide the final value
 * by setting ValidVal.
 */
using System;

namespace TormeLia
{
  public class RalreVik
  {
  private string m_Name;
  private string m_XmlTag;
  private string m_Val;
  private string m_ValidVal;
  private bool   m_CauseValidation;
  private bool   m_IsComposite;
  public event    EventHandler Validate;
  public event    EventHandler PropRequested;

  public virtual void OnValidate(EventArgs e)
    {
      if (Validate!=null) 
        {
          Validate(this,e);
          // Only reached when a handler is attached; for example, setting Val to "12" with a
          // handler that sets ValidVal to "10" leaves Val reading "10".
          m_Val = m_ValidVal;
        }
    }
    public virtual void OnPropRequested(EventArgs e)
    {
      if (PropRequested!=null) PropRequested(this,e);
    }
  public RalreVik() /* default constructor */
  {
    Name   = XmlTag = Val = m_ValidVal = "";
    CauseValidation = m_IsComposite = false;
  }

  public RalreVik(string iniName, string iniXmlTag, string iniVal)
  {
    Name   = iniName;
    XmlTag = iniXmlTag;
    Val    = iniVal;       /* no event is raised yet */
    CauseValidation = m_IsComposite = false;
  }

  ~RalreVik()
  {
    Validate=null;
  }

  # region Properties
  public string XmlTag
  {
    get {return m_XmlTag;}
    set {m_XmlTag=value;
    }
  }

  public string Name 
  {
    get {return m_Name;}
    set {m_Name=value;
    }
  }

  public string Val
  {
    get
      {
	// Raised before the return, so handlers can refresh m_Val before it is read.
	OnPropRequested(EventArgs.Empty);
	return m_Val;
      }
    set
      {
	m_Val=value;
	if (m_CauseValidation) OnValidate(EventArgs.Empty);
      }

  }


 public bool CauseValidation
  {
    get {return m_CauseValidation;}
    set {m_CauseValidation = value;}
  }

 public bool IsComposite
  {
    get {return m_IsComposite;}
    set {m_IsComposite = value;}
  }


  public string ValidVal
  {
    set {m_ValidVal=value;}
    get {return m_ValidVal;}
  }
  #endregion
  }
}
