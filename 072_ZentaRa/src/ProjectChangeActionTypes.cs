namespace ZentaRa
{
    using System;

    /// <summary>
    /// Represents the various action types.
    /// </summary>
    [Serializable]
    public enum ProjectChangeActionTypes
    {
        /// <summary>
        /// An action of type Deleted
        /// </summary>
        Deleted,
        /// <summary>
        /// An action of type Modified
        /// </summary>
        Modified    
    }
}
