/*
 * Shows routes and their timetables as a tree, and turns the selected node into application state.
 * Selecting a node writes the shared CurrentRoute or CurrentRouteTimetable singleton, refreshes
 * the attached detail and days views, and enables or disables buttons on the TreeParent toolbars.
 * TreeParent, SetDetailView and SetDaysList must all be set before a timetable node can be
 * selected, because the selection handler uses them without null checks. The DataContext is filled
 * with a new root view model on the first Loaded event only.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RaldeLia
{
    /// <summary>
    /// Interaction logic for ControlRouteTimetableTree.xaml
    /// </summary>
    public partial class ControlRouteTimetableTree : UserControl
    {
        /// <summary>
        /// Loaded can be raised more than once, for example when the control is re-added to the
        /// visual tree, so this flag makes sure the root view model is created only on the first
        /// load.
        /// </summary>
        private bool m_bFirstTimeLoading = true;
        private ControlTrainSchedule m_detailView = null;
        private TimetableScheduleDays m_daysView = null;

        public TrackTimetableEditor TreeParent { get; set; }
        public ViewModelRouteTimetable LastDetailViewModel { get; private set; }

        public ControlRouteTimetableTree()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assigns only when a different instance is passed, so passing the current root again does
        /// not rebind the tree.
        /// </summary>
        public void ResetViewModel(ViewModelRoutesTimetableRoot root)
        {
            if (DataContext != root)
            {
                DataContext = root;
            }
        }

        public void SetDetailView(ControlTrainSchedule detailView)
        {
            m_detailView = detailView;
        }

        public void SetDaysList(TimetableScheduleDays daysView)
        {
            m_daysView = daysView;
        }

        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {

            // A route node only sets the current route and leaves timetable New as the only
            // enabled button, because no timetable is active yet.
            ViewModelRoute route = e.NewValue as ViewModelRoute;
            if (route != null)
            {
                CurrentRoute.Instance.Item = route.Item;
                TreeParent.EnableTimetableToolbarButton(TrackTimetableEditor.ButtonType.Import, false);
                TreeParent.EnableTimetableToolbarButton(TrackTimetableEditor.ButtonType.New, true);
                TreeParent.EnableTimetableToolbarButton(TrackTimetableEditor.ButtonType.Edit, false);
                TreeParent.EnableTimetableToolbarButton(TrackTimetableEditor.ButtonType.Delete, false);
                TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.New, false);
                TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.Delete, false);
                TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.HideDwell, false);
                TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.HideDeparture, false);

                TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.AddToLeft, false);
                TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.AddToRight, false);

                return;
            }
            ViewModelRouteTimetable timeTable = e.NewValue as ViewModelRouteTimetable;
            if (timeTable != null)
            {
                // The undo history is cleared before the new timetable becomes current, so undo
                // steps never reach back into another timetable. Its train stops are loaded before
                // the detail and days views are refreshed from it.
                using (new WaitCursorIndicator(this))
                {
                    TrainScheduleHistoryManager.Instance.ClearHistory();
                    CurrentRouteTimetable.Instance.Item = timeTable.Item;
                    CurrentRouteTimetable.Instance.Item.GetTimetableTrainStops();
                    LastDetailViewModel = timeTable;
                    m_detailView.RefreshViewModel(timeTable);
                    m_daysView.RefreshViewModel(timeTable);
                    TreeParent.EnableTimetableToolbarButton(TrackTimetableEditor.ButtonType.New, true);
                    TreeParent.EnableTimetableToolbarButton(TrackTimetableEditor.ButtonType.Edit, true);
                    TreeParent.EnableTimetableToolbarButton(TrackTimetableEditor.ButtonType.Delete, true);
                    TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.New, true);
                    TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.HideDwell, true);
                    TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.HideDeparture, true);

                    // Import is offered only for a timetable that does not already hold imported
                    // data.
                    if (CurrentRouteTimetable.Instance.Item.HasImportedData)
                    {
                        TreeParent.EnableTimetableToolbarButton(TrackTimetableEditor.ButtonType.Import, false);
                    }
                    else
                    {
                        TreeParent.EnableTimetableToolbarButton(TrackTimetableEditor.ButtonType.Import, true);
                    }

                    // The train-level buttons follow whatever train the refreshed detail view
                    // still reports as clicked.
                    if (m_detailView.CurrentTrainClicked != null)
                    {
                        TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.Delete, true);
                        TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.AddToLeft, true);
                        TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.AddToRight, true);
                    }
                    else
                    {
                        TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.Delete, false);
                        TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.AddToLeft, false);
                        TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.AddToRight, false);
                    }
                }
                return;
            }
            // Any other node, or a cleared selection (null), disables only Import and leaves the
            // other buttons in their previous state.
            TreeParent.EnableTimetableToolbarButton(TrackTimetableEditor.ButtonType.Import, false);
        }

        private void Item_MouseLeftButtonDown1(object sender, MouseButtonEventArgs e)
        {
            // The sender is cast and checked, and then the handler returns without doing anything
            // else.
            StackPanel stackPanel = sender as StackPanel;
            if (stackPanel == null)
            {
                return;
            }
        }

        public void ExpandTree()
        {
            // Only top-level items are visited. ContainerFromItem returns null for items whose
            // containers have not been generated yet, so those items are skipped, and nested nodes
            // keep their state.
            foreach (var item in RouteTimetableTree.Items)
            {
                TreeViewItem treeViewItem = RouteTimetableTree.ItemContainerGenerator.ContainerFromItem(item) as System.Windows.Controls.TreeViewItem;
                if (treeViewItem != null)
                {
                    treeViewItem.IsExpanded = true;
                }
            }
        }

        public void CollapseTree()
        {
            foreach (var item in RouteTimetableTree.Items)
            {
                TreeViewItem treeViewItem = RouteTimetableTree.ItemContainerGenerator.ContainerFromItem(item) as System.Windows.Controls.TreeViewItem;
                if (treeViewItem != null)
                {
                    treeViewItem.IsExpanded = false;
                }
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // reset during the first time execution only.
            if (m_bFirstTimeLoading)
            {
                ResetViewModel(new ViewModelRoutesTimetableRoot());
                m_bFirstTimeLoading = false;
            }
        }

        public ViewModelRoute GetCurrentRoute()
        {
            // Searches the routes in order and returns the first route that is selected itself or
            // has a selected timetable child. Children that are not timetables are ignored.
            // Returns null when nothing is selected. The DataContext is assumed to be the root set
            // by ResetViewModel.
            ViewModelRoutesTimetableRoot root = DataContext as ViewModelRoutesTimetableRoot;
            foreach (ViewModelRoute route in root.Routes)
            {
                if (route.IsSelected)
                {
                    return route; // user selected the route node
                }
                foreach (ViewModelBase child in route.Children)
                {
                    ViewModelRouteTimetable timetable = child as ViewModelRouteTimetable;
                    if (timetable != null && timetable.IsSelected)
                    {
                        return route; // user selected the timetable under a route
                    }
                }
            }
            return null; // user does not select any.
        }

        private void TreeView_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focus in the tree turns off the train-level Delete and AddToLeft/AddToRight buttons.
            // They come back when a timetable is selected while the detail view has a clicked
            // train.
            TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.AddToLeft, false);
            TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.AddToRight, false);
            TreeParent.EnableTrainToolbarButton(TrackTimetableEditor.ButtonType.Delete, false);
        }
    }
}
