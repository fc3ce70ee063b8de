/*
 * Stores and versions the display settings of a graph: grid, axes, legend, a table of per-element
 * properties, a device color table, label defaults and curve-extrapolation flags. The settings
 * persist by binary serialization, where the deserialization constructor reads each key only from
 * the version that first wrote it, and by XML through the field attributes. MergeProperties then
 * upgrades loaded data against default settings and stamps it with s_CurrentVersion. The Copy*From
 * methods move chosen subsets between instances, and the Set*Default methods push a default into
 * every element entry, which the Get*State methods summarize as a check state. Two counters,
 * m_NextLocalIID and m_NextCurveID, hand out IDs through GetNextLocalID and GenerateNextCurveID,
 * and GetGraphProperties and SetGraphProperties round-trip the whole object as bytes.
 */
using RenvaRex;
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Xml.Serialization;
using System.Resources;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using Syncfusion.Windows.Forms.Grid;
using FenbeRex;

namespace LorraTix
{
    [Serializable()]
    public partial class CGraphProperties:  ISerializable
    {
        #region ISerializable Members

        /// <summary>
        /// BinaryFormatter calls this constructor when it rebuilds the object. Field initializers
        /// run first, so any key skipped by a version check keeps its declared default. m_Version
        /// is read before anything else because every later read depends on it. SerializationInfo
        /// getters throw when a key is missing, which is why each key added later sits behind the
        /// version that first wrote it.
        /// </summary>
        protected CGraphProperties(SerializationInfo si, StreamingContext context)
        {
            m_Version = si.GetSingle("Version");
            // Streams older than 12.5024 never wrote this key. They load with the lookup off,
            // while new instances keep the initializer's true.
            if (m_Version < 12.5024f)
            {
                m_DefaultNewKVAutoScaleLookup = false;
            }
            else
            {
                m_DefaultNewKVAutoScaleLookup = si.GetBoolean("DefaultNewKVAutoScaleLookup");
            }
            // Version 0.1 and later carry the core layout: grid, both main axes, legend, extra
            // axes, element table, scale factor and the local ID counter. A stream below 0.1 keeps
            // all of these at their initializer values.
            if (0.1f <= m_Version)
            {
                m_GridProps = (CGridProperties)si.GetValue("Grid", typeof(CGridProperties));
                m_XAxisProps = (CAxisProperties)si.GetValue("XAxis", typeof(CAxisProperties));
                m_YAxisProps = (CAxisProperties)si.GetValue("YAxis", typeof(CAxisProperties));
                m_LegendProps = (CLegendProperties)si.GetValue("Legend", typeof(CLegendProperties));
                m_ExtraAxisProps = (ArrayList)si.GetValue("ExtraAxes", typeof(ArrayList));
                m_GraphElementProps = (CGraphElementPropertiesTable)si.GetValue("GraphElementTable", typeof(CGraphElementPropertiesTable));
                m_LockedScaleFactor = si.GetDouble("LockScaleFactor");
                m_NextLocalIID = si.GetUInt32("NextLocalIID");
            }
            if (0.2f <= m_Version)
            {
                m_ShowRange = si.GetBoolean("ShowRange");
            }
            if (0.932f <= m_Version)
            {
                m_SQOPExtrapolate = si.GetBoolean("SQOPExtrapolate");
            }
            if (0.936f <= m_Version)
            {
                m_DefaultLabelIDFont = (CFontProperties)si.GetValue("DefaultLabelIDFont", typeof(CFontProperties));
                m_DefaultLabelSettingFont = (CFontProperties)si.GetValue("DefaultLabelSettingFont", typeof(CFontProperties));
            }
            // A stream stamped exactly 5.01 skips this whole block. For such a stream, plot
            // position, auto-shift, curve counters, tooltip, user curve base and label order keep
            // their defaults.
            if (5.01f != m_Version)
            {
                if (5.00002f <= m_Version) 
                {
                    m_PlotOptionsPosition = (Point)si.GetValue("PlotOptionsPosition", typeof(Point));
                    if (Screen.PrimaryScreen != null)
                    {
                        // Brings the saved window position into the primary screen's working area,
                        // so a position saved on another display layout still lands on screen.
                        // Unlike the PlotOptionsPosition setter, this clamp removes no 50-pixel
                        // margin.
                        m_PlotOptionsPosition = CMathLib.MakeValueInRange(m_PlotOptionsPosition, Screen.PrimaryScreen.WorkingArea);
                    }
                }
                if (5.00008f <= m_Version)
                {
                    m_AutoShift = si.GetBoolean("AutoShift");
                }
                if (5.00012 <= m_Version)
                {
                    m_AutoShiftArrowIID = si.GetUInt32("AutoShiftArrowIID");
                }
                if (5.00013 <= m_Version)
                {
                    // The as cast leaves m_NextCurveID null if the stored value is not a
                    // Hashtable.
                    m_NextCurveID = si.GetValue("NextCurveID", typeof(Hashtable)) as Hashtable;
                }
                if (5.00016 <= m_Version)
                {
                    m_ShowExtendedTooltip = si.GetBoolean("ShowExtendedTooltip");
                    m_UserCurveBase = si.GetString("UserCurveBase");
                }
                if (5.00017 <= m_Version)
                {
                    m_LabelDisplayOrder = (LabelDisplayOrder)si.GetValue("LabelDisplayOrder", typeof(LabelDisplayOrder));
                }
            }
            // The same value was stored under two spellings. From 5.03031 the key is
            // "ARTTSMaxTestCurrent"; from 5.02001 up to that version it is "ARRTSMaxTestCurrent".
            // Older streams keep the 90 percent default. GetObjectData writes only the newer
            // spelling.
            if (5.03031f <= m_Version)
            {
                m_ARTTSMaxTestCurrent = si.GetSingle("ARTTSMaxTestCurrent");
            }
            else if (5.02001f <= m_Version)
            {
                m_ARTTSMaxTestCurrent = si.GetSingle("ARRTSMaxTestCurrent");
            }
            if (5.03001f <= m_Version)
            {
                m_ExtrapolateRelayCurve = si.GetBoolean("ExtrapolateRelayCurve");
                m_ExtrapolateRelayInverseCurve = si.GetBoolean("ExtrapolateRelayInverseCurve");
                m_ConnectRelayDefiniteCurve = si.GetBoolean("ConnectRelayDefiniteCurve");
            }
            else
            {
                // Before 5.03001 these flags load as off, off and on. MergeProperties later turns
                // ExtrapolateRelayCurve back on for every stamp below 5.03014, so the false set
                // here lasts only until that merge runs.
                m_ExtrapolateRelayCurve = false;
                m_ExtrapolateRelayInverseCurve = false;
                m_ConnectRelayDefiniteCurve = true;
            }
            if (5.03002f <= m_Version)
            {
                m_DefaultLabelDisplayOrder = (LabelDisplayOrder)si.GetValue("DefaultLabelDisplayOrder", typeof(LabelDisplayOrder));
                m_DefaultShowLabel = si.GetBoolean("DefaultShowLabel");
                m_DefaultShowLabelArrow = si.GetBoolean("DefaultShowLabelArrow");
                m_DefaultShowSetting = si.GetBoolean("DefaultShowSetting");
                m_DefaultSolidLabelBackground = si.GetBoolean("DefaultSolidLabelBackground");
            }
            if (5.03003f <= m_Version)
            {
                m_GraphElementColorProps = (CGraphElementColorsTableEntry[])si.GetValue("GraphElementColorProps", typeof(CGraphElementColorsTableEntry[]));
                if((5.5701f > m_Version) && (null != m_GraphElementColorProps) && (0 < m_GraphElementColorProps.Length)) // handle sub-type change
                {
                    // Renames at most one entry, because the loop stops at the first matching
                    // device name. A second entry with the old name keeps it. MergeProperties
                    // makes the matching key change in the element table.
                    for(int i = 0; i < m_GraphElementColorProps.Length; i++)
                    {
                        if(m_GraphElementColorProps[i].m_DeviceName.Equals("Generator Damage Curve"))
                        {
                            m_GraphElementColorProps[i].m_DeviceName = "Generator";
                            break;
                        }
                    }
                } // end "handle sub-type change"
            }
            // From 5.03033 on, the four auto-scale flags are stored as one bool[]. Earlier streams
            // hold a single bool.
            if (5.03033f <= m_Version)
            {
                m_AutoScale = si.GetValue("AutoScale", typeof(bool[])) as bool[];
            }
            else
            {
                // Writes into the four-slot array created by the field initializer. The loop
                // copies slot 0 forward one step at a time ([1]=[0], [2]=[1], [3]=[2]), so a
                // stored false leaves all four flags false.
                m_AutoScale[0] = si.GetBoolean("AutoScale");
                for (int i = 0; i < 3; i++)
                {
                    m_AutoScale[i + 1] = m_AutoScale[i];
                }
            }
            if (5.57001f <= m_Version)
            {
                m_ShowBlockedSQOPCurves = si.GetBoolean("ShowBlockedSQOPCurves");
            }

            if (6.02007f <= m_Version)
            {
                m_ExtrapolateInverseDotted = si.GetBoolean("ExtrapolateInverseDotted");
                m_ExtrapolateDefiniteDotted = si.GetBoolean("ExtrapolateDefiniteDotted");
            }
            if (7.08004f <= m_Version)
            {
                m_IntegrateMotorProtectionCurves = si.GetBoolean("IntegrateMotorProtectionCurves");
            }
            if (7.08007f <= m_Version)
            {
                m_DefaultShowID = si.GetBoolean("DefaultShowId");
            }
            if (7.08011f <= m_Version)
            {
                m_ExtrapolateCombinedCurve = si.GetBoolean("ExtrapolateCombinedCurve");
            }
        }

