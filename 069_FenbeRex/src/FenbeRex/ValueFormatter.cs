using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LorraTix;
using RenvaRex;

namespace FenbeRex
{
    /// <summary>
    /// The graph base, instance half: the graph holds its components (axes, grid, legend) and its
    /// elements (curves, labels, cursors), paints them in that order, finds the element under the
    /// mouse, scales the axes to the curves (autoscale) and zooms. CTCCGraph and RxcGraph build
    /// their axes between ConstructGraph(true) and ConstructGraph(false).
    /// </summary>
    public partial class ValueFormatter
    {
        /// <summary>File name of the TCC plot defaults in the module's folder.</summary>
        internal const string DefaultTCCPropertiesFileName = "TCCGraphDefaults.xml";

        /// <summary>The one-line host (project data) and the application host.</summary>
        protected IOneLineHost etap;
        protected IAppHost et_object;

        protected CGraphProperties m_GraphProps;
        protected CoordinationFaultEnum m_FaultType = CoordinationFaultEnum.Phase;
        protected KeyPressEventHandler keyPressUsed;
        protected ContextMenu _ContextMenu;

        /// <summary>
        /// true while the graph itself changes size (painting must not resize it again).
        /// </summary>
        protected bool NoResizesAssociatedWithPaint;

        /// <summary>Components: axes, grid, legend (in the order they were added).</summary>
        internal readonly List<IGraphElement> _Components = new List<IGraphElement>();

        /// <summary>Elements: curves, labels and cursors (CGraphElement), in paint order.</summary>
        internal readonly ArrayList _AllElements = new ArrayList();

        /// <summary>Elements kept selected across reloads (star graphs).</summary>
        internal readonly ArrayList _SelectedElements = new ArrayList();

        /// <summary>Curves that take part in autoscaling.</summary>
        internal readonly ArrayList _AutoScaleCurves = new ArrayList();

        /// <summary>The element under the mouse when the last button went down.</summary>
        protected IGraphElement TrueMouseElement;

        /// <summary>The selected elements.</summary>
        protected readonly SelectedElementList _SelectedElementList = new SelectedElementList();

        /// <summary>
        /// Cursor state: 0 none, 1 time difference waiting for its second curve, 2 time
        /// difference waiting for its first curve, 3 crosshair being placed.
        /// </summary>
        protected int _TimeDifferenceState;

        /// <summary>The crosshair being placed.</summary>
        protected Crosshair Crosser;

        /// <summary>The two curves of a time difference and where they were picked.</summary>
        protected CGraphElement _CloseTime;
        protected CGraphElement _FarTime;
        protected Point _CloseTimePoint;
        protected Point _FarTimePoint;

        private bool m_PropertyFormAutoUpdate = true;

        private bool m_Constructing;
        private bool m_CombinedCurves;
        private bool m_CombinedCurvesEnable = true;
        private bool m_Zooming;
        private Point m_ZoomStart;
        private Rectangle m_ZoomRectangle = Rectangle.Empty;

        public ValueFormatter()
            : this(null, null)
        {
        }

