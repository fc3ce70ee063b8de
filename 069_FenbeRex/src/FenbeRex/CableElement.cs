using RenvaRex;
using System.Drawing;
using System.Collections;
using System.Xml;

namespace FenbeRex
{
    /// <summary>
    /// Cable damage curve whose end points sit at x = C / sqrt(limit), where C comes from
    /// CalculateCableConstant. Two vertical handles drag the top and bottom limits, which are
    /// stored in Properties.m_ExtraProps under TopKey and BottomKey.
    /// </summary>
    public partial class CableElement : VisibleSmoothCurve, LorraTix.IAutoStarDamageCurve
    {
        #region Construction
        // Constructor
        public CableElement(LorraTix.CGraphElementProperties Properties)
            : base(Properties)
        {
            // init variables
            CableConductorCount = 1;
            PhaseConductorCount = 1;
            SizeText = string.Empty;
            BusRef = new RenvaRex.DBID();
            UnitsText = "";
            ExtraText = string.Empty;
            ConfiguredKvStore = LorraTix.CGraphElement.UnknownValue;
            FaultKind = LorraTix.CoordinationFaultEnum.Undefined;
            MinimumBusVoltage = LorraTix.CGraphElement.UnknownValue;
            this.GetEquation().SetSlope( -2.0f ); // the damage line falls with slope -2 on log-log axes: t = C² / I²

            InitializeComponent();
            InitEndpoints();
            LinePen = Properties.GetPen();
            m_SelectPath = new System.Drawing.Drawing2D.GraphicsPath();
            // Handle order matters. Index 0 drags the top limit and index 1 the bottom, and
            // UpdateSizeHandleLocations places index 0 at the first data point and index 1 at the
            // last.
            m_SizeHandles = new FenbeRex.SizeHandleControl[]
            {
                new FenbeRex.VerticalResizeHandle(this, new FenbeRex.RefreshRequestHandler(StartMoveTop))
                ,new FenbeRex.VerticalResizeHandle(this, new FenbeRex.RefreshRequestHandler(StartMoveBottom))
            };
            // Builds the shared AWG table only on the first construction; ComputeConductorSize
            // relies on it being present.
            InitAwgTable();
            m_AutoStarDamageElementType = LorraTix.DamageElementType.Cable;
        }
        #endregion // Construction

        #region Creation
        // Create a new copy of "this"
        internal override object Clone()
        {
            // Callers of Clone get null, so a cable curve cannot be duplicated this way.
            return null; // CannotBeUserCreated()
        }

        // Copy the Other graph cable to this graph cable
        internal void CopyFrom( CableElement Other )
        {
            // Copies settings only: BusRef, UnitsText and MinimumBusVoltage are not carried over.
            // The units text is rebuilt from SizeText and the standard by ComputeConductorSize on
            // the next CalculateDataPoints.
            base.CopySmoothingFrom( Other );
            this.FaultKind = Other.FaultKind;
            this.PhaseConductorCount = Other.PhaseConductorCount;
            this.CableConductorCount = Other.CableConductorCount;
            this.SizeText = Other.SizeText;
            this.ConductorText = Other.ConductorText;
            this.ConductorKind = Other.ConductorKind;
            this.InsulatorText = Other.InsulatorText;
            this.InsulatorKind = Other.InsulatorKind;
            this.ConductorArea = Other.ConductorArea;
            this.SizeIndexStore = Other.SizeIndexStore;
            this.ExtraText = Other.ExtraText;
            this.ConfiguredKvStore = Other.ConfiguredKvStore;
            this.UnitsStandardValue = Other.UnitsStandardValue;
            this.CableCopies = Other.CableCopies;

            return;
        } // CopyFrom
        #endregion // Creation

        #region Implementation
        // Copy the Other graph element to this graph element
        internal override void Copy( LorraTix.CGraphElement Other )
        {
            // Only another cable damage curve gets the field-by-field copy; any other element goes
            // to the base copy of generic data.
            if ( Other is LorraTix.CCableDamageCurve )
            {   // We are going to be overlying 2 damage curves
                // So we let the 2 copy each other their stuff
                this.CopyFrom( (CableElement)((LorraTix.CCableDamageCurve)Other) );
            }
            else
            {   // Call the base class's method to handle generic data
                base.Copy( Other );
            }

            return;
        } // Copy()

        public override bool Available
        {
            get
            {
                // Available only when the conductor kind is known, there is at least one conductor
                // per phase and the base flag is set. The setter writes only the base flag, so the
                // first two checks still apply after setting true.
                return ( LorraTix.ConductorTypeEnum.Unknown != this.ConductorKind )
                    && ( 0 < this.PhaseConductorCount )
                    && this.m_Available;
            }
            set
            {
                base.Available = value;
                return;
            }
        } // Available

        // Describe how this element should be shifted
        internal override FenbeRex.AutoShiftUsageKind AutoShiftUsage
        {
            get
            {
                return FenbeRex.AutoShiftUsageKind.Secondary;
            }
        }

        // Calculate the Allowable ampacity
        virtual public float AmpacityAllowable
        {
            // Always UnknownValue here, and the setter discards its value. FLA reads through this
            // property, so both report UnknownValue unless a subclass overrides them.
            get
            {   // We do not know the ampacity
                return LorraTix.CGraphElement.UnknownValue;
            }
            set
            {   // The setter is useful on subclasses
                return;
            }
        } // AmpacityAllowable