        /// <summary>
        /// Writes every field under the key the deserialization constructor reads, whatever the
        /// stamp, so output always has the newest layout. A field added here also needs a read in
        /// the constructor behind the version that first writes it. Version is written through the
        /// property, so an instance loaded from an old stream is saved with at least
        /// s_CurrentVersion.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.Demand, SerializationFormatter=true)]
        public void GetObjectData(SerializationInfo si, StreamingContext context)
        {
            si.AddValue("Version", Version);
            // The whole bool[] array is written, which is the form the constructor expects from
            // 5.03033 on.
            si.AddValue("AutoScale", m_AutoScale);
            si.AddValue("Grid", m_GridProps);
            si.AddValue("XAxis", m_XAxisProps);
            si.AddValue("YAxis", m_YAxisProps);
            si.AddValue("Legend", m_LegendProps);
            si.AddValue("ExtraAxes", m_ExtraAxisProps);
            si.AddValue("GraphElementTable", m_GraphElementProps);
            si.AddValue("LockScaleFactor", m_LockedScaleFactor);
            si.AddValue("NextLocalIID", m_NextLocalIID);
            si.AddValue("ShowRange", m_ShowRange);
            si.AddValue("SQOPExtrapolate", m_SQOPExtrapolate);
            si.AddValue("DefaultLabelIDFont", m_DefaultLabelIDFont);
            si.AddValue("DefaultLabelSettingFont", m_DefaultLabelSettingFont);
            si.AddValue("PlotOptionsPosition", m_PlotOptionsPosition);
            si.AddValue("AutoShift", m_AutoShift);
            si.AddValue("AutoShiftArrowIID", m_AutoShiftArrowIID);
            si.AddValue("NextCurveID", m_NextCurveID);
            si.AddValue("ShowExtendedTooltip", m_ShowExtendedTooltip);
            si.AddValue("UserCurveBase", m_UserCurveBase);
            si.AddValue("LabelDisplayOrder", m_LabelDisplayOrder);
            si.AddValue("ARTTSMaxTestCurrent", m_ARTTSMaxTestCurrent);
            si.AddValue("ExtrapolateRelayCurve", m_ExtrapolateRelayCurve);
            si.AddValue("ExtrapolateRelayInverseCurve", m_ExtrapolateRelayInverseCurve);
            si.AddValue("ConnectRelayDefiniteCurve", m_ConnectRelayDefiniteCurve);
            si.AddValue("DefaultLabelDisplayOrder", m_DefaultLabelDisplayOrder);
            si.AddValue("DefaultShowLabel", m_DefaultShowLabel);
            si.AddValue("DefaultShowLabelArrow", m_DefaultShowLabelArrow);
            si.AddValue("DefaultShowSetting", m_DefaultShowSetting);
            si.AddValue("DefaultSolidLabelBackground", m_DefaultSolidLabelBackground);
            si.AddValue("GraphElementColorProps", m_GraphElementColorProps);
            si.AddValue("ShowBlockedSQOPCurves", m_ShowBlockedSQOPCurves);
            si.AddValue("ExtrapolateInverseDotted", m_ExtrapolateInverseDotted);
            si.AddValue("ExtrapolateDefiniteDotted", m_ExtrapolateDefiniteDotted);
            si.AddValue("IntegrateMotorProtectionCurves", m_IntegrateMotorProtectionCurves);
            si.AddValue("DefaultShowId", m_DefaultShowID);
            si.AddValue("ExtrapolateCombinedCurve", m_ExtrapolateCombinedCurve);
            si.AddValue("DefaultNewKVAutoScaleLookup", m_DefaultNewKVAutoScaleLookup);
        }

        #endregion

        #region public & protected methods

        /// <summary>
        /// Leaves m_Version at its initializer value, s_CurrentVersion, and every other field at
        /// its declared default.
        /// </summary>
        public CGraphProperties()
        {
        }

        /// <summary>
        /// Scans the entries instead of calling GetSingle. A missing Version key, or one stored as
        /// a type other than float, therefore returns -1 instead of throwing.
        /// </summary>
        public static float GetVersion(SerializationInfo si)
        {
            SerializationInfoEnumerator enumerator = si.GetEnumerator();
            while (enumerator.MoveNext())
            {
                if((enumerator.Name == "Version") && (enumerator.ObjectType == typeof(float)))
                {
                    return (float)enumerator.Value;
                }
            }
            return -1;
        }
        /// <summary>
        /// Returns a new instance whose m_Version is set explicitly to s_CurrentVersion.
        /// </summary>
        public static CGraphProperties Create()
        {
            CGraphProperties newProps = new CGraphProperties();
            newProps.m_Version = s_CurrentVersion;
            return newProps;
        }
        /// <summary>
        /// Looks up the element name in the active project's element table and returns a clone, so
        /// the caller can change the result without touching the project's entry. With no active
        /// project, or no entry for the name, it returns a fresh default object.
        /// </summary>
        public static CGraphElementProperties DefaultGraphElementProperty(string ElementName)
        {
            if((null != ValueFormatter.ActiveProject) && ValueFormatter.ActiveProject.m_GraphElementProps.ContainsKey(ElementName))
            {
                CGraphElementProperties defaultProp = ValueFormatter.ActiveProject.m_GraphElementProps[ElementName];
                return defaultProp.Clone() as CGraphElementProperties;
            }
            return new CGraphElementProperties();
        }
        /// <summary>
        /// Linear search by device name that returns the first match or null.
        /// m_GraphElementColorProps must be non-null here, because its Length is read without a
        /// check.
        /// </summary>
        internal CGraphElementColorsTableEntry FindColorEntryByDeviceName(string DeviceName)
        {
            CGraphElementColorsTableEntry entry = null;
            for(int i = 0; i < m_GraphElementColorProps.Length; i++)
            {
                if(DeviceName == m_GraphElementColorProps[i].m_DeviceName)
                {
                    entry = m_GraphElementColorProps[i];
                    break;
                }
            }
            return entry;
        }
        /// <summary>
        /// Works like DefaultGraphElementProperty, but the clone is synchronized to this instance's
        /// settings before it is returned. The fallback object for an unknown name is returned
        /// without that sync.
        /// </summary>
        public CGraphElementProperties GetDefaultGraphElementProperty(string ElementName)
        {
            if((null != ValueFormatter.ActiveProject) && ValueFormatter.ActiveProject.m_GraphElementProps.ContainsKey(ElementName))
            {
                CGraphElementProperties defaultProp = ValueFormatter.ActiveProject.m_GraphElementProps[ElementName];
                defaultProp = defaultProp.Clone() as CGraphElementProperties;
                defaultProp.SyncronizeToGraphProperties(this, defaultProp);
                return defaultProp;
            }
            return new CGraphElementProperties();
        }
        /// <summary>
        /// Returns the project's stored object itself, not a clone, so changes made through the
        /// result show in the project table. Returns null when there is no active project or no
        /// entry.
        /// </summary>
        static internal CGraphElementProperties FindGlobalElementProperty(string ElementName)
        {
            if((null != ValueFormatter.ActiveProject) && ValueFormatter.ActiveProject.m_GraphElementProps.ContainsKey(ElementName))
            {
                return ValueFormatter.ActiveProject.m_GraphElementProps[ElementName];
            }
            return null;
        }
        [XmlIgnore]
        internal static readonly float s_CurrentVersion = 14.0001f;

