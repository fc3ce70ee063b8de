/*
 * A WPF window that switches between formatting tabs through a fixed map from PageKey values to
 * tab indexes. SelectTabItem turns a key into an index to open a tab. GetSelectedPage does the
 * reverse lookup, and the selection-changed handler uses it to branch on the open page. The
 * handler reacts only to events raised by a TabControl and takes no action in any branch. The
 * close button closes the window.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace PlotManager.FormatAxis.AxisOptions_Page.View
{
    public partial class FormatAxis : Window
    {
        public enum PageKey
        {
            AxisOptions,
            Number,
            Fill,
            LineColor,
            LineStyle,
            Shadow,
            Glow,
            ThreeDFormat,
            Alignment
        }

        /// <summary>
        /// Each key maps to a distinct index from 0 to 8, and that index is used directly as the
        /// tab control's SelectedIndex, in both directions.
        /// </summary>
        private Dictionary<PageKey, int> m_pageNumber = new Dictionary<PageKey, int> 
                                                            { { PageKey.AxisOptions, 0 },
                                                              { PageKey.Number, 1 },
                                                              { PageKey.Fill, 2 },
                                                              { PageKey.LineColor, 3},
                                                              { PageKey.LineStyle, 4},
                                                              { PageKey.Shadow, 5},
                                                              { PageKey.Glow, 6},
                                                              { PageKey.ThreeDFormat, 7},
                                                              { PageKey.Alignment, 8}
                                                            };

        #region Constructor
        public FormatAxis()
		{
			this.InitializeComponent();
		}
        #endregion

        /// <summary>
        /// Scans the map for the key whose index equals SelectedIndex. If none matches, for example
        /// SelectedIndex is -1 when no tab is selected, it falls back to AxisOptions.
        /// </summary>
        private PageKey GetSelectedPage()
        {
            int selectedTab = FormatAxis_TabControl.SelectedIndex;
            foreach (PageKey key in m_pageNumber.Keys)
            {
                if (m_pageNumber[key] == selectedTab)
                {
                    return key;
                }
            }

            return PageKey.AxisOptions;
        }

        /// <summary>
        /// A key missing from the map is ignored and the current tab stays selected. All nine enum
        /// names are mapped, so only an integer cast to PageKey outside 0–8 reaches that case.
        /// </summary>
        public void SelectTabItem(PageKey selectedTabItem)
        {
            if (m_pageNumber.ContainsKey(selectedTabItem))
            {
                FormatAxis_TabControl.SelectedIndex = m_pageNumber[selectedTabItem];
            }
        }

        #region TabControl Selection Changed
        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged is a bubbling routed event, so selectors nested inside the tabs
            // also reach this handler. Checking the source keeps only the tab control's own
            // selection changes.
            if (e.Source is TabControl)
            {
                switch (GetSelectedPage())
                {
                    case PageKey.AxisOptions:
                        break;
                    case PageKey.Number:
                        break;
                    case PageKey.Fill:
                        break;
                    case PageKey.LineColor:
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion

        private void Close_Button_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
