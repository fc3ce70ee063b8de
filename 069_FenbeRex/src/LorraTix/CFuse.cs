/*
 * Models a fuse as a time-current curve element that carries a library of sizes, each a
 * CurveElement3, and takes its curve data from whichever size is selected. Choosing a size through
 * SizeSelected copies that size's data into the fuse, clears the modified flag and sends a fixed
 * set of field names and values to the owner. Loading runs through ApplyRequiredAttributes, which
 * checks the identity fields and sets bNeedLibData when they differ, and ApplyOrderedAttributes,
 * whose reads depend on ACDC and the standard already being set. Four fault arrows share this
 * element's label slots 0–3 and follow its selection and AC/DC state. ApplyArcFlashRules widens or
 * overrides clearing times for arc-flash work, and default graph properties are built once and
 * cached in static fields.
 */
namespace LorraTix
{
using RenvaRex;
	using System;
	using System.Collections;
	using System.Collections.Generic;
    using System.Drawing;
	using System.Globalization;
	using System.Xml;
	using FenbeRex;
	using Syncfusion.Windows.Forms.Grid;

	/// <summary>
	/// Fuse protection device with selectable library sizes.
	/// </summary>
	public class CFuse : CurveElement3, IAutoStarPdCurve, IAutoStarCoordinationPd
	{
        private float m_SCRating = 0f;

        public virtual float SCRating {
            get { return m_SCRating; }
            set { m_SCRating = value; }
        }
       
        #region Member Variables
        /// <summary>
        /// Library sizes for this fuse, with m_nCurrentSize indexing the active one. Clone shares
        /// this array with the copy, while CloneForNewGraph gives the copy its own cloned entries;
        /// SetAvailableSizes points each entry's OwnerElement and Owner at this fuse.
        /// </summary>
        protected CurveElement3 [] m_AvailableSizes;
		public const string AliasAC="FUSE";
		public const string AliasDC="DCFUSE";
		protected StandardEnum m_Standard;
		protected string m_MaxkV;
		protected string m_MaxV;
		/// <summary>
		/// Unconverted text as read from attributes or setters; ApplyRequiredAttributes compares
		/// incoming voltages against these raw strings, not against the converted m_MaxkV and
		/// m_MaxV.
		/// </summary>
		protected string m_RawMaxkV;
		protected string m_RawMaxV;
		/// <summary>
		/// Holds "*" when the loaded attributes flagged the library data as modified, else empty;
		/// selecting a different size clears it again.
		/// </summary>
		protected string m_LibModified;
		protected string m_Speed;
		protected FuseVoltageEnum m_ACDC;
		protected bool m_CLF;
		protected string m_FuseClass;
		/// <summary>
		/// Recomputed on every ApplyArcFlashRules call: 0 when the cable limiting check does not
		/// apply, 2 when it applies, and 1 or 4 when it forced both times to a fraction of a cycle
		/// (1 on the curve-point path, 4 on the path without curve points).
		/// </summary>
		protected int m_CLFOn;
		protected string m_MinTCCID;
		protected string m_MaxTCCID;
		protected string m_MaxTCCRevision;
		protected string m_MinTCCRevision;
		protected string m_TCCNotes;

		/// <summary>
		/// Field names sent to the owner with SizeUpdateValues when a size is chosen; each name
		/// pairs by position with a value, so each list must keep the length and order of its value
		/// list. These six-entry lists are used whenever ACDC is not AC.
		/// </summary>
		private static string[] c_UpdateStringAmpsRatedACAnsi=new string[] { "SizeID", "LibHeaderData", "RatedV", "ContinuousAmp", "InterruptingkA", "LibAccess" };
		private static string[] c_UpdateStringAmpsRatedACIec = new string[] { "SizeID", "LibHeaderData", "RatedV", "IECCurrent", "Breaking", "iecLibModified" };

		/// <summary>
		/// Seven-entry lists used for AC fuses; the ANSI names match the keys
		/// ApplyOrderedAttributes reads for AC/ANSI, and the IEC names match its IEC keys.
		/// </summary>
		private static string[] c_UpdateStringAmpsMaxAcAnsi = new string[] { "SizeID", "LibHeaderData", "MaxkV", "Continuous", "Interrupting", "TestPF", "ansiLibModified" };
		private static string[] c_UpdateStringAmpsMaxAcIec = new string[] { "SizeID", "LibHeaderData", "MaxkV", "IECCurrent", "Breaking", "TRV", "iecLibModified" };

		/// <summary>
		/// Candidate range fractions that UpdateSizeHandleLocations tries in this order; the first
		/// one that gives no overlapping size handles is used.
		/// </summary>
		private static readonly float[] m_afOffsets = new float[] { 0.5f, 0.75f, 0.9f, 0.25f, 1f, 0f };

		#endregion Member Variables
       


		#region Constructor/Destructor
		/// <summary>
		/// Resolves the fuse's default element properties from the global graph property set and
		/// chains to the main constructor.
		/// </summary>
		public CFuse () : this (CGraphProperties.DefaultGraphElementProperty (FuseDeviceName) )
		{
			AutoStarPdType = ProtectionDeviceType.Fuse;
		}
		/// <summary>
		/// Constructor that takes the graph properties container.
		/// </summary>
		public CFuse ( CGraphProperties GraphProps ) : this (GraphProps.GetDefaultGraphElementProperty (FuseDeviceName ) )
		{
		}
		public CFuse ( CGraphElementProperties Properties ) : base ( Properties )
		{
            m_Standard = StandardEnum.Undefined;
            m_MaxkV = String.Empty;
			m_MaxV = String.Empty;
			m_RawMaxkV = String.Empty;
			m_RawMaxV = String.Empty;
			m_LibModified = String.Empty;
			m_Speed = String.Empty;
			m_ACDC = FuseVoltageEnum.Undefined;
			// A single horizontal handle whose refresh request calls StartSelectSize, which builds
			// the size previews.
			m_SizeHandles = new SizeHandleControl[] { new HorizontalResizeHandle ( this,new RefreshRequestHandler ( StartSelectSize ) ) };
			m_SelectPath = new System.Drawing.Drawing2D.GraphicsPath ();
			m_SelectPath.FillMode = System.Drawing.Drawing2D.FillMode.Winding;
			InitializeComponent ();
			m_Properties.m_ElementType = GetType ();
			LinePen = Properties.PenColorObject;
			FillBrush = Properties.BrushColorObject;
			Label = new FuseLabel ( this );
            // Runs after the properties and label are set, because the arrows take label slots 0–3
            // from m_Properties; FaultArrows must exist before the ACDC, Selected, FaultArrow or
            // Label setters run, since they loop over it.
            InitializeFaultArrows();

			m_AutoStarPdType = ProtectionDeviceType.Fuse;
		}// End of constructor ( CGraphElementProperties Properties )
		/// <summary>
		/// Builds phase, ground, minimum phase and minimum ground arrows in the same order as the
		/// four fault arrow labels CreateStaticDefaultProperties appends, so label slot n belongs
		/// to arrow n. Only the two minimum arrows are marked available here; the ACDC setter makes
		/// the ground arrow available for AC fuses.
		/// </summary>
		protected virtual void InitializeFaultArrows ()
		{
			FaultArrow3PhaseCurve = new CFaultArrow ( this, m_Properties.ElementLabel ( 0 ), ResourceText.GetText( "P1" ), CoordinationFaultEnum.Phase, 0 );
			FaultArrowLGCurve = new CFaultArrow ( this, m_Properties.ElementLabel ( 1 ), ResourceText.GetText("LG"), CoordinationFaultEnum.Ground, FaultArrowKind.Ground );
			FaultArrow3PhaseMinCurve = new CFaultArrow ( this, m_Properties.ElementLabel ( 2 ), ResourceText.GetText("P_Min"), CoordinationFaultEnum.Phase, 0, 0 );
			FaultArrowLGMinCurve = new CFaultArrow ( this, m_Properties.ElementLabel ( 3 ), ResourceText.GetText("LG_Min"), CoordinationFaultEnum.Ground, FaultArrowKind.Ground, 0 );
			FaultArrows = new CFaultArrow [] { FaultArrow3PhaseCurve, FaultArrowLGCurve, FaultArrow3PhaseMinCurve, FaultArrowLGMinCurve };
			FaultArrow3PhaseMinCurve.Available = true;
			FaultArrowLGMinCurve.Available = true;
		}// End of method InitializeFaultArrows ()

