using FenbeRex;
using LorraTix;

namespace LorraTix
{
    /// <summary>
    /// Ampacity marker attached to a parent cable. Its value is read from the parent's
    /// AmpacityAllowable on each access, and its handles drive the parent's BeginMove.
    /// </summary>
    public class CCableAmpacityTickMark : FenbeRex.AmpacityMarkerBase
    {
        public CCableAmpacityTickMark( CGraphElementProperties Properties, CCable Parent )
            : base( Properties )
        {
            InitializeComponent();
            m_ParentCable = Parent;
            Label = new FenbeRex.PositionedLabel2( this );
            Label.ZoneIndex = 0;
            LinePen = m_Properties.GetPen();
            // The factory is bound to AllowableAmpacity, so the marker reads the parent's current
            // ampacity rather than a stored copy.
            ValueProvider = new FenbeRex.FloatFactory( this.AllowableAmpacity );
            // Registers with the parent only after the label, pen and value source are set up.
            Parent.Add( this );
        }

        internal override string EditPath
        {
            get
            {   // return where this item lies in the tree control, format is similar to {Node/SubNode/subnode}
                return string.Format( CGraphElement.s_XmlFormatEditTab, "Ampacity" );
            }
        } // EditPath

        internal override object Clone()
        {
            return null;
        }

        internal override bool ApplyOLElementData( FenbeRex.IOneLineHost StarOwner )
        {
            return true;
        }

        internal override bool ApplyLibraryData( FenbeRex.IOneLineHost StarOwner )
        {
            return true;
        }

        // Apply any relevant property changes to the data members
        internal override void ApplyPropertyChanges()
        {
            // Properties saved with a version below 7.0801 get their label properties replaced by
            // the tick defaults before the base class applies the rest.
            if ( 7.0801f > this.m_Properties.m_Version )
            {   // Carry forward the label properties to the none serializable element  
                CGraphElementProperties Properties = CCableAmpacityTickMark.GetTickDefaultProperties();
                this.m_Properties.m_LabelProperties.Copy( Properties.m_LabelProperties );
            }

            base.ApplyPropertyChanges();
        } // ApplyPropertyChanges

        #region Elm
        // CCableAmpacityTickMark - Assorted functions to support external access to the element.  Elm_SomePropertyName

        [FenbeRex.Editable]
        public string Ampacity
        {
            get
            {
                return FenbeRex.ValueFormatter.b( m_ParentCable.AmpacityAllowable );
            }
        } // Ampacity

        #endregion // Elm

        // Need to implement tickmark properties with guaranteed serialization
        internal static CGraphElementProperties GetTickDefaultProperties()
        {
            CGraphElementProperties properties = CCable.GetDefaultProperties();

            // Entry 3 of the cable defaults is used only when emb() is above 3; otherwise the
            // programmed defaults apply.
            if ( 3 < properties.emb() )
            {
                return properties.ely( 3 ); // from user settings
            }
            // programmed default
            return CCableAmpacityTickMark.GetProgrammedDefaultProperties();
        } // GetTickDefaultProperties

        // Get the name of the element
        public override string GetElementName()
        {
            return AmpacityMarkerName;
        } // GetElementName

        internal override string GetIndex()
        {
            return AmpacityMarkerName;
        } // GetIndex

        internal float AllowableAmpacity()
        {
            return m_ParentCable.AmpacityAllowable;
        } // AllowableAmpacity

        // Provide the default property setting for this element
        static new public CGraphElementProperties GetProgrammedDefaultProperties()
        {
            // Built once and cached. Every caller receives the same instance, so changing it
            // changes the defaults for all tick marks.
            if ( null == s_DefaultProperty )
            {
                s_DefaultProperty = new CGraphElementProperties( AmpacityMarkerDefaultName, AmpacityMarkerName,
                    CCable.s_ColorSequence, FenbeRex.LabelElement.NoStrings,
                    FenbeRex.FormatStringTable.AmpacityLabelFormat(), typeof( CCableAmpacityTickMark ) );
                s_DefaultProperty.SetShowInTree( false ); // CGraphElement.enumTag.LabelAtMidPoint
                s_DefaultProperty.SetLabelArrowShown( false ); // CGraphElement.enumTag.AllowBorderAutoShift, edit box of tick mark
            }
            return s_DefaultProperty;
        } // GetProgrammedDefaultProperties

