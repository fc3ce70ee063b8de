/// <summary>
/// Adapts two native interface pointers to TalreRix.IConfigCallback: help, update, star-default
/// reload and theme-manager reinitialization calls go to m_User, while ApplyChange and the ini file
/// name query go to m_Owner. The constructor stores both pointers without checks, so they must stay
/// valid for as long as this wrapper is called.
/// </summary>
public class CConfigCallbackWrapper : TalreRix.IConfigCallback
{
    // Instance fields
    private unsafe IConfigCallbacks* m_User;
    private unsafe IUseDefaults* m_Owner;

    public unsafe CConfigCallbackWrapper(IConfigCallbacks* _User, IUseDefaults* _Owner)
    {
        this.m_User = _User;
        this.m_Owner = _Owner;
    }
    public unsafe void OnHelp(int nID) { m_User->OnHelp(nID); }
    public unsafe void OnUpdate() { m_User->OnUpdate(); }
    public unsafe void ApplyChange(int key) { m_Owner->ApplyChange(key); }
    public unsafe void OnReloadStarDefaults() { m_User->OnReloadStarDefaults(); }
    public unsafe void OnReinitializeThemeManager() { m_User->OnReinitializeThemeManager(); }
    public unsafe string GetDalvivanIniFileName() { return m_Owner->GetIniFileName(); }
}
