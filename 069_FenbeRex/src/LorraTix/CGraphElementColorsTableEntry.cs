namespace LorraTix
{
    public partial class CGraphElementColorsTableEntry
    {
        /// <summary>
        /// The device colour cursor starts again at the first colour of the sequence (files older
        /// than 5.03019 are read with their cursor reset).
        /// </summary>
        internal void ResetToDefaults()
        {
            m_NextColorIndex = 0;
        }
    }
}