        // Determine whether or not to include the voltage in calculation for fault arrow size
        internal override bool IncludeVoltageForAutoScale()
        {
            return false;
        } // IncludeVoltageForAutoScale

        // Get the element (not necessarily "this" ) that has an Em property
        internal override CGraphElement OwnerElement
        {
            set
            {
                // Setting the owner replaces any previous handles. Array order is top resize,
                // move, then bottom resize.
                base.OwnerElement = value; // really means check to see if you could have size handles (TCC device)
                // We can move the top and bottom of this tick mark
                m_SizeHandles = new FenbeRex.SizeHandleControl[]
                {
                    new FenbeRex.VerticalResizeHandle(this, new FenbeRex.RefreshRequestHandler(StartMoveTickTop))
                          ,new FenbeRex.MoveHandle(this, new FenbeRex.RefreshRequestHandler(StartMoveTick))
                          ,new FenbeRex.VerticalResizeHandle(this, new FenbeRex.RefreshRequestHandler(StartMoveTickBottom))
                };
            } // set
        } // OwnerElement

        //
        // Offset caching functions
        //
        #region StartMove members

        // Moving functions
        protected void StartMoveTick()
        {
            this.ActiveTick = 2;
            // Each handle sets ActiveTick, then gives the parent this marker's own getter, setter and
            // point reader, so the parent's drag code edits the marker through those delegates.
            this.m_ParentCable.InitializeSelectionSizes( this, new FenbeRex.GraphElementValueGetter( FenbeRex.AmpacityMarkerBase.MiddleTick ), new FenbeRex.GraphElementValueSetter( FenbeRex.AmpacityMarkerBase.MiddleTick ), new FenbeRex.GraphElementClickHandler( this.MiddleTick ) );
        } // StartMoveTick

        protected void StartMoveTickBottom()
        {
            this.ActiveTick = 3;
            this.m_ParentCable.InitializeSelectionSizes( this, new FenbeRex.GraphElementValueGetter( FenbeRex.AmpacityMarkerBase.BottomTick ), new FenbeRex.GraphElementValueSetter( FenbeRex.AmpacityMarkerBase.BottomTick ), new FenbeRex.GraphElementClickHandler( this.BottomTick ) );
        } // StartMoveTickBottom

        protected void StartMoveTickTop()
        {
            this.ActiveTick = 1;
            this.m_ParentCable.InitializeSelectionSizes( this, new FenbeRex.GraphElementValueGetter( FenbeRex.AmpacityMarkerBase.TopTick ), new FenbeRex.GraphElementValueSetter( FenbeRex.AmpacityMarkerBase.TopTick ), new FenbeRex.GraphElementClickHandler( this.TopTick ) );
        }
        #endregion // StartMove memebers

        // Carry forward the label properties of settings saved by older versions
        static internal void UpgradeTickProperties( LorraTix.CGraphElementProperties properties, ref bool bAnyElementPropertiesUpgraded )
        {
            if ( ( null != properties ) && ( 7.0801f > properties.m_Version ) )
            {   // Carry forward the label properties
                LorraTix.CGraphElementProperties Properties = CCableAmpacityTickMark.GetTickDefaultProperties();
                properties.m_LabelProperties.TakeFontAndPosition( Properties.m_LabelProperties );

                // This method only ever sets the flag and never clears it, so across several calls
                // it reports whether any of them upgraded something.
                bAnyElementPropertiesUpgraded = true; // Indicate that something was upgraded, will need to save all prefs in the end
            }
        }// UpgradeTickProperties

        #region OLProjectData

        #endregion //OLProjectData

        #region OverrideOLData

        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return FenbeRex.ResourceText.GetText( "LordelinGr_Edit_tab_Protection" );
        }
        #endregion //Override OLData

        protected CCable m_ParentCable;

        static internal readonly string AmpacityMarkerName = FenbeRex.ResourceText.GetText( "LordelinGr_Ampacity_Marker" );
        static internal readonly string AmpacityMarkerDefaultName = "Ampacity Marker";
        /// <summary>
        /// Null until GetProgrammedDefaultProperties first runs.
        /// </summary>
        static protected CGraphElementProperties s_DefaultProperty = null; // cache the default property
    }
}
