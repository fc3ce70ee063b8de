/*
 * Holds a cable's electrical and connection data as plain text properties, so that XmlSerializer
 * can write each one as a same-named XML attribute and read it back into the same property. The
 * getters and setters only store and return text, with no parsing or checking, so empty or
 * non-numeric values are kept as given. The parameterless constructor is what XmlSerializer calls
 * before it assigns any attributes found in the XML.
 */
using System.Xml;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;


namespace TalviRix
{   
    /// <summary>
    /// Builds on DevPresentation and adds only stored values; the tags above each property carry
    /// the unit and label data.
    /// </summary>
    public class CableBase : DevPresentation
	{
        /// <summary>
        /// Each backing field starts as null, except phase, which the constructor sets.
        /// </summary>
        private string yPosValue;

        private string yZeroValue;

        private string xZeroValue;

        private string xPosValue;

        private string rZeroValue;

        private string rPosValue;

        private string equipmentName;

        private string lengthValue;

        private string fromBus;

        private string toBus;

        private string phase;

        private string cableLengthUnit;

        private string ohmsPerLengthUnit;

        private string ohmsPerLengthValue;

        private string impedanceUnits;



        /// <summary>
        /// XmlSerializer leaves out an attribute whose value equals its DefaultValue, so a null
        /// property writes nothing, and reading a file without that attribute leaves the property
        /// null.
        /// </summary>
        [DefaultValue(null)]
        [NorritixImpedanceUnit("Siemens")]
        [XmlAttribute("YPosValue")]
        public string YPosValue
        {
            get { return yPosValue; }
            set { yPosValue = value; }
        }

        /// <summary>
        /// The Y values are tagged with Siemens, while the R and X values are tagged with Ohm.
        /// </summary>
        [NorritixImpedanceUnit("Siemens")]
        [XmlAttribute("YZeroValue")]
        [DefaultValue(null)]
        public string YZeroValue
        {
            get { return yZeroValue; }
            set { yZeroValue = value; }
        }

        [DefaultValue(null)]
        [NorritixImpedanceUnit("Ohm")]
        [XmlAttribute("XZeroValue")]
        public string XZeroValue
        {
            get { return xZeroValue; }
            set { xZeroValue = value; }
        }

        [Alias("Pos. X")]
        [NorritixImpedanceUnit("Ohm")]
        [XmlAttribute("XPosValue")]
        [DefaultValue(null)]
        public string XPosValue
        {
            get { return xPosValue; }
            set { xPosValue = value; }
        }

        [DefaultValue(null)]
        [NorritixImpedanceUnit("Ohm")]
        [XmlAttribute("RZeroValue")]
        public string RZeroValue
        {
            get { return rZeroValue; }
            set { rZeroValue = value; }
        }

        [NorritixImpedanceUnit("Ohm")]
        [XmlAttribute("RPosValue")]
        [DefaultValue(null)]
        [Alias("Pos. Seq R")]
        public string RPosValue
        {
            get { return rPosValue; }
            set { rPosValue = value; }
        }

        [XmlAttribute("EquipmentName")]
        [Alias("Equipment Name")]
        [DefaultValue(null)]
        public string EquipmentName
        {
            get { return equipmentName; }
            set { equipmentName = value; }
        }

        /// <summary>
        /// Each length-related property, including both unit strings below, is tagged with ft, but
        /// the stored text is not converted here.
        /// </summary>
        [XmlAttribute("LengthValue")]
        [NorritixLengthUnit("ft")]
        [DefaultValue(null)]
        [Alias("Length")]
        public string LengthValue
        {
            get { return lengthValue; }
            set { lengthValue = value; }
        }

        [XmlAttribute("FromBus")]
        [DefaultValue(null)]
        public string FromBus
        {
            get { return fromBus; }
            set { fromBus = value; }
        }

        [XmlAttribute("ToBus")]
        [DefaultValue(null)]
        public string ToBus
        {
            get { return toBus; }
            set { toBus = value; }
        }

        [Alias("Phase (1/3)")]
        [XmlAttribute("Phase")]
        [DefaultValue(null)]
        public string Phase
        {
            get { return phase; }
            set { phase = value; }
        }

        [XmlAttribute("CableLengthUnit")]
        [NorritixLengthUnit("ft")]
        [DefaultValue(null)]
        public string CableLengthUnit
        {
            get { return cableLengthUnit; }
            set { cableLengthUnit = value; }
        }

        [XmlAttribute("OhmsPerLengthUnit")]
        [NorritixLengthUnit("ft")]
        [DefaultValue(null)]
        public string OhmsPerLengthUnit
        {
            get { return ohmsPerLengthUnit; }
            set { ohmsPerLengthUnit = value; }
        }

        /// <summary>
        /// The unit tag here is given an empty string rather than a named unit.
        /// </summary>
        [NorritixNumericalUnit("")]
        [XmlAttribute("OhmsPerLengthValue")]
        [DefaultValue(null)]
        public string OhmsPerLengthValue
        {
            get { return ohmsPerLengthValue; }
            set { ohmsPerLengthValue = value; }
        }

        [XmlAttribute("ImpedanceUnits")]
        [NorritixImpedanceUnit("Ohm")]
        [DefaultValue(null)]
        public string ImpedanceUnits
        {
            get { return impedanceUnits; }
            set { impedanceUnits = value; }
        }

        /// <summary>
        /// Runs before deserialization, so a Phase attribute in the XML overwrites the value set
        /// here.
        /// </summary>
        public CableBase()
        {
            // Because "0" differs from the null DefaultValue, Phase is written out on save even
            // when never set, and an XML element without a Phase attribute loads with "0".
            phase = "0";
        }
    }
}
