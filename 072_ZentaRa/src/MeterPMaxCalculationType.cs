namespace ZentaRa
{
    using System;

    /// <summary>
    ///Enumerates the possible ways of calculating Pmax for a meter.
    /// </summary>
    /// <remarks>
    /// Should match the ones from LORDELIN's OpenContact schema.
    /// </remarks>
    [Serializable]
    public enum MeterPMaxCalculationType
    {
        /// <summary>
        /// Pmax is ICap.
        /// </summary>
        InterchangeCapabilityLimit = 0,
        /// <summary>
        /// Pmax is Net schedule power.
        /// </summary>
        NetSchedulePower = 1,
        /// <summary>
        /// Percent Pmax is the percentage on  ICap.
        /// </summary>
        UserDefinedPercent = 2, 
        /// <summary>
        /// Pmax is userdefined.
        /// </summary>
        UserDefinedMW = 3
    }
}
