/*
 * Holds the display settings of one drawing layer (number, visibility, lock, colour, line style,
 * font, zoom range and grouping) and maps them to XML attributes for XmlSerializer. Some values
 * live in XmlIgnore fields and reach XML only through string properties (LayerName,
 * LineTypeString, CharString), which convert them on the way in and out. Colour is kept both as a
 * Color and as separate R, G and B ints. Only R, G and B are serialized, so after deserializing,
 * layerColor stays at its constructor default until something rebuilds it, as the copy constructor
 * does. The Fill methods reset an instance to presets for the reserved layer numbers 1001 to 1004.
 */
namespace QuadeVex
{
    public class LORDELINLayerData
    {
        [System.Xml.Serialization.XmlIgnore]
        public string strLayerName;
        /// <summary>
        /// Reserved layer numbers assigned by the Fill methods below.
        /// </summary>
        public const int LAYER_NUM_SHAREDBUS = 1001;
        public const int LAYER_NUM_BUSBAR = 1002;
        public const int LAYER_NUM_DATABLOCK_TOOLTIP = 1003;
        public const int LAYER_NUM_DATABLOCK_CONNECTOR = 1004;
        [System.Xml.Serialization.XmlAttribute("LayerName")]
        public string LayerName
        {
            // The name depends on strLayerGroup. GetRealName calls IndexOf on the group, so a null
            // group throws here, while the constructors set it to "".
            get
            {
                //fix to treat name sepcially also for transmission and track object types
                string rtnStr = GetRealName(strLayerName, strLayerGroup);
                return rtnStr;
            }
            set
            {
                strLayerName = value;
            }
        }
        [System.Xml.Serialization.XmlAttribute("LayerNumber")]
        public double nLayerNo; 
        [System.Xml.Serialization.XmlAttribute("On")]
        public bool bIsLayerVisible;
        [System.Xml.Serialization.XmlIgnore]
        public string layerColorByRef;
        [System.Xml.Serialization.XmlIgnore]
        public System.Drawing.Color layerColor;
        [System.Xml.Serialization.XmlAttribute("Lock")]
        public bool bIsLayerLocked;
        [System.Xml.Serialization.XmlIgnore]
        public int nLineType;
        /// <summary>
        /// The position in this array is the value stored in nLineType, so reordering entries
        /// changes the meaning of every stored line type.
        /// </summary>
        public static string[] m_aryLineTypes = { "Solid", "Dash", "Dot", "Dash Dot", "Dash Dot Dot" };
        [System.Xml.Serialization.XmlAttribute("Type")]
        public string LineTypeString
        {
            get
            {
                // Indexes past the end of the table come back as "Solid".
                return GetLineType(nLineType);
            }
            set
            {
                // Text that is unknown or null becomes 0, which is "Solid".
                nLineType = GetLineType(value);
            }
        }

        [System.Xml.Serialization.XmlAttribute("Size")]
        public double nLineTickness;
        [System.Xml.Serialization.XmlIgnore]
        public double nLineWeight;
        [System.Xml.Serialization.XmlAttribute("Description")]
        public string strLineDesc;
        [System.Xml.Serialization.XmlAttribute("Plot")]
        public bool bPlotLine;
        [System.Xml.Serialization.XmlIgnore]
        public bool bActive;
        [System.Xml.Serialization.XmlAttribute("Dirty")]
        public bool dirty;
        [System.Xml.Serialization.XmlIgnore]
        public char fontChar;
        [System.Xml.Serialization.XmlAttribute("Char")]
        public string CharString
        {
            get
            {
                // Always a one-character string.
                return fontChar.ToString();
            }
            set
            {
                // Convert.ToChar(string) throws on null and on any string that is not exactly one
                // character, so the XML "Char" attribute must hold a single character.
                fontChar = System.Convert.ToChar(value);
            }
        }
        [System.Xml.Serialization.XmlAttribute("Font")]
        public string fontFamily;
        [System.Xml.Serialization.XmlAttribute("FontSize")]
        public double fontPointSize;
        [System.Xml.Serialization.XmlAttribute("Transparency")]
        public double transparancy;
        [System.Xml.Serialization.XmlAttribute("Zoom")]
        public int zoomLevel;
        /// <summary>
        /// Not serialized and not set by the parameterised constructor; it keeps the default of
        /// 0.05 unless assign copies another value in.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public double size;
        /// <summary>
        /// R, G and B are the serialized form of the layer colour, since layerColor itself is
        /// ignored by XML.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("R")]
        public int R;
        [System.Xml.Serialization.XmlAttribute("G")]
        public int G;
        [System.Xml.Serialization.XmlAttribute("B")]
        public int B;
        [System.Xml.Serialization.XmlAttribute("DispElemIdx")]
        public int nDispElemIdx;
        [System.Xml.Serialization.XmlAttribute("LayerGroup")]
        public string strLayerGroup;
        [System.Xml.Serialization.XmlAttribute("LayerSubGroup")]
        public string strLayerSubGroup;
        [System.Xml.Serialization.XmlAttribute("DispElemType")]
        public string strDispElemType;
        [System.Xml.Serialization.XmlAttribute("ZoomMax")]
        public int zoomLevelMax;

