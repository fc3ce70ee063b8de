/*
 * Adds MFRName and EquipmentName, two nullable text attributes that also carry a spaced Alias, to
 * ProtectiveDevice. BusDuct inherits both, so they are serialized beside its own attributes
 * whenever they are set.
 */
namespace TalviRix
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    public class CircuitBreaker : ProtectiveDevice
    {
        private string mFRName;
        private string equipmentName;

        [XmlAttribute("MFRName"), DefaultValue((string)null), Alias("MFR Name")]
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

        [DefaultValue((string)null), XmlAttribute("EquipmentName"), Alias("Equipment Name")]
        public string EquipmentName
        {
            get
            {
                return this.equipmentName;
            }
            set
            {
                this.equipmentName = value;
            }
        }
    }
}
