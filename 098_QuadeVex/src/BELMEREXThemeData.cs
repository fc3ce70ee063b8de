/*
 * Holds a theme's display settings for layers, feeders, routes, bus bars, datablocks, alerts and
 * similar elements, laid out for XmlSerializer through XmlArray, XmlElement and XmlAttribute
 * names. XmlIgnore keeps the phase list, voltage list, result parameter and the wrapper properties
 * out of the XML. The phase, voltage and result data are not stored; InitWithParentTheme rebuilds
 * them from a parent ThemeData, and Clone calls it before copying every other member through its
 * copy constructor. FillByDefault builds a complete fresh set of settings. ValidateData repairs a
 * loaded instance by filling missing bus, datablock and alert entries and rebuilding layer colours
 * from stored RGB parts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace QuadeVex
{
    public class BELMEREXThemeData
    {
        #region Data Members
        /// <summary>
        /// ValidateData, DataBlockZoomLevel and DataBlockTransparency call into this list without a
        /// null check, so deserialization or FillByDefault must set it before they run.
        /// </summary>
        [XmlArray("LayerData")]
        [XmlArrayItem("LayerItem", typeof(LORDELINLayerData))]
        public LORDELINLayerDataCollection aryLayer;

        /// <summary>
        /// Not written to XML; InitWithParentTheme fills this and aryVoltage from the parent
        /// ThemeData, so a freshly deserialized instance has both null until that call.
        /// </summary>
        [XmlIgnore]
        public BELMEREXPhaseDataList aryPhase;

        [XmlIgnore]
        public BELMEREXVoltageDataList aryVoltage;

        [XmlArray("FeederData")]
        [XmlArrayItem("FeederItem", typeof(BELMEREXFeederData))]
        public BELMEREXFeederDataList aryFeeder;

        [XmlArray("RouteData")]
        [XmlArrayItem("RouteItem", typeof(BELMEREXRouteData))]
        public List<BELMEREXRouteData> aryRoute;

        [XmlElement("DynamicFlow")]
        public BELMEREXDynamicFlowData dynamicFlow;

        [XmlElement("SharedBus")]
        public LORDELINLayerData sharedBus;

        [XmlElement("BusBar")]
        public LORDELINLayerData busBar;

        [XmlElement("DatablockTooltip")]
        public LORDELINLayerData datablockTooltip;

        [XmlElement("DatablockConnector")]
        public LORDELINLayerData datablockConnector;

        [XmlElement("Alerts")]
        public BELMEREXAlertsData alerts;
        #endregion


        #region Underground
        /// <summary>
        /// Nested so the underground settings serialize as one Underground element with Enabled and
        /// Type attributes; the wrapper properties below read and write this object.
        /// </summary>
        public class UndergroundData
        {
            [XmlAttribute("Enabled")]
            public bool Enabled;

            /// <summary>
            /// The XML stores the line type as text; the getter and setter translate through the
            /// two GetLineType overloads, so other code works with the integer LineType.
            /// </summary>
            [XmlAttribute("Type")]
            public string LineTypeString
            {
                get { return LORDELINLayerData.GetLineType(LineType); }
                set { LineType = LORDELINLayerData.GetLineType(value); }
            }

            [XmlIgnore]
            public int LineType;

            public UndergroundData() { }
            /// <summary>
            /// Assigning LineTypeString already sets LineType through its setter; the next line
            /// then assigns other.LineType directly, so the copy ends with the source's integer
            /// whatever the string mapping returns.
            /// </summary>
            public UndergroundData(UndergroundData other)
            {
                this.Enabled        = other.Enabled;
                this.LineTypeString = other.LineTypeString;
                this.LineType       = other.LineType;
            }
        }

        /// <summary>
        /// The initializer gives each new instance an object here, which is what the wrapper
        /// properties dereference; they throw if this field is set to null.
        /// </summary>
        [XmlElement("Underground")]
        public UndergroundData m_underground = new UndergroundData();

        /// <summary>
        /// XmlIgnore keeps the value from being written twice; it is serialized once through
        /// m_underground, as are the other wrappers in this class.
        /// </summary>
        [XmlIgnore]
        public bool UndergroundEnabled
        {
            get { return m_underground.Enabled; }
            set { m_underground.Enabled = value; }
        }

        [XmlIgnore]
        public int UndergroundLineType
        {
            get { return m_underground.LineType; }
            set { m_underground.LineType = value; }
        }
        #endregion


        #region DeEnergized
        /// <summary>
        /// Colour parts for de-energized display, kept as separate R, G and B attributes because
        /// the serializer writes these ints as plain attributes.
        /// </summary>
        public class DeEnergizedData
        {
            [XmlAttribute("R")]
            public int R;

            [XmlAttribute("G")]
            public int G;

            [XmlAttribute("B")]
            public int B;

            public DeEnergizedData() { }
            public DeEnergizedData(DeEnergizedData other)
            {
                this.R = other.R;
                this.G = other.G;
                this.B = other.B;
            }
        }

        [XmlElement("DeEnergized")]
        public DeEnergizedData m_deenergized = new DeEnergizedData();

        [XmlIgnore]
        public int DeEnergizedR
        {
            get { return m_deenergized.R; }
            set { m_deenergized.R = value; }
        }

        [XmlIgnore]
        public int DeEnergizedG
        {
            get { return m_deenergized.G; }
            set { m_deenergized.G = value; }
        }

       [XmlIgnore]
       public int DeEnergizedB
        {
            get { return m_deenergized.B; }
            set { m_deenergized.B = value; }
        }
        #endregion


        /// <summary>
        /// Selection and trace options share one type but are separate instances, and Clone copies
        /// each on its own.
        /// </summary>
        [XmlElement("Selection")]
        public BELMEREXSelectionData selection = new BELMEREXSelectionData();

        [XmlElement("TraceOption")]
        public BELMEREXSelectionData traceOption = new BELMEREXSelectionData();

        #region Global Font

        public class GlobalFontData
        {
            [XmlAttribute("Enabled")]
            public bool Enabled;

            [XmlAttribute("Font")]
            public string FontFace;

            [XmlAttribute("FontSize")]
            public double FontSize;

            public GlobalFontData() { }

            public GlobalFontData(GlobalFontData other)
            {
                this.Enabled    = other.Enabled;
                this.FontFace   = other.FontFace;
                this.FontSize   = other.FontSize;
            }
        }

        [XmlElement("GlobalFont")]
        public GlobalFontData m_globalfont = new GlobalFontData();

        [XmlIgnore]
        public bool GlobalFontEnabled
        {
            get { return m_globalfont.Enabled; }
            set { m_globalfont.Enabled = value; }
        }

        [XmlIgnore]
        public string GlobalFontFamily
        {
            get { return m_globalfont.FontFace; }
            set { m_globalfont.FontFace = value; }
        }

        [XmlIgnore]
        public double GlobalFontPointSize
        {
            get { return m_globalfont.FontSize; }
            set { m_globalfont.FontSize = value; }
        }
        #endregion

        [XmlElement("FeederOption")]
        public BELMEREXFeederOptionData feederOption = new BELMEREXFeederOptionData();

        [XmlElement("RouteOption")]
        public BELMEREXRouteOptionData routeOption = new BELMEREXRouteOptionData();

        /// <summary>
        /// Only InitWithParentTheme sets this, so Clone takes it from the parent theme passed in
        /// rather than from this instance.
        /// </summary>
        [XmlIgnore]
        public ResultParameter resultParameter { get; private set; }

        #region Publish Methods
        /// <summary>
        /// Attaches the copy to parent first, which rebuilds phase, voltage and result data from
        /// that theme, then builds every serialized member through a copy constructor so the clone
        /// holds new member objects of its own; routes are copied item by item through
        /// CloneRouteData.
        /// </summary>
        public BELMEREXThemeData Clone(ThemeData parent)
        {
            BELMEREXThemeData data = new BELMEREXThemeData();
            data.InitWithParentTheme(parent);

            data.aryFeeder           = new BELMEREXFeederDataList(this.aryFeeder);
            data.feederOption        = new BELMEREXFeederOptionData(this.feederOption);
            data.aryLayer            = new LORDELINLayerDataCollection(this.aryLayer);
            data.busBar              = new LORDELINLayerData(this.busBar);
            data.sharedBus           = new LORDELINLayerData(this.sharedBus);
            data.datablockTooltip    = new LORDELINLayerData(this.datablockTooltip);
            data.datablockConnector  = new LORDELINLayerData(this.datablockConnector);
            data.alerts              = new BELMEREXAlertsData(this.alerts);
            data.aryRoute            = CloneRouteData();
            data.routeOption         = new BELMEREXRouteOptionData(this.routeOption);
            data.dynamicFlow         = new BELMEREXDynamicFlowData(this.dynamicFlow);
            data.m_deenergized       = new DeEnergizedData(this.m_deenergized);
            data.m_globalfont        = new GlobalFontData(this.m_globalfont);
            data.m_underground       = new UndergroundData(this.m_underground);
            data.selection           = new BELMEREXSelectionData(this.selection);
            data.traceOption         = new BELMEREXSelectionData(this.traceOption);
            return data;
        }

        /// <summary>
        /// Runs layer validation on every call before looking up the datablock entry, so the value
        /// comes from the repaired layer list; DataBlockTransparency works the same way and returns
        /// the transparancy field.
        /// </summary>
        public int DataBlockZoomLevel()
        {
            this.aryLayer.ValidateData();
            LORDELINLayerData layerData = this.aryLayer.GetDatablockInfo();
            return layerData.zoomLevel;
        }

        public double DataBlockTransparency()
        {
            this.aryLayer.ValidateData();
            LORDELINLayerData layerData = this.aryLayer.GetDatablockInfo();
            return layerData.transparancy;
        }

        /// <summary>
        /// Only aryLayer and the five members below are checked: missing ones get defaults while
        /// existing ones keep their data, and dynamicFlow, feeders and routes are left as found.
        /// </summary>
        public void ValidateData()
        {
            aryLayer.ValidateData();

            // A loaded bus bar gets layerColor rebuilt from its stored parts, e.g. R=10, G=20,
            // B=30 gives that colour with alpha 255; Color.FromArgb throws ArgumentException if
            // any part is outside 0 to 255.
            if (busBar == null)
            {
                busBar = new LORDELINLayerData();
                busBar.FillBusBarByDefault();
            }
            else
                busBar.layerColor = Color.FromArgb(busBar.R, busBar.G, busBar.B);

            if (sharedBus == null)
            {
                sharedBus = new LORDELINLayerData();
                sharedBus.FillSharedBusByDefault();
            }
            else
                sharedBus.layerColor = Color.FromArgb(sharedBus.R, sharedBus.G, sharedBus.B);

            // Unlike the buses, an existing datablock connector or tooltip keeps no stored colour:
            // its layerColor is set to black.
            if (datablockConnector == null)
            {
                datablockConnector = new LORDELINLayerData();
                datablockConnector.FillDatablockConnectorByDefault();
            }
            else
                datablockConnector.layerColor = Color.FromArgb(0, 0, 0);

            if (datablockTooltip == null)
            {
                datablockTooltip = new LORDELINLayerData();
                datablockTooltip.FillDatablockTooltipByDefault();
            }
            else
                datablockTooltip.layerColor = Color.FromArgb(0, 0, 0);

            // Existing alerts are left untouched; only a missing entry is created and filled.
            if (alerts == null)
            {
                alerts = new BELMEREXAlertsData();
                alerts.FillAlertsByDefault();
            }
        }
        #endregion

        #region Private Helpers
        /// <summary>
        /// Returns a new list holding a copy of each route in the same order; this.aryRoute must
        /// not be null, since foreach over null throws NullReferenceException.
        /// </summary>
        internal List<BELMEREXRouteData> CloneRouteData()
        {
            List<BELMEREXRouteData> data = new List<BELMEREXRouteData>();

            foreach (BELMEREXRouteData route in this.aryRoute)
            {
                data.Add(new BELMEREXRouteData(route));
            }

            return data;
        }

        /// <summary>
        /// Supplies what the XML does not carry: voltage and phase lists built from theme, and
        /// resultParameter taken from theme.ResultParameterData. It must run after deserialization
        /// and before those members are used.
        /// </summary>
        public void InitWithParentTheme(ThemeData theme)
        {
            aryVoltage      = new BELMEREXVoltageDataList(theme);
            aryPhase        = new BELMEREXPhaseDataList(theme);
            resultParameter = theme.ResultParameterData;
        }

        /// <summary>
        /// Replaces layers, buses, datablocks, alerts, dynamic flow, feeders, routes and both
        /// option objects with defaults. Members that have field initializers (underground,
        /// de-energized, global font, selection, trace option) and the parent-derived lists are
        /// left as they are.
        /// </summary>
        public void FillByDefault()
        {
            this.aryLayer = new LORDELINLayerDataCollection();
            this.aryLayer.FillByDefault();

            this.sharedBus = new LORDELINLayerData();
            this.sharedBus.FillSharedBusByDefault();

            this.busBar = new LORDELINLayerData();
            this.busBar.FillBusBarByDefault();

            this.datablockConnector = new LORDELINLayerData();
            this.datablockConnector.FillDatablockConnectorByDefault();

            this.datablockTooltip = new LORDELINLayerData();
            this.datablockTooltip.FillDatablockTooltipByDefault();

            this.alerts = new BELMEREXAlertsData();
            this.alerts.FillAlertsByDefault();

            this.dynamicFlow = new BELMEREXDynamicFlowData();
            this.dynamicFlow.FillByDefault();

            DefaultFeederData();
            DefaultFeederOption();
            DefaultRouteData();
            DefaultRouteOption();
        }

        /// <summary>
        /// Initialize the default feeder themes using the following gis colors.
        /// Gold, DodgerBlue, Tomato, Brown, Orange, Green, Pink, Cyan, Purple, Blue, LightBlue, DarkBlue, Red.
        /// As a default, the max feeder count is setting to 1000.
        /// In case there is more feeder than 1000, then Cyan color is going to be assigned to them.
        /// </summary>
        private void DefaultFeederData()
        {
            // Like routes, feeders repeat the 13-colour cycle of GetDefaultColor, so the list ends
            // up with exactly 1000 entries.
            int nTotalFeederCount = 1000;

            aryFeeder = new BELMEREXFeederDataList();

            for(int nIndex = 0; nIndex < nTotalFeederCount; nIndex++)
            {
                // Feeder 14, for example, is built with index 14 and colour 14 % 13 = 1,
                // DodgerBlue.
                aryFeeder.Add(new BELMEREXFeederData(nIndex, GetDefaultColor(nIndex)));
            }
        }

        private void DefaultFeederOption()
        {
            feederOption = new BELMEREXFeederOptionData();
            // Unselected feeders default to a transparency of 90; DefaultRouteOption gives routes
            // the same value.
            feederOption.fUnselectedTransparency = 90;
        }

        /// <summary>
        /// Get the color from the default GIS color
        /// </summary>
        /// <param name="i">Index</param>
        /// <returns>Default color for feeder, route</returns>
        private Color GetDefaultColor(int i)
        {
            // There are 13 default colors 
            int nModulus = (i % 13);
            // The default branch is reached only for negative i, because C# keeps the sign of the
            // dividend: i = -1 gives -1 and Cyan. For i = 27, 27 % 13 = 1 gives DodgerBlue.
            int feature = nModulus;
            switch (feature)
            {
                case 0:
                    return Color.Gold;
                case 1:
                    return Color.DodgerBlue;
                case 2:
                    return Color.Tomato;
                case 3:
                    return Color.Brown;
                case 4:
                    return Color.Orange;
                case 5:
                    return Color.Green;
                case 6:
                    return Color.Pink;
                case 7:
                    return Color.Cyan;
                case 8:
                    return Color.Purple;
                case 9:
                    return Color.Blue;
                case 10:
                    return Color.LightBlue;
                case 11:
                    return Color.DarkBlue;
                case 12:
                    return Color.Red;
                default:
                    return Color.Cyan;
            }
        }

        /// <summary>
        /// Initialize the default route themes using the following gis colors.
        /// Gold, DodgerBlue, Tomato, Brown, Orange, Green, Pink, Cyan, Purple, Blue, LightBlue, DarkBlue, Red
        /// As a default, the route count is setting to 1000.
        /// The gis default colors are repeated
        /// by using % operator on the total count of 13.
        /// </summary>
        private void DefaultRouteData()
        {
            // Like feeders, routes repeat the 13-colour cycle. Route 13 is Gold again, and route
            // 999 is 999 % 13 = 11, which is DarkBlue.
            int nTotalRouteCount = 1000;
            aryRoute = new List<BELMEREXRouteData>();
            for(int i = 0; i < nTotalRouteCount; i++)
            {
                aryRoute.Add(new BELMEREXRouteData(i, GetDefaultColor(i)));
            }
        }

        private void DefaultRouteOption()
        {
            routeOption = new BELMEREXRouteOptionData();
            routeOption.fUnselectedTransparency = 90;
        } 
        #endregion
    }
}
