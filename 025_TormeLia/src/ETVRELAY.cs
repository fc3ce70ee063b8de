/*
 * Gives the "VRELAY" record of ETCommonProps six string properties over m_Props slots 0 to 5,
 * after the constructor calls InitProps with that key. Each getter and setter pair uses one slot,
 * with no conversion or checks.
 */
#region Using directives
#endregion


namespace TormeLia
{
  public class ETVRELAY : ETCommonProps
  {
    public ETVRELAY()
    {
      InitProps("VRELAY");
    }

    public string CheckerPageInfo
    {
      get
      {
        return m_Props[0].Val;
      }
      set
      {
        m_Props[0].Val = value;
      }
    }

    public string CheckerPageRemarks
    {
      get
      {
        return m_Props[1].Val;
      }
      set
      {
        m_Props[1].Val = value;
      }
    }

    public string CheckerPageSetting
    {
      get
      {
        return m_Props[2].Val;
      }
      set
      {
        m_Props[2].Val = value;
      }
    }

    public string Description
    {
      get
      {
        return m_Props[3].Val;
      }
      set
      {
        m_Props[3].Val = value;
      }
    }

    public string EquipmentName
    {
      get
      {
        return m_Props[4].Val;
      }
      set
      {
        m_Props[4].Val = value;
      }
    }

    /// <summary>
    /// FDRTag sits at index 5 here, as in ETVOLTMETER, but at 22 in ETVFDRIVE.
    /// </summary>
    public string FDRTag
    {
      get
      {
        return m_Props[5].Val;
      }
      set
      {
        m_Props[5].Val = value;
      }
    }

    ~ETVRELAY()
    {
    }
  }
}
