using System.Collections.Generic;
using System.Drawing;
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// The graph base: the states the elements ask about while they change (settings being set,
    /// the graph updating, a file loading), the top-level elements by id, and the time axis
    /// range.
    /// </summary>
    public partial class ValueFormatter
    {
        private int m_SettingValues;
        private int m_Updating;
        private readonly Dictionary<uint, CGraphElement> m_TopLevelElements = new Dictionary<uint, CGraphElement>();

        /// <summary>true while a file of the graph is being read.</summary>
        internal bool FileLoading;

        /// <summary>
        /// true when the user may drag the elements' handles (not while a cursor is placed or the
        /// graph only calculates).
        /// </summary>
        internal virtual bool CanAdjustElements()
        {
            return 0 == _TimeDifferenceState && CalculationMode.Standard == m_CalculationMode;
        }

        /// <summary>
        /// Several settings are being set at once: elements added meanwhile join in.
        /// </summary>
        internal void StartSettingValues() { ++m_SettingValues; }
        internal void EndSettingValues() { if (0 < m_SettingValues) --m_SettingValues; }
        internal bool IsSettingValues() { return 0 < m_SettingValues; }

        /// <summary>
        /// The graph itself changes the selection or the elements (no echo to the host).
        /// </summary>
        internal void BeginUpdate() { ++m_Updating; }
        internal void EndUpdate() { if (0 < m_Updating) --m_Updating; }
        internal bool IsUpdating() { return 0 < m_Updating; }

        internal bool IsFileLoading() { return FileLoading; }

        internal bool IsAutoStarMode() { return CalculationMode.AutoStar == m_CalculationMode; }

        /// <summary>
        /// true when the curves are shifted automatically to the plot voltage.
        /// </summary>
        internal bool IsAutoShiftMode() { return AutoShift; }

        /// <summary>
        /// Knows the top-level elements by their id (the host addresses them so).
        /// </summary>
        internal void RegisterTopLevelElement(CGraphElement Element)
        {
            m_TopLevelElements[Element.IID] = Element;
        }

        internal void UnregisterTopLevelElement(CGraphElement Element, bool Remove)
        {
            CGraphElement known;
            if (m_TopLevelElements.TryGetValue(Element.IID, out known) && known == Element)
            {
                m_TopLevelElements.Remove(Element.IID);
            }
            if (Remove)
            {
                RemoveGraphElement(Element, true);
            }
        }

        /// <summary>
        /// Takes an element off the graph (a temporary one when it was let go).
        /// </summary>
        internal void DeleteGraphElement(CGraphElement Element, bool Refresh)
        {
            UnregisterTopLevelElement(Element, false);
            RemoveGraphElement(Element, Refresh);
        }

        /// <summary>
        /// Offset of the plot in the control (the data area's top-left corner).
        /// </summary>
        internal Size GetPlotOffset()
        {
            System.Windows.Forms.Padding margins = GetTccMargins();
            return new Size(margins.Left, margins.Top);
        }

        /// <summary>
        /// Adds an element to the selection and shows it selected.
        /// </summary>
        internal void AddSelected(IGraphElement Element)
        {
            if (null != Element && !_SelectedElementList.Contains(Element))
            {
                _SelectedElementList.Add(Element);
            }
            _SelectedElementList.UpdateSelection();
            Invalidate();
        }

        /// <summary>
        /// The element under the mouse changed: the graph is drawn again.
        /// </summary>
        internal void UpdateHover()
        {
            Invalidate();
        }

        /// <summary>
        /// Range of the time axis.
        /// </summary>
        internal float GetYAxisMin()
        {
            VerticalAxisBase axis = GetYAxis();
            return null == axis ? CGraphElement.UnknownValue : axis.GetAxisMinimum();
        }

        internal float GetYAxisMax()
        {
            VerticalAxisBase axis = GetYAxis();
            return null == axis ? CGraphElement.UnknownValue : axis.GetAxisMaximum();
        }
    }
}
