using System.Drawing;
using System.Xml.Serialization;

namespace LorraTix
{
    /// <summary>The colour and its alpha as properties (the graph components read and set them so).</summary>
    public partial class CTransparentColor
    {
        [XmlIgnore]
        public int Alpha
        {
            get { return GetAlpha(); }
            set { SetAlpha(value); }
        }

        [XmlIgnore]
        public Color Color
        {
            get { return GetColor(); }
            set { SetColor(value); }
        }
    }
}
