namespace BrivoLor
{
  /// <summary>
  /// Callbacks supplied by the host for the UGS dialogs
  /// </summary>
  public interface IUGSStaticCallbacks
  {
    /// <summary>
    /// UpdateStatusText
    /// </summary>
    void UpdateStatusText(string Text);

    /// <summary>
    /// GetProjectUserName
    /// </summary>
    string GetProjectUserName();

    /// <summary>
    /// OnCommandHelp
    /// </summary>
    void OnCommandHelp(uint ID);
  }
}
