/*
 * Gives the "VOLTMETER" record of ETCommonProps nine string properties, each reading and writing
 * the Val of one fixed m_Props slot from 0 to 8, after the constructor has called InitProps with
 * that key. Nothing is parsed, checked or cached here.
 */
#region Using directives
#endregion


namespace TormeLia
{
  public class ETVOLTMETER : ETCommonProps
  {
    public ETVOLTMETER()
    {
      InitProps("VOLTMETER");
    }

    /// <summary>
    /// Index 0 here, whereas ETVFDRIVE keeps CheckerPageInfo at 2, so the same name does not imply
    /// the same slot across classes.
    /// </summary>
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

    public string CheckerRemarksPage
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

    public string RevCtrl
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

    public string EquipDesc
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

    public string EquipName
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

    public string FullScale
    {
      get
      {
        return m_Props[6].Val;
      }
      set
      {
        m_Props[6].Val = value;
      }
    }

    public string Name
    {
      get
      {
        return m_Props[7].Val;
      }
      set
      {
        m_Props[7].Val = value;
      }
    }

    public string StdDeviation
    {
      get
      {
        return m_Props[8].Val;
      }
      set
      {
        m_Props[8].Val = value;
      }
    }

    /// <summary>
    /// Empty finalizer; no cleanup runs in this class.
    /// </summary>
    ~ETVOLTMETER()
    {
    }
  }
}
