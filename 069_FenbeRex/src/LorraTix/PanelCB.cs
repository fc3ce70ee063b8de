/*
 * Models a panel circuit breaker and its thermal-magnetic trip curve as graph elements. PanelCB
 * keeps a circuit number and a level and pushes them down to every PanelTM curve it owns.
 * ContinuousAmps and PanelSCRating read from the first PanelTM found and write to all of them.
 * Setting TripType to ThermalMagnetic builds a new phase trip device against the first child
 * property item, then restores the breaker's own properties. Library header text fills the
 * manufacturer, model, rating and trip-device fields, and axis bounds defer to the phase trip
 * device while it is present and enabled.
 */
using RenvaRex;
using System;

using FenbeRex;
using LorraTix;

namespace LorraTix
{
    public class PanelCB : CLVCB, IRatingLabelHost
    {
        /// <summary>
        /// Index of the child property item that PanelTM takes from the owner's defaults; TripType
        /// reads the same child through the literal 0.
        /// </summary>
        internal static readonly int ThermalMagneticPropIndex = 0;
        protected string m_Level;
        /// <summary>
        /// Stays -1 until SetCircuit runs; a value of 0 makes the breaker adjustable when it is
        /// unlocked.
        /// </summary>
        protected int m_Circuit = -1;

        public PanelCB()
            : base()
        {
        }
        public PanelCB(CGraphElementProperties Properties, LVCBVoltageEnum _ACDC)
            : base(Properties, _ACDC)
        {
        }


        /// <summary>
        /// Shows the rating tags of the label only when the breaker has the rating: the maximum kV
        /// and the panel's short-circuit rating.
        /// </summary>
        public void UpdateRatingLabelState()
        {
            if (this.Label != null)
            {
                // PanelSCRating is -1 when the breaker has no PanelTM curve, which hides that tag.
                this.Label.SetTagStatus("MaxkV", 0 < this.MaxkV.Length);
                this.Label.SetTagStatus("PanelSCRating", 0 < this.PanelSCRating);
            }
        }

        internal override void InitializeSubElements()
        {
            // Clears the short-delay and ground sub-elements and leaves an empty, non-null
            // fault-arrow array.
            m_ShortDelayed = null;
            m_FaultArrowLG = null;
            m_GroundDelayed = null;
            m_FaultArrowLGMin = null;
            m_FaultArrows = new CFaultArrow[0];
        }

        internal override object Clone()
        {
            // The cloned properties get the default DBID so the copy does not carry the source's
            // DBID; state then comes from CopyFrom, and the owner is shared rather than cloned.
            CGraphElementProperties clone_props = this.Properties.Clone() as CGraphElementProperties;
            clone_props.m_DBID = CGraphElement.DefaultDBID;
            PanelCB clone = new PanelCB(clone_props, this.ACDC);
            clone.CopyFrom(this);
            clone.Owner = this.Owner;
            return clone;
        }

        internal void CopyFrom(PanelCB elm)
        {
            // The cast selects the CLVCB overload for the inherited state; level and circuit are
            // declared in this class, so they are copied after it.
            base.CopyFrom((CLVCB)elm);
            this.m_Level = elm.m_Level;
            this.m_Circuit = elm.m_Circuit;
        }

        internal override void Copy(CGraphElement Other)
        {
            // A PanelCB source also copies the panel fields; any other element falls back to the
            // base copy.
            PanelCB otcb = Other as PanelCB;
            if (null != otcb)
            {
                this.CopyFrom(otcb);
            }
            else
            {
                base.Copy(Other);
            }
        }


        internal override string GetIndex()
        {
            // The circuit number serves as the index, so it reads "-1" until SetCircuit is called.
            return this.GetCircuit().ToString();
        }

        internal override LVCBVoltageEnum ACDC
        {
            get
            {
                return this.m_ACDC;
            }
            set
            {
                this.m_ACDC = value;
            }
        }

        internal int GetCircuit()
        {
            return m_Circuit;
        }

        internal void SetCircuit(int value)
        {
            // Stores the circuit and pushes it to each PanelTM in m_Curves, so the curves'
            // GetIndex and EditPath follow the breaker; curves of other types are skipped.
            m_Circuit = value;
            // update ctms
            for (int i = 0; i < m_Curves.Count; i++)
            {
                PanelTM panelTM = m_Curves[i] as PanelTM;
                if (null != panelTM)
                {
                    panelTM.SetCircuit(value);
                }
            }
        }

