using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace BrivoLor
{
  /// <summary>
  /// LordelinRuleActionHelper
  /// </summary>
  public interface ILordelinRuleActionHelper
  {
    //Call back functions
    /// <summary>
    /// CreateRuleViewer
    /// </summary>
    System.Windows.Forms.Form CreateRuleViewer(LordelinRule Rule, IWin32Window host);

    /// <summary>
    /// ViewRule
    /// </summary>
    void ViewRule(LordelinRule rule, Form editor, bool toggle);

    /// <summary>
    /// ViewRule
    /// </summary>
    void ViewRule(LordelinRule Rule, IWin32Window host);

    /// <summary>
    /// EditRule
    /// </summary>
    bool EditRule(LordelinRule Rule, IWin32Window host);
    
    /// <summary>
    /// EditRuleFromPage
    /// </summary>
    bool EditRuleFromPage(LordelinRule Rule, int pageDisplayIndex, IWin32Window host);

    /// <summary>
    /// GetCheckerData
    /// </summary>
    object GetCheckerData(LordelinRule Rule);

    /// <summary>
    /// SetCheckerData
    /// </summary>
    bool SetCheckerData(LordelinRule Rule, object CheckerData);

    /// <summary>
    /// SetExtraColumns
    /// </summary>
    void SetExtraColumns(LordelinRule Rule, RuleAddDialog dlg);

    /// <summary>
    /// ExtraColumnsFormat
    /// </summary>
    ExtraColumns ExtraColumnsFormat();

    /// <summary>
    /// TableVersion
    /// </summary>
    int TableVersion();

    /// <summary>
    /// Convert
    /// </summary>
    int Convert(string fileName, int version);

    /// <summary>
    /// ResetNeedsToBeVerified
    /// </summary>
    void ResetNeedsToBeVerified(LordelinRule BaseRule);

		#region properties

		//user level access for this rule
    /// <summary>
    /// UserAccessLevel
    /// </summary>
    AccLevel UserAccessLevel
    {
      // The access level applies per rule; implementations decide which fields an edit is allowed
      // to touch.
      get;
      set;
    }

    /// <summary>
    /// DisplayChangesInRed
    /// </summary>
    bool DisplayChangesInRed
    { 
      // When true, fields that differ from the open file copy are drawn in a different color from
      // unchanged ones.
      get;
      set;
    }

    /// <summary>
    /// IsAnLordelinKey
    /// </summary>
    bool IsAnLordelinKey
    {
      // Callers read and set this flag freely; the interface imposes no rule on when it may
      // change.
      get;
      set;
    }
    #endregion
  }
}
