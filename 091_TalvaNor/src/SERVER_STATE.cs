namespace TalvaNor
{
    /// <summary>
    /// States that the native PM-server tracker reports (same numbering as SERVER_STATUS).
    /// </summary>
    public enum SERVER_STATE
    {
        STATE_UNKNOWN,
        DOWN,
        STARTING,
        MANUAL,
        LOADING_DB,
        COLD,
        CONNECTING_CLIENTS,
        CONNECTING_GROUPS,
        WARM,
        ACTIVE,
        LOADING_NEW_DB,
        FLUSHING_DB,
        DISC_OPC,
        NUM_SERVER_STATES
    }
}
