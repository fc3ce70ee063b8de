using FenbeRex;

namespace LorraTix
{
    /// <summary>
    /// The TCC graph's zoom window (a window showing a range enlarged, outlined on the graph) and
    /// the host's property editors.
    /// </summary>
    public partial class CTCCGraph
    {
        private ZoomPainter m_ZoomPainter;

        /// <summary>the outline of the zoom window's range, while the window is open</summary>
        private ZoomElement _ZoomElement
        {
            get { return null == m_ZoomPainter ? null : m_ZoomPainter.Marker; }
        }

        /// <summary>The zoom window was closed: the next zoom opens a new one.</summary>
        internal void ZoomWindowClosed()
        {
            m_ZoomPainter = null;
            Invalidate();
        }

        internal EditorManager GetEditorManager()
        {
            return new EditorManager(Host);
        }

        /// <summary>
        /// One property editor at a time: tells whether one of the host's editors is open.
        /// </summary>
        internal sealed class EditorManager
        {
            private readonly IOneLineHost m_Host;

            internal EditorManager(IOneLineHost Host)
            {
                m_Host = Host;
            }

            internal bool IsEditorOpen()
            {
                return null != m_Host && m_Host.IsAnyPropertyEditorOpen();
            }
        }
    }
}