        [XmlAttribute("Version")]
        public float Version
        {
            // Reads never go below s_CurrentVersion: an instance stamped 5.02 reports 14.0001,
            // while one stamped higher keeps its own value. The setter stores whatever it
            // receives, including a value read from XML.
            get { return Math.Max(m_Version, s_CurrentVersion); }
            set { m_Version = value; }
        }

        /// <summary>
        /// Keeps an element and the table entry for its DBID in step, and ignores elements that
        /// carry the default DBID. If the table already holds a different object for that ID, the
        /// stored properties are applied to the element first, and then the element's own
        /// Properties object replaces the table entry. If both are already the same object, the
        /// early return skips both steps. An ID not yet in the table simply gets the element's
        /// properties added.
        /// </summary>
        public void ApplyProperties(CGraphElement e)
        {
            DBID id = e.DBID;
            if(false == CGraphElement.DefaultDBID.Equals(id))
            {
                if(m_GraphElementProps.ContainsKey(id))
                {
                    if(ReferenceEquals(m_GraphElementProps[id], e.Properties))
                    {
                        return;
                    }
                    e.ApplyProperties(m_GraphElementProps[id]);
                }
                m_GraphElementProps[id] = e.Properties;
            }
        }

        [XmlElement("ShowRange")]
        public bool m_ShowRange = false;

        /// <summary>
        /// Written only as an XML array, because GetObjectData has no key for it. A binary round
        /// trip through SetGraphProperties therefore leaves it null.
        /// </summary>
        [XmlArray("Times"), XmlArrayItem("Time")]
        public float[] m_Times = null;

        [XmlElement("SQOPExtrapolate")]
        public bool m_SQOPExtrapolate = false;

        /// <summary>
        /// Holds four auto-scale flags. They are excluded from XML but written to the binary
        /// stream. CopyAutoScaleFrom copies values into this array, while CopyCoreSettingsFrom
        /// replaces the array reference.
        /// </summary>
        [XmlIgnore]
        internal bool[] m_AutoScale = new bool[4] { true, true, true, true };

        [XmlElement("Grid")]
        public CGridProperties m_GridProps = new CGridProperties();
        [XmlElement("XAxis")]
        public CAxisProperties m_XAxisProps = new CAxisProperties();
        [XmlElement("YAxis")]
        public CAxisProperties m_YAxisProps = new CAxisProperties();
        [XmlElement("Legend")]
        public CLegendProperties m_LegendProps = new CLegendProperties();

        [XmlArray("ExtraAxes")]
        [XmlArrayItem("Axis", typeof(CAxisProperties))]
        public ArrayList m_ExtraAxisProps = new ArrayList();

        [XmlElement("GraphElementTable")]
        public CGraphElementPropertiesTable m_GraphElementProps = new CGraphElementPropertiesTable();

        [XmlArray("GraphElementColorTable"), XmlArrayItem("Element")]
        public CGraphElementColorsTableEntry[] m_GraphElementColorProps = null;

        [XmlElement("LockScaleFactor")]
        public double m_LockedScaleFactor = 4.0; // 4X zoom fits a device in each quadrant

        [XmlElement("DefaultLabelIDFont")]
        public CFontProperties m_DefaultLabelIDFont = new CFontProperties("Arial", 9.0f, FontStyle.Underline);
        [XmlElement("DefaultLabelSettingFont")]
        public CFontProperties m_DefaultLabelSettingFont = new CFontProperties("Arial", 8.0f);

        /// <summary>
        /// Backing field for the plot options window position. The binary stream stores it
        /// directly; XML goes through the PlotOptionsPosition property.
        /// </summary>
        [XmlIgnore]
        internal Point m_PlotOptionsPosition = Point.Empty;
        [XmlElement("PlotOptionsPosition")]
        public Point PlotOptionsPosition
        {
            get { return m_PlotOptionsPosition; }
            set 
            {
                // With no primary screen, the value is discarded and the stored position stays
                // unchanged.
                if(null != Screen.PrimaryScreen)
                {
                    Rectangle r = Screen.PrimaryScreen.WorkingArea;
                    // Width and height shrink by 50, so the allowed region ends 50 pixels short of
                    // the working area's right and bottom edges. For example, a 1920 by 1040 area
                    // at 0,0 becomes 1870 by 990.
                    r.Width -= 50;
                    r.Height -= 50;
                    m_PlotOptionsPosition = CMathLib.MakeValueInRange(value, r);
                }
            }
        }

        [XmlIgnore]
        protected bool m_AutoShift = false;

        /// <summary>
        /// A value of 0 means no arrow ID has been assigned yet. The AutoShiftArrowIID getter fills
        /// it on first read.
        /// </summary>
        [XmlIgnore]
        internal uint m_AutoShiftArrowIID = 0;

        #region methods
        internal bool GetAutoShift()
        {
            return m_AutoShift;
        }
        internal void SetAutoShift(bool New)
        {
            m_AutoShift = New;
        }
        /// <summary>
        /// The first read while the field is 0 takes an ID from GetNextLocalID, which also advances
        /// m_NextLocalIID by 16. Later reads return the same value.
        /// </summary>
        internal uint AutoShiftArrowIID
        {
            get
            {
                if(0 == m_AutoShiftArrowIID)
                {
                    m_AutoShiftArrowIID = GetNextLocalID;
                }
                return m_AutoShiftArrowIID;
            }
        }
        #endregion

        [XmlElement("ShowExtendedTooltip")]
        public bool m_ShowExtendedTooltip = true;

        [XmlElement("UserCurveBase")]
        public string m_UserCurveBase = CUserCurve.DeviceNameText;

        [XmlIgnore]
        public LabelDisplayOrder m_LabelDisplayOrder = LabelDisplayOrder.Back;

        /// <summary>
        /// Counter behind GetNextLocalID. Each ID handed out is 16 above the previous one, so the
        /// first ID from a fresh instance is 769.
        /// </summary>
        [XmlIgnore]
        internal uint m_NextLocalIID = 753;
        /// <summary>
        /// Maps a curve base string to the next number that GenerateNextCurveID will append. The
        /// values are boxed ints.
        /// </summary>
        [XmlIgnore]
        internal Hashtable m_NextCurveID = new Hashtable();

        [XmlElement("ARTTSMaxTestCurrent")]
        public float m_ARTTSMaxTestCurrent = 90.0f; // percent

        [XmlElement("ExtrapolateRelayCurve")]
        public bool m_ExtrapolateRelayCurve = true;

        [XmlElement("ExtrapolateRelayInverseCurve")]
        public bool m_ExtrapolateRelayInverseCurve = false;

        [XmlElement("ConnectRelayDefiniteCurve")]
        public bool m_ConnectRelayDefiniteCurve = true;

        [XmlElement("ExtrapolateInverseDotted")]
        public bool m_ExtrapolateInverseDotted = true;

        [XmlElement("ExtrapolateDefiniteDotted")]
        public bool m_ExtrapolateDefiniteDotted = true;

        [XmlElement("IntegrateMotorProtectionCurves")]
        public bool m_IntegrateMotorProtectionCurves = false;

        [XmlElement("ExtrapolateCombinedCurve")]
        public bool m_ExtrapolateCombinedCurve = false;

