using System.Xml.Serialization;

namespace SPELFieldMapDefaults
{
    /// <summary>The field-map defaults table as exported to XML: one FieldMap_Defaults row per element field.</summary>
    [XmlRoot("dataroot")]
    public class dataroot
    {
        [XmlElement("FieldMap_Defaults")]
        public FieldMap_Defaults[] FieldMap_Defaults;
    }

    public class FieldMap_Defaults
    {
        public string WSorTable3P;
        public string Field3P;
    }
}
