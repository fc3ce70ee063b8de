/*
 * Measures the vertical gap between two curves at a chosen X and draws it as a line with handles
 * and a label. All persistent state lives in the Properties.m_ExtraProps hashtable under the
 * static keys, which is how Create rebuilds a measurement from saved properties. SetCurve1 and
 * SetCurve2 subscribe OnCurveDataChanged to the curves' recalculation events. That handler runs
 * UpdateLimits, then either UpdateXValue at a user-set X or CalculateMinimumDistance, both of
 * which rest on GetDistanceData. While a Blocker is present, the calculating methods only mark it
 * blocked and do no work. A drag runs PrepareSizeSelection, then OnMoving, then the SizeSelected
 * setter, with Moving=false clearing the delegates that PrepareSizeSelection stored.
 */
namespace LorraTix
{
using RenvaRex;
    using FenbeRex;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    /// <summary>
    /// A line element tied to two curves. The measurement X is clamped to the X range that both
    /// curves share, and the derived text properties (TimeDifference, Ratio, PercentDifference,
    /// Amps) are raised as changed each time UpdateXValue succeeds.
    /// </summary>
    public class CTimeMeasurement : ExtrapolatedChainLine
    {
        /// <summary>
        /// The two measured curves; either may be null until SetCurve1/SetCurve2 has run or after
        /// Disconnect.
        /// </summary>
        protected CGraphElement m_Curve1;
        protected CGraphElement m_Curve2;
        /// <summary>
        /// Mirrors m_Curve1 at index 0 and m_Curve2 at index 1. SetCurve1, SetCurve2 and CopyFrom
        /// keep it in step, because GetDistanceData picks curves from it by priority index.
        /// </summary>
        protected CGraphElement[] m_Curves;
        /// <summary>
        /// X is the measurement X; Y holds the lower of the two Y values found there, and
        /// m_ptMeasureMax.Y holds the upper one.
        /// </summary>
        protected PointF m_ptMeasureMin;
        protected PointF m_ptMeasureMax;
        /// <summary>
        /// float.MaxValue means no distance has been found; UpdatePath uses that value to hide the
        /// label when both curves share one explicit DBID object.
        /// </summary>
        protected float m_Distance;
        /// <summary>
        /// Kept so the same delegate can be removed later. Curve 1's handler is attached to
        /// m_Curve1.MeasurementTop(), while curve 2's is attached to m_Curve2 itself.
        /// </summary>
        internal RefreshHandler Curve1RecalculateHandler;
        internal RefreshHandler Curve2RecalculateHandler;
        /// <summary>
        /// Its LowerBound and UpperBound, set by UpdateLimits, form the X range that
        /// SetXValueClamped clamps to; when LowerBound exceeds UpperBound the range is empty and
        /// Enabled is false.
        /// </summary>
        protected TimeDifferenceHandle m_HandleElement;
        /// <summary>
        /// Set only during a size selection to the clone's handle, so OnPaint can draw it; the
        /// Moving setter clears it when movement ends.
        /// </summary>
        protected TimeDifferenceHandle m_MovingHandleElement;
        /// <summary>
        /// Getter, setter and moving element for the current drag, stored by PrepareSizeSelection
        /// and read by SizeSelected before Moving=false nulls them.
        /// </summary>
        internal GraphElementValueGetter CurrentValueGetter;
        internal GraphElementValueSetter CurrentValueSetter;
        internal CGraphElement MovingElement;
        /// <summary>
        /// Refreshed from Owner.j() by OnLayoutChanged and ConfigureCurves; when set, X values are
        /// converted through the axis' pixel-scaling calls in ConfigureCurves, CurrentValue and
        /// FormatMeasurementText.
        /// </summary>
        protected bool m_Normalized;
        internal static readonly string DeviceName2 = "Time Difference";
        internal static readonly string DisplayName = ResourceText.GetText("Time_Diff");
        /// <summary>
        /// Keys into m_ExtraProps. The constructor seeds each one that is missing, except
        /// NormalizedKey, which it seeds only for older property versions.
        /// </summary>
        internal static readonly string XLocationKey = "XLocation";
        internal static readonly string XValueKey = "XValue";
        internal static readonly string UserPositionedKey = "UserPositionedMarker";
        internal static readonly string Curve1DbidKey = "Curve1DBID";
        internal static readonly string Curve2DbidKey = "Curve2DBID";
        internal static readonly string Curve1IndexKey = "Curve1Index";
        internal static readonly string Curve2IndexKey = "Curve2Index";
        internal static readonly string VoltageKey = "Voltage";
        internal static readonly string NormalizedKey = "Normalized";
        internal static readonly string Curve1PointKey = "Curve1Point";
        internal static readonly string Curve2PointKey = "Curve2Point";
        /// <summary>
        /// The array position matches the curve index returned by GetCrosshairCurveIndex, so
        /// StoreHandlePoints can file a point under its curve's key.
        /// </summary>
        internal static readonly string[] PointKeys = new string[] { Curve1PointKey, Curve2PointKey };
        /// <summary>
        /// Built once by CreateDefaultProperties and shared; the parameterless constructor clones
        /// what GetProperties returns, so this instance itself is not edited there.
        /// </summary>
        protected static CGraphElementProperties s_DefaultProperty = null;

        /// <summary>
        /// Rebuilds a measurement from saved properties and returns null unless both DBID keys are
        /// present and both curves resolve to elements. The measurement is passed to Graph.a before
        /// its curves are attached, and OnLayoutChanged runs last so the first calculation sees
        /// both curves; that call does nothing unless Owner is set.
        /// </summary>
        public static CTimeMeasurement Create(CGraphElementProperties Properties, ValueFormatter Graph)
        {
            if (Properties.m_ExtraProps.ContainsKey(Curve1DbidKey) && Properties.m_ExtraProps.ContainsKey(Curve2DbidKey))
            {
                // Default for the point scaling in ElementFromExtraProps; a saved Voltage entry
                // replaces it, because saved points were stored relative to that voltage.
                float num = Graph.C().g();
                if (Properties.m_ExtraProps.ContainsKey(VoltageKey))
                {
                    num = (float)Properties.m_ExtraProps[VoltageKey];
                }
                CGraphElement element = ElementFromExtraProps(Properties, Graph, num, Curve1DbidKey, Curve1IndexKey, Curve1PointKey);
                CGraphElement element2 = ElementFromExtraProps(Properties, Graph, num, Curve2DbidKey, Curve2IndexKey, Curve2PointKey);
                if ((element != null) && (element2 != null))
                {
                    CTimeMeasurement measurement = new CTimeMeasurement(Properties);
                    Graph.a(measurement);
                    measurement.ApplyPropertyChanges();
                    measurement.SetCurve1(element);
                    measurement.SetCurve2(element2);
                    measurement.OnLayoutChanged();
                    return measurement;
                }
            }
            return null;
        }

        /// <summary>
        /// Resolves one curve in up to three steps, returning whatever element the last successful
        /// step produced. The saved DBID is mapped through CurrentProjectDBID and looked up with
        /// Graph.a. If an index key exists, GetItem narrows to that item. If a point key also
        /// exists, MeasureTop narrows again at that point. A null at any step ends the chain and is
        /// returned.
        /// </summary>
        private static CGraphElement ElementFromExtraProps(CGraphElementProperties Properties, ValueFormatter Graph, float DefaultVoltage, string DBIDTag, string IndexTag, string PointTag)
        {
            // The cast expects the key to be present; Create checks both DBID keys before calling.
            DBID dbid = Graph.CurrentProjectDBID((DBID)Properties.m_ExtraProps[DBIDTag]);
            CGraphElement element = Graph.a(dbid);
            if ((element != null) && Properties.m_ExtraProps.ContainsKey(IndexTag))
            {
                string id = (string)Properties.m_ExtraProps[IndexTag];
                // ConvertIndex may rewrite the id, and the rewritten id is stored back so later
                // saves carry the converted form.
                if (element.ConvertIndex(Properties, ref id))
                {
                    Properties.m_ExtraProps[IndexTag] = id;
                }
                element = element.GetItem(id);
                if ((element != null) && Properties.m_ExtraProps.ContainsKey(PointTag))
                {
                    PointF tf = (PointF)Properties.m_ExtraProps[PointTag];
                    // Rescales the saved X to the found element's base. For example, with
                    // DefaultVoltage 13.8 and element.PhaseBaseVoltage 6.9, a saved X of 1000
                    // becomes 2000 before MeasureTop.
                    tf.X *= DefaultVoltage / element.PhaseBaseVoltage;
                    element = element.MeasureTop(tf);
                }
            }
            return element;
        }

        /// <summary>
        /// Clones the global or default properties so edits to this element do not reach the shared
        /// instance.
        /// </summary>
        public CTimeMeasurement() : this(GetProperties().Clone() as CGraphElementProperties)
        {
            this.InitializeComponent();
        }

