/*
 * Shows timetable information bound to a new ViewModelTimetableInfo created in the constructor.
 * ResetViewModel replaces the DataContext only when a different instance is passed.
 */
using System.Windows.Controls;

namespace RaldeLia
{
    /// <summary>
    /// Interaction logic for ControlTimetableInfo.xaml
    /// </summary>
    public partial class ControlTimetableInfo : UserControl
    {
        public ControlTimetableInfo()
        {
            InitializeComponent();
            ResetViewModel(new ViewModelTimetableInfo());
        }

        public void ResetViewModel(ViewModelTimetableInfo root)
        {
            if (DataContext != root)
            {
                DataContext = root;
            }
        }

        private void TrackRouteList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }
    }
}
