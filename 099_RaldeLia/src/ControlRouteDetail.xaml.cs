/*
 * Shows the members of one track route in a WPF data grid and lets the user edit each member in
 * place. RefreshViewModel binds the grid to the route's loaded children, and SetCallback supplies
 * the callback that a row selection reports to. Combo box and button handlers inside a row find
 * their member through the sending control's DataContext and write name, station or direction
 * changes straight to that member view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace RaldeLia
{
   public partial class ControlRouteDetail : UserControl
   {
      public ControlRouteDetail()
      {
         InitializeComponent();
         // The distance column header text is set here from TrackDetailHeader.Distance, not in the
         // markup.
         headerDistance.Header = TrackDetailHeader.Distance;
      }

      public ViewModelTrackRoute MyTrackRoute { get; private set; }

      public void SetCallback(EditorTrack.EditorTrackCallback callback)
      {
         m_callback = callback;
      }

      /// <summary>
      /// A null view model clears the grid's binding; otherwise the children are loaded first so
      /// the grid binds to a filled collection.
      /// </summary>
      public void RefreshViewModel(ViewModelTrackRoute viewModel)
      {
         MyTrackRoute = viewModel;
         if (viewModel == null)
         {
            TrackRouteMembers.DataContext = null;
         }
         else
         {
            viewModel.ForceLoadChildren();
            TrackRouteMembers.DataContext = viewModel.Children;
         }
      }

      /// <summary>
      /// This is for the route member datagrid
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      void TrackRouteMembers_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         //   this comes from datagrid, is the item in the collection ViewModelTrackRouteMember
         if (e.AddedItems == null || e.AddedItems.Count == 0)
            return;

         var vm = e.AddedItems[0] as ViewModelTrackRouteMember;
         if (vm == null)
            return;

         // The member's TrackId goes out as a string; m_callback is used unchecked, so SetCallback
         // must have been called before any row can be selected.
         m_callback.OnCommand(TrackRouteEditor.cmdOnTrackRouteMemberSelected,
                              Convert.ToString(vm.TrackId));
      }

      /// <summary>
      /// Returns null when nothing was added to the selection. Otherwise the member comes from the
      /// sender's DataContext, the row that holds the combo box, because the added item is the
      /// chosen value and not the member.
      /// </summary>
      private ViewModelTrackRouteMember SelectedTrackRouteMember(object sender, SelectionChangedEventArgs e)
      {
         if (e.AddedItems.Count == 0)
         {
            return null;
         }

         Control cb = sender as Control;
         ViewModelTrackRouteMember vm = cb.DataContext as ViewModelTrackRouteMember;
         return vm;
      }

      private void TrackList_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         var vm = SelectedTrackRouteMember(sender, e);
         if (vm != null)
         {
            // The text of the chosen item becomes the member's Name.
            var selected = e.AddedItems[0].ToString();
            vm.Name = selected;
         }
      }

      private void ToStation_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         var vm = SelectedTrackRouteMember(sender, e);
         if (vm != null)
         {
            vm.SetToStation(e.AddedItems[0]);
         }
      }

      private void FromStation_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         var vm = SelectedTrackRouteMember(sender, e);
         if (vm != null)
         {
            vm.SetFromStation(e.AddedItems[0]);
         }
      }

      /// <summary>
      /// A button inside a row flips that row member's direction; a sender whose DataContext is not
      /// a member is ignored.
      /// </summary>
      private void Button_Click(object sender, RoutedEventArgs e)
      {
         Control cb = sender as Control;
         ViewModelTrackRouteMember vm = cb.DataContext as ViewModelTrackRouteMember;
         if (vm != null)
         {
            vm.ToggleDirection();
         }
      }

      EditorTrack.EditorTrackCallback m_callback;
   }
}
