using System;

namespace GarneBex.Generation
{
    /// <summary>
    /// The version of IEC61970CIM Generation super class.
    /// </summary>
    public class LordelinGenerationVersion
    {
        /// <summary>
        /// Unlike LordelinCoreVersion, this sets no default; version is null and date is
        /// DateTime.MinValue.
        /// </summary>
        public LordelinGenerationVersion()
        {
        }

        /// <summary>
        /// Null until assigned.
        /// </summary>
        public string version;
        /// <summary>
        /// Starts at DateTime.MinValue.
        /// </summary>
        public DateTime date;
    }
}
