using System.Windows.Controls;
using System.Windows;
using System;

namespace RaldeLia
{
    /// <summary>
    /// Interaction logic for ControlTrackDetail.xaml
    /// </summary>
    public partial class ControlTrackDetail : UserControl
    {
        private EditorTrack.EditorTrackCallback m_callback;
        private ViewModelTrackGroupMember m_initialSelection; // need to use this as the default selection in the route member list after we have loaded all the route member
        public ViewModelTrackGroup MyTrackGroup { get; private set; }
        
        public ControlTrackDetail()
        {
            InitializeComponent();

            headerDistance.Header = TrackDetailHeader.Distance;
            headerSpeed.Text = TrackDetailHeader.Speed;
            headerZ.Text = TrackDetailHeader.Z;
            headerBendRadius.Header = TrackDetailHeader.BendRadius;
            headerSegmentLength.Header = TrackDetailHeader.SegmentLength;
            RouteList.IsEnabled = false; // by default not enabled unless a group is selected.
        }

        public void SetCallback(EditorTrack.EditorTrackCallback callback)
        {
            m_callback = callback;
        }

        /// <summary>
        /// A null group clears both grids and disables the warehouse picker; otherwise children are
        /// loaded before the member grid binds to them.
        /// </summary>
        public void RefreshViewModel(ViewModelTrackGroup viewModel)
        {
            MyTrackGroup = viewModel;
            if (viewModel == null)
            {
                TrackGroupMembers.DataContext = null;
                RouteList.DataContext = null;
                RouteList.IsEnabled = false; // disable the ui since no model is selected
                return;
            }

            viewModel.ForceLoadChildren();
            TrackGroupMembers.DataContext = viewModel.Children;
            RouteList.DataContext = viewModel;
            RouteList.IsEnabled = true; // enable the ui
        }

        private void TrackGroupMembers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Deselecting gives no added items, so only a new selection is sent to the callback.
            if (e.AddedItems == null || e.AddedItems.Count == 0)
            {
                return; // nothing being selected.
            }

            ViewModelTrackGroupMember member = e.AddedItems[0] as ViewModelTrackGroupMember;
            if (member == null)
            {
                return; // not what we are looking for.
            }

            // Only the first added member is reported, with its Id converted to a string.
            m_callback.OnCommand(TrackGroupEditor.cmdOnTrackGroupMemberSelected, Convert.ToString(member.Id));
        }

        /// <summary>
        /// Needs a group set by RefreshViewModel; MyTrackGroup is null after a null refresh.
        /// </summary>
        public void UpdateWarehouseId(string warehouseId)
        {
            MyTrackGroup.WarehouseId = warehouseId;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            m_callback.OnCommand(TrackGroupEditor.cmdRequestSelectTrackWarehouse, MyTrackGroup.WarehouseId);
        }

        /// <summary>
        /// we want the segment are being selected in our 3D view to also be selected in the datagrid
        /// </summary>
        /// <param name="member"></param>
        internal void SelectElement(ViewModelTrackGroupMember member)
        {
            // Rows are matched by Id, not reference, so a member from another view model instance
            // still finds its row.
            for (int i = 0; i < TrackGroupMembers.Items.Count; i++)
            {
                ViewModelTrackGroupMember candidate = TrackGroupMembers.Items[i] as ViewModelTrackGroupMember;
                if (candidate.Id == member.Id)
                {
                    TrackGroupMembers.SelectedIndex = i;
                    m_initialSelection = null;
                    return;
                }
            }

            // No row matched yet, so the member is kept and retried as rows load; a match clears
            // it so it is applied once.
            m_initialSelection = member; // we want to set this as the initial selection if the view model hasn't been finished loading yet.
        }

        /// <summary>
        /// Each loading row retries the pending selection until the member shows up in the grid.
        /// </summary>
        private void TrackGroupMembers_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            if (m_initialSelection != null)
            {
                SelectElement(m_initialSelection);
            }
        }
    }
}