        // Calculate the Full Load Amperes
        public float FLA { get { return this.AmpacityAllowable; } }

        // Calculate the Cable Constant for the prospective fault curve
        virtual protected float CalculateCableConstant()
        {
            // The integer value of ConductorKind indexes ConstantTable, which has three entries; a
            // kind outside 0..2 throws IndexOutOfRangeException. The constant grows linearly with
            // area and with conductors per phase, so two conductors per phase double it.
            int nInsulationIndex = (int)this.ConductorKind;
            float fC = CableElement.ConstantTable[nInsulationIndex] * this.ConductorArea * this.PhaseConductorCount;
            return fC;
        } // CalculateCableConstant

        // Calculate the polygon (or lines or arcs or ellipses or beziers) that make up this element
        internal override void CalculateDataPoints( System.Drawing.Size ptOffset, bool bUpdateChainLimits )
        {
            // While a blocker is present it is marked blocked and nothing is recomputed, so the
            // previous points stay.
            ElementBlocker owner = Blocker;
            if ( owner != null )
            {
                owner.SetBlocked( true );
                return;
            }
            if ( !Enabled )
            {
                return;
            }
            // Must run before CalculateCableConstant, which reads ConductorArea. An empty or
            // unparsable size leaves the area at -1.
            this.ComputeConductorSize();

            if ( this.GetEquation() != null )
            {
                float fC = CalculateCableConstant();

                // Both x limits come from I = C / sqrt(t). With C = 1000 and the default limits,
                // top 10 gives 1000/sqrt(10) ≈ 316.2 and bottom 1 gives 1000, so the larger top
                // value yields the lower x.
                this.bUpperLimitX = bLowerLimitX = true;
                this.LowerLimitX = AxisToNominal( (float)( fC / System.Math.Sqrt( TopLimit() ) ) );
                this.UpperLimitX = AxisToNominal( (float)( fC / System.Math.Sqrt( BottomLimit() ) ) );
                // The same relation as t = C² / I², so the point at nominal 1.0 has y = C²; with C
                // = 1000 that is 1000000.
                base.SetLastPoint( new System.Drawing.PointF( NominalToAxis( 1.0f ), fC * fC ) );
            }

            base.CalculateDataPoints( ptOffset, bUpdateChainLimits );
            UpdateLabelState();
            return;
        } // CalculateDataPoints

        // Update the state of the label.
        virtual protected void UpdateLabelState()
        {
            if ( AllowLabelUpdate() )
            {
                // The ShiftFactor tag is shown only when the shift factor differs from 1.0. The
                // comparison uses FloatEqual so rounding noise does not count as a shift.
                this.m_Label.SetTagStatus( "ShiftFactor", !LorraTix.CMathLib.FloatEqual( this.ShiftFactor, 1.0f ) );
                // Prevent automatic updates
                DisableAutoShiftStrings();

                // Update the strings
                this.m_Label.UpdateStrings();
            }

            return;
        } // UpdateLabelState
        #endregion // Implementation

        #region Properties

        [FenbeRex.Editable]
        virtual public int ConductorsPerCable
        {
            get
            {
                return this.CableConductorCount;
            }
            set
            {
                this.CableConductorCount = value;
                return;
            }
        } // ConductorsPerCable

        // Get/set the number of conductors per phase
        [FenbeRex.Editable]
        public int ConductorsPerPhase
        {
            get
            {
                return this.PhaseConductorCount;
            }
            set
            {
                this.PhaseConductorCount = value;
                return;
            }
        } // ConductorsPerPhase

        // cable conductor material
        [FenbeRex.Editable]
        virtual public string ConductorString
        {
            get
            {
                return this.ConductorText;
            }
            set
            {
                this.ConductorText = value;
                try
                {
                    // ConductorText keeps the raw text even when parsing fails. Parsing is
                    // case-insensitive on the trimmed text. An unknown name, or a null value (Trim
                    // throws), is swallowed and leaves ConductorKind unchanged.
                    this.SetConductorType( (LorraTix.ConductorTypeEnum)System.Enum.Parse( typeof( LorraTix.ConductorTypeEnum ), value.Trim(), true ) );
                }
                catch ( System.Exception )
                {
                }
                return;
            }
        } // ConductorString


        protected LorraTix.ConductorTypeEnum ConductorType()
        {
            return this.ConductorKind;
        }


        protected void SetConductorType( LorraTix.ConductorTypeEnum ConductorType )
        {
            this.ConductorKind = ConductorType;
            return;
        }

        // Get the relative path of the edit page.
        internal override string EditPath
        {
            get
            {
                return string.Format( LorraTix.CGraphElement.s_XmlFormatEditTab, FenbeRex.ResourceText.GetText("LordelinGr_Edit_tab_Protection") );
            }
        } // EditPath

        // The type of the fault
        internal override LorraTix.CoordinationFaultEnum FaultType
        {
            get
            {
                return this.FaultKind;
            }
            set
            {
                this.FaultKind = value;
                return;
            }
        } // FaultType

