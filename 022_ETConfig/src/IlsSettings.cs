/*
 * Holds four ILS options, serialized as attributes of an ILS element: a PLC tag, a delay, an array
 * flag and a word buffer size. CopyValuesFrom overwrites all four from another instance.
 */
using System;
using System.Xml.Serialization;

namespace ETConfig
{
	[Serializable]
	[XmlRoot("ILS")]
	public class IlsSettings
	{
		[XmlAttribute("PlcCbTag")]
		public string PlcCbTag = string.Empty;
		[XmlAttribute("IlsDelay")]
		public int IlsDelay;
		[XmlAttribute("PlcUsesArray")]
		public bool PlcUsesArray = true;
		[XmlAttribute("PlcWordBuffer")]
		public int PlcWordBuffer;

        public void CopyValuesFrom(IlsSettings src)
	    {
	        PlcCbTag = src.PlcCbTag;
	        IlsDelay = src.IlsDelay;
	        PlcUsesArray = src.PlcUsesArray;
	        PlcWordBuffer = src.PlcWordBuffer;
        }
	}
}
