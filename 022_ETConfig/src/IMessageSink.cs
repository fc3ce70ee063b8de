namespace ETConfig
{
    /// <summary>Where the configuration steps report progress: Form1 shows it in its message log and status label.</summary>
    public interface IMessageSink
    {
        void ClearMessageLog();
        void AddMessageToLog(string msg);
        void SetLabelText(string msg);
    }
}
