namespace UdmScriptEditor
{
    /// <summary>
    /// The compiled code of a script block, keyed by block number in IUdmModel.ScriptBlocks.
    /// The engine only stores these; the user's model calls them.
    /// </summary>
    public interface IUserCode
    {
    }
}
