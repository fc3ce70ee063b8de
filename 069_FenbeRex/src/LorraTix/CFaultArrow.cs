/*
 * Defines a draggable fault-current arrow on a graph. Its X position comes from a short-circuit
 * value and its head height from a Y location, both kept in Properties.m_ExtraProps under string
 * keys. Constructors start from a clone of one shared default property set and attach the arrow
 * either to a group or to an owner element. Dragging the head goes through a one-entry selection
 * chain: WireValueAccessors and SetupSizeSelections set it up, OnMoving updates it on each pointer
 * move, and EndMove commits it through SizeSelected. Static migration helpers upgrade property
 * sets saved under older version numbers.
 */
using RenvaRex;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Data.SqlServerCe;
using FenbeRex;

namespace LorraTix
{
	public partial class CFaultArrow : CurveElement2
	{
        /// <summary>
        /// Drag state filled by SetupSizeSelections. OnMoving reads the accessors from ParentArrow
        /// rather than from this arrow, and the Moving setter clears all three once a drag ends.
        /// </summary>
        internal GraphElementValueGetter ValueGetter;
        internal GraphElementValueSetter ValueSetter;
        internal CFaultArrow ParentArrow;
        protected CoordinationFaultEnum m_FaultType;
        protected CoordinationFaultEnum m_TripFaultType;
        protected string m_FaultID;
        /// <summary>
        /// Set by UseCurve; while it is true the Available getter reports false, whatever the base
        /// value is.
        /// </summary>
        protected bool m_DisabledForSinglePhase;

        /// <summary>
        /// Closed triangle outline: a base from (-2, 0) to (2, 0) passing through the origin and an
        /// apex at (0, -4), ending back at the origin. Integer math runs first, so 3 * 2 / 3f is 6
        /// / 3f = 2 and 3 * 4 / 3f is 4.
        /// </summary>
        protected internal static readonly PointF[] s_ArrowHead = new PointF[] { new PointF(0, 0),
                                                new PointF(-3 * 2 / 3f, 0),
                                                new PointF(0, -3 * 4 / 3f),
                                                new PointF(3 * 2 / 3f, 0),
                                                new PointF(0, 0)};

        /// <summary>
        /// OnPaint fills this path with m_FillBrush and outlines it with m_ArrowHeadLinePen.
        /// Setting LinePen or SelectionDrawState rebuilds that pen, so it keeps the line pen's
        /// color and width.
        /// </summary>
        protected GraphicsPath m_PathArrowHead;
        protected Pen m_ArrowHeadLinePen;

        /// <summary>
        /// Builds an arrow from saved properties only when they hold an OwnerDbidKey entry whose
        /// DBID the graph can find. In that case the arrow is added to the graph and returned; in
        /// every other case the result is null. The found element only gates creation: the arrow is
        /// built from Properties alone, with Undefined fault type and kind.
        /// </summary>
        public static CFaultArrow Create(CGraphElementProperties Properties, ValueFormatter Graph)
        {
            if (Properties.m_ExtraProps.ContainsKey(CFaultArrow.OwnerDbidKey))
            {
                CGraphElement element = Graph.FindElement(Properties.m_ExtraProps[CFaultArrow.OwnerDbidKey] as DBID);
                if (element != null)
                {
                    //Found the owner element
                    CFaultArrow relay = new CFaultArrow(Properties, CoordinationFaultEnum.Undefined, FaultArrowKind.Undefined, ArrowLocationKind.First);
                    Graph.Add(relay);
                    return relay;
                }
            }
            return null;
        }

        /// <summary>
        /// Works on a Clone of the shared default property set rather than on the shared instance
        /// itself.
        /// </summary>
        public CFaultArrow()
            : this(CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties, CoordinationFaultEnum.Undefined, FaultArrowKind.Undefined, ArrowLocationKind.First)
        {
        }

        public CFaultArrow(GraphElementGroup Owner, string FaultID, CoordinationFaultEnum TripFaultType, FaultArrowKind FaultArrowType, ArrowLocationKind ArrowLocation)
            : this(Owner, CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties, FaultID, TripFaultType, FaultArrowType, ArrowLocation)
        {
        }

        /// <summary>
        /// The group's Add runs before m_FaultID is assigned, so the group receives the arrow while
        /// its fault ID is not yet set.
        /// </summary>
        public CFaultArrow(GraphElementGroup Owner, CGraphElementProperties Properties, string FaultID, CoordinationFaultEnum TripFaultType, FaultArrowKind FaultArrowType, ArrowLocationKind ArrowLocation)
            : this(Properties, TripFaultType, FaultArrowType, ArrowLocation)
        {
            Owner.Add(this);
            m_FaultID = FaultID;
        }

