namespace LorraTix
{
    public partial class CoordinationRange
    {
        /// <summary>The finding the range was recorded for (e.g. the instantaneous pickup ratio).</summary>
        public string Message;

        public CoordinationRange(string Message, float Start, float End)
            : this(Start, End)
        {
            this.Message = Message;
        }
    }
}
