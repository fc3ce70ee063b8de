/*
 * Gives the "VFDRIVE" record of ETCommonProps 48 named string properties, each a get and set pair
 * over one fixed slot of the inherited m_Props. The constructor calls InitProps with the "VFDRIVE"
 * key, and every accessor then reads or writes the Val of its own slot. The indices run from 0
 * through 47, with no gaps or repeats. No property converts, checks or caches a value, and the
 * getter and setter of a property always touch the same slot.
 */
#region Using directives
#endregion


namespace TormeLia
{
  public class ETVFDRIVE : ETCommonProps
  {
    /// <summary>
    /// The key string passed to InitProps is the only thing here that ties this class to its record
    /// kind. The fixed indices used below rely on the slot layout for "VFDRIVE", so they are only
    /// meaningful once this call has run.
    /// </summary>
    public ETVFDRIVE()
    {
      InitProps("VFDRIVE");
    }

    /// <summary>
    /// Index 0. The slot number, not the property name, picks the data, so renaming a property
    /// keeps its stored value, while changing an index points the property at another field's slot.
    /// </summary>
    public string BypassSwitch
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

    public string CheckerPageHarmonic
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

    public string CheckerPageInfo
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

    public string CheckerPageRating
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

    public string CheckerPageReliable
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

    public string CheckerPageRemarks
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

    public string ContDF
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

    public string InputBus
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

    /// <summary>
    /// Held as a string like every property in this class. The value passes through without parsing
    /// or range checks here, so numeric meaning is not enforced by this accessor.
    /// </summary>
    public string InputkV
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
    public string InterDF
    {
      get
      {
        return m_Props[9].Val;
      }
      set
      {
        m_Props[9].Val = value;
      }
    }

    public string KVA
    {
      get
      {
        return m_Props[10].Val;
      }
      set
      {
        m_Props[10].Val = value;
      }
    }

    public string KW
    {
      get
      {
        return m_Props[11].Val;
      }
      set
      {
        m_Props[11].Val = value;
      }
    }

    /// <summary>
    /// Slot 12 sits between KW at 11 and OutputkV at 13. Each index from 0 to 47 is used by exactly
    /// one property, so no two properties in this class share a stored value.
    /// </summary>
    public string KWButton
    {
      get
      {
        return m_Props[12].Val;
      }
      set
      {
        m_Props[12].Val = value;
      }
    }

    public string OutputkV
    {
      get
      {
        return m_Props[13].Val;
      }
      set
      {
        m_Props[13].Val = value;
      }
    }

    public string OutputLoad
    {
      get
      {
        return m_Props[14].Val;
      }
      set
      {
        m_Props[14].Val = value;
      }
    }

    public string PercentEFF
    {
      get
      {
        return m_Props[15].Val;
      }
      set
      {
        m_Props[15].Val = value;
      }
    }

    public string SpareDF
    {
      get
      {
        return m_Props[16].Val;
      }
      set
      {
        m_Props[16].Val = value;
      }
    }

    /// <summary>
    /// Slots 0 to 16 run in alphabetical order of name, from BypassSwitch to SpareDF. A second
    /// alphabetical run starts here at 17 and lasts to SourceType at 29.
    /// </summary>
    public string Alpha
    {
      get
      {
        return m_Props[17].Val;
      }
      set
      {
        m_Props[17].Val = value;
      }
    }

    public string DataType
    {
      get
      {
        return m_Props[18].Val;
      }
      set
      {
        m_Props[18].Val = value;
      }
    }

    public string Description
    {
      get
      {
        return m_Props[19].Val;
      }
      set
      {
        m_Props[19].Val = value;
      }
    }

    public string DeviceType
    {
      get
      {
        return m_Props[20].Val;
      }
      set
      {
        m_Props[20].Val = value;
      }
    }

    public string EquipmentName
    {
      get
      {
        return m_Props[21].Val;
      }
      set
      {
        m_Props[21].Val = value;
      }
    }

    /// <summary>
    /// Index 22 here, while ETVOLTMETER and ETVRELAY keep their FDRTag at index 5. Slot numbers
    /// therefore belong to each class and cannot be carried from one class to another.
    /// </summary>
    public string FDRTag
    {
      get
      {
        return m_Props[22].Val;
      }
      set
      {
        m_Props[22].Val = value;
      }
    }

