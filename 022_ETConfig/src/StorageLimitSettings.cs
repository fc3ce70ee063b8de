/*
 * Holds retention counts, disk space thresholds, a monitoring script and MongoDB settings,
 * serialized as attributes of a StorageLimits element. Field initializers act as defaults.
 * CopyValuesFrom overwrites all eighteen fields from another instance, and nothing in this class
 * checks ranges.
 */
using System;
using System.Xml.Serialization;

namespace ETConfig
{
    [Serializable]
    [XmlRootAttribute("StorageLimits")]
    public class StorageLimitSettings
    {
        [XmlAttribute("PBDaysAttached")]
        public int PBDaysAttached = 4;
        [XmlAttribute("PBDaysTotal")]
        public int PBDaysTotal = 5;
        [XmlAttribute("ArcDaysAttached")]
        public int ArcDaysAttached = 4;
        [XmlAttribute("ArcDaysTotal")]
        public int ArcDaysTotal = 5;
        [XmlAttribute("ArcMonthsAttached")]
        public int ArcMonthsAttached = 4;
        [XmlAttribute("ArcMonthsTotal")]
        public int ArcMonthsTotal = 5;
        /// <summary>
        /// By default the marginal level, 70, sits below the critical level, 80. No code in this
        /// class compares the two.
        /// </summary>
        [XmlAttribute("DiskSpaceMarginal")]
        public int DiskSpaceMarginal = 70;
        [XmlAttribute("DiskSpaceCritical")]
        public int DiskSpaceCritical = 80;
        [XmlAttribute("DiskSpaceExtra")]
        public int DiskSpaceExtra = 1;
        [XmlAttribute("DSMonScript")]
        public string DSMonScript = string.Empty;
        [XmlAttribute("DSDeleteSummaryDbs")]
        public bool DSDeleteSummaryDbs = false;
        [XmlAttribute("sqlConnectPermission")]
        public string sqlConnectPermission = string.Empty;

        /// <summary>
        /// The XML attribute names differ from the field names. This field is stored as
        /// EventLoggingConnectionString, and the next two as ScadaConfigurationConnectionString and
        /// ScadaLibraryConnectionString. Renaming a field therefore leaves the file format alone,
        /// but renaming an attribute changes it.
        /// </summary>
        [XmlAttribute("EventLoggingConnectionString")]
        public string MongoDBConnection = "mongodb://localhost";
        [XmlAttribute("ScadaConfigurationConnectionString")]
        public string SC_MongoDBConnection = "mongodb://localhost";
        [XmlAttribute("ScadaLibraryConnectionString")]
        public string SL_MongoDBConnection = "mongodb://localhost";
        [XmlAttribute("MongoBinariesFolder")]
        public string MongoBinariesFolder = "";
        /// <summary>
        /// Defaults to "Capped". The string is kept as read, with no check against a fixed set of
        /// words.
        /// </summary>
        [XmlAttribute("MongoEventCollectionType")]
        public string MongoEventCollectionType = "Capped";
        [XmlAttribute("AdditionalPathsToMonitor")]
        public string AdditionalPathsToMonitor = string.Empty;

        /// <summary>
        /// Overwrites all eighteen values field by field, including the three connection strings,
        /// so src must not be null.
        /// </summary>
        public void CopyValuesFrom(StorageLimitSettings src)
        {
            this.PBDaysAttached = src.PBDaysAttached;
            this.PBDaysTotal = src.PBDaysTotal;
            this.ArcDaysAttached = src.ArcDaysAttached;
            this.ArcDaysTotal = src.ArcDaysTotal;
            this.ArcMonthsAttached = src.ArcMonthsAttached;
            this.ArcMonthsTotal = src.ArcMonthsTotal;
            this.DiskSpaceMarginal = src.DiskSpaceMarginal;
            this.DiskSpaceCritical = src.DiskSpaceCritical;
            this.DiskSpaceExtra = src.DiskSpaceExtra;
            this.DSMonScript = src.DSMonScript;
            this.DSDeleteSummaryDbs = src.DSDeleteSummaryDbs;
            this.sqlConnectPermission = src.sqlConnectPermission;
            this.MongoDBConnection = src.MongoDBConnection;
            this.SC_MongoDBConnection = src.SC_MongoDBConnection;
            this.SL_MongoDBConnection = src.SL_MongoDBConnection;
            this.MongoBinariesFolder = src.MongoBinariesFolder;
            this.MongoEventCollectionType = src.MongoEventCollectionType;
            this.AdditionalPathsToMonitor = src.AdditionalPathsToMonitor;
        }
    }
}