        [XmlAttribute("DefaultLabelDisplayOrder")]
        public LabelDisplayOrder m_DefaultLabelDisplayOrder = LabelDisplayOrder.Back;
        [XmlAttribute("DefaultShowLabel")]
        public bool m_DefaultShowLabel = true;
        [XmlAttribute("DefaultShowLabelArrow")]
        public bool m_DefaultShowLabelArrow = true;
        [XmlAttribute("DefaultShowID")]
        public bool m_DefaultShowID = true;
        [XmlAttribute("DefaultShowSetting")]
        public bool m_DefaultShowSetting = false;
        [XmlAttribute("DefaultSolidLabelBackground")]
        public bool m_DefaultSolidLabelBackground = true;
        [XmlAttribute("DefaultNewKVAutoScaleLookup")]
        public bool m_DefaultNewKVAutoScaleLookup = true;

        #endregion

        #region internal methods

        /// <summary>
        /// Upgrades an instance loaded from an older version and reconciles it with the default
        /// settings, reporting through changed whether anything was altered. An empty element table
        /// returns null without touching the version. Every version-gated step below compares
        /// against the stamp read from the stream, so setting m_Version to s_CurrentVersion must
        /// stay the last step. After that, a second call skips all the version-gated steps.
        /// </summary>
        internal CGraphProperties MergeProperties(CGraphProperties defaults, CGraphProperties oldDefaults, ref bool changed)
        {
            changed = false;
            if(0 == m_GraphElementProps.Count)
            {
                return null;
            }
            // Only stamps of 5.02 or lower go through conversion of grid, axes, legend and element
            // defaults. Missing default sets are replaced with s_Blank, a fresh instance holding
            // only declared defaults, so Convert always receives non-null containers.
            if(5.02f >= m_Version)
            {
                if(null == oldDefaults)
                {
                    oldDefaults = s_Blank;
                }
                if(null == defaults)
                {
                    defaults = s_Blank;
                }
                m_GridProps.Convert(defaults.m_GridProps, oldDefaults.m_GridProps, ref changed);
                m_XAxisProps.Convert(defaults.m_XAxisProps, oldDefaults.m_XAxisProps, ref changed);
                m_YAxisProps.Convert(defaults.m_YAxisProps, oldDefaults.m_YAxisProps, ref changed);

                // Extra axes are matched to default axes by position. An index past the end of a
                // defaults list, or an entry that is not a CAxisProperties, passes null to
                // Convert. Null slots in this list are skipped.
                for(int i = 0; i < m_ExtraAxisProps.Count; ++i)
                {
                    CAxisProperties props = m_ExtraAxisProps[i] as CAxisProperties;
                    if(null != props)
                    {
                        CAxisProperties old = null;
                        if(i < oldDefaults.m_ExtraAxisProps.Count)
                        {
                            old = oldDefaults.m_ExtraAxisProps[i] as CAxisProperties;
                        }
                        CAxisProperties defl = null;
                        if(i < defaults.m_ExtraAxisProps.Count)
                        {
                            defl = defaults.m_ExtraAxisProps[i] as CAxisProperties;
                        }
                        props.Convert(defl, old, ref changed);
                    }
                }

                m_LegendProps.ConvertLegendStyles(defaults.m_LegendProps, oldDefaults.m_LegendProps, ref changed);
                m_GraphElementProps.SyncronizeToDefaultChanges(defaults.m_GraphElementProps, oldDefaults.m_GraphElementProps, ref changed);
            }
            // For stamps of 5.02 or lower, oldDefaults was already replaced by s_Blank, so this
            // call always runs for them. For newer stamps it runs only when the caller supplies
            // old defaults.
            if(null != oldDefaults)
            {
                m_GraphElementProps.SyncronizeToDefaultChanges(oldDefaults.m_GraphElementProps, ref changed);
            }
            // Runs for every version, after any default-change sync above.
            m_GraphElementProps.SyncronizeDefaults(ref changed);
            // Stamps below 5.03019 have every color entry reset to its defaults.
            if((5.03019f > m_Version) && (null != m_GraphElementColorProps))
            {
                for(int i = 0; i < m_GraphElementColorProps.Length; ++i)
                {
                    m_GraphElementColorProps[i].ResetToDefaults();
                }
            }
            // Together with the constructor, which loads false before 5.03001, this leaves relay
            // curve extrapolation on for any stamp below 5.03014.
            if(5.03014f > m_Version)
            {
                m_ExtrapolateRelayCurve = true;
            }
            // Matches the rename the constructor applies to the color table. The element entry
            // under the old device key is cloned, given the new DeviceKey and re-added under the
            // new key. The same name is then swapped in the display order list.
            if((5.5701f > m_Version) && (null != m_GraphElementProps) && (null != m_GraphElementProps.m_GraphElementProps) && (0 < m_GraphElementProps.m_GraphElementProps.Count)) // handle sub-type change
            {
                String oldKey = "Generator Damage Curve";
                String newKey = "Generator";
                if(m_GraphElementProps.m_GraphElementProps.ContainsKey(oldKey))
                {
                    // If the clone is null, the old entry stays under its old key, but the order
                    // list below is still updated.
                    CGraphElementProperties props = (m_GraphElementProps.m_GraphElementProps[oldKey] as CGraphElementProperties).Clone() as CGraphElementProperties;
                    if(null != props)
                    {
                        m_GraphElementProps.m_GraphElementProps.Remove(oldKey);
                        props.DeviceKey = newKey;
                        m_GraphElementProps.m_GraphElementProps.Add(newKey, props);
                    }
                }
                if(m_GraphElementProps.m_GraphElementOrder.Contains(oldKey))
                {
                    int index = m_GraphElementProps.m_GraphElementOrder.IndexOf(oldKey);
                    if(0 <= index)
                    {
                        m_GraphElementProps.m_GraphElementOrder[index] = newKey;
                    }
                }
            } // end "handle sub-type change"
            // Any stamp below 7.0 reports a change even when no setting moved, so the caller sees
            // the upgraded data as modified.
            if(7.0f > m_Version)
            {
                changed = true;
            }
            m_Version = s_CurrentVersion;
            return this;
        }

