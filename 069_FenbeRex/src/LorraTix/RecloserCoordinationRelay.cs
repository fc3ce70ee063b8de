/*
 * Builds the coordination relay for one recloser level, which turns the level's minimum response
 * time and high-current delay into coordinated values. It does this with a time multiplier, a
 * current multiplier and a constant time adder. ApplyCoordinationTypeSettings fills these three
 * factors from the composite recloser's coordination type. LimitValue, GetAdjustmentMRTValue,
 * AxisToNominal and the HC delay accessors then apply them forward and backward, adding the
 * level's interrupt time or MRT when IsCoordinationScaled holds. InitializeSubElements builds the
 * curve, MRT line and two HC elements, and the static builders create the shared hydraulic and
 * electronic default templates on first use.
 */
using System.Drawing.Drawing2D;
using FenbeRex;

namespace LorraTix
{
    public partial class RecloserCoordinationRelay : RecloserClearingRelay
    {
        #region Information
        /// <summary>
        /// Name key for default properties. CoordinationCurveTypeText is the localized display
        /// text.
        /// </summary>
        internal static readonly string      CoordinationElementName = "Coordination";
        internal static readonly string      CoordinationCurveTypeText = ResourceText.GetText("LordelinGr_Coordination");
        /// <summary>
        /// Shared default templates, built on first call by the Get...DefaultProperties methods and
        /// reused after that.
        /// </summary>
        protected static CGraphElementProperties s_DefaultHydraulicProperty = null;
        protected static CGraphElementProperties s_DefaultElectronicProperty = null;
        #endregion

        #region Primary Data Members
        protected RecloserCoordinationCurve  m_Curve;
        /// <summary>
        /// Seconds added after multiplying. 0 means no offset.
        /// </summary>
        private float m_ConstantTimeAdder = 0.0f;
        /// <summary>
        /// Factor applied to time. The inverse paths skip division when it is 0 or negative.
        /// </summary>
        private float m_TimeMultiplier = 1.0f;
        /// <summary>
        /// Factor applied to current. AxisToNominal divides it out when it is positive.
        /// </summary>
        private float m_CurrentMultiplier = 1.0f;
        #endregion

        #region Construction
        public RecloserCoordinationRelay()
            :base( CGraphProperties.DefaultGraphElementProperty( CoordinationElementName ), URSubFunctionEnum.Phase, CoordinationCurveTypeText )
        {}

        public RecloserCoordinationRelay( RecloserLevel           Parent,
                                          CGraphElementProperties Properties,
                                          URSubFunctionEnum       SubFunction )
            : base( Parent, Properties, SubFunction, CoordinationCurveTypeText )
        {}

        internal override object Clone() { return null; }

        internal  void CopySettingsFrom( RecloserCoordinationRelay Other )
        {
            // Base settings are copied first, then the three coordination factors.
            base.CopySettings2( Other );
            m_TimeMultiplier = Other.m_TimeMultiplier;
            m_CurrentMultiplier = Other.m_CurrentMultiplier;
            m_ConstantTimeAdder = Other.m_ConstantTimeAdder;
        }

        internal override void Copy( CGraphElement Other )
        {
            // Only another coordination relay is copied with its factors. Any other element uses
            // the base copy.
            if ( Other is RecloserCoordinationRelay )
                CopySettingsFrom( (RecloserCoordinationRelay)Other );
            else
                base.Copy( Other );
        }
        #endregion

        #region Sub-Element Methods
        internal override void InitializeSubElements()
        {
            // Without a parent level no sub-elements are created.
            if ( m_ParentLevel != null )
            {
                // The curve and the MRT line share the 51 properties child, and the HC and its
                // delay share the 50 child. Each element gets its own refresh handler.
                m_Curve = new RecloserCoordinationCurve( this,
                                                         m_Properties.GetChild( CRelay.s_Relay51Index ),
                                                         new RefreshRequestHandler( RegisterPickupHandle ),
                                                         new RefreshRequestHandler( RegisterTimeDialHandle ),
                                                         RecloserCurve.s_RelayTypeString );
                SetCurveElement( m_Curve );
                SetMrtLimitElement( new RecloserMrtChain( this, m_Properties.GetChild( CRelay.s_Relay51Index ), new RefreshRequestHandler( RegisterMrtHandle ) ) );
                SetHcElement( new RecloserCoordinationHC( this, 
                                                          m_Properties.GetChild( CRelay.s_Relay50Index ),
                                                          new RefreshRequestHandler( RegisterInstantaneousHandle ) ) );
                SetHcDelayElement( new RecloserCoordinationElectronicHC( this,
                                                                         m_Properties.GetChild( CRelay.s_Relay50Index ),
                                                                         new RefreshRequestHandler( RegisterDelayHandle ) ) );
            }
        }
        #endregion

