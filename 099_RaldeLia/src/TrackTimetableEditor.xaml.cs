/*
 * Timetable editing panel that links a route/timetable tree (RouteTimetable) to a train schedule
 * grid (TrainSchedule) and a toolbar. The constructor connects the tree to the grid and gives both
 * the same days list, and the grid's TrainChanged event switches the train-specific buttons on or
 * off. Timetable actions open EditorTimetable and then rebuild the tree from a fresh
 * ViewModelRoutesTimetableRoot. Train actions go through EditorTrain, then reload the current
 * timetable's train stops and refresh the grid from the tree's last detail view model. The only
 * state kept here is the first-load flag and the two column-visibility flags.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace RaldeLia
{
    /// <summary>
    /// Interaction logic for TrackTimetableEditor.xaml
    /// </summary>
    public partial class TrackTimetableEditor : UserControl
    {
        public enum ButtonType
        {
            New,
            Edit,
            Delete,
            Import,
            HideDwell,
            HideDeparture,
            AddToLeft,
            AddToRight
        }
        /// <summary>
        /// AfterAllTrains has the same value as None, so any test for None also matches it.
        /// </summary>
        public enum NewTrain { None, ToLeft, ToRight, AfterAllTrains = None };

        private bool m_bFirstTimeLoading = true;
        private bool m_bShowDwellColumns = true;
        private bool m_bShowDepartureColumns = true;

        public TrackTimetableEditor()
        {
            InitializeComponent();
            TrainSchedule.TrainChanged += TrainChanged;

            RouteTimetable.SetDetailView(TrainSchedule);

            // set the same days list for tree & schedule grid
            RouteTimetable.SetDaysList(ScheduleDays);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // WPF can raise Loaded again when the control is re-added to the visual tree; the flag
            // limits this setup to the first time.
            if (m_bFirstTimeLoading)
            {
                // The object is not kept, so only the work done by its constructor takes effect.
                new ViewModelRoutesTimetableRoot();
                RouteTimetable.TreeParent = this;
                m_bFirstTimeLoading = false;
            }
            
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }

        private void TrainChanged(object sender, EventArgs e)
        {
            // The buttons need a clicked train whose content text is not empty; a null selection
            // or a blank cell disables delete and both add-beside buttons.
            if (TrainSchedule.CurrentTrainClicked != null && !String.IsNullOrEmpty(TrainSchedule.CurrentTrainClicked.Content.ToString()))
            {
                EnableTrainToolbarButton(ButtonType.Delete, true);
                EnableTrainToolbarButton(ButtonType.AddToLeft, true);
                EnableTrainToolbarButton(ButtonType.AddToRight, true);
            }
            else
            {
                EnableTrainToolbarButton(ButtonType.Delete, false);
                EnableTrainToolbarButton(ButtonType.AddToLeft, false);
                EnableTrainToolbarButton(ButtonType.AddToRight, false);
            }
        }

        private void NewTimetable_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            EditorTimetable winTimetableEditor = new EditorTimetable(EditorTimetable.OpenType.New);
            // ShowDialog blocks until the editor closes, so the tree is rebuilt afterwards whether
            // or not anything was saved.
            winTimetableEditor.ShowDialog();

            //re-initial tree data;
            RouteTimetable.ResetViewModel(new ViewModelRoutesTimetableRoot());
            RouteTimetable.ExpandTree();
        }

        private void EditTimetable_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            EditorTimetable winTimetableEditor = new EditorTimetable(EditorTimetable.OpenType.Edit);
            winTimetableEditor.ShowDialog();

            //re-initial tree data;
            RouteTimetable.ResetViewModel(new ViewModelRoutesTimetableRoot());
            RouteTimetable.ExpandTree();
        }

        private void DeleteTimetable_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // YesNoCancel offers three choices but only Yes goes on; No and Cancel both leave
            // everything unchanged.
            if (MessageBoxResult.Yes == MessageBox.Show("Are you sure you want to delete this timetable?", "Delete timetable",
                MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
            {
                // The editor is built with OpenType.Delete but never shown. After that the tree is
                // rebuilt and the schedule grid is emptied.
                EditorTimetable winTimetableEditor = new EditorTimetable(EditorTimetable.OpenType.Delete);
                RouteTimetable.ResetViewModel(new ViewModelRoutesTimetableRoot());
                RouteTimetable.ExpandTree();

                TrainSchedule.ClearData();
            }
        }

        /// <summary>
        /// Handles only the four timetable buttons; any other ButtonType value is ignored.
        /// </summary>
        public void EnableTimetableToolbarButton(ButtonType type, bool enable)
        {
            switch (type)
            {
                case TrackTimetableEditor.ButtonType.New:
                    btnNewTimetable.IsEnabled = enable;
                    break;
                case TrackTimetableEditor.ButtonType.Edit:
                    btnEditTimetable.IsEnabled = enable;
                    break;
                case TrackTimetableEditor.ButtonType.Delete:
                    btnDeleteTimetable.IsEnabled = enable;
                    break;
                case TrackTimetableEditor.ButtonType.Import:
                    btnImport.IsEnabled = enable;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Edit and Import have no train button here and fall through to the default, which does
        /// nothing.
        /// </summary>
        public void EnableTrainToolbarButton(ButtonType type, bool enable)
        {
            switch (type)
            {
                case TrackTimetableEditor.ButtonType.New:
                    btnNewTrain.IsEnabled = enable;
                    break;
                case TrackTimetableEditor.ButtonType.Delete:
                    btnDeleteTrain.IsEnabled = enable;
                    break;
                case TrackTimetableEditor.ButtonType.HideDwell:
                    btnHideDwell.IsEnabled = enable;
                    break;
                case TrackTimetableEditor.ButtonType.HideDeparture:
                    btnHideDeparture.IsEnabled = enable;
                    break;
                case TrackTimetableEditor.ButtonType.AddToLeft:
                    btnAddToLeft.IsEnabled = enable;
                    break;
                case TrackTimetableEditor.ButtonType.AddToRight:
                    btnAddToRight.IsEnabled = enable;
                    break;
                default:
                    break;
            }
        }

        private void RouteTimetable_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            
        }

        private void Import_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            // Pre-fills the dialog's file name box with the pattern; no Filter is set.
            dlg.FileName = "*.xls"; // Default file name

            // Show open file dialog box
            Nullable<bool> result = dlg.ShowDialog();
            //show mapping

            if (result != false)
            {
                string errorMessage = "";
                // Imports into the current timetable's route. The call fills errorMessage, which
                // is shown only when the import returns false.
                bool importSuccess = DatabaseMain.Instance.ImportFromXlsToDb(dlg.FileName, CurrentRouteTimetable.Instance.Item.RouteIId,
                    out errorMessage, this);

                if (importSuccess)
                {
                    EditorMapping winTimeTableXlsMapping = new EditorMapping();
                    winTimeTableXlsMapping.ShowDialog();
                    // SaveAndClose marks the timetable as holding imported data and reloads its
                    // stops into the grid. Skip clears the grid and resets the flag, and any other
                    // status changes nothing.
                    if (winTimeTableXlsMapping.WinClosingStatus == EditorMapping.WindowClosingStatus.SaveAndClose)
                    {
                        CurrentRouteTimetable.Instance.Item.HasImportedData = true;
                        CurrentRouteTimetable.Instance.Item.GetTimetableTrainStops();
                        TrainSchedule.RefreshViewModel(RouteTimetable.LastDetailViewModel);
                    }
                    else if (winTimeTableXlsMapping.WinClosingStatus == EditorMapping.WindowClosingStatus.Skip)
                    {
                        //show empty schedule
                        TrainSchedule.DeleteScheduleData();
                        CurrentRouteTimetable.Instance.Item.HasImportedData = false;
                    }

                }
                else
                {
                    MessageBox.Show(errorMessage + "\n Please close file and try again.", "Import Error", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                }
            }
        }

        private void NewTrain_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            AddNewTrain(NewTrain.None);
        }

        private void DeleteTrain_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // With no clicked train there is nothing to delete, so the handler returns before
            // asking for confirmation.
            if (TrainSchedule.CurrentTrainClicked == null)
                return;

            int currentIID = TrainSchedule.GetcurrentTrainID();
            int currentShowID = TrainSchedule.GetcurrentTrainShowID();

            if (MessageBoxResult.Yes == MessageBox.Show("Are you sure you want to delete this train trip?", "Delete Train Trip",
                MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
            {
                // EditorTrain's Delete constructor removes the train at once, so the window is
                // never shown. The stops are then reloaded so the grid no longer lists the trip.
                EditorTrain winTrain = new EditorTrain(EditorTrain.OpenType.Delete, currentIID, currentShowID);
                CurrentRouteTimetable.Instance.Item.GetTimetableTrainStops();
                TrainSchedule.RefreshViewModel(RouteTimetable.LastDetailViewModel);
            }
        }

        private void HideDwell_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Both flags start true, meaning the columns are shown. The first click passes false
            // to hide them and flips the flag to false, and the next click shows them again.
            TrainSchedule.ShowHideDwellColumns(!m_bShowDwellColumns);
            m_bShowDwellColumns = !m_bShowDwellColumns;
        }

        private void HideDeparture_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same toggle as HideDwell_Click, applied to the departure columns with their own
            // flag.
            TrainSchedule.ShowHideDepartureColumns(!m_bShowDepartureColumns);
            m_bShowDepartureColumns = !m_bShowDepartureColumns;
        }

        private void AddTrainToLeft_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            AddNewTrain(NewTrain.ToLeft);
        }

        private void AddTrainToRight_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            AddNewTrain(NewTrain.ToRight);
        }

        private void RefreshCurrentRoute()
        {
            ViewModelRoute currentRoute = RouteTimetable.GetCurrentRoute();
            // With no route selected, CurrentRoute keeps the item it held before.
            if (currentRoute == null)
                return;

            CurrentRoute.Instance.Item = currentRoute.Item;
        }

        /// <summary>
        /// ToLeft and ToRight need a clicked train to place the new one beside. None, and
        /// AfterAllTrains which equals it, go ahead without one.
        /// </summary>
        private void AddNewTrain(NewTrain addNew)
        {
            //if add train to left or right, must have selected train clicked;
            if (addNew != NewTrain.None && TrainSchedule.CurrentTrainClicked == null)
                return;
            //first refresh the data
            RefreshCurrentRoute();

            // The selected train's IDs are passed to the dialog as the position anchor; for None
            // they are read even when no train is clicked.
            int currentShowID = TrainSchedule.GetcurrentTrainShowID();
            int currentIID = TrainSchedule.GetcurrentTrainID();

            EditorTrain winTrain = new EditorTrain(addNew, currentShowID, currentIID);
            winTrain.ShowDialog();

            // The reload runs after the dialog closes, whether it was closed with OK or Cancel.
            CurrentRouteTimetable.Instance.Item.GetTimetableTrainStops();
            TrainSchedule.RefreshViewModel(RouteTimetable.LastDetailViewModel);            
        }
    }
}
