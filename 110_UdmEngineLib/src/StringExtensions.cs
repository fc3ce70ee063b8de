namespace UdmEngineLib
{
    public static class StringExtensions
    {
        private static readonly char[] invalidFileNameChars = "\"<>|:*?\\/".ToCharArray();

        /// <summary>
        /// Replaces every character that a Windows file name cannot hold (and control characters) by '_'.
        /// The result keys the engine's per-model collections (Scopes, BlockInfos).
        /// </summary>
        public static string ChangeToValidFileName(this string name)
        {
            char[] chars = name.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] < ' ' || System.Array.IndexOf(invalidFileNameChars, chars[i]) >= 0)
                    chars[i] = '_';
            }
            return new string(chars);
        }
    }
}
