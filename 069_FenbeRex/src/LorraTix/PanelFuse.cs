/*
 * Models a panel fuse as a graph element whose behaviour is driven by its circuit number, level
 * and library header. PanelFuse parses a '|'-separated library header into standard, AC/DC type,
 * manufacturer, model, voltage rating, speed and size. It rewrites the size field of that header
 * whenever SizeString is set. A circuit number of 0 marks the main device, which is then
 * adjustable when unlocked, edited on the rating tab and reports extra property names and values
 * on size updates. PanelACFuse and PanelDCFuse retype generic PanelFuse properties to their own
 * type when those are applied, and the DC variant also exposes the base voltage in volts.
 */
using RenvaRex;
using System;
using System.Text;

using FenbeRex;
using LorraTix;

namespace LorraTix
{
    public class PanelFuse : CFuse, IRatingLabelHost
    {
        protected string m_Level;
        /// <summary>
        /// Stays -1 until SetCircuit runs; 0 marks the main device.
        /// </summary>
        protected int m_Circuit = -1;
        /// <summary>
        /// Filled only by the ContinuousAmps getter; the ContinuousAmp string is the stored value.
        /// </summary>
        protected float m_ContinuousAmps = -1.0f;
        protected float m_ScRating = -1.0f;

        public PanelFuse()
            : base()
        {
        }
        public PanelFuse(CGraphElementProperties Properties)
            : base(Properties)
        {
        }

        [Editable]
        public virtual float ContinuousAmps
        {
            get
            {
                // Reparses the string on each read; float.TryParse writes 0 when parsing fails, so
                // an empty or non-numeric ContinuousAmp reads as 0.
                float.TryParse(this.ContinuousAmp, out m_ContinuousAmps);
                return m_ContinuousAmps;
            }
            set
            {
                // Stored as text via ToString, so setting 25 reads back as 25 through the parsed
                // string.
                this.ContinuousAmp = value.ToString();
            }
        }

        [Editable]
        public override float SCRating
        {
            get
            {
                return base.SCRating;
            }
            set
            {
                base.SCRating = value;
            }
        }

        protected override void InitializeFaultArrows()
        {
            // A panel fuse gets an empty, non-null fault-arrow array.
            FaultArrows = new CFaultArrow[0];
        }

        internal override object Clone()
        {
            CGraphElementProperties clone_props = (CGraphElementProperties)this.Properties.Clone();
            // Reset to the default DBID so the clone does not carry the source's database id.
            clone_props.m_DBID = CGraphElement.DefaultDBID;
            PanelFuse clone = new PanelFuse(clone_props);
            clone.CopyFrom(this);
            clone.Owner = this.Owner;
            return clone;
        }

        internal void CopyFrom(PanelFuse elm)
        {
            // Base fuse state is copied first through the CFuse overload, then the panel's level
            // and circuit.
            base.CopyFrom((CFuse)elm);
            this.m_Level = elm.m_Level;
            this.m_Circuit = elm.m_Circuit;
        }

        internal override void Copy(CGraphElement Other)
        {
            PanelFuse otfuse = Other as PanelFuse;
            if (null != otfuse)
            {
                this.CopyFrom(otfuse);
            }
            else
            {
                base.Copy(Other);
            }
        }

        internal override string GetIndex()
        {
            // The index is the circuit number, read through the hiding GetPrimarySizeHandle below.
            return this.GetPrimarySizeHandle().ToString();
        }

        /// <summary>
        /// Declared with new, so it hides rather than overrides: only calls made through a
        /// PanelFuse-typed reference return the circuit.
        /// </summary>
        internal new int GetPrimarySizeHandle()
        {
            return m_Circuit;
        }

        internal void SetCircuit(int value)
        {
            this.m_Circuit = value;
        }

        internal override CGraphElement CurveTop
        {
            get { return this; }
        }

        internal override CGraphElementProperties DefaultProperties()
        {
            CGraphElementProperties def_props = m_OwnerElement.DefaultProperties();
            if (null != def_props)
            {
                def_props = def_props.GetPropItemAt(Panel.FuseDefaultIndex);
            }
            if (null == def_props)
            {
                def_props = base.DefaultProperties();
            }
            return def_props;
        }

        internal override int DefaultPropIndex(int CurveIndex)
        {
            return Panel.FuseDefaultIndex;
        }


        private FuseVoltageEnum getFuseVolt(string str)
        {
            // Matches the enum names exactly and case-sensitively; anything else is Undefined.
            if (FUSE_ACDC_VALUES[0] == str)
            {
                return FuseVoltageEnum.AC;
            }
            if (FUSE_ACDC_VALUES[1] == str)
            {
                return FuseVoltageEnum.DC;
            }
            return FuseVoltageEnum.Undefined;
        }