		#endregion Constructor/Destructor
       
		#region Graph Control
		/// <summary>
		/// The copy gets DefaultDBID in its properties, which UpdatePath checks before descending
		/// into sizes or rebuilding the select path. Through CopyFrom the copy shares this fuse's
		/// size array; StartSelectSize uses these copies as size previews.
		/// </summary>
		internal override object Clone ()
		{
			CGraphElementProperties Props = (CGraphElementProperties)Properties.Clone ();
			Props.m_DBID = CGraphElement.DefaultDBID;
			CFuse Element = new CFuse ( Props );

			Element.CopyFrom ( this );

			return Element;
		}//End of clone method


		/// <summary>
		/// Creates a new clone of this element for use in a new graph, including clones of its sizes
		/// </summary>
		/// <returns></returns>
		internal  override object CloneForNewGraph ()
		{
			CGraphElementProperties Props = (CGraphElementProperties)Properties.Clone ();
			Props.m_DBID = CGraphElement.DefaultDBID;
			CFuse Element = new CFuse ( Props );
            Element.CopyFrom(this);
			// Each size is cloned, so the new graph's fuse owns separate size elements, and
			// SetAvailableSizes points their owner links at the new fuse instead of this one.
			if ( null != m_AvailableSizes )
			{
				List<CurveElement3> Sizes = new List<CurveElement3> ();
				foreach ( CurveElement3 ge in m_AvailableSizes )
				{
					Sizes.Add ( ge.Clone () as CurveElement3 );
				}// End of foreach

				Element.SetAvailableSizes ( Sizes.ToArray ());
			}
			return Element;
		}//End of clone method

		/// <summary>
		/// Copies base state, then each fuse field. m_AvailableSizes is copied by reference, so
		/// both fuses share one size array, and this method does not re-point the entries'
		/// OwnerElement. m_nCurrentSize is copied as well, so the copy starts on the same size.
		/// </summary>
		internal void CopyFrom(CFuse Other)
		{
			base.CopyFrom(Other);
			m_AvailableSizes = Other.m_AvailableSizes;
			m_Standard = Other.m_Standard;
			m_MaxkV = Other.m_MaxkV;
			m_MaxV = Other.m_MaxV;
			m_RawMaxkV = Other.m_RawMaxkV;
			m_RawMaxV = Other.m_RawMaxV;
			m_LibModified = Other.m_LibModified;
			m_Speed = Other.m_Speed;
			m_ACDC = Other.m_ACDC;
			m_CLF = Other.m_CLF;
			m_FuseClass = Other.m_FuseClass;
			m_nCurrentSize = Other.m_nCurrentSize;
			m_MinTCCID = Other.m_MinTCCID;
			m_MaxTCCID = Other.m_MaxTCCID;
			m_MaxTCCRevision = Other.m_MaxTCCRevision;
			m_MinTCCRevision = Other.m_MinTCCRevision;
			m_TCCNotes = Other.m_TCCNotes;
		}
		internal override void Copy(CGraphElement Other)
		{
			// Uses the fuse-specific copy when the source is a fuse; any other element only gets
			// the base fields copied.
			if (Other is CFuse)
			{
				CopyFrom((CFuse)Other);
			}
			else
			{
				base.Copy(Other);
			}
		}

		public override void Accept ( IElementVisitor V )
		{
			V.VisitFuse ( this );
		}// End of method Accept ( IElementVisitor V )


		[Editable]
		public string ACString
		{
			get
			{
				return string.Empty;
			}
		} // End of property ACString

		[Editable]
		public string DCString
		{
			get
			{
				return string.Empty;
			}
		} // End of property DCString

		/// <summary>
		/// The continuous current of the selected size. Returns UnknownValue when there are no
		/// sizes, the index is out of range or the entry is null; CableIn and the pickup methods
		/// fall back to this value.
		/// </summary>
		public float Amps // Used by the library device interface
		{
			get
			{
				if ( CMathLib.ValidArrayIndex ( AvailableSizes, nCurrentSize ) && AvailableSizes [ nCurrentSize ] != null )
					return AvailableSizes [ nCurrentSize ].GetContinuousAmpNumber();
				return CGraphElement.UnknownValue;
			}
		} // end of property Amps

		/// <summary>
		/// Adjusts the minimum and maximum clearing times for one fault current in place, in two
		/// stages: first by where the current falls relative to the curve, then the cable limiting
		/// check, which can replace both times with a fraction of a cycle.
		/// </summary>
		internal override void ApplyArcFlashRules(float Current, ref float TMin, ref float TMax)
		{
			// Beyond the largest current on the curve, a valid time below MinimumTimeFloor (0.01
			// s) is raised to it; invalid log values are left as they are.
			if (!CMathLib.FloatLE(Current, MaximumXValue))
			{
				if (CMathLib.ValidLogFloat(TMax) && !CMathLib.FloatGE(TMax, MinimumTimeFloor))
				{
					TMax = MinimumTimeFloor;
				}
				if (CMathLib.ValidLogFloat(TMin) && !CMathLib.FloatGE(TMin, MinimumTimeFloor))
				{
					TMin = MinimumTimeFloor;
				}
			}
			else if (CMathLib.ValidLogFloat(TMin) && GetIfTccSelected())
			{
				// Within the curve and with a single TCC (GetIfTccSelected), the one curve is
				// spread into a band. Without averaging, TMin 0.02 is at most 0.03, so the adder
				// is 15% = 0.003, giving TMin 0.017 and TMax + 0.003; TMin 0.5 uses 10% = 0.05,
				// giving 0.45 and TMax + 0.05.
				if (!AverageFuseMelting)
				{
					float fAvgAdderForMinTCC = 0;
					if (CMathLib.FloatLE(TMin, 0.03f))
					{
						fAvgAdderForMinTCC = TMin * 0.15f;
					}
					else
					{
						fAvgAdderForMinTCC = TMin * 0.1f;
					}
					TMin -= fAvgAdderForMinTCC;
					TMax += fAvgAdderForMinTCC;
				}
				else
				{
					// Arc flash average fuse pre arcing
					float fAvg = 0.1f * TMin + 0.004f;
					// With averaging, the half-width is 10% of TMin plus 0.004: TMin 0.1 gives
					// 0.014, so TMin becomes 0.086 and TMax grows by 0.014.
					TMin -= fAvg;
					TMax += fAvg;
				}
			}// End of else if within the curve range

			// Cable Limiting Fuse check
			m_CLFOn = 0;
			// m_CLFOn is cleared on the line above, so no state from an earlier call carries over.
			// The check runs only when the owner has cable limiting devices and this fuse has CLF
			// set.
			if ( Owner.ExistCableLimitingDevices && CLF)
			{
				// Without at least two curve points, the threshold comes from the maximum trip
				// curve: the current at 0.01 s, or the first point's current when the curve starts
				// above 0.01 s. The flag is 2 even when the owner does not ask TCC views to
				// respect cable limiting devices, and in that case the times are untouched.
				if ( CurvePoints == null || CurvePoints.Length < 2 )
				{
					m_CLFOn = 2;
					if ( Owner.RespectCableLimitingDevicesWhenViewingTcc)
					{
						float dMaxFault = MaximumTrip.GetXValue ( 0.01f );
						PointF Start = MaximumTrip.FirstPoint;
						if ( Start.Y > 0.01 )
						{
							dMaxFault = Start.X;
						}
						
						// Below the threshold the method returns with the first-stage times and
						// m_CLFOn still 2.
						if ( !CMathLib.FloatGE ( Current, dMaxFault ) ) return;
						// From 1× to 2× the threshold both times become half a cycle, 0.5 / 60 ≈
						// 0.00833 s at 60 Hz; above 2× they become a quarter cycle, ≈ 0.00417 s.
						// At exactly 2× the first branch matches, so half a cycle is used.
						if ( CMathLib.FloatGE ( Current, dMaxFault ) && CMathLib.FloatLE ( Current, 2.0f * dMaxFault ) )
						{
							TMin = TMax  =  0.5f / Graph.CyclesPerSecond;
							m_CLFOn = 4;
						}
						else if ( CMathLib.FloatGE ( Current, 2.0f * dMaxFault ) )
						{
							TMin = TMax = 0.25f / Graph.CyclesPerSecond;
							m_CLFOn = 4;
						}
					}
				}
				else if ( CurvePoints.Length > 1 )
				{
					// With curve points, the threshold is the last point's X times 1000; for X = 5
					// it is 5000. The two checks below set the flag to 2 for any current before
					// the range checks run.
					float i2TValue = CurvePoints[ CurvePoints.Length - 1 ].X;
					if ( CMathLib.FloatLE ( Current, i2TValue * 1000.0f ) )
					{
						m_CLFOn = 2;
					}
					if ( CMathLib.FloatGE ( Current, i2TValue * 1000.0f ) )
					{
                        m_CLFOn = 2;
                    }
					// Using the 5000 threshold, a current of 7000 gives half a cycle and flag 1,
					// and 12000 also passes the next block, which overwrites both times with a
					// quarter cycle. At exactly 2× both blocks pass, and the later quarter-cycle
					// block wins.
					if ( CMathLib.FloatGE ( Current, i2TValue * 1000.0f ) && CMathLib.FloatLE ( Current, 2.0f * i2TValue * 1000.0f ) )
					{
						TMax = TMin = 0.5f / Graph.CyclesPerSecond;
						m_CLFOn = 1;
					}

					if ( CMathLib.FloatGE ( Current, 2.0f * i2TValue * 1000.0f ) )
					{
						TMax = TMin = 0.25f / Graph.CyclesPerSecond;
						m_CLFOn = 1;
					}
				}
			}
		} // End of method ApplyArcFlashRules

