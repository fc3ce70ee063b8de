using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// The text block drawn beside a graph element: an ID block and a settings block, each a
    /// <see cref="ForcedStringSet"/> filled from the owner's properties through the templates of
    /// the label properties. Its position is kept as an offset (the logical location, in the
    /// label properties) from an anchor that its <see cref="LabelLocator"/> finds on the owner's
    /// bounds; the physical location (form pixels, without the graph's StdOffset) follows from it.
    /// </summary>
    public partial class LabelElement
    {
        #region Templates and tag groups
        internal static readonly string[] NoStrings = new string[0];
        internal static readonly string[] EmptyStringArray = new string[0];
        internal static readonly string IdTemplate = "{ID}";
        internal static readonly string ManufacturerTemplate = "{Manufacturer}";
        internal static readonly string ModelTemplate = "{Model}";
        internal static readonly string ShiftFactorText = "{ShiftFactor}";
        internal static readonly string ShiftFactorLabel = "Shift Factor = {ShiftFactor}";
        /// <summary>Every display tag: used as the format of a forced block that shows all.</summary>
        internal static readonly string[] AllDisplayTags = new string[] { "{ID}", "{ShiftFactor}" };
        /// <summary>Tags shown only while the element's curve is shifted automatically.</summary>
        internal static readonly string[] AutoShiftFields = new string[] { "AutoShiftFactor", "AutoShiftString" };
        /// <summary>Tags of the trip times read at the through-fault current.</summary>
        internal static readonly string[] TripTimeFields = new string[] { "TripTime", "TripTimeMin", "TripTimeMax" };
        /// <summary>Tags of the through-fault currents that Auto-Evaluation gives the element.</summary>
        internal static readonly string[] ThroughFaultFieldNames = new string[] { "ThroughFaultAmps", "ThroughFaultAmpsGrd" };

        /// <summary>The placer for labels that name no position: under the owner's bounds.</summary>
        internal static readonly LabelLocator DefaultPlacer = new TopLeftLocator();

        /// <summary>Gap in pixels between the label's edge and its text.</summary>
        protected static readonly int TextMargin = 2;
        #endregion

        #region Member Variables
        protected CLabelProperties LabelProperties;
        protected CGraphElement OwnerElement;
        protected ForcedStringSet IdLabels;
        protected ForcedStringSet SettingLabels;
        protected LabelLocator LabelPlacer = DefaultPlacer;
        /// <summary>Path the text is added to while painting; the hit test uses the bounds.</summary>
        protected GraphicsPath TextPath = new GraphicsPath();
        /// <summary>Form location and measured size of the label, without the graph's StdOffset.</summary>
        protected internal Rectangle LabelBounds = Rectangle.Empty;
        /// <summary>A title drawn above the strings; empty for most labels.</summary>
        protected internal string PropertyTag = string.Empty;
        /// <summary>Templates the label shows when it has no properties of its own.</summary>
        protected internal string[] FormatStrings = NoStrings;

        private int m_ZoneIndex = 1;
        private bool m_Moving;
        private bool m_Selected;
        private bool m_AutoLocation = true;
        private Size m_GrabOffset = Size.Empty;
        #endregion

        #region Initialization
        public LabelElement()
        {
        }

        public LabelElement(CLabelProperties Properties)
        {
            LabelProperties = Properties;
            if (Properties != null)
            {
                IdLabels = new ForcedStringSet(Properties.m_IDProperties);
                SettingLabels = new ForcedStringSet(Properties);
            }
        }
        #endregion

        #region Owner and properties
        public virtual CGraphElement Owner
        {
            get { return OwnerElement; }
            set
            {
                OwnerElement = value;
                if (IdLabels != null)
                    IdLabels.Owner = value;
                if (SettingLabels != null)
                    SettingLabels.Owner = value;
            }
        }

        internal virtual CLabelProperties Properties
        {
            get { return LabelProperties; }
            set
            {
                LabelProperties = value;
                if (IdLabels != null)
                    IdLabels.m_SettingProperties = value.m_IDProperties;
                if (SettingLabels != null)
                    SettingLabels.m_SettingProperties = value;
            }
        }

        internal ValueFormatter Graph
        {
            get { return OwnerElement == null ? null : OwnerElement.Graph; }
        }

        /// <summary>
        /// Labels follow the data only in the standard mode; arc-flash, report and Auto-Evaluation
        /// plots keep the text they were given.
        /// </summary>
        internal bool IsStandardCalculationMode()
        {
            ValueFormatter graph = Graph;
            return graph == null || CalculationMode.Standard == graph.GetCalculationMode();
        }

        public virtual void ApplyPropertyChanges()
        {
            if (LabelProperties == null)
                return;
            if (IdLabels != null)
                IdLabels.m_SettingProperties = LabelProperties.m_IDProperties;
            if (SettingLabels != null)
                SettingLabels.m_SettingProperties = LabelProperties;
            UpdatePhysicalLoc();
        }

        internal void SetSettingOwner(CGraphElement Element)
        {
            // The settings block reads its values from another element (a fuse's or heater's
            // library part), while the ID block stays with the owner.
            if (SettingLabels != null)
                SettingLabels.Owner = Element;
        }
        #endregion

        #region Switches
        public bool Enabled
        {
            get { return LabelProperties != null && LabelProperties.Enabled; }
            set { if (LabelProperties != null) LabelProperties.Enabled = value; }
        }

        public virtual bool ShowSetting
        {
            get { return LabelProperties != null && LabelProperties.ShowSetting; }
            set { if (LabelProperties != null) LabelProperties.ShowSetting = value; }
        }

        public bool ShowID
        {
            get { return LabelProperties != null && LabelProperties.ShowID; }
            set { if (LabelProperties != null) LabelProperties.ShowID = value; }
        }

        public bool DrawBackground
        {
            get { return LabelProperties != null && LabelProperties.m_SolidBackground; }
            set { if (LabelProperties != null) LabelProperties.m_SolidBackground = value; }
        }

        /// <summary>Whether a line joins the label to its element; some labels never draw one.</summary>
        protected virtual bool DrawArrow
        {
            get { return LabelProperties != null && LabelProperties.EnableArrow; }
        }

        internal bool ArrowEnabled()
        {
            return DrawArrow;
        }

        internal bool IsFront()
        {
            return LabelProperties == null || LabelDisplayOrder.Back != LabelProperties.m_BaseProperty.m_DisplayOrder;
        }

        internal void IsFront(bool Value)
        {
            if (LabelProperties != null)
                LabelProperties.m_BaseProperty.m_DisplayOrder = Value ? LabelDisplayOrder.Front : LabelDisplayOrder.Back;
        }

        /// <summary>Which layout zone (and which region of immovable objects) the label is kept in.</summary>
        internal int ZoneIndex
        {
            get { return m_ZoneIndex; }
            set { m_ZoneIndex = value; }
        }

        /// <summary>True while the layout may place the label; false once the user has moved it.</summary>
        internal bool AutoLocation
        {
            get { return m_AutoLocation; }
            set { m_AutoLocation = value; }
        }

        internal bool Selected
        {
            get { return m_Selected; }
            set { m_Selected = value; }
        }

        internal bool Moving
        {
            get { return m_Moving; }
            set { m_Moving = value; }
        }
        #endregion

        #region Strings
        internal virtual bool ContainsProperty(string TagName)
        {
            return (IdLabels != null && IdLabels.ContainsProperty(TagName))
                || (SettingLabels != null && SettingLabels.ContainsProperty(TagName));
        }

        internal bool ContainsSettingTag(string Tag)
        {
            return SettingLabels != null && SettingLabels.ContainsProperty(Tag);
        }

        public virtual void EnableStrings(string TagName, bool bValue)
        {
            if (IdLabels != null)
                IdLabels.EnableStrings(TagName, bValue);
            if (SettingLabels != null)
                SettingLabels.EnableStrings(TagName, bValue);
        }

        public virtual void EnableStrings(ICollection TagNames, bool bValue)
        {
            foreach (string TagName in TagNames)
                EnableStrings(TagName, bValue);
        }

        internal virtual void SetTagStatus(string TagName, bool bValue)
        {
            if (IdLabels != null)
                IdLabels.SetTagStatus(TagName, bValue);
            if (SettingLabels != null)
                SettingLabels.SetTagStatus(TagName, bValue);
        }

        internal virtual void SetTagStatus(ICollection TagNames, bool bValue)
        {
            foreach (string TagName in TagNames)
                SetTagStatus(TagName, bValue);
        }

        public virtual void UpdateDisplayStrings(string TagName, object NewValue)
        {
            if (OwnerElement != null && OwnerElement.Available)
            {
                if (IdLabels != null)
                    IdLabels.UpdateDisplayStrings(TagName, NewValue);
                if (SettingLabels != null)
                    SettingLabels.UpdateDisplayStrings(TagName, NewValue);
            }
        }

        public virtual void UpdateStrings()
        {
            if (OwnerElement != null && OwnerElement.Available && false == OwnerElement.ArcFlashMode)
            {
                if (IdLabels != null)
                    IdLabels.UpdateStrings();
                if (SettingLabels != null)
                    SettingLabels.UpdateStrings();
            }
        }

        /// <summary>The lines the label shows now: title, ID block (if shown), settings block (if shown).</summary>
        internal string[] DisplayStrings
        {
            get
            {
                ArrayList lines = new ArrayList();
                if (!string.IsNullOrEmpty(PropertyTag))
                    lines.Add(PropertyTag);
                if (ShowID && IdLabels != null && IdLabels.FormatTextLines != null)
                    lines.AddRange(IdLabels.FormatTextLines);
                if (ShowSetting && SettingLabels != null && SettingLabels.FormatTextLines != null)
                    lines.AddRange(SettingLabels.FormatTextLines);
                return (string[])lines.ToArray(typeof(string));
            }
        }

        /// <summary>The templates of the settings block (the label's layout as set in its properties).</summary>
        internal string[] LayoutMode()
        {
            if (SettingLabels != null)
                return SettingLabels.GetStringFormatTemplates();
            return FormatStrings;
        }

        internal virtual void PropertyValueChanged(object Originator, string PropertyName, object PropertyValue)
        {
            if (IdLabels != null)
                IdLabels.OnTemplatesChanged(Originator, PropertyName, PropertyValue);
            if (SettingLabels != null)
                SettingLabels.OnTemplatesChanged(Originator, PropertyName, PropertyValue);
            OnLayoutChanged();
        }

        internal void OnPropertyValueChanged(object Originator, string PropertyName, object PropertyValue)
        {
            PropertyValueChanged(Originator, PropertyName, PropertyValue);
        }

        /// <summary>The handler the owner raises when one of its properties changes.</summary>
        internal PropertyChangedHandler GetPropertyValueChanged()
        {
            return new PropertyChangedHandler(this.OnPropertyValueChanged);
        }

        /// <summary>Refreshes the label after its strings changed: new size, same anchor.</summary>
        internal void RefreshAfterTextChange()
        {
            OnLayoutChanged();
        }
        #endregion

        #region Children
        /// <summary>
        /// Adds the label of a sub-element as a further child of these label properties, so that
        /// the editor lists it with its owner; the child keeps drawing itself.
        /// </summary>
        internal void AddChildElement(LabelElement Child)
        {
            if (Child != null && LabelProperties != null && Child.LabelProperties != null)
                LabelProperties.m_LabelProperties.Add(Child.LabelProperties);
        }

        /// <summary>
        /// Adds a label whose properties belong to this label (a transformer's curves): the child
        /// takes its properties by index from ours, see LabeledElement.AttachLabelTo.
        /// </summary>
        internal void AddDependantChildElement(LabelElement Child)
        {
            AddChildElement(Child);
            if (Child != null)
                Child.LabelPlacer = LabelPlacer;
        }
        #endregion

        #region Location
        internal Point LabelLocation
        {
            get { return LabelBounds.Location; }
        }

        internal int LabelLeft
        {
            get { return LabelBounds.Left; }
        }

        internal int LabelTop
        {
            get { return LabelBounds.Top; }
        }

        internal int LabelWidth
        {
            get { return LabelBounds.Width; }
        }

        internal int LabelHeight
        {
            get { return LabelBounds.Height; }
        }

        internal static bool IsRectangleVisible(RectangleF Bounds)
        {
            // Bounds of an element that has nothing to show are empty or not finite; a straight
            // line's (a marker's) bounds have no width or no height and are shown.
            return (0 < Bounds.Width || 0 < Bounds.Height)
                && !float.IsNaN(Bounds.Left) && !float.IsNaN(Bounds.Top)
                && !float.IsInfinity(Bounds.Right) && !float.IsInfinity(Bounds.Bottom)
                && 0 < Bounds.Left && 0 < Bounds.Top;
        }

        /// <summary>
        /// The owner is on the plot: its bounds are visible and the current axis places them (on a
        /// view without a plot kV the curves of a device with a kV are not drawn) no further right than
        /// the axis' end (a curve that starts beyond the axis' largest amps is not seen, and its label
        /// would stand beside the plot).
        /// </summary>
        internal static bool IsOwnerShown(CGraphElement Owner)
        {
            RectangleF Bounds = Owner.Bounds;
            Axis XAxis = (Axis)Owner.XAxis;
            float Left = XAxis.ToFormPoint(Bounds.Left, Owner.PhaseBaseVoltage);
            return IsRectangleVisible(Bounds) && !float.IsNaN(Left) && Left <= XAxis.ConvertToForm(XAxis.GetMaxPixel());
        }

        /// <summary>Places the label from its logical offset: anchor (from the placer) plus offset.</summary>
        internal void UpdatePhysicalLoc()
        {
            if (OwnerElement == null || LabelProperties == null || LabelPlacer == null)
                return;
            CLocationProperty Location = LabelProperties.m_BaseProperty.m_LocationProperty;
            if (Location.m_Location.X == float.Epsilon && Location.m_Location.Y == float.Epsilon)
                Location.SetLocation(PointF.Empty);
            LabelBounds.Location = LabelPlacer.CalculatePhysical(this, OwnerElement);
        }

        internal void RefreshLocation()
        {
            UpdatePhysicalLoc();
        }

        /// <summary>Stores the present physical location as the offset from the anchor.</summary>
        internal void UpdateLogicalLoc()
        {
            if (OwnerElement == null || LabelProperties == null || LabelPlacer == null)
                return;
            LabelProperties.m_BaseProperty.m_LocationProperty.SetLocation(LabelPlacer.CalculateLogical(this, OwnerElement));
        }

        /// <summary>Starts the label at its stored offset; labels placed by their owner override this.</summary>
        public virtual void InitializeLogicalLocation()
        {
            UpdatePhysicalLoc();
        }

        /// <summary>Scales the label's offset from its anchor, when the plot area changes size by Ratio.</summary>
        internal void AdjustPosition(float Ratio)
        {
            if (LabelProperties == null)
                return;
            CLocationProperty Location = LabelProperties.m_BaseProperty.m_LocationProperty;
            Location.SetLocation(new PointF(Location.X * Ratio, Location.Y * Ratio));
            UpdatePhysicalLoc();
        }

        internal void OnLayoutChanged()
        {
            UpdatePhysicalLoc();
            if (OwnerElement != null)
                OwnerElement.Invalidate();
        }

        /// <summary>Measures the text and keeps its size in the bounds.</summary>
        internal void UpdateLabelBounds(Graphics g)
        {
            SizeF size = MeasureLabelStrings(g);
            UpdatePhysicalLoc();
            LabelBounds.Size = new Size((int)Math.Ceiling(size.Width) + 2 * TextMargin, (int)Math.Ceiling(size.Height) + 2 * TextMargin);
        }
        #endregion

        #region Mouse
        /// <summary>A hit on the label hits its owner, and the next drag moves the label.</summary>
        internal IGraphElement HitTest(Point pt)
        {
            Rectangle bounds = LabelBounds;
            if (OwnerElement != null)
                bounds.Offset(OwnerElement.StdOffset.Width, OwnerElement.StdOffset.Height);
            if (Enabled && bounds.Contains(pt))
            {
                m_GrabOffset = new Size(pt.X - bounds.Left, pt.Y - bounds.Top);
                m_Moving = true;
                return OwnerElement;
            }
            return null;
        }

        /// <summary>Labels have no size handles of their own.</summary>
        internal SizeHandleControl GetHitTestSizeHandle(Point pt)
        {
            return null;
        }

        /// <summary>Drags the label with the pointer; the user's place replaces the automatic one.</summary>
        internal int OnMoving(PointF pt)
        {
            if (OwnerElement == null)
                return -1;
            Size offset = OwnerElement.StdOffset;
            OwnerElement.Invalidate();
            LabelBounds.Location = new Point((int)Math.Round(pt.X) - m_GrabOffset.Width - offset.Width,
                                             (int)Math.Round(pt.Y) - m_GrabOffset.Height - offset.Height);
            m_AutoLocation = false;
            UpdateLogicalLoc();
            OwnerElement.Invalidate();
            return 0;
        }

        internal void EndMove()
        {
            m_Moving = false;
            m_GrabOffset = Size.Empty;
        }
        #endregion

        #region Painting
        internal virtual SizeF MeasureLabelStrings(Graphics g)
        {
            SizeF size = SizeF.Empty;
            if (!string.IsNullOrEmpty(PropertyTag) && LabelProperties != null)
                size = g.MeasureString(PropertyTag, LabelProperties.m_Font.Font);
            if (ShowID && IdLabels != null)
            {
                SizeF id = IdLabels.MeasureLabelStrings(g);
                size = new SizeF(Math.Max(size.Width, id.Width), size.Height + id.Height);
            }
            if (ShowSetting && SettingLabels != null)
            {
                SizeF settings = SettingLabels.MeasureLabelStrings(g);
                size = new SizeF(Math.Max(size.Width, settings.Width), size.Height + settings.Height);
            }
            return size;
        }

        /// <summary>Draws the title, the ID block and the settings block down from ptStart; returns the height used.</summary>
        protected virtual float OnPaintTextHelper(PointF ptStart, Graphics g, ref SizeF FirstStringSize)
        {
            return OnPaintTextHelper(ptStart, g, ref FirstStringSize, g);
        }

        protected virtual float OnPaintTextHelper(PointF ptStart, Graphics g, ref SizeF FirstStringSize, Graphics Measure)
        {
            PointF ptLine = ptStart;
            if (!string.IsNullOrEmpty(PropertyTag) && LabelProperties != null)
            {
                Font font = LabelProperties.m_Font.Font;
                SizeF size = Measure.MeasureString(PropertyTag, font);
                g.DrawString(PropertyTag, font, Brushes.Black, ptLine);
                if (FirstStringSize.IsEmpty)
                    FirstStringSize = size;
                ptLine.Y += size.Height;
            }
            if (ShowID && IdLabels != null)
                ptLine.Y += IdLabels.OnPaintTextHelper(ptLine, g, TextPath, ref FirstStringSize, Measure);
            if (ShowSetting && SettingLabels != null)
                ptLine.Y += SettingLabels.OnPaintTextHelper(ptLine, g, TextPath, ref FirstStringSize, Measure);
            return ptLine.Y - ptStart.Y;
        }

        /// <summary>Paints the whole label when its order is the one being painted.</summary>
        internal void OnPaintLabel(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            OnPaintLabelBackground(ptOffset, g, Order);
            OnPaintLabelForeground(ptOffset, g, Order, g);
        }

        private bool PaintsIn(LabelDisplayOrder Order)
        {
            return Enabled && (LabelDisplayOrder.Default == Order || (LabelDisplayOrder.Front == Order) == IsFront());
        }

        /// <summary>Fills the label's box (when it has a background) and draws the arrow to the element.</summary>
        internal void OnPaintLabelBackground(Size ptOffset, Graphics g, LabelDisplayOrder Order)
        {
            if (!PaintsIn(Order) || LabelBounds.IsEmpty)
                return;
            if (OwnerElement != null)
                ptOffset += OwnerElement.StdOffset;
            Rectangle box = LabelBounds;
            box.Offset(ptOffset.Width, ptOffset.Height);
            if (DrawArrow && OwnerElement != null)
            {
                Point anchor = LabelPlacer.CalculatePhysical(this, OwnerElement);
                CLocationProperty offset = LabelProperties.m_BaseProperty.m_LocationProperty;
                anchor.Offset(ptOffset.Width - (int)offset.X, ptOffset.Height - (int)offset.Y);
                Point nearest = new Point(Math.Max(box.Left, Math.Min(anchor.X, box.Right)), Math.Max(box.Top, Math.Min(anchor.Y, box.Bottom)));
                if (nearest != anchor)
                    g.DrawLine(Pens.Black, nearest, anchor);
            }
            if (DrawBackground)
            {
                g.FillRectangle(Brushes.White, box);
                g.DrawRectangle(Pens.Black, box);
            }
        }

        /// <summary>Draws the text inside the label's box.</summary>
        internal void OnPaintLabelForeground(Size ptOffset, Graphics g, LabelDisplayOrder Order, Graphics Measure)
        {
            // an owner with nothing on the plot gives its label no place (the locator's empty point)
            if (!PaintsIn(Order) || OwnerElement == null || !IsOwnerShown(OwnerElement))
                return;
            ptOffset += OwnerElement.StdOffset;
            SizeF first = SizeF.Empty;
            TextPath.Reset();
            PointF start = new PointF(LabelBounds.Left + ptOffset.Width + TextMargin, LabelBounds.Top + ptOffset.Height + TextMargin);
            OnPaintTextHelper(start, g, ref first, Measure ?? g);
        }
        #endregion
    }

    /// <summary>Finds a label's anchor on its owner (form point) and the label's offset from it.</summary>
    public abstract class LabelLocator
    {
        internal abstract Point CalculatePhysical(LabelElement Label, CGraphElement Owner);
        internal abstract Point CalculateLogical(LabelElement Label, CGraphElement Owner);
    }

    /// <summary>
    /// A label as the automatic layout sees it: the label and the box (form pixels) it took when
    /// its element gathered it. The layout moves the label through <see cref="MoveTo"/>.
    /// </summary>
    public class LabelZone
    {
        internal readonly LabelElement Label;
        internal Rectangle Bounds;

        public LabelZone(LabelElement Label)
        {
            this.Label = Label;
            this.Bounds = Label.LabelBounds;
        }

        internal bool IntersectsWith(LabelZone Other)
        {
            return Bounds.IntersectsWith(Other.Bounds);
        }

        /// <summary>Moves the label's box and stores the place as the label's new offset.</summary>
        internal void MoveTo(Point Location)
        {
            Bounds.Location = Location;
            Label.LabelBounds.Location = Location;
            Label.UpdateLogicalLoc();
        }
    }
}
