/*
 * Hosts the TrackGroupTree tree view, whose DataContext is a ViewModelTrackGroupRoot, and forwards
 * add, insert, delete, move and clear requests to that root. A detail view and a command callback
 * are supplied from outside through SetDetailView and SetCallback. When the tree selection
 * changes, the owning group is pushed into the detail view. A left click on an item sends that
 * item's Id to the callback as a string. m_ignoreChange is raised while the detail view refreshes
 * so that selection changes caused by the refresh are not handled again. Expanding, collapsing and
 * searching reach only top-level group containers that have already been generated.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
#endregion

namespace RaldeLia
{
    #region ControlTrackTree
    /// <summary>
    /// Interaction logic for ControlTrackTree.xaml
    /// </summary>
    public partial class ControlTrackTree : System.Windows.Controls.UserControl
    {
        #region Fields
        /// <summary>
        /// Panel that shows the selected group. The load handler and the delete-to-empty path call
        /// it directly, so it must be set through SetDetailView before either of those can run.
        /// </summary>
        ControlTrackDetail m_detailView = null;
        /// <summary>
        /// Group last pushed to the detail view. A selection that resolves to this same group does
        /// not refresh the view again.
        /// </summary>
        ViewModelTrackGroup m_selected = null;
        /// <summary>
        /// Receives a command string on every item click, so SetCallback must have been called
        /// before an item can be clicked.
        /// </summary>
        EditorTrack.EditorTrackCallback m_callback = null;
        /// <summary>
        /// True only while the detail view is being refreshed. TreeView_SelectedItemChanged returns
        /// at once while it is set.
        /// </summary>
        Boolean m_ignoreChange = false;
        /// <summary>
        /// Top-level container tracked by SelectElement. UserControl_Loaded sets it to the first
        /// group's container, and it is collapsed when a search match lands in a different group.
        /// </summary>
        private TreeViewItem lastSelectedTreeItem;
        #endregion

        #region Constructors
        public ControlTrackTree()
        {
            InitializeComponent();
            // Starts with a fresh root so the forwarding methods have a root to cast to before a
            // real one is supplied.
            ResetViewModel(new ViewModelTrackGroupRoot());
        }
        #endregion

        #region Methods

        public ViewModelTrackGroup FindTrackGroup(ulong id)
        {
            // Each forwarding method assumes DataContext holds a ViewModelTrackGroupRoot; any
            // other object type makes this cast throw InvalidCastException.
            ViewModelTrackGroupRoot root = (ViewModelTrackGroupRoot)(this.DataContext);
            return root.FindTrackGroup(id);
        }
        public void AddTrackGroup(ViewModelTrackGroup group)
        {
            ViewModelTrackGroupRoot root = (ViewModelTrackGroupRoot)(this.DataContext);
            root.AddTrackGroup(group);
        }
        public void DeleteTrackGroup(ViewModelTrackGroup group)
        {
            ViewModelTrackGroupRoot root = (ViewModelTrackGroupRoot)(this.DataContext);
            root.DeleteTrackGroup(group);
            // Removing the last group leaves nothing to show, so the detail view is cleared with
            // null while selection handling is suppressed.
            if (root.TrackGroups.Count == 0)
            {
                this.m_ignoreChange = true;
                this.m_detailView.RefreshViewModel(null);
                this.m_ignoreChange = false;
            }
        }
        public void DeleteTrackGroupMember(ViewModelTrackGroup group, List<ViewModelTrackGroupMember> members)
        {
            ViewModelTrackGroupRoot root = (ViewModelTrackGroupRoot)(this.DataContext);
            root.DeleteTrackGroupMember(group, members);
        }
        public void AddTrackGroupMember(ViewModelTrackGroup group, List<ViewModelTrackGroupMember> members)
        {
            ViewModelTrackGroupRoot root = (ViewModelTrackGroupRoot)(this.DataContext);
            root.AddTrackGroupMember(group, members);
            // Only the add path asks the group to update its model after the change; insert and
            // delete stop at the root call.
            group.UpdateModel(group);
        }
        public void InsertTrackGroupMember(ViewModelTrackGroup group, int insertAt, List<ViewModelTrackGroupMember> members)
        {
            ViewModelTrackGroupRoot root = (ViewModelTrackGroupRoot)(this.DataContext);
            root.InsertTrackGroupMember(group, insertAt, members);
        }
        public void ClearTrackGroups()
        {
            ViewModelTrackGroupRoot root = (ViewModelTrackGroupRoot)(this.DataContext);
            root.ClearTrackGroups();
        }
        public void ResetViewModel(ViewModelTrackGroupRoot root)
        {
            // The DataContext is reassigned only for a different root, so passing the current root
            // again changes nothing.
            if (this.DataContext != root)
            {
                this.DataContext = root;
            }
        }
        public void SetDetailView(ControlTrackDetail detailView)
        {
            this.m_detailView = detailView;
        }
        public void SetCallback(EditorTrack.EditorTrackCallback callback)
        {
            this.m_callback = callback;
        }
        #endregion

        #region Event Handlers
        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            if (m_ignoreChange == true)
            {
                return;
            }
            ViewModelTrackGroup selectedTrackGroup;
            // The new selection may be a group or a member. A member resolves to its Parent group,
            // and any other value leaves null, so nothing happens.
            selectedTrackGroup = (e.NewValue as ViewModelTrackGroup); // Selecting track group?
            if (selectedTrackGroup == null)
            {
                // Check for selection of member of track group.
                ViewModelTrackGroupMember trackMember;
                trackMember = (e.NewValue as ViewModelTrackGroupMember);
                if (trackMember != null)
                {
                    selectedTrackGroup = (trackMember.Parent as ViewModelTrackGroup);
                }
            }
            // The detail view is refreshed only for a different group and only when a detail view
            // is attached. The flag blocks handling of selection changes that the refresh itself
            // raises.
            if (selectedTrackGroup != null
                && selectedTrackGroup != m_selected
                && this.m_detailView != null)
            {
                m_selected = selectedTrackGroup;
                m_ignoreChange = true;
                this.m_detailView.RefreshViewModel(selectedTrackGroup);
                m_ignoreChange = false;
            }
        }

        private void Item_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The handler is attached to item StackPanels, and the panel's DataContext decides
            // which command is sent. The member check runs first, so a member never falls through
            // to the group command.
            StackPanel panel = sender as StackPanel;
            if (panel == null)
            {
                return;
            }
            object dataContext = panel.DataContext;
            ViewModelTrackGroupMember trackMember = dataContext as ViewModelTrackGroupMember;
            if (trackMember != null)
            {
                // Selecting a track member.
                m_callback.OnCommand(TrackGroupEditor.cmdOnTrackGroupMemberSelected,
                                   System.Convert.ToString(trackMember.Id));
                return;
            }
            ViewModelTrackGroup trackGroup = dataContext as ViewModelTrackGroup;
            if (trackGroup != null)
            {
                // Selecting a track group.
                m_callback.OnCommand(TrackGroupEditor.cmdOnTrackGroupSelected,
                                   System.Convert.ToString(trackGroup.Id));
            }
        }

        #endregion

        #region Tree Operatios

        public void ExpandTree()
        {
            // Only top-level items are visited. ContainerFromItem returns null for items whose
            // containers are not generated yet, so those items are skipped, and nested members are
            // never touched.
            foreach (var item in TrackGroupTree.Items)
            {
                TreeViewItem treeItem = TrackGroupTree.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (treeItem != null)
                {
                    treeItem.IsExpanded = true;
                }
            }
        }

        public void CollapseTree()
        {
            // Has the same reach as ExpandTree: only generated top-level containers.
            foreach (var item in TrackGroupTree.Items)
            {
                TreeViewItem treeItem = TrackGroupTree.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (treeItem != null)
                {
                    treeItem.IsExpanded = false;
                }
            }
        }
        #endregion

        #region Searching Element on Detail

        internal void SelectElement(ulong objectId)
        {
            TreeViewItem found = null;
            // Every group whose FindElement returns a member for the id is expanded. Only the
            // first such group is selected and has the member selected in the detail view.
            foreach (var item in TrackGroupTree.Items)
            {
                TreeViewItem treeItem = TrackGroupTree.ItemContainerGenerator.ContainerFromItem(item) as TreeViewItem;
                if (treeItem != null)
                {
                    var trackGr = treeItem.DataContext as ViewModelTrackGroup;

                    ViewModelTrackGroupMember element = trackGr.FindElement(objectId);

                    if (element != null)
                    {
                        treeItem.IsExpanded = true;
                        if (found == null)
                        {
                            found = treeItem;
                            // Setting IsSelected raises SelectedItemChanged, which refreshes the
                            // detail view with this group, if it differs from m_selected, before
                            // the member is selected in it.
                            treeItem.IsSelected = true;
                            m_detailView.SelectElement(element);
                        }

                        // When a tracked container exists and differs from this match, that
                        // container is collapsed and this match becomes the tracked one. With no
                        // tracked container, nothing is collapsed or recorded.
                        if (lastSelectedTreeItem != null && treeItem != lastSelectedTreeItem)
                        {
                            lastSelectedTreeItem.IsExpanded = false;
                            lastSelectedTreeItem = treeItem;
                        }
                    }
                }
            }
            {
                // The ScrollViewer is looked up by name in the TreeView template. If it is absent,
                // or no group matched, no scrolling happens.
                ScrollViewer scrViewer = (ScrollViewer)TrackGroupTree.Template.FindName("_tv_scrollviewer_", TrackGroupTree);
                System.Windows.Point point;
                if (found != null && scrViewer != null)
                {
                    // TranslatePoint gives the item's top relative to the viewport, and adding the
                    // current offset turns it into a content offset, so the item is scrolled to
                    // the top. For example, an item 40 px below the viewport top at offset 100
                    // scrolls to 140.
                    point =
                        found.TranslatePoint(new System.Windows.Point(0, 0), scrViewer);
                    scrViewer.ScrollToVerticalOffset(point.Y + scrViewer.VerticalOffset);
                }
            }
        }
        #endregion

        #region Move Track Group

        internal void MoveTrackGroup(ViewModelTrackGroup group, bool up)
        {
            ViewModelTrackGroupRoot root = (ViewModelTrackGroupRoot)(this.DataContext);
            root.MoveTrackGroup(group, up);
        }

        #endregion

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // On load, the first group is expanded, tracked for SelectElement, recorded as
            // selected and shown in the detail view. This requires m_detailView to be set already
            // and Items[0] to be a ViewModelTrackGroup.
            if (this.TrackGroupTree.Items.Count > 0)
            {
                lastSelectedTreeItem = TrackGroupTree.ItemContainerGenerator.ContainerFromItem(TrackGroupTree.Items[0]) as TreeViewItem;
                if (lastSelectedTreeItem != null)
                {
                    lastSelectedTreeItem.IsExpanded = true;
                    m_selected = (ViewModelTrackGroup)TrackGroupTree.Items[0];
                    m_detailView.RefreshViewModel(m_selected);
                }
            }
        }
    }
    #endregion
}