        [Editable]
        public float ContinuousAmps
        {
            get
            {
                // Reads from the first PanelTM curve only and returns -1 when none exists; the
                // setter writes every PanelTM, so several curves stay equal only when they are set
                // through here.
                for (int i = 0; i < m_Curves.Count; i++)
                {
                    PanelTM panelTM = m_Curves[i] as PanelTM;
                    if (null != panelTM)
                    {
                        return panelTM.ContinuousAmps;
                    }
                }
                return -1.0f;
            }
            set
            {
                for (int i = 0; i < m_Curves.Count; i++)
                {
                    PanelTM panelTM = m_Curves[i] as PanelTM;
                    if (null != panelTM)
                    {
                        panelTM.ContinuousAmps = value;
                    }
                }
            }
        }

        [Editable]
        public float PanelSCRating
        {
            get
            {
                // Same pattern as ContinuousAmps: the first PanelTM is read, -1 comes back when
                // there is none, and every PanelTM is written.
                for (int i = 0; i < m_Curves.Count; i++)
                {
                    PanelTM panelTM = m_Curves[i] as PanelTM;
                    if (null != panelTM)
                    {
                        return panelTM.PanelSCRating;
                    }
                }
                return -1.0f;
            }
            set
            {
                for (int i = 0; i < m_Curves.Count; i++)
                {
                    PanelTM panelTM = m_Curves[i] as PanelTM;
                    if (null != panelTM)
                    {
                        panelTM.PanelSCRating = value;
                    }
                }
            }
        }

        internal override CGraphElementProperties DefaultProperties()
        {
            // Takes the owner's default properties and picks the breaker child item; if the owner
            // has none or that child is missing, the base defaults are used.
            CGraphElementProperties def_props = m_OwnerElement.DefaultProperties();
            if (null != def_props)
            {
                def_props = def_props.GetPropItemAt(Panel.BreakerDefaultIndex);
            }
            if (null == def_props)
            {
                def_props = base.DefaultProperties();
            }
            return def_props;
        }


        internal override int DefaultPropIndex(int CurveIndex)
        {
            // The breaker index is returned for every curve index.
            return Panel.BreakerDefaultIndex;
        }

        public override string GetElementName()
        {
            return string.Empty;
        }
        
        internal override bool IsElementAdjustable
        {
            get
            {
                // Only circuit 0 can be adjusted, and then only when unlocked; the initial -1 is
                // never adjustable.
                return (0 == this.m_Circuit) && !this.IsLocked;
            }
        }

        [Editable]
        public string Level
        {
            get { return this.m_Level; }
            set { 
                // The level is also copied into each PanelTM, which returns it as its element
                // name.
                this.m_Level = value;
                // update ctms
                for (int i = 0; i < m_Curves.Count; i++)
                {
                    PanelTM panelTM = m_Curves[i] as PanelTM;
                    if (null != panelTM)
                    {
                        panelTM.Level = value;
                    }
                }
            }
        }
        
        
        
        public override string LibHeaderData
        {
            get
            {
                return m_LibHeaderData;
            }
            set
            {
                // Tabs are normalised to '|' before splitting, and the header is kept only when it
                // has exactly 13 fields; any other count stores an empty string and leaves the
                // other properties as they were.
                m_LibHeaderData = value.Replace("\t", "|");
                string[] tokens = m_LibHeaderData.Split("|".ToCharArray());
                if (13 == tokens.Length)
                {
                    // Fields 9 to 12 describe the trip device; they are taken only when both the
                    // type name (9) and the manufacturer (10) are non-empty, otherwise the trip
                    // device is cleared.
                    string typeName = tokens[9];
                    string mfrName = tokens[10];
                    if ((0 < typeName.Length) && (0 < mfrName.Length))
                    {
                          TripDeviceTypeName = typeName;
                          TripDeviceMFR = mfrName;
                          TripDeviceModel = tokens[11];
                          TripDeviceSizeID = tokens[12];
                    }
                    else
                    {
                        ClearTripDevice();
                    }

                    // Fields 3, 4, 5 and 7 are applied in either case; for example, a 13-field
                    // header with field 5 empty sets MaxkV to empty, which UpdateRatingLabelState
                    // then hides.
                    Manufacturer = tokens[3];
                    Model = tokens[4];
                    MaxkV = tokens[5];
                    SizeID = tokens[7];
                }
                else
                {
                    m_LibHeaderData = string.Empty;
                }
            }
        }
        internal override float MaximumMeasurementXValue
        {
            get
            {
                // While the phase trip device is present and enabled, its bounds are used;
                // otherwise the measurement bounds come from the base computation and the plot
                // bounds are UnknownValue.
                if (CGraphElement.PresentAndEnabled(PhTripDevice))
                {
                    return PhTripDevice.MaximumMeasurementXValue;
                }
                return BaseMaximumMeasurementXValue();
            }
        }

