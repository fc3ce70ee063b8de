/*
 * Represents the total-clearing element of a composite recloser. The constructor wires a label, a
 * total curve, an HC element and a clearing curve from the property children. Most relay
 * properties return empty or unknown values, because the element keeps no settings of its own.
 * Enabled and Available read the composite's setup: level count, enforced TOC and HC, calculation
 * mode and cumulative-sequence total time. UpdateMultipliers copies the shift factor and pickup
 * from the first present and enabled level.
 */
using FenbeRex;

namespace LorraTix
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public partial class RecloserTotalRelay : CRelay, IControllerElement
    {
        #region Attributes
        /// <summary>
        /// Internal element name. LevelNameText is the localized name.
        /// </summary>
        private static readonly string strs_SubElementName = "Total Clearing";
        internal static readonly string TotalClearingName = "Total Clearing";
        internal static readonly string LevelNameText = ResourceText.GetText( "LordelinGr_Total_Clearing" );
        #endregion

        #region Initialization
        protected static CGraphElementProperties s_DefaultHydraulicProperty = null;
        protected static CGraphElementProperties s_DefaultElectronicProperty = null;
        #endregion

        #region Primary Data Members
        /// <summary>
        /// Composite that owns this element. Level, coordination, controller and ID queries go
        /// through it.
        /// </summary>
        internal CompositeRecloserRelay parentComposite;
        #endregion

        #region Construction
        internal RecloserTotalRelay( CompositeRecloserRelay Parent, int Index )
            : base( Parent, Index )
        {
            // The pen and paths are set up before the sub-elements are built.
            LinePen = Properties.GetPen();

            m_SelectPath = new GraphicsPath();
            m_ExtrapolatePath = new GraphicsPath();
            parentComposite = Parent;
            m_Index = Index;
            ControllerType = ControllerType;

            m_Label = new RecloserLabel( this );
            // The total curve and the HC take the 51 and 50 children. The clearing curve shares
            // the 50 child with the HC.
            Relay51 = new RecloserTotalCurve( this, 
                                              m_Properties.GetChild( CRelay.s_Relay51Index ) );
            Relay50 = new RecloserTotalHC( this,
                                           m_Properties.GetChild( CRelay.s_Relay50Index ) );
            Relay50Delay = new RecloserTotalClearingCurve( this,
                                           m_Properties.GetChild( CRelay.s_Relay50Index ) );
        }
        #endregion

        #region Primary I/F and Overrides
        internal override object Clone() { return null; }

        /// <summary>
        /// Sub-elements are built in the constructor, so this does nothing.
        /// </summary>
        internal override void InitializeSubElements()
        {
        }

        public override void AddARTTSCurves( Hashtable UniqueList) {}

        internal override void  ApplyPropertyChanges()
        {
            // Upgrades data older than 5.57022, and below 5.5702 resets the label tags to
            // defaults. The children then apply their changes before the base does.
            if ( 5.57022f > m_Properties.m_Version )
                m_Properties.UpgradeLegacyVersion( true );
            if ( 5.5702f > m_Properties.m_Version )
                m_Properties.SetLabelTags(RecloserLabel.GetDefaultTags());
            m_Relay51.ApplyPropertyChanges();
            m_Relay50.ApplyPropertyChanges();
            BaseApplyPropertyChanges();
        }

        public override bool Available
        {
            // Also needs a valid level setup in the composite.
            get { return base.Available && HasValidLevelSetup(); }
            set { base.Available = value; }
        }

        [Editable]
        public override float	BasekV { get { return BaseVoltage / 1000f; } set {} }

        [PropertyFlag]
        public float CTPrimary { get {return base.CTPrimary;} }
        [PropertyFlag]
        public float CTSecondary { get {return base.CTSecondary;} }

        public ControllerTypeEnum ControllerType{
            // Read from the composite. No value is kept here.
            get{ return parentComposite.ControllerType; }
            set { 
                if ( ControllerTypeEnum.Microprocessor != parentComposite.ControllerType )
                    LinkTOCIOC = true;
            }
        }

		internal override float CableI2 { get { return CGraphElement.UnknownValue; } }
		internal override float CableIn { get { return CGraphElement.UnknownValue; } }

		[PropertyFlag]
		public override string	CurveName { get {return string.Empty;} set{} }

		[PropertyFlag]
		public override string	CurveNameST { get {return string.Empty;} set{} }

		[PropertyFlag]
		public override float	Delay { get { return CGraphElement.UnknownValue; } set{} }

		[PropertyFlag]
		public override string	DelayUnit { get { return string.Empty; } }

        internal override PointF DefaultLabelPosition
        {
            get           
            {   
                // Prefers the 51 label position, then the 50. The point is doubled, so (10, 20)
                // becomes (20, 40). With neither element enabled it is (0, 0).
                PointF  Elem = PointF.Empty;
                if ( PresentAndEnabled(m_Relay51) )
                    Elem = m_Relay51.DefaultLabelPosition;
                else if ( PresentAndEnabled(m_Relay50) )
                    Elem = m_Relay50.DefaultLabelPosition;
                return new PointF( 2*Elem.X, 2*Elem.Y );  
            }
        }

		[PropertyFlag]
		public override string	DirectionString { get { return string.Empty; } }

		internal override string EditPath { get { return string.Format( s_XmlFormatEditTabSubFuncTCC, ResourceText.GetText("LordelinGr_Edit_tab_Controller"), RelayElement.s_SubFunctionText[(int)SubFunction], ResourceText.GetText("LordelinGr_Coordination")); } }

		public override bool Enabled {
			get {
				// Enabled only in calculation-only, cumulative-sequence-total mode with at least
				// one available and enabled level. The getter does not read the flag the setter
				// stores.
				if ( IsCalculationOnly() && IsCumulativeSequenceTotal() ) {
					for(int i=0; i < parentComposite.Levels; i++) {
						RecloserLevel aLevel = parentComposite.GetLevel( i );
						if ( AvailableAndEnabled( aLevel ) ) return true;
					}
				}
				return false;
			}
			set { m_Enabled = value; }
		}

		public override string GetElementName() { return strs_SubElementName; }

		internal override void GetElementCurves(ArrayList List) {
			// Sub-curves are listed only while independent curves are shown. Each is added only if
			// it is available and shown in the plot options.
			if(ShowIndependentCurves) {
				if(AvailableAndShowInPlotOptions(m_Relay51)) List.Add(m_Relay51);
				if(AvailableAndShowInPlotOptions(m_Relay50)) List.Add(m_Relay50);
			}
		}
        #endregion

		/// <summary>
		/// This variant has no default property.
		/// </summary>
		internal static CGraphElementProperties GetNullDefaultProperty() {
			return null;
		}
		internal static CGraphElementProperties GetHydraulicDefaultProperties() {
			// Built once and reused. Children are added without an index, total curve first and
			// then HC, and the hydraulic children hide their labels.
			if(s_DefaultHydraulicProperty == null) {
				Recloser.InitHydraulicProperties();
				s_DefaultHydraulicProperty = new CGraphElementProperties( TotalClearingName, LevelNameText, Recloser.s_UtilityHydraulic, RecloserLabel.GetTitleTags(), LabelElement.EmptyStringArray, typeof( RecloserTotalRelay ) );
				CGraphElementProperties Child = new CGraphElementProperties( RecloserTotalCurve.TotalTocLabelText, RecloserTotalCurve.TotalTocName, Recloser.s_UtilityHydraulic, RecloserLabel.GetTitleTags(), LabelElement.EmptyStringArray, typeof( RecloserTotalCurve ) );
				Child.m_ShowLabel = false;
				s_DefaultHydraulicProperty.AddChild(Child);
				Child = new CGraphElementProperties( LorraTix.RecloserHC.s_SubElementName, LorraTix.RecloserHC.s_RelayTypeString, Recloser.s_UtilityHydraulic, RecloserLabel.GetTitleTags(), LabelElement.EmptyStringArray, typeof(RecloserTotalHC));
				Child.m_ShowLabel = false;
				s_DefaultHydraulicProperty.AddChild(Child);
			}
			return(s_DefaultHydraulicProperty);
		}
		internal static CGraphElementProperties GetElectronicDefaultProperties() {
			if(s_DefaultElectronicProperty == null) {
				Recloser.InitElectronicProperties();
				s_DefaultElectronicProperty = new CGraphElementProperties( TotalClearingName, LevelNameText, Recloser.s_UtilityElectronic, RecloserLabel.GetTitleTags(), LabelElement.EmptyStringArray, typeof( RecloserTotalRelay ) );
				CGraphElementProperties Child = new CGraphElementProperties( RecloserTotalCurve.TotalTocLabelText, RecloserTotalCurve.TotalTocName, Recloser.s_UtilityElectronic, RecloserLabel.GetTitleTags(), LabelElement.EmptyStringArray, typeof( RecloserTotalCurve ) );
				s_DefaultElectronicProperty.AddChild(Child);
				Child = new CGraphElementProperties( LorraTix.RecloserHC.s_SubElementName, LorraTix.RecloserHC.s_RelayTypeString, Recloser.s_UtilityElectronic, RecloserLabel.GetTitleTags(), LabelElement.EmptyStringArray, typeof(RecloserTotalHC));
				s_DefaultElectronicProperty.AddChild(Child);
			}
			return(s_DefaultElectronicProperty);
		}

        public override IGraphElement HitTest( Point pt )
        {
            // The base hit test runs first. A curve hit selects this whole element, while a label
            // hit returns the sub-curve so that label is handled on its own.
            IGraphElement aGraph = BaseHitTest( pt );
            if( aGraph != null )
                return( aGraph );
			if((PresentAndEnabled(m_Relay51)) && (m_Relay51.HitTest(pt) != null))	return (this);
			if((PresentAndEnabled(m_Relay51)) && (m_Relay51.Label != null) && (m_Relay51.Label.HitTest(pt) != null)) return(m_Relay51);
			if((PresentAndEnabled(m_Relay50)) && (m_Relay50.HitTest(pt) != null))	return (this);
			if((PresentAndEnabled(m_Relay50)) && (m_Relay50.Label != null) && (m_Relay50.Label.HitTest(pt) != null)) return(m_Relay50);
			return null;
        }

		public override bool IndependentCurves { get { return false; } }

		[PropertyFlag]
		public override float	Instantaneous { get {return CGraphElement.UnknownValue;} set{} }

		[PropertyFlag]
		public override string	InstantaneousTypeString { get {return string.Empty;} set{} }

		[PropertyFlag]
		public override string	InstRangeName { get {return string.Empty;} }

		[PropertyFlag]
		public string LevelName { get {return LevelNameText;} }

        internal override bool LinkTOCIOC { get { return true; } set {} }

        internal override CGraphElement MeasurementTop()
        {
            // Measurement goes to the owner's top when there is an owner, otherwise to this
            // element.
            return( null != m_OwnerElement ? m_OwnerElement.MeasurementTop() : this );
        }

        [PropertyFlag]
        public override string MaxTripTime { get { return base.MaxTripTime; } }
        [PropertyFlag]
        public override string MinTripTime { get { return base.MinTripTime; } }
        [PropertyFlag]
        public override string NoMaxTripTime { get { return string.Empty; } }
        [PropertyFlag]
        public override string NoMinTripTime { get { return string.Empty; } }

		[PropertyFlag]
		public override string	OCLevel { get { return string.Empty; } set{} }
        
		[PropertyFlag]
		public override string	OCLevelSuffix { get { return string.Empty; } }

		[PropertyFlag]
		public override float	Pickup { get {return CGraphElement.UnknownValue;} set{} }

		[PropertyFlag]
		public override string	PickupRangeName { get {return string.Empty;} }

		[PropertyFlag]
		public override string	PickupRangeNameST { get {return string.Empty;} }

		[PropertyFlag]
		public override float	PickupST { get {return CGraphElement.UnknownValue;} set{} }

		[PropertyFlag]
		public override float	PrimaryAmps50 { get {return CGraphElement.UnknownValue;} }

		[PropertyFlag]
		public override float	PrimaryAmps51 { get {return CGraphElement.UnknownValue;} }

		[PropertyFlag]
		public override float	PrimaryAmpsST { get {return CGraphElement.UnknownValue;} }

		[PropertyFlag]
		public override float	PTPrimary { get {return CGraphElement.UnknownValue;} set{} }

		[PropertyFlag]
		public override float	PTSecondary { get {return CGraphElement.UnknownValue;} set{} }

        [PropertyFlag]
        public string RecloserID { 
            get {
                if ( null != parentComposite )
                    return parentComposite.RecloserID;
                else
                    return string.Empty;  
            } 
        }

        [PropertyFlag]
        public string RecloserIDSuffix { 
            get {
                if ( null != parentComposite )
                    return parentComposite.RecloserIDSuffix;
                else
                    return string.Empty;  
            } 
        }

        [PropertyFlag]
        public string RelayID { get { return base.RelayID; } }
        [PropertyFlag]
        public string RelayIDSuffix { get { return base.RelayIDSuffix; } }

        public override IGraphElement SelectTop () { return this; }

        /// <summary>
        /// While moving with independent curves shown, the top element is painted instead of this
        /// one.
        /// </summary>
        internal override IGraphElement SelectTop4Paint () { return Moving && ShowIndependentCurves ? Top : this; }

        internal void SetAvailability(bool bEnableTCC, bool bEnableHC)
        {
            // Available when either part is, and each part gets its own flag.
            m_Available = bEnableTCC || bEnableHC;
			m_Relay51.Available = bEnableTCC;
            m_Relay50.Available = bEnableHC;
        }

		[PropertyFlag]
		public override float	TimeDial  { get {return base.TimeDial;} }

		[PropertyFlag]
		public override float	TimeDialST  { get {return base.TimeDialST;} }

        public override CGraphElement TopForAutoStar { get { return this; } }

        internal bool HasValidLevelSetup()
        {
            // Requires at most two levels, TOC and HC both enforced, and a composite that is not
            // calculation-only.
            return 2 >= parentComposite.Levels && parentComposite.EnforceTOC && parentComposite.EnforceHC && !parentComposite.CalculationOnly;
        }

        internal bool IsCumulativeSequenceTotal()
        {
            // True for cumulative-sequence coordination with total time enabled.
            return CoordinationTypeEnum.CumulativeSequence == parentComposite.CoordinationType && parentComposite.TotalTime;
        }

        public override void UpdateLabelState()
        {
            if (AllowLabelUpdate())
            {
                // The shift tag shows only when the factor is not 1.
                m_Label.SetTagStatus("ShiftFactor",!CMathLib.FloatEqual(ShiftFactor, 1.0f));
                EnableAutoShiftStrings();
                m_Label.UpdateStrings();
            }
        }
	
		internal override void UpdateLabelValues(CGraphElement Element) {
			// The label reads its settings from the given element.
			if(AllowLabelUpdate()) m_Label.SetSettingOwner(Element);
		}

        public override void UpdateMultipliers()
        {
            // The first present and enabled level wins. If there is none, nothing changes.
            for(int i=0; i < parentComposite.Levels; i++)
            {
                RecloserLevel aLevel = parentComposite.GetLevel( i );
                if(PresentAndEnabledFlag(aLevel))
                {
                    ShiftFactor = aLevel.ShiftFactor;
                    m_Relay51.Pickup = aLevel.Pickup;
                    return;
                }
            }
        }
	
        internal override void UpdateSelectPath() {
            // Skipped when the select path is the same object as m_Path, since resetting it would
            // clear the path being copied.
            if(m_Path != m_SelectPath) {
				m_SelectPath.Reset();
				AddLineToSelectPath(m_Path);
			}
        }

		[PropertyFlag]
		public override float	VCPickup { get {return CGraphElement.UnknownValue;} }
		[PropertyFlag]
		public override string	VCPickupRangeName { get {return string.Empty;} }
		[PropertyFlag]
		public override string	VCPrimarykV { get {return string.Empty;} }
		[PropertyFlag]
		public override float	VRPickup { get {return CGraphElement.UnknownValue;} }
		[PropertyFlag]
		public override string	VRPickupRangeName { get {return string.Empty;} }
		[PropertyFlag]
		public override string	VRPrimarykV { get {return string.Empty;} }
    }  
}
