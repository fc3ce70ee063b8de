/// <summary>
/// Adapts native callback and owner pointers to the managed IConfigCallback interface.
/// </summary>
public class CConfigCallbackWrapper : TalreRix.IConfigCallback
{
    // Instance fields
    private unsafe IConfigCallbacks* m_User;
    private unsafe IUseDefaults* m_Owner;

    /// <summary>
    /// Stores both pointers as given. Nothing here checks, copies or frees what they point at, so
    /// they must outlive this object.
    /// </summary>
    public unsafe CConfigCallbackWrapper(IConfigCallbacks* _User, IUseDefaults* _Owner)
    {
        this.m_User = _User;
        this.m_Owner = _Owner;
    }
}