        /// <summary>
        /// XmlSerializer needs this parameterless constructor and sets the attribute values after
        /// it runs, so every default here survives for any attribute missing from the XML.
        /// </summary>
        public LORDELINLayerData()
        {
            bActive = true;
            strLayerName = "";
            nLayerNo = 0;
            bIsLayerVisible = true;
            layerColor = System.Drawing.Color.Black;
            bIsLayerLocked = false;
            nLineType = 0;
            nLineTickness = 1;
            nLineWeight = 1;
            strLineDesc = "";
            bPlotLine = true;
            layerColorByRef = System.Drawing.ColorTranslator.ToHtml(System.Drawing.Color.Black);
            transparancy = 0.0;
            zoomLevel = 18;
            // 5.0 / 100.0 gives 0.05.
            size = 5.0 / 100.0;
            fontChar = ' ';
            fontFamily = "Times New Roman";
            fontPointSize = 10;
            R = 0; G = 0; B = 0;
            dirty = false;
            nDispElemIdx = 0;
            strLayerGroup = "";
            strLayerSubGroup = "";
            strDispElemType = "";
            // The zoom range defaults to 18 through 22.
            zoomLevelMax = 22;
        }
        public LORDELINLayerData(LORDELINLayerData other)
        {
            // assign copies every field except layerColor, so the colour is rebuilt from R, G and
            // B. The copy's colour therefore follows the source's R, G and B even if the source's
            // layerColor differed.
            assign(other);
            this.layerColor = System.Drawing.Color.FromArgb(other.R, other.G, other.B);
        }
        /// <summary>
        /// Copies all settings except layerColor and returns this so calls can be chained. Used
        /// directly, it leaves the target's old layerColor in place.
        /// </summary>
        public LORDELINLayerData assign(LORDELINLayerData right)
        {
            this.bActive = right.bActive;
            this.bIsLayerLocked = right.bIsLayerLocked;
            this.bIsLayerVisible = right.bIsLayerVisible;
            this.bPlotLine = right.bPlotLine;
            this.layerColorByRef = right.layerColorByRef;
            this.nLineTickness = right.nLineTickness;
            // string.Copy throws on null, so the source's name and line description must not be
            // null.
            this.strLayerName = string.Copy(right.strLayerName);
            this.nLayerNo = right.nLayerNo;
            this.strLineDesc = string.Copy(right.strLineDesc);
            this.nLineType = right.nLineType;
            this.nLineWeight = right.nLineWeight;
            this.transparancy = right.transparancy;
            this.zoomLevel = right.zoomLevel;
            this.size = right.size;
            this.fontChar = right.fontChar;
            this.fontFamily = right.fontFamily;
            this.fontPointSize = right.fontPointSize;
            this.R = right.R;
            this.G = right.G;
            this.B = right.B;
            this.nDispElemIdx = right.nDispElemIdx;
            this.strLayerGroup = right.strLayerGroup;
            this.strLayerSubGroup = right.strLayerSubGroup;
            this.strDispElemType = right.strDispElemType;
            this.zoomLevelMax = right.zoomLevelMax;
            this.dirty = right.dirty;

            return this;
        }
        public LORDELINLayerData(int _layerNumber, int _size, string _font, int _fontSize, float _transparency,
             int _zoom, int _r, int _g, int _b, int _dispElemIdx,
             string _char, string _dispElemType, string _layerGroup, string _layerSubGroup, string _layerName)
            : this()
        {
            nLayerNo = _layerNumber;
            // The _size argument sets the line thickness, not the size field.
            nLineTickness = _size;
            fontFamily = _font;
            fontPointSize = _fontSize;
            transparancy = _transparency;
            zoomLevel = _zoom;
            R = _r; G = _g; B = _b;
            // Goes through LayerColor so layerColorByRef stays in step. FromArgb throws for a
            // component outside 0 to 255, and by then R, G and B are already assigned.
            LayerColor = System.Drawing.Color.FromArgb(_r, _g, _b);
            nDispElemIdx = _dispElemIdx;
            // Goes through CharString, so _char must be exactly one character.
            CharString = _char;
            strDispElemType = _dispElemType;
            strLayerGroup = _layerGroup;
            strLayerSubGroup = _layerSubGroup;
            // Stored raw; any group-based rewrite happens only when LayerName is read.
            strLayerName = _layerName;
        }
        [System.Xml.Serialization.XmlIgnore]
        public System.Drawing.Color LayerColor
        {
            get
            {
                return layerColor;
            }
            set
            {
                // Any exception here is swallowed, which can leave layerColor updated while
                // layerColorByRef keeps its old value.
                try
                {
                    layerColor = value;
                    layerColorByRef = System.Drawing.ColorTranslator.ToHtml(layerColor);
                }
                catch (System.Exception)
                {
                }
            }
        }
        /// <summary>
        /// Preset for the bus bar layer: blue (0,0,255), thickness 4, zoom 20. It sets R, G and B
        /// along with layerColor, so the serialized colour matches. Group, subgroup, zoomLevelMax
        /// and the flags not listed here keep their current values.
        /// </summary>
        public void FillBusBarByDefault()
        {
            this.strLayerName = "Bus Bar";
            this.nLayerNo = LAYER_NUM_BUSBAR;
            this.bIsLayerVisible = true;
            this.bIsLayerLocked = false;
            this.nDispElemIdx = -1;
            this.strDispElemType = "";
            this.R = 0;
            this.G = 0;
            this.B = 255;
            this.layerColor = System.Drawing.Color.FromArgb(this.R, this.G, this.B);
            this.nLineTickness = 4;
            this.nLineType = 0;
            this.zoomLevel = 20;
            this.strLineDesc = "";
            this.fontFamily = "Arial";
            this.fontPointSize = 14;
            this.fontChar = ' ';
            this.transparancy = 0;
        }
        /// <summary>
        /// Preset for the shared bus layer, the same as the bus bar preset except for green
        /// (0,255,0) and thickness 1.
        /// </summary>
        public void FillSharedBusByDefault()
        {
            this.strLayerName = "Shared Bus";
            this.nLayerNo = LAYER_NUM_SHAREDBUS;
            this.bIsLayerVisible = true;
            this.bIsLayerLocked = false;
            this.nDispElemIdx = -1;
            this.strDispElemType = "";
            this.R = 0;
            this.G = 255;
            this.B = 0;
            this.layerColor = System.Drawing.Color.FromArgb(this.R, this.G, this.B);
            this.nLineTickness = 1;
            this.nLineType = 0;
            this.zoomLevel = 20;
            this.strLineDesc = "";
            this.fontFamily = "Arial";
            this.fontPointSize = 14;
            this.fontChar = ' ';
            this.transparancy = 0;
        }
        /// <summary>
        /// Preset for the datablock tooltip layer. It sets layerColor to black but leaves R, G and
        /// B unchanged, so the colour written to XML is whatever those fields already held.
        /// </summary>
        public void FillDatablockTooltipByDefault()
        {
            this.strLayerName = "Datablock Tooltip";
            this.nLayerNo = LAYER_NUM_DATABLOCK_TOOLTIP;
            this.bIsLayerVisible = true;
            this.bIsLayerLocked = false;
            this.nDispElemIdx = -1;
            this.layerColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.zoomLevel = 20;
            this.fontFamily = "Arial";
            this.fontPointSize = 14;
            this.fontChar = ' ';
        }
        /// <summary>
        /// Preset for the datablock connector layer, the same as the tooltip preset apart from the
        /// name and number.
        /// </summary>
        public void FillDatablockConnectorByDefault()
        {
            this.strLayerName = "Datablock Connector";
            this.nLayerNo = LAYER_NUM_DATABLOCK_CONNECTOR;
            this.bIsLayerVisible = true;
            this.bIsLayerLocked = false;
            this.nDispElemIdx = -1;
            this.layerColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.zoomLevel = 20;
            this.fontFamily = "Arial";
            this.fontPointSize = 14;
            this.fontChar = ' ';
        }
        /// <summary>
        /// Picks a display name from the stored name and its group. The group is tested for
        /// "Result", "Junction" and "SubStation" in that order, and only the first match counts, so
        /// a group containing both "Result" and "Junction" is treated as results. For example,
        /// ("Transmission", "Line Results") gives "Transmission Results", and ("Track", "Lines")
        /// gives "Track Edge".
        /// </summary>
        public static string GetRealName(string strLayerName, string strGroupName)
        {
            string rtnString = strLayerName;
            bool bIsJunction = false;
            bool bIsAnalysisData = false;
            bool bIsSubStation = false;
            if (strGroupName.IndexOf("Result") >= 0)
                bIsAnalysisData = true;
            else if (strGroupName.IndexOf("Junction") >= 0)
                bIsJunction = true;
            else if (strGroupName.IndexOf("SubStation") >= 0)
                bIsSubStation = true;
            // A null name matches no case, so it reaches default and null is returned.
            switch (strLayerName)
            {
                case "Transmission":
                    {
                        if (bIsAnalysisData)
                            rtnString = "Transmission Results";
                        if (bIsJunction)
                            rtnString = "Transmission (Junction)";
                    }
                    break;
                case "Sub-Transmission":
                    {
                        if (bIsAnalysisData)
                            rtnString = "Sub-Transmission Results";
                        if (bIsJunction)
                            rtnString = "Sub-Transmission (Junction)";
                    }
                    break;
                case "Primary Distribution":
                    {
                        if (bIsAnalysisData)
                            rtnString = "Primary Distribution Results";
                        if (bIsJunction)
                            rtnString = "Primary Distribution (Junction)";
                    }
                    break;
                case "Secondary Distribution":
                    {
                        if (bIsAnalysisData)
                            rtnString = "Secondary Distribution Results";
                        if (bIsJunction)
                            rtnString = "Secondary Distribution (Junction)";
                    }
                    break;
                case "Load Distribution":
                    {
                        if (bIsAnalysisData)
                            rtnString = "Load Distribution Results";
                        if (bIsJunction)
                            rtnString = "Load Distribution (Junction)";
                    }
                    break;
                case "Street Light":
                    {
                        // This case returns "Streetlight Results" as one word, unlike the stored
                        // "Street Light".
                        if (bIsAnalysisData)
                            rtnString = "Streetlight Results";
                        if (bIsJunction)
                            rtnString = "Street Light (Junction)";
                    }
                    break;
                case "Unknown":
                    {
                        // "Unknown" and "Track" are always rewritten, whatever the group.
                        if (bIsJunction)
                            rtnString = "Junction";
                        else
                            rtnString = "Segment";
                    }
                    break;
                case "Track":
                    {
                        if (bIsJunction)
                            rtnString = "Track Junction";
                        else
                            rtnString = "Track Edge";
                    }
                    break;
                case "Bus":
                    {
                        // "Bus" is renamed only in a SubStation group; in any other group it stays
                        // "Bus".
                        if (bIsSubStation)
                            rtnString = "Shared Bus";
                    }
                    break;
                default:
                    { }
                    break;
            }
            return rtnString;
        }
        /// <summary>
        /// Finds the index of a line type name by exact, case-sensitive comparison. For example,
        /// "Dash Dot" gives 3, and "dash dot" gives 0.
        /// </summary>
        public static int GetLineType(string strLineType)
        {
            if (strLineType == null)
                return 0;
            for (int i = 0; i < m_aryLineTypes.Length; i++)
                if (m_aryLineTypes[i] == strLineType)
                    return i;
            return 0;
        }
        /// <summary>
        /// Only the upper bound is checked. For example, index 4 gives "Dash Dot Dot", and 7 gives
        /// "Solid".
        /// </summary>
        public static string GetLineType(int nIndex)
        {
            if (nIndex < m_aryLineTypes.Length)
                return m_aryLineTypes[nIndex];
            return m_aryLineTypes[0];
        }
    }
}