    public string LibAccess
    {
      get
      {
        return m_Props[23].Val;
      }
      set
      {
        m_Props[23].Val = value;
      }
    }

    public string LibOrCalc
    {
      get
      {
        return m_Props[24].Val;
      }
      set
      {
        m_Props[24].Val = value;
      }
    }

    public string MfrModelID
    {
      get
      {
        return m_Props[25].Val;
      }
      set
      {
        m_Props[25].Val = value;
      }
    }

    public string Mu
    {
      get
      {
        return m_Props[26].Val;
      }
      set
      {
        m_Props[26].Val = value;
      }
    }

    public string NumberOfPulse
    {
      get
      {
        return m_Props[27].Val;
      }
      set
      {
        m_Props[27].Val = value;
      }
    }

    public string Priority
    {
      get
      {
        return m_Props[28].Val;
      }
      set
      {
        m_Props[28].Val = value;
      }
    }

    public string SourceType
    {
      get
      {
        return m_Props[29].Val;
      }
      set
      {
        m_Props[29].Val = value;
      }
    }

    /// <summary>
    /// A third alphabetical run starts here at slot 30 and ends with UnitLength at 43.
    /// </summary>
    public string FailureRate
    {
      get
      {
        return m_Props[30].Val;
      }
      set
      {
        m_Props[30].Val = value;
      }
    }

    public string LibRating
    {
      get
      {
        return m_Props[31].Val;
      }
      set
      {
        m_Props[31].Val = value;
      }
    }

    public string LibSource
    {
      get
      {
        return m_Props[32].Val;
      }
      set
      {
        m_Props[32].Val = value;
      }
    }

    public string LibType
    {
      get
      {
        return m_Props[33].Val;
      }
      set
      {
        m_Props[33].Val = value;
      }
    }

    public string LoadSector
    {
      get
      {
        return m_Props[34].Val;
      }
      set
      {
        m_Props[34].Val = value;
      }
    }

    public string MTTR
    {
      get
      {
        return m_Props[35].Val;
      }
      set
      {
        m_Props[35].Val = value;
      }
    }

    public string NoOfLoads
    {
      get
      {
        return m_Props[36].Val;
      }
      set
      {
        m_Props[36].Val = value;
      }
    }

    public string OutageRate
    {
      get
      {
        return m_Props[37].Val;
      }
      set
      {
        m_Props[37].Val = value;
      }
    }

    public string OutageTime
    {
      get
      {
        return m_Props[38].Val;
      }
      set
      {
        m_Props[38].Val = value;
      }
    }

    public string PermFailureRate
    {
      get
      {
        return m_Props[39].Val;
      }
      set
      {
        m_Props[39].Val = value;
      }
    }

    public string ReplaceTime
    {
      get
      {
        return m_Props[40].Val;
      }
      set
      {
        m_Props[40].Val = value;
      }
    }

    public string SpareAvail
    {
      get
      {
        return m_Props[41].Val;
      }
      set
      {
        m_Props[41].Val = value;
      }
    }

    public string SwitchTime
    {
      get
      {
        return m_Props[42].Val;
      }
      set
      {
        m_Props[42].Val = value;
      }
    }

    public string UnitLength
    {
      get
      {
        return m_Props[43].Val;
      }
      set
      {
        m_Props[43].Val = value;
      }
    }

    /// <summary>
    /// Beta, MaxOrder, ShiftAngle and Xc form a last alphabetical run at 44 to 47. Index 47 is the
    /// highest this class touches, so Xc only works if the record holds at least 48 slots.
    /// </summary>
    public string Beta
    {
      get
      {
        return m_Props[44].Val;
      }
      set
      {
        m_Props[44].Val = value;
      }
    }

    public string MaxOrder
    {
      get
      {
        return m_Props[45].Val;
      }
      set
      {
        m_Props[45].Val = value;
      }
    }

    public string ShiftAngle
    {
      get
      {
        return m_Props[46].Val;
      }
      set
      {
        m_Props[46].Val = value;
      }
    }

    public string Xc
    {
      get
      {
        return m_Props[47].Val;
      }
      set
      {
        m_Props[47].Val = value;
      }
    }

    /// <summary>
    /// The finalizer body is empty, so collecting an instance runs no cleanup of its own in this
    /// class.
    /// </summary>
    ~ETVFDRIVE()
    {
    }
  }
}
