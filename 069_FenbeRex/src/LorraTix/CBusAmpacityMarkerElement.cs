/*
 * Marks a bus's continuous ampacity on the plot as a child element of that bus. The marker's value
 * comes through a FloatFactory delegate that reads the parent bus on each call, and the fault
 * type, plot kV and continuous-amp text are likewise taken from the bus. Assigning an owner
 * installs three handles whose move callbacks record the active tick and register the matching
 * tick getter, setter and click handler with the bus. Default properties are built once and shared
 * by all instances.
 */
using RenvaRex;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace LorraTix
{
    public class CBusAmpacityMarkerElement : FenbeRex.AmpacityMarkerBase
    {
        /// <summary>
        /// Shared defaults, created on the first GetProgrammedDefaultProperties call and reused
        /// afterwards.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;

        internal static readonly string DefaultElementName = "Ampacity Marker";
        internal static readonly string LocalizedElementName = FenbeRex.ResourceText.GetText("LordelinGr_Ampacity_Marker");

        protected CBus m_ParentBus;

        /// <summary>
        /// Parent must be non-null: it is stored, read by the value delegate, and receives this
        /// element.
        /// </summary>
        public CBusAmpacityMarkerElement(CGraphElementProperties Properties, CBus Parent)
            : base(Properties)
        {
            InitializeComponent();
            m_ParentBus = Parent;
            Label = new FenbeRex.PositionedLabel2(this);
            Label.ZoneIndex = 0;
            LinePen = m_Properties.CreatePen();

            ValueProvider = new FenbeRex.FloatFactory(GetContinuousAmpacity);
            Parent.Add(this);
        }

        internal override object Clone() { return null; }

        [FenbeRex.EditableAttribute]
        public string ContinuousAmp
        {
            get { return FenbeRex.ValueFormatter.FormatCurrent(m_ParentBus.ContinuousAmp); }
        }

        [FenbeRex.EditableAttribute]        
        public override float BasekV
        {
            // For positive input, m_BaseV holds 1000 times the kV figure: setting 13.8 stores
            // 13800, which reads back as 13.8. Zero or negative input is stored unscaled, so zero
            // reads back as zero.
            get { return m_BaseV / 1000.0f; }
            set 
            {
                if (0 < value)
                {   // Assume that 0.0f is a time to reset
                    m_BaseV = value * 1000.0f;
                }
                else
                {   // Assume that there may be bad data
                    m_BaseV = value;
                }
            }
        }

        internal override CoordinationFaultEnum FaultType
        {
            get { return m_ParentBus.FaultType; }
        }

        internal override string EditPath
        {
            get { return string.Format(s_XmlFormatEditTab, FenbeRex.ResourceText.GetText("LordelinGr_Edit_tab_Protection")); }
        }

        internal static CGraphElementProperties GetBusProperties()
        {
            // Uses subproperty 2 only when more than two exist, for example three; otherwise it
            // falls back to the programmed defaults.
            CGraphElementProperties ReturnProperty = CBus.AnyChildPresentAndEnabled();
            if (2 < ReturnProperty.SubPropertyCount())
                return ReturnProperty.GetSubProperty(2); // row 2 is this
            return GetProgrammedDefaultProperties();
        }

        public override string GetElementName(){ return LocalizedElementName; }

        internal override string GetIndex() { return LocalizedElementName; }
        
        internal float GetContinuousAmpacity() { return m_ParentBus.ContinuousAmp; }

        internal override float GetPlotkV(out DBID BusDbid)
        {
            return m_ParentBus.GetPlotkV(out BusDbid);
        }

        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            if (s_DefaultProperty == null)
            {
                s_DefaultProperty = new CGraphElementProperties(DefaultElementName, LocalizedElementName, CBus.DefaultColorsTableEntry, FenbeRex.BusLabelFormats.LayoutMode(), FenbeRex.BusLabelFormats.AutoLocation(), typeof(CBusAmpacityMarkerElement));
                // The marker and its label both start disabled by default.
                s_DefaultProperty.SetDefaultEnabled(false);
                s_DefaultProperty.SetDefaultLabelEnabled(false);
            }
            return s_DefaultProperty;
        }

        internal override bool IncludeVoltageForAutoScale()
        {
            // Voltage counts toward auto-scaling only when no other child of the parent bus is
            // enabled.
            return !((FenbeRex.ElementBase)m_ParentBus).AnyOtherChildEnabled((CGraphElement)this);
        }

        internal override CGraphElement OwnerElement
        {
            set
            {
                base.OwnerElement = value;

                // Handles are recreated on every owner assignment: index 0 resizes the top, index
                // 1 moves the marker, and index 2 resizes the bottom.
                m_SizeHandles = new FenbeRex.SizeHandleControl[3];
                m_SizeHandles[0] = new FenbeRex.VerticalResizeHandle(this, new FenbeRex.RefreshRequestHandler(this.StartMoveTickTop));
                m_SizeHandles[1] = new FenbeRex.MoveHandle(this, new FenbeRex.RefreshRequestHandler(this.StartMoveTick));
                m_SizeHandles[2] = new FenbeRex.VerticalResizeHandle(this, new FenbeRex.RefreshRequestHandler(this.StartMoveTickBottom));
            }
        }

        protected void StartMoveTick() 
        { 
            // ActiveTick 2 is the middle tick, while the top and bottom use 1 and 3, matching the
            // tick accessors that are passed to the bus.
            ActiveTick = 2; 
            this.m_ParentBus.InitializeSelectionSizes(this, new FenbeRex.GraphElementValueGetter(FenbeRex.AmpacityMarkerBase.MiddleTick),
                new FenbeRex.GraphElementValueSetter(FenbeRex.AmpacityMarkerBase.MiddleTick),
                new FenbeRex.GraphElementClickHandler(this.MiddleTick));
        }

        protected void StartMoveTickBottom()
        {
            ActiveTick = 3;
            this.m_ParentBus.InitializeSelectionSizes(this, new FenbeRex.GraphElementValueGetter(FenbeRex.AmpacityMarkerBase.BottomTick),
                new FenbeRex.GraphElementValueSetter(FenbeRex.AmpacityMarkerBase.BottomTick),
                new FenbeRex.GraphElementClickHandler(this.BottomTick));
        }

        protected void StartMoveTickTop()  
        { 
            ActiveTick = 1; 

            this.m_ParentBus.InitializeSelectionSizes((CGraphElement)this, new FenbeRex.GraphElementValueGetter(FenbeRex.AmpacityMarkerBase.TopTick),
                new FenbeRex.GraphElementValueSetter(FenbeRex.AmpacityMarkerBase.TopTick),
                new FenbeRex.GraphElementClickHandler(this.TopTick));
        }
        public override HashSet<string> GetMismatchedkVMessages()
        {
            return new HashSet<string> { "Ampacity Marker - Trip element reference kV is not the same as plot reference kV." };
        }

        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return FenbeRex.ResourceText.GetText("LordelinGr_Edit_tab_Protection");
        }
    }
}
