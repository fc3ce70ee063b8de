using System.Collections;
using System.Drawing;
using FenbeRex;
using RenvaRex;

namespace LorraTix
{
    /// <summary>
    /// The members of the graph element that element kinds of several areas override (curves,
    /// relays, fuses, test results): limits and values a curve is asked for, the size being tried,
    /// names, buses and short-circuit data. The base gives the plain element's behaviour.
    /// </summary>
    public abstract partial class CGraphElement
    {
        /// <summary>
        /// Joins a curve to the next one after the data points are laid out (smoothing arcs);
        /// a plain element has nothing to join.
        /// </summary>
        internal virtual void CalculateSmoothing(Size ptOffset)
        {
        }

        /// <summary>
        /// The upper time at XValue; a modifier (e.g. "less") lets a band answer with another
        /// edge, a plain element has one value.
        /// </summary>
        internal virtual float GetMaxYValue(float XValue, string Modifier)
        {
            return GetMaxYValue(XValue);
        }

        internal virtual float GetMinYValue(float XValue, string Modifier)
        {
            return GetMinYValue(XValue);
        }

        /// <summary>
        /// The lowest current the element itself is drawn from, before a chain joins it to
        /// the previous element.
        /// </summary>
        internal virtual float BaseLowerLimitX()
        {
            return MinimumXValue;
        }

        /// <summary>The highest current the element itself is drawn to.</summary>
        internal virtual float BaseUpperLimitX()
        {
            return MaximumXValue;
        }

        /// <summary>
        /// The shortest time the element reaches; a total time at or below it is no time
        /// delay but the curve's limit.
        /// </summary>
        internal virtual float GetMinimumYValue()
        {
            return MinimumYValue;
        }

        /// <summary>Where the size handle goes when the element is clicked at ptClick.</summary>
        internal virtual Point GetSizeHandleLocation(Point ptClick)
        {
            return ptClick;
        }

        /// <summary>
        /// Index, in SelectionSizes, of the size being tried while sizes are selected (-1: none).
        /// </summary>
        internal virtual int nTrySize
        {
            get { return m_nTrySize; }
            set
            {
                m_nTrySize = value;
                Invalidate();
            }
        }

        /// <summary>The name with the names of the owners it belongs to.</summary>
        internal virtual string GetElementFullName()
        {
            return GetElementName();
        }

        /// <summary>The key of the element's fault current in the sequence-of-operation results.</summary>
        internal virtual string GetSfaFaultCurrentIndex()
        {
            return GetFaultCurrentIndex();
        }

        /// <summary>
        /// The key of a fault current through a device: the device, its CT, the kind of fault
        /// and the device's index at the CT.
        /// </summary>
        internal static string GetFaultCurrentIndex(DBID Dbid, DBID CTDbid, FaultTypeEnum FaultType, int Index)
        {
            return string.Format("{0}:{1}:{2}:{3}", Dbid, CTDbid, (int)FaultType, Index);
        }

        /// <summary>The key of the fault current through this element (the trip ID of its results).</summary>
        internal string GetFaultCurrentIndex()
        {
            return GetFaultCurrentIndex(DBID, null, GetDeviceFaultType(), -1);
        }

        /// <summary>
        /// The name of the element within the device it belongs to (e.g. a relay's "51"); a
        /// device on its own has none.
        /// </summary>
        internal virtual string GetElementSubName()
        {
            return null == m_OwnerElement ? string.Empty : GetElementName();
        }

        /// <summary>The phase connection the host gives the element.</summary>
        protected PhaseKind m_PhaseType;

        /// <summary>Whether the element's properties show it on the plot.</summary>
        internal virtual bool Show()
        {
            return BaseShow();
        }

        /// <summary>The plain element's rule: shown in the graph and visible by its properties.</summary>
        internal bool BaseShow()
        {
            return null == m_Properties || (m_Properties.m_ShowInGraph && m_Properties.Visible);
        }

        /// <summary>The curve the crosshair follows when this element is picked.</summary>
        internal virtual CGraphElement GetCrosshairTop()
        {
            return this;
        }

        /// <summary>
        /// Adds the element's trips for the currents seen by CT ctdbid at ElapsedTime to Results;
        /// a plain element trips nothing.
        /// </summary>
        public virtual void GetSfaResults(DBID ctdbid, float ElapsedTime, float IPhase, float IGround, float INegSeq, ArrayList Results, Hashtable LastResults)
        {
        }

