/*
 * Draws a vertical marker line for a transformer with three drag handles: top, middle and bottom.
 * The top and bottom positions are stored in the properties' extra hashtable under TopKey and
 * BottomKey, and fall back to fractions of the Y axis maximum while they hold UnknownValue.
 * Pressing a handle sets ResizeMode and passes the transformer a getter, setter and click-point
 * callback for that handle. Each setter clamps the value, stores it and recomputes the data
 * points. The clamps keep top at least maxRatio times bottom and inside the axis pixel margins,
 * and the middle handle scales both ends while keeping their ratio.
 */
namespace FenbeRex
{
	using System;
	using System.Drawing;
	using System.Collections;
	using LorraTix;
	using RenvaRex;

	/// <summary>
	/// A transformer element that is made of a line and size handles
	/// </summary>
	public partial class FlaMarkerElement : TransformerElement
	{
		internal static readonly string FlaMarkerName = "FLA Marker";
		internal static readonly string FlaMarkerDisplayName = ResourceText.GetText("LordelinGr_FLA_Marker");
		internal static string TopKey = "Top";
		internal static string BottomKey = "Bottom";
		/// <summary>
		/// Smallest allowed top-to-bottom ratio, set to 1.3 in the constructor; the top and bottom
		/// setters clamp against it.
		/// </summary>
		protected float maxRatio;
		/// <summary>
		/// Backing value for FullLoadAmps; the marker reports Enabled only while it is positive.
		/// </summary>
		protected float loadAmpsValue;
		public FlaMarkerElement(CGraphElementProperties Properties, CTransformer Parent) : base(Properties,Parent)
		{
			maxRatio = 1.3F;
			InitializeComponent();
			Label = new ElementLabel(this);
			Label.ZoneIndex = 0;
			FirstDataPoint = new PointF(100.0f, 900.0f);
			LastDataPoint = new PointF(100.0f, 600.0f);
			// Creates the hashtable if needed and seeds each key with UnknownValue only when
			// absent, so the relative-location getters always find an entry and existing positions
			// are kept.
			if (null == Properties.m_ExtraProps)Properties.m_ExtraProps = new Hashtable();
			if (false == Properties.m_ExtraProps.ContainsKey(TopKey))Properties.m_ExtraProps[TopKey] = CGraphElement.UnknownValue;
			if (false == Properties.m_ExtraProps.ContainsKey(BottomKey))Properties.m_ExtraProps[BottomKey] = CGraphElement.UnknownValue;
		}
		internal override bool AppendPath()
		{
			return false;
		}
		internal override object Clone()
		{
			return null;
		}
		/// <summary>
		/// Adds the resize mode and load amps to what the base copy transfers.
		/// </summary>
		internal void CopyFrom(FlaMarkerElement op)
		{
			base.CopyFrom(op);
			ResizeMode = op.ResizeMode;
			loadAmpsValue = op.loadAmpsValue;
		}
		internal override void Copy(CGraphElement CU)
		{
			if (CU is FlaMarkerElement) CopyFrom((FlaMarkerElement)CU);
			else base.Copy(CU);
		}
		internal override bool ConnectToPrevious
		{
			get {return false;}
		}
		public override bool Enabled
		{
			// A marker with zero or negative full load amps is disabled even when the base would
			// enable it.
			get {return 0 < FullLoadAmps && base.Enabled;}
		}
		public override void EndMove()
		{
			// Clears the transformer's Moving flag before the base finishes the move.
			transformer.Moving = false;
			base.EndMove();
		}
		[DelegatedProperty]
		public override float FullLoadAmps
		{
			get {return loadAmpsValue;}
			set {loadAmpsValue = value;}
		}
		internal override bool IncludeForMeasurement()
		{
			return false;
		}
		public override bool Selected
		{
			get
			{
				return m_Selected;
			}
			set
			{
				// Deselecting resets ResizeMode to 0, so no handle stays in an active drag mode.
				if (!value)
				{
					ResizeMode = 0;
				}
				base.Selected = value;	
			}
		}
		internal override bool SelectedNotOriginal(int nSelected, int nOriginal)
		{
			return true;
		}

