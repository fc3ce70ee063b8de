/*
 * Base class for a chart axis component. It keeps an axis's value range, scale factor, tic
 * settings and pens, works out where major and minor tics fall, maps between axis values and pixel
 * coordinates, and paints the line, tic marks, tic labels and title. Subclasses supply the
 * geometry through the abstract members. Recalculate drives layout: it builds zones, then tic
 * spacing, reference range, log tic count and offsets, and finally SetMajorTicInfo fills the tic
 * collections that OnPaint reads. An axis can be primary to slave axes; many setters throw on a
 * slave and push values to slaves that keep their own Properties object, and many getters on a
 * slave defer to the primary.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using LorraTix;
using BrivoLor;

#pragma warning disable CS0219

namespace FenbeRex;

public abstract partial class Axis : GraphComponent
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Optional delegate that GetBaseValue consults when no positive base value is stored; it is
    /// checked before the owner's graph base.
    /// </summary>
    internal FloatProvider BaseValueGetter;

    /// <summary>
    /// Tic-aligned range inside the axis range. ComputeReferenceRange sets it to the min rounded up
    /// and the max rounded down, to tic multiples on linear scales and to powers of ten on log
    /// scales. The stepped tic loop in SetMajorTicInfo starts at ReferenceMin.
    /// </summary>
    protected float ReferenceMin = 1f;
    protected float ReferenceMax = 100f;

    /// <summary>
    /// Distances, in tic steps, from the reference range out to the axis ends, set by
    /// ComputeOffsets; GetTotalTicSteps adds them to the tic count. Example: min 3, ReferenceMin 10
    /// and spacing 10 give MinOffset 0.7.
    /// </summary>
    protected double MinOffset;
    protected double MaxOffset;
    /// <summary>
    /// Stays zero until ComputeTicSpacing runs; while it is zero, the tic rounding helpers return
    /// their input unchanged because the quotient is infinite or NaN.
    /// </summary>
    protected double TicSpacing;
        
    /// <summary>
    /// Rebuilt by InitializePens and the ForeColor setter; SetAxisPen and SetTicBrush also hand the
    /// primary's objects directly to slaves.
    /// </summary>
    protected Brush TicBrush;
    protected Pen AxisPen;
    protected Brush LabelBrush;

    /// <summary>
    /// Given to the base class as its settings; LinkSlave can replace it with the primary's own
    /// instance, so writes through it may then affect more than one axis.
    /// </summary>
    protected CAxisProperties Properties = new CAxisProperties();
    protected CGridProperties GridProperties;

    /// <summary>
    /// TicPositions and TicTexts are parallel lists in insertion order, and MajorTics holds the
    /// same tics keyed by value. SetMajorTicInfo clears and refills all five collections, and
    /// OnPaint draws from TicPositions, TicTexts and SecondaryTics.
    /// </summary>
    protected ArrayList TicPositions = new ArrayList();
    protected ArrayList TicTexts = new ArrayList();
    protected SortedList MajorTics = new SortedList();
    protected SortedList SecondaryTics = new SortedList();
    protected ArrayList MinorTicPositions = new ArrayList();

    /// <summary>
    /// Extents of labels already drawn in the current paint, so DrawLabel can skip overlapping
    /// ones; OnPaint clears it first, so it must be assigned before painting.
    /// </summary>
    protected SpanTracker LabelSpans;
    /// <summary>
    /// True on a slave whose scale factor or base value differs from its primary's; ScaleForPrimary
    /// converts the primary's values only when it is set.
    /// </summary>
    protected bool NeedsRescale;
    /// <summary>
    /// A slave has PrimaryAxis set and is listed in its primary's SlaveAxes. UsesPrimaryProperties
    /// marks a slave sharing the primary's Properties object, which the propagation loops then skip
    /// because it already sees the writes.
    /// </summary>
    protected Axis PrimaryAxis;
    protected bool UsesPrimaryProperties;
    protected ArrayList SlaveAxes;
    /// <summary>
    /// When the axis is hidden, OnPaint still draws the bare line while this is true.
    /// </summary>
    protected bool DrawInvisibleLine = true;

    /// <summary>
    /// When false, a min or max at or below zero switches log scale off, and the LogScale setter
    /// refuses to switch it on. When true, ComputeLogTicCount leaves the tic count alone.
    /// </summary>
    protected bool AllowNonPositive;
    /// <summary>
    /// Values for axis tics. If has value, this overrides the
    /// actual max and min and number of tics properties
    /// </summary>
    protected float[] TicValueArray;

    /// <summary>
    /// ZoneScaling chooses how BuildZones sizes zones. UsesZoneMapping makes the range getters
    /// report MappingMin and MappingMax and makes pixel scaling divide by MappingScale. Zones stays
    /// null unless at least two explicit tic values give a positive total zone weight.
    /// </summary>
    protected AxisZoneScalingEnum ZoneScaling;
    protected bool UsesZoneMapping;
    protected float MappingScale = 1f;
    protected float MappingMin = 0.005f;
    protected float MappingMax = 100f;
    /// <summary>
    /// When false, OnPaint draws the line and tic marks but no tic labels and no title.
    /// </summary>
    protected bool ShowLabels = true;
    protected AxisZone[] Zones;

    /// <summary>
    /// Keys of the shared even-tic table. The constructor maps each key to a float array, and
    /// SetMajorTicInfo looks one up by GridProperties.m_TicksPerDecade.
    /// </summary>
    internal static readonly object[] NiceMultipliers = new object[] { 1, 2, 3, 5, 10, 20, 50 };
    /// <summary>
    /// Filled once, on the first construction of any axis, and shared by all axes afterwards.
    /// </summary>
    private static Hashtable m_EvenTicTable = null;
    /// <summary>
    /// Message for the ApplicationException thrown when a primary-only setter is called on a slave.
    /// </summary>
    protected static readonly string SlaveAxisError = ResourceText.GetText("Cannot_directly_modify_a_slave_axis_Please_modify_the_primary_axis");
        
    internal abstract object Clone();

    public abstract float Length { get; }

    public abstract float Start { get; }

    public abstract PointF EndPoint();

    public abstract PointF StartPoint();

    public abstract PointF GetAxisPoint(PointF APoint, float Value);

    public abstract Size GridDrawingLength();

    /// <summary>
    /// Subclass conversions between axis values and form coordinates; ConvertToForm and
    /// ConvertToUser use them only when there are no zones.
    /// </summary>
    protected abstract float UserToFormCoord_(float Value);

    protected abstract float FormToUserCoord_(float Value);

    /// <summary>
    /// OnPaint passes the same tic point as both arguments and then draws a line between whatever
    /// points StretchTic leaves in them.
    /// </summary>
    protected abstract void StretchTic(ref PointF ptStartBase, ref PointF ptEndBase);

    /// <summary>
    /// OnPaint calls this only when labels are shown, to fill the offsets for ordinary, first and
    /// last tic labels and to move the title position.
    /// </summary>
    protected abstract void OffsetLabels(ref Size ptLabelOffset, ref Size ptFirstOffset,
                                         ref Size ptLastOffset, ref Point ptLabelPos);

    /// <summary>
    /// One segment between two consecutive explicit tic values. It holds the zone's value range and
    /// its laid-out pixel extent, which BuildZones fills in.
    /// </summary>
    protected struct AxisZone
    {
        public Axis ParentAxis;
        public float StartValue;
        public float EndValue;
        public float PixelStart;
        public float PixelEnd;
        public float PixelLength;
        /// <summary>
        /// Weight used when sharing out the axis length. It is the value span for Linear and
        /// NonLinear scaling and 1 for Even, so even zones get equal pixels. Example: values 10 to
        /// 100 weigh 90 when linear and 1 when even.
        /// </summary>
        public float GetLength()
        {
            float length = 1f;
            switch (ParentAxis.GetZoneScaling())
            {
                case AxisZoneScalingEnum.Linear:
                case AxisZoneScalingEnum.NonLinear:
                    length = EndValue - StartValue;
                    break;
                case AxisZoneScalingEnum.Even:
                    break;
            }
            return length;
        }
        public bool ContainsValue(float value)
        {
            return CMathLib.ValueInRange(value, StartValue, EndValue);
        }
        /// <summary>
        /// Converts a pixel position to an axis value by linear interpolation across the zone;
        /// positions outside the zone extrapolate. Example: values 0..10 over pixels 0..22, pixel
        /// 11 gives 5.
        /// </summary>
        public float MapToCoordinate(float value)
        {
            float output;

            output = StartValue + (value - PixelStart) * (EndValue - StartValue) / PixelLength;
            return output;
        }
        /// <summary>
        /// Converts an axis value to a pixel position, the inverse of MapToCoordinate: with the
        /// same zone, value 5 gives pixel 11.
        /// </summary>
        public float MapToValue(float value)
        {
            float output;
            output = PixelStart +
                     (value - StartValue) * PixelLength / (EndValue - StartValue);
            return output;
        }
    }

    /// <summary>
    /// A tic's value, its position in component coordinates and its label text, as stored in
    /// MajorTics and SecondaryTics.
    /// </summary>
    internal struct AxisTic
    {
        public float Value;
        public PointF Position;
        public string Label;

        public AxisTic(float Value, PointF Location, string Text)
        {
            this.Value = Value;
            Position = Location;
            Label = Text;
        }
    }

    /// <summary>
    /// One-dimensional extent from Start2 to Stop, used by SpanTracker for label overlap tests.
    /// </summary>
    protected struct Span
    {
        public float Start2;
        public float Stop;

        public Span(float Start, float Stop)
        {
            this.Start2 = Start;
            this.Stop = Stop;
        }
    }

    /// <summary>
    /// Keeps spans sorted by start and never overlapping, an order that AddSpan maintains and
    /// OverlapsSpan relies on; subclasses choose which rectangle edges form a span.
    /// </summary>
    protected abstract class SpanTracker
    {
        private ArrayList spans = new ArrayList();

        public abstract bool IsVisible(RectangleF Area);

        public abstract void Union(RectangleF Area);

        public void ClearSpans()
        {
            spans.Clear();
        }

        /// <summary>
        /// Finds the first span that does not end before the query starts. The query overlaps it
        /// unless that span starts after the query stops, and since later spans start later still,
        /// the scan stops there. Touching ends count as overlap. Example: spans [0,10] and [20,30]
        /// with query [12,18] gives false.
        /// </summary>
        public bool OverlapsSpan(Span span)
        {
            foreach (Span existing in spans)
            {
                if (!(existing.Stop < span.Start2))
                {
                    if (existing.Start2 > span.Stop)
                    {
                        break;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The first span not ending before the new one either lies wholly after it, so the new
        /// span is inserted in front, or overlaps it, so they merge. A span beyond all others is
        /// appended. Example: [0,10],[20,30] plus [5,25] extends the first span to [0,25], then
        /// absorbs [20,30], leaving [0,30]. A new span inside an existing one changes nothing.
        /// </summary>
        public void AddSpan(Span span)
        {
            for (int index = 0; index < spans.Count; index++)
            {
                Span current = (Span)spans[index];
                if (!(current.Stop < span.Start2))
                {
                    if (current.Start2 > span.Stop)
                    {
                        spans.Insert(index, span);
                        return;
                    }
                    bool changed = false;
                    if (current.Start2 > span.Start2)
                    {
                        current.Start2 = span.Start2;
                        changed = true;
                    }
                    if (current.Stop < span.Stop)
                    {
                        current.Stop = span.Stop;
                        changed = true;
                    }
                    if (changed)
                    {
                        // The merged span grew, so it may now reach later spans. Each one starting
                        // at or before its new stop is removed and its stop taken if larger;
                        // next-- keeps the loop on the element that shifted into place.
                        for (int next = index + 1; next < spans.Count; next++)
                        {
                            Span following = (Span)spans[next];
                            if (!CMathLib.FloatLE(following.Start2, current.Stop))
                            {
                                break;
                            }
                            spans.RemoveAt(next);
                            next--;
                            if (following.Stop > current.Stop)
                            {
                                current.Stop = following.Stop;
                            }
                        }
                        spans[index] = current;
                    }
                    return;
                }
            }
            spans.Add(span);
        }
    }

    /// <summary>
    /// Uses each rectangle's left and right edges, so labels clash when their horizontal extents
    /// meet, whatever their vertical position.
    /// </summary>
    protected class HorizontalSpanTracker : SpanTracker
    {
        public override bool IsVisible(RectangleF Area)
        {
            return OverlapsSpan(new Span(Area.Left, Area.Right));
        }

        public override void Union(RectangleF Area)
        {
            AddSpan(new Span(Area.Left, Area.Right));
        }
    }

    /// <summary>
    /// Uses each rectangle's top and bottom edges, so labels clash when their vertical extents
    /// meet.
    /// </summary>
    protected class VerticalSpanTracker : SpanTracker
    {
        public override bool IsVisible(RectangleF Area)
        {
            return OverlapsSpan(new Span(Area.Top, Area.Bottom));
        }

        public override void Union(RectangleF Area)
        {
            AddSpan(new Span(Area.Top, Area.Bottom));
        }
    }

    public Axis()
    {
        // Calls the base version directly, so construction skips the relayout that this class's
        // SetProperties triggers.
        base.SetProperties((CComponentProperties)Properties);

        InitializePens();

        if (m_EvenTicTable == null)
        {
            m_EvenTicTable = new System.Collections.Hashtable();
                
            // NiceMultipliers holds boxed ints, so a lookup with an int key such as 3 finds its
            // entry by value; key 1 maps to an empty array.
            m_EvenTicTable[NiceMultipliers[0]] = new float[] { };
            m_EvenTicTable[NiceMultipliers[1]] = new float[]{ 5F};
            m_EvenTicTable[NiceMultipliers[2]] = new float[]{ 2F, 5F};
            m_EvenTicTable[NiceMultipliers[3]] = new float[]{ 2F, 3F, 4F, 5F};
            m_EvenTicTable[NiceMultipliers[4]] = new float[]{ 2F, 3F, 4F, 5F, 6F, 7F, 8F, 9F};
            m_EvenTicTable[NiceMultipliers[5]] = new float[]{ 1.5F, 2F, 2.5F, 3F, 3.5F, 4F, 4.5F, 5F, 5.5F, 6F, 6.5F, 7F, 7.5F, 8F, 8.5F, 9F, 9.5F};
            m_EvenTicTable[NiceMultipliers[6]] = new float[]{ 1.2F, 1.4F, 1.6F, 1.8F, 2F, 2.2F, 2.4F, 2.6F, 2.8F, 3F, 3.2F, 3.4F, 3.6F, 3.8F, 4F, 4.2F, 4.4F, 4.6F, 4.8F, 5F, 5.2F, 5.4F, 5.6F, 5.8F, 6F, 6.2F, 6.4F, 6.6F, 6.8F, 7F, 7.2F, 7.4F, 7.6F, 7.8F, 8F, 8.2F, 8.4F, 8.6F, 8.8F, 9F, 9.2F, 9.4F, 9.6F, 9.8F};
        }
    }

    /// <summary>
    /// Copies another axis's settings into this one, then reapplies this axis's settings to slaves
    /// that keep their own Properties; slaves sharing the object already see the change.
    /// </summary>
    internal void SyncWith(Axis axis)
    {
        CopyPropertiesFrom(axis);

        if (SlaveAxes != null)
        {
            foreach (Axis pAxis in SlaveAxes)
            {
                if (!pAxis.GetUsesPrimaryProperties())
                {
                    pAxis.ApplyMasterProperties(this);
                }

            }
        }
    }
        
    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            if(components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    protected override void InitializeComponent()
    {
        this.Name = "CAxis";
        this.Size = new System.Drawing.Size(40, 360);
        this.Paint += new PaintEventHandler(this.OnAxisPaint);
        this.Layout += new LayoutEventHandler(this.OnAxisLayout);

    }
    #endregion

    /// <summary>
    /// Adds a tic only once per exact value and only within the current axis range. The value keys
    /// MajorTics, while position and text are appended to the parallel lists. Example: with range
    /// 0..100, a repeated 0 and a value of 110 both add nothing.
    /// </summary>
    protected virtual void AddMajorTic(float Value, PointF Location )
    {
        if (!MajorTics.ContainsKey(Value))
        {
            if (CMathLib.ValueInRange(Value, GetAxisMinimum(), GetAxisMaximum()))
            {
                String Text = RoundAt(Value);
                MajorTics.Add(Value, new AxisTic(Value, Location, Text));
                TicPositions.Add(Location);

                TicTexts.Add(Text);
            }
        }
    }

    /// <summary>
    /// PrimaryAxis is set before ApplyMasterProperties, so the UpdateMasterScaling it reaches
    /// compares the slave against its new primary. From then on the slave's guarded setters throw.
    /// </summary>
    public void AddSlave(Axis ipAxis)
    {
        ipAxis.PrimaryAxis = this;
        ipAxis.ApplyMasterProperties(this);

        if (SlaveAxes == null)
        {
            SlaveAxes = new ArrayList();
        }
        SlaveAxes.Add(ipAxis);
    }

    /// <summary>
    /// ArrayList.CopyTo into a float array needs every element to be a boxed float; a null list
    /// clears the tic values.
    /// </summary>
    public void SetTicValuesFromList( ArrayList ordinateList )
    {
        if (ordinateList != null)
        {
            float[] ticValues = new float[ordinateList.Count];
            ordinateList.CopyTo(ticValues);
            SetTicValues(ticValues);
        }
        else
        {
            SetTicValues(null);
        }
    }

    /// <summary>
    /// Moves the location along each direction where TicSize is non-zero, to a MinOffset-based
    /// fraction of a tic back from the line start. Example: MinOffset 0.7 and tic width 10 give X =
    /// start - 3; MinOffset -0.2 gives X = start - 2.
    /// </summary>
    protected void AlignLabelPoint(ref PointF Location, PointF LineStart, SizeF TicSize)
    {
        if (0 != TicSize.Width)
        {
            if (MinOffset >= 0)
            {
                Location.X = LineStart.X - TicSize.Width * (float)(1.0 - MinOffset);
            }
            else
            {
                Location.X = LineStart.X + TicSize.Width * (float)MinOffset;
            }

        }

        if (0 != TicSize.Height)
        {
            if (MinOffset >= 0)
            {
                Location.Y = LineStart.Y - TicSize.Height * (float)(1.0 - MinOffset);
            }
            else
            {
                Location.Y = LineStart.Y + TicSize.Height * (float)MinOffset;
            }

        }
    }

    /// <summary>
    /// Subclass hook. OnPaint passes the component location through it before drawing the line,
    /// tics and labels; the title position is taken before this call.
    /// </summary>
    protected virtual void AdjustOffset(ref Size pt)
    {
    }

    /// <summary>
    /// Rebuilds pens from the current properties and refreshes NeedsRescale down the slave tree.
    /// </summary>
    public override void ApplyPropertyChanges()
    {
        base.ApplyPropertyChanges();

        InitializePens();
        UpdateMasterScaling();
    }

    /// <summary>
    /// Widens the range outward to whole tic spacings, then stores it through SetRange, which
    /// divides by the scale factor. Example: 23 and 87 with spacing 10 become 20 and 90, stored as
    /// 10..45 under scale factor 2. Values within a hundredth of a spacing of a multiple stay as
    /// given.
    /// </summary>
    public void SetDisplayRange(float minValue, float maxValue)
    {
        float flooredMinValue = FloorToTic(minValue);
        float ceiledMaxValue = CeilToTic(maxValue);
        this.SetRange(flooredMinValue, ceiledMaxValue);
    }
        
    /// <summary>
    /// Returns the tic brush.
    /// </summary>
    public Brush GetProperties()
    {
        return TicBrush;
    }
        
    /// <summary>
    /// Sets the brush on the primary and on every slave, whether or not the slave shares
    /// properties.
    /// </summary>
    public void SetTicBrush(Brush axisLabelBrush)
    {
        if (PrimaryAxis == null)
        {
            TicBrush = axisLabelBrush;
            if (SlaveAxes != null)
            {
                foreach (Axis axis in SlaveAxes)
                {
                    axis.TicBrush = axisLabelBrush;
                }
            }
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }

    /// <summary>
    /// Returns the axis title text.
    /// </summary>
    public string GetBackColor()
    {
        return Properties.m_AxisLabel;
    }

    /// <summary>
    /// Stores the title and repaints; there is no primary check here.
    /// </summary>
    public void SetAxisLabel(string strAxisTitle)
    {
        Properties.m_AxisLabel = strAxisTitle;
        Invalidate();
    }

    /// <summary>
    /// On a slave this returns the primary's value converted to this axis's units. With zone
    /// mapping it returns the mapping max. Otherwise it returns the stored max. GetAxisMinimum
    /// follows the same rule for the min.
    /// </summary>
    public float GetAxisMaximum()
    {
        if (PrimaryAxis != null)
        {
            return ScaleForPrimary(PrimaryAxis.GetAxisMaximum());
        }
        if (UsesZoneMapping)
        {
            return MappingMax;
        }
        return Properties.m_AxisMaxValue;
    }

    /// <summary>
    /// A non-positive max switches log scale off unless AllowNonPositive is set. OnLayoutChanged
    /// then recalculates only when grid properties exist.
    /// </summary>
    public void SetMaxValue(float value)
    {
        if (PrimaryAxis == null)
        {
            Properties.m_AxisMaxValue = value;

            if (!AllowNonPositive && value <= 0f)
            {
                LogScale = false;
            }
            OnLayoutChanged();
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }

    public float GetAxisMinimum()
    {
        if (PrimaryAxis != null)
        {
            return ScaleForPrimary(PrimaryAxis.GetAxisMinimum());
        }
        if (UsesZoneMapping)
        {
            return MappingMin;
        }
        return Properties.m_AxisMinValue;
    }

    /// <summary>
    /// Same rules as SetMaxValue, applied to the minimum.
    /// </summary>
    public void SetMinValue(float value)
    {
        if (PrimaryAxis == null)
        {
            Properties.m_AxisMinValue = value;

            if (!AllowNonPositive && value <= 0f)
            {
                LogScale = false;
            }
            OnLayoutChanged();
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }

    internal AxisMode GetAxisMode()
    {
        return Properties.m_AxisMode;
    }

    /// overridable virtual returns a string representing 
    /// vValue used for axis tic labels
    public string RoundAt(double vValue)
    {
        // Values of 1000 or more are divided by 1000 and suffixed with K, and then a leading zero
        // before the decimal separator is dropped. Example: 2500 under format G3 gives 2.5K, and
        // 0.5 gives .5.
        string szOut = string.Empty;
        if (CMathLib.FloatGE(vValue, 1000d))
        {
            szOut = (vValue / 1000d).ToString(GetFormat(), System.Globalization.NumberFormatInfo.CurrentInfo) + "K";
        }
        else
        {
            szOut = vValue.ToString(GetFormat(), System.Globalization.NumberFormatInfo.CurrentInfo);
        }
        TrimLeadingZero(ref szOut);
        return szOut;
    }

    public Pen GetAxisPen()
    {
        return AxisPen;
    }

    /// <summary>
    /// Sets the pen on the primary and on every slave, whether or not the slave shares properties.
    /// </summary>
    public void SetAxisPen(Pen axisPen)
    {
        if (PrimaryAxis == null)
        {
            AxisPen = axisPen;
            if (SlaveAxes != null)
            {
                foreach (Axis axis in SlaveAxes)
                {
                    axis.AxisPen = axisPen;
                }
            }
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }

    /// <summary>
    /// Tries four sources in order: a positive stored base, the BaseValueGetter delegate, the
    /// owner's graph base, then ValueFormatter.DefaultGlobalNonLogMin. A stored zero or negative
    /// base counts as unset.
    /// </summary>
    public float GetBaseValue()
    {
        if (0 < Properties.BaseValue())
        {
            return Properties.BaseValue();
        }
        if (BaseValueGetter != null)
        {
            return BaseValueGetter();
        }
        if (owner != null)
        {
            return owner.GraphBase();
        }

        return ValueFormatter.DefaultGlobalNonLogMin;
    }

    /// <summary>
    /// A new base can change whether slaves need rescaling, so NeedsRescale is refreshed down the
    /// slave tree; no recalculation happens here.
    /// </summary>
    public void SetBaseValue(float value)
    {
        Properties.BaseValue(value);
        UpdateMasterScaling();
    }

    /// <summary>
    /// A hidden slave is skipped. Zones are built first because their presence decides the rest.
    /// The compute steps run in a fixed order because each reads the previous result: spacing from
    /// the range, reference range from spacing, log tic count from the reference range, and offsets
    /// from all three. SetMajorTicInfo then rebuilds the tics.
    /// </summary>
    internal void Recalculate()
    {
        if (!Properties.m_Visible && PrimaryAxis != null)
        {
            return;
        }
        BuildZones();
        if (!HasZones() || AxisZoneScalingEnum.Linear == GetZoneScaling())
        {
            ComputeTicSpacing();
            ComputeReferenceRange();
            ComputeLogTicCount();
            ComputeOffsets();
        }
        SetMajorTicInfo();
    }

    /// <summary>
    /// Measures in tic steps how far each axis end reaches beyond the reference range; an end equal
    /// to it gives zero. Log example: min 2, max 5000, reference 10..1000 and 2 tics make each
    /// decade one step, so both offsets are 0.699. With a tic count of zero, the raw distance is
    /// kept undivided.
    /// </summary>
    protected void ComputeOffsets()
    {
        MinOffset = 0;
        MaxOffset = 0;

        if (Properties.m_LogScale)
        {
            if (!CMathLib.FloatEqual(GetAxisMinimum(), ReferenceMin))
            {
                MinOffset = Math.Log10(ReferenceMin) - Math.Log10(GetAxisMinimum());
                if (GetTicCount() > 0)
                {
                    MinOffset /= (Math.Log10(ReferenceMax) - Math.Log10(ReferenceMin)) / GetTicCount();
                }
            }
            if (!CMathLib.FloatEqual(GetAxisMaximum(), ReferenceMax))
            {
                MaxOffset = Math.Log10(GetAxisMaximum()) - Math.Log10(ReferenceMax);
                if (GetTicCount() > 0)
                {
                    MaxOffset /= (Math.Log10(ReferenceMax) - Math.Log10(ReferenceMin)) / GetTicCount();
                }
            }
        }
        else
        {
            if (!CMathLib.FloatEqual(GetAxisMinimum(), ReferenceMin))
            {
                MinOffset = ReferenceMin - GetAxisMinimum();
                if (GetTicCount() > 0)
                {
                    MinOffset /= TicSpacing;
                }
            }
            if (!CMathLib.FloatEqual(GetAxisMaximum(), ReferenceMax))
            {
                MaxOffset = GetAxisMaximum() - ReferenceMax;
                if (GetTicCount() > 0)
                {
                    MaxOffset /= TicSpacing;
                }
            }
        }
    }

    /// <summary>
    /// Log scales round the max down and the min up to powers of ten. If both ends sit inside one
    /// decade, these cross, so the rounding is reversed: 20..50 first gives 10 and 100, then
    /// reference 10..100. Linear scales round to tic spacing instead: 3..75 with spacing 10 gives
    /// 10..70.
    /// </summary>
    protected void ComputeReferenceRange()
    {
        if (Properties.m_LogScale)
        {
            ReferenceMax = FloorToPowerOfTen(GetAxisMaximum());
            ReferenceMin = CeilToPowerOfTen(GetAxisMinimum());
            if (ReferenceMin > ReferenceMax)
            {
                ReferenceMax = CeilToPowerOfTen(GetAxisMaximum());
                ReferenceMin = FloorToPowerOfTen(GetAxisMinimum());
            }
        }
        else
        {
            ReferenceMax = FloorToTic(GetAxisMaximum());
            ReferenceMin = CeilToTic(GetAxisMinimum());
        }
    }

    /// This function determines how many major tics and how far apart they are.
    protected void ComputeTicSpacing()
    {
        // Only linear scales are handled. Candidate intervals are a tenth, fifth, half, one, two
        // and five times the largest power of ten not above the range, and FindBestTicCount is
        // retried with its filters relaxed while it returns 1. Example: range 100 on a 400-pixel
        // axis picks interval 10, giving 10 intervals of 40 pixels with no remainder.
        if (!Properties.m_LogScale)
        {
            double rng = GetRange();
            double range10 = Math.Pow(10, Math.Floor(Math.Log10(rng)));

            double halfRange = range10 / 2;
            double fifthRange = range10 / 5;
            double tenthRange = range10 / 10;
            double doubleRange = range10 * 2;
            double fiveRange = range10 * 5;

            double[] validIntervals = { tenthRange, fifthRange, halfRange, 
                                        range10, doubleRange, fiveRange };

            int nTics = FindBestTicCount(rng, validIntervals, true, true);


            if (1 == nTics)
            {
                nTics = FindBestTicCount(rng, validIntervals, false, true);
            }
            if (1 == nTics)
            {
                nTics = FindBestTicCount(rng, validIntervals, true, false);
            }
            if (1 == nTics)
            {
                nTics = FindBestTicCount(rng, validIntervals, false, false);
            }
            Properties.m_nTics = nTics;

            // Spacing is the range per tic rounded down to whole tenth-intervals. Example: range
            // 72 with 7 tics and tenth-interval 1 gives floor(10.29) = 10.
            TicSpacing = Math.Floor((float)(rng / Properties.m_nTics / tenthRange)) * tenthRange;
        }
    }

    protected void ComputeLogTicCount()
    {
        // when using log scale, must have the number of tics = number of decades
        if (Properties.m_LogScale && !AllowNonPositive)
        {
            // Rounds the decade count of the reference range. Example: reference 10..1000 gives 2
            // tics.
            Properties.m_nTics = (int)Math.Round(Math.Log10(ReferenceMax) - Math.Log10(ReferenceMin));
        }
    }

    /// <summary>
    /// Recalculates each direct slave only; slaves of slaves are not reached here.
    /// </summary>
    private void UpdateLinkedScaling()
    {
        if (SlaveAxes != null)
        {
            foreach (Axis pAxis in SlaveAxes)
            {
                pAxis.Recalculate();
            }
        }
    }

    /// <summary>
    /// A slave needs rescaling when its scale factor or base value differs from its primary's, and
    /// a primary never does. The check recurses through the whole slave tree.
    /// </summary>
    private void UpdateMasterScaling()
    {
        if (PrimaryAxis != null)
        {
            NeedsRescale = !CMathLib.FloatEqual(PrimaryAxis.GetScaleFactor(), GetScaleFactor())
                            || !CMathLib.FloatEqual(PrimaryAxis.GetBaseValue(), GetBaseValue());
        }
        else
        {
            NeedsRescale = false;
        }

        if (null != SlaveAxes)
        {
            foreach (Axis pAxis in SlaveAxes)
            {
                pAxis.UpdateMasterScaling();
            }
        }
    }

    /// <summary>
    /// Rebuilds every tic collection. With zones and explicit tic values, tics go at the zone
    /// boundaries and the method stops unless zone scaling is linear. Otherwise it steps from the
    /// minimum by range over total tic steps, multiplying on log scales and adding on linear ones.
    /// Example: 0..100 with 10 tics adds the max first, then 0, then 0 to 90; the repeated 0 is
    /// ignored.
    /// </summary>
    private void SetMajorTicInfo() 
    {
        MajorTics.Clear();
        TicPositions.Clear();
        TicTexts.Clear();
        SecondaryTics.Clear();
        MinorTicPositions.Clear();
                
        PointF startPoint;
                        
        if (HasZones())
        {
            startPoint = StartPoint();

            if (GetTicValues() != null && 0 < GetTicValues().Length)
            {
                AddMajorTic(GetTicValues()[0], startPoint);

                SizeF delta = new SizeF((float)ComputeDeltaX(), (float)ComputeDeltaY());
                // Boundary tics follow the zones' pixel ends. When ComputeDeltaX is zero the axis
                // is treated as vertical and Y moves, otherwise X does. Tic value i+1 is the end
                // of zone i, matching BuildZones' one zone per consecutive pair.
                for (int i = 0; i < Zones.Length; i++)
                {
                    if (delta.Width == 0)
                    {
                        startPoint.Y = Zones[i].PixelEnd;
                    }
                    else
                    {
                        startPoint.X = Zones[i].PixelEnd;
                    }

                    AddMajorTic(GetTicValues()[i+1], startPoint);
                }

                                        
                if (AxisZoneScalingEnum.Linear != GetZoneScaling()) return;
            }
        }

        startPoint = StartPoint();
                
        SizeF ticDelta = new SizeF((float)ComputeDeltaX(), (float)ComputeDeltaY());

        // The default multipliers come from table key 3. When grid properties exist, their
        // m_TicksPerDecade picks the entry instead, and a key missing from the table gives null.
        float[] minorTics = m_EvenTicTable[3] as float[];

        if (GridProperties != null)
        {
            minorTics = m_EvenTicTable[GridProperties.m_TicksPerDecade] as float[];
        }

        PointF endPoint = startPoint;
        int tickIndex = 0;
        int nMajorTicStep = GetTicCount();
        double value = GetAxisMinimum();
        double exponentStep = -1;

        // On log scales the step is a ratio, so total steps multiply the min up to the max; on
        // linear scales it is an increment. Log example: 2..5000 over 3.398 total steps gives
        // 10^(3.398/3.398) = 10.
        if (Properties.m_LogScale)
        {
            exponentStep = Math.Pow(10, (Math.Log10(GetAxisMaximum()) - Math.Log10(GetAxisMinimum())) / GetTotalTicSteps());
        }
        else
        {
            exponentStep = (GetAxisMaximum() - GetAxisMinimum()) / GetTotalTicSteps();
        }

        // The maximum is added first, so in this path TicPositions index 0 holds it whenever it is
        // in range; OnPaint gives index 0 the last-label offset.
        AddMajorTic(GetAxisMaximum(), EndPoint());

        // When the minimum is off the reference grid, it gets its own tic (on linear scales only
        // if it is more than a tenth of a spacing away), and the loop then starts at ReferenceMin
        // with one extra step. Log example: min 2, reference 10..1000 gives tics at 2, then 10 and
        // 100, with 1000 added after the loop.
        if (!CMathLib.FloatEqual(GetAxisMinimum(), ReferenceMin))
        {
            if (Properties.m_LogScale 
                || Math.Abs(ReferenceMin - GetAxisMinimum()) / TicSpacing > 0.1)
            {
                AddMajorTic(GetAxisMinimum(), startPoint);
            }
            SetMinorticInfo(1, GetAxisMinimum(), minorTics, endPoint);
                        
            // A reference minimum below the axis minimum comes from the reversed log rounding, as
            // in 20..50 giving reference 10; no stepped tics follow then.
            if (ReferenceMin < GetAxisMinimum())
            {
                return;
            }
            value = ReferenceMin;
            tickIndex++;
            nMajorTicStep++;
        }
        else
        {
            AddMajorTic(GetAxisMinimum(), startPoint);
        }
        
        for (int i = tickIndex; i < nMajorTicStep; i++)
        {
            // Positions come from the subclass's GetAxisPoint with the value in pixel units, that
            // is, multiplied by the scale factor.
            endPoint = GetAxisPoint(startPoint, (float)value * GetScaleFactor());

            AddMajorTic((float)value, endPoint);

            SetMinorticInfo(0, value, minorTics, endPoint);
            if (Properties.m_LogScale)
            {
                value *= exponentStep;
            }
            else
            {
                value += exponentStep;
            }
        }

        // When the maximum lies beyond the reference range, one more tic goes at the value the
        // loop reached. SetMinorticInfo is called with 2 here, with 1 for the leading partial
        // step, and with 0 inside the loop.
        if (!CMathLib.FloatEqual(GetAxisMaximum(), ReferenceMax))
        {
            endPoint = GetAxisPoint(startPoint, (float)value * GetScaleFactor());
            AddMajorTic((float)value, endPoint);
            SetMinorticInfo(2, value, minorTics, endPoint);
        }
    }

    /// <summary>
    /// Makes one zone per consecutive pair of explicit tic values and shares Length among them by
    /// GetLength weight, starting at Start. Fewer than two values, or a total weight that is not
    /// positive, leaves no zones. Linear example: values 0, 10, 100 over 220 pixels give 2.2 pixels
    /// per unit and zones of 22 and 198 pixels.
    /// </summary>
    protected void BuildZones()
    {
        if (null == GetTicValues() || 1 >= GetTicValues().Length)
        {
            Zones = null;

            return;
        }

        float totalLength = 0;
                
        Zones = new AxisZone[GetTicValues().Length - 1];

        for (int i = 0; i < Zones.Length; i++)
        {
            Zones[i].ParentAxis = this;
            Zones[i].StartValue = GetTicValues()[i];
            Zones[i].EndValue = GetTicValues()[i + 1];
            totalLength += Zones[i].GetLength();
        }

        if (totalLength > 0)
        {
            int redo;
            int nmbrShortZones;

            float myTotalLength; 
            float myLength;

            double drawStart;
            double totalDrawLength;
            double drawLength;
            
            // A zone that would fall below MinZoneLength is fixed at that length, and the pixels
            // per unit for the rest come from the remaining length and weight. This repeats while
            // the count of short zones grows. Example: 0, 10, 100 over 220 pixels: the first pass
            // gives 22, so that zone becomes 25 and the rate becomes 195/90; the second pass
            // yields zones of 25 and 195, and the loop ends.
            if (AxisZoneScalingEnum.NonLinear == GetZoneScaling())
            {
                nmbrShortZones = 0;
                redo = 0;
                myTotalLength = totalLength;
                myLength = Length;

                do
                {
                    // The rate uses the remaining length and weight from the previous pass; they
                    // are then reset so this pass can recount them.
                    drawStart = Start;
                    totalDrawLength = myLength / myTotalLength;

                    myTotalLength = totalLength;
                    myLength = Length;

                    nmbrShortZones = redo;
                    redo = 0;

                    for (int i = 0; i < Zones.Length; i++)
                    {
                        float zoneLength = Zones[i].GetLength();
                        drawLength =
                            totalDrawLength * zoneLength;
                        if (drawLength < MinZoneLength)
                        {
                            redo++;
                            myTotalLength -= zoneLength;
                            myLength -= MinZoneLength;
                            drawLength = MinZoneLength;
                        }

                        Zones[i].PixelLength = (float)drawLength;
                        Zones[i].PixelStart = (float)drawStart;
                        drawStart += drawLength;
                        Zones[i].PixelEnd = (float)drawStart;
                    }

                    /* Repeat the above process until the number of
                       short zones no longer changes.
                    */

                } while (nmbrShortZones < redo);

            }
            else /* Linear Zone Scaling */
            {
                drawStart = Start;
                drawLength = Length / totalLength;

                for (int i = 0; i < Zones.Length; i++)
                {
                    double drawZoneLength = drawLength * Zones[i].GetLength();
                    Zones[i].PixelLength = (float)drawZoneLength;
                    Zones[i].PixelStart = (float)drawStart;
                    drawStart += drawZoneLength;
                    Zones[i].PixelEnd = (float)drawStart;
                }
                    
            }
        }
        else
        {
            Zones = null;
        }
    }

    /// <summary>
    /// Switches zone mapping off, so the range getters revert to the stored min and max, then
    /// recalculates. Unlike SetAxisMode, this does not check for a primary or touch slaves.
    /// </summary>
    internal void ChangeAxisMode(AxisMode eAxisMode)
    {
        UsesZoneMapping = false;

        Properties.m_AxisMode = eAxisMode;
        Recalculate();
    }

    /// <summary>
    /// A slave reports its primary's digit count.
    /// </summary>
    public int GetDigits()
    {
        if (PrimaryAxis != null)
        {
            return PrimaryAxis.Properties.m_nDigits;
        }
        return Properties.m_nDigits;
    }
        
    /// <summary>
    /// Stores the digit count and rebuilds the general numeric format from it, so 3 gives format
    /// G3. Slaves read the primary's format through GetFormat.
    /// </summary>
    public void SetBackAlpha(int nNum)
    {
        if (PrimaryAxis == null)
        {
            Properties.m_nDigits = nNum;

            Properties.m_Format = "G" + Properties.m_nDigits.ToString();
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }

    /// Draws text to a view and also checks to see if there is room for the text.
    protected void DrawLabel(string szOutString, PointF ptOrigin,
                             StringFormat rasRas, Graphics g)
    {
        // The text is measured with an extra plus sign, which widens the box a little. The label
        // is drawn only if that box misses every label already drawn in this paint, and its box is
        // then recorded, so where labels crowd, the one drawn first wins.
        SizeF size = g.MeasureString(szOutString + "+",
                                    Properties.m_TicNumberFont.GetFont(),
                                    ptOrigin, rasRas);

        RectangleF RFTics = new RectangleF(ptOrigin, size);

        if (!LabelSpans.IsVisible(RFTics))
        {
            g.DrawString(szOutString,
                            Properties.m_TicNumberFont.GetFont(),
                            TicBrush, ptOrigin, rasRas);
            LabelSpans.Union(RFTics);
        }
    }

    /// <summary>
    /// Rounds up to a power of ten unless the value's log10 lies within 0.01 of a whole number, in
    /// which case the value is returned unchanged. Example: 50 gives 100, while 100 and 101 stay as
    /// they are. Zero or a negative value gives an infinite or NaN logarithm and comes back
    /// unchanged.
    /// </summary>
    public static float CeilToPowerOfTen(float value)
    {
        float newValue = value;

        // necessary because of floating point error, ensure current
        // power will not be used when it shouldn't
        double epsilon = System.Math.Abs(System.Math.Round(
            System.Math.Log10(value)) - System.Math.Log10(value));
        if (epsilon < .99 && epsilon > .01)
        {
            newValue = (float)Math.Pow(10, System.Math.Ceiling(
                System.Math.Log10(value)));
        }

        return newValue;
    }

    /// <summary>
    /// Rounds up to a multiple of the current TicSpacing, so it depends on ComputeTicSpacing having
    /// run.
    /// </summary>
    public float CeilToTic(float value)
    {
        float newValue = CeilToMultiple(value, TicSpacing);
        return newValue;
    }

    /// <summary>
    /// Applies the same tolerance rule to the quotient: 23 with interval 10 gives 30, while 30.05
    /// (quotient 3.005) is kept. A zero interval makes the quotient infinite or NaN, so the value
    /// comes back unchanged.
    /// </summary>
    public static float CeilToMultiple(float value, double majorTicInterval)
    {
        float newValue = value;

        double myInterval = (value / majorTicInterval);
        // necessary because of floating point error, ensure current
        // power will not be used when it shouldn't
        float epsilon = (float)Math.Abs(Math.Round(myInterval) - myInterval);
        if (epsilon < .99 && epsilon > .01)
        {
            newValue = (float)
                (System.Math.Ceiling(value / majorTicInterval)
                 * majorTicInterval);
        }

        return newValue;
    }

    /// <summary>
    /// Mirror of CeilToPowerOfTen that rounds down: 50 gives 10 and 5000 gives 1000.
    /// </summary>
    public static float FloorToPowerOfTen(float value)
    {
        float newValue = value;

        // necessary because of floating point error, ensure current
        // power will not be used when it shouldn't
        double epsilon = System.Math.Abs(System.Math.Round(
            System.Math.Log10(value)) - System.Math.Log10(value));
        if (epsilon < .99 && epsilon > .01)
        {
            newValue = (float)Math.Pow(10, System.Math.Floor(
                System.Math.Log10(value)));
        }

        return newValue;
    }

    public float FloorToTic(float value)
    {
        float newValue = FloorToMultiple(value, TicSpacing);
        return newValue;
    }

    /// <summary>
    /// Example: 75 with interval 10 gives 70, while 69.95 (quotient 6.995) is kept.
    /// </summary>
    public static float FloorToMultiple(float value, double majorTicInterval)
    {
        float newValue = value;

        double myInterval = (value / majorTicInterval);
        // necessary because of floating point error, ensure current
        // power will not be used when it shouldn't
        float epsilon = (float)Math.Abs(Math.Round(myInterval) - myInterval);
        if (epsilon < .99 && epsilon > .01)
        {
            newValue = (float)(Math.Floor(myInterval)
                        * majorTicInterval);
        }

        return newValue;
    }

    /// <summary>
    /// For each candidate interval, counts the whole intervals that fit and keeps the one leaving
    /// the smallest remainder; later candidates win ties, and an exact fit stops the search.
    /// bounded skips counts above 12, and positiveOnly skips pixel spacings outside 30 to 90.
    /// Example: value 72 on a 400-pixel axis: interval 10 gives 7 intervals of 57 pixels with
    /// remainder 2.
    /// </summary>
    protected int FindBestTicCount(double value, double[] quotients, bool positiveOnly,
                                    bool bounded )
    {
        const int TICK_MAX = 12;
        // Starting at float.MaxValue means the first qualifying candidate is always taken; if none
        // qualifies, 1 is returned.
        double diff = float.MaxValue;
        int divisor = 1;

        foreach (double quotient in quotients)
        {
            double interval = quotient;
            int nIntervals = (int)(Math.Floor((float)(value / interval)));

            if (bounded && (nIntervals > TICK_MAX))
            {
                continue;
            }

            if (positiveOnly)
            {
                // A count of zero divides Length by zero, giving infinity, which fails the pixel
                // test.
                float positiveInterval = Math.Abs(Length / nIntervals);
                if (positiveInterval < 30 || positiveInterval > 90)
                {
                    continue;
                }
            }

            double diffCompare = Math.Abs(value - interval * nIntervals);
            if (CMathLib.FloatLE(diffCompare, diff))
            {
                diff = diffCompare;
                divisor = nIntervals;
                if (0 == diffCompare)
                {
                    break;
                }
            }
        }
        return divisor;
    }

    public string GetFormat()
    {
        if (PrimaryAxis != null)
        {
            return PrimaryAxis.Properties.m_Format;
        }
        return Properties.m_Format;
    }

    /// <summary>
    /// Slaves need no copy, because GetFormat on a slave reads the primary's format.
    /// </summary>
    public void SetFormat(string szFormat)
    {
        if (PrimaryAxis == null)
        {
            Properties.m_Format = szFormat;
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }

    public CGridProperties GetGridProperties()
    {
        return GridProperties;
    }

    /// <summary>
    /// Only an axis without an owner relayouts here. Once GridProperties is set, OnLayoutChanged is
    /// able to recalculate at all.
    /// </summary>
    public void SetGridProperties(CGridProperties ipcGridProps)
    {
        GridProperties = ipcGridProps;
        if (owner == null)
        {
            OnLayoutChanged();
        }
    }
        
    internal bool GetShowLabels()
    {
        return ShowLabels;
    }

    internal void SetShowLabels(bool value)
    {
        ShowLabels = value;
    }

    /// <summary>
    /// Midpoint of the rounded start and end points, using integer division. Example: (0,0) and
    /// (0,361) give (0,180).
    /// </summary>
    protected virtual Point LabelPos()
    {
        Point labelPos;
        labelPos = Point.Round(EndPoint()) + (Size)Point.Round(StartPoint());
        labelPos.X /= 2;
        labelPos.Y /= 2;
        return labelPos;
    }
        
    public bool GetUsesPrimaryProperties()
    {
        return UsesPrimaryProperties;
    }

    /// <summary>
    /// After this call the slave shares the primary's properties object itself, not a copy.
    /// DetachSlave gives it its own copy through SetProperties.
    /// </summary>
    public void LinkSlave(Axis slaveAxis)
    {
        AddSlave(slaveAxis);
        // Assigned after AddSlave has already copied the primary's settings into the slave's
        // previous object; UsesPrimaryProperties then makes propagation loops skip this slave.
        slaveAxis.Properties = Properties;
        slaveAxis.UsesPrimaryProperties = true;
    }

    /// Setting log scale on/off also sets the tic start and end ordinate info.
    public virtual bool LogScale
    {
        get
        {
            return Properties.m_LogScale;
        }
        set
        {
            // Turning log scale on is refused with a message box when either end is not positive,
            // unless AllowNonPositive is set. Only a real change recalculates this axis and then
            // each slave, copying the flag into slaves that keep their own properties.
            if (PrimaryAxis == null)
            {
                if (!AllowNonPositive)
                {
                    if (value)
                    {
                        if (0 >= GetAxisMinimum() || 0 >= GetAxisMaximum())
                        {
                            MessageBox.Show(
                                "Both the miminum and maximum values " +
                                "must be greater than 0 to use log scale.");
                            return;
                        }
                    }
                }

                if (Properties.m_LogScale != value)
                {
                    Properties.m_LogScale = value;
                    Recalculate();
                        
                    if (SlaveAxes != null)
                    {
                        foreach (Axis pAxis in SlaveAxes)
                        {
                            if (!pAxis.GetUsesPrimaryProperties())
                            {
                                pAxis.Properties.m_LogScale = value;
                            }
                            pAxis.Recalculate();
                        }
                    }
                }
            }
            else
            {
                throw new System.ApplicationException(SlaveAxisError);
            }
        }
    }

    /// <summary>
    /// Rebuilds the axis pen in the new color, keeping its width or using width 0 if there was no
    /// pen, and replaces the tic brush; the label brush is left as it was.
    /// </summary>
    public override Color ForeColor
    {
        set
        {
            base.ForeColor = value;

            if (AxisPen == null)
            {
                AxisPen = new Pen(this.ForeColor, 0);
            }
            else
            {
                AxisPen = new Pen(this.ForeColor, AxisPen.Width);
            }
            TicBrush = new SolidBrush(this.ForeColor);
        }
    }

    public Font GetAxisFont()
    {
        return Properties.m_LabelFont.GetFont();
    }

    /// <summary>
    /// Writes the primary's font, then each slave that keeps its own properties; no relayout or
    /// repaint follows.
    /// </summary>
    public void SetAxisFont(Font pFont)
    {
        if (PrimaryAxis == null)
        {
            Properties.m_LabelFont.SetFont(pFont);
            if (SlaveAxes != null)
            {
                foreach (Axis pAxis in SlaveAxes)
                {
                    if (!pAxis.GetUsesPrimaryProperties())
                    {
                        pAxis.Properties.m_LabelFont.SetFont(pFont);
                    }
                }
            }
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }

    public Font GetTicLabelFont()
    {
        return Properties.m_TicNumberFont.GetFont();
    }

    /// <summary>
    /// Same propagation as SetAxisFont, for the tic number font.
    /// </summary>
    public void SetTicLabelFont(Font pFont)
    {
        if (PrimaryAxis == null)
        {
            Properties.m_TicNumberFont.SetFont(pFont);
            if (SlaveAxes != null)
            {
                foreach (Axis pAxis in SlaveAxes)
                {
                    if (!pAxis.GetUsesPrimaryProperties())
                    {
                        pAxis.Properties.m_TicNumberFont.SetFont(pFont);
                    }
                }
            }
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }

    public bool HasPrimaryAxis()
    {
        return !(null == PrimaryAxis);
    }

    public bool HasZones()
    {
        return Zones != null && 0 < Zones.Length;
    }

    /// <summary>
    /// Clears the slave's PrimaryAxis so its guarded setters work again. A slave linked by
    /// LinkSlave keeps the shared Properties object and its sharing flag.
    /// </summary>
    public void RemoveSlave(Axis ipAxis)
    {
        if (SlaveAxes != null &&
            SlaveAxes.Contains(ipAxis))
        {
            SlaveAxes.Remove(ipAxis);
            ipAxis.PrimaryAxis = null;
        }
    }

    public float GetScaleFactor()
    {
        return Properties.ScaleFactor();
    }

    /// <summary>
    /// Like SetBaseValue, this refreshes NeedsRescale down the slave tree without recalculating.
    /// </summary>
    public void SetScaleFactor(float value)
    {
        Properties.ScaleFactor(value);
        UpdateMasterScaling();
    }

    /// <summary>
    /// Uses the subclass's TicDeltaX with the component's current Size; the base versions of both
    /// deltas return zero.
    /// </summary>
    public double ComputeDeltaX()
    {
        return TicDeltaX(Size);
    }

    public double ComputeDeltaY()
    {
        return TicDeltaY(Size);
    }

    public virtual double TicDeltaX(Size sz)
    {
        return 0;
    }

    public virtual double TicDeltaY(Size sz)
    {
        return 0;
    }
        
    /// <summary>
    /// Skips the copy when both axes already share one Properties object, but always reapplies pens
    /// and scaling.
    /// </summary>
    public void CopyPropertiesFrom(Axis axisFrom)
    {
        if (Properties != axisFrom.Properties)
        {
            Properties.CopyFrom(axisFrom.Properties);
        }
        ApplyPropertyChanges();
    }

    /// <summary>
    /// Same as CopyPropertiesFrom but goes through CopyAllFrom; AddSlave uses this form.
    /// </summary>
    public void ApplyMasterProperties(Axis axisFrom)
    {
        if (Properties != axisFrom.Properties)
        {
            Properties.CopyAllFrom(axisFrom.Properties);
        }
        ApplyPropertyChanges();
    }

    public ArrayList GetTicPositions()
    {
        return TicPositions;
    }

    public SortedList GetMajorTics()
    {
        return MajorTics;
    }

    public Axis GetPrimaryAxis()
    {
        return PrimaryAxis;
    }

    public ArrayList GetMinorTicPositions()
    {
        return MinorTicPositions;
    }

    /// returns the minimum length of a zone on the axis
    public virtual float MinZoneLength
    {
        // Smallest pixel size BuildZones allows a zone under NonLinear scaling; a slave uses its
        // primary's value.
        get
        {
            if (PrimaryAxis != null)
            {
                return PrimaryAxis.MinZoneLength;
            }
            return 25f;
        }
    }

    /// Get and set the flags for labelling minor tics.
    public BitArray GetMinorTicFlags()
    {
        return Properties.m_MinorTicDisplayFlags;
    }

    /// <summary>
    /// Only the tic lists are rebuilt, not the spacing or zones. Slaves with their own properties
    /// receive the same flags object, and every slave rebuilds its tics.
    /// </summary>
    public void SetMinorTicDisplay(string bitString)
    {
        if (PrimaryAxis == null)
        {
            Properties.MinorTicDisplayString = bitString;
            SetMajorTicInfo();
            if (SlaveAxes != null)
            {
                foreach (Axis pAxis in SlaveAxes)
                {
                    if (!pAxis.GetUsesPrimaryProperties())
                    {
                        pAxis.Properties.m_MinorTicDisplayFlags
                            = Properties.m_MinorTicDisplayFlags;
                    }
                    pAxis.SetMajorTicInfo();
                }
            }
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }

    public string GetMinorTicDisplay()
    {
        return Properties.MinorTicDisplayString;
    }

    /// <summary>
    /// Tic count plus the partial steps at each end. Example: 2 decades with offsets 0.699 and
    /// 0.699 gives 3.398.
    /// </summary>
    public double GetTotalTicSteps()
    {
        return Properties.m_nTics + MinOffset + MaxOffset;
    }

    public CAxisProperties GetEffectiveProperties()
    {
        if (UsesPrimaryProperties && null != PrimaryAxis)
        {
            return PrimaryAxis.Properties;
        }
        return Properties;
    }

    /// <summary>
    /// A slave still attached and sharing properties skips relayout; other axes relayout, which
    /// recalculates once grid properties exist.
    /// </summary>
    public void SetProperties(CAxisProperties value)
    {
        Properties = value;
        base.SetProperties((CComponentProperties)Properties);
        if (!UsesPrimaryProperties || PrimaryAxis == null)
        {
            OnLayoutChanged();
        }
    }

    public float GetRange()
    {
        return GetAxisMaximum() - GetAxisMinimum();
    }

    public int GetTicCount()
    {
        return Properties.m_nTics;
    }

    /// <summary>
    /// Counts of zero or less become 1. Recalculate may replace the count: ComputeTicSpacing sets
    /// it on linear scales without zones or with linear zone scaling, and ComputeLogTicCount sets
    /// it on log scales when non-positive values are not allowed.
    /// </summary>
    public void SetTicCount(int value)
    {
        if (PrimaryAxis == null)
        {
            int numTic = value;
            if (0 >= numTic)
            {
                numTic = 1;
            }
            Properties.m_nTics = numTic;

            Recalculate();

            if (SlaveAxes != null)
            {
                foreach (Axis pAxis in SlaveAxes)
                {
                    if (!pAxis.GetUsesPrimaryProperties())
                    {
                        pAxis.Properties.m_nTics = numTic;
                    }
                    pAxis.Recalculate();
                }
            }
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }

    public AxisTicStyleEnum GetTicStyle()
    {
        if (PrimaryAxis != null)
        {
            return PrimaryAxis.GetTicStyle();
        }
        return Properties.m_TicStyle;
    }

    public void SetTicStyle(AxisTicStyleEnum value)
    {
        // There is no primary check here, but a slave's GetTicStyle reads its primary's style.
        Properties.m_TicStyle = value;
        OnLayoutChanged();
    }

    /// <summary>
    /// RemoveSlave runs first so PrimaryAxis is null when SetProperties checks it, letting the
    /// detached axis lay itself out with its own copy; the sharing flag is cleared last.
    /// </summary>
    public void DetachSlave(Axis srcAxis)
    {
        RemoveSlave(srcAxis);
        CAxisProperties detachedProperties = new CAxisProperties();
        detachedProperties.CopyAllFrom(Properties);
        srcAxis.SetProperties(detachedProperties);
        srcAxis.UsesPrimaryProperties = false;
    }

    /// <summary>
    /// Stores the mode without recalculating, unlike ChangeAxisMode and SetZoneMapping.
    /// </summary>
    internal void SetAxisMode(AxisMode eAxisMode)
    {
        if (PrimaryAxis == null)
        {
            Properties.m_AxisMode = eAxisMode;

            if (SlaveAxes != null)
            {
                foreach (Axis pAxis in SlaveAxes)
                {
                    if (!pAxis.GetUsesPrimaryProperties())
                    {
                        pAxis.Properties.m_AxisMode = eAxisMode;
                    }
                }
            }
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }

    protected void InitializePens()
    {
        // In System.Drawing, a pen width of 0 draws the thinnest line possible.
        AxisPen = new Pen(Properties.ForeColor(), 0);
        TicBrush = new SolidBrush(Properties.ForeColor());
        LabelBrush = new SolidBrush(Properties.LabelColor());
    }

    /// <summary>
    /// Maps an axis value to a pixel coordinate. With zones, values at or beyond the ends
    /// extrapolate through the first or last zone, and other values use the first zone that
    /// contains them; a value no zone contains gives 0. Without zones, the subclass's
    /// UserToFormCoord_ does the work.
    /// </summary>
    public float ConvertToForm(float value)
    {
        float returnVal = 0;
        if (HasZones())
        {
            if (Zones != null && 0 < Zones.Length)
            {
                if (CMathLib.FloatLE(value, GetAxisMinimum()))
                {
                    returnVal = Zones[0].MapToValue(value);
                }
                else if (CMathLib.FloatGE(value, GetAxisMaximum()))
                {
                    returnVal = Zones[Zones.Length - 1].MapToValue(value);
                }
                else
                {
                    foreach (AxisZone zone in Zones)
                    {
                        if (zone.ContainsValue(value))
                        {
                            returnVal = zone.MapToValue(value);
                            break;
                        }
                    }
                }
            }
        }
        else
        {
            returnVal = UserToFormCoord_(value);
        }
        return returnVal;
    }

    /// <summary>
    /// Inverse of ConvertToForm. Each zone converts the pixel, and the first zone whose range holds
    /// the result wins; the first and last zones also accept results beyond their outer ends. A
    /// pixel that no zone accepts gives 0.
    /// </summary>
    public float ConvertToUser(float Value)
    {
        float returnVal = 0;
        
        if (HasZones())
        {
            for (int i = 0; i < Zones.Length; i++)
            {
                AxisZone zone = Zones[i];
                float value = zone.MapToCoordinate(Value);
                if (zone.ContainsValue(value) ||
                    (0 == i && value < zone.StartValue) ||
                    (Zones.Length - 1 == i  && value > zone.EndValue))
                {
                    returnVal = value;
                    break;
                }
            }
        }
        else
        {
            returnVal = FormToUserCoord_(Value);
        }
        return returnVal;
    }

    /// <summary>
    /// Scales the value by span per base unit, then maps it to form coordinates; ToUserPoint undoes
    /// both steps in reverse order.
    /// </summary>
    public float ToFormPoint(float xValue, float yValue)
    {
        return ConvertToForm(ScaleToPixels(xValue, yValue));
    }

    public float ToUserPoint(float xValue, float yValue)
    {
        return ScaleFromPixels(ConvertToUser(xValue), yValue);
    }

    /// <summary>
    /// Example: value 50, span 400, base 100 and scale factor 2 give 200 / 2 = 100.
    /// </summary>
    public float ToAxisUnits(float value, float span)
    {
        return ScaleToPixels(value, span) / GetScaleFactor();
    }

    public float ToDisplayUnits(float value, float span)
    {
        return ScaleFromPixels(value, span) * GetScaleFactor();
    }

    /// <summary>
    /// Multiplies by span per base unit, further divided by MappingScale under zone mapping; while
    /// the owner is exporting, values pass through unchanged. Example: value 50, span 400 and base
    /// 100 give 200, or 100 with MappingScale 2.
    /// </summary>
    internal float ScaleToPixels(float value, float span)
    {
        float returnValue;
        if (null != owner && owner.IsExporting())
        {
            returnValue = value;
        }
        else if (UsesZoneMapping)
        {
            returnValue = value * (span / GetBaseValue() / MappingScale);
        }
        else
        {
            returnValue = (value * (span / GetBaseValue()));
        }
        return returnValue;
    }

    /// <summary>
    /// Exact inverse of ScaleToPixels under the same three conditions.
    /// </summary>
    internal float ScaleFromPixels(float value, float span)
    {
        float returnValue;
        if (null != owner && owner.IsExporting())
        {
            returnValue = value;
        }
        else if (UsesZoneMapping)
        {
            returnValue = (value / (span / GetBaseValue() / MappingScale));
        }
        else
        {
            returnValue = (value / (span / GetBaseValue()));
        }
        return returnValue;
    }

    /// <summary>
    /// Stores the range divided by the scale factor, so GetMinPixel and GetMaxPixel, which multiply
    /// it back, return the given values. Example: 20..90 under scale factor 2 is stored as 10..45.
    /// </summary>
    public void SetRange(float minValue, float maxValue)
    {
        if (PrimaryAxis == null)
        {
            Properties.m_AxisMinValue = minValue / GetScaleFactor();
            Properties.m_AxisMaxValue = maxValue / GetScaleFactor();
            OnLayoutChanged();
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }


    /// <summary>
    /// MappingScale and UsesZoneMapping are set on every slave too, because each axis's
    /// ScaleToPixels reads its own copies. The mode goes only to slaves with their own properties,
    /// and every axis recalculates.
    /// </summary>
    internal void SetZoneMapping(float scale, AxisMode mode, float minValue,
                                 float maxValue)
    {
        if (PrimaryAxis == null)
        {
            MappingScale = scale;
            MappingMin = minValue;
            MappingMax = maxValue;
            UsesZoneMapping = true;
            Properties.m_AxisMode = mode;
            Recalculate();

            if (SlaveAxes != null)
            {
                foreach (Axis pAxis in SlaveAxes)
                {
                    pAxis.MappingScale = scale;
                    pAxis.MappingMin = minValue;
                    pAxis.MappingMax = maxValue;
                    pAxis.UsesZoneMapping = true;
                    if (!pAxis.GetUsesPrimaryProperties())
                    {
                        pAxis.Properties.m_AxisMode = mode;
                    }
                    pAxis.Recalculate();
                }
            }
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }

    /// <summary>
    /// Sets the location to TicStart plus TicOffset times the multiplier; for example, start
    /// (10,5), offset (0,4) and multiplier 2 give (10,13).
    /// </summary>
    public static void OffsetPoint(ref PointF Location, PointF TicStart,
                                   SizeF TicOffset, int multiplyer )
    {
        Location.X = TicStart.X + TicOffset.Width * multiplyer;
        Location.Y = TicStart.Y + TicOffset.Height * multiplyer;
        
    }

    /// string formating
    protected void TrimLeadingZero(ref string szOut)
    {
        // Uses the owner's decimal separator when there is an owner, otherwise a period. Only a
        // zero at the very start, or right after a minus sign, is dropped: 0.5 becomes .5 and -0.5
        // becomes -.5. 10.5 is untouched because its match is at index 1 without a leading minus.
        string m_szDecimal = ".";

        if (owner != null)
        {
            m_szDecimal = owner.Formatter.GetDecimalStr();
        }

        int index = szOut.IndexOf("0" + m_szDecimal);
        if (index == 0)
        {
            szOut = szOut.Substring(1, szOut.Length - 1);
        }
        else if (index == 1 && szOut[0] == '-')
        {
            szOut = "-" + szOut.Substring(2, szOut.Length - 2);
        }
    }

    /// <summary>
    /// The minimum in pixel units, that is, min times scale factor; a slave converts its primary's
    /// value through ScaleForPrimary.
    /// </summary>
    public float GetMinPixel()
    {
        if (null != PrimaryAxis)
        {
            return ScaleForPrimary(PrimaryAxis.GetMinPixel());
        }
        return GetAxisMinimum() * GetScaleFactor();
    }

    public float GetMaxPixel()
    {
        if (null != PrimaryAxis)
        {
            return ScaleForPrimary(PrimaryAxis.GetMaxPixel());
        }
        return GetAxisMaximum() * GetScaleFactor();
    }

    /// <summary>
    /// Subclass hook that fills the string formats and the optional title transform OnPaint uses;
    /// the base leaves the formats at their defaults and the transform null.
    /// </summary>
    protected virtual void LabelTextFlags(ref StringFormat sfFirstTic,
                                          ref StringFormat sfLastTic, 
                                          ref StringFormat sfTic,
                                          ref StringFormat sfLabel,
                                          ref System.Drawing.Drawing2D.Matrix flipRightText,
                                          Point ptLabelPos)
    {
    }

    /// This function opens up the axis properties dialog, and applies the changes to the 
    /// axis.
    public override void OnEditProperties()
    {
        // On OK, the dialog's properties replace this axis's through SetProperties, a graph on log
        // scale with non-positive values allowed is auto-scaled, and the owner repaints. The
        // dialog is disposed in either case.
        AxisPropertiesDialog itemDlg = new AxisPropertiesDialog();
        itemDlg.SetAxis(this);
        DialogResult res = itemDlg.ShowDialog(owner);
        if (res == DialogResult.OK)
        {
            SetProperties(itemDlg.GetAxis());
            if (itemDlg.GetAxis().GetAllowNonPositive() &&
                itemDlg.GetAxis().LogScale)
            {
                ((RxcGraph)owner).ComputeAutoScale();
            }
            owner.Invalidate();
        }
        itemDlg.Dispose();
    }

    /// <summary>
    /// Draws in order: the axis line, major tics with labels, secondary tics with any non-empty
    /// labels, then the title. A hidden axis draws at most its bare line. ptLabelPos is taken
    /// before AdjustOffset shifts the offset, so the title ignores that shift unless OffsetLabels
    /// moves it.
    /// </summary>
    public override void OnPaint(Size ptOffset, Graphics g)
    {
        Size baseNameOffset = (Size)Location;
        Size offset = baseNameOffset + ptOffset;

        Point startPoint = Point.Round(StartPoint());
        Point endPoint = Point.Round(EndPoint());
                
        if (!Properties.m_Visible)
        {
            if (DrawInvisibleLine)
            {
                g.DrawLine(AxisPen, startPoint + offset, endPoint + offset);
            }
            return;
        }

        SizeF tic = new SizeF((float)ComputeDeltaX(), (float)ComputeDeltaY());
        Size ptLabelOffset = Size.Empty;
        Size ptFirstOffset = Size.Empty;
        Size ptLastOffset = Size.Empty;
        Point ptLabelPos = LabelPos() + offset;


        AdjustOffset(ref baseNameOffset);
        offset = baseNameOffset + ptOffset;

        startPoint += offset;
        endPoint += offset;

        Font drawFont = Properties.m_TicNumberFont.GetFont();
        g.DrawLine(AxisPen, startPoint, endPoint);

        StringFormat rightRightRight = new StringFormat();
        StringFormat rightCenterRight = new StringFormat();
        StringFormat rightCenter = new StringFormat();
        StringFormat centerLeftRight = new StringFormat();
        System.Drawing.Drawing2D.Matrix flipRightText = null;
        if (ShowLabels)
        {
            OffsetLabels(ref ptLabelOffset, ref ptFirstOffset, ref ptLastOffset, ref ptLabelPos);
                    

            LabelTextFlags(ref rightRightRight, ref rightCenterRight, ref rightCenter,
                                ref centerLeftRight, ref flipRightText, ptLabelPos);
        }
        // Span tracking starts fresh each paint, so overlap tests only compare labels drawn in
        // this pass, in drawing order.
        LabelSpans.ClearSpans();

        for (int label = 0; label < TicPositions.Count; label++)
        {
            PointF majorTicStart = (PointF)TicPositions[label] + offset;
            PointF majorTicEnd = majorTicStart;
            this.StretchTic(ref majorTicStart, ref majorTicEnd);
            g.DrawLine(AxisPen, Point.Round(majorTicStart), Point.Round(majorTicEnd));
                                
            if (ShowLabels)
            {
                // In the non-zone path, index 0 is the maximum and index 1 the minimum when both
                // were in range, so they get the last and first label offsets; in the zone path
                // they are the first two tic values.
                if (label == 1)
                {
                    this.DrawLabel((string)TicTexts[label], 
                                            majorTicStart + ptFirstOffset,
                                            rightRightRight,
                                            g);
                }
                else if (label == 0)
                {
                    this.DrawLabel((string)TicTexts[label], 
                                            majorTicStart + ptLastOffset,
                                            rightCenterRight, 
                                            g);
                }
                else
                {
                    this.DrawLabel((string)TicTexts[label],                
                                            majorTicStart + ptLabelOffset,
                                            rightCenter, 
                                            g);
                }
            }
        }

        // SortedList enumerates by key, so secondary tics are drawn in ascending value order,
        // using the ordinary label offset and format.
        IDictionaryEnumerator denum = SecondaryTics.GetEnumerator();
        while(denum.MoveNext())
        {
            AxisTic minorTick = (AxisTic) denum.Value;
            { 
                PointF minorTicStart = minorTick.Position + offset;
                PointF minorTicEnd = minorTicStart;
                this.StretchTic(ref minorTicStart, ref minorTicEnd);
                g.DrawLine(AxisPen, Point.Round(minorTicStart), Point.Round(minorTicEnd));
                if (ShowLabels && minorTick.Label.Length > 0) 
                {
                    DrawLabel(minorTick.Label, 
                                        minorTicStart + ptLabelOffset,
                                        rightCenter, 
                                        g);
                }
            }
        }
        if (ShowLabels)
        {
            System.Drawing.Drawing2D.Matrix oldWorldMat = null;
            // The flip is combined with the current world transform by appending it, applied to
            // the title only, and the previous transform is restored afterwards.
            if (null != flipRightText)
            {
                oldWorldMat = g.Transform;
                flipRightText.Multiply(oldWorldMat,
                                        System.Drawing.Drawing2D.MatrixOrder.Append);
                g.Transform = flipRightText;
            }
            g.DrawString(Properties.m_AxisLabel,
                            Properties.m_LabelFont.GetFont(),
                            LabelBrush,
                            ptLabelPos, centerLeftRight);
            if (null != oldWorldMat)
            {
                g.Transform = oldWorldMat;
            }
        }
    }

    private void OnAxisPaint(object sender, PaintEventArgs e)
    {
        this.OnPaint(Size.Empty, e.Graphics );
    }

    /// <summary>
    /// Does nothing until grid properties exist, which the Owner setter or SetGridProperties
    /// provide; after that it recalculates this axis and its direct slaves.
    /// </summary>
    public override void OnLayoutChanged()
    {
        if (GridProperties != null)
        {
            Recalculate();
            UpdateLinkedScaling();
        }
    }

    public override ValueFormatter Owner
    {
        get { return owner; }
        // Setting an owner also adopts the grid properties from the owner's graph data, which lets
        // OnLayoutChanged recalculate.
        set
        {
            base.Owner = value;
            if (value != null)
            {
                GridProperties = owner.GetGraphData().m_GridProps;
            }
        }
    }

    private void OnAxisLayout(object sender, LayoutEventArgs e)
    {
        OnLayoutChanged();
    }

    public void SetDrawInvisibleLine(bool value)
    {
        DrawInvisibleLine = value;
    }

    public bool GetAllowNonPositive()
    {
        return AllowNonPositive;
    }

    public void SetAllowNonPositive(bool value)
    {
        AllowNonPositive = value;
    }

    /// <summary>
    /// Converts a primary's value into this slave's units when NeedsRescale is set. Example:
    /// primary base 200 and scale 1, slave base 100 and scale 1 give a factor of 2, so 500 becomes
    /// 1000.
    /// </summary>
    protected float ScaleForPrimary(float value)
    {
        float userCoor = value;

        if (NeedsRescale)
        {
            float factor = PrimaryAxis.GetBaseValue() / this.GetBaseValue();
            factor *= PrimaryAxis.GetScaleFactor() / this.GetScaleFactor();
            userCoor *= factor;
        }
        return userCoor;
    }

    public float[] GetTicValues()
    {
        if (PrimaryAxis != null)
        {
            return PrimaryAxis.GetTicValues();
        }
        return TicValueArray;
    }

    /// <summary>
    /// With two or more values, the range becomes first to last value; a single value or null keeps
    /// the range and leaves no zones. This axis and its direct slaves then recalculate, building
    /// zones from the values.
    /// </summary>
    public void SetTicValues(float[] value)
    {
        if (PrimaryAxis == null)
        {
            TicValueArray = value;
            if (TicValueArray != null && 1 < TicValueArray.Length)
            {
                Properties.m_AxisMinValue = TicValueArray[0];
                Properties.m_AxisMaxValue = TicValueArray[TicValueArray.Length - 1];
            }
            Recalculate();
            UpdateLinkedScaling();
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }

    public AxisZoneScalingEnum GetZoneScaling()
    {
        if (PrimaryAxis != null)
        {
            return PrimaryAxis.GetZoneScaling();
        }

        return ZoneScaling;
    }

    /// <summary>
    /// Takes effect on recalculation, which OnLayoutChanged runs only once grid properties exist.
    /// </summary>
    public void SetZoneScaling(AxisZoneScalingEnum value)
    {
        if (PrimaryAxis == null)
        {
            ZoneScaling = value;
            OnLayoutChanged();
        }
        else
        {
            throw new System.ApplicationException(SlaveAxisError);
        }
    }
}
