/*
 * Implements the managed callback interface over a stored native pointer, and ClosingList does
 * nothing.
 */
using CyneLin.Mpet;

class MpetCallBacks : IMpetManagedCallBacks
{
    private unsafe IMpetCallBacks *m_CallBacks;

    public unsafe MpetCallBacks(IMpetCallBacks *callBacks)
    {
        m_CallBacks = callBacks;
    }

    public virtual void ClosingList()
    { }
}
