/*
 * Holds sixteen cable access settings as validated strings, joins them into one delimited row, and
 * turns such a row back into formatted property text. Each CA_ property setter checks its input
 * against a fixed list, a length limit or a numeric parse. It stores the accepted text or a
 * default in the shared m_CAProps array, and on bad input it usually appends a logged message to
 * m_MsgList rather than throwing. CA_Row reads that array in PNum order to build the row.
 * GetCableAccessXML splits a row of the same shape and passes each piece, keyed by its resource
 * name, to m_GU.FormatPropVal. Set the properties, including CA_OhmLengthUnit, before reading
 * CA_Row, because the getter uses whatever is stored at that moment.
 */
using System;
using System.IO;
using System.Resources;
using System.Text;
using TELTERIX;

namespace TormeLia
{
  /// <summary>
  /// m_MsgList, mk_Sep and m_GU are not declared in this class and come through ETCommonProps.
  /// </summary>
  public class ETCableAccess : ETCommonProps
  {
    /// <summary>
    /// The member order is load-bearing. Each value indexes m_CAProps, selects resource name
    /// NAME_{index}, and fixes the field's position in CA_Row. GetCableAccessXML hard-codes
    /// positions 0 to 10 as pipe fields and 11 to 15 as the space-separated tail, so reordering or
    /// inserting members breaks row parsing.
    /// </summary>
    public enum PNum
    {
      Source_Num,
      Insulation_Num,
      KV_Num,
      VClass_Num,
      ConMaterial_Num,
      NumOfCon_Num,
      Installation_Num,
      Temperature_Num,
      Length_Num,
      Frequency_Num,
      UnitSys_Num,
      UGTa_Num,
      UGTc_Num,
      UGRHO_Num,
      AGTa_Num,
      AGTc_Num,
      /// <summary>
      /// Count marker rather than a property: it equals 16 and sizes m_CAProps and every loop over
      /// it.
      /// </summary>
      NumOfCAProps
    };

    /// <summary>
    /// Backing store for all properties except the length unit; the setters write Val here and
    /// CA_Row reads it.
    /// </summary>
    RalreVik[] m_CAProps;
    NortaNo m_CAGU;
    /// <summary>
    /// Looks up the NAME_i display names and the messages that LogError receives for the ER_ keys
    /// thrown in the setters.
    /// </summary>
    ResourceManager m_CARM;
    int m_NumOfCAProps;
    /// <summary>
    /// Kept outside m_CAProps and null until CA_OhmLengthUnit is assigned; CA_Row appends it only
    /// to the Length field.
    /// </summary>
    string m_LengthUnit;
    /// <summary>
    /// Last row built by the CA_Row getter or assigned by its setter; GetCA_RowVal returns it
    /// without rebuilding.
    /// </summary>
    protected string m_CA_Row;
    /// <summary>
    /// Defaults to a pipe. GetCableAccessXML converts it with char.Parse, which throws unless the
    /// string is exactly one character.
    /// </summary>
    string m_Delimiter;

    #region Cable Access Props constructor

    public ETCableAccess()
    {
      m_CAGU = new NortaNo();
      m_CARM = new ResourceManager("TormeLia.ETCableAccess", typeof(ETCableAccess).Assembly);

      m_NumOfCAProps = (int)PNum.NumOfCAProps;

      // Create the array of Cable Access properties
      m_CAProps = new RalreVik[m_NumOfCAProps];
      // Names come from resources NAME_0 to NAME_15, so the resource file must hold one entry per
      // PNum value; GetCableAccessXML later builds its keys from these names.
      for( int i = 0; i < m_NumOfCAProps; ++i )
      {
        m_CAProps[i] = new RalreVik();
        // Starting Val as empty lets the CA_Row getter tell never-set underground and aerial
        // values apart and fill in their defaults.
        m_CAProps[i].Val = "";
        m_CAProps[i].XmlTag = "";
        m_CAProps[i].Name = m_CAGU.ResVal(m_CARM, string.Format("NAME_{0}", i));
      }

      m_CA_Row = "";
      m_Delimiter = "|";
    }

