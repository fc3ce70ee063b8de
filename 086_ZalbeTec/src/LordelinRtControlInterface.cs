/*
 * Contract for a control that receives a callback and update signals.
 */
namespace ZalbeTec
{
    public interface LordelinRtControlInterface
    {
        void SetCallback(LordelinRtCallbackInterface cb);
        void SignalUpdate();
    }
}
