/*
 * Returns a configuration section unparsed, as its own XML element.
 */
using System.Xml;

namespace ETTrend
{
	public class TagsCustomSectionHandler : System.Configuration.IConfigurationSectionHandler
	{
		public TagsCustomSectionHandler()
		{
		}

		public object Create(object parent, object configContext, System.Xml.XmlNode section)
		{
			// The cast throws if the section is not an element.
			XmlElement xmlElem = (XmlElement)section;

			return xmlElem;
		}
	}
}