    /// <summary>
    /// Releases the resource manager's cached resource sets and drops references. The loop below
    /// relies on m_CAProps still being non-null when the finalizer runs.
    /// </summary>
    ~ETCableAccess()
    {
      if (m_CAGU != null)
      {
        m_CAGU = null;
      }

      if (m_CARM != null)
      {
        m_CARM.ReleaseAllResources();
        m_CARM = null;
      }

      for (int i = 0; i < m_NumOfCAProps; ++i)
      {
        m_CAProps[i].Val = null;
      }
      m_CAProps = null;
    }

    /// <summary>
    /// Reading this property is not side-effect free: it may assign defaults through the setters
    /// and always overwrites the cached m_CA_Row.
    /// </summary>
    public string CA_Row
    {
      get
      {
        StringBuilder builder = new StringBuilder(string.Empty);
        string propVal = "";
        string delim;

        //Error check values to make sure we aren't sending in spaces, we want to fill in defaults if its an empty string
        if (CA_UGTa.Trim().Length == 0)
        {
          // Defaults only take effect while a value is still the constructor's empty string. The
          // numeric setters always store a number (0 on bad input), so a value that was assigned,
          // even badly, is never replaced here.
          CA_UGTa = "20";
        }
        if(CA_UGTc.Trim().Length == 0)
        {
          CA_UGTc = "90";
        }
        if (CA_UGRHO.Trim().Length == 0)
        {
          CA_UGRHO = "90";
        }
        if (CA_AGTa.Trim().Length == 0)
        {
          CA_AGTa = "40";
        }
        if (CA_AGTc.Trim().Length == 0)
        {
          CA_AGTc = "90";
        }

        // With defaults and, for example, Length 50 and unit "ft", this loop builds
        // "Source|Insulation|kV|VClass|Material|NumOfCon|Installation|Temp|  50 ft|Freq|Units|20
        // 90 90 40 90", giving twelve pipe-separated fields.
        for (int i = 0; i < m_NumOfCAProps; ++i)
        {
          if (i == (int)ETCableAccess.PNum.Length_Num)
          {
            // The padded number and the unit are joined by a space. If no unit was set,
            // string.Format renders the null as empty, leaving a trailing space.
            propVal = string.Format("{0} {1}", m_CAProps[i].Val, m_LengthUnit);
          }
          else
          {
            propVal = m_CAProps[i].Val;
          }
          if (i == (int)ETCableAccess.PNum.Source_Num)
          {
            delim = "";
          }
          else
          {
            // Indices 1 through 11 (up to UGTa) get the delimiter, and 12 through 15 get a single
            // space, so the last pipe field carries five space-separated values.
            if (i <= (int)ETCableAccess.PNum.UGTa_Num)
            {
              delim = m_Delimiter;
            }
            else
            {
              delim = " ";
            }
          }
          builder.AppendFormat("{0}{1}", delim, propVal);
        }

        // Caches the built row so that GetCA_RowVal returns this exact text afterwards.
        m_CA_Row = builder.ToString();
        return m_CA_Row;
      }

      set
      {
        // Stores the text only; it is not parsed back into the individual properties, and the next
        // read of CA_Row overwrites it.
        m_CA_Row = value;
      }
    }

