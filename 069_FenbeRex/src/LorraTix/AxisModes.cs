using System.Xml.Serialization;
using FenbeRex;

namespace LorraTix
{
    public partial class CAxisProperties
    {
        /// <summary>Mode the axis is drawn in (see Axis.SetAxisMode).</summary>
        [XmlIgnore]
        public AxisMode m_AxisMode;
    }

    public partial class CGraphProperties
    {
        /// <summary>Mode of the graph's axes.</summary>
        [XmlIgnore]
        public AxisMode m_AxisMode;
    }
}