		/// <summary>
		/// Reads attributes in a fixed order and always returns true. ACDC and m_Standard must
		/// already be set, because they decide which keys are read for the ratings.
		/// </summary>
		internal override bool ApplyOrderedAttributes ( Hashtable Attrs )
		{
			// The order that the attributes are applied is important

			// Process the attributes that are not derived from the part that must be
			// worked on first
			string strTemp = string.Empty;
			ProcessXMLAttribute ("SystemCalculated", Attrs, ref strTemp);
			// Only "1" gives true and any other non-empty text gives false; an empty result leaves
			// SystemCalculated unchanged.
			if (0 < strTemp.Length)
			{
				SystemCalculated = strTemp == "1";
			}
			// The default for ReferencekVMelnetor depends on SystemCalculated: 0 when
			// system-calculated, 1 otherwise. SystemCalculated must therefore be read first.
			uint n = 0;
			if (!SystemCalculated)
			{
				n = 1;
			}
			ProcessXMLAttribute("ReferencekVMelnetor", Attrs, n, ref n);
			ReferencekVMelnetor = (ReferenceVoltageSelection)n;

			// If sizes are already loaded, the SizeID setter selects the first size with this
			// exact id and fires the size change; otherwise the text goes to SizeString.
			ProcessXMLAttribute ( "SizeID", Attrs, ref strTemp);
			SizeID = strTemp;

			string Continuous = string.Empty;
			string Breaking	= string.Empty;
			string LibAccess = string.Empty;
			// For AC, the chosen standard's keys are read and the other standard's keys are
			// removed from Attrs, so the caller's table no longer holds them. An AC fuse with
			// neither ANSI nor IEC, or an ACDC of Undefined, reads no rating keys, so
			// ContinuousAmp and InterruptingkA become empty strings.
			switch ( ACDC )
			{
				case FuseVoltageEnum.AC :
					if ( StandardEnum.ANSI == m_Standard )
					
					{
						ProcessXMLAttribute ( "Continuous", Attrs, ref Continuous );
						ProcessXMLAttribute ( "Interrupting", Attrs, ref Breaking );
						ProcessXMLAttribute ( "ansiLibModified", Attrs, ref LibAccess );
						Attrs.Remove ( "IECCurrent" );
						Attrs.Remove ( "Breaking" );
                        Attrs.Remove("iecLibModified");
                    }
					else if ( StandardEnum.IEC == m_Standard )
					{
						ProcessXMLAttribute ( "IECCurrent", Attrs, ref Continuous );
						ProcessXMLAttribute ( "Breaking", Attrs, ref Breaking );
						ProcessXMLAttribute ( "iecLibModified", Attrs, ref LibAccess );

						Attrs.Remove ( "Continuous" );
						Attrs.Remove ( "Interrupting" );
						Attrs.Remove ( "ansiLibModified" );
					}
					break;
				case FuseVoltageEnum.DC :
					ProcessXMLAttribute ( "ContinuousAmp", Attrs, ref Continuous );
					ProcessXMLAttribute ( "InterruptingkA", Attrs, ref Breaking );
					ProcessXMLAttribute ( "LibAccess", Attrs, ref LibAccess );
					break;
			}
			ContinuousAmp = Continuous;
			InterruptingkA = Breaking;
			// A library access value of "1" is shown as the "*" modified marker; anything else
			// clears it.
			if ( "1" == LibAccess )
				LibModified = "*";
			else
				LibModified = string.Empty;
			return true;
		} // End of method ApplyOrderedAttributes (Hashtable Attrs)

		/// <summary>
		/// Sizes and each of its entries must be non-null. Owner is assigned as it stands at this
		/// call, so the entries keep that value if Owner changes later and this method is not
		/// called again.
		/// </summary>
		internal void SetAvailableSizes ( CurveElement3 [] Sizes )
		{
			m_AvailableSizes = Sizes;

			for ( int nSize = 0; nSize < m_AvailableSizes.Length; nSize++ )
			{
				m_AvailableSizes [ nSize ].OwnerElement = this;
				m_AvailableSizes [ nSize ].Owner = Owner;
			}
		} // End of method SetAvailableSizes ( CurveElement3 [] Sizes )
		internal CurveElement3 [] AvailableSizes
		{
			get
			{
				return m_AvailableSizes;
			}
		} // End of property AvailableSizes

		internal override float CableIn
		{
			get
			{
				return Amps;
			}
		} // End of property CableIn

		public override bool ContinuousSelection
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Anchors the label at the second data point of the minimum curve, or else of the maximum
		/// curve, or else at the base position. X is scaled by 0.4 × CalculatedShiftFactor: point
		/// (100, 5) with factor 1 gives (40, 5).
		/// </summary>
		internal override System.Drawing.PointF DefaultLabelPosition
		{
			get
			{
				PointF ptLabel = base.DefaultLabelPosition;

				if ( MinimumTripCurve.DataPoints != null && MinimumTripCurve.DataPoints.Length > 1 )
				{
					ptLabel = MinimumTripCurve.DataPoints[ 1 ];
				}
				else if ( MaximumTripCurve.DataPoints != null && MaximumTripCurve.DataPoints.Length > 1 )
				{
					ptLabel = MaximumTripCurve.DataPoints[ 1 ];
				}
				return new PointF ( ptLabel.X * 0.4f * CalculatedShiftFactor, ptLabel.Y );
			}
		} // End of Property DefaultLabelPosition

		/// <summary>
		/// A blocked element only marks the blocker and computes nothing. Without sizes nothing is
		/// recalculated. Otherwise the fault arrows are computed first, then the bounds are scaled
		/// from the selected size (old bounds are kept if the index is out of range), then the path
		/// and the label string toggles are updated.
		/// </summary>
		internal override void CalculateDataPoints ( Size ptOffset, bool bUpdateChainLimits )
		{
			ElementBlocker Blocker = this.Blocker;
			if ( null != Blocker )
			{
				Blocker.SetBlocked(true);
				return;
			}//End of if blocked
			if ( m_AvailableSizes != null )
			{
				for ( int j = 0; j < FaultArrows.Length; j++ )
				{
					FaultArrows [ j ].CalculateDataPoints ( ptOffset, bUpdateChainLimits );
				}
				if ( nCurrentSize > -1 && m_AvailableSizes.Length > nCurrentSize )
				{
					MinimumXY = Scale ( m_AvailableSizes [ nCurrentSize ].MinimumXY );
					MaximumXY = Scale ( m_AvailableSizes [ nCurrentSize ].MaximumXY );
				}
				UpdatePath ( ptOffset, true );
				if ( AllowLabelUpdate () )
				{
					// The shift factor string shows only when ShiftFactor differs from 1, and only
					// the AC or DC string that matches ACDC is shown.
					m_Label.EnableStrings ( "ShiftFactor", !CMathLib.FloatEqual(ShiftFactor,1.0f) );
					m_Label.EnableStrings ( "ACString", m_ACDC == FuseVoltageEnum.AC );
					m_Label.EnableStrings ( "DCString", m_ACDC == FuseVoltageEnum.DC );
					EnableAutoShiftStrings ();
					m_Label.UpdateStrings ();
				}// End of if label update
			}// End of if any available sizes to calc from
		} // End of method CalculateDataPoints ( Size ptOffset, bool bUpdateChainLimits )