    /// <summary>
    /// Parses a row shaped like the CA_Row output and returns the formatted pieces joined by
    /// spaces. Format problems come back as an "Error!" message string rather than an exception, so
    /// callers must check the text. Only the empty string returns empty early.
    /// </summary>
    public string GetCableAccessXML(string cableAccessPropVal)
    {
      string s1, s2;
      string[] temp4val;
      // Twelve is fixed: Source through UGTa each occupy one field, and UGTa shares the last field
      // with the four values after it.
      int numOfDelimitedProps = 12;
      if (cableAccessPropVal == string.Empty)
      {
        return string.Empty;
      }
      string valString = cableAccessPropVal;

      // Splits on the current delimiter. A row built with a different delimiter will not give
      // twelve fields and is reported as incomplete.
      string[] PropVals = valString.Split(char.Parse(m_Delimiter));

      if (PropVals.Length != numOfDelimitedProps)
      {
        return string.Format("Error! Cable Access Value - '{0}' does not have all properties. Expecting {1} pipe (|) delimited properties.", cableAccessPropVal, numOfDelimitedProps);
      }

      StringBuilder sb = new StringBuilder();

      // The first eleven fields map one to one onto PNum 0 to 10.
      for (int j = 0; j < 11; j++)
      {
        // The key is "CA_" plus the resource name with spaces, slashes and periods removed and "%"
        // spelled out. For example, "Con. Size %" would become "CA_ConSizePercent".
        s2 = string.Format("CA_{0}", m_CAProps[j].Name.Replace(" ", "").Replace("/", "").Replace("%", "Percent").Replace(".", ""));
        // These fields pass true as the third argument, while the tail values below use the
        // two-argument overload.
        s1 = m_GU.FormatPropVal(s2, PropVals[j], true);
        // Each non-blank result is trimmed and preceded by one space, so a non-empty return value
        // starts with a space and blank results add nothing.
        sb.Append((s1.Trim().Length == 0 ? "" : " "));
        sb.Append(s1.Trim());
      }

      // The twelfth field holds the UGTa, UGTc, UGRHO, AGTa and AGTc values, split on single
      // spaces, so a doubled space yields an empty entry.
      temp4val = PropVals[11].Split(' ');
      // At least 16 - 11 = 5 values are required. Any beyond the fifth are ignored.
      if (temp4val.Length < m_NumOfCAProps - 11)
      {
        return string.Format("Error! Cable Access Value - '{0}' does not have all properties. Expecting {1} space delimited values in the last property.", cableAccessPropVal, m_NumOfCAProps - 11);
      }

      // temp4val[0] to temp4val[4] pair with PNum 11 to 15 through the j - 11 offset.
      for (int j = 11; j < m_NumOfCAProps; j++)
      {
        s2 = string.Format("CA_{0}", m_CAProps[j].Name.Replace(" ", "").Replace("/", "").Replace("%", "Percent").Replace(".", ""));
        s1 = m_GU.FormatPropVal(s2, temp4val[j - 11]);
        sb.Append((s1.Trim().Length == 0 ? "" : " "));
        sb.Append(s1.Trim());
      }

      return sb.ToString();
    }

    /// <summary>
    /// Returns whatever was last cached, which can be stale if properties changed since CA_Row was
    /// last read.
    /// </summary>
    public string GetCA_RowVal()
    {
      return m_CA_Row;
    }

    /// <summary>
    /// The delimiter affects both building and parsing, so it must be the same when a row is
    /// written and when it is read back.
    /// </summary>
    public string CabAccessDelimiter
    {
      get
      {
        return m_Delimiter;
      }
      set
      {
        m_Delimiter = value;
      }
    }

    /// <summary>
    /// Passes straight through to m_CAGU, which owns the writer used by LogError.
    /// </summary>
    public StreamWriter LogSW             // Sets/Gets the StreamWriter for logging
    {
      get
      {
        return m_CAGU.LogSW;
      }
      set
      {
        m_CAGU.LogSW = value;
      }
    }

    #endregion

    #region Cable Access Properties

    public string CA_Source
    {
      get
      {
        return m_CAProps[(int)PNum.Source_Num].Val;
      }
      set                                                 // Cable Source name is 14 characters long
      {
        int valid_len = 0;

        try
        {
          // Trimmed values of up to 15 characters are kept whole and padded to 14. For example,
          // "ABC" becomes "ABC" plus 11 spaces, and a 15-character value stays 15 long. Longer
          // values are cut to their first 15 characters after the error is logged.
          if (!SourceIsValid(value))
          {
            valid_len = 15;
            throw new SystemException("ER_SrcLenExceeded");
          }
          else
          {
            // The trimmed length is used as a count into the trimmed value.
            valid_len = value.Trim().Length;
          }
        }
        catch (SystemException se)
        {
          // The throw-and-catch inside one setter only carries the ER_ key to LogError. The setter
          // never raises it to its caller, and the finally block always stores a value.
          m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep;
        }
        finally
        {
          // Only accept the characters base on valid_len value
          m_CAProps[(int)PNum.Source_Num].Val = value.Trim().Substring(0, valid_len).PadRight(14, ' ');
        }
      }
    }

    /// <summary>
    /// Compares the trimmed length, so surrounding whitespace never counts toward the 15-character
    /// limit.
    /// </summary>
    public bool SourceIsValid(string SourceVal)
    {
      int src_len = SourceVal.Trim().Length;
      if (src_len <= 15)
      {
        return true;
      }
      else
      {
        return false;
      }
    }

