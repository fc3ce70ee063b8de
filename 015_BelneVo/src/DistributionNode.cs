/*
 * Holds the attributes shared by a distribution element, each mapped to an XML attribute for
 * XmlSerializer. Most properties store values unchanged. ID shortens its input. InServiceState
 * reports "New" for any state outside a fixed list, and the constructor starts each node at
 * "As-Built".
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BelneVo
{
	public class DistributionNode
	{
		private string id = string.Empty;

		private string guid_gis = string.Empty;

		private bool inService = true;

		private string inService_state = string.Empty;

		private string feederID = string.Empty;

		private short distribution_shared;

		private string elementName;

		private int layer;


		private string comment;

		/// <summary>
		/// Lookups use the default case-sensitive comparison, so "as-built" is not a match.
		/// </summary>
		private HashSet<string> serviceStateHashSet = new HashSet<string> {
			"As-Built", "New", "Future", "Moved", "Modified", "Removed",
			"Warehouse", "Abandoned", "Repair Shop"
		};

		[XmlAttribute("ElementType")]
		public string ElementType
		{
			get
			{
				return this.elementName;
			}
			set
			{
				this.elementName = value;
			}
		}

		[XmlAttribute("Layer")]
		public int Layer
		{
			get
			{
				return this.layer;
			}
			set
			{
				this.layer = value;
			}
		}

		[XmlAttribute("ID")]
		public string ID
		{
			get
			{
				return this.id;
			}
			set
			{
				// A 30-character ID keeps only its first 25 characters. A null value throws here
				// because Length is read first.
				if (value.Length > 25)
					this.id = value.Substring(0, 25);
				else
					this.id = value;
			}
		}

		[XmlAttribute("GUID_GIS")]
		public string GUID_GIS
		{
			get
			{
				return this.guid_gis;
			}
			set
			{
				this.guid_gis = value;
			}
		}

		[XmlAttribute("InService")]
		public bool InService
		{
			get
			{
				return this.inService;
			}
			set
			{
				this.inService = value;
			}
		}

		[XmlAttribute("CommentText")]
		public string CommentText
		{
			get
			{
				return this.comment;
			}
			set
			{
				this.comment = value;
			}
		}

		[XmlAttribute("InServiceState")]
		public string InServiceState
		{
			get
			{
				// Only reading normalizes: the setter keeps the raw text, so a stored "Scrapped"
				// or an empty state reads and serializes as "New".
				if (!this.serviceStateHashSet.Contains(this.inService_state))
					return "New";
				else
					return this.inService_state;
			}
			set
			{
				this.inService_state = value;
			}
		}

		[XmlAttribute("FeederID")]
		public string FeederID
		{
			get
			{
				return this.feederID;
			}
			set
			{
				this.feederID = value;
			}
		}

		[XmlAttribute("TD_Shared")]
		public short DISTRIBUTION_SHARED
		{
			get
			{
				return this.distribution_shared;
			}
			set
			{
				this.distribution_shared = value;
			}
		}

		public DistributionNode()
		{
			// Replaces the empty-string initializer so a new node reads "As-Built" rather than
			// "New".
			this.inService_state = "As-Built";
		}
	}
}
