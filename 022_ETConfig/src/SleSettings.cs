/*
 * Holds SLE run and log switches, timing values, numeric weights and console timeout thresholds.
 * They are serialized as attributes of an SLE element, with field initializers as defaults.
 * CopyValuesFrom overwrites all ten fields.
 */
using System;
using System.Xml.Serialization;

namespace ETConfig
{
	[Serializable]
	[XmlRoot("SLE")]
	public class SleSettings
	{
		[XmlAttribute("LogFlag")]
		public bool LogFlag;
		/// <summary>
		/// The field is named RunFlag but its XML attribute is RunSLE, so only the attribute name
		/// fixes what the file contains.
		/// </summary>
		[XmlAttribute("RunSLE")]
		public bool RunFlag;
		[XmlAttribute("Timeout")]
		public int Timeout = 10000;
		[XmlAttribute("CycleTime")]
		public int CycleTime = 1;
		[XmlAttribute("ObjMultiplier")]
		public double ObjMultiplier = 100;
		[XmlAttribute("LoadWeight")]
		public double LoadWeight = 0.000010;
		[XmlAttribute("TiePDResistance")]
		public double TiePDResistance = 0.000100;
		[XmlAttribute("TiePDReactance")]
		public double TiePDReactance = 0.000100;
		[XmlAttribute("ConsoleTimeoutAlarm")]
		public int ConsoleTimeoutAlarm = 40000;
		[XmlAttribute("ConsoleTimeoutWarning")]
		public int ConsoleTimeoutWarning = 20000;

        public void CopyValuesFrom(SleSettings src)
	    {
	        LogFlag = src.LogFlag;
	        RunFlag = src.RunFlag;
	        Timeout = src.Timeout;
	        CycleTime = src.CycleTime;
	        ObjMultiplier = src.ObjMultiplier;
	        LoadWeight = src.LoadWeight;
	        TiePDResistance = src.TiePDResistance;
	        TiePDReactance = src.TiePDReactance;
	        ConsoleTimeoutAlarm = src.ConsoleTimeoutAlarm;
	        ConsoleTimeoutWarning = src.ConsoleTimeoutWarning;
        }
	}
}
