namespace LorraTix
{
    public partial class CUniversalRelay
    {
        /// <summary>
        /// The drop-down choice of the ground fault current used when the system has not been
        /// calculated: 1 takes the user-defined ground kA of the phase input for the ground and
        /// sensitive ground relays; otherwise the ground relay takes the ground input's kA, and the
        /// sensitive ground relay takes it too when the value is 2 (3I0), else its own kA.
        /// </summary>
        protected int m_GroundFaultSource;

        public int GroundFaultSource
        {
            get { return m_GroundFaultSource; }
            set { m_GroundFaultSource = value; }
        }
    }
}
