using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace ETTrend
{
    /// <summary>
    /// Dialog editing a trend's plot options in place: the axes (and each extra Y axis), the
    /// options of each trend line, and the grid. OK keeps the changes; the caller then applies
    /// them to the chart.
    /// </summary>
    public class PlotOptions : Form
    {
        public enum PlotOptionPages
        {
            AxisPage,
            TrendPage,
            GridPage
        }

        private TabControl tabControl = new TabControl();
        private TabPage axisPage = new TabPage("Axes");
        private TabPage trendPage = new TabPage("Trends");
        private TabPage gridPage = new TabPage("Grid");
        private ListBox trendList = new ListBox();
        private PropertyGrid trendProperties = new PropertyGrid();
        private Hashtable trendsOptions;

        public PlotOptions(TrendView owner, YAxis[] yAxes)
        {
            LFTrendView trendView = owner.ETTrendView;
            trendsOptions = trendView.TrendsOptions;
            Text = "Plot Options";
            ClientSize = new Size(520, 440);
            StartPosition = FormStartPosition.CenterParent;

            ComboBox axisChoice = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
            PropertyGrid axisProperties = new PropertyGrid { Dock = DockStyle.Fill };
            ArrayList axes = new ArrayList();
            axes.Add(trendView.AxesOptions);
            axisChoice.Items.Add("Primary axes");
            if (yAxes != null)
                foreach (YAxis axis in yAxes)
                    if (axis != null)
                    {
                        axes.Add(axis);
                        axisChoice.Items.Add(axis.YAxisLabel);
                    }
            axisChoice.SelectedIndexChanged += delegate { axisProperties.SelectedObject = axes[axisChoice.SelectedIndex]; };
            axisChoice.SelectedIndex = 0;
            axisPage.Controls.Add(axisProperties);
            axisPage.Controls.Add(axisChoice);

            trendList.Dock = DockStyle.Left;
            trendList.Width = 180;
            trendList.Sorted = true;
            foreach (string key in trendsOptions.Keys)
                trendList.Items.Add(key);
            trendProperties.Dock = DockStyle.Fill;
            trendList.SelectedIndexChanged += delegate
            {
                trendProperties.SelectedObject = trendList.SelectedItem == null ? null : trendsOptions[trendList.SelectedItem];
            };
            trendPage.Controls.Add(trendProperties);
            trendPage.Controls.Add(trendList);

            gridPage.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = trendView.GridsOptions });

            tabControl.Dock = DockStyle.Fill;
            tabControl.TabPages.AddRange(new TabPage[] { axisPage, trendPage, gridPage });

            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(340, 6) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(425, 6) };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.Add(tabControl);
            Controls.Add(buttons);
        }

        public void ShowPage(PlotOptionPages page)
        {
            tabControl.SelectedIndex = (int)page;
        }

        /// <summary>
        /// Selects the options of the named trend on the trend page: a full series name, or the tag
        /// name a series carries in its Tag.
        /// </summary>
        public void ShowSeriesNameNode(string seriesName)
        {
            foreach (object item in trendList.Items)
                if (seriesName != null && (seriesName.StartsWith((string)item) || ((string)item).EndsWith("-" + seriesName)))
                {
                    trendList.SelectedItem = item;
                    return;
                }
        }
    }
}
