/*
 * Draws the full load amps line that belongs to a lumped load. The marker reads the parent's FLA
 * live through its value provider and asks the parent for the plot kV. When its owner is set it
 * creates three handles, so the user can drag its top, middle or bottom tick. Its defaults are
 * built once from the parent's shared color table, and the parent's default builder sets that
 * table before calling this class.
 */
using RenvaRex;
using FenbeRex;
using System;
using System.ComponentModel;

// represents the full load amps line used on a lumped load device
namespace LorraTix
{
    /// <summary>
    /// Child marker of CLumpedLoad; it adds itself to the parent while being constructed.
    /// </summary>
    public class CLumpedLoadFLAMarker : AmpacityMarkerBase
    {
        #region Constructors
        public CLumpedLoadFLAMarker(CGraphElementProperties Properties, CLumpedLoad Parent)
            : base(Properties)
        {
            InitializeComponent();

            m_Parent = Parent;

            // The plotted value is read live from the parent's FLA, not from this marker's m_FLA
            // field.
            ValueProvider = new FloatFactory(GetOwnerFLA);

            Label = new FullLoadAmpsLabel(this);
            Label.ZoneIndex = 0;

            // set pen
            LinePen = m_Properties.GetPen();

            Parent.Add(this);	// add yourself as a child of the element
        }
        #endregion

        #region Public Methods
        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return ResourceText.GetText("OtiGr_Edit_tab_Info");
        }
        // returns the name of the element
        public override string GetElementName()
        {
            return DisplayName;
        }

        // get default properties
        public static CGraphElementProperties GetProgrammedDefaultProperties()
        {
            if (s_DefaultProperty == null)
            {
                s_DefaultProperty = new CGraphElementProperties(TypeName, DisplayName, CLumpedLoad.DefaultColorsTable, FullLoadAmpsLabel.AutoLocation(), FullLoadAmpsLabel.LayoutMode(), typeof(CLumpedLoadFLAMarker));
                s_DefaultProperty.SetShowInTree(false);
                s_DefaultProperty.SetLabelArrowShown(false);
            }
            return s_DefaultProperty;
        }
        #endregion

        #region Public Members
        // set owner
        internal override CGraphElement OwnerElement
        {
            set
            {
                // Setting an owner rebuilds the handles: a top resize handle, a middle move handle
                // and a bottom resize handle, each starting the matching tick move below.
                base.OwnerElement = value;
                // resize marker handles
                m_SizeHandles = new SizeHandleControl[] 
                {
                    new VerticalResizeHandle(this, new RefreshRequestHandler(StartMoveTickTop)),
                    new MoveHandle(this, new RefreshRequestHandler(StartMoveTick)),
                    new VerticalResizeHandle(this, new RefreshRequestHandler(StartMoveTickBottom))
                };
            }
        }
        #endregion

        #region Internal Methods
        internal static CGraphElementProperties GetDefaultLinePen()
        {
            CGraphElementProperties DefaultProps = CLumpedLoad.GetDefaultProperties();
            // Returns the first child of the parent's current default properties, falling back to
            // this marker's built-in defaults when emb() reports none.
            if (DefaultProps.emb() > 0)
            {
                return DefaultProps.ely(0);
            }
            else
            {
                return GetProgrammedDefaultProperties();
            }
        }

        internal float GetOwnerFLA()
        {
            // Callback behind the value provider, so the line always follows the parent.
            return m_Parent.FLA;
        }

        internal override float GetPlotkV(out DBID BusDbid)
        {
            // Uses the parent's bus kV, or its rated kV as a fallback.
            return m_Parent.GetPlotkV(out BusDbid);
        }

        internal override string GetIndex()
        {
            return DisplayName;
        }

        internal override bool IncludeVoltageForAutoScale()
        {
            // This marker's voltage counts when the graph auto-scales.
            return true;
        }

        internal override string EditPath
        {
            get
            {
                return string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Edit_tab_Nameplate"));
            }
        }
        #endregion

        #region Public Properties
        // returns the FLA amps for this load
        [Editable]
        public string FullLoadAmps
        {
            get
            {
                return ValueFormatter.b(m_Parent.FLA);
            }
        }
        
        // get full load amps
        [Editable]
        public float FLA
        {
            get { return m_FLA; }
            set 
            { 
                // Holds the value the parent's FLA setter pushes in; the drawn line comes from
                // GetOwnerFLA instead.
                m_FLA = value; 
            }
        }

        [PropertyFlag]
        public override string FDRTag
        {
            // No FDR tag is shown for this marker.
            get { return string.Empty; }
        }
        #endregion

        #region Protected Methods
        // this function starts a move of the top tick
        protected void StartMoveTickTop()
        {
            // Tick 1 is the top tick; the parent gets getter, setter and click delegates for it so
            // it can size the selection.
            ActiveTick = 1;
            m_Parent.InitializeSelectionSizes(this, new GraphElementValueGetter(AmpacityMarkerBase.TopTick), new GraphElementValueSetter(AmpacityMarkerBase.TopTick), new GraphElementClickHandler(this.TopTick));
        }

        // this function starts a move of the bottom tick
        protected void StartMoveTickBottom()
        {
            // Tick 3, the bottom tick, is registered with the parent in the same way.
            ActiveTick = 3;
            m_Parent.InitializeSelectionSizes(this, new GraphElementValueGetter(AmpacityMarkerBase.BottomTick), new GraphElementValueSetter(AmpacityMarkerBase.BottomTick), new GraphElementClickHandler(this.BottomTick));
        }

        // this function starts a move of the tick
        protected void StartMoveTick()
        {
            // Tick 2 is the middle tick, started by the move handle.
            ActiveTick = 2;
            m_Parent.InitializeSelectionSizes(this, new GraphElementValueGetter(AmpacityMarkerBase.MiddleTick), new GraphElementValueSetter(AmpacityMarkerBase.MiddleTick), new GraphElementClickHandler(this.MiddleTick));
        }
        #endregion

        #region Protected Members
        protected float m_FLA;
        /// <summary>
        /// Set once in the constructor.
        /// </summary>
        private CLumpedLoad m_Parent;
        #endregion

        #region Static Members
        internal static readonly string TypeName = "FLA Marker";
        #endregion

        #region Private Members
        protected static CGraphElementProperties s_DefaultProperty = null;
        internal static readonly string DisplayName = ResourceText.GetText("OtiGr_FLA_Marker");
        #endregion

        #region Enum
        #endregion

        #region Definitions
        #endregion
    }
}