		[Editable]
		public FuseVoltageEnum ACDC
		{
			get
			{
				return m_ACDC;
			}
			set
			{
				m_ACDC = value;
				// The length check covers an empty arrow array. AC sets the phase arrow's id to
				// "P1" and makes the other three arrows available; any other value clears that id
				// and leaves availability as it was.
				if ( 0 < FaultArrows.Length )
				{
					if ( FuseVoltageEnum.AC == m_ACDC )
					{
						FaultArrow3PhaseCurve.SetFaultId ( ResourceText.GetText("P1") );
						FaultArrowLGCurve.Available = true;
						FaultArrow3PhaseMinCurve.Available = true;
						FaultArrowLGMinCurve.Available = true;
					}
					else
					{
						FaultArrow3PhaseCurve.SetFaultId ( string.Empty );
					}
				}
			}
		} // End of property ACDC

		public string ACDCString
		{
			get
			{
				return m_ACDC.ToString();
			}
		} // End of property ACDCString
		#endregion Graph Control
		#region Library Support
		
		/// <summary>
		/// ArrayList.CopyTo into a CurveElement3 array throws InvalidCastException if any entry is
		/// not a CurveElement3. Reapplying the stored size id afterwards selects the matching size
		/// from the new list. Always returns true.
		/// </summary>
		public bool AddSizeArray ( ArrayList SizeArrayList )
		{
			CurveElement3 [] Sizes = new CurveElement3 [ SizeArrayList.Count ];
			SizeArrayList.CopyTo ( Sizes );
			SetAvailableSizes ( Sizes );

            if ( 0 < SizeIdValue.Length )
            {
			    SizeID = SizeIdValue;
            }//End of if a device was loaded

			return true;
		} // End of method AddSizeArray ( ArrayList SizeArrayList )

		internal override void ApplyDataUpdates ()
		{
			// Short-circuit current is refreshed before the base updates run, so those updates see
			// the new value.
			UpdateShortCircuitCurrent ();
			base.ApplyDataUpdates ();
		} // End of method ApplyDataUpdates()

		public bool CLF
		{
			get
			{
				return m_CLF;
			}
			set
			{
				m_CLF = value;
				// Setting true switches the AutoStar type to FuseCL; setting false leaves the type
				// as it was.
				if ( value )
				{
					m_AutoStarPdType = ProtectionDeviceType.FuseCL;

				}
			}
		} // End of CLF Property

		public string FuseClass
		{
			get
			{
				return m_FuseClass;
			}
			set
			{
				m_FuseClass = value;
			}
		} // End of Fuse Class Property

		public int CLFOn
		{
			get
			{
				return m_CLFOn;
			}
			set
			{
				m_CLFOn = value;
			}
		} // End of CLFOn property

        /// <summary>
        /// Reads and writes IsLoaded, so both names share one state. ApplyArcFlashRules uses it to
        /// choose between the averaged band and the percentage band.
        /// </summary>
        public bool AverageFuseMelting
		{
			get
			{
                return IsLoaded;
			}
			set
			{
                IsLoaded = value;
			}
		} //End of AverageFuseMelting Property

		[Editable]
		public string MinTCCID
		{
			get
			{
				return m_MinTCCID;
			}
			set
			{
				m_MinTCCID = value;
			}
		}
		
		[Editable]
		public string MaxTCCID
		{
			get
			{
				return m_MaxTCCID;
			}
			set
			{
				m_MaxTCCID = value;
			}
        }
		
		[Editable]
		public string MaxTCCRevision
		{
			get
			{
				return m_MaxTCCRevision;
			}
			set
			{
				m_MaxTCCRevision = value;
			}
		}

		[Editable]
		public string MinTCCRevision
		{
			get
			{
				return m_MinTCCRevision;
			}
			set
			{
				m_MinTCCRevision = value;
			}
		}
		
		[Editable]
		public string TCCNotes
		{
			get
			{
				return m_TCCNotes;
			}
			set
			{
				m_TCCNotes = value;
			}
		}

		internal override bool ApplyLibraryData ( IOneLineHost StarOwner )
		{
			// Hands the fuse to the host to fill in library data; with no host it returns false.
			bool bResult = false;
			if ( null != StarOwner )
			{
				bResult = StarOwner.ApplyLibraryData ( this );
			}
			return bResult;
		} // End of method ApplyLibraryData ( IOneLineHost StarOwner )

		internal override bool ApplyOLElementData ( IOneLineHost StarOwner )
		{
			bool bResult = false;
			if ( null != StarOwner )
			{
				// Short-circuit values and clipping voltages are updated before the TCC check, so
				// they run even when the method then fails. It fails with a log entry only when
				// both MaximumXY and AvailableSizes are null; otherwise it takes in-service and
				// closed status from the host by DBID and signals a layout change.
				bResult = true;
                UpdateShortCircuitValues();
                UpdateClippingVoltages();
                if ( null == MaximumXY && null == AvailableSizes )
				{
					Log( ResourceText.GetText("TCC_data_not_specified_in_library") );
					return false;
				}
				IsInService = StarOwner.IsInService ( this.DBID );
				IsStatusClosed = StarOwner.IsStatusClosed ( this.DBID );
				OnLayoutChanged();
			} // End of if ( null != StarOwner )
			return bResult;
		} // End of method ApplyOLElementData ( IOneLineHost StarOwner )

		internal override void ApplyPropertyChanges ()
		{
			// For properties saved before 5.03001, the fault arrow labels take the last
			// FaultArrows.Length slots of the defaults: with 6 default parts and 4 arrows, i = 2
			// and slots 2–5 map to arrows 0–3. Existing slots are reset to the defaults, missing
			// ones are added from the arrows, and the arrows' own labels are disabled.
			if ( 5.03001f > Properties.Version )
			{
				CGraphElementProperties pDefaultProperties = DefaultProperties ();
				int i = pDefaultProperties.ElementPartsCount () - FaultArrows.Length;

				for ( int n = i; n < pDefaultProperties.ElementPartsCount (); ++n )
				{
					int j = n - i;
					if ( 0 <= j && j < FaultArrows.Length )
					{
						if ( n < Properties.ElementPartsCount () )
						{
							Properties.ElementLabel ( n ).Copy ( pDefaultProperties.ElementLabel ( n ) );
						}
						else
						{
							Properties.AddElementLabel ( FaultArrows [ j ].Properties, n );
						}
						if ( FaultArrows [ j ].Properties.m_LabelProperties != null )
						{
							FaultArrows [ j ].Properties.m_LabelProperties.Enabled = false;
						}
					}
				}
			}
			// Older files stamp each arrow's label properties with a version just below the
			// matching threshold, 5.03008 or 7.08013, and then each arrow applies its own property
			// changes before the base does.
			if ( 5.03011f > Properties.Version )
			{
				for ( int j = 0; j < FaultArrows.Length; j++ )
				{
					if ( FaultArrows [ j ].Properties.m_LabelProperties != null )
					{
						FaultArrows [ j ].Properties.m_LabelProperties.Version = 5.03008f;
					}
					FaultArrows [ j ].ApplyPropertyChanges ();
				}
			}
			else if ( 7.08014f > Properties.Version )
			{
				for ( int j = 0; j < FaultArrows.Length; j++ )
				{
					if ( FaultArrows [ j ].Properties.m_LabelProperties != null )
					{
						FaultArrows [ j ].Properties.m_LabelProperties.Version = 7.08013f;
					}
					FaultArrows [ j ].ApplyPropertyChanges ();
				}
			}
			base.ApplyPropertyChanges ();
		} // End of method ApplyPropertyChanges()

