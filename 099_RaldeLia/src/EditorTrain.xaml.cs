/*
 * Modal window for adding one or more trains to a timetable, with a constructor path that deletes
 * a train without being shown. The add constructor stores where the new train goes relative to the
 * selected train. OK_Click passes that position, the count and the name to
 * ViewModelTrainEditor.AddNewTrain, gets back the first new IID, logs one history insert per train
 * and closes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RaldeLia
{
    /// <summary>
    /// Interaction logic for EditorTrain.xaml
    /// </summary>
    public partial class EditorTrain : Window
    {
        public enum OpenType { New, Edit, Delete }
        private ViewModelTrainEditor m_viewModel;
        private TrackTimetableEditor.NewTrain m_AddTrainTo;
        private int m_currentTrainShowID = 0;
        private int m_currentTrainIID = 0;
        private int m_newTrainIID = 0;

        public int NumberOfTrainsToAdd
        {
            get;
            private set;
        }

        public EditorTrain()
        {
            InitializeComponent();
            txtName.Text = "";
            NumberOfTrainsToAdd = 1;
            m_viewModel = new ViewModelTrainEditor();
        }

        public int NewTrainIID
        {
            get
            {
                return m_newTrainIID;
            }
        }

        /// <summary>
        /// Chained to the parameterless constructor, so the view model and the count of 1 are
        /// already set. The arrival-time checkbox shows only for ToLeft and ToRight; None, which
        /// AfterAllTrains equals, hides it.
        /// </summary>
        public EditorTrain(TrackTimetableEditor.NewTrain newTrain, int currentShowID, int currentIID) : this()
        {
            m_AddTrainTo = newTrain;
            m_currentTrainShowID = currentShowID;
            m_currentTrainIID = currentIID;
            
            if (newTrain == TrackTimetableEditor.NewTrain.None)
                chkCalcArrTime.Visibility = System.Windows.Visibility.Hidden;
            else
                chkCalcArrTime.Visibility = System.Windows.Visibility.Visible;
        }

        /// <summary>
        /// Only Delete does any work, and it happens here in the constructor, before any window is
        /// shown; New and Edit just build a default window.
        /// </summary>
        public EditorTrain(OpenType type, int trainIID, int trainShowID) : this()
        {
            if (type == OpenType.Delete)
                m_viewModel.DeleteTrain(trainIID, trainShowID);
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            NumberOfTrainsToAdd = Convert.ToInt32(upDownNumOfTrains.Value);
            m_viewModel.AddNewTrain(NumberOfTrainsToAdd, txtName.Text, chkCalcArrTime.IsChecked.Value, m_AddTrainTo, m_currentTrainShowID, m_currentTrainIID, out m_newTrainIID);
            
            // Undo grouping is switched on only for a batch, and cleared after the loop in every
            // case.
            if (NumberOfTrainsToAdd > 1)
            {
                TrainScheduleHistoryManager.Instance.MultipleUndoMode = true;
            }
            // Logs IIDs counting up from the returned one: adding 3 with m_newTrainIID 40 logs 40,
            // 41 and 42 with indexes 0, 1 and 2.
            for (int i = 0; i < NumberOfTrainsToAdd; i++)
            {
                TrainScheduleHistoryManager.Instance.LogInsertAction(HistoryRecord.PropertyChanged.NewTrain, m_newTrainIID + i, i);
            }
            TrainScheduleHistoryManager.Instance.MultipleUndoMode = false;

            this.Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void upDownNumOfTrains_ValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // With more than one train the name box is disabled, so a name can be typed only when
            // adding a single train.
            if (Convert.ToInt32(upDownNumOfTrains.Value) > 1)
            {
                lblName.IsEnabled = false;
                txtName.IsEnabled = false;
            }
            else
            {
                lblName.IsEnabled = true;
                txtName.IsEnabled = true;
            }
        }

        private void upDownNumOfTrains_TouchDown(object sender, TouchEventArgs e)
        {
        }

        private void upDownNumOfTrains_TouchUp(object sender, TouchEventArgs e)
        {
        }
    }
}