        #region (backward compatibility) methods
        /// <summary>
        /// Copies every setting and then the axis mode. Copying an instance onto itself does
        /// nothing.
        /// </summary>
        internal void CopyAllFrom(CGraphProperties pSource)
        {
            if(this == pSource)
            {
                return;
            }
            CopyAllSettingsFrom(pSource);
            CopyAxisSettingsFrom(pSource);
        }
        /// <summary>
        /// Copies only the axis mode of this instance and of the X and Y axes; extra axes are not
        /// touched.
        /// </summary>
        internal void CopyAxisSettingsFrom(CGraphProperties pSource)
        {
            if(this == pSource)
            {
                return;
            }
            m_AxisMode = pSource.m_AxisMode;
            m_XAxisProps.CopyAxisMode(pSource.m_XAxisProps);
            m_YAxisProps.CopyAxisMode(pSource.m_YAxisProps);
        }
        /// <summary>
        /// Copies element values instead of the reference, so the two instances keep separate
        /// arrays. A null source array leaves this one unchanged.
        /// </summary>
        internal void CopyAutoScaleFrom(CGraphProperties pSource)
        {
            if(this == pSource)
            {
                return;
            }
            if(null != pSource.m_AutoScale)
            {
                if(null == m_AutoScale)
                {
                    m_AutoScale = new bool[4];
                }
                // Array.CopyTo throws when the source is longer than this array, and an array
                // allocated here holds four flags.
                pSource.m_AutoScale.CopyTo(m_AutoScale, 0);
            }
        }
        /// <summary>
        /// Copies every setting except the axis mode. Nested objects are updated in place through
        /// their own copy or assign methods, while the times, curve counters and color table are
        /// cloned. The source's version stamp is copied last, so an old stamp travels with the
        /// data.
        /// </summary>
        internal void CopyAllSettingsFrom(CGraphProperties pSource)
        {
            if(this == pSource)
            {
                return;
            }
            CopyAutoScaleFrom(pSource);
            m_AutoShift = pSource.m_AutoShift;
            m_AutoShiftArrowIID = pSource.m_AutoShiftArrowIID;
            m_GridProps.CopyFrom(pSource.m_GridProps);
            m_XAxisProps.CopyAppearanceFrom(pSource.m_XAxisProps);
            m_YAxisProps.CopyAppearanceFrom(pSource.m_YAxisProps);
            m_LegendProps.CopyLegendFrom(pSource.m_LegendProps);
            m_DefaultLabelIDFont.AssignFontSettings(pSource.m_DefaultLabelIDFont);
            m_DefaultLabelSettingFont.AssignFontSettings(pSource.m_DefaultLabelSettingFont);
            // When the extra-axis counts differ, the list is rebuilt from clones. When they match,
            // existing axis objects are kept and only their appearance is copied, with clones
            // filling null slots, so references other code holds to these axes stay valid.
            if(m_ExtraAxisProps.Count != pSource.m_ExtraAxisProps.Count)
            {
                m_ExtraAxisProps.Clear();
                foreach(CAxisProperties pA in pSource.m_ExtraAxisProps)
                {
                    m_ExtraAxisProps.Add(pA.Clone());
                }
            }
            else
            {
                for(int i = 0; i < pSource.m_ExtraAxisProps.Count; ++i)
                {
                    if(null == m_ExtraAxisProps[i])
                    {
                        m_ExtraAxisProps[i] = pSource.ExtraAxisProps(i).Clone();
                    }
                    else
                    {
                        ExtraAxisProps(i).CopyAppearanceFrom(pSource.ExtraAxisProps(i));
                    }
                }
            }
            m_GraphElementProps.AssignAttributes(pSource.m_GraphElementProps);
            m_LockedScaleFactor = pSource.m_LockedScaleFactor;
            m_ShowRange = pSource.m_ShowRange;
            if(null != pSource.m_Times)
            {
                m_Times = pSource.m_Times.Clone() as float[];
            }
            else
            {
                m_Times = null;
            }
            m_NextLocalIID = pSource.m_NextLocalIID;
            // Hashtable.Clone is a shallow copy, but the values are boxed ints, so the two
            // instances end up with independent counters.
            m_NextCurveID = pSource.m_NextCurveID.Clone() as Hashtable;
            m_ShowExtendedTooltip = pSource.m_ShowExtendedTooltip;
            m_UserCurveBase = pSource.m_UserCurveBase;
            m_LabelDisplayOrder = pSource.m_LabelDisplayOrder;
            if(null != pSource.m_GraphElementColorProps)
            {
                // Each color entry is cloned, so later edits to one instance's colors do not reach
                // the other. A null source table makes this one null too.
                m_GraphElementColorProps = new CGraphElementColorsTableEntry [pSource.m_GraphElementColorProps.Length];
                for(int i = 0; i < m_GraphElementColorProps.Length; i++)
                {
                    m_GraphElementColorProps[i] = pSource.m_GraphElementColorProps[i].Clone() as CGraphElementColorsTableEntry;
                }
            }
            else
            {
                m_GraphElementColorProps = null;
            }
            m_ARTTSMaxTestCurrent = pSource.m_ARTTSMaxTestCurrent;
            m_ExtrapolateRelayCurve = pSource.m_ExtrapolateRelayCurve;
            m_ExtrapolateRelayInverseCurve = pSource.m_ExtrapolateRelayInverseCurve;
            m_ConnectRelayDefiniteCurve = pSource.m_ConnectRelayDefiniteCurve;
            m_IntegrateMotorProtectionCurves = pSource.m_IntegrateMotorProtectionCurves;
            m_DefaultLabelDisplayOrder = pSource.m_DefaultLabelDisplayOrder;
            m_DefaultShowLabel = pSource.m_DefaultShowLabel;
            m_DefaultShowLabelArrow = pSource.m_DefaultShowLabelArrow;
            m_DefaultShowSetting = pSource.m_DefaultShowSetting;
            m_DefaultSolidLabelBackground = pSource.m_DefaultSolidLabelBackground;
            m_ShowBlockedSQOPCurves = pSource.m_ShowBlockedSQOPCurves;
            m_ExtrapolateInverseDotted = pSource.m_ExtrapolateInverseDotted;
            m_ExtrapolateDefiniteDotted = pSource.m_ExtrapolateDefiniteDotted;
            m_DefaultShowID = pSource.m_DefaultShowID;
            m_ExtrapolateCombinedCurve = pSource.m_ExtrapolateCombinedCurve;
            m_DefaultNewKVAutoScaleLookup = pSource.m_DefaultNewKVAutoScaleLookup;
            m_Version = pSource.m_Version;
        }
        #endregion

        /// <summary>
        /// Copies the settings that shape the plot: auto-scale, grid, axes, legend, fonts, element
        /// table, extrapolation flags and version. It does not copy tooltip, user curve base, label
        /// order, label defaults, color table, curve counters or auto-shift state. Element
        /// properties go through SetValue here rather than AssignAttributes.
        /// </summary>
        internal void CopyCoreSettingsFrom(CGraphProperties pSource)
        {
            if(this == pSource)
            {
                return;
            }
            // Assigns the source's array reference, so afterwards both instances share one set of
            // auto-scale flags and a change to one shows in the other.
            m_AutoScale = pSource.m_AutoScale;
            m_GridProps.CopyFrom(pSource.m_GridProps);
            m_XAxisProps.CopyAppearanceFrom(pSource.m_XAxisProps);
            m_YAxisProps.CopyAppearanceFrom(pSource.m_YAxisProps);
            m_LegendProps.CopyLegendFrom(pSource.m_LegendProps);
            m_DefaultLabelIDFont.AssignFontSettings(pSource.m_DefaultLabelIDFont);
            m_DefaultLabelSettingFont.AssignFontSettings(pSource.m_DefaultLabelSettingFont);
            if(m_ExtraAxisProps.Count != pSource.m_ExtraAxisProps.Count)
            {
                m_ExtraAxisProps.Clear();
                foreach(CAxisProperties pA in pSource.m_ExtraAxisProps)
                {
                    m_ExtraAxisProps.Add(pA.Clone());
                }
            }
            else
            {
                for(int i = 0; i < pSource.m_ExtraAxisProps.Count; ++i)
                {
                    if(null == m_ExtraAxisProps[i])
                    {
                        m_ExtraAxisProps[i] = pSource.ExtraAxisProps(i).Clone();
                    }
                    else
                    {
                        ExtraAxisProps(i).CopyAppearanceFrom(pSource.ExtraAxisProps(i));
                    }
                }
            }
            m_GraphElementProps.SetValue(pSource.m_GraphElementProps);
            m_LockedScaleFactor = pSource.m_LockedScaleFactor;
            m_ShowRange = pSource.m_ShowRange;
            if(null != pSource.m_Times)
            {
                m_Times = pSource.m_Times.Clone() as float[];
            }
            else
            {
                m_Times = null;
            }
            m_NextLocalIID = pSource.m_NextLocalIID;
            m_ARTTSMaxTestCurrent = pSource.m_ARTTSMaxTestCurrent;
            m_ExtrapolateRelayCurve = pSource.m_ExtrapolateRelayCurve;
            m_ExtrapolateRelayInverseCurve = pSource.m_ExtrapolateRelayInverseCurve;
            m_ConnectRelayDefiniteCurve = pSource.m_ConnectRelayDefiniteCurve;
            m_ShowBlockedSQOPCurves = pSource.m_ShowBlockedSQOPCurves;
            m_ExtrapolateInverseDotted = pSource.m_ExtrapolateInverseDotted;
            m_ExtrapolateDefiniteDotted = pSource.m_ExtrapolateDefiniteDotted;
            m_IntegrateMotorProtectionCurves = pSource.m_IntegrateMotorProtectionCurves;
            m_ExtrapolateCombinedCurve = pSource.m_ExtrapolateCombinedCurve;
            m_DefaultNewKVAutoScaleLookup = pSource.m_DefaultNewKVAutoScaleLookup;
            m_Version = pSource.m_Version;
        }

