/*
 * Models one temperature-specific thermal limit curve (hot, cold or another key) drawn under a
 * parent motor element, and takes most of its motor data from that parent. Its top and bottom
 * curve factors and its colour live in the shared property bag under keys prefixed by the curve's
 * temperature name, so they persist with the properties rather than in fields. Dragging a resize
 * handle sets a moving mode and hands getter, setter and point-locator callbacks to the owning
 * MotorStartingElement, which then reads and writes the factors through those callbacks.
 * Deselecting or setting Moving resets the mode to zero.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using RenvaRex;
using FenbeRex;

namespace LorraTix
{

	public partial class CThermalLimitElement : SmoothCurve
	{
		/// <summary>
		/// The Name argument becomes the temperature key and the prefix for the three property-bag
		/// keys; for example "Cold" gives "Cold." followed by MotorStartingElement.TopKey,
		/// BottomKey or ColorKey.
		/// </summary>
		public CThermalLimitElement(string Name, string DisplayName, int Marker, Color LineColor, CGraphElementProperties Properties, MotorStartingElement Parent)
			: base(Properties)
		{
			m_FillPath = new GraphicsPath();
			m_CurveName = string.Empty;
			this.m_Temperature = string.Empty;
			this.m_TemperatureDisplayName = string.Empty;
			this.m_ParentMotor = Parent;
			m_SelectPath = new GraphicsPath();
			m_Properties.m_ElementType = this.GetType();
			this.m_Temperature = Name;
			this.m_TemperatureDisplayName = DisplayName;
			m_Marker = Marker;
			this.InitializeComponent();
			this.Label = new MotorCurveLabel(this);
			this.FirstDataPoint = new PointF(100f, 900f);
			this.LastDataPoint = new PointF(100f, 600f);
			// The bag is created when absent so the ContainsKey checks below have something to
			// query.
			if (null == Properties.m_ExtraProps)
			{
				Properties.m_ExtraProps = new Hashtable();
			}
			this.m_TopKey = Name + "." + MotorStartingElement.TopKey;
			this.m_BottomKey = Name + "." + MotorStartingElement.BottomKey;
			this.m_ColorKey = Name + "." + MotorStartingElement.ColorKey;
			// Values are seeded only when missing, so factors and colour already saved in the
			// properties are kept over the constructor defaults.
			if (!Properties.m_ExtraProps.ContainsKey(this.m_TopKey))
			{
				Properties.m_ExtraProps[this.m_TopKey] = MinimumCurveFactor;
			}
			if (!Properties.m_ExtraProps.ContainsKey(this.m_BottomKey))
			{
				Properties.m_ExtraProps[this.m_BottomKey] = MaximumCurveFactor;
			}
			if (!Properties.m_ExtraProps.ContainsKey(this.m_ColorKey))
			{
				Properties.m_ExtraProps[this.m_ColorKey] = LineColor;
			}
			LinePen = new Pen(LineColor, 1.0f);
			FillBrush = new SolidBrush(LineColor);
		}

		internal override bool AppendPath()
		{
			return false;
		}

		#region Properties

        /// <summary>
        /// The damage type always comes from the parent motor, and assignments are ignored.
        /// </summary>
        public override DamageElementType AutoStarDamageElementType
        {
            get
            {
                return m_ParentMotor.AutoStarDamageElementType;
            }

            set
            {
                // Do nothing.
            }
        }

		#endregion //Properties

		internal override object Clone()
		{
			// Filler for abstract class.
			return null;
		}

		/// <summary>
		/// Copies smoothing, moving mode and SST, then recalculates data points with StdOffset so
		/// the displayed points match the copied state.
		/// </summary>
		internal void CopyFrom(CThermalLimitElement Other)
		{
			base.CopySmoothingFrom(Other);

			this.m_MovingMode = Other.m_MovingMode;
			this.m_SST = Other.m_SST;
			this.CalculateDataPoints(StdOffset, true);
		}

		/// <summary>
		/// Uses the specific copy only when the source is the same element type, and otherwise
		/// falls back to the base copy.
		/// </summary>
		internal override void Copy(CGraphElement Other)
		{
			if (Other is CThermalLimitElement)
			{
				CopyFrom((CThermalLimitElement)Other);
			}
			else
			{
				base.Copy(Other);
			}
		}

		public CGraphElementProperties DefaultProperty
		{
			set
			{
				this.defaultProperty = value;
			}
		}

		#region Methods

		public override void Accept(IElementVisitor V)
		{
			V.VisitMotor(this);
		}

		internal override void ApplyColorChange(CGraphElementProperties ParentProps)
		{
			this.ApplyPropertyChanges();
		}

		/// <summary>
		/// An enabled curve with SST at or below zero logs the stall-time message pointing at the
		/// Protection tab and returns false. A disabled curve returns false without logging.
		/// </summary>
		internal override bool ApplyOLElementData(IOneLineHost StarOwner)
		{
			if (0.0f >= this.SST && m_Enabled)
			{
				Log(string.Format(ResourceText.GetText("Rotor_Damage_Stall_time_not_specified"), this.m_TemperatureDisplayName), string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Protection")));
				return false;
			}

			return this.m_Enabled;
		}

		/// <summary>
		/// The cast expects the colour key to hold a Color, which the constructor guarantees by
		/// seeding it from LineColor.
		/// </summary>
		internal override void ApplyPropertyChanges()
		{
			Color CurveColor = (Color)m_Properties.m_ExtraProps[this.m_ColorKey];
			this.LinePen = new Pen(CurveColor, 1.0f);
			this.FillBrush = new SolidBrush(CurveColor);

			SelectionDrawState = SelectionState.sdsdNormal;

			// Properties saved before version 5.57027 get their MotorIdKey label format reset.
			if (5.57027f > m_Properties.m_Version)
			{
				m_Properties.ResetLabelFormat(MotorCurveLabel.MotorIdKey);
			}
			// Properties saved before version 5.57018 are rebuilt from a clone of the current
			// properties. The clone takes its DBID and display name from the default entry for
			// this curve and is passed to CloneAttributes before it replaces m_Properties.
			if (5.57018f > m_Properties.m_Version)
			{
				if (null != this.defaultProperty)
				{
					// The default entry index is CurveCount for any temperature except "Cold",
					// which uses CurveCount + 1.
					int PropertyType = MotorStartingElement.CurveCount;
					switch (this.m_Temperature)
					{
						case "Cold":
							PropertyType++;
							break;
						default:
							break;
					}
					CGraphElementProperties likeThis = m_Properties.Clone() as CGraphElementProperties;
					likeThis.m_LabelProperties.SetFormatText(MotorCurveLabel.GetCategoryOnlyFormats());
					CGraphElementProperties existingProps = this.defaultProperty.ElementTypeGetProperty(PropertyType);
					likeThis.m_DBID = existingProps.m_DBID;
					likeThis.m_DisplayName = existingProps.m_DisplayName;
					likeThis.m_ElementType = typeof(CThermalLimitElement);
					m_Properties.CloneAttributes(likeThis);
					this.m_Properties = likeThis;
				}
			}
			
			if (null != this.m_Label)
			{
				this.m_Label.ApplyPropertyChanges();
			}

			BaseApplyPropertyChanges();
		}

		/// <summary>
		/// Looks up saved graph properties by the top element's DBID only when the graph has a load
		/// key. If that yields nothing, it falls back to the global entry for the top element's
		/// device name.
		/// </summary>
		internal override CGraphElementProperties DefaultProperties()
		{
			CGraphElementProperties properties = null;

			if (null != Graph && !string.IsNullOrEmpty(Graph.GetGraphPropertiesLoadKey()))
			{
				properties = FindElementProperties(Graph.GetSavedGraphProperties(), this.VeryTop);
			}

			if (null == properties)
			{
				properties = CGraphProperties.FindGlobalElementProperty(this.VeryTop.DeviceName());
			}

			return properties;
		}

		/// <summary>
		/// Returns null when the saved properties, their element collection or the DBID entry is
		/// missing.
		/// </summary>
		internal static CGraphElementProperties FindElementProperties(CGraphProperties savedProperties, CGraphElement query)
		{
			if (null != savedProperties && null != savedProperties.m_GraphElementProps && savedProperties.m_GraphElementProps.Contains(query.DBID))
			{
				return savedProperties.m_GraphElementProps.GetProperties(query.DBID);
			}
			return null;
		}

		internal override string EditPath
		{
			get
			{
				return string.Format(s_XmlFormatEditTab, ResourceText.GetText("LordelinGr_Edit_tab_Protection"));
			}
		}

		internal override string GetIndex()
		{
			return this.m_Temperature;
		}

		internal override float GetPlotkV(out DBID BusDbid)
		{
			float fBaseKV = m_ParentMotor.GetPlotkV(out BusDbid);
			
			return fBaseKV;
		}

		/// <summary>
		/// A disabled curve never hits. Otherwise a point inside m_Path hits this element directly,
		/// and anything else is left to the base test.
		/// </summary>
		public override IGraphElement HitTest(Point pt)
		{
			if (Enabled)
			{
				if (m_Path.IsVisible(pt))
				{
					return this;
				}
				return base.HitTest(pt);
			}
			return null;
		}

		internal override bool IncludeForMeasurement()
		{
			return false;
		}

		internal override bool IncludeVoltageForAutoScale()
		{
			return false;
		}

		public override IGraphElement SelectTop()
		{
			return this;
		}

		/// <summary>
		/// Joins the shared rotor-damage display name and this curve's temperature display name
		/// with a dash.
		/// </summary>
		public override string GetElementName()
		{
			return GlueNames(displayName, "-", this.m_TemperatureDisplayName);
		}

		internal override Region GetRegionToExclude()
		{
			Region r = new Region();
			r.MakeEmpty();          // new region always returns infinite!
			// The fill is excluded only when it has points and is not transparent, so an empty
			// path leaves the region empty.
			if (0 < m_FillPath.PointCount && !IsTransparent())
			{
				r.Union(m_FillPath);
			}
			return r;
		}

		internal override void GatherLabels(List<LabelZone>[] Zones, Region[] ImmovableObjects, Graphics graphics, bool ResetLabels)
		{
			// Zone 1 is used when there is no label; otherwise the fill path is added to the
			// label's own zone so labels in that zone avoid it.
			int index = 1;
			if (null != Label)
			{
				index = Label.ZoneIndex;
			}
			if (null != m_FillPath && 0 < m_FillPath.PointCount)
			{
				ImmovableObjects[index].Union(m_FillPath);
			}
			base.GatherLabels(Zones, ImmovableObjects, graphics, ResetLabels);
		}

		/// <summary>
		/// Unlike OnPaint, this fills whenever the path has points, even during a presentation.
		/// </summary>
		internal override void OnPaintFill(Size ptGridOffset, Graphics g)
		{
			if (0 < m_FillPath.PointCount)
			{
				g.FillPath(this.FillBrush, m_FillPath);
			}
		}

		public override void OnPaint(Size ptOffset, Graphics g)
		{
			// The fill is skipped during a presentation, but the outline is always drawn. Handles
			// appear only while the curve is selected.
			if (0 < m_FillPath.PointCount && !Graph.IsDuringPresentation())
			{
				g.FillPath(this.FillBrush, m_FillPath);
			}
			g.DrawPath(this.LinePen, m_Path);

			if (this.Selected && null != m_SizeHandles)
			{
				foreach (SizeHandleControl Item in m_SizeHandles)
				{
					Item.OnPaint(ptOffset, g);
				}
			}

			if(this.ShowPoints)
			{
				PaintDataPoints(g);
			}
		}

		internal override void UpdateSelectPath()
		{
			// Do nothing.
		}

        /// <summary>
        /// Handle 0 follows TopLeft and handle 1 follows BottomRight, matching the order in the
        /// OwnerElement setter. Nothing moves while a blocker is set.
        /// </summary>
        internal override void UpdateSizeHandleLocations(Size ptOffset)
        {
            ElementBlocker blocker = Blocker;
            if (null == blocker)
            {
                if (null != this.m_SizeHandles)
                {
                    this.m_SizeHandles[0].UpdateLocation(this.TopLeft);
                    this.m_SizeHandles[1].UpdateLocation(this.BottomRight);
                }
            }
        }

		/// <summary>
		/// Point locators for BeginSizeSelection cast the element to this type and ignore pt.
		/// </summary>
		internal Point BottomPointOf(CGraphElement p, Point pt)
		{
			CThermalLimitElement pThis = (CThermalLimitElement)p;
			return pThis.BottomRight;
		}

		internal Point MidPointOf(CGraphElement p, Point pt)
		{
			CThermalLimitElement pThis = (CThermalLimitElement)p;
			return pThis.MidStallPoint;
		}

		internal Point TopPointOf(CGraphElement p, Point pt)
		{
			CThermalLimitElement pThis = (CThermalLimitElement)p;
			return pThis.TopLeft;
		}

		#endregion //Methods

		#region Move Commands

		/// <summary>
		/// Modes are 1 for top, 2 for mid and 3 for bottom, and 0 means no move. The owner must be
		/// a MotorStartingElement, or the cast throws.
		/// </summary>
		protected void StartMoveThermalLimit()
		{
			this.m_MovingMode = 2;
			((MotorStartingElement)this.m_OwnerElement).BeginSizeSelection(this,
				new GraphElementValueGetter(GetMidCurveValue),
				new GraphElementValueSetter(SetMidCurveValue),
				new GraphElementClickHandler(this.MidPointOf));
		}

		protected void StartMoveThermalLimitBottom()
		{
			this.m_MovingMode = 3;
			((MotorStartingElement)this.m_OwnerElement).BeginSizeSelection(this,
				new GraphElementValueGetter(GetBottomCurveValue),
				new GraphElementValueSetter(SetBottomCurveValue),
				new GraphElementClickHandler(this.BottomPointOf));
		}

		protected void StartMoveThermalLimitTop()
		{
			this.m_MovingMode = 1;
			((MotorStartingElement)this.m_OwnerElement).BeginSizeSelection(this,
				new GraphElementValueGetter(GetTopCurveValue),
				new GraphElementValueSetter(SetTopCurveValue),
				new GraphElementClickHandler(this.TopPointOf));
		}

		#endregion //Move Commands

		#region Fields

		private GraphicsPath m_FillPath;
		private string m_CurveName;

		private MotorStartingElement m_ParentMotor;
		private float m_SST;
		private string m_Temperature;
		private string m_TemperatureDisplayName;

		/// <summary>
		/// MinimumLine works out to 4 and MinimumWidth to 8.
		/// </summary>
		private static float LineFactorSpan = 2.0f;
		private static float LineFactorWidth = 4.0f;
		private static float MinimumLine = LineFactorSpan + LineFactorSpan;
		private static float MinimumWidth = LineFactorWidth + LineFactorWidth;

		/// <summary>
		/// These are both the defaults and the clamp limits: top factors are held at 0.6 or above
		/// and bottom factors at 1.21 or below.
		/// </summary>
		public static float MinimumCurveFactor = 0.6f;
		public static float MaximumCurveFactor = 1.21f;

		private static string deviceName = "Rotor Damage";
		/// <summary>
		/// Resolved once, when the type is first initialised.
		/// </summary>
		private static string displayName = ResourceText.GetText("LordelinGr_Rotor_Damage");

		protected static CGraphElementProperties s_DefaultProperty = null;

		#endregion //Fields

		#region Properties

		internal override CGraphElement CurveTop
		{
			get { return this; }
		}

		/// <summary>
		/// Hot and Cold both double the base X. Hot lowers Y by 4% and Cold raises it by 10%, so a
		/// base of (50, 200) gives (100, 192) for Hot and (100, 220) for Cold.
		/// </summary>
		internal override PointF DefaultLabelPosition
		{
			get
			{
				PointF CurveAt50 = base.DefaultLabelPosition;
				switch (this.m_Temperature)
				{
					case "Hot":
						CurveAt50.X *= 2f;
						CurveAt50.Y *= 0.96f;
						break;
					case "Cold":
						CurveAt50.X *= 2f;
						CurveAt50.Y *= 1.1f;
						break;
					default:
						break;
				}
				return CurveAt50;
			}
		}

		internal override string DeviceName()
		{
			return deviceName;
		}

		#region ETAP Exposed

		#region Me

		[PropertyFlag]
		public string MotorIDSuffix
		{
			get
			{
				// On an AutoStar graph the parent motor ID is prefixed, giving "M1-Hot"; elsewhere
				// the result is just "-Hot".
				if (Graph is AutoStarTCCGraph)
				{
					return string.Format("{0}-{1}",
						this.m_ParentMotor.ID,
						this.m_TemperatureDisplayName);
				}
				else
				{
					return string.Format("-{0}", this.m_TemperatureDisplayName);
				}
			}
		}

		/// <summary>
		/// Stores m_CurveName, which is separate from the constructor's Name argument; that
		/// argument is kept as the temperature key.
		/// </summary>
		public override string Name
		{
			get
			{
				return this.m_CurveName;
			}
			set
			{
				this.m_CurveName = value;
			}
		}

		public override bool Available
		{
			get
			{
				// Requires positive locked-rotor amps, a positive SST and the base availability.
				return 0.0f < this.MotorLockRotorAmps && 0.0f < this.SST && base.Available;
			}
		}

		[Editable]
		public override float BasekV
		{
			get
			{
				// m_BaseV is held in volts, so setting 13.8 stores 13800. RawVoltage reads and
				// writes the volts directly.
				return this.m_BaseV / 1000;
			}
			set
			{
				this.m_BaseV = value * 1000;
			}
		}

		internal override bool ConnectToPrevious
		{
			get
			{
				return false;
			}
		}

		internal override CoordinationFaultEnum FaultType
		{
			get
			{
				// Fault type comes from the parent motor, and assignments are ignored.
				return this.m_ParentMotor.FaultType;
			}
			set
			{
			}
		}

		/// <summary>
		/// The editable motor fields below are read-only views of the parent motor, formatted by
		/// ValueFormatter where numeric.
		/// </summary>
		[Editable]
		public string HP
		{
			get
			{
				return m_ParentMotor.HP;
			}
		}

		[Editable]
		public string IFL
		{
			get
			{
				return ValueFormatter.TenthsAmps(this.m_ParentMotor.GetFullLoadAmps());
			}
		}

		[Editable]
		public string LRC
		{
			get
			{
				return ValueFormatter.TenthsAmps(this.m_ParentMotor.LRC);
			}
		}

		[Editable]
		public string RatedkV
		{
			get
			{
				return ValueFormatter.Round2DecimalPlaces(this.m_ParentMotor.RatedkV);
			}
		}

		[Editable]
		public MotorRatingUnitsEnum RatingUnits
		{
			get
			{
				return this.m_ParentMotor.RatingUnits;
			}
		}

		[Editable]
		public string SF
		{
			get
			{
				return ValueFormatter.TwoDecimalPlaces(this.m_ParentMotor.SF);
			}
		}

		[Editable]
		public string StallColdStart
		{
			get
			{
				return ValueFormatter.OneDecimalPlace(this.m_ParentMotor.StallColdStart);
			}
		}

		[Editable]
		public string StallHotStart
		{
			get
			{
				return ValueFormatter.OneDecimalPlace(this.m_ParentMotor.StallHotStart);
			}
		}

		[Editable]
		public string StartTypeString
		{
			get
			{
				return m_ParentMotor.StartTypeString;
			}
		}

		#endregion //Me

		#region Parent Motor

		public override bool IsElementVisible
		{
			get { return true; }
		}

		internal float MotorLRC
		{
			get
			{
				return this.m_ParentMotor.LRC;
			}
		}

		internal float MotorLockRotorAmps
		{
			get
			{
				return this.m_ParentMotor.GetLockRotorAmps();
			}
		}

        #endregion //Parent Motor

        public override float RawVoltage
        {
            get { return m_BaseV; }
            set { m_BaseV = value; }
        }

		[Editable]
		public float SST
		{
			get
			{
				return m_SST;
			}
			set
			{
				m_SST = value;
			}
		}

		public override bool Selected
		{
			get
			{
				return m_Selected;
			}
			set
			{
				// Deselecting clears the moving mode so a drag in progress stops applying.
				if (!value)
				{
					m_MovingMode = 0;
				}
				base.Selected = value;
			}
		}

		/// <summary>
		/// A stored UnknownValue reads as MaximumCurveFactor. Writes are clamped to the range 1.01
		/// to 1.21, so 1.5 stores 1.21 and 0.9 stores 1.01. The stored value must be a boxed float
		/// for the cast to succeed.
		/// </summary>
		internal float BottomCurveFactor
		{
			get
			{
				float value = (float)this.Properties.m_ExtraProps[this.m_BottomKey];
				if (UnknownValue == value)
				{
					return MaximumCurveFactor;
				}
				return value;
			}
			set
			{
				float CurveFactor = value;
				if (1.01f > CurveFactor)
				{
					CurveFactor = 1.01f;
				}
				else if (MaximumCurveFactor < CurveFactor)
				{
					CurveFactor = MaximumCurveFactor;
				}
				this.Properties.m_ExtraProps[this.m_BottomKey] = CurveFactor;
			}
		}

		internal Point BottomRight
		{
			get
			{
				// Needs at least three display points, and returns Point.Empty otherwise.
				if (null != DisplayPoints && 2 < DisplayPoints.Length)
				{
					return Point.Round(DisplayPoints[2]);
				}
				return Point.Empty;
			}
		}

		internal float MidStallCurveFactor
		{
			get
			{

				// The geometric mean of top and bottom: 0.6 and 1.21 give sqrt(0.726), about
				// 0.852.
				return (float)Math.Sqrt(this.TopCurveFactor * this.BottomCurveFactor);
			}
		}

        /// <summary>
        /// Keeps each factor's ratio to the mid factor and rescales both to the new mid value. With
        /// top 0.81 and bottom 1.21 the mid is 0.99 and the ratios are about 0.818 and 1.222.
        /// Setting 1.0 yields top 0.818, while bottom 1.222 is clamped to 1.21, so clamping can
        /// change the ratio.
        /// </summary>
        internal void ScaleCurves(float value)
        {
            float topCurveFactorRatio = this.TopCurveFactor / this.MidStallCurveFactor;
            float bottomCurveFactorRatio = this.BottomCurveFactor / this.MidStallCurveFactor;
            this.TopCurveFactor = topCurveFactorRatio * value;
            this.BottomCurveFactor = bottomCurveFactorRatio * value;
        }

		internal Point MidStallPoint
		{
			get
			{
				if (null != DisplayPoints && 2 < DisplayPoints.Length)
				{
					// The midpoint of display points 0 and 2: (100, 50) and (300, 250) give (200,
					// 150).
					return new Point((int)Math.Round((DisplayPoints[0].X + DisplayPoints[2].X) / 2.0),
						(int)Math.Round((DisplayPoints[0].Y + DisplayPoints[2].Y) / 2));
				}
				return Point.Empty;
			}
		}

		#region Read only

		/// <summary>
		/// The trip and manufacturer fields below always read empty, and their setters ignore
		/// values.
		/// </summary>
		[PropertyFlag]
		public override string Manufacturer
		{
			get
			{
				return string.Empty;
			}
			set
			{
			}
		}

		[PropertyFlag]
		public override string MaxTripTime
		{
			get
			{
				return string.Empty;
			}
		}

		[PropertyFlag]
		public override string MinTripTime
		{
			get
			{
				return string.Empty;
			}
		}

		[PropertyFlag]
		public override string Model
		{
			get
			{
				return string.Empty;
			}
			set
			{
			}
		}

		[PropertyFlag]
		public override string NoMaxTripTime
		{
			get
			{
				return string.Empty;
			}
		}

		[PropertyFlag]
		public override string NoMinTripTime
		{
			get
			{
				return string.Empty;
			}
		}

		#endregion //Read only

		public override bool Moving
		{
			// Any assignment, true or false, resets the moving mode to 0.
			set
			{
				m_MovingMode = 0;
			}
		}

		protected override bool NeedRangeCheck
		{
			get
			{
				return false;
			}
		}

		internal float TopCurveFactor
		{
			get
			{
				// A stored UnknownValue reads as MinimumCurveFactor. Writes are clamped to the
				// range 0.6 to 0.99, keeping top below 1 and bottom above 1; for example 1.2
				// stores 0.99 and 0.3 stores 0.6.
				float value = (float)this.Properties.m_ExtraProps[this.m_TopKey];
				if (UnknownValue == value)
				{
					return MinimumCurveFactor;
				}
				return value;
			}
			set
			{
				float CurveFactor = value;
				if (0.99f < CurveFactor)
				{
					CurveFactor = 0.99f;
				}
				else if (MinimumCurveFactor > CurveFactor)
				{
					CurveFactor = MinimumCurveFactor;
				}
				this.Properties.m_ExtraProps[this.m_TopKey] = CurveFactor;
			}
		}

		internal Point TopLeft
		{
			get
			{
				// Returns Point.Empty when there are no display points.
				if (null != DisplayPoints && 0 < DisplayPoints.Length)
				{
					return Point.Round(DisplayPoints[0]);
				}
				
				return Point.Empty;
			}
		}

		internal override CGraphElement OwnerElement
		{
			set
			{
				base.OwnerElement = value;
				// A fresh pair of handles is built on every assignment: index 0 starts a top move
				// and index 1 starts a bottom move.
				this.m_SizeHandles = new SizeHandleControl[] {
					new VerticalResizeHandle(this, new RefreshRequestHandler(this.StartMoveThermalLimitTop)),
					new VerticalResizeHandle(this, new RefreshRequestHandler(this.StartMoveThermalLimitBottom))
				};
			}
		}

		[Editable]
		public string Temperature
		{
			// Returns the display name, not the temperature key used in the switch statements and
			// property keys.
			get
			{
				return m_TemperatureDisplayName;
			}
		}

		#endregion //ETAP Exposed

		#endregion

		public static CGraphElementProperties GetProgrammedDefaultProperties()
		{
			// Created on the first call and then shared by every instance through the static
			// field.
			if (null == s_DefaultProperty)
			{
				s_DefaultProperty = new CGraphElementProperties(deviceName,
					displayName, (CGraphElementColorsTableEntry)null, MotorCurveLabel.MotorIdFormats(),
					MotorCurveLabel.GetCategoryOnlyFormats(), typeof(CThermalLimitElement));
				s_DefaultProperty.m_AcceptParentChanges = false;
				s_DefaultProperty.CustomizedColor = true;
				s_DefaultProperty.SetSuppressErrorReporting(false);
			}
			return s_DefaultProperty;
		}

		#region Async callback support

		/// <summary>
		/// Getter and setter callbacks for BeginSizeSelection. Each casts the element to this type
		/// and expects value to be a boxed float. The mid setter goes through ScaleCurves, while
		/// the others write the clamped factor properties.
		/// </summary>
		internal static object GetBottomCurveValue(CGraphElement p)
		{
			CThermalLimitElement pThis = (CThermalLimitElement)p;
			return pThis.BottomCurveFactor;
		}

		internal static void SetBottomCurveValue(CGraphElement p, object value)
		{
			CThermalLimitElement pThis = (CThermalLimitElement)p;
			pThis.BottomCurveFactor = (float)value;
		}

		internal static object GetMidCurveValue(CGraphElement p)
		{
			CThermalLimitElement pThis = (CThermalLimitElement)p;
			return pThis.MidStallCurveFactor;
		}

		internal static void SetMidCurveValue(CGraphElement p, object value)
		{
			CThermalLimitElement pThis = (CThermalLimitElement)p;
			pThis.ScaleCurves((float)value);
		}

		internal static object GetTopCurveValue(CGraphElement p)
		{
			CThermalLimitElement pThis = (CThermalLimitElement)p;
			return pThis.TopCurveFactor;
		}

		internal static void SetTopCurveValue(CGraphElement p, object value)
		{
			CThermalLimitElement pThis = (CThermalLimitElement)p;
			pThis.TopCurveFactor = (float)value;
		}

		#endregion //Async callback support

		/// <summary>
		/// Points kV mismatch warnings to the same Protection tab that EditPath and the stall-time
		/// log use.
		/// </summary>
		public override string GetDefaultTabForMismatchedkVWarningMessage()
		{
			return ResourceText.GetText("LordelinGr_Edit_tab_Protection");
		}
	} // class CThermalLimitElement
} // namespace LorraTix