        // Calculate the kV to plot the curve
        internal override float GetPlotkV( out RenvaRex.DBID BusDbid )
        {
            float fkV = -1.0f;

            if ( this.HasExplicitBus() )
            {
                fkV = GetPlotReferencekV( this.BusRef, out BusDbid );
                // A reference kV that is not a valid log value falls back to the bus's project
                // "KV" field, defaulting to UnknownValue. The initial -1 is overwritten on every
                // path.
                if ( !LorraTix.CMathLib.ValidLogFloat( fkV ) )
                {
                    fkV = GetProjectValue( this.BusRef, "KV", LorraTix.CGraphElement.UnknownValue );
                }
            }
            else
            {
                fkV = base.GetPlotkV( out BusDbid );
            }

            return fkV;
        } // GetPlotkV

        // 
        // GetMinMaxDelegates  - provide delegates necessary for interactive sizing
        //
        // The arguments need to be functions which look like GetAndSetDelegate's prototype
        // The difference is that you must look at the given element which needs to be cast to 
        // the correct type before operating upon
        #region GetMinMax delegates
        static internal object ReadTopLimit( LorraTix.CGraphElement Element )
        {
            // These static accessors are bound as getter and setter delegates for dragging. The
            // element passed must be a CableElement, or the cast throws InvalidCastException.
            CableElement cable = (CableElement)(object)Element;
            return cable.TopLimit();

        } // ReadTopLimit()

        static internal void WriteTopLimit( LorraTix.CGraphElement Element, object Value )
        {
            CableElement cable = (CableElement)(object)Element;
            // Value must be a boxed float; a boxed double or int fails to unbox.
            cable.SetTopLimit( (float)Value );

        } // WriteTopLimit()

        internal System.Drawing.Point ReadStartPoint( LorraTix.CGraphElement Element, System.Drawing.Point HitPoint )
        {
            CableElement cable = (CableElement)(object)Element;
            return cable.GetStartPoint();
        }

        internal System.Drawing.Point GetStartPoint()
        {
            // Rounds the first computed point to whole pixels. Returns Point.Empty when no points
            // have been computed yet.
            if ( ( null != this.m_GraphicsCurve ) && ( 0 < this.m_GraphicsCurve.Length ) )
            {
                return System.Drawing.Point.Round( this.m_GraphicsCurve[ 0 ] );
            }
            return System.Drawing.Point.Empty;
        }


        static internal object ReadBottomLimit( LorraTix.CGraphElement Element )
        {
            CableElement cable = (CableElement)(object)Element;
            return cable.BottomLimit();
        }

        static internal void WriteBottomLimit( LorraTix.CGraphElement Element, object Value )
        {
            CableElement cable = (CableElement)(object)Element;
            cable.SetBottomLimit( (float)Value );
        } // WriteBottomLimit()

        internal System.Drawing.Point ReadEndPoint( LorraTix.CGraphElement Element, System.Drawing.Point HitPoint )
        {
            CableElement cable = (CableElement)(object)Element;
            return cable.GetEndPoint();
        }

        internal System.Drawing.Point GetEndPoint()
        {
            if ( ( null != this.m_GraphicsCurve ) && ( 0 < this.m_GraphicsCurve.Length ) )
            {
                // Uses the last computed point, so the bottom handle sits at the far end of the
                // curve; Point.Empty when there are no points.
                return System.Drawing.Point.Round( this.m_GraphicsCurve[ this.m_GraphicsCurve.Length - 1 ] );
            }
            return System.Drawing.Point.Empty;
        }


        #endregion // GetMinMaxDelegates

        // Initialize Top and Bottom Endpoints.
        protected virtual void InitEndpoints()
        {
            // The table is created first because TopLimit, BottomLimit and their setters index it
            // without a null check.
            if ( Properties.m_ExtraProps == null )
            {
                Properties.m_ExtraProps = new System.Collections.Hashtable();
            }

            // defalt Top for cable
            if ( false == this.m_Properties.m_ExtraProps.ContainsKey( CableElement.TopKey ) )
            {
                // Defaults are written only for missing keys, so limits loaded with the properties
                // are kept.
                this.SetTopLimit( CableElement.MinDefault );
            }
            // default Bottom for cable
            if ( false == this.m_Properties.m_ExtraProps.ContainsKey( CableElement.BottomKey ) )
            {
                this.SetBottomLimit( CableElement.MaxDefault );
            }
        } // InitEndpoints