        private StandardEnum getStandard(string str)
        {
            // Uses the same exact-name match for the standard; unmatched text gives Undefined.
            if (FUSE_STDARDS[0] == str)
            {
                return StandardEnum.ANSI;
            }
            if (FUSE_STDARDS[1] == str)
            {
                return StandardEnum.IEC;
            }
            return StandardEnum.Undefined;
        }



        internal override bool IsElementAdjustable
        {
            get
            {
                // Only the main device (circuit 0) is adjustable, and only when it is unlocked.
                return (0 == this.m_Circuit) && !this.IsLocked;
            }
        }

        internal override string EditPath
        {
            get
            {
                // The main device is edited on the rating tab; other circuits go to the schedule's
                // protective-device sub-tab.
                if (0 != this.GetPrimarySizeHandle())
                {
                    return string.Format(s_XmlFormatEditTabSubTab, ResourceText.GetText("OtiGr_Edit_tab_Schedule"), ResourceText.GetText("OtiGr_Protective_Device"));
                }
                return string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Edit_tab_Rating"));
            }
        }


        public override string GetElementName()
        {
            return this.m_Level;
        }


        [Editable]
        public string Level
        {
            get { return m_Level; }
            set { m_Level = value; }
        }
        /// <summary>
        /// Built from the enum names, so the header must spell AC, DC, ANSI or IEC exactly as the
        /// enums do.
        /// </summary>
        private static readonly string[] FUSE_ACDC_VALUES = new string[]{
			FuseVoltageEnum.AC.ToString(), FuseVoltageEnum.DC.ToString()};

        private static readonly string[] FUSE_STDARDS = new string[]{
			StandardEnum.ANSI.ToString(), StandardEnum.IEC.ToString()};

        /// <summary>
        /// Five names paired by position with the five values that SizeUpdateValues returns for the
        /// main device.
        /// </summary>
        private static string[] PANEL_FUSE_PROPERTY_NAMES =
		   new string[] {"Main_PD_Accessor", "MainPDCurrent", "MainPDBIAC", "MainPF_TRV_MD", "LibModified"};

        /// <summary>
        /// Empty arrays are used for any circuit other than 0.
        /// </summary>
        private static string[] DEFAULT_PROPERTY_NAMES = new string[] {};
        private static object[] DEFAULT_PROPERTY_VALUES = new object[] {};

        public override string LibHeaderData
        {
            get
            {
                return base.LibHeaderData;
            }
            set
            {
                // The stored header is cleared first, so a value with fewer than 7 '|' fields
                // leaves it empty and changes nothing else.
                base.LibHeaderData = string.Empty;
                string[] tokens = value.Split("|".ToCharArray());
                // Fields map as 0 standard, 1 AC/DC, 2 manufacturer, 3 model, 4 voltage, 5 speed
                // and 6 size; any extra fields are kept in the stored header.
                if (7 <= tokens.Length)
                {
                    this.Standard = (int)getStandard(tokens[0]);
                    this.ACDC = getFuseVolt(tokens[1]);
                    this.Manufacturer = tokens[2];
                    this.Model = tokens[3];
                    this.Speed = tokens[5];
                    // ACDC is set just above, so field 4 goes to LibMaxkV only for AC; DC or
                    // Undefined store it in MaxV. For example, ANSI|DC|M|X|600|Fast|30 gives MaxV
                    // 600 and SizeID 30.
                    if (FuseVoltageEnum.AC == this.ACDC)
                    {
                        this.LibMaxkV = tokens[4];
                    }
                    else
                    {
                        this.MaxV = tokens[4];
                    }
                    this.SizeID = tokens[6];
                    base.LibHeaderData = value;
                }
            }
        }

        public override string SizeString
        {
            set
            {
                // Splits the header before the base setter runs, then rebuilds it with field 6
                // replaced: A|B|C|D|E|F|G with 40 becomes A|B|C|D|E|F|40. A header with 2 to 6
                // fields is rebuilt unchanged, and one with no '|' is left alone.
                string[] tokens = base.LibHeaderData.Split("|".ToCharArray());
                base.SizeString = value;
                if (1 < tokens.Length)
                {
                    StringBuilder builder = new StringBuilder();
                    for (int nIndex = 0; nIndex < tokens.Length; nIndex++)
                    {
                        if (0 < nIndex)
                        {
                            builder.Append('|');
                        }
                        if (6 == nIndex)
                        {
                            builder.Append(value);
                        }
                        else
                        {
                            builder.Append(tokens[nIndex]);
                        }
                    }
                    base.LibHeaderData = builder.ToString();
                }
            }
        }

