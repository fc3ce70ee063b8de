/*
 * Adds identification and document data to a ProtectiveDevice: display tag, manufacturer, drawing
 * references, purchase date and revision data, each a string stored and returned unchanged.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TalviRix
{
	/// <summary>
	/// Declares no constructor, so the implicit one runs ProtectiveDevice's and starts Phase at
	/// "0"; unlike the switch classes it sets no isPD or numOfPins and has no rating or reliability
	/// properties.
	/// </summary>
	public class Relay : ProtectiveDevice
	{
		private string displayTag;

		private string mFRName;

		private string oneLineDWG;

		private string purchasingDate;

		private string referenceDWG;

		private string dataRevs;

		private string issue;

		private string revision;

		/// <summary>
		/// No property here carries a unit tag; all values are plain text, and null ones are left
		/// out of written XML through DefaultValue(null).
		/// </summary>
		[DefaultValue(null)]
		[XmlAttribute("DisplayTag")]
		public string DisplayTag
		{
			get
			{
				return this.displayTag;
			}
			set
			{
				this.displayTag = value;
			}
		}

		[XmlAttribute("MFRName")]
		[DefaultValue(null)]
		public string MFRName
		{
			get
			{
				return this.mFRName;
			}
			set
			{
				this.mFRName = value;
			}
		}

		[XmlAttribute("OneLineDWG")]
		[DefaultValue(null)]
		public string OneLineDWG
		{
			get
			{
				return this.oneLineDWG;
			}
			set
			{
				this.oneLineDWG = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("PurchasingDate")]
		public string PurchasingDate
		{
			get
			{
				return this.purchasingDate;
			}
			set
			{
				this.purchasingDate = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("ReferenceDWG")]
		public string ReferenceDWG
		{
			get
			{
				return this.referenceDWG;
			}
			set
			{
				this.referenceDWG = value;
			}
		}

		[XmlAttribute("DataRevs")]
		[DefaultValue(null)]
		public string DataRevs
		{
			get
			{
				return this.dataRevs;
			}
			set
			{
				this.dataRevs = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("Issue")]
		public string Issue
		{
			get
			{
				return this.issue;
			}
			set
			{
				this.issue = value;
			}
		}

		[DefaultValue(null)]
		[XmlAttribute("Revision")]
		public string Revision
		{
			get
			{
				return this.revision;
			}
			set
			{
				this.revision = value;
			}
		}
	}
}