        #region Properties
        /// <exclude />
        internal override void ApplyPropertyChanges()
        {
            // Data older than 5.57022 is upgraded first. The next check reads the version after
            // that call, and below 5.5702 it also resets the label tags to shift tags and records
            // this type. The children apply their changes before the base does.
            if ( 5.57022f > m_Properties.m_Version )
                m_Properties.UpgradeLegacyVersion( true );
            if ( 5.5702f > m_Properties.m_Version )
            {
                m_Properties.SetLabelTags( RecloserLabel.GetShiftTags() );
                m_Properties.m_ElementType = GetType();
            }
            m_Relay51.ApplyPropertyChanges();
            m_Relay50.ApplyPropertyChanges();
            BaseApplyPropertyChanges();
        }

        public override bool Available
        {
            // Offered only when the level reports at most two parent levels.
            get { return m_ParentLevel.ParentLevels <= 2 && base.Available; }
            set { base.Available = value; }
        }

        internal override float AxisToNominal( float Value )
        {
            // Divides out the current multiplier, so axis 300 with a multiplier of 1.5 gives
            // nominal 200. A non-positive multiplier is skipped.
            if ( 0 < m_CurrentMultiplier )
                return base.AxisToNominal(Value) / m_CurrentMultiplier;
            else
                return base.AxisToNominal(Value);
        }

        /// <exclude />
        internal float GetCurrentMultiplier()
        {
            return m_CurrentMultiplier;
        }

        /// <exclude />
        internal void SetCurrentMultiplier( float Value )
        {
            m_CurrentMultiplier = Value;
        }

        [Editable]
        public string ConstantTimeAdder
        {
            get {return ValueFormatter.FormatValue( m_ConstantTimeAdder );}
        }

        /// <exclude />
        internal bool CanAdjustRange
        { 
            // The range can be adjusted only while the curve is enabled and the level has at least
            // one operation.
            get { return m_Curve.Enabled && 0 < m_ParentLevel.Operations; }
        }

        [Editable]
        public string CoordType
        {
            get { return m_ParentLevel.CoordType; }
        }
        
        [Editable]
        public string CurrentMultiplier
        {   get { return ValueFormatter.FormatMultiplier( m_CurrentMultiplier ); }       }

        [Editable]
        public override string CurveType
        {
            get {return CoordinationCurveTypeText;}
        }

        public override bool Enabled
        {
            get 
            { 
                // Every condition must hold: availability, the stored flag, an adjustable range,
                // the display and fault-type checks, and a scale factor that passes the log-scale
                // check.
                return Available &&
                       m_Enabled &&
                       this.CanAdjustRange &&
                       Show() &&
                       EnableForFaultType() &&
                       CMathLib.ValidLogFloat( ScaleFactor ); 
            }
            set{ base.Enabled = value;}
        }

        internal override float GetAdjustmentMRTValue( float Value )
        {
            // Inverse of the LimitValue getter, ending in level units. It subtracts the adder,
            // divides by the multiplier, subtracts the interrupt time when MRT is available and
            // scaled, then converts seconds to the level's MRT units. For example, 1.2 s with
            // adder 0.1, multiplier 2 and interrupt 0.5 gives 0.05 s before conversion.
            float    newTCC = Value - m_ConstantTimeAdder;
            if ( 0f < m_TimeMultiplier )
                newTCC = newTCC / m_TimeMultiplier;
            if ( this.m_ParentLevel.AvailableMRT && this.IsCoordinationScaled() )
                newTCC -= this.m_ParentLevel.InterruptTimeSeconds;

            float    CorrectedValue = RecloserLevel.ConvertFromSeconds( newTCC, m_ParentLevel.MRTUnits, Owner );
            return CorrectedValue;
        }

        internal override float GetHCDelay()
        {
            float    Delay = base.GetHCDelay();
            // Under scaling the delay is moved earlier by the MRT. The delay becomes a clearing
            // time, GetMRT is subtracted, and the result is converted back. SetHCDelay does the
            // reverse.
            if ( this.IsCoordinationScaled() )
            {
                    float    j = Relay50Delay.ClearingTimeOfCurrentDelay( Delay ) - this.GetMRT();
                    Delay = Relay50Delay.CurrentDelayOfClearingTime( j );
            }
            return Delay;
        }