        protected override string[] SizeUpdateStrings()
        {
            if (0 == m_Circuit)
            {
                return PANEL_FUSE_PROPERTY_NAMES;
            }
            return DEFAULT_PROPERTY_NAMES;
        }
        protected override object[] SizeUpdateValues()
        {
            if (0 == m_Circuit)
            {
                // Values follow the name order: header, continuous amp, interrupting kA, test PF,
                // and 0 for LibModified.
                return new object[] { this.LibHeaderData, this.ContinuousAmp, this.InterruptingkA, this.TestPF, 0 };
            }
            return DEFAULT_PROPERTY_VALUES;
        }


        public void UpdateRatingLabelState()
        {
            if (this.Label != null)
            {
                // The voltage tags follow the AC/DC type, so at most one of them can show, and
                // each also needs a non-empty value.
                this.Label.SetTagStatus("LibMaxkV", (FuseVoltageEnum.AC == this.ACDC) && (0 < this.LibMaxkV.Length));
                this.Label.SetTagStatus("LibMaxV", (FuseVoltageEnum.DC == this.ACDC) && (0 < this.LibMaxV.Length));
                // Reads ContinuousAmp through the CurveElement3 view of this object.
                this.Label.SetTagStatus("ContinuousAmp", (0 < ((CurveElement3)this).ContinuousAmp.Length));
            }
        }

        protected override void UpdateShortCircuitCurrent()
        {
        }

        internal override void UpdateShortCircuitValues()
        {
            if (!Temporary)
            {
                // Temporary fuses keep their base kV; others read it from the project, with -1 as
                // the fallback.
                BasekV = GetProjectValue(DBID, "BasekV", -1.0f);
            }
        }

        public override IGraphElement SelectTop()
        {
            // The fuse is its own top for selection, painting, Top and auto-star lookups.
            return this;
        }

        internal override IGraphElement SelectTop4Paint()
        {
            return this;
        }

        public override CGraphElement Top
        {
            get { return this; }
        }

        public override CGraphElement TopForAutoStar
        {
            get { return this; }
        }
    }

    public class PanelACFuse : PanelFuse
    {
        public PanelACFuse()
            : base()
        {
        }

        public PanelACFuse(CGraphElementProperties Properties)
            : base(Properties)
        {
        }

        internal override object Clone()
        {
            CGraphElementProperties clone_props = (CGraphElementProperties)this.Properties.Clone();
            clone_props.m_DBID = CGraphElement.DefaultDBID;
            PanelACFuse clone = new PanelACFuse(clone_props);
            clone.CopyFrom(this as PanelFuse);
            clone.Owner = this.Owner;
            return clone;
        }

        internal override void ApplyProperties(CGraphElementProperties Props)
        {
            // Only properties typed exactly as PanelFuse are retyped, in place on the passed
            // object, before the base applies them.
            if ((null != Props) && (Props.m_ElementType == typeof(LorraTix.PanelFuse)))
            {
                Props.m_ElementType = typeof(LorraTix.PanelACFuse);
            }
            base.ApplyProperties(Props);
        }

    }

    public class PanelDCFuse : PanelFuse
    {
        public PanelDCFuse()
            : base()
        {
        }

        public PanelDCFuse(CGraphElementProperties Properties)
            : base(Properties)
        {
        }

        internal override object Clone()
        {
            CGraphElementProperties clone_props = (CGraphElementProperties)this.Properties.Clone();
            clone_props.m_DBID = CGraphElement.DefaultDBID;
            PanelDCFuse clone = new PanelDCFuse(clone_props);
            // Cloned state comes from the PanelFuse CopyFrom; this class adds no fields.
            clone.CopyFrom(this as PanelFuse);
            clone.Owner = this.Owner;
            return clone;
        }

        internal override void ApplyProperties(CGraphElementProperties Props)
        {
            if ((null != Props) && (Props.m_ElementType == typeof(LorraTix.PanelFuse)))
            {
                Props.m_ElementType = typeof(LorraTix.PanelDCFuse);
            }
            base.ApplyProperties(Props);
        }

        [Editable]
        public float BaseV
        {
            get
            {
                // Gives BasekV in volts: 0.48 kV gives 480 V, and the -1 fallback gives -1000.
                return 1000.0f * this.BasekV;
            }
        }

    }
}