        /// <summary>The buses the element is connected to.</summary>
        internal virtual DBID[] GetBusDBIDs()
        {
            return GetBusDBIDs(DBID);
        }

        /// <summary>The buses the host connects to the element ElementDbid.</summary>
        internal DBID[] GetBusDBIDs(DBID ElementDbid)
        {
            IOneLineHost host = null == Owner ? null : Owner.Host;
            DBID[] buses = null == host ? null : host.GetBusDBIDs(ElementDbid);
            return buses ?? new DBID[0];
        }

        /// <summary>The short-circuit data changed: the fault values are read again.</summary>
        public virtual void OnScDataChanged()
        {
            UpdateShortCircuitValues();
            Invalidate();
        }

        /// <summary>
        /// The blocker that holds back the calculation of the data points while a change is made
        /// in several steps: the element's own, else its owner's (a blocked owner blocks its
        /// parts). Setting it sets the element's own.
        /// </summary>
        internal ElementBlocker Blocker
        {
            get
            {
                if (null != m_BlockCalculateDataPoints)
                    return m_BlockCalculateDataPoints;
                return null == m_OwnerElement || ReferenceEquals(m_OwnerElement, this) ? null : m_OwnerElement.Blocker;
            }
            set { m_BlockCalculateDataPoints = value; }
        }

        /// <summary>Reasons (bits) why the element's labels are disabled.</summary>
        protected DisableFlag m_DisabledBy;

        /// <summary>Adds a reason why the labels are disabled (this element only).</summary>
        internal void BaseSetDisabledBy(DisableFlag Flag)
        {
            m_DisabledBy |= Flag;
        }

        /// <summary>Removes a reason why the labels are disabled (this element only).</summary>
        internal void BaseClearDisabledBy(DisableFlag Flag)
        {
            m_DisabledBy &= ~Flag;
        }

        /// <summary>
        /// The plain element's drawing: its path with its pen (the selection pen when selected)
        /// and, when selected, its size handles.
        /// </summary>
        internal void BaseOnPaint(Size ptOffset, Graphics g)
        {
            if (!Enabled || null == m_Path || 0 == m_Path.PointCount || IsObscured)
            {
                return;
            }
            Pen pen = m_Selected && null != m_SelectLinePen ? m_SelectLinePen : m_LinePen;
            if (null != pen)
            {
                g.DrawPath(pen, m_Path);
            }
            if (m_Selected && null != m_SizeHandles)
            {
                foreach (SizeHandleControl handle in m_SizeHandles)
                {
                    if (null != handle)
                    {
                        handle.OnPaint(ptOffset, g);
                    }
                }
            }
        }

        /// <summary>The plain element's plot kV: its base kV, given by the element itself.</summary>
        internal float BaseGetPlotkV(out DBID BusDbid)
        {
            BusDbid = DBID;
            return BasekV;
        }

        /// <summary>
        /// Logs an enabled curve of this element that can't be seen on the plot.
        /// </summary>
        internal void BaseLogInvisibleCurves()
        {
            if (Available && Enabled && !IsElementVisible)
            {
                LogTemporary(string.Format(ResourceText.GetText("Curve_0_is_not_visible"), GetElementName()));
            }
        }

        /// <summary>
        /// Logs a shown curve of this element that the clipping current cuts off entirely.
        /// </summary>
        internal void BaseLogCompletelyClippedCurves()
        {
            if (Available && Enabled && IsElementVisible && IsClipped && (null == m_GraphicsCurve || 0 == m_GraphicsCurve.Length))
            {
                LogTemporary(string.Format(ResourceText.GetText("Curve_0_is_completely_clipped"), GetElementName()));
            }
        }