        internal static CGraphElementProperties GetHydraulicDefaultProperties()
        {
            // Built once on first call and reused. The hydraulic children hide their labels and
            // carry no title or shift tags.
            if ( s_DefaultHydraulicProperty == null )
            {
                Recloser.InitHydraulicProperties();
                s_DefaultHydraulicProperty = new CGraphElementProperties( CoordinationElementName,
                                                                          CoordinationCurveTypeText,
                                                                          Recloser.s_UtilityHydraulic,
                                                                          RecloserLabel.GetTitleTags(),
                                                                          RecloserLabel.GetShiftTags(),
                                                                          typeof(RecloserCoordinationRelay) );
                CGraphElementProperties    Curve = new CGraphElementProperties( RecloserCurve.s_SubElementName,
                                                                                RecloserCurve.s_RelayTypeString,
                                                                                Recloser.s_UtilityHydraulic,
                                                                                LabelElement.NoStrings,
                                                                                LabelElement.EmptyStringArray,
                                                                                typeof(RecloserCoordinationCurve) );
                Curve.m_ShowLabel = false;
                s_DefaultHydraulicProperty.AddChild( Curve, CRelay.s_Relay51Index );

                Curve = new CGraphElementProperties( RecloserHC.s_SubElementName,
                                                     RecloserHC.s_RelayTypeString,
                                                     Recloser.s_UtilityHydraulic,
                                                     LabelElement.NoStrings,
                                                     LabelElement.EmptyStringArray,
                                                     typeof(RecloserHC) );
                Curve.m_ShowLabel = false;
                s_DefaultHydraulicProperty.AddChild( Curve, CRelay.s_Relay50Index );
            }
            return s_DefaultHydraulicProperty;
        }

        internal static CGraphElementProperties GetElectronicDefaultProperties()
        {
            // Same as the hydraulic template, except the children keep their labels and get title
            // and shift tags.
            if ( s_DefaultElectronicProperty == null )
            {
                Recloser.InitElectronicProperties();
                s_DefaultElectronicProperty = new CGraphElementProperties( CoordinationElementName,
                                                                           CoordinationCurveTypeText,
                                                                           Recloser.s_UtilityElectronic,
                                                                           RecloserLabel.GetTitleTags(),
                                                                           RecloserLabel.GetShiftTags(),
                                                                           typeof(RecloserCoordinationRelay) );
                CGraphElementProperties    Curve = new CGraphElementProperties( RecloserCurve.s_SubElementName,
                                                                                RecloserCurve.s_RelayTypeString,
                                                                                Recloser.s_UtilityElectronic,
                                                                                RecloserLabel.GetTitleTags(),
                                                                                RecloserLabel.GetShiftTags(),
                                                                                typeof(RecloserCoordinationCurve) );
                s_DefaultElectronicProperty.AddChild( Curve, CRelay.s_Relay51Index );
               
                Curve = new CGraphElementProperties( RecloserHC.s_SubElementName,
                                                     RecloserHC.s_RelayTypeString,
                                                     Recloser.s_UtilityElectronic,
                                                     RecloserLabel.GetTitleTags(),
                                                     RecloserLabel.GetShiftTags(),
                                                     typeof(RecloserHC) );
                s_DefaultElectronicProperty.AddChild( Curve, CRelay.s_Relay50Index );
            }
            return s_DefaultElectronicProperty;
        }

        internal bool IsCoordinationScaled()
        {
            CompositeRecloserRelay top = this.Top as CompositeRecloserRelay;
            // Scaled when the top is a composite recloser whose coordination is either not
            // user-defined, or user-defined with ApplyCurveType 0. Without a composite top it is
            // never scaled.
            return null != top && (CoordinationTypeEnum.UserDefined != top.CoordinationType || 0 == top.ApplyCurveType );
        }

        internal override float LimitValue
        {
            get
            {
                    // Without MRT the limit is 0. Otherwise limit = (MRT + interrupt time when
                    // scaled) × time multiplier + adder, for example (0.05 + 0.5) × 2 + 0.1 = 1.2
                    // s.
                    if ( m_ParentLevel.AvailableMRT )
                    {
                        float   i = m_ParentLevel.MinimumResponseTime; 
                        if ( this.IsCoordinationScaled() )
                            i += m_ParentLevel.InterruptTimeSeconds;
                        return i * m_TimeMultiplier + m_ConstantTimeAdder;
                    }
                    else
                        return 0f;
            }
            set
            {
                if ( this.m_ParentLevel.AvailableMRT )
                {
                    // Inverts the getter: (1.2 − 0.1) / 2 − 0.5 = 0.05 is stored as the base
                    // limit. Without MRT the assignment is dropped.
                    float    newTCC = value - m_ConstantTimeAdder;
                    // A non-positive multiplier leaves the value undivided.
                    if ( 0 < m_TimeMultiplier )
                        newTCC /= m_TimeMultiplier;

                    if ( this.IsCoordinationScaled() )
                        newTCC -= m_ParentLevel.InterruptTimeSeconds;

                    base.LimitValue = newTCC;
                }
            }
        }

