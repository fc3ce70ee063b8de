/*
 * Holds an OPC UA console number and five group template names, serialized as attributes of an
 * OPCUA element. The constructor calls Reset, so both a new instance and one built by
 * XmlSerializer start from those defaults. Attributes in the XML then override only the fields
 * they name.
 */
using System;
using System.Xml.Serialization;

namespace ETConfig
{
	[Serializable]
	[XmlRoot("OPCUA")]
	public class OPCUASettings
	{
		[XmlAttribute("ConsoleNum")]
        public int ConsoleNum = 12;
		[XmlAttribute("GroupTemplateServerStatusView")]
		public string GroupTemplateServerStatusView;
		[XmlAttribute("GroupTemplateServerStatusSet")]
		public string GroupTemplateServerStatusSet;
		[XmlAttribute("GroupTemplateNodeView")]
		public string GroupTemplateNodeView;
		[XmlAttribute("GroupTemplateTagView")]
		public string GroupTemplateTagView;
		[XmlAttribute("GroupTemplateTagWrite")]
		public string GroupTemplateTagWrite;
		
		public OPCUASettings()
		{
		    Reset();
		}
		
		/// <summary>
		/// Restores the console number to 12 and each group template to its starting name. Unlike
		/// the field initializers, it also gives the five template strings non-null values.
		/// </summary>
		public void Reset()
		{
            ConsoleNum = 12;
            GroupTemplateServerStatusView = "*All*";
            GroupTemplateServerStatusSet = "Administrators";
            GroupTemplateNodeView = "*All*";
            GroupTemplateTagView = "*All*";
            GroupTemplateTagWrite = "*None*";
        }

        public void CopyValuesFrom(OPCUASettings src)
	    {
	        ConsoleNum = src.ConsoleNum;
	        GroupTemplateServerStatusView = src.GroupTemplateServerStatusView;
	        GroupTemplateServerStatusSet = src.GroupTemplateServerStatusSet;
	        GroupTemplateNodeView = src.GroupTemplateNodeView;
	        GroupTemplateTagView = src.GroupTemplateTagView;
	        GroupTemplateTagWrite = src.GroupTemplateTagWrite;
	    }
	}
}
