/*
 * Builds a small graph tree. A DistanceRelay, held by a CUniversalRelay, owns a
 * CElementCharacteristics and a CSeenImpedances container, and the container holds one
 * CSeenImpedanceMarker per plot key. CreateSubElement adds a characteristic and a marker for a
 * record. UpdateSubElement later moves that marker and changes its style. Enabled rolls upward:
 * the relay counts as enabled if either child is, and the container if any in-range marker is.
 * Default properties are built once and shared, and the relay's color sequence is reused by the
 * container.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// Distance relay holding the characteristic elements and the seen impedances
    /// </summary>
    public class DistanceRelay :
        ElementBase,
        ExemptElement
    {
        public static string s_DeviceName = "DistanceRelay";
        public static string s_DeviceDisplayName = ResourceText.GetText("Distance_Relay");
        /// <summary>
        /// Stays null until GetProgrammedDefaultProperties runs. CSeenImpedances reads it when
        /// building its own programmed defaults.
        /// </summary>
        public static CGraphElementColorsTableEntry s_ColorSequence = null;

        /// <summary>
        /// Container that holds this relay
        /// </summary>
        private CUniversalRelay m_Parent;

       /// <summary>
        /// Contains the reach, line angle, zero sands, and mutual as elements
        /// </summary>
        private CElementCharacteristics m_Characteristics;

        /// <summary>
        /// Contains the impedance elements
        /// </summary>
        private CSeenImpedances m_Impedances;

        protected static CGraphElementProperties s_DefaultProperty = null;

        /// <summary>
        /// Constructor.
        /// Handle creating elements.
        /// </summary>
        public DistanceRelay(CGraphElementProperties Properties, CUniversalRelay Parent)
            : base(Properties)
        {
            m_Parent = Parent;

            // Subkey 0 feeds the characteristics and subkey 1 the seen impedances. Each child that
            // ends up with no properties shares the relay's own.
            m_Characteristics = new CElementCharacteristics(Properties.Subkeys(0) as CGraphElementProperties, this);
            if (null == m_Characteristics.Properties)
            {
                m_Characteristics.Properties = Properties;
            }

            m_Impedances = new CSeenImpedances(Properties.Subkeys(1) as CGraphElementProperties, this);
            if (null == m_Impedances.Properties)
            {
                m_Impedances.Properties = Properties;
            }
            
            // The relay joins its parent only after both children have attached to it.
            m_Parent.Add(this);
        }


        /// <summary>
        /// Rx Container are always Rx Only
        /// </summary>
        /// <returns></returns>
        internal override bool IsRxElementOnly()
        {
            return true;
        }

        #region Dynamic
        internal void CreateSubElement(RelayRecord info)
        {
            // The same PlotKey names both the characteristic and the marker. SetEnable then uses
            // that key to switch both together.
            m_Characteristics.CreateCharacteristic(info.PlotKey);
            m_Impedances.CreateImpedance(info);
        }

        internal bool NeedsCharacteristicData(string element)
        {
            return  m_Characteristics.NeedsCharacteristicData(element);
        }

        internal void SetCharacteristicData(string element, ArrayList data1, ArrayList data2)
        {
            m_Characteristics.SetCharacteristicData(element, data1, data2);
        }

        /// <summary>
        /// Enable/Disable Element
        /// </summary>
        /// <param name="enable">true to enable, false to disable</param>
        internal void SetEnable(string element, bool enable)
        {
            m_Characteristics.SetEnable(element, enable);
            m_Impedances.SetEnable(element, enable);
        }
        #endregion


        #region Properties

        /// <summary>
        /// Relay is only enabled if the characteristics or the impedances are enabled
        /// </summary>
        public override bool Enabled
        {
            // The relay's own m_Enabled flag is not read here. The result depends only on the
            // owner and top flags and on the two children.
            get
            {
                //If we are in the disbaled tab, no point in checking subelements
                if (null == m_OwnerElement || (m_OwnerElement.m_Enabled && Top.m_Enabled))
                {
                    // check if characteristic is enabled
                    if (m_Characteristics.Enabled)
                    {
                        return true;
                    }
                    
                    // see if the impedances are enabled.
                    if (m_Impedances.Enabled)
                    {
                        return true;
                    }
                }

                return false;
            }
        }
        #endregion

#region IGraphElement members
        internal void UpdateSubElement(RelayRecord info)
        {
            m_Impedances.UpdateImpedance(info);
        }
#endregion

        #region Default Properties
        internal override CGraphElementProperties DefaultProperties()
        {
            return GetDefaultProperties();
        }

        /// <summary>
        /// Default properties.
        /// </summary>
        /// <returns></returns>
        internal static CGraphElementProperties GetDefaultProperties()
        {
            // A globally stored property set takes priority, and the programmed defaults are used
            // only when none is found.
            CGraphElementProperties props = CGraphProperties.FindGlobalElementProperty(s_DeviceName);
            if (null != props)
            {
                return props;
            }
            
            return GetProgrammedDefaultProperties();
        }

        internal static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            // Built on the first call and then the same instance is always returned, so changes to
            // it reach every later caller.
            if (null == s_DefaultProperty)
            {
                // Ten fill colors make up the sequence, which the two sub-element property sets
                // below also use.
                s_ColorSequence = new CGraphElementColorsTableEntry(s_DeviceName, new CGraphElementColorFillProperty[] {
                    new CGraphElementColorFillProperty(Color.Black),
                    new CGraphElementColorFillProperty(Color.Green),
                    new CGraphElementColorFillProperty(Color.Blue),
                    new CGraphElementColorFillProperty(Color.Cyan),
                    new CGraphElementColorFillProperty(Color.Goldenrod),
                    new CGraphElementColorFillProperty(Color.Khaki),
                    new CGraphElementColorFillProperty(Color.Magenta),
                    new CGraphElementColorFillProperty(Color.Olive),
                    new CGraphElementColorFillProperty(Color.Orange),
                    new CGraphElementColorFillProperty(Color.Turquoise)
                });
                // The relay has no layout strings; both sub-elements carry their own.
                s_DefaultProperty = new CGraphElementProperties(s_DeviceName, s_DeviceDisplayName, s_ColorSequence, new string[0], typeof(DistanceRelay));

                CGraphElementProperties subImpedances = new CGraphElementProperties(CSeenImpedances.s_DeviceName, CSeenImpedances.s_DeviceDisplayName, s_ColorSequence,
                                                                                    SeenImpedancesProperties.LayoutMode(),
                                                                                    typeof(CSeenImpedances));
                s_DefaultProperty.AddSubKey(subImpedances);

                CGraphElementProperties subCharacteristics = new CGraphElementProperties(CElementCharacteristics.s_DeviceName, CElementCharacteristics.s_DeviceDisplayName, s_ColorSequence,
                                                                                    ElementLabelProperties.LayoutMode(),
                                                                                    typeof(CElementCharacteristics));
                s_DefaultProperty.AddSubKey(subCharacteristics);

            }

            return s_DefaultProperty;
        }
        #endregion
    }
    
    public class CSeenImpedanceMarker :
        CurveElement2,
        ExemptElement
    {
        /// <summary>
        /// Reference
        /// </summary>
        private CMarker m_Marker;
        
        /// <summary>
        /// Container
        /// </summary>
        private CSeenImpedances m_Parent;

        /// <summary>
        /// Constructor.
        /// Creates a marker element that represents the impedance
        /// </summary>
        public CSeenImpedanceMarker(CGraphElementProperties Properties, CSeenImpedances Parent)
            :base(Properties)
        {
            // Every marker starts as a red X, and SetState may switch it to a circle later.
            m_Marker = new CMarker(MarkerStyleEnum.X, System.Drawing.Color.Red);
            LinePen = m_Properties.ColorProperties();

            m_Parent = Parent;
            Parent.Add(this);
        }

        internal override bool IsRxElementOnly()
        {
            return true;
        }

        internal override void ApplyPropertyChanges()
        {
            // The pen is refreshed before the base class applies the rest, so color edits show up.
            LinePen = m_Properties.ColorProperties();
            base.ApplyPropertyChanges();
        }
       
        internal override string EditPath
        {
            get
            {
                // Places the marker's edit page under the Distance tab text.
                return string.Format(CGraphElement.s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Distance"));
            }
        }

        /// <summary>
        /// Only Draw if enabled
        /// </summary>
        public override bool Enabled
        {
            get
            {
                // Unlike the relay and the container, the marker checks its own flag first, then
                // its owner and the top element.
                if (m_Enabled)
                {
                    if (null == m_OwnerElement || (m_OwnerElement.m_Enabled && Top.m_Enabled))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// only paint the 0th.
        /// </summary>
        /// <param name="ptOffset">the offset for painting</param>
        /// <param name="g">graphics</param>
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            // Only the first display point is drawn, and nothing is drawn while the marker is
            // disabled or has no points.
            if (Enabled && 0 < DisplayPoints.Length)
            {
                m_Marker.DrawMarker(g, DisplayPoints[0]);
            }
        }

        #region Dynamic
        /// <summary>
        /// Toggle the marker between X and circle.
        /// </summary>
        /// <param name="State"></param>
        public void SetState(int State)
        {
            // Only State 1 shows an X. Any other value, such as 0, 2 or -1, shows a circle.
            switch (State)
            {
                case 1: m_Marker.Style = MarkerStyleEnum.X;
                    break;
                default: m_Marker.Style = MarkerStyleEnum.Circle;
                    break;
            }
        }
        #endregion
    }

    /// <summary>
    /// Container of seen impedances
    /// </summary>
    public class CSeenImpedances :
        ElementBase,
        ExemptElement
    {
        internal static readonly string s_DeviceName = "Seen Impedances";
        internal static readonly string s_DeviceDisplayName = ResourceText.GetText("LordelinGr_Seen_Impedances");
        protected static CGraphElementProperties s_DefaultProperty = null;

        /// <summary>
        /// Container
        /// </summary>
        private DistanceRelay m_ParentRelay;

        /// <summary>
        /// All impedances. Used to turn them on/off
        /// </summary>
        protected Dictionary<string, CSeenImpedanceMarker> m_Impedances = new Dictionary<string, CSeenImpedanceMarker>();

        /// <summary>
        /// Bounds passed with every incoming point to CMathLib.MakeValueInRange. The Enabled check
        /// treats a coordinate equal to the minimum as out of range.
        /// </summary>
        private static readonly PointF s_AbsMin = new PointF(-10000, -10000);
        private static readonly PointF s_AbsMax = new PointF(10000, 10000);

        
        /// <summary>
        /// Constructor
        /// </summary>
        public CSeenImpedances(CGraphElementProperties Properties, DistanceRelay Parent)
            : base(Properties)
        {
            m_ParentRelay = Parent;

            m_ParentRelay.Add(this);
        }

        internal override bool IsRxElementOnly()
        {
            return true;
        }

        #region Dynamic
        internal void CreateImpedance(RelayRecord info)
        {
            // Each marker gets its own clone of the container's properties. Passing this to the
            // constructor also adds the marker as a child.
            CSeenImpedanceMarker marker = new CSeenImpedanceMarker(Properties.Clone() as CGraphElementProperties, this);
            // The X coordinate comes from MinValue and the Y coordinate from MaxValue.
            PointF pt = CMathLib.MakeValueInRange(new PointF(info.MinValue, info.MaxValue), s_AbsMin, s_AbsMax);
            marker.DataPoints = new PointF[] { pt };
            marker.SetState(info.State);
            // Dictionary.Add throws on a PlotKey already present, so each key is created once and
            // then changed through UpdateImpedance.
            m_Impedances.Add(info.PlotKey, marker);
        }

        internal void SetEnable(string element, bool enable)
        {
            CSeenImpedanceMarker marker;
            // An unknown key leaves marker null, and nothing happens.
            m_Impedances.TryGetValue(element, out marker);
            if (null != marker)
            {
                marker.Enabled = enable;
            }
        }
        #endregion

        #region Properties
        public override bool Enabled
        {
            get
            {
                //If we are in the disbaled tab, no point in checking subelements
                if (m_Enabled && (null == m_OwnerElement || (m_OwnerElement.m_Enabled && Top.m_Enabled)))
                {
                    // we're enabled only if one is enabled
                    foreach (CSeenImpedanceMarker impedance in childElements2)
                    {
                        if (impedance.Enabled)
                        {
                            // you aren't enabled if you are out of bounds
                            PointF pt = impedance.FirstPoint;
                            if (pt.X > s_AbsMin.X)
                            {
                                if (impedance.FirstPoint.Y > s_AbsMin.Y)
                                {
                                    return true;
                                }

                            }
                        }
                    }
                }

                return false;
            }
        }
        #endregion

        #region IGraphElement members
        internal void UpdateImpedance(RelayRecord info)
        {
            CSeenImpedanceMarker marker = null;
            // An unknown PlotKey is ignored; no marker is created here.
            if (m_Impedances.TryGetValue(info.PlotKey, out marker))
            {
                PointF pt = CMathLib.MakeValueInRange(new PointF(info.MinValue, info.MaxValue), s_AbsMin, s_AbsMax);
                marker.DataPoints = new PointF[] { pt };
                marker.SetState(info.State);
            }
        }
        #endregion

        #region Default Properties
        internal override void ApplyPropertyChanges()
        {
            // Properties saved with a version below 12.5008 have their label settings replaced by
            // the current defaults before the base class applies them.
            if(12.5008f > m_Properties.m_Version)
            {
                CGraphElementProperties defs = GetDefaultProperties();
                m_Properties.m_LabelProperties.Copy(defs.m_LabelProperties);
            }
            base.ApplyPropertyChanges();
        }

        internal static CGraphElementProperties GetDefaultProperties()
        {
            CGraphElementProperties distanceProps = DistanceRelayElement.ResolveDefaultProperties();

            // Subkey 1 of the distance defaults is used only when at least two subkeys exist;
            // otherwise the programmed defaults below are used.
            if (1 < distanceProps.SubkeyCount())
            {
                return distanceProps.Subkeys(1) as CGraphElementProperties;
            }

            return GetProgrammedDefaultProperties();
        }

        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            if (null == s_DefaultProperty)
            {
                // Built once and shared. DistanceRelay.s_ColorSequence is still null here unless
                // DistanceRelay's programmed defaults were built first.
                s_DefaultProperty = new CGraphElementProperties(s_DeviceName,
                                                                s_DeviceDisplayName, 
                                                                DistanceRelay.s_ColorSequence,
                                                                SeenImpedancesProperties.AutoLocation(),
                                                                SeenImpedancesProperties.LayoutMode(),
                                                                typeof(CSeenImpedances));
            }

            return s_DefaultProperty;
        }
        #endregion

    }
}
