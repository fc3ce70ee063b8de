/*
 * Shows a distance relay's zones as a group of child elements: a horizontal reach line and a text
 * label per zone. Both read and write the owner's zone array by index. SetZones builds these
 * children, ordered by relay direction. Assigning an owner installs drag handles. A handle calls
 * ConfigureSizeHandles, which starts BeginValueSelection on the owning element. That clones the
 * whole group into candidate copies, applies the child's static value accessors to the matching
 * child in each copy, and keeps the range, accessors and reference child. OnMoving and
 * SizeSelected then use this state until Moving is set false, which clears it.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System;
using LorraTix;
using FenbeRex;
 
namespace FenbeRex
{
	public partial class ZoneReachLine : ChainElement
	{
		protected ProtectionRelay	Relay;
		protected ProtectedLine Line;
		protected int			ZoneIndex;
 
		// +++
		// Construction
		public ZoneReachLine(int nZone, ProtectionRelay Relay, ProtectedLine Line,
			CGraphElementProperties Properties) : base(Properties)
		{
			this.Relay = Relay;
			this.Line = Line;
			ZoneIndex = nZone;
		}
		/// <summary>
		/// Constructor used by Clone; Relay, Line and ZoneIndex are filled afterwards by CopyFrom.
		/// </summary>
		public ZoneReachLine(CGraphElementProperties Properties) : base(Properties) 
		{
		}
 
		// Duplicating methods
		internal override System.Object Clone()
		{
			ZoneReachLine gdcesh =
				new ZoneReachLine(m_Properties);
			gdcesh.CopyFrom(this);
			return gdcesh;
		}
		internal void CopyFrom(ZoneReachLine gdcesh)
		{
			base.CopyFrom(gdcesh);
			Relay = gdcesh.Relay;
			Line = gdcesh.Line;
			ZoneIndex = gdcesh.ZoneIndex;
		}
		internal override void Copy(CGraphElement Other)
		{
			if (Other is ZoneReachLine)
			{
				this.CopyFrom((ZoneReachLine)Other);
				return;
			}				
			base.Copy(Other);
		}
 
		// +++
		// Layout methods
		internal override void CalculateDataPoints(System.Drawing.Size ptOffset, bool bUpdateChainLimits)
		{
			ElementBlocker blocker;
 
			// A present blocker is only flagged; data points, path and chain limits are then left
			// as they were.
			if ((blocker = Blocker) != null)
			{
			    blocker.SetBlocked(true);
			}
			else
			{
				base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
				// For the last zone the chain end is flattened to the start's Y, making the final
				// reach segment horizontal. When the element is not clipped, that end becomes the
				// second data point and the path is rebuilt to show it.
				if (bUpdateChainLimits == true 
					&& IsLast)
				{
					ChainEndValue.Y = ChainStartValue.Y;
					if (m_IsClipped == false)
					{
						DataPoints[1] = ChainEndValue;    
						UpdatePath(ptOffset, true);
					}
				}
			}
		}
 
		// +++
		// Console methods
		internal override bool ConnectToPrevious
		{
			get
			{
				return true;
			}
		}
		internal override float CurrentValue
		{
			set
			{
				ReachValue = value;
			}
			get
			{
				return ReachValue;
			}
		}
		internal override PointF DefaultChainEndpoint
		{
			get
			{
				// The end's Y comes from a following constant-current band when there is one, so
				// the reach line meets it; otherwise it runs to the top of the Y range.
				if (NextBand != null && NextBand is ConstantCurrentLine)
				{
					ConstantCurrentLine line = (ConstantCurrentLine)NextBand;
					return new PointF(LocalScaledCurrentValue, line.CurrentValue);
				}
				return new PointF(LocalScaledCurrentValue, YAxisMaxValue);
			}
		}
		public override bool IsElementVisible
		{
			get
			{
				// Counts as visible before any raw points exist, and afterwards only with at least
				// two.
				return RawDataPoints == null || RawDataPoints.Length > 1;
			}
		}
 
		// +++
		// Private stuff
		protected bool IsLast
		{
			get
			{
				return ZoneIndex == RelayElement.GetZones().Length - 1;
			}
		}
		internal DistanceRelayElement RelayElement
		{
			get
			{
				// The cast throws unless the owner is a DistanceRelayElement.
				return (DistanceRelayElement)OwnerElement;
			}
		}
		/// <summary>
		/// These static accessors cast their argument and are handed to BeginValueSelection as
		/// delegates, which apply them to children of the selection copies.
		/// </summary>
		protected static object GetCurrentValue(CGraphElement GraphElement)
		{
			ZoneReachLine ge =
				(ZoneReachLine)GraphElement;
			return (object)ge.ReachValue;
		}
		protected static void SetCurrentValue(CGraphElement GraphElement, object val)
		{
			ZoneReachLine ge =
				(ZoneReachLine)GraphElement;
			ge.ReachValue = (float)val;
		}
		protected static float GetZoneValue(CGraphElement GraphElement)
		{
			ZoneReachLine ge =
				(ZoneReachLine)GraphElement;
			return ge.ZoneValue;
		}
		protected static void SetZoneValue(CGraphElement GraphElement, float YLocation)
		{
			ZoneReachLine ge =
				(ZoneReachLine)GraphElement;
			ge.ZoneValue = YLocation;
		}
		protected static Point GetSizeHandleLocation(CGraphElement GraphElement, Point ptMoving)
		{
			ZoneReachLine ge =
				(ZoneReachLine)GraphElement;
			Point ptNew = ge.CalculateSizeHandleLocation();
			return ptNew;
		}
 
		// +++
		// Custom sizing methods
		internal void ConfigureSizeHandles()
		{
			// The range comes from the bounds, with step 0.01 and no value list; the positive step
			// makes the owner treat the drag as continuous.
			ParameterRange ls = new ParameterRange(this.LowerBound, this.UpperBound, 0.01f, (float[])null);
			RelayElement.BeginValueSelection(
				ls,
				this,
				new GraphElementValueGetter(ZoneReachLine.GetCurrentValue),
				new GraphElementValueSetter(ZoneReachLine.SetCurrentValue),
				new GraphElementClickHandler(ZoneReachLine.GetSizeHandleLocation)
				);
		}
		protected override void UpdateEndpointFlags()
		{
			// Forward relays use the base rule; otherwise the element is clipped only when the
			// chain end lies left of the lower X limit.
			if (Relay.IsForward)
			{
				base.UpdateEndpointFlags();
				return;
			}
			m_IsClipped = ChainEndValue.X < LowerLimitX;
		}
 
		// +++
		// Properties
		internal override float LowerBound { set{ } }
		internal override float UpperBound { set{ } }
		internal override CGraphElement OwnerElement
		{
			set
			{
				base.OwnerElement = value;
 
				// Handles are rebuilt on every owner assignment; the horizontal handle calls
				// ConfigureSizeHandles to start a value selection on the new owner.
				m_SizeHandles = new SizeHandleControl[]
					{
						new HorizontalResizeHandle(this,
							new RefreshRequestHandler(this.ConfigureSizeHandles))
					};
			}
		}
		internal float ZoneValue
		{
			get
			{
				return RelayElement.GetZones()[ZoneIndex].Reach;
			}
			set
			{
				// Invalidates before writing so the old area is erased; OnLayoutChanged then lays
				// out the new reach.
				RelayElement.Invalidate();
 
				RelayElement.GetZones()[ZoneIndex].Reach = value;
				RelayElement.OnLayoutChanged();
			}
		}
	}
 
	public class ZoneLabel : ConstantCurrentLine
	{
		protected ProtectionRelay Relay;
		protected ProtectedLine Line;
		protected int			ZoneIndex;
		protected string LabelText;
		protected PointF LabelAnchor;
 
		// +++
		// Construction
		public ZoneLabel(int nZone, ProtectionRelay Relay, ProtectedLine Line,
			CGraphElementProperties Properties) : base(Properties)
		{
			this.Relay = Relay;
			this.Line = Line;
			ZoneIndex = nZone;
			// Relay name plus 1-based zone number: zone index 0 of a relay named R1 gives R1-Z1.
			LabelText = string.Format("{0}-Z{1}", this.Relay.Name,
				(ZoneIndex + 1));
			FillBrush = new SolidBrush(Color.Black);
		}
		public ZoneLabel(CGraphElementProperties Properties) : base(Properties) 
		{
			FillBrush = new SolidBrush(Color.Black);
		}
 
		// Duplicating methods
		internal override System.Object Clone()
		{
			ZoneLabel gdrsh =
				new ZoneLabel(m_Properties);
			gdrsh.CopyFrom(this);
			return gdrsh;
		}
		internal void CopyFrom(ZoneLabel gdrsh)
		{
			base.CopyFrom(gdrsh);
			Relay = gdrsh.Relay;
			Line = gdrsh.Line;
			ZoneIndex = gdrsh.ZoneIndex;
			// The text derives from relay and index, so it is rebuilt from the copied values.
			LabelText = string.Format("{0}-Z{1}", 
				Relay.Name,
				(ZoneIndex + 1));
		}
		internal override void Copy(CGraphElement Other)
		{
			if (Other is ZoneLabel)
			{
				this.CopyFrom((ZoneLabel)Other);
				return;
			}				
			base.Copy(Other);
		}
 
		// +++
		// Console methods
 
		internal override bool ConnectToPrevious
		{
			get
			{
				return true;
			}
		}
		internal override float CurrentValue
		{
			set
			{
				// The label's value is the zone's Delay, which CalculateThis reads back.
				SetZoneValue(value);
			}
			get
			{
				return CalculateThis();
			}
		}
		public override void Invalidate()
		{
			base.Invalidate();
			// An extra area is invalidated only once UpdatePath has set an anchor; its width is
			// estimated from text length times font height.
			if (PointF.Empty != LabelAnchor)
			{
				int width = Owner.Font.Height * LabelText.Length;
				Owner.Invalidate(new Rectangle((int)LabelAnchor.X - width, (int)LabelAnchor.Y,
					(int)LabelAnchor.X + width + width, Owner.Font.Height));
			}
		}
		public override bool IsElementVisible
		{
			get
			{
				return RawDataPoints == null || RawDataPoints.Length > 1;
			}
		}
		public override void OnPaint(Size ptOffset, Graphics g)
		{
			base.OnPaint(ptOffset, g);
			if (!LabelAnchor.IsEmpty)
			{
				// The text is hidden while selection copies exist, unless a drag is in progress.
				if (RelayElement.SelectionSizes == null || RelayElement.Moving)
				{
					SizeF labelSize = g.MeasureString(LabelText, Owner.Font);
					PointF labelLocation = PointF.Empty;
					// Centred on the anchor if it fits, otherwise pushed inside the right edge.
					// Example: width 40 at anchor X 100 with the right edge at 300 gives X 80; at
					// anchor X 280 it gives 300 - 40 - 2 = 258.
					if (labelSize.Width + LabelAnchor.X < Owner.GraphPosition.Right)
					{
						labelLocation = new PointF((float)(LabelAnchor.X - labelSize.Width / 2d), LabelAnchor.Y);
					}
					else
					{
						labelLocation = new PointF(Owner.GraphPosition.Right - labelSize.Width - 2f, LabelAnchor.Y);
					}
					g.DrawString(LabelText, Owner.Font, FillBrush, labelLocation);
				}
			}
		}
 
		// +++
		// Private stuff
		internal void SetZoneValue(float reach)
		{
			// Same invalidate, write, re-layout order as ZoneReachLine.ZoneValue, but writing
			// Delay.
			RelayElement.Invalidate();
			RelayElement.GetZones()[ZoneIndex].Delay = reach;
			RelayElement.OnLayoutChanged();
		}
		internal float CalculateThis()
		{
			return RelayElement.GetZones()[ZoneIndex].Delay;
		}
		internal DistanceRelayElement RelayElement
		{
			get
			{
				return (DistanceRelayElement)OwnerElement;
			}
		}
		protected static object GetCurrentValue(CGraphElement GraphElement)
		{
			ZoneLabel ge =
				(ZoneLabel)GraphElement;
			return ge.CalculateThis();
		}
		protected static void SetCurrentValue(CGraphElement GraphElement, object val)
		{
			ZoneLabel ge =
				(ZoneLabel)GraphElement;
			ge.SetZoneValue((float)val);
		}
		protected static Point GetSizeHandleLocation(CGraphElement GraphElement, Point ptMoving)
		{
			ZoneLabel ge = (ZoneLabel)GraphElement;
 
			Point ptNew = ge.CalculateSizeHandleLocation();
 
			return ptNew;
		}
 
		// +++
		// Custom sizing methods
		internal void ConfigureSizeHandles()
		{
			ParameterRange ls = new ParameterRange(this.LowerBound, this.UpperBound, 0.01f, (float[])null);
			RelayElement.BeginValueSelection(
				ls,
				this,
				new GraphElementValueGetter(ZoneLabel.GetCurrentValue),
				new GraphElementValueSetter(ZoneLabel.SetCurrentValue),
				new GraphElementClickHandler(ZoneLabel.GetSizeHandleLocation)
					);
		}
		protected override void UpdateEndpointFlags()
		{
			if (Relay.IsForward)
			{
				base.UpdateEndpointFlags();
				return;
			}
			m_IsClipped = ChainEndValue.X < LowerLimitX;
		}
		internal override void UpdatePath(Size ptOffset, bool bDescend)
		{
			// Without raw points nothing is laid out, and LabelAnchor keeps its previous value.
			if (RawDataPoints == null)
			{
				return;
			}
			base.UpdatePath(ptOffset, bDescend);
			if (RawDataPoints != null && 1 < RawDataPoints.Length)
			{
				// The anchor is the midpoint of the two display points, one font height plus a
				// pixel above point 0. It is cleared when both raw X values reach UpperLimitX,
				// which stops the label from drawing.
				if (DisplayPoints.Length > 1
					&& (RawDataPoints[0].X < UpperLimitX || RawDataPoints[1].X < UpperLimitX))
				{
					LabelAnchor = new PointF((float)((DisplayPoints[0].X + DisplayPoints[1].X) / 2d),
						DisplayPoints[0].Y - Owner.Font.Height - 1f);
				}
				else
				{
					LabelAnchor = PointF.Empty;
				}
			}
		}
 
		// +++
		// Properties
		internal override float LowerBound
		{
			get
			{
				return 0f;
			}
			set
			{
			}
		}
		internal override float UpperBound
		{
			get
			{
				return YAxis.GetMaxPixel();
			}
			set
			{
			}
		}
		internal override float LowerLimitX
		{
			get
			{
				// For forward relays the lower X limit is the relay position.
				if (Relay.IsForward)
				{
					return Relay.Position;
				}
				return base.LowerLimitX;
			}
		}
 
		internal override CGraphElement OwnerElement
		{
			set
			{
				base.OwnerElement = value;
				// Zone 0 gets no handle, so its delay cannot be dragged; later zones get a
				// vertical handle.
				if (0 < ZoneIndex)
				{
					m_SizeHandles = new SizeHandleControl[]
						{
							new VerticalResizeHandle(this,
								new RefreshRequestHandler(this.ConfigureSizeHandles))
						};
					return;
				}
				m_SizeHandles = new SizeHandleControl[0];
			}
		}
	}
 
	public partial class DistanceRelayElement : IntegratedCurveElement
	{
		internal static readonly string	DefaultTypeName = "Distance Relay";
		internal static readonly string	DefaultDisplayName = "Distance Relay";
		protected ProtectionRelay Relay;
		protected ProtectedLine Line;
		protected ZoneData[] Zones;
		/// <summary>
		/// These four are set together by BeginValueSelection and cleared together when Moving
		/// becomes false.
		/// </summary>
		internal ParameterRange ValueRange;  	/* ValueRange used when moving handle on path */
		internal GraphElementValueGetter ValueGetter;		/* ValueGetter used when moving handle on path */
 		internal GraphElementValueSetter ValueSetter;	/* ValueSetter used when moving handle on path */
 		internal CurveElement2 ReferenceElement;		/* ReferenceElement used when moving handle on path */
 
		#region Default Properties
 
		protected static CGraphElementProperties		DefaultElementProperties = new CGraphElementProperties(DefaultTypeName,
			Color.Black,
			LORDELINLineStyleEnum.Dash,
			1f,
			new string[] { "Distance Relay" },
			typeof(DistanceRelayElement));
 
		#endregion Default Properties
 
		// +++
		// Construction
		public DistanceRelayElement(RelayDirectionEnum Direction,
			ProtectionRelay Relay,
			ProtectedLine Line)
			: base(CGraphProperties.DefaultGraphElementProperty(DefaultTypeName))
		{
			// Relay must be assigned before SetZones, which reads Relay.IsForward to order the
			// children.
			m_Direction = Direction;
			this.Relay = Relay;
			this.Line = Line;
 
			SetZones(this.Relay.Zones);
			LinePen = Properties.LinePen;
		}
		protected DistanceRelayElement(CGraphElementProperties Properties) : base(Properties)
		{
		}
 
		// Duplicating methods
		internal override System.Object Clone()
		{
			CGraphElementProperties cgep = (Properties.Clone() as CGraphElementProperties);
			cgep.m_DBID = CGraphElement.DefaultDBID;
			DistanceRelayElement gd = new DistanceRelayElement(cgep);
 
			gd.CopyFrom(this);
			return gd;
		}
		internal void CopyFrom(DistanceRelayElement gd)
		{
			base.CopyCurveSettings(gd);
			Relay = gd.Relay;
			Line = gd.Line;
			m_Direction = gd.m_Direction;
			// SetZones rebuilds the children from the source's zones, so child order and indices
			// match the source.
			this.SetZones(gd.Zones);
			ValueRange = gd.ValueRange;
			ValueGetter = gd.ValueGetter;
			ValueSetter = gd.ValueSetter;
			ReferenceElement = gd.ReferenceElement;
		}
		internal override void Copy(CGraphElement Other)
		{
			if (Other is DistanceRelayElement)
			{
				this.CopyFrom((DistanceRelayElement)Other);
				return;
			}				
			base.Copy(Other);
		}
 
		// +++
		// Console methods
		public override bool ContinuousSelection
		{
			get
			{
				// A positive step means the value is dragged freely rather than picked from a
				// list.
				return ((ValueRange != null)
					&& (0 < ValueRange.Step));
			}
		}
 
		// +++
		// Private stuff
		internal RelayDirectionEnum GetDirection()
		{
			return m_Direction;
		}
		internal void SetDirection(RelayDirectionEnum direction)
		{
			m_Direction = direction;
		}
		internal override CoordinationFaultEnum FaultType
		{
			get
			{
				return CoordinationFaultEnum.Undefined;
			}
			set
			{
			}
		}
		internal static CGraphElementProperties ResolveDefaultProperties()
		{
			CGraphElementProperties cgep = CGraphProperties.FindGlobalElementProperty(DefaultTypeName);
			if (cgep != null)
			{
				return cgep;
			}
			return DefaultProperties2();
		}
		internal static CGraphElementProperties DefaultProperties2()
		{
			return DefaultElementProperties;
		}
		internal void BeginValueSelection(ParameterRange ls, CurveElement2 element, 
			GraphElementValueGetter getProperty,
			GraphElementValueSetter setProperty,
			GraphElementClickHandler followElement)
		{
			ValueRange = ls;
			ValueGetter = getProperty;
			ValueSetter = setProperty;
			ReferenceElement = element;
			// One copy per listed value, plus one more in continuous mode for the current value.
			// Example: three listed values and step 0.01 give four copies. Copies 0 to 2 take the
			// list values, and copy 3 takes the current value and starts selected.
			int nStep = ls.Values.Length;
			// The same index finds the matching child in each copy, because Clone rebuilds
			// children in the same order.
			int nOwner = this.IndexOf(element);
			if (this.ContinuousSelection)
			{
				++nStep;
			}
			DistanceRelayElement[] sels = new DistanceRelayElement[nStep];
			for (int j = 0; j < nStep; ++j)
			{
				sels[j] = (DistanceRelayElement)this.Clone();
				sels[j].nCurrentSize = j;
			}
			this.SelectionSizes = sels;
			m_nCurrentSize = nStep - 1;
			for (int i = 0; i < nStep; ++i)
			{
				DistanceRelayElement melnetor = sels[i];
				CGraphElement myMelnetor = melnetor.ChildAt(nOwner);
				if (i < ls.Values.Length)
				{
					setProperty(myMelnetor, ls.Values[i]);
				}
				else
				{
					setProperty(myMelnetor, getProperty(element));
				}
				// Each copy records where its handle sits for hit testing, and all copies share
				// one array.
				melnetor.m_ptFastHitTest = followElement(myMelnetor, Point.Empty);
				melnetor.SelectionSizes = sels;
 
				// In list mode, the copy whose value equals the element's current value becomes
				// the starting selection.
				if (!this.ContinuousSelection &&
					CMathLib.Equal(getProperty(myMelnetor), getProperty(element)))
				{
					m_nCurrentSize = i;
				}
			}
			Moving	= true;
			nTrySize = m_nCurrentSize;
		}
		internal ProtectedLine GetLine()
		{
			return Line;
		}
		internal void SetLine(ProtectedLine line)
		{
			Line = line;
			OnLayoutChanged();
		}
		public override bool Moving
		{
			set
			{
				base.Moving = value;
				if (value == false)
				{
					this.SelectionSizes = null;
					ValueRange = null;
					ValueGetter = null;
					ValueSetter = null;
					ReferenceElement = null;
				}
			}
		}
		public override string Name
		{
			get
			{
				return Relay.Name;
			}
			set
			{
				Relay.Name = value;
			}
		}
		public override int OnMoving(PointF pt)
		{
			int cfg = nCurrentSize;	// default selected entry of sizes to keep all the same
			if (m_SelectingSize)
			{
				if (SelectionSizes != null)
				{
					// A zero step defers to the base choice of copy. Otherwise the current copy's
					// reference child is dragged and its new value written back through the
					// setter.
					if (ValueRange.Step == 0)
					{
						cfg = base.OnMoving(pt);
					}
					else
					{
						int index = this.IndexOf(ReferenceElement);
						CGraphElement orig = ((DistanceRelayElement)SelectionSizes[nCurrentSize]).ChildAt(index);
						Invalidate(); // erase me
 
						// get the old value before update
						object oldValue = ValueGetter(orig);
						orig.OnMoving(pt);
						object newValue = ValueGetter(orig);
						// Only a real change triggers the write and a second invalidate to redraw.
						if (!CMathLib.Equal(oldValue, newValue))
						{
							ValueSetter(orig, newValue);
							cfg = nTrySize = nCurrentSize;
							// onscreen invalidation				
							Invalidate();
						}
					}
				}
			}
			else if (Label != null
				&& Label.Moving == true)
			{
				return Label.OnMoving(pt);
			}
			return cfg;
		}
		public override void OnPaint(Size ptOffset, Graphics g)
		{
			// help to draw
			BaseOnPaint(ptOffset, g);
 
			g.DrawPath(m_LinePen, m_Path);
 
			// Draw selection graph element
			base.OnPaint(ptOffset, g);
		}
		internal override bool SelectedNotOriginal(int nSelected, int nOriginal)
		{
			// While a value selection is active, change is judged by value: the reference element
			// against its counterpart in the current copy. Otherwise it is judged by index.
			if (ReferenceElement != null
				&& ValueGetter != null)
			{
				int index = this.IndexOf(ReferenceElement);
				CGraphElement orig = ((GraphElementGroup)SelectionSizes[nCurrentSize]).ChildAt(index);
 
				// check the current value against the old value
				// if not equal, we HAVE changed
				return !CMathLib.Equal(ValueGetter(ReferenceElement), ValueGetter(orig));
			}
			return (nSelected != nOriginal);	// default return value
		}
		public override bool Selected
		{
			set
			{
				base.Selected = value;
				((SelectableRelay)this.Relay).Selected = value;
			}
		}
		internal override int SizeSelected
		{
			set
			{
				m_nCurrentSize = value;
				// An out-of-range index skips the apply step, but the moving and selection reset
				// below still runs.
				if (m_SelectionSizes != null
					&& m_nCurrentSize < m_SelectionSizes.Length)
				{
					// clear screen
					Invalidate();
					// Value mode copies only the chosen value onto the reference element; without
					// accessors the whole chosen copy is copied in.
					if (ValueGetter != null && ValueSetter != null)
					{
						int index = this.IndexOf(ReferenceElement);
						CGraphElement orig = ((GraphElementGroup)SelectionSizes[m_nCurrentSize]).ChildAt(index);
						ValueSetter(ReferenceElement, ValueGetter(orig));
					}
					else
					{
						this.Copy(m_SelectionSizes[m_nCurrentSize]);
					}
					// otherwise repaint
					OnLayoutChanged();
				}
				// stop moving
				Moving	= false;
				Selected = true;
			}
		}
 
		// +++
		// Properties
		internal ZoneData[] GetZones()
		{
			return Zones;
		}
		internal void SetZones(ZoneData[] sh)
		{
			if (sh != null)
			{
				// The array is cloned so this element holds its own array, separate from the
				// caller's.
				Zones = (ZoneData[])sh.Clone();
				childElements.Clear();
				// Forward relays add each zone's label then reach line in ascending order; reverse
				// relays add reach line then label from the last zone down.
				if (Relay.IsForward)
				{
					for (int i = 0; i < Zones.Length; ++i)
					{
						ZoneLabel label = new ZoneLabel(i, Relay, Line, this.m_Properties);
						Add(label);
						ZoneReachLine reach = new ZoneReachLine(i, Relay, Line, this.m_Properties);
						Add(reach);
					}
				}
				else
				{
					for (int j = Zones.Length - 1; j >= 0; --j)
					{
						ZoneReachLine reach = new ZoneReachLine(j, Relay, Line, this.m_Properties);
						Add(reach);
						ZoneLabel label = new ZoneLabel(j, Relay, Line, this.m_Properties);
						Add(label);
					}
				}
			}
			else
			{
				// A null array clears Zones but leaves the existing children in place.
				Zones = sh;
			}
			OnLayoutChanged();
		}
	}
}