        public ValueFormatter(IOneLineHost OwnerCallbacks, IAppHost StaticCallbacks)
        {
            etap = OwnerCallbacks;
            et_object = StaticCallbacks;
            m_GraphProps = CGraphProperties.Create();
            _ContextMenu = new ContextMenu();
            // the graph's own item comes first: its properties (Edit); kinds of graph add theirs after it
            _ContextMenu.MenuItems.Add(ResourceText.GetText("Properties"), delegate { Edit(); });
            ContextMenu = _ContextMenu;
            keyPressUsed = new KeyPressEventHandler(OnGraphKeyPress);
            KeyPress += keyPressUsed;
            MouseDown += new MouseEventHandler(OnGraphMouseDown);
            MouseMove += new MouseEventHandler(OnGraphMouseMove);
            MouseUp += new MouseEventHandler(OnGraphMouseUp);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        #region Construction

        /// <summary>
        /// Brackets the setup of the graph: true before the components are made (layout and
        /// painting wait), false after (defaults applied again, layout done); the defaults are applied first so that the components made in between get them.
        /// </summary>
        protected void ConstructGraph(bool Starting)
        {
            m_Constructing = Starting;
            if (Starting)
            {
                SuspendLayout();
                // the components made next take their settings from the graph's properties
                ApplyDefaults();
                return;
            }
            ApplyDefaults();
            UpdateAxisLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Adds a component or element to the graph; the graph owns and paints it.
        /// </summary>
        public void AddGraphElement(IGraphElement Element)
        {
            if (null == Element)
            {
                return;
            }
            IOwnedGraphElement owned = Element as IOwnedGraphElement;
            if (null != owned)
            {
                owned.Owner = this;
            }
            CGraphElement element = Element as CGraphElement;
            if (null != element)
            {
                if (!_AllElements.Contains(element))
                {
                    element.Owner = this;
                    _AllElements.Add(element);
                    if (element.IsDataCurve())
                    {
                        _AutoScaleCurves.Add(element);
                    }
                }
                // the properties dialog and the host address the top-level devices by their id
                if (element.Top == element)
                {
                    RegisterTopLevelElement(element);
                    // the plot keeps each device's properties by its DBID
                    if (null != m_GraphProps) m_GraphProps.ApplyProperties(element);
                }
            }
            else if (!_Components.Contains(Element))
            {
                _Components.Add(Element);
            }
            if (!m_Constructing)
            {
                UpdateAxisLayout();
                Invalidate();
            }
        }

        public void AddGraphElement(IGraphElement[] Elements)
        {
            foreach (IGraphElement element in Elements)
            {
                AddGraphElement(element);
            }
        }

        /// <summary>
        /// Takes an element off the graph (and off the selection and autoscale lists).
        /// </summary>
        public void RemoveGraphElement(CGraphElement Element, bool Refresh)
        {
            _AllElements.Remove(Element);
            _AutoScaleCurves.Remove(Element);
            _SelectedElements.Remove(Element);
            if (TrueMouseElement == Element)
            {
                TrueMouseElement = null;
            }
            if (Refresh)
            {
                RefreshGraph();
            }
        }

        /// <summary>
        /// Puts a combined curve on this graph's axes and works its curves out (Auto-Evaluation
        /// reads them without showing the shape).
        /// </summary>
        internal void SetupIntegratedCurve(IntegratedShape Shape)
        {
            Shape.Owner = this;
            Shape.CalculateDataPoints(Size.Empty, true);
        }

        /// <summary>
        /// true when a combined curve on the graph holds the device of Element.
        /// </summary>
        internal bool HasIntegratedShape(CGraphElement Element)
        {
            return null != GetElementAsIntegratedShape(Element);
        }

        /// <summary>
        /// The combined curve on the graph that holds the device of Element (the shape itself
        /// when Element is one), or null.
        /// </summary>
        internal IntegratedShape GetElementAsIntegratedShape(CGraphElement Element)
        {
            if (null == Element)
            {
                return null;
            }
            IntegratedShape self = Element as IntegratedShape;
            if (null != self)
            {
                return self;
            }
            CGraphElement top = Element.VeryTop ?? Element;
            foreach (CGraphElement element in _AllElements)
            {
                IntegratedShape shape = element as IntegratedShape;
                if (null != shape && shape.m_TopCurves.Contains(top))
                {
                    return shape;
                }
            }
            return null;
        }

        /// <summary>
        /// The elements on the graph.
        /// </summary>
        public CGraphElement[] GetGraphElements()
        {
            return (CGraphElement[])_AllElements.ToArray(typeof(CGraphElement));
        }

        /// <summary>
        /// A new local id for an element that the project doesn't know.
        /// </summary>
        internal DBID NewDBID()
        {
            return new DBID(DBID.DefaultDBID.gid, m_GraphProps.m_NextLocalIID++);
        }

        #endregion Construction

        #region Axes

        public HorizontalAxisBase GetXAxis()
        {
            foreach (IGraphElement component in _Components)
            {
                HorizontalAxisBase axis = component as HorizontalAxisBase;
                if (null != axis && null == axis.GetPrimaryAxis() && (axis is HorizontalFarLabelAxis || axis is HorizontalLinkedAxis))
                {
                    return axis;
                }
            }
            return null;
        }

        public VerticalAxisBase GetYAxis()
        {
            foreach (IGraphElement component in _Components)
            {
                VerticalAxisBase axis = component as VerticalAxisBase;
                if (null != axis)
                {
                    return axis;
                }
            }
            return null;
        }

        /// <summary>
        /// The horizontal axes after the main one (other voltage bases).
        /// </summary>
        public Axis[] GetExtraAxes()
        {
            List<Axis> extra = new List<Axis>();
            HorizontalAxisBase main = GetXAxis();
            foreach (IGraphElement component in _Components)
            {
                HorizontalFarLabelAxis axis = component as HorizontalFarLabelAxis;
                if (null != axis && axis != main)
                {
                    extra.Add(axis);
                }
            }
            return extra.ToArray();
        }

        /// <summary>
        /// The data area (grid) the curves are drawn in.
        /// </summary>
        public CGrid DataArea
        {
            get
            {
                foreach (IGraphElement component in _Components)
                {
                    CGrid grid = component as CGrid;
                    if (null != grid)
                    {
                        return grid;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Lays the components out around the data area; the graph keeps them where they were put,
        /// and each works out its layout again (the axes their tics, the legend its lines).
        /// </summary>
        protected virtual void UpdateAxisLayout()
        {
            CGrid grid = DataArea;
            if (null != grid)
            {
                foreach (IGraphElement component in _Components)
                {
                    component.OnLayoutChanged();
                }
                m_CachedAxisLayout = grid.Bounds;
            }
        }

        /// <summary>Bounds of the data area at the last layout.</summary>
        protected Rectangle m_CachedAxisLayout = Rectangle.Empty;

        #endregion Axes

        #region Properties

        public virtual bool AllowNegativeNumbers
        {
            get { return true; }
        }

        public virtual CoordinationFaultEnum FaultType
        {
            get { return m_FaultType; }
            set { m_FaultType = value; }
        }

        public virtual bool CombinedCurves
        {
            get { return m_CombinedCurves; }
            set { m_CombinedCurves = value; RefreshGraph(); }
        }

        public virtual bool CombinedCurvesEnable
        {
            get { return m_CombinedCurvesEnable; }
            set { m_CombinedCurvesEnable = value; }
        }

        public CGraphProperties GetGraphProperties()
        {
            return m_GraphProps;
        }

        /// <summary>
        /// Key under which the plot's properties are saved; a plain graph saves none.
        /// </summary>
        public virtual string GetGraphPropertiesLoadKey()
        {
            return string.Empty;
        }

        public virtual CGraphProperties GetSavedGraphProperties()
        {
            return null;
        }

        /// <summary>
        /// Sets the graph's properties to the defaults of its kind.
        /// </summary>
        public virtual void ApplyDefaults()
        {
        }

        /// <summary>
        /// Applies changed graph properties to the components and elements.
        /// </summary>
        public virtual void ApplyPropertyChanges()
        {
            foreach (CGraphElement element in _AllElements)
            {
                element.ApplyPropertyChanges();
            }
            UpdateAxisLayout();
            RefreshGraph();
        }

        /// <summary>
        /// The base kV of the axes from the reference bus; a plain graph keeps its axes.
        /// </summary>
        public virtual void InitializeBaseVoltage()
        {
        }

        internal virtual void DoReferenceVoltageList()
        {
        }

        #endregion Properties

        #region Editing

        public virtual void Edit()
        {
            EditProperties();
        }

        public virtual void EditProperties()
        {
        }

        public virtual void EditPlotOptions(string PlotOptionPath)
        {
        }

        public virtual void DisplayDeviceDisplayEditor(CGraphElement Element)
        {
        }

        /// <summary>
        /// The graph is closing: the cursors and windows in progress stop.
        /// </summary>
        public virtual void OnClosing()
        {
            CancelState();
        }

        /// <summary>
        /// Drops the elements added by the user (measurements, cursors).
        /// </summary>
        internal virtual void Clear()
        {
            for (int i = _AllElements.Count - 1; i >= 0; --i)
            {
                RemoveGraphElement((CGraphElement)_AllElements[i], false);
            }
            RefreshGraph();
        }

        internal virtual void ClearIntegratedData()
        {
        }

        public virtual void ConnectUserCurves()
        {
        }

        public virtual void ConnectMeasurementGraphElements()
        {
        }

        /// <summary>
        /// Adds the elements the host describes in XML: each child of the root is an element
        /// named by its class (e.g. &lt;CFuse ID="F1" .../&gt;), made with its default properties
        /// and given the node's attributes. Init (the first load) scales the axes to the new
        /// curves. Returns the number of elements added.
        /// </summary>
        public virtual int AddXMLElements(string str, bool Init)
        {
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.LoadXml(str);
            int added = 0;
            foreach (System.Xml.XmlNode node in document.DocumentElement.ChildNodes)
            {
                System.Xml.XmlElement xml = node as System.Xml.XmlElement;
                CGraphElement element = null == xml ? null : CreateElement(xml.Name);
                if (null != element)
                {
                    // the element reads its graph (plot settings, calculation mode) while it takes its data
                    element.Owner = this;
                }
                if (null != element && element.ApplyXMLAttributes(xml, etap))
                {
                    AddGraphElement(element);
                    ++added;
                }
            }
            if (Init && 0 < added)
            {
                DoAutoScale();
            }
            return added;
        }

        /// <summary>
        /// A new element of the named class (LorraTix or FenbeRex) with that class's default
        /// properties, or null for a name that is no element.
        /// </summary>
        internal static CGraphElement CreateElement(string ClassName)
        {
            System.Reflection.Assembly assembly = typeof(CGraphElement).Assembly;
            Type type = assembly.GetType("LorraTix." + ClassName) ?? assembly.GetType("FenbeRex." + ClassName);
            if (null == type || type.IsAbstract || !typeof(CGraphElement).IsAssignableFrom(type))
            {
                return null;
            }
            CGraphElementProperties properties = null;
            for (Type kind = type; null == properties && null != kind; kind = kind.BaseType)
            {
                properties = ProgrammedDefaultsOf(kind);
            }
            properties = null == properties ? CGraphProperties.DefaultGraphElementProperty(ClassName) : (CGraphElementProperties)properties.Clone();
            System.Reflection.ConstructorInfo constructor = type.GetConstructor(
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance,
                null, new Type[] { typeof(CGraphElementProperties) }, null);
            System.Reflection.ConstructorInfo withCt = type.GetConstructor(new Type[] { typeof(CGraphElementProperties), typeof(bool) });
            if (null == constructor && null != withCt)
                return (CGraphElement)withCt.Invoke(new object[] { properties, false }); // an overload heater: no CT (as its default constructor)
            if (null == constructor)
            {
                // an element without that constructor (e.g. CRelay) is made with its own defaults
                constructor = type.GetConstructor(Type.EmptyTypes);
                return null == constructor ? null : (CGraphElement)constructor.Invoke(null);
            }
            return (CGraphElement)constructor.Invoke(new object[] { properties });
        }

        /// <summary>
        /// The names under which the element classes build their programmed default properties
        /// (the prototype new elements of the class are made with), in the order they are tried.
        /// </summary>
        internal static readonly string[] DefaultPropertiesBuilders = {
            "GetProgrammedDefaultProperties", "AnyChildPresentAndEnabledFlag", "GetDefaultProperties",
            "CreateDefaultProperties", "BuildDefaultProperties", "LoadDefaultProperties", "ResolveDefaultProperties",
            "GetFallbackProperties", "AnyChildPresentAndEnabled" };

        /// <summary>
        /// The programmed default properties the class itself declares, or null when it declares
        /// none (or its builder fails).
        /// </summary>
        internal static CGraphElementProperties ProgrammedDefaultsOf(Type kind)
        {
            foreach (string name in DefaultPropertiesBuilders)
            {
                System.Reflection.MethodInfo builder = kind.GetMethod(name,
                    System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.DeclaredOnly,
                    null, Type.EmptyTypes, null);
                if (null != builder && typeof(CGraphElementProperties) == builder.ReturnType)
                {
                    try
                    {
                        return builder.Invoke(null, null) as CGraphElementProperties;
                    }
                    catch (System.Reflection.TargetInvocationException)
                    {
                        return null;
                    }
                }
            }
            return null;
        }

        #endregion Editing

        #region Painting

        /// <summary>
        /// Paints the components, then the elements (fills, curves, labels behind then in front),
        /// then what the graph kind adds on top.
        /// </summary>
        public virtual void OnPaint(Size ptOffset, Graphics g)
        {
            foreach (IGraphElement component in _Components)
            {
                if (component.IsElementVisible)
                {
                    component.OnPaint(ptOffset, g);
                }
            }
            CGrid grid = DataArea;
            Region oldClip = g.Clip.Clone();
            if (null != grid)
            {
                g.SetClip(grid.Bounds);
            }
            foreach (CGraphElement element in ElementList)
            {
                element.OnPaint(ptOffset, g);
            }
            g.Clip = oldClip;
            LayOutLabels(g);
            foreach (CGraphElement element in _AllElements)
            {
                if (element.Enabled)
                {
                    element.OnPaintLabel(ptOffset, g, LabelDisplayOrder.Back);
                }
            }
            foreach (CGraphElement element in _AllElements)
            {
                if (element.Enabled)
                {
                    element.OnPaintLabel(ptOffset, g, LabelDisplayOrder.Front);
                }
            }
            PaintAdditionalElements(ptOffset, g);
            if (m_Zooming && !m_ZoomRectangle.IsEmpty)
            {
                using (Pen pen = new Pen(Color.Black) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash })
                {
                    g.DrawRectangle(pen, m_ZoomRectangle);
                }
            }
        }

        /// <summary>
        /// Gathers the labels of the shown elements (each is measured at its place); each label that
        /// the layout may place is kept inside the data area (label places count from its top-left
        /// corner) and moved up above a label placed before it that it meets; a label that this would
        /// take above the data area goes right of the labels it meets at its own place instead, or left
        /// of them where that would take it past the data area's right edge; where neither side fits,
        /// the left place is brought back inside the data area at its left edge.
        /// </summary>
        private void LayOutLabels(Graphics g)
        {
            Size area = null == DataArea ? Size.Empty : DataArea.Bounds.Size;
            List<LabelZone>[] zones = new List<LabelZone>[4];
            Region[] immovable = new Region[4];
            for (int i = 0; i < zones.Length; ++i)
            {
                zones[i] = new List<LabelZone>();
                immovable[i] = new Region();
                immovable[i].MakeEmpty();
            }
            foreach (CGraphElement element in _AllElements)
                if (element.Enabled) element.GatherLabels(zones, immovable, g, false);
            List<LabelZone> placed = new List<LabelZone>();
            foreach (List<LabelZone> zone in zones)
                foreach (LabelZone label in zone)
                {
                    if (null == label.Label.Owner || !LabelElement.IsOwnerShown(label.Label.Owner)) continue;
                    if (label.Label.AutoLocation && !area.IsEmpty)
                        label.MoveTo(CMathLib.MakeValueInRange(label.Bounds.Location, new Rectangle(0, 0, area.Width - label.Bounds.Width, area.Height - label.Bounds.Height)));
                    Point own = label.Bounds.Location;
                    for (LabelZone other = placed.Find(label.IntersectsWith); label.Label.AutoLocation && null != other; other = placed.Find(label.IntersectsWith))
                        label.MoveTo(new Point(label.Bounds.Left, other.Bounds.Top - label.Bounds.Height));
                    if (label.Bounds.Top < 0 && label.Bounds.Location != own)
                        foreach (bool right in new[] { true, false })
                        {
                            label.MoveTo(own);
                            for (LabelZone other = placed.Find(label.IntersectsWith); null != other; other = placed.Find(label.IntersectsWith))
                                label.MoveTo(new Point(right ? other.Bounds.Right : other.Bounds.Left - label.Bounds.Width, own.Y));
                            if (area.IsEmpty || label.Bounds.Right <= area.Width) break;
                        }
                    if (label.Label.AutoLocation && !area.IsEmpty)
                        label.MoveTo(CMathLib.MakeValueInRange(label.Bounds.Location, new Rectangle(0, 0, area.Width - label.Bounds.Width, area.Height - label.Bounds.Height)));
                    placed.Add(label);
                }
            foreach (Region region in immovable) region.Dispose();
        }

        internal virtual void PaintAdditionalElements(Size ptOffset, Graphics g)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            OnPaint(Size.Empty, e.Graphics);
        }

        /// <summary>
        /// Works the elements out again and repaints.
        /// </summary>
        public void RefreshGraph()
        {
            foreach (CGraphElement element in _AllElements)
            {
                element.OnLayoutChanged();
            }
            Invalidate();
        }

        protected virtual bool NoHorizontalResize()
        {
            return false;
        }

        #endregion Painting

        #region Mouse and zoom

        /// <summary>
        /// The element at pt: elements in front first, then the components.
        /// </summary>
        public IGraphElement HitTest(Point pt)
        {
            for (int i = _AllElements.Count - 1; i >= 0; --i)
            {
                CGraphElement element = (CGraphElement)_AllElements[i];
                if (element.Enabled)
                {
                    IGraphElement hit = element.HitTest(pt);
                    if (null != hit)
                    {
                        return hit;
                    }
                }
            }
            foreach (IGraphElement component in _Components)
            {
                IGraphElement hit = component.HitTest(pt);
                if (null != hit)
                {
                    return hit;
                }
            }
            return null;
        }

        private void OnGraphMouseDown(object sender, MouseEventArgs e) { CAlneBex_MouseDown(sender, e); }
        private void OnGraphMouseMove(object sender, MouseEventArgs e) { CAlneBex_MouseMove(sender, e); }
        private void OnGraphMouseUp(object sender, MouseEventArgs e) { CAlneBex_MouseUp(sender, e); }

        /// <summary>
        /// Button down: selects the element under the mouse (none while a zoom window is open).
        /// </summary>
        internal virtual void CAlneBex_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_Zooming)
            {
                return;
            }
            // a size handle of a selected element: its setting is dragged
            foreach (IGraphElement selected in _SelectedElementList.ToArray())
            {
                SizeHandleControl handle = selected.GetHitTestSizeHandle(e.Location);
                if (null != handle && MouseButtons.Left == e.Button)
                {
                    m_DragElement = handle.StartMoveAt(e.Location);
                    return;
                }
            }
            TrueMouseElement = HitTest(e.Location);
            if (null == TrueMouseElement)
            {
                CancelSelection();
            }
            else if (0 != (Control.ModifierKeys & Keys.Control))
            {
                if (!_SelectedElementList.Contains(TrueMouseElement))
                {
                    _SelectedElementList.Add(TrueMouseElement);
                }
                _SelectedElementList.UpdateSelection();
            }
            else
            {
                _SelectedElementList.SelectOnly(TrueMouseElement);
                _SelectedElementList.UpdateSelection();
            }
            Invalidate();
        }

        /// <summary>The element whose size handle is being dragged, or null.</summary>
        private IGraphElement m_DragElement;

        protected virtual void CAlneBex_MouseMove(object sender, MouseEventArgs e)
        {
            if (null != m_DragElement)
            {
                m_DragElement.OnMoving(e.Location);
                Invalidate();
            }
        }

        /// <summary>Button up: a dragged setting takes the size it was moved to; a label hit at button down ends its move.</summary>
        protected virtual void CAlneBex_MouseUp(object sender, MouseEventArgs e)
        {
            CGraphElement pressed = null == TrueMouseElement ? null : TrueMouseElement.SelectTop() as CGraphElement;
            if (null != pressed && pressed.LabelMoving)
                pressed.LabelEndMove();
            if (null != m_DragElement)
            {
                IGraphElement element = m_DragElement;
                m_DragElement = null;
                element.EndMove();
                Invalidate();
            }
        }

        /// <summary>
        /// Zoom window: the button goes down at one corner.
        /// </summary>
        protected void ZoomMouseDown(MouseEventArgs e)
        {
            if (m_Zooming && MouseButtons.Left == e.Button)
            {
                m_ZoomStart = e.Location;
                m_ZoomRectangle = new Rectangle(e.Location, Size.Empty);
            }
        }

        /// <summary>
        /// Zoom window: the rectangle follows the mouse while the button is down.
        /// </summary>
        protected void ZoomMouseMove(MouseEventArgs e)
        {
            if (m_Zooming && MouseButtons.Left == e.Button)
            {
                m_ZoomRectangle = Rectangle.FromLTRB(Math.Min(m_ZoomStart.X, e.X), Math.Min(m_ZoomStart.Y, e.Y),
                    Math.Max(m_ZoomStart.X, e.X), Math.Max(m_ZoomStart.Y, e.Y));
                Invalidate();
            }
        }

        /// <summary>
        /// Zoom window: the button goes up at the other corner and the axes take the rectangle.
        /// </summary>
        protected void ZoomMouseUp(MouseEventArgs e)
        {
            if (m_Zooming && !m_ZoomRectangle.IsEmpty)
            {
                ZoomTo(m_ZoomRectangle);
                CloseZoomWindow();
            }
        }

        /// <summary>
        /// Sets the axes to the values under the rectangle (form coordinates).
        /// </summary>
        protected void ZoomTo(Rectangle Window)
        {
            HorizontalAxisBase x = GetXAxis();
            VerticalAxisBase y = GetYAxis();
            CGrid grid = DataArea;
            if (null == x || null == y || null == grid || Window.Width < 2 || Window.Height < 2)
            {
                return;
            }
            float x1 = x.ConvertToUser(Window.Left - grid.Left);
            float x2 = x.ConvertToUser(Window.Right - grid.Left);
            float y1 = y.ConvertToUser(Window.Bottom - grid.Top);
            float y2 = y.ConvertToUser(Window.Top - grid.Top);
            x.SetRange(Math.Min(x1, x2), Math.Max(x1, x2));
            y.SetRange(Math.Min(y1, y2), Math.Max(y1, y2));
            RefreshGraph();
        }

        public virtual void StartZoomWindow()
        {
            m_Zooming = true;
            m_ZoomRectangle = Rectangle.Empty;
            Cursor = Cursors.Cross;
        }

        public virtual bool CloseZoomWindow()
        {
            bool wasZooming = m_Zooming;
            m_Zooming = false;
            m_ZoomRectangle = Rectangle.Empty;
            Cursor = Cursors.Default;
            Invalidate();
            return wasZooming;
        }

        public virtual void CancelZoomWindow()
        {
            CloseZoomWindow();
        }

        /// <summary>
        /// Stops a time difference in progress (the picked curves are dropped).
        /// </summary>
        public virtual void CancelTimeDifference()
        {
            if (1 == _TimeDifferenceState || 2 == _TimeDifferenceState)
            {
                _TimeDifferenceState = 0;
                Cursor = Cursors.Default;
            }
            _CloseTime = null;
            _FarTime = null;
            DoPropertyFormAutoUpdate(true);
        }

        /// <summary>
        /// Stops placing a crosshair (one already placed stays on the graph).
        /// </summary>
        public virtual void CancelCrosshairCursor()
        {
            if (3 == _TimeDifferenceState)
            {
                _TimeDifferenceState = 0;
                Cursor = Cursors.Default;
            }
            Crosser = null;
            DoPropertyFormAutoUpdate(true);
            Invalidate();
        }

        /// <summary>
        /// Deselects every element.
        /// </summary>
        public void CancelSelection()
        {
            _SelectedElementList.ClearSelection();
            TrueMouseElement = null;
            Invalidate();
        }

        /// <summary>
        /// Whether the property list follows the selection (off while a cursor is placed).
        /// </summary>
        protected void DoPropertyFormAutoUpdate(bool AutoUpdate)
        {
            m_PropertyFormAutoUpdate = AutoUpdate;
        }

        public bool PropertyFormAutoUpdate
        {
            get { return m_PropertyFormAutoUpdate; }
        }

        /// <summary>
        /// Stops whatever cursor or window is in progress.
        /// </summary>
        internal virtual void CancelState()
        {
            CancelZoomWindow();
            CancelTimeDifference();
            CancelCrosshairCursor();
        }

        /// <summary>
        /// Scales both axes about their middle by Ratio (2 shows half the range).
        /// </summary>
        public virtual void AdjustGraphScaleRatio(double Ratio)
        {
            if (Ratio <= 0)
            {
                return;
            }
            Axis[] axes = new Axis[] { GetXAxis(), GetYAxis() };
            foreach (Axis axis in axes)
            {
                if (null == axis)
                {
                    continue;
                }
                double min = axis.GetAxisMinimum(); // the minimum
                double max = axis.GetAxisMaximum();
                if (0 < min && 0 < max)
                {
                    double middle = Math.Sqrt(min * max);
                    double half = Math.Pow(max / min, 0.5 / Ratio);
                    axis.SetRange((float)(middle / half), (float)(middle * half));
                }
                else
                {
                    double middle = (min + max) / 2;
                    double half = (max - min) / 2 / Ratio;
                    axis.SetRange((float)(middle - half), (float)(middle + half));
                }
            }
            RefreshGraph();
        }

        private void OnGraphKeyPress(object sender, KeyPressEventArgs e)
        {
            if ('+' == e.KeyChar)
            {
                AdjustGraphScaleRatio(2.0);
            }
            else if ('-' == e.KeyChar)
            {
                AdjustGraphScaleRatio(0.5);
            }
        }

        #endregion Mouse and zoom

        #region Autoscale

        /// <summary>
        /// Scales the axes to the curves that take part in autoscaling.
        /// </summary>
        public virtual void DoAutoScale()
        {
            float currentMultiplier;
            float plotVoltage;
            DBID busDbid;
            CalculateAutoScale(out currentMultiplier, out plotVoltage, out busDbid);

            float minX = float.MaxValue, maxX = float.MinValue, minY = float.MaxValue, maxY = float.MinValue;
            foreach (CGraphElement curve in _AutoScaleCurves)
            {
                if (!curve.Enabled || !curve.IncludeVoltageForAutoScale())
                {
                    continue;
                }
                Extend(ref minX, ref maxX, curve.AutoScaleMinimumXValue, curve.AutoScaleMaximumXValue);
                Extend(ref minY, ref maxY, curve.AutoScaleMinimumYValue, curve.AutoScaleMaximumYValue);
            }
            HorizontalAxisBase x = GetXAxis();
            VerticalAxisBase y = GetYAxis();
            if (null != x && minX < maxX)
            {
                x.SetRange(DecadeBelow(minX), DecadeAbove(maxX));
            }
            if (null != y && minY < maxY)
            {
                y.SetRange(DecadeBelow(minY), DecadeAbove(maxY));
            }
            RefreshGraph();
        }

        private static void Extend(ref float min, ref float max, float low, float high)
        {
            if (CMathLib.ValidLogFloat(low)) min = Math.Min(min, low);
            if (CMathLib.ValidLogFloat(high)) max = Math.Max(max, high);
        }

        private static float DecadeBelow(float value)
        {
            return (float)Math.Pow(10, Math.Floor(Math.Log10(value)));
        }

        private static float DecadeAbove(float value)
        {
            return (float)Math.Pow(10, Math.Ceiling(Math.Log10(value)));
        }

        /// <summary>
        /// The current multiplier, plot voltage and reference bus of the autoscale: unity and
        /// the graph's base voltage for a plain graph.
        /// </summary>
        public virtual void CalculateAutoScale(out float CurrentMultiplier, out float PlotVoltage, out DBID AutoScaleBusDbid)
        {
            CurrentMultiplier = 1.0f;
            PlotVoltage = CGraphElement.UnknownValue;
            AutoScaleBusDbid = DBID.DefaultDBID;
        }

        /// <summary>
        /// The plot kV that Auto-Evaluation sets; none on a plain graph.
        /// </summary>
        internal virtual float AutoStarPlotkV
        {
            get { return CGraphElement.UnknownValue; }
            set { }
        }

        #endregion Autoscale

        #region Defaults file

        /// <summary>
        /// Path of the TCC plot defaults: in the module's folder the host names, else beside the
        /// program.
        /// </summary>
        public static string GetDefaultTCCPropertiesPath(IAppHost cb)
        {
            string folder = null == cb ? null : cb.GetAlneBexFolder();
            if (string.IsNullOrEmpty(folder))
            {
                folder = AppDomain.CurrentDomain.BaseDirectory;
            }
            return Path.Combine(folder, DefaultTCCPropertiesFileName);
        }

        #endregion Defaults file
    }
}
