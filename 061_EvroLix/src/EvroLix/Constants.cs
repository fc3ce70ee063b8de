namespace EvroLix
{
    /// <summary>
    /// HRESULT codes ExecuteCode returns to the engine (missing from the first commit).
    /// </summary>
    public static class Constants
    {
        public const int S_OK = 0;
        public const int E_FAIL = unchecked((int)0x80004005);
        public const int E_INVALIDARG = unchecked((int)0x80070057);
    }
}