        internal override float MaximumXValue
        {
            get
            {
                if (CGraphElement.PresentAndEnabled(PhTripDevice))
                {
                    return PhTripDevice.MaximumXValue;
                }
                return CGraphElement.UnknownValue;
            }
        }

        internal override float MinimumMeasurementXValue
        {
            get
            {
                if (CGraphElement.PresentAndEnabled(PhTripDevice))
                {
                    return PhTripDevice.MinimumMeasurementXValue;
                }
                else
                {
                    return BaseMinimumMeasurementXValue();
                }
            }
        }

        internal override float MinimumXValue
        {
            get
            {
                if (CGraphElement.PresentAndEnabled(PhTripDevice))
                {
                    return PhTripDevice.MinimumXValue;
                }
                return CGraphElement.UnknownValue;
            }
        }

        internal override float MaximumYValue
        {
            get
            {
                if (CGraphElement.PresentAndEnabled(PhTripDevice))
                {
                    return PhTripDevice.MaximumYValue;
                }
                return CGraphElement.UnknownValue;
            }
        }

        internal override float MinimumYValue
        {
            get
            {
                if (CGraphElement.PresentAndEnabled(PhTripDevice))
                {
                    return PhTripDevice.MinimumYValue;
                }
                return CGraphElement.UnknownValue;
            }
        }

        internal override string RawDeviceName()
        {
            return string.Empty;
        }
        internal override void SelectFaultArrows(CoordinationFaultEnum FaultType, bool Value)
        {
        }

        public override CLVCB.CBTripTypeEnum TripType
        {
            get
            {
                return m_TripType;
            }
            set
            {
                // The trip devices are rebuilt only when the type actually changes.
                if (value != m_TripType)
                {
                    DBID DBID = this.DBID;
                    CGraphElementProperties props = m_Properties;
                    ITripDevice PhDev = null;
                    ITripDevice GrdDev = null;
                    switch (value)
                    {
                        case CLVCB.CBTripTypeEnum.ThermalMagnetic:
                            // For thermal-magnetic, m_Properties is swapped to its first child
                            // item, stamped with this element's DBID, while the phase device is
                            // built for the breaker's AC, DC or other voltage.
                            m_Properties = m_Properties.GetPropItemAt(0);
                            m_Properties.DBID = DBID;

                            if (LVCBVoltageEnum.AC == m_ACDC)
                            {
                                PhDev = new PanelACTM(this, CoordinationFaultEnum.Phase);
                            }
                            else if (LVCBVoltageEnum.DC == m_ACDC)
                            {
                                PhDev = new PanelDCTM(this, CoordinationFaultEnum.Phase);
                            }
                            else
                            {
                                PhDev = new PanelTM(this, CoordinationFaultEnum.Phase);
                            }
                            break;
                        // Any other trip type leaves both devices null; the ground device is null
                        // in every case.
                        default:
                            break;
                    }
                    m_TripType = value;
                    // The breaker's own properties are restored before the new devices are
                    // assigned.
                    m_Properties = props;
                    PhTripDevice = PhDev;
                    GrdTripDevice = GrdDev;
                }
            }
        }
        protected override void UpdateShortCircuit()
        {
        }
        internal override void UpdateShortCircuitValues()
        {
            if (!Temporary)
            {
                // Temporary elements keep their base kV; others read it from the project, with -1
                // as the fallback.
                BasekV = GetProjectValue(DBID, "BasekV", -1.0f);
            }
        }
    }

