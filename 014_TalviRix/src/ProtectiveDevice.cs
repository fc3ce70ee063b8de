/*
 * Adds Hidden and Phase as XML-attribute strings to the types derived from it, and starts Phase at
 * "0", so an element read without a Phase attribute holds "0" rather than null.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TalviRix
{
	public class ProtectiveDevice : DevPresentation
	{
		private string hidden;

		private string phase;

		[DefaultValue(null)]
		[XmlAttribute("Hidden")]
		public string Hidden
		{
			get
			{
				return this.hidden;
			}
			set
			{
				this.hidden = value;
			}
		}

		[Alias("Phase (1/3)")]
		[DefaultValue(null)]
		[XmlAttribute("Phase")]
		public string Phase
		{
			get
			{
				return this.phase;
			}
			set
			{
				this.phase = value;
			}
		}

		public ProtectiveDevice()
		{
			this.phase = "0";
		}
	}
}