        internal void BeginMove( LorraTix.CGraphElement Element, GraphElementValueGetter Getter, GraphElementValueSetter Setter, GraphElementClickHandler ClickHandler )
        {
            this.CurrentGetter = Getter;
            this.CurrentSetter = Setter;
            this.MovingElement = Element;

            LorraTix.CGraphElement top = this.VeryTop;
            // Only one snapshot is taken. Because sizeCount is 1, SelectionSizes holds a single clone of
            // VeryTop and m_nCurrentSize starts at 0.
            int sizeCount = 1;
            // This is the index of the dragged element inside VeryTop; it is used to find its
            // counterpart in each clone.
            int movingIndex = top.IndexOf( this.MovingElement );

            LorraTix.CGraphElement[] sizes = new LorraTix.CGraphElement[ sizeCount ];
            for ( int i = 0 ; i < sizeCount ; i++ )
            {
                sizes[ i ] = (LorraTix.CGraphElement)top.Clone();
                sizes[ i ].nCurrentSize = i;
            }
            top.SelectionSizes = sizes;
            m_nCurrentSize = sizeCount - 1;
            for ( int i = 0 ; i < sizeCount ; i++ )
            {
                LorraTix.CGraphElement size = sizes[ 0 ];
                LorraTix.CGraphElement counterpart = size.ElementAt( movingIndex );

                // The counterpart in the clone receives the dragged element's current value, and
                // its hit-test point is read after that value is set.
                Setter.Invoke( counterpart, Getter.Invoke( this.MovingElement ) );
                counterpart.m_ptFastHitTest = ClickHandler.Invoke( counterpart, System.Drawing.Point.Empty );

                counterpart.SelectionSizes = sizes;
                // Without continuous selection, a snapshot whose value equals the dragged
                // element's becomes the current size.
                if ( ( false == this.ContinuousSelection )
                  && ( LorraTix.CMathLib.Equal( Getter.Invoke( counterpart ), Getter.Invoke( this.MovingElement ) ) ) )
                {
                    this.m_nCurrentSize = i;
                }
            }
            top.Moving = true;
            top.nCurrentSize = top.nTrySize = this.m_nCurrentSize;
        } // BeginMove

        // cable insulator material
        [FenbeRex.Editable]
        virtual public string InsulatorString
        {
            get
            {
                return this.InsulatorText;
            }
            set
            {
                this.InsulatorText = value;
                try
                {
                    // Spaces are removed before the case-insensitive parse, so a name written with
                    // spaces matches an enum member written without them. Failures, including a
                    // null value, leave InsulatorKind unchanged while InsulatorText keeps the raw
                    // text.
                    this.SetInsulatorType( (LorraTix.InsulatorTypeEnum)System.Enum.Parse( typeof( LorraTix.InsulatorTypeEnum ), value.Replace( " ", "" ), true ) );
                }
                catch ( System.Exception )
                {
                }
                return;
            }
        } // InsulatorString


        protected LorraTix.InsulatorTypeEnum InsulatorType()
        {
            return this.InsulatorKind;
        }


        protected void SetInsulatorType( LorraTix.InsulatorTypeEnum InsulatorType )
        {
            this.InsulatorKind = InsulatorType;
            return;
        }

        // Determines whether or not this element will be deleted when the other will
        internal override bool IsAssociatedWith( RenvaRex.DBID dbid )
        {
            // Matching BusRef as well ties the curve to its key bus.
            return base.IsAssociatedWith( dbid ) || dbid.Equals( this.BusRef );
        } // IsAssociatedWith

        // Don't allow automatic plotting if the import Star didn't specify any key busses
        public bool HasExplicitBus()
        {
            // A null BusRef counts as no explicit bus.
            return ( this.BusRef != null ) && ( this.BusRef.IsExplicit() );
        }

        public float ComputeBusVoltage()
        {
            float fkV = LorraTix.CGraphElement.UnknownValue;
            // Owner must not be null. The minimum starts at float.MaxValue and stays there when
            // the bus lookup returns null or an empty array.
            this.MinimumBusVoltage = float.MaxValue;
            RenvaRex.DBID[] KeyBusDbids = this.Owner.OneLineHost.GetBusDBIDs( this.DBID );
            if ( KeyBusDbids != null )
            {
                for ( int i = 0 ; i < KeyBusDbids.Length ; i++ )
                {
                    if ( RenvaRex.DBID.d == KeyBusDbids[ i ].gid )
                    {   // We'll need to convert V to kV
                        // Buses with gid DBID.d carry their value in volts; dividing by 1000 gives
                        // kV, so 480 V becomes 0.48 kV.
                        fkV = GetProjectValue( KeyBusDbids[ i ], "NominalV", LorraTix.CGraphElement.UnknownValue ) / 1000.0f;
                    }
                    else
                    {
                        fkV = GetProjectValue( KeyBusDbids[ i ], "NominalkV", LorraTix.CGraphElement.UnknownValue );
                    }
                    if ( LorraTix.CMathLib.ValidLogFloat( fkV ) )
                    {
                        if ( null != Graph )
                        {
                            PhaseKind phase = (PhaseKind)Graph.OneLineHost.GetPhaseType( KeyBusDbids[ i ] );
                            // Phase conversion applies only to valid values, and only when a Graph
                            // is present.
                            Graph.ConvertkVToElementPhase( ref fkV, phase, this.PhaseType );
                        }
                    }
                    // Every bus value, valid or not, takes part in the minimum. The minimum, not
                    // the last value read, is returned and cached for MinBusVoltage.
                    if ( fkV < this.MinimumBusVoltage )
                    {
                        this.MinimumBusVoltage = fkV;
                    }
                } // for each DBID for which the relevant field must be obtained
            } // if there are any associated elements
            return this.MinimumBusVoltage;
        }

        // calculate Minimum kV
        public float MinBusVoltage()
        {
            // Returns the value cached by the last ComputeBusVoltage. Before the first call it is
            // the UnknownValue set in the constructor.
            return this.MinimumBusVoltage;
        } // MinBusVoltage()

