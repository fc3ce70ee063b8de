/*
 * Shows a route timetable as a data grid with ten train columns at a time, and keeps the header
 * labels, paging buttons and train count in step with the view model. RefreshViewModel is the hub.
 * It clears the headers and binds the grid to the timetable's children. It then enables the paging
 * buttons from LoadFromColumn and NumOfColumns and refills the headers. Most other actions call it
 * after changing data. A click on a header stores CurrentTrainClicked and raises TrainChanged;
 * focusing the grid or a time editor clears it, and that value decides whether copy and delete
 * work on a whole trip or on selected cells. Time editors buffer edited values in shared fields
 * through ValueChanged and write them to ArrivalN/DepartureN on LostFocus, while Ctrl+C/V/Z/Y and
 * Delete run copy, paste, undo, redo and delete.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Syncfusion.Windows.Shared;

namespace RaldeLia
{
    /// <summary>
    /// Signature of TrainChanged. It is raised with EventArgs.Empty each time one of the ten header
    /// buttons is clicked.
    /// </summary>
    public delegate void TrainChangedEventHandler(object sender, EventArgs e);

    public partial class ControlTrainSchedule
    {
        #region Enums

        /// <summary>
        /// Enum for CopyType
        /// </summary>
        private enum CopyType
        {
            /// <summary>
            /// With None, nothing has been copied in this control yet, so PasteClipboard writes
            /// nothing and only reloads and refreshes.
            /// </summary>
            None, 
            /// <summary>
            /// Set when Ctrl+C is pressed with a header selected and the trip lookup succeeds.
            /// Paste then calls AddCopiedTrainTrip.
            /// </summary>
            FullTrainTrip,
            /// <summary>
            /// Set by every cell copy, even one that selects no cells. Paste then hands
            /// arrDepToCopylist to VmRouteTimetable.Paste.
            /// </summary>
            SelectedCells
        }

        #endregion

        /// <summary>
        /// Only CopyClipboard changes this after the constructor sets None. If a whole-trip lookup
        /// returns null, it keeps its previous value.
        /// </summary>
        private CopyType currentCopyType;
        /// <summary>
        /// Holds one "arrival,departure" string per copied non-station cell, in SelectedCells
        /// order. It is cleared at the start of each cell copy.
        /// </summary>
        private List<string> arrDepToCopylist;

        /// <summary>
        /// Listeners run after CurrentTrainClicked is set, so they can call GetcurrentTrainID or
        /// GetcurrentTrainShowID from the handler.
        /// </summary>
        public event TrainChangedEventHandler TrainChanged;
        /// <summary>
        /// With no subscribers the null check makes this do nothing. Being virtual, a subclass can
        /// change how the event is raised.
        /// </summary>
        protected virtual void OnChanged(EventArgs e)
        {
            if (TrainChanged != null)
            {
                TrainChanged(this, e);
            }
        }

        /// <summary>
        /// Properties containing the view models
        /// </summary>
        public ViewModelRouteTimetable VmRouteTimetable { get; private set; }
        
        /// <summary>
        /// The view model for the train schedule
        /// </summary>
        public ViewModelTrainStopDataGrid VMGrid { get; private set; }
        /// <summary>
        /// Deletes all train trips of the current route timetable
        /// </summary>
        public void DeleteScheduleData()
        {
            //delete all train trips in the route
            CurrentRouteTimetable.Instance.Item.GetTimetableTrainStops();
            // The count is taken after GetTimetableTrainStops runs. The loop walks from the last
            // index to 0, which keeps each index in range even if a deletion shrinks TrainTrips.
            // With 3 trips it deletes indexes 2, 1 and 0.
            var cnt = CurrentRouteTimetable.Instance.Item.TrainTrips.Count;
            for (int i = cnt - 1; i >= 0; i--)
            {
                DatabaseTrainTrip.Delete(CurrentRouteTimetable.Instance.Item.TrainTrips[i].TrainTripIndex, -1);
            }            
        }
        
        /// <summary>
        /// Class constructor
        /// </summary>
        public ControlTrainSchedule()
        {          
            // Must initialize VMGrid before initializing the components
            this.VMGrid = new ViewModelTrainStopDataGrid();
            // InitializeComponent creates the named controls (txtNumOfTrains, TrainHeader1..10,
            // TextBlock1..10), so the lines after it that touch them must stay below this call.
            InitializeComponent();
            this.CurrentTrainClicked = null;
            txtNumOfTrains.Text = "";
            // TripToPaste is a shared Instance, so creating this control throws away any whole
            // trip copied earlier.
            TripToPaste.Instance.Item = null;

            currentCopyType = CopyType.None;
            arrDepToCopylist = new List<string>();
            InitTrainsHeaders();
        }

        /// <summary>
        /// All ten header elements share the one VMGrid object. Changes made by
        /// ShowHideDwellColumns and ShowHideDepartureColumns are therefore visible through the
        /// headers' DataContext as well.
        /// </summary>
        private void InitTrainsHeaders()
        {
            TrainHeader1.DataContext = this.VMGrid;
            TrainHeader2.DataContext = this.VMGrid;
            TrainHeader3.DataContext = this.VMGrid;
            TrainHeader4.DataContext = this.VMGrid;
            TrainHeader5.DataContext = this.VMGrid;
            TrainHeader6.DataContext = this.VMGrid;
            TrainHeader7.DataContext = this.VMGrid;
            TrainHeader8.DataContext = this.VMGrid;
            TrainHeader9.DataContext = this.VMGrid;
            TrainHeader10.DataContext = this.VMGrid;
        }

        /// <summary>
        /// Refreshes the view model on the grid
        /// </summary>
        /// <param name="viewModel">The current route timetable</param>
        public void RefreshViewModel(ViewModelRouteTimetable viewModel)
        {
            // The headers are blanked first, so a null viewModel leaves them empty as well as
            // unbinding the grid.
            this.ClearTrainStopsInGrid();

            this.VmRouteTimetable = viewModel;

            // On null the method returns before the paging buttons and train count are touched, so
            // they keep their previous state.
            if (viewModel == null)
            {
                this.TrainStopsDataGrid.DataContext = null;                
                return;
            }
            else
            {
                // The grid view model is attached only once a timetable is present.
                this.VmRouteTimetable.VMTrainStopDataGrid = this.VMGrid;
                // Trip properties are cleared and the children force-loaded before Children is
                // bound, so the grid binds to freshly loaded rows.
                viewModel.ClearTrainTripsProperties();
                viewModel.ForceLoadChildren();                
                this.TrainStopsDataGrid.DataContext = viewModel.Children;                
            }


            // Prev is disabled only at the very start of the window. For example, LoadFromColumn 0
            // disables it and 1 enables it.
            if (VmRouteTimetable.LoadFromColumn == 0)
            {
                btnPrevTrainTrips.IsEnabled = false;
            }
            else
            {
                btnPrevTrainTrips.IsEnabled = true;
            }            
            // Next stays enabled while the window start is below NumOfColumns. With NumOfColumns
            // 12, starts 0 to 11 enable it and 12 disables it.
            if (VmRouteTimetable.LoadFromColumn < VmRouteTimetable.NumOfColumns)
            {
                btnNextTrainTrips.IsEnabled = true;
            }
            else
            {
                btnNextTrainTrips.IsEnabled = false;
            }
            // Quick next needs at least one column beyond start+10. With NumOfColumns 25, start 10
            // gives 20 < 25 (enabled) and start 15 gives 25 >= 25 (disabled).
            if (VmRouteTimetable.LoadFromColumn + 10 >= VmRouteTimetable.NumOfColumns)
            {
                btnQuickNextTrainTrips.IsEnabled = false;
            }
            else
            {
                btnQuickNextTrainTrips.IsEnabled = true;
            }
            // Quick previous needs a start of at least 10, so a 10-step jump back never goes below
            // 0. Start 9 disables it and start 10 enables it.
            if (VmRouteTimetable.LoadFromColumn - 10 < 0)
            {
                btnQuickPrevTrainTrips.IsEnabled = false;
            }
            else
            {
                btnQuickPrevTrainTrips.IsEnabled = true;
            }

            // The headers are refilled only after the grid is rebound, so they show the train IDs
            // for the current window start.
            this.UpdateTrainStopsInGrid();
            this.txtNumOfTrains.Text = VmRouteTimetable.NumOfTrains;
        }

        /// <summary>
        /// Turns each line feed into a space so a multi-line train ID shows on one header line, for
        /// example "A\nB" becomes "A B". Null is returned unchanged, and a carriage return before
        /// the line feed is kept.
        /// </summary>
        private String ReplaceLF(String trainId)
        {
            if (trainId == null)
            {
                return trainId;
            }
            return trainId.Replace('\n', ' ');
        }

        /// <summary>
        /// Add the train stops to the grid
        /// </summary>
        private void UpdateTrainStopsInGrid()
        {
            // Header n shows TrainIDn. An exception stops the filling at that header and is
            // swallowed, so the headers before it keep their new text.
            try
            {
                TextBlock1.Content = ReplaceLF(VmRouteTimetable.TrainID1);
                TextBlock2.Content = ReplaceLF(VmRouteTimetable.TrainID2);
                TextBlock3.Content = ReplaceLF(VmRouteTimetable.TrainID3);
                TextBlock4.Content = ReplaceLF(VmRouteTimetable.TrainID4);
                TextBlock5.Content = ReplaceLF(VmRouteTimetable.TrainID5);
                TextBlock6.Content = ReplaceLF(VmRouteTimetable.TrainID6);
                TextBlock7.Content = ReplaceLF(VmRouteTimetable.TrainID7);
                TextBlock8.Content = ReplaceLF(VmRouteTimetable.TrainID8);
                TextBlock9.Content = ReplaceLF(VmRouteTimetable.TrainID9);
                TextBlock10.Content = ReplaceLF(VmRouteTimetable.TrainID10);
            }
            catch { }
        }


        /// <summary>
        /// Clears the train stops in the grid
        /// </summary>
        private void ClearTrainStopsInGrid()
        {
            // Blanks all ten headers. Any exception is swallowed, as in UpdateTrainStopsInGrid.
            try
            {
                TextBlock1.Content = string.Empty;
                TextBlock2.Content = string.Empty;
                TextBlock3.Content = string.Empty;
                TextBlock4.Content = string.Empty;
                TextBlock5.Content = string.Empty;
                TextBlock6.Content = string.Empty;
                TextBlock7.Content = string.Empty;
                TextBlock8.Content = string.Empty;
                TextBlock9.Content = string.Empty;
                TextBlock10.Content = string.Empty;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Clears the data in the grid
        /// </summary>
        public void ClearData()
        {
            // Unlike RefreshViewModel(null), this also empties the train count and keeps
            // VmRouteTimetable, so paging still refers to the old view model.
            txtNumOfTrains.Text = "";
            ClearTrainStopsInGrid();
            this.TrainStopsDataGrid.DataContext = null;
        }

        /// <summary>
        /// Cancels the auto-generated columns and refreshes the train headers
        /// </summary>
         private void TrainStopsDataGrid_AutoGeneratedColumn(object sender, DataGridAutoGeneratingColumnEventArgs e)
         {
             // Every column the grid tries to auto-generate is cancelled, so only explicitly
             // declared columns appear. The header labels are refreshed on each attempt.
             UpdateTrainStopsInGrid();
             e.Cancel = true;
         }

        /// <summary>
        /// Handles clicking on the button to go to the previous trains
        /// </summary>
        private void btnPrevTrainTrips_Click(object sender, RoutedEventArgs e)
        {
            // The guard keeps LoadFromColumn from going below 0. RefreshViewModel then recomputes
            // all four paging buttons from the new start.
            if (VmRouteTimetable.LoadFromColumn > 0)
                VmRouteTimetable.LoadFromColumn -= 1;
            RefreshViewModel(VmRouteTimetable);

            if (VmRouteTimetable.LoadFromColumn == 0)
            {
                btnPrevTrainTrips.IsEnabled = false;
            }
            else
            {
                btnPrevTrainTrips.IsEnabled = true;
            }
        }

        /// <summary>
        /// Handles the clicking on the button to go to the next trains
        /// </summary>
        private void btnNextTrainTrips_Click(object sender, RoutedEventArgs e)
        {
            // No upper bound is checked here; the Next button is disabled once the start reaches
            // NumOfColumns. With NumOfColumns 12, a click at 11 moves to 12 and disables Next.
            VmRouteTimetable.LoadFromColumn += 1;
            RefreshViewModel(VmRouteTimetable);

            if (VmRouteTimetable.LoadFromColumn == VmRouteTimetable.NumOfColumns)
            {
                btnNextTrainTrips.IsEnabled = false;
            }
            else
            {
                btnNextTrainTrips.IsEnabled = true;
            }

        }

        private void btnQuickNextTrainTrips_Click(object sender, RoutedEventArgs e)
        {
            // The button is enabled only while start+10 < NumOfColumns, so the new start stays
            // below NumOfColumns. With NumOfColumns 20, start 5 moves to 15, and since 15+10 >= 20
            // quick next is then disabled.
            VmRouteTimetable.LoadFromColumn += 10;
            RefreshViewModel(VmRouteTimetable);
            
            if (VmRouteTimetable.LoadFromColumn == VmRouteTimetable.NumOfColumns)
            {
                btnNextTrainTrips.IsEnabled = false;
            }
            else
            {
                btnNextTrainTrips.IsEnabled = true;
            }
            if (VmRouteTimetable.LoadFromColumn + 10 >= VmRouteTimetable.NumOfColumns)
            {
                btnQuickNextTrainTrips.IsEnabled = false;
            }
            else
            {
                btnQuickNextTrainTrips.IsEnabled = true;
            }
        }

        private void btnQuickPrevTrainTrips_Click(object sender, RoutedEventArgs e)
        {
            // The button is enabled only while start-10 >= 0, so the result is never negative.
            // Start 13 moves to 3: quick previous is disabled and Prev stays enabled.
            VmRouteTimetable.LoadFromColumn -= 10;
            RefreshViewModel(VmRouteTimetable);
          
            if (VmRouteTimetable.LoadFromColumn == 0)
            {
                btnPrevTrainTrips.IsEnabled = false;
            }
            else
            {
                btnPrevTrainTrips.IsEnabled = true;
            }
            if (VmRouteTimetable.LoadFromColumn - 10 < 0)
            {
                btnQuickPrevTrainTrips.IsEnabled = false;
            }
            else
            {
                btnQuickPrevTrainTrips.IsEnabled = true;
            }
        }

        /// <summary>
        /// This is the header button last clicked, or null. It is cleared by the constructor, by
        /// time-editor focus and by grid focus. While non-null, Delete and Ctrl+C act on that whole
        /// trip rather than on selected cells.
        /// </summary>
        public Button CurrentTrainClicked { get; private set; }

        /// <summary>
        /// Matches the clicked button by reference against TextBlock1..10 and returns the matching
        /// TrainIIDn. It returns -1 for null or any other button, and DeleteSelectedCells only
        /// proceeds when the result is &gt;= 0.
        /// </summary>
        public int GetcurrentTrainID()
        {
            if (this.CurrentTrainClicked == TextBlock1)
            {
               return  VmRouteTimetable.TrainIID1;
               
            }
            else if (this.CurrentTrainClicked == TextBlock2)
            {
                return VmRouteTimetable.TrainIID2;
            }

            else if (this.CurrentTrainClicked == TextBlock3)
            {
                return VmRouteTimetable.TrainIID3;
            }

            else if (this.CurrentTrainClicked == TextBlock4)
            {
                return VmRouteTimetable.TrainIID4;
            }

            else if (this.CurrentTrainClicked == TextBlock5)
            {
                return VmRouteTimetable.TrainIID5;
            }

            else if (this.CurrentTrainClicked == TextBlock6)
            {
                return VmRouteTimetable.TrainIID6;
            }

            else if (this.CurrentTrainClicked == TextBlock7)
            {
                return VmRouteTimetable.TrainIID7;
            }

            else if (this.CurrentTrainClicked == TextBlock8)
            {
                return VmRouteTimetable.TrainIID8;
            }

            else if (this.CurrentTrainClicked == TextBlock9)
            {
                return VmRouteTimetable.TrainIID9;
            }

            else if (this.CurrentTrainClicked == TextBlock10)
            {
                return VmRouteTimetable.TrainIID10;
            }
            return -1;

        }

        /// <summary>
        /// Uses the same button-to-slot mapping as GetcurrentTrainID but returns TrainShowIDn, or
        /// -1. DeleteSelectedCells passes it to EditorTrain together with the ID.
        /// </summary>
        public int GetcurrentTrainShowID()
        {
            if (this.CurrentTrainClicked == TextBlock1)
            {
                return VmRouteTimetable.TrainShowID1;

            }
            else if (this.CurrentTrainClicked == TextBlock2)
            {
                return VmRouteTimetable.TrainShowID2;
            }

            else if (this.CurrentTrainClicked == TextBlock3)
            {
                return VmRouteTimetable.TrainShowID3;
            }

            else if (this.CurrentTrainClicked == TextBlock4)
            {
                return VmRouteTimetable.TrainShowID4;
            }

            else if (this.CurrentTrainClicked == TextBlock5)
            {
                return VmRouteTimetable.TrainShowID5;
            }

            else if (this.CurrentTrainClicked == TextBlock6)
            {
                return VmRouteTimetable.TrainShowID6;
            }

            else if (this.CurrentTrainClicked == TextBlock7)
            {
                return VmRouteTimetable.TrainShowID7;
            }

            else if (this.CurrentTrainClicked == TextBlock8)
            {
                return VmRouteTimetable.TrainShowID8;
            }

            else if (this.CurrentTrainClicked == TextBlock9)
            {
                return VmRouteTimetable.TrainShowID9;
            }

            else if (this.CurrentTrainClicked == TextBlock10)
            {
                return VmRouteTimetable.TrainShowID10;
            }
            return -1;

        }

        /// <summary>
        /// Each of the ten header handlers stores its own button before raising TrainChanged, so
        /// listeners see the new selection. Header n always maps to slot n in the ID lookups.
        /// </summary>
        private void TextBlock1_Click(object sender, RoutedEventArgs e)
        {
             this.CurrentTrainClicked = this.TextBlock1;

             OnChanged(EventArgs.Empty);
        }

        private void TextBlock2_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentTrainClicked = this.TextBlock2;

            OnChanged(EventArgs.Empty);
        }

        private void TextBlock3_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentTrainClicked = this.TextBlock3;

            OnChanged(EventArgs.Empty);
        }

        private void TextBlock4_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentTrainClicked = this.TextBlock4;

            OnChanged(EventArgs.Empty);
        }

        private void TextBlock5_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentTrainClicked = this.TextBlock5;

            OnChanged(EventArgs.Empty);
        }

        private void TextBlock6_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentTrainClicked = this.TextBlock6;

            OnChanged(EventArgs.Empty);
        }

        private void TextBlock7_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentTrainClicked = this.TextBlock7;

            OnChanged(EventArgs.Empty);
        }

        private void TextBlock8_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentTrainClicked = this.TextBlock8;

            OnChanged(EventArgs.Empty);
        }

        private void TextBlock9_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentTrainClicked = this.TextBlock9;

            OnChanged(EventArgs.Empty);
        }

        private void TextBlock10_Click(object sender, RoutedEventArgs e)
        {
            this.CurrentTrainClicked = this.TextBlock10;

            OnChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Displays or hides the dwell in seconds columns
        /// </summary>
        /// <param name="show">Flag to display or hide the dwell in seconds column</param>
        public void ShowHideDwellColumns(bool show)
        {
            // HideDwell is set to the opposite of show, and the refresh rebinds the grid so the
            // change takes effect. With no timetable loaded, the refresh just unbinds.
            if (show)
            {
                this.VMGrid.HideDwell = false;
            }
            else
            {
                this.VMGrid.HideDwell = true;
            }
            RefreshViewModel(this.VmRouteTimetable);
        }

        /// <summary>
        /// Works the same way as ShowHideDwellColumns, but sets VMGrid.HideDeparture.
        /// </summary>
        public void ShowHideDepartureColumns(bool show)
        {
            if (show)
            {
                VMGrid.HideDeparture = false;
            }
            else
            {
                VMGrid.HideDeparture = true;
            }

            RefreshViewModel(this.VmRouteTimetable);
        }

        private void Arrival1_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Records that a right button press started on an arrival cell by setting m_fRightClicked.
        /// </summary>
        private void Arrival1_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            m_fRightClicked = true;
        }

        private delegate void SelectAllDelegate(TextBox tb);

        private void SelectAll(TextBox tb)
        {
             tb.SelectAll();
        }



        private void dg_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
        }

        /// <summary>
        /// On every selection change, finds the cell at the selected row and the current column's
        /// display index, then selects and focuses it and starts editing. A single click therefore
        /// opens the time editor.
        /// </summary>
        private void dataGrid1_SelectedCellsChanged(object sender, SelectedCellsChangedEventArgs e)
        {
            var currentCell = TrainStopsDataGrid.CurrentCell;
            var grid = TrainStopsDataGrid;
            DataGridCell cell = DataGridHelper.GetCell(grid, DataGridHelper.GetRow(grid, DataGridHelper.GetSelectedRow(grid).GetIndex()), grid.CurrentColumn.DisplayIndex);
            cell.IsSelected = true;
            cell.Focus();
            grid.BeginEdit();
        }

        /// <summary>
        /// Holds the last arrival value reported by an editor's ValueChanged, as the text of its
        /// Value. LostFocus writes it to ArrivalN and then empties it.
        /// </summary>
        string updatedcell = "00:00:00";
        /// <summary>
        /// Departure counterpart of updatedcell. It is filled by TimeSpanDeparture_ValueChanged and
        /// written by the TimeSpanEditDepN_LostFocus handlers.
        /// </summary>
        string updatedDepCell = "00:00:00";
        /// <summary>
        /// Set true after an arrival commit. The next arrival ValueChanged is then skipped once and
        /// only clears the flag; arrival editor focus also clears it.
        /// </summary>
        bool bAlreadyUpdated = false;
        /// <summary>
        /// Departure counterpart of bAlreadyUpdated. It is cleared by TimeSpanEdit_GotFocus or by
        /// the first departure ValueChanged after a commit.
        /// </summary>
        bool bDeptAlreadyUpdated = false;
        bool bMouseLeftButtonClciked = false;

        /// <summary>
        /// Buffers the new arrival value unless a commit just happened. In that case the single
        /// event is dropped and buffering resumes.
        /// </summary>
        private void TimeSpanEdit_ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            
            
            if (bAlreadyUpdated == false)
            {
                updatedcell = ((TimeSpanEdit)d).Value.ToString();
            }

            else
            {
                bAlreadyUpdated = false;
            }


        }

        /// <summary>
        /// Same skip-once buffering as TimeSpanEdit_ValueChanged, but for departure editors and
        /// bDeptAlreadyUpdated.
        /// </summary>
        private void TimeSpanDeparture_ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {

            
            if (bDeptAlreadyUpdated == false)
            {
                updatedDepCell = ((TimeSpanEdit)d).Value.ToString();
                
            }
            
            else
            {
                bDeptAlreadyUpdated = false;
            }


        }

        /// <summary>
        /// Re-arms arrival buffering and clears the header selection, so Delete and Ctrl+C act on
        /// grid cells while an arrival is being edited.
        /// </summary>
        private void TimeSpanEditArrival_GotFocus(object sender, RoutedEventArgs e)
        {
            bAlreadyUpdated = false;
            CurrentTrainClicked = null;
        }

        /// <summary>
        /// A column without a train (TrainID1 null or empty) gets its editor text blanked and the
        /// edit is dropped. Otherwise SelectedRow is set before Arrival1, so the row index is in
        /// place when the setter runs. If no ValueChanged arrived since the last commit or
        /// TimeSpanEdit_Loaded, the empty string is what gets written. Any exception is swallowed
        /// and the edit is lost.
        /// </summary>
        private void TimeSpanEdit1_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (VmRouteTimetable.TrainID1 == null || VmRouteTimetable.TrainID1 == "")
                {
                    ((TimeSpanEdit) sender).Text = string.Empty;
                    return;
                }
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();
                
                VmRouteTimetable.Arrival1 = updatedcell;
                updatedcell = "";
                bAlreadyUpdated = true;

            }
            catch
            {
            }
        }

        /// <summary>
        /// Columns 2 to 10 repeat the column-1 logic, each testing its own TrainIDn and writing its
        /// own ArrivalN. Because updatedcell is shared, the value comes from whichever editor last
        /// raised ValueChanged.
        /// </summary>
        private void TimeSpanEdit2_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (VmRouteTimetable.TrainID2 == null || VmRouteTimetable.TrainID2 == "")
                {
                    ((TimeSpanEdit)sender).Text = string.Empty;
                    return;
                }
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                VmRouteTimetable.Arrival2 = updatedcell;
                updatedcell = "";
                bAlreadyUpdated = true;
            }
            catch
            {
            }
        }

        private void TimeSpanEdit3_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (VmRouteTimetable.TrainID3 == null || VmRouteTimetable.TrainID3 == "")
                {
                    ((TimeSpanEdit)sender).Text = string.Empty;
                    return;
                }
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                VmRouteTimetable.Arrival3 = updatedcell;
                updatedcell = "";
                bAlreadyUpdated = true;
            }
            catch
            {
            }
        }

        private void TimeSpanEdit4_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (VmRouteTimetable.TrainID4 == null || VmRouteTimetable.TrainID4 == "")
                {
                    ((TimeSpanEdit)sender).Text = string.Empty;
                    return;
                }
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                VmRouteTimetable.Arrival4 = updatedcell;
                updatedcell = "";
                bAlreadyUpdated = true;
            }
            catch
            {
            }
        }

        private void TimeSpanEdit5_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (VmRouteTimetable.TrainID5 == null || VmRouteTimetable.TrainID5 == "")
                {
                    ((TimeSpanEdit)sender).Text = string.Empty;
                    return;
                }
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                VmRouteTimetable.Arrival5 = updatedcell;
                updatedcell = "";
                bAlreadyUpdated = true;
            }
            catch
            {
            }
        }

        private void TimeSpanEdit6_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (VmRouteTimetable.TrainID6 == null || VmRouteTimetable.TrainID6 == "")
                {
                    ((TimeSpanEdit)sender).Text = string.Empty;
                    return;
                }
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                VmRouteTimetable.Arrival6 = updatedcell;
                updatedcell = "";
                bAlreadyUpdated = true;
            }
            catch
            {
            }
        }

        private void TimeSpanEdit7_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (VmRouteTimetable.TrainID7 == null || VmRouteTimetable.TrainID7 == "")
                {
                    ((TimeSpanEdit)sender).Text = string.Empty;
                    return;
                }
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                VmRouteTimetable.Arrival7 = updatedcell;
                updatedcell = "";
                bAlreadyUpdated = true;
            }
            catch
            {
            }
        }

        private void TimeSpanEdit8_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (VmRouteTimetable.TrainID8 == null || VmRouteTimetable.TrainID8 == "")
                {
                    ((TimeSpanEdit)sender).Text = string.Empty;
                    return;
                }
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                VmRouteTimetable.Arrival8 = updatedcell;
                updatedcell = "";
                bAlreadyUpdated = true;
            }
            catch
            {
            }
        }

        private void TimeSpanEdit9_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (VmRouteTimetable.TrainID9 == null || VmRouteTimetable.TrainID9 == "")
                {
                    ((TimeSpanEdit)sender).Text = string.Empty;
                    return;
                }
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                VmRouteTimetable.Arrival9 = updatedcell;
                updatedcell = "";
                bAlreadyUpdated = true;
            }
            catch
            {
            }
        }

        private void TimeSpanEdit10_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                if (VmRouteTimetable.TrainID10 == null || VmRouteTimetable.TrainID10 == "")
                {
                    ((TimeSpanEdit)sender).Text = string.Empty;
                    return;
                }
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                
                VmRouteTimetable.Arrival10 = updatedcell;
                updatedcell = "";
                bAlreadyUpdated = true;
            }
            catch
            {
            }
        }

        /// <summary>
        /// SelectedRow is set first, so Arrival1 is read for that row. A departure is written only
        /// when an arrival exists; otherwise the editor is blanked. After a write, the buffer is
        /// emptied and the skip-once flag is set.
        /// </summary>
        private void TimeSpanEditDep1_LostFocus(object sender, RoutedEventArgs e)
        {

            try
            {
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                if (VmRouteTimetable.Arrival1 != null)
                {
                    VmRouteTimetable.Departure1 = updatedDepCell;
                    updatedDepCell = "";
                    bDeptAlreadyUpdated = true;

                }
                else
                {
                    ((TimeSpanEdit) sender).Text = string.Empty;
                }


            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }

        /// <summary>
        /// Clears the departure skip-once flag and the header selection, so key shortcuts then
        /// target cells.
        /// </summary>
        private void TimeSpanEdit_GotFocus(object sender, RoutedEventArgs e)
        {
            bDeptAlreadyUpdated = false;
            CurrentTrainClicked = null;
        }

        /// <summary>
        /// An empty editor gets TimeSpan.MinValue instead of staying null when it receives keyboard
        /// focus.
        /// </summary>
        private void TimeSpanEdit_KeyboardGotFocus(object sender, RoutedEventArgs e)
        {
            if (((TimeSpanEdit)sender).Value == null)
            {
                ((TimeSpanEdit)sender).Value = TimeSpan.MinValue;
            }
        }

        /// <summary>
        /// Columns 2 to 10 repeat the column-1 departure logic with their own ArrivalN check and
        /// DepartureN target, all sharing updatedDepCell.
        /// </summary>
        private void TimeSpanEditDep2_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                if (VmRouteTimetable.Arrival2 != null)
                {
                    VmRouteTimetable.Departure2 = updatedDepCell;
                    updatedDepCell = "";
                    bDeptAlreadyUpdated = true;

                }
                else
                {
                    ((TimeSpanEdit) sender).Text = string.Empty;
                }

            }
            catch
            {

            }
        }

        private void TimeSpanEditDep3_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                if (VmRouteTimetable.Arrival3 != null)
                {
                    VmRouteTimetable.Departure3 = updatedDepCell;
                    updatedDepCell = "";
                    bDeptAlreadyUpdated = true;

                }
                else
                {
                    ((TimeSpanEdit) sender).Text = string.Empty;
                }

            }
            catch
            {

            }

            
        }

        private void TimeSpanEditDep4_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                if (VmRouteTimetable.Arrival4 != null)
                {
                    VmRouteTimetable.Departure4 = updatedDepCell;
                    updatedDepCell = "";
                    bDeptAlreadyUpdated = true;

                }
                else
                {
                    ((TimeSpanEdit) sender).Text = string.Empty;
                }

            }
            catch
            {

            }
        }

        private void TimeSpanEditDep5_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                if (VmRouteTimetable.Arrival5 != null)
                {
                    VmRouteTimetable.Departure5 = updatedDepCell;
                    updatedDepCell = "";
                    bDeptAlreadyUpdated = true;

                }
                else
                {
                    ((TimeSpanEdit) sender).Text = string.Empty;
                }

            }
            catch
            {

            }
        }

        private void TimeSpanEditDep6_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                if (VmRouteTimetable.Arrival6 != null)
                {
                    VmRouteTimetable.Departure6 = updatedDepCell;
                    updatedDepCell = "";
                    bDeptAlreadyUpdated = true;

                }
                else
                {
                    ((TimeSpanEdit) sender).Text = string.Empty;
                }

            }
            catch
            {

            }
        }

        private void TimeSpanEditDep7_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                if (VmRouteTimetable.Arrival7 != null)
                {
                    VmRouteTimetable.Departure7 = updatedDepCell;
                    updatedDepCell = "";
                    bDeptAlreadyUpdated = true;

                }
                else
                {
                    ((TimeSpanEdit) sender).Text = string.Empty;
                }

            }
            catch
            {

            }
        }

        private void TimeSpanEditDep8_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                if (VmRouteTimetable.Arrival8 != null)
                {
                    VmRouteTimetable.Departure8 = updatedDepCell;
                    updatedDepCell = "";
                    bDeptAlreadyUpdated = true;

                }
                else
                {
                    ((TimeSpanEdit) sender).Text = string.Empty;
                }

            }
            catch
            {

            }
        }

        private void TimeSpanEditDep9_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                if (VmRouteTimetable.Arrival9 != null)
                {
                    VmRouteTimetable.Departure9 = updatedDepCell;
                    updatedDepCell = "";
                    bDeptAlreadyUpdated = true;

                }
                else
                {
                    ((TimeSpanEdit) sender).Text = string.Empty;
                }

            }
            catch
            {

            }
        }

        private void TimeSpanEditDep10_LostFocus(object sender, RoutedEventArgs e)
        {
            try
            {
                VmRouteTimetable.SelectedRow = DataGridHelper.GetSelectedRow(TrainStopsDataGrid).GetIndex();

                if (VmRouteTimetable.Arrival10 != null)
                {
                    VmRouteTimetable.Departure10 = updatedDepCell;
                    updatedDepCell = "";
                    bDeptAlreadyUpdated = true;

                }
                else
                {
                    ((TimeSpanEdit) sender).Text = string.Empty;
                }

            }
            catch
            {

            }
        }

        private void TextBlock1_LostFocus(object sender, RoutedEventArgs e)
        {
        }

        private void TextBlock_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        private void TextBlock_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
        }

        /// <summary>
        /// Set true by the arrival right-button handler.
        /// </summary>
        private bool m_fRightClicked = false;
        public bool GridMouseOver { get; set; }
        
       
        private void TrainStopsDataGrid_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Handled in the preview phase, so the shortcuts fire before the grid or its editors
        /// process the key. e.Handled stays false, so the key still travels on afterwards.
        /// </summary>
        private void TrainStopsDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            bool isKeyPressed = false;
            // The bitmask test only requires Control to be among the held modifiers, so
            // Ctrl+Shift+C also copies.
            if (e.Key == Key.C && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                CopyClipboard();
                isKeyPressed = true;
            }
            else if (e.Key == Key.V && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                PasteClipboard();
                isKeyPressed = true;
            }
            else if (e.Key == Key.Delete)
            {
              
                // Delete has no modifier test; any Delete press in the grid runs
                // DeleteSelectedCells.
                DeleteSelectedCells();                
                isKeyPressed = true;
            }
            else if (e.Key == Key.Z && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                Undo();                
                isKeyPressed = true;
            }
            else if (e.Key == Key.Y && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                Redo();
                isKeyPressed = true;                
            }

            // After any shortcut, focus goes back to the grid. That also runs
            // TrainStopsDataGrid_GotFocus, which clears a header selection when there is a current
            // row.
            if (isKeyPressed)
            {
                 TrainStopsDataGrid.Focus();
            }
            
        }


        /// <summary>
        /// The history list returned by Undo is not used here. The stops are reloaded from the
        /// timetable before the refresh, so the grid shows the restored data.
        /// </summary>
        private void Undo()
        {            
            List < HistoryRecord> undoneList;
            TrainScheduleHistoryManager.Instance.Undo(false, out undoneList);
            CurrentRouteTimetable.Instance.Item.GetTimetableTrainStops();
            this.RefreshViewModel(this.VmRouteTimetable);
        }

        /// <summary>
        /// Mirrors Undo: it redoes through the history manager, reloads the stops and refreshes.
        /// </summary>
        private void Redo()
        {
            List<HistoryRecord> undoneList;
            TrainScheduleHistoryManager.Instance.Redo(false, out undoneList);            
            CurrentRouteTimetable.Instance.Item.GetTimetableTrainStops();
            this.RefreshViewModel(this.VmRouteTimetable);
        }

        /// <summary>
        /// With a header selected, deletion needs a valid ID and an explicit Yes. No or Cancel
        /// change nothing and skip the refresh. EditorTrain is constructed only for its effect,
        /// with MultipleUndoMode on just while it runs.
        /// </summary>
        private void DeleteSelectedCells()
        {            
            //current clicked
            if (this.CurrentTrainClicked != null)
            {                
                var trainId = this.GetcurrentTrainID();
                if (trainId >= 0)
                {
                    MessageBoxResult dr = MessageBox.Show("Are you sure you want to delete this train trip?",
                                    "Delete Train Trip",
                                    MessageBoxButton.YesNoCancel,
                                    MessageBoxImage.Question);
                    if (dr == MessageBoxResult.Yes)
                    {
                        TrainScheduleHistoryManager.Instance.MultipleUndoMode = true;
                        new EditorTrain(EditorTrain.OpenType.Delete, trainId, this.GetcurrentTrainShowID());
                        TrainScheduleHistoryManager.Instance.MultipleUndoMode = false;

                        CurrentRouteTimetable.Instance.Item.GetTimetableTrainStops();
                        this.RefreshViewModel(this.VmRouteTimetable);
                        return;
                    }
                }
                
            }
            else
            {
                // With no header selected, MultipleUndoMode is turned on only when more than one
                // cell is selected and is always turned off after the loop. For 3 cells it goes
                // on, three deletes run, then it goes off.
                IList<DataGridCellInfo> selectedCells = TrainStopsDataGrid.SelectedCells;
                if (selectedCells.Count > 1)
                {
                    TrainScheduleHistoryManager.Instance.MultipleUndoMode = true;
                }

                foreach (DataGridCellInfo info in selectedCells)
                {
                    // Each valid cell clears its values through its own stop view model, given the
                    // column display index. Unlike copying, column 0 is passed on too.
                    if (info.IsValid)
                    {
                        var xTrainStop = ((ViewModelTrainStop)info.Item);
                        xTrainStop.DeleteArrDepValues(info.Column.DisplayIndex);                   
                    }
                }
                TrainScheduleHistoryManager.Instance.MultipleUndoMode = false;

                CurrentRouteTimetable.Instance.Item.GetTimetableTrainStops();
                this.RefreshViewModel(this.VmRouteTimetable);            
            }
        }

        /// <summary>
        /// Copying stays in this control's fields and the TripToPaste singleton; the shown code
        /// does not use the system clipboard. With a header selected, the trip is looked up by ID
        /// and stamped with the current schedule and route IDs, and its stops are loaded from the
        /// database.
        /// </summary>
        private void CopyClipboard()
        {
            //copy full train trip
            if (this.CurrentTrainClicked != null)
            {
                TripToPaste.Instance.Item = CurrentRouteTimetable.Instance.Item.GetTrainTripByID(this.GetcurrentTrainID());
                if (TripToPaste.Instance.Item != null)
                {
                    TripToPaste.Instance.Item.TrainScheduleIID = CurrentRouteTimetable.Instance.Item.IID;
                    TripToPaste.Instance.Item.TrainRouteIID = CurrentRouteTimetable.Instance.Item.RouteIId;
                    TripToPaste.Instance.TripStops = DatabaseTrainAssign.SelectTrainStops(
                        CurrentRouteTimetable.Instance.Item.IID, TripToPaste.Instance.Item.TrainTripIndex);

                    this.currentCopyType = CopyType.FullTrainTrip;
                }
            }
            else
            {
                // The copy type switches to SelectedCells and the list is emptied before the loop.
                // A selection holding only station cells therefore leaves an empty list to paste.
                currentCopyType = CopyType.SelectedCells;
                arrDepToCopylist.Clear();
                IList<DataGridCellInfo> selectedCells = TrainStopsDataGrid.SelectedCells;
                foreach (DataGridCellInfo info in selectedCells)
                {
                    if (info.IsValid)
                    {
                        // The first column has no arrival or departure
                        if (info.Column.DisplayIndex == 0 )
                        {
                            // A Station cell is skipped, and copying goes on with the next cell.
                            continue;
                        }
                        var xTrainStop = ((ViewModelTrainStop)info.Item);
                        string xArrDep = GetArrDepFromClipboard(xTrainStop, info.Column.DisplayIndex);
                        arrDepToCopylist.Add(xArrDep);
                    }
                }
            }
        }

        /// <summary>
        /// Builds "arrival,departure" for column n (1..10) from Arrivaln and Departuren of that
        /// stop. Column 3 with "08:00:00" and "08:02:00" gives "08:00:00,08:02:00". A null part
        /// becomes empty, as in "08:00:00,", and any other index returns the empty string.
        /// </summary>
        private string GetArrDepFromClipboard(ViewModelTrainStop vmTrainStop, int columnIndex)
        {
            string xArrDep = string.Empty;
            
            switch (columnIndex)
            {
                case 1:
                    xArrDep = vmTrainStop.Arrival1 + "," + vmTrainStop.Departure1;
                    break;
                case 2:
                    xArrDep = vmTrainStop.Arrival2 + "," + vmTrainStop.Departure2;
                    break;
                case 3:
                    xArrDep = vmTrainStop.Arrival3 + "," + vmTrainStop.Departure3;
                    break;
                case 4:
                    xArrDep = vmTrainStop.Arrival4 + "," + vmTrainStop.Departure4;
                    break;
                case 5:
                    xArrDep = vmTrainStop.Arrival5 + "," + vmTrainStop.Departure5;
                    break;
                case 6:
                    xArrDep = vmTrainStop.Arrival6 + "," + vmTrainStop.Departure6;
                    break;
                case 7:
                    xArrDep = vmTrainStop.Arrival7 + "," + vmTrainStop.Departure7;
                    break;
                case 8:
                    xArrDep = vmTrainStop.Arrival8 + "," + vmTrainStop.Departure8;
                    break;
                case 9:
                    xArrDep = vmTrainStop.Arrival9 + "," + vmTrainStop.Departure9;
                    break;
                case 10:
                    xArrDep = vmTrainStop.Arrival10 + "," + vmTrainStop.Departure10;
                    break;
            }
            return xArrDep;

        }

        private void PasteClipboard()
        {
            // Without imported data, paste does nothing at all, not even a refresh.
            if (!CurrentRouteTimetable.Instance.Item.HasImportedData)
            {
                return;
            }

            if (this.currentCopyType == CopyType.FullTrainTrip)
            {
                VmRouteTimetable.AddCopiedTrainTrip();
            }
            else if (currentCopyType == CopyType.SelectedCells)
            {
                // The target row is the grid's current item, and the paste starts at the column of
                // the first entry in SelectedCells. That entry depends on selection order, not on
                // position.
                VmRouteTimetable.SelectedRow = TrainStopsDataGrid.Items.IndexOf(TrainStopsDataGrid.CurrentItem);
                IList<DataGridCellInfo> selectedCells = TrainStopsDataGrid.SelectedCells;
                if (selectedCells != null && selectedCells.Count > 0)
                {
                    DataGridCellInfo currentCell = selectedCells[0];
                    VmRouteTimetable.Paste(this.arrDepToCopylist, selectedCells[0].Column.DisplayIndex);
                }
            }
           

            // Runs for every copy type, including None, so a paste with nothing copied still
            // reloads and refreshes the grid.
            CurrentRouteTimetable.Instance.Item.GetTimetableTrainStops();
            this.RefreshViewModel(this.VmRouteTimetable);
            

        }

        /// <summary>
        /// Empties both buffers whenever an editor loads, so a newly created editor starts with
        /// nothing buffered.
        /// </summary>
        private void TimeSpanEdit_Loaded(object sender, RoutedEventArgs e)
        {
            updatedDepCell = "";
            updatedcell = "";
        }

        /// <summary>
        /// When the grid has a current row, the header selection is dropped so shortcuts act on
        /// cells. IndexOf gives -1 when there is no current item.
        /// </summary>
        private void TrainStopsDataGrid_GotFocus(object sender, RoutedEventArgs e)
        {
            var rowIndex = TrainStopsDataGrid.Items.IndexOf(TrainStopsDataGrid.CurrentItem);
            if (rowIndex >= 0)
            {
                CurrentTrainClicked = null;
            }
        }

        /// <summary>
        /// The header selection is cleared on leaving the grid only when it has no current row
        /// (IndexOf gives -1).
        /// </summary>
        private void TrainStopsDataGrid_LostFocus(object sender, RoutedEventArgs e)
        {
            var rowIndex = TrainStopsDataGrid.Items.IndexOf(TrainStopsDataGrid.CurrentItem);
            if (rowIndex == -1)
            {
                CurrentTrainClicked = null;
            }
        }

        private void TrainStopsDataGrid_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void TrainStopsDataGrid_MouseUp(object sender, MouseButtonEventArgs e)
        {
        }
    }
}
