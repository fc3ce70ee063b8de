namespace FenbeRex
{
    /// <summary>
    /// The motor starting curve's reference kV and whether the project can give its curves' data.
    /// </summary>
    public partial class MotorStartingElement
    {
        /// <summary>true when the element is on a graph that has a project host.</summary>
        internal bool CallbacksAvailable
        {
            get { return null != Owner && null != Owner.OneLineHost; }
        }

        /// <summary>The kV the motor's currents are referred to (user-defined, base, or the project's).</summary>
        internal float GetReferenceKv()
        {
            return GetDeviceReferencekV(DBID, BasekV, UDBasekV);
        }
    }
}
