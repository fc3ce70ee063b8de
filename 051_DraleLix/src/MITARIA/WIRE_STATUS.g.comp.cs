namespace MITARIA
{
    /// <summary>
    ///  The status of a wire connection in terms consumption or reservation.
    /// </summary>
    /// <remarks>
    ///  Use this enumeration to determine the current condition of a wire.
    ///  WIRE_AVAILABLE: Wire not currently being consumed by other devices.
    ///  WIRE_ASSIGNED: Wire is in current use by another device.
    ///  WIRE_RESERVED: Wire is reserved for future consumption.
    /// </remarks>
    public enum WIRE_STATUS
    {

        /// <summary>
        /// Wire not currently being consumed by other devices.
        /// </summary>
        WIRE_AVAILABLE = 0,

        /// <summary>
        /// Wire is in current use by another device.
        /// </summary>
        WIRE_ASSIGNED = 1,

        /// <summary>
        /// Wire is reserved for future consumption.
        /// </summary>
        WIRE_RESERVED = 2,
    }
}
