/*
 * Draws the full load amps line of a static load. It reads the parent's FLA live through its value
 * provider and takes its plot kV from the parent. When an owner is assigned it builds top, middle
 * and bottom handles, and their tick moves are registered with the parent. Its default properties
 * are cached once and use the parent's shared color table, which the parent sets up before it
 * builds this marker's defaults.
 */
using RenvaRex;
using FenbeRex;
using System;
using System.ComponentModel;
using System.Runtime.Remoting;

// represents the full load amps line used on a static load device
namespace LorraTix
{
    /// <summary>
    /// Child marker of CStaticLoad; it joins the parent during construction, before its label and
    /// pen are set.
    /// </summary>
    public class CStaticLoadFLAMarker : AmpacityMarkerBase
    {
        #region Constructors
        public CStaticLoadFLAMarker(CGraphElementProperties Properties, CStaticLoad Parent)
            : base(Properties)
        {
            InitializeComponent();

            m_Parent = Parent;

            // The plotted value comes from the parent's FLA on each read, not from m_FLA.
            ValueProvider = new FloatFactory(GetOwnerFLA);

            Parent.Add(this);	// add yourself as a child of the element

            Label = new FullLoadAmpsLabel(this);
            Label.ZoneIndex = 0;

            // set pen
            LinePen = m_Properties.GetPen();
        }
        #endregion

        #region Internal Methods
        internal static CGraphElementProperties GetDefaultLinePen()
        {
            CGraphElementProperties DefaultProps = CStaticLoad.GetDefaultProperties();
            // Returns the first child of the parent's default properties, or this marker's
            // built-in default when emb() reports none.
            if (DefaultProps.emb() > 0)
            {
                return DefaultProps.ely(0);
            }
            else
            {
                return GetProgrammedDefaultProperties();
            }
        }

        internal override float GetPlotkV(out DBID BusDbid)
        {
            // Plot kV falls back through the parent's bus kV and then its rated kV.
            return m_Parent.GetPlotkV(out BusDbid);
        }

        internal override string GetIndex()
        {
            return DisplayName;
        }

        internal override bool IncludeVoltageForAutoScale()
        {
            // This marker's voltage is included when the graph auto-scales.
            return true;
        }

        internal override string EditPath
        {
            get
            {
                return string.Format(s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Loading"));
            }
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
                // Reads CStaticLoad.DefaultColorsTable, which the parent's builder sets before it
                // calls this method.
                s_DefaultProperty = new CGraphElementProperties(TypeName, DisplayName, CStaticLoad.DefaultColorsTable, FullLoadAmpsLabel.AutoLocation(), FullLoadAmpsLabel.LayoutMode(), typeof(CStaticLoadFLAMarker));
                s_DefaultProperty.SetShowInTree(false);
                s_DefaultProperty.SetLabelArrowShown(false);
            }
            return s_DefaultProperty;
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
                // Filled by the parent's FLA setter; drawing uses GetOwnerFLA instead.
                m_FLA = value; 
            }
        }

        [PropertyFlag]
        public override string FDRTag
        {
            // No FDR tag is shown for this marker.
            get { return string.Empty; }
        }

        public float NominalkV
        {
            // Returns this marker's own BasekV, not the parent's.
            get { return BasekV; }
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

        #region Public Members
        // set owner
        internal override CGraphElement OwnerElement
        {
            set
            {
                // Each new owner rebuilds the three handles in top, middle and bottom order, each
                // tied to one of the tick moves above.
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

        #region Private Methods
        internal float GetOwnerFLA()
        {
            // Callback behind the value provider, so the line follows the parent's FLA.
            return m_Parent.FLA;
        }
        #endregion

        #region Public Enums
        #endregion

        #region Protected Members
        protected float m_FLA;
        /// <summary>
        /// Set once in the constructor.
        /// </summary>
        private CStaticLoad m_Parent;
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