        // Move the element (assume slider dragging)
        public override bool Moving
        {
            set
            {
                base.Moving = value;
                // Ending the move clears the drag delegates, so SizeSelected must use them before
                // Moving is set to false.
                if ( value == false )
                {
                    this.CurrentGetter = null;
                    this.CurrentSetter = null;
                    this.MovingElement = null;
                }
                return;
            }
        } // Moving

        [FenbeRex.Editable]
        // Get/set the number of cables
        virtual public int NumberOfCables
        {
            get
            {
                return this.CableCopies;
            }
            set
            {
                this.CableCopies = value;
                return;
            }
        }

        public float NominalkV
        {
            get
            {
                return base.BasekV;
            }
        }

        // Change the element while being dragged or being resized
        public override int OnMoving( System.Drawing.PointF pt )
        {
            int nReturnSize = this.nCurrentSize;

            // Label drags are handled first and skip the limit update entirely.
            if ( LabelMoving )
            {   // The label is being moved independently
                return OnLabelMoving( pt );
            }
            if ( Moving )
            {
                System.Drawing.Size ptOffset = StdOffset;
                // The pointer y, minus the standard offset and converted through the y axis,
                // becomes the new value for the dragged limit.
                float fy = YAxis.j( pt.Y - ptOffset.Height );

                LorraTix.CGraphElement top = this.VeryTop;
                int iIndex = top.IndexOf( this.MovingElement );

                // The value goes to the dragged element's counterpart in the current snapshot, not
                // to the live element; SizeSelected later copies it back.
                LorraTix.CGraphElement element = top.SelectionSizes[ nReturnSize ];
                LorraTix.CGraphElement testElement = element.ElementAt( iIndex );

                float fValue = (float)( this.CurrentGetter.Invoke( testElement ) );
                this.CurrentSetter.Invoke( testElement, fy );
                // Recompute and repaint only if the setter changed the value, for example not when
                // a drag past a limit leaves the clamped value where it was.
                if ( false == LorraTix.CMathLib.FloatEqual( (float)( this.CurrentGetter.Invoke( testElement ) ), fValue ) )
                {
                    testElement.CalculateDataPoints( ptOffset, true );
                    Invalidate();
                }
            }

            return nReturnSize;
        }

        // Draw the element (default implementation)
        public override void OnPaint( System.Drawing.Size ptOffset, System.Drawing.Graphics g )
        {
            if ( false == Enabled )
            {
                return;
            }
            g.DrawPath( this.m_LinePen, this.m_Path );

            // If the element is selected, then paint the moveable points on the selected element
            if ( this.Selected & ( null != this.m_SizeHandles ) )
            {
                foreach ( FenbeRex.SizeHandleControl pInterface in this.m_SizeHandles )
                {
                    pInterface.OnPaint( ptOffset, g );
                }
            }
            base.OnPaint( ptOffset, g );
        } // OnPaint

        // Determine how movement should be carried out and dragging to top or bottom point of the element will exhibit
        protected virtual void StartMoveBottom()
        {
            this.BeginMove( this, new FenbeRex.GraphElementValueGetter( CableElement.ReadBottomLimit ), new FenbeRex.GraphElementValueSetter( CableElement.WriteBottomLimit ), new FenbeRex.GraphElementClickHandler( this.ReadEndPoint ) );
        }

        // Determine how movement should be carried out and dragging to top or bottom point of the element will exhibit
        protected virtual void StartMoveTop()
        {
            this.BeginMove( this, new FenbeRex.GraphElementValueGetter( CableElement.ReadTopLimit ), new FenbeRex.GraphElementValueSetter( CableElement.WriteTopLimit ), new FenbeRex.GraphElementClickHandler( this.ReadStartPoint ) );
        }
        // Elm
        // CGraphElement - Assorted functions to support external access to the element
        #region Elm Accessors

        // Function to make Properties easier to serialize
        public RenvaRex.DBID GetDbid()
        {
            return BusRef;
        }
        public void SetDbid( RenvaRex.DBID Dbid )
        {
            // Copies into the existing BusRef rather than replacing the reference.
            this.BusRef.Copy( Dbid );
        } // SetDbid

        // Function to make the IID easier to serialize
        public uint GetIid()
        {
            return this.BusRef.iid;
        } // GetIid

        // Function to make the IID easier to serialize
        public void SetIid( uint Iid )
        {
            this.BusRef.iid = Iid;
        } // SetIid

        // 
        // Graph Element properties which must be supported


        public void SetDbidGid( string KeyBusId )
        {
            if ( null != Owner )
            {
                uint iid = 0;
                // The gid changes only when an Owner is present and the lookup returns 0;
                // otherwise BusRef keeps its previous gid.
                if ( Owner.OneLineHost.GetGID( KeyBusId, ref iid ) == 0 )
                {
                    BusRef.gid = iid;
                }
            }
            return;
        }



        // Cable type
        public int GetSizeIndex()
        {
            return this.SizeIndexStore;
        } // GetSizeIndex

        // Function to make access to cable type easier to serialize
        public void SetSizeIndex( int SizeIndex )
        {
            this.SizeIndexStore = SizeIndex;
            return;
        } // SetSizeIndex

        public void SetConfiguredKv( float kV )
        {
            this.ConfiguredKvStore = kV;
            return;
        } // SetConfiguredKv

