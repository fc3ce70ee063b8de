using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LorraTix;

namespace FenbeRex
{
    /// <summary>
    /// The graph base: what its components (axes, grid, legend) ask of it: the axes by place,
    /// the graph's properties, the host's formatting and project, and the output the graph is
    /// drawing for (screen, print preview, print, export).
    /// </summary>
    public partial class ValueFormatter
    {
        /// <summary>Drawing for a print preview, a print or an export (not the screen).</summary>
        public bool IsPaintingPreview { get; set; }
        public bool IsPrinting { get; set; }

        /// <summary>true while the graph's properties change for a moment (no relayout).</summary>
        public bool EphemeralChanging { get; set; }

        /// <summary>true while the screen is being updated (the legend doesn't resize).</summary>
        public bool ScreenUpdating { get; set; }

        /// <summary>true while the plot is being saved as a picture (not drawn on the screen).</summary>
        public bool SavingAsImage { get; set; }

        public bool IsExporting()
        {
            return SavingAsImage;
        }

        /// <summary>The graph's current axis and time axis (the grid's neighbours).</summary>
        internal HorizontalAxisBase C()
        {
            return GetXAxis();
        }

        internal VerticalAxisBase D()
        {
            return GetYAxis();
        }

        public CGraphProperties GetGraphData()
        {
            return m_GraphProps;
        }

        /// <summary>The application host (decimal separator, dates).</summary>
        public IAppHost Formatter
        {
            get { return et_object; }
        }

        /// <summary>The project (its path, values).</summary>
        public IOneLineHost CurrentProject
        {
            get { return etap; }
        }

        /// <summary>Today's date as the host writes dates.</summary>
        public string Today
        {
            get { return null == et_object ? DateTime.Today.ToShortDateString() : et_object.GetFormatedDateString(DateTime.Today); }
        }

        /// <summary>
        /// The area the graph is shown in: its parent, or itself.
        /// </summary>
        public Control Workspace()
        {
            return null == Parent ? this : Parent;
        }

        /// <summary>
        /// Repaints the part of the graph under the path (a component changed).
        /// </summary>
        public void InvalidateOutRectangle(GraphicsPath Path)
        {
            using (Region region = new Region(Path))
            {
                Invalidate(region);
            }
        }
    }
}
