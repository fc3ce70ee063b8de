namespace CyneLin.Mpet
{
    /// <summary>
    /// Callbacks from the MPET dialogs to their host; the host (LIBSDLL) implements it.
    /// </summary>
    public interface IMpetManagedCallBacks
    {
        /// <summary>Called when the host's list is closing.</summary>
        void ClosingList();
    }
}
