using System.Xml.Serialization;

namespace LorraTix
{
    /// <summary>
    /// Where the label stands relative to its element and whether it is drawn in front of or
    /// behind the curves: the base label properties the label is placed by.
    /// </summary>
    public partial class CLabelProperties
    {
        [XmlElement("Base")]
        public CBaseLabelProperties m_BaseProperty = new CBaseLabelProperties();
    }
}
