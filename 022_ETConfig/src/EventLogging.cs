/*
 * Holds on/off switches for logging server status changes and console promotions, plus a numeric
 * PMServer trace value, serialized as attributes of an EventLogging element. Every switch defaults
 * to false and the trace to 0, so a missing attribute leaves that event unlogged.
 */
using System;
using System.Xml.Serialization;

namespace ETConfig
{
    [Serializable]
    [XmlRootAttribute("EventLogging")]
    public class EventLogging
    {
        [XmlAttribute("LogServerStatusChanges")]
        public bool LogServerStatusChanges = false;
        [XmlAttribute("LogConsolePromotionPrimary")]
        public bool LogConsolePromotionPrimary = false;
        [XmlAttribute("LogConsolePromotionILS")]
        public bool LogConsolePromotionILS = false;
        [XmlAttribute("LogConsolePromotionAGC")]
        public bool LogConsolePromotionAGC = false;
        [XmlAttribute("LogConsolePromotionITS")]
        public bool LogConsolePromotionITS = false;
        [XmlAttribute("LogConsolePromotionSSM")]
        public bool LogConsolePromotionSSM = false;
        [XmlAttribute("LogConsolePromotionSTLF")]
        public bool LogConsolePromotionSTLF = false;
        [XmlAttribute("IncludePrimaryConsoleWhenLogging")]
        public bool IncludePrimaryConsoleWhenLogging = false;
        /// <summary>
        /// Unsigned 32-bit, so it only holds values from 0 to 4294967295.
        /// </summary>
        [XmlAttribute("PMServerTrace")]
        public UInt32 PMServerTrace = 0;

        /// <summary>
        /// Overwrites all nine fields from src, which must not be null.
        /// </summary>
        public void CopyValuesFrom(EventLogging src)
        {
            this.LogServerStatusChanges = src.LogServerStatusChanges;
            this.LogConsolePromotionPrimary = src.LogConsolePromotionPrimary;
            this.LogConsolePromotionILS = src.LogConsolePromotionILS;
            this.LogConsolePromotionAGC = src.LogConsolePromotionAGC;
            this.LogConsolePromotionITS = src.LogConsolePromotionITS;
            this.LogConsolePromotionSSM = src.LogConsolePromotionSSM;
            this.LogConsolePromotionSTLF = src.LogConsolePromotionSTLF;
            this.IncludePrimaryConsoleWhenLogging = src.IncludePrimaryConsoleWhenLogging;
            this.PMServerTrace = src.PMServerTrace;
        }
    }
}