        public CTimeMeasurement(CGraphElementProperties Properties) : base(Properties)
        {
            // Starts with no measurement: empty points and m_Distance at float.MaxValue until
            // UpdateXValue or CalculateMinimumDistance fills them.
            this.m_Curves = new CGraphElement[2];
            this.m_ptMeasureMin = PointF.Empty;
            this.m_ptMeasureMax = PointF.Empty;
            this.m_Distance = float.MaxValue;
            // The handle element is created before the size handles because the
            // ElementResizeHandle below is built around it.
            this.m_HandleElement = new TimeDifferenceHandle(this);
            this.m_HandleElement.OwnerElement = this;
            base.LinePen = Properties.GetPen();
            base.m_SelectPath = new GraphicsPath();
            this.m_Name = ResourceText.GetText("Time_difference");
            // Index 0 drags the current value and registers the CurrentValue getter/setter pair;
            // index 1 drags the handle element and registers the X-value pair. MoveToCurrent
            // relies on index 1 being the element handle.
            this.m_SizeHandles = new SizeHandleControl[] { new HorizontalResizeHandle(this, new RefreshRequestHandler(this.RegisterCurrentValueHandles)), new ElementResizeHandle(this, new RefreshRequestHandler(this.RegisterXValueHandles), this.m_HandleElement) };
            // A z-order of -1 is treated as unset and replaced with a fixed value.
            if (-1 == this.m_Properties.GetZOrder())
            {
                this.m_Properties.SetZOrderValue(30080);
            }
            // The hashtable must exist before the seeding below, and every later accessor casts
            // entries from it without a null check.
            if (Properties.m_ExtraProps == null)
            {
                Properties.m_ExtraProps = new Hashtable();
            }
            // Each key is seeded only when absent, so values loaded from saved properties survive;
            // the typed accessors (casts to float, bool, DBID, string, PointF) depend on every key
            // holding a value of the right type.
            if (!Properties.m_ExtraProps.ContainsKey(XLocationKey))
            {
                Properties.m_ExtraProps[XLocationKey] = UnknownValue;
            }
            if (!Properties.m_ExtraProps.ContainsKey(XValueKey))
            {
                Properties.m_ExtraProps[XValueKey] = UnknownValue;
            }
            if (!Properties.m_ExtraProps.ContainsKey(UserPositionedKey))
            {
                Properties.m_ExtraProps[UserPositionedKey] = false;
            }
            if (!Properties.m_ExtraProps.ContainsKey(Curve1DbidKey))
            {
                Properties.m_ExtraProps[Curve1DbidKey] = CGraphElement.DefaultDBID;
            }
            if (!Properties.m_ExtraProps.ContainsKey(Curve2DbidKey))
            {
                Properties.m_ExtraProps[Curve2DbidKey] = CGraphElement.DefaultDBID;
            }
            if (!Properties.m_ExtraProps.ContainsKey(Curve1IndexKey))
            {
                Properties.m_ExtraProps[Curve1IndexKey] = string.Empty;
            }
            if (!Properties.m_ExtraProps.ContainsKey(Curve2IndexKey))
            {
                Properties.m_ExtraProps[Curve2IndexKey] = string.Empty;
            }
            if (!Properties.m_ExtraProps.ContainsKey(VoltageKey))
            {
                Properties.m_ExtraProps[VoltageKey] = UnknownValue;
            }
            if (!Properties.m_ExtraProps.ContainsKey(Curve1PointKey))
            {
                Properties.m_ExtraProps[Curve1PointKey] = PointF.Empty;
            }
            if (!Properties.m_ExtraProps.ContainsKey(Curve2PointKey))
            {
                Properties.m_ExtraProps[Curve2PointKey] = PointF.Empty;
            }
            // Only properties older than 5.0303 get NormalizedKey seeded to false. For newer ones
            // the key may stay absent until UpdateMeasurementName copies Owner.j() into it, and
            // Available treats an absent key as false.
            if (5.0303f > Properties.m_Version)
            {
                if (!Properties.m_ExtraProps.ContainsKey(NormalizedKey))
                {
                    Properties.m_ExtraProps[NormalizedKey] = false;
                }
            }
            base.Label = new TimeDifferenceLabel(this);
            // The element's own recalculation event also drives OnCurveDataChanged, next to the
            // curve subscriptions made in SetCurve1/SetCurve2.
            this.m_RecalculateMeasurement += new RefreshHandler(this.OnCurveDataChanged);
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the context menu. Index values come from one running counter in the order
        /// assigned here, so the Index numbers follow that sequence rather than the AddRange order.
        /// </summary>
        protected override void InitializeComponent()
        {
            base.m_ContextMenu = new ContextMenu();
            base.m_ContextMenuItemEditProperty = new MenuItem();
            base.m_ContextMenuItemEditDisplay = new MenuItem();
            base.m_ContextMenuItemBringToFront = new MenuItem();
            base.m_ContextMenuItemSendToBack = new MenuItem();
            base.m_ContextMenuItemShowLabel = new MenuItem();
            base.m_ContextMenuItemShowArrow = new MenuItem();
            base.m_ContextMenuItemSeparator1 = new MenuItem();
            base.m_ContextMenuItemSeparator2 = new MenuItem();
            base.m_ContextMenuItemSeparator = new MenuItem();
            this.m_ContextMenuItemShowLabelInFront = new MenuItem();
            this.m_ContextMenuItemShowBorder = new MenuItem();
            base.m_ContextMenu.MenuItems.AddRange(new MenuItem[] { base.m_ContextMenuItemEditProperty, base.m_ContextMenuItemSeparator1, base.m_ContextMenuItemEditDisplay, base.m_ContextMenuItemBringToFront, base.m_ContextMenuItemSendToBack, base.m_ContextMenuItemSeparator2, base.m_ContextMenuItemShowLabel, base.m_ContextMenuItemShowArrow, this.m_ContextMenuItemShowBorder, this.m_ContextMenuItemShowLabelInFront });
            int index = 0;
            base.m_ContextMenuItemEditProperty.Index = index++;
            base.m_ContextMenuItemEditProperty.Text = ResourceText.GetText("Properties");
            base.m_ContextMenuItemEditProperty.Click += new EventHandler(base.m_ContextMenuItemEditProperty_Click);
            base.m_ContextMenuItemSeparator1.Index = index++;
            base.m_ContextMenuItemSeparator1.Text = "-";
            base.m_ContextMenuItemEditDisplay.Index = index++;
            base.m_ContextMenuItemEditDisplay.Text = ResourceText.GetText("Plot_Options");
            base.m_ContextMenuItemEditDisplay.Click += new EventHandler(base.m_ContextMenuItemEditDisplay_Click);
            base.m_ContextMenuItemBringToFront.Index = index++;
            base.m_ContextMenuItemBringToFront.Text = ResourceText.GetText("Bring_to_Front");
            base.m_ContextMenuItemBringToFront.Click += new EventHandler(base.m_ContextMenuItemBringToFront_Click);
            base.m_ContextMenuItemSendToBack.Index = index++;
            base.m_ContextMenuItemSendToBack.Text = ResourceText.GetText("Send_to_Back");
            base.m_ContextMenuItemSendToBack.Click += new EventHandler(base.m_ContextMenuItemSendToBack_Click);
            base.m_ContextMenuItemSeparator2.Index = index++;
            base.m_ContextMenuItemSeparator2.Text = "-";
            base.m_ContextMenuItemShowLabel.Index = index++;
            base.m_ContextMenuItemShowLabel.Text = ResourceText.GetText("Label");
            base.m_ContextMenuItemShowLabel.Click += new EventHandler(base.m_ContextMenuItemShowLabel_Click);
            base.m_ContextMenuItemShowArrow.Index = index++;
            base.m_ContextMenuItemShowArrow.Text = ResourceText.GetText("Arrow");
            base.m_ContextMenuItemShowArrow.Click += new EventHandler(base.m_ContextMenuItemShowArrow_Click);
            this.m_ContextMenuItemShowBorder.Index = index++;
            this.m_ContextMenuItemShowBorder.Text = ResourceText.GetText("Border");
            this.m_ContextMenuItemShowBorder.Click += new EventHandler(this.m_ContextMenuItemShowBorder_Click);
            this.m_ContextMenuItemShowLabelInFront.Index = index++;
            this.m_ContextMenuItemShowLabelInFront.Text = ResourceText.GetText("Show_Label_in_Front");
            this.m_ContextMenuItemShowLabelInFront.Click += new EventHandler(this.m_ContextMenuItemShowLabelInFront_Click);
            base.m_ContextMenuItemSeparator.Index = index++;
            base.m_ContextMenuItemSeparator.Text = "-";
        }

        /// <summary>
        /// Menu state is always taken from SelectTop(); when this element is not its own top, the
        /// call is handed on to that element.
        /// </summary>
        public override void UpdateContextMenuState()
        {
            if (this != this.SelectTop())
            {
                this.SelectTop().UpdateContextMenuState();
            }
            else
            {
                if (base.m_ContextMenuItemShowLabel != null)
                {
                    if (this.m_Label != null)
                    {
                        base.m_ContextMenuItemShowLabel.Enabled = true;
                        // The arrow, border and in-front items are enabled only while the label
                        // itself is enabled, and their checks mirror the label's current settings.
                        base.m_ContextMenuItemShowArrow.Enabled = this.m_Label.Enabled;
                        this.m_ContextMenuItemShowBorder.Enabled = this.m_Label.Enabled;
                        this.m_ContextMenuItemShowLabelInFront.Enabled = this.m_Label.Enabled;
                        base.m_ContextMenuItemShowLabel.Checked = this.m_Label.Enabled;
                        base.m_ContextMenuItemShowArrow.Checked = this.m_Label.ArrowEnabled();
                        this.m_ContextMenuItemShowBorder.Checked = this.m_Label.DrawBackground;
                        this.m_ContextMenuItemShowLabelInFront.Checked = this.m_Label.IsFront();
                    }
                    else
                    {
                        base.m_ContextMenuItemShowLabel.Enabled = false;
                        base.m_ContextMenuItemShowArrow.Enabled = false;
                        this.m_ContextMenuItemShowBorder.Enabled = false;
                        base.m_ContextMenuItemShowLabel.Checked = false;
                        base.m_ContextMenuItemShowArrow.Checked = false;
                        this.m_ContextMenuItemShowBorder.Checked = false;
                        base.m_ContextMenuItemShowID.Checked = false;
                        base.m_ContextMenuItemShowSetting.Checked = false;
                        this.m_ContextMenuItemShowLabelInFront.Checked = false;
                    }
                }
                // Visibility and check follow the owner's combined-curve settings when this menu
                // item exists.
                if (base.m_ContextMenuItemIntegrateSelected != null)
                {
                    base.m_ContextMenuItemIntegrateSelected.Visible = base.Owner.CombinedCurvesEnable;
                    base.m_ContextMenuItemIntegrateSelected.Checked = base.Owner.CombinedCurves;
                }
            }
        }

        /// <summary>
        /// The copy gets DefaultDBID so it does not carry this element's identity; everything else
        /// comes from CopyFrom.
        /// </summary>
        internal override object Clone()
        {
            CGraphElementProperties properties = (CGraphElementProperties)this.Properties.Clone();
            properties.m_DBID = CGraphElement.DefaultDBID;
            CTimeMeasurement measurement = new CTimeMeasurement(properties);
            measurement.CopyFrom(this);
            return measurement;
        }

        /// <summary>
        /// StartSettingValues/EndSettingValues bracket the copy. The extra-props table is cloned as
        /// a new Hashtable so key writes on one element do not appear on the other, but the curves
        /// are shared by reference. The handler delegates copied here are the source's, bound to
        /// the source's OnCurveDataChanged, and this method adds no subscription of its own.
        /// </summary>
        internal void CopyFrom(CTimeMeasurement Other)
        {
            this.StartSettingValues();
            base.CopyFrom(Other);
            base.Properties.m_ExtraProps = Other.Properties.m_ExtraProps.Clone() as Hashtable;
            this.m_Curve1 = Other.m_Curve1;
            this.m_Curves[0] = this.m_Curve1;
            this.m_Curve2 = Other.m_Curve2;
            this.m_Curves[1] = this.m_Curve2;
            this.m_ptMeasureMin = Other.m_ptMeasureMin;
            this.m_ptMeasureMax = Other.m_ptMeasureMax;
            this.m_Distance = Other.m_Distance;
            this.Curve1RecalculateHandler = Other.Curve1RecalculateHandler;
            this.Curve2RecalculateHandler = Other.Curve2RecalculateHandler;
            this.m_HandleElement.CopyFrom(Other.m_HandleElement);
            this.CurrentValueGetter = Other.CurrentValueGetter;
            this.CurrentValueSetter = Other.CurrentValueSetter;
            this.MovingElement = Other.MovingElement;
            this.m_SelectingSize = false;
            this.EndSettingValues();
        }

        /// <summary>
        /// A CTimeMeasurement source gets the full CopyFrom, which includes curves, points and
        /// handle; any other element gets only the base copy.
        /// </summary>
        internal override void Copy(CGraphElement Other)
        {
            if (Other is CTimeMeasurement)
            {
                this.CopyFrom((CTimeMeasurement)Other);
            }
            else
            {
                base.Copy(Other);
            }
        }

        /// <summary>
        /// Returns float.MaxValue when either curve is missing or disabled, otherwise the unsigned
        /// gap from GetDistanceData. Unlike GetDistanceAt, the check here uses Enabled rather than
        /// ValidTopCurve.
        /// </summary>
        internal float GetAbsoluteDistance(float NewCurrentValue)
        {
            float num = float.MaxValue;
            if (((this.m_Curve1 != null) && (this.m_Curve2 != null)) && (this.m_Curve1.Enabled && this.m_Curve2.Enabled))
            {
                float y1 = -1f;
                float y2 = -1f;
                this.GetDistanceData(NewCurrentValue, out y1, out y2, out num);
            }
            return Math.Abs(num);
        }

        [Editable]
        public string Amps
        {
            get
            {
                // Formats the stored X after GetScaledXValue has rescaled it to the owner's
                // C().g() value.
                return ValueFormatter.FormatValue(this.GetScaledXValue());
            }
        }

        /// <summary>
        /// Returns 0 for both X auto-scale limits; IncludeVoltageForAutoScale returns false as
        /// well.
        /// </summary>
        internal override float AutoScaleMaximumXValue
        {
            get
            {
                return 0f;
            }
        }

        internal override float AutoScaleMinimumXValue
        {
            get
            {
                return 0f;
            }
        }

        public override float BasekV
        {
            get
            {
                return base.BasekV;
            }
            set
            {
                base.BasekV = value;
            }
        }

        /// <summary>
        /// The difference is refreshed before the base computes points, so the path is built from
        /// the endpoint offsets that UpdateDifference just set. While blocked, nothing is computed
        /// and the blocker is only flagged.
        /// </summary>
        internal override void CalculateDataPoints(Size ptOffset, bool bUpdateChainLimits)
        {
            ElementBlocker blocker = this.Blocker;
            if (null != blocker)
            {
                blocker.SetBlocked(true);
            }
            else
            {
                this.UpdateDifference();
                base.CalculateDataPoints(ptOffset, bUpdateChainLimits);
            }
        }

        public override bool ContinuousSelection
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Replaces curve 1. The old subscription is removed first, so repeated calls never stack
        /// handlers. The DBID and index are written into m_ExtraProps so Create can restore this
        /// curve. Passing null detaches the curve but leaves the stored DBID and index in place.
        /// The name is rebuilt only once both curves are set, because UpdateMeasurementName
        /// dereferences both.
        /// </summary>
        internal void SetCurve1(CGraphElement Curve)
        {
            if (this.m_Curve1 != null)
            {
                this.m_Curve1.MeasurementTop().m_RecalculateMeasurement -= this.Curve1RecalculateHandler;
            }
            this.m_Curve1 = Curve;
            this.m_Curves[0] = Curve;
            if (this.m_Curve1 != null)
            {
                this.Curve1RecalculateHandler = new RefreshHandler(this.OnCurveDataChanged);
                this.m_Curve1.MeasurementTop().m_RecalculateMeasurement += this.Curve1RecalculateHandler;
                this.Curve1DBID = this.m_Curve1.DBID;
                this.Curve1Index = this.m_Curve1.GetIndex();
                if (this.m_Curve2 != null)
                {
                    this.UpdateMeasurementName();
                }
            }
        }

        internal CGraphElement GetCurve1()
        {
            return this.m_Curve1;
        }

        /// <summary>
        /// Reads the entry the constructor seeded with DefaultDBID and SetCurve1 overwrites.
        /// </summary>
        private DBID Curve1DBID
        {
            get
            {
                return (DBID)this.Properties.m_ExtraProps[Curve1DbidKey];
            }
            set
            {
                this.Properties.m_ExtraProps[Curve1DbidKey] = value;
            }
        }

        private string Curve1Index
        {
            get
            {
                return (string)this.Properties.m_ExtraProps[Curve1IndexKey];
            }
            set
            {
                this.Properties.m_ExtraProps[Curve1IndexKey] = value;
            }
        }

        /// <summary>
        /// Same steps as SetCurve1, except the handler is attached to the curve itself rather than
        /// to its MeasurementTop().
        /// </summary>
        internal void SetCurve2(CGraphElement Curve)
        {
            if (this.m_Curve2 != null)
            {
                this.m_Curve2.m_RecalculateMeasurement -= this.Curve2RecalculateHandler;
            }
            this.m_Curve2 = Curve;
            this.m_Curves[1] = Curve;
            if (this.m_Curve2 != null)
            {
                this.Curve2RecalculateHandler = new RefreshHandler(this.OnCurveDataChanged);
                this.m_Curve2.m_RecalculateMeasurement += this.Curve2RecalculateHandler;
                this.Curve2DBID = this.m_Curve2.DBID;
                this.Curve2Index = this.m_Curve2.GetIndex();
                if (this.m_Curve1 != null)
                {
                    this.UpdateMeasurementName();
                }
            }
        }

        internal CGraphElement GetCurve2()
        {
            return this.m_Curve2;
        }

        /// <summary>
        /// Both curves must exist and report ValidTopCurve; most calculations check this before
        /// indexing the curves.
        /// </summary>
        internal bool CurvesEnabled()
        {
            return ((((this.m_Curve1 != null) && (this.m_Curve2 != null)) && this.m_Curve1.ValidTopCurve()) && this.m_Curve2.ValidTopCurve());
        }

        private DBID Curve2DBID
        {
            get
            {
                return (DBID)this.Properties.m_ExtraProps[Curve2DbidKey];
            }
            set
            {
                this.Properties.m_ExtraProps[Curve2DbidKey] = value;
            }
        }

        private string Curve2Index
        {
            get
            {
                return (string)this.Properties.m_ExtraProps[Curve2IndexKey];
            }
            set
            {
                this.Properties.m_ExtraProps[Curve2IndexKey] = value;
            }
        }

        /// <summary>
        /// Recalculates everything after a curve or layout change, but only with valid curves and
        /// when Available (the normalized flag matches the owner). When the stored voltage differs
        /// from C().g(), X is re-clamped first. For example, stored voltage 6.9 and C().g() 13.8
        /// turn a stored X of 1000 into 500, and SetXValueClamped saves 500 under the new voltage.
        /// If UpdateDifference finds no data at X, X is clamped again to pull it into range.
        /// </summary>
        internal void OnCurveDataChanged()
        {
            if (this.CurvesEnabled() && this.Available)
            {
                if (this.GetVoltage() != this.m_Owner.C().g())
                {
                    this.SetXValueClamped(this.GetScaledXValue());
                }
                bool flag = this.UpdateDifference();
                if (!flag)
                {
                    this.SetXValueClamped(this.GetScaledXValue());
                }
                Size ptOffset = base.StdOffset;
                // Calls the base directly rather than this class's override, which would run
                // UpdateDifference a second time.
                base.CalculateDataPoints(ptOffset, true);
                if (base.AllowLabelUpdate())
                {
                    this.m_Label.UpdateStrings();
                }
                this.UpdateSizeHandleLocations(ptOffset);
            }
        }

        /// <summary>
        /// Detaching both curves removes this element's handlers from their events once it leaves
        /// the graph.
        /// </summary>
        internal override void Disconnect()
        {
            base.Disconnect();
            this.SetCurve1(null);
            this.SetCurve2(null);
        }

        /// <summary>
        /// Returns the signed distance, or float.MaxValue when the curves are not valid or X lies
        /// outside either curve's measurement range; GetDistanceData's boolean result is not used.
        /// </summary>
        internal float GetDistanceAt(float NewYValue)
        {
            float num = float.MaxValue;
            if (this.CurvesEnabled())
            {
                float y1 = -1f;
                float y2 = -1f;
                this.GetDistanceData(NewYValue, out y1, out y2, out num);
            }
            return num;
        }

        public override bool Enabled
        {
            get
            {
                bool flag = false;
                if (this.CurvesEnabled())
                {
                    // Disabled whenever the shared X range is empty, for example when one curve's
                    // range ends before the other's begins.
                    flag = CMathLib.FloatLE(this.m_HandleElement.LowerBound, this.m_HandleElement.UpperBound);
                }
                return (flag && base.Enabled);
            }
        }

        /// <summary>
        /// Both curves must be non-null here. NormalizedKey is set from Owner.j() only when absent,
        /// so the first owner state seen sticks and Available later compares against it.
        /// </summary>
        internal void UpdateMeasurementName()
        {
            this.m_Name = string.Format(ResourceText.GetText("Time_difference1"), this.m_Curve1.GetElementFullName(), this.m_Curve2.GetElementFullName());
            if ((this.Owner != null) && !this.Properties.m_ExtraProps.ContainsKey(NormalizedKey))
            {
                this.Properties.m_ExtraProps[NormalizedKey] = this.Owner.j();
            }
            this.UpdateLimits();
        }

        /// <summary>
        /// Marks the measurement user-positioned so UpdateDifference keeps this X instead of
        /// searching for a minimum. Curve1X is tried first. If clamping changes it, for example to
        /// 100 from 50 with bounds [100,5000], Curve2X is used instead. The comparison is exact
        /// because SetXValueClamped sets the voltage equal to C().g(), making the scale factor in
        /// GetScaledXValue 1.
        /// </summary>
        internal void ConfigureCurves(CGraphElement Curve1, CGraphElement Curve2, float Curve1X, float Curve2X)
        {
            this.SetCurve1(Curve1);
            this.SetCurve2(Curve2);
            this.SetUserPositioned(true);
            if (this.Owner != null)
            {
                this.m_Normalized = this.Owner.j();
                if (this.m_Normalized && (this.XAxis != null))
                {
                    // In normalized mode the incoming values are converted with ScaleFromPixels at
                    // this element's voltage before clamping.
                    Curve1X = this.XAxis.ScaleFromPixels(Curve1X, this.GetVoltage());
                    Curve2X = this.XAxis.ScaleFromPixels(Curve2X, this.GetVoltage());
                }
            }
            this.SetXValueClamped(Curve1X);
            if (this.GetScaledXValue() != Curve1X)
            {
                this.SetXValueClamped(Curve2X);
            }
            this.OnLayoutChanged();
        }

        public override bool IsAnnotation()
        {
            return true;
        }

        /// <summary>
        /// True when the base or either attached curve is associated with the DBID.
        /// </summary>
        internal override bool IsAssociatedWith(DBID dbid)
        {
            bool flag = base.IsAssociatedWith(dbid);
            if (this.m_Curve1 != null)
            {
                flag |= this.m_Curve1.IsAssociatedWith(dbid);
            }
            if (this.m_Curve2 != null)
            {
                flag |= this.m_Curve2.IsAssociatedWith(dbid);
            }
            return flag;
        }

        internal override bool IsDataCurve()
        {
            return false;
        }

        internal override string DeviceName()
        {
            return DeviceName2;
        }

        /// <summary>
        /// A globally registered property set for DeviceName2 takes precedence over the built-in
        /// default.
        /// </summary>
        internal static CGraphElementProperties GetProperties()
        {
            CGraphElementProperties properties2 = CGraphProperties.FindGlobalElementProperty(DeviceName2);
            if (properties2 != null)
            {
                return properties2;
            }
            return CreateDefaultProperties();
        }

        internal static CGraphElementProperties CreateDefaultProperties()
        {
            if (s_DefaultProperty == null)
            {
                s_DefaultProperty = new CGraphElementProperties(DeviceName2, DisplayName, Color.Maroon, LORDELINLineStyleEnum.Dash, 0.7f, new string[0], TimeDifferenceLabel.LayoutMode(), typeof(CTimeMeasurement));
            }
            return s_DefaultProperty;
        }

        /// <summary>
        /// Fills row nCurvePriority of arrYValues with the curve's min and max Y at X and reports
        /// whether the curve has data there. X is first moved to the curve's base, for example 1000
        /// × 13.8 / 6.9 = 2000. When only one Y is a valid log value, the other is replaced with
        /// the axis limit, bounded by the valid value. For example, an invalid min with max 0.5 and
        /// YAxisMinValue 0.01 gives min 0.01; with YAxisMinValue 1 the min becomes 0.5.
        /// </summary>
        private bool GetDataPointAtVoltage(float NewYValue, float[,] arrYValues, CGraphElement Curve, int nCurvePriority)
        {
            float num = (NewYValue * this.PhaseBaseVoltage) / Curve.PhaseBaseVoltage;
            // The range test rounds to nEndpointRoundingDigits so an X sitting exactly on a
            // curve's endpoint is still accepted.
            if (CMathLib.FloatGE(num, Curve.MinimumMeasurementXValue, CGraphElement.nEndpointRoundingDigits) && CMathLib.FloatLE(num, Curve.MaximumMeasurementXValue, CGraphElement.nEndpointRoundingDigits))
            {
                arrYValues[nCurvePriority, 0] = Curve.GetMinMeasureYValue(num);
                arrYValues[nCurvePriority, 1] = Curve.GetMaxMeasureYValue(num);
                if (!CMathLib.ValidLogFloat(arrYValues[nCurvePriority, 0]) && !CMathLib.ValidLogFloat(arrYValues[nCurvePriority, 1]))
                {
                    return false;
                }
                if (!CMathLib.ValidLogFloat(arrYValues[nCurvePriority, 0]))
                {
                    arrYValues[nCurvePriority, 0] = Math.Min(this.YAxisMinValue, arrYValues[nCurvePriority, 1]);
                }
                if (!CMathLib.ValidLogFloat(arrYValues[nCurvePriority, 1]))
                {
                    arrYValues[nCurvePriority, 1] = Math.Max(this.YAxisMaxValue, arrYValues[nCurvePriority, 0]);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the Y pair and signed distance between the two curves' Y bands at X; Y1 and Y2 are
        /// NaN and Distance is float.MaxValue whenever false is returned. Overlapping filled bands
        /// give a distance of 0. A single-valued curve inside the other band is measured to that
        /// band's bottom. Otherwise the pair of facing edges with the smaller log gap is used.
        /// </summary>
        protected bool GetDistanceData(float X, out float Y1, out float Y2, out float Distance)
        {
            Y1 = Y2 = float.NaN;
            Distance = float.MaxValue;
            if (!this.CurvesEnabled())
            {
                return false;
            }
            float[,] arrYValues = new float[2, 2];
            if (this.GetDataPointAtVoltage(X, arrYValues, this.m_Curve1, 0))
            {
                if (!this.GetDataPointAtVoltage(X, arrYValues, this.m_Curve2, 1))
                {
                    return false;
                }
                // index is the higher-priority curve and otherIndex is the other one. The tests below
                // are written in terms of these two roles, so swapping the curves in the owner's
                // priority order changes which band is tested against which.
                int index = 0;
                if (this.m_Owner.HigherPriority(this.m_Curve2, this.m_Curve1))
                {
                    index = 1;
                }
                int otherIndex = (index + 1) % 2;
                // A filled other curve with a real band (min not equal to max) counts as touching
                // when the priority curve's min, or its max if that curve is also filled, lies
                // inside that band.
                if (this.m_Curves[otherIndex].IsFilledShape && !CMathLib.FloatEqual(arrYValues[otherIndex, 0], arrYValues[otherIndex, 1]))
                {
                    if (CMathLib.ValueInRange(arrYValues[index, 0], arrYValues[otherIndex, 0], arrYValues[otherIndex, 1]))
                    {
                        Y1 = arrYValues[index, 0];
                        Y2 = Y1;
                        Distance = 0f;
                        return true;
                    }
                    if (this.m_Curves[index].IsFilledShape && CMathLib.ValueInRange(arrYValues[index, 1], arrYValues[otherIndex, 0], arrYValues[otherIndex, 1]))
                    {
                        Y2 = Y1 = arrYValues[index, 1];
                        Distance = 0f;
                        return true;
                    }
                }
                // The mirror test, with the priority curve's band holding the other curve's
                // values.
                if (this.m_Curves[index].IsFilledShape && !CMathLib.FloatEqual(arrYValues[index, 0], arrYValues[index, 1]))
                {
                    if (CMathLib.ValueInRange(arrYValues[otherIndex, 0], arrYValues[index, 0], arrYValues[index, 1]))
                    {
                        Y1 = arrYValues[otherIndex, 0];
                        Y2 = Y1;
                        Distance = 0f;
                        return true;
                    }
                    if (this.m_Curves[otherIndex].IsFilledShape && CMathLib.ValueInRange(arrYValues[otherIndex, 1], arrYValues[index, 0], arrYValues[index, 1]))
                    {
                        Y2 = Y1 = arrYValues[otherIndex, 0];
                        Distance = 0f;
                        return true;
                    }
                }
                // The priority curve is a single value inside the other band, and the distance is
                // measured down to the band's bottom. For example, a value of 0.3 against band
                // [0.2,0.6] gives Y1=0.2, Y2=0.3 and Distance 0.1.
                if (CMathLib.FloatEqual(arrYValues[index, 0], arrYValues[index, 1]) && CMathLib.ValueInRange(arrYValues[index, 1], arrYValues[otherIndex, 0], arrYValues[otherIndex, 1]))
                {
                    float otherBottom = Math.Min(arrYValues[otherIndex, 0], arrYValues[otherIndex, 1]);
                    Y1 = Math.Min(arrYValues[index, 0], otherBottom);
                    Y2 = Math.Max(arrYValues[index, 0], otherBottom);
                    Distance = arrYValues[index, 0] - otherBottom;
                    return true;
                }
                if (CMathLib.FloatEqual(arrYValues[otherIndex, 0], arrYValues[otherIndex, 1]) && CMathLib.ValueInRange(arrYValues[otherIndex, 1], arrYValues[index, 0], arrYValues[index, 1]))
                {
                    float bottom = Math.Min(arrYValues[index, 0], arrYValues[index, 1]);
                    Y1 = Math.Min(arrYValues[otherIndex, 0], bottom);
                    Y2 = Math.Max(arrYValues[otherIndex, 0], bottom);
                    Distance = arrYValues[otherIndex, 0] - bottom;
                    return true;
                }
                // The Y values here have passed or been patched by the ValidLogFloat checks in
                // GetDataPointAtVoltage, so the edges are compared on a log scale, matching a
                // logarithmic Y axis.
                double topToOtherBottom = Math.Log((double)arrYValues[index, 1]) - Math.Log((double)arrYValues[otherIndex, 0]);
                double otherTopToBottom = Math.Log((double)arrYValues[otherIndex, 1]) - Math.Log((double)arrYValues[index, 0]);
                // For example, with the priority band [0.1,0.2] and the other band [0.5,1.0]:
                // ln0.2−ln0.5 ≈ −0.92 and ln1.0−ln0.1 ≈ 2.30, so the first pair wins, giving
                // Y1=0.2, Y2=0.5 and Distance −0.3. The sign depends on which curve has priority.
                if (Math.Abs(topToOtherBottom) < Math.Abs(otherTopToBottom))
                {
                    Y1 = Math.Min(arrYValues[index, 1], arrYValues[otherIndex, 0]);
                    Y2 = Math.Max(arrYValues[index, 1], arrYValues[otherIndex, 0]);
                    Distance = arrYValues[index, 1] - arrYValues[otherIndex, 0];
                }
                else
                {
                    Y1 = Math.Min(arrYValues[index, 0], arrYValues[otherIndex, 1]);
                    Y2 = Math.Max(arrYValues[index, 0], arrYValues[otherIndex, 1]);
                    Distance = arrYValues[otherIndex, 1] - arrYValues[index, 0];
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// The setter ignores the value.
        /// </summary>
        internal override CoordinationFaultEnum FaultType
        {
            set
            {
            }
        }

        /// <summary>
        /// Picks the measurement X when it is not user-positioned. The points start at (1,1) and
        /// the distance at float.MaxValue, so with invalid curves or an empty range X ends up at 1,
        /// clamped into the bounds. Any exception from CalculateIntercepts is treated as having no
        /// intercepts. Without intercepts the measurement is taken at UpperBound.
        /// </summary>
        internal void CalculateMinimumDistance()
        {
            this.m_Distance = float.MaxValue;
            this.m_ptMeasureMin = new PointF(1f, 1f);
            this.m_ptMeasureMax = this.m_ptMeasureMin;
            if (this.CurvesEnabled() && CMathLib.FloatLE(this.m_HandleElement.LowerBound, this.m_HandleElement.UpperBound))
            {
                PointF[] tfArray = null;
                try
                {
                    tfArray = this.m_Curve1.CalculateIntercepts(this.m_Curve2, this.m_Curve1.GetXAxisVoltage());
                }
                catch
                {
                }
                if ((tfArray == null) || (tfArray.Length == 0))
                {
                    float yValue = this.m_HandleElement.UpperBound;
                    float y1 = -1f;
                    float y2 = -1f;
                    float distance = -1f;
                    this.GetDistanceData(yValue, out y1, out y2, out distance);
                    this.m_Distance = Math.Abs(distance);
                    this.m_ptMeasureMin = new PointF(yValue, y1);
                    this.m_ptMeasureMax = new PointF(yValue, y2);
                }
                else
                {
                    PointF empty = new PointF(float.MaxValue, float.MaxValue);
                    int index = -1;
                    // Walks intercepts from last to first and keeps the one with the lowest Y, or
                    // any intercept whose X equals the current pick's. Because the initial Y is
                    // float.MaxValue, the first intercept examined is always taken.
                    for (int i = tfArray.Length - 1; i >= 0; i--)
                    {
                        if ((empty.Y > tfArray[i].Y) || CMathLib.FloatEqual(empty.X, tfArray[i].X))
                        {
                            empty = tfArray[i];
                            index = i;
                        }
                    }
                    if (index >= 0)
                    {
                        // In this branch m_Distance is left at float.MaxValue here; the trailing
                        // SetXValueClamped reaches UpdateXValue, which recomputes the distance and
                        // Y values at the chosen X.
                        this.m_ptMeasureMin = this.m_ptMeasureMax = empty;
                    }
                }
            }
            // The endpoint offsets take the Y pair so the drawn line spans from the lower to the
            // upper Y.
            this.EndpointOffset.Y = this.m_ptMeasureMin.Y;
            this.StartpointOffset.Y = this.m_ptMeasureMax.Y;
            this.SetXValueClamped(this.m_ptMeasureMin.X);
        }

        /// <summary>
        /// While selected, a click on the handle element also counts as a hit on this measurement.
        /// </summary>
        public override IGraphElement HitTest(Point pt)
        {
            IGraphElement hit = base.HitTest(pt);
            if (((hit == null) && base.Selected) && ((this.m_HandleElement != null) && (this.m_HandleElement.HitTest(pt) != null)))
            {
                hit = this;
            }
            return hit;
        }

        public override string ID
        {
            get
            {
                return base.ID;
            }
            set
            {
                base.ID = value;
            }
        }

        /// <summary>
        /// Starts a drag. One clone of this element becomes the only entry in SelectionSizes and
        /// carries the drag, and its handle becomes m_MovingHandleElement so OnPaint draws it. The
        /// label follows the clone's property changes. ContinuousSelection is always true, so the
        /// equality check in the loop never changes m_nCurrentSize, which stays 0. Moving is set
        /// last, once SelectionSizes and the delegates are in place.
        /// </summary>
        internal void PrepareSizeSelection(CGraphElement Element, GraphElementValueGetter Getter, GraphElementValueSetter Setter, GraphElementClickHandler SizeGetter)
        {
            this.CurrentValueGetter = Getter;
            this.CurrentValueSetter = Setter;
            this.MovingElement = Element;
            int num = 1;
            CTimeMeasurement[] measurementArray = new CTimeMeasurement[num];
            for (int i = 0; i < num; i++)
            {
                CTimeMeasurement measurement = (CTimeMeasurement)this.Clone();
                measurement.nCurrentSize = i;
                this.m_MovingHandleElement = measurement.m_HandleElement;
                if (this.m_Label != null)
                {
                    measurement.m_PropertyValueChanged += this.m_Label.OnPropertyValueChanged;
                }
                measurement.SetUserPositioned(true);
                measurementArray[i] = measurement;
            }
            base.SelectionSizes = measurementArray;
            this.nCurrentSize = this.nTrySize = this.m_nCurrentSize = num - 1;
            for (int j = 0; j < num; j++)
            {
                CGraphElement element2 = measurementArray[0];
                // Seeds the clone with this element's current value through the chosen
                // getter/setter pair.
                Setter(element2, this.CurrentValueGetter(this));
                element2.m_ptFastHitTest = SizeGetter(element2, Point.Empty);
                element2.SelectionSizes = measurementArray;
                if (!this.ContinuousSelection && CMathLib.Equal(this.CurrentValueGetter(element2), this.CurrentValueGetter(this)))
                {
                    this.m_nCurrentSize = j;
                }
            }
            base.Moving = true;
            this.nCurrentSize = this.nTrySize = this.m_nCurrentSize;
        }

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

        /// <summary>
        /// Clearing Moving drops the drag state, so SizeSelected must read the getter, setter and
        /// moving element before setting Moving to false.
        /// </summary>
        public override bool Moving
        {
            set
            {
                base.Moving = value;
                if (!value)
                {
                    this.CurrentValueGetter = null;
                    this.CurrentValueSetter = null;
                    this.MovingElement = null;
                    this.m_MovingHandleElement = null;
                }
            }
        }

        /// <summary>
        /// Moves the measurement to a given X. The value is turned into a form X plus
        /// StdOffset.Width, with Y 0. When no drag is running, the element handle (size handle
        /// index 1) starts one first, so the same OnMoving path serves both cases.
        /// </summary>
        public void MoveToCurrent(float Current)
        {
            float xValue = ((Axis)this.XAxis).ToFormPoint(Current, this.PhaseBaseVoltage) + base.StdOffset.Width;
            PointF loc = new PointF(xValue, 0f);
            if (base.Moving)
            {
                this.OnMoving(loc);
            }
            else
            {
                SizeHandleControl handles = this.m_SizeHandles[1];
                if (handles != null)
                {
                    handles.StartMove(loc);
                    if (!base.Moving)
                    {
                        this.Moving = true;
                    }
                    this.OnMoving(loc);
                }
            }
        }

        /// <summary>
        /// Shows the editor modally and disposes it once the dialog closes.
        /// </summary>
        public override void OnEditProperties()
        {
            TimeDiffEditorForm dlg = null;
            dlg = new TimeDiffEditorForm(this);
            dlg.ShowDialog();
            dlg.Dispose();
        }

        /// <summary>
        /// Does nothing without an owner. The normalized flag is refreshed before recalculation,
        /// because OnCurveDataChanged's Available check and the later formatting read it.
        /// </summary>
        public override void OnLayoutChanged()
        {
            if (this.Owner != null)
            {
                this.m_Normalized = this.Owner.j();
                ElementBlocker blocker = this.Blocker;
                if (null != blocker)
                {
                    blocker.SetBlocked(true);
                }
                else
                {
                    this.OnCurveDataChanged();
                }
            }
        }

        /// <summary>
        /// During a size selection the move goes to the current clone. The area from
        /// Graph.Q().Bounds, captured before the move, is invalidated afterwards. Otherwise the
        /// label, the handle element or the base handles the move, in that order. The returned
        /// value is nCurrentSize as read on entry, except when the label is moving.
        /// </summary>
        public override int OnMoving(PointF pt)
        {
            int nCurrentSize = this.nCurrentSize;
            if (this.m_SelectingSize)
            {
                if (base.SelectionSizes != null)
                {
                    Rectangle rect = base.Graph.Q().Bounds;
                    base.SelectionSizes[this.m_nCurrentSize].OnMoving(pt);
                    base.Graph.Invalidate(rect);
                }
            }
            else
            {
                if (base.LabelMoving)
                {
                    return this.OnLabelMoving(pt);
                }
                if (this.MovingElement is TimeDifferenceHandle)
                {
                    this.m_HandleElement.OnMoving(pt);
                }
                else
                {
                    base.OnMoving(pt);
                }
            }
            return nCurrentSize;
        }

        public override void OnPaint(Size ptOffset, Graphics g)
        {
            if (this.Enabled)
            {
                // While XLocation still holds UnknownValue, assigning CurrentValue to itself
                // stores the default that the getter computes, so later reads return a fixed
                // value.
                if (CGraphElement.UnknownValue.CompareTo(this.Properties.m_ExtraProps[XLocationKey]) == 0)
                {
                    this.CurrentValue = this.CurrentValue;
                }
                base.OnPaint(ptOffset, g);
                if (this.m_MovingHandleElement != null)
                {
                    this.m_MovingHandleElement.OnPaint(ptOffset, g);
                }
            }
        }

        /// <summary>
        /// Getter/setter pair for CurrentValue, registered as delegates by
        /// RegisterCurrentValueHandles; both cast the element to CTimeMeasurement.
        /// </summary>
        protected static object GetCurrentValue(CGraphElement e)
        {
            return ((CTimeMeasurement)e).CurrentValue;
        }

        protected static void SetCurrentValue(CGraphElement e, object Value)
        {
            ((CTimeMeasurement)e).CurrentValue = (float)Value;
        }

        internal Point GetHandlePoint(CGraphElement e, Point loc)
        {
            // The loc argument is unused; the location comes from the element's primary handle
            // through the CurveHandleProvider cast.
            return ((CurveHandleProvider)(CTimeMeasurement)e).GetPrimaryHandle().GetLocation();
        }

        /// <summary>
        /// Getter/setter pair for the X value, registered by RegisterXValueHandles; setting goes
        /// through SetXValueClamped, so dragged values stay inside the shared range.
        /// </summary>
        protected static object GetXValue(CGraphElement e)
        {
            return ((CTimeMeasurement)e).GetScaledXValue();
        }

        protected static void SetXValue(CGraphElement e, object Value)
        {
            ((CTimeMeasurement)e).SetXValueClamped((float)Value);
        }

        internal Point GetHandleLocation(CGraphElement e, Point loc)
        {
            return ((CTimeMeasurement)e).m_HandleElement.CurrentPoint();
        }

        internal override bool IncludeVoltageForAutoScale()
        {
            return false;
        }

        [Editable]
        public string PercentDifference
        {
            get
            {
                // Valid only for a positive lower Y. For example, a distance of 0.3 with a lower Y
                // of 0.2 gives 150.
                if (0f < this.m_ptMeasureMin.Y)
                {
                    return ValueFormatter.FormatValue((this.m_Distance / this.m_ptMeasureMin.Y) * 100f, 3).ToString();
                }
                return ResourceText.GetText("LordelinGr_Invalid");
            }
        }

        [Editable]
        public string Ratio
        {
            get
            {
                // Upper Y over lower Y; for example, 0.5 / 0.2 gives 2.5. A lower Y that is not
                // positive gives the invalid text.
                if (0f < this.m_ptMeasureMin.Y)
                {
                    return ValueFormatter.FormatValue(this.m_ptMeasureMax.Y / this.m_ptMeasureMin.Y, 3).ToString();
                }
                return ResourceText.GetText("LordelinGr_Invalid");
            }
        }

        /// <summary>
        /// Always 1; assignments are ignored.
        /// </summary>
        public override float ShiftFactor
        {
            get
            {
                return 1f;
            }
            set
            {
            }
        }

        /// <summary>
        /// Ends a drag. With a getter/setter pair, only that value is copied from the chosen clone
        /// and the moving element is deselected. Otherwise the whole clone is copied back. A drag
        /// on the handle element also marks the measurement user-positioned, so UpdateDifference
        /// keeps the dragged X. Moving=false runs after the delegates have been used, because it
        /// clears them.
        /// </summary>
        internal override int SizeSelected
        {
            set
            {
                this.m_nCurrentSize = value;
                if ((this.MovingElement != null) && (this.MovingElement is TimeDifferenceHandle))
                {
                    this.SetUserPositioned(true);
                }
                if ((this.m_SelectionSizes != null) && (this.m_nCurrentSize < this.m_SelectionSizes.Length))
                {
                    if ((this.CurrentValueGetter != null) && (this.CurrentValueSetter != null))
                    {
                        CGraphElement element = this.SelectionSizes[this.m_nCurrentSize];
                        this.CurrentValueSetter(this, this.CurrentValueGetter(element));
                        this.MovingElement.Selected = false;
                    }
                    else
                    {
                        this.Copy(this.m_SelectionSizes[this.m_nCurrentSize]);
                    }
                    base.OnDataChanged();
                }
                this.Moving = false;
                this.Selected = true;
            }
        }

        internal void RegisterCurrentValueHandles()
        {
            // Wires the CurrentValue accessors and the primary-handle location into a drag of this
            // element.
            this.PrepareSizeSelection(this, new GraphElementValueGetter(GetCurrentValue), new GraphElementValueSetter(SetCurrentValue), new GraphElementClickHandler(this.GetHandlePoint));
        }

        internal void RegisterXValueHandles()
        {
            // Wires the X-value accessors and the handle element's current point into a drag of
            // the handle element.
            this.PrepareSizeSelection(this.m_HandleElement, new GraphElementValueGetter(CTimeMeasurement.GetXValue), new GraphElementValueSetter(SetXValue), new GraphElementClickHandler(this.GetHandleLocation));
        }

        [Editable]
        public string TimeDifference
        {
            get
            {
                return ValueFormatter.FormatTime(this.m_Distance);
            }
        }

        /// <summary>
        /// In normalized mode the shown X is the stored X passed through ScaleToPixels at this
        /// element's voltage; otherwise it is the scaled X. The delta sign is passed as the first
        /// format argument.
        /// </summary>
        internal string FormatMeasurementText()
        {
            if (this.m_Normalized)
            {
                float num = this.XAxis.ScaleToPixels(this.GetScaledXValue(), this.GetVoltage());
                return string.Format(ResourceText.GetText("sec_pu"), new object[] { "∆", ValueFormatter.FormatTime(this.m_Distance), ValueFormatter.FormatValue(num) });
            }
            return string.Format(ResourceText.GetText("sec_Amp"), new object[] { "∆", ValueFormatter.FormatTime(this.m_Distance), ValueFormatter.FormatValue(this.GetScaledXValue()) });
        }

        public override string ToolTipText
        {
            get
            {
                string str = this.FormatMeasurementText();
                // With extended tooltips on, the element name goes on a line above the measurement
                // text.
                if ((this.Owner != null) && this.Owner.CurrentGraphProperties().m_ShowExtendedTooltip)
                {
                    return string.Format("{0} \n {1}", this.Name, str);
                }
                return str;
            }
        }

        /// <summary>
        /// Restyles properties older than 5.5 unless the user set a colour, applying Maroon plus
        /// the Dash and 0.7f values that CreateDefaultProperties also uses. Modified is only ever
        /// set to true here, never cleared.
        /// </summary>
        internal static void UpgradeLegacyStyle(CGraphElementProperties ExtraProperty, ref bool Modified)
        {
            if ((ExtraProperty != null) && ((5.5f > ExtraProperty.m_Version) && !ExtraProperty.CustomizedColor))
            {
                ExtraProperty.AssignLineColor(Color.Maroon);
                ExtraProperty.a(LORDELINLineStyleEnum.Dash);
                ExtraProperty.b(0.7f);
                Modified = true;
            }
        }

        /// <summary>
        /// Returns false only when UpdateXValue finds no data at the user-set X. Being blocked or
        /// missing or disabled curves all return true. An unpositioned measurement is recomputed by
        /// CalculateMinimumDistance.
        /// </summary>
        protected bool UpdateDifference()
        {
            bool flag = true;
            ElementBlocker blocker = this.Blocker;
            if (null == blocker)
            {
                if (((this.m_Curve1 != null) && (this.m_Curve2 != null)) && (this.m_Curve1.Enabled && this.m_Curve2.Enabled))
                {
                    this.UpdateLimits();
                    if (this.IsUserPositioned())
                    {
                        flag = this.UpdateXValue(this.GetScaledXValue());
                    }
                    else
                    {
                        this.CalculateMinimumDistance();
                    }
                }
                return flag;
            }
            blocker.SetBlocked(true);
            return flag;
        }

        /// <summary>
        /// Sets the handle bounds to the X range both curves cover, expressed in this element's
        /// base: the larger of the minimums and the smaller of the maximums. For example, curve 1
        /// with [50,4000] at base 13.8 and curve 2 with [100,3000] at base 6.9, with this element
        /// at 13.8, give [50,1500].
        /// </summary>
        protected void UpdateLimits()
        {
            ElementBlocker blocker = this.Blocker;
            if (null == blocker)
            {
                if (((this.m_Curve1 != null) && (this.m_Curve2 != null)) && (this.m_Curve1.Enabled && this.m_Curve2.Enabled))
                {
                    this.m_HandleElement.LowerBound = Math.Max((this.m_Curve1.MinimumMeasurementXValue * this.m_Curve1.PhaseBaseVoltage) / this.PhaseBaseVoltage, (this.m_Curve2.MinimumMeasurementXValue * this.m_Curve2.PhaseBaseVoltage) / this.PhaseBaseVoltage);
                    this.m_HandleElement.UpperBound = Math.Min((this.m_Curve1.MaximumMeasurementXValue * this.m_Curve1.PhaseBaseVoltage) / this.PhaseBaseVoltage, (this.m_Curve2.MaximumMeasurementXValue * this.m_Curve2.PhaseBaseVoltage) / this.PhaseBaseVoltage);
                }
            }
            else
            {
                blocker.SetBlocked(true);
            }
        }

        internal override void UpdatePath(Size ptOffset, bool bDescend)
        {
            base.UpdatePath(ptOffset, bDescend);
            // The label is repositioned only once the path has at least two points.
            if ((this.m_Label != null) && (this.m_Path.PointCount > 1))
            {
                this.m_Label.RefreshLocation();
                // ReferenceEquals compares the DBID objects, not their values. Only when both
                // curves hold the same explicit DBID object does the label's visibility follow
                // whether a distance was found.
                if (((this.GetCurve1() != null) && (this.GetCurve2() != null)) && (this.GetCurve1().DBID.IsExplicit() && object.ReferenceEquals(this.GetCurve1().DBID, this.GetCurve2().DBID)))
                {
                    if (this.m_Distance == float.MaxValue)
                    {
                        this.m_Label.Enabled = false;
                    }
                    else
                    {
                        this.m_Label.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns 0 or 1 for the first curve whose CrosshairIntercept returns the point unchanged
        /// after its X is moved to that curve's base; curve 1 is checked first, so a point on both
        /// curves gives 0. An empty point or no match returns -1.
        /// </summary>
        internal int GetCrosshairCurveIndex(PointF MinMaxPoint)
        {
            if (!MinMaxPoint.IsEmpty)
            {
                if (this.m_Curve1 != null)
                {
                    PointF pt = MinMaxPoint;
                    pt.X *= this.PhaseBaseVoltage / this.m_Curve1.PhaseBaseVoltage;
                    if (this.m_Curve1.CrosshairIntercept(pt) == pt)
                    {
                        return 0;
                    }
                }
                if (this.m_Curve2 != null)
                {
                    PointF tf2 = MinMaxPoint;
                    tf2.X *= this.PhaseBaseVoltage / this.m_Curve2.PhaseBaseVoltage;
                    if (this.m_Curve2.CrosshairIntercept(tf2) == tf2)
                    {
                        return 1;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Stores each measured point under its curve's key for ElementFromExtraProps to read back.
        /// The min point is written second, so when both points lie on the same curve the min point
        /// is kept.
        /// </summary>
        internal void StoreHandlePoints()
        {
            int index = this.GetCrosshairCurveIndex(this.m_ptMeasureMax);
            int minIndex = this.GetCrosshairCurveIndex(this.m_ptMeasureMin);
            if (0 <= index)
            {
                this.Properties.m_ExtraProps[PointKeys[index]] = this.m_ptMeasureMax;
            }
            if (0 <= minIndex)
            {
                this.Properties.m_ExtraProps[PointKeys[minIndex]] = this.m_ptMeasureMin;
            }
        }

        /// <summary>
        /// Places the handle from the upper to the lower measured point, then saves those points
        /// into the properties.
        /// </summary>
        internal override void UpdateSizeHandleLocations(Size ptOffset)
        {
            ElementBlocker blocker = this.Blocker;
            if (null == blocker)
            {
                base.UpdateSizeHandleLocations(ptOffset);
                this.m_HandleElement.SetEndpoints(this.m_ptMeasureMax, this.m_ptMeasureMin);
                this.m_HandleElement.CalculateDataPoints(ptOffset, true);
                this.StoreHandlePoints();
            }
            else
            {
                blocker.SetBlocked(true);
            }
        }

        /// <summary>
        /// Sets X and recomputes the distance there. With an empty range, the distance lookup is
        /// skipped: distance stays 0, both Y values become 1, and the call succeeds. When
        /// GetDistanceData fails, nothing is changed and false is returned. The Y values are
        /// replaced only when both are valid log values, so otherwise the previous Y values remain.
        /// </summary>
        protected bool UpdateXValue(float NewX)
        {
            bool found = true;
            float y1 = float.NaN;
            float y2 = float.NaN;
            float distance = 0f;
            if (CMathLib.FloatLE(this.m_HandleElement.LowerBound, this.m_HandleElement.UpperBound))
            {
                found = this.GetDistanceData(NewX, out y1, out y2, out distance);
            }
            else
            {
                y2 = y1 = 1f;
            }
            if (found)
            {
                this.m_Distance = Math.Abs(distance);
                this.Properties.m_ExtraProps[XValueKey] = NewX;
                this.m_ptMeasureMin.X = NewX;
                this.m_ptMeasureMax.X = NewX;
                if (CMathLib.ValidLogFloat(y1) && CMathLib.ValidLogFloat(y2))
                {
                    this.m_ptMeasureMax.Y = this.StartpointOffset.Y = y2;
                    this.m_ptMeasureMin.Y = this.EndpointOffset.Y = y1;
                }
                // Change events go out for all four editable values, in the same call as the
                // update.
                this.RaisePropertyValueChangedEvent("TimeDifference", this.TimeDifference);
                this.RaisePropertyValueChangedEvent("Ratio", this.Ratio);
                this.RaisePropertyValueChangedEvent("PercentDifference", this.PercentDifference);
                this.RaisePropertyValueChangedEvent("Amps", this.Amps);
            }
            return found;
        }

        /// <summary>
        /// Unavailable when the owner's Owner.j() value differs from the normalized flag saved with
        /// the measurement, with an absent flag treated as false; base.Available must also hold.
        /// </summary>
        public override bool Available
        {
            get
            {
                bool flag = true;
                if (flag && (this.Owner != null))
                {
                    bool normalized = false;
                    if (this.Properties.m_ExtraProps.ContainsKey(NormalizedKey))
                    {
                        normalized = (bool)this.Properties.m_ExtraProps[NormalizedKey];
                    }
                    flag = this.Owner.j() == normalized;
                }
                return (flag && base.Available);
            }
            set
            {
                base.Available = value;
            }
        }

        /// <summary>
        /// Searches below and above the current X and picks the side with the smaller remaining
        /// gap. When the gaps are equal, the nearer X wins. For example, at 1000 with downward 800
        /// and upward 1300 both at gap 0.1, |300| &gt; |200| picks 800, while an exact tie in
        /// distance goes to the upward result. With only one valid side, that side is returned;
        /// with none, UnknownValue.
        /// </summary>
        public float FindClosestMinimumToCurrentValue()
        {
            float downwardGap = float.MaxValue;
            float upwardGap = float.MaxValue;
            float downwardX = this.FindCrossingX(this.GetScaledXValue(), false, out downwardGap);
            float upwardX = this.FindCrossingX(this.GetScaledXValue(), true, out upwardGap);
            if (CMathLib.ValidLogFloat(downwardX) && CMathLib.ValidLogFloat(upwardX))
            {
                if (CMathLib.FloatEqual(downwardGap, upwardGap))
                {
                    if (Math.Abs((float)(upwardX - this.GetScaledXValue())) > Math.Abs((float)(downwardX - this.GetScaledXValue())))
                    {
                        return downwardX;
                    }
                    return upwardX;
                }
                if (downwardGap < upwardGap)
                {
                    return downwardX;
                }
                return upwardX;
            }
            if (CMathLib.ValidLogFloat(upwardX))
            {
                return upwardX;
            }
            if (CMathLib.ValidLogFloat(downwardX))
            {
                return downwardX;
            }
            return CGraphElement.UnknownValue;
        }

        /// <summary>
        /// Searches one side of clickedPoint for the X where the curves meet or come closest,
        /// reporting the remaining gap in diffValue. The range is the handle bounds cut to the
        /// axis' pixel limits, then cut at clickedPoint in the chosen direction. When the distance
        /// sign changes between samples, an exact intercept found through CalculateIntercepts
        /// returns at once with a gap of 0. Otherwise the best sample is refined by bisection.
        /// </summary>
        internal float FindCrossingX(float clickedPoint, bool travelUpward, out float diffValue)
        {
            ArrayList list = new ArrayList();
            float smallestGap = float.MaxValue;
            int bestIndex = 0;
            diffValue = float.MaxValue;
            float lowerBound = Math.Max(this.m_HandleElement.LowerBound, this.XAxis.GetMinPixel());
            float upperBound = Math.Min(this.m_HandleElement.UpperBound, this.XAxis.GetMaxPixel());
            if (travelUpward)
            {
                lowerBound = clickedPoint;
            }
            else
            {
                upperBound = clickedPoint;
            }
            int sampleNumber = 1;
            bool endSampled = false;
            float previousDistance = 0f;
            // The range is sampled in fixed steps of 100 X units. After stepping past upperBound,
            // one extra sample is forced at upperBound, which endSampled guards, so the end of the
            // range is always tested.
            while (lowerBound <= upperBound)
            {
                float y1;
                float y2;
                float distance;
                this.GetDistanceData(lowerBound, out y1, out y2, out distance);
                list.Add(new BisectionHelper(lowerBound, y1, y2));
                if (Math.Abs(distance) < smallestGap)
                {
                    smallestGap = Math.Abs(distance);
                    bestIndex = list.Count - 1;
                }
                if (sampleNumber != 1)
                {
                    if (Math.Sign(previousDistance) != Math.Sign(distance))
                    {
                        PointF[] tfArray = this.GetCurve1().CalculateIntercepts(this.GetCurve2(), this.XAxis.GetBaseValue());
                        if (tfArray != null)
                        {
                            float nearestClickGap = float.MaxValue;
                            float nearestCrossingX = CGraphElement.UnknownValue;
                            foreach (PointF tf in tfArray)
                            {
                                this.GetDistanceData(tf.X, out y1, out y2, out distance);
                                // Among intercepts where the distance is effectively zero (below
                                // 1E-05), the one nearest the clicked point is kept; only a
                                // positive X is accepted.
                                if ((Math.Abs(distance) < 1E-05f) && (nearestClickGap > Math.Abs((float)(clickedPoint - tf.X))))
                                {
                                    nearestCrossingX = tf.X;
                                    nearestClickGap = Math.Abs((float)(clickedPoint - tf.X));
                                }
                            }
                            if (nearestCrossingX > 0f)
                            {
                                diffValue = 0f;
                                return nearestCrossingX;
                            }
                        }
                    }
                }
                previousDistance = distance;
                lowerBound += 100f;
                sampleNumber++;
                // For example, with bounds 150 to 420, samples fall at 150, 250 and 350; 450
                // overshoots, so 420 is sampled; the next step reaches 520 with endSampled set,
                // and the loop ends.
                if ((lowerBound > upperBound) && !endSampled)
                {
                    lowerBound = upperBound;
                    endSampled = true;
                }
            }
            if (list.Count > 0)
            {
                BisectionHelper data;
                BisectionHelper data2;
                // Brackets the best sample with its neighbours, or with the one neighbour it has
                // at either end of the list, before bisecting.
                if (bestIndex == (list.Count - 1))
                {
                    data = list[bestIndex - 1] as BisectionHelper;
                    data2 = list[bestIndex] as BisectionHelper;
                }
                else if (bestIndex == 0)
                {
                    data = list[bestIndex] as BisectionHelper;
                    data2 = list[bestIndex + 1] as BisectionHelper;
                }
                else
                {
                    data = list[bestIndex - 1] as BisectionHelper;
                    data2 = list[bestIndex + 1] as BisectionHelper;
                }
                if ((data != null) && (data2 != null))
                {
                    BisectionHelper data3 = null;
                    for (int i = 0; !CMathLib.FloatEqual(data.Difference, data2.Difference, 4) && (i < BisectionHelper.Sentinel); i++)
                    {
                        // The geometric mean bisects in log space; for example, 100 and 400 give
                        // 200. The loop stops when both ends' Difference agree to 4 digits or
                        // after BisectionHelper.Sentinel steps.
                        float midX = (float)Math.Sqrt((double)(data.Start * data2.Start));
                        float midY1;
                        float midY2;
                        float midDistance;
                        this.GetDistanceData(midX, out midY1, out midY2, out midDistance);
                        data3 = new BisectionHelper(midX, midY1, midY2);
                        // Keeps the end whose absolute Difference is smaller and replaces the
                        // other end with the midpoint.
                        if (Math.Abs(data.Difference) < Math.Abs(midDistance))
                        {
                            data2 = data3;
                        }
                        else
                        {
                            data = data3;
                        }
                    }
                    diffValue = Math.Abs(data.Difference);
                    return data.Start;
                }
            }
            return CGraphElement.UnknownValue;
        }

        /// <summary>
        /// Finds an X where the absolute distance equals clickedPoint, which is treated as a
        /// distance, not an X. The samples are both bounds plus every graphics X from either curve
        /// in between, with duplicates dropped by the HashSet. A sample is marked when the absolute
        /// distance crosses or equals the target, or when the change in distance flips sign. Each
        /// mark is refined by bisection, and the accepted X nearest the current scaled X is
        /// returned, or UnknownValue.
        /// </summary>
        internal float FindIntersectionX(float clickedPoint)
        {
            ArrayList samples = new ArrayList();
            float num = float.MaxValue;
            float num3 = this.m_HandleElement.LowerBound;
            float num4 = this.m_HandleElement.UpperBound;
            ArrayList list2 = new ArrayList();
            float num5 = float.MaxValue;
            HashSet<float> toAdd = new HashSet<float>();
            toAdd.Add(num3);
            this.m_Curve1.GetGraphicsXValuesInRange(num3, num4, toAdd);
            this.m_Curve2.GetGraphicsXValuesInRange(num3, num4, toAdd);
            toAdd.Add(num4);
            foreach (float num8 in toAdd)
            {
                num3 = num8;
                float num6;
                float num7;
                float num9;
                this.GetDistanceData(num3, out num6, out num7, out num9);
                samples.Add(new BisectionHelper(num3, num6, num7));
                float f = Math.Abs(num9);
                bool flag = false;
                if (float.MaxValue != num)
                {
                    // The sign of (target − |distance|) differing from the previous sample's means
                    // the target value lies between the two samples.
                    if ((Math.Sign((float)(clickedPoint - f)) != Math.Sign((float)(clickedPoint - num))) || CMathLib.FloatEqual(clickedPoint, f))
                    {
                        list2.Add(samples.Count - 1);
                        flag = true;
                    }
                }
                if ((float.MaxValue != num) && !flag)
                {
                    float num11 = f - num;
                    // A sign flip in the step-to-step change marks a local turn in the distance,
                    // where the target may be touched without being crossed.
                    if ((float.MaxValue != num5) && (Math.Sign(num5) != Math.Sign(num11)))
                    {
                        list2.Add(samples.Count - 1);
                    }
                    num5 = num11;
                }
                num = f;
            }
            ArrayList list3 = new ArrayList();
            if ((samples.Count > 1) && (list2.Count > 0))
            {
                foreach (int num13 in list2)
                {
                    BisectionHelper data;
                    BisectionHelper data2;
                    if (num13 == 0)
                    {
                        data = samples[num13] as BisectionHelper;
                        data2 = samples[num13 + 1] as BisectionHelper;
                    }
                    else
                    {
                        data = samples[num13 - 1] as BisectionHelper;
                        data2 = samples[num13] as BisectionHelper;
                    }
                    // Ordered so data holds the end nearer zero distance before bisecting.
                    if (Math.Abs(data.Difference) > Math.Abs(data2.Difference))
                    {
                        BisectionHelper data3 = data;
                        data = data2;
                        data2 = data3;
                    }
                    if ((data != null) && (data2 != null))
                    {
                        BisectionHelper data4 = null;
                        for (int i = 0; !CMathLib.FloatEqual(data.Difference, data2.Difference, 4) && (i < BisectionHelper.Sentinel); i++)
                        {
                            float num15 = (float)Math.Sqrt((double)(data.Start * data2.Start));
                            float num16;
                            float num17;
                            float num18;
                            this.GetDistanceData(num15, out num16, out num17, out num18);
                            data4 = new BisectionHelper(num15, num16, num17);
                            float num19 = Math.Abs(data4.Difference);
                            // Above the target the midpoint replaces data2, otherwise data. A
                            // result is kept only if it matches the target to 4 digits.
                            if (clickedPoint < num19)
                            {
                                data2 = data4;
                            }
                            else
                            {
                                data = data4;
                            }
                        }
                        if (CMathLib.FloatEqual(clickedPoint, Math.Abs(data.Difference), 4))
                        {
                            list3.Add(data.Start);
                        }
                    }
                }
            }
            if (list3.Count > 0)
            {
                float num20 = float.MaxValue;
                float num21 = float.MinValue;
                foreach (float num22 in list3)
                {
                    float num23 = Math.Abs((float)(this.GetScaledXValue() - num22));
                    if (num23 < num20)
                    {
                        num21 = num22;
                        num20 = num23;
                    }
                }
                if (num20 != float.MaxValue)
                {
                    return num21;
                }
            }
            return CGraphElement.UnknownValue;
        }

        /// <summary>
        /// Any stored value that is not above zero falls back to BaseVoltage.
        /// </summary>
        internal float GetVoltage()
        {
            float num = (float)this.Properties.m_ExtraProps[VoltageKey];
            if (0f < num)
            {
                return num;
            }
            return this.BaseVoltage;
        }

        /// <summary>
        /// Writes both the stored voltage and BaseVoltage, then recomputes the handle bounds after
        /// the change.
        /// </summary>
        internal void SetVoltage(float Voltage)
        {
            this.Properties.m_ExtraProps[VoltageKey] = Voltage;
            this.BaseVoltage = Voltage;
            this.UpdateLimits();
        }

        /// <summary>
        /// Rescales the stored X from the stored voltage to the owner's C().g() value; for example,
        /// X 1000 stored at 6.9 with C().g() 13.8 returns 500.
        /// </summary>
        internal float GetScaledXValue()
        {
            float num = (float)this.Properties.m_ExtraProps[XValueKey];
            if (this.m_Owner != null)
            {
                num *= this.GetVoltage() / this.m_Owner.C().g();
            }
            return num;
        }

        /// <summary>
        /// Needs m_Owner set. The voltage is set to C().g() first, so the stored X and the scaled X
        /// agree afterwards. Clamping applies only when the range is non-empty; for example, with
        /// [50,1500], 20 becomes 50, 2000 becomes 1500 and 800 is kept.
        /// </summary>
        internal void SetXValueClamped(float XValue)
        {
            float newX = XValue;
            this.SetVoltage(this.m_Owner.C().g());
            if (CMathLib.FloatLE(this.m_HandleElement.LowerBound, this.m_HandleElement.UpperBound))
            {
                if (newX < this.m_HandleElement.LowerBound)
                {
                    newX = this.m_HandleElement.LowerBound;
                }
                else if (newX > this.m_HandleElement.UpperBound)
                {
                    newX = this.m_HandleElement.UpperBound;
                }
            }
            this.UpdateXValue(newX);
        }

        /// <summary>
        /// The cast relies on the constructor having seeded this key with false.
        /// </summary>
        internal bool IsUserPositioned()
        {
            return (bool)this.Properties.m_ExtraProps[UserPositionedKey];
        }

        internal void SetUserPositioned(bool UserPositioned)
        {
            this.Properties.m_ExtraProps[UserPositionedKey] = UserPositioned;
        }

        /// <summary>
        /// Uses the handle's bound when it is a valid log value, otherwise this element's
        /// LowerBound.
        /// </summary>
        internal float ResolveLowerBound()
        {
            if (CMathLib.ValidLogFloat(this.m_HandleElement.LowerBound))
            {
                return this.m_HandleElement.LowerBound;
            }
            return this.LowerBound;
        }

        /// <summary>
        /// While no drag bound is set (DragLowerBound equals UnknownValue), the base lower X limit
        /// is used.
        /// </summary>
        internal override float LowerBound
        {
            get
            {
                if (CMathLib.FloatEqual(this.DragLowerBound, CGraphElement.UnknownValue))
                {
                    return this.BaseLowerLimitX();
                }
                return base.LowerBound;
            }
        }

        /// <summary>
        /// The getter always returns BaseLowerLimitX, so a value assigned through the setter is not
        /// read back through this getter.
        /// </summary>
        internal override float LowerLimitX
        {
            get
            {
                return this.BaseLowerLimitX();
            }
            set
            {
                base.LowerLimitX = value;
            }
        }

        /// <summary>
        /// A stored value that is not above zero yields a default: 20% of XAxisMaxValue, for
        /// example 2000 for a maximum of 10000, or 5000 without an axis. In normalized mode that
        /// default goes through ScaleFromPixels. The setter stores the value as given.
        /// </summary>
        internal override float CurrentValue
        {
            get
            {
                float num = (float)this.Properties.m_ExtraProps[XLocationKey];
                if (0f >= num)
                {
                    if (this.XAxis != null)
                    {
                        num = 0.2f * this.XAxisMaxValue;
                    }
                    else
                    {
                        num = 5000f;
                    }
                    if (this.m_Normalized)
                    {
                        num = this.XAxis.ScaleFromPixels(num, this.GetVoltage());
                    }
                }
                return num;
            }
            set
            {
                this.Properties.m_ExtraProps[XLocationKey] = value;
            }
        }

        internal float ResolveUpperBound()
        {
            if (CMathLib.ValidLogFloat(this.m_HandleElement.UpperBound))
            {
                return this.m_HandleElement.UpperBound;
            }
            return this.UpperBound;
        }

        /// <summary>
        /// While no drag bound is set (DragUpperBound equals UnknownValue), UpperLimitX is used.
        /// </summary>
        internal override float UpperBound
        {
            get
            {
                if (CMathLib.FloatEqual(this.DragUpperBound, CGraphElement.UnknownValue))
                {
                    return this.UpperLimitX;
                }
                return base.UpperBound;
            }
        }

        /// <summary>
        /// Returns an empty tab name for the mismatched-kV warning.
        /// </summary>
        public override string GetDefaultTabForMismatchedkVWarningMessage()
        {
            return string.Empty;
        }
        internal void GetLabelTexts(out string Current, out string VoltTimeDiff)
        {
            // During a drag the first selection clone supplies the texts, so the label shows the
            // value being dragged rather than the committed one.
            if ((m_SelectionSizes != null) && m_SelectionSizes.Length > 0)
            {
                var Elm = m_SelectionSizes[0] as CTimeMeasurement;
                Current = Elm.Amps;
                VoltTimeDiff = Elm.TimeDifference;
            }
            else
            {
                Current = Amps;
                VoltTimeDiff = TimeDifference;
            }
        }

        /// <summary>
        /// Moves only when the search returns a valid log value, so an UnknownValue result leaves
        /// the measurement in place.
        /// </summary>
        internal void MoveToClosestMinimum()
        {
            float closestMin = -1;
            closestMin = this.FindClosestMinimumToCurrentValue();
            if (CMathLib.ValidLogFloat(closestMin))
            {
                this.MoveToCurrent(closestMin);
            }
        }
    }
}
