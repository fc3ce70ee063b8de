/*
 * Holds XML-serializable settings records for a theme's phase pens, voltage colours, feeders,
 * routes, flow arrows, alerts and selection, plus adapters that move them into and out of a
 * ThemeData. BELMEREXPhaseDataList and BELMEREXVoltageDataList keep no copies of the records.
 * Their indexers build a fresh record from the parent theme on every read, and their SetData
 * methods write a list of records back, so an edited record takes effect only after SetData.
 * Colours travel as separate R, G, B integers and pass through ColorUtility names on the way into
 * the theme. The feeder list keeps record instances and updates them in place, and most other
 * records offer copy constructors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace QuadeVex
{
    /// <summary>
    /// Exposes the theme's per-phase pens as a fixed, ordered list of BELMEREXPhaseData records.
    /// Reads and writes go straight to the parent theme's Colors table.
    /// </summary>
    public class BELMEREXPhaseDataList
    {
        /// <summary>
        /// Theme that reads and writes go through; when it is null, the indexer fills only the
        /// phase type and SetData does nothing.
        /// </summary>
        ThemeData m_parentTheme = null;
        /// <summary>
        /// Fixed display order of the 19 phase types; the indexer's index selects a position in
        /// this list.
        /// </summary>
        List<BELMEREXPhaseData.PhaseType> m_phases = null;
        /// <summary>
        /// Maps each phase type to the slot in the theme's Colors table that holds its pen; it has
        /// a key for every entry of m_phases, so indexer lookups always find one.
        /// </summary>
        Dictionary<BELMEREXPhaseData.PhaseType, ThemeColorIndexEnum> m_phaseDictionary = null;

        /// <summary>
        /// Builds the order list and the phase-to-slot map once; nothing else assigns either field,
        /// so both stay fixed for the object's life.
        /// </summary>
        public BELMEREXPhaseDataList(ThemeData parentTheme)
        {
            m_parentTheme = parentTheme;
            m_phases = new List<BELMEREXPhaseData.PhaseType>();
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase3Wire3_PhaseABC);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase3Wire4_PhaseABC);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase2Wire2_PhaseAB);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase2Wire2_PhaseBC);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase2Wire2_PhaseCA);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase2Wire3_PhaseAB);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase2Wire3_PhaseBC);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase2Wire3_PhaseCA);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase1Wire1_PhaseA);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase1Wire1_PhaseB);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase1Wire1_PhaseC);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase1Wire2_PhaseA);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase1Wire2_PhaseB);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase1Wire2_PhaseC);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase1Wire3_Line1N);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase1Wire3_Line2N);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase1Wire3_Line12);
            m_phases.Add(BELMEREXPhaseData.PhaseType.Phase1Wire3_LineLLN);
            m_phases.Add(BELMEREXPhaseData.PhaseType.PhaseUnknown);

            m_phaseDictionary = new Dictionary<BELMEREXPhaseData.PhaseType, ThemeColorIndexEnum>();
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase3Wire3_PhaseABC, ThemeColorIndexEnum.Color_3P);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase3Wire4_PhaseABC, ThemeColorIndexEnum.Color_3P4);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase2Wire2_PhaseAB, ThemeColorIndexEnum.Color_SP2AB);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase2Wire2_PhaseBC, ThemeColorIndexEnum.Color_SP2BC);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase2Wire2_PhaseCA, ThemeColorIndexEnum.Color_SP2CA);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase2Wire3_PhaseAB, ThemeColorIndexEnum.Color_SP3AB);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase2Wire3_PhaseBC, ThemeColorIndexEnum.Color_SP3BC);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase2Wire3_PhaseCA, ThemeColorIndexEnum.Color_SP3CA);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase1Wire1_PhaseA, ThemeColorIndexEnum.Color_SP1A);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase1Wire1_PhaseB, ThemeColorIndexEnum.Color_SP1B);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase1Wire1_PhaseC, ThemeColorIndexEnum.Color_SP1C);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase1Wire2_PhaseA, ThemeColorIndexEnum.Color_SP2A);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase1Wire2_PhaseB, ThemeColorIndexEnum.Color_SP2B);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase1Wire2_PhaseC, ThemeColorIndexEnum.Color_SP2C);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase1Wire3_Line1N, ThemeColorIndexEnum.Color_L1);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase1Wire3_Line2N, ThemeColorIndexEnum.Color_L2);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase1Wire3_Line12, ThemeColorIndexEnum.Color_LL);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.Phase1Wire3_LineLLN, ThemeColorIndexEnum.Color_SP3A);
            m_phaseDictionary.Add(BELMEREXPhaseData.PhaseType.PhaseUnknown, ThemeColorIndexEnum.Color_SP2U);
        }

        public int Count
        {
            get
            {
                return m_phases.Count();
            }
        }

        /// <summary>
        /// Builds a new record on every read, so changing the returned object does not touch the
        /// theme; pass it to SetData to store changes. An index outside 0..Count-1 falls back to
        /// the first phase: with 19 phases, index 19 or -1 both yield Phase3Wire3_PhaseABC.
        /// </summary>
        public BELMEREXPhaseData this[long index]
        {
            get
            {
                BELMEREXPhaseData data = new BELMEREXPhaseData();
                BELMEREXPhaseData.PhaseType phase = (index >= 0 && index < m_phases.Count) ? m_phases[(int)index] : m_phases[0];
                data.nType = (int)phase;

                // Without a theme only nType is set; colour, thickness, active flag and style keep
                // the record's defaults.
                if (m_parentTheme == null)
                {
                    return data;
                }

                ThemeColorIndexEnum colorindex = m_phaseDictionary[phase];
                // If the slot holds something that is not an IThemePen, the as-cast gives null and
                // the pen fields below stay unset.
                IThemePen pencontainer = m_parentTheme.Colors[(int)colorindex] as IThemePen;
                if (pencontainer != null)
                {
                    data.R = pencontainer.Color.R;
                    data.G = pencontainer.Color.G;
                    data.B = pencontainer.Color.B;
                    data.fLineThickness = pencontainer.LineThickness;
                    data.bActive = pencontainer.Active;
                    data.nLineStyle = (int)pencontainer.Style;
                }
                return data;
            }
        }

        /// <summary>
        /// Writes each record into the slot its nType maps to, so list order does not matter and a
        /// later record for the same phase overwrites an earlier one. An nType that is not a key of
        /// m_phaseDictionary makes the lookup throw KeyNotFoundException, with the earlier records
        /// already written.
        /// </summary>
        public void SetData(List<BELMEREXPhaseData> listData)
        {
            if (m_parentTheme == null)
            {
                return;
            }

            for (int i = 0; i < listData.Count; i++)
            {
                BELMEREXPhaseData data = listData[i];
                BELMEREXPhaseData.PhaseType phase = (BELMEREXPhaseData.PhaseType)data.nType;
                ThemeColorIndexEnum colorIndex = m_phaseDictionary[phase];
                IThemePen pencontainer = m_parentTheme.Colors[(int)colorIndex] as IThemePen;

                if (pencontainer != null)
                {
                    // Color.FromArgb throws ArgumentException if any of R, G or B lies outside
                    // 0..255.
                    Color color = Color.FromArgb(data.R, data.G, data.B);
                    // When ColorUtility yields a non-empty name for the RGB value, the colour is
                    // rebuilt from that name, so IsKnownColor below can send it down the named-pen
                    // branch.
                    string name = ColorUtility.ColorName(color);
                    if (name.Length > 0)
                    {
                        color = ColorUtility.FromName(name);
                    }
                    // After the branch below only one of the two pen variables is non-null. A
                    // known colour keeps or creates a ThemeNamedColorPen, and any other colour
                    // keeps or creates a ThemeColorPen. A newly created pen takes the old pen's
                    // style. For example, a slot holding a ThemeColorPen whose record RGB resolves
                    // to a known colour gets a new named pen.
                    ThemeColorPen colorpen = pencontainer as ThemeColorPen;
                    ThemeNamedColorPen namedpen = pencontainer as ThemeNamedColorPen;
                    if (color.IsKnownColor)
                    {
                        if (namedpen == null)
                        {
                            namedpen = new ThemeNamedColorPen((ThemePenIndexEnum)colorIndex, color, pencontainer.Style);
                        }
                        colorpen = null;
                    }
                    else
                    {
                        if (colorpen == null)
                        {
                            colorpen = new ThemeColorPen((ThemePenIndexEnum)colorIndex, color, pencontainer.Style);
                        }
                        namedpen = null;
                    }
                    // ReplaceColor's result replaces pencontainer, so the settings below and the
                    // store-back act on that returned pen.
                    if (colorpen != null)
                    {
                        pencontainer = (IThemePen)colorpen.ReplaceColor(color);
                    }
                    if (namedpen != null)
                    {
                        pencontainer = (IThemePen)namedpen.ReplaceColor(color);
                    }
                    // These are applied after the pen swap so they also reach a newly created pen,
                    // which starts with only the old style.
                    pencontainer.LineThickness = (float)data.fLineThickness;
                    pencontainer.Active = data.bActive;
                    pencontainer.Style = (PenStyles)data.nLineStyle;
                    ThemeBaseColor tempColor = pencontainer as ThemeBaseColor;
                    // Stores the pen back into the same slot so the theme holds the updated or
                    // replacement instance.
                    m_parentTheme.Colors[(int)colorIndex] = tempColor;
                }
            }
        }
    }


    /// <summary>
    /// One voltage level's line settings for XML. Attribute names differ from field names: fKV is
    /// written as Voltage_kV and bActive as On.
    /// </summary>
    public class BELMEREXVoltageData
    {
        [XmlAttribute("Voltage_kV")]
        public float fKV;
        [XmlAttribute("On")]
        public bool bActive;
        [XmlAttribute("R")]
        public int R;
        [XmlAttribute("G")]
        public int G;
        [XmlAttribute("B")]
        public int B;
        [XmlAttribute("Size")]
        public double fLineThickness;

        /// <summary>
        /// XmlSerializer runs this constructor before it reads attributes, so a record with no Size
        /// attribute keeps a thickness of 1.0.
        /// </summary>
        public BELMEREXVoltageData()
        {
            fLineThickness = 1.0;
        }

        /// <summary>
        /// Compares level, thickness and active flag with exact equality. Colours are compared as
        /// full ARGB integers: the record's RGB counts as opaque, because FromArgb(R,G,B) sets
        /// alpha to 255, and it is checked against the colour ColorUtility resolves from the
        /// kVValue's stored name.
        /// </summary>
        public bool EqualsTo(kVValue kvvalue)
        {
            if (fKV != kvvalue.Value)
            {
                return false;
            }
            if (fLineThickness != kvvalue.LineThickness)
            {
                return false;
            }
            if (bActive != kvvalue.Active)
            {
                return false;
            }
            Color color1 = Color.FromArgb(R, G, B);
            Color color2 = ColorUtility.FromName(kvvalue.kVColor);
            if (color1.ToArgb() != color2.ToArgb())
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Views the theme's kVColors array as BELMEREXVoltageData records, converting between RGB fields
    /// and colour names.
    /// </summary>
    public class BELMEREXVoltageDataList
    {
        /// <summary>
        /// Only state of this adapter; Count treats a null theme as an empty list.
        /// </summary>
        ThemeData m_parentTheme = null;

        public BELMEREXVoltageDataList(ThemeData parentTheme)
        {
            m_parentTheme = parentTheme;
        }

        public int Count
        {
            get
            {
                if (m_parentTheme == null)
                {
                    return 0;
                }
                else
                {
                    return m_parentTheme.kVColors.Length;
                }
            }
        }

        /// <summary>
        /// Reads kVColors[index] directly and returns a new record, so edits reach the theme only
        /// through SetData. The RGB comes from resolving the stored colour name, so any alpha of
        /// that colour is dropped.
        /// </summary>
        public BELMEREXVoltageData this[long index]
        {
            get
            {
                BELMEREXVoltageData data = new BELMEREXVoltageData();
                kVValue kvvalue = m_parentTheme.kVColors[index];
                string name = kvvalue.kVColor;
                Color c = ColorUtility.FromName(name);
                data.R = c.R;
                data.G = c.G;
                data.B = c.B;
                data.fKV = kvvalue.Value;
                data.fLineThickness = kvvalue.LineThickness;
                data.bActive = kvvalue.Active;
                return data;
            }
        }

        /// <summary>
        /// Replaces the whole kVColors array with a new one holding listData.Count entries in list
        /// order. Levels missing from the list are removed, and an empty list leaves an empty
        /// array. Each colour is stored as the name ColorUtility gives for its RGB value.
        /// </summary>
        public void SetData(List<BELMEREXVoltageData> listData)
        {
            if (m_parentTheme == null)
            {
                return;
            }

            m_parentTheme.kVColors = new kVValue[listData.Count];
            for (int i = 0; i < listData.Count; i++)
            {
                BELMEREXVoltageData data = listData[i];
                Color c = Color.FromArgb(data.R, data.G, data.B);
                string name = ColorUtility.ColorName(c);
                kVValue kvvalue = new kVValue(data.fKV, name, (float)data.fLineThickness, data.bActive);
                m_parentTheme.kVColors[i] = kvvalue;
            }
        }

        /// <summary>
        /// True only when a theme exists, listData is non-null, the lengths match and the entries
        /// match pairwise in the same order, so the same levels in a different order count as
        /// different.
        /// </summary>
        public bool EqualsTo(System.Collections.Generic.List<BELMEREXVoltageData> listData)
        {
            if (m_parentTheme == null)
            {
                return false;
            }
            if (listData == null)
            {
                return false;
            }
            if (m_parentTheme.kVColors.Length != listData.Count)
            {
                return false;
            }
            for (int i = 0; i < listData.Count; i++)
            {
                BELMEREXVoltageData data = listData[i];
                kVValue kvvalue = m_parentTheme.kVColors[i];
                if (!data.EqualsTo(kvvalue))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// One feeder's colour and line thickness, keyed by nFeederID. The two Holder fields are
    /// XmlIgnore: they are copied in memory but never written to XML.
    /// </summary>
    public class BELMEREXFeederData
    {
        [XmlAttribute("FeederID")]
        public int nFeederID;
        [XmlAttribute("R")]
        public int R;
        [XmlAttribute("G")]
        public int G;
        [XmlAttribute("B")]
        public int B;
        [XmlAttribute("Size")]
        public double fLineThickness;
        [XmlIgnore]
        public bool bActiveHolder;
        [XmlIgnore]
        public string strNameHolder;

        public BELMEREXFeederData()
        {
            fLineThickness = 1.0;
        }

        /// <summary>
        /// Only the colour's R, G and B are kept; its alpha is dropped.
        /// </summary>
        public BELMEREXFeederData(int feederID, Color color) : this()
        {
            nFeederID = feederID;
            R = color.R;
            G = color.G;
            B = color.B;
        }

        /// <summary>
        /// Does not chain to the default constructor, but assign sets every field, thickness
        /// included.
        /// </summary>
        public BELMEREXFeederData(BELMEREXFeederData other)
        {
            assign(other);
        }

        /// <summary>
        /// Copies every field, including the two holder fields that EqualsTo does not compare.
        /// </summary>
        public void assign(BELMEREXFeederData other)
        {
            nFeederID = other.nFeederID;
            R = other.R;
            G = other.G;
            B = other.B;
            fLineThickness = other.fLineThickness;
            bActiveHolder = other.bActiveHolder;
            strNameHolder = other.strNameHolder;
        }

        /// <summary>
        /// Compares ID, RGB and thickness only, so records that differ just in bActiveHolder or
        /// strNameHolder count as equal.
        /// </summary>
        public bool EqualsTo(BELMEREXFeederData other)
        {
            if (nFeederID != other.nFeederID)
            {
                return false;
            }
            if (R != other.R)
            {
                return false;
            }
            if (G != other.G)
            {
                return false;
            }
            if (B != other.B)
            {
                return false;
            }
            if (fLineThickness != other.fLineThickness)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Typed wrapper over CollectionBase's untyped List, holding BELMEREXFeederData items.
    /// </summary>
    public class BELMEREXFeederDataList : System.Collections.CollectionBase
    {
        public BELMEREXFeederDataList()
        {
        }

        /// <summary>
        /// Deep copy that clones each item. Every item of other must be a BELMEREXFeederData,
        /// because any other object becomes null through the as-cast and assign then dereferences
        /// it.
        /// </summary>
        public BELMEREXFeederDataList(BELMEREXFeederDataList other)
        {
            foreach (object o in other)
            {
                Add(new BELMEREXFeederData(o as BELMEREXFeederData));
            }
        }

        public int Add(BELMEREXFeederData value)
        {
            // Invokes the OnInsertComplete method
            return (List.Add(value));
        }

        public BELMEREXFeederData this[int index]
        {
            get
            {
                // The appropriate item is retrieved from the underlying list object.
                return (BELMEREXFeederData)List[index];
            }
            // Copies the new value's fields into the item already at index instead of storing the
            // caller's reference, so outside references to that item see the change. Because
            // List[index] is never assigned, CollectionBase's OnSet and OnValidate hooks do not
            // run.
            set
            {
                // The appropriate item is retrieved from the underlying list object.
                BELMEREXFeederData currentInnerData = (BELMEREXFeederData)List[index];
                BELMEREXFeederData outerData = value;
                currentInnerData.assign(outerData);
            }
        }

        /// <summary>
        /// Order-sensitive, item-by-item comparison using BELMEREXFeederData.EqualsTo, so the
        /// holder fields do not affect the result.
        /// </summary>
        public bool EqualsTo(BELMEREXFeederDataList other)
        {
            if (Count != other.Count)
            {
                return false;
            }
            for (int i = 0; i < Count; i++)
            {
                BELMEREXFeederData outerData = other[i];
                BELMEREXFeederData innerData = this[i];
                if (!outerData.EqualsTo(innerData))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Feeder-wide option, written as the UnselectedTransparency attribute.
    /// </summary>
    public class BELMEREXFeederOptionData
    {
        [XmlAttribute("UnselectedTransparency")]
        public float fUnselectedTransparency;

        public BELMEREXFeederOptionData()
        {
        }

        public BELMEREXFeederOptionData(BELMEREXFeederOptionData other)
        {
            fUnselectedTransparency = other.fUnselectedTransparency;
        }

        public BELMEREXFeederOptionData(float transparency)
        {
            fUnselectedTransparency = transparency;
        }

        /// <summary>
        /// Exact float comparison: values that differ only by rounding count as different.
        /// </summary>
        public bool EqualsTo(BELMEREXFeederOptionData other)
        {
            if(fUnselectedTransparency != other.fUnselectedTransparency)
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Route counterpart of BELMEREXFeederData with the same attribute layout, keyed by nRouteID.
    /// It has no assign or EqualsTo.
    /// </summary>
    public class BELMEREXRouteData
    {
        [XmlAttribute("RouteID")]
        public int nRouteID;
        [XmlAttribute("R")]
        public int R;
        [XmlAttribute("G")]
        public int G;
        [XmlAttribute("B")]
        public int B;
        [XmlAttribute("Size")]
        public double fLineThickness;
        [XmlIgnore]
        public bool bActiveHolder;
        [XmlIgnore]
        public string strNameHolder;

        public BELMEREXRouteData()
        {
            fLineThickness = 1.0;
        }

        /// <summary>
        /// As with feeders, the colour's alpha is not stored.
        /// </summary>
        public BELMEREXRouteData(int routeID, Color color) : this()
        {
            nRouteID = routeID;
            R = color.R;
            G = color.G;
            B = color.B;
        }
        /// <summary>
        /// Copies every field, including the XmlIgnore holder fields.
        /// </summary>
        public BELMEREXRouteData(BELMEREXRouteData other)
        {
            nRouteID = other.nRouteID;
            R = other.R;
            G = other.G;
            B = other.B;
            fLineThickness = other.fLineThickness;
            bActiveHolder = other.bActiveHolder;
            strNameHolder = other.strNameHolder;
        }
    }

    /// <summary>
    /// Route-wide option, written with the same UnselectedTransparency attribute name as the feeder
    /// option.
    /// </summary>
    public class BELMEREXRouteOptionData
    {
        [XmlAttribute("UnselectedTransparency")]
        public float fUnselectedTransparency;

        public BELMEREXRouteOptionData()
        {
        }

        public BELMEREXRouteOptionData(BELMEREXRouteOptionData other)
        {
            fUnselectedTransparency = other.fUnselectedTransparency;
        }
    }

    /// <summary>
    /// Arrow settings plus five RGB triples, one each for MW, MVar, Amps, MVA and PF, with each
    /// component written as its own attribute.
    /// </summary>
    public class BELMEREXDynamicFlowData
    {
        [XmlAttribute("ArrowSize")]
        public int nSize;
        [XmlAttribute("ArrowSpeed")]
        public int nSpeed;
        [XmlAttribute("ArrowSpacing")]
        public int nSpacing;
        [XmlAttribute("ArrowShape")]
        public int nShape;
        [XmlAttribute("TrainShape")]
        public int nTrainShape;

        [XmlAttribute("MW_R")]
        public int nMW_R;
        [XmlAttribute("MW_G")]
        public int nMW_G;
        [XmlAttribute("MW_B")]
        public int nMW_B;

        [XmlAttribute("MVar_R")]
        public int nMVar_R;
        [XmlAttribute("MVar_G")]
        public int nMVar_G;
        [XmlAttribute("MVar_B")]
        public int nMVar_B;

        [XmlAttribute("Amps_R")]
        public int nAmps_R;
        [XmlAttribute("Amps_G")]
        public int nAmps_G;
        [XmlAttribute("Amps_B")]
        public int nAmps_B;

        [XmlAttribute("MVA_R")]
        public int nMVA_R;
        [XmlAttribute("MVA_G")]
        public int nMVA_G;
        [XmlAttribute("MVA_B")]
        public int nMVA_B;

        [XmlAttribute("PF_R")]
        public int nPF_R;
        [XmlAttribute("PF_G")]
        public int nPF_G;
        [XmlAttribute("PF_B")]
        public int nPF_B;

        public BELMEREXDynamicFlowData()
        {
        }

        /// <summary>
        /// Field-by-field copy of all five arrow settings and all fifteen colour components.
        /// </summary>
        public BELMEREXDynamicFlowData(BELMEREXDynamicFlowData other)
        {
            nSize = other.nSize;
            nSpeed = other.nSpeed;
            nSpacing = other.nSpacing;
            nShape = other.nShape;
            nTrainShape = other.nTrainShape;
            nMW_R = other.nMW_R;
            nMW_G = other.nMW_G;
            nMW_B = other.nMW_B;
            nMVar_R = other.nMVar_R;
            nMVar_G = other.nMVar_G;
            nMVar_B = other.nMVar_B;
            nAmps_R = other.nAmps_R;
            nAmps_G = other.nAmps_G;
            nAmps_B = other.nAmps_B;
            nMVA_R = other.nMVA_R;
            nMVA_G = other.nMVA_G;
            nMVA_B = other.nMVA_B;
            nPF_R = other.nPF_R;
            nPF_G = other.nPF_G;
            nPF_B = other.nPF_B;
        }

        /// <summary>
        /// Sets only the five colour triples, such as MW to (0,128,0) and PF to (0,255,0). Size,
        /// speed, spacing, shape and train shape keep their current values, which are zero on a new
        /// record.
        /// </summary>
        public void FillByDefault()
        {
			nMW_R = 0;
			nMW_G = 128;
			nMW_B = 0;

			nMVar_R = 128;
			nMVar_G = 0;
			nMVar_B = 128;

			nAmps_R = 128;
			nAmps_G = 0;
			nAmps_B = 0;

			nMVA_R = 0;
			nMVA_G = 192;
			nMVA_B = 192;

			nPF_R = 0;
			nPF_G = 255;
			nPF_B = 0;
		}
    }

    /// <summary>
    /// One alert type: five threshold levels plus a single colour, transparency and size shared by
    /// every level.
    /// </summary>
    public class BELMEREXAlertTypeData
    {
        [XmlAttribute("LevelSuperCritical")]
        public float fLevelSuperCritical;
        [XmlAttribute("LevelCritical")]
        public float fLevelCritical;
        [XmlAttribute("LevelSubCritical")]
        public float fLevelSubCritical;
        [XmlAttribute("LevelMarginal")]
        public float fLevelMarginal;
        [XmlAttribute("LevelAbnormal")]
        public float fLevelAbnormal;


        [XmlAttribute("R")]
        public int R;
        [XmlAttribute("G")]
        public int G;
        [XmlAttribute("B")]
        public int B;
        [XmlAttribute("Transparency")]
        public float fTransparency;
        [XmlAttribute("Size")]
        public float fSize;

        public BELMEREXAlertTypeData()
        {
        }

        public BELMEREXAlertTypeData(BELMEREXAlertTypeData other)
        {
            fLevelSuperCritical = other.fLevelSuperCritical;
            fLevelCritical = other.fLevelCritical;
            fLevelSubCritical = other.fLevelSubCritical;
            fLevelMarginal = other.fLevelMarginal;
            fLevelAbnormal = other.fLevelAbnormal;

            R = other.R;
            G = other.G;
            B = other.B;
            fTransparency = other.fTransparency;
            fSize = other.fSize;
        }
    }

    /// <summary>
    /// Zoom level per severity. Its attribute names reuse the Level... names of
    /// BELMEREXAlertTypeData, so the ZoomLevel element and the alert-type elements carry the same
    /// attribute names for different values.
    /// </summary>
    public class BELMEREXAlertZoomData
    {
        [XmlAttribute("LevelSuperCritical")]
        public int nZoomSuperCritical;
        [XmlAttribute("LevelCritical")]
        public int nZoomCritical;
        [XmlAttribute("LevelSubCritical")]
        public int nZoomSubCritical;
        [XmlAttribute("LevelMarginal")]
        public int nZoomMarginal;
        [XmlAttribute("LevelAbnormal")]
        public int nZoomAbnormal;

        public BELMEREXAlertZoomData()
        {
        }

        public BELMEREXAlertZoomData(BELMEREXAlertZoomData other)
        {
            nZoomSuperCritical = other.nZoomSuperCritical;
            nZoomCritical = other.nZoomCritical;
            nZoomSubCritical = other.nZoomSubCritical;
            nZoomMarginal = other.nZoomMarginal;
            nZoomAbnormal = other.nZoomAbnormal;
        }
    }

    public class BELMEREXAlertsData
    {
        [XmlElement("UnderVoltage")]
        public BELMEREXAlertTypeData underVoltage;
        [XmlElement("OverVoltage")]
        public BELMEREXAlertTypeData overVoltage;
        [XmlElement("Overstressed")]
        public BELMEREXAlertTypeData overStressed;
        [XmlElement("ZoomLevel")]
        public BELMEREXAlertZoomData zoomLevels;

        /// <summary>
        /// Creates all four sub-objects, so the members are non-null before any deserialization or
        /// default filling.
        /// </summary>
        public BELMEREXAlertsData()
        {
            underVoltage = new BELMEREXAlertTypeData();
            overVoltage = new BELMEREXAlertTypeData();
            overStressed = new BELMEREXAlertTypeData();
            zoomLevels = new BELMEREXAlertZoomData();
        }

        /// <summary>
        /// Deep copy. Every sub-object of other must be non-null, because each nested copy
        /// constructor reads fields from its argument.
        /// </summary>
        public BELMEREXAlertsData(BELMEREXAlertsData other)
        {
            underVoltage = new BELMEREXAlertTypeData(other.underVoltage);
            overVoltage = new BELMEREXAlertTypeData(other.overVoltage);
            overStressed = new BELMEREXAlertTypeData(other.overStressed);
            zoomLevels = new BELMEREXAlertZoomData(other.zoomLevels);
        }

        /// <summary>
        /// Overwrites any existing values. Under-voltage levels rise from 90 (SuperCritical) to 99
        /// (Abnormal), while over-voltage and overstress levels fall from 110 to 101, so in each
        /// case Abnormal lies nearest 100. Zoom levels run 13, 14, 15, 16, 18. Colours are red
        /// (255,0,0), magenta (255,0,255) and yellow (255,255,0).
        /// </summary>
        public void FillAlertsByDefault()
        {
			// Alias for this; the assignments below act on the instance itself.
			BELMEREXAlertsData data = this;
			data.zoomLevels.nZoomSuperCritical = 13;
			data.zoomLevels.nZoomCritical = 14;
			data.zoomLevels.nZoomSubCritical = 15;
			data.zoomLevels.nZoomMarginal = 16;
			data.zoomLevels.nZoomAbnormal = 18;

			data.underVoltage.fLevelSuperCritical = 90.0f;
			data.underVoltage.fLevelCritical = 95.0f;
			data.underVoltage.fLevelSubCritical = 96.0f;
			data.underVoltage.fLevelMarginal = 98.0f;
			data.underVoltage.fLevelAbnormal = 99.0f;
			data.underVoltage.fSize = 10.0f;
			data.underVoltage.fTransparency = 40.0f;
			data.underVoltage.R = 255;
			data.underVoltage.G = 0;
			data.underVoltage.B = 0;
			
			data.overVoltage.fLevelSuperCritical = 110.0f;
			data.overVoltage.fLevelCritical = 105.0f;
			data.overVoltage.fLevelSubCritical = 104.0f;
			data.overVoltage.fLevelMarginal = 102.0f;
			data.overVoltage.fLevelAbnormal = 101.0f;
			data.overVoltage.fSize = 10.0f;
			data.overVoltage.fTransparency = 40.0f;
			data.overVoltage.R = 255;
			data.overVoltage.G = 0;
			data.overVoltage.B = 255;

			data.overStressed.fLevelSuperCritical = 110.0f;
			data.overStressed.fLevelCritical = 105.0f;
			data.overStressed.fLevelSubCritical = 104.0f;
			data.overStressed.fLevelMarginal = 102.0f;
			data.overStressed.fLevelAbnormal = 101.0f;
			data.overStressed.fSize = 10.0f;
			data.overStressed.fTransparency = 40.0f;
			data.overStressed.R = 255;
			data.overStressed.G = 255;
			data.overStressed.B = 0;
		}
    }

    /// <summary>
    /// Selection highlight settings: a main colour, a thickness and a sub colour, each with its own
    /// enable flag.
    /// </summary>
    public class BELMEREXSelectionData
    {
        [XmlAttribute("ChangeColor")]
        public bool bChangeColor;
        [XmlAttribute("R")]
        public int R;
        [XmlAttribute("G")]
        public int G;
        [XmlAttribute("B")]
        public int B;

        [XmlAttribute("ChangeThickness")]
        public bool bChangeThickness;
        [XmlAttribute("Size")]
        public double fThickness;

        [XmlAttribute("ChangeSubColor")]
        public bool bChangeSubColor;
        [XmlAttribute("SubR")]
        public int subR;
        [XmlAttribute("SubG")]
        public int subG;
        [XmlAttribute("SubB")]
        public int subB;

        /// <summary>
        /// Defaults enable all three changes, with main colour (255,0,0), sub colour (0,128,128)
        /// and thickness 5.0. G, B and subR keep their zero default.
        /// </summary>
        public BELMEREXSelectionData()
        {
            R = 255;
            subG = 128;
            subB = 128;
            fThickness = 5.0;
            bChangeThickness = true;
            bChangeSubColor = true;
            bChangeColor = true;
        }

        /// <summary>
        /// Copies every flag, colour component and the thickness.
        /// </summary>
        public BELMEREXSelectionData(BELMEREXSelectionData other)
        {
            bChangeColor = other.bChangeColor;
            R = other.R;
            G = other.G;
            B = other.B;
            bChangeThickness = other.bChangeThickness;
            fThickness = other.fThickness;
            bChangeSubColor = other.bChangeSubColor;
            subR = other.subR;
            subG = other.subG;
            subB = other.subB;
        }
    }
}
