/*
 * Dialog that creates, edits or deletes the current route timetable, chosen by the OpenType passed
 * to the constructor. SetWindowControls fills the fields from CurrentRouteTimetable for Edit and
 * clears them for New. For Delete it calls the view model's delete straight from the constructor.
 * On OK, the day checkboxes and one holiday choice are packed into a WeekDays flag set and the To
 * button becomes direction 1. After a duplicate-name check, the view model then creates or updates
 * the timetable.
 */
using System.Windows;
using System.Windows.Controls;


namespace RaldeLia
{
    /// <summary>
    /// Interaction logic for EditorTimetable.xaml
    /// </summary>
    public partial class EditorTimetable : Window
    {
        //determines what type of editing is being applied
        public enum OpenType
        {
            New,
            Edit,
            /// <summary>
            /// Delete acts during construction, before the window is shown.
            /// </summary>
            Delete,
        }

        /// <summary>
        /// Does the duplicate check, creation, update and deletion; the window only moves values
        /// between its controls and this object.
        /// </summary>
        private ViewModelTimeableEditor viewModel;
        private OpenType type; // determines what editing type is applied
        /// <summary>
        /// Set from the result of CrateNewtimetable on OK; only the New path writes it.
        /// </summary>
        private bool bNameHasChanged; //flags if it was successful to change the name or not

        /// <summary>
        /// type must be set before SetWindowControls, which switches on it; with Delete, the
        /// timetable is removed here.
        /// </summary>
        public EditorTimetable(OpenType openType)
        {
            InitializeComponent();
            viewModel = new ViewModelTimeableEditor();
            type = openType;
            SetWindowControls();
            bNameHasChanged = false;                            
        }

        /// <summary>
        /// Edit sets the name, the day and holiday boxes, the To direction of a stored To timetable
        /// and the title; otherwise the direction radio buttons start unchecked.
        /// </summary>
        private void SetWindowControls()
        {
            switch (type)
            {
                case OpenType.Edit:                    
                    txtName.Text = CurrentRouteTimetable.Instance.Item.ID;
                    SetDaysChkBoxes();
                    rbtDirectionTo.IsChecked = (CurrentRouteTimetable.Instance.Item.Direction == 1);
                    Title = "Update Timetable";
                    break;

                case OpenType.New:                    
                    txtName.IsReadOnly = false;
                    txtName.Text = "";
                    Title = "Create New Timetable";
                    break;

                case OpenType.Delete:
                    viewModel.DeleteTimetable();
                    break;

                default:
                    break;
            }
        }
        private void SetDaysChkBoxes()
        {
            // Each control is checked when its bit is set in the stored Days flags, tested by
            // masking and comparing with that bit.
            chkSunday.IsChecked = ((CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Sunday) == Timetable.WeekDays.Sunday);
            chkMonday.IsChecked = ((CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Monday) == Timetable.WeekDays.Monday);
            chkTuesday.IsChecked = ((CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Tuesday) == Timetable.WeekDays.Tuesday);
            chkWednesday.IsChecked = ((CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Wednesday) == Timetable.WeekDays.Wednesday);
            chkThursday.IsChecked = ((CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Thursday) == Timetable.WeekDays.Thursday);
            chkFriday.IsChecked = ((CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Friday) == Timetable.WeekDays.Friday);
            chkSaturday.IsChecked = ((CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.Saturday) == Timetable.WeekDays.Saturday);

            rbHolNational.IsChecked = ((CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.NationalHoliday) == Timetable.WeekDays.NationalHoliday);
            rbHolLocal.IsChecked = ((CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.LocalHoliday) == Timetable.WeekDays.LocalHoliday);
            rbHolUserDefined.IsChecked = ((CurrentRouteTimetable.Instance.Item.Days & Timetable.WeekDays.UserDefined) == Timetable.WeekDays.UserDefined);
        }
        private Timetable.WeekDays GetDaysFromUI()
        {
            // Starts from None, so a form with nothing ticked gives no days.
            Timetable.WeekDays days = Timetable.WeekDays.None;
            if (chkSunday.IsChecked == true)
            {
                days |= Timetable.WeekDays.Sunday;
            }

            if (chkMonday.IsChecked == true)
            {
                days |= Timetable.WeekDays.Monday;
            }

            if (chkTuesday.IsChecked == true)
            {
                days |= Timetable.WeekDays.Tuesday;
            }

            if (chkWednesday.IsChecked == true)
            {
                days |= Timetable.WeekDays.Wednesday;
            }

            if (chkThursday.IsChecked == true)
            {
                days |= Timetable.WeekDays.Thursday;
            }

            if (chkFriday.IsChecked == true)
            {
                days |= Timetable.WeekDays.Friday;
            }

            if (chkSaturday.IsChecked == true)
            {
                days |= Timetable.WeekDays.Saturday;
            }

            // The holidays are chained with else-if, so at most one holiday flag is added:
            // National first, then Local, then UserDefined.
            if (rbHolNational.IsChecked == true)
            {
                days |= Timetable.WeekDays.NationalHoliday;
            }
            else if (rbHolLocal.IsChecked == true)
            {
                days |= Timetable.WeekDays.LocalHoliday;
            }
            else if (rbHolUserDefined.IsChecked == true)
            {
                days |= Timetable.WeekDays.UserDefined;
            }
            return days;
        }
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            // Names are checked for duplicates only when new or changed, so keeping the same name
            // on Edit skips the check. A duplicate keeps the window open.
            if (type == OpenType.New || (type == OpenType.Edit && txtName.Text != CurrentRouteTimetable.Instance.Item.ID))
            {
                if (viewModel.CheckForDuplicateName(txtName.Text))
                {
                    MessageBox.Show("Schedule name is unique and it already exists. Please enter differnet name.", "Schedule Name", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
                    return;
                }
            }

            Timetable.WeekDays days = GetDaysFromUI();
            int direction = (rbtDirectionTo.IsChecked == true) ? 1:0;
            if(type == OpenType.New)
            {
                // A false result shows the duplicate-name message, and the window still closes
                // below.
                bNameHasChanged = viewModel.CrateNewtimetable(txtName.Text, days, direction);
                if (!bNameHasChanged)
                    MessageBox.Show("Schedule name is unique and it already exists. Please enter differnet name.", "Schedule Name", MessageBoxButton.OK, MessageBoxImage.Error, MessageBoxResult.OK);
            }

            else
            viewModel.EditTimetable(days, direction ,txtName.Text);           

            // Reached after both New and Edit, whatever their result.
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
