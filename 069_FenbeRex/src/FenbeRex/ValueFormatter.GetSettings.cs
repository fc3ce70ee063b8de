using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using LorraTix;
using RenvaRex;

namespace FenbeRex
{
    /// <summary>
    /// The graph base under the names the elements, cursors and evaluation read it by: the plot
    /// settings, the calculation mode, the hosts, elements by id, and alerts written to the
    /// evaluation report.
    /// </summary>
    public partial class ValueFormatter
    {
        private AccessController m_AccessController;

        #region Plot settings

        /// <summary>The graph's plot settings (extrapolation, tooltips, test current, curve ids).</summary>
        internal CGraphProperties GetSettings() { return GetGraphProperties(); }
        internal CGraphProperties GetGraphSettings() { return GetGraphProperties(); }
        internal CGraphProperties GetDisplayOptions() { return GetGraphProperties(); }
        internal CGraphProperties OverloadAndJam() { return GetGraphProperties(); }

        /// <summary>true when the graph shows the coordination ranges (a plot setting).</summary>
        internal bool ShowsCoordinationRanges()
        {
            return null != m_GraphProps && m_GraphProps.m_ShowRange;
        }

        /// <summary>Shows or hides the coordination ranges and redraws.</summary>
        internal void SetShowCoordinationRanges(bool ShowRange)
        {
            if (null != m_GraphProps && m_GraphProps.m_ShowRange != ShowRange)
            {
                m_GraphProps.m_ShowRange = ShowRange;
                Invalidate();
            }
        }

        /// <summary>true when the curves are shown normalized (shifted to their fault current).</summary>
        internal bool j() { return AutoShift; }

        #endregion

        #region Calculation mode

        internal CalculationMode Mode
        {
            get { return m_CalculationMode; }
        }

        /// <summary>
        /// true while the graph only evaluates (no display): invisible curves are not logged and
        /// no extrapolated relay lines are built.
        /// </summary>
        internal bool l() { return IsAutoStarMode(); }
        internal bool ExecutionMode() { return l(); }

        /// <summary>true while the graph sets several values at once (blocked elements wait).</summary>
        internal bool atb() { return IsSettingValues(); }

        internal bool PrinterGraph
        {
            get { return IsPrinting; }
        }

        #endregion

        #region Hosts

        internal IOneLineHost DirectStarData { get { return etap; } }
        internal IOneLineHost star { get { return etap; } }
        internal IOneLineHost Study { get { return etap; } }
        internal IOneLineHost ProjectData { get { return etap; } }
        internal IOneLineHost m_ProjectInfoManager { get { return etap; } }
        internal IOneLineHost Notebook { get { return etap; } }
        internal IOneLineHost DataRetriever { get { return etap; } }
        internal IAppHost DirectStarComm { get { return et_object; } }
        internal IAppHost apf { get { return et_object; } }

        internal string GetProjectPath()
        {
            return null == etap ? string.Empty : etap.GetProjectPath();
        }

        internal string STARName
        {
            get { return null == etap ? string.Empty : etap.GetSTARName(); }
        }

        /// <summary>The element's DBID as the project knows it now (a saved DBID may have moved).</summary>
        internal DBID CurrentProjectDBID(DBID SavedId)
        {
            if (null == etap || null == SavedId)
            {
                return SavedId;
            }
            return etap.GetCurrentDBID(SavedId);
        }

        /// <summary>
        /// A project value of the graph changed: the graph is drawn again so that the labels
        /// showing the tag read it anew; true when a project is there to give the value.
        /// </summary>
        internal bool OnProjectValueChanged(string TagName)
        {
            Invalidate();
            return null != etap && 0 < TagName.Length;
        }

        /// <summary>The access rights of the project at its revision level (made once).</summary>
        internal AccessController CurrentAccessController
        {
            get { return m_AccessController; }
        }

