// Stand-in of CrystalDecisions.Windows.Forms.CrystalReportViewer: shows the report's bound
// tables, one tab and grid each, under the report's text objects; Zoom scales the grids' font.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType { None, GroupTree, ParameterPanel }

    public class CrystalReportViewer : UserControl
    {
        readonly Label title = new Label();
        readonly TabControl tabs = new TabControl();
        object reportSource;
        int zoom = 100;

        public CrystalReportViewer()
        {
            title.Dock = DockStyle.Top;
            title.AutoSize = false;
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
            Controls.Add(title);
        }

        public int ActiveViewIndex { get; set; }
        public bool ShowCloseButton { get; set; }
        public bool ShowCopyButton { get; set; }
        public bool ShowGroupTreeButton { get; set; }
        public bool ShowLogo { get; set; }
        public ToolPanelViewType ToolPanelView { get; set; }
        public int ZoomPercent { get { return zoom; } }
        internal TabControl Tabs { get { return tabs; } }

        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; Show(value as ReportDocument); }
        }

        void Show(ReportDocument report)
        {
            tabs.TabPages.Clear();
            title.Text = report == null ? "" : string.Join(Environment.NewLine, report.Texts().Select(t => t.Text));
            title.Height = (title.Text.Split('\n').Length + 1) * Font.Height;
            if (report == null)
                return;
            foreach (DataTable table in report.BoundTables())
            {
                var page = new TabPage(table.TableName);
                var grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = table };
                page.Controls.Add(grid);
                tabs.TabPages.Add(page);
            }
            ApplyZoom();
        }

        /// <summary>Percent of the normal size, as the report viewer's zoom.</summary>
        public void Zoom(int percent)
        {
            zoom = percent > 0 ? percent : 100;
            ApplyZoom();
        }

        void ApplyZoom()
        {
            tabs.Font = new Font(Font.FontFamily, Font.Size * zoom / 100f);
        }
    }
}