    /// <summary>
    /// Thermal-magnetic trip curve of a panel breaker that holds its own copy of circuit, level,
    /// continuous amps and short-circuit rating, each -1 or null until set.
    /// </summary>
    public class PanelTM : ThermalMagneticTripElement
    {
        protected string m_Level;
        protected int m_Circuit = -1;
        protected float m_ContinuousAmps = -1.0f;
        protected float m_ScRating = -1.0f;

        public PanelTM()
            : base()
        {
        }
        public PanelTM(PanelCB _OwnerElement, CoordinationFaultEnum TripFaultType)
            : base((CLVCB)_OwnerElement, TripFaultType)
        {
            // Starts in sync with the owner's current circuit and level; later changes arrive
            // through the owner's SetCircuit and Level setters.
            this.SetCircuit(_OwnerElement.GetCircuit());
            this.Level = _OwnerElement.Level;
        }

        [Editable]
        public float ContinuousAmps
        {
            get { return m_ContinuousAmps; }
            set { m_ContinuousAmps = value; }
        }

        [Editable]
        public float PanelSCRating
        {
            get { return m_ScRating; }
            set { m_ScRating = value; }
        }

        public PanelTM(CGraphElementProperties Properties, CLabelProperties LabelProperties, CoordinationFaultEnum TripFaultType)
            : base(Properties, LabelProperties, TripFaultType)
        {
        }

        internal override object Clone()
        {
            CGraphElementProperties clone_props = (CGraphElementProperties)this.Properties.Clone();
            // As in PanelCB.Clone, the DBID is reset, and the label properties come from the
            // cloned properties.
            clone_props.m_DBID = CGraphElement.DefaultDBID;
            PanelTM clone = new PanelTM(clone_props, clone_props.m_LabelProperties, this.m_TripFaultType);
            clone.CopyFrom(this);
            clone.Owner = this.Owner;
            return clone;
        }

        internal void CopyFrom(PanelTM elm)
        {
            // The cast picks the base class's non-virtual ThermalMagneticTripElement overload, so
            // the override's PanelTM check is not reached again.
            this.Copy((ThermalMagneticTripElement)elm);
            this.m_Level = elm.m_Level;
            this.m_Circuit = elm.m_Circuit;
            this.m_ContinuousAmps = elm.m_ContinuousAmps;
            this.m_ScRating = elm.m_ScRating;
        }

        internal override void Copy(CGraphElement Other)
        {
            PanelTM otcb = Other as PanelTM;
            if (null != otcb)
            {
                this.CopyFrom(otcb);
            }
            else
            {
                base.Copy(Other);
            }
        }

        internal override string GetIndex()
        {
            return this.GetCircuit().ToString();
        }

        internal int GetCircuit()
        {
            return m_Circuit;
        }

        internal void SetCircuit(int value)
        {
            this.m_Circuit = value;
        }

        internal override CGraphElement CurveTop
        {
            // A PanelTM counts as its own top element.
            get { return this; }
        }

        internal override CGraphElementProperties DefaultProperties()
        {
            // Picks the thermal-magnetic child of the owner's defaults and falls back to the base
            // defaults when either is missing.
            CGraphElementProperties def_props = m_OwnerElement.DefaultProperties();
            if (null != def_props)
            {
                def_props = def_props.GetPropItemAt(PanelCB.ThermalMagneticPropIndex);
            }
            if (null == def_props)
            {
                def_props = base.DefaultProperties();
            }
            return def_props;
        }

        internal override string EditPath
        {
            get
            {
                // Circuit 0 is edited on the rating tab; any other circuit, including the initial
                // -1, goes to the protective-device sub-tab of the schedule.
                if (0 != this.GetCircuit())
                {
                    return string.Format(s_XmlFormatEditTabSubTab, ResourceText.GetText("OtiGr_Edit_tab_Schedule"), ResourceText.GetText("OtiGr_Protective_Device"));
                }
                return string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Edit_tab_Rating"));
            }
        }

        public override string GetElementName()
        {
            // The level doubles as the element name and is null until assigned.
            return this.m_Level;
        }


        [Editable]
        public string Level
        {
            get { return m_Level; }
            set { m_Level = value; }
        }
    }
}
