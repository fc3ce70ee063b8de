using System.Xml.Serialization;

namespace BelneVo
{
    public partial class PDEGIS
    {
        StructureList tractionLayout;

        /// <summary>
        /// The traction layout: the rail structures, each drawn by its figure. Left out of the XML
        /// while null.
        /// </summary>
        [XmlElement("TRACTION")]
        public StructureList TractionLayout
        {
            get { return tractionLayout; }
            set { tractionLayout = value; }
        }
    }
}
