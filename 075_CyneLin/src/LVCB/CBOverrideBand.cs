namespace CyneLin.LVCB.AssignTripDevice
{
    /// <summary>
    /// Override band of a low-voltage breaker trip device. Holds the callbacks its host
    /// (LIBSDLL's COvrdBandCallbackWrapper) implements.
    /// </summary>
    public partial class CBOverrideBand
    {
        public interface IOvrdBandCallbacks
        {
            /// <summary>Help asked for the command with this ID.</summary>
            void OnCommandHelp(uint ID);
        }
    }
}
