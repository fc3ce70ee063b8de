/*
 * Window for editing station mappings. Saving copies every row of the Mapping grid into a list,
 * hands it to the view model's SaveData, then records SaveAndClose before closing. Plain Close
 * asks for confirmation only when m_ChangesMade is true.
 */
using System.Collections.Generic;
using System.Windows;
using System.ComponentModel;

namespace RaldeLia
{
    public partial class EditorMapping : Window
    {
        //----------------------------------------------------------------------
        #region public - construction / destruction

        public enum WindowClosingStatus
        {
            Close = 0,
            SaveAndClose = 1,
            Skip = 2
        }
        /// <summary>
        /// Set just before Close so it can still be read once the window has closed; it stays Close
        /// unless the save path ran.
        /// </summary>
        public WindowClosingStatus WinClosingStatus
        {
            get; set;
        }


        public EditorMapping()
        {
            InitializeComponent();

            viewModel = new ViewModelStationsMappingRoot();

            // Default outcome, kept when the window is closed without saving.
            WinClosingStatus = WindowClosingStatus.Close;
        }

        // Window_Closing
        private void Window_Closing(object sender, CancelEventArgs e)
        {
        }

        #endregion

        //----------------------------------------------------------------------
        #region private

        private void SaveAndClose_Click(object sender, RoutedEventArgs e)
        {
            // The wait cursor covers only the copy and save; it is disposed before the status is
            // set and the window closes.
            using (WaitCursorIndicator indicator = new WaitCursorIndicator(this))
            {
                // Add current grid data in the save list
                List<StationMapping> listSave = new List<StationMapping>();
                // Copies indexes 0 to NumberOfStations - 1; with zero stations an empty list is
                // still passed to SaveData.
                for (int i = 0; i < Mapping.NumberOfStations; i++)
                {
                    listSave.Add(Mapping.GetValue(i));
                }

                // Save
                viewModel.SaveData(listSave);
            }
            this.WinClosingStatus = WindowClosingStatus.SaveAndClose;
            this.Close();
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            if (m_ChangesMade)
            {
                // No is the default button, so pressing Enter keeps the window open; only an
                // explicit Yes discards the changes.
                if (MessageBox.Show("Are you sure you don't want to save changes?", "Save changes",
                    MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                    this.Close();
            }
            else
                this.Close();
        }

        private bool m_ChangesMade = false;
        private ViewModelStationsMappingRoot viewModel;
        #endregion
    }
}
