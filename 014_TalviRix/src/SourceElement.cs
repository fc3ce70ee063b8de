/*
 * Gives each SourceElement a Phase attribute that starts as "0", so a file lacking Phase still
 * deserializes to "0".
 */
using System.Xml.Serialization;

namespace TalviRix
{
    public class SourceElement : DevPresentation
    {
        public SourceElement()
        {
            this.phase = "0";
        }

        private string phase;

        [XmlAttribute ("Phase")]
        [Alias("Phase (1/3)")]
        public string Phase
        {
            get { return this.phase; }
            set { this.phase = value; }
        }
    }
}
