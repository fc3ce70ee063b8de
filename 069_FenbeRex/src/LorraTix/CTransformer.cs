/*
 * Models a transformer on a time-current graph as a group of child elements: four damage curves (a
 * main and an extra curve, each with an infrequent-fault twin), an inrush curve, a full-load-amps
 * marker and an RX element. Setters such as FullLoadAmps, ZBaseFLA, FaultFrequency, CurveShift,
 * PlotDamage and Enabled push their values or enabled state down to those children, so the
 * children never hold values the parent did not forward. Saved properties are brought forward by
 * version checks in ApplyPropertyChanges and UpgradeProperties. These checks install each child's
 * properties in a fixed slot order that GetTripElements also uses: FLA 0, inrush 1, extra 2, main
 * 3, main infrequent 4, extra infrequent 5, RX 6. Subclasses supply the ratings (kV, kVA,
 * impedance), the fault and protection sides and the curve-shift rule through the abstract
 * members.
 */
using RenvaRex;
using System;
using System.Collections;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using BrivoLor;

using FenbeRex;

namespace LorraTix
{
	public abstract partial class CTransformer : ElementBase, IAutoStarDamageCurve, ExemptElement
	{
		#region Variables, Constuctors, and Copy Function

		#region Variables

		 /// <summary>
		 /// Names of the per-winding connection-string properties in primary, secondary, tertiary
		 /// order; the first two match the PrimConnectionString and SecConnectionString properties
		 /// below.
		 /// </summary>
		 public static readonly string[] s_ConnectorStrings = new string[]{"PrimConnectionString", "SecConnectionString", "TerConnectionString"};
		/// <summary>
		/// Localized side names indexed by casting a TransformerDamageSide to int, so the array
		/// order must follow that enum. ProtectionSideString checks the index range;
		/// DamageSideString and FaultSideString index directly.
		/// </summary>
		private static readonly string[] s_szDamageSides = new string[]{ResourceText.GetText("LordelinGr_Primary"), ResourceText.GetText("LordelinGr_Secondary"), ResourceText.GetText("LordelinGr_Tertiary")};
		/// <summary>
		/// Keys into m_Properties.m_ExtraProps; ShowOverloadKey is read by
		/// AnyChildPresentAndEnabled and written by SetShowOverload and ApplyPropertyChanges.
		/// </summary>
		internal static readonly String ShowOverloadKey       = "ShowOverload"        ;
		internal static readonly String DamageSide2WKey       = "2WDamageSide"        ;
		internal static readonly String DamageSide3WKey       = "3WDamageSide"        ;
		internal static readonly String ProtectionSideKey     = "ProtectionSide"      ;
		internal static readonly String FaultSideKey          = "FaultSide"           ;
		/// <summary>
		/// Wye labels indexed by (int) of a TransformerGroundingEnum in PrimConnectionString and
		/// SecConnectionString, so the order here must follow that enum.
		/// </summary>
		protected static readonly String[] s_WyeConnectionStrings = new String[]{	ResourceText.GetText("Wye_Open"),
																						ResourceText.GetText("Wye_Solid_Grd"),
																						ResourceText.GetText("Wye_Resistor_Grd") ,
																						ResourceText.GetText("Wye_Reactor_Grd"),
																						ResourceText.GetText(""),
																						ResourceText.GetText(""),};
		internal static readonly PointF[] ReferenceCurvePoints = new PointF[]{new PointF(1.00f, 1.51f), new PointF(1.50f, 1.64f), new PointF(2.00f, 1.76f),
																	  new PointF(3.00f, 1.95f), new PointF(4.00f, 2.09f), new PointF(5.00f, 2.19f),
																	  new PointF(6.00f, 2.27f), new PointF(8.00f, 2.38f), new PointF(10.0f, 2.46f),
																	  new PointF(14.0f, 2.55f)};
		protected float m_PrimarykA = -1;
		protected float m_PrimkV = -1;
		protected float m_PrimkVA = -1;
		protected float m_SecondarykA = -1;
		protected float m_SeckV = -1;
		protected float m_SeckVA = -1;
		protected float m_UDPrimarykA = -1;
		protected float m_UDSecondarykA = -1;
		protected float m_ZBasekVA = -1;

		protected StandardEnum m_Standard;
		protected TransformerCategoryEnum m_Category;
		protected TransformerTypeEnum m_Type;
		protected TransformerFaultFrequencyEnum m_FaultFrequency;
		/// <summary>
		/// Multiplier applied to a full-load current to get inrush current; with the default 5.9
		/// and a ZBaseFLA of 100, InrushCurrent is 590.
		/// </summary>
		protected float m_InrushMultiplier = 5.9f;
		protected float m_FullLoadAmps = -1.0f;
		/// <summary>
		/// UpdateCategory treats 1 as single-phase and 0 as three-phase, and Zmin divides kVA by 3
		/// only when this is 0.
		/// </summary>
		protected int m_nPhase;	    //0, 1
		protected bool m_CurveShift;
		protected bool m_MVAButton;
		protected float m_InrushDuration;
		protected float m_InrushTimeConstant;
		protected TransformerInrushType m_InrushCurveType = TransformerInrushType.Undefined;
		protected TransformerConnectionEnum m_PrimConnectionType = TransformerConnectionEnum.Undefined;
		protected TransformerGroundingEnum m_PrimGroundingType = TransformerGroundingEnum.Undefined  ;
		protected TransformerConnectionEnum m_SecConnectionType = TransformerConnectionEnum.Undefined;
		protected TransformerGroundingEnum m_SecGroundingType = TransformerGroundingEnum.Undefined  ;
		protected CoordinationFaultEnum m_FaultType = CoordinationFaultEnum.Undefined;

		protected bool  m_PlotDamage;

		/// <summary>
		/// The main and extra curves cover frequent faults or a single frequency; the two
		/// infrequent curves are recalculated only when FaultFrequency is Both.
		/// </summary>
		protected CTransformerDamageCurve m_MainCurve;
		protected CTransformerDamageCurve m_ExtraCurve;
		protected CTransformerDamageCurve m_MainCurveInfrequent;
		protected CTransformerDamageCurve m_ExtraCurveInfrequent;
		/// <summary>
		/// ConvertIndex iterates this array, so it must be assigned before properties older than
		/// its version threshold are converted.
		/// </summary>
		protected CTransformerDamageCurve[]m_DamageCurves = null;

		/// <summary>
		/// Child elements that receive forwarded values from the FullLoadAmps, ZBaseFLA, inrush and
		/// SetDataFromResults members below.
		/// </summary>
		protected InrushCurveElement        m_InrushElement;
		protected FlaMarkerElement          m_FLAElement;
		protected CRXTransformer            m_RXELement;

		/// <summary>
		/// Base current behind InrushCurrent and the starting point of MinimumXValue.
		/// </summary>
		protected float				m_ZBaseFLA = UnknownValue;
		/// <summary>
		/// Per-side kV values; SyncAutoStarReference picks one of them by FaultSide, and
		/// GetAutoStarkV picks by the side passed in.
		/// </summary>
		private float				m_fAutoStarPrimkV = UnknownValue;		
		private float				m_fAutoStarSeckV = UnknownValue;		
		private float				m_fAutoStarTerkV = UnknownValue;		

		/// <summary>
		/// Selects which side the FLA and NominalkV getters report; it can only be written, through
		/// AutoStarMessageSide.
		/// </summary>
		private TransformerDamageSide m_AutoStarMessageSide;

		/// <summary>
		/// Per-side full-load currents; each is multiplied by m_InrushMultiplier in the matching
		/// Prim, Sec or Ter inrush-current getter.
		/// </summary>
		private float m_fPrimFLA;
		private float m_fPrimMaxFLA;
		private float m_fSecFLA;
		private float m_fTerFLA;
		

		/// <summary>
		/// Any nonzero value makes Supervised return true.
		/// </summary>
		protected int m_Supervised;
		
		/// <summary>
		/// Shared by AnsiMaxMVA, MaxkVA and PrimMaxkVA, so setting any one of them changes what all
		/// three return.
		/// </summary>
		protected float m_MaxkVA		= -1.0f;
		private float m_MaxSecondaryMVA = -1.0f;
		private float m_MaxTertiaryMVA  = -1.0f;
		
		protected float m_MaxFLA 		= -1.0f;
		protected float m_SecMaxFLA 	= -1.0f;		
		protected float m_TerMaxFLA 	= -1.0f;		

		#endregion
		
		#region Constuctors and Copy Function
		/// <summary>
		/// Creates an empty select path, records the concrete subclass as the element type, and
		/// takes pen and brush from the properties. The child curves are not created here, yet
		/// CopyFrom, ApplyPropertyChanges and most setters dereference them, so they must exist
		/// before those run.
		/// </summary>
		public CTransformer(CGraphElementProperties Properties) : base( Properties )
		{
			m_SelectPath = new GraphicsPath();
			m_Properties.m_ElementType = GetType();
			LinePen = Properties.LinePen;
			FillBrush = Properties.FillBrush;
		}

