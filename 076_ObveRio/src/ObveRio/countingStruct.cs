/*
 * Pairs a byte count with a byte newIndex, each limited to 0–255.
 */
namespace ObveRio
{
    public struct countingStruct
    {
        public byte count;
        public byte newIndex;
    }
}