		/// <summary>
		/// The static getter and setter pairs are the delegates passed to InitializeSelectionSizes;
		/// they cast the element, so passing any other element type throws.
		/// </summary>
		internal static object GetBottomObject(CGraphElement Element)
		{
			FlaMarkerElement El = (FlaMarkerElement)Element;
			return El.BottomLabelRelativeLocation;
		}
		internal static void SetBottomObject(CGraphElement Element, object value)
		{
			FlaMarkerElement El = (FlaMarkerElement)Element;
			// The value must be a boxed float, or the unboxing cast throws.
			El.BottomLabelRelativeLocation = (float)value;
		}
		/// <summary>
		/// The value argument is ignored; the bottom handle's display point is returned.
		/// </summary>
		internal Point GetBottomPointFor(CGraphElement Element, Point value)
		{
			FlaMarkerElement El = (FlaMarkerElement)Element;
			return El.BottomLabelLocation;
		}
		public override string GetElementName()
		{
			return FlaMarkerDisplayName;
		}
		internal override string GetIndex()
		{
			return FlaMarkerDisplayName;
		}
		// Converts the bottom Y position into a relative within the transformer vertex region
		internal float BottomLabelRelativeLocation
		{
			get
			{
				// Returns the stored value, or 60% of the Y axis maximum while unknown; with an
				// axis maximum of 1000 this gives 600.
				float Result = (float)Properties.m_ExtraProps[BottomKey];
				if(CMathLib.FloatEqual(UnknownValue, Result))
				{
					Result = GetYAxisMaxValue() * 0.6f;
				}
				return Result;
			}
			set
			{
				float YRelativeMinimum, YRelativeMaximum;
				// Clamps between LowerMargin and top divided by maxRatio. With top 800 the upper
				// limit is about 615.4, so a request of 700 stores 615.4 before the data points
				// are recalculated.
				YRelativeMaximum = TopLabelRelativeLocation / maxRatio;
				YRelativeMinimum = LowerMargin;
				float NewValue = CMathLib.MakeValueInRange((float)value, YRelativeMinimum, YRelativeMaximum);
				Properties.m_ExtraProps[BottomKey] = NewValue;
				CalculateDataPoints(StdOffset, true);
			}
		}

		// Converts the Bottom position from an absolute to X and Y relative ordered pair
		internal Point BottomLabelLocation
		{
			get
			{
				// The bottom end is DisplayPoints[1], rounded to whole pixels; the origin is
				// returned when fewer than two points exist.
				Point Result = null != DisplayPoints && 1 < DisplayPoints.Length ? Point.Round(DisplayPoints[1]) : new Point();
				return Result;
			}
		}
		internal static object GetMidObject(CGraphElement Element)
		{
			FlaMarkerElement El = (FlaMarkerElement)Element;
			return El.MidRelativeLocation;
		}
		internal Point GetMidPointFor(CGraphElement Element, Point value)
		{
			FlaMarkerElement El = (FlaMarkerElement)Element;
			return El.MidLabelLocation;
		}
		internal static void SetMidObject(CGraphElement Element, object value)
		{
			FlaMarkerElement El = (FlaMarkerElement)Element;
			El.MidRelativeLocation = (float)value;
		}
		// Moves top and bottom together, keeping their ratio within the vertex region
		internal float MidRelativeLocation
		{
			get
			{
				// The middle value is the geometric mean of top and bottom; top 800 and bottom 200
				// give 400.
				return (float)Math.Sqrt(TopLabelRelativeLocation * BottomLabelRelativeLocation);
			}
			set
			{
				// Scales both ends by the same factor so their ratio stays fixed. With top 800,
				// bottom 200 and mid 400, the factors are 2 and 0.5, and a new value of 500 gives
				// top 1000 and bottom 250. If UpperMargin is 900, top becomes 900 and bottom 900 /
				// 4 = 225. Values are written straight to the hashtable, not through the clamping
				// top and bottom setters.
				float TopFactor = TopLabelRelativeLocation / MidRelativeLocation;
				float BottomFactor = BottomLabelRelativeLocation / MidRelativeLocation;
				float NewTop = TopFactor * value;
				float NewBottom = BottomFactor * value;
				float Ratio = TopLabelRelativeLocation / BottomLabelRelativeLocation;
				if(NewTop > UpperMargin)
				{
					NewTop = UpperMargin;
					NewBottom = NewTop / Ratio;
				}
				if(NewBottom < LowerMargin)
				{
					NewBottom = LowerMargin;
					NewTop = Ratio * NewBottom;
				}
				Properties.m_ExtraProps[TopKey] = NewTop;
				Properties.m_ExtraProps[BottomKey] = NewBottom;
				CalculateDataPoints(StdOffset, true);
			}
		}
		internal Point MidLabelLocation
		{
			get
			{
				Point Result = new Point();

				if(null != DisplayPoints && 1 < DisplayPoints.Length)
				{
					// Midpoint of the two display points, with each coordinate rounded.
					Result = new Point((int)Math.Round((((DisplayPoints[0].X)+(DisplayPoints[1].X))/2), 0),(int)Math.Round((((DisplayPoints[0].Y)+(DisplayPoints[1].Y))/2), 0));
				}
				return Result;
			}
		}

		internal static object GetTopObject(CGraphElement Element)
		{
			FlaMarkerElement El = (FlaMarkerElement)Element;
			return El.TopLabelRelativeLocation;
		}
		internal static void SetTopObject(CGraphElement Element, object value)
		{
			FlaMarkerElement El = (FlaMarkerElement)Element;
			El.TopLabelRelativeLocation = (float)value;
		}
		internal Point GetTopPointFor(CGraphElement Element, Point value)
		{
			FlaMarkerElement El = (FlaMarkerElement)Element;
			return El.TopLabelLocation;
		}