		/// <summary>
		/// Copies the base state first and then every scalar setting. The child curves and markers
		/// receive Other's state into this element's existing children instead of being replaced,
		/// so each element keeps its own child objects.
		/// </summary>
		internal void CopyFrom(CTransformer Other)
		{
			base.CopyFrom(Other);
			m_PrimarykA                   = Other.m_PrimarykA                   ;

			m_PrimkV                      = Other.m_PrimkV                      ;
			m_PrimkVA                     = Other.m_PrimkVA                     ;
			m_SeckV                       = Other.m_SeckV                       ;
			m_SeckVA                      = Other.m_SeckVA                      ;
			m_SecondarykA                 = Other.m_SecondarykA                 ;
			m_UDPrimarykA                 = Other.m_UDPrimarykA                 ;
			m_UDSecondarykA               = Other.m_UDSecondarykA               ;
			m_Standard                    = Other.m_Standard                    ;
			m_Category                    = Other.m_Category                    ;
			m_Type                        = Other.m_Type                        ;
			m_FaultFrequency              = Other.m_FaultFrequency              ;
			m_InrushMultiplier            = Other.m_InrushMultiplier            ;
			m_FullLoadAmps                = Other.m_FullLoadAmps                ;
			m_nPhase                      = Other.m_nPhase                      ;
			m_CurveShift                  = Other.m_CurveShift                  ;
			m_MVAButton                   = Other.m_MVAButton                   ;
			m_InrushDuration              = Other.m_InrushDuration              ;
			m_InrushTimeConstant          = Other.m_InrushTimeConstant          ;
			m_InrushCurveType             = Other.m_InrushCurveType             ;
			m_PrimConnectionType          = Other.m_PrimConnectionType          ;
			m_PrimGroundingType           = Other.m_PrimGroundingType           ;
			m_SecConnectionType           = Other.m_SecConnectionType           ;
			m_SecGroundingType            = Other.m_SecGroundingType            ;
			m_FaultType                   = Other.m_FaultType                   ;
			m_MainCurve.CopyState(Other.m_MainCurve);
			m_ExtraCurve.CopyState(Other.m_ExtraCurve);
			m_MainCurveInfrequent.CopyState(Other.m_MainCurveInfrequent);
			m_ExtraCurveInfrequent.CopyState(Other.m_ExtraCurveInfrequent);
			m_InrushElement.CopyFrom(Other.m_InrushElement);
			m_FLAElement.CopyFrom(Other.m_FLAElement);
			// The drag delegates and the selected element are shared by reference with Other, not
			// cloned.
			elementValueGetter            = Other.elementValueGetter            ;
			elementValueSetter            = Other.elementValueSetter            ;
			selectedElement               = Other.selectedElement               ;
			m_ZBasekVA					  = Other.m_ZBasekVA					;
			m_AutoStarMessageSide = Other.m_AutoStarMessageSide;
			m_PlotDamage                  = Other.m_PlotDamage					;
			m_ZBaseFLA					  = Other.m_ZBaseFLA					;
			m_fPrimFLA                    = Other.m_fPrimFLA                    ;
			m_fSecFLA                     = Other.m_fSecFLA                     ;
			m_fAutoStarPrimkV			  = Other.m_fAutoStarPrimkV				;
			m_fAutoStarSeckV			  = Other.m_fAutoStarSeckV				;
			m_fAutoStarTerkV			  = Other.m_fAutoStarTerkV				;

			// A copy never starts out in size-selection mode, even when Other was selecting.
			m_SelectingSize                 = false;
		}

        /// <summary>
        /// These accessors return the child elements themselves, so callers change this
        /// transformer's own children.
        /// </summary>
        public CGraphElement GetMainDamageCurve()
        {
            return m_MainCurve;
        }

        public CGraphElement GetFLACurve()
        {
            return m_FLAElement;
        }

        public CGraphElement GetInrushCurve()
        {
            return m_InrushElement;
        }

		/// <summary>
		/// A transformer source gets the full CopyFrom; any other element type only gets the base
		/// copy.
		/// </summary>
		internal override void Copy(CGraphElement Other)
		{
			if( Other is CTransformer)
				CopyFrom((CTransformer) Other );
			else
				base.Copy (Other);
		}
		#endregion

		#endregion

		#region Other Member Functions

		/// <summary>
		/// Only the inrush type is carried over after an edit; the InrushType setter validates it
		/// and passes it to the inrush element.
		/// </summary>
		internal override void CopyAfterEdit(CGraphElement Other)
		{
			CTransformer Xfmr = Other as CTransformer;
			if( Xfmr != null )
			{
				InrushType = Xfmr.InrushType;
			}
		}

		public override void Accept(IElementVisitor V)
		{
			V.VisitTransformer(this);
		}

		public string ANSIString { get { return "ANSI"; } }

		#region ApplyOLElementData

		/// <summary>
		/// Blocker is cleared while the points are recalculated and restored afterward. Any
		/// exception from CalculateDataPoints is caught, so the method returns true whether or not
		/// the recalculation finished, and the restore happens in both cases.
		/// </summary>
		internal override bool ApplyOLElementData(IOneLineHost StarOwner)
		{
			ElementBlocker callback = Blocker;
			Blocker = null;
			try
			{
				CalculateDataPoints(StdOffset, true );
			}
			catch
			{
			}
			Blocker = callback;
			return true;
		}

		#endregion

		#endregion

		#region Properties


		#region Converting Upgraded Files

		//Full Load Amperes, Inrush Curve, Main Damage Curve, Extra Thermal Damage Curve
		internal override void ApplyProperties(CGraphElementProperties Props)
		{
			// Properties older than this threshold are forced to be adjustable and to show the
			// phase label before the base class applies them.
			if( Props.m_Version < 7.08013f ) //the update to Version 7.08 inverted these properties in tccview.xml
			{
				Props.m_UserAdjustable = true;
				Props.m_ExtraProps["ShowPhaseLabel"] = true;
			}
			base.ApplyProperties (Props);
		}


