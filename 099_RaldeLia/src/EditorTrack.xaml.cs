/*
 * Hosts the track editing panes as tabs: track groups, routes, timetable, train configuration and
 * train assignment. Callers pick a tab through PageKey, which m_pageNumber turns into a tab index.
 * On a tab switch, pending grid edits in the pane being left are committed, and entering Train
 * Assign hands it the train configuration view model. On closing, the track group tree is cleared
 * and the owner is told through the callback.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.ComponentModel;


namespace RaldeLia
{
    //------------------------------------------------------------------------------
    #region public - EditorTrack class

    public partial class EditorTrack : Window
    {
        /// <summary>
        /// Sent through OnCommand with an empty parameter when the window is closing.
        /// </summary>
        public static string cmdOnTrackEditorClosed = "ON_TRACKEDITORCLOSED";
        /// <summary>
        /// Implemented by the code that opens the editor; the int results are ignored here.
        /// </summary>
        public interface EditorTrackCallback
        {
            int OnCommand(string commandString, string parameter);
            int OnCommand2(string commandString, string param1, string param2);
        }


        #region construction

        public enum PageKey
        {
            TrackGroup      = 0,
            TrackRoute      = 1,
            Timetable       = 2,
            TrainConfig     = 3,
            TrainAssign     = 4
        }

        /// <summary>
        /// Page key to tab index. GetSelectedPage searches it in reverse, so it must match the tab
        /// order in the XAML.
        /// </summary>
        private Dictionary<PageKey, int> m_pageNumber = new Dictionary<PageKey, int>()
        {
            { PageKey.TrackGroup, 0 },
            { PageKey.TrackRoute, 1 },
            { PageKey.Timetable, 2 },
            { PageKey.TrainConfig, 3 },
            { PageKey.TrainAssign, 4 }
        };

        private string m_ProjectName;
        private string m_ProjectPath;

        /// <summary>
        /// The setter also writes GeneralInfo, so code reading that singleton sees the same path.
        /// </summary>
        public string ProjectPath
        {
            get { return this.m_ProjectPath; }
            set 
            {
                this.m_ProjectPath = value;
                GeneralInfo.Instance.ProjectPath = value;
            }
        }

        public string ProjectName
        {
            get { return this.m_ProjectName; }
            set { this.m_ProjectName = value;
            GeneralInfo.Instance.ProjectName = value; }
        }

        private EditorTrackCallback m_callback;

        public EditorTrack(EditorTrackCallback callback, PageKey selectedTabItem, bool isUnitEnglish)
        {
            // Set before InitializeComponent, so it is already in place while the XAML panes are
            // built.
            GeneralInfo.Instance.IsUnitEnglish = isUnitEnglish;
            InitializeComponent();

            m_callback = callback;

            // A key not in the map leaves the XAML's default tab selected.
            if (m_pageNumber.ContainsKey(selectedTabItem))
            {
                this.eTraxTabControl.SelectedIndex = m_pageNumber[selectedTabItem];
            }
        }

        //Go ahead and select the page to show when displaying the page.
        public void SelectTabItem(PageKey selectedTabItem)
        {
            if (m_pageNumber.ContainsKey(selectedTabItem))
            {
                this.eTraxTabControl.SelectedIndex = m_pageNumber[selectedTabItem];
            }
        }

        #endregion

        //------------------------------------------------------------------------------
        #region methods

        private void Window_Closing(object sender, CancelEventArgs e)
        {

            // Runs before the callback, so the tree is already empty when the owner hears of the
            // close.
            TrackGroupPane.TrackGroupsTree.ClearTrackGroups();
            m_callback.OnCommand(cmdOnTrackEditorClosed, "");
        }

        /// <summary>
        /// Returns the window handle of the eTrax application
        /// </summary>
        /// <returns></returns>
        public IntPtr GetWindowHandle()
        {
             // The handle stays IntPtr.Zero until the window's native window has been created.
             return new WindowInteropHelper(this).Handle;
        }

        public TrackGroupEditor TrackGroup()
        {
            return TrackGroupPane;
        }

        public TrackRouteEditor TrackRoute()
        {
            return RoutePane;
        }

        public TrackTimetableEditor TrackTimetable()
        {
            return TimetablePane;
        }

        public TrainConfigEditor TrainConfig()
        {
            return TrainConfigPane;
        }

        public TrainAssignEditor TrainAssign()
        {
            return TrainAssignPane;
        }

        /// <summary>
        /// Reverse lookup by linear scan; for example, index 4 gives TrainAssign. An index with no
        /// entry, such as -1 for no selection, falls back to TrackGroup.
        /// </summary>
        private EditorTrack.PageKey GetSelectedPage()
        {
            int selectedTab = eTraxTabControl.SelectedIndex;
            foreach (PageKey selectedPage in m_pageNumber.Keys)
            {
                if (m_pageNumber[selectedPage] == selectedTab)
                    return selectedPage;
            }
            return PageKey.TrackGroup;
        }


        private void eTraxTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged also bubbles up from selectors inside the panes, such as grids;
            // this check keeps only tab changes.
            if (e.Source is TabControl)
            {
                if(e.RemovedItems!=null && e.RemovedItems.Count > 0) {
                    // Matches on header text, so renaming a tab header in the XAML silently skips
                    // its commit.
                    if(((TabItem)e.RemovedItems[0]).Header.ToString() == "Train Assign")
                    {
                        // Commits edits still open in the grid before its tab is hidden.
                        TrainAssignPane.TrainAssignList.CommitGridChanges();
                    }
                    else if( ((TabItem)e.RemovedItems[0]).Header.ToString() == "Train Config")
                    {
                        TrainConfigPane.TrainConfigList.CommitGridChanges();
                    }
                }

                switch (GetSelectedPage())
                {
                    case PageKey.TrainAssign:
                        {
                            // Gives the assign pane the configuration view model; when coming from
                            // Train Config, this already includes the edits committed above.
                            this.TrainAssignPane.SelectionChanged(((ViewModelTrainConfigRoot)TrainConfigPane.TrainConfigList.DataContext));
                        }
                        break;
                }
            }
        }

        #endregion
    }
    #endregion
}