        [Editable]
        public string OriginalCurve
        {
            get { return m_Curve.OriginalCurve;}
        }

        internal override void SetHCDelay( float Value )
        {
            float    TCC = Value;
            if ( this.IsCoordinationScaled() )
            {
                // Adds the MRT to the clearing time before storing, so a later GetHCDelay gives
                // back the value that was set.
                float    j = Relay50Delay.ClearingTimeOfCurrentDelay( Value ) + this.GetMRT();
                TCC = Relay50Delay.CurrentDelayOfClearingTime( j );
            }
            base.SetHCDelay( TCC );
        }

        /// <exclude />
        internal float GetConstantTimeAdder()
        {
            return m_ConstantTimeAdder;
        }

        /// <exclude />
        internal void SetConstantTimeAdder( float Value )
        {
            m_ConstantTimeAdder = Value;
        }

        /// <exclude />
        internal float GetTimeMultiplier()
        {
            return m_TimeMultiplier;
        }

        /// <exclude />
        internal void SetTimeMultiplier( float Value )
        {
            m_TimeMultiplier = Value;
        }

        [Editable]
        public string TimeMultiplier
        {   get { return ValueFormatter.FormatValue( m_TimeMultiplier ); }     }
        #endregion

        #region Property Support
        internal void UpdateTagStatuses( LabelElement Label )
        {
            if ( Label != null )
            {
                // A tag shows only when its factor changes the curve: a multiplier must pass the
                // log-scale check and differ from 1, and the adder must differ from 0.
                Label.SetTagStatus( "CurrentMultiplier", CMathLib.ValidLogFloat( m_CurrentMultiplier ) && !CMathLib.FloatEqual( 1f, m_CurrentMultiplier ) );
                Label.SetTagStatus( "TimeMultiplier", CMathLib.ValidLogFloat( m_TimeMultiplier ) && !CMathLib.FloatEqual( 1f, m_TimeMultiplier ) );
                Label.SetTagStatus( "ConstantTimeAdder", 0f != m_ConstantTimeAdder );
            }
        }
        #endregion

        #region Label Management
		public override void UpdateLabelState()
		{
            // Tag statuses are set before the base update runs.
            UpdateTagStatuses( m_Label );
			base.UpdateLabelState();
		}
		#endregion

        #region Coordination Support
        /// <exclude />
        internal void ApplyCoordinationTypeSettings()
        {
            // Does nothing unless the level's owner is a composite recloser. Coordination types
            // not listed below leave the factors as they are.
            if (m_ParentLevel.OwnerElement is CompositeRecloserRelay)
            {
                CompositeRecloserRelay parent = (CompositeRecloserRelay)m_ParentLevel.OwnerElement; 
                switch (parent.CoordinationType)
                {
                    case CoordinationTypeEnum.KFactor:
                        // The first TCC passes the composite's current value as the last argument
                        // to CalculateKFactor. Later TCCs pass the composite itself.
                        if ( m_ParentLevel.IsFirstTCC() )
                            m_TimeMultiplier = RecloserCoordinationCurve.CalculateKFactor( parent.CurrentValue, parent.Operations, parent.CurrentValue );
                        else
                            m_TimeMultiplier = RecloserCoordinationCurve.CalculateKFactor( parent.CurrentValue, parent.Operations, parent );
                        m_CurrentMultiplier = 1f;
                        m_ConstantTimeAdder = 0f;
                        break;
                    case CoordinationTypeEnum.CumulativeSequence:
                        // The time multiplier equals the level's operation count, so 3 operations
                        // give a multiplier of 3.
                        m_TimeMultiplier = m_ParentLevel.Operations;
                        m_CurrentMultiplier = 1f;
                        m_ConstantTimeAdder = 0f;
                        break;
                    case CoordinationTypeEnum.UserDefined:
                        // User-defined factors are copied from the level's own settings.
                        m_ConstantTimeAdder = m_ParentLevel.ConstantTimeAdder;
                        m_CurrentMultiplier = m_ParentLevel.CurrentShift;
                        m_TimeMultiplier = m_ParentLevel.TimeMult;
                        break;
                }
            }            
        }
        #endregion
    }
}