        public float ConfiguredKv()
        {
            return this.ConfiguredKvStore;
        } // ConfiguredKv

        // Function to set temperature string easier to serialize
        protected void ParseConfiguredKv( string Text )
        {
            // This float.TryParse overload uses the current culture. Unparsable text stores
            // UnknownValue instead of the 0 that TryParse leaves on failure.
            if ( false == float.TryParse( Text, out this.ConfiguredKvStore ) )
            {
                this.ConfiguredKvStore = LorraTix.CGraphElement.UnknownValue;
            }
            return;
        } // ParseConfiguredKv

        // Get the ID string for specifying this cable's size
        [FenbeRex.Editable]
        override public string SizeID
        {
            get
            {
                return this.SizeText;
            }
            set
            {
                // Stored trimmed. A null value throws NullReferenceException here, unlike the
                // enum-text setters, which catch it.
                this.SizeText = value.Trim();
                return;
            }
        } // SizeID

        // Set which of the various sizes is to be selected by default
        override internal int SizeSelected
        {
            set
            {
                LorraTix.CGraphElement top = this.VeryTop;

                // The index is stored even when out of range; the snapshot value is applied only
                // when a snapshot exists at that index.
                this.m_nCurrentSize = value;
                if ( ( null != top.SelectionSizes )
                  && ( this.m_nCurrentSize < top.SelectionSizes.Length ) )
                {
                    // Determine where the "other" element from which we will retrieve
                    // its configuration sizing data from should exist in top
                    Invalidate();
                    int iIndex = top.IndexOf( this );

                    LorraTix.CGraphElement element = top.SelectionSizes[ this.m_nCurrentSize ];
                    LorraTix.CGraphElement testElement = element.ElementAt( iIndex );
                    // Requires BeginMove to have set the getter, setter and MovingElement. The
                    // value is copied back before Moving is turned off, because turning it off on
                    // this element clears those delegates.
                    this.CurrentSetter.Invoke( this.MovingElement, this.CurrentGetter.Invoke( testElement ) );
                    this.MovingElement.Moving = false;
                    OnDataChanged();
                }
                // The move on the top element ends even when no snapshot was applied.
                top.Moving = false;

                return;
            }
        } // SizeSelected

        // Function to make converting standard easier to serialize
        public void SetStandardFromText( string Text )
        {
            try
            {
                // Trimmed, case-insensitive parse; unknown text leaves Standard unchanged.
                // Enum.Parse also accepts numeric strings, which set the value even when no member
                // has that number.
                this.Standard = (LorraTix.UnitsStandardEnum)System.Enum.Parse( typeof( LorraTix.UnitsStandardEnum ), Text.Trim(), true );
            }
            catch ( System.Exception )
            {
            }
            return;
        } // SetStandardFromText

        // Function to make converting standard easier to serialize
        public string GetStandardText()
        {
            return this.UnitsStandardValue.ToString();
        } // GetStandardText
        
        
        [FenbeRex.Editable]
        // Declares standard for labeling conductors and cables
        public LorraTix.UnitsStandardEnum Standard
        {
            get
            {
                return this.UnitsStandardValue;
            }
            set
            {
                this.UnitsStandardValue = value;
                return;
            }
        } // Standard

        // Top x point of section
        internal float TopLimit()
        {
            // A missing key reads as null from the Hashtable, so an absent top reports MinDefault
            // (10) without storing it.
            object objValue = m_Properties.m_ExtraProps[ CableElement.TopKey ];
            if ( null != objValue )
            {
                return (float)objValue;
            }
            return CableElement.MinDefault;
        } // TopLimit()

        // Top x point of section
        internal void SetTopLimit( float fValue )
        {
            // Top is kept between MinDefault and MaxLimit (10 to 10000), and bottom between
            // MinLimit and MaxDefault (0.001 to 1), so the two ranges do not overlap.
            this.m_Properties.m_ExtraProps[ CableElement.TopKey ] = LorraTix.CMathLib.MakeValueInRange( fValue, CableElement.MinDefault, CableElement.MaxLimit );
            return;
        } // SetTopLimit()

        // Bottom x point of section
        internal float BottomLimit()
        {
            // An absent bottom reports MaxDefault (1) without storing it.
            object objValue = m_Properties.m_ExtraProps[ CableElement.BottomKey ];
            if ( null != objValue )
            {
                return (float)objValue;
            }
            return CableElement.MaxDefault;
        } // BottomLimit()

        // Bottom x point of section
        internal void SetBottomLimit( float fValue )
        {
            this.m_Properties.m_ExtraProps[ CableElement.BottomKey ] = LorraTix.CMathLib.MakeValueInRange( fValue, CableElement.MinLimit, CableElement.MaxDefault );
            return;
        } // SetBottomLimit()

        // Units applicable (kcmil or AWG or mm²)
        [FenbeRex.Editable]
        public string Units
        {
            get
            {
                return this.UnitsText;
            }
            set
            {
                this.UnitsText = value;
            }
        } // Units

        #endregion // Elm Accessors
        #endregion