        public CFaultArrow(CGraphElement Owner, string FaultID, CoordinationFaultEnum TripFaultType, FaultArrowKind FaultArrowType, ArrowLocationKind ArrowLocation)
            : this(Owner, CFaultArrow.GetDefaultProperties().Clone() as CGraphElementProperties, FaultID, TripFaultType, FaultArrowType, ArrowLocation)
        {
        }

        /// <summary>
        /// Records the owner element without adding the arrow to it. With an owner set,
        /// MaximumXValue and MinimumXValue take the owner's ShortCircuitCurrent instead of this
        /// arrow's CurrentValue.
        /// </summary>
        public CFaultArrow(CGraphElement Owner, CGraphElementProperties Properties, string FaultID, CoordinationFaultEnum TripFaultType, FaultArrowKind FaultArrowType, ArrowLocationKind ArrowLocation)
            : this(Properties, TripFaultType, FaultArrowType, ArrowLocation)
        {
            m_OwnerElement = Owner;
            m_FaultID = FaultID;
        }
        /// <summary>
        /// Created once by BuildDefaultProperties and shared afterwards; the constructors clone it
        /// before use.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;
        internal static CGraphElementProperties GetDefaultProperties()
        {
            return BuildDefaultProperties();
        }

        // Methods
        internal override object Clone()
        {
            // Starts from a new default arrow and sets its DBID to the default before CopyFrom
            // copies this arrow's state onto it. The clone is not added to any owner.
            CFaultArrow Other = new CFaultArrow();
            Other.Properties.m_DBID = CGraphElement.DefaultDBID;
            Other.CopyFrom(this);
            return Other;
        }

        #region Copy/Clone
        /// <summary>
        /// Copies the base curve state and then each arrow field, drag delegates and ParentArrow
        /// included. m_SelectingSize is always set to false, so a copy never starts in
        /// size-selection mode.
        /// </summary>
        internal void CopyFrom(CFaultArrow Other)
        {
            base.CopyFrom((CurveElement2)Other);
            ValueGetter = Other.ValueGetter;
            ValueSetter = Other.ValueSetter;
            ParentArrow = Other.ParentArrow;
            m_SelectingSize = false;
            m_FaultType = Other.m_FaultType;
            m_FaultID = Other.m_FaultID;
            m_TripFaultType = Other.m_TripFaultType;
            m_FaultArrowType = Other.m_FaultArrowType;
            m_CTFaultType = Other.m_CTFaultType;
            m_ArrowLocation = Other.m_ArrowLocation;
            m_ArrowDirection = Other.m_ArrowDirection;
            m_FaultValueType = Other.m_FaultValueType;
            m_DisabledForSinglePhase = Other.m_DisabledForSinglePhase;
        }