		/// <summary>
		/// Returns false only when the ShowOverload key exists and holds false; missing properties,
		/// a missing table or a missing key all count as true.
		/// </summary>
		internal bool AnyChildPresentAndEnabled() { return m_Properties==null || m_Properties.m_ExtraProps==null || !m_Properties.m_ExtraProps.ContainsKey(ShowOverloadKey) || (bool)m_Properties.m_ExtraProps[ShowOverloadKey]; }
		/// <summary>
		/// Does nothing when the properties or their extra-properties table are null, so the flag
		/// is not stored in that case.
		/// </summary>
		internal void SetShowOverload(bool b) 
		{ 
			if( m_Properties!=null && m_Properties.m_ExtraProps!=null )
				m_Properties.m_ExtraProps[ShowOverloadKey]=b; 
		}
		/// <summary>
		/// The version is first overwritten with the library's version for this type, so every
		/// check below compares against that value and not against what the properties carried
		/// before. The steps run in ascending threshold order, each adding the child slots that the
		/// next one builds on.
		/// </summary>
		internal override void ApplyPropertyChanges()
		{
			m_Properties.m_Version = LibObjVersionMap.Get(GetType());
			// The default is set only when the key is absent, so an explicit false stays false.
			if( 0.7f >= m_Properties.m_Version )
			{
				if( !m_Properties.m_ExtraProps.ContainsKey(ShowOverloadKey) )
					m_Properties.m_ExtraProps[ShowOverloadKey] = true;
			}
			if( m_Properties.m_LabelProperties!=null && 6.01002f > m_Properties.m_LabelProperties.m_Version )
				m_Properties.m_LabelProperties.Replace("DamageSideString", "FaultSideString");
			// Seeds the four original children's properties from the parent and installs them in
			// slots 0 to 3 (FLA, inrush, extra, main). The extra curve starts with its label,
			// label selection and adjustment turned off.
			if( 7.08002f > m_Properties.m_Version )
			{
				m_Properties.m_UserAdjustable = true;
				m_Properties.m_LabelProperties.SetFormatText(LabelElement.NoStrings);
				m_FLAElement.Properties.Copy(m_Properties);
				m_FLAElement.Properties.m_LabelProperties.InitDisplay();
				m_InrushElement.Properties.Copy(m_Properties);
				m_InrushElement.Properties.m_LabelProperties.InitDisplay();
				m_MainCurve.Properties.Copy(m_Properties);
				m_ExtraCurve.Properties.Copy(m_Properties);
				m_ExtraCurve.Properties.m_LabelProperties.Enabled=false;
				m_ExtraCurve.Properties.LabelSelected=false;
				m_ExtraCurve.Properties.Adjustable=false;
				m_Properties.SetPropertyAt(m_FLAElement.Properties, 0);
				m_Properties.SetPropertyAt(m_InrushElement.Properties, 1);
				m_Properties.SetPropertyAt(m_ExtraCurve.Properties, 2);
				m_Properties.SetPropertyAt(m_MainCurve.Properties, 3);
			} 
			// Adds the two infrequent curves as slots 4 and 5, with their labels, selection and
			// adjustment off, as for the extra curve.
			if( 12.5003f > m_Properties.m_Version )
			{
				m_MainCurveInfrequent.Properties.Copy(m_Properties);
				m_MainCurveInfrequent.Properties.m_LabelProperties.Enabled=false;
				m_MainCurveInfrequent.Properties.LabelSelected=false;
				m_MainCurveInfrequent.Properties.Adjustable=false;
				m_Properties.SetPropertyAt(m_MainCurveInfrequent.Properties, 4);
				m_ExtraCurveInfrequent.Properties.Copy(m_Properties);
				m_ExtraCurveInfrequent.Properties.m_LabelProperties.Enabled=false;
				m_ExtraCurveInfrequent.Properties.LabelSelected=false;
				m_ExtraCurveInfrequent.Properties.Adjustable=false;
				m_Properties.SetPropertyAt(m_ExtraCurveInfrequent.Properties, 5);
			}
			// Adds the RX element's properties as slot 6.
			if( 12.5006f > m_Properties.m_Version )
			{
				m_RXELement.Properties.Copy(m_Properties);
				m_Properties.SetPropertyAt(m_RXELement.Properties, 6);
			}
		    // Each child applies its own changes before UpdateExtraCurve. UpdateExtraCurve copies
		    // the main curve's properties into the extra and infrequent curves, so it has to see
		    // the main curve's updated state.
		    m_MainCurve.ApplyPropertyChanges();
		    m_ExtraCurve.ApplyPropertyChanges();
            m_MainCurveInfrequent.ApplyPropertyChanges();
            m_ExtraCurveInfrequent.ApplyPropertyChanges();
            m_InrushElement.ApplyPropertyChanges();
            m_FLAElement.ApplyPropertyChanges();
			m_RXELement.ApplyPropertyChanges();
			UpdateExtraCurve();

			// Slot 2 holds the extra curve's properties, as laid out above.
			if( m_Properties.m_Version < 7.08013f) //the update to Version 7.08 inverted 
			{					
				CGraphElementProperties irProperties = m_Properties.GetChildProperties(2); // extra library curve
				if( irProperties != null )
					irProperties.m_BailTitleChange = true;
			}
			base.ApplyPropertyChanges();
		}

		/// <summary>
		/// Works on a properties object alone, with no element instance. bNeedRebuild is only ever
		/// set to true or ORed, never cleared, so a true passed in by the caller stays true.
		/// </summary>
		internal static void UpgradeProperties( CGraphElementProperties pProps, ref bool bNeedRebuild )
		{
			if( null != pProps )
			{
				// Older properties that have a line pen get a hidden fill area, a solid fill in
				// the pen's color, and the pen as their area brush.
				if( 5.03028f > pProps.m_Version && null != pProps.LinePen )
				{
                    pProps.HideFillArea = true;
					pProps.FillBrush = new SolidBrush(pProps.LinePen.Color);
					pProps.AreaBrush = pProps.LinePen;
				}
				if( null != pProps.m_LabelProperties && 6.01002f > pProps.m_LabelProperties.m_Version )
					bNeedRebuild |= pProps.m_LabelProperties.Replace("DamageSideString", "FaultSideString");
				if( 7.08005f > pProps.m_Version )
				{
					// Child 1 is the inrush curve and child 0 is the FLA marker, matching the slot
					// layout used in ApplyPropertyChanges.
					pProps.GetChildProperties(1).m_LabelProperties.SetFormatText(LabelFormats.XmfrInrush);
					pProps.GetChildProperties(0).m_LabelProperties.SetFormatText(LabelFormats.XmfrFLA);
					bNeedRebuild = true;
				}
				if( pProps.m_Version < 7.08013f ) //the update to Version 7.08 inverted 
				{					
					bNeedRebuild = true;
					pProps.m_ExtraProps["ShowPhaseLabel"] = true;
					CGraphElementProperties irProperties = pProps.GetChildProperties(2); // extra library curve
					irProperties.m_BailTitleChange = true;
				}
				// Unlike the checks above, this one applies to versions above its threshold; it
				// turns off continuous scaling and asks for a rebuild.
				if( 12.5025f < pProps.m_Version )
				{
					bNeedRebuild = true;
					pProps.ApplyContinuousScaling = false;
				}
			}
		}

		/// <summary>
		/// Returns false only when the base fails. Each attribute is applied through its setter and
		/// only if ProcessXMLAttribute finds it. CurveShift is set before FaultFrequency because
		/// the FaultFrequency setter reads CurveShift to decide which extra curves to configure.
		/// </summary>
		internal override bool ApplyRequiredAttributes(Hashtable Attrs, out bool bNeedLibData)
		{
			if( ! base.ApplyRequiredAttributes(Attrs, out bNeedLibData) )
				return false;
			int i = -1;
			if( ProcessXMLAttribute("PrimGroundingType",Attrs,ref i) )
				PrimGroundingType = (TransformerGroundingEnum) i;
			bool b = false;
			if( ProcessXMLAttribute("CurveShift",Attrs,ref b) )
				CurveShift = b;
			int j = -1;
			if( ProcessXMLAttribute("FaultFrequency",Attrs,ref j) )
				FaultFrequency = (TransformerFaultFrequencyEnum) j;
			return true;
		}

		#endregion


		/// <summary>
		/// The axis range must cover the base current, the damage curves and the inrush point. For
		/// example, ZBaseFLA 100 with multiplier 5.9 puts 100 into the minimum and 590 into the
		/// maximum below.
		/// </summary>
		internal override float AutoScaleMinimumXValue
		{
			get
			{
				return Math.Min( ZBaseFLA, Math.Min(MinimumXValue, InrushCurrent) );
			}
		}

		internal override float AutoScaleMaximumXValue
		{
			get
			{
				return Math.Max( ZBaseFLA, Math.Max(MaximumXValue, InrushCurrent) );
			}
		}

		internal override AutoShiftUsageKind AutoShiftUsage
		{
			get { return AutoShiftUsageKind.Power; }
		}

		[Editable]
		public override float BasekV
		{
			get
			{
				return kV;
			}
			set{}
		}

		/// <summary>
		/// Category and curve shift are refreshed before the curves are recalculated, so the curves
		/// use current values. The infrequent curves are recalculated only when FaultFrequency is
		/// Both. UpdatePath runs last and rebuilds the select path that HitTest uses.
		/// </summary>
		internal override void CalculateDataPoints( Size ptOffset, bool bUpdateChainLimits )
		{
			UpdateCategory();
			UpdateCurveShift();
			m_MainCurve.CalculateDataPoints(ptOffset,bUpdateChainLimits);
			m_ExtraCurve.CalculateDataPoints(ptOffset,bUpdateChainLimits);
			if( FaultFrequency == TransformerFaultFrequencyEnum.Both )
			{
				m_MainCurveInfrequent.CalculateDataPoints(ptOffset,bUpdateChainLimits);
				m_ExtraCurveInfrequent.CalculateDataPoints(ptOffset,bUpdateChainLimits);
			}
			m_InrushElement.CalculateDataPoints(ptOffset,bUpdateChainLimits);
			m_FLAElement.CalculateDataPoints(ptOffset,bUpdateChainLimits);
			UpdatePath(ptOffset, true);
		}

		[Editable]
		public TransformerCategoryEnum			Category				
		{
			get {return m_Category; }	
			set { m_Category = value; }
		}

		/// <summary>
		/// For properties older than the threshold, maps an old base index to the current index of
		/// the first present and enabled damage curve whose base index matches. It returns false
		/// and leaves Index unchanged when nothing matches or the properties are newer.
		/// </summary>
		public override bool ConvertIndex(CGraphElementProperties Props, ref String Index)
		{
			if( 12.5021f > Props.m_Version )
			{
				foreach( CTransformerDamageCurve dmgCurve in m_DamageCurves )
				{
					if( PresentAndEnabled(dmgCurve) && Index == dmgCurve.GetBaseIndex() )
					{
						Index = dmgCurve.GetIndex();
						return true;
					}
				}
			}
			return false;
		}

		public bool			CurveShift				
		{													
			get {return m_CurveShift; }	
			set 
			{
				// Changing the shift re-derives the extra curves at once. The FaultFrequency
				// setter's choices that depend on CurveShift are not rerun here.
				m_CurveShift = value;
				UpdateExtraCurve();
			}
		}