        // Calculate the conductor area in circular mils from the size text
        protected void ComputeConductorSize()
        {
            // Every branch yields circular mils: 250 kcmil gives 250000, AWG 4/0 gives 211600, and
            // 2.5 mm² gives about 4934. An empty size sets -1 and clears the units.
            if ( 0 < this.SizeText.Length )
            {
                // Any standard other than English (ANSI) reads the size as mm². XmlConvert parses in
                // invariant format, so "2.5" works and "2,5" fails.
                if ( LorraTix.UnitsStandardEnum.English != this.UnitsStandardValue )
                {   // Convert the mm² to kcmil
                    try
                    {
                        this.ConductorArea = (float)( System.Xml.XmlConvert.ToSingle( this.SizeText ) / 0.000506671 );
                        this.Units = "mm²";
                    }
                    catch ( System.Exception )
                    {
                        this.ConductorArea = -1.0f; // An invalid result
                        this.UnitsText = string.Empty;
                    }
                }
                else if ( this.UsesAWG() && CableElement.AwgAreaTable.Contains( this.SizeText ) )
                {   // Convert the AWG to kcmil
                    // Data from http://www.conductec.com/acsr.htm
                    this.ConductorArea = (float)CableElement.AwgAreaTable[ this.SizeText ];
                    this.Units = "AWG";
                }
                else
                {   // Convert the size to kcmil
                    float kcmil = 1.0f;
                    try
                    {
                        // Sizes not in the table, such as "250", are read as kcmil and multiplied
                        // by 1000. When UsesAWG is false, an AWG size such as "1/0" reaches this
                        // branch, fails and sets -1.
                        kcmil = System.Xml.XmlConvert.ToSingle( this.SizeText );
                        this.ConductorArea = kcmil * 1000.0f;
                        this.Units = "kcmil"; // What we Started out with
                    }
                    catch ( System.Exception )
                    {
                        this.ConductorArea = -1.0f; // An invalid result
                        this.UnitsText = string.Empty;
                    }
                }
            }
            else
            {
                this.ConductorArea = -1.0f; // An invalid result
                this.UnitsText = string.Empty;
            }
        } // ComputeConductorSize

        // Update the path with the segments and regions
        internal override void UpdatePath( System.Drawing.Size ptOffset, bool bDescend )
        {
            base.UpdatePath( ptOffset, bDescend );
            UpdateSelectPath();
        }

        // Update the locations of the size handles on this element
        // Allows the element to adjust the size handles to account for the elements state
        internal override void UpdateSizeHandleLocations( System.Drawing.Size ptOffset )
        {
            ElementBlocker owner = Blocker;
            // Handles move only when there is no blocker and both handles exist; index 0 follows
            // the first point and index 1 the last.
            if ( ( owner == null ) && ( null != this.m_SizeHandles ) && ( 1 < this.m_SizeHandles.Length ) )
            {
                this.m_SizeHandles[ 0 ].UpdateLocation( GetStartPoint() );
                this.m_SizeHandles[ 1 ].UpdateLocation( GetEndPoint() );
            }
            return;
        } // UpdateSizeHandleLocations

        // Used only in the import verifier
        internal virtual bool UsesAWG()
        {
            // Always true here, so ANSI sizes are first looked up in the AWG table; an override
            // returning false makes every ANSI size read as kcmil.
            return true;
        }

        #region OLProjectData

        #endregion //OLProjectData

        #region Override OLData

        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return FenbeRex.ResourceText.GetText( "LordelinGr_Edit_tab_Protection" );
        }

        #endregion  //Override OLData

        #region Implementation

        // The various multipliers to be applied depending on the insulation material
        // Data from http://www.conductec.com/xlp.htm and http://www.conductec.com/epr.htm
        static protected float[] ConstantTable = 
            {
                (float)System.Math.Sqrt(System.Math.Log10(4.806569343065693)/33.0),
                0.0671f,  // Safer to take the highest multiplier without evidence of a lower cable constant on the other material
                0.0862f
            };

        /// <summary>
        /// Shared by all instances and built once by InitAwgTable. Keys are the size strings
        /// exactly as written, and values are circular mils.
        /// </summary>
        static protected System.Collections.Hashtable AwgAreaTable = null;