		/// <summary>
		/// Runs the base checks, then requires Manufacturer, Model, Standard, Speed and a maximum
		/// voltage, in that order. A missing key returns false without logging; an empty value logs
		/// that no fuse was picked from the library and returns false. Text comparisons ignore
		/// case, and any change updates the property and sets bNeedLibData.
		/// </summary>
		internal override bool ApplyRequiredAttributes ( Hashtable Attrs, out bool bNeedLibData )
		{
			if ( !base.ApplyRequiredAttributes ( Attrs, out bNeedLibData ) )
			{
				return false;
			}

			string strAttrName = "Manufacturer";
			string strManufacturer;
			if ( Attrs.ContainsKey ( strAttrName ) )
			{
				strManufacturer = ( string ) Attrs [ strAttrName ];
				if ( 0 == strManufacturer.Length )
				{
					Log ( ResourceText.GetText("A_specific_fuse_has_not_been_selected_from_the_library") );
				
					return false;
				}

				// For example, a stored "ABC" against an incoming "abc" is not a change, so the
				// library data is not flagged for reload.
				bool Changed = ( 0 != Manufacturer.ToLower ().CompareTo ( strManufacturer.ToLower () ) );
				if ( Changed )
				{
					Manufacturer = strManufacturer;
					bNeedLibData = true;
				}
				Attrs.Remove ( strAttrName );
			}
			else
			{
				return false;
			}

			strAttrName = "Model";
			string strModel;
			if ( Attrs.ContainsKey ( strAttrName ) )
			{
				strModel = ( string ) Attrs [ strAttrName ];
				if ( 0 == strModel.Length )
				{
					Log ( ResourceText.GetText("A_specific_fuse_has_not_been_selected_from_the_library") );
					
					return false;
				}

				bool Changed = ( 0 != Model.ToLower ().CompareTo ( strModel.ToLower () ) );
				if ( Changed )
				{
					Model = strModel;
					bNeedLibData = true;
				}

				Attrs.Remove ( strAttrName );
			}
			else
			{
				return false;
			}

			strAttrName = "Standard";
			string strStd;
			if ( Attrs.ContainsKey ( strAttrName ) )
			{
				try
				{
					strStd = ( string ) Attrs [ strAttrName ];
					if ( 0 == strStd.Length )
					{
						Log ( ResourceText.GetText("A_specific_fuse_has_not_been_selected_from_the_library") );
						return false;
					}

					// int.Parse throws on non-numeric text, and the empty catch below swallows it,
					// so Standard stays unchanged and the key is still removed. For a number not
					// defined in StandardEnum, the setter ignores the value, yet bNeedLibData is
					// still set because the number differed.
					int nStd = int.Parse ( strStd );
					bool Changed = ( nStd != Standard );
					if ( Changed )
					{
						Standard = nStd;
						bNeedLibData = true;
					}
				}
				catch {}
				Attrs.Remove ( strAttrName );
			}
			else
			{
				return false;
			}

			strAttrName = "Speed";
			string strSpeed;
			if ( Attrs.ContainsKey ( strAttrName ) )
			{
				strSpeed = ( string ) Attrs [ strAttrName ];
				if ( 0 == strSpeed.Length )
				{
					Log ( ResourceText.GetText("A_specific_fuse_has_not_been_selected_from_the_library") );
					return false;
				}

				bool Changed = ( 0 != Speed.ToLower ().CompareTo ( strSpeed.ToLower () ) );
				if ( Changed )
				{
					Speed = strSpeed;
					bNeedLibData = true;
				}
			}
			else
			{
				return false;
			}

			// LibModified is cleared before the voltage check. AC compares against RawMaxkV and
			// stores through LibMaxkV; DC compares against RawMaxV and stores through MaxV. Any
			// other ACDC logs and fails, so ACDC must be set before this call.
			LibModified = string.Empty;
			string strMaxkV;
			switch ( ACDC )
			{
				case FuseVoltageEnum.AC :
					strAttrName = "LibMaxkV";
					if ( Attrs.ContainsKey ( strAttrName ) )
					{
						strMaxkV = ( string ) Attrs [ strAttrName ];
						if ( 0 == strMaxkV.Length )
						{
							Log ( ResourceText.GetText("A_specific_fuse_has_not_been_selected_from_the_library") );
							return false;
						}

						bool Changed = ( 0 != RawMaxkV.ToLower ().CompareTo ( strMaxkV.ToLower () ) );
						if ( Changed )
						{
							LibMaxkV = strMaxkV;
							bNeedLibData = true;
						}
						Attrs.Remove ( strAttrName );
					}
					else
					{
						return false;
					}
					break;
				case FuseVoltageEnum.DC :
					strAttrName = "MaxV";
					if ( Attrs.ContainsKey ( strAttrName ) )
					{
						string strMaxV = ( string ) Attrs [ strAttrName ];
						if ( 0 == strMaxV.Length )
						{
							Log ( ResourceText.GetText("A_specific_fuse_has_not_been_selected_from_the_library") );
							return false;
						}

						bool Changed = ( 0 != RawMaxV.ToLower ().CompareTo ( strMaxV.ToLower () ) );
						if ( Changed )
						{
							MaxV = strMaxV;
							bNeedLibData = true;
						}
						Attrs.Remove ( strAttrName );
					}
					else
					{
						return false;
					}
					break;
				default :
					Log ( ResourceText.GetText("AC_DC_not_specified_for_fuse") );
					return false;
			}
			return true;
		} // End of method ApplyRequiredAttributes ( Hashtable Attrs, out bool bNeedLibData )
		
		internal override CGraphElementProperties DefaultProperties ()
		{
			// With no graph, or no properties load key, the global fuse defaults are used;
			// otherwise the graph's saved properties for this element's DBID are used.
			if ( null == Graph || string.IsNullOrEmpty ( Graph.GetGraphPropertiesLoadKey () ) )
			{
				return CFuse.LoadDefaultProperties();
			}
			return FindProperties (Graph.GetSavedGraphProperties (), this);
		} // End of method DefaultProperties()

		internal static CGraphElementProperties FindProperties ( CGraphProperties GraphProps , CFuse Element )
		{
			// Looks up by DBID and falls back to the global defaults when the set, its table or
			// the entry is missing.
			if ( GraphProps != null && GraphProps.m_GraphElementProps != null && GraphProps.m_GraphElementProps.ContainsKey( Element.DBID ) )
			{
				return GraphProps.m_GraphElementProps [ Element.DBID ];
			}//End of if the graph properties define this element
			else
			{
				return CFuse.LoadDefaultProperties ();
			}
		} // End of method FindProperties ( CGraphProperties GraphProps , CFuse Element)

		internal override string DeviceName ()
		{
			return FuseDeviceName;
		} // End of method DeviceName()

		internal static CGraphElementProperties LoadDefaultProperties ()
		{
			// The global entry named FuseDeviceName wins; otherwise the lazily built static
			// defaults are returned.
			CGraphElementProperties pDeviceProps = CGraphProperties.FindGlobalElementProperty ( FuseDeviceName );
			if ( null != pDeviceProps )
			{
				return pDeviceProps;
			}
			else
			{
				return CreateStaticDefaultProperties();
			}
		} // End of method LoadDefaultProperties()

		internal override float GetMinimumYValue ()
		{
			// During an under-voltage study, the lowest time shown is raised to MinimumTimeFloor.
			if ( null != Owner && Owner.IsUnderVoltageStudy () == true )
			{
				return MinimumTimeFloor;
			}//End of if under voltage study
			else
			{
				return base.GetMinimumYValue ();
			}//End of else not under voltage study
		} // End of method GetMinimumYValue()

        static internal readonly string FuseDeviceName = "Fuse";
        static internal readonly string LocalizedFuseName = ResourceText.GetText("Fuse");

        #region GraphElementColorProps

        static internal readonly float MinimumTimeFloor = 0.01f;

		internal static CGraphElementProperties cachedProperties = null;
		internal static CGraphElementColorsTableEntry defaultColorsTableEntry = null;

