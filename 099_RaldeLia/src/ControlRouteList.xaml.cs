/*
 * Lists track routes in a grid bound to a ViewModelTrackRouteRoot held as DataContext, and
 * forwards add, delete, move and member edits to that root. Selecting a route loads it into a
 * separate detail view, set with SetDetailView, and reports its Id through the callback set with
 * SetCallback. The m_ignoreChange flag is set around every detail refresh so that selection events
 * raised meanwhile are dropped.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace RaldeLia
{
    /// <summary>
    /// Description for ControlRouteList.
    /// </summary>
    public partial class ControlRouteList : UserControl
    {
        private ControlRouteDetail m_detailView;
        /// <summary>
        /// Last route sent to the detail view; selecting it again does not refresh the detail view
        /// a second time.
        /// </summary>
        private ViewModelTrackRoute m_selected;
        private EditorTrack.EditorTrackCallback m_callback;
        /// <summary>
        /// True only while the detail view is being refreshed; the selection handler returns at
        /// once while it is set.
        /// </summary>
        private bool m_ignoreChange;

        public ControlRouteList()
        {
            InitializeComponent();
            this.headerDistance.Header = TrackDetailHeader.Distance;

            // A new root is set here so the forwarding methods have a root before any call to
            // ResetViewModel.
            ResetViewModel(new ViewModelTrackRouteRoot());
        }

        public ViewModelTrackRoute FindTrackRoute(UInt64 id)
        {
            // Each forwarding method expects DataContext to be a ViewModelTrackRouteRoot, as set
            // by the constructor or ResetViewModel; otherwise the cast yields null and the call
            // throws.
            ViewModelTrackRouteRoot root = this.DataContext as ViewModelTrackRouteRoot;
            return root.FindTrackRoute(id);
        }

        public void AddTrackRoute(ViewModelTrackRoute group)
        {
            ViewModelTrackRouteRoot root = this.DataContext as ViewModelTrackRouteRoot;
            root.AddTrackRoute(group);
            // Selecting the new route raises SelectionChanged, which shows it in the detail view
            // and reports it through the callback.
            this.TrackRouteList.SelectedItem = group;
        }

        public void DeleteTrackRoute(ViewModelTrackRoute group)
        {
            ViewModelTrackRouteRoot root = this.DataContext as ViewModelTrackRouteRoot;
            root.DeleteTrackRoute(group);

            // update the selection
            if (root.TrackRoutes.Count == 0)
            {
                // The detail view is cleared only when no routes remain. For example, deleting the
                // single remaining route leaves Count at 0 and refreshes the detail view with
                // null; otherwise the detail view keeps its content.
                m_ignoreChange = true;
                m_detailView.RefreshViewModel(null);
                m_ignoreChange = false;
            }
        }

        public void DeleteTrackRouteMember(ViewModelTrackRoute group, List<ViewModelTrackRouteMember> members)
        {
            ViewModelTrackRouteRoot root = this.DataContext as ViewModelTrackRouteRoot;
            root.DeleteTrackRouteMember(group, members);
        }

        public void AddTrackRouteMember(ViewModelTrackRoute group, List<ViewModelTrackRouteMember> members)
        {
            ViewModelTrackRouteRoot root = this.DataContext as ViewModelTrackRouteRoot;
            root.AddTrackRouteMember(group, members);
        }

        public void InsertTrackRouteMember(ViewModelTrackRoute group, int insertAt, List<ViewModelTrackRouteMember> members)
        {
            ViewModelTrackRouteRoot root = this.DataContext as ViewModelTrackRouteRoot;
            root.InsertTrackRouteMember(group, insertAt, members);
        }

        public void AddNewTrackRouteMember(ViewModelTrackRoute group)
        {
            ViewModelTrackRouteRoot root = this.DataContext as ViewModelTrackRouteRoot;
            root.AddNewTrackRouteMember(group);
        }

        public void MoveTrackRoute(ViewModelTrackRoute group, bool up)
        {
            ViewModelTrackRouteRoot root = this.DataContext as ViewModelTrackRouteRoot;
            root.MoveTrackRoute(group, up);
        }

        public void ClearTrackRoutes()
        {
            ViewModelTrackRouteRoot root = this.DataContext as ViewModelTrackRouteRoot;
            root.ClearTrackRoutes();
        }

        public void ResetViewModel(ViewModelTrackRouteRoot root)
        {
            // Passing the root that is already set leaves DataContext unchanged.
            if (this.DataContext != root)
            {
                this.DataContext = root;
            }
        }

        public void SetDetailView(ControlRouteDetail detailView)
        {
            m_detailView = detailView;
        }

        public void SetCallback(EditorTrack.EditorTrackCallback callback)
        {
            m_callback = callback;
        }

        private void TrackRouteList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (m_ignoreChange)
            {
                return;
            }

            // Events that only remove a selection carry no added item and change nothing.
            if (e.AddedItems == null || e.AddedItems.Count == 0)
            {
                return;
            }

            // Only the first added item is used.
            ViewModelTrackRoute viewModel = e.AddedItems[0] as ViewModelTrackRoute;
            if (viewModel != null)
            {
                if (viewModel != m_selected)
                {
                    // Without a detail view, m_selected is not updated, so the same route can
                    // still be shown once a detail view is set.
                    if (m_detailView != null)
                    {
                        m_selected = viewModel;

                        m_ignoreChange = true;
                        m_detailView.RefreshViewModel(viewModel);
                        m_ignoreChange = false;

                        // The route's Id is sent as a decimal string along with the selection
                        // command.
                        m_callback.OnCommand(TrackRouteEditor.cmdOnTrackRouteSelected, Convert.ToString(viewModel.Id));
                    }
                }
            }
        }
    }
}