        internal AccessController GetGraphAccessController()
        {
            if (null == m_AccessController)
            {
                m_AccessController = new AccessController(et_object, null);
            }
            return m_AccessController;
        }

        /// <summary>The revision level changed: the rights are read again and the graph redrawn.</summary>
        internal void OnRevisionLevelChanged()
        {
            if (null != m_AccessController)
            {
                m_AccessController.CurrentMode = AccessController.AccessMode.Unknown;
            }
            Invalidate();
        }

        #endregion

        #region Elements

        internal CGrid Q() { return DataArea; }
        internal CGrid GetViewPort() { return DataArea; }
        internal Size aj() { return GetPlotOffset(); }

        internal void Add(CGraphElement Element)
        {
            AddGraphElement(Element);
        }

        internal void Remove(DBID Id, bool Refresh)
        {
            CGraphElement element = GetElementByDBID(Id);
            if (null != element)
            {
                RemoveGraphElement(element, Refresh);
            }
        }

        /// <summary>Puts a cursor or measurement on the graph.</summary>
        internal void a(CGraphElement Element)
        {
            AddGraphElement(Element);
        }

        /// <summary>The element with the DBID, or null.</summary>
        internal CGraphElement a(DBID Id)
        {
            return GetElementByDBID(Id);
        }

        internal CGraphElement GetObject(DBID Id)
        {
            return GetElementByDBID(Id);
        }

        /// <summary>The top-level elements (the devices the host placed).</summary>
        internal CGraphElement[] GetTopLevelElements()
        {
            return new List<CGraphElement>(m_TopLevelElements.Values).ToArray();
        }

        /// <summary>The element with the id, on the graph or among the parts of a device, or null.</summary>
        internal CGraphElement GetGraphElement(string ID)
        {
            foreach (CGraphElement element in _AllElements)
            {
                if (element.ID == ID)
                {
                    return element;
                }
            }
            foreach (CGraphElement element in _AllElements)
            {
                foreach (IGraphElement part in element.GetSubElements())
                {
                    CGraphElement child = part as CGraphElement;
                    if (null != child && child.ID == ID)
                    {
                        return child;
                    }
                }
            }
            return null;
        }

        internal CGraphElement c_FindElementByID(string ID) { return GetGraphElement(ID); }
        internal CGraphElement c(string ID) { return GetGraphElement(ID); }

        #endregion

        #region Graph pieces and order

        internal IOneLineHost m_LORDELINGdtm { get { return etap; } }
        internal IAppHost m_LORDELINGstrm { get { return et_object; } }
        internal IOneLineHost ParentView { get { return etap; } }
        internal IOneLineHost m_Projects { get { return etap; } }

        /// <summary>The selected elements (the last one added is the one the editors open).</summary>
        internal SelectedElementList Selection { get { return _SelectedElementList; } }
        internal SelectedElementList SelectedElements { get { return _SelectedElementList; } }

        /// <summary>The data area on the form.</summary>
        internal Rectangle GraphPosition
        {
            get { return null == DataArea ? ClientRectangle : DataArea.Bounds; }
        }

        internal bool ArcFlashMode
        {
            get { return CalculationMode.ArcFlash == m_CalculationMode; }
        }

        /// <summary>Upper graphs of a device are shown (set by the graph that opens this one).</summary>
        internal bool ShowVeryTopPhaseCurves { get; set; }

        /// <summary>Each phase's fault current is shown at the device rather than one arrow.</summary>
        internal bool ShowEachPhaseFaultAtTheDevice { get; set; }

        /// <summary>The evaluation graph opened from this one (one at a time).</summary>
        internal void SetAutoStarTCC(ValueFormatter Graph)
        {
            m_AutoStarGraph = Graph;
        }

        internal void ReleaseAutoStarTCC(ValueFormatter Graph)
        {
            if (m_AutoStarGraph == Graph)
            {
                m_AutoStarGraph = null;
            }
        }

        /// <summary>true when the element is a part of a device (the device is what moves).</summary>
        internal bool IsDevicePart(CGraphElement Element)
        {
            return Element.SelectTop() != Element;
        }

