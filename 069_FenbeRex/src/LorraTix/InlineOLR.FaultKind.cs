namespace LorraTix
{
    public partial class InlineOLR
    {
        /// <summary>
        /// The fault kind the curves are drawn for, as its number: 0 for a three-phase (phase)
        /// fault, 1 for a ground fault.
        /// </summary>
        private int s_GroundFault
        {
            get { return (int)FaultType; }
        }
    }
}