        // clone all properties of different types of classes ,
        internal override void Copy(CGraphElement Other)
        {
            // Chooses by runtime type: another fault arrow receives the full arrow copy, any other
            // element only the base copy.
            if (Other is CFaultArrow)
            {
                CopyFrom((CFaultArrow)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }
        #endregion

        /// <summary>
        /// Virtual, so a subclass can supply a different label; this version attaches an ArrowLabel
        /// bound to this arrow.
        /// </summary>
        protected virtual void InitializeLabel()
        {
            Label = new ArrowLabel(this);
            Label.ZoneIndex = 2;
        }
        /// <summary>
        /// Delegates entirely to LogInvisibleCurves.
        /// </summary>
        internal override void ApplyDataUpdates()
        {
            LogInvisibleCurves();
        }

        /// <summary>
        /// Upgrades label settings saved under older versions before the base applies the
        /// properties. The first two checks exclude each other: a label version below 5.03009 gets
        /// settings hidden and its ID templates and fonts reset, while one from 5.03009 up to just
        /// below 5.03011 only gets settings hidden. Separately, a label version below 6.01003 has
        /// its available templates replaced, and an element version below 7.08014 turns the label
        /// off; these run only when label properties exist. For example, label version 5.0301 takes
        /// the else-if branch and the 6.01003 check.
        /// </summary>
        internal override void ApplyPropertyChanges()
        {
            if (this.m_Properties != null)
            {
                if (this.m_Properties.m_LabelProperties != null)
                {
                    if (5.03009f > this.m_Properties.m_LabelProperties.m_Version)
                    {
                        this.m_Properties.m_LabelProperties.ShowSetting = false;
                        this.m_Properties.m_LabelProperties.SetIDFormatText(ArrowLabel.GetIdTemplates());
                        this.m_Properties.m_LabelProperties.m_IDProperties.m_Font = new CFontProperties("Arial", 6f, FontStyle.Underline);
                        this.m_Properties.m_LabelProperties.m_Font = new CFontProperties("Arial", 5.4f);
                    }
                    else if (5.03011f > this.m_Properties.m_LabelProperties.m_Version)
                    {
                        this.m_Properties.m_LabelProperties.ShowSetting = false;
                    }

                    if (6.01003f > this.m_Properties.m_LabelProperties.m_Version)
                    {
                        this.m_Properties.m_LabelProperties.ChangeAvailableLabels(ArrowLabel.GetIdTemplates(), ArrowLabel.GetAllTemplates());
                    }
                    if (7.08014f > this.m_Properties.m_Version)
                    {
                        this.m_Properties.BackwardCompatibleSetShowLabel(false);
                    }
                }
                // Cleared on every call, whether or not any upgrade ran.
                this.m_Properties.m_AcceptParentChanges = false;
            }

            // call the base version CGraphElement ApplyPropertyChanges()
            base.ApplyPropertyChanges();
        }
        internal static readonly string DefaultName = "Fault Arrow";
        internal static readonly string DefaultDisplayName = ResourceText.GetText("Fault_Arrow");
        /// <summary>
        /// GetCurrentUnit, CurrentValue and CurrentKiloAmps unbox these entries straight to float.
        /// The entries must therefore exist and hold boxed floats, or the reads throw.
        /// </summary>
        internal static readonly string YLocationKey = "YLocation";
        internal static readonly string ShortCircuitValueKey = "ShortCircuitValue";
        internal static readonly float ArrowHeadWidth = 4;
        internal static readonly float ArrowHeadDepth = 2;
        /// <summary>
        /// Narrows the allowed Y location at both ends: with axis limits 0.01 and 1000,
        /// SmoothingRadius passes the bounds 0.011 and about 909.09.
        /// </summary>
        internal static readonly float RangeMargin = 1.1f;

        /// <summary>
        /// Returns the stored Y location only when the arrow is marked user-positioned and the
        /// stored value is positive. A zero or negative value, or an arrow that is not
        /// user-positioned, falls back to DefaultArrowHead. The UserPositionedArrowKey entry is
        /// read first, so it must exist.
        /// </summary>
        internal float GetCurrentUnit()
        {
            if (HasCustomArrowHead())
            {
                float result = (float)this.Properties.m_ExtraProps[CFaultArrow.YLocationKey];
                if (0 < result)
                {
                    return result;
                }
            }
            return DefaultArrowHead;
        }

        /// <summary>
        /// Passes the requested value and the margin-narrowed axis bounds to MakeValueInRange and
        /// stores the result under YLocationKey. It then marks the arrow user-positioned so
        /// GetCurrentUnit will use that value, and raises a layout change.
        /// </summary>
        internal void SmoothingRadius(float NewArrowHead)
        {
            float value = CMathLib.MakeValueInRange(NewArrowHead, (YAxisMinValue * CFaultArrow.RangeMargin), (YAxisMaxValue / CFaultArrow.RangeMargin));
            this.Properties.m_ExtraProps[CFaultArrow.YLocationKey] = value;
            SyncChainLimits(true);
            OnLayoutChanged();
        }

        internal void ResetArrowHeadSize(float NewArrowHead)
        {

        }

        // Properties
        internal override float AutoScaleMaximumXValue
        {
            // Auto-scaling uses the raw stored value, not ShortCircuitCurrent, which also
            // multiplies by TotalFactor.
            get
            {
                return this.CurrentValue;
            }
        }

        public override bool Available
        {
            get
            {
                return base.Available && !this.m_DisabledForSinglePhase;
            }
            set
            {
                base.Available = value;
            }
        }

        /// <summary>
        /// Reports a square 0.00001 wide, anchored at LastDataPoint, rather than the drawn arrow's
        /// extent.
        /// </summary>
        public override RectangleF Bounds
        {
            get
            {
                RectangleF rectangle = new RectangleF(this.LastDataPoint.X, this.LastDataPoint.Y, 0.00001f, 0.00001f);
                return rectangle;
            }
        }
        /// <summary>
        /// With exactly two display points the handle sits on the second one, rounded to whole
        /// pixels; any other count falls back to the base location.
        /// </summary>
        internal override Point CalculateSizeHandleLocation()
        {
            if (DisplayPoints != null && 2 == DisplayPoints.Length)
            {
                return Point.Round(DisplayPoints[1]);
            }

            return base.CalculateSizeHandleLocation();
        }

        /// <summary>
        /// Because this is true for this class, the exact-match test in SetupSizeSelections is
        /// skipped and the current index stays at nSize - 1.
        /// </summary>
        public override bool ContinuousSelection
        {
            get{return true;}
        }

        internal FaultArrowKind GetCtFaultType()
        {
            return this.m_CTFaultType;
        }

        internal void SetCtFaultType(FaultArrowKind NewType)
        {
            this.m_CTFaultType = NewType;
        }

        /// <summary>
        /// The value is stored unscaled: ShortCircuitCurrent multiplies it by TotalFactor, and
        /// CurrentKiloAmps divides it by 1000.
        /// </summary>
        internal virtual float CurrentValue
        {
            get
            {
                return (float)this.Properties.m_ExtraProps[CFaultArrow.ShortCircuitValueKey];
            }
            set
            {
                this.Properties.m_ExtraProps[CFaultArrow.ShortCircuitValueKey] = value;
            }
        }

        internal ArrowDirection GetArrowDirection()
        {
            return this.m_ArrowDirection;
        }

        /// <summary>
        /// True disables the arrow. The element flag and the m_EnabledForSinglePhase property flag
        /// are always set to opposite values.
        /// </summary>
        internal void UseCurve(bool NewValue)
        {
            this.m_DisabledForSinglePhase = NewValue;
            m_Properties.m_EnabledForSinglePhase = !NewValue;
        }

        internal override string EditPath
        {
            get
            {
                return String.Format(CGraphElement.s_XmlFormatEditTab, ResourceText.GetText("OtiGr_Edit_tab_TCC_kA")); 
            }
        }

        /// <summary>
        /// Ends a drag. A label drag finishes through LabelEndMove, while an arrow drag commits by
        /// assigning nTrySize to SizeSelected, which writes the dragged value back and clears
        /// Moving. CancelMove runs in every case, after any commit.
        /// </summary>
        public override void EndMove()
        {
            if (LabelMoving)
            {
                LabelEndMove();
            }
            else if (Moving)
            {
                SizeSelected = nTrySize;
            }
            CancelMove();
        }

        internal void SetFaultId(string NewID)
        {
            this.m_FaultID = NewID;
        }

        internal string GetFaultId()
        {
            return this.m_FaultID;
        }

        internal override CoordinationFaultEnum FaultType
        {
            get
            {
                return this.m_FaultType;
            }
            set
            {
                this.m_FaultType = value;
            }
        }

        internal void SetFaultValueType(FaultSide2 NewType)
        {
            m_FaultValueType = NewType;
        }

        internal FaultSide2 GetFaultValueType()
        {
            return m_FaultValueType;
        }
        #region Static Methods

        /// <summary>
        /// Creates the shared default set only once, with ArrowLabel's ID and full template lists,
        /// fixed colors and the fonts the migration helpers also apply.
        /// BackwardCompatibleSetShowLabel(false) runs on every call, not only on creation, so each
        /// request resets that flag on the shared instance.
        /// </summary>
        internal static CGraphElementProperties BuildDefaultProperties()
        {
            if (s_DefaultProperty == null)
            {
                s_DefaultProperty = new CGraphElementProperties(CFaultArrow.DefaultName,
                    CFaultArrow.DefaultDisplayName,
                    Color.Black,
                    Color.Maroon,
                    ArrowLabel.GetIdTemplates(), ArrowLabel.GetAllTemplates(),
                    typeof(CFaultArrow));
                s_DefaultProperty.m_LabelProperties.m_IDProperties.m_Font = new CFontProperties("Arial", 6f, FontStyle.Underline);
                s_DefaultProperty.m_LabelProperties.m_Font = new CFontProperties("Arial", 5.4f);
                s_DefaultProperty.m_AcceptParentChanges = false;
            }
            s_DefaultProperty.BackwardCompatibleSetShowLabel(false);
            return s_DefaultProperty;
        }
        #endregion

        /// <summary>
        /// Joins the localized "Fault" caption and GetIndex with ": ", so a subclass that overrides
        /// GetIndex changes this name, as the bus arc-flash arrow does with its fault ID.
        /// </summary>
        public override string GetElementName()
        {

            return CGraphElement.GlueNames((ResourceText.GetText("Fault")), ": ", GetIndex());

        }

        internal override bool IsDependentCurve()
        {
            return true;
        }

        /// <summary>
        /// Delegate adapters used by WireValueAccessors. They expect a CFaultArrow, and the setter
        /// also expects a boxed float, which OnMoving supplies.
        /// </summary>
        protected static object GetArrowHead(CGraphElement e)
        {
            return (e as CFaultArrow).GetCurrentUnit();
        }

        protected static void SetArrowHead(CGraphElement e, object Value)
        {
            (e as CFaultArrow).SmoothingRadius((float)Value);
        }

        /// <summary>
        /// Returns the location of Element's first size handle, or Point (0, 0) when this arrow has
        /// no size handles; pt is not used.
        /// </summary>
        internal Point GetSizeHandlePoint(CGraphElement Element, Point pt)
        {
            if (m_SizeHandles != null && 0 < m_SizeHandles.Length)
            {
                return ((CFaultArrow)Element).m_SizeHandles[0].GetLocation();
            }
            return default(Point);
        }

        internal override bool IncludeVoltageForAutoScale()
        {
            return false;
        }
        /// <summary>
        /// The three arrays are aligned by index, three entries each; the short and symmetry lists
        /// hold an empty first entry.
        /// </summary>
        internal static readonly string[] FaultTypeLabels = new string[] { ResourceText.GetText("Phase"), ResourceText.GetText("Ground"), ResourceText.GetText("Sensitive_Ground") };
        internal static readonly string[] FaultTypeShortLabels = new string[] { "", ResourceText.GetText("G"), ResourceText.GetText("SG") };
        internal static readonly string[] FaultSymmetryLabels = new string[] { "", ResourceText.GetText("Sym"), ResourceText.GetText("Asym") };
        internal static readonly string UserPositionedArrowKey = "UserPositionedArrow";
        internal static readonly string UserPositionedMarkerKey = "UserPositionedMarker";
        internal static readonly string OwnerDbidKey = "OwnerDBID";
        /// <summary>
        /// Prepares a drag of the arrow head. It records the accessors and the master, then builds
        /// nSize (here one) label-less clones that share the master's owner and base kV and this
        /// arrow's fault type. Each clone is seeded with this arrow's current value through setter
        /// and gets its fast hit-test point from the click handler. The method ends by entering
        /// Moving and size-selection mode.
        /// </summary>
        internal void SetupSizeSelections(CFaultArrow master, GraphElementValueGetter valueloader, GraphElementValueSetter setter, GraphElementClickHandler setterforMultipleSelections)
        {
            ValueGetter = valueloader;//loads values
            ValueSetter = setter;//sets value
            ParentArrow = master;

            int nSize = 1;
            CFaultArrow[] toBeCophiCurves = new CFaultArrow[nSize];
            int i;
            for (i = 0; i < nSize; i++)
            {
                toBeCophiCurves[i] = (CFaultArrow)Clone();
                toBeCophiCurves[i].nCurrentSize = i;
                toBeCophiCurves[i].Label = null;
                toBeCophiCurves[i].Owner = master.Owner;
                toBeCophiCurves[i].BasekV = master.BasekV;
                toBeCophiCurves[i].FaultType = FaultType;
            }
            SelectionSizes = toBeCophiCurves;

            // With one clone, nSize - 1 makes the current, trial and stored indexes all 0.
            nCurrentSize = nTrySize = m_nCurrentSize = nSize - 1;
            for (i = 0; i < nSize; i++)
            {
                CFaultArrow tmpCurve = toBeCophiCurves[0];
                setter(tmpCurve, valueloader(this));
                tmpCurve.m_ptFastHitTest = setterforMultipleSelections(tmpCurve, Point.Empty);
                tmpCurve.SelectionSizes = toBeCophiCurves;
                if (!ContinuousSelection && CMathLib.Equal(valueloader(tmpCurve), valueloader(this)))
                    m_nCurrentSize = i;
            }
            Moving = true;
            m_SelectingSize = true;
            // Reads m_nCurrentSize again, because the loop above changes it when it finds an exact
            // value match.
            nCurrentSize = nTrySize = m_nCurrentSize;
        }
		/// <summary>
		/// A read-only editable view of the stored value divided by 1000, without TotalFactor: a
		/// stored 2500 shows as 2.5.
		/// </summary>
		[Editable]
		public virtual float CurrentKiloAmps
		{
			get
			{
				float f = (float) Properties.m_ExtraProps[CFaultArrow.ShortCircuitValueKey] / 1000;
				return f;
			}
		}
		internal override Pen LinePen 
		{ 
			set 
			{ 
				base.LinePen = value; 
				m_ArrowHeadLinePen = new Pen(value.Color, value.Width); 
			} 
		}
		public override string Manufacturer
		{
			get	{return base.Manufacturer;}
			set	{base.Manufacturer = value;}
		}
		public override string Model
		{
			get	{return base.Model;}
			set	{base.Model = value;}
		}
		/// <summary>
		/// Setting false drops the accessors and the master, so a later SizeSelected without a new
		/// SetupSizeSelections falls back to copying a selection entry. True keeps them, and
		/// Invalidate repaints in either case.
		/// </summary>
		public override bool Moving
		{
			set 
			{
				base.Moving = value;
				if (!value)
				{
					ValueGetter = null;
					ValueSetter = null;
					ParentArrow = null;
				}
				Invalidate();
			}
		}
		/// <summary>
		/// Both X limits reduce to a single value, so the arrow has no width on the X axis: the
		/// owner's ShortCircuitCurrent when an owner element is set, and CurrentValue otherwise.
		/// </summary>
		internal override float MaximumXValue
		{
			get
			{
				if (m_OwnerElement != null)
					return m_OwnerElement.ShortCircuitCurrent;
				else
                return CurrentValue ;
			}
		}
		internal override float MinimumXValue
		{
			get
			{
                if (m_OwnerElement != null)
                    return m_OwnerElement.ShortCircuitCurrent;
                else
                    return CurrentValue ;
			}
		}
		/// <summary>
		/// Labels use the arrow head's height, while MaximumYValue and MinimumYValue report 0 for
		/// the Y range.
		/// </summary>
		internal override float MaximumYValueForLabels
		{
			get
			{
                return GetCurrentUnit();
			}
		}
		internal override float MaximumYValue
		{
			get
			{
				return 0;
			}
		}
		internal override float MinimumYValue
		{
			get
			{
				return 0;
			}
		}
		public override string Name
		{
			set{m_Name = value;}
		}
		protected override bool NeedRangeCheck
		{
			get
			{
				return false;
			}
		}
		/// <summary>
		/// In size selection it converts the pointer's Y, less the StdOffset height, to an axis
		/// value. Only when that value differs from the selected entry's current value does it
		/// write the value through the master's setter and recompute and repaint the entry. If the
		/// pointer maps to 120 and the entry already holds 120, nothing is recomputed. A label drag
		/// returns the label-move result; in every other case the current index is returned.
		/// </summary>
		public override int OnMoving(PointF pt)
		{
			int OverlappedIndex = nCurrentSize;
            if (m_SelectingSize)
            {
                if (null != SelectionSizes)
                {
                    CGraphElement SelectedDevice = SelectionSizes[m_nCurrentSize];
                    object valueloaded = ParentArrow.ValueGetter(SelectedDevice);
                    float newValue = YAxis.PixelToValue(pt.Y - StdOffset.Height);
                    if (!CMathLib.Equal(valueloaded, newValue))
                    {
                        ParentArrow.ValueSetter(SelectedDevice, newValue);
                        SelectedDevice.CalculateDataPoints(SelectedDevice.StdOffset, true);
                        SelectedDevice.Invalidate();
                    }
                }
            }
            else if (LabelMoving)
            {
                return OnLabelMoving(pt);
            }
			return OverlappedIndex;
		}
		/// <summary>
		/// The setter discards assignments, so this value can change only through CurrentValue or
		/// TotalFactor.
		/// </summary>
		public override float ShortCircuitCurrent
		{
            get
            {
                return (CurrentValue ) * TotalFactor;
            }
			set{}
		}
		/// <summary>
		/// Selection picks the arrow itself, while selection painting defers to the topmost
		/// element.
		/// </summary>
		public override IGraphElement SelectTop()
		{
			return this;
		}
		internal override IGraphElement SelectTop4Paint()
		{
			return VeryTop;
		}
		/// <summary>
		/// After setting its own flag, it hands m_FaultArrowType to VeryTop.SelectFaultArrowCurves.
		/// A disabled arrow passes false even when it is being selected.
		/// </summary>
		public override bool Selected
		{
			get{return base.Selected;}
			set
			{
                base.Selected = value;

                VeryTop.SelectFaultArrowCurves(m_FaultArrowType, (value && Enabled));
			}

		}
        /// <summary>
        /// Sets only the base flag, without the kind-wide call the Selected property makes, and
        /// when selecting registers the arrow as the owner's last selected element.
        /// </summary>
        internal override void SetSelected(bool Value)
        {
            base.Selected = Value;
            if (Value && Owner != null)
                Owner.SelectedElements.SetLastSelected(this);
        }
		/// <summary>
		/// Prefers the shift factor held in the properties; the base value is used only when there
		/// are no properties.
		/// </summary>
		public override float ShiftFactor
		{
			get{if (m_Properties != null){return m_Properties.GetShiftFactor();}else{return base.ShiftFactor;}}
			set{base.ShiftFactor = value;}
		}
		/// <summary>
		/// Commits a drag using the entry at the given index. With a master set, the arrow is first
		/// marked user-positioned. With both accessors present, the entry's value is written to
		/// this arrow and the master is deselected; without them, the whole entry is copied onto
		/// this arrow. An index outside the list skips both of these and the layout update. In
		/// every case Moving ends, clearing the accessors, and the arrow ends selected. When
		/// WireValueAccessors made this arrow its own master, it is deselected briefly and then
		/// reselected by the last line.
		/// </summary>
		internal override int SizeSelected
		{
			set
			{
                m_nCurrentSize = value;
                if (ParentArrow != null)
                {
                    SyncChainLimits(true);
                }

                if (null != m_SelectionSizes && m_nCurrentSize < m_SelectionSizes.Length)
                {
                    if (null != ValueGetter && null != ValueSetter)
                    {
                        CGraphElement nextSize = SelectionSizes[m_nCurrentSize];
                        ValueSetter(this, ValueGetter(nextSize));
                        ParentArrow.Selected = false;
                    }
                    else
                    {
                        Copy(m_SelectionSizes[m_nCurrentSize]);
                    }
                    OnLayoutChanged();
                }
                Moving = false;
                Selected = true;
			}
		}

        /// <summary>
        /// Starts a drag with this arrow as its own master, so dragging changes the Y location
        /// stored under YLocationKey.
        /// </summary>
        internal void WireValueAccessors()
        {
            SetupSizeSelections(this, new GraphElementValueGetter(GetArrowHead), new GraphElementValueSetter(SetArrowHead), new GraphElementClickHandler(GetSizeHandlePoint));
        }

        internal bool HasCustomArrowHead()
        {
            return (bool) this.Properties.m_ExtraProps[UserPositionedArrowKey];
        }

        /// <summary>
        /// Writes the user-positioned flag that HasCustomArrowHead reads; SmoothingRadius and
        /// SizeSelected set it to true.
        /// </summary>
        internal void SyncChainLimits(bool NewValue)
        {
            this.Properties.m_ExtraProps[UserPositionedArrowKey] = NewValue;
        }

        /// <summary>
        /// Draws only when the arrow is enabled, in a fixed order: base content, the filled and
        /// outlined head, the element path, and finally the size handles when the arrow is
        /// selected, so the handles end up on top.
        /// </summary>
        public override void OnPaint(Size ptOffset, Graphics g)
        {
            if (Enabled)
            {
                BaseOnPaint(ptOffset, g);
                g.FillPath(m_FillBrush, m_PathArrowHead);
                g.DrawPath(m_ArrowHeadLinePen, m_PathArrowHead);

                g.DrawPath(m_LinePen, m_Path);

                if (m_Selected && null != m_SizeHandles)
                {
                    for (int i = 0; i < m_SizeHandles.Length; i++)
                    {
                        m_SizeHandles[i].OnPaint(ptOffset, g);
                    }
                }
            }
        }

        /// <summary>
        /// Each label pass is skipped when there is no label, as with the clones built by
        /// SetupSizeSelections.
        /// </summary>
        public override void OnPaintLabel(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            if (null != m_Label)
            {
                m_Label.OnPaintLabel(ptOffset, g, Order);
            }
        }

        public override void OnPaintLabelBackground(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            if (null != Label)
            {
                Label.OnPaintLabelBackground(ptOffset, g, Order);
            }
        }

        public override void OnPaintLabelForeground(Size ptOffset, Graphics g, LabelDisplayOrder Order, Graphics measure)
        {
            if (null != Label)
            {
                Label.OnPaintLabelForeground(ptOffset, g, Order, measure);
            }
        }

        /// <summary>
        /// A positive m_BaseV overrides the inherited voltage. The setter stores any value, so
        /// assigning 0 or less brings back base.RawVoltage.
        /// </summary>
        public override float RawVoltage
        {
            get
            {

                if (0 < m_BaseV)
                {
                    return m_BaseV;
                }
                return base.RawVoltage;
            }
            set
            {
                m_BaseV = value;
            }
        }
        internal override SelectionState SelectionDrawState 
        { 
            set
            {
                base.SelectionDrawState = value;
                m_ArrowHeadLinePen = new Pen(m_LinePen.Color, m_LinePen.Width); 
            } 
        }
		/// <summary>
		/// Always reports UnknownValue; the setter discards assignments.
		/// </summary>
		public override float ThroughFaultReferencekV
		{
			get	{return UnknownValue;}
			set	{}
		}
		/// <summary>
		/// A positive value is stored times 1000 and read back divided by 1000: setting 13.8 stores
		/// 13800 and reads 13.8. Zero or a negative value is stored unscaled, and reads then fall
		/// back to the topmost element's m_UDBaseV divided by 1000.
		/// </summary>
		public override float UDBasekV
		{
            get
            {
                if (0 < m_UDBaseV)
                {
                    return m_UDBaseV / 1000;
                }
                return VeryTop.m_UDBaseV / 1000;
            }
			set
			{
                if (0 < value)
                {
                    m_UDBaseV = value * 1000;
                }
                else
                {
                    m_UDBaseV = value;
                }
			}
		}

		/// <summary>
		/// Moves only the first size handle, and only when no blocker is present and handles exist.
		/// </summary>
		internal override void UpdateSizeHandleLocations(Size ptOffset)
		{
            ElementBlocker Obstruction = Blocker;
            if (null == Obstruction && null != m_SizeHandles && 0 < m_SizeHandles.Length)
            {
                m_SizeHandles[0].UpdateLocation(CalculateSizeHandleLocation());
                UpdateSizeHandlesVisible();
            }
		}
        /// <summary>
        /// Upgrades one saved property set. updated is only ever set true, so a caller can share
        /// one flag across several calls. At version 5.01 or lower the label is disabled without
        /// setting updated. Below 5.03007, a hidden label is shown and made dependent, and a shown
        /// independent label is made dependent. For example, version 5.02 with a hidden label gets
        /// both changes and sets updated.
        /// </summary>
        internal static void MigrateLegacyArrowFlags(CGraphElementProperties props, ref bool updated)
        {
            if (null != props)
            {
                if (5.01f >= props.m_Version && null != props.m_LabelProperties)
                {
                    props.m_LabelProperties.Enabled = false;
                }
                if (5.03007f > props.m_Version)
                {
                    //First time the user opens this legacy drawing, show all the labels.
                    if (props.GetShowLabel() == false)
                    {
                        updated = true;
                        props.SetShowLabelLegacy(true);
                        props.SetIndependentLabel(false);
                    }
                    else
                    {
                        if (props.IsIndependentLabel())
                        {
                            updated = true;
                            props.SetIndependentLabel(false);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same version gates as MigrateLegacyArrowFlags with the opposite outcome: a
        /// label shown in a set older than 5.03007 is hidden.
        /// </summary>
        internal static void MigrateLegacySinglePhase(CGraphElementProperties props, ref bool updated)
        {
            if (null != props)
            {
                if (5.01f >= props.m_Version && null != props.m_LabelProperties)
                {
                    props.m_LabelProperties.Enabled = false;
                }
                if (5.03007f > props.m_Version && props.GetShowLabel() == true)
                {
                    updated = true;
                    props.SetShowLabelLegacy(false);
                }
            }
        }
        /// <summary>
        /// Like MigrateLegacySinglePhase, but acts on the separate legacy show-labels flag.
        /// </summary>
        internal static void MigrateLegacyTripFlag(CGraphElementProperties props, ref bool updated)
        {
            if (null != props)
            {
                if (5.01f >= props.m_Version && null != props.m_LabelProperties)
                {
                    props.m_LabelProperties.Enabled = false;
                }

                if (5.03007f > props.m_Version && props.GetLegacyShowLabels() == true)
                {
                    updated = true;
                    props.SetLegacyShowLabels(false);
                }
            }
        }

        /// <summary>
        /// Three independent checks, each of which sets updated: element version below 5.5 gets a
        /// maroon line, label version below 5.0301 gets the legacy label defaults, and element
        /// version below 7.08014 turns the label off. Element version 5.2 with label version 5.02
        /// meets all three.
        /// </summary>
        internal static void MigrateLegacyColors(CGraphElementProperties props, ref bool updated)
        {

            if (null != props)
            {
                if (5.5f > props.m_Version)
                {
                    props.SetLineColor(Color.Maroon);
                    updated = true;
                }
                if (null != props.m_LabelProperties && 5.0301f > props.m_LabelProperties.m_Version)
                {
                    updated = true;
                    ApplyLegacyLabelDefaults(props);
                }
                if (null != props && 7.08014f > props.m_Version)
                {
                    props.BackwardCompatibleSetShowLabel(false);
                    updated = true;
                }
            }
        }

        /// <summary>
        /// Resets the templates and fonts to the values BuildDefaultProperties gives new arrows and
        /// hides settings. m_AcceptParentChanges is cleared even when there are no label
        /// properties.
        /// </summary>
        internal static void ApplyLegacyLabelDefaults(CGraphElementProperties props)
        {
            if (null != props)
            {
                if (null != props.m_LabelProperties)
                {
                    props.m_LabelProperties.ChangeAvailableLabels(ArrowLabel.GetIdTemplates(), ArrowLabel.GetAllTemplates());
                    props.m_LabelProperties.SetIDFormatText(ArrowLabel.GetIdTemplates());
                    props.m_LabelProperties.ShowSetting = false;
                    props.m_LabelProperties.m_IDProperties.m_Font = new CFontProperties("Arial", 6f, FontStyle.Underline);
                    props.m_LabelProperties.m_Font = new CFontProperties("Arial", 5.4f);
                    if (7.08014f > props.m_Version)
                    {
                        props.BackwardCompatibleSetShowLabel(false);
                    }
                }
                props.m_AcceptParentChanges = false;
            }
        }
        	/// <summary>
        	/// Uses the same edit-tab resource key as EditPath.
        	/// </summary>
        	public override string GetDefaultTabForMismatchedkVWarningMessage()
		{
			return ResourceText.GetText("OtiGr_Edit_tab_TCC_kA");
		}
    }
    
}