        /// <summary>
        /// Built on the first call and cached in static fields; later calls return the same
        /// instance, so changes made to it are seen by every caller. It holds ten color and fill
        /// entries, followed by the four fault arrow labels in the slot order InitializeFaultArrows
        /// expects.
        /// </summary>
        internal static CGraphElementProperties CreateStaticDefaultProperties()
        {
            if (null == cachedProperties)
            {
                // Create the table values
                defaultColorsTableEntry = new CGraphElementColorsTableEntry(FuseDeviceName, new CGraphElementColorFillProperty[]{
								new CGraphElementColorFillProperty(Color.Blue, LORDELINLineStyleEnum.Solid , 1.0f, Color.Blue, Color.White, System.Drawing.Drawing2D.HatchStyle.Percent25),
									new CGraphElementColorFillProperty(Color.Maroon, LORDELINLineStyleEnum.Solid , 1.0f, Color.Maroon, Color.White, System.Drawing.Drawing2D.HatchStyle.Percent50),
									new CGraphElementColorFillProperty(Color.Navy, LORDELINLineStyleEnum.Solid , 1.0f, Color.Navy, Color.White, System.Drawing.Drawing2D.HatchStyle.Percent30),
									new CGraphElementColorFillProperty(Color.Black, LORDELINLineStyleEnum.Solid , 1.0f, Color.DarkGray, Color.White, System.Drawing.Drawing2D.HatchStyle.DarkDownwardDiagonal),
									new CGraphElementColorFillProperty(Color.Purple, LORDELINLineStyleEnum.Solid , 1.0f, Color.Plum, Color.White, System.Drawing.Drawing2D.HatchStyle.Percent50),
									new CGraphElementColorFillProperty(Color.Navy, LORDELINLineStyleEnum.Solid , 1.0f, Color.Navy, Color.LightYellow, System.Drawing.Drawing2D.HatchStyle.LightVertical),
									new CGraphElementColorFillProperty(Color.Black, LORDELINLineStyleEnum.Solid , 1.0f, Color.DarkRed, Color.White, System.Drawing.Drawing2D.HatchStyle.ForwardDiagonal),
									new CGraphElementColorFillProperty(Color.Green, LORDELINLineStyleEnum.Solid , 1.0f, Color.Green, Color.White, System.Drawing.Drawing2D.HatchStyle.Percent25),
									new CGraphElementColorFillProperty(Color.DarkOliveGreen, LORDELINLineStyleEnum.Solid , 1.0f, Color.DarkOliveGreen, Color.White, System.Drawing.Drawing2D.HatchStyle.Percent50),
									new CGraphElementColorFillProperty(Color.Maroon, LORDELINLineStyleEnum.Solid , 1.0f, Color.White, Color.IndianRed, System.Drawing.Drawing2D.HatchStyle.LargeConfetti)

								}
                    );

                cachedProperties = new CGraphElementProperties(FuseDeviceName, LocalizedFuseName, defaultColorsTableEntry, FuseLabel.LayoutMode(), typeof(CFuse));
                cachedProperties.Initialize(false);

                // Create the Device Arrows labels
                CGraphElementProperties pElementLabel = CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties;
                pElementLabel.Initialize(false);
                pElementLabel.ElementName = "Fault Arrow - 3Phase";
                pElementLabel.ElementAlias = ResourceText.GetText("Fault_Arrow_Phase");
                cachedProperties.AddElementLabel(pElementLabel);

                CGraphElementProperties pGroundLabel = CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties;
                pGroundLabel.ApplyValues(true, LORDELINEnums.LORDELINFaultTypeEnum.SingleLineToGroundFault);
                pGroundLabel.ElementName = "Fault Arrow - LG";
                pGroundLabel.ElementAlias = ResourceText.GetText("Fault_Arrow_LG"); 
                cachedProperties.AddElementLabel(pGroundLabel);

                // The minimum labels are clones of the already configured phase and ground labels,
                // including the ground fault setting, so only the name and alias differ.
                pElementLabel = pElementLabel.Clone() as CGraphElementProperties;
                pElementLabel.ElementName = "Fault Arrow - 3Phase(Min)";
                pElementLabel.ElementAlias = ResourceText.GetText("Fault_Arrow_Phase_Min"); 
                cachedProperties.AddElementLabel(pElementLabel);

                pGroundLabel = pGroundLabel.Clone() as CGraphElementProperties;
                pGroundLabel.ElementName = "Fault Arrow - LG(Min)";
                pGroundLabel.ElementAlias = ResourceText.GetText("Fault_Arrow_LG_Min");
                cachedProperties.AddElementLabel(pGroundLabel);
            }
            return cachedProperties;
        }

        #endregion

        static internal SettingsTabSubtype CreateSettingsTab()
		{
            // The settings table is built from CFuse's own type.
            return new SettingsTabSubtype() { TabName="Fuse", ClassName="CFuse", DeviceSettingsTable = SettingsProperty.BuildFromType(typeof(CFuse))};
		} // End of method CreateSettingsTab()

		internal override Point GetSizeHandleLocation ( Point ptClick )
		{
			// With size handles enabled and at least two sizes, the clicked Y is interpolated onto
			// the minimum and maximum curves, and the handle sits at the midpoint of the two
			// points. A hidden or clipped curve is replaced by the other one's point, so the
			// handle falls on the visible curve.
			PointF Ret = PointF.Empty;
			if ( Enabled && ValidRange )
			{
				CurveElement2 minZone = MinimumTrip;
				CurveElement2 maxTCC = MaximumTrip;

				PointF ptMin = PointF.Empty;
				PointF ptMax = PointF.Empty;

				if ( minZone.IsElementVisible && !minZone.IsClipped )
					ptMin = new PointF ( CMathLib.LinearInterpolateY ( ( float ) ptClick.Y, minZone.GetCurrentUnit() ), ptClick.Y );
				if ( maxTCC.IsElementVisible && !maxTCC.IsClipped )
					ptMax = new PointF ( CMathLib.LinearInterpolateY ( ( float ) ptClick.Y, maxTCC.GetCurrentUnit() ), ptClick.Y );

				if ( ptMax.IsEmpty )
					ptMax = ptMin;
				if ( ptMin.IsEmpty )
					ptMin = ptMax;
				Ret = CMathLib.Average ( ptMin, ptMax );
			}//End of if enabled and everything

			return Point.Round ( Ret );
		} // End of method GetSizeHandleLocation()

		/// <summary>
		/// True only when the maximum (clearing) curve equals the minimum (melting) one: the library gives a single TCC.
		/// </summary>
		internal bool GetIfTccSelected ()
		{
			return MaximumXY != null && MinimumXY != null && CMathLib.FloatEqual ( MaximumXY,MinimumXY );
		} // End of method GetIfTccSelected ()

		internal override bool IsElementAdjustable
		{
			get
			{
				// Adjustable only if the base allows it and there are at least two sizes to switch
				// between.
				return base.IsElementAdjustable && null != m_AvailableSizes && 1 < m_AvailableSizes.Length;
			}
		} // End of property IsElementAdjustable

		[Editable]
		public string LibMaxkV
		{
			get
			{
				return m_MaxkV;
			}
			set
			{
				// Swaps the culture's currency group separator for its decimal separator: under
				// en-US, "0,6" becomes "0.6". The untouched text is kept as RawMaxkV for later
				// comparisons.
				System.Globalization.NumberFormatInfo Format = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
				m_MaxkV = value.Replace ( Format.CurrencyGroupSeparator, Format.CurrencyDecimalSeparator );
				m_RawMaxkV = value;
			}
		}

		[Editable]
		public string LibModified
		{
			get
			{
				return m_LibModified;
			}
			set
			{
				m_LibModified = value;
			}
		}

		internal override LabelElement Label
		{
			get
			{
				return m_Label;
			}
			set
			{
				// A null label is passed on to every fault arrow as well; a non-null label is set
				// only on this element.
				base.Label = value;
				if ( null == value )
				{
					for ( int n = 0; n < FaultArrows.Length; n++ )
					{
						FaultArrows [ n ].Label = value;
					}//End of foreach fault arrow
				}
			}
		} // End of Property Label

		[Editable]
		public string LibMaxV
		{
			get
			{
				return m_MaxV;
			}
		}

		public bool FaultArrow
		{
			set
			{
				// Write-only switch that enables or disables all four fault arrows together.
				for ( int n = 0; n < FaultArrows.Length; ++n )
				{
					FaultArrows [ n ].Enabled = value;
				}
			}
		} // End of FaultArrow property

		public float TotalFaultkA
		{
			set
			{
				// Writes one value into every asymmetric, symmetric and minimum total fault field.
				TotalAsym3PhasekAValue = value;
				TotalAsymLGkAValue = value;
				TotalSym3PhasekAValue = value;
				TotalSymLGkAValue = value;
				TotalSym3PhasekAMinValue = value;
				TotalSymLGkAMinValue = value;
			}
		} // End of TotalFaultkA Property
			
