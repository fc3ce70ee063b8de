namespace FenbeRex
{
    public partial class ValueFormatter
    {
        /// <summary>
        /// After a curve's data changed: with automatic shifting on, every element is worked out
        /// again so that the shifted curves follow the new data; otherwise nothing moves.
        /// </summary>
        internal void DoAutoShift()
        {
            if (AutoShift)
            {
                RefreshGraph();
            }
        }
    }
}
