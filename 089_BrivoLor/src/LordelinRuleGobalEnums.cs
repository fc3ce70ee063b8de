using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

namespace BrivoLor
{
  /// <summary>
  /// Voltage rule bits for setting ANSI and condition used in SS splicing
  /// </summary>
  [SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags")]
  [System.Reflection.Obfuscation(Exclude = true)]
  [Serializable]
  public enum VoltageRuleBits
  {
    /// <summary>
    /// Voltage Ansi
    /// </summary>
    VoltageANSI = 0x1,
    /// <summary>
    /// Voltage condition
    /// </summary>
    VoltageCondition = 0x2,
    /// <summary>
    /// Voltage value
    /// </summary>
    VoltageValue = 0x4,
    /// <summary>
    /// If true, SSplicer computes and uses the maximum voltage. This value is true in PaCS
    /// </summary>
    AutoVoltage = 0x8,
    /// <summary>
    /// DC Voltage
    /// </summary>
    DCVoltageValue = 0x10,
  }
  /// <summary>
  /// SpacingRuleBits are used in autosource and SLGA for Spacing Types and settings
  /// </summary>
  [SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags")]
  [System.Reflection.Obfuscation(Exclude = true)]
  [Serializable]
  public enum SpacingRuleBits
  {
    /// <summary>
    /// set true in SPDEF if snap to points during conduit editing is enalbled
    /// </summary>
    EnableSnap = 1,
    /// <summary>
    /// Same as the value in that of PCONFIG.CHD snap value
    /// </summary>
    SnapValue = 2,
    /// <summary>
    /// set true if symmetric conduits will be generated for vertical and horizontal directions
    /// </summary>
    Symmetrical = 4,
  }

  /// <summary>
  /// UGS rule bits used in conduit placement and spacing menu.
  /// </summary>
  [SuppressMessage("Microsoft.Usage", "CA2217:DoNotMarkEnumsWithFlags")]
  [System.Reflection.Obfuscation(Exclude = true)]
  [Serializable]
  public enum UGSRuleBits
  {
    /// <summary>
    /// add Cable Pairs Label to top.Always use
    /// CableLabel.aaaabbbb
    /// First character is Top enable flag. Values: 
    ///	Positive == annotation should show;
    ///	Zero == annotation should not show;
    ///	Negative == default annotation.
    /// </summary>
    TextTop = 0x1,
    /// <summary>
    ///	Side Text configuration.
    ///	Positive == annotation should show;
    ///	Zero == annotation should not show;
    ///	Negative == default annotation.
    /// </summary>
    TextSide = 0x2,
    /// <summary>
    ///	Bottom Text configuration.
    ///	Positive == annotation should show;
    ///	Zero == annotation should not show;
    ///	Negative == default annotation.
    /// </summary>
    TextBottom = 0x4,
    /// <summary>
    ///	Write total number of spares on conduit
    /// </summary>
    TextNumberOfSpare = 0x8,
    /// <summary>
    /// Refer to LordelinRuleMGR.UGSMode. If false, Display Normal else Display Snap Only
    /// </summary>
    ConduitSpacingType = 0x10,
    /// <summary>
    /// Enable Text Out when grid lines. Aways Use field
    /// </summary>
    RulesGrid = 0x20,
    /// <summary>
    /// Text On grid of Rule select dialog. Always use. Inverse Logic 
    /// </summary>
    DescriptionGrid = 0x40,
  }
  
  /// <summary>
  /// Current table in AutoSource file.
  /// </summary>
  [System.Reflection.Obfuscation(Exclude = true)]
  public enum TableNames
  {
    /// <summary>
    /// Used in table lookup before find the table since it could be any one of these
    /// </summary>
    Unknown,
      /// <summary>
      /// LORDELIN rule manager supports auotsource rule stuff
      /// </summary>
    AutoStar,
    /// <summary>
    /// LORDELIN rule manager also supports low fault voltage alert stuff
    /// </summary>
    LFVoltAlert,
    /// <summary>
    /// LORDELIN rule manager also supports UGS rule stuff
    /// </summary>
    UGS,
    /// <summary>
    /// LORDELIN rule manager also supports AutoBuild rule stuff
    /// </summary>
    AutoBuild
  }

  /// <summary>
  /// LORDELIN Rule manager Dictionary Field Definition Number minus one GLOBAL_NAME starts from index 1.
  /// This enumeration complies with definitions in PagsApi/inc/LORDELINRuleFileFormat2.h
  /// </summary>
  public enum RuleField
  {
    /// <summary>
    /// Two parts field. Stored in ACADE dictionary.
    /// First part is rule type represents which table the rule lives
    /// Second part is table version number
    /// </summary>
    KGUID,
    /// <summary>
    /// Normally NAME_FIELD is the name key of the table.
    /// For UGS, the name is a read field initialized to a empty string.
    /// </summary>
    Name,
    /// <summary>
    /// Boolean type valid if rule changed by user, and save any time while rule is dirty. Reset only in open and save as.
    /// </summary>
    Locked,
    /// <summary>
    /// Optional field
    /// </summary>
    Reference,
    /// <summary>
    /// Optional field
    /// </summary>
    Description,
    /// <summary>
    /// ViewerData Stored in TableName_VIEWERDATA_SUB_DICT dictionary. All display data that does not need to be checked are stored here as one or many sub fields depends on design.
    /// </summary>
    ViewerData,
    /// <summary>
    /// Stored in TableName_RULEDATA_SUB_DICT sub dictionary. This is a collection of many data that need to be checked. In uiContext is stored pfre the addition of access level this field name == TableNameEXD
    /// </summary>
    RuleData,
    /// <summary>
    /// If Boolean it is LORDELIN_true if UI had changed, not writable from API
    /// </summary>
    NeedToBeVerified,
    /// <summary>
    /// AlteredBy time stamp, string layout: "UserName,Date in local format, Time"
    /// User name maybe truncated. Written by rule. Warning: AlteredBy is an existing field name of accessible API,
    /// and normal checker ignores this field of data during comparation
    /// </summary>
    AlteredBy,
    /// <summary>
    /// AlteredTime stamp, string layout: "OS User Name, Date in local format, Time"
    /// OS User name truncated to 30 chars. Written by rule. Warning: AlteredTime is an existing field name of
    /// accessible APT, and normal checker ignores this field of data during comparation
    /// </summary>
    AlteredTime,
    /// <summary>
    /// CheckedBy time stamp, string layout: "Original users user name <space>(User name)" "UserName|(User Name) (Date) (Time)"
    /// Checked time stamp, string layout: "Original users user Date and time <space> (User Name) (Date) (Time)"
    /// </summary>
    CheckedBy,
    /// <summary>
    /// Same as time checked
    /// </summary>
    CheckedTime,
    /// <summary>
    /// read/write. Who locked the rule
    /// </summary>
    LockedBy,
    /// <summary>
    /// read/write. Rule locked time
    /// </summary>
    LockedTime,
    /// <summary>
    /// read/write
    /// </summary>
    Purge
  }
}