        // Build the table of AWG sizes in circular mils
        static protected void InitAwgTable()
        {
            if ( null == CableElement.AwgAreaTable )
            {
                // Hashtable accepts load factors from 0.1 to 1.0; 0.2 keeps this table sparse.
                CableElement.AwgAreaTable = new System.Collections.Hashtable( 50, 0.2f );

                // Now add in the AWG  - found at http://www.awg-copper-wire.com/awg-to-kcmil.html
                CableElement.AwgAreaTable[ "1/0" ] = 105500.0f;
                CableElement.AwgAreaTable[ "2/0" ] = 133100.0f;
                CableElement.AwgAreaTable[ "3/0" ] = 167800.0f;
                CableElement.AwgAreaTable[ "4/0" ] = 211600.0f;

                CableElement.AwgAreaTable[ "1" ] = 83690.0f;
                CableElement.AwgAreaTable[ "2" ] = 66370.0f;
                CableElement.AwgAreaTable[ "3" ] = 52630.0f;
                CableElement.AwgAreaTable[ "4" ] = 41740.0f;
                CableElement.AwgAreaTable[ "5" ] = 33100.0f;
                CableElement.AwgAreaTable[ "6" ] = 26250.0f;
                CableElement.AwgAreaTable[ "7" ] = 20820.0f;
                CableElement.AwgAreaTable[ "8" ] = 16510.0f;
                CableElement.AwgAreaTable[ "9" ] = 13090.0f;
                CableElement.AwgAreaTable[ "10" ] = 10380.0f;
                CableElement.AwgAreaTable[ "11" ] = 8234.0f;
                CableElement.AwgAreaTable[ "12" ] = 6530.0f;
                CableElement.AwgAreaTable[ "13" ] = 5178.0f;
                CableElement.AwgAreaTable[ "14" ] = 4107.0f;
                CableElement.AwgAreaTable[ "15" ] = 3257.0f;
                CableElement.AwgAreaTable[ "16" ] = 2583.0f;
                CableElement.AwgAreaTable[ "17" ] = 2048.0f;
                CableElement.AwgAreaTable[ "18" ] = 1624.0f;
                CableElement.AwgAreaTable[ "19" ] = 1288.0f;
                CableElement.AwgAreaTable[ "20" ] = 1022.0f;
                CableElement.AwgAreaTable[ "21" ] = 810.1f;
                CableElement.AwgAreaTable[ "22" ] = 642.5f;
                CableElement.AwgAreaTable[ "23" ] = 509.5f;
                CableElement.AwgAreaTable[ "24" ] = 404.0f;
                CableElement.AwgAreaTable[ "25" ] = 320.4f;
                CableElement.AwgAreaTable[ "26" ] = 254.1f;
                CableElement.AwgAreaTable[ "27" ] = 201.5f;
                CableElement.AwgAreaTable[ "28" ] = 159.8f;
                CableElement.AwgAreaTable[ "29" ] = 126.7f;
                CableElement.AwgAreaTable[ "30" ] = 100.5f;
                CableElement.AwgAreaTable[ "31" ] = 79.7f;
                CableElement.AwgAreaTable[ "32" ] = 63.21f;
                CableElement.AwgAreaTable[ "33" ] = 50.13f;
                CableElement.AwgAreaTable[ "34" ] = 39.75f;
                CableElement.AwgAreaTable[ "35" ] = 31.52f;
                CableElement.AwgAreaTable[ "36" ] = 25.0f;
                CableElement.AwgAreaTable[ "37" ] = 19.83f;
                CableElement.AwgAreaTable[ "38" ] = 15.72f;
                CableElement.AwgAreaTable[ "39" ] = 12.47f;
                CableElement.AwgAreaTable[ "40" ] = 9.888f;
                CableElement.AwgAreaTable[ "41" ] = 7.842f;
                CableElement.AwgAreaTable[ "42" ] = 6.219f;
                CableElement.AwgAreaTable[ "43" ] = 4.932f;
                CableElement.AwgAreaTable[ "44" ] = 3.911f;
            }
        }

        #endregion // Implementation

        #region Attributes
        // kcmil per conductor
        protected float ConductorArea;
        // Cable type
        protected int SizeIndexStore;
        // Conductors per cable
        protected int CableConductorCount;
        // Conductors per phase
        protected int PhaseConductorCount;
        // Size of cable in units of #AWG, #kcmil, or mm²
        protected string SizeText;
        // Description of the material of the conductors in the cable
        protected string ConductorText;
        // Type of conductor
        protected LorraTix.ConductorTypeEnum ConductorKind;
        // Named description of type of insulator
        protected string InsulatorText;
        // Type of insulator
        protected LorraTix.InsulatorTypeEnum InsulatorKind;
        // System bus which determines the voltage at which the fault curve is plotted
        protected RenvaRex.DBID BusRef;
        // Units standard used to interpret the size
        protected LorraTix.UnitsStandardEnum UnitsStandardValue;
        // Units displayed with element, one from AWG, kcmil, mm²
        protected string UnitsText;
        protected string ExtraText;
        // Temperature of cable
        protected float ConfiguredKvStore;
        // Type of fault to base the curve calculation
        protected LorraTix.CoordinationFaultEnum FaultKind;
        // Get
        internal GraphElementValueGetter CurrentGetter;
        // Set
        internal GraphElementValueSetter CurrentSetter;
        // Element
        internal LorraTix.CGraphElement MovingElement;

        // Endpoints for this element
        static protected readonly string TopKey = "Top";
        static protected readonly string BottomKey = "Bottom";
        /// <summary>
        /// MinDefault is both the starting top value and the lower clamp for the top. MaxDefault is
        /// both the starting bottom value and the upper clamp for the bottom.
        /// </summary>
        static protected readonly float MinDefault = 10.0f;	// starting Top in Kcmil
        static protected readonly float MaxDefault = 1.0f;	// starting Bottom in Kcmil
        static protected readonly float MaxLimit = 10000f;	// maximum Top x-all Damage Curve
        static protected readonly float MinLimit = 0.001f;	// minimum Bottom x-all Damage Curve

        // Number of cables per phase
        protected int CableCopies;

        /// <summary>
        /// Set to UnknownValue in the constructor and replaced by ComputeBusVoltage.
        /// </summary>
        protected float MinimumBusVoltage;
        #endregion // Attributes


    } // CableElement
}