        /// <summary>
        /// Copies only display and extrapolation flags, the user curve base and the test current
        /// limit. Nested objects, ID counters and the version stamp are left as they are.
        /// </summary>
        internal void CopyDisplaySettingsFrom(CGraphProperties pSource)
        {
            if(this == pSource)
            {
                return;
            }
            m_ShowRange = pSource.m_ShowRange;
            m_ShowExtendedTooltip = pSource.m_ShowExtendedTooltip;
            m_LabelDisplayOrder = pSource.m_LabelDisplayOrder;
            m_ExtrapolateRelayCurve = pSource.m_ExtrapolateRelayCurve;
            m_ExtrapolateRelayInverseCurve = pSource.m_ExtrapolateRelayInverseCurve;
            m_ConnectRelayDefiniteCurve = pSource.m_ConnectRelayDefiniteCurve;
            m_UserCurveBase = pSource.m_UserCurveBase;
            m_ARTTSMaxTestCurrent = pSource.m_ARTTSMaxTestCurrent;
            m_ShowBlockedSQOPCurves = pSource.m_ShowBlockedSQOPCurves;
            m_ExtrapolateInverseDotted = pSource.m_ExtrapolateInverseDotted;
            m_ExtrapolateDefiniteDotted = pSource.m_ExtrapolateDefiniteDotted;
            m_IntegrateMotorProtectionCurves = pSource.m_IntegrateMotorProtectionCurves;
            m_ExtrapolateCombinedCurve = pSource.m_ExtrapolateCombinedCurve;
        }

        [XmlIgnore]
        internal float m_Version = s_CurrentVersion;

        /// <summary>
        /// Bounds-checked access that returns null for a negative or too-large index instead of
        /// throwing.
        /// </summary>
        public CAxisProperties ExtraAxisProps(int i)
        {
            if((-1 < i) && (i < m_ExtraAxisProps.Count))
            {
                return (CAxisProperties)m_ExtraAxisProps[i];
             }
            return null;
        }

