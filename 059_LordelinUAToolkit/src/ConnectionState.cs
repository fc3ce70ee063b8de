namespace Lordelin.UAToolkit
{
    /// <summary>Outcome of the last connection attempt, read by SessionConnector to pick its message.</summary>
    public enum ConnectionState
    {
        Success,
        InvalidUserNameOrPassword,
        UAServerNotAvailable
    }
}
