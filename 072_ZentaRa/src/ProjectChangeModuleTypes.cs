namespace ZentaRa
{
    using System;
    
    /// <summary>
    /// Represents project change types.
    /// </summary>
    [Serializable]
    public enum ProjectChangeModuleTypes : int
    {
        /// <summary>
        /// Unknown module.
        /// </summary>
        UNK,
        /// <summary>
        /// Schedule Management module.
        /// </summary>
        ITS,
        /// <summary>
        /// Scheduling Server module.
        /// </summary>
        SSM,
        /// <summary>
        /// Mater Management module.
        /// </summary>
        ILS,
        /// <summary>
        /// Generation Pool module.
        /// </summary>
        AGC,
        /// <summary>
        /// Self Loading module.
        /// </summary>
        SLF,
        /// <summary>
        /// Price Response module.
        /// </summary>
        PRI
    }
}
