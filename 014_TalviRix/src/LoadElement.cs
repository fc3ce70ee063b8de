/*
 * Load device records whose power, phase and AC rating values are held as strings, with no unit
 * conversion or parsing here.
 */
using System.Xml.Serialization;

namespace TalviRix
{
    public class LoadElement : DevPresentation
    {
        private string mW;
        [XmlAttribute("MW")]
        public string MW
        {
            get { return mW; }
            set { mW = value; }
        }

        string phase;
        [XmlAttribute("Phase")]
        [Alias("Phase (1/3)")]
        public string Phase
        {
            get { return phase; }
            set { phase = value; }
        }

        public LoadElement()
        {
            // Phase reads "0" until it is set or a Phase attribute supplies a value, so an absent
            // attribute on read leaves "0".
            phase = "0";
        }
    }

    public class ACLoadElement : LoadElement
    {
        string mVA;
        [XmlAttribute("MVA")]
        [NorritixPowerUnit("kVA")]
        public string MVA
        {
            get { return mVA; }
            set { mVA = value; }
        }

        string kV;
        [XmlAttribute("KV")]
        [NorritixVoltageUnit("kV")]
        [Alias("Rated kV")]
        public string KV
        {
            get { return kV; }
            set { kV = value; }
        }
    }
}
