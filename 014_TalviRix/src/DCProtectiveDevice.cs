/*
 * Adds two voltage strings, MaxV and RatedV, to DevPresentation. Both are tagged V and left out of
 * the XML when null. The constructor sets isDC to true, so IsDC reads true unless a subclass, a
 * caller or a DC attribute in the XML changes it.
 */
namespace TalviRix
{
    public class DCProtectiveDevice : DevPresentation
    {
        private string maxV;
        private string ratedV;

        [System.Xml.Serialization.XmlAttribute("MaxV")]
        [NorritixVoltageUnit("V")]
        [System.ComponentModel.DefaultValue(null)]
        public string MaxV
        {
            get
            {
                return this.maxV;
            }
            set
            {
                this.maxV = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("RatedV")]
        [NorritixVoltageUnit("V")]
        [System.ComponentModel.DefaultValue(null)]
        public string RatedV
        {
            get
            {
                return this.ratedV;
            }
            set
            {
                this.ratedV = value;
            }
        }

        public DCProtectiveDevice()
        {
            this.isDC = true;
        }

    }
}