		public float UDBaseV
		{
			set
			{
				// The value is stored as given; a valid value is also converted to kV, so 480
				// becomes 0.48, and otherwise UDVoltageValue is left as it was.
				m_UDBaseV = value;
				if ( CMathLib.ValidLogFloat ( value ) )
					UDVoltageValue = value / 1000.0f;
			}
		} // End of use defined base voltage

		public float UDFaultkA
		{
			set
			{
				UDGroundkAValue = value;
				UDPhasekAValue = value;
			}
		} // End of use defined fault current

		public float MinFaultkA
		{
			get
			{
				float fValue = -1.0f;
				// Ground faults use the line-to-ground minimum and all other fault types use the
				// three-phase minimum, taken from the system values when SystemCalculated and from
				// the user-defined values otherwise.
				if ( FaultType != CoordinationFaultEnum.Ground )
				{
					if ( SystemCalculated )
					{
						fValue = TotalSym3PhasekAMin;
					}
					else
					{
						fValue = UDPhasekAMin;
					}
				}// End of if this is a phase bus
				else
				{
					if ( SystemCalculated )
					{
						fValue = TotalSymLGkAMin;
					}
					else
					{
						fValue = UDGroundkAMin;
					}
				}// End of if this is a ground bus
				return fValue;
			}
		} // End of MinFaultkA property

		[Editable]
		public string MaxV
		{
			get
			{
				return m_MaxV;
			}
			set
			{
				m_MaxV = value;
				m_RawMaxV = value;
				// The raw text is stored first. A comma is read as a decimal point and parsed with
				// XmlConvert: "600" gives MaxV "600" and kV "0.6". If parsing throws, MaxV keeps
				// the raw text and m_MaxkV is unchanged.
				try
				{
					float fValue = System.Xml.XmlConvert.ToSingle ( value.Replace ( ',', '.' ) );
					m_MaxV = fValue.ToString ();
					float fVLL = fValue / 1000;
					m_MaxkV = fVLL.ToString ();
				}
				catch
				{
				}
			}
		} // End of MaxV Property

		/// <summary>
		/// Scans every size for the smallest difference in continuous current, and an earlier size
		/// wins a tie. With sizes 10, 15 and 20, a value of 17 gives 15, and 17.5 also gives 15.
		/// With no sizes it returns Amps.
		/// </summary>
		public float NearestPickup ( float Value )
		{
			float fTemp1;
			float fNearest = float.MaxValue;
			float fResult = Amps;

			for ( int i = 0; i < m_AvailableSizes.Length; i++ )
			{
				fTemp1 = Math.Abs ( Value - m_AvailableSizes [ i ].GetContinuousAmpNumber() );
				if ( fTemp1 < fNearest )
				{
					fNearest = fTemp1;
					fResult = m_AvailableSizes [ i ].GetContinuousAmpNumber();
				}
			}
			return fResult;
		} // End of Function NearestPickup ( float Value )

		public float NextGreaterPickup()
		{
			// Reads the size one index above the current one; past the end of the array it returns
			// the current Amps.
			int nNext = m_nCurrentSize + 1;
			if ( CMathLib.ValidArrayIndex ( m_AvailableSizes, nNext ) )
			{
				return m_AvailableSizes[ nNext ].GetContinuousAmpNumber();
			}
			return Amps;
		}

		public float NextLowerPickup()
		{
			// Reads the size one index below the current one; below zero it returns the current
			// Amps.
			int nNext = m_nCurrentSize - 1;
			if ( CMathLib.ValidArrayIndex ( m_AvailableSizes, nNext ) )
			{
				return m_AvailableSizes[ nNext ].GetContinuousAmpNumber();
			}
			return Amps;
		}

		public string RawMaxV
		{
			get
			{
				return m_RawMaxV;
			}
			set
			{
				m_RawMaxV = value;
			}
		}

		public string RawMaxkV
		{
			get
			{
				return m_RawMaxkV;
			}
			set
			{
				m_RawMaxkV = value;
			}
		}

        public override bool Selected {
            get { return m_Selected; }
            set {
                // The arrows are updated before the base, so they follow the fuse's selection
                // state.
                for ( int i = 0; i < FaultArrows.Length; i++ )
                    FaultArrows[i].SetSelected(value);
                base.Selected = value;
            }
        }

		[Editable]
		public override string SizeID
		{
			get
			{
				return base.SizeID;
			}
			set
			{
				// Matching is exact and case-sensitive, and the first matching size is selected
				// through SizeSelected. With no match or no sizes loaded, the text is kept through
				// SizeString.
				if ( null != m_AvailableSizes )
				{
					for ( int i = 0; i < m_AvailableSizes.Length; ++i )
					{
						CurveElement3 Element = m_AvailableSizes [ i ];
						if ( Element.SizeID == value )
						{
							SizeSelected = i;
							return;
						}
					}
				}
				SizeString = value;
			}
		} // End of property SizeID

		[Editable]
		public string Speed
		{
			get
			{
				return m_Speed;
			}
			set
			{
				m_Speed = value;
			}
		}

		public int Standard
		{
			get
			{
				return (int) m_Standard;
			}
			set
			{
				// Integers not defined in StandardEnum are ignored, so the previous standard
				// remains.
				if ( Enum.IsDefined ( typeof ( StandardEnum ), value ) )
				{
					m_Standard = ( StandardEnum ) value;
				}
			}
		} // End of property Standard

		[Editable]
		public string Std
		{
			get
			{
				return m_Standard.ToString ();
			}
		} // End of property Std

		protected virtual string [] SizeUpdateStrings()
		{
			// AC picks the seven-name lists. Any other ACDC picks the six-name lists, the IEC or
			// ANSI one chosen by the standard.
			if ( FuseVoltageEnum.AC == m_ACDC )
			{
				if ( m_Standard == StandardEnum.IEC )
				{
					return c_UpdateStringAmpsMaxAcIec;
				}
				return c_UpdateStringAmpsMaxAcAnsi;
			}
			else if ( m_Standard == StandardEnum.IEC )
			{
				return c_UpdateStringAmpsRatedACIec;
			}
			return c_UpdateStringAmpsRatedACAnsi;
		}

		protected virtual object [] SizeUpdateValues()
		{
			// Must match SizeUpdateStrings value for value. Non-AC fuses send MaxV in the slot
			// where AC fuses send LibMaxkV.
			if ( FuseVoltageEnum.AC == m_ACDC )
			{
				if ( m_Standard == StandardEnum.IEC )
				{
					return new object [] { SizeID, LibHeaderData, LibMaxkV, ContinuousAmp, InterruptingkA, TRV, m_LibModified };
				}
				return new object [] { SizeID, LibHeaderData, LibMaxkV, ContinuousAmp, InterruptingkA, TestPF, m_LibModified };
			}
			return new object [] { SizeID, LibHeaderData, MaxV, ContinuousAmp, InterruptingkA, m_LibModified };
		}

		internal override int SizeSelected
		{
            set {
                // Size data is copied, events are raised and the owner is notified only when the
                // index changes and is within the array. The modified marker is cleared before
                // SizeUpdateValues is built, so the owner receives it empty. Setting Selected
                // again at the end reapplies the selection state to the fault arrows.
                bool changed = 
                    ( m_nCurrentSize != value );
                m_nCurrentSize = value;

                if ( changed &&
                     ( null != m_AvailableSizes ) &&
                     ( m_nCurrentSize < m_AvailableSizes.Length ) )
                {
                    CopyFromCloned (m_AvailableSizes [ m_nCurrentSize ]);

                    RaisePropertyValueChangedEvent("SizeID", SizeID);

                    if ( NotifyOK() )
                    {
                        // clear this flag as it always reverts to AC ID selection
                        m_LibModified = string.Empty;
                        NotifyOwnerPropertyValueChanged(SizeUpdateStrings(), SizeUpdateValues());
                    }
                }

                Selected = m_Selected;
            }
		} // End of property SizeSelected

