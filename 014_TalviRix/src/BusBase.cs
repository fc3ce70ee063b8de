/*
 * Holds a bus's descriptive values as plain strings and maps each one to an XML attribute of the
 * same name for XmlSerializer. Every property declares null as its default, so a null value is
 * left out of the output.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace TalviRix
{
    public class BusBase : DevPresentation
    {
        private string area;
        private string basekV;
        private string equipmentName;
        private string phase;
        private string mFRNam;
        private string len;

        [XmlAttribute("Area")]
        [DefaultValue(null)]
        public string Area { get => area; set => area = value; }

        [Alias("Base kV")]
        [XmlAttribute("BasekV")]
        [NorritixVoltageUnit("kV")]
        [DefaultValue(null)]
        public string BasekV { get => basekV; set => basekV = value; }

        [Alias("Equipment Name")]
        [XmlAttribute("EquipmentName")]
        [DefaultValue(null)]
        public string EquipmentName { get => equipmentName; set => equipmentName = value; }

        [Alias("Phase (1/3)")]
        [XmlAttribute("Phase")]
        [DefaultValue(null)]
        public string Phase { get => this.phase; set => this.phase = value; }

        [Alias("MFR Name")]
        [XmlAttribute("MFRName")]
        [DefaultValue(null)]
        public string MFRName { get => this.mFRNam; set => this.mFRNam = value; }

        [XmlAttribute("Len")]
        [DefaultValue(null)]
        public string Len { get => len; set => len = value; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. It seeds Phase with "0", so a
        /// new bus writes Phase="0", and a loaded bus whose XML lacks that attribute keeps "0"
        /// rather than null.
        /// </summary>
        public BusBase()
        {
            this.phase = "0";
        }
    }
}
