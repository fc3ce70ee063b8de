/*
 * Implements IThemeCallback by keeping the raw IThemeOwner pointer passed to its constructor.
 */
using QuadeVex;

class CCallbackWrapper : IThemeCallback
{
    private unsafe IThemeOwner* m_Owner;

    public unsafe CCallbackWrapper(IThemeOwner* Owner)
    {
        m_Owner = Owner;
    }
}