		/// <summary>
		/// Returns the same text as FaultSideString.
		/// </summary>
		[PropertyFlag]
		public string				DamageSideString			{ get { return s_szDamageSides[(int)FaultSide]; } }
		internal override string EditPath { get { return string.Format( s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Protection" ) ); } }

		/// <summary>
		/// With Both, the main curve takes the frequent role, the main infrequent curve is switched
		/// on as infrequent, and the extra infrequent curve either turns on (when curve shift is
		/// set) or mirrors the extra curve's enabled and available flags. Any other value goes to
		/// the main curve and turns its infrequent twin off. The extra pair changes only when
		/// CurveShift is set; otherwise they keep their previous state.
		/// </summary>
		public TransformerFaultFrequencyEnum		FaultFrequency   
		{ 
			get {return m_FaultFrequency; }	
			set 
			{ 
				m_FaultFrequency = value;
				if( TransformerFaultFrequencyEnum.Both == value )
				{
					m_MainCurve.FaultFrequency = TransformerFaultFrequencyEnum.Frequent;
					m_MainCurveInfrequent.Enabled = true;
					m_MainCurveInfrequent.Available = true;
					m_MainCurveInfrequent.FaultFrequency = TransformerFaultFrequencyEnum.Infrequent;
					m_ExtraCurve.FaultFrequency = TransformerFaultFrequencyEnum.Frequent;
					if( CurveShift )
					{
						m_ExtraCurveInfrequent.Enabled = true;
						m_ExtraCurveInfrequent.Available = true;
						m_ExtraCurveInfrequent.FaultFrequency = TransformerFaultFrequencyEnum.Infrequent;
					}
					else
					{
						m_ExtraCurveInfrequent.Enabled = m_ExtraCurve.Enabled;
						m_ExtraCurveInfrequent.Available = m_ExtraCurve.Available;
					}
				}
				else
				{
					m_MainCurve.FaultFrequency = value;
					m_MainCurveInfrequent.Available = false;
					m_MainCurveInfrequent.Enabled = false;
					if( CurveShift )
					{
						m_ExtraCurve.FaultFrequency = value;
						m_ExtraCurveInfrequent.Available = false;
						m_ExtraCurveInfrequent.Enabled = false;
					}
				}
			}
		}

		[Editable]
		public string				FaultSideString				{ get { return s_szDamageSides[(int)FaultSide]; } }
		
		internal abstract void GetGrounding(TransformerDamageSide ConnectionType,out TransformerConnectionEnum Grounding, out TransformerGroundingEnum GndType, out TransformerConnectionEnum OtherGrounding, out TransformerGroundingEnum OtherGndType);

		public abstract TransformerDamageSide FaultSide { get; set; }

		internal override CoordinationFaultEnum FaultType { get { return m_FaultType; } set { m_FaultType = value; } }

		/// <summary>
		/// Forwarded to the inrush and FLA children so their markers follow the transformer's
		/// full-load current.
		/// </summary>
		[Editable]
		public float FullLoadAmps			
		{ 
			get {return m_FullLoadAmps; }	
			set 
			{ 
				m_FullLoadAmps      = value;
				m_InrushElement.FullLoadAmps = value;
				m_FLAElement.FullLoadAmps = value;
			}
		}

		/// <summary>
		/// Forwarded to the inrush and FLA children; this value is also the base of InrushCurrent
		/// and MinimumXValue.
		/// </summary>
		[Editable]
		public float ZBaseFLA
		{
			get { return m_ZBaseFLA; }
			set
			{
				m_ZBaseFLA	= value;
				m_InrushElement.ZBaseFLA = value;
				m_FLAElement.ZBaseFLA = value;
			}
		}
        
		/// <summary>
		/// Picks the per-side FLA by m_AutoStarMessageSide; a side other than the three listed
		/// yields UnknownValue.
		/// </summary>
		public float FLA
        {
            get
            {
				float fFLA = UnknownValue;

				switch (m_AutoStarMessageSide)
				{
					case TransformerDamageSide.Primary  : fFLA = PrimaryFLA; break;
					case TransformerDamageSide.Secondary: fFLA = SecondaryFLA; break;
					case TransformerDamageSide.Tertiary : fFLA = TertiaryFLA; break;
				}

				return fFLA;
            }
        }

		public TransformerDamageSide AutoStarMessageSide 
        { 
            set
            {
                m_AutoStarMessageSide = value; 
            }
        }
		public float AutoStarPrimkV			
		{ 
			get	{ return m_fAutoStarPrimkV; }	
			set	{ m_fAutoStarPrimkV = value;}
		}

		public float AutoStarSeckV			
		{ 
			get	{ return m_fAutoStarSeckV; }	
			set	{ m_fAutoStarSeckV = value;}
		}
		
		public float AutoStarTerkV			
		{ 
			get	{ return m_fAutoStarTerkV; }	
			set	{ m_fAutoStarTerkV = value;}
		}
		/// <summary>
		/// Returns the reference kV that SyncAutoStarReference copies from the AutoStar value for
		/// the fault side.
		/// </summary>
		public override float AutoStarMessagekV
		{
			get { return ThroughFaultReferencekV; }
		}

		/// <summary>
		/// A side outside primary, secondary and tertiary returns UnknownValue.
		/// </summary>
		public float GetAutoStarkV( TransformerDamageSide DamageSide )
		{
			float fkV = UnknownValue;

			switch( DamageSide )
			{
				case TransformerDamageSide.Primary  : fkV = AutoStarPrimkV; break;
				case TransformerDamageSide.Secondary: fkV = AutoStarSeckV; break;
				case TransformerDamageSide.Tertiary : fkV = AutoStarTerkV; break;
			}
			return fkV;
		}
        
		public float NominalkV
		{
			get
			{
				float ckV = GetNominalkV( m_AutoStarMessageSide );
				return ckV;
			}
		}

		/// <summary>
		/// Tertiary goes through TerkV, which returns UnknownValue in this class unless a subclass
		/// overrides it.
		/// </summary>
		public float GetNominalkV( TransformerDamageSide DamageSide )
		{
			float fkV = UnknownValue;

			switch( DamageSide )
			{
				case TransformerDamageSide.Primary  : fkV = PrimkV; break;
				case TransformerDamageSide.Secondary: fkV = SeckV; break;
				case TransformerDamageSide.Tertiary : fkV = TerkV; break;
			}
			return fkV;
		}


		[PropertyFlag]
		public float PrimaryFLA
		{
			get			{ return m_fPrimFLA; }
			set		{ m_fPrimFLA = value; }
		}

        [PropertyFlag]
		public float PrimMaxFLA
		{
			get			{ return m_fPrimMaxFLA; }
			set		{ m_fPrimMaxFLA = value; }
		}
		
		[PropertyFlag]
		public float SecondaryFLA
		{
			get			{ return m_fSecFLA; }
			set		{ m_fSecFLA = value; }
		}
		
		[PropertyFlag]
		public float TertiaryFLA
		{
			get			{ return m_fTerFLA; }
			set		{ m_fTerFLA = value; }
		}
		
		/// <summary>
		/// In this class the base FLA is FullLoadAmps, the maximum is MaxFLA, and both derated
		/// values are fixed at 1; subclasses may override them.
		/// </summary>
		[PropertyFlag]
		public virtual float BaseFLA
		{
			get { return FullLoadAmps; }
		}
		
		[PropertyFlag]
		public virtual float MaximumFLA
		{
			get { return MaxFLA; }
		}

		[PropertyFlag]
		public virtual float BaseDeratedFLA
		{
			get { return 1; }
		}

		[PropertyFlag]
		public virtual float MaximumDeratedFLA
		{
			get { return 1; }
		}



		/// <summary>
		/// MainDamageCurve and OverloadCurve return the line and curve parts inside the main damage
		/// curve, while ExtraDamageCurve returns the whole extra curve element.
		/// </summary>
		public CGraphElement MainDamageCurve { get { return m_MainCurve.m_Lines; } }
		public CGraphElement OverloadCurve { get { return m_MainCurve.m_Curve; } }
		public CGraphElement ExtraDamageCurve { get { return m_ExtraCurve; } }

		internal abstract void SetConnection(TransformerDamageSide ConnectionType);

		/// <summary>
		/// In this class no scale factor is known for any side pair; subclasses may override this.
		/// </summary>
		internal virtual float GetScaleFactor(TransformerDamageSide FaultSide, TransformerDamageSide ProtectionSide)
		{
			return UnknownValue;
		}

		/// <summary>
		/// Uses the base class's kV when it is a valid log value. Otherwise it falls back to this
		/// transformer's own kV and clears BusDbid, since that kV is not tied to a bus.
		/// </summary>
		internal override float GetPlotkV(out DBID BusDbid)
		{
			float fkV = base.GetPlotkV (out BusDbid);
			if( CMathLib.ValidLogFloat(fkV) )
				return fkV;

			BusDbid = null;
			return kV;
		}

		/// <summary>
		/// A negative Index1 gathers trip elements from all six curves in slot order. An Index1
		/// from 0 to 5 gathers from the one child in that slot, and any other value returns an
		/// empty list.
		/// </summary>
		internal override ArrayList GetTripElements( int Index1, int Index2, DBID cdDBID )
		{
			ArrayList TripList = new ArrayList();
			if( 0 > Index1 )
			{
				m_FLAElement.GetTripElements(TripList);
				m_InrushElement.GetTripElements(TripList);
				m_ExtraCurve.GetTripElements(TripList);
				m_MainCurve.GetTripElements(TripList);
				m_MainCurveInfrequent.GetTripElements(TripList);
				m_ExtraCurveInfrequent.GetTripElements(TripList);
			}
			else
			{
				switch( Index1 )
				{
					case 0:
						m_FLAElement.GetTripElements(TripList);
						break;
					case 1:
						m_InrushElement.GetTripElements(TripList);
						break;
					case 2:
						m_ExtraCurve.GetTripElements(TripList);
						break;
					case 3:
						m_MainCurve.GetTripElements(TripList);
						break;
					case 4:
						m_MainCurveInfrequent.GetTripElements(TripList);
						break;
					case 5:
						m_ExtraCurveInfrequent.GetTripElements(TripList);
						break;
				}
			}
			return TripList;
		}

		/// <summary>
		/// After the base picks a new color, the extra and infrequent curves are re-copied from the
		/// main curve's properties so they follow the main curve's look.
		/// </summary>
		internal override void GetSequenceColor()
		{
			base.GetSequenceColor();
			UpdateExtraCurve();
		}

		/// <summary>
		/// The transformer's own select path wins first. After that, only enabled labels are
		/// tested, in a fixed order, and the first hit is returned; null means nothing was hit.
		/// </summary>
		public override IGraphElement HitTest(Point pt)
		{
			if( m_SelectPath.IsVisible(pt) ) return this;

			IGraphElement hit = null;
			if( null != m_MainCurve.Label && m_MainCurve.Label.Enabled )
				hit = m_MainCurve.Label.HitTest(pt);
			if( null == hit && null != m_ExtraCurve.Label && m_ExtraCurve.Label.Enabled )
				hit = m_ExtraCurve.Label.HitTest(pt);
			if( null == hit && null != m_MainCurveInfrequent.Label && m_MainCurveInfrequent.Label.Enabled )
				hit = m_MainCurveInfrequent.Label.HitTest(pt);
			if( null == hit && null != m_ExtraCurveInfrequent.Label && m_ExtraCurveInfrequent.Label.Enabled )
				hit = m_ExtraCurveInfrequent.Label.HitTest(pt);
			if( null == hit && null != m_InrushElement.Label && m_InrushElement.Label.Enabled )
				hit = m_InrushElement.Label.HitTest(pt);
			if( null == hit && null != m_FLAElement.Label && m_FLAElement.Label.Enabled )
				hit = m_FLAElement.Label.HitTest(pt);
			return hit;
		}
		public string IECString { get { return "IEC"; } }

		/// <summary>
		/// Stores the drag delegates and builds tmax (1) clones. The dragged member's current value
		/// is written into the corresponding child of the clone, and that child's point is recorded
		/// for fast hit-testing. With tmax 1 the current size ends at 0. The method finishes by
		/// putting this element and the dragged child into moving and size-selection mode.
		/// </summary>
		internal void InitializeSelectionSizes( CGraphElement Drag, GraphElementValueGetter GetMovingMember, GraphElementValueSetter DoMovingMember, GraphElementClickHandler PointGetter)
		{
			elementValueGetter = GetMovingMember;
			elementValueSetter = DoMovingMember;
			selectedElement = Drag;
			const int tmax  = 1;
			int iMovingMember = IndexOf(Drag);
			CTransformer[] szSeln = new CTransformer[tmax];
			for( int i = 0; i < tmax; i ++ )
			{
				szSeln[i] = (CTransformer) Clone();
				szSeln[i].nCurrentSize = i;
			}
			SelectionSizes = szSeln;
			m_nCurrentSize = tmax - 1;
			for(int i = 0; i < tmax;  ++ i )
			{
				CTransformer Out = szSeln[0];
				CGraphElement Member = ((GraphElementGroup)Out).ChildAt(iMovingMember);
				DoMovingMember( Member, GetMovingMember( Drag ) );
				Out.m_ptFastHitTest = PointGetter( Member, Point.Empty );
				Out.SelectionSizes = szSeln;
				if( ! ContinuousSelection )
				{
					if( CMathLib.Equal(GetMovingMember(Member), GetMovingMember(Drag) ) )
						m_nCurrentSize = i;
				}
			}

			Moving = true;
			m_SelectingSize = true;
			Drag.Moving = true;
			nCurrentSize = nTrySize = m_nCurrentSize;
		}

		/// <summary>
		/// Example: ZBaseFLA 100 times the default multiplier 5.9 gives 590. The per-side getters
		/// below use each side's FLA the same way.
		/// </summary>
		[Editable]
		public float InrushCurrent
		{
			get {return m_ZBaseFLA * m_InrushMultiplier; }
		}

        [PropertyFlag]
		public float PrimInrushCurrent
		{
			get {return PrimaryFLA * m_InrushMultiplier; }
		}

        [PropertyFlag]
		public float SecInrushCurrent
		{
			get {return SecondaryFLA * m_InrushMultiplier; }
		}

        [PropertyFlag]
		public float TerInrushCurrent
		{
			get {return TertiaryFLA * m_InrushMultiplier; }
		}

		[Editable]
		public float			InrushDuration			
		{ 
			get {return m_InrushDuration; }	
			set { m_InrushDuration = value; m_InrushElement.InrushDuration = value; }
		}

		[Editable]
		public float			InrushMultiplier		
		{ 
			get {return m_InrushMultiplier; }
			set 
			{ 
				m_InrushMultiplier = value; 
				m_InrushElement.InrushMultiplier = value; 
			}
		}
		
		[Editable]
		public float			InrushTimeConstant		
		{
			get {return m_InrushTimeConstant; }	
			set { m_InrushTimeConstant = value; m_InrushElement.InrushTimeConstant = value; }
		}

		/// <summary>
		/// Integers that are not defined in TransformerInrushType are ignored without error,
		/// leaving the current type unchanged.
		/// </summary>
		[PropertyFlag]
		public int 				InrushType				
		{ 
			get {return (int) m_InrushCurveType; }	
			set 
			{ 
				if( Enum.IsDefined(typeof(TransformerInrushType), value) )
				{
					m_InrushCurveType = (TransformerInrushType) value;
					m_InrushElement.SetInrushType(m_InrushCurveType);
				} 
			}
		}
		/// <summary>
		/// Clearing the label clears the labels of all six children; setting a non-null label only
		/// affects this element.
		/// </summary>
		internal override LabelElement Label
		{
			set
			{
				base.Label = value;
				if( value == null )
				{
					m_MainCurve.Label = null;
					m_ExtraCurve.Label = null;
					m_MainCurveInfrequent.Label = null;
					m_ExtraCurveInfrequent.Label = null;
					m_FLAElement.Label = value;
					m_InrushElement.Label = value;
				}
			}
		}

		internal override void LogCompletelyClippedCurves()
		{
			BaseLogCompletelyClippedCurves();
		}

		/// <summary>
		/// Nothing is logged for an unavailable transformer or when the graph's data range is
		/// ambiguous.
		/// </summary>
		internal override void LogInvisibleCurves()
		{
			if( ! Available )
				return;
			if( Graph != null && Graph.HasAmbiguousDataRange )
				return;
			BaseLogInvisibleCurves();
		}

		#region PrimarykA
		public float			PrimarykA	
		{ 
			get {return m_PrimarykA; }
			set { m_PrimarykA = value; }
		}
		#endregion
		#region SeckVA
		public virtual float			SeckVA					
		{ 
			get {return m_SeckVA; }
			set { m_SeckVA = value; }
		}
		#endregion
		#region SeckV
		public virtual float			SeckV					
		{ 
			get {return m_SeckV; }
			set { m_SeckV = value; }
		}
		#endregion
		#region SecondarykA
		public float		SecondarykA				
		{ 
			get {return m_SecondarykA; }
			set { m_SecondarykA = value; }
		}	
		#endregion
		#region UDPrimarykA
		public float		UDPrimarykA				
		{ 
			get {return m_UDPrimarykA; }
			set { m_UDPrimarykA = value; }
		}
		#endregion
		#region UDSecondarykA
		public float		UDSecondarykA			
		{ 
			get {return m_UDSecondarykA; }
			set { m_UDSecondarykA = value; }
		}
		#endregion
		#region LocSupervised
		[PropertyFlag]
		public int			LocSupervised			
		{ 
			get {return m_Supervised; }
			set { m_Supervised = value; }
		}
		#endregion
		#region Supervised
		[PropertyFlag]
		public bool	Supervised			
		{ 
            get{ return m_Supervised!=0; }
		}
		#endregion
		#region AnsiMaxMVA
		[PropertyFlag]
		public float	AnsiMaxMVA		
		{ 
			get {return m_MaxkVA; }
			set { m_MaxkVA = value; }
		}
		#endregion
		#region MaxkVA
		[PropertyFlag]
		public  float			MaxkVA					
		{ 
			get {return m_MaxkVA; }
			set { m_MaxkVA = value; }
		}
		#endregion
		#region PrimMaxkVA
		[PropertyFlag]
		public float		PrimMaxkVA				
		{ 
			get {return MaxkVA; }
			set { MaxkVA = value; }
		}
		#endregion
		#region SecMaxkVA
		[PropertyFlag]
		public virtual float		SecMaxkVA				
		{ 
			get {return m_MaxSecondaryMVA; }
			set { m_MaxSecondaryMVA = value; }
		}
		#endregion
		#region TerkV
		[PropertyFlag]
		public virtual float TerkV
		{
			get { return UnknownValue; }
			set{ }
		}
		#endregion
		#region TerMaxkVA
		[PropertyFlag]
		public float		TerMaxkVA				
		{ 
			get {return m_MaxTertiaryMVA; }
			set { m_MaxTertiaryMVA = value; }
		}
		#endregion
		#region MaxFLA
		[PropertyFlag]
		public float		MaxFLA					
		{ 
			get {return m_MaxFLA; }
			set { m_MaxFLA = value; }
		}
		#endregion
		#region SecMaxFLA
		[PropertyFlag]
		public float		SecMaxFLA				
		{ 
			get {return m_SecMaxFLA; }
			set { m_SecMaxFLA = value; }
		}
		#endregion
		#region TerMaxFLA
		[PropertyFlag]
		public float		TerMaxFLA				
		{ 
			get {return m_TerMaxFLA; }
			set { m_TerMaxFLA = value; }
		}
		#endregion
		#region PrimkV
		public float			PrimkV					
		{ 
			get {return m_PrimkV; }
			set { m_PrimkV = value; }
		}
	
		#endregion
		#region PrimkVA
		public float			PrimkVA					
		{ 
			get {return m_PrimkVA; }
			set { m_PrimkVA = value; }
		}
		#endregion
		#region Manufacturer
		[PropertyFlag]
	    public override string Manufacturer
		{ 
			get {return base.Manufacturer; }
			set { base.Manufacturer = value; }
		}
		#endregion
		#region Model
		[PropertyFlag]
	    public override string Model
		{ 
			get {return base.Model; }
			set { base.Model = value; }
		}
		#endregion
		#region MaximumXValue
		/// <summary>
		/// Starts from the inrush current scaled by the shift factor and raises it to each enabled
		/// damage curve's maximum. Example: inrush 590, factor 1 and a main curve maximum of 2000
		/// give 2000.
		/// </summary>
		internal override float MaximumXValue
		{
			get
			{
				float fMaxXValue = InrushCurrent * CalculatedShiftFactor;
				if( m_MainCurve.Enabled )
					fMaxXValue = Math.Max( m_MainCurve.MaximumXValue, fMaxXValue );
				if( m_ExtraCurve.Enabled )
					fMaxXValue = Math.Max( m_ExtraCurve.MaximumXValue, fMaxXValue );
				if( m_MainCurveInfrequent.Enabled )
					fMaxXValue = Math.Max( m_MainCurveInfrequent.MaximumXValue, fMaxXValue );
				if( m_ExtraCurveInfrequent.Enabled )
					fMaxXValue = Math.Max( m_ExtraCurveInfrequent.MaximumXValue, fMaxXValue );
				return fMaxXValue;
			}
		}
		#endregion
		#region MinimumXValue
		/// <summary>
		/// Starts from ZBaseFLA scaled by the shift factor and lowers it to each enabled damage
		/// curve's minimum.
		/// </summary>
		internal override float MinimumXValue
		{
			get
			{
				float fMinXValue = m_ZBaseFLA * CalculatedShiftFactor;
				if( m_MainCurve.Enabled )
					fMinXValue = Math.Min( m_MainCurve.MinimumXValue, fMinXValue );
				if( m_ExtraCurve.Enabled )
					fMinXValue = Math.Min( m_ExtraCurve.MinimumXValue, fMinXValue );
				if( m_MainCurveInfrequent.Enabled )
					fMinXValue = Math.Min( m_MainCurveInfrequent.MinimumXValue, fMinXValue );
				if( m_ExtraCurveInfrequent.Enabled )
					fMinXValue = Math.Min( m_ExtraCurveInfrequent.MinimumXValue, fMinXValue );
				return fMinXValue;
			}
		}
		#endregion

		#region MinimumYValue
		internal override float MinimumYValue
		{
			get
			{
				return UnknownValue;
			}
		}
		#endregion

		#region MVAButton
		public bool			MVAButton
		{
			get
			{
				return m_MVAButton;
			}
			set
			{
				m_MVAButton = value;
			}
		}

		#endregion

		#region Moving
		/// <summary>
		/// When moving stops, the graph's extra properties are updated only if a child was being
		/// dragged, so Graph must be set in that case. The drag delegates and selected element are
		/// then cleared.
		/// </summary>
		public override bool Moving
		{
			set
			{
				base.Moving = value;
				if( ! value )
				{
					if( null != selectedElement )
						Graph.UpdateParentExtraProps(this);
					elementValueGetter	= null;
					elementValueSetter	= null;
					selectedElement     = null;
				}
			}
		}

		#endregion

		#region Phase
		public int			Phase			
		{ 
			get {return m_nPhase; }
			set { m_nPhase = value; }
		}
		#endregion
		#region PlotDamage
		/// <summary>
		/// Switches the four damage curves and the inrush curve together; the FLA marker keeps its
		/// own state.
		/// </summary>
		public virtual bool			PlotDamage				
		{ 
			get {return m_PlotDamage; }
			set 
			{ 
				m_PlotDamage = value;
				m_MainCurve.Enabled = value;
				m_ExtraCurve.Enabled = value;
				m_InrushElement.Enabled = value;				
				m_MainCurveInfrequent.Enabled = value;
				m_ExtraCurveInfrequent.Enabled = value;
				m_InrushElement.Enabled = value;				
			}
		}
		#endregion

		#region Enabled
		/// <summary>
		/// Disabling cascades to all six children, but enabling does not switch them back on;
		/// PlotDamage and UpdateExtraCurve handle that.
		/// </summary>
		public override bool Enabled
		{
			get	{ return base.Enabled; }
			set
			{
				base.Enabled = value;
				if( ! value )
				{
					m_MainCurve.Enabled = value;
					m_ExtraCurve.Enabled = value;
					m_InrushElement.Enabled = value;				
					m_FLAElement.Enabled = value;
					m_MainCurveInfrequent.Enabled = value;
					m_ExtraCurveInfrequent.Enabled = value;
				}
			}
		}
		#endregion

        #region Prim/Sec ConnectionButton/String

		#region PrimConnectionButton
		public TransformerConnectionEnum			PrimConnectionButton	
		{ 
			get {return m_PrimConnectionType; }
			set { m_PrimConnectionType = value; }
		}
		#endregion

		#region PrimConnectionString
		/// <summary>
		/// Shows the connection enum's name unless it is Wye, in which case it shows the grounding
		/// label found by indexing s_WyeConnectionStrings with the grounding type.
		/// </summary>
		[Editable]
		public string			PrimConnectionString	
		{ 
			get 
			{ 
				String s = m_PrimConnectionType.ToString();
				if( m_PrimConnectionType == TransformerConnectionEnum.Wye )
					s = s_WyeConnectionStrings[ (int)m_PrimGroundingType ];
				return s;
			}
		}
		#endregion

		#region PrimGroundingType
		public TransformerGroundingEnum		PrimGroundingType		
		{ 
			get {return m_PrimGroundingType; }
			set { m_PrimGroundingType = value; }
		}

		#endregion	
	
        
		#region SecConnectionButton
		public TransformerConnectionEnum			SecConnectionButton	
		{ 
			get {return m_SecConnectionType; }
			set { m_SecConnectionType = value; }
		}
		#endregion

		#region SecConnectionString
		[Editable]
		public string			SecConnectionString		
		{ 
			get 
			{ 
				String s = m_SecConnectionType.ToString();
				if( m_SecConnectionType == TransformerConnectionEnum.Wye )
					s = s_WyeConnectionStrings[ (int)m_SecGroundingType ];
				return s;
			}
		}
		#endregion

		#region SecGroundingType
		public TransformerGroundingEnum		SecGroundingType		
		{ 
			get {return m_SecGroundingType; }
			set { m_SecGroundingType = value; }
		}	
		#endregion
        #endregion

		/// <summary>
		/// The fault side decides which AutoStar kV becomes both the through-fault reference and
		/// the auto-shift kV. A side outside the three leaves both unchanged. The result is then
		/// pushed to the graph when that graph is a CTCCGraph.
		/// </summary>
		internal void SyncAutoStarReference()
		{
			switch( FaultSide )
			{
				case TransformerDamageSide.Primary  : 
					ThroughFaultReferencekV = AutoStarPrimkV; 
					AutoShiftkV = AutoStarPrimkV;
					break;
				case TransformerDamageSide.Secondary: 
					ThroughFaultReferencekV = AutoStarSeckV; 
					AutoShiftkV = AutoStarSeckV;
					break;
				case TransformerDamageSide.Tertiary : 
					ThroughFaultReferencekV = AutoStarTerkV; 
					AutoShiftkV = AutoStarTerkV;
					break;
			}

			CTCCGraph tccGraph = this.Graph as CTCCGraph;
			if( null != tccGraph )
				tccGraph.AutoStarPlotkV = this.AutoShiftkV;

		}

		/// <summary>
		/// Only the inrush and FLA labels follow this setting; the damage curves' labels are not
		/// changed here.
		/// </summary>
		internal override bool ShowLabelInFront
		{
			get
			{
				return base.ShowLabelInFront;
			}
			set
			{
                base.ShowLabelInFront = value;
                m_InrushElement.ShowLabelInFront = value;
                m_FLAElement.ShowLabelInFront = value;
			}
		}

		#region TransformerType
		/// <summary>
		/// The overload part of each damage curve is enabled only for liquid-filled transformers
		/// and disabled for every other type.
		/// </summary>
		public TransformerTypeEnum XfrmType			
		{ 
			get {return m_Type; }
			set 
			{ 
				m_Type = value; 
				m_MainCurve.m_Curve.Enabled = (TransformerTypeEnum.LiquidFilled == value);
				m_ExtraCurve.m_Curve.Enabled = (TransformerTypeEnum.LiquidFilled == value);
				m_MainCurveInfrequent.m_Curve.Enabled = (TransformerTypeEnum.LiquidFilled == value);
				m_ExtraCurveInfrequent.m_Curve.Enabled = (TransformerTypeEnum.LiquidFilled == value);
			}
		}
		#endregion

		#region OnLayoutChanged
		/// <summary>
		/// Category and curve shift are refreshed even when calculation is skipped. The children
		/// are then visited from last to first, and only those that are present and enabled get the
		/// layout change.
		/// </summary>
		public override void OnLayoutChanged()
		{
			UpdateCategory();
			UpdateCurveShift();
			if( SkipCalculation )
				return;
			for( int i = childElements2.Count - 1; i >= 0; -- i )
			{
				CGraphElement C = childElements2[i] as CGraphElement;
				if( PresentAndEnabled(C) )
					C.OnLayoutChanged();
			}
		}
		#endregion
		#region OnPaintLabelBackground
		/// <summary>
		/// Paints this element's label background and then those of the inrush and FLA children;
		/// the foreground below uses the same order.
		/// </summary>
		public override void OnPaintLabelBackground(Size ptOffset, System.Drawing.Graphics g, LabelDisplayOrder Order)
		{
            base.OnPaintLabelBackground(ptOffset, g, Order);
            m_InrushElement.OnPaintLabelBackground(ptOffset, g, Order);
            m_FLAElement.OnPaintLabelBackground(ptOffset, g, Order);
		}
		#endregion
		#region OnPaintLabelForeground
		public override void OnPaintLabelForeground(Size ptOffset, System.Drawing.Graphics g, LabelDisplayOrder Order, System.Drawing.Graphics measure)
		{
			base.OnPaintLabelForeground(ptOffset, g, Order, measure );
            m_InrushElement.OnPaintLabelForeground(ptOffset, g, Order, measure);
            m_FLAElement.OnPaintLabelForeground(ptOffset, g, Order, measure);
		}
		#endregion

		#region kVAButton
		/// <summary>
		/// Stored in the same field as MVAButton, so the two are always opposites.
		/// </summary>
		public bool			kVAButton
		{
			get
			{
				return ! m_MVAButton;
			}
			set
			{
				m_MVAButton = ! value;
			}
		}
		#endregion

		#region ProtectionSideString
		/// <summary>
		/// Falls back to "Undefined" when the protection side is outside the name array.
		/// </summary>
		[Editable]
		public	string			ProtectionSideString	
		{
			get
			{
				if( CMathLib.ValidArrayIndex( s_szDamageSides, (int) ProtectionSide ) )
					return s_szDamageSides[(int) ProtectionSide ];
				return "Undefined";
			}
		}
		#endregion

		#region Rating
		/// <summary>
		/// Example: a ZBasekVA of 2500 reads as 2.5 with the MVA button set and as 2500 otherwise;
		/// RatingUnits gives the matching unit text.
		/// </summary>
		[Editable]
		public virtual float		Rating					
		{ 
			get 
			{ 
				if( true == m_MVAButton )
					return ZBasekVA / 1000.0f;
				//else
				return ZBasekVA;
			}
		}
		#endregion
		#region RatingUnits
		[Editable]
		public string		RatingUnits				
		{ 
			get 
			{ 
				if( m_MVAButton ) return "MVA";
				//else
				return "kVA";
			}
		}
		#endregion
		#region RawVoltage
		/// <summary>
		/// Converts kV to volts, for example 13.8 kV becomes 13800. A non-positive kV yields -1,
		/// and values assigned to this property are ignored.
		/// </summary>
		public override float RawVoltage
		{
			get
			{
				float	fV = kV;
				// good kV?
				if( 0 < fV )
					return fV * 1000;

				return -1;
			}
			set {}
		}
		#endregion

        #region ScaleFactor
        /// <summary>
        /// Only the main curve and its infrequent twin take the new factor; the extra curves,
        /// inrush and FLA children are reset to 1. The getter reads the main curve alone.
        /// </summary>
        [Editable]
        public override float ScaleFactor
        {
            get
            {
                return m_MainCurve.ScaleFactor;
            }
            set
            {
                m_MainCurve.ScaleFactor = value;
                m_ExtraCurve.ScaleFactor = 1f;
                m_MainCurveInfrequent.ScaleFactor = value;
                m_ExtraCurveInfrequent.ScaleFactor = 1f;
                m_InrushElement.ScaleFactor = 1f;
                m_FLAElement.ScaleFactor = 1f;
            }
        }
        #endregion

		#region SizeSelected
		/// <summary>
		/// When the index is within the clones, either the chosen clone child's value is written
		/// into the dragged child through the stored delegates, or the whole clone is copied into
		/// this element. Moving is set false only after the delegates have been used, because that
		/// setter clears them.
		/// </summary>
		internal override int SizeSelected
		{
			set
			{
				m_nCurrentSize = value;
				if( null != m_SelectionSizes && m_nCurrentSize < m_SelectionSizes.Length )
				{
					if( elementValueGetter != null && elementValueSetter != null)
					{
						int i = IndexOf(selectedElement);
						CGraphElement Xfmr = ((GraphElementGroup)(CTransformer)SelectionSizes[m_nCurrentSize]).ChildAt(i);
						elementValueSetter(selectedElement, elementValueGetter(Xfmr));
						selectedElement.Selected = false;
					}
					else
						Copy( m_SelectionSizes[m_nCurrentSize] );

					OnDataChanged();
				}
				Moving = false;
				Selected = true;
			}
		}
		#endregion
		#region Standard
		/// <summary>
		/// Each damage curve refreshes its standard-dependent strings after the standard changes.
		/// </summary>
		[Editable]
		public StandardEnum Standard
		{
			get {return m_Standard;}	
			set 
			{ 
				m_Standard = value;
				m_MainCurve.UpdateStandardStrings();
				m_ExtraCurve.UpdateStandardStrings();
				m_MainCurveInfrequent.UpdateStandardStrings();
				m_ExtraCurveInfrequent.UpdateStandardStrings();
			}
		}
		#endregion

		#region UpdateCategory
		/// <summary>
		/// Each test reads as limit ≥ kVA. ANSI three-phase: 2000 kVA is II, a 7500 kVA dry type is
		/// III, and a 40000 kVA liquid type is IV. ANSI single-phase: 1000 kVA is II. Other
		/// standards use 2500 and 100000 as the limits. Under ANSI, a phase value other than 0 or 1
		/// leaves the category unchanged.
		/// </summary>
		public void UpdateCategory()
		{
			if( StandardEnum.ANSI == Standard )
			{
				if( 1 == m_nPhase ) //Single-Phase
				{
					if( CMathLib.FloatGE( 500.0f, kVA ) )
						Category = TransformerCategoryEnum.I;
					else if( CMathLib.FloatGE( 1667.0f, kVA ) )
						Category = TransformerCategoryEnum.II;
					else if( TransformerTypeEnum.DryType == XfrmType )
						Category = TransformerCategoryEnum.III;
					else if( CMathLib.FloatGE( 10000.0f, kVA ) )
						Category = TransformerCategoryEnum.III;
					else
						Category = TransformerCategoryEnum.IV;
				}
				else if( 0 == m_nPhase ) //Three-Phase
				{
					if( CMathLib.FloatGE( 500.0f, kVA ) )
						Category = TransformerCategoryEnum.I;
					else if( CMathLib.FloatGE( 5000.0f, kVA ) )
						Category = TransformerCategoryEnum.II;
					else if( TransformerTypeEnum.DryType == XfrmType )
						Category = TransformerCategoryEnum.III;
					else if( CMathLib.FloatGE( 30000.0f, kVA ) )
						Category = TransformerCategoryEnum.III;
					else
						Category = TransformerCategoryEnum.IV;
				}
			}
			else
			{
				if( CMathLib.FloatGE( 2500.0f, kVA ) )
					Category = TransformerCategoryEnum.I;
				else if ( CMathLib.FloatGE( 100000.0f, kVA ) )
					Category = TransformerCategoryEnum.II;
				else
					Category = TransformerCategoryEnum.III;
			}
		}
		#endregion	

		#region UpdateExtraCurve
		/// <summary>
		/// The extra, extra infrequent and main infrequent curves each copy the main curve's
		/// properties and are drawn dotted; they are enabled only when curve shift is set and this
		/// element is enabled. When FaultFrequency is Both, the main curve and main infrequent
		/// curve are then forced on regardless of this element's Enabled.
		/// </summary>
		public void UpdateExtraCurve()
		{
			m_ExtraCurve.Properties.Copy(m_MainCurve.Properties); 
			m_ExtraCurve.Properties.SetSettings();
			m_ExtraCurve.Properties.m_LinePenProperties.Style = LORDELINLineStyleEnum.Dot;
			m_ExtraCurve.Enabled = CurveShift && Enabled;
			m_ExtraCurve.Properties.ShowPhaseLabel = CurveShift;
			m_MainCurve.IsShifted = CurveShift;

			m_ExtraCurveInfrequent.Properties.Copy(m_MainCurve.Properties); 
			m_ExtraCurveInfrequent.Properties.SetSettings();
			m_ExtraCurveInfrequent.Properties.m_LinePenProperties.Style = LORDELINLineStyleEnum.Dot;
			m_ExtraCurveInfrequent.Enabled = CurveShift && Enabled;
			m_ExtraCurveInfrequent.Properties.ShowPhaseLabel = CurveShift && (TransformerFaultFrequencyEnum.Both == m_FaultFrequency);
			m_MainCurveInfrequent.Properties.ShowPhaseLabel = (TransformerFaultFrequencyEnum.Both == m_FaultFrequency);
			m_MainCurveInfrequent.IsShifted = CurveShift;

			m_MainCurveInfrequent.Properties.Copy(m_MainCurve.Properties); 
			m_MainCurveInfrequent.Properties.SetSettings();
			m_MainCurveInfrequent.Properties.m_LinePenProperties.Style = LORDELINLineStyleEnum.Dot;
			m_MainCurveInfrequent.Enabled = CurveShift && Enabled;
			if( TransformerFaultFrequencyEnum.Both == m_FaultFrequency )
			{
				m_MainCurve.Enabled = true;
				m_MainCurveInfrequent.Enabled = true;
			}
		}
		#endregion

		#region UpdatePath
		/// <summary>
		/// The select path is refreshed after the base path update so HitTest matches the new
		/// layout.
		/// </summary>
		internal override void UpdatePath( Size ptScreenOffset, bool bDescend )
		{
			base.UpdatePath( ptScreenOffset, bDescend );
			UpdateSelectPath();
		}
		#endregion


		#region XFMRStandard
		/// <summary>
		/// Integers that are not defined in StandardEnum are ignored; valid ones go through the
		/// Standard setter so the curve strings refresh.
		/// </summary>
		public int XFMRStandard
		{
			set
			{
				if( Enum.IsDefined( typeof( StandardEnum), value ) )
				{
					Standard = (StandardEnum) value;
				}
			}
		}

		#endregion
		
		#region XoverR

		public virtual float XoverR
		{
			get	{ return PosXoverR; }
		}
		#endregion
		#region ZBasekVA
		public float		ZBasekVA				
		{ 
			get {return m_ZBasekVA; }
			set {m_ZBasekVA = value; }
		}
		#endregion
		#region ZBaseMVA
		/// <summary>
		/// Example: setting 2.5 MVA stores 2500 kVA, and reading converts back by dividing by 1000.
		/// </summary>
		[Editable]
		public float		ZBaseMVA				
		{ 
			get {return m_ZBasekVA /1000.0f; }
			set {m_ZBasekVA = value *1000.0f; }
		}
		#endregion
		#region Zmin
		/// <summary>
		/// Three-phase kVA is divided by 3 first. Example: a three-phase 225 kVA unit gives 75 per
		/// phase, which is under 100, so the result is 0.0286. Per-phase values of 500 or more
		/// return 0.
		/// </summary>
		public float			Zmin					
		{
			get
			{
				float fkVA = kVA;
				if( 0 == m_nPhase )
					fkVA /= 3.0f;
				if( 25.0f > fkVA )
					return 0.0250f;
				if( 100.0f > fkVA )
					return 0.0286f;
				if( 500.0f > fkVA )
					return 0.0400f;
				return 0;
			}
		}
		#endregion
		#region Zt
		public abstract float Zt
		{
			get;
		}
		#endregion

		/// <summary>
		/// Treats fCurrent and Zt as magnitudes at the angles atan(XoverR) and atan(PosXoverR),
		/// subtracts them as rectangular components, and returns the size of the difference. With
		/// the base XoverR the two angles match, so the result is the absolute difference; for
		/// example, 10 and 0.06 give 9.94.
		/// </summary>
		internal float GetMeasuredYValue( float fCurrent )
		{
			double Zt_ = Zt;
			double Theta1 = Math.Atan(PosXoverR);
			double Zt1 = Zt_ * Math.Cos(Theta1);
			double Zt2 = Zt_ * Math.Sin(Theta1);
			double Theta0 = Math.Atan(XoverR);
			double I1 = fCurrent * Math.Cos(Theta0);
			double I2 = fCurrent * Math.Sin(Theta0);
			double X = I1 - Zt1;
			double X2 = I2 - Zt2;
			double Mag = Math.Sqrt(X * X + X2 * X2);
			return  (float)Mag;
		}

		public override string GetDefaultTabForMismatchedkVWarningMessage()
		{
			return ResourceText.GetText("LordelinGr_Edit_tab_Protection" );
		}

		/// <summary>
		/// The results go straight to the RX child element.
		/// </summary>
		public void SetDataFromResults(ArrayList DataPoints)
		{
			m_RXELement.SetDataFromResults(DataPoints);
		}

		/// <summary>
		/// In this class the name is empty and assigned values are ignored; subclasses may override
		/// both.
		/// </summary>
		public virtual string FLAClassName
		{
			get	{	return string.Empty;	}	
			set	{	/* nothing to do */		}	
		}

		internal override void UpdateThroughFaultReferencekV()
		{
		}

		public abstract TransformerDamageSide ProtectionSide { get; set; }

		public abstract void UpdateCurveShift();

		/// <summary>
		/// The ratings come from subclasses: kV feeds BasekV, RawVoltage and the GetPlotkV
		/// fallback, kVA feeds UpdateCategory and Zmin, and PosXoverR feeds XoverR and
		/// GetMeasuredYValue.
		/// </summary>
		[Editable]
		abstract public float kA { get; }
		[Editable]
		abstract public float kV { get; }
		[Editable]
		abstract public float kVA { get; }

		[Editable]
		abstract public float PosZ { get; }


		[Editable]
		abstract public float PosXoverR { get; }

		internal abstract bool SetCurveShiftDisabled(TransformerDamageSide ConnectionType);
		internal abstract CGraphElement GetCurveEvaluationAccordingToFrequency(AutoPathSourceDirection direction);

		abstract public float RawkV { get; }

		abstract public float CalcMaxPickupLimit(TransformerRule transformerZoneRule, AutoPathSourceDirection Direction, TransformerDamageSide ConnectionType, bool HasDownstreamProtection, bool HasSourceSideProtection, bool IsFuse, Single kvLimit, ref string sWindName);
		#endregion
	}
}
