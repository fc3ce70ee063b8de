/*
 * Holds the settings of one monitored tag: its ID, its data type and an optional calculation
 * setting. It has no behavior of its own.
 */
using System;

namespace ZalleTor
{
    public class DefaultMonitorTag
    {
        public DefaultMonitorTag()
        {
            IsCalculationTag = false;
            // The strings start empty rather than null, so a new tag's values can be read without
            // null checks.
            TagID = string.Empty;
            CalculationTag = string.Empty;
            DataType = string.Empty;
        }

        public Boolean IsCalculationTag { get; set; }
        public String TagID { get; set; }
        public String CalculationTag { get; set; }
        public String DataType { get; set; }
    }
}