        internal IGraphElement c(CGraphElement Element)
        {
            return Element.SelectTop();
        }

        /// <summary>Brings the element to the front (painted last).</summary>
        internal void BringElementToFront(CGraphElement Element)
        {
            if (_AllElements.Contains(Element))
            {
                _AllElements.Remove(Element);
                _AllElements.Add(Element);
                Invalidate();
            }
        }

        /// <summary>Sends the element to the back (painted first).</summary>
        internal void SendElementToBack(CGraphElement Element)
        {
            if (_AllElements.Contains(Element))
            {
                _AllElements.Remove(Element);
                _AllElements.Insert(0, Element);
                Invalidate();
            }
        }

        /// <summary>A label was shown or hidden: the elements are laid out again.</summary>
        internal void ak()
        {
            RefreshGraph();
        }

        internal void Redraw()
        {
            RefreshGraph();
        }

        internal void RedrawGraph()
        {
            RefreshGraph();
        }

        /// <summary>true when the element's device is on this graph and shown.</summary>
        internal bool IsElementVisible(CGraphElement Element)
        {
            CGraphElement top = Element.SelectTop() as CGraphElement;
            return _AllElements.Contains(null == top ? Element : top) && Element.Enabled;
        }

        /// <summary>true when no other curve on the graph has the id.</summary>
        internal bool uniqueIDExcept(string ID, CGraphElement Except)
        {
            foreach (CGraphElement element in _AllElements)
            {
                if (element != Except && element.ID == ID)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region Axes and grid (R-X diagram)

        internal void AddXAxisView(HorizontalAxisBase Axis)
        {
            AddGraphElement(Axis);
            Controls.Add(Axis);
        }

        internal void AddYAxisView(VerticalAxisBase Axis)
        {
            AddGraphElement(Axis);
            Controls.Add(Axis);
        }

        internal void AddGrid(CGrid Grid)
        {
            AddGraphElement(Grid);
            Controls.Add(Grid);
        }

        internal void SetShowGrid(bool Show)
        {
            if (null != DataArea)
            {
                DataArea.Visible = Show;
            }
        }

        internal void SetPlotSize(Size PlotSize)
        {
            Size = PlotSize;
            UpdateAxisLayout();
            RefreshGraph();
        }

        #endregion

        #region Project values

        internal string ProjectTitle { get { return GetProjectValue("ProjectTitle"); } }
        internal string ProjectFile { get { return GetProjectValue("ProjectFile"); } }
        internal string ProjectRemarks { get { return GetProjectValue("ProjectRemarks"); } }
        internal string Engineer { get { return GetProjectValue("Engineer"); } }
        internal string Contract { get { return GetProjectValue("Contract"); } }
        internal string CurrentRevisionLevel { get { return GetProjectValue("CurrentRevisionLevel"); } }

        internal string SerialNumber
        {
            get { return null == etap ? string.Empty : etap.GetSerialNumber(); }
        }

        /// <summary>The kind of fault the graph shows.</summary>
        internal string Fault
        {
            get { return FaultType.ToString(); }
        }

        #endregion

        #region Curves, defaults and deleting

        /// <summary>The graph's own plot settings, which the defaults are applied to.</summary>
        protected CGraphProperties GraphDefaultSettings { get { return m_GraphProps; } }

        /// <summary>
        /// The curves and labels the graph shows (available and enabled on it), in paint order: of a
        /// device that isn't shown, the parts of it that are (a relay's zones, a line's impedance on
        /// the R-X diagram). The R-X diagram scales to them.
        /// </summary>
        protected ArrayList ElementList
        {
            get
            {
                ArrayList shown = new ArrayList();
                foreach (CGraphElement element in _AllElements)
                    AddShown(shown, element);
                return shown;
            }
        }

        private static void AddShown(ArrayList Shown, IGraphElement Element)
        {
            CGraphElement element = Element as CGraphElement;
            if (null == element) return;
            if (element.Available && element.Enabled) { Shown.Add(element); return; }
            foreach (IGraphElement part in element.GetSubElements())
                AddShown(Shown, part);
        }
        protected ArrayList _SelectableCurves { get { return _AllElements; } }

        /// <summary>true when the axes may follow the curves now.</summary>
        protected virtual bool CanAutoScale()
        {
            return !IsAutoScaleSuppressed() && !m_Constructing;
        }

        /// <summary>Takes the element with the DBID off the selection and off the graph.</summary>
        protected void DeleteSelectedGraphElement(DBID Id, bool Refresh)
        {
            CGraphElement element = GetElementByDBID(Id);
            if (null != element)
            {
                element.Selected = false;
                _SelectedElementList.Remove(element);
                DeleteGraphElement(element, Refresh);
            }
        }

        /// <summary>An axis label changed: the pieces are laid out around it again.</summary>
        protected void ResetLabelPositions()
        {
            UpdateAxisLayout();
            Invalidate();
        }

        #endregion

        #region Evaluation shapes, priority and applied properties

        /// <summary>Puts a combined curve on the graph for an evaluation and works its curves out.</summary>
        internal void AddToTCC(IntegratedShape Shape)
        {
            AddGraphElement(Shape);
            SetupIntegratedCurve(Shape);
        }

        /// <summary>Takes the evaluation's combined curve off the graph again.</summary>
        internal void RemoveFromTCC(IntegratedShape Shape)
        {
            RemoveGraphElement(Shape, false);
        }

        /// <summary>
        /// true when First's device is in front of Second's (painted later), so its curve is the
        /// one a measurement between the two refers to.
        /// </summary>
        internal bool HigherPriority(CGraphElement First, CGraphElement Second)
        {
            CGraphElement first = First.SelectTop() as CGraphElement ?? First;
            CGraphElement second = Second.SelectTop() as CGraphElement ?? Second;
            return _AllElements.IndexOf(first) > _AllElements.IndexOf(second);
        }

        /// <summary>
        /// true when an axis is logarithmic and yet set to allow values at or below zero (curves
        /// left off such an axis are not reported as invisible).
        /// </summary>
        internal bool HasExplicitNonPositiveLogScale()
        {
            Axis[] axes = { GetXAxis(), GetYAxis() };
            foreach (Axis axis in axes)
            {
                if (null != axis && axis.LogScale && axis.GetAllowNonPositive())
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The curve data form may be opened for a data curve (a graph kind may refuse it).</summary>
        protected virtual bool IsShowLordelinValidateSupported()
        {
            return true;
        }

        /// <summary>The edited plot settings become the graph's and are applied.</summary>
        internal void ApplyProperties(CGraphProperties Properties)
        {
            if (null != Properties)
            {
                m_GraphProps = Properties;
            }
            ApplyPropertyChanges();
        }

        #endregion

        #region Evaluation report

        /// <summary>
        /// Writes a result to the evaluation report once and logs its message to the host
        /// against the element when the result asks for it.
        /// </summary>
        internal int LogAlert(IReportItem Item, DBID Id, int Level, AutoStarReportDB ReportDB)
        {
            int result = 0;
            if (null != ReportDB && !ReportDB.HasMessage(Item.Message, Item.GetType().Name))
            {
                result = Item.Write(ReportDB);
            }
            if (Item.Log && null != etap)
            {
                etap.Log(Item.Message, Id, Level);
            }
            return result;
        }

        internal int OutputNotes(IReportItem Item, DBID Id, int Level, AutoStarReportDB ReportDB)
        {
            return LogAlert(Item, Id, Level, ReportDB);
        }

        internal int ValidateError(IReportItem Item, DBID Id, int Level, AutoStarReportDB ReportDB)
        {
            return LogAlert(Item, Id, Level, ReportDB);
        }

        #endregion
    }
}
