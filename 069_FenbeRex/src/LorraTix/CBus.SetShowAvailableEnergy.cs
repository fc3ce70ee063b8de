namespace LorraTix
{
    public partial class CBus
    {
        /// <summary>Turns the bus's available (allowable) energy curve on or off.</summary>
        internal void SetShowAvailableEnergy(bool Show)
        {
            if (null != m_AvailableEnergy)
            {
                m_AvailableEnergy.Enabled = Show;
            }
        }
    }
}
