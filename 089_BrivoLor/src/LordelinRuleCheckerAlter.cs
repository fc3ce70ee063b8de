using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace BrivoLor
{
  /// <summary>
  /// An RuleCheckerInfo is a struct defines all the unchecked rule data from the checker
  /// </summary>
  [StructLayout(LayoutKind.Sequential)]
  public struct RuleCheckerInfo
  {
    /// <summary>
    /// Rule Name
    /// </summary>
    public string Name;
    /// <summary>
    /// Rule was altered by this person
    /// </summary>
    public string AlteredBy;
    /// <summary>
    /// Rule was altered on this date and time
    /// </summary>
    public DateTime AlteredTime;
    /// <summary>
    /// Rule was checked by this person
    /// </summary>
    public string CheckedBy;
    /// <summary>
    /// Rule was checked on this time
    /// </summary>
    public DateTime CheckedTime;
    /// <summary>
    /// True if rule hd be checked by the checker
    /// </summary>
    public bool CheckedFlag;
  }

  /// <summary>
  /// LordelinRuleMangeerAlerter abstract methods for telling openfilerulemanager
  /// on openfileform about the events happends in checker
  /// </summary>
  public interface ILordelinRuleMangerAlert
  {
    /// <summary>
    /// OnFileChanged
    /// </summary>
    void OnFileChanged(string name, string fullpath);
    /// <summary>
    /// OnFileCreated
    /// </summary>
    void OnFileCreated(string name, string fullpath);
    /// <summary>
    /// OnFileDeleted
    /// </summary>
    void OnFileDeleted(string name, string fullpath);
    /// <summary>
    /// OnFileRenamed
    /// </summary>
    void OnFileRenamed(string name, string oldname, string fullpath, string oldpath);
    /// <summary>
    /// GetFormatedDateString
    /// </summary>
    string GetFormatedDateString(System.DateTime Date);

    /// <summary>
    /// Mainfrm window in native
    /// </summary>
    
    IntPtr Mainfrm
    {
      // Native handle of the main frame, exposed as IntPtr so native dialogs can be parented to
      // it.
      get;
    }
  }


  /// <summary>
  /// Call back function from checker
  /// </summary>
  public interface ILordelinRuleCheckerAlert
  {
    /// <summary>
    /// SelectedNodeInfo Called when rule is selected within checker dialog.
    /// </summary>
    void SelectedNodeInfo(RuleCheckerInfo info);

    /// <summary>
    /// CheckerWnd in native
    /// </summary>
    IntPtr CheckerWnd
    {
      // Native handle of the checker window; implementations must return a handle valid for the
      // checker's lifetime.
      get;
    }
  }

}
