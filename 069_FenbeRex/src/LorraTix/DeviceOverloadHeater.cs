/*
 * Models an overload heater as a trip-curve graph element. Its time-current band comes from
 * unscaled minimum and maximum point arrays, which are supplied either by the library through the
 * SetThermalPoints/Set*Points calls or by a shared table of typical curves read from an XML file
 * beside the executable. CalculateDataPoints scales that band by the trip amps times an
 * ambient-temperature shift. Trip amps live in a ParameterSelector whose change handler raises
 * property-change notifications; dragging the single horizontal size handle goes through
 * StartSelectThermalTrip and the static getter, setter and click delegates. On import,
 * ApplyRequiredAttributes flags when library data is needed, ApplyLibraryData then must yield
 * curve points, and ApplyOLElementData validates the trip amps. The file also holds version
 * migration for the four fault-arrow children, the label class and the XML classes for the
 * typical-curve file.
 */
using RenvaRex;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace LorraTix
{
	#region Overload Heater
	public class COverloadHeater : FenbeRex.TripCurveElement, IAutoStarPdCurve, IAutoStarCoordinationPd
	{
		/// <summary>
		/// Key for default and global element properties; GetProgrammedDefaultProperties and both
		/// short constructors look properties up under this exact name.
		/// </summary>
		internal static readonly string s_DeviceName = "Overload Heater";
		internal static readonly string s_DeviceDisplayName = FenbeRex.ResourceText.GetText("Overload_Heater");

		#region Class Variables
        public const string Alias = "OVERLOADHEATER";

		/// <summary>
		/// Curve points before scaling; CalculateDataPoints scales them after setting ScaleFactor.
		/// Copy shares these arrays by reference with the source heater.
		/// </summary>
		protected PointF[] m_ptUnscaledMinimumPoints;
		protected PointF[] m_ptUnscaledMaximumPoints;
		/// <summary>
		/// Points interpolated by ambient temperature in PickupShift to give the pickup shift
		/// multiplier.
		/// </summary>
		protected PointF[] m_ptTemperatureShiftCurve;

		/// <summary>
		/// Maps a typical-curve name to its point array. It stays null until the first constructor
		/// loads it, and is shared by every instance afterwards.
		/// </summary>
		protected static Hashtable s_TypicalCurves = null;
		protected static readonly string s_TypicalCurveFileName = Application.StartupPath + "\\OLHTypicalCurves.xml";
		
		internal static CGraphElementColorsTableEntry s_ColorSequence = null;
		protected static CGraphElementProperties s_DefaultProperty = null;

		/// <summary>
		/// Holds the thermal type name, exposed as ThermalType and used as the key into
		/// s_TypicalCurves.
		/// </summary>
		protected string m_Curve;
		/// <summary>
		/// Raw heater unit text; the HeaterUnit setter splits it into m_HeaterUnitGUID and
		/// m_HeaterID.
		/// </summary>
		protected string m_HeaterUnit;
		protected string m_HeaterUnitGUID;
		protected string m_HeaterID;
		protected string m_HeaterType;
		/// <summary>
		/// Selector holding the trip amps and its allowed options; ThermalTrip reads and writes
		/// through it.
		/// </summary>
		internal FenbeRex.ParameterSelector m_TripSetting;

		/// <summary>
		/// Display names picked by SetHeaterType; only indexes 0 and 1 are valid.
		/// </summary>
		private static string[] s_HeaterTypes = {FenbeRex.ResourceText.GetText("LordelinGr_In_Line"), 
												 FenbeRex.ResourceText.GetText("LordelinGr_CT")};

		/// <summary>
		/// A value of -1 or any value not above zero leaves the pickup shift at 1.0.
		/// </summary>
		protected float m_AmbientTemperature;
		/// <summary>
		/// True when the CurveType attribute is "1"; a typical curve then replaces library curve
		/// data.
		/// </summary>
		protected bool m_UseTypicalCurve;
		protected bool m_CtBased;

		#endregion

		#region Constructors

		/// <summary>
		/// Uses global default properties for the device name, with no CT.
		/// </summary>
		public COverloadHeater() : this(CGraphProperties.DefaultGraphElementProperty(s_DeviceName), false)
		{
            m_CanCombine = true;
		}

        public COverloadHeater(CGraphProperties GraphProps, bool HasCt)
            : this(GraphProps.GetDefaultGraphElementProperty(s_DeviceName), HasCt)
		{
            m_CanCombine = true;
		}
		public override bool Available { get{return m_Available;} set{m_Available = value;} }
		/// <summary>
		/// Main constructor; the other two constructors funnel into it.
		/// </summary>
		public COverloadHeater(CGraphElementProperties Properties, bool HasCt) : base(Properties) 
		{
			m_Curve = String.Empty;
			m_HeaterUnit = String.Empty;
			m_HeaterUnitGUID = String.Empty;
			m_HeaterID = String.Empty;
			m_HeaterType = String.Empty;
			m_AmbientTemperature = -1f;
            m_CanCombine = true;

            m_AutoStarPdType = ProtectionDeviceType.OLH;

			// The table loads only once per process. A missing file still leaves an empty table,
			// so later instances do not retry the load.
			if(s_TypicalCurves == null) InitializeTypicalCurves();

			// One horizontal handle whose refresh request starts thermal trip selection.
			m_SizeHandles = new FenbeRex.SizeHandleControl[1] {new FenbeRex.HorizontalResizeHandle(this, new FenbeRex.RefreshRequestHandler(StartSelectThermalTrip))};

			m_SelectPath = new GraphicsPath();
			m_SelectPath.FillMode = FillMode.Winding;

			// ThermalTripChanged is the selector's handler, so changing the trip amps raises the
			// change events.
			m_TripSetting = new FenbeRex.ParameterSelector(new FenbeRex.VoidHandler(ThermalTripChanged), 1.0f);

			m_CtBased = HasCt;

			InitializeComponent();

			LinePen = Properties.GetPen();
			FillBrush = Properties.GetFillBrush();

			m_Properties.m_ElementType = GetType();

			Label = new FenbeRex.OverloadHeaterLabel(this);

            // Child properties 0 to 3 match the order built in GetProgrammedDefaultProperties:
            // 3-phase, LG, 3-phase minimum, LG minimum. ApplyPropertyChanges and
            // UpdateDefaultProperty rely on this same order.
            FaultArrow3PhaseCurve = new CFaultArrow(this, m_Properties.GetChildProperties(0), "3P", CoordinationFaultEnum.Phase, 0);
            FaultArrowLGCurve = new CFaultArrow(this, m_Properties.GetChildProperties(1), "LG", CoordinationFaultEnum.Ground, FenbeRex.FaultArrowKind.Ground);
            FaultArrow3PhaseMinCurve = new CFaultArrow(this, m_Properties.GetChildProperties(2), "3P (Min)", CoordinationFaultEnum.Phase, 0, 0);
            FaultArrowLGMinCurve = new CFaultArrow(this, m_Properties.GetChildProperties(3), "LG (Min)", CoordinationFaultEnum.Ground, FenbeRex.FaultArrowKind.Ground, 0);
            FaultArrows = new CFaultArrow[] { FaultArrow3PhaseCurve, FaultArrowLGCurve, FaultArrow3PhaseMinCurve, FaultArrowLGMinCurve };

			((CFaultArrow)FaultArrow3PhaseMinCurve).SelectionIndexOffset = 1;
            ((CFaultArrow)FaultArrowLGMinCurve).SelectionIndexOffset = 1;
		}

		#endregion

		#region Initialize

		protected override void InitializeComponent()
		{
			base.InitializeComponent();
		}
		#endregion

		#region ICloneable Implementation

		/// <summary>
		/// The cloned properties get the default DBID, so the copy is not tied to the source
		/// element's identity. Copy then brings over the settings.
		/// </summary>
		internal override object Clone()
		{
			CGraphElementProperties NewProps = (CGraphElementProperties)Properties.Clone();
			NewProps.m_DBID = CGraphElement.DefaultDBID;
			COverloadHeater Ol = new COverloadHeater(NewProps, m_CtBased);
			Ol.Copy(this);
			return Ol;
		}

		/// <summary>
		/// The copy runs between StartSettingValues and EndSettingValues. The selector's contents
		/// are copied into this heater's own selector object, so each heater keeps its own change
		/// handler.
		/// </summary>
		internal void Copy(COverloadHeater Other)
		{
			StartSettingValues();
			base.CopyFrom(Other);
			m_Curve = Other.m_Curve;
			m_HeaterUnit = Other.m_HeaterUnit;
			m_HeaterUnitGUID = Other.m_HeaterUnitGUID;
			m_HeaterID = Other.m_HeaterID;
			m_ptUnscaledMinimumPoints= Other.m_ptUnscaledMinimumPoints;
			m_ptUnscaledMaximumPoints= Other.m_ptUnscaledMaximumPoints;
			m_ptTemperatureShiftCurve= Other.m_ptTemperatureShiftCurve;
			m_TripSetting.CopyFrom(Other.m_TripSetting);
			m_AmbientTemperature = Other.m_AmbientTemperature;
			m_CtBased = Other.m_CtBased;
			EndSettingValues();
		}

		/// <summary>
		/// Uses the typed copy only when the source is also an overload heater; otherwise only base
		/// data is copied.
		/// </summary>
		internal override void Copy(CGraphElement Other)
		{
			if(Other is COverloadHeater)
			{
				this.Copy((COverloadHeater)Other);
			}
			else
			{
				base.Copy(Other);
			}
		}
		#endregion

		#region Visitor Implementation

		public override void Accept(FenbeRex.IElementVisitor V)
		{
			V.VisitOLH(this);
		}
		#endregion

		/// <summary>
		/// Amps is the same value as ThermalTrip.
		/// </summary>
		public float Amps { get{return ThermalTrip;}}

		/// <summary>
		/// Short-circuit current is refreshed before the base update runs.
		/// </summary>
		internal override void ApplyDataUpdates()
		{
			UpdateShortCircuitCurrent();
			base.ApplyDataUpdates();
		}
		/// <summary>
		/// Returns false when no owner is given. With an owner, it also returns false whenever both
		/// curve arrays are still null after the library call, whatever that call reported.
		/// </summary>
		internal override bool ApplyLibraryData(FenbeRex.IOneLineHost StarOwner)
		{
			bool bApplied = false;
			if(StarOwner!= null)
			{
				bApplied = StarOwner.ApplyLibraryData(this);

				//If the library data does not specifiy curve data,
				//point array properties will be null at this point
				if(m_ptUnscaledMinimumPoints == null && m_ptUnscaledMaximumPoints == null)
				{
					this.Log(FenbeRex.ResourceText.GetText("TCC_data_not_specified_in_library"));
					//Not having curve information from the library is a fatal error
					return false;
				}
			}

			return bApplied;
		}

		/// <summary>
		/// Checks run in this order: a trip of zero or less is rejected first; then, if the element
		/// is enabled and options exist, a trip outside them marks the element unavailable. Only
		/// after both checks pass are short-circuit values, service state and switch status
		/// refreshed.
		/// </summary>
		internal override bool ApplyOLElementData(FenbeRex.IOneLineHost StarOwner)
		{
			bool bApplied = false;

			if(StarOwner != null)
			{
				 if(ThermalTrip <= 0.0f)
				{
					Log(FenbeRex.ResourceText.GetText("Trip_Amps_equals_zero"));
					return false;
				}

				if(m_Enabled && ValidRange && !m_TripSetting.IsValueValid())
				{
					Available = false;
					Log(FenbeRex.ResourceText.GetText("LordelinGr_Trip_Amps_not_valid_for_specified_Heater_Unit"));
					return false;
				}
				
				UpdateShortCircuitValues();
				bApplied = true;
				IsInService = StarOwner.IsInService(DBID);
                IsStatusClosed = StarOwner.IsStatusClosed(DBID);
				OnLayoutChanged();
			}

			return bApplied;

		}

		/// <summary>
		/// Migrates saved properties by version before the base migration runs last.
		/// </summary>
		internal override void ApplyPropertyChanges()
		{
			// Labels older than 5.03005 are upgraded. Below 0.4 the format text is replaced and
			// the current version stamped; otherwise the auto-location and layout templates are
			// applied.
			if(m_Properties.m_LabelProperties != null && 5.03005f > m_Properties.m_LabelProperties.m_Version)
			{
				if(0.4f > m_Properties.m_LabelProperties.m_Version)
				{
					m_Properties.m_LabelProperties.SetFormatText(FenbeRex.OverloadHeaterLabel.LayoutMode());
					m_Properties.m_LabelProperties.m_Version = m_Properties.m_LabelProperties.Version;
				}
				else
				{
					m_Properties.m_LabelProperties.a(FenbeRex.OverloadHeaterLabel.AutoLocation(), FenbeRex.OverloadHeaterLabel.LayoutMode());
				}

				CGraphElementProperties DefaultProps = DefaultProperties();

				// The fault-arrow children are the last FaultArrows.Length entries. For example,
				// with emb() of 6 and 4 arrows, i runs from 2 to 5 and iIndex from 0 to 3.
				// Existing children are matched against the default child at the same position,
				// and missing ones are added from the arrow's own properties.
				int iStart = DefaultProps.emb() - FaultArrows.Length; 
				for(int i = iStart; i < DefaultProps.emb(); i++)
				{
					int iIndex = i - iStart;
					if((0 <= iIndex) && (iIndex< FaultArrows.Length))
					{						
						if(i < m_Properties.emb())
						{
							m_Properties.ely(i).h(DefaultProps.ely(i));
						}
						else
						{
							m_Properties.a(FaultArrows[iIndex].Properties, i);
						}

						// Fault-arrow labels end up disabled after this migration.
						if(FaultArrows[iIndex].Properties.m_LabelProperties != null)
							FaultArrows[iIndex].Properties.m_LabelProperties.Enabled = false;
					}
				}
			}

			// The arrow label version is stamped before each arrow runs its own
			// ApplyPropertyChanges, so the arrow's migration starts from that stamped version:
			// 5.03008 for elements older than 5.03011, and 7.08013 for those older than 7.08014.
			if(5.03011f > m_Properties.m_Version)
			{
				for(int j = 0; j < FaultArrows.Length; j++)
				{
					if(FaultArrows[j].Properties.m_LabelProperties != null) 
					{
						FaultArrows[j].Properties.m_LabelProperties.m_Version = 5.03008f;
					}
					FaultArrows[j].ApplyPropertyChanges();
				}
			}
			else if(7.08014f > m_Properties.m_Version)
			{
				for(int j = 0; j < FaultArrows.Length; j++)
				{
					if(FaultArrows[j].Properties.m_LabelProperties != null) 
					{
						FaultArrows[j].Properties.m_LabelProperties.m_Version = 7.08013f; 
					}
					FaultArrows[j].ApplyPropertyChanges();
				}
			}
			base.ApplyPropertyChanges ();
		}

		/// <summary>
		/// Every attribute listed here is required, and a missing one returns false. A value that
		/// differs ignoring case replaces the stored one; a manufacturer, model or heater unit
		/// change also sets bNeedLibData. For example, "ABC" against a stored "abc" changes
		/// nothing.
		/// </summary>
		internal override bool ApplyRequiredAttributes(Hashtable Attrs, out bool bNeedLibData)
		{
			if(!base.ApplyRequiredAttributes(Attrs, out bNeedLibData))
				return false;

			string sValue = String.Empty;
			ProcessXMLAttribute("OverloadType", Attrs, ref sValue);

			// Any CurveType value other than "1" selects library curves.
			if(ProcessXMLAttribute("CurveType", Attrs, ref sValue))
				m_UseTypicalCurve = (sValue == "1");
			else
				return false;

			if(ProcessXMLAttribute("Manufacturer", Attrs, ref sValue))
			{
				// An empty manufacturer, model or heater unit is allowed only for typical curves.
				if(!m_UseTypicalCurve && sValue.Length == 0)
				{
					Log(FenbeRex.ResourceText.GetText("A_specific_overload_heater_has_not_been_selected_from_the_library"));
					return false;
				}
				bool NewValue = !(0 == Manufacturer.ToLower().CompareTo(sValue.ToLower()));
				if(NewValue)
				{
					Manufacturer = sValue;
					bNeedLibData = true;
				}
			}
			else
				return false;

			
			if(ProcessXMLAttribute("Model", Attrs, ref sValue))
			{
				if(!m_UseTypicalCurve && sValue.Length == 0)
				{
					Log(FenbeRex.ResourceText.GetText("A_specific_overload_heater_has_not_been_selected_from_the_library"));
					return false;
				}
				bool NewValue = !(0 == Model.ToLower().CompareTo(sValue.ToLower()));
				if(NewValue)
				{
					Model = sValue;
					bNeedLibData = true;
				}
			}
			else
				return false;

			if(ProcessXMLAttribute("HeaterUnit", Attrs, ref sValue))
			{
				if(!m_UseTypicalCurve && sValue.Length == 0)
				{
					Log(FenbeRex.ResourceText.GetText("A_specific_overload_heater_has_not_been_selected_from_the_library"));
                    return false;
				}
				bool NewValue = !(0 == HeaterUnit.ToLower().CompareTo(sValue.ToLower()));
				if(NewValue)
				{
					// Goes through the HeaterUnit setter, which also rebuilds the GUID and ID
					// parts.
					HeaterUnit = sValue;
					bNeedLibData = true;
				}
			}
			else
				return false;

			if(ProcessXMLAttribute("ThermalType", Attrs, ref sValue))
			{
				// An empty thermal type is rejected for both curve kinds. A changed thermal type
				// does not set bNeedLibData.
				if(sValue.Length == 0)
				{
					Log(FenbeRex.ResourceText.GetText("Curve_not_available_for_selected_Heater_Unit"));
                    return false;
				}
				bool NewValue = !(0 == ThermalType.ToLower().CompareTo(sValue.ToLower()));
				if(NewValue)
				{
					ThermalType = sValue;
				}
			} 
			else
				return false;

			// The lookup key is ThermalType, compared case-sensitively by the Hashtable's default
			// comparer. At least two points are required, and the same array feeds both minimum
			// and maximum, so the band collapses to one line.
			if(m_UseTypicalCurve)
			{
				if(s_TypicalCurves.ContainsKey(ThermalType))
				{
					PointF[] ptValues = s_TypicalCurves[ThermalType] as PointF[];
					if(ptValues == null || 2 > ptValues.Length)
					{
						Log(FenbeRex.ResourceText.GetText("Invalid_OLH_typical_curve_no_points"));
						return false;
					}
					this.UnscaledMinimumPoints = ptValues;
					this.UnscaledMaximumPoints = ptValues;
				} 
				else
				{
					Log(FenbeRex.ResourceText.GetText("Invalid_OLH_typical_curve_name"));
					return false;
				}
			}
			return true;
		}

		#region Calculated Properties

		/// <summary>
		/// Cable sizing input is the trip amps.
		/// </summary>
		internal override float CableIn { get{return ThermalTrip;} }

		#endregion

		#region Update

		/// <summary>
		/// If a blocker exists, the element is only marked blocked and nothing is recalculated.
		/// </summary>
		internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
		{
			FenbeRex.ElementBlocker Btw = this.Blocker; //update if no blocking devices
			
			if(Btw == null)
			{
				//Get the shift scale factor if one exists
				float fShift = PickupShift();
				// Example: 10 A trip with a shift of 1.1 gives a ScaleFactor of 11.
				ScaleFactor = ThermalTrip * fShift;

				MinimumTripCurve.SetData(Scale(m_ptUnscaledMinimumPoints));
				MaximumTripCurve.SetData(Scale(m_ptUnscaledMaximumPoints));

				if(FaultArrows != null)
				{
					for(int i = 0; i < FaultArrows.Length; i++)
					{
						FaultArrows[i].CalculateDataPoints(ptOffset, bUpdateChainLimits);
					}
				}

				// This override also rebuilds the selection path.
				UpdatePath(ptOffset, true);

				if(AllowLabelUpdate())
				{
					// The shift-factor text is shown only when ShiftFactor is not equal to 1.
					m_Label.EnableStrings("ShiftFactor", !CMathLib.FloatEqual(ShiftFactor, 1.0f));
					EnableAutoShiftStrings();
					m_Label.UpdateStrings();
				}
			}
			else
				Btw.SetBlocked(true);
		}

		/// <summary>
		/// With both pixels zero, returns the average of the two curves' handle locations. With
		/// XPix set, the y value comes from both curves at that x; with only YPix set, the x value
		/// comes from both curves at that y. XPix wins when both are non-zero.
		/// </summary>
		internal override Point CalculateInvisibleSizeHandle(int XPix, int YPix)
		{
			Point ptInvis = Point.Empty;

			if(XPix == 0 &&  YPix == 0)
			{
				//Calculate a reasonable mid point for the size handle
				Point ptMin = MinimumTrip.CalculateSizeHandleLocation();
				Point ptMax = MaximumTrip.CalculateSizeHandleLocation();
				ptInvis = CMathLib.AverageNotEmpty(ptMin, ptMax);
			}
			else if(XPix != 0)
			{
				//Calculate the y value from the minimum and maximum TCCs
				float fMinValue = MinimumTrip.GetYPixValue(XPix);
				float fMaxValue = MaximumTrip.GetYPixValue(XPix);
				ptInvis = new Point(XPix, (int)CMathLib.AverageNonZero(fMinValue, fMaxValue));
			}
			else if(YPix != 0)
			{
				//Calculate the x value from the minimum and maximum TCCs
				float fMinValue = MinimumTrip.GetXPixValue(YPix);
				float fMaxValue = MaximumTrip.GetXPixValue(YPix);
				ptInvis = new Point((int)CMathLib.AverageNonZero(fMinValue, fMaxValue), YPix);
			}

			return ptInvis;
		}
		#endregion

		#region IAutoStarDeviceTccCurve

		#region Properties

		public override bool ContinuousSelection{ get{return m_TripSetting.HasSingleContinuousOption();} }

		/// <summary>
		/// Takes the second point of the minimum curve, or else of the maximum curve, or else the
		/// base position. Its X is scaled by 0.3 times the shift; for example, X 100 with shift 1
		/// gives 30.
		/// </summary>
		internal override PointF DefaultLabelPosition
		{
			get
			{
				// need to take into account the shift factor
				PointF ptRet = base.DefaultLabelPosition;
				if(MinimumTripCurve.Data != null && MinimumTripCurve.Data.Length > 1)
				{
					ptRet = MinimumTripCurve.Data[1];
				}
				else if(MaximumTripCurve.Data != null && MaximumTripCurve.Data.Length > 1)
				{
					ptRet = MaximumTripCurve.Data[1];
				}
				return new PointF(ptRet.X * 0.3f * this.CalculatedShiftFactor,
					ptRet.Y);
			}
		}

		/// <summary>
		/// With no graph or an empty load key, uses global or programmed defaults; otherwise uses
		/// the graph's saved properties for this DBID.
		/// </summary>
		internal override CGraphElementProperties DefaultProperties()
		{
			if(Graph == null || String.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
				return GetDefaultProperties();
			else
				return COverloadHeater.GetSavedProperties(Graph.GetSavedGraphProperties(), this);
		}
		/// <summary>
		/// Falls back to the defaults when the saved table has no entry for the element's DBID.
		/// </summary>
		internal static CGraphElementProperties GetSavedProperties(CGraphProperties props, COverloadHeater element)
		{
			if(props != null && props.m_GraphElementProps != null && props.m_GraphElementProps.emg(element.DBID))
				return (CGraphElementProperties)(props.m_GraphElementProps.a(element.DBID));
			else
				return COverloadHeater.GetDefaultProperties();
		}

		internal override string DeviceName() {   return s_DeviceName;  }

		internal override bool DiscreteSelection{ get{return m_TripSetting.HasChoices();} }

		/// <summary>
		/// A global property registered under the device name takes precedence over the programmed
		/// one.
		/// </summary>
		public static CGraphElementProperties GetDefaultProperties()
		{
			CGraphElementProperties p = CGraphProperties.FindGlobalElementProperty(s_DeviceName);
			if(p != null) 
				return p;
			else
				return GetProgrammedDefaultProperties();
		}

		/// <summary>
		/// Built once and cached. Ten color and fill entries make up the sequence, and four
		/// fault-arrow children are added in the order the constructor indexes them.
		/// </summary>
		public static CGraphElementProperties GetProgrammedDefaultProperties()
		{
			if(s_DefaultProperty == null)
			{
				s_ColorSequence = new CGraphElementColorsTableEntry(s_DeviceName, new CGraphElementColorFillProperty[]{
					new CGraphElementColorFillProperty(Color.Teal , LORDELINLineStyleEnum.Solid, 1.0f, Color.MediumTurquoise , Color.White,         HatchStyle.ForwardDiagonal),
					new CGraphElementColorFillProperty(Color.Black , LORDELINLineStyleEnum.Solid, 1.0f, Color.Black, Color.White,         HatchStyle.Percent10),
					new CGraphElementColorFillProperty(Color.Navy , LORDELINLineStyleEnum.Solid, 1.0f, Color.Navy , Color.White,         HatchStyle.Percent05),
					new CGraphElementColorFillProperty(Color.Green , LORDELINLineStyleEnum.Solid, 1.0f, Color.Green , Color.White,        HatchStyle.Percent20),
					new CGraphElementColorFillProperty(Color.Maroon , LORDELINLineStyleEnum.Solid, 1.0f, Color.Maroon , Color.White,      HatchStyle.Percent10),
					new CGraphElementColorFillProperty(Color.DeepSkyBlue , LORDELINLineStyleEnum.Solid, 1.0f, Color.DeepSkyBlue , Color.White, HatchStyle.Percent10),
					new CGraphElementColorFillProperty(Color.Blue , LORDELINLineStyleEnum.Solid, 1.0f, Color.Blue , Color.AntiqueWhite, HatchStyle.ForwardDiagonal),
					new CGraphElementColorFillProperty(Color.Gray , LORDELINLineStyleEnum.Solid, 1.0f, Color.Gray , Color.MintCream,     HatchStyle.ForwardDiagonal),
					new CGraphElementColorFillProperty(Color.DarkOliveGreen , LORDELINLineStyleEnum.Solid, 1.0f, Color.White , Color.Olive, HatchStyle.Percent70),
					new CGraphElementColorFillProperty(Color.OrangeRed , LORDELINLineStyleEnum.Solid, 1.0f, Color.OrangeRed , Color.White,  HatchStyle.Percent10 )});

				s_DefaultProperty = new CGraphElementProperties(s_DeviceName , s_DeviceDisplayName , s_ColorSequence,	FenbeRex.OverloadHeaterLabel.LayoutMode(), typeof(COverloadHeater));
				s_DefaultProperty.Initialize(false);

				CGraphElementProperties p = (CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties);
				p.Initialize(false);
				p.ElementName = "Fault Arrow - 3Phase";
				p.ElementAlias = FenbeRex.ResourceText.GetText("Fault_Arrow_Phase");
				s_DefaultProperty.ReplaceOrAddChild(p);

				CGraphElementProperties pLG = (CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties);
				// The LG child has its ground visible flag set to false.
				pLG.SetGroundVisibleFlag(false);
				pLG.ElementName = "Fault Arrow - LG";
				pLG.ElementAlias = FenbeRex.ResourceText.GetText("Fault_Arrow_LG");
				s_DefaultProperty.ReplaceOrAddChild(pLG);

				// Each minimum child is a clone of the matching child just added, with only its
				// name and alias changed.
				p = p.Clone() as CGraphElementProperties;
				p.ElementName = "Fault Arrow - 3Phase(Min)";
				p.ElementAlias = FenbeRex.ResourceText.GetText("Fault_Arrow_Phase_Min");
				s_DefaultProperty.ReplaceOrAddChild(p);
				
				pLG = pLG.Clone() as CGraphElementProperties;
				pLG.ElementName = "Fault Arrow - LG(Min)";
				pLG.ElementAlias = FenbeRex.ResourceText.GetText("Fault_Arrow_LG_Min");
				s_DefaultProperty.ReplaceOrAddChild(pLG);
			}
			return s_DefaultProperty;
		}

		internal static SettingsTabSubtype GetSettings()
		{
			SettingsTabSubtype setting = new SettingsTabSubtype();
			setting.TabName = "OL Heater";
			setting.ClassName = "COverloadHeater";
			setting.DeviceSettingsTable = SettingsProperty.BuildFromType(typeof(COverloadHeater));
			return setting;
		}

		/// <summary>
		/// Read-only here; SetHeaterType sets it.
		/// </summary>
		[FenbeRex.Editable()]
		public string HeaterType
		{ 
			get{ return m_HeaterType;}
		}

        /// <summary>
        /// Splits at the first semicolon: "X;Y" gives GUID "X" and ID "Y", and "X;Y;Z" gives GUID
        /// "X" and ID "Y;Z". With no semicolon, both parts stay empty.
        /// </summary>
        public string HeaterUnit
		{
			get{return m_HeaterUnit;}
			set
			{
				m_HeaterUnit = value;
				m_HeaterUnitGUID = String.Empty;
				m_HeaterID = String.Empty;
				if(value.Length > 0)
				{
					int index = value.IndexOf(";");
					if(0 <= index)
					{
						m_HeaterUnitGUID = value.Substring(0, index);
						m_HeaterID = value.Substring(index+1, value.Length - index - 1);
					}
				}
			}
		}

		public string HeaterUnitGUID
		{
			get{return m_HeaterUnitGUID;}
		}

		[FenbeRex.Editable()]
		public string HeaterID
		{
			get{return m_HeaterID;}
		}

		/// <summary>
		/// The table is created before the file check, so it is never left null. Any load error,
		/// including a duplicate curve name rejected by Hashtable.Add, shows a message box. Curves
		/// added before the error stay, and the rest are skipped.
		/// </summary>
		protected void InitializeTypicalCurves()
		{
			s_TypicalCurves = new Hashtable();
			if(File.Exists(s_TypicalCurveFileName))
			{
				FileStream stream = new FileStream(s_TypicalCurveFileName, FileMode.Open, FileAccess.Read);
				try
				{
					XmlSerializer Xml = new XmlSerializer(typeof(COLHTypicalCurves));
					COLHTypicalCurves curves = (COLHTypicalCurves)Xml.Deserialize(stream);
					for(int i = 0; i < curves.Curves.Length; i++)
					{
						PointF[] pt = curves.Curves[i].ToPointFArray();
						s_TypicalCurves.Add(curves.Curves[i].Name, pt);
					}
				}
				catch(Exception e)
				{
					MessageBox.Show (e.ToString());
				}
				stream.Close();
			}
		}

		/// <summary>
		/// Clearing the label also clears every fault-arrow label; setting a non-null label leaves
		/// the arrows alone.
		/// </summary>
		internal override FenbeRex.LabelElement Label
		{
			get
			{
				return m_Label;
			}
			set
			{
				base.Label = value;
				if(value == null)
				{
					for(int i = 0; i < FaultArrows.Length; i++)
					{
						FaultArrows[i].Label = value;
					}
				}
			}
		}

		/// <summary>
		/// Shows warning messages for invisible curves.
		/// Overrides CGraphElement.LogInvisibleCurves().
		/// </summary>
		internal override void LogInvisibleCurves()
		{
			// Unavailable elements log nothing, and a disabled one logs only a temporary
			// "Disabled" note.
			if(!Available)
				return;

			if(Graph != null && Graph.l())
				return;

			if(!m_Enabled)
			{
				LogTemporaryMessage(FenbeRex.ResourceText.GetText("Disabled"));
				return;
			}

			base.LogInvisibleCurves();
		}

		/// <summary>
		/// Ground faults use the line-to-ground minimum and all others the 3-phase minimum.
		/// System-calculated values take precedence over user-defined ones; every branch assigns,
		/// so -1 is never returned.
		/// </summary>
		public float MinFaultkA
		{
			get
			{
				float fMinFault = -1.0f;

				if (this.FaultType != CoordinationFaultEnum.Ground)
				{
					if (this.SystemCalculated)
						fMinFault = TotalSym3PhasekAMinValue;
					else
						fMinFault = UDPhasekAMinValue;
				}
				else
				{
					if (this.SystemCalculated)
						fMinFault = TotalSymLGkAMinValue;
					else
						fMinFault = UDGroundkAMinValue;
				}

				return fMinFault;
			}
		}
		
		/// <summary>
		/// Removes the shift, rounds in the selector, then reapplies the shift. For example, with
		/// shift 1.1, an input of 11.5 becomes about 10.45; if that rounds to a 10 A option, the
		/// result is 11.
		/// </summary>
		public float NearestPickup(float Value)
		{
			float fShift = PickupShift();
			float fVal = m_TripSetting.RoundValue(Value / fShift);
			return fVal * fShift;
		}
		/// <summary>
		/// Neighbouring options are reported with the ambient shift applied, matching
		/// NearestPickup.
		/// </summary>
		public float NextGreaterPickup()
		{
			return m_TripSetting.NextValue() * PickupShift() ;
		}
		public float NextLowerPickup()
		{
			return m_TripSetting.PreviousValue() * PickupShift();
		}
		private float PickupShift()
		{
			// Only the ambient shift applies to pickups; ScaleFactor also holds the trip amps.
			// The shift is applied only when a shift curve exists and the ambient temperature
			// is positive. The constructor sets -1, which means no shift until a temperature
			// is set.
			if(m_ptTemperatureShiftCurve != null && m_AmbientTemperature > 0.0f)
			{
				return CMathLib.LinearInterpolate(m_AmbientTemperature, m_ptTemperatureShiftCurve);
			}
			return 1.0f;
		}
		/// <summary>
		/// Always null: this element is never nested in a composite.
		/// </summary>
		internal override FenbeRex.CompositeGraphElement Parent {get {return null;}}
		public void SetThermalPoints(System.Collections.ArrayList MinimumValues, System.Collections.ArrayList MaximumValues)
		{
			SetMinimumPoints(MinimumValues);
			SetMaximumPoints(MaximumValues);
		}
		/// <summary>
		/// Replaces all options with the single given range.
		/// </summary>
		public void SetValidThermalTripRange( FenbeRex.IDiscreteSetting DataRange)
		{
			m_TripSetting.SetOptions(new FenbeRex.IDiscreteSetting[]{DataRange});
		}

		#endregion

		#region IAutoStarDeviceTccCurve Implementation
		
		/// <summary>
		/// Fault arrows take the selection state before the element itself.
		/// </summary>
		public override bool Selected {
			get {
				return m_Selected;
			}
			set {
				for(int i = 0; i < FaultArrows.Length; i++)
				{
					FaultArrows[i].SetSelected(value);
				}
				base.Selected = value;
			}
		}
		/// <summary>
		/// An index outside 0 or 1 leaves the heater type unchanged.
		/// </summary>
		public void SetHeaterType(int HeaterType)
		{
			if(CMathLib.ValidArrayIndex(s_HeaterTypes, HeaterType))
				m_HeaterType = s_HeaterTypes[HeaterType];
		}
		#endregion

		#region Thermal Trip Selection Handling

		/// <summary>
		/// The local event is always raised; the owner is told only when NotifyOK allows it.
		/// </summary>
		internal void ThermalTripChanged()
		{
			RaisePropertyValueChangedEvent("ThermalTrip", ThermalTrip);

			if(NotifyOK())
			{
				this.NotifyOwnerPropertyValueChanged("ThermalTrip", ThermalTrip);
			}
		}

		/// <summary>
		/// Static getter and setter passed to BuildSelectionSizes for handle dragging.
		/// </summary>
		protected static object GetThermalTrip(CGraphElement e) {return ((COverloadHeater)e).ThermalTrip;}
		protected static void SetThermalTrip(CGraphElement e, object Value) { ((COverloadHeater)e).SetThermalTrip((float)Value); }

		/// <summary>
		/// Stores the value through SetLimitedValue, then writes the selector's resulting value
		/// back through ThermalTrip.
		/// </summary>
		protected void SetThermalTrip(float Value)
		{
			m_TripSetting.SetLimitedValue(Value);
			ThermalTrip = m_TripSetting.GetValue();
		}
		/// <summary>
		/// With no click, uses the standard handle location; otherwise x follows the click's
		/// vertical position along the curves.
		/// </summary>
		protected static Point GetThermalTripHandleLocation(CGraphElement e, Point ptClick)
		{
			COverloadHeater Ol = ((COverloadHeater)e);
			Point ptReturn = Point.Empty;

			if(ptClick.IsEmpty)
			{
				ptReturn = Ol.CalculateSizeHandleLocation();
			}
			else
			{
				ptReturn = Ol.CalculateInvisibleSizeHandle(0, ptClick.Y);
			}			
			return ptReturn;
		}
		/// <summary>
		/// Does nothing without options; the first option set is passed to BuildSelectionSizes.
		/// </summary>
		internal void StartSelectThermalTrip()
		{ 
			if(ValidRange)
			{
				this.BuildSelectionSizes(ValidTripValues[0],
					new FenbeRex.GraphElementValueGetter(COverloadHeater.GetThermalTrip), 
					new FenbeRex.GraphElementValueSetter(COverloadHeater.SetThermalTrip), 
					new FenbeRex.GraphElementClickHandler(COverloadHeater.GetThermalTripHandleLocation)); 
			}
		}
		#endregion

		#region Overlay Curve
		internal void SetMaximumPoints(PointF[] Points)
		{
			this.UnscaledMaximumPoints = Points;
		}
		/// <summary>
		/// A null list clears the curve, which ApplyLibraryData then treats as missing data when
		/// both curves are null.
		/// </summary>
		internal void SetMaximumPoints(System.Collections.ArrayList Points)
		{
			if(Points !=null)
			{
				PointF[] ptResults = GetPointArray(Points);
				this.UnscaledMaximumPoints = ptResults;
			}
			else
				this.UnscaledMaximumPoints = null;
		}
		internal void SetMinimumPoints(PointF[] Points)
		{
			this.UnscaledMinimumPoints = Points;
		}
		internal void SetMinimumPoints(System.Collections.ArrayList Points)
		{
			if(Points !=null)
			{
				PointF[] ptResults = GetPointArray(Points);
				this.UnscaledMinimumPoints = ptResults;
			}
			else
				this.UnscaledMinimumPoints = null;
		}
		/// <summary>
		/// Fewer than two points is logged but still stored. A null list removes the shift.
		/// </summary>
		public void SetTemperatureShift(System.Collections.ArrayList Points)
		{
			PointF[] ptResults = null;
			if(Points !=null)
			{
				ptResults = GetPointArray(Points);
				if(2 > ptResults.Length)
				{
					Log(FenbeRex.ResourceText.GetText("Library_error_the_temperature_shift_curve_should_contain_at_least_points"));
				}
			}					
			m_ptTemperatureShiftCurve = ptResults;
		}
		private PointF[] UnscaledMaximumPoints{set{m_ptUnscaledMaximumPoints = value;}}
		private PointF[] UnscaledMinimumPoints{set{m_ptUnscaledMinimumPoints = value;}}
		#endregion

		/// <summary>
		/// Every size selection notifies listeners of the new trip amps.
		/// </summary>
		internal override int SizeSelected
		{
			set
			{
				base.SizeSelected = value;
				ThermalTripChanged();
			}
		}

		/// <summary>
		/// Thermal is another name for Enabled.
		/// </summary>
		public bool Thermal
		{
			get{return Enabled;}
			set{Enabled = value;}
		}

		[FenbeRex.Editable()]
		public string ThermalType
		{
			get{return m_Curve;}
			set{m_Curve = value;}
		}

		[FenbeRex.Editable()]
		public float ThermalTrip
		{
			get{return m_TripSetting.GetValue();}
			set{m_TripSetting.SetRawValue(value);}
		}

		/// <summary>
		/// Same version thresholds as ApplyPropertyChanges, but for stored defaults. Children 0 to
		/// 3 get legacy label defaults below 5.0301, or color migration below 7.08014; Changed is
		/// only ever raised.
		/// </summary>
		internal static void UpdateDefaultProperty(CGraphElementProperties Props, ref bool Changed)
		{
			if(Props != null)
			{
				if(Props.m_LabelProperties != null && 5.03005f > Props.m_LabelProperties.m_Version)
				{
					Changed = Props.m_LabelProperties.a(FenbeRex.OverloadHeaterLabel.AutoLocation(), FenbeRex.OverloadHeaterLabel.LayoutMode()) || Changed;
				}

				if(5.0301f > Props.m_Version)
				{
					Changed = true;
					CGraphElementProperties p = Props.ely(0);
					CFaultArrow.ApplyLegacyLabelDefaults(p);
					p = Props.ely(1);
					CFaultArrow.ApplyLegacyLabelDefaults(p);
					p = Props.ely(2);
					CFaultArrow.ApplyLegacyLabelDefaults(p);
					p = Props.ely(3);
					CFaultArrow.ApplyLegacyLabelDefaults(p);
				}
				else if(7.08014f > Props.m_Version)
				{
					Changed = true;
					CGraphElementProperties p = Props.ely(0);
					CFaultArrow.MigrateLegacyColors(p, ref Changed);
					p = Props.ely(1);
					CFaultArrow.MigrateLegacyColors(p, ref Changed);
					p = Props.ely(2);
					CFaultArrow.MigrateLegacyColors(p, ref Changed);
					p = Props.ely(3);
					CFaultArrow.MigrateLegacyColors(p, ref Changed);
				}
			}
		}

		internal override void UpdateLabelValues(CGraphElement Element)
		{
			// The owner switches only in standard calculation mode.
			if(m_Label != null && Element is COverloadHeater)
			{
				if(this.m_Label.IsStandardCalculationMode())
					m_Label.SetSettingOwner(Element);
			}
		}

		internal override void UpdatePath(Size ptOffset, bool bDescend)
		{
			base.UpdatePath(ptOffset, bDescend);
			UpdateSelectPath();
		}
		/// <summary>
		/// The select path is reset and then rebuilt from the element's own path plus both trip
		/// curves.
		/// </summary>
		internal override void UpdateSelectPath()
		{
			m_SelectPath.Reset();
			AddShapeToSelectPath(m_Path);
			MinimumTripCurve.UpdateSelectPath();
			MaximumTripCurve.UpdateSelectPath();
		}
		internal FenbeRex.IDiscreteSetting[] ValidTripValues { set{ m_TripSetting.SetOptions(value);} get {return m_TripSetting.GetOptions();} }
		public bool UseTypicalCurve { get { return m_UseTypicalCurve; } }
		#endregion

		#region Public properties

		/// <summary>
		/// A trip range exists only when the selector has options; ApplyOLElementData and
		/// StartSelectThermalTrip depend on it.
		/// </summary>
		internal override bool ValidRange { get{ return m_TripSetting.HasOptions();} }

        #endregion

        #region IAutoStar9ProtectionDevice Members

        public CoordinationDeviceType PdType { get { return CoordinationDeviceType.OLH; } }

        #endregion

		public override string GetDefaultTabForMismatchedkVWarningMessage()
		{
			return FenbeRex.ResourceText.GetText("LordelinGr_Edit_tab_TCC_kA");
		}

		internal override string EditPath
		{
			get
			{
				return String.Format(CGraphElement.s_XmlFormatEditTab, 
					FenbeRex.ResourceText.GetText("LordelinGr_Edit_tab_Rating") );
			}
		}

    }
	#endregion

	/// <summary>
	/// Root element of the typical-curve file read by InitializeTypicalCurves.
	/// </summary>
	[System.Xml.Serialization.XmlRoot(ElementName="OLHTypicalCurves", DataType="string", IsNullable=true)]
	public class COLHTypicalCurves
	{
		[XmlArrayItem("Curve")] [XmlArray("Curves")]
		public COLHCurve[] Curves;
	}
	/// <summary>
	/// One point of a typical curve, stored as XML attributes.
	/// </summary>
	public class COLHPoint
	{
		[System.Xml.Serialization.XmlAttribute] public float Multiple;
		[System.Xml.Serialization.XmlAttribute] public float Time;
	}
}

namespace FenbeRex
{
	public class OverloadHeaterLabel : ForcedTextLabel
	{
		public OverloadHeaterLabel(){}
		/// <summary>
		/// Strings are refreshed at construction only in standard calculation mode.
		/// </summary>
		public OverloadHeaterLabel(LorraTix.COverloadHeater Owner) : base(Owner.Properties.m_LabelProperties)
		{
			base.Owner = Owner;
			if(IsStandardCalculationMode()) UpdateStrings();
		}
		/// <summary>
		/// Placeholders substituted into label format text.
		/// </summary>
		public static string HeaterIdText = "{HeaterID}";
		public static string ThermalTypeText = "{ThermalType}";
        public static string TripAmpsText = ResourceText.GetText("Trip_ThermalTrip_Amps");
			/// <summary>
			/// Default layout: manufacturer, model, heater ID, thermal type, trip amps, shift
			/// factor.
			/// </summary>
			public static string[] LayoutMode() {return new string[] { 
			FenbeRex.LabelElement.ManufacturerTemplate,
			FenbeRex.LabelElement.ModelTemplate,
			OverloadHeaterLabel.HeaterIdText,
			OverloadHeaterLabel.ThermalTypeText,
			OverloadHeaterLabel.TripAmpsText,
			FenbeRex.LabelElement.ShiftFactorLabel};}
			/// <summary>
			/// Auto-location template: leaves out the heater ID, uses literal trip text, and uses
			/// ShiftFactorText rather than ShiftFactorLabel.
			/// </summary>
			public static string[] AutoLocation() {return new string[] { 
			FenbeRex.LabelElement.ManufacturerTemplate, 
			FenbeRex.LabelElement.ModelTemplate,
			OverloadHeaterLabel.ThermalTypeText,
			"Trip {ThermalTrip} Amps", 
			FenbeRex.LabelElement.ShiftFactorText};}
    }
}