        /// <summary>
        /// A number the project holds for Dbid under TagName; Default when there is no host or
        /// no such value.
        /// </summary>
        internal float GetProjectValue(DBID Dbid, string TagName, float Default)
        {
            string text = GetProjectValue(Dbid, TagName);
            float value;
            if (float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
                return value;
            return Default;
        }

        /// <summary>The text the project holds for Dbid under TagName; empty when there is none.</summary>
        internal string GetProjectValue(DBID Dbid, string TagName)
        {
            string value;
            if (null != Owner && null != Owner.OneLineHost && Owner.OneLineHost.GetDBValue(Dbid, TagName, this, out value) && null != value)
                return value;
            return string.Empty;
        }

        /// <summary>
        /// XValue held within the element's data (MinimumDataXValue..MaximumDataXValue); a value
        /// beyond the data is read at its end and Modifier tells which way it was held.
        /// </summary>
        internal float GetLimitedXValue(float XValue, ref string Modifier)
        {
            float minX = MinimumDataXValue;
            float maxX = MaximumDataXValue;
            if (CMathLib.ValidLogFloat(maxX) && !CMathLib.FloatLE(XValue, maxX, nEndpointRoundingDigits))
            {
                Modifier = s_GreaterModifier;
                return maxX;
            }
            if (CMathLib.ValidLogFloat(minX) && !CMathLib.FloatGE(XValue, minX, nEndpointRoundingDigits))
            {
                Modifier = s_LessModifier;
                return minX;
            }
            return XValue;
        }

        /// <summary>
        /// Adds the band a click on Line selects (the line widened by the selection pen) to the
        /// select path.
        /// </summary>
        internal void AddLineToSelectPath(System.Drawing.Drawing2D.GraphicsPath Line)
        {
            if (null == Line || 0 == Line.PointCount)
                return;
            if (null == m_SelectPath || ReferenceEquals(m_SelectPath, Line))
                m_SelectPath = new System.Drawing.Drawing2D.GraphicsPath();
            using (System.Drawing.Drawing2D.GraphicsPath band = (System.Drawing.Drawing2D.GraphicsPath)Line.Clone())
            {
                try
                {
                    band.Widen(s_WidenPen);
                }
                catch (System.OutOfMemoryException)
                {
                    // A path with no extent can't be widened: the line itself is added.
                }
                m_SelectPath.AddPath(band, false);
            }
        }

        /// <summary>The curve's own time at XValue, before bands and modifiers.</summary>
        internal virtual float GetBaseYValue(float XValue)
        {
            return GetYValue(XValue);
        }

        /// <summary>true when the element sits in a single-phase system (its fault arrows are 1P).</summary>
        internal bool SinglePhase
        {
            get { return PhaseKind.SinglePhase == PhaseType; }
        }

        /// <summary>
        /// How far the fault arrows' properties sit from where the device's default properties
        /// have them; a plain element has none.
        /// </summary>
        internal virtual int FaultArrowDefaultPropertyOffset(CGraphElementProperties DefaultProps)
        {
            return 0;
        }

        /// <summary>Adds the element's select path to the select path of Top (the element it is drawn in).</summary>
        internal virtual void AddToTopSelectPath(CGraphElement Top)
        {
            if (null == Top || null == m_SelectPath || 0 == m_SelectPath.PointCount || ReferenceEquals(Top, this))
                return;
            if (null == Top.m_SelectPath)
                Top.m_SelectPath = new System.Drawing.Drawing2D.GraphicsPath();
            Top.m_SelectPath.AddPath(m_SelectPath, false);
        }

        /// <summary>The coordination device the element stands for: itself or the nearest owner that is one.</summary>
        internal IAutoStarCoordinationPd GetCoordinationPD()
        {
            for (CGraphElement element = this; null != element; element = element.m_OwnerElement)
            {
                IAutoStarCoordinationPd pd = element as IAutoStarCoordinationPd;
                if (null != pd)
                    return pd;
            }
            return null;
        }

        /// <summary>
        /// Turns the element's curve on for the Auto-Evaluation; false when the element has no
        /// curve to show (not available).
        /// </summary>
        internal virtual bool EnableAutoStarCurve()
        {
            if (!Available)
                return false;
            Enabled = true;
            return true;
        }

        /// <summary>
        /// The tooltip with the details: the element's full name and the lines its label shows.
        /// </summary>
        internal virtual string ExtendedTooltip
        {
            get
            {
                string[] lines = null == m_Label ? null : m_Label.DisplayStrings;
                if (null == lines || 0 == lines.Length)
                    return GetElementFullName();
                return GetElementFullName() + System.Environment.NewLine + string.Join(System.Environment.NewLine, lines);
            }
        }

        /// <summary>
        /// The path of the element's node in the properties tree: the names of its top element
        /// down to it, separated as the tree's node search splits them.
        /// </summary>
        internal string GetElementPath()
        {
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();
            for (CGraphElement element = this; null != element; element = element.m_OwnerElement)
                names.Insert(0, element.GetElementName());
            return string.Join("\u0081", names.ToArray());
        }
    }
}
