/*
 * Holds one rule row of a SQL Server Compact table in memory and tracks which of its fields have
 * been edited since it was loaded. The property setters check lengths against the column sizes in
 * BuildCreateCommandText and record each real change as bits in two masks: a modified mask and a
 * needs-verification mask. Each change also stamps the current manager's user name and time. The
 * static builders produce CREATE, INSERT and UPDATE text whose @m parameter names match the
 * parameters from GetParameters, and the reader constructor loads a row back by the same RuleField
 * column names. LordelinRules and RuleEnum wrap a list of rules for enumeration and sorting by
 * name, and ExtraColumns is the list that round-trips through XML in the ViewerData column.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace BrivoLor
{

  public class LordelinRule : ICloneable, IComparable
  {

    /// <summary>
    /// Bit values that are ORed into m_alteredData and m_needToBeVerified; a field's bit is set
    /// when its setter sees a real change.
    /// </summary>
    private enum FieldAltered
    {
      KGUID = 0x01,
      Name = 0x02,
      Locked = 0x08,
      Reference = 0x10,
      Description = 0x20,
      RuleData = 0x40,
      NeedToBeVerified = 0x080,
      AlteredBy = 0x100,
      AlteredTime = 0x200,
      CheckedBy = 0x4000,
      CheckedTime = 0x8000,
      LockedBy = 0x1000,
      LockedTime = 0x2000,
      Purge = 0x4000,
      ViewerData = 0x8000
    }

    #region Properties

    /// <summary>
    /// True once any setter or copy has set a bit in m_alteredData; the reader constructor clears
    /// the mask, so a freshly loaded row reports false.
    /// </summary>
    public bool IsModified() { return ((m_alteredData != 0) ? true : false); }
    /// <summary>
    /// Tests one field's bit in the verification mask; only these five RuleField values are mapped,
    /// and any other field answers false.
    /// </summary>
    public bool IsNeedToBeVerified(RuleField id)
    {
      switch (id)
      {
        case RuleField.Name: return ((m_needToBeVerified & Convert.ToUInt32(FieldAltered.Name)) == Convert.ToUInt32(FieldAltered.Name));
        case RuleField.Locked: return ((m_needToBeVerified & Convert.ToUInt32(FieldAltered.Locked)) == Convert.ToUInt32(FieldAltered.Locked));
        case RuleField.Reference: return ((m_needToBeVerified & Convert.ToUInt32(FieldAltered.Reference)) == Convert.ToUInt32(FieldAltered.Reference));
        case RuleField.Description: return ((m_needToBeVerified & Convert.ToUInt32(FieldAltered.Description)) == Convert.ToUInt32(FieldAltered.Description));
        // ViewerData changes are recorded under the 0x8000 bit named CheckedTime, and this case
        // tests that same bit.
        case RuleField.ViewerData: return ((m_needToBeVerified & Convert.ToUInt32(FieldAltered.CheckedTime)) == Convert.ToUInt32(FieldAltered.CheckedTime));
        default: return false;     // should never happen
      }
    }

    public TableNames RulebookID { get { return m_ruleID; } }
    public string KGUID { get { return m_kGUID; } set { m_kGUID = value; } }
    public string Name 
    { 
      get { return m_name; } 
      // Null or empty names are ignored silently, a name over 255 characters throws, and an
      // identical name (case-sensitive compare) changes nothing.
      set 
      {
        if ( String.IsNullOrEmpty(value))
          return;
        if (value.Length<=255)
        {
          if (String.Compare(m_name, value, false) != 0)
          {
            // Going through the NeedToBeVerified property also sets its own bit in m_alteredData;
            // setting AlteredBy stamps AlteredTime as a side effect.
            NeedToBeVerified |= Convert.ToUInt32(FieldAltered.Name) ;
            m_alteredData |= Convert.ToUInt32(FieldAltered.Name);
            if (RuleManager.ThisRulebookManager != null)
              AlteredBy = RuleManager.ThisRulebookManager.UserName;

            m_name = value;
          }
        }
        else
        {
          throw new IndexOutOfRangeException("Name has to be less than 256 chars");
        }
      } 
    }

    public int Locked { 
      get { return m_rLocked; } 
      // Any nonzero value is stored as 1, so for example setting 5 when already locked counts as
      // no change and leaves the flags alone.
      set 
      {
        bool ch = false;
        if (value == 0)
        {
          ch = m_rLocked != 0;
          m_rLocked= 0;
        }
        else
        {
          ch = m_rLocked != 1;
          m_rLocked = 1;
        }
        if (ch)
        {
          NeedToBeVerified |= Convert.ToUInt32(FieldAltered.Locked) ;
          m_alteredData |= Convert.ToUInt32(FieldAltered.Locked);
          if (RuleManager.ThisRulebookManager != null)
            AlteredBy = RuleManager.ThisRulebookManager.UserName;
          // Only a change to locked records the locker, which also stamps LockedTime; unlocking
          // leaves LockedBy and LockedTime as they were.
          if ((m_rLocked == 1) && RuleManager.ThisRulebookManager != null)
            LockedBy = RuleManager.ThisRulebookManager.UserName;
        }
      } 
    }

    public string Reference
    {
      get { return m_reference; } 
      set
      {
        bool ch = false;
        if (value == null)
          ch =  m_reference != null;
        else if (value.Length <= 100)
          ch =  String.Compare(m_reference, value, false) != 0;
        else
        {
          throw new IndexOutOfRangeException("Reference has to be less than 101 chars");
        }
        if (ch)
        {
          NeedToBeVerified |= Convert.ToUInt32(FieldAltered.Reference);
          m_alteredData |= Convert.ToUInt32(FieldAltered.Reference);
          if (RuleManager.ThisRulebookManager != null)
            AlteredBy = RuleManager.ThisRulebookManager.UserName;
          m_reference = value;
        }
      }
    }

    public string Description
    {
      get { return m_description;  } 
      set
      {
        bool ch = false;
        if (value == null)
          ch = m_description != null;
        else if (value.Length <= 255)
          ch = String.Compare(m_description, value, false) != 0;
        else
        {
          throw new IndexOutOfRangeException("Description has to be less than 256 chars");
        }

        if (ch)
        {
          NeedToBeVerified |= Convert.ToUInt32(FieldAltered.Description);
          m_alteredData |= Convert.ToUInt32(FieldAltered.Description);
          if (RuleManager.ThisRulebookManager != null)
            AlteredBy = RuleManager.ThisRulebookManager.UserName;
          m_description = value;
        }
      }
    }


    /// <summary>
    /// Turns the stored XML text into an ExtraColumns list; null or empty input gives null, and any
    /// parse or deserialization failure is swallowed and also gives null.
    /// </summary>
    public ExtraColumns ExtractViewerData(String ViewerData)
    {
      ExtraColumns columns = null;

      if (ViewerData != null && ViewerData.Length > 0)
      {
        XmlSerializer mySerializer = new XmlSerializer(typeof(ExtraColumns));
        try
        {
          StringReader reader = new StringReader(ViewerData);
          XmlReaderSettings settings = new XmlReaderSettings();
          // DTD processing is prohibited and no resolver is set, so input that carries a DOCTYPE
          // fails and ends in the null result.
          settings.DtdProcessing = DtdProcessing.Prohibit;
          settings.XmlResolver = null;
          using (XmlReader xmlReader = XmlReader.Create(reader, settings))
            columns = (ExtraColumns)mySerializer.Deserialize(xmlReader);
          reader.Close();
        }
        catch (Exception e)
        {
          String s = e.Message;
          columns = null;
        }
      }
      return columns;
    }

    /// <summary>
    /// Serializes the columns to XML text; a null or empty list gives null rather than an empty
    /// document, which GetParameters then writes as DBNull.
    /// </summary>
    public string CreateViewerDataXML(ExtraColumns columns)
    {
      string data = null;
      if (columns != null && columns.Count > 0)
      {
        XmlSerializer mySerializer = new XmlSerializer(typeof(ExtraColumns));
        try
        {
          StringWriter writer = new StringWriter();
          mySerializer.Serialize(writer, columns);
          data = writer.ToString();
          writer.Close();
        }
        catch (Exception e)
        {
          String s = e.Message;
          data = null;
        }
      }
      return data;
    }

    public string ViewerData
    {
      get { return m_viewerData; }
      set
      {
        // No length limit here because the column is ntext; any differing string, or null over a
        // set value, counts as a change.
        bool ch = false;
        if (value == null)
          ch = m_viewerData != null;
        else
          ch = (String.Compare(m_viewerData, value, false) != 0);

        if (ch)
          {
            NeedToBeVerified |= Convert.ToUInt32(FieldAltered.CheckedTime);
            m_alteredData |= Convert.ToUInt32(FieldAltered.CheckedTime);
            if (RuleManager.ThisRulebookManager != null)
              AlteredBy = RuleManager.ThisRulebookManager.UserName;
            m_viewerData = value;
          }
        }
    }

    /// <summary>
    /// Setting this records no change; the list reaches the database only because GetParameters
    /// rebuilds m_viewerData from it.
    /// </summary>
    public ExtraColumns ViewerColumns
    {
      get { return m_viewerColumns; }
      set { m_viewerColumns = value; }
    }


    public string RuleData
    {
      get { return m_ruleData; } 
      set
      {
        bool ch = false;
        if (value == null)
          ch = m_ruleData != null;
        else
          ch = (String.Compare(m_ruleData, value, false) != 0);

        if (ch)
        {
          // When the current user is a checker the new text is stored without setting any bits or
          // stamping AlteredBy.
          if (RuleManager.ThisRulebookManager.UserLevel != AccLevel.USER_CHECKER)
          {
            NeedToBeVerified |= Convert.ToUInt32(FieldAltered.RuleData);
            m_alteredData |= Convert.ToUInt32(FieldAltered.RuleData);
            if (RuleManager.ThisRulebookManager != null)
              AlteredBy = RuleManager.ThisRulebookManager.UserName;
          }
          m_ruleData = value;
        }
      }
    }

    /// <summary>
    /// Setter replaces the whole mask; callers add a bit by reading and ORing, and every assignment
    /// marks the mask itself as altered.
    /// </summary>
    public uint NeedToBeVerified { get { return m_needToBeVerified; }
      set {
        m_alteredData |= Convert.ToUInt32(FieldAltered.NeedToBeVerified );
        m_needToBeVerified = value; } }
    public int Purge { get { return m_bPurge; } }
    

    public string AlteredBy
    {
      get { return m_alteredBy; } 
      // Any non-null name up to 20 characters counts as a change even if equal, so repeated calls
      // keep refreshing AlteredTime.
      set
      {
        bool ch = false;
        if (value == null)
          ch = m_alteredBy != null;
        else if (value.Length <= 20)
          ch = true;
        else
        {
          throw new IndexOutOfRangeException("AlteredBy has to be less than 21 chars");
        }

        if (ch)
        {
          m_alteredData |= Convert.ToUInt32(FieldAltered.AlteredBy);
          m_alteredBy = value;
          // Must follow the assignment above, since the AlteredTime setter does nothing while the
          // name is null or empty; setting null therefore leaves the old time.
          AlteredTime = DateTime.Now;
        }
      }
    }

    public DateTime AlteredTime
    {
      get {return m_alteredTime; }
      set
      {
        // Ignored until an editor name exists, so AlteredBy has to be set before the time can be.
        if (String.IsNullOrEmpty(m_alteredBy))
          return;
        m_alteredData |= Convert.ToUInt32(FieldAltered.AlteredTime);
        m_alteredTime = value;
      }
    }

    public string CheckedBy
    {
      get { return m_checkedBy; } 
      // Same rule as AlteredBy: a name up to 20 characters always counts as a change and refreshes
      // CheckedTime.
      set
      {
        bool ch = false;
        if (value == null)
          ch = m_checkedBy != null;
        else if (value.Length <= 20)
          ch = true;
        else
        {
          throw new IndexOutOfRangeException("CheckedBy has to be less than 21 chars");
        }
        if (ch)
        {
          m_alteredData |= Convert.ToUInt32(FieldAltered.CheckedBy);
          m_checkedBy = value;
          CheckedTime = DateTime.Now;
        }
      }
    }

    public DateTime CheckedTime
    {
      get { return m_checkedTime; }
      set
      {
        // Ignored while there is no checker name.
        if (String.IsNullOrEmpty(m_checkedBy))
          return;
        m_alteredData |= Convert.ToUInt32(FieldAltered.CheckedTime);
        m_checkedTime = value;
      }
    }

    public string LockedBy
    {
      get {return m_lockedBy; }
      set
      {
        bool ch = false;
        if (value == null)
          ch = m_lockedBy != null;
        else if (value.Length <= 20)
          ch = true;
        else
        {
          throw new IndexOutOfRangeException("LockedBy has to be less than 21 chars");
        }
        if (ch)
        {
          m_alteredData |= Convert.ToUInt32(FieldAltered.LockedBy);
          m_lockedBy = value;
          LockedTime = DateTime.Now;
        }
      }
    }
    public DateTime LockedTime
    {
      get {return m_lockedTime; }
      set
      {
        // Ignored while there is no locker name.
        if (String.IsNullOrEmpty(m_lockedBy))
          return;
        m_alteredData |= Convert.ToUInt32(FieldAltered.LockedTime);
        m_lockedTime = value;
      }
    }

    #endregion
    #region Data...

    private TableNames              m_ruleID;

    private string                  m_kGUID;
    private string                  m_name;
    /// <summary>
    /// Holds 0 or 1 once set through Locked; the reader constructor stores whatever integer the
    /// column holds.
    /// </summary>
    private int                     m_rLocked;
    private string                  m_reference;
    private string                  m_description;
    private string                  m_viewerData;
    private ExtraColumns            m_viewerColumns;
    private string                  m_ruleData;
    /// <summary>
    /// Bits from FieldAltered for fields a checker still has to verify; persisted as an int column.
    /// </summary>
    private uint                    m_needToBeVerified;
    /// <summary>
    /// Bits for fields changed since loading; never persisted, and only IsModified reads it.
    /// </summary>
    private uint                    m_alteredData;
    private int                     m_bPurge;

    private string                  m_alteredBy;
    /// <summary>
    /// The three time fields start at the same 1900-01-01 value that BuildCreateCommandText uses as
    /// the column default.
    /// </summary>
    private DateTime                m_alteredTime = DateTime.Parse("1900-01-01 00:00:00");
    private string                  m_checkedBy;
    private DateTime                m_checkedTime = DateTime.Parse("1900-01-01 00:00:00");
    private string                  m_lockedBy;
    private DateTime                m_lockedTime= DateTime.Parse("1900-01-01 00:00:00");

    #endregion

    #region Constructors

    /// <summary>
    /// Sets only a fresh GUID; all other fields keep their defaults.
    /// </summary>
    private LordelinRule()
    {
      // create a GUID 
      m_kGUID = Guid.NewGuid().ToString();
    }

    // copy
    private LordelinRule(LordelinRule other)
    {
      m_ruleID = other.m_ruleID;
      m_kGUID = Guid.NewGuid().ToString();
      m_name = other.Name;
      m_rLocked = other.Locked;
      m_reference = other.Reference;
      m_description = other.Description;
      m_viewerData = other.m_viewerData;
      m_viewerColumns = other.m_viewerColumns;
      m_ruleData = other.RuleData;
      m_needToBeVerified = other.NeedToBeVerified;
      m_alteredData = other.m_alteredData;
      m_alteredBy = other.AlteredBy;
      m_alteredTime = other.AlteredTime;
      m_checkedBy = other.CheckedBy;
      m_checkedTime = other.CheckedTime;
      m_lockedBy = other.LockedBy;
      m_lockedTime = other.LockedTime;
      m_bPurge = other.m_bPurge;
    }

    // copy
    internal LordelinRule(string gkey, LordelinRule other)
    {
      m_ruleID = other.m_ruleID;
      m_kGUID = gkey;
      m_name = other.Name;
      m_rLocked = other.Locked;
      m_reference = other.Reference;
      m_description = other.Description;
      m_viewerData = other.m_viewerData;
      m_viewerColumns = other.m_viewerColumns;
      m_ruleData = other.RuleData;
      m_needToBeVerified = other.NeedToBeVerified;
      m_alteredData = other.m_alteredData;
      m_alteredBy = other.AlteredBy;
      m_alteredTime = other.AlteredTime;
      m_checkedBy = other.CheckedBy;
      m_checkedTime = other.CheckedTime;
      m_lockedBy = other.LockedBy;
      m_lockedTime = other.LockedTime;
      m_bPurge = other.m_bPurge;
    }

    /// <summary>
    /// Sets only the key and name; RulebookID stays at the default TableNames value and both masks
    /// stay 0.
    /// </summary>
    public LordelinRule(string guid, string name)
    {
      m_kGUID = guid;
      m_name = name;
    }

    /// <summary>
    /// Marks every bit but the top one as needing verification, so a new rule shows as unchecked;
    /// m_alteredData is left at 0.
    /// </summary>
    public LordelinRule(TableNames id, string name, string reference, string description, string userName)
    {
      m_ruleID = id;
      m_kGUID = Guid.NewGuid().ToString();
      m_name = name;
      m_reference = reference;
      m_description = description;

      m_alteredBy = userName;
      m_alteredTime = DateTime.Now;
      m_needToBeVerified = 0x7fffffff;
    }

    // Construct from data reader
    public LordelinRule(TableNames id, SqlCeDataReader reader, out bool ret)
    {
      ret = true;
      try
      {
        int index = 0;
        DateTime time = DateTime.Now;

        index = reader.GetOrdinal(RuleField.KGUID.ToString());
        m_kGUID = reader.GetString(index);

        index = reader.GetOrdinal(RuleField.Name.ToString());
        m_name = reader.GetString(index);

        index = reader.GetOrdinal(RuleField.Locked.ToString());
        m_rLocked = reader.GetInt32(index);

        index = reader.GetOrdinal(RuleField.Reference.ToString());
        if (reader.IsDBNull(index))
          m_reference = null;
        else
          m_reference = reader.GetString(index);

        index = reader.GetOrdinal(RuleField.Description.ToString());
        if (reader.IsDBNull(index))
          m_description = null;
        else
          m_description = reader.GetString(index);

        index = reader.GetOrdinal(RuleField.ViewerData.ToString());
        if (reader.IsDBNull(index))
          m_viewerData = null;
        else
          m_viewerData = reader.GetString(index);

        // Rebuilds the column list from the XML text just read; bad XML gives a null list rather
        // than failing the load.
        m_viewerColumns = ExtractViewerData(m_viewerData);

        index = reader.GetOrdinal(RuleField.RuleData.ToString());
        if (reader.IsDBNull(index))
          m_ruleData = null;
        else
          m_ruleData = reader.GetString(index);

        index = reader.GetOrdinal(RuleField.NeedToBeVerified.ToString());
        // The int column is cast to uint, so a stored value such as 0x7fffffff reads back
        // unchanged.
        m_needToBeVerified = (uint)reader.GetInt32(index);

        index = reader.GetOrdinal(RuleField.Purge.ToString());
        m_bPurge = reader.GetInt32(index);


        index = reader.GetOrdinal(RuleField.AlteredBy.ToString());
        if (reader.IsDBNull(index))
          m_alteredBy = null;
        else
          m_alteredBy = reader.GetString(index);

        index = reader.GetOrdinal(RuleField.AlteredTime.ToString());
        time = reader.GetDateTime(index);
        m_alteredTime = time;


        index = reader.GetOrdinal(RuleField.CheckedBy.ToString());
        if (reader.IsDBNull(index))
          m_checkedBy = null;
        else
          m_checkedBy = reader.GetString(index);

        index = reader.GetOrdinal(RuleField.CheckedTime.ToString());
        time = reader.GetDateTime(index);
        m_checkedTime = time;


        index = reader.GetOrdinal(RuleField.LockedBy.ToString());
        if (reader.IsDBNull(index))
          m_lockedBy = null;
        else
          m_lockedBy = reader.GetString(index);

        index = reader.GetOrdinal(RuleField.LockedTime.ToString());
        time = reader.GetDateTime(index);
        m_lockedTime = time;

        // Clearing the mask last makes the loaded rule count as unmodified, and RulebookID is set
        // only when every read succeeded.
        m_alteredData = 0;
        m_ruleID = id;
      }
      catch (Exception) 
      { ret = false; }
    }

    #endregion
    #region Methods

    // copy name
    public LordelinRule Copy(string name, string userName)
    {
      LordelinRule other = new LordelinRule(this );
      other.m_name = name;
      // AlteredBy goes through the setter so AlteredTime is stamped; the mask it sets is then
      // overwritten below.
      other.AlteredBy = userName;
      other.m_checkedBy = null;
      other.m_lockedBy = null;
      other.m_rLocked = 0;
      other.m_needToBeVerified = 0x7fffffff;
      // All bits but the top one are marked as changed and needing verification.
      other.m_alteredData = 0x7fffffff;
      other.m_bPurge  = 0;
      // The copy is passed to the helper registered for its rulebook before it is returned.
      ILordelinRuleActionHelper pHelper = RuleManager.GetHelper(other.RulebookID);
      pHelper.ResetNeedsToBeVerified(other);
      return other;
    }

    // copy
    public void Copy(LordelinRule Other)
    {
      m_kGUID = Other.m_kGUID;
      m_name = Other.m_name;
      m_alteredBy = Other.m_alteredBy;
      m_alteredTime = Other.m_alteredTime;
      m_checkedBy = Other.m_checkedBy;
      m_checkedTime = Other.m_checkedTime;
      m_lockedBy = Other.m_lockedBy;
      m_lockedTime = Other.m_lockedTime;
      m_rLocked = Other.m_rLocked;
      m_needToBeVerified = Other.m_needToBeVerified;
      m_alteredData = Other.m_alteredData;
      m_bPurge = Other.m_bPurge;
      m_description = Other.m_description;
      m_reference = Other.m_reference;
      m_viewerData = Other.m_viewerData;
      m_viewerColumns = Other.m_viewerColumns;
      m_ruleData = Other.m_ruleData;
    }

    /// <summary>
    /// Packs the fields a checker sees; CheckedFlag is true when any verification bit is still set.
    /// </summary>
    public RuleCheckerInfo CheckerInfo()
    { 
      RuleCheckerInfo info = new RuleCheckerInfo();
      info.Name = Name;
      info.AlteredBy = AlteredBy;
      info.AlteredTime = AlteredTime;
      info.CheckedBy = CheckedBy;
      info.CheckedTime = CheckedTime;
      info.CheckedFlag = (NeedToBeVerified != 0);
      return info;
    }

    private static string FieldArg(RuleField id)
    {
      return String.Format("@m{0}", id);
    }

    // creates a table
    internal static string BuildCreateCommandText(string tbl)
    {
      StringBuilder command = new StringBuilder();
      command.AppendFormat("CREATE TABLE [{0}] (", tbl);
      command.AppendFormat("[{0}] [nchar](36) NOT NULL, ", RuleField.KGUID);
      command.AppendFormat("[{0}] [nvarchar](255) NOT NULL, ", RuleField.Name);
      command.AppendFormat("[{0}] [int] NOT NULL DEFAULT 0, ", RuleField.Locked);
      command.AppendFormat("[{0}] [nvarchar](100) NULL, ", RuleField.Reference);
      command.AppendFormat("[{0}] [nvarchar](255) NULL, ", RuleField.Description);
      command.AppendFormat("[{0}] [ntext] NULL, ", RuleField.ViewerData);
      command.AppendFormat("[{0}] [ntext] NULL, ", RuleField.RuleData);
      command.AppendFormat("[{0}] [int] NOT NULL DEFAULT 0, ", RuleField.NeedToBeVerified);
      command.AppendFormat("[{0}] [nvarchar](20) NULL, ", RuleField.AlteredBy);
      command.AppendFormat("[{0}] [datetime] NOT NULL DEFAULT '1900-01-01 00:00:00', ", RuleField.AlteredTime);
      command.AppendFormat("[{0}] [nvarchar](20) NULL, ", RuleField.CheckedBy);
      command.AppendFormat("[{0}] [datetime] NOT NULL DEFAULT '1900-01-01 00:00:00', ", RuleField.CheckedTime);
      command.AppendFormat("[{0}] [nvarchar](20) NULL, ", RuleField.LockedBy);
      command.AppendFormat("[{0}] [datetime] NOT NULL DEFAULT '1900-01-01 00:00:00', ", RuleField.LockedTime);
      command.AppendFormat("[{0}] [int] NOT NULL DEFAULT 0, ", RuleField.Purge);
      command.AppendFormat("CONSTRAINT [{0}_key] PRIMARY KEY ( [{1}] ))", tbl, RuleField.KGUID);

      string result = command.ToString();
      return result;
    }

    // insert it
    internal static string BuildInsertCommandText(TableNames tbl)
    {
      StringBuilder command = new StringBuilder();
      command.AppendFormat("INSERT INTO [{0}] (", tbl);
      foreach (RuleField id in Enum.GetValues(typeof(RuleField)))
        command.AppendFormat("{0},", id);
      // With two fields this turns "INSERT INTO [T] (KGUID,Name," into "INSERT INTO [T]
      // (KGUID,Name)", then the VALUES list ends as "(@mKGUID,@mName)".
      command[command.Length-1] = ')';
      command.AppendFormat(" VALUES (");
      foreach (RuleField id in Enum.GetValues(typeof(RuleField)))
        command.AppendFormat("{0},", FieldArg(id));
      command[command.Length-1] = ')';

      string result = command.ToString();
      return result;
    }

    // update it
    internal static string BuildUpdateCommandText(TableNames tbl)
    {
      StringBuilder command = new StringBuilder();
      command.AppendFormat("UPDATE [{0}] SET ", tbl);
      foreach (RuleField id in Enum.GetValues(typeof(RuleField)))
      {
        if (id != RuleField.KGUID)
          command.AppendFormat("[{0}]={1},", id, FieldArg(id));
      }
      // Replaces the last comma with a space so the text reads, e.g., "...[Purge]=@mPurge WHERE
      // [KGUID]=@mKGUID".
      command[command.Length-1] = ' ';
      command.AppendFormat("WHERE [{0}]={1}", RuleField.KGUID, FieldArg(RuleField.KGUID));

      string result = command.ToString();
      return result;
    }

    // obtain parameters from data
    internal System.Collections.Generic.List<System.Data.SqlServerCe.SqlCeParameter >GetParameters()
    {
      System.Collections.Generic.List<System.Data.SqlServerCe.SqlCeParameter> ret = new List<System.Data.SqlServerCe.SqlCeParameter>();

      // same order as definition of RuleField enum
      SqlCeParameter prm_kguid = new SqlCeParameter(FieldArg(RuleField.KGUID), System.Data.SqlDbType.NChar, 36);
      prm_kguid.Value = KGUID;
      ret.Add(prm_kguid);

      SqlCeParameter prm_name = new SqlCeParameter(FieldArg(RuleField.Name), System.Data.SqlDbType.NVarChar, 255);
      prm_name.Value = Name;
      ret.Add(prm_name);

      SqlCeParameter prm_locked = new SqlCeParameter(FieldArg(RuleField.Locked), System.Data.SqlDbType.Int);
      prm_locked.Value = Locked;
      ret.Add(prm_locked);

      SqlCeParameter prm_reference = new SqlCeParameter(FieldArg(RuleField.Reference), System.Data.SqlDbType.NVarChar, 255);
      prm_reference.IsNullable = true;
      if (Reference == null)
        prm_reference.Value = DBNull.Value;
      else
        prm_reference.Value = Reference;
      ret.Add(prm_reference);

      SqlCeParameter prm_description = new SqlCeParameter(FieldArg(RuleField.Description), System.Data.SqlDbType.NVarChar, 255);
      prm_description.IsNullable = true;
      if (Description == null)
         prm_description.Value = DBNull.Value;
      else 
        prm_description.Value = Description;
      ret.Add(prm_description);

      // Regenerates the stored XML from ViewerColumns by writing the field directly, so no change
      // bits are set; a null or empty list clears it to null.
      m_viewerData = CreateViewerDataXML(ViewerColumns);
      SqlCeParameter prm_viewerdata = new SqlCeParameter(FieldArg(RuleField.ViewerData), System.Data.SqlDbType.NText);
      prm_viewerdata.IsNullable = true;
      if (ViewerData == null)
        prm_viewerdata.Value = DBNull.Value;
      else
        prm_viewerdata.Value = ViewerData;
      ret.Add(prm_viewerdata);

      SqlCeParameter prm_ruledata = new SqlCeParameter(FieldArg(RuleField.RuleData), System.Data.SqlDbType.NText );
      prm_ruledata.IsNullable = true;
      if (RuleData == null)
        prm_ruledata.Value = DBNull.Value;
      else
        prm_ruledata.Value = RuleData;
      ret.Add(prm_ruledata);

      SqlCeParameter prm_needtobeverified = new SqlCeParameter(FieldArg(RuleField.NeedToBeVerified), System.Data.SqlDbType.Int);
      // The uint mask goes into an Int parameter; the 0x7fffffff value used elsewhere fits in that
      // range.
      prm_needtobeverified.Value = NeedToBeVerified;
      ret.Add(prm_needtobeverified);

      SqlCeParameter prm_alteredby = new SqlCeParameter(FieldArg(RuleField.AlteredBy), System.Data.SqlDbType.NVarChar, 20);
      prm_alteredby.IsNullable = true;
      if (AlteredBy == null)
        prm_alteredby.Value = DBNull.Value;
      else
        prm_alteredby.Value = AlteredBy;
      ret.Add(prm_alteredby);

      SqlCeParameter prm_alteredtime = new SqlCeParameter(FieldArg(RuleField.AlteredTime), System.Data.SqlDbType.DateTime );
      prm_alteredtime.Value = AlteredTime;
      ret.Add(prm_alteredtime);

      SqlCeParameter prm_checkedby = new SqlCeParameter(FieldArg(RuleField.CheckedBy), System.Data.SqlDbType.NVarChar, 20);
      prm_checkedby.IsNullable = true;
      if (CheckedBy == null)
        prm_checkedby.Value = DBNull.Value;
      else
        prm_checkedby.Value = CheckedBy;
      ret.Add(prm_checkedby);

      SqlCeParameter prm_checkedtime = new SqlCeParameter(FieldArg(RuleField.CheckedTime), System.Data.SqlDbType.DateTime);
      prm_checkedtime.Value = CheckedTime;
      ret.Add(prm_checkedtime);

      SqlCeParameter prm_lockedby = new SqlCeParameter(FieldArg(RuleField.LockedBy), System.Data.SqlDbType.NVarChar, 20);
      prm_lockedby.IsNullable = true;
      if (LockedBy == null)
        prm_lockedby.Value = DBNull.Value;
      else
        prm_lockedby.Value = LockedBy;
      ret.Add(prm_lockedby);

      SqlCeParameter prm_lockedtime = new SqlCeParameter(FieldArg(RuleField.LockedTime), System.Data.SqlDbType.DateTime);
      prm_lockedtime.Value = LockedTime;
      ret.Add(prm_lockedtime);

      SqlCeParameter prm_purge = new SqlCeParameter(FieldArg(RuleField.Purge ), System.Data.SqlDbType.Int);
      prm_purge.Value = Purge;
      ret.Add(prm_purge);

      return ret;
    }

    /// <summary>
    /// The copy constructor gives a new key, which is then replaced with this rule's key so the
    /// clone stands for the same row.
    /// </summary>
    public object Clone()
    {
      LordelinRule clone = new LordelinRule(this);
      clone.m_kGUID = KGUID;
      return clone;
    }

    /// <summary>
    /// Orders rules by name with a case-sensitive culture compare; anything that is not a
    /// LordelinRule, including null, sorts before this rule.
    /// </summary>
    public int CompareTo(object obj)
    {
      int ret = 1;
      LordelinRule item = obj as LordelinRule;
      if (item != null)
      {
        ret = this.Name.CompareTo(item.Name);
      }
      return ret;
    }

    #endregion
  }

  /// <summary>
  /// Walks the wrapped list by index from -1; MoveNext advances first, so Current is valid only
  /// after a true result.
  /// </summary>
  public class RuleEnum : System.Collections.IEnumerator
  {
      private System.Collections.Generic.List<LordelinRule> rules;
      private int position = -1;


      internal RuleEnum(System.Collections.Generic.List<LordelinRule> r)
      {
          rules = r;
      }

      public object Current
      {
          get
          {
            try
            {
              return rules[position];
            }
            catch (IndexOutOfRangeException)
            {
              throw new InvalidOperationException();
            }
          }
      }

      public bool MoveNext()
      {
          position++;
          // Returns false once the index reaches Count, e.g. after the third call on a two-item
          // list.
          return (position < rules.Count);
      }

      public void Reset()
      { position = -1; }
  }

  /// <summary>
  /// Thin wrapper over a list of rules that exposes only adding, clearing, membership, counting,
  /// enumeration and name sorting.
  /// </summary>
  public class LordelinRules : System.Collections.IEnumerable, ICloneable
  {

    #region Private Properties...
    private System.Collections.Generic.List<LordelinRule> rules = new System.Collections.Generic.List<LordelinRule>();
    #endregion

    #region Constructors
    /// <summary>
    /// Keeps the given list itself rather than copying its items.
    /// </summary>
    internal LordelinRules(System.Collections.Generic.List<LordelinRule> rs)
    {
      rules = rs;
    }
    public LordelinRules()
    {
    }
    #endregion
    #region Methods

    public int Count { get { return rules.Count; } }

    public void Add(LordelinRule item)
    {
      rules.Add(item);
    }

    public void Clear()
    {
      rules.Clear();
    }

    public bool Contains(LordelinRule item)
    {
      return rules.Contains(item);
    }

    public System.Collections.IEnumerator GetEnumerator()
    {
      return new RuleEnum(rules);
    }

    /// <summary>
    /// The clone wraps the same list instance, so adding, clearing or sorting through either object
    /// changes both.
    /// </summary>
    public object Clone()
    {
      LordelinRules clones = new LordelinRules( rules );
      return clones;
    }

    internal void Sort()
    {
      // Uses LordelinRule.CompareTo, so rules end up in name order.
      rules.Sort();
    }
    #endregion
  }


  /// <summary>
  /// The list that ExtractViewerData and CreateViewerDataXML convert to and from the XML text held
  /// in ViewerData.
  /// </summary>
  [Serializable]
  public class ExtraColumns : System.Collections.Generic.List<RuleColumn>
  {
    public ExtraColumns()
      : base()
    {
    }
    
    
    /// <summary>
    /// Returns the list itself, so this property exposes the same items under the element names
    /// given by its attributes.
    /// </summary>
    [System.Xml.Serialization.XmlArrayItem("RuleColumn", typeof(RuleColumn))]
    [System.Xml.Serialization.XmlArray("XMLList")]
    public System.Collections.Generic.List<RuleColumn> XMLList
    {
      get { return this; }
    }
  }

}