        #region internal methods
        /// <summary>
        /// The X axis color stands for all axes. SetAxisColor writes the same color to X, Y and
        /// every non-null extra axis.
        /// </summary>
        internal Color GetAxisColor()
        {
            return m_XAxisProps.ForeColor();
        }
        internal void SetAxisColor(Color value)
        {
            m_XAxisProps.ForeColor(value);
            m_YAxisProps.ForeColor(value);
            foreach(CAxisProperties axis in m_ExtraAxisProps)
            {
                if(null != axis)
                {
                    axis.ForeColor(value);
                }
            }
        }
        /// <summary>
        /// Follows the same rule as the axis color: X is read, while X, Y and all non-null extra
        /// axes are written.
        /// </summary>
        internal Color GetBackColor()
        {
            return m_XAxisProps.m_BackColor.Color;
        }
        internal void SetBackColor(Color value)
        {
            m_XAxisProps.m_BackColor.Color = value;
            m_YAxisProps.m_BackColor.Color = value;
            foreach(CAxisProperties axis in m_ExtraAxisProps)
            {
                if(null != axis)
                {
                    axis.m_BackColor.Color = value;
                }
            }
        }
        /// <summary>
        /// Reads the m_Alpha field directly, while SetBackColorAlpha writes through the Alpha
        /// property on each axis.
        /// </summary>
        internal int GetBackColorAlpha()
        {
            return m_XAxisProps.m_BackColor.m_Alpha;
        }
        internal void SetBackColorAlpha(int value)
        {
            m_XAxisProps.m_BackColor.Alpha = value;
            m_YAxisProps.m_BackColor.Alpha = value;
            foreach(CAxisProperties axis in m_ExtraAxisProps)
            {
                if(null != axis)
                {
                    axis.m_BackColor.Alpha = value;
                }
            }
        }
        internal LabelDisplayOrder GetDefaultLabelDisplayOrder()
        {
            return m_DefaultLabelDisplayOrder;
        }
        /// <summary>
        /// Stores the new default and then pushes it into every element property in PropArray, so
        /// existing elements follow the change. The other Set*Default methods below follow the same
        /// pattern.
        /// </summary>
        internal void SetDefaultLabelDisplayOrder(LabelDisplayOrder value)
        {
            m_DefaultLabelDisplayOrder = value;
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                props.DefaultLabelDisplayOrder = value;
            }
        }
        /// <summary>
        /// Returns Indeterminate at once for LabelDisplayOrder.Default. Otherwise Front maps to
        /// Checked and any other order to Unchecked, and one element whose state differs makes the
        /// result Indeterminate. Example: default Front with element states Checked, Checked,
        /// Unchecked gives Indeterminate; with no elements it gives Checked.
        /// </summary>
        internal CheckState GetDefaultLabelDisplayOrderState()
        {
            if(m_DefaultLabelDisplayOrder == LabelDisplayOrder.Default)
            {
                return CheckState.Indeterminate;
            }
            CheckState State = CheckState.Unchecked;
            if(LabelDisplayOrder.Front == m_DefaultLabelDisplayOrder)
            {
                State = CheckState.Checked;
            }
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                if(props.LabelDisplayOrderState != State)
                {
                    return CheckState.Indeterminate;
                }
            }
            return State;
        }
        internal Font GetDefaultLabelIDFont()
        {
            return m_DefaultLabelIDFont.Font;
        }
        internal void SetDefaultLabelIDFont(Font value)
        {
            // The font is copied into the existing CFontProperties object, and each element
            // receives the same Font instance.
            m_DefaultLabelIDFont.AssignFontSettings(value);
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                props.DefaultLabelIDFont = value;
            }
        }
        internal Font GetDefaultLabelSettingFont()
        {
            return m_DefaultLabelSettingFont.Font;
        }
        internal void SetDefaultLabelSettingFont(Font value)
        {
            m_DefaultLabelSettingFont.AssignFontSettings(value);
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                props.DefaultLabelSettingFont = value;
            }
        }
        internal bool GetDefaultShowLabel()
        {
            return m_DefaultShowLabel;
        }
        internal void SetDefaultShowLabel(bool value)
        {
            m_DefaultShowLabel = value;
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                props.DefaultShowLabel = value;
            }
        }
        internal bool GetDefaultShowLabelArrow()
        {
            return m_DefaultShowLabelArrow;
        }
        internal void SetDefaultShowLabelArrow(bool value)
        {
            m_DefaultShowLabelArrow = value;
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                props.DefaultShowLabelArrow = value;
            }
        }
        internal bool GetDefaultShowSetting()
        {
            return m_DefaultShowSetting;
        }
        internal void SetDefaultShowSetting(bool value)
        {
            m_DefaultShowSetting = value;
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                props.DefaultShowSetting = value;
            }
        }
        internal bool GetDefaultShowID()
        {
            return m_DefaultShowID;
        }
        internal void SetDefaultShowID(bool value)
        {
            m_DefaultShowID = value;
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                props.DefaultShowID = value;
            }
        }
        internal bool GetDefaultSolidLabelBackground()
        {
            return m_DefaultSolidLabelBackground;
        }
        internal void SetDefaultSolidLabelBackground(bool value)
        {
            m_DefaultSolidLabelBackground = value;
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                props.DefaultSolidLabelBackground = value;
            }
        }
        /// <summary>
        /// Produces a tri-state value for a check box: Checked or Unchecked from the default,
        /// turned to Indeterminate as soon as one element's ShowLabelState differs. With an empty
        /// table, the default's own state is returned.
        /// </summary>
        internal CheckState GetDefaultShowLabelState()
        {
            CheckState State = CheckState.Unchecked;
            if(m_DefaultShowLabel)
            {
                State = CheckState.Checked;
            }
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                if(props.ShowLabelState != State)
                {
                    return CheckState.Indeterminate;
                }
            }
            return State;
        }
        /// <summary>
        /// Follows the same rule as GetDefaultShowLabelState, comparing each element's
        /// ShowLabelArrowState.
        /// </summary>
        internal CheckState GetDefaultShowLabelArrowState()
        {
            CheckState State = CheckState.Unchecked;
            if(m_DefaultShowLabelArrow)
            {
                State = CheckState.Checked;
            }
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                if(props.ShowLabelArrowState != State)
                {
                    return CheckState.Indeterminate;
                }
            }
            return State;
        }
        /// <summary>
        /// Follows the same rule, comparing each element's ShowSettingState.
        /// </summary>
        internal CheckState GetDefaultShowSettingState()
        {
            CheckState State = CheckState.Unchecked;
            if(m_DefaultShowSetting)
            {
                State = CheckState.Checked;
            }
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                if(props.ShowSettingState != State)
                {
                    return CheckState.Indeterminate;
                }
            }
            return State;
        }
        /// <summary>
        /// Follows the same rule, comparing the result of each element's GetShowIdState.
        /// </summary>
        internal CheckState GetDefaultShowIDState()
        {
            CheckState State = CheckState.Unchecked;
            if(m_DefaultShowID)
            {
                State = CheckState.Checked;
            }
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                if(props.GetShowIdState() != State)
                {
                    return CheckState.Indeterminate;
                }
            }
            return State;
        }
        /// <summary>
        /// Follows the same rule, comparing each element's SolidLabelBackgroundState.
        /// </summary>
        internal CheckState GetDefaultSolidLabelBackgroundState()
        {
            CheckState State = CheckState.Unchecked;
            if(m_DefaultSolidLabelBackground)
            {
                State = CheckState.Checked;
            }
            foreach(CGraphElementProperties props in m_GraphElementProps.PropArray)
            {
                if(props.SolidLabelBackgroundState != State)
                {
                    return CheckState.Indeterminate;
                }
            }
            return State;
        }
        #endregion

        #region GetGraphProperties and SetGraphProperties

        /// <summary>
        /// Serializes this instance with BinaryFormatter through GetObjectData. The bytes are in
        /// the form SetGraphProperties reads back.
        /// </summary>
        public void GetGraphProperties(out byte[] data)
        {
            BinaryFormatter b = new BinaryFormatter();
            MemoryStream m = new MemoryStream();
            b.Serialize(m, this);
            // GetBuffer hands back the stream's internal array, whose length can be larger than
            // the bytes written. Reading back deserializes a single object, so bytes past its end
            // are not read.
            data = m.GetBuffer();
        }
        #endregion

        #region New Element Handling

        /// <summary>
        /// Creates a numbered ID per base string and advances that base's counter. Example: the
        /// first call with "Fuse" stores 1, returns "Fuse1" and leaves the counter at 2; the next
        /// call returns "Fuse2".
        /// </summary>
        internal string GenerateNextCurveID(string baseID)
        {
            if(false == m_NextCurveID.ContainsKey(baseID))
            {
                m_NextCurveID[baseID] = 1;
            }
            int localID = (int)m_NextCurveID[baseID];
            m_NextCurveID[baseID] = localID + 1;
            return baseID + localID.ToString();
            
        }
        /// <summary>
        /// True only when the element's DBID is explicit and the table has an entry for it.
        /// </summary>
        internal bool HasExplicitElementProperties(CGraphElement e)
        {
            DBID id = e.DBID;
            return id.IsExplicit() && m_GraphElementProps.ContainsKey(id);
        }
        /// <summary>
        /// Steps a known base's counter back by one, but never below 1. It does not record which
        /// number was released; it only lowers the counter. Example: after "Fuse1" and "Fuse2" the
        /// counter is 3, a release sets it to 2, and the next call to GenerateNextCurveID returns
        /// "Fuse2" again.
        /// </summary>
        internal void ReleaseCurveID(string baseID)
        {
            if(m_NextCurveID.ContainsKey(baseID))
            {
                int localID = (int)m_NextCurveID[baseID];
                if(1 < localID)
                {
                    m_NextCurveID[baseID] = localID - 1;
                }
            }
        }
        /// <summary>
        /// This getter has a side effect: every read, including one from a debugger watch, uses up
        /// an ID.
        /// </summary>
        internal uint GetNextLocalID
        {
            get
            {
                // The counter is increased before it is returned. From 753, successive reads give
                // 769, 785 and 801.
                m_NextLocalIID += 16;
                return m_NextLocalIID;
            }
        }
        #endregion

        #region Color Table routines
        // add color entries if necessary
        // Returns false if no new colors are entered or no color table changes are required.
        internal bool MergeColorTable(CGraphElementColorsTableEntry[] elementTable)
        {
            // Works through a name-keyed Hashtable. Existing entries go in first, incoming ones
            // overwrite by name, and the union is written back. Example: existing {A,B} and
            // incoming {B,C} give {A,B,C} with the incoming B. Three differs from two, so
            // needChange is set and a new three-slot array is made.
            bool needChange = false;
            if (null == elementTable)
            {
                // invalid argument
                return needChange;
            }
            // Without an existing table, the incoming array itself becomes this table; it is not
            // copied.
            if(null == m_GraphElementColorProps)
            {
                m_GraphElementColorProps = elementTable;
                return true;
            }
            // Hashtable enumeration order is not defined, so the rebuilt table's order need not
            // match either input.
            Hashtable newElementEntries = new Hashtable(); // key = Name and value = entry
            for(int i = 0; i < m_GraphElementColorProps.Length; ++i)
            {
                if(false == newElementEntries.Contains(m_GraphElementColorProps[i].m_DeviceName)) // force into table so that color table is updated even if it contains duplicate names (should not happen)
                {
                    newElementEntries.Add(m_GraphElementColorProps[i].m_DeviceName, m_GraphElementColorProps[i]);
                }
            }
            if(newElementEntries.Count != m_GraphElementColorProps.Length) // some problem in existing table.
            {
                needChange = true;
            }
            // Incoming entries replace existing ones of the same name, so the stored objects
            // afterwards are the incoming ones. If two incoming entries share a name, the later
            // one wins.
            for(int i = 0; i < elementTable.Length; ++i)
            {
                newElementEntries[elementTable[i].m_DeviceName] = elementTable[i]; // copy to this properties
            }
            if(newElementEntries.Count != elementTable.Length) // some elements are not in the list and need to be added
            {
                needChange = true;
            }
            // When the union has the existing table's size, the existing array is reused and
            // overwritten slot by slot. With an unchanged set of unique names, the method returns
            // false even though the slots now hold the incoming objects.
            if(newElementEntries.Count != m_GraphElementColorProps.Length) // a table size change is necessary
            {
                m_GraphElementColorProps = new CGraphElementColorsTableEntry [newElementEntries.Count];
                needChange = true;
            }
            newElementEntries.Values.CopyTo(m_GraphElementColorProps, 0);
            return needChange;
        }
        /// <summary>
        /// Requires a non-null color table. It refreshes each entry's color list and then has the
        /// element table resync to this instance.
        /// </summary>
        internal void ResetColorEntries()
        {
            for(int i = 0; i < m_GraphElementColorProps.Length; ++i)
            {
                m_GraphElementColorProps[i].UpdateColorList();
            }
            m_GraphElementProps.SynchColorTable(this);
        }
        #endregion

        #region Versioning and obsolete properties cleanup
        /// <summary>
        /// True when the stamp is below s_CurrentVersion, for example data loaded from an older
        /// stream before MergeProperties has run.
        /// </summary>
        internal bool IsOutdatedVersion()
        {
            return m_Version < CGraphProperties.s_CurrentVersion;
        }
        // Remove saved attribute properties. It is assumed the caller has all the data it needs.
        internal void RemoveElementProperties(CGraphElement e)
        {
            DBID id = e.DBID;
            
            // An ID that is not in the table is ignored.
            if(m_GraphElementProps.ContainsKey(id))
            {
                m_GraphElementProps.RemoveEquivalent(id);
            }
        }
        internal void RemoveElementPropertiesEntry(CGraphElementProperties properties)
        {
            // Same as RemoveElementProperties, but keyed by the DBID held in the properties
            // object.
            if(m_GraphElementProps.ContainsKey(properties.m_DBID))
            {
                m_GraphElementProps.RemoveEquivalent(properties.m_DBID);
            }
        }
        #endregion

        #region control sync methods

        /// <summary>
        /// Replaces the color table with the non-null ColorTableEntry of each element property, in
        /// enumeration order. With no such entries the result is an empty array, not null.
        /// </summary>
        internal void BuildColorTableFromProperties()
        {
            ArrayList colorEntryList = new ArrayList();
            IDictionaryEnumerator iDictEnum = m_GraphElementProps.GetEnumerator();
            while(iDictEnum.MoveNext())
            {
                CGraphElementProperties props = iDictEnum.Value as CGraphElementProperties;
                if((null != props) && (null != props.ColorTableEntry))
                {
                    colorEntryList.Add(props.ColorTableEntry);
                }
            }
            m_GraphElementColorProps = colorEntryList.ToArray(typeof(CGraphElementColorsTableEntry)) as CGraphElementColorsTableEntry[];
        }

        internal void RefreshGraphElementProperties()
        {
            m_GraphElementProps.SynchColorTable(this);
        }
        /// <summary>
        /// Brings the color table in line with a list of current device colors. Without a table,
        /// each incoming entry is cloned in. Otherwise all fill associations are detached, matching
        /// names get fresh fills, unmatched incoming entries are appended, and existing entries
        /// left without a fill are dropped. Either way, the element table is then resynced.
        /// </summary>
        internal void UpdateColorTable(CGraphElementColorsTableEntry[] updatedColors)
        {
            // establish the current color definition table if not already present
            if(null == m_GraphElementColorProps)
            {
                // load the existing color settings
                m_GraphElementColorProps = new CGraphElementColorsTableEntry [updatedColors.Length];
                for(int i = 0; i < updatedColors.Length; ++i)
                {
                    // take a copy of the colors currently in use.
                    m_GraphElementColorProps[i] = updatedColors[i].Clone() as CGraphElementColorsTableEntry;
                }
            }
            else
            {
                // The working list starts as a copy of the existing table. Entries appended below
                // therefore land after index Length - 1, and the later removal loop can use the
                // same index for both the array and the list.
                ArrayList colors = new ArrayList(m_GraphElementColorProps);
                // "unassociate" any current color associations:
                // The table may be out of sync -- eg: renamed device with table not updated
                for(int i = 0; i < m_GraphElementColorProps.Length; ++i)
                {
                    m_GraphElementColorProps[i].SetColorFillTableEntries(null); // detach fill properties (fill property lists render with color alone if no fill is indicated)
                }
                // Each incoming entry gives its fill properties to the first existing entry with
                // the same device name. An entry with no match is cloned onto the end of the list.
                for(int i = 0; i < updatedColors.Length; ++i)
                {
                    // 1. Search for a matching entry:
                    bool bEntryFound = false;
                    for(int j = 0; j < m_GraphElementColorProps.Length; ++j)
                    {
                        if(updatedColors[i].m_DeviceName == m_GraphElementColorProps[j].m_DeviceName)
                        {
                            bEntryFound = true;
                             // associate fill properties with the current device name
                            m_GraphElementColorProps[j].SetColorFillTableEntries(updatedColors[i].ColorFillProperties);
                           break;
                        }
                    }
                    if(false == bEntryFound)
                    {
                        // if the property is not already in the color table, then add it.
                        colors.Add(updatedColors[i].Clone());
                    }
                }
                // delete color table entries that represent a non-existing device definition: this will correct for "phantom" color settings
                for(int i = m_GraphElementColorProps.Length - 1; 0 <= i; --i)
                {
                    // An entry whose fill is still null matched no incoming device and is dropped.
                    // Removing from the highest index down keeps lower indexes aligned. Example:
                    // existing {A,B,C} and incoming {A,C} give a list of {A,B,C}; B is removed and
                    // two entries remain, so the array is rebuilt.
                    if(null == m_GraphElementColorProps[i].ColorFillProperties)
                    {
                        colors.RemoveAt(i);
                    }
                }
                // The array is replaced only when the number of entries changed.
                if(m_GraphElementColorProps.Length != colors.Count)
                {
                    m_GraphElementColorProps = colors.ToArray(typeof(CGraphElementColorsTableEntry)) as CGraphElementColorsTableEntry[];
                }
            }
            // Runs after either branch, so element properties pick up the current color table.
            m_GraphElementProps.SynchColorTable(this);
        }
        #endregion

        #region + SetGraphProperties

        /// <summary>
        /// Returns false when the data does not hold a CGraphProperties or when anything throws.
        /// The catch also covers an exception raised partway through CopyAllFrom; in that case,
        /// fields already copied keep their new values.
        /// </summary>
        public bool SetGraphProperties(byte[] data)
        {
            bool bRes = true;
            BinaryFormatter b = new BinaryFormatter();
            Stream m = new MemoryStream(data);
            try
            {
                // Deserialization goes through the protected constructor, so the data is read
                // under the rules for its own version stamp, and CopyAllFrom then copies that
                // stamp as well.
                object o = b.Deserialize(m);
                CGraphProperties pCopy = o as CGraphProperties;
                if(null != pCopy)
                {
                    CopyAllFrom(pCopy);
                    // After the copy, element properties resync to the newly copied color table.
                    RefreshGraphElementProperties();
                }
                else
                {
                    bRes = false;
                }
            }
            catch
            {
                bRes = false;
            }
            return bRes;
        }
        #endregion

        #region ShowBlockedSQOPCurves
        [Editable]
        public bool ShowBlockedSQOPCurves
        {
            get { return m_ShowBlockedSQOPCurves; }
            set { m_ShowBlockedSQOPCurves = value; }
        }

        /// <summary>
        /// Excluded from XML, but written to the binary stream and read back for stamps from
        /// 5.57001 on.
        /// </summary>
        [XmlIgnore]
        public bool m_ShowBlockedSQOPCurves = false;
        #endregion
        
        #region DR backup methods
       
        /// <summary>
        /// Replaces element DBIDs in the table according to the map. A null map leaves the table
        /// unchanged.
        /// </summary>
        internal void RemapElementIDs(Dictionary<DBID, DBID> bezierMap)
        {
            if (null != bezierMap)
            {
                m_GraphElementProps.Remap(bezierMap);
            }
        }
        
        #endregion
 
        #region methods

        /// <summary>
        /// Replaces until with newVal only when it currently equals oldVal. changed is set on a
        /// replacement and never reset, so one flag can collect results over many calls. Example:
        /// with until true, old true and new false, until becomes false, changed becomes true, and
        /// the method returns true.
        /// </summary>
        internal static bool ReplaceBoolIfEqual(bool oldVal, bool newVal, ref bool until, ref bool changed)
        {
            if (until == oldVal)
            {
                until = newVal;
                changed = true;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Uses exact float equality, so a value that differs from oldValue only by rounding is not
        /// replaced.
        /// </summary>
        internal static bool ReplaceFloatIfEqual(float oldValue, float newValue, ref float until, ref bool changed)
        {
            if (until == oldValue)
            {
                until = newValue;
                changed = true;
                return true;
            }
            return false;
        }

        /// <summary>
        /// String == compares contents, and two nulls count as equal, so a null target is replaced
        /// when oldValue is null.
        /// </summary>
        internal static bool ReplaceStringIfEqual(string oldValue, string newValue, ref string until, ref bool changed)
        {
            if (until == oldValue)
            {
                until = newValue;
                changed = true;
                return true;
            }
            return false;
        }
        /// <summary>
        /// A null target is never replaced. oldValue must be non-null, because CompareTo is called
        /// on it. A match stores a clone of newValue, or null when newValue is null.
        /// </summary>
        internal static bool ReplaceCurveValueIfEqual(CurveValue oldValue, CurveValue newValue, ref CurveValue until, ref bool changed)
        {
            if (null != until)
            {
                if (oldValue.CompareTo(until) == 0)
                {
                    if(null != newValue)
                    {
                        until = newValue.Clone() as CurveValue;
                    }
                    else
                    {
                        until = null;
                    }
                    changed = true;
                    return true;
                }
            }
            return false;
        }
        #endregion

        #endregion

        /// <summary>
        /// Static, so one value is shared by all instances; it starts as null.
        /// </summary>
        internal static IOneLineHost OwnerCallbacks = null;

        /// <summary>
        /// Built from CGraphElement.LocalGID and the IID one above CGraphElement.DefaultIID.
        /// </summary>
        internal static DBID DebugDBID = new DBID(CGraphElement.LocalGID, CGraphElement.DefaultIID + 1);
        /// <summary>
        /// Fresh instance with only declared defaults. MergeProperties uses it in place of null
        /// default sets. It gets s_CurrentVersion because that field's initializer runs earlier in
        /// this file.
        /// </summary>
        private static readonly CGraphProperties s_Blank = new CGraphProperties();
    }
}