		protected override void StartSelectSize ()
		{
			// Makes one preview per size, each a Clone sharing this size array with its own index
			// selected. The preview whose index equals the current one sees no change, so nothing
			// is copied or notified for it.
			if ( m_AvailableSizes != null && m_AvailableSizes.Length > 0 )
			{
				int nCount = m_AvailableSizes.Length;
				CFuse [] Sizes = new CFuse [ nCount ];
				for ( int nSize = 0; nSize < nCount; ++nSize )
				{
					Sizes [ nSize ] = ( CFuse ) Clone ();
					Sizes [ nSize ].SizeSelected = nSize;
				} // End of each available size

				SelectionSizes = Sizes;
				base.StartSelectSize ();
			} // End of if any sizes to select
		} // End of method StartSelectSize()

		internal override void UpdateLabelValues ( CGraphElement Element )
		{
			// The label takes its setting values from the given element only when it is a
			// CurveElement3 and the label is in standard calculation mode.
			if ( null != m_Label &&
				 Element is CurveElement3 &&
				 m_Label.IsStandardCalculationMode () )
			{
				m_Label.SetSettingOwner ( Element );
			}
		} // End of method UpdateLabelValues

		public void UpdateMaxkV ( string _MaxkV )
		{
			m_MaxkV = _MaxkV;
		} // End of method UpdateMaxkV ( string _MaxkV )

		public void UpdateMaxV ( string _MaxV )
		{
			m_MaxkV = _MaxV;
		} // End of method UpdateMaxV ( string _MaxV )

		internal override void UpdatePath (Size ptOffset, bool bDescend )
		{
			// Elements with DefaultDBID, such as Clone results, skip the size paths and the select
			// path. m_AvailableSizes must be non-null when descending for a real element.
			if ( bDescend && DBID != CGraphElement.DefaultDBID )
			{
				for ( int i = 0; i < m_AvailableSizes.Length; ++i )
				{
					m_AvailableSizes [ i ].UpdatePath ( ptOffset, bDescend );
				}
			}
			base.UpdatePath ( ptOffset , bDescend );
			
			if ( DBID != CGraphElement.DefaultDBID )
			{
				UpdateSelectPath ();
			}
		} // End of UpdatePath ( Size ptOffset )

		internal static void UpgradeProperties ( CGraphElementProperties Properties, ref bool bNeedFaultArrowLabelUpdate )
		{
			// Before 5.0301, legacy label defaults are applied to slots 0–3 and the method
			// returns, skipping color migration. Before 7.08014, the legacy colors of slots 0–3
			// are migrated instead. Both cases set the flag so the fault arrow labels get updated.
			if ( null == Properties )
			{
				return;
			}
			if ( 5.0301f > Properties.Version )
			{
				bNeedFaultArrowLabelUpdate = true;
				CGraphElementProperties pProperty = Properties.ElementLabel ( 0 );
				CFaultArrow.ApplyLegacyLabelDefaults ( pProperty );
				pProperty = Properties.ElementLabel ( 1 );
				CFaultArrow.ApplyLegacyLabelDefaults ( pProperty );
				pProperty = Properties.ElementLabel ( 2 );
				CFaultArrow.ApplyLegacyLabelDefaults ( pProperty );
				pProperty = Properties.ElementLabel ( 3 );
				CFaultArrow.ApplyLegacyLabelDefaults ( pProperty );
				return;
			}
			if ( 7.08014f > Properties.Version )
			{
				bNeedFaultArrowLabelUpdate = true;
				CGraphElementProperties ElementProp = Properties.ElementLabel ( 0 );
				CFaultArrow.MigrateLegacyColors ( ElementProp, ref bNeedFaultArrowLabelUpdate );
				ElementProp = Properties.ElementLabel ( 1 );
				CFaultArrow.MigrateLegacyColors ( ElementProp, ref bNeedFaultArrowLabelUpdate );
				ElementProp = Properties.ElementLabel ( 2 );
				CFaultArrow.MigrateLegacyColors ( ElementProp, ref bNeedFaultArrowLabelUpdate );
				ElementProp = Properties.ElementLabel ( 3 );
				CFaultArrow.MigrateLegacyColors ( ElementProp, ref bNeedFaultArrowLabelUpdate );
			}
		} // End of static method UpgradeProperties ( CGraphElementProperties Properties, ref bool bNeedFaultArrowLabelUpdate )

		internal override void UpdateSelectPath ()
		{
			// The select path is rebuilt from scratch out of the element's own path, then each
			// trip curve refreshes its own select path.
			m_SelectPath.Reset ();
			AddShapeToSelectPath ( m_Path );

			MinimumTripCurve.UpdateSelectPath ();
			MaximumTripCurve.UpdateSelectPath ();
		} // End of method UpdateSelectPath()

		internal override void UpdateSizeHandleLocations ( Size ptOffset )
		{
			ElementBlocker Blocker = this.Blocker;
			if ( null != Blocker )
			{
				return;
			}//End of if blocked
			// For each candidate fraction, every size's handle point is computed and exact
			// duplicates are counted as collisions. The first fraction with no collisions is set
			// on this element and the loop stops, so the sizes keep that fraction. Example: three
			// sizes where two share a point at 0.5 give one collision, and if 0.75 gives none,
			// 0.75 is used.
			if ( Enabled && IsElementVisible && ValidRange && null != DBID )
			{
				Hashtable OffsetUsage = new Hashtable ();
				int nOffsetIndexSelected = -1;
				int nCollisions = int.MaxValue;
				// try all offsets to find the best case
				for ( int nOffset = 0; nOffset < m_afOffsets.Length; ++nOffset )
				{
					// find at which sizes if any collision occur based on the offset being used
					int nCollisionsWithNewOffset = 0;
					OffsetUsage.Clear ();
					for ( int nSize = 0; nSize < m_AvailableSizes.Length; ++nSize )
					{
						CurveElement3 Element = m_AvailableSizes [ nSize ];
						if ( null != Element )
						{
							Element.RangeFraction = m_afOffsets [ nOffset ];
							PointF ptSize = ( PointF ) Element.CalculateSizeHandleLocation ();
							if ( OffsetUsage.Contains ( ptSize ) == true )
							{
								++nCollisionsWithNewOffset;
							}
							else
							{
								OffsetUsage.Add ( ptSize, 0 );
							}
						}
					} // End of each size

					if ( 0 == nCollisionsWithNewOffset )
					{
						RangeFraction = m_afOffsets [ nOffset ];
						nCollisions = 0;
						nOffsetIndexSelected = nOffset;
						break;
					}
					else
					{
						// The strict comparison keeps the earliest fraction among those with
						// equally few collisions.
						if ( nCollisions > nCollisionsWithNewOffset )
						{
							nCollisions = nCollisionsWithNewOffset;
							nOffsetIndexSelected = nOffset;
						}
					}
				}//End of checking each offset

				// if collisions remain, apply the offset with the fewest collisions to all of the sizes
				if ( 0 < nCollisions && CMathLib.ValidArrayIndex ( m_AvailableSizes, nOffsetIndexSelected ) )
				{
					for ( int nSize = 0; nSize < m_AvailableSizes.Length; ++nSize )
					{
						CurveElement3 Element = m_AvailableSizes [ nSize ];
						if ( null != Element )
						{
							Element.RangeFraction = m_afOffsets [ nOffsetIndexSelected ];
						}
					}
				}
			}//End of if element is visible and in range
			base.UpdateSizeHandleLocations ( ptOffset );
		} // End of method UpdateSizeHandleLocations ( Size ptOffset )

		internal override bool ValidRange
		{
			get
			{
				// Needs at least two sizes; GetSizeHandleLocation and UpdateSizeHandleLocations do
				// nothing without this.
				return null != m_AvailableSizes && 1 < m_AvailableSizes.Length;
			}
		} // End of property ValidRange
		#endregion Library Support
		#region IAutoStarPdCurve Members

		public CoordinationDeviceType PdType
		{
			get
			{
				return CoordinationDeviceType.Fuse;
			}
		} // End of property PdType

		#endregion

		#region IGraphElementHasMismatchkV Members

		public override string GetDefaultTabForMismatchedkVWarningMessage ()
		{
			return ResourceText.GetText("LordelinGr_Edit_tab_TCC_kA");
		} // End of method GetDefaultTabForMismatchedkVWarningMessage ()

		#endregion
		#region CGraphElement Overrides
		internal override string EditPath
		{
			get
			{
				// Fills the shared edit-tab format with the localized rating tab name.
				return string.Format ( CGraphElement.s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Rating"));
			}
		} // End of property EditPath
		#endregion
	}//End of class CFuse

}