    public string CA_Insulation
    {
      get
      {
        return m_CAProps[(int)PNum.Insulation_Num].Val;
      }
      // Unrecognised input is replaced by the list's first entry, "None". For example, "xlpe" is
      // accepted, while "Foam" is stored as "None" and logged.
      set
      {
        string validVal = string.Empty;
        try
        {
          if (!InsulationIsValid(value, out validVal))
          {
            throw new SystemException("ER_InvalidInsulation," + value);
          }
        }
        catch(SystemException se)
        {
          // Blank input falls back to the default silently; only non-blank unrecognised text is
          // logged.
          if ((value.Trim() != string.Empty) && (value.Trim() != string.Empty))
          { m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep; }
        }
        finally
        {
          m_CAProps[(int)PNum.Insulation_Num].Val = validVal;
        }
      }
    }

    /// <summary>
    /// Matching is case-insensitive and ignores surrounding spaces. The same lookup pattern is
    /// repeated for every list-backed property below.
    /// </summary>
    private bool InsulationIsValid(string InsVal, out string ValidVal)
    {
      string[] insList = ET_Insulations();
      // The out value starts as the first list entry, so a failed match hands the caller that
      // entry as the default.
      ValidVal = insList[0];

      foreach (string insul in insList)
      {
        if (InsVal.Trim().ToUpper() == insul.Trim().ToUpper())
        {
          // Returns the caller's original text, not the list's spelling, so " xlpe " is stored
          // with its spaces and lower case.
          ValidVal = InsVal;
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Entry 0 doubles as the fallback value for CA_Insulation.
    /// </summary>
    private string[] ET_Insulations()
    {
      string[] insulList = new string[34];

      insulList[0] = "None";
      insulList[1] = "Paper";
      insulList[2] = "PE";
      insulList[3] = "XLPE";
      insulList[4] = "EPR";
      insulList[5] = "SBR";
      insulList[6] = "Rubber";
      insulList[7] = "Rubber 1";
      insulList[8] = "Rubber 2";
      insulList[9] = "PVC";
      insulList[10] = "NeoPrene";
      insulList[11] = "FEP";
      insulList[12] = "FEPB";
      insulList[13] = "MI";
      insulList[14] = "MTW";
      insulList[15] = "PFA";
      insulList[16] = "PFAH";
      insulList[17] = "RH";
      insulList[18] = "RHH";
      insulList[19] = "RHW";
      insulList[20] = "SA";
      insulList[21] = "SIS";
      insulList[22] = "TA";
      insulList[23] = "TBS";
      insulList[24] = "TFE";
      insulList[25] = "THHN";
      insulList[26] = "THHW";
      insulList[27] = "THW";
      insulList[28] = "THWN";
      insulList[29] = "TW";
      insulList[30] = "UF";
      insulList[31] = "USE";
      insulList[32] = "V";
      insulList[33] = "XHHW";
      
      return insulList;
    }

    public string CA_kV
    {
      get
      {
        return m_CAProps[(int)PNum.KV_Num].Val;
      }
      set
      {
        float kvVal = 0;

        try
        {
          // Only FormatException is caught here. Anything else CXmlSingle throws leaves the setter
          // before the finally block's store completes normally.
          kvVal = m_CAGU.CXmlSingle(value);
        }
        catch (FormatException)
        {
          if ((value.Trim() != string.Empty) && (value.Trim() != string.Empty))
          {
            SystemException se = new SystemException("ER_InvalidkV," + value);
            m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep;
          }
          // Unparseable or blank text becomes 0, which the finally block then stores as a below-10
          // value.
          kvVal = 0;
        }
        finally
        {
          // Values below 10 keep a decimal point: if CXmlString yields "5", ".0" is appended to
          // give "5.0". Values of 10 or more are written as whole numbers.
          if (kvVal < 10)
          {
            m_CAProps[(int)PNum.KV_Num].Val = m_CAGU.CXmlString(kvVal);
            if ( m_CAProps[(int)PNum.KV_Num].Val.IndexOf(".") < 0)
            {
              m_CAProps[(int)PNum.KV_Num].Val += ".0";
            }
          }
          else
          {
            // The "#" custom format rounds to an integer with no decimals, so 13.8 becomes "14"
            // and 69 stays "69".
            m_CAProps[(int)PNum.KV_Num].Val = kvVal.ToString("#");
          }
        }
      }
    }
    
    /// <summary>
    /// Parses with Convert.ToSingle, not CXmlSingle as the setter does, so the two can differ on
    /// the same text. Convert.ToSingle(null) returns 0, so null counts as valid.
    /// </summary>
    public bool kVIsValid(string kVVal)
    {
      try
      {
        Convert.ToSingle(kVVal);
        return true;
      }
      catch (FormatException)
      {
        return false;
      }
    }

    public string CA_VClass
    {
      get
      {
        return m_CAProps[(int)PNum.VClass_Num].Val;
      }
      set
      {
        // The out argument overwrites this initial value. A failed lookup leaves "100", the first
        // list entry, as the stored fallback.
        string validVal = "100";
        try
        {
          if (!VClassIsValid(value, out validVal))
          {
            throw new SystemException("ER_InvalidVClass," + value);
          }
        }
        catch (SystemException se)
        {
          if ((value.Trim() != string.Empty) && (value.Trim() != string.Empty))
          { m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep; }
        }
        finally
        {
          m_CAProps[(int)PNum.VClass_Num].Val = validVal;
        }
      }
    }

    private bool VClassIsValid(string VClassVal, out string ValidVal)
    {
      string[] vcList = ET_VClasses();
      ValidVal = vcList[0];

      foreach (string vc in vcList)
      {
        if (VClassVal.Trim().ToUpper() == vc.Trim().ToUpper())
        {
          ValidVal = VClassVal;
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// "100" is the fallback for unrecognised voltage classes.
    /// </summary>
    private string[] ET_VClasses()
    {
      string[] vcList = new string[3];

      vcList[0] = "100";
      vcList[1] = "133";
      vcList[2] = "173";

      return vcList;
    }

    public string CA_ConMaterial
    {
      get
      {
        return m_CAProps[(int)PNum.ConMaterial_Num].Val;
      }
      set
      {
        string validVal = string.Empty;
        try
        {
          if (!ConMaterialIsValid(value, out validVal))
          {
            throw new SystemException("ER_InvalidConMaterial," + value);
          }
        }
        catch (SystemException se)
        {
          // Unlike the other list setters, this one logs even when the input is blank.
          m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep;
        }
        finally
        {
          m_CAProps[(int)PNum.ConMaterial_Num].Val = validVal;
        }
      }
    }

    private bool ConMaterialIsValid(string ConMaterialVal, out string ValidVal)
    {
      string[] conMaterialList = ET_ConMaterials();
      ValidVal = conMaterialList[0];

      foreach (string conMaterial in conMaterialList)
      {
        if (ConMaterialVal.Trim().ToUpper() == conMaterial.Trim().ToUpper())
        {
          ValidVal = ConMaterialVal;
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// "Copper" is stored whenever the material is blank or unrecognised.
    /// </summary>
    private string[] ET_ConMaterials()
    {
      string[] conMaterialList = new string[2];

      conMaterialList[0] = "Copper";
      conMaterialList[1] = "Aluminum";

      return conMaterialList;
    }

    public string CA_NumOfCon
    {
      get
      {
        return m_CAProps[(int)PNum.NumOfCon_Num].Val;
      }
      set
      {
        string validVal = string.Empty;
        try
        {
          if (!NumOfConIsValid(value, out validVal))
          {
            throw new SystemException("ER_InvalidNumOfCon," + value);
          }
        }
        catch (SystemException se)
        {
          if ((value.Trim() != string.Empty) && (value.Trim() != string.Empty))
          { m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep; }
        }
        finally
        {
          m_CAProps[(int)PNum.NumOfCon_Num].Val = validVal;
        }
      }
    }

    private bool NumOfConIsValid(string NumOfConVal, out string ValidVal)
    {
      string[] ncList = ET_NumOfCons();
      ValidVal = ncList[0];

      foreach (string nc in ncList)
      {
        if (NumOfConVal.Trim().ToUpper() == nc.Trim().ToUpper())
        {
          ValidVal = NumOfConVal;
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// "1/C" is the fallback conductor count. Matching is textual, so "3" does not match "3/C".
    /// </summary>
    private string[] ET_NumOfCons()
    {
      string[] ncList = new string[10];

      ncList[0] = "1/C";
      ncList[1] = "2/C";
      ncList[2] = "3/C";
      ncList[3] = "4/C";
      ncList[4] = "5/C";
      ncList[5] = "6/C";
      ncList[6] = "7/C";
      ncList[7] = "8/C";
      ncList[8] = "9/C";
      ncList[9] = "10/C";

      return ncList;
    }

    public string CA_Installation
    {
      get
      {
        return m_CAProps[(int)PNum.Installation_Num].Val;
      }
      set
      {
        string validVal = string.Empty;
        try
        {
          if (!InstallationIsValid(value, out validVal))
          {
            throw new SystemException("ER_InvalidInstallation," + value);
          }
        }
        catch (SystemException se)
        {
          if ((value.Trim() != string.Empty) && (value.Trim() != string.Empty))
          { m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep; }
        }
        finally
        {
          // A blank or unknown installation is stored as "Magnetic".
          m_CAProps[(int)PNum.Installation_Num].Val = validVal;
        }
      }
    }

    private bool InstallationIsValid(string InsVal, out string ValidVal)
    {
      string[] installList = ET_Installations();
      ValidVal = installList[0];

      foreach (string installWky in installList)
      {
        if (InsVal.Trim().ToUpper() == installWky.Trim().ToUpper())
        {
          ValidVal = InsVal;
          return true;
        }
      }

      return false;
    }

    private string[] ET_Installations()
    {
      string[] installList = new string[3];

      installList[0] = "Magnetic";
      installList[1] = "Non-Mag.";
      installList[2] = "Overhead";
      
      return installList;
    }

    public string CA_Temperature
    {
      get
      {
        return m_CAProps[(int)PNum.Temperature_Num].Val;
      }
      set
      {
        int tempVal = 0;

        try
        {
          // Decimal text such as "12.5" fails to parse and is stored as "0". Numbers outside the
          // int range raise OverflowException, which this catch does not handle.
          tempVal = Convert.ToInt32(value);
        }
        catch (FormatException)
        {
          // Blank input becomes "0" without a log entry.
          if (value.Trim() != string.Empty)
          {
            SystemException se = new SystemException("ER_InvalidTemperature," + value);
            m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep;
          }
          tempVal = 0;
        }
        finally
        {
          m_CAProps[(int)PNum.Temperature_Num].Val = Convert.ToString(tempVal);
        }
      }
    }

    /// <summary>
    /// Reports only a format failure as invalid. Null converts to 0 and passes, and an out-of-range
    /// number throws instead of returning false.
    /// </summary>
    public bool TemperatureIsValid(string TemperatureVal)
    {
      try
      {
        Convert.ToInt32(TemperatureVal);
        return true;
      }
      catch (FormatException)
      {
        return false;
      }
    }

    /// <summary>
    /// Sets the unit text that CA_Row appends after Length; it does not go into m_CAProps and has
    /// no field of its own in the row.
    /// </summary>
    public string CA_OhmLengthUnit
    {
      get
      {
        return m_LengthUnit;
      }
      set
      {
        string validVal = string.Empty;
        try
        {
          if (!OhmLengthUnitIsValid(value, out validVal))
          {
            throw new SystemException("ER_InvalidOhmLengthUnit," + value);
          }
        }
        catch (SystemException se)
        {
          if ((value.Trim() != string.Empty) && (value.Trim() != string.Empty))
          { m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep; }
        }
        finally
        {
          // Unrecognised units fall back to "ft", and the caller's own spelling is kept on a
          // match.
          m_LengthUnit = validVal;
        }
      }
    }

    private bool OhmLengthUnitIsValid(string OhmLengthUnitVal, out string ValidVal)
    {
      string[] ohmLenUnitList = ET_OhmLengthUnits();
      ValidVal = ohmLenUnitList[0];

      foreach (string ohmLenUnit in ohmLenUnitList)
      {
        if (OhmLengthUnitVal.Trim().ToUpper() == ohmLenUnit.Trim().ToUpper())
        {
          ValidVal = OhmLengthUnitVal;
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Public, unlike the other lists, so callers can offer the accepted units. Entry 0 is the
    /// fallback.
    /// </summary>
    public string[] ET_OhmLengthUnits()
    {
      string[] ohmLenUnitsList = new string[4];

      ohmLenUnitsList[0] = "ft"; 
      ohmLenUnitsList[1] = "m"; 
      ohmLenUnitsList[2] = "km"; 
      ohmLenUnitsList[3] = "mi"; 

      return ohmLenUnitsList;
    }

    public string CA_Length
    {
      get
      {
        return m_CAProps[(int)PNum.Length_Num].Val;
      }
      set
      {
        int lenVal = 0;

        try
        {
          lenVal = Convert.ToInt32(value);
        }
        catch (FormatException)
        {
          if (value.Trim() != string.Empty)
          {
            SystemException se = new SystemException("ER_InvalidLength," + value);
            m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep;
          }
          lenVal = 0;
        }
        finally
        {
          // Left-padded to at least four characters, so 50 becomes "  50". Values with more digits
          // are kept in full.
          m_CAProps[(int)PNum.Length_Num].Val = Convert.ToString(lenVal).PadLeft(4, ' ');
        }
      }
    }

    public bool LengthIsValid(string LengthVal)
    {
      try
      {
        Convert.ToInt32(LengthVal);
        return true;
      }
      catch (FormatException)
      {
        return false;
      }
    }

    public string CA_Frequency
    {
      get
      {
        return m_CAProps[(int)PNum.Frequency_Num].Val;
      }
      set
      {
        int freqVal = 0;

        try
        {
          // Same integer rule as the temperature: non-integer text is stored as "0" and logged
          // unless blank.
          freqVal = Convert.ToInt32(value);
        }
        catch (FormatException)
        {
          if (value.Trim() != string.Empty)
          {
            SystemException se = new SystemException("ER_InvalidFrequency," + value);
            m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep;
          }
          freqVal = 0;
        }
        finally
        {
          m_CAProps[(int)PNum.Frequency_Num].Val = Convert.ToString(freqVal);
        }
      }
    }

    public bool FrequencyIsValid(string FrequencyVal)
    {
      try
      {
        Convert.ToInt32(FrequencyVal);
        return true;
      }
      catch (FormatException)
      {
        return false;
      }
    }

    public string CA_UnitSystem
    {
      get
      {
        return m_CAProps[(int)PNum.UnitSys_Num].Val;
      }
      set
      {
        string validVal = string.Empty;
        try
        {
          if (!UnitSystemIsValid(value, out validVal))
          {
            throw new SystemException("ER_InvalidUnitSystem," + value);
          }
        }
        catch (SystemException se)
        {
          // Blank input quietly becomes "Metric", the first list entry.
          if ((value.Trim() != string.Empty) )
          { m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep; }
        }
        finally
        {
          m_CAProps[(int)PNum.UnitSys_Num].Val = validVal;
        }
      }
    }

    private bool UnitSystemIsValid(string UnitSystemVal, out string ValidVal)
    {
      string[] unitSystemList = ET_UnitSystems();
      ValidVal = unitSystemList[0];

      foreach (string unitSystem in unitSystemList)
      {
        if (UnitSystemVal.Trim().ToUpper() == unitSystem.Trim().ToUpper())
        {
          ValidVal = UnitSystemVal;
          return true;
        }
      }

      return false;
    }

    private string[] ET_UnitSystems()
    {
      string[] unitSystemList = new string[2];

      unitSystemList[0] = "Metric";
      unitSystemList[1] = "English";

      return unitSystemList;
    }

    // Start of undefined cable access settings

    public string CA_UGTa
    {
      // UGTa is the last value joined by the delimiter in CA_Row; the four values after it are
      // joined by spaces in the same final field.
      get
      {
        return m_CAProps[(int)PNum.UGTa_Num].Val;
      }
      set
      {
        int tempVal = 0;

        try
        {
          tempVal = Convert.ToInt32(value);
        }
        catch (FormatException)
        {
          if (value.Trim() != string.Empty)
          {
            SystemException se = new SystemException("ER_InvalidUGTa," + value);
            m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep;
          }
          tempVal = 0;
        }
        finally
        {
          // Always stores a number, so after any assignment CA_Row no longer applies its default
          // of 20.
          m_CAProps[(int)PNum.UGTa_Num].Val = Convert.ToString(tempVal);
        }
      }
    }

    public bool UGTaIsValid(string UGTaVal)
    {
      try
      {
        Convert.ToInt32(UGTaVal);
        return true;
      }
      catch (FormatException)
      {
        return false;
      }
    }

    public string CA_UGTc
    {
      get
      {
        return m_CAProps[(int)PNum.UGTc_Num].Val;
      }
      set
      {
        int tempVal = 0;

        try
        {
          tempVal = Convert.ToInt32(value);
        }
        catch (FormatException)
        {
          if (value.Trim() != string.Empty)
          {
            SystemException se = new SystemException("ER_InvalidUGTc," + value);
            m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep;
          }
          tempVal = 0;
        }
        finally
        {
          // After any assignment, even one that fails, the CA_Row default of 90 no longer applies.
          m_CAProps[(int)PNum.UGTc_Num].Val = Convert.ToString(tempVal);
        }
      }
    }

    public bool UGTcIsValid(string UGTcVal)
    {
      try
      {
        Convert.ToInt32(UGTcVal);
        return true;
      }
      catch (FormatException)
      {
        return false;
      }
    }

    public string CA_UGRHO
    {
      get
      {
        return m_CAProps[(int)PNum.UGRHO_Num].Val;
      }
      set
      {
        int tempVal = 0;

        try
        {
          tempVal = Convert.ToInt32(value);
        }
        catch (FormatException)
        {
          if (value.Trim() != string.Empty)
          {
            SystemException se = new SystemException("ER_InvalidUGRHO," + value);
            m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep;
          }
          tempVal = 0;
        }
        finally
        {
          // Stored as an integer string; CA_Row supplies 90 only if this was never set.
          m_CAProps[(int)PNum.UGRHO_Num].Val = Convert.ToString(tempVal);
        }
      }
    }

    public bool UGRHOIsValid(string UGRHOVal)
    {
      try
      {
        Convert.ToInt32(UGRHOVal);
        return true;
      }
      catch (FormatException)
      {
        return false;
      }
    }

    public string CA_AGTa
    {
      get
      {
        return m_CAProps[(int)PNum.AGTa_Num].Val;
      }
      set
      {
        int tempVal = 0;

        try
        {
          tempVal = Convert.ToInt32(value);
        }
        catch (FormatException)
        {
          if (value.Trim() != string.Empty)
          {
            SystemException se = new SystemException("ER_InvalidAGTa," + value);
            m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep;
          }
          tempVal = 0;
        }
        finally
        {
          // CA_Row's default of 40 applies only while this value is still empty.
          m_CAProps[(int)PNum.AGTa_Num].Val = Convert.ToString(tempVal);
        }
      }
    }

    public bool AGTaIsValid(string AGTaVal)
    {
      try
      {
        Convert.ToInt32(AGTaVal);
        return true;
      }
      catch (FormatException)
      {
        return false;
      }
    }

    public string CA_AGTc
    {
      get
      {
        return m_CAProps[(int)PNum.AGTc_Num].Val;
      }
      set
      {
        int tempVal = 0;

        try
        {
          tempVal = Convert.ToInt32(value);
        }
        catch (FormatException)
        {
          if (value.Trim() != string.Empty)
          {
            SystemException se = new SystemException("ER_InvalidAGTc," + value);
            m_MsgList += m_CAGU.LogError(m_CARM, se) + mk_Sep;
          }
          tempVal = 0;
        }
        finally
        {
          // The last tail value; GetCableAccessXML reads it from the fifth space-separated entry
          // of the final field.
          m_CAProps[(int)PNum.AGTc_Num].Val = Convert.ToString(tempVal);
        }
      }
    }

    /// <summary>
    /// Uses the same int parse as the setter, so false here means the setter would store "0".
    /// </summary>
    public bool AGTcIsValid(string AGTcVal)
    {
      try
      {
        Convert.ToInt32(AGTcVal);
        return true;
      }
      catch (FormatException)
      {
        return false;
      }
    }

    #endregion

  }
}