		// Converts the top Y position into a relative within the transformer vertex region
		internal float TopLabelRelativeLocation
		{
			get
			{
				// Returns the stored value, or 80% of the Y axis maximum while unknown, so the
				// default top sits above the default bottom.
				float Result = (float)Properties.m_ExtraProps[TopKey];
				if(CMathLib.FloatEqual(UnknownValue, Result))
				{
					Result = GetYAxisMaxValue() * 0.8f;
				}
				return Result;
			}
			set
			{
				float YRelativeMinimum, YRelativeMaximum;
				// Clamps between maxRatio times bottom and UpperMargin; with bottom 600 the lower
				// limit is 780.
				YRelativeMinimum = maxRatio * BottomLabelRelativeLocation;
				YRelativeMaximum = UpperMargin;
				float NewValue = CMathLib.MakeValueInRange((float)value, YRelativeMinimum, YRelativeMaximum);
				Properties.m_ExtraProps[TopKey] = NewValue;
				CalculateDataPoints(StdOffset, true);
			}
		}

		// Converts the Top position from an absolute to X and Y relative ordered pair
		internal Point TopLabelLocation
		{
			get
			{
				// The top end is DisplayPoints[0].
				return null != DisplayPoints && 0 < DisplayPoints.Length ? Point.Round(DisplayPoints[0]) : new Point();
			}
		}

		internal float UpperMargin
		{
			// Both margins come from the Y axis pixel extents; without an axis they fall back to
			// -1 and UnknownValue.
			get { return null != YAxis ? YAxis.GetMaxPixel() : -1; }
		}
		internal float LowerMargin
		{
			get { return null != YAxis ? YAxis.GetMinPixel() : UnknownValue; }
		}
		public override void OnPaint(Size ptOffset, Graphics g)
		{
			g.DrawPath(LinePen, m_Path);
			// The handles are painted only while selected.
			if (Selected & m_SizeHandles != null)
			{
				foreach (SizeHandleControl ASizingHandle in m_SizeHandles)ASizingHandle.OnPaint(ptOffset, g);
			}
			base.OnPaint(ptOffset, g);
		}
		internal override CGraphElement OwnerElement
		{
			set
			{
				base.OwnerElement = value;
				// Handles are rebuilt whenever the owner is set, in the order top, middle, bottom;
				// UpdateSizeHandleLocations and ResizeMode values 1, 2 and 3 rely on this order.
				m_SizeHandles = new SizeHandleControl[]
				{
					new VerticalResizeHandle(this, new RefreshRequestHandler(DragTopHandle)),
					new MoveHandle(this, new RefreshRequestHandler(DragMidHandle)),
					new VerticalResizeHandle(this, new RefreshRequestHandler(DragBottomHandle))
				};
			}
		}

		/// <summary>
		/// Bottom drag uses ResizeMode 3 with the bottom getter, setter and point callback; the
		/// middle and top handlers follow the same pattern with modes 2 and 1.
		/// </summary>
		protected void DragBottomHandle()
		{
			ResizeMode = 3;
			transformer.InitializeSelectionSizes((CGraphElement)this, new GraphElementValueGetter(GetBottomObject), new GraphElementValueSetter(SetBottomObject), new GraphElementClickHandler(GetBottomPointFor));
		}
		protected void DragMidHandle()
		{
			ResizeMode = 2;
			transformer.InitializeSelectionSizes((CGraphElement)this, new GraphElementValueGetter(GetMidObject), new GraphElementValueSetter(SetMidObject), new GraphElementClickHandler(GetMidPointFor));
		}
		protected void DragTopHandle()
		{
			ResizeMode = 1;
			transformer.InitializeSelectionSizes((CGraphElement)this, new GraphElementValueGetter(GetTopObject), new GraphElementValueSetter(SetTopObject), new GraphElementClickHandler(GetTopPointFor));
		}
		internal override void UpdatePath(Size ptOffset, bool bDescend)
		{
			base.UpdatePath(ptOffset, bDescend);
			m_SelectPath.Reset();
			// A widened copy of the two-point line serves as the hit-test area; with any other
			// point count the select path stays empty.
			if(2 == m_Path.PointCount)
			{
				m_SelectPath.AddPath(m_Path, false);
				m_SelectPath.Widen(s_WidenPen);
			}
		}

		internal override void UpdateSizeHandleLocations(Size ptOffset)
		{
			ElementBlocker Blocker = this.Blocker;
			// Handles are left in place while a blocker is active.
			if(null == Blocker && m_SizeHandles != null)
			{
				m_SizeHandles[0].UpdateLocation(TopLabelLocation);
				m_SizeHandles[1].UpdateLocation(MidLabelLocation);
				m_SizeHandles[2].UpdateLocation(BottomLabelLocation);
			}
		}
		internal override bool IncludeVoltageForAutoScale()
		{
			return false;
		}
		[DelegatedProperty]
		public override float Rating
		{
			// The rating always comes from the owning transformer.
			get {return transformer.Rating;}
		}
	}
}
