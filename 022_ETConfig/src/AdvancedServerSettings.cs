/*
 * Holds server-side timing, scan, log retention and alarm options, serialized by XmlSerializer
 * under an AdvancedServer element. Most values are attributes, and field initializers act as their
 * defaults. CopyValuesFrom overwrites all sixteen fields from another instance. There is no
 * cleanup step, so values are kept exactly as read.
 */
using System;
using System.Xml.Serialization;

namespace ETConfig
{
	[Serializable]
	[XmlRoot("AdvancedServer")]
	public class AdvancedServerSettings
	{
		[XmlAttribute("OPCClientDelay")]
		public int OPCClientDelay;
		[XmlAttribute("OPCGroupDelay")]
		public int OPCGroupDelay = 3;
		[XmlAttribute("FunlDelay")]
		public int FunlDelay = 1000;
		[XmlAttribute("CountChanges")]
		public bool CountChanges;
		[XmlAttribute("PersistCommands")]
		public bool PersistCommands;
		[XmlAttribute("SyncReadCache")]
		public bool SyncReadCache;
		[XmlAttribute("PMServerScanRate")]
        public int PMServerScanRate = 1000;
		[XmlAttribute("OPCDemoScanRate")]
		public int OPCDemoScanRate = 1000;
        [XmlAttribute("OPCLogFileDays")]
        public int OPCLogFileDays = 5;
        [XmlAttribute("OPCDemoMonitorTextFile")]
        public string OPCDemoMonitorTextFile = string.Empty;
		[XmlAttribute("RadioText")]
		public bool RadioText = true;
		/// <summary>
		/// Serialized as a child element rather than an attribute, so its text sits inside the
		/// AdvancedServer element instead of on its start tag.
		/// </summary>
		[XmlElement("PMServerServiceDependencies")]
		public string PMServerServiceDependencies = string.Empty;
		[XmlAttribute("PMServerServiceDependencies")]
		public bool PMServerServiceAutoInstall;
		[XmlAttribute("AutoAcknowledgeAlarms")]
		public bool AutoAcknowledgeAlarms;
		[XmlAttribute("InitialLoadCategory")]
		public int InitialLoadCategory = 1;
		[XmlAttribute("UpdateInitialLoadCategory")]
		public bool UpdateInitialLoadCategory;

        /// <summary>
        /// Overwrites every serialized value field by field, so src must not be null. Afterwards
        /// the string fields refer to the same string instances as src.
        /// </summary>
        public void CopyValuesFrom(AdvancedServerSettings src)
	    {
	        this.OPCClientDelay = src.OPCClientDelay;
	        this.OPCGroupDelay = src.OPCGroupDelay;
	        this.FunlDelay = src.FunlDelay;
	        this.CountChanges = src.CountChanges;
	        this.PersistCommands = src.PersistCommands;
	        this.SyncReadCache = src.SyncReadCache;
	        this.PMServerScanRate = src.PMServerScanRate;
	        this.OPCDemoScanRate = src.OPCDemoScanRate;
	        this.OPCLogFileDays = src.OPCLogFileDays;
	        this.OPCDemoMonitorTextFile = src.OPCDemoMonitorTextFile;
	        this.RadioText = src.RadioText;
	        this.PMServerServiceDependencies = src.PMServerServiceDependencies;
	        this.PMServerServiceAutoInstall = src.PMServerServiceAutoInstall;
	        this.AutoAcknowledgeAlarms = src.AutoAcknowledgeAlarms;
	        this.InitialLoadCategory = src.InitialLoadCategory;
	        this.UpdateInitialLoadCategory = src.UpdateInitialLoadCategory;
	    }
	}
}
